namespace WMS.Manager.Common.Languages {
    using System;
    
    
    internal partial class Language {
        
        /// <summary>
        ///   Looks up a localized string similar to Barcode.
        /// </summary>
        internal static string TerminalConnection_tabPageBarcode {
            get {
                return ResourceManager.GetString("TerminalConnection_tabPageBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QR code.
        /// </summary>
        internal static string TerminalConnection_tabPageQrCode {
            get {
                return ResourceManager.GetString("TerminalConnection_tabPageQrCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NA.
        /// </summary>
        internal static string TooManyRowsToPrint {
            get {
                return ResourceManager.GetString("TooManyRowsToPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Transfer Log View.
        /// </summary>
        internal static string TransferLog_btnExportView {
            get {
                return ResourceManager.GetString("TransferLog_btnExportView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Clear filter.
        /// </summary>
        internal static string TransferLog_btnFilterClear {
            get {
                return ResourceManager.GetString("TransferLog_btnFilterClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Filter Transfer Log.
        /// </summary>
        internal static string TransferLog_btnFilterTransferLog {
            get {
                return ResourceManager.GetString("TransferLog_btnFilterTransferLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In.
        /// </summary>
        internal static string TransferLog_ceIn {
            get {
                return ResourceManager.GetString("TransferLog_ceIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out.
        /// </summary>
        internal static string TransferLog_ceOut {
            get {
                return ResourceManager.GetString("TransferLog_ceOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EVENT_DATETIME.
        /// </summary>
        internal static string TransferLog_EVENT_DATETIME {
            get {
                return ResourceManager.GetString("TransferLog_EVENT_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Log.
        /// </summary>
        internal static string TransferLog_FormTitle {
            get {
                return ResourceManager.GetString("TransferLog_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Transfer Logs.
        /// </summary>
        internal static string TransferLog_groupFilterTransferLogs {
            get {
                return ResourceManager.GetString("TransferLog_groupFilterTransferLogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID_EVENT_TYPE.
        /// </summary>
        internal static string TransferLog_ID_EVENT_TYPE {
            get {
                return ResourceManager.GetString("TransferLog_ID_EVENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IN.
        /// </summary>
        internal static string TransferLog_IN {
            get {
                return ResourceManager.GetString("TransferLog_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IN / OUT:.
        /// </summary>
        internal static string TransferLog_lblInOut {
            get {
                return ResourceManager.GetString("TransferLog_lblInOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MESSAGE.
        /// </summary>
        internal static string TransferLog_MESSAGE {
            get {
                return ResourceManager.GetString("TransferLog_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OUT.
        /// </summary>
        internal static string TransferLog_OUT {
            get {
                return ResourceManager.GetString("TransferLog_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TYPE.
        /// </summary>
        internal static string TransferLog_TYPE {
            get {
                return ResourceManager.GetString("TransferLog_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string TransferTables_btnClear {
            get {
                return ResourceManager.GetString("TransferTables_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string TransferTables_btnExport {
            get {
                return ResourceManager.GetString("TransferTables_btnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string TransferTables_btnFilter {
            get {
                return ResourceManager.GetString("TransferTables_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DOCUMENTHEAD.
        /// </summary>
        internal static string TransferTables_DOCUMENTHEAD {
            get {
                return ResourceManager.GetString("TransferTables_DOCUMENTHEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Transfers.
        /// </summary>
        internal static string TransferTables_FormTitle {
            get {
                return ResourceManager.GetString("TransferTables_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string TransferTables_ID {
            get {
                return ResourceManager.GetString("TransferTables_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSERTDATETIME.
        /// </summary>
        internal static string TransferTables_INSERTDATETIME {
            get {
                return ResourceManager.GetString("TransferTables_INSERTDATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSERTDT.
        /// </summary>
        internal static string TransferTables_INSERTDT {
            get {
                return ResourceManager.GetString("TransferTables_INSERTDT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From date:.
        /// </summary>
        internal static string TransferTables_lblDateFrom {
            get {
                return ResourceManager.GetString("TransferTables_lblDateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To date:.
        /// </summary>
        internal static string TransferTables_lblDateTo {
            get {
                return ResourceManager.GetString("TransferTables_lblDateTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer id:.
        /// </summary>
        internal static string TransferTables_lblTransferId {
            get {
                return ResourceManager.GetString("TransferTables_lblTransferId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer in amount:.
        /// </summary>
        internal static string TransferTables_lblTransferInAmount {
            get {
                return ResourceManager.GetString("TransferTables_lblTransferInAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer in / out:.
        /// </summary>
        internal static string TransferTables_lblTransferInOrOut {
            get {
                return ResourceManager.GetString("TransferTables_lblTransferInOrOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer out amount.
        /// </summary>
        internal static string TransferTables_lblTransferOutAmount {
            get {
                return ResourceManager.GetString("TransferTables_lblTransferOutAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OPERATIONNAME.
        /// </summary>
        internal static string TransferTables_OPERATIONNAME {
            get {
                return ResourceManager.GetString("TransferTables_OPERATIONNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SENTDATA.
        /// </summary>
        internal static string TransferTables_SENTDATA {
            get {
                return ResourceManager.GetString("TransferTables_SENTDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TRANSFERTYPE.
        /// </summary>
        internal static string TransferTables_TRANSFERTYPE {
            get {
                return ResourceManager.GetString("TransferTables_TRANSFERTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML.
        /// </summary>
        internal static string TransferTables_XML {
            get {
                return ResourceManager.GetString("TransferTables_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commission.
        /// </summary>
        internal static string UsageType_COMMISSION {
            get {
                return ResourceManager.GetString("UsageType_COMMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Silos.
        /// </summary>
        internal static string UsageType_SILOS {
            get {
                return ResourceManager.GetString("UsageType_SILOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting a document initiated by another user was not completed. &lt;br&gt; The document was deleted while you were using it.&lt;br&gt; &lt;span style=&apos;font-size:x-small&apos;&gt;For more information see the audit log (License management and audit).&lt;/span&gt;.
        /// </summary>
        internal static string USER_LOCK_DOCUMENT_BLOCKADE {
            get {
                return ResourceManager.GetString("USER_LOCK_DOCUMENT_BLOCKADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document is no longer available.&lt;br&gt; The deletion was carried out while you were using the document additionally unsaved changes are missing.&lt;br&gt; &lt;span style=&apos;font-size:x-small&apos;&gt;For more information see the audit log (License management and audit).&lt;/span&gt;.
        /// </summary>
        internal static string USER_LOCK_DOCUMENT_NO_WARNING {
            get {
                return ResourceManager.GetString("USER_LOCK_DOCUMENT_NO_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document is no longer available.&lt;br&gt; The deletion was carried out while you were using.&lt;br&gt; &lt;span style=&apos;font-size:x-small&apos;&gt;For more information see the audit log (License management and audit).&lt;/span&gt;.
        /// </summary>
        internal static string USER_LOCK_DOCUMENT_WARNING {
            get {
                return ResourceManager.GetString("USER_LOCK_DOCUMENT_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string ViewAnalytics_btnClear {
            get {
                return ResourceManager.GetString("ViewAnalytics_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View excel.
        /// </summary>
        internal static string ViewAnalytics_btnExport {
            get {
                return ResourceManager.GetString("ViewAnalytics_btnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string ViewAnalytics_btnFilter {
            get {
                return ResourceManager.GetString("ViewAnalytics_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Financial analytics.
        /// </summary>
        internal static string ViewAnalytics_FormTitle {
            get {
                return ResourceManager.GetString("ViewAnalytics_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter Financial analytic.
        /// </summary>
        internal static string ViewAnalytics_groupFilterAnalytics {
            get {
                return ResourceManager.GetString("ViewAnalytics_groupFilterAnalytics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter product analytics.
        /// </summary>
        internal static string ViewAnalytics_groupFilterDeliveries {
            get {
                return ResourceManager.GetString("ViewAnalytics_groupFilterDeliveries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analytic code:.
        /// </summary>
        internal static string ViewAnalytics_lblAnalyticCode {
            get {
                return ResourceManager.GetString("ViewAnalytics_lblAnalyticCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analytic name:.
        /// </summary>
        internal static string ViewAnalytics_lblAnalyticName {
            get {
                return ResourceManager.GetString("ViewAnalytics_lblAnalyticName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string ViewCustomer_btnClear {
            get {
                return ResourceManager.GetString("ViewCustomer_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string ViewCustomer_btnExport {
            get {
                return ResourceManager.GetString("ViewCustomer_btnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string ViewCustomer_btnFilter {
            get {
                return ResourceManager.GetString("ViewCustomer_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer.
        /// </summary>
        internal static string ViewCustomer_FormTitle {
            get {
                return ResourceManager.GetString("ViewCustomer_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter customer.
        /// </summary>
        internal static string ViewCustomer_groupFilterCustomer {
            get {
                return ResourceManager.GetString("ViewCustomer_groupFilterCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer code:.
        /// </summary>
        internal static string ViewCustomer_lblCustomerCode {
            get {
                return ResourceManager.GetString("ViewCustomer_lblCustomerCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer name or shop name:.
        /// </summary>
        internal static string ViewCustomer_lblCustomerName {
            get {
                return ResourceManager.GetString("ViewCustomer_lblCustomerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer tax number:.
        /// </summary>
        internal static string ViewCustomer_lblCustomerTaxNum {
            get {
                return ResourceManager.GetString("ViewCustomer_lblCustomerTaxNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string ViewCustomProcedure_btnClear {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string ViewCustomProcedure_btnExport {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_btnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string ViewCustomProcedure_btnFilter {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom procedures online.
        /// </summary>
        internal static string ViewCustomProcedure_FormTitle {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ViewCustomProcedure_lblDescriptionTitle {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_lblDescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Procedure.
        /// </summary>
        internal static string ViewCustomProcedure_lblProcedureHeader {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_lblProcedureHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter.
        /// </summary>
        internal static string ViewCustomProcedure_nbgParameter {
            get {
                return ResourceManager.GetString("ViewCustomProcedure_nbgParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accessory services.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ACCESSORY_SERVICES {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ACCESSORY_SERVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ADDRESS {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate collection time from.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_FROM {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate collection time to.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_TO {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Api key.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_API_KEY {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_API_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Branch ID.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_BRANCH_ID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_BRANCH_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carrier settings.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_btnDeliveryCarrierSetting {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_btnDeliveryCarrierSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View excel.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_btnExportView {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_btnExportView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply filter.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_btnFilter {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear filter.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_btnFilterClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New carrier setting.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_btnNewDeliveryCarrierSetting {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_btnNewDeliveryCarrierSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CITY {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close work day.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CLOSE_WORK_DAY {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CLOSE_WORK_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collection time from.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_COLLECTION_TIME_FROM {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_COLLECTION_TIME_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collection time to.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_COLLECTION_TIME_TO {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_COLLECTION_TIME_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consignment payer on Mobile.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support payment with payment terminal on Mobile.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER_PAY_ON_ANDROID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER_PAY_ON_ANDROID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact person.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CONTACT {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CONTACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contract ID.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CONTRACT_ID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CONTRACT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country id.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_COUNTRY {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_COUNTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current package number.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_CURRENT_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_CURRENT_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carrier id.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_DELIVERY_CARRIER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Headquarters.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_DELIVERY_CARRIER_HEADQUARTERS {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER_HEADQUARTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_EMAIL {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carrier setting.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_FormTitle {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate labels.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_GENERATE_LABELS {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_GENERATE_LABELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID carrier.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID_DELIVERY_CARRIER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID_DELIVERY_CARRIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID package type domestic multiple.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID package type domestic single.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_SINGLE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID package type international multiple.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID package type international single.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place for return invoice.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_INBOX_LOCATION {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_INBOX_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailer id.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_MAIL_ID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_MAIL_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max package number.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_MAX_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_MAX_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min package number.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_MIN_PACKAGE_NUMBER {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_MIN_PACKAGE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carrier setting name.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_NAME {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_PASSWORD {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_PHONE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_PHONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Postalcode.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_POSTALCODE {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_POSTALCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Senderid.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_SENDERID {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_SENDERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sendername.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_SENDERNAME {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_SENDERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of shipment.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_TYPE_OF_SHIPMENT {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_TYPE_OF_SHIPMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShippingInfo some of your changes are not saved. Please clear all of marks, and save change.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_UPN_DEFAULT_SETTING {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_UPN_DEFAULT_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Url.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_URL {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        internal static string ViewDeliveryCarrierSetting_USERNAME {
            get {
                return ResourceManager.GetString("ViewDeliveryCarrierSetting_USERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string ViewDeliveryMethods_btnExportView {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_btnExportView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply filter.
        /// </summary>
        internal static string ViewDeliveryMethods_btnFilter {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear filter.
        /// </summary>
        internal static string ViewDeliveryMethods_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_btnFilterClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string ViewDeliveryMethods_CODE {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carrier setting name.
        /// </summary>
        internal static string ViewDeliveryMethods_DELIVERY_CARRIER_SETTING_NAME {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_DELIVERY_CARRIER_SETTING_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deliver methods.
        /// </summary>
        internal static string ViewDeliveryMethods_FormTitle {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string ViewDeliveryMethods_ID {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id carrier.
        /// </summary>
        internal static string ViewDeliveryMethods_ID_DELIVERY_CARRIER {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_ID_DELIVERY_CARRIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id carrier setting.
        /// </summary>
        internal static string ViewDeliveryMethods_ID_DELIVERY_CARRIER_SETTING {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_ID_DELIVERY_CARRIER_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string ViewDeliveryMethods_NAME {
            get {
                return ResourceManager.GetString("ViewDeliveryMethods_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string ViewDeviceLicences_btnExportView {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_btnExportView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply filter.
        /// </summary>
        internal static string ViewDeviceLicences_btnFilter {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear filter.
        /// </summary>
        internal static string ViewDeviceLicences_btnFilterClear {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_btnFilterClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License managment.
        /// </summary>
        internal static string ViewDeviceLicences_FormTitle {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License count in database:.
        /// </summary>
        internal static string ViewDeviceLicences_lblLicenceCounter {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_lblLicenceCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices for license.
        /// </summary>
        internal static string ViewDeviceLicences_lblLicenceTitle {
            get {
                return ResourceManager.GetString("ViewDeviceLicences_lblLicenceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string ViewDocuments_btnClear {
            get {
                return ResourceManager.GetString("ViewDocuments_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view.
        /// </summary>
        internal static string ViewDocuments_btnExport {
            get {
                return ResourceManager.GetString("ViewDocuments_btnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string ViewDocuments_btnFilter {
            get {
                return ResourceManager.GetString("ViewDocuments_btnFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only documents with error status on delivery.
        /// </summary>
        internal static string ViewDocuments_ceDeliveryErrorOnly {
            get {
                return ResourceManager.GetString("ViewDocuments_ceDeliveryErrorOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only documents with Card sapcentr/SFAUPLOAD status.
        /// </summary>
        internal static string ViewDocuments_ceDocumentMarkedAsExported {
            get {
                return ResourceManager.GetString("ViewDocuments_ceDocumentMarkedAsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete document no.:.
        /// </summary>
        internal static string ViewDocuments_deleteLinkedDocumentQuestion {
            get {
                return ResourceManager.GetString("ViewDocuments_deleteLinkedDocumentQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        internal static string ViewDocuments_FormTitle {
            get {
                return ResourceManager.GetString("ViewDocuments_FormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by documents date:.
        /// </summary>
        internal static string ViewDocuments_groupDateFilter {
            get {
                return ResourceManager.GetString("ViewDocuments_groupDateFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter customer.
        /// </summary>
        internal static string ViewDocuments_groupFilterCustomer {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter carrier / shipping data.
        /// </summary>
        internal static string ViewDocuments_groupFilterDeliveryCarrierData {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterDeliveryCarrierData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter document type.
        /// </summary>
        internal static string ViewDocuments_groupFilterDocumentType {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterDocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter product.
        /// </summary>
        internal static string ViewDocuments_groupFilterProduct {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter product category.
        /// </summary>
        internal static string ViewDocuments_groupFilterProductCategory {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterProductCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter warehouse.
        /// </summary>
        internal static string ViewDocuments_groupFilterWarehouse {
            get {
                return ResourceManager.GetString("ViewDocuments_groupFilterWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed by:.
        /// </summary>
        internal static string ViewDocuments_lblClosedBy {
            get {
                return ResourceManager.GetString("ViewDocuments_lblClosedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Courier package number:.
        /// </summary>
        internal static string ViewDocuments_lblCourierPackageNumber {
            get {
                return ResourceManager.GetString("ViewDocuments_lblCourierPackageNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created by:.
        /// </summary>
        internal static string ViewDocuments_lblCreatedBy {
            get {
                return ResourceManager.GetString("ViewDocuments_lblCreatedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer code:.
        /// </summary>
        internal static string ViewDocuments_lblCustomerCode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblCustomerCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer name or shop name:.
        /// </summary>
        internal static string ViewDocuments_lblCustomerName {
            get {
                return ResourceManager.GetString("ViewDocuments_lblCustomerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date created:.
        /// </summary>
        internal static string ViewDocuments_lblDateCreated {
            get {
                return ResourceManager.GetString("ViewDocuments_lblDateCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From date:.
        /// </summary>
        internal static string ViewDocuments_lblDateFrom {
            get {
                return ResourceManager.GetString("ViewDocuments_lblDateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To date:.
        /// </summary>
        internal static string ViewDocuments_lblDateTo {
            get {
                return ResourceManager.GetString("ViewDocuments_lblDateTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents status:.
        /// </summary>
        internal static string ViewDocuments_lblDocumentStatus {
            get {
                return ResourceManager.GetString("ViewDocuments_lblDocumentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document type:.
        /// </summary>
        internal static string ViewDocuments_lblDocumentType {
            get {
                return ResourceManager.GetString("ViewDocuments_lblDocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ERP document number:.
        /// </summary>
        internal static string ViewDocuments_lblErpNumber {
            get {
                return ResourceManager.GetString("ViewDocuments_lblErpNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product barcode:.
        /// </summary>
        internal static string ViewDocuments_lblProductBarcode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product category 1:.
        /// </summary>
        internal static string ViewDocuments_lblProductCategory1 {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductCategory1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product category 2:.
        /// </summary>
        internal static string ViewDocuments_lblProductCategory2 {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductCategory2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product ERP code:.
        /// </summary>
        internal static string ViewDocuments_lblProductCode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product comparison code:.
        /// </summary>
        internal static string ViewDocuments_lblProductComparisonCode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductComparisonCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product default barcode:.
        /// </summary>
        internal static string ViewDocuments_lblProductDefaultBarcode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductDefaultBarcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product name:.
        /// </summary>
        internal static string ViewDocuments_lblProductName {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product serial number:.
        /// </summary>
        internal static string ViewDocuments_lblProductSerial {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product - type / category:.
        /// </summary>
        internal static string ViewDocuments_lblProductType {
            get {
                return ResourceManager.GetString("ViewDocuments_lblProductType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show number of rows:.
        /// </summary>
        internal static string ViewDocuments_lblShowNumberOfRows {
            get {
                return ResourceManager.GetString("ViewDocuments_lblShowNumberOfRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse ID:.
        /// </summary>
        internal static string ViewDocuments_lblWarehouseCode {
            get {
                return ResourceManager.GetString("ViewDocuments_lblWarehouseCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warehouse name:.
        /// </summary>
        internal static string ViewDocuments_lblWarehouseName {
            get {
                return ResourceManager.GetString("ViewDocuments_lblWarehouseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WMS document number:.
        /// </summary>
        internal static string ViewDocuments_lblWmsNumber {
            get {
                return ResourceManager.GetString("ViewDocuments_lblWmsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to inventory transaction.
        /// </summary>
        internal static string ViewDocuments_linkDocumentsToInventoryDocument {
            get {
                return ResourceManager.GetString("ViewDocuments_linkDocumentsToInventoryDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to waiting queue.
        /// </summary>
        internal static string ViewDocuments_moveDocumentToWaitingQueue {
            get {
                return ResourceManager.GetString("ViewDocuments_moveDocumentToWaitingQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to transfer document with id:.
        /// </summary>
        internal static string ViewDocuments_moveDocumentToWaitingQueueErrorMsg1 {
            get {
                return ResourceManager.GetString("ViewDocuments_moveDocumentToWaitingQueueErrorMsg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to transfer document no.:.
        /// </summary>
        internal static string ViewDocuments_moveDocumentToWaitingQueueQuestion {
            get {
                return ResourceManager.GetString("ViewDocuments_moveDocumentToWaitingQueueQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set location.
        /// </summary>
        internal static string ViewDocuments_SetDefaultLocation {
            get {
                return ResourceManager.GetString("ViewDocuments_SetDefaultLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seller responsible for the document.
        /// </summary>
        internal static string ViewDocuments_WORKER_ERP_ID {
            get {
                return ResourceManager.GetString("ViewDocuments_WORKER_ERP_ID", resourceCulture);
            }
        }
    }
}
