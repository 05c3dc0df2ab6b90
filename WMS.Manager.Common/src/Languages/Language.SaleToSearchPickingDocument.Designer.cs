namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string Sale_FormTitle {
            get {
                return ResourceManager.GetString("Sale_FormTitle", resourceCulture);
            }
        }
        
        internal static string Sale_groupControl1 {
            get {
                return ResourceManager.GetString("Sale_groupControl1", resourceCulture);
            }
        }
        
        internal static string Sale_groupControl2 {
            get {
                return ResourceManager.GetString("Sale_groupControl2", resourceCulture);
            }
        }
        
        internal static string Sale_groupControl3 {
            get {
                return ResourceManager.GetString("Sale_groupControl3", resourceCulture);
            }
        }
        
        internal static string Sale_groupControl4 {
            get {
                return ResourceManager.GetString("Sale_groupControl4", resourceCulture);
            }
        }
        
        internal static string Sale_groupControl5 {
            get {
                return ResourceManager.GetString("Sale_groupControl5", resourceCulture);
            }
        }
        
        internal static string Sale_grpPnlWarehouse {
            get {
                return ResourceManager.GetString("Sale_grpPnlWarehouse", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControl1 {
            get {
                return ResourceManager.GetString("Sale_layoutControl1", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControl2 {
            get {
                return ResourceManager.GetString("Sale_layoutControl2", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControl3 {
            get {
                return ResourceManager.GetString("Sale_layoutControl3", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControl4 {
            get {
                return ResourceManager.GetString("Sale_layoutControl4", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem10 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem10", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem11 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem11", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem12 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem12", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem14 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem14", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem15 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem15", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem16 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem16", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem17 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem17", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem2 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem2", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem22 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem22", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem23 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem23", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem24 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem24", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem25 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem25", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem26 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem26", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem27 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem27", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem3 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem3", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem4 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem4", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem5 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem5", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem6 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem6", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem8 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem8", resourceCulture);
            }
        }
        
        internal static string Sale_layoutControlItem9 {
            get {
                return ResourceManager.GetString("Sale_layoutControlItem9", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryAddress {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryAddress", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryCity {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryCity", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryContact {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryContact", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryCountry {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryCountry", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryCountryCode {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryCountryCode", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryEmail {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryEmail", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryName {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryName", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryPhone {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryPhone", resourceCulture);
            }
        }
        
        internal static string Sale_lcDeliveryPost {
            get {
                return ResourceManager.GetString("Sale_lcDeliveryPost", resourceCulture);
            }
        }
        
        internal static string Sale_lciClosedBy {
            get {
                return ResourceManager.GetString("Sale_lciClosedBy", resourceCulture);
            }
        }
        
        internal static string Sale_lciClosedDt {
            get {
                return ResourceManager.GetString("Sale_lciClosedDt", resourceCulture);
            }
        }
        
        internal static string Sale_lciConsignmentPayer {
            get {
                return ResourceManager.GetString("Sale_lciConsignmentPayer", resourceCulture);
            }
        }
        
        internal static string Sale_lciCreatedBy {
            get {
                return ResourceManager.GetString("Sale_lciCreatedBy", resourceCulture);
            }
        }
        
        internal static string Sale_lciCustomField1 {
            get {
                return ResourceManager.GetString("Sale_lciCustomField1", resourceCulture);
            }
        }
        
        internal static string Sale_lciCustomField2 {
            get {
                return ResourceManager.GetString("Sale_lciCustomField2", resourceCulture);
            }
        }
        
        internal static string Sale_lciCustomFieldDate1 {
            get {
                return ResourceManager.GetString("Sale_lciCustomFieldDate1", resourceCulture);
            }
        }
        
        internal static string Sale_lciCustomFieldDate2 {
            get {
                return ResourceManager.GetString("Sale_lciCustomFieldDate2", resourceCulture);
            }
        }
        
        internal static string Sale_lciDeliveryMethod {
            get {
                return ResourceManager.GetString("Sale_lciDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string Sale_lciErpNumber {
            get {
                return ResourceManager.GetString("Sale_lciErpNumber", resourceCulture);
            }
        }
        
        internal static string Sale_lciExportNote {
            get {
                return ResourceManager.GetString("Sale_lciExportNote", resourceCulture);
            }
        }
        
        internal static string Sale_lciInternalNote {
            get {
                return ResourceManager.GetString("Sale_lciInternalNote", resourceCulture);
            }
        }
        
        internal static string Sale_lciMarkedExportBy {
            get {
                return ResourceManager.GetString("Sale_lciMarkedExportBy", resourceCulture);
            }
        }
        
        internal static string Sale_lciMarkedExportDt {
            get {
                return ResourceManager.GetString("Sale_lciMarkedExportDt", resourceCulture);
            }
        }
        
        internal static string Sale_lciNumberOfPackages {
            get {
                return ResourceManager.GetString("Sale_lciNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string Sale_lciPackageServices {
            get {
                return ResourceManager.GetString("Sale_lciPackageServices", resourceCulture);
            }
        }
        
        internal static string Sale_lciPackageType {
            get {
                return ResourceManager.GetString("Sale_lciPackageType", resourceCulture);
            }
        }
        
        internal static string Sale_lciPaymentMethod {
            get {
                return ResourceManager.GetString("Sale_lciPaymentMethod", resourceCulture);
            }
        }
        
        internal static string Sale_lciWeight {
            get {
                return ResourceManager.GetString("Sale_lciWeight", resourceCulture);
            }
        }
        
        internal static string Sale_onlyOnePackageIfCodAndGlsAustria {
            get {
                return ResourceManager.GetString("Sale_onlyOnePackageIfCodAndGlsAustria", resourceCulture);
            }
        }
        
        internal static string Sale_OPEN_ARTICLE {
            get {
                return ResourceManager.GetString("Sale_OPEN_ARTICLE", resourceCulture);
            }
        }
        
        internal static string Sale_Status {
            get {
                return ResourceManager.GetString("Sale_Status", resourceCulture);
            }
        }
        
        internal static string Sale_tpDeliveryCarrierServices {
            get {
                return ResourceManager.GetString("Sale_tpDeliveryCarrierServices", resourceCulture);
            }
        }
        
        internal static string Sale_tpPosition {
            get {
                return ResourceManager.GetString("Sale_tpPosition", resourceCulture);
            }
        }
        
        internal static string Sale_tpPositionDocumentLink {
            get {
                return ResourceManager.GetString("Sale_tpPositionDocumentLink", resourceCulture);
            }
        }
        
        internal static string Sale_xtpDelivery {
            get {
                return ResourceManager.GetString("Sale_xtpDelivery", resourceCulture);
            }
        }
        
        internal static string Sale_xtpDeliveryServiceErrors {
            get {
                return ResourceManager.GetString("Sale_xtpDeliveryServiceErrors", resourceCulture);
            }
        }
        
        internal static string Sale_xtpNote {
            get {
                return ResourceManager.GetString("Sale_xtpNote", resourceCulture);
            }
        }
        
        internal static string Sale_xtpOther {
            get {
                return ResourceManager.GetString("Sale_xtpOther", resourceCulture);
            }
        }
        
        internal static string Sale_xtpPayer {
            get {
                return ResourceManager.GetString("Sale_xtpPayer", resourceCulture);
            }
        }
        
        internal static string Sale_xtpPaymentAndDelivery {
            get {
                return ResourceManager.GetString("Sale_xtpPaymentAndDelivery", resourceCulture);
            }
        }
        
        internal static string Sale_xtpProofOfDelivery {
            get {
                return ResourceManager.GetString("Sale_xtpProofOfDelivery", resourceCulture);
            }
        }
        
        internal static string Sale_xtpReceiver {
            get {
                return ResourceManager.GetString("Sale_xtpReceiver", resourceCulture);
            }
        }
        
        internal static string Sale_xtpWarehouse {
            get {
                return ResourceManager.GetString("Sale_xtpWarehouse", resourceCulture);
            }
        }
        
        internal static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        internal static string savePickingHeadDeliveryData_failure {
            get {
                return ResourceManager.GetString("savePickingHeadDeliveryData_failure", resourceCulture);
            }
        }
        
        internal static string SaveReportTemplate_cbPrinterTemplate {
            get {
                return ResourceManager.GetString("SaveReportTemplate_cbPrinterTemplate", resourceCulture);
            }
        }
        
        internal static string SaveReportTemplate_ceDefault {
            get {
                return ResourceManager.GetString("SaveReportTemplate_ceDefault", resourceCulture);
            }
        }
        
        internal static string SaveReportTemplate_FormTitle {
            get {
                return ResourceManager.GetString("SaveReportTemplate_FormTitle", resourceCulture);
            }
        }
        
        internal static string SaveReportTemplate_lciPrinterTemplateName {
            get {
                return ResourceManager.GetString("SaveReportTemplate_lciPrinterTemplateName", resourceCulture);
            }
        }
        
        internal static string Scales_btnAddScale {
            get {
                return ResourceManager.GetString("Scales_btnAddScale", resourceCulture);
            }
        }
        
        internal static string Scales_FormTitle {
            get {
                return ResourceManager.GetString("Scales_FormTitle", resourceCulture);
            }
        }
        
        internal static string ScaleType_OTHER {
            get {
                return ResourceManager.GetString("ScaleType_OTHER", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_btnSelect {
            get {
                return ResourceManager.GetString("SearchCustomer_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_FormTitle {
            get {
                return ResourceManager.GetString("SearchCustomer_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_FormTitle_Buyer {
            get {
                return ResourceManager.GetString("SearchCustomer_FormTitle_Buyer", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_FormTitle_Department {
            get {
                return ResourceManager.GetString("SearchCustomer_FormTitle_Department", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_FormTitle_Supplier {
            get {
                return ResourceManager.GetString("SearchCustomer_FormTitle_Supplier", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_groupFilterCustomer {
            get {
                return ResourceManager.GetString("SearchCustomer_groupFilterCustomer", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_lblCustomer {
            get {
                return ResourceManager.GetString("SearchCustomer_lblCustomer", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_lblCustomerType {
            get {
                return ResourceManager.GetString("SearchCustomer_lblCustomerType", resourceCulture);
            }
        }
        
        internal static string SearchCustomer_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchCustomer_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchDocument_btnSelect {
            get {
                return ResourceManager.GetString("SearchDocument_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchDocument_btnSelect_multipleRows {
            get {
                return ResourceManager.GetString("SearchDocument_btnSelect_multipleRows", resourceCulture);
            }
        }
        
        internal static string SearchDocument_btnSelectPositionRows {
            get {
                return ResourceManager.GetString("SearchDocument_btnSelectPositionRows", resourceCulture);
            }
        }
        
        internal static string SearchDocument_CUSTOMER_ADDRESS {
            get {
                return ResourceManager.GetString("SearchDocument_CUSTOMER_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SearchDocument_CUSTOMER_CITY {
            get {
                return ResourceManager.GetString("SearchDocument_CUSTOMER_CITY", resourceCulture);
            }
        }
        
        internal static string SearchDocument_CUSTOMER_ERP_CODE {
            get {
                return ResourceManager.GetString("SearchDocument_CUSTOMER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string SearchDocument_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("SearchDocument_CUSTOMER_NAME", resourceCulture);
            }
        }
        
        internal static string SearchDocument_DOCUMENT_HEAD_ID {
            get {
                return ResourceManager.GetString("SearchDocument_DOCUMENT_HEAD_ID", resourceCulture);
            }
        }
        
        internal static string SearchDocument_DOCUMENT_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("SearchDocument_DOCUMENT_WMS_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string SearchDocument_FormTitle {
            get {
                return ResourceManager.GetString("SearchDocument_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchDocument_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchDocument_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchDocument_LOCATION_FROM_CODE {
            get {
                return ResourceManager.GetString("SearchDocument_LOCATION_FROM_CODE", resourceCulture);
            }
        }
        
        internal static string SearchDocument_LOCATION_FROM_NAME {
            get {
                return ResourceManager.GetString("SearchDocument_LOCATION_FROM_NAME", resourceCulture);
            }
        }
        
        internal static string SearchDocument_LOCATION_TO_CODE {
            get {
                return ResourceManager.GetString("SearchDocument_LOCATION_TO_CODE", resourceCulture);
            }
        }
        
        internal static string SearchDocument_LOCATION_TO_NAME {
            get {
                return ResourceManager.GetString("SearchDocument_LOCATION_TO_NAME", resourceCulture);
            }
        }
        
        internal static string SearchDocumentErpSetting_btnSelect {
            get {
                return ResourceManager.GetString("SearchDocumentErpSetting_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchDocumentErpSetting_FormTitle {
            get {
                return ResourceManager.GetString("SearchDocumentErpSetting_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchDocumentErpSetting_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchDocumentErpSetting_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchInventory_btnSelect {
            get {
                return ResourceManager.GetString("SearchInventory_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchInventory_FormTitle {
            get {
                return ResourceManager.GetString("SearchInventory_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchInventory_groupFilterInventory {
            get {
                return ResourceManager.GetString("SearchInventory_groupFilterInventory", resourceCulture);
            }
        }
        
        internal static string SearchInventory_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchInventory_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchInventory_lblInventoryHead {
            get {
                return ResourceManager.GetString("SearchInventory_lblInventoryHead", resourceCulture);
            }
        }
        
        internal static string SearchItem_btnSelect {
            get {
                return ResourceManager.GetString("SearchItem_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchItem_FormTitle {
            get {
                return ResourceManager.GetString("SearchItem_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchItem_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchItem_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchLocation_btnSelect {
            get {
                return ResourceManager.GetString("SearchLocation_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchLocation_ceEmptyStockOnly {
            get {
                return ResourceManager.GetString("SearchLocation_ceEmptyStockOnly", resourceCulture);
            }
        }
        
        internal static string SearchLocation_ceGroundLocationOnly {
            get {
                return ResourceManager.GetString("SearchLocation_ceGroundLocationOnly", resourceCulture);
            }
        }
        
        internal static string SearchLocation_ceHideWarehouses {
            get {
                return ResourceManager.GetString("SearchLocation_ceHideWarehouses", resourceCulture);
            }
        }
        
        internal static string SearchLocation_ceLocationsWithStock {
            get {
                return ResourceManager.GetString("SearchLocation_ceLocationsWithStock", resourceCulture);
            }
        }
        
        internal static string SearchLocation_FormTitle {
            get {
                return ResourceManager.GetString("SearchLocation_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchLocation_FormTitle_location {
            get {
                return ResourceManager.GetString("SearchLocation_FormTitle_location", resourceCulture);
            }
        }
        
        internal static string SearchLocation_FormTitle_warehouse {
            get {
                return ResourceManager.GetString("SearchLocation_FormTitle_warehouse", resourceCulture);
            }
        }
        
        internal static string SearchLocation_groupFilterLocation {
            get {
                return ResourceManager.GetString("SearchLocation_groupFilterLocation", resourceCulture);
            }
        }
        
        internal static string SearchLocation_groupFilterProduct {
            get {
                return ResourceManager.GetString("SearchLocation_groupFilterProduct", resourceCulture);
            }
        }
        
        internal static string SearchLocation_lblDocumentCount {
            get {
                return ResourceManager.GetString("SearchLocation_lblDocumentCount", resourceCulture);
            }
        }
        
        internal static string SearchLocation_lblLocation {
            get {
                return ResourceManager.GetString("SearchLocation_lblLocation", resourceCulture);
            }
        }
        
        internal static string SearchLocation_lblProductCode {
            get {
                return ResourceManager.GetString("SearchLocation_lblProductCode", resourceCulture);
            }
        }
        
        internal static string SearchLocation_lblProductSerialLot {
            get {
                return ResourceManager.GetString("SearchLocation_lblProductSerialLot", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_btnClear {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_btnClear", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_btnExport {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_btnExport", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_btnFilter {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_btnFilter", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_btnSelect {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_btnSelect", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_FormTitle {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_FormTitle", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_groupFilter {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_groupFilter", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_lblItemCount {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_lblItemCount", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_lblWarehouse {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_lblWarehouse", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_LOCATION_ROUTE_TITLE_ID {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_LOCATION_ROUTE_TITLE_ID", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_LOCATION_ROUTE_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_LOCATION_ROUTE_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_STATUS {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_STATUS", resourceCulture);
            }
        }
        
        internal static string SearchLocationRoutePath_TITLE {
            get {
                return ResourceManager.GetString("SearchLocationRoutePath_TITLE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ALLOW_PARTIAL {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ALLOW_PARTIAL", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ANALYTIC_CODE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ANALYTIC_CODE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ANALYTIC_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ANALYTIC_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CANCELED_COURIER_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CANCELED_COURIER_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CLOSE_DT {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CLOSE_DT", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CLOSE_WORKER_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CLOSE_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CONFIRMED {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CONFIRMED", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_COURIER_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_COURIER_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOM_FIELD_1_DATE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOM_FIELD_1_DATE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOM_FIELD_1_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOM_FIELD_1_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOM_FIELD_2_DATE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOM_FIELD_2_DATE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOM_FIELD_2_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOM_FIELD_2_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_DEPARTMENT {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_DEPARTMENT", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_DEPARTMENT_ERP_CODE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_DEPARTMENT_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_PAYER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_PAYER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_PAYER_CODE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_PAYER_CODE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_PAYER_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_PAYER_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_RECEIVER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_RECEIVER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_RECEIVER_CODE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_RECEIVER_CODE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_CUSTOMER_RECEIVER_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_CUSTOMER_RECEIVER_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_DELIVERY_CARRIER_ERROR {
            get {
                return ResourceManager.GetString("SearchPickingDocument_DELIVERY_CARRIER_ERROR", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("SearchPickingDocument_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_DOCUMENT_CLOSING_TIME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_DOCUMENT_CLOSING_TIME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_DOCUMENT_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_DOCUMENT_WMS_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ERP_HEAD {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ERP_HEAD", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ERP_INSERT_DATE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ERP_INSERT_DATE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_EXPECTED_DELIVERY_DATE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_EXPECTED_DELIVERY_DATE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_EXPORT_NOTE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_EXPORT_NOTE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ID_DELIVERY_CARRIER {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ID_DELIVERY_CARRIER", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ID_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ID_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ID_DOCUMENT_ERP_SETTING {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ID_DOCUMENT_ERP_SETTING", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_ID_STATUS {
            get {
                return ResourceManager.GetString("SearchPickingDocument_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_INSERT_DATE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_INSERT_DATE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_INSERT_DT {
            get {
                return ResourceManager.GetString("SearchPickingDocument_INSERT_DT", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_INSERT_WORKER_NAME {
            get {
                return ResourceManager.GetString("SearchPickingDocument_INSERT_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_LOCATION_FROM {
            get {
                return ResourceManager.GetString("SearchPickingDocument_LOCATION_FROM", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_LOCATION_FROM_CODE {
            get {
                return ResourceManager.GetString("SearchPickingDocument_LOCATION_FROM_CODE", resourceCulture);
            }
        }
        
        internal static string SearchPickingDocument_LOCATION_FROM_ID {
            get {
                return ResourceManager.GetString("SearchPickingDocument_LOCATION_FROM_ID", resourceCulture);
            }
        }
    }
}
