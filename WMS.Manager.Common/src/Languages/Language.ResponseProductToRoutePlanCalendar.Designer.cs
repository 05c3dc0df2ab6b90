namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string ResponseLocationRoute_LOCATION_ROUTE_TITLE_ID {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_LOCATION_ROUTE_TITLE_TITLE {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ROUTE_TITLE_TITLE", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_LOCATION_ROUTE_WEIGHT {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_LOCATION_ROUTE_WEIGHT_STEP {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ROUTE_WEIGHT_STEP", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_STATUS {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_CERTIFICATE_IS_REQUIRED {
            get {
                return ResourceManager.GetString("ResponseProduct_CERTIFICATE_IS_REQUIRED", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_COMPARISON_CODE {
            get {
                return ResourceManager.GetString("ResponseProduct_COMPARISON_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_DESCRIPTION {
            get {
                return ResourceManager.GetString("ResponseProduct_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_DO_NOT_PRINT_BY_DEFAULT {
            get {
                return ResourceManager.GetString("ResponseProduct_DO_NOT_PRINT_BY_DEFAULT", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_DUE_DATE_EXPIRATION_LENGTH {
            get {
                return ResourceManager.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_ISSUE {
            get {
                return ResourceManager.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_ISSUE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_RECEIVE {
            get {
                return ResourceManager.GetString("ResponseProduct_DUE_DATE_EXPIRATION_LENGTH_RECEIVE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_FRAGILE {
            get {
                return ResourceManager.GetString("ResponseProduct_FRAGILE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_ID_BOOKKEEPING_TYPE {
            get {
                return ResourceManager.GetString("ResponseProduct_ID_BOOKKEEPING_TYPE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_ID_PRODUCT_CATEGORY_1 {
            get {
                return ResourceManager.GetString("ResponseProduct_ID_PRODUCT_CATEGORY_1", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_ID_PRODUCT_CATEGORY_2 {
            get {
                return ResourceManager.GetString("ResponseProduct_ID_PRODUCT_CATEGORY_2", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_ID_STATUS {
            get {
                return ResourceManager.GetString("ResponseProduct_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_IGNORE_DUE_DATE {
            get {
                return ResourceManager.GetString("ResponseProduct_IGNORE_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_NOTE {
            get {
                return ResourceManager.GetString("ResponseProduct_NOTE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_AMOUNT_IN_PACK", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_AMOUNT_IN_PACK_2 {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_AMOUNT_IN_PACK_2", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_BARCODE_BARCODE {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_BARCODE_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_CATEGORY_1_NAME {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_CATEGORY_1_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_CATEGORY_2_NAME {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_CATEGORY_2_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_DEFAULT_LOCATION_CODE {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_DEFAULT_LOCATION_ID {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_DEFAULT_LOCATION_NAME {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_DEFAULT_LOCATION_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_ID {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_TYPE_ID {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_TYPE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_PRODUCT_TYPE_SHORT_CODE {
            get {
                return ResourceManager.GetString("ResponseProduct_PRODUCT_TYPE_SHORT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_TECHNICAL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ResponseProduct_TECHNICAL_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_UNIT_OF_MEASURE_ALLOW_DECIMAL {
            get {
                return ResourceManager.GetString("ResponseProduct_UNIT_OF_MEASURE_ALLOW_DECIMAL", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_UNIT_OF_MEASURE_SHORT_CODE {
            get {
                return ResourceManager.GetString("ResponseProduct_UNIT_OF_MEASURE_SHORT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProduct_VISIBLE_ON_TERMINAL {
            get {
                return ResourceManager.GetString("ResponseProduct_VISIBLE_ON_TERMINAL", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CLOSE_DT {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CLOSE_DT", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CLOSE_WORKER_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CLOSE_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_COMPARISON_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_COMPARISON_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CUSTOMER_PAYER_ERP_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CUSTOMER_PAYER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CUSTOMER_PAYER_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CUSTOMER_PAYER_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CUSTOMER_PAYER_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CUSTOMER_PAYER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CUSTOMER_RECEIVER_ERP_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CUSTOMER_RECEIVER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_CUSTOMER_RECEIVER_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_CUSTOMER_RECEIVER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DEFAULT_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DETAIL_AMOUNT {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DETAIL_AMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DETAIL_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DETAIL_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_ERP_SETTING_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_ERP_SETTING_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_ERP_TITLE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_ERP_TITLE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_ID_CUSTOMER {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_ID_STATUS {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LFROM_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LFROM_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LFROM_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LFROM_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LOCFROM_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LOCFROM_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LOCTO_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LOCTO_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LTO_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LTO_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_HEAD_LTO_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_HEAD_LTO_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_POSITION_DETAIL_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_POSITION_DETAIL_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_POSITION_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_POSITION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_POSITION_NOTE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_POSITION_NOTE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_DOCUMENT_TYPE_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_DOCUMENT_TYPE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_ERP_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("ResponseProductHistory_ERP_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_INSERT_DT {
            get {
                return ResourceManager.GetString("ResponseProductHistory_INSERT_DT", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_INSERT_WORKER_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_INSERT_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCSTOCKFROM_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCSTOCKFROM_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCSTOCKFROM_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCSTOCKFROM_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCSTOCKFROM_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCSTOCKFROM_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCWAREHOUSESTOCKFROM_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCWAREHOUSESTOCKFROM_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_LOCWAREHOUSESTOCKFROM_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_MARKED_EXPORTED {
            get {
                return ResourceManager.GetString("ResponseProductHistory_MARKED_EXPORTED", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_MARKED_EXPORTED_DATE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_MARKED_EXPORTED_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_PRODUCT_ID {
            get {
                return ResourceManager.GetString("ResponseProductHistory_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("ResponseProductHistory_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_SERIAL {
            get {
                return ResourceManager.GetString("ResponseProductHistory_SERIAL", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("ResponseProductHistory_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseProductHistory_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("ResponseProductHistory_WMS_HEAD_NUMBER", resourceCulture);
            }
        }
        
        internal static string ResponseStock_AMOUNT {
            get {
                return ResourceManager.GetString("ResponseStock_AMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStock_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("ResponseStock_AMOUNT_IN_PACK", resourceCulture);
            }
        }
        
        internal static string ResponseStock_AMOUNT_IN_PACK2 {
            get {
                return ResourceManager.GetString("ResponseStock_AMOUNT_IN_PACK2", resourceCulture);
            }
        }
        
        internal static string ResponseStock_DO_NOT_PRINT_BY_DEFAULT {
            get {
                return ResourceManager.GetString("ResponseStock_DO_NOT_PRINT_BY_DEFAULT", resourceCulture);
            }
        }
        
        internal static string ResponseStock_DUE_DATE_PERCENTAGE {
            get {
                return ResourceManager.GetString("ResponseStock_DUE_DATE_PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_LOCATION_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStock_LOCATION_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_LOCATION_ID {
            get {
                return ResourceManager.GetString("ResponseStock_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStock_LOCATION_NAME {
            get {
                return ResourceManager.GetString("ResponseStock_LOCATION_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStock_MEASUREMENT_UNIT {
            get {
                return ResourceManager.GetString("ResponseStock_MEASUREMENT_UNIT", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_AMOUNT_IN_PACK {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_AMOUNT_IN_PACK2 {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_AMOUNT_IN_PACK2", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_DEFAULT_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_ID {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_STATUS {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCT_TYPE_ID {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCT_TYPE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCTCATEGORY1 {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCTCATEGORY1", resourceCulture);
            }
        }
        
        internal static string ResponseStock_PRODUCTCATEGORY2 {
            get {
                return ResourceManager.GetString("ResponseStock_PRODUCTCATEGORY2", resourceCulture);
            }
        }
        
        internal static string ResponseStock_SERIAL {
            get {
                return ResourceManager.GetString("ResponseStock_SERIAL", resourceCulture);
            }
        }
        
        internal static string ResponseStock_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("ResponseStock_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_STOCK_ID {
            get {
                return ResourceManager.GetString("ResponseStock_STOCK_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStock_WAREHOUSE_CODE {
            get {
                return ResourceManager.GetString("ResponseStock_WAREHOUSE_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseStock_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("ResponseStock_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_CHANGED_AMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_CHANGED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_LOCATION_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_LOCATION_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_LOCATION_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_LOCATION_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_LOCATION_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_NEWAMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_NEWAMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_OLDAMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_OLDAMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_WAREHOUSE_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_WAREHOUSE_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_DESTINATION_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_DESTINATION_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_EVENT_TIME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_EVENT_TIME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_PRODUCT_CODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_PRODUCT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_PRODUCT_DEFAULT_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_PRODUCT_DEFAULT_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_PRODUCT_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_PRODUCT_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_PRODUCT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SERIAL {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SERIAL", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SERIAL_DUE_DATE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SERIAL_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_CHANGED_AMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_CHANGED_AMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_LOCATION_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_LOCATION_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_LOCATION_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_LOCATION_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_LOCATION_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_NEWAMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_NEWAMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_OLDAMOUNT {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_OLDAMOUNT", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_WAREHOUSE_BARCODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_WAREHOUSE_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_SOURCE_WAREHOUSE_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_SOURCE_WAREHOUSE_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_UNIT_OF_MEASURE_SHORT_CODE {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_UNIT_OF_MEASURE_SHORT_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_WORKER_ID {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_WORKER_ID", resourceCulture);
            }
        }
        
        internal static string ResponseStockProductLog_WORKER_NAME {
            get {
                return ResourceManager.GetString("ResponseStockProductLog_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string RoutePlan_RemoveFromRoutePlan_question {
            get {
                return ResourceManager.GetString("RoutePlan_RemoveFromRoutePlan_question", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_AddNewRoutePlan {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_AddNewRoutePlan", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_btnJumpToToday {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_btnJumpToToday", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_DisplayType_DAY {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_DisplayType_DAY", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_DisplayType_MONTH {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_DisplayType_MONTH", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_DisplayType_WEEK {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_DisplayType_WEEK", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_DisplayType_YEAR {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_DisplayType_YEAR", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_FormTitle {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_FormTitle", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblDeliveryManName {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblDeliveryManName", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblDisplayType {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblDisplayType", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblErpHead {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblErpHead", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblRoutePlanDateFrom {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblRoutePlanDateFrom", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblRoutePlanDateTo {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblRoutePlanDateTo", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblRoutePlanName {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblRoutePlanName", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblRoutePlanStatus {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblRoutePlanStatus", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblTruckName {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblTruckName", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_lblWmsHead {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_lblWmsHead", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_Volume {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_Volume", resourceCulture);
            }
        }
        
        internal static string RoutePlanCalendar_Weight {
            get {
                return ResourceManager.GetString("RoutePlanCalendar_Weight", resourceCulture);
            }
        }
    }
}
