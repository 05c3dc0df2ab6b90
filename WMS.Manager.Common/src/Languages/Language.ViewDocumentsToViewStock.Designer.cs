namespace WMS.Manager.Common.Languages {
    internal partial class Language {

        internal static string ViewDocuments_WORKER_FULL_NAME {
            get {
                return ResourceManager.GetString("ViewDocuments_WORKER_FULL_NAME", resourceCulture);
            }
        }

        internal static string ViewDocuments_WORKER_GROUP_ID {
            get {
                return ResourceManager.GetString("ViewDocuments_WORKER_GROUP_ID", resourceCulture);
            }
        }

        internal static string ViewDocuments_WORKER_GROUP_NAME {
            get {
                return ResourceManager.GetString("ViewDocuments_WORKER_GROUP_NAME", resourceCulture);
            }
        }

        internal static string ViewDocuments_WORKER_ID {
            get {
                return ResourceManager.GetString("ViewDocuments_WORKER_ID", resourceCulture);
            }
        }

        internal static string ViewDocumentsLinkToInventory_FormTitle {
            get {
                return ResourceManager.GetString("ViewDocumentsLinkToInventory_FormTitle", resourceCulture);
            }
        }

        internal static string ViewDocumentsRelationName_DOCUMENT_PICKING_LINK {
            get {
                return ResourceManager.GetString("ViewDocumentsRelationName_DOCUMENT_PICKING_LINK", resourceCulture);
            }
        }

        internal static string ViewDocumentsRelationName_DOCUMENT_POSITION_LIST {
            get {
                return ResourceManager.GetString("ViewDocumentsRelationName_DOCUMENT_POSITION_LIST", resourceCulture);
            }
        }

        internal static string ViewDocumentsRelationName_DOCUMENT_SERVICES {
            get {
                return ResourceManager.GetString("ViewDocumentsRelationName_DOCUMENT_SERVICES", resourceCulture);
            }
        }

        internal static string ViewEmailMessaging_btnExportView {
            get {
                return ResourceManager.GetString("ViewEmailMessaging_btnExportView", resourceCulture);
            }
        }

        internal static string ViewEmailMessaging_btnFilter {
            get {
                return ResourceManager.GetString("ViewEmailMessaging_btnFilter", resourceCulture);
            }
        }

        internal static string ViewEmailMessaging_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewEmailMessaging_btnFilterClear", resourceCulture);
            }
        }

        internal static string ViewEmailMessaging_FormTitle {
            get {
                return ResourceManager.GetString("ViewEmailMessaging_FormTitle", resourceCulture);
            }
        }

        internal static string ViewHardReservations_FormTitle {
            get {
                return ResourceManager.GetString("ViewHardReservations_FormTitle", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_btnNewHiddenSetting {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_btnNewHiddenSetting", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_DECIMAL_VALUE {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_DECIMAL_VALUE", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_FormTitle {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_FormTitle", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_ID {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_ID", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_INT_VALUE {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_INT_VALUE", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_must_be_decimal {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_must_be_decimal", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_must_be_int {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_must_be_int", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_NAME {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_NAME", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_name_missing {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_name_missing", resourceCulture);
            }
        }

        internal static string ViewHiddenSettings_STRING_VALUE {
            get {
                return ResourceManager.GetString("ViewHiddenSettings_STRING_VALUE", resourceCulture);
            }
        }

        internal static string ViewLocation_PopUpMenu_Change_Location_Status {
            get {
                return ResourceManager.GetString("ViewLocation_PopUpMenu_Change_Location_Status", resourceCulture);
            }
        }

        internal static string ViewLocation_PopUpMenu_Delete_Location {
            get {
                return ResourceManager.GetString("ViewLocation_PopUpMenu_Delete_Location", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_btnCloneLocation {
            get {
                return ResourceManager.GetString("ViewLocationGroups_btnCloneLocation", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_btnNewLocationGroup {
            get {
                return ResourceManager.GetString("ViewLocationGroups_btnNewLocationGroup", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_delete {
            get {
                return ResourceManager.GetString("ViewLocationGroups_delete", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_delete_group {
            get {
                return ResourceManager.GetString("ViewLocationGroups_delete_group", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_delete_warehouse {
            get {
                return ResourceManager.GetString("ViewLocationGroups_delete_warehouse", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_FormTitle {
            get {
                return ResourceManager.GetString("ViewLocationGroups_FormTitle", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_groupFilterLocationGroups {
            get {
                return ResourceManager.GetString("ViewLocationGroups_groupFilterLocationGroups", resourceCulture);
            }
        }

        internal static string ViewLocationGroups_lblLocationGroupName {
            get {
                return ResourceManager.GetString("ViewLocationGroups_lblLocationGroupName", resourceCulture);
            }
        }

        internal static string ViewLocationOccupancy_FormTitle {
            get {
                return ResourceManager.GetString("ViewLocationOccupancy_FormTitle", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_btnClear {
            get {
                return ResourceManager.GetString("ViewLocationRoute_btnClear", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_btnExport {
            get {
                return ResourceManager.GetString("ViewLocationRoute_btnExport", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_btnFilter {
            get {
                return ResourceManager.GetString("ViewLocationRoute_btnFilter", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_btnNewLocationRoute {
            get {
                return ResourceManager.GetString("ViewLocationRoute_btnNewLocationRoute", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_ceLocationRouteExpandLocations {
            get {
                return ResourceManager.GetString("ViewLocationRoute_ceLocationRouteExpandLocations", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_FormTitle {
            get {
                return ResourceManager.GetString("ViewLocationRoute_FormTitle", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_groupFilter {
            get {
                return ResourceManager.GetString("ViewLocationRoute_groupFilter", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_lblPathName {
            get {
                return ResourceManager.GetString("ViewLocationRoute_lblPathName", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_lblWeightFrom {
            get {
                return ResourceManager.GetString("ViewLocationRoute_lblWeightFrom", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_lblWeightTo {
            get {
                return ResourceManager.GetString("ViewLocationRoute_lblWeightTo", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_must_select_route {
            get {
                return ResourceManager.GetString("ViewLocationRoute_must_select_route", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_route_active {
            get {
                return ResourceManager.GetString("ViewLocationRoute_route_active", resourceCulture);
            }
        }

        internal static string ViewLocationRoute_route_inactive {
            get {
                return ResourceManager.GetString("ViewLocationRoute_route_inactive", resourceCulture);
            }
        }

        internal static string ViewLocations_btnClear {
            get {
                return ResourceManager.GetString("ViewLocations_btnClear", resourceCulture);
            }
        }

        internal static string ViewLocations_btnExport {
            get {
                return ResourceManager.GetString("ViewLocations_btnExport", resourceCulture);
            }
        }

        internal static string ViewLocations_btnFilter {
            get {
                return ResourceManager.GetString("ViewLocations_btnFilter", resourceCulture);
            }
        }

        internal static string ViewLocations_btnImportLocations {
            get {
                return ResourceManager.GetString("ViewLocations_btnImportLocations", resourceCulture);
            }
        }

        internal static string ViewLocations_btnNewLocation {
            get {
                return ResourceManager.GetString("ViewLocations_btnNewLocation", resourceCulture);
            }
        }

        internal static string ViewLocations_ceExpandLocations {
            get {
                return ResourceManager.GetString("ViewLocations_ceExpandLocations", resourceCulture);
            }
        }

        internal static string ViewLocations_FormTitle {
            get {
                return ResourceManager.GetString("ViewLocations_FormTitle", resourceCulture);
            }
        }

        internal static string ViewLocations_groupFilterLocation {
            get {
                return ResourceManager.GetString("ViewLocations_groupFilterLocation", resourceCulture);
            }
        }

        internal static string ViewLocations_ImportLocationRage_import_complete {
            get {
                return ResourceManager.GetString("ViewLocations_ImportLocationRage_import_complete", resourceCulture);
            }
        }

        internal static string ViewLocations_lblLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewLocations_lblLocationCodeFrom", resourceCulture);
            }
        }

        internal static string ViewLocations_lblLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewLocations_lblLocationCodeTo", resourceCulture);
            }
        }

        internal static string ViewLocations_lblLocationName {
            get {
                return ResourceManager.GetString("ViewLocations_lblLocationName", resourceCulture);
            }
        }

        internal static string ViewLocations_lblLocationStatus {
            get {
                return ResourceManager.GetString("ViewLocations_lblLocationStatus", resourceCulture);
            }
        }

        internal static string ViewLocations_lblWarehouseCode {
            get {
                return ResourceManager.GetString("ViewLocations_lblWarehouseCode", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_FormTitle {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_FormTitle", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_groupFilterAnalytics {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_groupFilterAnalytics", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_lblBarcode {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_lblBarcode", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_lblDateCreated {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_lblDateCreated", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_lblDateTo {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_lblDateTo", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatus_lblIdDeviceLicence {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatus_lblIdDeviceLicence", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_BARCODE {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_BARCODE", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_DEVICE_TYPE {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_DEVICE_TYPE", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_ID {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_ID", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_ID_DEVICE_LICENCE {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_ID_DEVICE_LICENCE", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_ID_LOCATION {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_ID_LOCATION", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_INSERT_DT {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_INSERT_DT", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_MAX_RSSI {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_MAX_RSSI", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_MIN_RSSI {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_MIN_RSSI", resourceCulture);
            }
        }

        internal static string ViewLocationWifiStatusColumn_RSSI {
            get {
                return ResourceManager.GetString("ViewLocationWifiStatusColumn_RSSI", resourceCulture);
            }
        }

        internal static string ViewMandatoryVersion_btnExportView {
            get {
                return ResourceManager.GetString("ViewMandatoryVersion_btnExportView", resourceCulture);
            }
        }

        internal static string ViewMandatoryVersion_btnFilter {
            get {
                return ResourceManager.GetString("ViewMandatoryVersion_btnFilter", resourceCulture);
            }
        }

        internal static string ViewMandatoryVersion_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewMandatoryVersion_btnFilterClear", resourceCulture);
            }
        }

        internal static string ViewMandatoryVersion_FormTitle {
            get {
                return ResourceManager.GetString("ViewMandatoryVersion_FormTitle", resourceCulture);
            }
        }

        internal static string ViewOnMap_FormTitle {
            get {
                return ResourceManager.GetString("ViewOnMap_FormTitle", resourceCulture);
            }
        }

        internal static string ViewPaymentMethods_btnExportView {
            get {
                return ResourceManager.GetString("ViewPaymentMethods_btnExportView", resourceCulture);
            }
        }

        internal static string ViewPaymentMethods_btnFilter {
            get {
                return ResourceManager.GetString("ViewPaymentMethods_btnFilter", resourceCulture);
            }
        }

        internal static string ViewPaymentMethods_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewPaymentMethods_btnFilterClear", resourceCulture);
            }
        }

        internal static string ViewPaymentMethods_FormTitle {
            get {
                return ResourceManager.GetString("ViewPaymentMethods_FormTitle", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_AMOUNT_IN_PACK", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ERP_HEAD {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ERP_HEAD", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ID {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ID", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ID_PICKING_HEAD {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ID_PICKING_HEAD", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ID_PRINTER {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ID_PRINTER", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ID_PRODUCT {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ID_PRODUCT", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_IS_PRINTED {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_IS_PRINTED", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_LABEL_AMOUNT {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_LABEL_AMOUNT", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_no {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_no", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_PRINTER_NAME {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_PRINTER_NAME", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_PRODUCT_BARCODE {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_PRODUCT_BARCODE", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_PRODUCT_NAME", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_PRODUCT_SERIAL {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_PRODUCT_SERIAL", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_ReprintItem_Click {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_ReprintItem_Click", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_SERIAL_DUE_DATE", resourceCulture);
            }
        }

        internal static string ViewPrintingHistory_yes {
            get {
                return ResourceManager.GetString("ViewPrintingHistory_yes", resourceCulture);
            }
        }

        internal static string ViewProduct_btnClear {
            get {
                return ResourceManager.GetString("ViewProduct_btnClear", resourceCulture);
            }
        }

        internal static string ViewProduct_btnExport {
            get {
                return ResourceManager.GetString("ViewProduct_btnExport", resourceCulture);
            }
        }

        internal static string ViewProduct_btnFilter {
            get {
                return ResourceManager.GetString("ViewProduct_btnFilter", resourceCulture);
            }
        }

        internal static string ViewProduct_FormTitle {
            get {
                return ResourceManager.GetString("ViewProduct_FormTitle", resourceCulture);
            }
        }

        internal static string ViewProduct_groupFilterLocation {
            get {
                return ResourceManager.GetString("ViewProduct_groupFilterLocation", resourceCulture);
            }
        }

        internal static string ViewProduct_groupFilterProduct {
            get {
                return ResourceManager.GetString("ViewProduct_groupFilterProduct", resourceCulture);
            }
        }

        internal static string ViewProduct_lblBarcode {
            get {
                return ResourceManager.GetString("ViewProduct_lblBarcode", resourceCulture);
            }
        }

        internal static string ViewProduct_lblLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewProduct_lblLocationCodeFrom", resourceCulture);
            }
        }

        internal static string ViewProduct_lblLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewProduct_lblLocationCodeTo", resourceCulture);
            }
        }

        internal static string ViewProduct_lblLocationName {
            get {
                return ResourceManager.GetString("ViewProduct_lblLocationName", resourceCulture);
            }
        }

        internal static string ViewProduct_lblProductCode {
            get {
                return ResourceManager.GetString("ViewProduct_lblProductCode", resourceCulture);
            }
        }

        internal static string ViewProduct_lblProductName {
            get {
                return ResourceManager.GetString("ViewProduct_lblProductName", resourceCulture);
            }
        }

        internal static string ViewProduct_lblProductSerial {
            get {
                return ResourceManager.GetString("ViewProduct_lblProductSerial", resourceCulture);
            }
        }

        internal static string ViewProduct_lblProductType {
            get {
                return ResourceManager.GetString("ViewProduct_lblProductType", resourceCulture);
            }
        }

        internal static string ViewProduct_no {
            get {
                return ResourceManager.GetString("ViewProduct_no", resourceCulture);
            }
        }

        internal static string ViewProduct_yes {
            get {
                return ResourceManager.GetString("ViewProduct_yes", resourceCulture);
            }
        }

        internal static string ViewProductHistory_FormTitle {
            get {
                return ResourceManager.GetString("ViewProductHistory_FormTitle", resourceCulture);
            }
        }

        internal static string ViewProductHistory_ProductMandatory {
            get {
                return ResourceManager.GetString("ViewProductHistory_ProductMandatory", resourceCulture);
            }
        }

        internal static string ViewProducts_createNewProductHistory {
            get {
                return ResourceManager.GetString("ViewProducts_createNewProductHistory", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_createSubMenuGPSCoordinates {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_createSubMenuSignature {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_createSubMenuSignature", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_FormTitle {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_FormTitle", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_groupFilterProofOfDelivery {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_groupFilterProofOfDelivery", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblDeliveryDateFrom {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblDeliveryDateFrom", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblDeliveryDateTo {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblDeliveryDateTo", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblErpNumber {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblErpNumber", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblRouteDateFrom {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblRouteDateFrom", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblRouteDateTo {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblRouteDateTo", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblRoutePlan {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblRoutePlan", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblSignatureStatus {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblSignatureStatus", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblWmsNumber {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblWmsNumber", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_lblWorkerAssignee {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_lblWorkerAssignee", resourceCulture);
            }
        }

        internal static string ViewProofOfDelivery_sendEmail {
            get {
                return ResourceManager.GetString("ViewProofOfDelivery_sendEmail", resourceCulture);
            }
        }

        internal static string ViewRoutes_btnConfirmRoute {
            get {
                return ResourceManager.GetString("ViewRoutes_btnConfirmRoute", resourceCulture);
            }
        }

        internal static string ViewRoutes_closeRoute {
            get {
                return ResourceManager.GetString("ViewRoutes_closeRoute", resourceCulture);
            }
        }

        internal static string ViewRoutes_delete_failure {
            get {
                return ResourceManager.GetString("ViewRoutes_delete_failure", resourceCulture);
            }
        }

        internal static string ViewRoutes_FormTitle {
            get {
                return ResourceManager.GetString("ViewRoutes_FormTitle", resourceCulture);
            }
        }

        internal static string ViewRoutes_insert_failure {
            get {
                return ResourceManager.GetString("ViewRoutes_insert_failure", resourceCulture);
            }
        }

        internal static string ViewRoutes_lblMaxVolume {
            get {
                return ResourceManager.GetString("ViewRoutes_lblMaxVolume", resourceCulture);
            }
        }

        internal static string ViewRoutes_lblMaxWeight {
            get {
                return ResourceManager.GetString("ViewRoutes_lblMaxWeight", resourceCulture);
            }
        }

        internal static string ViewRoutes_lblSumValue {
            get {
                return ResourceManager.GetString("ViewRoutes_lblSumValue", resourceCulture);
            }
        }

        internal static string ViewRoutes_openRoute {
            get {
                return ResourceManager.GetString("ViewRoutes_openRoute", resourceCulture);
            }
        }

        internal static string ViewRoutes_sendToErp_failure {
            get {
                return ResourceManager.GetString("ViewRoutes_sendToErp_failure", resourceCulture);
            }
        }

        internal static string ViewRoutes_update_failure {
            get {
                return ResourceManager.GetString("ViewRoutes_update_failure", resourceCulture);
            }
        }

        internal static string ViewSignature_FormTitle {
            get {
                return ResourceManager.GetString("ViewSignature_FormTitle", resourceCulture);
            }
        }

        internal static string ViewStock_btnClear {
            get {
                return ResourceManager.GetString("ViewStock_btnClear", resourceCulture);
            }
        }

        internal static string ViewStock_btnExport {
            get {
                return ResourceManager.GetString("ViewStock_btnExport", resourceCulture);
            }
        }

        internal static string ViewStock_btnFilter {
            get {
                return ResourceManager.GetString("ViewStock_btnFilter", resourceCulture);
            }
        }

        internal static string ViewStock_ceShowWithZeroAmount {
            get {
                return ResourceManager.GetString("ViewStock_ceShowWithZeroAmount", resourceCulture);
            }
        }

        internal static string ViewStock_createNewDocument {
            get {
                return ResourceManager.GetString("ViewStock_createNewDocument", resourceCulture);
            }
        }

        internal static string ViewStock_createNewDocumentQuestion {
            get {
                return ResourceManager.GetString("ViewStock_createNewDocumentQuestion", resourceCulture);
            }
        }

        internal static string ViewStock_createNewProductHistory {
            get {
                return ResourceManager.GetString("ViewStock_createNewProductHistory", resourceCulture);
            }
        }

        internal static string ViewStock_FormTitle {
            get {
                return ResourceManager.GetString("ViewStock_FormTitle", resourceCulture);
            }
        }

        internal static string ViewStock_groupFilterCategory {
            get {
                return ResourceManager.GetString("ViewStock_groupFilterCategory", resourceCulture);
            }
        }

        internal static string ViewStock_groupFilterLocation {
            get {
                return ResourceManager.GetString("ViewStock_groupFilterLocation", resourceCulture);
            }
        }

        internal static string ViewStock_groupFilterProduct {
            get {
                return ResourceManager.GetString("ViewStock_groupFilterProduct", resourceCulture);
            }
        }

        internal static string ViewStock_lblBarcode {
            get {
                return ResourceManager.GetString("ViewStock_lblBarcode", resourceCulture);
            }
        }

        internal static string ViewStock_lblCategory1 {
            get {
                return ResourceManager.GetString("ViewStock_lblCategory1", resourceCulture);
            }
        }

        internal static string ViewStock_lblCategory2 {
            get {
                return ResourceManager.GetString("ViewStock_lblCategory2", resourceCulture);
            }
        }

        internal static string ViewStock_lblLocationCodeFrom {
            get {
                return ResourceManager.GetString("ViewStock_lblLocationCodeFrom", resourceCulture);
            }
        }

        internal static string ViewStock_lblLocationCodeTo {
            get {
                return ResourceManager.GetString("ViewStock_lblLocationCodeTo", resourceCulture);
            }
        }

        internal static string ViewStock_lblLocationName {
            get {
                return ResourceManager.GetString("ViewStock_lblLocationName", resourceCulture);
            }
        }

        internal static string ViewStock_lblProductCode {
            get {
                return ResourceManager.GetString("ViewStock_lblProductCode", resourceCulture);
            }
        }

        internal static string ViewStock_lblProductName {
            get {
                return ResourceManager.GetString("ViewStock_lblProductName", resourceCulture);
            }
        }

        internal static string ViewStock_lblProductSerial {
            get {
                return ResourceManager.GetString("ViewStock_lblProductSerial", resourceCulture);
            }
        }

        internal static string ViewStock_lblProductType {
            get {
                return ResourceManager.GetString("ViewStock_lblProductType", resourceCulture);
            }
        }

        internal static string ViewStock_lblWarehouseCode {
            get {
                return ResourceManager.GetString("ViewStock_lblWarehouseCode", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_Block_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Block_Location", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_Change_Location_Blockade {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Change_Location_Blockade", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_Change_Location_Type {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Change_Location_Type", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_Change_Usage_Type {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Change_Usage_Type", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_ChangeDate {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_ChangeDate", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_ChangeSerial {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_ChangeSerial", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_Commission_Location {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_Commission_Location", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_CreateNewDocument_Message {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_CreateNewDocument_Message", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_DeleteDate {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_DeleteDate", resourceCulture);
            }
        }

        internal static string ViewStock_PopUpMenu_DeleteDate_Message {
            get {
                return ResourceManager.GetString("ViewStock_PopUpMenu_DeleteDate_Message", resourceCulture);
            }
        }
    }
}
