namespace WMS.Manager.Common.Languages {
    internal partial class Language {

        internal static string EditDocument_DeleteFromDocumentErpSettingFinalScreenSettingLink_ERROR {
            get {
                return ResourceManager.GetString("EditDocument_DeleteFromDocumentErpSettingFinalScreenSettingLink_ERROR", resourceCulture);
            }
        }
        
        internal static string EditDocument_DESCRIPTION {
            get {
                return ResourceManager.GetString("EditDocument_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string EditDocument_etDescription {
            get {
                return ResourceManager.GetString("EditDocument_etDescription", resourceCulture);
            }
        }
        
        internal static string EditDocument_etErpDocType {
            get {
                return ResourceManager.GetString("EditDocument_etErpDocType", resourceCulture);
            }
        }
        
        internal static string EditDocument_etLastErpNum {
            get {
                return ResourceManager.GetString("EditDocument_etLastErpNum", resourceCulture);
            }
        }
        
        internal static string EditDocument_etLastWmsNum {
            get {
                return ResourceManager.GetString("EditDocument_etLastWmsNum", resourceCulture);
            }
        }
        
        internal static string EditDocument_etTitle {
            get {
                return ResourceManager.GetString("EditDocument_etTitle", resourceCulture);
            }
        }
        
        internal static string EditDocument_etWmsMask {
            get {
                return ResourceManager.GetString("EditDocument_etWmsMask", resourceCulture);
            }
        }
        
        internal static string EditDocument_FormTitle {
            get {
                return ResourceManager.GetString("EditDocument_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcCustomViewProduct {
            get {
                return ResourceManager.GetString("EditDocument_gcCustomViewProduct", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcFilter {
            get {
                return ResourceManager.GetString("EditDocument_gcFilter", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcNotes {
            get {
                return ResourceManager.GetString("EditDocument_gcNotes", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcOther {
            get {
                return ResourceManager.GetString("EditDocument_gcOther", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcPrintFromSAOP {
            get {
                return ResourceManager.GetString("EditDocument_gcPrintFromSAOP", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcPrintPostLabels {
            get {
                return ResourceManager.GetString("EditDocument_gcPrintPostLabels", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcScanCode {
            get {
                return ResourceManager.GetString("EditDocument_gcScanCode", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcScannedCodeReflection {
            get {
                return ResourceManager.GetString("EditDocument_gcScannedCodeReflection", resourceCulture);
            }
        }
        
        internal static string EditDocument_gcWhenScannedAddAmount {
            get {
                return ResourceManager.GetString("EditDocument_gcWhenScannedAddAmount", resourceCulture);
            }
        }
        
        internal static string EditDocument_GetWarehousesAsync_Failed {
            get {
                return ResourceManager.GetString("EditDocument_GetWarehousesAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditDocument_GetWMSDocumentTypesAsync_Failed {
            get {
                return ResourceManager.GetString("EditDocument_GetWMSDocumentTypesAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditDocument_GROUP_NAME {
            get {
                return ResourceManager.GetString("EditDocument_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string EditDocument_groupExport {
            get {
                return ResourceManager.GetString("EditDocument_groupExport", resourceCulture);
            }
        }
        
        internal static string EditDocument_groupImport {
            get {
                return ResourceManager.GetString("EditDocument_groupImport", resourceCulture);
            }
        }
        
        internal static string EditDocument_InsertIntoDocumentErpSettingFinalScreenSettingLink_ERROR {
            get {
                return ResourceManager.GetString("EditDocument_InsertIntoDocumentErpSettingFinalScreenSettingLink_ERROR", resourceCulture);
            }
        }
        
        internal static string EditDocument_layoutControlItem4 {
            get {
                return ResourceManager.GetString("EditDocument_layoutControlItem4", resourceCulture);
            }
        }
        
        internal static string EditDocument_layoutControlItem9 {
            get {
                return ResourceManager.GetString("EditDocument_layoutControlItem9", resourceCulture);
            }
        }
        
        internal static string EditDocument_lblExportPositionOrder {
            get {
                return ResourceManager.GetString("EditDocument_lblExportPositionOrder", resourceCulture);
            }
        }
        
        internal static string EditDocument_lblNumberOfCopies {
            get {
                return ResourceManager.GetString("EditDocument_lblNumberOfCopies", resourceCulture);
            }
        }
        
        internal static string EditDocument_lblPrinter {
            get {
                return ResourceManager.GetString("EditDocument_lblPrinter", resourceCulture);
            }
        }
        
        internal static string EditDocument_lblReportTemplate {
            get {
                return ResourceManager.GetString("EditDocument_lblReportTemplate", resourceCulture);
            }
        }
        
        internal static string EditDocument_lblSetDocumentNoteIfPositionNoteForSerialOrDateExists {
            get {
                return ResourceManager.GetString("EditDocument_lblSetDocumentNoteIfPositionNoteForSerialOrDateExists", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcAllowSelectedLocationUsageTypes {
            get {
                return ResourceManager.GetString("EditDocument_lcAllowSelectedLocationUsageTypes", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciAddWarehouseReceipt {
            get {
                return ResourceManager.GetString("EditDocument_lciAddWarehouseReceipt", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciCheckExceededAmountsCargoList {
            get {
                return ResourceManager.GetString("EditDocument_lciCheckExceededAmountsCargoList", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciCustomField1Name {
            get {
                return ResourceManager.GetString("EditDocument_lciCustomField1Name", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciCustomField2Name {
            get {
                return ResourceManager.GetString("EditDocument_lciCustomField2Name", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciDocumentTypeForAddDocument {
            get {
                return ResourceManager.GetString("EditDocument_lciDocumentTypeForAddDocument", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciNextWarehouseMove {
            get {
                return ResourceManager.GetString("EditDocument_lciNextWarehouseMove", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciProductCustomField1 {
            get {
                return ResourceManager.GetString("EditDocument_lciProductCustomField1", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciProductCustomField2 {
            get {
                return ResourceManager.GetString("EditDocument_lciProductCustomField2", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciProductCustomField3 {
            get {
                return ResourceManager.GetString("EditDocument_lciProductCustomField3", resourceCulture);
            }
        }
        
        internal static string EditDocument_lciWMSTypes {
            get {
                return ResourceManager.GetString("EditDocument_lciWMSTypes", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcLimitAmountByPackages {
            get {
                return ResourceManager.GetString("EditDocument_lcLimitAmountByPackages", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcNavigateRouteType {
            get {
                return ResourceManager.GetString("EditDocument_lcNavigateRouteType", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcPrinterOnDocument {
            get {
                return ResourceManager.GetString("EditDocument_lcPrinterOnDocument", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcPrinterPriority {
            get {
                return ResourceManager.GetString("EditDocument_lcPrinterPriority", resourceCulture);
            }
        }
        
        internal static string EditDocument_lcSaopReportId {
            get {
                return ResourceManager.GetString("EditDocument_lcSaopReportId", resourceCulture);
            }
        }
        
        internal static string EditDocument_LOCATION {
            get {
                return ResourceManager.GetString("EditDocument_LOCATION", resourceCulture);
            }
        }
        
        internal static string EditDocument_LOCATION_CODE {
            get {
                return ResourceManager.GetString("EditDocument_LOCATION_CODE", resourceCulture);
            }
        }
        
        internal static string EditDocument_LOCATION_GROUP_ID {
            get {
                return ResourceManager.GetString("EditDocument_LOCATION_GROUP_ID", resourceCulture);
            }
        }
        
        internal static string EditDocument_LOCATION_GROUP_NAME {
            get {
                return ResourceManager.GetString("EditDocument_LOCATION_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string EditDocument_MoveUpTheOrderDocumentErpSettingFinalScreenSettingLink_ERROR {
            get {
                return ResourceManager.GetString("EditDocument_MoveUpTheOrderDocumentErpSettingFinalScreenSettingLink_ERROR", resourceCulture);
            }
        }
        
        internal static string EditDocument_must_select_erp_document_type {
            get {
                return ResourceManager.GetString("EditDocument_must_select_erp_document_type", resourceCulture);
            }
        }
        
        internal static string EditDocument_must_select_wms_document_type {
            get {
                return ResourceManager.GetString("EditDocument_must_select_wms_document_type", resourceCulture);
            }
        }
        
        internal static string EditDocument_OPTIONAL_DESTINATION_WH {
            get {
                return ResourceManager.GetString("EditDocument_OPTIONAL_DESTINATION_WH", resourceCulture);
            }
        }

        internal static string EditDocument_OPTIONAL_SOURCE_WH {
            get {
                return ResourceManager.GetString("EditDocument_OPTIONAL_SOURCE_WH", resourceCulture);
            }
        }

        internal static string EditDocument_pickingLink_differentDocument_notAllowed {
            get {
                return ResourceManager.GetString("EditDocument_pickingLink_differentDocument_notAllowed", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_Code {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_Code", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_ComparisonCode {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_ComparisonCode", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_DefaultEAN {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_DefaultEAN", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_Name {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_Name", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_ProductCategory1 {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_ProductCategory1", resourceCulture);
            }
        }
        
        internal static string EditDocument_ProductCustomView_ProductCategory2 {
            get {
                return ResourceManager.GetString("EditDocument_ProductCustomView_ProductCategory2", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgAddAmountInGs1OrPackingWhenScanned_GS1 {
            get {
                return ResourceManager.GetString("EditDocument_rgAddAmountInGs1OrPackingWhenScanned_GS1", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgAddAmountInGs1OrPackingWhenScanned_PACKING {
            get {
                return ResourceManager.GetString("EditDocument_rgAddAmountInGs1OrPackingWhenScanned_PACKING", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgPrinterPriority_printer_on_document {
            get {
                return ResourceManager.GetString("EditDocument_rgPrinterPriority_printer_on_document", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgPrinterPriority_printer_on_worker {
            get {
                return ResourceManager.GetString("EditDocument_rgPrinterPriority_printer_on_worker", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgScannedCodeReflection_Add1ScanIs1Piece {
            get {
                return ResourceManager.GetString("EditDocument_rgScannedCodeReflection_Add1ScanIs1Piece", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgScannedCodeReflection_FillTheQuantityWithTheExpectedQuantity {
            get {
                return ResourceManager.GetString("EditDocument_rgScannedCodeReflection_FillTheQuantityWithTheExpectedQuantity", resourceCulture);
            }
        }
        
        internal static string EditDocument_rgScannedCodeReflection_UseOnlyForItemIdentification {
            get {
                return ResourceManager.GetString("EditDocument_rgScannedCodeReflection_UseOnlyForItemIdentification", resourceCulture);
            }
        }
        
        internal static string EditDocument_save_not_successful {
            get {
                return ResourceManager.GetString("EditDocument_save_not_successful", resourceCulture);
            }
        }
        
        internal static string EditDocument_save_successful {
            get {
                return ResourceManager.GetString("EditDocument_save_successful", resourceCulture);
            }
        }
        
        internal static string EditDocument_selectAll {
            get {
                return ResourceManager.GetString("EditDocument_selectAll", resourceCulture);
            }
        }
        
        internal static string EditDocument_selectOutputLink {
            get {
                return ResourceManager.GetString("EditDocument_selectOutputLink", resourceCulture);
            }
        }
        
        internal static string EditDocument_signature_type_is_empty {
            get {
                return ResourceManager.GetString("EditDocument_signature_type_is_empty", resourceCulture);
            }
        }
        
        internal static string EditDocument_tabCargoList {
            get {
                return ResourceManager.GetString("EditDocument_tabCargoList", resourceCulture);
            }
        }

        internal static string EditDocument_tabCustomFields {
            get {
                return ResourceManager.GetString("EditDocument_tabCustomFields", resourceCulture);
            }
        }

        internal static string EditDocument_tabCustomView {
            get {
                return ResourceManager.GetString("EditDocument_tabCustomView", resourceCulture);
            }
        }

        internal static string EditDocument_tabFilter {
            get {
                return ResourceManager.GetString("EditDocument_tabFilter", resourceCulture);
            }
        }

        internal static string EditDocument_tabFinalScreenSetting {
            get {
                return ResourceManager.GetString("EditDocument_tabFinalScreenSetting", resourceCulture);
            }
        }

        internal static string EditDocument_tabGeneral {
            get {
                return ResourceManager.GetString("EditDocument_tabGeneral", resourceCulture);
            }
        }

        internal static string EditDocument_tabMiscellaneous {
            get {
                return ResourceManager.GetString("EditDocument_tabMiscellaneous", resourceCulture);
            }
        }

        internal static string EditDocument_tabOrderImportExport {
            get {
                return ResourceManager.GetString("EditDocument_tabOrderImportExport", resourceCulture);
            }
        }

        internal static string EditDocument_tabPicking {
            get {
                return ResourceManager.GetString("EditDocument_tabPicking", resourceCulture);
            }
        }

        internal static string EditDocument_tabPickingLink {
            get {
                return ResourceManager.GetString("EditDocument_tabPickingLink", resourceCulture);
            }
        }

        internal static string EditDocument_tabPrinting {
            get {
                return ResourceManager.GetString("EditDocument_tabPrinting", resourceCulture);
            }
        }
        
        internal static string EditDocument_tabReports {
            get {
                return ResourceManager.GetString("EditDocument_tabReports", resourceCulture);
            }
        }

        internal static string EditDocument_tabScanSettings {
            get {
                return ResourceManager.GetString("EditDocument_tabScanSettings", resourceCulture);
            }
        }

        internal static string EditDocument_tabWarehouseSettings {
            get {
                return ResourceManager.GetString("EditDocument_tabWarehouseSettings", resourceCulture);
            }
        }

        internal static string EditDocument_unselectAll {
            get {
                return ResourceManager.GetString("EditDocument_unselectAll", resourceCulture);
            }
        }
        
        internal static string EditDocument_UpdateDepartmentRequiredAsync_Failed {
            get {
                return ResourceManager.GetString("EditDocument_UpdateDepartmentRequiredAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditDocument_UpdateDocumentErpSettingFinalScreenSettingLink_ERROR {
            get {
                return ResourceManager.GetString("EditDocument_UpdateDocumentErpSettingFinalScreenSettingLink_ERROR", resourceCulture);
            }
        }
        
        internal static string EditDocument_UpdateWarehousesForDocumentAsync_Failed {
            get {
                return ResourceManager.GetString("EditDocument_UpdateWarehousesForDocumentAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_FormTitle {
            get {
                return ResourceManager.GetString("EditDocumentPosition_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_groupPositionDetail {
            get {
                return ResourceManager.GetString("EditDocumentPosition_groupPositionDetail", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_lciName {
            get {
                return ResourceManager.GetString("EditDocumentPosition_lciName", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_lciSerialCode {
            get {
                return ResourceManager.GetString("EditDocumentPosition_lciSerialCode", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_Must_Select_Product {
            get {
                return ResourceManager.GetString("EditDocumentPosition_Must_Select_Product", resourceCulture);
            }
        }
        
        internal static string EditDocumentPosition_RemoveDetails_Question {
            get {
                return ResourceManager.GetString("EditDocumentPosition_RemoveDetails_Question", resourceCulture);
            }
        }

        internal static string EditDocumentPosition_Update_Position_Failed {
            get {
                return ResourceManager.GetString("EditDocumentPosition_Update_Position_Failed", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_btnCancel {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_btnCancel", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_btnSave {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_btnSave", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_ceEnabled {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_ceEnabled", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_FormTitle {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_lcDocNumber {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_lcDocNumber", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_lciDelay {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_lciDelay", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_lciEmail {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_lciEmail", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_lciEvent {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_lciEvent", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_lcSubject {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_lcSubject", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_meEmail_toolTip {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_meEmail_toolTip", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_rgDocNumber_document {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_rgDocNumber_document", resourceCulture);
            }
        }
        
        internal static string EditEmailEventSetting_rgDocNumber_picking {
            get {
                return ResourceManager.GetString("EditEmailEventSetting_rgDocNumber_picking", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDays {
            get {
                return ResourceManager.GetString("EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDays", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDaysNow {
            get {
                return ResourceManager.GetString("EditGeneralSettings_btnDeleteCourierLabelsOlderThanNoDaysNow", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_btnSaveSettings {
            get {
                return ResourceManager.GetString("EditGeneralSettings_btnSaveSettings", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_btnUndoSettingsChanges {
            get {
                return ResourceManager.GetString("EditGeneralSettings_btnUndoSettingsChanges", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceAddInfoToRouteAfterClosing {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceAddInfoToRouteAfterClosing", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceAllowExportRejectedDocumentWithErpNumber {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceAllowExportRejectedDocumentWithErpNumber", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceAuthenticateUser {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceAuthenticateUser", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeKeuneAdria {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeKeuneAdria", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeKlaut {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeKlaut", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserBorerChemie {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserBorerChemie", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserCarloErba {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserCarloErba", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserDach {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserDach", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserGS1 {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserGS1", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserHIBC {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserHIBC", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserIntersterInternational {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserIntersterInternational", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserJohnsonJohnson {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserJohnsonJohnson", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserLiofilchem {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserLiofilchem", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserSiemens {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserSiemens", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeParserWmsOrderNumber {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeParserWmsOrderNumber", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeSettingUseGS1Standard {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeSettingUseGS1Standard", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeSettingUseSerialAsLot {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeSettingUseSerialAsLot", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceBarcodeSettingUseSSCCAsSerial {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceBarcodeSettingUseSSCCAsSerial", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceDontBlockOrderInErp {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceDontBlockOrderInErp", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceIssuePickingUseHardReservations {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceIssuePickingUseHardReservations", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceLogEnabled {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceLogEnabled", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_cePopup {
            get {
                return ResourceManager.GetString("EditGeneralSettings_cePopup", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_cePricerEnabled {
            get {
                return ResourceManager.GetString("EditGeneralSettings_cePricerEnabled", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_cePricerItemCode {
            get {
                return ResourceManager.GetString("EditGeneralSettings_cePricerItemCode", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_cePricerLocationCode {
            get {
                return ResourceManager.GetString("EditGeneralSettings_cePricerLocationCode", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceSendEmpty {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceSendEmpty", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceShowOnlyAssignedDocuments {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceShowOnlyAssignedDocuments", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_ceUseScaleForAmount {
            get {
                return ResourceManager.GetString("EditGeneralSettings_ceUseScaleForAmount", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_successful {
            get {
                return ResourceManager.GetString("EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_successful", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_unsuccessful {
            get {
                return ResourceManager.GetString("EditGeneralSettings_DeleteCourierLabelsOlderThanNoDaysNow_unsuccessful", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_FillDefaultDateStartComboBox_firstInMonth {
            get {
                return ResourceManager.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_firstInMonth", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_FillDefaultDateStartComboBox_firstInYear {
            get {
                return ResourceManager.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_firstInYear", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_FillDefaultDateStartComboBox_today {
            get {
                return ResourceManager.GetString("EditGeneralSettings_FillDefaultDateStartComboBox_today", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_FormTitle {
            get {
                return ResourceManager.GetString("EditGeneralSettings_FormTitle", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcAdditionalServices {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcAdditionalServices", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcBarcodeParserSettings {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcBarcodeParserSettings", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcConnectorApiSetting {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcConnectorApiSetting", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcErpConnectionSettings {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcErpConnectionSettings", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcLog {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcLog", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcOther {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcOther", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcPricerApiSetting {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcPricerApiSetting", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcSaopPrintReport {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcSaopPrintReport", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_gcTerminalSettings {
            get {
                return ResourceManager.GetString("EditGeneralSettings_gcTerminalSettings", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_GetGeneralSettingsAsync_Failed {
            get {
                return ResourceManager.GetString("EditGeneralSettings_GetGeneralSettingsAsync_Failed", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblBarcodeParserSettings {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblBarcodeParserSettings", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblClosedDocumentsStillVisibleMinutes {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblClosedDocumentsStillVisibleMinutes", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblCompanyName {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblCompanyName", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblDefaultDateStart {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblDefaultDateStart", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblDeleteCourierLabelsOlderThan {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblDeleteCourierLabelsOlderThan", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblDostavaDo10 {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblDostavaDo10", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblDostavaPo16 {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblDostavaPo16", resourceCulture);
            }
        }
        
        internal static string EditGeneralSettings_lblEmailReceiverAddress {
            get {
                return ResourceManager.GetString("EditGeneralSettings_lblEmailReceiverAddress", resourceCulture);
            }
        }
    }
}
