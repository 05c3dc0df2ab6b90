namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string PermissionType_PICKING_POSITION_CHANGE_CONFIRMED_STATUS {
            get {
                return ResourceManager.GetString("PermissionType_PICKING_POSITION_CHANGE_CONFIRMED_STATUS", resourceCulture);
            }
        }
        
        internal static string PermissionType_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("PermissionType_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PermissionType_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES {
            get {
                return ResourceManager.GetString("PermissionType_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES", resourceCulture);
            }
        }
        
        internal static string PermissionType_UNLOCK_ORDER_IN_ERP {
            get {
                return ResourceManager.GetString("PermissionType_UNLOCK_ORDER_IN_ERP", resourceCulture);
            }
        }
        
        internal static string Picking_AddToRoutePlan {
            get {
                return ResourceManager.GetString("Picking_AddToRoutePlan", resourceCulture);
            }
        }
        
        internal static string Picking_btnCalculateStockDelegation {
            get {
                return ResourceManager.GetString("Picking_btnCalculateStockDelegation", resourceCulture);
            }
        }
        
        internal static string Picking_btnCalculateStockDelegation_Click {
            get {
                return ResourceManager.GetString("Picking_btnCalculateStockDelegation_Click", resourceCulture);
            }
        }
        
        internal static string Picking_btnClear {
            get {
                return ResourceManager.GetString("Picking_btnClear", resourceCulture);
            }
        }
        
        internal static string Picking_btnConfirmStockDelegation {
            get {
                return ResourceManager.GetString("Picking_btnConfirmStockDelegation", resourceCulture);
            }
        }
        
        internal static string Picking_btnDocumentBottom {
            get {
                return ResourceManager.GetString("Picking_btnDocumentBottom", resourceCulture);
            }
        }
        
        internal static string Picking_btnDocumentDown {
            get {
                return ResourceManager.GetString("Picking_btnDocumentDown", resourceCulture);
            }
        }
        
        internal static string Picking_btnDocumentTop {
            get {
                return ResourceManager.GetString("Picking_btnDocumentTop", resourceCulture);
            }
        }
        
        internal static string Picking_btnDocumentUp {
            get {
                return ResourceManager.GetString("Picking_btnDocumentUp", resourceCulture);
            }
        }
        
        internal static string Picking_btnExport {
            get {
                return ResourceManager.GetString("Picking_btnExport", resourceCulture);
            }
        }
        
        internal static string Picking_btnFilter {
            get {
                return ResourceManager.GetString("Picking_btnFilter", resourceCulture);
            }
        }
        
        internal static string Picking_btnResetToUnconfirmed {
            get {
                return ResourceManager.GetString("Picking_btnResetToUnconfirmed", resourceCulture);
            }
        }
        
        internal static string Picking_btnSaveSortOrder {
            get {
                return ResourceManager.GetString("Picking_btnSaveSortOrder", resourceCulture);
            }
        }
        
        internal static string Picking_cancelDocument {
            get {
                return ResourceManager.GetString("Picking_cancelDocument", resourceCulture);
            }
        }
        
        internal static string Picking_cancelDocumentQuestion {
            get {
                return ResourceManager.GetString("Picking_cancelDocumentQuestion", resourceCulture);
            }
        }
        
        internal static string Picking_ceReturnUnconfirmed {
            get {
                return ResourceManager.GetString("Picking_ceReturnUnconfirmed", resourceCulture);
            }
        }
        
        internal static string Picking_changeNote {
            get {
                return ResourceManager.GetString("Picking_changeNote", resourceCulture);
            }
        }
        
        internal static string Picking_changeSortOrderErrorMsg1 {
            get {
                return ResourceManager.GetString("Picking_changeSortOrderErrorMsg1", resourceCulture);
            }
        }
        
        internal static string Picking_changeSortOrderErrorMsg2 {
            get {
                return ResourceManager.GetString("Picking_changeSortOrderErrorMsg2", resourceCulture);
            }
        }
        
        internal static string Picking_CREATION_DATE {
            get {
                return ResourceManager.GetString("Picking_CREATION_DATE", resourceCulture);
            }
        }
        
        internal static string Picking_ERP_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("Picking_ERP_DOCUMENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string Picking_FormTitle {
            get {
                return ResourceManager.GetString("Picking_FormTitle", resourceCulture);
            }
        }
        
        internal static string Picking_gcStockDelegation {
            get {
                return ResourceManager.GetString("Picking_gcStockDelegation", resourceCulture);
            }
        }
        
        internal static string Picking_gcStockDelegation_CustomHeaderButton {
            get {
                return ResourceManager.GetString("Picking_gcStockDelegation_CustomHeaderButton", resourceCulture);
            }
        }
        
        internal static string Picking_gcStockDelegation_Unchecked {
            get {
                return ResourceManager.GetString("Picking_gcStockDelegation_Unchecked", resourceCulture);
            }
        }
        
        internal static string Picking_groupFilterPickingArticles {
            get {
                return ResourceManager.GetString("Picking_groupFilterPickingArticles", resourceCulture);
            }
        }
        
        internal static string Picking_groupFilterPickingDocuments {
            get {
                return ResourceManager.GetString("Picking_groupFilterPickingDocuments", resourceCulture);
            }
        }
        
        internal static string Picking_HeadConfirmChangedNotAllowed {
            get {
                return ResourceManager.GetString("Picking_HeadConfirmChangedNotAllowed", resourceCulture);
            }
        }
        
        internal static string Picking_HeadConfirmChangedQuestion {
            get {
                return ResourceManager.GetString("Picking_HeadConfirmChangedQuestion", resourceCulture);
            }
        }
        
        internal static string Picking_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("Picking_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string Picking_LAST_CHANGE_DATE {
            get {
                return ResourceManager.GetString("Picking_LAST_CHANGE_DATE", resourceCulture);
            }
        }
        
        internal static string Picking_lblAnalyticsFilter {
            get {
                return ResourceManager.GetString("Picking_lblAnalyticsFilter", resourceCulture);
            }
        }
        
        internal static string Picking_lblCustomerFilter {
            get {
                return ResourceManager.GetString("Picking_lblCustomerFilter", resourceCulture);
            }
        }
        
        internal static string Picking_lblDelegationDepartment {
            get {
                return ResourceManager.GetString("Picking_lblDelegationDepartment", resourceCulture);
            }
        }
        
        internal static string Picking_lblDelegationDocument {
            get {
                return ResourceManager.GetString("Picking_lblDelegationDocument", resourceCulture);
            }
        }
        
        internal static string Picking_lblDelegationWarehouse {
            get {
                return ResourceManager.GetString("Picking_lblDelegationWarehouse", resourceCulture);
            }
        }
        
        internal static string Picking_lblDocumentType {
            get {
                return ResourceManager.GetString("Picking_lblDocumentType", resourceCulture);
            }
        }
        
        internal static string Picking_lblErpHead {
            get {
                return ResourceManager.GetString("Picking_lblErpHead", resourceCulture);
            }
        }
        
        internal static string Picking_lblInsertDtFrom {
            get {
                return ResourceManager.GetString("Picking_lblInsertDtFrom", resourceCulture);
            }
        }
        
        internal static string Picking_lblOrderType {
            get {
                return ResourceManager.GetString("Picking_lblOrderType", resourceCulture);
            }
        }
        
        internal static string Picking_lblStatus {
            get {
                return ResourceManager.GetString("Picking_lblStatus", resourceCulture);
            }
        }
        
        internal static string Picking_lblWarehouseFilter {
            get {
                return ResourceManager.GetString("Picking_lblWarehouseFilter", resourceCulture);
            }
        }
        
        internal static string Picking_markDocumentAsClosed {
            get {
                return ResourceManager.GetString("Picking_markDocumentAsClosed", resourceCulture);
            }
        }
        
        internal static string Picking_markDocumentAsClosedQuestion {
            get {
                return ResourceManager.GetString("Picking_markDocumentAsClosedQuestion", resourceCulture);
            }
        }
        
        internal static string Picking_NOTE {
            get {
                return ResourceManager.GetString("Picking_NOTE", resourceCulture);
            }
        }
        
        internal static string Picking_PrintDocuments {
            get {
                return ResourceManager.GetString("Picking_PrintDocuments", resourceCulture);
            }
        }
        
        internal static string Picking_PrintDocumentsQuestion {
            get {
                return ResourceManager.GetString("Picking_PrintDocumentsQuestion", resourceCulture);
            }
        }
        
        internal static string Picking_printHistory {
            get {
                return ResourceManager.GetString("Picking_printHistory", resourceCulture);
            }
        }
        
        internal static string Picking_PrintProducts {
            get {
                return ResourceManager.GetString("Picking_PrintProducts", resourceCulture);
            }
        }
        
        internal static string Picking_PrintSuccessful {
            get {
                return ResourceManager.GetString("Picking_PrintSuccessful", resourceCulture);
            }
        }
        
        internal static string Picking_ProcessOrder {
            get {
                return ResourceManager.GetString("Picking_ProcessOrder", resourceCulture);
            }
        }
        
        internal static string Picking_RemoveFromRoutePlan {
            get {
                return ResourceManager.GetString("Picking_RemoveFromRoutePlan", resourceCulture);
            }
        }
        
        internal static string Picking_ReportTemplate {
            get {
                return ResourceManager.GetString("Picking_ReportTemplate", resourceCulture);
            }
        }
        
        internal static string Picking_WMS_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("Picking_WMS_DOCUMENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string Picking_WORKER_ERP_ID {
            get {
                return ResourceManager.GetString("Picking_WORKER_ERP_ID", resourceCulture);
            }
        }
        
        internal static string Picking_WORKER_FULL_NAME {
            get {
                return ResourceManager.GetString("Picking_WORKER_FULL_NAME", resourceCulture);
            }
        }
        
        internal static string Picking_WORKER_GROUP_ID {
            get {
                return ResourceManager.GetString("Picking_WORKER_GROUP_ID", resourceCulture);
            }
        }
        
        internal static string Picking_WORKER_GROUP_NAME {
            get {
                return ResourceManager.GetString("Picking_WORKER_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string Picking_WORKER_ID {
            get {
                return ResourceManager.GetString("Picking_WORKER_ID", resourceCulture);
            }
        }
        
        internal static string Picking_workerDelegation {
            get {
                return ResourceManager.GetString("Picking_workerDelegation", resourceCulture);
            }
        }
        
        internal static string PickingPosition_ERP_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("PickingPosition_ERP_DOCUMENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string PickingPosition_ERP_POSITION_NUMBER {
            get {
                return ResourceManager.GetString("PickingPosition_ERP_POSITION_NUMBER", resourceCulture);
            }
        }
        
        internal static string PickingPosition_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("PickingPosition_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PickingPosition_ID_PICKING_HEAD {
            get {
                return ResourceManager.GetString("PickingPosition_ID_PICKING_HEAD", resourceCulture);
            }
        }
        
        internal static string PickingPosition_ID_PICKING_POSITION {
            get {
                return ResourceManager.GetString("PickingPosition_ID_PICKING_POSITION", resourceCulture);
            }
        }
        
        internal static string PickingPosition_IMPORT_CODE {
            get {
                return ResourceManager.GetString("PickingPosition_IMPORT_CODE", resourceCulture);
            }
        }
        
        internal static string PickingPosition_PRODUCT {
            get {
                return ResourceManager.GetString("PickingPosition_PRODUCT", resourceCulture);
            }
        }
        
        internal static string PickingPosition_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("PickingPosition_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string PickingPosition_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("PickingPosition_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string PickingPositionDetail_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("PickingPositionDetail_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PickingPositionDetail_ID_PICKING_POSITION {
            get {
                return ResourceManager.GetString("PickingPositionDetail_ID_PICKING_POSITION", resourceCulture);
            }
        }
        
        internal static string PickingPositionDetail_ID_PICKING_POSITION_DETAIL {
            get {
                return ResourceManager.GetString("PickingPositionDetail_ID_PICKING_POSITION_DETAIL", resourceCulture);
            }
        }
        
        internal static string PickingPositionDetail_SERIAL {
            get {
                return ResourceManager.GetString("PickingPositionDetail_SERIAL", resourceCulture);
            }
        }
        
        internal static string PickingPositionDetail_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("PickingPositionDetail_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string PickingRelationName_DOCUMENT_PICKING_LINK {
            get {
                return ResourceManager.GetString("PickingRelationName_DOCUMENT_PICKING_LINK", resourceCulture);
            }
        }
        
        internal static string PickingRelationName_DOCUMENT_POSITION_LIST {
            get {
                return ResourceManager.GetString("PickingRelationName_DOCUMENT_POSITION_LIST", resourceCulture);
            }
        }
        
        internal static string PickingRelationName_PICKING_POSITIONS {
            get {
                return ResourceManager.GetString("PickingRelationName_PICKING_POSITIONS", resourceCulture);
            }
        }
        
        internal static string PickingRelationName_WORKER_DELEGATION_LIST {
            get {
                return ResourceManager.GetString("PickingRelationName_WORKER_DELEGATION_LIST", resourceCulture);
            }
        }
        
        internal static string PositionDetail_RelationName {
            get {
                return ResourceManager.GetString("PositionDetail_RelationName", resourceCulture);
            }
        }
        
        internal static string Printers_btnExportView {
            get {
                return ResourceManager.GetString("Printers_btnExportView", resourceCulture);
            }
        }
        
        internal static string Printers_btnFilter {
            get {
                return ResourceManager.GetString("Printers_btnFilter", resourceCulture);
            }
        }
        
        internal static string Printers_btnFilterClear {
            get {
                return ResourceManager.GetString("Printers_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string Printers_btnNewPrinter {
            get {
                return ResourceManager.GetString("Printers_btnNewPrinter", resourceCulture);
            }
        }
        
        internal static string Printers_FormTitle {
            get {
                return ResourceManager.GetString("Printers_FormTitle", resourceCulture);
            }
        }
        
        internal static string PrinterTable_IS_DEFAULT {
            get {
                return ResourceManager.GetString("PrinterTable_IS_DEFAULT", resourceCulture);
            }
        }
        
        internal static string PrinterTable_NAME {
            get {
                return ResourceManager.GetString("PrinterTable_NAME", resourceCulture);
            }
        }
        
        internal static string PrinterTable_PRINTER_ID {
            get {
                return ResourceManager.GetString("PrinterTable_PRINTER_ID", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_btnExportView {
            get {
                return ResourceManager.GetString("PrintingHistory_btnExportView", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_btnFilter {
            get {
                return ResourceManager.GetString("PrintingHistory_btnFilter", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_btnFilterClear {
            get {
                return ResourceManager.GetString("PrintingHistory_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_FormTitle {
            get {
                return ResourceManager.GetString("PrintingHistory_FormTitle", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_groupFilterPrintingHistory {
            get {
                return ResourceManager.GetString("PrintingHistory_groupFilterPrintingHistory", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_lblDateCreated {
            get {
                return ResourceManager.GetString("PrintingHistory_lblDateCreated", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_lblDateTo {
            get {
                return ResourceManager.GetString("PrintingHistory_lblDateTo", resourceCulture);
            }
        }
        
        internal static string PrintingHistory_lblHeadNumber {
            get {
                return ResourceManager.GetString("PrintingHistory_lblHeadNumber", resourceCulture);
            }
        }
        
        internal static string PrintLabels_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("PrintLabels_AMOUNT_IN_PACK", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnConfirm {
            get {
                return ResourceManager.GetString("PrintLabels_btnConfirm", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountFromDocument {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountFromDocument", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountFromDocumentLabel {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountFromDocumentLabel", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountInPack1 {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountInPack1", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountInPack1Label {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountInPack1Label", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountInPack2 {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountInPack2", resourceCulture);
            }
        }
        
        internal static string PrintLabels_btnSetAmountInPack2Label {
            get {
                return ResourceManager.GetString("PrintLabels_btnSetAmountInPack2Label", resourceCulture);
            }
        }
        
        internal static string PrintLabels_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("PrintLabels_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_FormTitle {
            get {
                return ResourceManager.GetString("PrintLabels_FormTitle", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ID {
            get {
                return ResourceManager.GetString("PrintLabels_ID", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("PrintLabels_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ID_PICKING_HEAD {
            get {
                return ResourceManager.GetString("PrintLabels_ID_PICKING_HEAD", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ID_PRINTER {
            get {
                return ResourceManager.GetString("PrintLabels_ID_PRINTER", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ID_PRODUCT {
            get {
                return ResourceManager.GetString("PrintLabels_ID_PRODUCT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_IS_PRINTED {
            get {
                return ResourceManager.GetString("PrintLabels_IS_PRINTED", resourceCulture);
            }
        }
        
        internal static string PrintLabels_LABEL_AMOUNT {
            get {
                return ResourceManager.GetString("PrintLabels_LABEL_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_lblGS1 {
            get {
                return ResourceManager.GetString("PrintLabels_lblGS1", resourceCulture);
            }
        }
        
        internal static string PrintLabels_lblLabel {
            get {
                return ResourceManager.GetString("PrintLabels_lblLabel", resourceCulture);
            }
        }
        
        internal static string PrintLabels_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("PrintLabels_ORDERED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRINT {
            get {
                return ResourceManager.GetString("PrintLabels_PRINT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRODUCT {
            get {
                return ResourceManager.GetString("PrintLabels_PRODUCT", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRODUCT_BARCODE {
            get {
                return ResourceManager.GetString("PrintLabels_PRODUCT_BARCODE", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("PrintLabels_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("PrintLabels_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string PrintLabels_PRODUCT_SERIAL {
            get {
                return ResourceManager.GetString("PrintLabels_PRODUCT_SERIAL", resourceCulture);
            }
        }
        
        internal static string PrintLabels_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("PrintLabels_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_btnProcess {
            get {
                return ResourceManager.GetString("ProcessOrder_btnProcess", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_DESCRIPTION {
            get {
                return ResourceManager.GetString("ProcessOrder_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_DocumentMustBeChosen {
            get {
                return ResourceManager.GetString("ProcessOrder_DocumentMustBeChosen", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_FormTitle {
            get {
                return ResourceManager.GetString("ProcessOrder_FormTitle", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_ID_STATUS {
            get {
                return ResourceManager.GetString("ProcessOrder_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_lciCustomer {
            get {
                return ResourceManager.GetString("ProcessOrder_lciCustomer", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_lciDestinationWh {
            get {
                return ResourceManager.GetString("ProcessOrder_lciDestinationWh", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_lciFinalLocation {
            get {
                return ResourceManager.GetString("ProcessOrder_lciFinalLocation", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_lciProcessOrderAs {
            get {
                return ResourceManager.GetString("ProcessOrder_lciProcessOrderAs", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_lciSourceWh {
            get {
                return ResourceManager.GetString("ProcessOrder_lciSourceWh", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_onlyReceiveWorks {
            get {
                return ResourceManager.GetString("ProcessOrder_onlyReceiveWorks", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_SourceWarehouseMustBeChosen {
            get {
                return ResourceManager.GetString("ProcessOrder_SourceWarehouseMustBeChosen", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_success_message {
            get {
                return ResourceManager.GetString("ProcessOrder_success_message", resourceCulture);
            }
        }
        
        internal static string ProcessOrder_TITLE {
            get {
                return ResourceManager.GetString("ProcessOrder_TITLE", resourceCulture);
            }
        }
        
        internal static string Product_Active {
            get {
                return ResourceManager.GetString("Product_Active", resourceCulture);
            }
        }
        
        internal static string Product_InActive {
            get {
                return ResourceManager.GetString("Product_InActive", resourceCulture);
            }
        }
        
        internal static string Product_SUPPLIER_ERP_CODE {
            get {
                return ResourceManager.GetString("Product_SUPPLIER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string ProductType_All {
            get {
                return ResourceManager.GetString("ProductType_All", resourceCulture);
            }
        }
        
        internal static string ProductType_E {
            get {
                return ResourceManager.GetString("ProductType_E", resourceCulture);
            }
        }
        
        internal static string ProductType_K {
            get {
                return ResourceManager.GetString("ProductType_K", resourceCulture);
            }
        }
        
        internal static string ProductType_N {
            get {
                return ResourceManager.GetString("ProductType_N", resourceCulture);
            }
        }
        
        internal static string ProductType_O {
            get {
                return ResourceManager.GetString("ProductType_O", resourceCulture);
            }
        }
        
        internal static string ProductType_S {
            get {
                return ResourceManager.GetString("ProductType_S", resourceCulture);
            }
        }
        
        internal static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        internal static string Receive_ChangeAmount_Not_Decimal {
            get {
                return ResourceManager.GetString("Receive_ChangeAmount_Not_Decimal", resourceCulture);
            }
        }
        
        internal static string Receive_close_document_message {
            get {
                return ResourceManager.GetString("Receive_close_document_message", resourceCulture);
            }
        }
        
        internal static string Receive_document_not_active_change_not_allowed {
            get {
                return ResourceManager.GetString("Receive_document_not_active_change_not_allowed", resourceCulture);
            }
        }
        
        internal static string Receive_FormTitle {
            get {
                return ResourceManager.GetString("Receive_FormTitle", resourceCulture);
            }
        }
        
        internal static string Receive_groupControl1 {
            get {
                return ResourceManager.GetString("Receive_groupControl1", resourceCulture);
            }
        }
        
        internal static string Receive_groupControl2 {
            get {
                return ResourceManager.GetString("Receive_groupControl2", resourceCulture);
            }
        }
        
        internal static string Receive_groupControl3 {
            get {
                return ResourceManager.GetString("Receive_groupControl3", resourceCulture);
            }
        }
        
        internal static string Receive_groupControl4 {
            get {
                return ResourceManager.GetString("Receive_groupControl4", resourceCulture);
            }
        }
        
        internal static string Receive_groupControl5 {
            get {
                return ResourceManager.GetString("Receive_groupControl5", resourceCulture);
            }
        }
        
        internal static string Receive_grpPnlWarehouse {
            get {
                return ResourceManager.GetString("Receive_grpPnlWarehouse", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControl1 {
            get {
                return ResourceManager.GetString("Receive_layoutControl1", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControl2 {
            get {
                return ResourceManager.GetString("Receive_layoutControl2", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControl3 {
            get {
                return ResourceManager.GetString("Receive_layoutControl3", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControl4 {
            get {
                return ResourceManager.GetString("Receive_layoutControl4", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem10 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem10", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem11 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem11", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem12 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem12", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem14 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem14", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem15 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem15", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem16 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem16", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem17 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem17", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem2 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem2", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem22 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem22", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem23 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem23", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem24 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem24", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem25 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem25", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem26 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem26", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem27 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem27", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem3 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem3", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem4 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem4", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem5 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem5", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem6 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem6", resourceCulture);
            }
        }
        
        internal static string Receive_layoutControlItem9 {
            get {
                return ResourceManager.GetString("Receive_layoutControlItem9", resourceCulture);
            }
        }
        
        internal static string Receive_lciClosedBy {
            get {
                return ResourceManager.GetString("Receive_lciClosedBy", resourceCulture);
            }
        }
        
        internal static string Receive_lciClosedDt {
            get {
                return ResourceManager.GetString("Receive_lciClosedDt", resourceCulture);
            }
        }
        
        internal static string Receive_lciCreatedBy {
            get {
                return ResourceManager.GetString("Receive_lciCreatedBy", resourceCulture);
            }
        }
        
        internal static string Receive_lciCustomField1 {
            get {
                return ResourceManager.GetString("Receive_lciCustomField1", resourceCulture);
            }
        }
        
        internal static string Receive_lciCustomField2 {
            get {
                return ResourceManager.GetString("Receive_lciCustomField2", resourceCulture);
            }
        }
        
        internal static string Receive_lciCustomFieldDate1 {
            get {
                return ResourceManager.GetString("Receive_lciCustomFieldDate1", resourceCulture);
            }
        }
        
        internal static string Receive_lciCustomFieldDate2 {
            get {
                return ResourceManager.GetString("Receive_lciCustomFieldDate2", resourceCulture);
            }
        }
        
        internal static string Receive_lciDeliveryMethod {
            get {
                return ResourceManager.GetString("Receive_lciDeliveryMethod", resourceCulture);
            }
        }
        
        internal static string Receive_lciDocumentErpSetting {
            get {
                return ResourceManager.GetString("Receive_lciDocumentErpSetting", resourceCulture);
            }
        }
    }
}
