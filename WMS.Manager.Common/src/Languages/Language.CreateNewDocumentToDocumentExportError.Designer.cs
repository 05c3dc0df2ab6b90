namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string CreateNewDocument_ID_WAREHOUSE_TO {
            get {
                return ResourceManager.GetString("CreateNewDocument_ID_WAREHOUSE_TO", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("CreateNewDocument_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_lblLanguage {
            get {
                return ResourceManager.GetString("CreateNewDocument_lblLanguage", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_NOTE {
            get {
                return ResourceManager.GetString("CreateNewDocument_NOTE", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_PRODUCT_ID {
            get {
                return ResourceManager.GetString("CreateNewDocument_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_PRODUCT_SERIAL {
            get {
                return ResourceManager.GetString("CreateNewDocument_PRODUCT_SERIAL", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_PRODUCT_TYPE_ID {
            get {
                return ResourceManager.GetString("CreateNewDocument_PRODUCT_TYPE_ID", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_RibeSerial_ItemClick_MissingProductCode {
            get {
                return ResourceManager.GetString("CreateNewDocument_RibeSerial_ItemClick_MissingProductCode", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_USE_DOCUMENT {
            get {
                return ResourceManager.GetString("CreateNewDocument_USE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizardNewDocument_Cancel {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizardNewDocument_Cancel", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizardNewDocument_Finish {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizardNewDocument_Finish", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizardNewDocument_Next {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizardNewDocument_Next", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizardNewDocument_Previous {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizardNewDocument_Previous", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizardNewDocument_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizardNewDocument_Title", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageCreateDocument_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageCreateDocument_Title", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblClient {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblClient", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblDeliveryMethod {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblDestinationLocation {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblDestinationLocation", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblDestinationWarehouse {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblDestinationWarehouse", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblFreeField1 {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblFreeField1", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblFreeField2 {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblFreeField2", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblPaymentMethod {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblPaymentMethod", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblSourceLocation {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblSourceLocation", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lblSourceWarehouse {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lblSourceWarehouse", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_lciNote {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_lciNote", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentHead_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentHead_Title", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_Document {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_Document", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_Document_Issue {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_Document_Issue", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_Document_Warehouse_move {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_Document_Warehouse_move", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_lblDocumentOrPickingOrder {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_lblDocumentOrPickingOrder", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_lblErpSetting {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_lblErpSetting", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_lblType {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_lblType", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingOrder {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingOrder_Issue {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Issue", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingOrder_Receive {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Receive", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingOrder_Warehouse_move {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Warehouse_move", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingWorkOrder_Issue {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingWorkOrder_Issue", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageDocumentType_PickingWorkOrder_Receive {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageDocumentType_PickingWorkOrder_Receive", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_close_document {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_close_document", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_close_document_on_terminal {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_close_document_on_terminal", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_error {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_error", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_sucess {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_sucess", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_Title_error {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_Title_error", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageFinish_Title_success {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageFinish_Title_success", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPagePickingHeadPositions_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPagePickingHeadPositions_Title", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageProgress_ppProgress_Caption {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageProgress_ppProgress_Caption", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageProgress_ppProgress_Description {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageProgress_ppProgress_Description", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageProgress_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageProgress_Title", resourceCulture);
            }
        }
        
        internal static string CreateNewDocument_wizPageWelcome_Title {
            get {
                return ResourceManager.GetString("CreateNewDocument_wizPageWelcome_Title", resourceCulture);
            }
        }
        
        internal static string CustomDatePicker_btnCancel {
            get {
                return ResourceManager.GetString("CustomDatePicker_btnCancel", resourceCulture);
            }
        }
        
        internal static string CustomDatePicker_btnConfirm {
            get {
                return ResourceManager.GetString("CustomDatePicker_btnConfirm", resourceCulture);
            }
        }
        
        internal static string CustomDatePicker_FormTitle {
            get {
                return ResourceManager.GetString("CustomDatePicker_FormTitle", resourceCulture);
            }
        }
        
        internal static string CustomDecimalInput_AmountTooBig {
            get {
                return ResourceManager.GetString("CustomDecimalInput_AmountTooBig", resourceCulture);
            }
        }
        
        internal static string CustomDecimalInput_btnCancel {
            get {
                return ResourceManager.GetString("CustomDecimalInput_btnCancel", resourceCulture);
            }
        }
        
        internal static string CustomDecimalInput_btnConfirm {
            get {
                return ResourceManager.GetString("CustomDecimalInput_btnConfirm", resourceCulture);
            }
        }
        
        internal static string CustomDecimalInput_FormTitle {
            get {
                return ResourceManager.GetString("CustomDecimalInput_FormTitle", resourceCulture);
            }
        }
        
        internal static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        internal static string Customer_Active {
            get {
                return ResourceManager.GetString("Customer_Active", resourceCulture);
            }
        }
        
        internal static string Customer_InActive {
            get {
                return ResourceManager.GetString("Customer_InActive", resourceCulture);
            }
        }
        
        internal static string CustomerType_BUYER {
            get {
                return ResourceManager.GetString("CustomerType_BUYER", resourceCulture);
            }
        }
        
        internal static string CustomerType_DEPARTMENT {
            get {
                return ResourceManager.GetString("CustomerType_DEPARTMENT", resourceCulture);
            }
        }
        
        internal static string CustomerType_SUPPLIER {
            get {
                return ResourceManager.GetString("CustomerType_SUPPLIER", resourceCulture);
            }
        }
        
        internal static string CustomTextInput_FormTitle {
            get {
                return ResourceManager.GetString("CustomTextInput_FormTitle", resourceCulture);
            }
        }
        
        internal static string Dashboard_Average {
            get {
                return ResourceManager.GetString("Dashboard_Average", resourceCulture);
            }
        }
        
        internal static string Dashboard_Closed_Documents {
            get {
                return ResourceManager.GetString("Dashboard_Closed_Documents", resourceCulture);
            }
        }
        
        internal static string Dashboard_Daily {
            get {
                return ResourceManager.GetString("Dashboard_Daily", resourceCulture);
            }
        }
        
        internal static string Dashboard_Dashboard {
            get {
                return ResourceManager.GetString("Dashboard_Dashboard", resourceCulture);
            }
        }
        
        internal static string Dashboard_Documents_Made_Daily {
            get {
                return ResourceManager.GetString("Dashboard_Documents_Made_Daily", resourceCulture);
            }
        }
        
        internal static string Dashboard_Documents_Made_Monthly {
            get {
                return ResourceManager.GetString("Dashboard_Documents_Made_Monthly", resourceCulture);
            }
        }
        
        internal static string Dashboard_Documents_Made_Yearly {
            get {
                return ResourceManager.GetString("Dashboard_Documents_Made_Yearly", resourceCulture);
            }
        }
        
        internal static string Dashboard_Empty_Locations_Warehouse {
            get {
                return ResourceManager.GetString("Dashboard_Empty_Locations_Warehouse", resourceCulture);
            }
        }
        
        internal static string Dashboard_Expired {
            get {
                return ResourceManager.GetString("Dashboard_Expired", resourceCulture);
            }
        }
        
        internal static string Dashboard_Free_Documents {
            get {
                return ResourceManager.GetString("Dashboard_Free_Documents", resourceCulture);
            }
        }
        
        internal static string Dashboard_Fri {
            get {
                return ResourceManager.GetString("Dashboard_Fri", resourceCulture);
            }
        }
        
        internal static string Dashboard_Full_Locations_Warehouse {
            get {
                return ResourceManager.GetString("Dashboard_Full_Locations_Warehouse", resourceCulture);
            }
        }
        
        internal static string Dashboard_Last_Month {
            get {
                return ResourceManager.GetString("Dashboard_Last_Month", resourceCulture);
            }
        }
        
        internal static string Dashboard_Last_Record {
            get {
                return ResourceManager.GetString("Dashboard_Last_Record", resourceCulture);
            }
        }
        
        internal static string Dashboard_Last_Week {
            get {
                return ResourceManager.GetString("Dashboard_Last_Week", resourceCulture);
            }
        }
        
        internal static string Dashboard_Last_Year {
            get {
                return ResourceManager.GetString("Dashboard_Last_Year", resourceCulture);
            }
        }
        
        internal static string Dashboard_Less_Than_Month {
            get {
                return ResourceManager.GetString("Dashboard_Less_Than_Month", resourceCulture);
            }
        }
        
        internal static string Dashboard_missing_settings {
            get {
                return ResourceManager.GetString("Dashboard_missing_settings", resourceCulture);
            }
        }
        
        internal static string Dashboard_Modus {
            get {
                return ResourceManager.GetString("Dashboard_Modus", resourceCulture);
            }
        }
        
        internal static string Dashboard_Mon {
            get {
                return ResourceManager.GetString("Dashboard_Mon", resourceCulture);
            }
        }
        
        internal static string Dashboard_More_Than_Month {
            get {
                return ResourceManager.GetString("Dashboard_More_Than_Month", resourceCulture);
            }
        }
        
        internal static string Dashboard_Most_Sold_Products {
            get {
                return ResourceManager.GetString("Dashboard_Most_Sold_Products", resourceCulture);
            }
        }
        
        internal static string Dashboard_Number_Of_Documents_Waiting {
            get {
                return ResourceManager.GetString("Dashboard_Number_Of_Documents_Waiting", resourceCulture);
            }
        }
        
        internal static string Dashboard_Number_Of_Realized_Documents_Per_Day {
            get {
                return ResourceManager.GetString("Dashboard_Number_Of_Realized_Documents_Per_Day", resourceCulture);
            }
        }
        
        internal static string Dashboard_Open_Orders {
            get {
                return ResourceManager.GetString("Dashboard_Open_Orders", resourceCulture);
            }
        }
        
        internal static string Dashboard_Orders_In_Progress {
            get {
                return ResourceManager.GetString("Dashboard_Orders_In_Progress", resourceCulture);
            }
        }
        
        internal static string Dashboard_Products {
            get {
                return ResourceManager.GetString("Dashboard_Products", resourceCulture);
            }
        }
        
        internal static string Dashboard_Products_Expiration_Duration {
            get {
                return ResourceManager.GetString("Dashboard_Products_Expiration_Duration", resourceCulture);
            }
        }
        
        internal static string Dashboard_Record_Number_In_One_Day {
            get {
                return ResourceManager.GetString("Dashboard_Record_Number_In_One_Day", resourceCulture);
            }
        }
        
        internal static string Dashboard_Sat {
            get {
                return ResourceManager.GetString("Dashboard_Sat", resourceCulture);
            }
        }
        
        internal static string Dashboard_set_defaults_unsuccessful {
            get {
                return ResourceManager.GetString("Dashboard_set_defaults_unsuccessful", resourceCulture);
            }
        }
        
        internal static string Dashboard_Sun {
            get {
                return ResourceManager.GetString("Dashboard_Sun", resourceCulture);
            }
        }
        
        internal static string Dashboard_This_Month {
            get {
                return ResourceManager.GetString("Dashboard_This_Month", resourceCulture);
            }
        }
        
        internal static string Dashboard_This_Week {
            get {
                return ResourceManager.GetString("Dashboard_This_Week", resourceCulture);
            }
        }
        
        internal static string Dashboard_This_Year {
            get {
                return ResourceManager.GetString("Dashboard_This_Year", resourceCulture);
            }
        }
        
        internal static string Dashboard_Thu {
            get {
                return ResourceManager.GetString("Dashboard_Thu", resourceCulture);
            }
        }
        
        internal static string Dashboard_Tue {
            get {
                return ResourceManager.GetString("Dashboard_Tue", resourceCulture);
            }
        }
        
        internal static string Dashboard_Warehouse_Group_Occupancy {
            get {
                return ResourceManager.GetString("Dashboard_Warehouse_Group_Occupancy", resourceCulture);
            }
        }
        
        internal static string Dashboard_Warehouse_Occupancy {
            get {
                return ResourceManager.GetString("Dashboard_Warehouse_Occupancy", resourceCulture);
            }
        }
        
        internal static string Dashboard_Wed {
            get {
                return ResourceManager.GetString("Dashboard_Wed", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_ACTIVE {
            get {
                return ResourceManager.GetString("DatabaseBackup_ACTIVE", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_BACKUP_EVERY_N_DAYS {
            get {
                return ResourceManager.GetString("DatabaseBackup_BACKUP_EVERY_N_DAYS", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_btnClear {
            get {
                return ResourceManager.GetString("DatabaseBackup_btnClear", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_btnExport {
            get {
                return ResourceManager.GetString("DatabaseBackup_btnExport", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_btnFilter {
            get {
                return ResourceManager.GetString("DatabaseBackup_btnFilter", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_btnNewDatabaseBackup {
            get {
                return ResourceManager.GetString("DatabaseBackup_btnNewDatabaseBackup", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_DELETE_BACKUP_OLDER_THAN_N_DAYS {
            get {
                return ResourceManager.GetString("DatabaseBackup_DELETE_BACKUP_OLDER_THAN_N_DAYS", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_DIRECTORY {
            get {
                return ResourceManager.GetString("DatabaseBackup_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_FormTitle {
            get {
                return ResourceManager.GetString("DatabaseBackup_FormTitle", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_HOUR_OF_BACKUP {
            get {
                return ResourceManager.GetString("DatabaseBackup_HOUR_OF_BACKUP", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_ID {
            get {
                return ResourceManager.GetString("DatabaseBackup_ID", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_NAME {
            get {
                return ResourceManager.GetString("DatabaseBackup_NAME", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_TIME_OF_LAST_BACKUP {
            get {
                return ResourceManager.GetString("DatabaseBackup_TIME_OF_LAST_BACKUP", resourceCulture);
            }
        }
        
        internal static string DatabaseBackup_TIME_OF_NEXT_BACKUP {
            get {
                return ResourceManager.GetString("DatabaseBackup_TIME_OF_NEXT_BACKUP", resourceCulture);
            }
        }
        
        internal static string DatabaseList_btnOpenSource {
            get {
                return ResourceManager.GetString("DatabaseList_btnOpenSource", resourceCulture);
            }
        }
        
        internal static string DatabaseList_FormTitle {
            get {
                return ResourceManager.GetString("DatabaseList_FormTitle", resourceCulture);
            }
        }
        
        internal static string DbCommPickingHead_UpdatePickingDocumentPosition_ItemDoesNotExists {
            get {
                return ResourceManager.GetString("DbCommPickingHead_UpdatePickingDocumentPosition_ItemDoesNotExists", resourceCulture);
            }
        }
        
        internal static string DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount {
            get {
                return ResourceManager.GetString("DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount", resourceCulture);
            }
        }
        
        internal static string DbCommPickingHead_UpdatePickingDocumentPosition_SerialAmountMoreThanOne {
            get {
                return ResourceManager.GetString("DbCommPickingHead_UpdatePickingDocumentPosition_SerialAmountMoreThanOne", resourceCulture);
            }
        }
        
        internal static string DbCommPickingHead_UpdatePickingDocumentPosition_SerialNoAmount {
            get {
                return ResourceManager.GetString("DbCommPickingHead_UpdatePickingDocumentPosition_SerialNoAmount", resourceCulture);
            }
        }
        
        internal static string DeleteDefaultLocation {
            get {
                return ResourceManager.GetString("DeleteDefaultLocation", resourceCulture);
            }
        }
        
        internal static string Document_Active {
            get {
                return ResourceManager.GetString("Document_Active", resourceCulture);
            }
        }
        
        internal static string Document_InActive {
            get {
                return ResourceManager.GetString("Document_InActive", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NONE {
            get {
                return ResourceManager.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NONE", resourceCulture);
            }
        }
        
        internal static string DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NOTE {
            get {
                return ResourceManager.GetString("DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_NOTE", resourceCulture);
            }
        }
        
        internal static string Document_Rejected {
            get {
                return ResourceManager.GetString("Document_Rejected", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_cbRS232PrinterActive {
            get {
                return ResourceManager.GetString("DocumentAddItem_cbRS232PrinterActive", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_cbRS232ScaleActive {
            get {
                return ResourceManager.GetString("DocumentAddItem_cbRS232ScaleActive", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_FormTitle {
            get {
                return ResourceManager.GetString("DocumentAddItem_FormTitle", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblAmount {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblAmount", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblItemCode {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblItemCode", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblItemName {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblItemName", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblProductionLineTitle {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblProductionLineTitle", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblSerialAndLot {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblSerialAndLot", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_lblWorkOrderTitle {
            get {
                return ResourceManager.GetString("DocumentAddItem_lblWorkOrderTitle", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_MBRemovePositionsConfirmationMessage {
            get {
                return ResourceManager.GetString("DocumentAddItem_MBRemovePositionsConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_PrinterConnectFailure {
            get {
                return ResourceManager.GetString("DocumentAddItem_PrinterConnectFailure", resourceCulture);
            }
        }
        
        internal static string DocumentAddItem_ReplaceProduct {
            get {
                return ResourceManager.GetString("DocumentAddItem_ReplaceProduct", resourceCulture);
            }
        }
        
        internal static string DocumentClose_confirmation_message {
            get {
                return ResourceManager.GetString("DocumentClose_confirmation_message", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_btnDocExport {
            get {
                return ResourceManager.GetString("DocumentExportError_btnDocExport", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_btnDocFinish {
            get {
                return ResourceManager.GetString("DocumentExportError_btnDocFinish", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_btnExportView {
            get {
                return ResourceManager.GetString("DocumentExportError_btnExportView", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_btnFilterClear {
            get {
                return ResourceManager.GetString("DocumentExportError_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_btnFilterExportErrorDocuments {
            get {
                return ResourceManager.GetString("DocumentExportError_btnFilterExportErrorDocuments", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_closeErrorMsg1 {
            get {
                return ResourceManager.GetString("DocumentExportError_closeErrorMsg1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_closeErrorMsg2 {
            get {
                return ResourceManager.GetString("DocumentExportError_closeErrorMsg2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_closeErrorMsg3 {
            get {
                return ResourceManager.GetString("DocumentExportError_closeErrorMsg3", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_exportErrorMsg1 {
            get {
                return ResourceManager.GetString("DocumentExportError_exportErrorMsg1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_exportErrorMsg2 {
            get {
                return ResourceManager.GetString("DocumentExportError_exportErrorMsg2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_exportErrorMsg3 {
            get {
                return ResourceManager.GetString("DocumentExportError_exportErrorMsg3", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_exportErrorMsg4 {
            get {
                return ResourceManager.GetString("DocumentExportError_exportErrorMsg4", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_FormTitle {
            get {
                return ResourceManager.GetString("DocumentExportError_FormTitle", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_groupFilterExportErrorDocuments {
            get {
                return ResourceManager.GetString("DocumentExportError_groupFilterExportErrorDocuments", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_CLOSE_DT {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_CLOSE_DT", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_CLOSE_WORKER_NAME {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_CLOSE_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_CUSTOMER_RECEIVER_ERPCODE {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_CUSTOMER_RECEIVER_ERPCODE", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_CUSTOMER_RECEIVER_NAME {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_CUSTOMER_RECEIVER_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_DOCUMENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_DOCUMENT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_ERP_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_ERP_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_LOCATION_FROM_NAME {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_LOCATION_FROM_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_HEAD_LOCATION_TO_NAME {
            get {
                return ResourceManager.GetString("DocumentExportError_HEAD_LOCATION_TO_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("DocumentExportError_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_ID_WORKER {
            get {
                return ResourceManager.GetString("DocumentExportError_ID_WORKER", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_lblErrorText {
            get {
                return ResourceManager.GetString("DocumentExportError_lblErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_MESSAGE {
            get {
                return ResourceManager.GetString("DocumentExportError_MESSAGE", resourceCulture);
            }
        }
    }
}
