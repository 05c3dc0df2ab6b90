namespace WMS.Manager.Common.Languages {
    internal partial class Language {

        internal static string Column_MESSAGE {
            get {
                return ResourceManager.GetString("Column_MESSAGE", resourceCulture);
            }
        }

        internal static string Column_NAME {
            get {
                return ResourceManager.GetString("Column_NAME", resourceCulture);
            }
        }

        internal static string Column_NAME_LOCATION_FROM {
            get {
                return ResourceManager.GetString("Column_NAME_LOCATION_FROM", resourceCulture);
            }
        }

        internal static string Column_NAME_LOCATION_TO {
            get {
                return ResourceManager.GetString("Column_NAME_LOCATION_TO", resourceCulture);
            }
        }

        internal static string Column_NAME_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("Column_NAME_WAREHOUSE_FROM", resourceCulture);
            }
        }

        internal static string Column_NAME_WAREHOUSE_TO {
            get {
                return ResourceManager.GetString("Column_NAME_WAREHOUSE_TO", resourceCulture);
            }
        }

        internal static string Column_NEEDS_EDITING {
            get {
                return ResourceManager.GetString("Column_NEEDS_EDITING", resourceCulture);
            }
        }

        internal static string Column_NOTE {
            get {
                return ResourceManager.GetString("Column_NOTE", resourceCulture);
            }
        }

        internal static string Column_NUMBER_OF_CONFIRMED_PACKAGES {
            get {
                return ResourceManager.GetString("Column_NUMBER_OF_CONFIRMED_PACKAGES", resourceCulture);
            }
        }

        internal static string Column_NUMBER_OF_PACKAGES {
            get {
                return ResourceManager.GetString("Column_NUMBER_OF_PACKAGES", resourceCulture);
            }
        }

        internal static string Column_OPTIONAL_PRINT_TEMPLATE {
            get {
                return ResourceManager.GetString("Column_OPTIONAL_PRINT_TEMPLATE", resourceCulture);
            }
        }

        internal static string Column_ORDERED_AMOUNT {
            get {
                return ResourceManager.GetString("Column_ORDERED_AMOUNT", resourceCulture);
            }
        }

        internal static string Column_OVERWRITE_DOCUMENT_WITH_POD {
            get {
                return ResourceManager.GetString("Column_OVERWRITE_DOCUMENT_WITH_POD", resourceCulture);
            }
        }

        internal static string Column_PACKAGETYPEID {
            get {
                return ResourceManager.GetString("Column_PACKAGETYPEID", resourceCulture);
            }
        }

        internal static string Column_PANTHEON_SHOW_CERTIFICATE_WARNING {
            get {
                return ResourceManager.GetString("Column_PANTHEON_SHOW_CERTIFICATE_WARNING", resourceCulture);
            }
        }

        internal static string Column_PANTHEON_SHOW_DESCRIPTION_WARNING {
            get {
                return ResourceManager.GetString("Column_PANTHEON_SHOW_DESCRIPTION_WARNING", resourceCulture);
            }
        }

        internal static string Column_PANTHEON_SHOW_NOTE_WARNING {
            get {
                return ResourceManager.GetString("Column_PANTHEON_SHOW_NOTE_WARNING", resourceCulture);
            }
        }

        internal static string Column_PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING {
            get {
                return ResourceManager.GetString("Column_PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING", resourceCulture);
            }
        }

        internal static string Column_PAYMENT_AMOUNT {
            get {
                return ResourceManager.GetString("Column_PAYMENT_AMOUNT", resourceCulture);
            }
        }

        internal static string Column_PAYMENT_METHOD {
            get {
                return ResourceManager.GetString("Column_PAYMENT_METHOD", resourceCulture);
            }
        }

        internal static string COLUMN_PaymentMethod_ADDITIONAL_SERVICES {
            get {
                return ResourceManager.GetString("COLUMN_PaymentMethod_ADDITIONAL_SERVICES", resourceCulture);
            }
        }

        internal static string COLUMN_PaymentMethod_CASH_ON_DELIVERY {
            get {
                return ResourceManager.GetString("COLUMN_PaymentMethod_CASH_ON_DELIVERY", resourceCulture);
            }
        }

        internal static string COLUMN_PaymentMethod_CODE {
            get {
                return ResourceManager.GetString("COLUMN_PaymentMethod_CODE", resourceCulture);
            }
        }

        internal static string COLUMN_PaymentMethod_ID {
            get {
                return ResourceManager.GetString("COLUMN_PaymentMethod_ID", resourceCulture);
            }
        }

        internal static string COLUMN_PaymentMethod_NAME {
            get {
                return ResourceManager.GetString("COLUMN_PaymentMethod_NAME", resourceCulture);
            }
        }

        internal static string Column_PICKING_HEAD_DELIVERY {
            get {
                return ResourceManager.GetString("Column_PICKING_HEAD_DELIVERY", resourceCulture);
            }
        }

        internal static string Column_PICKING_HEAD_ID {
            get {
                return ResourceManager.GetString("Column_PICKING_HEAD_ID", resourceCulture);
            }
        }

        internal static string Column_PICKING_HEAD_INSERT_DATE {
            get {
                return ResourceManager.GetString("Column_PICKING_HEAD_INSERT_DATE", resourceCulture);
            }
        }

        internal static string Column_PICKING_HEAD_STATUS {
            get {
                return ResourceManager.GetString("Column_PICKING_HEAD_STATUS", resourceCulture);
            }
        }

        internal static string Column_PICKING_IMPORT_SETTING_ID {
            get {
                return ResourceManager.GetString("Column_PICKING_IMPORT_SETTING_ID", resourceCulture);
            }
        }

        internal static string Column_PIN {
            get {
                return ResourceManager.GetString("Column_PIN", resourceCulture);
            }
        }

        internal static string Column_POSITIONS_WORKER_NAME {
            get {
                return ResourceManager.GetString("Column_POSITIONS_WORKER_NAME", resourceCulture);
            }
        }

        internal static string Column_PPL_CZ_PACKAGE_TYPE {
            get {
                return ResourceManager.GetString("Column_PPL_CZ_PACKAGE_TYPE", resourceCulture);
            }
        }

        internal static string Column_PREDETERMINED_DOCUMENT_ERP_HEAD {
            get {
                return ResourceManager.GetString("Column_PREDETERMINED_DOCUMENT_ERP_HEAD", resourceCulture);
            }
        }

        internal static string Column_PREPARATION_DATE {
            get {
                return ResourceManager.GetString("Column_PREPARATION_DATE", resourceCulture);
            }
        }

        internal static string Column_PREPARE_PACKAGE_DATE {
            get {
                return ResourceManager.GetString("Column_PREPARE_PACKAGE_DATE", resourceCulture);
            }
        }

        internal static string Column_PRICER_ENABLED {
            get {
                return ResourceManager.GetString("Column_PRICER_ENABLED", resourceCulture);
            }
        }

        internal static string Column_PRINT_TEMPLATE_NAME {
            get {
                return ResourceManager.GetString("Column_PRINT_TEMPLATE_NAME", resourceCulture);
            }
        }

        internal static string Column_PRINTED_DATE_TIME {
            get {
                return ResourceManager.GetString("Column_PRINTED_DATE_TIME", resourceCulture);
            }
        }

        internal static string Column_PRINTER_NAME {
            get {
                return ResourceManager.GetString("Column_PRINTER_NAME", resourceCulture);
            }
        }

        internal static string Column_PRINTER_PRIORITY_ON_DOCUMENT {
            get {
                return ResourceManager.GetString("Column_PRINTER_PRIORITY_ON_DOCUMENT", resourceCulture);
            }
        }

        internal static string Column_PROCESSED_AMOUNT {
            get {
                return ResourceManager.GetString("Column_PROCESSED_AMOUNT", resourceCulture);
            }
        }

        internal static string Column_PRODUCT {
            get {
                return ResourceManager.GetString("Column_PRODUCT", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_CATEGORY_1_NAME {
            get {
                return ResourceManager.GetString("Column_PRODUCT_CATEGORY_1_NAME", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_CATEGORY_2_NAME {
            get {
                return ResourceManager.GetString("Column_PRODUCT_CATEGORY_2_NAME", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("Column_PRODUCT_DEFAULT_BARCODE", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("Column_PRODUCT_NAME", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_TYPE_ID {
            get {
                return ResourceManager.GetString("Column_PRODUCT_TYPE_ID", resourceCulture);
            }
        }

        internal static string Column_PRODUCT_TYPE_SHORT_CODE {
            get {
                return ResourceManager.GetString("Column_PRODUCT_TYPE_SHORT_CODE", resourceCulture);
            }
        }

        internal static string COLUMN_ProductCategory_CODE {
            get {
                return ResourceManager.GetString("COLUMN_ProductCategory_CODE", resourceCulture);
            }
        }

        internal static string COLUMN_ProductCategory_ID {
            get {
                return ResourceManager.GetString("COLUMN_ProductCategory_ID", resourceCulture);
            }
        }

        internal static string COLUMN_ProductCategory_NAME {
            get {
                return ResourceManager.GetString("COLUMN_ProductCategory_NAME", resourceCulture);
            }
        }

        internal static string Column_PRODUCTION_LINE {
            get {
                return ResourceManager.GetString("Column_PRODUCTION_LINE", resourceCulture);
            }
        }

        internal static string Column_RECEIVER_NAME {
            get {
                return ResourceManager.GetString("Column_RECEIVER_NAME", resourceCulture);
            }
        }

        internal static string Column_RECEIVER_SIGNATURE {
            get {
                return ResourceManager.GetString("Column_RECEIVER_SIGNATURE", resourceCulture);
            }
        }

        internal static string Column_REGION {
            get {
                return ResourceManager.GetString("Column_REGION", resourceCulture);
            }
        }

        internal static string Column_REGISTRY_NUMBER {
            get {
                return ResourceManager.GetString("Column_REGISTRY_NUMBER", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_CUSTOMERNAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_CUSTOMERNAME", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_DEPARTMENTNAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_DEPARTMENTNAME", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_DOCUMENTNAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_DOCUMENTNAME", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_ID {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_ID", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_IMPORTFILETYPE {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_IMPORTFILETYPE", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_NAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_NAME", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_SUPPLIERNAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_SUPPLIERNAME", resourceCulture);
            }
        }

        internal static string COLUMN_ResponsePickingImportSettingSearch_WAREHOUSENAME {
            get {
                return ResourceManager.GetString("COLUMN_ResponsePickingImportSettingSearch_WAREHOUSENAME", resourceCulture);
            }
        }

        internal static string Column_ResponseStockCompare_LOCATION_CODE {
            get {
                return ResourceManager.GetString("Column_ResponseStockCompare_LOCATION_CODE", resourceCulture);
            }
        }

        internal static string Column_ROUTE_DATE {
            get {
                return ResourceManager.GetString("Column_ROUTE_DATE", resourceCulture);
            }
        }

        internal static string Column_ROUTE_PLAN_DATE_TIME {
            get {
                return ResourceManager.GetString("Column_ROUTE_PLAN_DATE_TIME", resourceCulture);
            }
        }

        internal static string Column_ROUTE_PLAN_NAME {
            get {
                return ResourceManager.GetString("Column_ROUTE_PLAN_NAME", resourceCulture);
            }
        }

        internal static string Column_ROUTE_PLAN_STATUS {
            get {
                return ResourceManager.GetString("Column_ROUTE_PLAN_STATUS", resourceCulture);
            }
        }

        internal static string Column_ROUTE_PLAN_WORKER_NAME {
            get {
                return ResourceManager.GetString("Column_ROUTE_PLAN_WORKER_NAME", resourceCulture);
            }
        }

        internal static string Column_SAOP_GET_PDF_FOR_DOCUMENT {
            get {
                return ResourceManager.GetString("Column_SAOP_GET_PDF_FOR_DOCUMENT", resourceCulture);
            }
        }

        internal static string Column_SAOP_REPORT_ID_FOR_DOCUMENT {
            get {
                return ResourceManager.GetString("Column_SAOP_REPORT_ID_FOR_DOCUMENT", resourceCulture);
            }
        }

        internal static string COLUMN_Scales_ID {
            get {
                return ResourceManager.GetString("COLUMN_Scales_ID", resourceCulture);
            }
        }

        internal static string COLUMN_Scales_IP {
            get {
                return ResourceManager.GetString("COLUMN_Scales_IP", resourceCulture);
            }
        }

        internal static string COLUMN_Scales_NAME {
            get {
                return ResourceManager.GetString("COLUMN_Scales_NAME", resourceCulture);
            }
        }

        internal static string COLUMN_Scales_PORT {
            get {
                return ResourceManager.GetString("COLUMN_Scales_PORT", resourceCulture);
            }
        }

        internal static string Column_SCANNED_BARCODE_FULL {
            get {
                return ResourceManager.GetString("Column_SCANNED_BARCODE_FULL", resourceCulture);
            }
        }

        internal static string Column_SCANNED_CODE_REFLECTION {
            get {
                return ResourceManager.GetString("Column_SCANNED_CODE_REFLECTION", resourceCulture);
            }
        }

        internal static string Column_SCANNED_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("Column_SCANNED_PRODUCT_CODE", resourceCulture);
            }
        }

        internal static string Column_SEARCH_NAME {
            get {
                return ResourceManager.GetString("Column_SEARCH_NAME", resourceCulture);
            }
        }

        internal static string Column_SELECTED_INVENTORY {
            get {
                return ResourceManager.GetString("Column_SELECTED_INVENTORY", resourceCulture);
            }
        }

        internal static string Column_SELECTED_PACKAGES_FOR_PR {
            get {
                return ResourceManager.GetString("Column_SELECTED_PACKAGES_FOR_PR", resourceCulture);
            }
        }

        internal static string Column_SELECTEDTYPE {
            get {
                return ResourceManager.GetString("Column_SELECTEDTYPE", resourceCulture);
            }
        }

        internal static string Column_SERIAL {
            get {
                return ResourceManager.GetString("Column_SERIAL", resourceCulture);
            }
        }

        internal static string Column_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("Column_SERIAL_DUE_DATE", resourceCulture);
            }
        }

        internal static string Column_SERIAL_DUE_DATE_ERP {
            get {
                return ResourceManager.GetString("Column_SERIAL_DUE_DATE_ERP", resourceCulture);
            }
        }

        internal static string Column_SERIAL_DUE_DATE_WMS {
            get {
                return ResourceManager.GetString("Column_SERIAL_DUE_DATE_WMS", resourceCulture);
            }
        }

        internal static string Column_SERIAL_LOT {
            get {
                return ResourceManager.GetString("Column_SERIAL_LOT", resourceCulture);
            }
        }

        internal static string Column_serial_lot_ID {
            get {
                return ResourceManager.GetString("Column_serial_lot_ID", resourceCulture);
            }
        }

        internal static string Column_SERIAL_NUMBER_IS_OPTIONAL {
            get {
                return ResourceManager.GetString("Column_SERIAL_NUMBER_IS_OPTIONAL", resourceCulture);
            }
        }

        internal static string Column_SERIALDUEDATE {
            get {
                return ResourceManager.GetString("Column_SERIALDUEDATE", resourceCulture);
            }
        }

        internal static string Column_SERIALLOT {
            get {
                return ResourceManager.GetString("Column_SERIALLOT", resourceCulture);
            }
        }

        internal static string Column_SERVICEID {
            get {
                return ResourceManager.GetString("Column_SERVICEID", resourceCulture);
            }
        }

        internal static string Column_SERVICES {
            get {
                return ResourceManager.GetString("Column_SERVICES", resourceCulture);
            }
        }

        internal static string Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS {
            get {
                return ResourceManager.GetString("Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS", resourceCulture);
            }
        }

        internal static string Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING {
            get {
                return ResourceManager.GetString("Column_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING", resourceCulture);
            }
        }

        internal static string Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER {
            get {
                return ResourceManager.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER", resourceCulture);
            }
        }

        internal static string Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING {
            get {
                return ResourceManager.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING", resourceCulture);
            }
        }

        internal static string Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED {
            get {
                return ResourceManager.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED", resourceCulture);
            }
        }

        internal static string Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING {
            get {
                return ResourceManager.GetString("Column_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING", resourceCulture);
            }
        }

        internal static string Column_SHOW_ROUTE_PLAN_SEARCH {
            get {
                return ResourceManager.GetString("Column_SHOW_ROUTE_PLAN_SEARCH", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_CUSTOMER {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_CUSTOMER", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_CUSTOMER_TEXT {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_CUSTOMER_TEXT", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_DELIVERY_WORKER {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_DELIVERY_WORKER", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_DELIVERY_WORKER_TEXT {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_DELIVERY_WORKER_TEXT", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_STATUS {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_STATUS", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_WAREHOUSE_WORKER {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_WAREHOUSE_WORKER", resourceCulture);
            }
        }

        internal static string Column_SIGNATURE_WAREHOUSE_WORKER_TEXT {
            get {
                return ResourceManager.GetString("Column_SIGNATURE_WAREHOUSE_WORKER_TEXT", resourceCulture);
            }
        }

        internal static string Column_SORT_ORDER {
            get {
                return ResourceManager.GetString("Column_SORT_ORDER", resourceCulture);
            }
        }

        internal static string Column_SSCC_COMPANY_CODE {
            get {
                return ResourceManager.GetString("Column_SSCC_COMPANY_CODE", resourceCulture);
            }
        }

        internal static string Column_STATUS {
            get {
                return ResourceManager.GetString("Column_STATUS", resourceCulture);
            }
        }

        internal static string column_STOCK_AMOUNT {
            get {
                return ResourceManager.GetString("column_STOCK_AMOUNT", resourceCulture);
            }
        }

        internal static string Column_STRING_VALUE_CUSTOM {
            get {
                return ResourceManager.GetString("Column_STRING_VALUE_CUSTOM", resourceCulture);
            }
        }

        internal static string Column_SUM_AMOUNT {
            get {
                return ResourceManager.GetString("Column_SUM_AMOUNT", resourceCulture);
            }
        }

        internal static string Column_SUPPLIER_ERP_CODE {
            get {
                return ResourceManager.GetString("Column_SUPPLIER_ERP_CODE", resourceCulture);
            }
        }

        internal static string Column_TECHNICAL_DESCRIPTION {
            get {
                return ResourceManager.GetString("Column_TECHNICAL_DESCRIPTION", resourceCulture);
            }
        }

        internal static string Column_TITLE {
            get {
                return ResourceManager.GetString("Column_TITLE", resourceCulture);
            }
        }

        internal static string Column_TOTAL_VOLUME {
            get {
                return ResourceManager.GetString("Column_TOTAL_VOLUME", resourceCulture);
            }
        }

        internal static string Column_TOTAL_WEIGHT {
            get {
                return ResourceManager.GetString("Column_TOTAL_WEIGHT", resourceCulture);
            }
        }

        internal static string Column_TRUCK_NAME {
            get {
                return ResourceManager.GetString("Column_TRUCK_NAME", resourceCulture);
            }
        }

        internal static string Column_TRUCK_REQUIRED {
            get {
                return ResourceManager.GetString("Column_TRUCK_REQUIRED", resourceCulture);
            }
        }

        internal static string Column_TYPE {
            get {
                return ResourceManager.GetString("Column_TYPE", resourceCulture);
            }
        }

        internal static string Column_TYPE_ID {
            get {
                return ResourceManager.GetString("Column_TYPE_ID", resourceCulture);
            }
        }

        internal static string Column_TYPE_OF_SHIPMENT {
            get {
                return ResourceManager.GetString("Column_TYPE_OF_SHIPMENT", resourceCulture);
            }
        }

        internal static string Column_UNIT_OF_MEASUREMENT {
            get {
                return ResourceManager.GetString("Column_UNIT_OF_MEASUREMENT", resourceCulture);
            }
        }

        internal static string Column_UPN {
            get {
                return ResourceManager.GetString("Column_UPN", resourceCulture);
            }
        }

        internal static string Column_UPN_DEFAULT_SETTING {
            get {
                return ResourceManager.GetString("Column_UPN_DEFAULT_SETTING", resourceCulture);
            }
        }

        internal static string Column_USAGE_TYPE {
            get {
                return ResourceManager.GetString("Column_USAGE_TYPE", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_DELAY {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_DELAY", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_EMAIL {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_EMAIL", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_ENABLED {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_ENABLED", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_EVENT {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_EVENT", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_ID {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_ID", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_LAST_SENT_DATE {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_LAST_SENT_DATE", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_SUBJECT {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_SUBJECT", resourceCulture);
            }
        }

        internal static string COLUMN_ViewEmailMessaging_SUBJECT_NUMBER_TYPE {
            get {
                return ResourceManager.GetString("COLUMN_ViewEmailMessaging_SUBJECT_NUMBER_TYPE", resourceCulture);
            }
        }

        internal static string Column_VISIBLE_ON_TERMINAL {
            get {
                return ResourceManager.GetString("Column_VISIBLE_ON_TERMINAL", resourceCulture);
            }
        }

        internal static string Column_VOLUME {
            get {
                return ResourceManager.GetString("Column_VOLUME", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_ALTERNATE_CODE {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_ALTERNATE_CODE", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_BARCODE {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_BARCODE", resourceCulture);
            }
        }

        internal static string Column_WAREHOUSE_CODE {
            get {
                return ResourceManager.GetString("Column_WAREHOUSE_CODE", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_ID {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_ID", resourceCulture);
            }
        }

        internal static string Column_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("Column_WAREHOUSE_NAME", resourceCulture);
            }
        }

        internal static string Column_WAREHOUSE_STATUS {
            get {
                return ResourceManager.GetString("Column_WAREHOUSE_STATUS", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_SYNC_WITH_ERP {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_SYNC_WITH_ERP", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_TYPE {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_TYPE", resourceCulture);
            }
        }

        internal static string COLUMN_Warehouse_WEIGHT {
            get {
                return ResourceManager.GetString("COLUMN_Warehouse_WEIGHT", resourceCulture);
            }
        }

        internal static string Column_WEIGHT {
            get {
                return ResourceManager.GetString("Column_WEIGHT", resourceCulture);
            }
        }

        internal static string Column_WIDTH {
            get {
                return ResourceManager.GetString("Column_WIDTH", resourceCulture);
            }
        }

        internal static string Column_WMS_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("Column_WMS_DOCUMENT_NUMBER", resourceCulture);
            }
        }

        internal static string Column_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("Column_WMS_HEAD_NUMBER", resourceCulture);
            }
        }

        internal static string Column_WMS_ORDER {
            get {
                return ResourceManager.GetString("Column_WMS_ORDER", resourceCulture);
            }
        }

        internal static string Column_WORKER_ASSIGNEE_NAME {
            get {
                return ResourceManager.GetString("Column_WORKER_ASSIGNEE_NAME", resourceCulture);
            }
        }

        internal static string Column_WORKER_CLOSE_NAME {
            get {
                return ResourceManager.GetString("Column_WORKER_CLOSE_NAME", resourceCulture);
            }
        }

        internal static string Column_WORKER_CREATE_NAME {
            get {
                return ResourceManager.GetString("Column_WORKER_CREATE_NAME", resourceCulture);
            }
        }

        internal static string Column_WORKER_DELEGATION {
            get {
                return ResourceManager.GetString("Column_WORKER_DELEGATION", resourceCulture);
            }
        }

        internal static string Column_WORKER_NAME {
            get {
                return ResourceManager.GetString("Column_WORKER_NAME", resourceCulture);
            }
        }

        internal static string ConvertWeightToProduct_btnAddConversion {
            get {
                return ResourceManager.GetString("ConvertWeightToProduct_btnAddConversion", resourceCulture);
            }
        }

        internal static string ConvertWeightToProduct_FormTitle {
            get {
                return ResourceManager.GetString("ConvertWeightToProduct_FormTitle", resourceCulture);
            }
        }

        internal static string ConvertWeightToProduct_lciScale {
            get {
                return ResourceManager.GetString("ConvertWeightToProduct_lciScale", resourceCulture);
            }
        }

        internal static string CreateNewDocument_CODE_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("CreateNewDocument_CODE_WAREHOUSE_FROM", resourceCulture);
            }
        }

        internal static string CreateNewDocument_CODE_WAREHOUSE_TO {
            get {
                return ResourceManager.GetString("CreateNewDocument_CODE_WAREHOUSE_TO", resourceCulture);
            }
        }

        internal static string CreateNewDocument_delete {
            get {
                return ResourceManager.GetString("CreateNewDocument_delete", resourceCulture);
            }
        }

        internal static string CreateNewDocument_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("CreateNewDocument_EXPECTED_AMOUNT", resourceCulture);
            }
        }

        internal static string CreateNewDocument_FormTitle {
            get {
                return ResourceManager.GetString("CreateNewDocument_FormTitle", resourceCulture);
            }
        }

        internal static string CreateNewDocument_ID_BOOKKEEPING_TYPE {
            get {
                return ResourceManager.GetString("CreateNewDocument_ID_BOOKKEEPING_TYPE", resourceCulture);
            }
        }

        internal static string CreateNewDocument_ID_STATUS {
            get {
                return ResourceManager.GetString("CreateNewDocument_ID_STATUS", resourceCulture);
            }
        }

        internal static string CreateNewDocument_ID_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("CreateNewDocument_ID_WAREHOUSE_FROM", resourceCulture);
            }
        }
    }
}
