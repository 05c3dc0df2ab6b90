namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string DocumentExportError_MESSAGE_ORIGINAL {
            get {
                return ResourceManager.GetString("DocumentExportError_MESSAGE_ORIGINAL", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_MODIFY_DATETIME {
            get {
                return ResourceManager.GetString("DocumentExportError_MODIFY_DATETIME", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_noDocumentSelected {
            get {
                return ResourceManager.GetString("DocumentExportError_noDocumentSelected", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_notExportedDocuments {
            get {
                return ResourceManager.GetString("DocumentExportError_notExportedDocuments", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_PICKINGHEAD_ERP_HEAD {
            get {
                return ResourceManager.GetString("DocumentExportError_PICKINGHEAD_ERP_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_PICKINGHEAD_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("DocumentExportError_PICKINGHEAD_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_PICKINGHEAD_NOTE {
            get {
                return ResourceManager.GetString("DocumentExportError_PICKINGHEAD_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_PopUpMenu_ChangeCustomer {
            get {
                return ResourceManager.GetString("DocumentExportError_PopUpMenu_ChangeCustomer", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_PopUpMenu_ReturnToActive {
            get {
                return ResourceManager.GetString("DocumentExportError_PopUpMenu_ReturnToActive", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_1 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_15 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_15", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_2 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_3 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_3", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_4 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_4", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_5 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_5", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_6 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_6", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_6_or_7 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_6_or_7", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_7_part_1 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_7_part_1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_7_part_2 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_7_part_2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_8_part_1 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_8_part_1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_8_part_2 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_8_part_2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_9_part_1 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_9_part_1", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_9_part_2 {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_9_part_2", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_RESOLVE_HINT_MESSAGE {
            get {
                return ResourceManager.GetString("DocumentExportError_RESOLVE_HINT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_resolve_hint_server_is_busy {
            get {
                return ResourceManager.GetString("DocumentExportError_resolve_hint_server_is_busy", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_returnToActive_success {
            get {
                return ResourceManager.GetString("DocumentExportError_returnToActive_success", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_returnToActiveError {
            get {
                return ResourceManager.GetString("DocumentExportError_returnToActiveError", resourceCulture);
            }
        }
        
        internal static string DocumentExportError_WORKER_FULL_NAME {
            get {
                return ResourceManager.GetString("DocumentExportError_WORKER_FULL_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentExportErrorMessage_HINT {
            get {
                return ResourceManager.GetString("DocumentExportErrorMessage_HINT", resourceCulture);
            }
        }
        
        internal static string DocumentForms_rgBarcodeSymbology_Code128 {
            get {
                return ResourceManager.GetString("DocumentForms_rgBarcodeSymbology_Code128", resourceCulture);
            }
        }
        
        internal static string DocumentForms_rgBarcodeSymbology_GS1 {
            get {
                return ResourceManager.GetString("DocumentForms_rgBarcodeSymbology_GS1", resourceCulture);
            }
        }
        
        internal static string DocumentForms_rgBarcodeSymbology_ProductCode {
            get {
                return ResourceManager.GetString("DocumentForms_rgBarcodeSymbology_ProductCode", resourceCulture);
            }
        }
        
        internal static string DocumentForms_rgBarcodeSymbology_SerialCode {
            get {
                return ResourceManager.GetString("DocumentForms_rgBarcodeSymbology_SerialCode", resourceCulture);
            }
        }
        
        internal static string DocumentHead_CLOSEDT {
            get {
                return ResourceManager.GetString("DocumentHead_CLOSEDT", resourceCulture);
            }
        }
        
        internal static string DocumentHead_CLOSEWORKERNAME {
            get {
                return ResourceManager.GetString("DocumentHead_CLOSEWORKERNAME", resourceCulture);
            }
        }
        
        internal static string DocumentHead_COURIER_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("DocumentHead_COURIER_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        internal static string DocumentHead_CUSTOMER_DEPARTMENT {
            get {
                return ResourceManager.GetString("DocumentHead_CUSTOMER_DEPARTMENT", resourceCulture);
            }
        }
        
        internal static string DocumentHead_CUSTOMER_PAYER {
            get {
                return ResourceManager.GetString("DocumentHead_CUSTOMER_PAYER", resourceCulture);
            }
        }
        
        internal static string DocumentHead_CUSTOMER_RECEIVER {
            get {
                return ResourceManager.GetString("DocumentHead_CUSTOMER_RECEIVER", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DELIVERY_CARRIER_ERROR {
            get {
                return ResourceManager.GetString("DocumentHead_DELIVERY_CARRIER_ERROR", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("DocumentHead_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DELIVERY_METHOD_ID {
            get {
                return ResourceManager.GetString("DocumentHead_DELIVERY_METHOD_ID", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DOCUMENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("DocumentHead_DOCUMENT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DOCUMENT_ERP_SETTING_ID {
            get {
                return ResourceManager.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DOCUMENT_HEAD_ID {
            get {
                return ResourceManager.GetString("DocumentHead_DOCUMENT_HEAD_ID", resourceCulture);
            }
        }
        
        internal static string DocumentHead_DOCUMENT_TYPE_ID {
            get {
                return ResourceManager.GetString("DocumentHead_DOCUMENT_TYPE_ID", resourceCulture);
            }
        }
        
        internal static string DocumentHead_ERP_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("DocumentHead_ERP_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string DocumentHead_INSERTDT {
            get {
                return ResourceManager.GetString("DocumentHead_INSERTDT", resourceCulture);
            }
        }
        
        internal static string DocumentHead_INSERTWORKERNAME {
            get {
                return ResourceManager.GetString("DocumentHead_INSERTWORKERNAME", resourceCulture);
            }
        }
        
        internal static string DocumentHead_LOCATION_FROM {
            get {
                return ResourceManager.GetString("DocumentHead_LOCATION_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentHead_LOCATION_TO {
            get {
                return ResourceManager.GetString("DocumentHead_LOCATION_TO", resourceCulture);
            }
        }
        
        internal static string DocumentHead_MARKED_EXPORTED {
            get {
                return ResourceManager.GetString("DocumentHead_MARKED_EXPORTED", resourceCulture);
            }
        }
        
        internal static string DocumentHead_MARKED_EXPORTED_DATE {
            get {
                return ResourceManager.GetString("DocumentHead_MARKED_EXPORTED_DATE", resourceCulture);
            }
        }
        
        internal static string DocumentHead_NUMBER_OF_PACKAGES {
            get {
                return ResourceManager.GetString("DocumentHead_NUMBER_OF_PACKAGES", resourceCulture);
            }
        }
        
        internal static string DocumentHead_POSITIONSWORKERNAME {
            get {
                return ResourceManager.GetString("DocumentHead_POSITIONSWORKERNAME", resourceCulture);
            }
        }
        
        internal static string DocumentHead_STATUS {
            get {
                return ResourceManager.GetString("DocumentHead_STATUS", resourceCulture);
            }
        }
        
        internal static string DocumentHead_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("DocumentHead_WMS_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string DocumentListAddItem_ReplaceProduct {
            get {
                return ResourceManager.GetString("DocumentListAddItem_ReplaceProduct", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ALLOW_PARTIAL {
            get {
                return ResourceManager.GetString("DocumentPosition_ALLOW_PARTIAL", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_CONFIRMED {
            get {
                return ResourceManager.GetString("DocumentPosition_CONFIRMED", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_DOCUMENT_POSITION_DETAIL_ID {
            get {
                return ResourceManager.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ERP_HEAD_LINK {
            get {
                return ResourceManager.GetString("DocumentPosition_ERP_HEAD_LINK", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("DocumentPosition_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ID_DOCUMENT_POSITION {
            get {
                return ResourceManager.GetString("DocumentPosition_ID_DOCUMENT_POSITION", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ID_PICKING_POSITION {
            get {
                return ResourceManager.GetString("DocumentPosition_ID_PICKING_POSITION", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_ORDERED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_POSITION_ID {
            get {
                return ResourceManager.GetString("DocumentPosition_POSITION_ID", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_POSITION_NOTE {
            get {
                return ResourceManager.GetString("DocumentPosition_POSITION_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PROCESSED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_PROCESSED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_BARCODE_BARCODE {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_DESCRIPTION {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_PRODUCT_BARCODE_BARCODE {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_PRODUCT_BARCODE_BARCODE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_PRODUCTNAME {
            get {
                return ResourceManager.GetString("DocumentPosition_PRODUCTNAME", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_SERIAL {
            get {
                return ResourceManager.GetString("DocumentPosition_SERIAL", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("DocumentPosition_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_SERIAL_LOT {
            get {
                return ResourceManager.GetString("DocumentPosition_SERIAL_LOT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_SUM_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPosition_SUM_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPosition_WMS_HEAD_LINK {
            get {
                return ResourceManager.GetString("DocumentPosition_WMS_HEAD_LINK", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_IS_SAMPLE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_IS_SAMPLE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_LAST_CHANGE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_LAST_CHANGE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_LOT_DATE_NOTE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_LOT_DATE_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_LOT_NOTE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_LOT_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_PRODUCTION_LINE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_PRODUCTION_LINE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_SERIAL {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_SERIAL", resourceCulture);
            }
        }
        
        internal static string DocumentPositionDetail_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("DocumentPositionDetail_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_DOCUMENT_POSITION_DETAIL_ID {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_DOCUMENT_POSITION_DETAIL_ID", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ERP_POSITION_NUMBER {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ERP_POSITION_NUMBER", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ID_DOCUMENT_POSITION {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ID_DOCUMENT_POSITION", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ID_PICKING_HEAD {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ID_PICKING_HEAD", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ID_PICKING_POSITION {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ID_PICKING_POSITION", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_IMPORT_CODE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_IMPORT_CODE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_NOTE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_ORDERED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_POSITION_ID {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_POSITION_ID", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_PROCESSED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_PROCESSED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_SERIAL {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_SERIAL", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_SERIAL_LOT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_SERIAL_LOT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_STOCK_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_STOCK_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_STOCK_TO {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_STOCK_TO", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_SUM_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_SUM_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel1_WORKER {
            get {
                return ResourceManager.GetString("DocumentPositionLevel1_WORKER", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_AVAILABLE_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_CODE_LOCATION_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_CODE_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_DOCUMENT_POSITION_DETAIL_ID {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_DOCUMENT_POSITION_DETAIL_ID", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_ID_DOCUMENT_POSITION {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_ID_DOCUMENT_POSITION", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_ID_LOCATION_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_ID_LOCATION_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_ID_PICKING_POSITION_DETAIL {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_ID_PICKING_POSITION_DETAIL", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_ID_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_LOT_DATE_NOTE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_LOT_DATE_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_LOT_NOTE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_LOT_NOTE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_NAME_LOCATION_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_NAME_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_ORDERED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_PROCESSED_AMOUNT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_SERIAL {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_SERIAL", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_SERIAL_LOT {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_SERIAL_LOT", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_STOCK_FROM {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_STOCK_FROM", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_STOCK_TO {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_STOCK_TO", resourceCulture);
            }
        }
        
        internal static string DocumentPositionLevel2_WORKER {
            get {
                return ResourceManager.GetString("DocumentPositionLevel2_WORKER", resourceCulture);
            }
        }
        
        internal static string DocumentReversal_confirmation_message {
            get {
                return ResourceManager.GetString("DocumentReversal_confirmation_message", resourceCulture);
            }
        }
        
        internal static string DocumentReversal_success_message {
            get {
                return ResourceManager.GetString("DocumentReversal_success_message", resourceCulture);
            }
        }
        
        internal static string Documents_ADD_AMOUNT_IN_GS1_WHEN_SCANNED {
            get {
                return ResourceManager.GetString("Documents_ADD_AMOUNT_IN_GS1_WHEN_SCANNED", resourceCulture);
            }
        }
        
        internal static string Documents_ADD_AMOUNT_IN_PACKING_WHEN_SCANNED {
            get {
                return ResourceManager.GetString("Documents_ADD_AMOUNT_IN_PACKING_WHEN_SCANNED", resourceCulture);
            }
        }
        
        internal static string Documents_ADD_ONE_PIECE_WHEN_SCANNED {
            get {
                return ResourceManager.GetString("Documents_ADD_ONE_PIECE_WHEN_SCANNED", resourceCulture);
            }
        }
        
        internal static string Documents_ADD_PACK_AMOUNT_ON_POSITION {
            get {
                return ResourceManager.GetString("Documents_ADD_PACK_AMOUNT_ON_POSITION", resourceCulture);
            }
        }
        
        internal static string Documents_ALLOW_CONNECTING_MULTIPLE_DOCUMENTS {
            get {
                return ResourceManager.GetString("Documents_ALLOW_CONNECTING_MULTIPLE_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string Documents_ALLOW_ISSUE_LOT_NOT_ON_STOCK {
            get {
                return ResourceManager.GetString("Documents_ALLOW_ISSUE_LOT_NOT_ON_STOCK", resourceCulture);
            }
        }
        
        internal static string Documents_ALLOW_NEGATIVE_AMOUNT_ON_POSITION {
            get {
                return ResourceManager.GetString("Documents_ALLOW_NEGATIVE_AMOUNT_ON_POSITION", resourceCulture);
            }
        }
        
        internal static string Documents_AUTOMATIC_PRODUCT_CONFIRM {
            get {
                return ResourceManager.GetString("Documents_AUTOMATIC_PRODUCT_CONFIRM", resourceCulture);
            }
        }
        
        internal static string Documents_BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED {
            get {
                return ResourceManager.GetString("Documents_BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED", resourceCulture);
            }
        }
        
        internal static string Documents_BLOCK_EXPORT {
            get {
                return ResourceManager.GetString("Documents_BLOCK_EXPORT", resourceCulture);
            }
        }
        
        internal static string Documents_btnExportView {
            get {
                return ResourceManager.GetString("Documents_btnExportView", resourceCulture);
            }
        }
        
        internal static string Documents_btnFilterClear {
            get {
                return ResourceManager.GetString("Documents_btnFilterClear", resourceCulture);
            }
        }
        
        internal static string Documents_btnFilterDocuments {
            get {
                return ResourceManager.GetString("Documents_btnFilterDocuments", resourceCulture);
            }
        }
        
        internal static string Documents_btnNewDocument {
            get {
                return ResourceManager.GetString("Documents_btnNewDocument", resourceCulture);
            }
        }
        
        internal static string Documents_CLOSE_ERP_DOCUMENT_ON_EXPORT {
            get {
                return ResourceManager.GetString("Documents_CLOSE_ERP_DOCUMENT_ON_EXPORT", resourceCulture);
            }
        }
        
        internal static string Documents_CONVERT_RECEIVE_TO_SALE_ON_EXPORT {
            get {
                return ResourceManager.GetString("Documents_CONVERT_RECEIVE_TO_SALE_ON_EXPORT", resourceCulture);
            }
        }
        
        internal static string Documents_CUSTOM_FIELD_1_NAME {
            get {
                return ResourceManager.GetString("Documents_CUSTOM_FIELD_1_NAME", resourceCulture);
            }
        }
        
        internal static string Documents_CUSTOM_FIELD_2_NAME {
            get {
                return ResourceManager.GetString("Documents_CUSTOM_FIELD_2_NAME", resourceCulture);
            }
        }
        
        internal static string Documents_DEFAULT_ORDER_CONFIRM_STATUS {
            get {
                return ResourceManager.GetString("Documents_DEFAULT_ORDER_CONFIRM_STATUS", resourceCulture);
            }
        }
        
        internal static string Documents_DEPARTMENT_REQUIRED {
            get {
                return ResourceManager.GetString("Documents_DEPARTMENT_REQUIRED", resourceCulture);
            }
        }
    }
}
