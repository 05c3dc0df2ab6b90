namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string Mandatory {
            get {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }
        
        internal static string Overseas_Express {
            get {
                return ResourceManager.GetString("Overseas Express", resourceCulture);
            }
        }
        
        internal static string NAVIGATED_ROUTE_TYPE_BY_ORDER_POSITION {
            get {
                return ResourceManager.GetString("NAVIGATED_ROUTE_TYPE_BY_ORDER_POSITION", resourceCulture);
            }
        }
        
        internal static string NAVIGATED_ROUTE_TYPE_BY_PRODUCT_DEFAULT_LOCATION {
            get {
                return ResourceManager.GetString("NAVIGATED_ROUTE_TYPE_BY_PRODUCT_DEFAULT_LOCATION", resourceCulture);
            }
        }
        
        internal static string NAVIGATED_ROUTE_TYPE_BY_LOCATION_WEIGHT {
            get {
                return ResourceManager.GetString("NAVIGATED_ROUTE_TYPE_BY_LOCATION_WEIGHT", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string Missing {
            get {
                return ResourceManager.GetString("Missing", resourceCulture);
            }
        }

        internal static string MainForm_btnMandatoryVersion {
            get {
                return ResourceManager.GetString("MainForm_btnMandatoryVersion", resourceCulture);
            }
        }
        
        internal static string MainForm_btnOrder {
            get {
                return ResourceManager.GetString("MainForm_btnOrder", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPantheonSettings {
            get {
                return ResourceManager.GetString("MainForm_btnPantheonSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPaymentMethods {
            get {
                return ResourceManager.GetString("MainForm_btnPaymentMethods", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPickingDocuments {
            get {
                return ResourceManager.GetString("MainForm_btnPickingDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPrinters {
            get {
                return ResourceManager.GetString("MainForm_btnPrinters", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPrinterSerialPortSettings {
            get {
                return ResourceManager.GetString("MainForm_btnPrinterSerialPortSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnPrintingHistory {
            get {
                return ResourceManager.GetString("MainForm_btnPrintingHistory", resourceCulture);
            }
        }
        
        internal static string MainForm_btnProducts {
            get {
                return ResourceManager.GetString("MainForm_btnProducts", resourceCulture);
            }
        }
        
        internal static string MainForm_btnProgramGeneralSettings {
            get {
                return ResourceManager.GetString("MainForm_btnProgramGeneralSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnProofOfDelivery {
            get {
                return ResourceManager.GetString("MainForm_btnProofOfDelivery", resourceCulture);
            }
        }
        
        internal static string MainForm_btnReportDesigner {
            get {
                return ResourceManager.GetString("MainForm_btnReportDesigner", resourceCulture);
            }
        }
        
        internal static string MainForm_btnRoutePlanCalendar {
            get {
                return ResourceManager.GetString("MainForm_btnRoutePlanCalendar", resourceCulture);
            }
        }
        
        internal static string MainForm_btnScales {
            get {
                return ResourceManager.GetString("MainForm_btnScales", resourceCulture);
            }
        }
        
        internal static string MainForm_btnScaleSerialPortSettings {
            get {
                return ResourceManager.GetString("MainForm_btnScaleSerialPortSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_btnShippingImportPreview {
            get {
                return ResourceManager.GetString("MainForm_btnShippingImportPreview", resourceCulture);
            }
        }
        
        internal static string MainForm_btnShippingList {
            get {
                return ResourceManager.GetString("MainForm_btnShippingList", resourceCulture);
            }
        }
        
        internal static string MainForm_btnSimpleProduction {
            get {
                return ResourceManager.GetString("MainForm_btnSimpleProduction", resourceCulture);
            }
        }
        
        internal static string MainForm_btnStock {
            get {
                return ResourceManager.GetString("MainForm_btnStock", resourceCulture);
            }
        }
        
        internal static string MainForm_btnStockCompare {
            get {
                return ResourceManager.GetString("MainForm_btnStockCompare", resourceCulture);
            }
        }
        
        internal static string MainForm_btnStockProductLog {
            get {
                return ResourceManager.GetString("MainForm_btnStockProductLog", resourceCulture);
            }
        }
        
        internal static string MainForm_btnSystemEventLog {
            get {
                return ResourceManager.GetString("MainForm_btnSystemEventLog", resourceCulture);
            }
        }
        
        internal static string MainForm_btnTerminalConnection {
            get {
                return ResourceManager.GetString("MainForm_btnTerminalConnection", resourceCulture);
            }
        }
        
        internal static string MainForm_btnTransferLog {
            get {
                return ResourceManager.GetString("MainForm_btnTransferLog", resourceCulture);
            }
        }
        
        internal static string MainForm_btnTransferTable {
            get {
                return ResourceManager.GetString("MainForm_btnTransferTable", resourceCulture);
            }
        }
        
        internal static string MainForm_btnTrucks {
            get {
                return ResourceManager.GetString("MainForm_btnTrucks", resourceCulture);
            }
        }
        
        internal static string MainForm_btnUnlockAdminPanel {
            get {
                return ResourceManager.GetString("MainForm_btnUnlockAdminPanel", resourceCulture);
            }
        }
        
        internal static string MainForm_btnViewProductHistory {
            get {
                return ResourceManager.GetString("MainForm_btnViewProductHistory", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWarehouseVizualization {
            get {
                return ResourceManager.GetString("MainForm_btnWarehouseVizualization", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWifiIndicator {
            get {
                return ResourceManager.GetString("MainForm_btnWifiIndicator", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWorkerGroupPermissions {
            get {
                return ResourceManager.GetString("MainForm_btnWorkerGroupPermissions", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWorkerGroups {
            get {
                return ResourceManager.GetString("MainForm_btnWorkerGroups", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWorkers {
            get {
                return ResourceManager.GetString("MainForm_btnWorkers", resourceCulture);
            }
        }
        
        internal static string MainForm_btnWorkersDocuments {
            get {
                return ResourceManager.GetString("MainForm_btnWorkersDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_databasespaceused_free_space_critical_caption {
            get {
                return ResourceManager.GetString("MainForm_databasespaceused_free_space_critical_caption", resourceCulture);
            }
        }
        
        internal static string MainForm_databasespaceused_free_space_warning_caption {
            get {
                return ResourceManager.GetString("MainForm_databasespaceused_free_space_warning_caption", resourceCulture);
            }
        }
        
        internal static string MainForm_databasespaceused_less_than_10_text {
            get {
                return ResourceManager.GetString("MainForm_databasespaceused_less_than_10_text", resourceCulture);
            }
        }
        
        internal static string MainForm_databasespaceused_less_than_20_text {
            get {
                return ResourceManager.GetString("MainForm_databasespaceused_less_than_20_text", resourceCulture);
            }
        }
        
        internal static string MainForm_databasespaceused_less_than_5_text {
            get {
                return ResourceManager.GetString("MainForm_databasespaceused_less_than_5_text", resourceCulture);
            }
        }
        
        internal static string MainForm_documentsWithExportErrorExists {
            get {
                return ResourceManager.GetString("MainForm_documentsWithExportErrorExists", resourceCulture);
            }
        }
        
        internal static string MainForm_FormTitle {
            get {
                return ResourceManager.GetString("MainForm_FormTitle", resourceCulture);
            }
        }
        
        internal static string MainForm_grpAnalytics {
            get {
                return ResourceManager.GetString("MainForm_grpAnalytics", resourceCulture);
            }
        }
        
        internal static string MainForm_grpCustomers {
            get {
                return ResourceManager.GetString("MainForm_grpCustomers", resourceCulture);
            }
        }
        
        internal static string MainForm_grpDeliveryCarrier {
            get {
                return ResourceManager.GetString("MainForm_grpDeliveryCarrier", resourceCulture);
            }
        }
        
        internal static string MainForm_grpDocuments {
            get {
                return ResourceManager.GetString("MainForm_grpDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_grpDocumentSettings {
            get {
                return ResourceManager.GetString("MainForm_grpDocumentSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_grpEvents {
            get {
                return ResourceManager.GetString("MainForm_grpEvents", resourceCulture);
            }
        }
        
        internal static string MainForm_grpLocation {
            get {
                return ResourceManager.GetString("MainForm_grpLocation", resourceCulture);
            }
        }
        
        internal static string MainForm_grpPickingDocuments {
            get {
                return ResourceManager.GetString("MainForm_grpPickingDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_grpPrinting {
            get {
                return ResourceManager.GetString("MainForm_grpPrinting", resourceCulture);
            }
        }
        
        internal static string MainForm_grpProducts {
            get {
                return ResourceManager.GetString("MainForm_grpProducts", resourceCulture);
            }
        }
        
        internal static string MainForm_grpProofOfDelivery {
            get {
                return ResourceManager.GetString("MainForm_grpProofOfDelivery", resourceCulture);
            }
        }
        
        internal static string MainForm_grpScales {
            get {
                return ResourceManager.GetString("MainForm_grpScales", resourceCulture);
            }
        }
        
        internal static string MainForm_grpSettingsSkins {
            get {
                return ResourceManager.GetString("MainForm_grpSettingsSkins", resourceCulture);
            }
        }
        
        internal static string MainForm_grpStock {
            get {
                return ResourceManager.GetString("MainForm_grpStock", resourceCulture);
            }
        }
        
        internal static string MainForm_grpTerminalConnection {
            get {
                return ResourceManager.GetString("MainForm_grpTerminalConnection", resourceCulture);
            }
        }
        
        internal static string MainForm_grpTools {
            get {
                return ResourceManager.GetString("MainForm_grpTools", resourceCulture);
            }
        }
        
        internal static string MainForm_grpTransferLog {
            get {
                return ResourceManager.GetString("MainForm_grpTransferLog", resourceCulture);
            }
        }
        
        internal static string MainForm_grpTrucks {
            get {
                return ResourceManager.GetString("MainForm_grpTrucks", resourceCulture);
            }
        }
        
        internal static string MainForm_grpUnlockAdminPanel {
            get {
                return ResourceManager.GetString("MainForm_grpUnlockAdminPanel", resourceCulture);
            }
        }
        
        internal static string MainForm_grpWifiIndicator {
            get {
                return ResourceManager.GetString("MainForm_grpWifiIndicator", resourceCulture);
            }
        }
        
        internal static string MainForm_grpWorkers {
            get {
                return ResourceManager.GetString("MainForm_grpWorkers", resourceCulture);
            }
        }
        
        internal static string MainForm_iAbout {
            get {
                return ResourceManager.GetString("MainForm_iAbout", resourceCulture);
            }
        }
        
        internal static string MainForm_iExit {
            get {
                return ResourceManager.GetString("MainForm_iExit", resourceCulture);
            }
        }
        
        internal static string MainForm_iHelp {
            get {
                return ResourceManager.GetString("MainForm_iHelp", resourceCulture);
            }
        }
        
        internal static string MainForm_iLogOff {
            get {
                return ResourceManager.GetString("MainForm_iLogOff", resourceCulture);
            }
        }
        
        internal static string MainForm_iLogOut {
            get {
                return ResourceManager.GetString("MainForm_iLogOut", resourceCulture);
            }
        }
        
        internal static string MainForm_niNotifications_BalloonTipText {
            get {
                return ResourceManager.GetString("MainForm_niNotifications_BalloonTipText", resourceCulture);
            }
        }
        
        internal static string MainForm_niNotifications_BalloonTipText_start {
            get {
                return ResourceManager.GetString("MainForm_niNotifications_BalloonTipText_start", resourceCulture);
            }
        }
        
        internal static string MainForm_niNotifications_BalloonTipTitle {
            get {
                return ResourceManager.GetString("MainForm_niNotifications_BalloonTipTitle", resourceCulture);
            }
        }
        
        internal static string MainForm_niNotifications_BalloonTipTitle_start {
            get {
                return ResourceManager.GetString("MainForm_niNotifications_BalloonTipTitle_start", resourceCulture);
            }
        }
        
        internal static string MainForm_RibbonAdminPanel {
            get {
                return ResourceManager.GetString("MainForm_RibbonAdminPanel", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonPageDocuments {
            get {
                return ResourceManager.GetString("MainForm_ribbonPageDocuments", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonPageManagerSettings {
            get {
                return ResourceManager.GetString("MainForm_ribbonPageManagerSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonPageMasterData {
            get {
                return ResourceManager.GetString("MainForm_ribbonPageMasterData", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonPagePrefferences {
            get {
                return ResourceManager.GetString("MainForm_ribbonPagePrefferences", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonPageWarehouse {
            get {
                return ResourceManager.GetString("MainForm_ribbonPageWarehouse", resourceCulture);
            }
        }
        
        internal static string MainForm_ribbonProgramSettings {
            get {
                return ResourceManager.GetString("MainForm_ribbonProgramSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_RibbonSettingsPanel {
            get {
                return ResourceManager.GetString("MainForm_RibbonSettingsPanel", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgAdministration {
            get {
                return ResourceManager.GetString("MainForm_rpgAdministration", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgDatabaseBackup {
            get {
                return ResourceManager.GetString("MainForm_rpgDatabaseBackup", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgLog {
            get {
                return ResourceManager.GetString("MainForm_rpgLog", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgMessaging {
            get {
                return ResourceManager.GetString("MainForm_rpgMessaging", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgProgramGeneralSettings {
            get {
                return ResourceManager.GetString("MainForm_rpgProgramGeneralSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgSecuritySystem {
            get {
                return ResourceManager.GetString("MainForm_rpgSecuritySystem", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgSynchronisation {
            get {
                return ResourceManager.GetString("MainForm_rpgSynchronisation", resourceCulture);
            }
        }
        
        internal static string MainForm_rpgVata {
            get {
                return ResourceManager.GetString("MainForm_rpgVata", resourceCulture);
            }
        }
        
        internal static string MainForm_rpSystemSettings {
            get {
                return ResourceManager.GetString("MainForm_rpSystemSettings", resourceCulture);
            }
        }
        
        internal static string MainForm_SimpleInputDialog_AdminSignIn {
            get {
                return ResourceManager.GetString("MainForm_SimpleInputDialog_AdminSignIn", resourceCulture);
            }
        }
        
        internal static string MainForm_SimpleInputDialog_AdminSignInTitle {
            get {
                return ResourceManager.GetString("MainForm_SimpleInputDialog_AdminSignInTitle", resourceCulture);
            }
        }
        
        internal static string MainForm_skinGallery {
            get {
                return ResourceManager.GetString("MainForm_skinGallery", resourceCulture);
            }
        }
        
        internal static string MainForm_textRowCount {
            get {
                return ResourceManager.GetString("MainForm_textRowCount", resourceCulture);
            }
        }
        
        internal static string MainForm_textUser {
            get {
                return ResourceManager.GetString("MainForm_textUser", resourceCulture);
            }
        }
        
        internal static string MainForm_textVersion {
            get {
                return ResourceManager.GetString("MainForm_textVersion", resourceCulture);
            }
        }
        
        internal static string NewDocument_btnCreate {
            get {
                return ResourceManager.GetString("NewDocument_btnCreate", resourceCulture);
            }
        }
        
        internal static string NewDocument_FormTitle {
            get {
                return ResourceManager.GetString("NewDocument_FormTitle", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblCustomer_receiver {
            get {
                return ResourceManager.GetString("NewDocument_lblCustomer_receiver", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblCustomer_supplier {
            get {
                return ResourceManager.GetString("NewDocument_lblCustomer_supplier", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblCustomField1 {
            get {
                return ResourceManager.GetString("NewDocument_lblCustomField1", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblCustomField2 {
            get {
                return ResourceManager.GetString("NewDocument_lblCustomField2", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblDocument {
            get {
                return ResourceManager.GetString("NewDocument_lblDocument", resourceCulture);
            }
        }
        
        internal static string NewDocument_lblWarehouse {
            get {
                return ResourceManager.GetString("NewDocument_lblWarehouse", resourceCulture);
            }
        }
        
        internal static string NewDocument_missing_custom_field_1 {
            get {
                return ResourceManager.GetString("NewDocument_missing_custom_field_1", resourceCulture);
            }
        }

        internal static string NewDocument_missing_customerId {
            get {
                return ResourceManager.GetString("NewDocument_missing_customerId", resourceCulture);
            }
        }

        internal static string NewDocument_missing_documentTypeId {
            get {
                return ResourceManager.GetString("NewDocument_missing_documentTypeId", resourceCulture);
            }
        }

        internal static string NewDocument_missing_receiveLocationId {
            get {
                return ResourceManager.GetString("NewDocument_missing_receiveLocationId", resourceCulture);
            }
        }
        
        internal static string Order_btnFillFromOtherOrders {
            get {
                return ResourceManager.GetString("Order_btnFillFromOtherOrders", resourceCulture);
            }
        }
        
        internal static string Order_changeStatusToActive {
            get {
                return ResourceManager.GetString("Order_changeStatusToActive", resourceCulture);
            }
        }
        
        internal static string Order_changeStatusToClosed {
            get {
                return ResourceManager.GetString("Order_changeStatusToClosed", resourceCulture);
            }
        }
        
        internal static string Order_changeStatusToInMaking {
            get {
                return ResourceManager.GetString("Order_changeStatusToInMaking", resourceCulture);
            }
        }
        
        internal static string Order_ChangingProductWillDeleteDetails {
            get {
                return ResourceManager.GetString("Order_ChangingProductWillDeleteDetails", resourceCulture);
            }
        }
        
        internal static string Order_DeletePositions {
            get {
                return ResourceManager.GetString("Order_DeletePositions", resourceCulture);
            }
        }
        
        internal static string Order_documentOpenOnTerminal {
            get {
                return ResourceManager.GetString("Order_documentOpenOnTerminal", resourceCulture);
            }
        }
        
        internal static string Order_FormTitle {
            get {
                return ResourceManager.GetString("Order_FormTitle", resourceCulture);
            }
        }
        
        internal static string Order_grpPnlWarehouse {
            get {
                return ResourceManager.GetString("Order_grpPnlWarehouse", resourceCulture);
            }
        }
        
        internal static string Order_grpPnlWarehouseIssue {
            get {
                return ResourceManager.GetString("Order_grpPnlWarehouseIssue", resourceCulture);
            }
        }
        
        internal static string Order_grpPnlWarehouseReceive {
            get {
                return ResourceManager.GetString("Order_grpPnlWarehouseReceive", resourceCulture);
            }
        }
        
        internal static string Order_lblProductDetails {
            get {
                return ResourceManager.GetString("Order_lblProductDetails", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryAddress {
            get {
                return ResourceManager.GetString("Order_lcDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryContact {
            get {
                return ResourceManager.GetString("Order_lcDeliveryContact", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryCountry {
            get {
                return ResourceManager.GetString("Order_lcDeliveryCountry", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryCountryCode {
            get {
                return ResourceManager.GetString("Order_lcDeliveryCountryCode", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryEmail {
            get {
                return ResourceManager.GetString("Order_lcDeliveryEmail", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryName {
            get {
                return ResourceManager.GetString("Order_lcDeliveryName", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryPhone {
            get {
                return ResourceManager.GetString("Order_lcDeliveryPhone", resourceCulture);
            }
        }
        
        internal static string Order_lcDeliveryPost {
            get {
                return ResourceManager.GetString("Order_lcDeliveryPost", resourceCulture);
            }
        }
        
        internal static string Order_lciClosedBy {
            get {
                return ResourceManager.GetString("Order_lciClosedBy", resourceCulture);
            }
        }
        
        internal static string Order_lciCourierPackageNumber {
            get {
                return ResourceManager.GetString("Order_lciCourierPackageNumber", resourceCulture);
            }
        }
        
        internal static string Order_lciCreatedBy {
            get {
                return ResourceManager.GetString("Order_lciCreatedBy", resourceCulture);
            }
        }
        
        internal static string Order_lciCustomField1 {
            get {
                return ResourceManager.GetString("Order_lciCustomField1", resourceCulture);
            }
        }
        
        internal static string Order_lciCustomField2 {
            get {
                return ResourceManager.GetString("Order_lciCustomField2", resourceCulture);
            }
        }
        
        internal static string Order_lciDeliveryMethod {
            get {
                return ResourceManager.GetString("Order_lciDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string Order_lciErpNumber {
            get {
                return ResourceManager.GetString("Order_lciErpNumber", resourceCulture);
            }
        }
        
        internal static string Order_lciExportNote {
            get {
                return ResourceManager.GetString("Order_lciExportNote", resourceCulture);
            }
        }
        
        internal static string Order_lciMarkedExportBy {
            get {
                return ResourceManager.GetString("Order_lciMarkedExportBy", resourceCulture);
            }
        }
        
        internal static string Order_lciNote {
            get {
                return ResourceManager.GetString("Order_lciNote", resourceCulture);
            }
        }
        
        internal static string Order_lciNumberOfPackages {
            get {
                return ResourceManager.GetString("Order_lciNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerAddress {
            get {
                return ResourceManager.GetString("Order_lciPayerAddress", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerCode {
            get {
                return ResourceManager.GetString("Order_lciPayerCode", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerEmail {
            get {
                return ResourceManager.GetString("Order_lciPayerEmail", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerName {
            get {
                return ResourceManager.GetString("Order_lciPayerName", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerPhone {
            get {
                return ResourceManager.GetString("Order_lciPayerPhone", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerPost {
            get {
                return ResourceManager.GetString("Order_lciPayerPost", resourceCulture);
            }
        }
        
        internal static string Order_lciPayerTax {
            get {
                return ResourceManager.GetString("Order_lciPayerTax", resourceCulture);
            }
        }
        
        internal static string Order_lciPaymentMethod {
            get {
                return ResourceManager.GetString("Order_lciPaymentMethod", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverAddress {
            get {
                return ResourceManager.GetString("Order_lciReceiverAddress", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverCode {
            get {
                return ResourceManager.GetString("Order_lciReceiverCode", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverEmail {
            get {
                return ResourceManager.GetString("Order_lciReceiverEmail", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverName {
            get {
                return ResourceManager.GetString("Order_lciReceiverName", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverPhone {
            get {
                return ResourceManager.GetString("Order_lciReceiverPhone", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverPost {
            get {
                return ResourceManager.GetString("Order_lciReceiverPost", resourceCulture);
            }
        }
        
        internal static string Order_lciReceiverTax {
            get {
                return ResourceManager.GetString("Order_lciReceiverTax", resourceCulture);
            }
        }
        
        internal static string Order_lciRoutePlan {
            get {
                return ResourceManager.GetString("Order_lciRoutePlan", resourceCulture);
            }
        }
        
        internal static string Order_lciSaleWarehouseCode {
            get {
                return ResourceManager.GetString("Order_lciSaleWarehouseCode", resourceCulture);
            }
        }
        
        internal static string Order_lciSaleWarehouseName {
            get {
                return ResourceManager.GetString("Order_lciSaleWarehouseName", resourceCulture);
            }
        }
        
        internal static string Order_Status {
            get {
                return ResourceManager.GetString("Order_Status", resourceCulture);
            }
        }
        
        internal static string Order_tpPosition {
            get {
                return ResourceManager.GetString("Order_tpPosition", resourceCulture);
            }
        }
        
        internal static string Order_tpPositionDocumentLink {
            get {
                return ResourceManager.GetString("Order_tpPositionDocumentLink", resourceCulture);
            }
        }
        
        internal static string Order_wmsOrder {
            get {
                return ResourceManager.GetString("Order_wmsOrder", resourceCulture);
            }
        }

        internal static string Order_xtpDelivery
        {
            get
            {
                return ResourceManager.GetString("Order_xtpDelivery", resourceCulture);
            }
        }

        internal static string Order_xtpOther
        {
            get
            {
                return ResourceManager.GetString("Order_xtpOther", resourceCulture);
            }
        }

        internal static string Order_xtpPayer
        {
            get
            {
                return ResourceManager.GetString("Order_xtpPayer", resourceCulture);
            }
        }

        internal static string Order_xtpPaymentAndDelivery
        {
            get
            {
                return ResourceManager.GetString("Order_xtpPaymentAndDelivery", resourceCulture);
            }
        }

        internal static string Order_xtpReceiver
        {
            get
            {
                return ResourceManager.GetString("Order_xtpReceiver", resourceCulture);
            }
        }

        internal static string Order_xtpReceiver_PICKING_ORDER_WAREHOUSE_MOVE
        {
            get
            {
                return ResourceManager.GetString("Order_xtpReceiver_PICKING_ORDER_WAREHOUSE_MOVE", resourceCulture);
            }
        }

        internal static string Order_xtpNote
        {
            get
            {
                return ResourceManager.GetString("Order_xtpNote", resourceCulture);
            }
        }

        internal static string Order_xtpWarehouse
        {
            get
            {
                return ResourceManager.GetString("Order_xtpWarehouse", resourceCulture);
            }
        }

        internal static string Order_xtpDeliveryServiceErrors
        {
            get
            {
                return ResourceManager.GetString("Order_xtpDeliveryServiceErrors", resourceCulture);
            }
        }
        
        internal static string PdfViewerForm_FormTitle {
            get {
                return ResourceManager.GetString("PdfViewerForm_FormTitle", resourceCulture);
            }
        }
        
        internal static string PermissionType_ASSIGN_USERS_TO_ORDER {
            get {
                return ResourceManager.GetString("PermissionType_ASSIGN_USERS_TO_ORDER", resourceCulture);
            }
        }
        
        internal static string PermissionType_CHANGE_DUE_DATE_FOR_LOT {
            get {
                return ResourceManager.GetString("PermissionType_CHANGE_DUE_DATE_FOR_LOT", resourceCulture);
            }
        }
        
        internal static string PermissionType_CHANGE_LOCATION_STATUS {
            get {
                return ResourceManager.GetString("PermissionType_CHANGE_LOCATION_STATUS", resourceCulture);
            }
        }
        
        internal static string PermissionType_CHANGE_SERIAL_LOT {
            get {
                return ResourceManager.GetString("PermissionType_CHANGE_SERIAL_LOT", resourceCulture);
            }
        }
        
        internal static string PermissionType_CHANGE_WAITING_DOCUMENTS {
            get {
                return ResourceManager.GetString("PermissionType_CHANGE_WAITING_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string PermissionType_CHANGE_WORKER_GROUP {
            get {
                return ResourceManager.GetString("PermissionType_CHANGE_WORKER_GROUP", resourceCulture);
            }
        }
        
        internal static string PermissionType_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK {
            get {
                return ResourceManager.GetString("PermissionType_CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK", resourceCulture);
            }
        }
        
        internal static string PermissionType_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN {
            get {
                return ResourceManager.GetString("PermissionType_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN" +
                        "", resourceCulture);
            }
        }
        
        internal static string PermissionType_DELETE_LOCATION {
            get {
                return ResourceManager.GetString("PermissionType_DELETE_LOCATION", resourceCulture);
            }
        }
        
        internal static string PermissionType_DISPLAY_SETTINGS_TAB {
            get {
                return ResourceManager.GetString("PermissionType_DISPLAY_SETTINGS_TAB", resourceCulture);
            }
        }
        
        internal static string PermissionType_DISPLAY_SYSTEM_SETTINGS_TAB {
            get {
                return ResourceManager.GetString("PermissionType_DISPLAY_SYSTEM_SETTINGS_TAB", resourceCulture);
            }
        }
        
        internal static string PermissionType_MAKE_CHANGES_ON_CARGO_LIST_SCREEN {
            get {
                return ResourceManager.GetString("PermissionType_MAKE_CHANGES_ON_CARGO_LIST_SCREEN", resourceCulture);
            }
        }
        
        internal static string PermissionType_MAKE_CHANGES_ON_INVENTORY_SCREEN {
            get {
                return ResourceManager.GetString("PermissionType_MAKE_CHANGES_ON_INVENTORY_SCREEN", resourceCulture);
            }
        }
        
        internal static string PermissionType_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM {
            get {
                return ResourceManager.GetString("PermissionType_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM", resourceCulture);
            }
        }
        
        internal static string PermissionType_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL {
            get {
                return ResourceManager.GetString("PermissionType_MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL", resourceCulture);
            }
        }
        
        internal static string PermissionType_PICKING_HEAD_CHANGE_CONFIRMED_STATUS {
            get {
                return ResourceManager.GetString("PermissionType_PICKING_HEAD_CHANGE_CONFIRMED_STATUS", resourceCulture);
            }
        }
    }
}
