namespace WMS.Manager.Common.Languages {
    internal partial class Language {

        internal static string EditGeneralSettings_lblEmailSenderAddress {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailSenderAddress", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblEmailSmtpPassword {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailSmtpPassword", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblEmailSmtpPort {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailSmtpPort", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblEmailSmtpServer {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailSmtpServer", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblEmailSmtpUsername {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailSmtpUsername", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblErpSqlConnection {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblErpSqlConnection", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblErpSqlPassword {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblErpSqlPassword", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblErpSqlUser {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblErpSqlUser", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblErpStockCompareTableName {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblErpStockCompareTableName", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblHelpCaption {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblHelpCaption", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblMed18In20 {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblMed18In20", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblNotifyIfSerialDueDateDaysLessThan {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblNotifyIfSerialDueDateDaysLessThan", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblOdkupninaBrezNaloga {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblOdkupninaBrezNaloga", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPazljivejseRavnanje {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPazljivejseRavnanje", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPodpisDokumentov {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPodpisDokumentov", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPrevzemNaPosti {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPrevzemNaPosti", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPricerDuration {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPricerDuration", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPricerPassword {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPricerPassword", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPricerUrl {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPricerUrl", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblPricerUsername {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblPricerUsername", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblWebserviceAddress {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblWebserviceAddress", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblWebservicePassword {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblWebservicePassword", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblWebservicePath {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblWebservicePath", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lblWebserviceUsername {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblWebserviceUsername", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcErpApiOrganisationId {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcErpApiOrganisationId", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcErpApiPassword {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcErpApiPassword", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcErpApiUrl {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcErpApiUrl", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcErpApiUsername {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcErpApiUsername", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcLogEventLevel {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcLogEventLevel", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcOrderImportStatus {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcOrderImportStatus", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcPdfToPrinterProgramPath {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcPdfToPrinterProgramPath", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcSaopPdfReportApiClientId {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcSaopPdfReportApiClientId", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_lcSaopSavePdfReportPath {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lcSaopSavePdfReportPath", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_MergeGeneralSettingsAsync_Failed {
            get {
                return ResourceManager.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_Failed", resourceCulture);
            }
        }

        internal static string EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful {
            get {
                return ResourceManager.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful", resourceCulture);
            }
        }

        internal static string EditHiddenSetting_insert_FormTitle {
            get {
                return ResourceManager.GetString("EditHiddenSetting_insert_FormTitle", resourceCulture);
            }
        }

        internal static string EditHiddenSetting_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditHiddenSetting_insert_unsuccessful", resourceCulture);
            }
        }

        internal static string EditHiddenSetting_update_FormTitle {
            get {
                return ResourceManager.GetString("EditHiddenSetting_update_FormTitle", resourceCulture);
            }
        }

        internal static string EditHiddenSetting_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditHiddenSetting_update_unsuccessful", resourceCulture);
            }
        }

        internal static string EditLocation_BarcodeMandatory {
            get {
                return ResourceManager.GetString("EditLocation_BarcodeMandatory", resourceCulture);
            }
        }

        internal static string EditLocation_btnAddLocation {
            get {
                return ResourceManager.GetString("EditLocation_btnAddLocation", resourceCulture);
            }
        }

        internal static string EditLocation_btnCancel {
            get {
                return ResourceManager.GetString("EditLocation_btnCancel", resourceCulture);
            }
        }

        internal static string EditLocation_btnConfirm {
            get {
                return ResourceManager.GetString("EditLocation_btnConfirm", resourceCulture);
            }
        }

        internal static string EditLocation_btnConfirm_add {
            get {
                return ResourceManager.GetString("EditLocation_btnConfirm_add", resourceCulture);
            }
        }

        internal static string EditLocation_btnConfirm_edit {
            get {
                return ResourceManager.GetString("EditLocation_btnConfirm_edit", resourceCulture);
            }
        }

        internal static string EditLocation_btnRemoveLocation {
            get {
                return ResourceManager.GetString("EditLocation_btnRemoveLocation", resourceCulture);
            }
        }

        internal static string EditLocation_ceBlockade {
            get {
                return ResourceManager.GetString("EditLocation_ceBlockade", resourceCulture);
            }
        }

        internal static string EditLocation_ceSyncWithErp {
            get {
                return ResourceManager.GetString("EditLocation_ceSyncWithErp", resourceCulture);
            }
        }

        internal static string EditLocation_FormTitle {
            get {
                return ResourceManager.GetString("EditLocation_FormTitle", resourceCulture);
            }
        }

        internal static string EditLocation_lciAlternateCode {
            get {
                return ResourceManager.GetString("EditLocation_lciAlternateCode", resourceCulture);
            }
        }

        internal static string EditLocation_lciBarcode {
            get {
                return ResourceManager.GetString("EditLocation_lciBarcode", resourceCulture);
            }
        }

        internal static string EditLocation_lciCode {
            get {
                return ResourceManager.GetString("EditLocation_lciCode", resourceCulture);
            }
        }

        internal static string EditLocation_lciLocationStatus {
            get {
                return ResourceManager.GetString("EditLocation_lciLocationStatus", resourceCulture);
            }
        }

        internal static string EditLocation_lciLocationType {
            get {
                return ResourceManager.GetString("EditLocation_lciLocationType", resourceCulture);
            }
        }

        internal static string EditLocation_lciName {
            get {
                return ResourceManager.GetString("EditLocation_lciName", resourceCulture);
            }
        }

        internal static string EditLocation_lciParentLocation {
            get {
                return ResourceManager.GetString("EditLocation_lciParentLocation", resourceCulture);
            }
        }

        internal static string EditLocation_lciUsageType {
            get {
                return ResourceManager.GetString("EditLocation_lciUsageType", resourceCulture);
            }
        }

        internal static string EditLocation_lciWeight {
            get {
                return ResourceManager.GetString("EditLocation_lciWeight", resourceCulture);
            }
        }

        internal static string EditLocation_locationStatusNotSelected {
            get {
                return ResourceManager.GetString("EditLocation_locationStatusNotSelected", resourceCulture);
            }
        }

        internal static string EditLocation_LocationTypeNotSelected {
            get {
                return ResourceManager.GetString("EditLocation_LocationTypeNotSelected", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnAddWarehouse {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnAddWarehouse", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnCancel {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnCancel", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnConfirm {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnConfirm", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnConfirm_add {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnConfirm_add", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnConfirm_edit {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnConfirm_edit", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnRemoveGroup {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnRemoveGroup", resourceCulture);
            }
        }

        internal static string EditLocationGroups_btnRemoveWarehouse {
            get {
                return ResourceManager.GetString("EditLocationGroups_btnRemoveWarehouse", resourceCulture);
            }
        }

        internal static string EditLocationGroups_FormTitle {
            get {
                return ResourceManager.GetString("EditLocationGroups_FormTitle", resourceCulture);
            }
        }

        internal static string EditLocationGroups_lciName {
            get {
                return ResourceManager.GetString("EditLocationGroups_lciName", resourceCulture);
            }
        }

        internal static string EditLocationRoute_create_route {
            get {
                return ResourceManager.GetString("EditLocationRoute_create_route", resourceCulture);
            }
        }

        internal static string EditLocationRoute_edit_route {
            get {
                return ResourceManager.GetString("EditLocationRoute_edit_route", resourceCulture);
            }
        }

        internal static string EditLocationRoute_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditLocationRoute_insert_unsuccessful", resourceCulture);
            }
        }

        internal static string EditLocationRoute_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditLocationRoute_update_unsuccessful", resourceCulture);
            }
        }

        internal static string EditPantheonSetting_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditPantheonSetting_update_unsuccessful", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cannot_be_null {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cannot_be_null", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cCostDrvExpect_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cCostDrvExpect_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cCreateDocOnLineError_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cCreateDocOnLineError_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cDocCont_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cDocCont_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cDocTypeForDuplicateLink_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cDocTypeForDuplicateLink_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFieldCostDrv_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFieldCostDrv_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFieldPayMethod_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFieldPayMethod_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFillClerkMove_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFillClerkMove_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFillClerkOrder_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFillClerkOrder_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFillOrderStatus_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFillOrderStatus_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cFillOrderStatusFinished_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cFillOrderStatusFinished_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cForceUseDocument_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cForceUseDocument_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cHeadStatusMove_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cHeadStatusMove_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cHeadStatusOrder_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cHeadStatusOrder_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cIsNegStock_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cIsNegStock_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_cSortItem_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_cSortItem_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_FormTitle {
            get {
                return ResourceManager.GetString("EditPantheonSettings_FormTitle", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_must_be_number {
            get {
                return ResourceManager.GetString("EditPantheonSettings_must_be_number", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_nOrderAmountAllowedDeviation_ToolTip {
            get {
                return ResourceManager.GetString("EditPantheonSettings_nOrderAmountAllowedDeviation_ToolTip", resourceCulture);
            }
        }

        internal static string EditPantheonSettings_pantheon_connection_error {
            get {
                return ResourceManager.GetString("EditPantheonSettings_pantheon_connection_error", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_btnCancel {
            get {
                return ResourceManager.GetString("EditPaymentMethod_btnCancel", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_btnSave {
            get {
                return ResourceManager.GetString("EditPaymentMethod_btnSave", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_ceCashOnDelivery {
            get {
                return ResourceManager.GetString("EditPaymentMethod_ceCashOnDelivery", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_FormTitle {
            get {
                return ResourceManager.GetString("EditPaymentMethod_FormTitle", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_lci_additionalServices {
            get {
                return ResourceManager.GetString("EditPaymentMethod_lci_additionalServices", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_lci_code {
            get {
                return ResourceManager.GetString("EditPaymentMethod_lci_code", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_lci_id {
            get {
                return ResourceManager.GetString("EditPaymentMethod_lci_id", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_lci_name {
            get {
                return ResourceManager.GetString("EditPaymentMethod_lci_name", resourceCulture);
            }
        }

        internal static string EditPaymentMethod_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditPaymentMethod_update_unsuccessful", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_btnCancel {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_btnCancel", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_btnSave {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_btnSave", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ce1URALJ {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ce1URALJ", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ce8DNI {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ce8DNI", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceA {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceA", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceAR {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceAR", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceD0 {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceD0", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceD1 {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceD1", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceD1820U {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceD1820U", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceDO10URE {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceDO10URE", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceDOB {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceDOB", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceDVS {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceDVS", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceJAV {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceJAV", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceKLIC2 {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceKLIC2", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceNBO {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceNBO", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceODK {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceODK", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceODKBN {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceODKBN", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceODKBNWithUPN {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceODKBNWithUPN", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceODKWithUPN {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceODKWithUPN", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceORB {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceORB", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceORBDVS {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceORBDVS", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceOS {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceOS", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceOSB {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceOSB", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceOSBDVS {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceOSBDVS", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePNP {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePNP", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePO16URI {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePO16URI", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePOD {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePOD", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePODL {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePODL", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePPN {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePPN", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_cePR {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_cePR", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceRMA {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceRMA", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceV {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceV", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_ceVPLPG {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_ceVPLPG", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_FormTitle {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_FormTitle", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_lciPRSelectedPackages {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_lciPRSelectedPackages", resourceCulture);
            }
        }

        internal static string EditPostaSlovenijeServices_lciRMASelectedPackages {
            get {
                return ResourceManager.GetString("EditPostaSlovenijeServices_lciRMASelectedPackages", resourceCulture);
            }
        }

        internal static string EditPrinter_btnCancel {
            get {
                return ResourceManager.GetString("EditPrinter_btnCancel", resourceCulture);
            }
        }

        internal static string EditPrinter_btnSave {
            get {
                return ResourceManager.GetString("EditPrinter_btnSave", resourceCulture);
            }
        }

        internal static string EditPrinter_ceDefault {
            get {
                return ResourceManager.GetString("EditPrinter_ceDefault", resourceCulture);
            }
        }

        internal static string EditPrinter_FormTitle {
            get {
                return ResourceManager.GetString("EditPrinter_FormTitle", resourceCulture);
            }
        }

        internal static string EditPrinter_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditPrinter_insert_unsuccessful", resourceCulture);
            }
        }

        internal static string EditPrinter_lciPrinter {
            get {
                return ResourceManager.GetString("EditPrinter_lciPrinter", resourceCulture);
            }
        }

        internal static string EditPrinter_new_FormTitle {
            get {
                return ResourceManager.GetString("EditPrinter_new_FormTitle", resourceCulture);
            }
        }

        internal static string EditPrinter_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditPrinter_update_unsuccessful", resourceCulture);
            }
        }

        internal static string EditProduct_bookkeepingType_product {
            get {
                return ResourceManager.GetString("EditProduct_bookkeepingType_product", resourceCulture);
            }
        }

        internal static string EditProduct_bookkeepingType_service {
            get {
                return ResourceManager.GetString("EditProduct_bookkeepingType_service", resourceCulture);
            }
        }

        internal static string EditProduct_btnCancel {
            get {
                return ResourceManager.GetString("EditProduct_btnCancel", resourceCulture);
            }
        }

        internal static string EditProduct_btnSave {
            get {
                return ResourceManager.GetString("EditProduct_btnSave", resourceCulture);
            }
        }

        internal static string EditProduct_ceOnlyInStock {
            get {
                return ResourceManager.GetString("EditProduct_ceOnlyInStock", resourceCulture);
            }
        }

        internal static string EditProduct_certificat_is_not_required {
            get {
                return ResourceManager.GetString("EditProduct_certificat_is_not_required", resourceCulture);
            }
        }

        internal static string EditProduct_certificat_is_required {
            get {
                return ResourceManager.GetString("EditProduct_certificat_is_required", resourceCulture);
            }
        }

        internal static string EditProduct_changeSerialDateTime_unsuccessful {
            get {
                return ResourceManager.GetString("EditProduct_changeSerialDateTime_unsuccessful", resourceCulture);
            }
        }

        internal static string EditProduct_FormTitle {
            get {
                return ResourceManager.GetString("EditProduct_FormTitle", resourceCulture);
            }
        }

        internal static string EditProduct_lblAmount {
            get {
                return ResourceManager.GetString("EditProduct_lblAmount", resourceCulture);
            }
        }

        internal static string EditProduct_lblBarcode {
            get {
                return ResourceManager.GetString("EditProduct_lblBarcode", resourceCulture);
            }
        }

        internal static string EditProduct_lblBookkeepingType {
            get {
                return ResourceManager.GetString("EditProduct_lblBookkeepingType", resourceCulture);
            }
        }

        internal static string EditProduct_lblCategory1 {
            get {
                return ResourceManager.GetString("EditProduct_lblCategory1", resourceCulture);
            }
        }

        internal static string EditProduct_lblCategory2 {
            get {
                return ResourceManager.GetString("EditProduct_lblCategory2", resourceCulture);
            }
        }

        internal static string EditProduct_lblCertificat {
            get {
                return ResourceManager.GetString("EditProduct_lblCertificat", resourceCulture);
            }
        }

        internal static string EditProduct_lblCode {
            get {
                return ResourceManager.GetString("EditProduct_lblCode", resourceCulture);
            }
        }

        internal static string EditProduct_lblDescription {
            get {
                return ResourceManager.GetString("EditProduct_lblDescription", resourceCulture);
            }
        }

        internal static string EditProduct_lblDoNotPrintByDefault {
            get {
                return ResourceManager.GetString("EditProduct_lblDoNotPrintByDefault", resourceCulture);
            }
        }

        internal static string EditProduct_lblDueDateExpirationLength {
            get {
                return ResourceManager.GetString("EditProduct_lblDueDateExpirationLength", resourceCulture);
            }
        }

        internal static string EditProduct_lblDueDateExpirationLengthIssue {
            get {
                return ResourceManager.GetString("EditProduct_lblDueDateExpirationLengthIssue", resourceCulture);
            }
        }

        internal static string EditProduct_lblDueDateExpirationLengthReceive {
            get {
                return ResourceManager.GetString("EditProduct_lblDueDateExpirationLengthReceive", resourceCulture);
            }
        }

        internal static string EditProduct_lblHeight {
            get {
                return ResourceManager.GetString("EditProduct_lblHeight", resourceCulture);
            }
        }

        internal static string EditProduct_lblIgnoreDueDate {
            get {
                return ResourceManager.GetString("EditProduct_lblIgnoreDueDate", resourceCulture);
            }
        }

        internal static string EditProduct_lblLength {
            get {
                return ResourceManager.GetString("EditProduct_lblLength", resourceCulture);
            }
        }

        internal static string EditProduct_lblMissingCodeForGS1 {
            get {
                return ResourceManager.GetString("EditProduct_lblMissingCodeForGS1", resourceCulture);
            }
        }

        internal static string EditProduct_lblName {
            get {
                return ResourceManager.GetString("EditProduct_lblName", resourceCulture);
            }
        }

        internal static string EditProduct_lblNote {
            get {
                return ResourceManager.GetString("EditProduct_lblNote", resourceCulture);
            }
        }

        internal static string EditProduct_lblPack {
            get {
                return ResourceManager.GetString("EditProduct_lblPack", resourceCulture);
            }
        }

        internal static string EditProduct_lblPack2 {
            get {
                return ResourceManager.GetString("EditProduct_lblPack2", resourceCulture);
            }
        }
    }
}
