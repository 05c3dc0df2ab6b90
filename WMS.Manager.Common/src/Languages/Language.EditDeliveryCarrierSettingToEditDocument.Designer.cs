namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string EditDeliveryCarrierSetting_FormTitle {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_generateLabel {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_generateLabel", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_generateLabelSaop {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_generateLabelSaop", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_insert_unsuccessful {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_insert_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lblPackageTypeDefaultSetting {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lblPackageTypeDefaultSetting", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lblUserData {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lblUserData", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciAccessoryServices {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciAccessoryServices", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciAddress {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciAddress", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciAlternateCollectionTimeFrom {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeFrom", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciAlternateCollectionTimeTo {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeTo", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciBranchId {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciBranchId", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciChoosePackagePayer {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciChoosePackagePayer", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCity {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCity", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCollectionTimeFrom {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCollectionTimeFrom", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCollectionTimeTo {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCollectionTimeTo", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciContact {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciContact", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciContractId {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciContractId", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCountry {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCountry", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCountryTip {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCountryTip", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciCurrentPackageNumber {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciCurrentPackageNumber", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciDeliveryCarrier {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrier", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciDeliveryCarrierHeadquarters {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrierHeadquarters", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciDeliveryServiceId {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciDeliveryServiceId", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciEmail {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciEmail", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciGenerateLabel {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciGenerateLabel", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciMailId {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciMailId", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciMaxPackageNumber {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciMaxPackageNumber", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciMinPackageNumber {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciMinPackageNumber", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciName {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciName", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPackageTypeDomesticMultiple {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticMultiple", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPackageTypeDomesticSingle {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticSingle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPackageTypeInternationalMultiple {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalMultiple", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPackageTypeInternationalSingle {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalSingle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPassword {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPassword", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPasswordForAuthentication {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPasswordForAuthentication", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPhone {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPhone", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPostalCode {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPostalCode", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciPplCzPackageType {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciPplCzPackageType", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciSenderId {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciSenderId", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciSenderName {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciSenderName", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciSsccCompanyCode {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciSsccCompanyCode", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciTypeOfShipment {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciTypeOfShipment", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciUpnByDefault {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciUpnByDefault", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciUrl {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciUrl", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciUsername {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciUsername", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_lciUsernameForAuthentication {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_lciUsernameForAuthentication", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_must_write_name {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_must_write_name", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_MyGLS_fill_all_data {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_MyGLS_fill_all_data", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_new_FormTitle {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_new_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_tabGeneral {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_tabGeneral", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_tabPackageTypes {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_tabPackageTypes", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_tabServices {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_tabServices", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_teCountryNullText {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_teCountryNullText", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_update_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_UpnDefaultSettings_ask {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_ask", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_UpnDefaultSettings_pay_with_upn {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_with_upn", resourceCulture);
            }
        }
        
        internal static string EditDeliveryCarrierSetting_UpnDefaultSettings_pay_without_upn {
            get {
                return ResourceManager.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_without_upn", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_btnCancel {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_btnSave {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_btnSave", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_DESCRIPTION {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_FormTitle {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_lblDeliveryCarrierSetting {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_lblDeliveryCarrierSetting", resourceCulture);
            }
        }
        
        internal static string EditDeliveryMethod_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditDeliveryMethod_update_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_btnCancel {
            get {
                return ResourceManager.GetString("EditDeviceLicence_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_btnDelete {
            get {
                return ResourceManager.GetString("EditDeviceLicence_btnDelete", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_btnSave {
            get {
                return ResourceManager.GetString("EditDeviceLicence_btnSave", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_delete_notification {
            get {
                return ResourceManager.GetString("EditDeviceLicence_delete_notification", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_delete_unsuccessful {
            get {
                return ResourceManager.GetString("EditDeviceLicence_delete_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_FormTitle {
            get {
                return ResourceManager.GetString("EditDeviceLicence_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_lblDeviceLicenceIsActive {
            get {
                return ResourceManager.GetString("EditDeviceLicence_lblDeviceLicenceIsActive", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_lblDeviceLicenceName {
            get {
                return ResourceManager.GetString("EditDeviceLicence_lblDeviceLicenceName", resourceCulture);
            }
        }
        
        internal static string EditDeviceLicence_update_unsuccessful {
            get {
                return ResourceManager.GetString("EditDeviceLicence_update_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditDocument_btnDeleteDocument {
            get {
                return ResourceManager.GetString("EditDocument_btnDeleteDocument", resourceCulture);
            }
        }
        
        internal static string EditDocument_btnSave {
            get {
                return ResourceManager.GetString("EditDocument_btnSave", resourceCulture);
            }
        }
        
        internal static string EditDocument_btnSave_createNew {
            get {
                return ResourceManager.GetString("EditDocument_btnSave_createNew", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddAmountInGs1WhenScanned {
            get {
                return ResourceManager.GetString("EditDocument_ceAddAmountInGs1WhenScanned", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddAmountInGs1WhenScannedObsolete {
            get {
                return ResourceManager.GetString("EditDocument_ceAddAmountInGs1WhenScannedObsolete", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddAmountInPackingWhenScanned {
            get {
                return ResourceManager.GetString("EditDocument_ceAddAmountInPackingWhenScanned", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddAmountInPackingWhenScannedObsolete {
            get {
                return ResourceManager.GetString("EditDocument_ceAddAmountInPackingWhenScannedObsolete", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddOnePiece {
            get {
                return ResourceManager.GetString("EditDocument_ceAddOnePiece", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAddPackAmountToPosition {
            get {
                return ResourceManager.GetString("EditDocument_ceAddPackAmountToPosition", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAllowConnectingMultipleDocuments {
            get {
                return ResourceManager.GetString("EditDocument_ceAllowConnectingMultipleDocuments", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAllowIssueLotNotOnStock {
            get {
                return ResourceManager.GetString("EditDocument_ceAllowIssueLotNotOnStock", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAllowMTOAInput {
            get {
                return ResourceManager.GetString("EditDocument_ceAllowMTOAInput", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAllowNegativeAmountOnPosition {
            get {
                return ResourceManager.GetString("EditDocument_ceAllowNegativeAmountOnPosition", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAutomaticallyConfirmAllLocationsOnDocument {
            get {
                return ResourceManager.GetString("EditDocument_ceAutomaticallyConfirmAllLocationsOnDocument", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceAutomaticProductConfirm {
            get {
                return ResourceManager.GetString("EditDocument_ceAutomaticProductConfirm", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceBlockDocumentCloseIfNot100Completed {
            get {
                return ResourceManager.GetString("EditDocument_ceBlockDocumentCloseIfNot100Completed", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceBlockExport {
            get {
                return ResourceManager.GetString("EditDocument_ceBlockExport", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCertificateWarning {
            get {
                return ResourceManager.GetString("EditDocument_ceCertificateWarning", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF1DateSelection {
            get {
                return ResourceManager.GetString("EditDocument_ceCF1DateSelection", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF1DateSelectionObligatory {
            get {
                return ResourceManager.GetString("EditDocument_ceCF1DateSelectionObligatory", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF1Editable {
            get {
                return ResourceManager.GetString("EditDocument_ceCF1Editable", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF1Obligatory {
            get {
                return ResourceManager.GetString("EditDocument_ceCF1Obligatory", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF1Visible {
            get {
                return ResourceManager.GetString("EditDocument_ceCF1Visible", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF2DateSelection {
            get {
                return ResourceManager.GetString("EditDocument_ceCF2DateSelection", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF2DateSelectionObligatory {
            get {
                return ResourceManager.GetString("EditDocument_ceCF2DateSelectionObligatory", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF2Editable {
            get {
                return ResourceManager.GetString("EditDocument_ceCF2Editable", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF2Obligatory {
            get {
                return ResourceManager.GetString("EditDocument_ceCF2Obligatory", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCF2Visible {
            get {
                return ResourceManager.GetString("EditDocument_ceCF2Visible", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceChangeLinkedWorkOrderStatus {
            get {
                return ResourceManager.GetString("EditDocument_ceChangeLinkedWorkOrderStatus", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCloseErpDocumentOnExport {
            get {
                return ResourceManager.GetString("EditDocument_ceCloseErpDocumentOnExport", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceConvertReceiveToSaleOnExport {
            get {
                return ResourceManager.GetString("EditDocument_ceConvertReceiveToSaleOnExport", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCustomerName {
            get {
                return ResourceManager.GetString("EditDocument_ceCustomerName", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCustomField1 {
            get {
                return ResourceManager.GetString("EditDocument_ceCustomField1", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceCustomField2 {
            get {
                return ResourceManager.GetString("EditDocument_ceCustomField2", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDefaultOrderConfirmStatus {
            get {
                return ResourceManager.GetString("EditDocument_ceDefaultOrderConfirmStatus", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDeliveryMethod {
            get {
                return ResourceManager.GetString("EditDocument_ceDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDeliveryWorker {
            get {
                return ResourceManager.GetString("EditDocument_ceDeliveryWorker", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDepartment {
            get {
                return ResourceManager.GetString("EditDocument_ceDepartment", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDescriptionWarning {
            get {
                return ResourceManager.GetString("EditDocument_ceDescriptionWarning", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDisableAutomaticPostingInErp {
            get {
                return ResourceManager.GetString("EditDocument_ceDisableAutomaticPostingInErp", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDocumentAddInfoAutomaticConfirm {
            get {
                return ResourceManager.GetString("EditDocument_ceDocumentAddInfoAutomaticConfirm", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceDocumentType {
            get {
                return ResourceManager.GetString("EditDocument_ceDocumentType", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceEnableAddPosition {
            get {
                return ResourceManager.GetString("EditDocument_ceEnableAddPosition", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceErpHead {
            get {
                return ResourceManager.GetString("EditDocument_ceErpHead", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceExportDocumentAsIssueWithConsignmentWarehouse {
            get {
                return ResourceManager.GetString("EditDocument_ceExportDocumentAsIssueWithConsignmentWarehouse", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceExportDocumentNoteToSaopWorkOrder {
            get {
                return ResourceManager.GetString("EditDocument_ceExportDocumentNoteToSaopWorkOrder", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceExportPositionNoteToSaopWorkOrder {
            get {
                return ResourceManager.GetString("EditDocument_ceExportPositionNoteToSaopWorkOrder", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceFEFOIssueMandatory {
            get {
                return ResourceManager.GetString("EditDocument_ceFEFOIssueMandatory", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceFillToTheExpectedQuantity {
            get {
                return ResourceManager.GetString("EditDocument_ceFillToTheExpectedQuantity", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceHideDocumentInternalNote {
            get {
                return ResourceManager.GetString("EditDocument_ceHideDocumentInternalNote", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceHideDocumentNote {
            get {
                return ResourceManager.GetString("EditDocument_ceHideDocumentNote", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceHidePositionInternalNote {
            get {
                return ResourceManager.GetString("EditDocument_ceHidePositionInternalNote", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceHidePositionNote {
            get {
                return ResourceManager.GetString("EditDocument_ceHidePositionNote", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceImportEmptyDocument {
            get {
                return ResourceManager.GetString("EditDocument_ceImportEmptyDocument", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceJungheinrichAPIEnabled {
            get {
                return ResourceManager.GetString("EditDocument_ceJungheinrichAPIEnabled", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceLocFrom {
            get {
                return ResourceManager.GetString("EditDocument_ceLocFrom", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceLocTo {
            get {
                return ResourceManager.GetString("EditDocument_ceLocTo", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceNoteWarning {
            get {
                return ResourceManager.GetString("EditDocument_ceNoteWarning", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceOrderDateFrom {
            get {
                return ResourceManager.GetString("EditDocument_ceOrderDateFrom", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceOrderType {
            get {
                return ResourceManager.GetString("EditDocument_ceOrderType", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceOverwriteSAOPDocumentWithPOD {
            get {
                return ResourceManager.GetString("EditDocument_ceOverwriteSAOPDocumentWithPOD", resourceCulture);
            }
        }
        
        internal static string EditDocument_cePaymentMethod {
            get {
                return ResourceManager.GetString("EditDocument_cePaymentMethod", resourceCulture);
            }
        }
        
        internal static string EditDocument_cePricerEnabled {
            get {
                return ResourceManager.GetString("EditDocument_cePricerEnabled", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceProductCustomField1Enabled {
            get {
                return ResourceManager.GetString("EditDocument_ceProductCustomField1Enabled", resourceCulture);
            }
        }
        
        internal static string EditDocument_CeProductCustomField1Enabled_CheckedChanged_error {
            get {
                return ResourceManager.GetString("EditDocument_CeProductCustomField1Enabled_CheckedChanged_error", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceProductCustomField2Enabled {
            get {
                return ResourceManager.GetString("EditDocument_ceProductCustomField2Enabled", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceProductCustomField3Enabled {
            get {
                return ResourceManager.GetString("EditDocument_ceProductCustomField3Enabled", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceRoute {
            get {
                return ResourceManager.GetString("EditDocument_ceRoute", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSaopGetPdf {
            get {
                return ResourceManager.GetString("EditDocument_ceSaopGetPdf", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSaopShipping {
            get {
                return ResourceManager.GetString("EditDocument_ceSaopShipping", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSerialNumberIsOptional {
            get {
                return ResourceManager.GetString("EditDocument_ceSerialNumberIsOptional", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSetNumberOfPackages {
            get {
                return ResourceManager.GetString("EditDocument_ceSetNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer {
            get {
                return ResourceManager.GetString("EditDocument_ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceSetPositionNoteIfSerialOrDateNotAsExpected {
            get {
                return ResourceManager.GetString("EditDocument_ceSetPositionNoteIfSerialOrDateNotAsExpected", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceShowRoutePlanSearch {
            get {
                return ResourceManager.GetString("EditDocument_ceShowRoutePlanSearch", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceStatus {
            get {
                return ResourceManager.GetString("EditDocument_ceStatus", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceTechnicalDescriptionWarning {
            get {
                return ResourceManager.GetString("EditDocument_ceTechnicalDescriptionWarning", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceTruck {
            get {
                return ResourceManager.GetString("EditDocument_ceTruck", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceUseConfirmedColumn {
            get {
                return ResourceManager.GetString("EditDocument_ceUseConfirmedColumn", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWeightWarning {
            get {
                return ResourceManager.GetString("EditDocument_ceWeightWarning", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWmsGetPdf {
            get {
                return ResourceManager.GetString("EditDocument_ceWmsGetPdf", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWmsHead {
            get {
                return ResourceManager.GetString("EditDocument_ceWmsHead", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWmsOrder {
            get {
                return ResourceManager.GetString("EditDocument_ceWmsOrder", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWorkOrder {
            get {
                return ResourceManager.GetString("EditDocument_ceWorkOrder", resourceCulture);
            }
        }
        
        internal static string EditDocument_ceWriteToDocumentNote {
            get {
                return ResourceManager.GetString("EditDocument_ceWriteToDocumentNote", resourceCulture);
            }
        }
        
        internal static string EditDocument_CreateNewWmsDocumentAsync_Failed {
            get {
                return ResourceManager.GetString("EditDocument_CreateNewWmsDocumentAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditDocument_creation_new_wms_document_not_successful {
            get {
                return ResourceManager.GetString("EditDocument_creation_new_wms_document_not_successful", resourceCulture);
            }
        }
        
        internal static string EditDocument_creation_new_wms_document_successful {
            get {
                return ResourceManager.GetString("EditDocument_creation_new_wms_document_successful", resourceCulture);
            }
        }
        
        internal static string EditDocument_DEFAULT_DESTINATION_WH {
            get {
                return ResourceManager.GetString("EditDocument_DEFAULT_DESTINATION_WH", resourceCulture);
            }
        }
        
        internal static string EditDocument_DEFAULT_SOURCE_WH {
            get {
                return ResourceManager.GetString("EditDocument_DEFAULT_SOURCE_WH", resourceCulture);
            }
        }
        
        internal static string EditDocument_delete_wms_document_not_successful {
            get {
                return ResourceManager.GetString("EditDocument_delete_wms_document_not_successful", resourceCulture);
            }
        }
        
        internal static string EditDocument_delete_wms_document_successful {
            get {
                return ResourceManager.GetString("EditDocument_delete_wms_document_successful", resourceCulture);
            }
        }
    }
}
