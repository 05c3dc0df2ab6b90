using WMS.Domain;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Komunikator
{
    /// <summary>
    /// The codes the ERP export uses. Where the project already gives a code its value, the
    /// constant takes it from there (EnumDocumentType, EnumStatus, EnumEventType, EnumErpId,
    /// IFC); the document setting types that no file numbers get ids of their own, from 3001 on,
    /// so a site that has no such setting reads them as not set.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// WMS document types as document_erp_setting.id_document_type holds them. A sale is the
        /// issue type.
        /// </summary>
        public enum WMS_DocumentType
        {
            ISSUE = (int)EnumDocumentType.ISSUE,
            SALE = (int)EnumDocumentType.ISSUE,
            RECEIVE = (int)EnumDocumentType.RECEIVE,
            INVENTORY = (int)EnumDocumentType.WAREHOUSE_INVENTORY,
            PRODUCTION = (int)EnumDocumentType.RECEIVE_FROM_PRODUCTION
        }

        public enum DocumentSettingTypes
        {
            RECEIVE_AS_SALE_ON_EXPORT = IFC.DOCUMENT_SETTING.CONVERT_RECEIVE_TO_SALE_ON_EXPORT,
            DOCUMENT_LINK_DELIVERY_NOTE_TO_INVOICE = 3001,
            SAOP_POD_DELIVERY_NOTE_2 = 3002,
            SAOP_POD_DELIVERY_NOTE_3 = 3003,
            SCANNED_BARCODE_SEND_TO_ERP_IN_BASE64 = 3004,
            STOCK_REVALUATION_AND_DOCUMENT_EXPORT_IS_DONE_IN_WMS = 3005,
            DONT_BLOCK_INVENTORYHEAD_wMS_FOR_EXPORT_TO_ERP_INVENTORY_DO = 3006,
            DONT_BLOCK_ORDER_FOR_EXPORT_TO_ERP_PICKING = 3007
        }

        /// <summary>
        /// The status a document or an inventory gets when its export fails: rejected.
        /// </summary>
        public enum DocumentStatus
        {
            INVALID_EXPORT = EnumStatus.REJECTED_DOCUMENT
        }

        public enum InventoryStatus
        {
            INVALID_EXPORT = EnumStatus.REJECTED_DOCUMENT
        }

        /// <summary>
        /// Transfer log codes; the number in each name is its code.
        /// </summary>
        public enum EventCode
        {
            EXPORT_OUT_INFO_1 = 1,
            EXPORT_OUT_INFO_2 = 2,
            EXPORT_OUT_ERROR_8 = 8
        }

        public enum YesNoOption
        {
            NO = 0,
            YES = 1
        }

        public enum PrintTemplateTypes
        {
            DOCUMENT = (int)IFC.TEMPLATE_TYPE.DOCUMENT
        }

        /// <summary>
        /// ERP systems as general_setting.erp holds them (EnumErpId); the migration from RNP has
        /// no number there and takes the next one.
        /// </summary>
        public enum ErpSystem
        {
            MIGRATION_RNP = 5
        }

        /// <summary>
        /// The inventory head log's event type and outcome for the ERP export of an inventory.
        /// </summary>
        public static class InventoryExportLog
        {
            public static class ComponentId
            {
                public const int EXPORT_INVENTORY_DO = EnumEventType.INVENTORY_SEND_TO_ERP;
            }

            public enum LogEventType
            {
                INFO = IFC.INVENTORY_LOG_CUSTOMER_MESSAGE.EXPORT_TO_ERP_SENT,
                WARNING = IFC.INVENTORY_LOG_CUSTOMER_MESSAGE.EXPORT_TO_ERP_BLOCKADE,
                ERROR = IFC.INVENTORY_LOG_CUSTOMER_MESSAGE.EXPORT_TO_ERP_ERROR
            }
        }
    }
}
