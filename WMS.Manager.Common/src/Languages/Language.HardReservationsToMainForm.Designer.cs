namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string HardReservations_ERP_INSERT_DATE {
            get {
                return ResourceManager.GetString("HardReservations_ERP_INSERT_DATE", resourceCulture);
            }
        }
        
        internal static string HardReservations_ERP_POSITION_NUMBER {
            get {
                return ResourceManager.GetString("HardReservations_ERP_POSITION_NUMBER", resourceCulture);
            }
        }
        
        internal static string HardReservations_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("HardReservations_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string HardReservations_EXPECTED_DELIVERY_DATE {
            get {
                return ResourceManager.GetString("HardReservations_EXPECTED_DELIVERY_DATE", resourceCulture);
            }
        }
        
        internal static string HardReservations_FRAGILE {
            get {
                return ResourceManager.GetString("HardReservations_FRAGILE", resourceCulture);
            }
        }
        
        internal static string HardReservations_HARD_RESERVATION {
            get {
                return ResourceManager.GetString("HardReservations_HARD_RESERVATION", resourceCulture);
            }
        }
        
        internal static string HardReservations_INSERT_DATE {
            get {
                return ResourceManager.GetString("HardReservations_INSERT_DATE", resourceCulture);
            }
        }
        
        internal static string HardReservations_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("HardReservations_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string HardReservations_LOCATION_NAME {
            get {
                return ResourceManager.GetString("HardReservations_LOCATION_NAME", resourceCulture);
            }
        }
        
        internal static string HardReservations_NAME {
            get {
                return ResourceManager.GetString("HardReservations_NAME", resourceCulture);
            }
        }
        
        internal static string HardReservations_NOTE {
            get {
                return ResourceManager.GetString("HardReservations_NOTE", resourceCulture);
            }
        }
        
        internal static string HardReservations_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("HardReservations_ORDERED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string HardReservations_PAYMENT_SUM_AMOUNT {
            get {
                return ResourceManager.GetString("HardReservations_PAYMENT_SUM_AMOUNT", resourceCulture);
            }
        }
        
        internal static string HardReservations_PROCESSED_AMOUNT {
            get {
                return ResourceManager.GetString("HardReservations_PROCESSED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string HardReservations_SUPPLIER_ERP_CODE {
            get {
                return ResourceManager.GetString("HardReservations_SUPPLIER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string HelpBrowser_FormTitle {
            get {
                return ResourceManager.GetString("HelpBrowser_FormTitle", resourceCulture);
            }
        }
        
        internal static string HelpCaption_barcode_parser_johnson_johnson {
            get {
                return ResourceManager.GetString("HelpCaption_barcode_parser_johnson_johnson", resourceCulture);
            }
        }
        
        internal static string HelpCaption_closed_documents_still_visible_minutes {
            get {
                return ResourceManager.GetString("HelpCaption_closed_documents_still_visible_minutes", resourceCulture);
            }
        }
        
        internal static string HelpCaption_erp_sql_connection {
            get {
                return ResourceManager.GetString("HelpCaption_erp_sql_connection", resourceCulture);
            }
        }
        
        internal static string HelpCaption_erp_sql_password {
            get {
                return ResourceManager.GetString("HelpCaption_erp_sql_password", resourceCulture);
            }
        }
        
        internal static string HelpCaption_erp_sql_user {
            get {
                return ResourceManager.GetString("HelpCaption_erp_sql_user", resourceCulture);
            }
        }
        
        internal static string HelpCaption_erp_stock_compare_table_name {
            get {
                return ResourceManager.GetString("HelpCaption_erp_stock_compare_table_name", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Cargo_List_Header {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Cargo_List_Header", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Fail {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Fail", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Failed_Import {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Failed_Import", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Shipping_List_Header {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Shipping_List_Header", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Success {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Success", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Click_Success_Import {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Click_Success_Import", resourceCulture);
            }
        }
        
        internal static string ImportPicking_btnImport_Shipping {
            get {
                return ResourceManager.GetString("ImportPicking_btnImport_Shipping", resourceCulture);
            }
        }
        
        internal static string ImportPicking_erp_document_number_formating_error {
            get {
                return ResourceManager.GetString("ImportPicking_erp_document_number_formating_error", resourceCulture);
            }
        }
        
        internal static string ImportPicking_FormTitle {
            get {
                return ResourceManager.GetString("ImportPicking_FormTitle", resourceCulture);
            }
        }
        
        internal static string ImportPicking_FormTitle_Shipping {
            get {
                return ResourceManager.GetString("ImportPicking_FormTitle_Shipping", resourceCulture);
            }
        }
        
        internal static string ImportPicking_import_select_import_settings {
            get {
                return ResourceManager.GetString("ImportPicking_import_select_import_settings", resourceCulture);
            }
        }
        
        internal static string ImportPicking_select_file_for_import {
            get {
                return ResourceManager.GetString("ImportPicking_select_file_for_import", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_btnLoadExcel {
            get {
                return ResourceManager.GetString("ImportPickingPreview_btnLoadExcel", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_ceSaveFileNameInCustomField1 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_ceSaveFileNameInCustomField1", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_ceSaveFileNameInCustomField2 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_ceSaveFileNameInCustomField2", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_ceStartWithRow {
            get {
                return ResourceManager.GetString("ImportPickingPreview_ceStartWithRow", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_erpDocumentNumberInFormat_superToolTipContent {
            get {
                return ResourceManager.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipContent", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_erpDocumentNumberInFormat_superToolTipFooter {
            get {
                return ResourceManager.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipFooter", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_erpDocumentNumberInFormat_superToolTipTitle {
            get {
                return ResourceManager.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipTitle", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_field_amount_missing {
            get {
                return ResourceManager.GetString("ImportPickingPreview_field_amount_missing", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_field_item_code_missing {
            get {
                return ResourceManager.GetString("ImportPickingPreview_field_item_code_missing", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_FormTitle {
            get {
                return ResourceManager.GetString("ImportPickingPreview_FormTitle", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_groupControl1 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_groupControl1", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_groupControl2 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_groupControl2", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_labelControl1 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_labelControl1", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_labelControl2 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_labelControl2", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_labelControl3 {
            get {
                return ResourceManager.GetString("ImportPickingPreview_labelControl3", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblDateFormat {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblDateFormat", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblDecimalDelimiter {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblDecimalDelimiter", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblDocumentErpSetting {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblDocumentErpSetting", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblEncoding {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblEncoding", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblErpDocumentNumberInFormat {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblErpDocumentNumberInFormat", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblErpDocumentNumberOutFormat {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblErpDocumentNumberOutFormat", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblIgnoreText {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblIgnoreText", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblImportSettingTxt {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblImportSettingTxt", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_lblXmlTables {
            get {
                return ResourceManager.GetString("ImportPickingPreview_lblXmlTables", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_RadioButton_FieldLength {
            get {
                return ResourceManager.GetString("ImportPickingPreview_RadioButton_FieldLength", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_RadioButton_Separator {
            get {
                return ResourceManager.GetString("ImportPickingPreview_RadioButton_Separator", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_RadioButton_Tab {
            get {
                return ResourceManager.GetString("ImportPickingPreview_RadioButton_Tab", resourceCulture);
            }
        }
        
        internal static string ImportPickingPreview_XmlTableNotFound {
            get {
                return ResourceManager.GetString("ImportPickingPreview_XmlTableNotFound", resourceCulture);
            }
        }
        
        internal static string InsertNewLocation_location_code_in_warehouse_already_exists {
            get {
                return ResourceManager.GetString("InsertNewLocation_location_code_in_warehouse_already_exists", resourceCulture);
            }
        }
        
        internal static string Inventory_close_failed {
            get {
                return ResourceManager.GetString("Inventory_close_failed", resourceCulture);
            }
        }
        
        internal static string Inventory_close_success {
            get {
                return ResourceManager.GetString("Inventory_close_success", resourceCulture);
            }
        }
        
        internal static string Inventory_open_failed {
            get {
                return ResourceManager.GetString("Inventory_open_failed", resourceCulture);
            }
        }
        
        internal static string Inventory_open_success {
            get {
                return ResourceManager.GetString("Inventory_open_success", resourceCulture);
            }
        }
        
        internal static string Inventory_transfer_failed {
            get {
                return ResourceManager.GetString("Inventory_transfer_failed", resourceCulture);
            }
        }
        
        internal static string Inventory_transfer_success {
            get {
                return ResourceManager.GetString("Inventory_transfer_success", resourceCulture);
            }
        }
        
        internal static string InventoryDocument_Status_Active {
            get {
                return ResourceManager.GetString("InventoryDocument_Status_Active", resourceCulture);
            }
        }
        
        internal static string InventoryDocument_Status_Closed {
            get {
                return ResourceManager.GetString("InventoryDocument_Status_Closed", resourceCulture);
            }
        }
        
        internal static string InventoryDocument_Status_Rejected {
            get {
                return ResourceManager.GetString("InventoryDocument_Status_Rejected", resourceCulture);
            }
        }
        
        internal static string InventoryLog_FormTitle {
            get {
                return ResourceManager.GetString("InventoryLog_FormTitle", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_AMOUNT {
            get {
                return ResourceManager.GetString("InventoryPosition_AMOUNT", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_AMOUNT_DIFFERENCE {
            get {
                return ResourceManager.GetString("InventoryPosition_AMOUNT_DIFFERENCE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("InventoryPosition_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_FIRST_CYCLE_AMOUNT {
            get {
                return ResourceManager.GetString("InventoryPosition_FIRST_CYCLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_HISTORY_NOTE {
            get {
                return ResourceManager.GetString("InventoryPosition_HISTORY_NOTE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_IS_AMOUNT_ACCEPTED {
            get {
                return ResourceManager.GetString("InventoryPosition_IS_AMOUNT_ACCEPTED", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_LOCATION_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_LOCATIONCODE {
            get {
                return ResourceManager.GetString("InventoryPosition_LOCATIONCODE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_LOCATIONNAME {
            get {
                return ResourceManager.GetString("InventoryPosition_LOCATIONNAME", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_NOTE {
            get {
                return ResourceManager.GetString("InventoryPosition_NOTE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_POSITION_DETAIL_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_POSITION_DETAIL_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_POSITION_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_POSITION_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_PRODUCT_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("InventoryPosition_PRODUCT_DEFAULT_BARCODE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_PRODUCT_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_PRODUCT_TYPE {
            get {
                return ResourceManager.GetString("InventoryPosition_PRODUCT_TYPE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_PRODUCTCODE {
            get {
                return ResourceManager.GetString("InventoryPosition_PRODUCTCODE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_PRODUCTNAME {
            get {
                return ResourceManager.GetString("InventoryPosition_PRODUCTNAME", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_ROOT_LOCATION_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_ROOT_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_SERIAL {
            get {
                return ResourceManager.GetString("InventoryPosition_SERIAL", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_SERIAL_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_SERIAL_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_SERIALDUEDATE {
            get {
                return ResourceManager.GetString("InventoryPosition_SERIALDUEDATE", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_SERIALLOT {
            get {
                return ResourceManager.GetString("InventoryPosition_SERIALLOT", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_STOCK_ID {
            get {
                return ResourceManager.GetString("InventoryPosition_STOCK_ID", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_SUM_AMOUNT {
            get {
                return ResourceManager.GetString("InventoryPosition_SUM_AMOUNT", resourceCulture);
            }
        }
        
        internal static string InventoryPosition_WAREHOUSE_COUNT {
            get {
                return ResourceManager.GetString("InventoryPosition_WAREHOUSE_COUNT", resourceCulture);
            }
        }
        
        internal static string LIMIT_AMOUNT_BY_PACKAGES_NONE {
            get {
                return ResourceManager.GetString("LIMIT_AMOUNT_BY_PACKAGES_NONE", resourceCulture);
            }
        }
        
        internal static string LIMIT_AMOUNT_BY_PACKAGES_PACK_1 {
            get {
                return ResourceManager.GetString("LIMIT_AMOUNT_BY_PACKAGES_PACK_1", resourceCulture);
            }
        }
        
        internal static string LIMIT_AMOUNT_BY_PACKAGES_PACK_2 {
            get {
                return ResourceManager.GetString("LIMIT_AMOUNT_BY_PACKAGES_PACK_2", resourceCulture);
            }
        }
        
        internal static string Location_Active {
            get {
                return ResourceManager.GetString("Location_Active", resourceCulture);
            }
        }
        
        internal static string location_CHANGE_LOCATION_STATUS_WARNING {
            get {
                return ResourceManager.GetString("location_CHANGE_LOCATION_STATUS_WARNING", resourceCulture);
            }
        }
        
        internal static string location_DELETE_LOCATION_WARNING {
            get {
                return ResourceManager.GetString("location_DELETE_LOCATION_WARNING", resourceCulture);
            }
        }
        
        internal static string Location_InActive {
            get {
                return ResourceManager.GetString("Location_InActive", resourceCulture);
            }
        }
        
        internal static string LocationDeleteNotPossibleMessage {
            get {
                return ResourceManager.GetString("LocationDeleteNotPossibleMessage", resourceCulture);
            }
        }
        
        internal static string LocationType_GROUND {
            get {
                return ResourceManager.GetString("LocationType_GROUND", resourceCulture);
            }
        }
        
        internal static string LocationType_REGAL {
            get {
                return ResourceManager.GetString("LocationType_REGAL", resourceCulture);
            }
        }
        
        internal static string Login_btnDomainUserLogin {
            get {
                return ResourceManager.GetString("Login_btnDomainUserLogin", resourceCulture);
            }
        }
        
        internal static string Login_BTNLogin {
            get {
                return ResourceManager.GetString("Login_BTNLogin", resourceCulture);
            }
        }
        
        internal static string Login_BTNLogin_Click_ErrorDbUserNameOrPwd {
            get {
                return ResourceManager.GetString("Login_BTNLogin_Click_ErrorDbUserNameOrPwd", resourceCulture);
            }
        }
        
        internal static string Login_BTNLogin_Click_ErrorMessage {
            get {
                return ResourceManager.GetString("Login_BTNLogin_Click_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string Login_BTNLogin_Click_WrongUserPassword {
            get {
                return ResourceManager.GetString("Login_BTNLogin_Click_WrongUserPassword", resourceCulture);
            }
        }
        
        internal static string Login_btnOpenSource {
            get {
                return ResourceManager.GetString("Login_btnOpenSource", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsConnTest {
            get {
                return ResourceManager.GetString("Login_BTNSettingsConnTest", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsConnTest_Click_Failed {
            get {
                return ResourceManager.GetString("Login_BTNSettingsConnTest_Click_Failed", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsConnTest_Click_Success {
            get {
                return ResourceManager.GetString("Login_BTNSettingsConnTest_Click_Success", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsSave {
            get {
                return ResourceManager.GetString("Login_BTNSettingsSave", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsSave_Click_AskForRestart {
            get {
                return ResourceManager.GetString("Login_BTNSettingsSave_Click_AskForRestart", resourceCulture);
            }
        }
        
        internal static string Login_BTNSettingsSave_Click_Success {
            get {
                return ResourceManager.GetString("Login_BTNSettingsSave_Click_Success", resourceCulture);
            }
        }
        
        internal static string Login_ceSavePinLogin {
            get {
                return ResourceManager.GetString("Login_ceSavePinLogin", resourceCulture);
            }
        }
        
        internal static string Login_CheckServerData_MandatoryDataMissing {
            get {
                return ResourceManager.GetString("Login_CheckServerData_MandatoryDataMissing", resourceCulture);
            }
        }
        
        internal static string Login_error_downloading_opening_mandatoryVersion {
            get {
                return ResourceManager.GetString("Login_error_downloading_opening_mandatoryVersion", resourceCulture);
            }
        }
        
        internal static string Login_FormTitle {
            get {
                return ResourceManager.GetString("Login_FormTitle", resourceCulture);
            }
        }
        
        internal static string Login_FormTitle1 {
            get {
                return ResourceManager.GetString("Login_FormTitle1", resourceCulture);
            }
        }
        
        internal static string Login_lblDomainUser {
            get {
                return ResourceManager.GetString("Login_lblDomainUser", resourceCulture);
            }
        }
        
        internal static string Login_LblLocalisation {
            get {
                return ResourceManager.GetString("Login_LblLocalisation", resourceCulture);
            }
        }
        
        internal static string Login_LblPass {
            get {
                return ResourceManager.GetString("Login_LblPass", resourceCulture);
            }
        }
        
        internal static string Login_LblSavedSettings {
            get {
                return ResourceManager.GetString("Login_LblSavedSettings", resourceCulture);
            }
        }
        
        internal static string Login_LblServer {
            get {
                return ResourceManager.GetString("Login_LblServer", resourceCulture);
            }
        }
        
        internal static string Login_LblServerDbName {
            get {
                return ResourceManager.GetString("Login_LblServerDbName", resourceCulture);
            }
        }
        
        internal static string Login_LblServerPassword {
            get {
                return ResourceManager.GetString("Login_LblServerPassword", resourceCulture);
            }
        }
        
        internal static string Login_LblServerUser {
            get {
                return ResourceManager.GetString("Login_LblServerUser", resourceCulture);
            }
        }
        
        internal static string Login_LblUser {
            get {
                return ResourceManager.GetString("Login_LblUser", resourceCulture);
            }
        }
        
        internal static string Login_LblWebServiceAddress {
            get {
                return ResourceManager.GetString("Login_LblWebServiceAddress", resourceCulture);
            }
        }
        
        internal static string Login_lblWebServicePath {
            get {
                return ResourceManager.GetString("Login_lblWebServicePath", resourceCulture);
            }
        }
        
        internal static string Login_LoginFailed_CheckConnection {
            get {
                return ResourceManager.GetString("Login_LoginFailed_CheckConnection", resourceCulture);
            }
        }
        
        internal static string Login_LoginFailed_CheckNameOrPassword {
            get {
                return ResourceManager.GetString("Login_LoginFailed_CheckNameOrPassword", resourceCulture);
            }
        }
        
        internal static string Login_LoginFailed_DomainUserDoesNotExist {
            get {
                return ResourceManager.GetString("Login_LoginFailed_DomainUserDoesNotExist", resourceCulture);
            }
        }
        
        internal static string Login_LoginFailed_WorkerIsDisabled {
            get {
                return ResourceManager.GetString("Login_LoginFailed_WorkerIsDisabled", resourceCulture);
            }
        }
        
        internal static string Login_mandatoryExists_question_open_web_page {
            get {
                return ResourceManager.GetString("Login_mandatoryExists_question_open_web_page", resourceCulture);
            }
        }
        
        internal static string Login_PASSWORD_MISSING {
            get {
                return ResourceManager.GetString("Login_PASSWORD_MISSING", resourceCulture);
            }
        }
        
        internal static string Login_USERNAME_MISSING {
            get {
                return ResourceManager.GetString("Login_USERNAME_MISSING", resourceCulture);
            }
        }
        
        internal static string Login_xtpLogin {
            get {
                return ResourceManager.GetString("Login_xtpLogin", resourceCulture);
            }
        }
        
        internal static string Login_xtpSettings {
            get {
                return ResourceManager.GetString("Login_xtpSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_bartxtDocumentExportError {
            get {
                return ResourceManager.GetString("MainForm_bartxtDocumentExportError", resourceCulture);
            }
        }
        
        internal static string MainForm_bartxtLogEvents {
            get {
                return ResourceManager.GetString("MainForm_bartxtLogEvents", resourceCulture);
            }
        }
        
        internal static string MainForm_btnAdministration {
            get {
                return ResourceManager.GetString("MainForm_btnAdministration", resourceCulture);
            }
        }
        
        internal static string MainForm_btnAnalytics {
            get {
                return ResourceManager.GetString("MainForm_btnAnalytics", resourceCulture);
            }
        }
        
        internal static string MainForm_btnApiImportSyncTimer {
            get {
                return ResourceManager.GetString("MainForm_btnApiImportSyncTimer", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCargoList {
            get {
                return ResourceManager.GetString("MainForm_btnCargoList", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCloseWorkDay {
            get {
                return ResourceManager.GetString("MainForm_btnCloseWorkDay", resourceCulture);
            }
        }
        
        internal static string MainForm_btnConversionFromWeightToProduct {
            get {
                return ResourceManager.GetString("MainForm_btnConversionFromWeightToProduct", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCustomers {
            get {
                return ResourceManager.GetString("MainForm_btnCustomers", resourceCulture);
            }
        }
        
        internal static string MainForm_btnCustomProcedureView {
            get {
                return ResourceManager.GetString("MainForm_btnCustomProcedureView", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDatabaseBackup {
            get {
                return ResourceManager.GetString("MainForm_btnDatabaseBackup", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDatabaseList {
            get {
                return ResourceManager.GetString("MainForm_btnDatabaseList", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDatabaseSynchronisation {
            get {
                return ResourceManager.GetString("MainForm_btnDatabaseSynchronisation", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDeliverCarrierSetting {
            get {
                return ResourceManager.GetString("MainForm_btnDeliverCarrierSetting", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDeliveryMethods {
            get {
                return ResourceManager.GetString("MainForm_btnDeliveryMethods", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDeviceLicence {
            get {
                return ResourceManager.GetString("MainForm_btnDeviceLicence", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentExportError {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentExportError", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocuments {
            get {
                return ResourceManager.GetString("MainForm_btnDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentSettings {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentsInventory {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentsInventory", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentsReceive {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentsReceive", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentsReceiveFromProduction {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentsReceiveFromProduction", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentsSale {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentsSale", resourceCulture);
            }
        }
        
        internal static string MainForm_btnDocumentsWarehouseMove {
            get {
                return ResourceManager.GetString("MainForm_btnDocumentsWarehouseMove", resourceCulture);
            }
        }
        
        internal static string MainForm_btnEditRoutes {
            get {
                return ResourceManager.GetString("MainForm_btnEditRoutes", resourceCulture);
            }
        }
        
        internal static string MainForm_btnEmailMessaging {
            get {
                return ResourceManager.GetString("MainForm_btnEmailMessaging", resourceCulture);
            }
        }
        
        internal static string MainForm_btnEvents {
            get {
                return ResourceManager.GetString("MainForm_btnEvents", resourceCulture);
            }
        }
        
        internal static string MainForm_btnHelpBrowser {
            get {
                return ResourceManager.GetString("MainForm_btnHelpBrowser", resourceCulture);
            }
        }
        
        internal static string MainForm_btnHiddenSettings {
            get {
                return ResourceManager.GetString("MainForm_btnHiddenSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnImportPickingPreview {
            get {
                return ResourceManager.GetString("MainForm_btnImportPickingPreview", resourceCulture);
            }
        }
        
        internal static string MainForm_btnInventoryHeadLog {
            get {
                return ResourceManager.GetString("MainForm_btnInventoryHeadLog", resourceCulture);
            }
        }
        
        internal static string MainForm_btnLocation {
            get {
                return ResourceManager.GetString("MainForm_btnLocation", resourceCulture);
            }
        }
        
        internal static string MainForm_btnLocationGroup {
            get {
                return ResourceManager.GetString("MainForm_btnLocationGroup", resourceCulture);
            }
        }
        
        internal static string MainForm_btnLocationOccupancy {
            get {
                return ResourceManager.GetString("MainForm_btnLocationOccupancy", resourceCulture);
            }
        }
        
        internal static string MainForm_btnLocationWeight {
            get {
                return ResourceManager.GetString("MainForm_btnLocationWeight", resourceCulture);
            }
        }
        
        internal static string MainForm_btnLogOut {
            get {
                return ResourceManager.GetString("MainForm_btnLogOut", resourceCulture);
            }
        }
    }
}
