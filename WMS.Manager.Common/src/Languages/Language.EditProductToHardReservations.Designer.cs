namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string EditProduct_lblProductType {
            get {
                return ResourceManager.GetString("EditProduct_lblProductType", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblStatus {
            get {
                return ResourceManager.GetString("EditProduct_lblStatus", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblTechnicalDescription {
            get {
                return ResourceManager.GetString("EditProduct_lblTechnicalDescription", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblUnitOfMeasure {
            get {
                return ResourceManager.GetString("EditProduct_lblUnitOfMeasure", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblUnitOfMeasurement {
            get {
                return ResourceManager.GetString("EditProduct_lblUnitOfMeasurement", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblVisibleOnTerminal {
            get {
                return ResourceManager.GetString("EditProduct_lblVisibleOnTerminal", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblVolume {
            get {
                return ResourceManager.GetString("EditProduct_lblVolume", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblWeight {
            get {
                return ResourceManager.GetString("EditProduct_lblWeight", resourceCulture);
            }
        }
        
        internal static string EditProduct_lblWidth {
            get {
                return ResourceManager.GetString("EditProduct_lblWidth", resourceCulture);
            }
        }
        
        internal static string EditProduct_RemoveSerial_Question {
            get {
                return ResourceManager.GetString("EditProduct_RemoveSerial_Question", resourceCulture);
            }
        }
        
        internal static string EditProduct_save_defaultLocation_error {
            get {
                return ResourceManager.GetString("EditProduct_save_defaultLocation_error", resourceCulture);
            }
        }
        
        internal static string EditProduct_save_MissingSerial_error {
            get {
                return ResourceManager.GetString("EditProduct_save_MissingSerial_error", resourceCulture);
            }
        }
        
        internal static string EditProduct_subMenu_changeSerialDateTime {
            get {
                return ResourceManager.GetString("EditProduct_subMenu_changeSerialDateTime", resourceCulture);
            }
        }
        
        internal static string EditProduct_subMenu_changeSerialNumber {
            get {
                return ResourceManager.GetString("EditProduct_subMenu_changeSerialNumber", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabAlternativeBarcodes {
            get {
                return ResourceManager.GetString("EditProduct_tabAlternativeBarcodes", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabBarcode {
            get {
                return ResourceManager.GetString("EditProduct_tabBarcode", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabDefaultLocation {
            get {
                return ResourceManager.GetString("EditProduct_tabDefaultLocation", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabDescription {
            get {
                return ResourceManager.GetString("EditProduct_tabDescription", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabDimensions {
            get {
                return ResourceManager.GetString("EditProduct_tabDimensions", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabGeneral {
            get {
                return ResourceManager.GetString("EditProduct_tabGeneral", resourceCulture);
            }
        }
        
        internal static string EditProduct_tabSerialLot {
            get {
                return ResourceManager.GetString("EditProduct_tabSerialLot", resourceCulture);
            }
        }
        
        internal static string EditRoute_add_failure {
            get {
                return ResourceManager.GetString("EditRoute_add_failure", resourceCulture);
            }
        }
        
        internal static string EditRoute_add_success {
            get {
                return ResourceManager.GetString("EditRoute_add_success", resourceCulture);
            }
        }
        
        internal static string EditRoute_default_route_name {
            get {
                return ResourceManager.GetString("EditRoute_default_route_name", resourceCulture);
            }
        }
        
        internal static string EditRoute_edit_failure {
            get {
                return ResourceManager.GetString("EditRoute_edit_failure", resourceCulture);
            }
        }
        
        internal static string EditRoute_edit_success {
            get {
                return ResourceManager.GetString("EditRoute_edit_success", resourceCulture);
            }
        }
        
        internal static string EditRoute_FormTitle {
            get {
                return ResourceManager.GetString("EditRoute_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciDeliveryWorker {
            get {
                return ResourceManager.GetString("EditRoute_lciDeliveryWorker", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciId {
            get {
                return ResourceManager.GetString("EditRoute_lciId", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciName {
            get {
                return ResourceManager.GetString("EditRoute_lciName", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciPreparationDate {
            get {
                return ResourceManager.GetString("EditRoute_lciPreparationDate", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciRouteDate {
            get {
                return ResourceManager.GetString("EditRoute_lciRouteDate", resourceCulture);
            }
        }
        
        internal static string EditRoute_lciTruck {
            get {
                return ResourceManager.GetString("EditRoute_lciTruck", resourceCulture);
            }
        }
        
        internal static string EditRoute_routeDate_missing {
            get {
                return ResourceManager.GetString("EditRoute_routeDate_missing", resourceCulture);
            }
        }
        
        internal static string EditRoute_truck_missing {
            get {
                return ResourceManager.GetString("EditRoute_truck_missing", resourceCulture);
            }
        }
        
        internal static string EditRoute_worker_missing {
            get {
                return ResourceManager.GetString("EditRoute_worker_missing", resourceCulture);
            }
        }
        
        internal static string EditScale_FormTitle {
            get {
                return ResourceManager.GetString("EditScale_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditScale_lci_ip {
            get {
                return ResourceManager.GetString("EditScale_lci_ip", resourceCulture);
            }
        }
        
        internal static string EditScale_lci_name {
            get {
                return ResourceManager.GetString("EditScale_lci_name", resourceCulture);
            }
        }
        
        internal static string EditScale_lci_port {
            get {
                return ResourceManager.GetString("EditScale_lci_port", resourceCulture);
            }
        }
        
        internal static string EditScales_btnSave_Click_missing_fields {
            get {
                return ResourceManager.GetString("EditScales_btnSave_Click_missing_fields", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_btnCancel {
            get {
                return ResourceManager.GetString("EditTransferTable_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_btnProcess {
            get {
                return ResourceManager.GetString("EditTransferTable_btnProcess", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_btnSaveAs {
            get {
                return ResourceManager.GetString("EditTransferTable_btnSaveAs", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_FormTitle {
            get {
                return ResourceManager.GetString("EditTransferTable_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_lblDocumentHead {
            get {
                return ResourceManager.GetString("EditTransferTable_lblDocumentHead", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_lblOperationName {
            get {
                return ResourceManager.GetString("EditTransferTable_lblOperationName", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_lblTransferId {
            get {
                return ResourceManager.GetString("EditTransferTable_lblTransferId", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_lblTransferInsertDate {
            get {
                return ResourceManager.GetString("EditTransferTable_lblTransferInsertDate", resourceCulture);
            }
        }
        
        internal static string EditTransferTable_lblTransferType {
            get {
                return ResourceManager.GetString("EditTransferTable_lblTransferType", resourceCulture);
            }
        }
        
        internal static string EditTrucks_add_failure {
            get {
                return ResourceManager.GetString("EditTrucks_add_failure", resourceCulture);
            }
        }
        
        internal static string EditTrucks_add_success {
            get {
                return ResourceManager.GetString("EditTrucks_add_success", resourceCulture);
            }
        }
        
        internal static string EditTrucks_btnCancel {
            get {
                return ResourceManager.GetString("EditTrucks_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditTrucks_btnConfirm_add {
            get {
                return ResourceManager.GetString("EditTrucks_btnConfirm_add", resourceCulture);
            }
        }
        
        internal static string EditTrucks_btnConfirm_edit {
            get {
                return ResourceManager.GetString("EditTrucks_btnConfirm_edit", resourceCulture);
            }
        }
        
        internal static string EditTrucks_edit_failure {
            get {
                return ResourceManager.GetString("EditTrucks_edit_failure", resourceCulture);
            }
        }
        
        internal static string EditTrucks_failure_violation_of_unique_key_constraint {
            get {
                return ResourceManager.GetString("EditTrucks_failure_violation_of_unique_key_constraint", resourceCulture);
            }
        }
        
        internal static string EditTrucks_FormTitle {
            get {
                return ResourceManager.GetString("EditTrucks_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciDescription {
            get {
                return ResourceManager.GetString("EditTrucks_lciDescription", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciId {
            get {
                return ResourceManager.GetString("EditTrucks_lciId", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciMaximalVolume {
            get {
                return ResourceManager.GetString("EditTrucks_lciMaximalVolume", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciMaximalWeight {
            get {
                return ResourceManager.GetString("EditTrucks_lciMaximalWeight", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciName {
            get {
                return ResourceManager.GetString("EditTrucks_lciName", resourceCulture);
            }
        }
        
        internal static string EditTrucks_lciRegistryNumber {
            get {
                return ResourceManager.GetString("EditTrucks_lciRegistryNumber", resourceCulture);
            }
        }
        
        internal static string EditTrucks_name_missing {
            get {
                return ResourceManager.GetString("EditTrucks_name_missing", resourceCulture);
            }
        }
        
        internal static string EditTrucks_registryNumber_missing {
            get {
                return ResourceManager.GetString("EditTrucks_registryNumber_missing", resourceCulture);
            }
        }
        
        internal static string EditWorker_btnCancel {
            get {
                return ResourceManager.GetString("EditWorker_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditWorker_btnSave {
            get {
                return ResourceManager.GetString("EditWorker_btnSave", resourceCulture);
            }
        }
        
        internal static string EditWorker_ceDisableWorker {
            get {
                return ResourceManager.GetString("EditWorker_ceDisableWorker", resourceCulture);
            }
        }
        
        internal static string EditWorker_FormTitle {
            get {
                return ResourceManager.GetString("EditWorker_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditWorker_hllNewPin {
            get {
                return ResourceManager.GetString("EditWorker_hllNewPin", resourceCulture);
            }
        }
        
        internal static string EditWorker_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditWorker_insert_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemDefaultPrinter {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemDefaultPrinter", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemErpId {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemErpId", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemGroup {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemGroup", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemPin {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemPin", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemWorker {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemWorker", resourceCulture);
            }
        }
        
        internal static string EditWorker_layoutControlItemWorker1 {
            get {
                return ResourceManager.GetString("EditWorker_layoutControlItemWorker1", resourceCulture);
            }
        }
        
        internal static string EditWorker_new_FormTitle {
            get {
                return ResourceManager.GetString("EditWorker_new_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditWorker_pin_required {
            get {
                return ResourceManager.GetString("EditWorker_pin_required", resourceCulture);
            }
        }
        
        internal static string EditWorker_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditWorker_update_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_btnCancel {
            get {
                return ResourceManager.GetString("EditWorkerGroup_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_btnSave {
            get {
                return ResourceManager.GetString("EditWorkerGroup_btnSave", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_FormTitle {
            get {
                return ResourceManager.GetString("EditWorkerGroup_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditWorkerGroup_insert_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_lciWorkerGroupId {
            get {
                return ResourceManager.GetString("EditWorkerGroup_lciWorkerGroupId", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_lciWorkerGroupName {
            get {
                return ResourceManager.GetString("EditWorkerGroup_lciWorkerGroupName", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_new_FormTitle {
            get {
                return ResourceManager.GetString("EditWorkerGroup_new_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditWorkerGroup_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditWorkerGroup_update_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EmailEventSetting_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("EmailEventSetting_DOCUMENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string EmailEventSetting_NEW_DOCUMENT_IN_WAITING_QUEUE {
            get {
                return ResourceManager.GetString("EmailEventSetting_NEW_DOCUMENT_IN_WAITING_QUEUE", resourceCulture);
            }
        }
        
        internal static string EmailEventSetting_PICKING_NUMBER {
            get {
                return ResourceManager.GetString("EmailEventSetting_PICKING_NUMBER", resourceCulture);
            }
        }
        
        internal static string EmailEventSetting_POD_NOTIFY_CONTACT {
            get {
                return ResourceManager.GetString("EmailEventSetting_POD_NOTIFY_CONTACT", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_CARGO_LIST_PICKING {
            get {
                return ResourceManager.GetString("EnumDocumentType_CARGO_LIST_PICKING", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_PICKING_ORDER_ISSUE {
            get {
                return ResourceManager.GetString("EnumDocumentType_PICKING_ORDER_ISSUE", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_PICKING_ORDER_RECEIVE {
            get {
                return ResourceManager.GetString("EnumDocumentType_PICKING_ORDER_RECEIVE", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_PICKING_ORDER_STOCK_TRANSFER {
            get {
                return ResourceManager.GetString("EnumDocumentType_PICKING_ORDER_STOCK_TRANSFER", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_PICKING_ORDER_WAREHOUSE_MOVE {
            get {
                return ResourceManager.GetString("EnumDocumentType_PICKING_ORDER_WAREHOUSE_MOVE", resourceCulture);
            }
        }
        
        internal static string EnumDocumentType_SHIPPING_LIST_PICKING {
            get {
                return ResourceManager.GetString("EnumDocumentType_SHIPPING_LIST_PICKING", resourceCulture);
            }
        }
        
        internal static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        internal static string EvemtLog_FillFilterValues {
            get {
                return ResourceManager.GetString("EvemtLog_FillFilterValues", resourceCulture);
            }
        }
        
        internal static string EventLog_btnClear {
            get {
                return ResourceManager.GetString("EventLog_btnClear", resourceCulture);
            }
        }
        
        internal static string EventLog_btnExport {
            get {
                return ResourceManager.GetString("EventLog_btnExport", resourceCulture);
            }
        }
        
        internal static string EventLog_btnFilterEvents {
            get {
                return ResourceManager.GetString("EventLog_btnFilterEvents", resourceCulture);
            }
        }
        
        internal static string EventLog_ceEventStatusProcessed {
            get {
                return ResourceManager.GetString("EventLog_ceEventStatusProcessed", resourceCulture);
            }
        }
        
        internal static string EventLog_ceEventStatusUnprocessed {
            get {
                return ResourceManager.GetString("EventLog_ceEventStatusUnprocessed", resourceCulture);
            }
        }
        
        internal static string EventLog_ceEventTypeIncompleteDocument {
            get {
                return ResourceManager.GetString("EventLog_ceEventTypeIncompleteDocument", resourceCulture);
            }
        }
        
        internal static string EventLog_EVENT_DATETIME {
            get {
                return ResourceManager.GetString("EventLog_EVENT_DATETIME", resourceCulture);
            }
        }
        
        internal static string EventLog_FormTitle {
            get {
                return ResourceManager.GetString("EventLog_FormTitle", resourceCulture);
            }
        }
        
        internal static string EventLog_groupFilterEventLogs {
            get {
                return ResourceManager.GetString("EventLog_groupFilterEventLogs", resourceCulture);
            }
        }
        
        internal static string EventLog_ID_STATUS {
            get {
                return ResourceManager.GetString("EventLog_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string EventLog_ID_TYPE {
            get {
                return ResourceManager.GetString("EventLog_ID_TYPE", resourceCulture);
            }
        }
        
        internal static string EventLog_incomplete_picking_document {
            get {
                return ResourceManager.GetString("EventLog_incomplete_picking_document", resourceCulture);
            }
        }
        
        internal static string EventLog_lblStatus {
            get {
                return ResourceManager.GetString("EventLog_lblStatus", resourceCulture);
            }
        }
        
        internal static string EventLog_lblType {
            get {
                return ResourceManager.GetString("EventLog_lblType", resourceCulture);
            }
        }
        
        internal static string EventLog_MESSAGE {
            get {
                return ResourceManager.GetString("EventLog_MESSAGE", resourceCulture);
            }
        }
        
        internal static string EventLog_process_not_success_message {
            get {
                return ResourceManager.GetString("EventLog_process_not_success_message", resourceCulture);
            }
        }
        
        internal static string EventLog_process_success_message {
            get {
                return ResourceManager.GetString("EventLog_process_success_message", resourceCulture);
            }
        }
        
        internal static string EventLog_processEventLog {
            get {
                return ResourceManager.GetString("EventLog_processEventLog", resourceCulture);
            }
        }
        
        internal static string EventLog_TYPE {
            get {
                return ResourceManager.GetString("EventLog_TYPE", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_CREATE_DOCUMENT {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_CREATE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_ERP_ERROR {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_ERP_ERROR", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_LOCK_DOCUMENT {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_LOCK_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_MERGE_INVENTORIES {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_MERGE_INVENTORIES", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_SEND_TO_ERP {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_SEND_TO_ERP", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_SET_DEFAULT_LOCATION {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_SET_DEFAULT_LOCATION", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_START_NEXT_CYCLE {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_START_NEXT_CYCLE", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_TRANSFER_INVENTORY_TO_STOCK", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_UNLOCK_DOCUMENT {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_UNLOCK_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string EventType_INVENTORY_UNMERGE_INVENTORIES {
            get {
                return ResourceManager.GetString("EventType_INVENTORY_UNMERGE_INVENTORIES", resourceCulture);
            }
        }
        
        internal static string EXPORT_POSITION_ORDER_ORDER_OF_DOCUMENT {
            get {
                return ResourceManager.GetString("EXPORT_POSITION_ORDER_ORDER_OF_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string EXPORT_POSITION_ORDER_ORDER_OF_PICKING_DOCUMENT {
            get {
                return ResourceManager.GetString("EXPORT_POSITION_ORDER_ORDER_OF_PICKING_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string Fill_in_all_fields_before_saving {
            get {
                return ResourceManager.GetString("Fill in all fields before saving", resourceCulture);
            }
        }
        
        internal static string Filter_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("Filter_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        internal static string Filter_GROUP_FILTER {
            get {
                return ResourceManager.GetString("Filter_GROUP_FILTER", resourceCulture);
            }
        }
        
        internal static string FilterData_DHL {
            get {
                return ResourceManager.GetString("FilterData_DHL", resourceCulture);
            }
        }
        
        internal static string FilterData_DPD {
            get {
                return ResourceManager.GetString("FilterData_DPD", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsAustria {
            get {
                return ResourceManager.GetString("FilterData_GlsAustria", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsCzech {
            get {
                return ResourceManager.GetString("FilterData_GlsCzech", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsFrance {
            get {
                return ResourceManager.GetString("FilterData_GlsFrance", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsHungary {
            get {
                return ResourceManager.GetString("FilterData_GlsHungary", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsItaly {
            get {
                return ResourceManager.GetString("FilterData_GlsItaly", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsPoland {
            get {
                return ResourceManager.GetString("FilterData_GlsPoland", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsRomania {
            get {
                return ResourceManager.GetString("FilterData_GlsRomania", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsSlovakia {
            get {
                return ResourceManager.GetString("FilterData_GlsSlovakia", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsSlovenia {
            get {
                return ResourceManager.GetString("FilterData_GlsSlovenia", resourceCulture);
            }
        }
        
        internal static string FilterData_GlsSpain {
            get {
                return ResourceManager.GetString("FilterData_GlsSpain", resourceCulture);
            }
        }
        
        internal static string FilterData_Location_status_active {
            get {
                return ResourceManager.GetString("FilterData_Location_status_active", resourceCulture);
            }
        }
        
        internal static string FilterData_Location_status_inactive {
            get {
                return ResourceManager.GetString("FilterData_Location_status_inactive", resourceCulture);
            }
        }
        
        internal static string FilterData_MyGLS {
            get {
                return ResourceManager.GetString("FilterData_MyGLS", resourceCulture);
            }
        }
        
        internal static string FilterData_OverseasExpress {
            get {
                return ResourceManager.GetString("FilterData_OverseasExpress", resourceCulture);
            }
        }
        
        internal static string FilterData_PostOfSlovenia {
            get {
                return ResourceManager.GetString("FilterData_PostOfSlovenia", resourceCulture);
            }
        }
        
        internal static string FilterData_PPLCZ {
            get {
                return ResourceManager.GetString("FilterData_PPLCZ", resourceCulture);
            }
        }
        
        internal static string FilterData_ShowAll {
            get {
                return ResourceManager.GetString("FilterData_ShowAll", resourceCulture);
            }
        }
        
        internal static string FilterData_TNT {
            get {
                return ResourceManager.GetString("FilterData_TNT", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_BASIC_ORDER_INFORMATION {
            get {
                return ResourceManager.GetString("FinalScreenSetting_BASIC_ORDER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_CUSTOM_FIELD_1 {
            get {
                return ResourceManager.GetString("FinalScreenSetting_CUSTOM_FIELD_1", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_CUSTOM_FIELD_1_DATE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_CUSTOM_FIELD_1_DATE", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_CUSTOM_FIELD_2 {
            get {
                return ResourceManager.GetString("FinalScreenSetting_CUSTOM_FIELD_2", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_CUSTOM_FIELD_2_DATE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_CUSTOM_FIELD_2_DATE", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("FinalScreenSetting_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_GROUP_NAME {
            get {
                return ResourceManager.GetString("FinalScreenSetting_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_NOTE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_NOTE", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_NUMBER_OF_PACKAGES {
            get {
                return ResourceManager.GetString("FinalScreenSetting_NUMBER_OF_PACKAGES", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_PRINTING {
            get {
                return ResourceManager.GetString("FinalScreenSetting_PRINTING", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_SIGNATURE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_SIGNATURE", resourceCulture);
            }
        }
        
        internal static string FinalScreenSetting_WEIGHT_OF_PACKAGE {
            get {
                return ResourceManager.GetString("FinalScreenSetting_WEIGHT_OF_PACKAGE", resourceCulture);
            }
        }
        
        internal static string Form_btnErpStock {
            get {
                return ResourceManager.GetString("Form_btnErpStock", resourceCulture);
            }
        }
        
        internal static string Form_ceShowBothZero {
            get {
                return ResourceManager.GetString("Form_ceShowBothZero", resourceCulture);
            }
        }
        
        internal static string Form_ceShowOnlyDifferences {
            get {
                return ResourceManager.GetString("Form_ceShowOnlyDifferences", resourceCulture);
            }
        }
        
        internal static string Form_lblShowNumberOfRows {
            get {
                return ResourceManager.GetString("Form_lblShowNumberOfRows", resourceCulture);
            }
        }
        
        internal static string Form_showInactiveWarehouses {
            get {
                return ResourceManager.GetString("Form_showInactiveWarehouses", resourceCulture);
            }
        }
        
        internal static string GS1ParserAi_FormTitle {
            get {
                return ResourceManager.GetString("GS1ParserAi_FormTitle", resourceCulture);
            }
        }
        
        internal static string GS1ParserAiView_ACTIVE {
            get {
                return ResourceManager.GetString("GS1ParserAiView_ACTIVE", resourceCulture);
            }
        }
        
        internal static string GS1ParserAiView_AI {
            get {
                return ResourceManager.GetString("GS1ParserAiView_AI", resourceCulture);
            }
        }
        
        internal static string GS1ParserAiView_NAME {
            get {
                return ResourceManager.GetString("GS1ParserAiView_NAME", resourceCulture);
            }
        }
        
        internal static string HardReservations_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("HardReservations_AMOUNT_IN_PACK", resourceCulture);
            }
        }
        
        internal static string HardReservations_AMOUNT_IN_PACK_2 {
            get {
                return ResourceManager.GetString("HardReservations_AMOUNT_IN_PACK_2", resourceCulture);
            }
        }
        
        internal static string HardReservations_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("HardReservations_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string HardReservations_CODE {
            get {
                return ResourceManager.GetString("HardReservations_CODE", resourceCulture);
            }
        }
        
        internal static string HardReservations_CONTACT_PERSON {
            get {
                return ResourceManager.GetString("HardReservations_CONTACT_PERSON", resourceCulture);
            }
        }
        
        internal static string HardReservations_CONTACT_PERSON_PAYER {
            get {
                return ResourceManager.GetString("HardReservations_CONTACT_PERSON_PAYER", resourceCulture);
            }
        }
        
        internal static string HardReservations_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("HardReservations_CUSTOMER_NAME", resourceCulture);
            }
        }
        
        internal static string HardReservations_DAYS_FOR_PAYMENT {
            get {
                return ResourceManager.GetString("HardReservations_DAYS_FOR_PAYMENT", resourceCulture);
            }
        }
        
        internal static string HardReservations_DESCRIPTION {
            get {
                return ResourceManager.GetString("HardReservations_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string HardReservations_ERP_HEAD {
            get {
                return ResourceManager.GetString("HardReservations_ERP_HEAD", resourceCulture);
            }
        }
    }
}
