#pragma warning disable 1591

namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        internal static string Receive_lciErpNumber {
            get {
                return ResourceManager.GetString("Receive_lciErpNumber", resourceCulture);
            }
        }
        
        internal static string Receive_lciExportNote {
            get {
                return ResourceManager.GetString("Receive_lciExportNote", resourceCulture);
            }
        }
        
        internal static string Receive_lciInternalNote {
            get {
                return ResourceManager.GetString("Receive_lciInternalNote", resourceCulture);
            }
        }
        
        internal static string Receive_lciMarkedExportBy {
            get {
                return ResourceManager.GetString("Receive_lciMarkedExportBy", resourceCulture);
            }
        }
        
        internal static string Receive_lciMarkedExportDt {
            get {
                return ResourceManager.GetString("Receive_lciMarkedExportDt", resourceCulture);
            }
        }
        
        internal static string Receive_lciNumberOfPackages {
            get {
                return ResourceManager.GetString("Receive_lciNumberOfPackages", resourceCulture);
            }
        }
        
        internal static string Receive_lciPaymentMethod {
            get {
                return ResourceManager.GetString("Receive_lciPaymentMethod", resourceCulture);
            }
        }
        
        internal static string Receive_MBRemovePositionsConfirmationMessage {
            get {
                return ResourceManager.GetString("Receive_MBRemovePositionsConfirmationMessage", resourceCulture);
            }
        }
        
        internal static string Receive_MergeDocumentNote_not_successful {
            get {
                return ResourceManager.GetString("Receive_MergeDocumentNote_not_successful", resourceCulture);
            }
        }
        
        internal static string Receive_PopUpMenu_ChangeAmount {
            get {
                return ResourceManager.GetString("Receive_PopUpMenu_ChangeAmount", resourceCulture);
            }
        }
        
        internal static string Receive_PopUpMenu_ChangeSerialNumber {
            get {
                return ResourceManager.GetString("Receive_PopUpMenu_ChangeSerialNumber", resourceCulture);
            }
        }
        
        internal static string Receive_PopUpMenu_ViewVisualization {
            get {
                return ResourceManager.GetString("Receive_PopUpMenu_ViewVisualization", resourceCulture);
            }
        }
        
        internal static string Receive_Status {
            get {
                return ResourceManager.GetString("Receive_Status", resourceCulture);
            }
        }

        internal static string Receive_tpDeliveryCarrierServices {
            get {
                return ResourceManager.GetString("Receive_tpDeliveryCarrierServices", resourceCulture);
            }
        }
        
        internal static string Receive_tpPosition {
            get {
                return ResourceManager.GetString("Receive_tpPosition", resourceCulture);
            }
        }
        
        internal static string Receive_tpPositionDocumentLink {
            get {
                return ResourceManager.GetString("Receive_tpPositionDocumentLink", resourceCulture);
            }
        }

        internal static string Receive_xtpDeliveryServiceErrors {
            get {
                return ResourceManager.GetString("Receive_xtpDeliveryServiceErrors", resourceCulture);
            }
        }
        
        internal static string Receive_xtpNote {
            get {
                return ResourceManager.GetString("Receive_xtpNote", resourceCulture);
            }
        }
        
        internal static string Receive_xtpOther {
            get {
                return ResourceManager.GetString("Receive_xtpOther", resourceCulture);
            }
        }
        
        internal static string Receive_xtpPayer {
            get {
                return ResourceManager.GetString("Receive_xtpPayer", resourceCulture);
            }
        }
        
        internal static string Receive_xtpPaymentAndDelivery {
            get {
                return ResourceManager.GetString("Receive_xtpPaymentAndDelivery", resourceCulture);
            }
        }
        
        internal static string Receive_xtpProofOfDelivery {
            get {
                return ResourceManager.GetString("Receive_xtpProofOfDelivery", resourceCulture);
            }
        }
        
        internal static string Receive_xtpReceiver {
            get {
                return ResourceManager.GetString("Receive_xtpReceiver", resourceCulture);
            }
        }
        
        internal static string Receive_xtpWarehouse {
            get {
                return ResourceManager.GetString("Receive_xtpWarehouse", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_FormTitle {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_FormTitle", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_groupControl1 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_groupControl1", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_groupControl2 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_groupControl2", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_groupControl3 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_groupControl3", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_groupControl4 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_groupControl4", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_groupControl5 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_groupControl5", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControl1 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControl1", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControl2 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControl2", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControl3 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControl3", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControl4 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControl4", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem10 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem10", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem11 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem11", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem12 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem12", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem14 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem14", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem15 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem15", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem16 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem16", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem17 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem17", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem2 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem2", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem22 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem22", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem23 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem23", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem24 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem24", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem25 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem25", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem26 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem26", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem27 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem27", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem3 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem3", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem4 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem4", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem5 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem5", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem6 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem6", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_layoutControlItem9 {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_layoutControlItem9", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_tpPosition {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_tpPosition", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProduction_tpPositionDocumentLink {
            get {
                return ResourceManager.GetString("ReceiveFromProduction_tpPositionDocumentLink", resourceCulture);
            }
        }
        
        internal static string ReceiveFromProductionlayoutControlItem8 {
            get {
                return ResourceManager.GetString("ReceiveFromProductionlayoutControlItem8", resourceCulture);
            }
        }
        
        internal static string ReceivelayoutControlItem8 {
            get {
                return ResourceManager.GetString("ReceivelayoutControlItem8", resourceCulture);
            }
        }
        
        internal static string recreateDeliveryLabel_label_already_exists {
            get {
                return ResourceManager.GetString("recreateDeliveryLabel_label_already_exists", resourceCulture);
            }
        }
        
        internal static string recreateDeliveryLabel_label_created_successfully {
            get {
                return ResourceManager.GetString("recreateDeliveryLabel_label_created_successfully", resourceCulture);
            }
        }
        
        internal static string recreateDeliveryLabel_label_created_unsuccessfully {
            get {
                return ResourceManager.GetString("recreateDeliveryLabel_label_created_unsuccessfully", resourceCulture);
            }
        }
        
        internal static string ReportEditor_DEFAULT {
            get {
                return ResourceManager.GetString("ReportEditor_DEFAULT", resourceCulture);
            }
        }
        
        internal static string ReportEditor_FormTitle {
            get {
                return ResourceManager.GetString("ReportEditor_FormTitle", resourceCulture);
            }
        }
        
        internal static string reprintDeliveryLabel_label_sent_to_print {
            get {
                return ResourceManager.GetString("reprintDeliveryLabel_label_sent_to_print", resourceCulture);
            }
        }
        
        internal static string reprintDeliveryLabel_label_sent_to_print_error {
            get {
                return ResourceManager.GetString("reprintDeliveryLabel_label_sent_to_print_error", resourceCulture);
            }
        }
        
        internal static string ReprintLabel {
            get {
                return ResourceManager.GetString("ReprintLabel", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_active {
            get {
                return ResourceManager.GetString("ResponseAnalytics_active", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_ANALYTIC_ACTIVE {
            get {
                return ResourceManager.GetString("ResponseAnalytics_ANALYTIC_ACTIVE", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_ANALYTIC_CODE {
            get {
                return ResourceManager.GetString("ResponseAnalytics_ANALYTIC_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_ANALYTIC_ID {
            get {
                return ResourceManager.GetString("ResponseAnalytics_ANALYTIC_ID", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_ANALYTIC_NAME {
            get {
                return ResourceManager.GetString("ResponseAnalytics_ANALYTIC_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseAnalytics_inactive {
            get {
                return ResourceManager.GetString("ResponseAnalytics_inactive", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_COUNTRY_CODE {
            get {
                return ResourceManager.GetString("ResponseCustomer_COUNTRY_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_ADDRESS {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_ADDRESS", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_BUYER {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_BUYER", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_CITY {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_CITY", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_CONTACT {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_CONTACT", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_COUNTRY {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_COUNTRY", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_COUNTRYCODE {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_COUNTRYCODE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_CUSTOMER_PAYER_NAME {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_CUSTOMER_PAYER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_DEPARTMENT {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_DEPARTMENT", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_EMAIL {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_EMAIL", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_ERP_CODE {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_ID {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_ID", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_ID_CUSTOMER_PAYER {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_ID_CUSTOMER_PAYER", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_ID_STATUS {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_NAME {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_PHONE {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_PHONE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_POSTALCODE {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_POSTALCODE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_STATUS {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_SUPPLIER {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_SUPPLIER", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_CUSTOMER_TAX_NUMBER {
            get {
                return ResourceManager.GetString("ResponseCustomer_CUSTOMER_TAX_NUMBER", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_MIN_SERIAL_DUE_DATE_PERCENT {
            get {
                return ResourceManager.GetString("ResponseCustomer_MIN_SERIAL_DUE_DATE_PERCENT", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_no {
            get {
                return ResourceManager.GetString("ResponseCustomer_no", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_POSTAL_CODE {
            get {
                return ResourceManager.GetString("ResponseCustomer_POSTAL_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseCustomer_yes {
            get {
                return ResourceManager.GetString("ResponseCustomer_yes", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_ANALYTIC_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_ANALYTIC_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_ANALYTIC_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_ANALYTIC_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_CARGO_ERP_ORDER_LINK_TYPE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_CARGO_ERP_ORDER_LINK_TYPE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_CUSTOM_FIELD_1 {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_CUSTOM_FIELD_1", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_CUSTOM_FIELD_2 {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_CUSTOM_FIELD_2", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_CUSTOM_FIELD_DATE_1 {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_CUSTOM_FIELD_DATE_1", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_CUSTOM_FIELD_DATE_2 {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_CUSTOM_FIELD_DATE_2", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_HEAD_POSITIONSWORKERNAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_HEAD_POSITIONSWORKERNAME", resourceCulture);
            }
        }

        internal static string ResponseDocumentFull_HEAD_PREDETERMINED_ERP_HEAD {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_HEAD_PREDETERMINED_ERP_HEAD", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_HEAD_WMSHEADNUMBER {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_HEAD_WMSHEADNUMBER", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ALLOW_PARTIAL {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ALLOW_PARTIAL", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CONFIRMED {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CONFIRMED", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMER_DEPARTMENT_ERP_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMER_DEPARTMENT_ERP_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERDEPARTMENT_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERDEPARTMENT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_DELIVERYMETHOD {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_DELIVERYMETHOD", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_DEPARTMENT_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_DEPARTMENT_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ERP_INSERT_DATE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ERP_INSERT_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ERPHEAD {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ERPHEAD", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_EXPECTED_DELIVERY_DATE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_EXPECTED_DELIVERY_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ID_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ID_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ID_DOCUMENT_ERP_SETTING {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ID_DOCUMENT_ERP_SETTING", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_ID_STATUS {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_INSERTDATE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_INSERTDATE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_ID {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_ID", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_CODE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_ID {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_ID", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_NAME {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_NOTE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_NOTE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_PAYMENT_METHOD {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_PAYMENT_METHOD", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_PICKING_HEAD_ID {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_PICKING_HEAD_ID", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_PREPARE_PACKAGE_DATE {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_PREPARE_PACKAGE_DATE", resourceCulture);
            }
        }
        
        internal static string ResponseDocumentFull_PICKINGHEAD_SORT_ORDER {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_PICKINGHEAD_SORT_ORDER", resourceCulture);
            }
        }

        internal static string ResponseDocumentFull_WORKER_DELEGATION {
            get {
                return ResourceManager.GetString("ResponseDocumentFull_WORKER_DELEGATION", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_ADD_LOCATION_TO_INVENTORY {
            get {
                return ResourceManager.GetString("ResponseLocation_ADD_LOCATION_TO_INVENTORY", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_ALTERNATE_CODE {
            get {
                return ResourceManager.GetString("ResponseLocation_ALTERNATE_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_BARCODE {
            get {
                return ResourceManager.GetString("ResponseLocation_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_BLOCKADE {
            get {
                return ResourceManager.GetString("ResponseLocation_BLOCKADE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_CHILDID {
            get {
                return ResourceManager.GetString("ResponseLocation_CHILDID", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_CODE {
            get {
                return ResourceManager.GetString("ResponseLocation_CODE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_GROUPID {
            get {
                return ResourceManager.GetString("ResponseLocation_GROUPID", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_GROUPNAME {
            get {
                return ResourceManager.GetString("ResponseLocation_GROUPNAME", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_ID_LOCATION_TYPE {
            get {
                return ResourceManager.GetString("ResponseLocation_ID_LOCATION_TYPE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_ID_STATUS {
            get {
                return ResourceManager.GetString("ResponseLocation_ID_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_LOCALISED_STATUS {
            get {
                return ResourceManager.GetString("ResponseLocation_LOCALISED_STATUS", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_LOCATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ResponseLocation_LOCATION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_NAME {
            get {
                return ResourceManager.GetString("ResponseLocation_NAME", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_PARENTID {
            get {
                return ResourceManager.GetString("ResponseLocation_PARENTID", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_SELECTEDLOCATION {
            get {
                return ResourceManager.GetString("ResponseLocation_SELECTEDLOCATION", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_SOURCE_WAREHOUSE {
            get {
                return ResourceManager.GetString("ResponseLocation_SOURCE_WAREHOUSE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_SYNC_WITH_ERP {
            get {
                return ResourceManager.GetString("ResponseLocation_SYNC_WITH_ERP", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_TARGET_WAREHOUSE {
            get {
                return ResourceManager.GetString("ResponseLocation_TARGET_WAREHOUSE", resourceCulture);
            }
        }
        
        internal static string ResponseLocation_WEIGHT {
            get {
                return ResourceManager.GetString("ResponseLocation_WEIGHT", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_BARCODE {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_BARCODE", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_LOCATION_ID {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ID", resourceCulture);
            }
        }
        
        internal static string ResponseLocationRoute_LOCATION_ROUTE_ID {
            get {
                return ResourceManager.GetString("ResponseLocationRoute_LOCATION_ROUTE_ID", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
