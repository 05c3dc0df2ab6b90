namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string WarehouseMove_groupControl1 {
            get {
                return ResourceManager.GetString("WarehouseMove_groupControl1", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_groupControl2 {
            get {
                return ResourceManager.GetString("WarehouseMove_groupControl2", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_groupControl3 {
            get {
                return ResourceManager.GetString("WarehouseMove_groupControl3", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_groupControl4 {
            get {
                return ResourceManager.GetString("WarehouseMove_groupControl4", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_groupControl5 {
            get {
                return ResourceManager.GetString("WarehouseMove_groupControl5", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_grpPnlWarehouse {
            get {
                return ResourceManager.GetString("WarehouseMove_grpPnlWarehouse", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_grpPnlWarehousePicking {
            get {
                return ResourceManager.GetString("WarehouseMove_grpPnlWarehousePicking", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControl1 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControl1", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControl2 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControl2", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControl3 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControl3", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControl4 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControl4", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem10 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem10", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem11 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem11", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem12 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem12", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem14 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem14", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem15 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem15", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem16 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem16", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem17 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem17", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem2 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem2", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem22 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem22", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem23 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem23", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem24 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem24", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem25 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem25", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem26 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem26", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem27 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem27", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem28 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem28", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem29 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem29", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem3 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem3", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem4 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem4", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem5 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem5", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem6 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem6", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem8 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem8", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_layoutControlItem9 {
            get {
                return ResourceManager.GetString("WarehouseMove_layoutControlItem9", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciClosedBy {
            get {
                return ResourceManager.GetString("WarehouseMove_lciClosedBy", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciClosedDt {
            get {
                return ResourceManager.GetString("WarehouseMove_lciClosedDt", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCourierPackageNumber {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCourierPackageNumber", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCreatedBy {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCreatedBy", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCustomField1 {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCustomField1", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCustomField2 {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCustomField2", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCustomFieldDate1 {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCustomFieldDate1", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciCustomFieldDate2 {
            get {
                return ResourceManager.GetString("WarehouseMove_lciCustomFieldDate2", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciDeliveryMethod {
            get {
                return ResourceManager.GetString("WarehouseMove_lciDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciErpNumber {
            get {
                return ResourceManager.GetString("WarehouseMove_lciErpNumber", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciExportNote {
            get {
                return ResourceManager.GetString("WarehouseMove_lciExportNote", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciInternalNote {
            get {
                return ResourceManager.GetString("WarehouseMove_lciInternalNote", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciMarkedExportBy {
            get {
                return ResourceManager.GetString("WarehouseMove_lciMarkedExportBy", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciMarkedExportDt {
            get {
                return ResourceManager.GetString("WarehouseMove_lciMarkedExportDt", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciNumberOfPackages {
            get {
                return ResourceManager.GetString("WarehouseMove_lciNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciPaymentMethod {
            get {
                return ResourceManager.GetString("WarehouseMove_lciPaymentMethod", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciPickingWarehouseCode {
            get {
                return ResourceManager.GetString("WarehouseMove_lciPickingWarehouseCode", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_lciPickingWarehouseName {
            get {
                return ResourceManager.GetString("WarehouseMove_lciPickingWarehouseName", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_Status {
            get {
                return ResourceManager.GetString("WarehouseMove_Status", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_tpDeliveryCarrierServices {
            get {
                return ResourceManager.GetString("WarehouseMove_tpDeliveryCarrierServices", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_tpPosition {
            get {
                return ResourceManager.GetString("WarehouseMove_tpPosition", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_tpPositionDocumentLink {
            get {
                return ResourceManager.GetString("WarehouseMove_tpPositionDocumentLink", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpDeliveryServiceErrors {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpDeliveryServiceErrors", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpNote {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpNote", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpOther {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpOther", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpPayer {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpPayer", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpPaymentAndDelivery {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpPaymentAndDelivery", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpProofOfDelivery {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpProofOfDelivery", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpReceiver {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpReceiver", resourceCulture);
            }
        }
        
        internal static string WarehouseMove_xtpWarehouse {
            get {
                return ResourceManager.GetString("WarehouseMove_xtpWarehouse", resourceCulture);
            }
        }
        
        internal static string Web_error_400 {
            get {
                return ResourceManager.GetString("Web_error_400", resourceCulture);
            }
        }
        
        internal static string Web_error_404 {
            get {
                return ResourceManager.GetString("Web_error_404", resourceCulture);
            }
        }
        
        internal static string Web_error_500 {
            get {
                return ResourceManager.GetString("Web_error_500", resourceCulture);
            }
        }
        
        internal static string WorkerDelegation_ERP_ID {
            get {
                return ResourceManager.GetString("WorkerDelegation_ERP_ID", resourceCulture);
            }
        }
        
        internal static string WorkerDelegation_FULL_NAME {
            get {
                return ResourceManager.GetString("WorkerDelegation_FULL_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerDelegation_ID {
            get {
                return ResourceManager.GetString("WorkerDelegation_ID", resourceCulture);
            }
        }
        
        internal static string WorkerDelegation_ISLINKED {
            get {
                return ResourceManager.GetString("WorkerDelegation_ISLINKED", resourceCulture);
            }
        }
        
        internal static string WorkerGroup_delete_unsuccessful {
            get {
                return ResourceManager.GetString("WorkerGroup_delete_unsuccessful", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_ASSIGN_USERS_TO_ORDER {
            get {
                return ResourceManager.GetString("workerGroupPermissions_ASSIGN_USERS_TO_ORDER", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CHANGE_DUE_DATE_FOR_LOT", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CHANGE_LOCATION_STATUS {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CHANGE_LOCATION_STATUS", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CHANGE_SERIAL_LOT {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CHANGE_SERIAL_LOT", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CHANGE_WAITING_DOCUMENTS {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CHANGE_WAITING_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CHANGE_WORKER_GROUP {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CHANGE_WORKER_GROUP", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN {
            get {
                return ResourceManager.GetString("workerGroupPermissions_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_create_document {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_create_document", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_save {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_save", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_status {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_status", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_export {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_export", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_inventory_cycle {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_inventory_cycle", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_new_inventory {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_new_inventory", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL {
            get {
                return ResourceManager.GetString("workerGroupPermissions_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_PICKING_HEAD_CHANGE_CONFIRMED_STATUS {
            get {
                return ResourceManager.GetString("workerGroupPermissions_PICKING_HEAD_CHANGE_CONFIRMED_STATUS", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_PICKING_POSITION_CHANGE_CONFIRMED_STATUS {
            get {
                return ResourceManager.GetString("workerGroupPermissions_PICKING_POSITION_CHANGE_CONFIRMED_STATUS", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("workerGroupPermissions_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_cancel_parcel {
            get {
                return ResourceManager.GetString("workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_cancel_parcel", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_recreate_label {
            get {
                return ResourceManager.GetString("workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_recreate_label", resourceCulture);
            }
        }
        
        internal static string workerGroupPermissions_UNLOCK_ORDER_IN_ERP {
            get {
                return ResourceManager.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_BIT_VALUE {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_BIT_VALUE", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_DECIMAL_VALUE {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_DECIMAL_VALUE", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_FormTitle {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_FormTitle", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_GROUP_ID {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_GROUP_ID", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_ID_PERMISSION_TYPE {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_ID_PERMISSION_TYPE", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_INT_VALUE {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_INT_VALUE", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_lblSelectedWorkerGroupText {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_lblSelectedWorkerGroupText", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_lblSelectPermissionsForWorkerGroupText {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_lblSelectPermissionsForWorkerGroupText", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_NAME {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerGroupPermissionsView_STRING_VALUE {
            get {
                return ResourceManager.GetString("WorkerGroupPermissionsView_STRING_VALUE", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_btnExportView {
            get {
                return ResourceManager.GetString("WorkerGroups_btnExportView", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_btnFilter {
            get {
                return ResourceManager.GetString("WorkerGroups_btnFilter", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_btnFilterClear {
            get {
                return ResourceManager.GetString("WorkerGroups_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_btnNewUserGroup {
            get {
                return ResourceManager.GetString("WorkerGroups_btnNewUserGroup", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_deleteWorkerGroup {
            get {
                return ResourceManager.GetString("WorkerGroups_deleteWorkerGroup", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_deleteWorkerGroupQuestion {
            get {
                return ResourceManager.GetString("WorkerGroups_deleteWorkerGroupQuestion", resourceCulture);
            }
        }
        
        internal static string WorkerGroups_FormTitle {
            get {
                return ResourceManager.GetString("WorkerGroups_FormTitle", resourceCulture);
            }
        }
        
        internal static string Workers_btnExportView {
            get {
                return ResourceManager.GetString("Workers_btnExportView", resourceCulture);
            }
        }
        
        internal static string Workers_btnFilter {
            get {
                return ResourceManager.GetString("Workers_btnFilter", resourceCulture);
            }
        }
        
        internal static string Workers_btnFilterClear {
            get {
                return ResourceManager.GetString("Workers_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string Workers_btnNewUser {
            get {
                return ResourceManager.GetString("Workers_btnNewUser", resourceCulture);
            }
        }
        
        internal static string Workers_FormTitle {
            get {
                return ResourceManager.GetString("Workers_FormTitle", resourceCulture);
            }
        }
        
        internal static string WorkerTable_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("WorkerTable_DOMAIN_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerTable_ERP_ID {
            get {
                return ResourceManager.GetString("WorkerTable_ERP_ID", resourceCulture);
            }
        }
        
        internal static string WorkerTable_FULL_NAME {
            get {
                return ResourceManager.GetString("WorkerTable_FULL_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerTable_GROUP_ID {
            get {
                return ResourceManager.GetString("WorkerTable_GROUP_ID", resourceCulture);
            }
        }
        
        internal static string WorkerTable_GROUP_NAME {
            get {
                return ResourceManager.GetString("WorkerTable_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerTable_ID {
            get {
                return ResourceManager.GetString("WorkerTable_ID", resourceCulture);
            }
        }
        
        internal static string WorkerTable_ID_PRINTER {
            get {
                return ResourceManager.GetString("WorkerTable_ID_PRINTER", resourceCulture);
            }
        }
        
        internal static string WorkerTable_ID_SCALE {
            get {
                return ResourceManager.GetString("WorkerTable_ID_SCALE", resourceCulture);
            }
        }
        
        internal static string WorkerTable_IS_DISABLED {
            get {
                return ResourceManager.GetString("WorkerTable_IS_DISABLED", resourceCulture);
            }
        }
        
        internal static string WorkerTable_MANDATORY_VERSION {
            get {
                return ResourceManager.GetString("WorkerTable_MANDATORY_VERSION", resourceCulture);
            }
        }
        
        internal static string WorkerTable_MANDATORY_VERSION_PATH {
            get {
                return ResourceManager.GetString("WorkerTable_MANDATORY_VERSION_PATH", resourceCulture);
            }
        }
        
        internal static string WorkerTable_NAME {
            get {
                return ResourceManager.GetString("WorkerTable_NAME", resourceCulture);
            }
        }
        
        internal static string WorkerTable_PIN {
            get {
                return ResourceManager.GetString("WorkerTable_PIN", resourceCulture);
            }
        }
        
        internal static string WorkerTable_PRINTER_NAME {
            get {
                return ResourceManager.GetString("WorkerTable_PRINTER_NAME", resourceCulture);
            }
        }
    }
}
