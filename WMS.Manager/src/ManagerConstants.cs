using WMS.Domain;
using WMS.Domain.Enumerators;

namespace WMS.Manager
{
    /// <summary>
    /// Codes the Manager's screens compare and send under their own names. Each takes its value
    /// from the code the server uses (EnumStatus, EnumEventType, EnumDocumentType, IFC), so both
    /// sides agree.
    /// </summary>
    public static class Constants
    {
        public enum LocationStatus
        {
            ACTIVE_LOCATION = EnumStatus.ACTIVE_LOCATION,
            NONACTIVE_LOCATION = EnumStatus.INACTIVE_LOCATION
        }

        public enum UsageType
        {
            COMMISSION = IFC.LOCATION_USAGE_TYPE.COMMISSION,
            SILOS = IFC.LOCATION_USAGE_TYPE.SILOS
        }

        public enum LocationType
        {
            REGAL = IFC.LOCATION_TYPE.REGAL,
            GROUND = IFC.LOCATION_TYPE.GROUND
        }

        /// <summary>
        /// The last part of report-editor/print-template/get/pdf: 1 reports a linked inventory, 0
        /// the document itself.
        /// </summary>
        public enum PdfPreviewMode
        {
            PREVIEW = 0
        }

        /// <summary>
        /// Indexes of ViewDocuments' filter groups that start expanded.
        /// </summary>
        public enum NavBarFilterGroups
        {
            HEADER_COLUMNS = 0,
            POSITIONS_COLUMNS = 1,
            PICKING_COLUMNS = 2
        }

        public enum DocumentStatus
        {
            WAITING_QUEUE_MANAGER = EnumStatus.REJECTED_DOCUMENT
        }
    }

    /// <summary>
    /// Statuses of a picking head (order, cargo list).
    /// </summary>
    public static class PickingStatus
    {
        public enum status
        {
            ACTIVE = EnumStatus.ACTIVE_DOCUMENT,
            IN_MAKING = EnumStatus.IN_MAKING_DOCUMENT,
            CLOSED = EnumStatus.CLOSED_DOCUMENT
        }
    }

    public enum PICKING_HEAD_STATUS
    {
        CARGO_ACTIVE_DOCUMENT = EnumStatus.ACTIVE_DOCUMENT,
        IN_MAKING_DOCUMENT = EnumStatus.IN_MAKING_DOCUMENT,
        CARGO_CLOSED_DOCUMENT = EnumStatus.CLOSED_DOCUMENT
    }

    public enum PICKING_DOCUMENT_STATUS
    {
        All_DOCUMENTS = IFC.ALL_PICKING_DOCUMENTS_STATUS
    }

    public enum StatusType
    {
        ACTIVE_DOCUMENT = EnumStatus.ACTIVE_DOCUMENT,
        IN_MAKING_DOCUMENT = EnumStatus.IN_MAKING_DOCUMENT,
        CLOSED_DOCUMENT = EnumStatus.CLOSED_DOCUMENT
    }

    /// <summary>
    /// Statuses of a document head: new (active), exported to the ERP (closed), reversed (kept as
    /// history).
    /// </summary>
    public enum StatusEnum
    {
        New = EnumStatus.ACTIVE_DOCUMENT,
        Exported = EnumStatus.CLOSED_DOCUMENT,
        Reversed = EnumStatus.HISTORY_DOCUMENT
    }

    /// <summary>
    /// Event types of the inventory log (the server's EnumEventType.INVENTORY_* codes).
    /// </summary>
    public enum EInventoryLogEventType
    {
        CREATE_DOCUMENT = EnumEventType.INVENTORY_CREATE_DOCUMENT,
        LOCK_DOCUMENT = EnumEventType.INVENTORY_LOCK_DOCUMENT,
        UNLOCK_DOCUMENT = EnumEventType.INVENTORY_UNLOCK_DOCUMENT,
        SEND_TO_ERP = EnumEventType.INVENTORY_SEND_TO_ERP,
        TRANSFER_INVENTORY_TO_STOCK = EnumEventType.INVENTORY_TRANSFER_INVENTORY_TO_STOCK,
        START_NEXT_CYCLE = EnumEventType.INVENTORY_START_NEXT_CYCLE,
        START_NEXT_TIME_SEND_AS_NEW_DOCUMENT = EnumEventType.INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT,
        MERGE_INVENTORIES = EnumEventType.INVENTORY_MERGE_INVENTORIES,
        UNMERGE_INVENTORIES = EnumEventType.INVENTORY_UNMERGE_INVENTORIES,
        SET_DEFAULT_LOCATION = EnumEventType.INVENTORY_SET_DEFAULT_LOCATION,
        ERP_ERROR = EnumEventType.INVENTORY_ERP_ERROR,
        UPDATE_INVENTORY_HEAD = EnumEventType.INVENTORY_UPDATE_INVENTORY_HEAD
    }

    /// <summary>
    /// Print template types (IFC.TEMPLATE_TYPE); DEFAULT is the id of the web service's built-in
    /// template (-10, DbCommOther.PrintTemplates).
    /// </summary>
    public enum EnumTemplateTypes
    {
        DEFAULT = -10,
        POD = IFC.TEMPLATE_TYPE.PROOF_OF_DELIVERY,
        DOCUMENT = IFC.TEMPLATE_TYPE.DOCUMENT
    }

    public enum ReportTemplateType
    {
        PROOF_OF_DELIVERY = IFC.TEMPLATE_TYPE.PROOF_OF_DELIVERY,
        DOCUMENT = IFC.TEMPLATE_TYPE.DOCUMENT
    }

    /// <summary>
    /// The last part of report-editor/print-template/get/pdf for a document's own report.
    /// </summary>
    public enum ReportTemplateLanguage
    {
        LANG_AUTO = 0
    }

    /// <summary>
    /// Indexes into WmsSettings.WorkerGroupPermissions, which holds the permissions in the order
    /// of their ids (IFC.PERMISSION_TYPE), so each index is its id less one.
    /// </summary>
    public enum EnumWorkerGroupPermissions
    {
        PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT = IFC.PERMISSION_TYPE.PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT - 1,
        PICKING_HEAD_CHANGE_CONFIRMED_STATUS = IFC.PERMISSION_TYPE.PICKING_HEAD_CHANGE_CONFIRMED_STATUS - 1,
        PICKING_POSITION_CHANGE_CONFIRMED_STATUS = IFC.PERMISSION_TYPE.PICKING_POSITION_CHANGE_CONFIRMED_STATUS - 1
    }

    public enum EnumWorkerGroupPermission
    {
        MAKE_CHANGES_ON_CARGO_LIST_SCREEN = IFC.PERMISSION_TYPE.MAKE_CHANGES_ON_CARGO_LIST_SCREEN - 1
    }

    public enum DefAppPermissions
    {
        ACT_CHANGE_LOCATION_STATUS = IFC.PERMISSION_TYPE.CHANGE_LOCATION_STATUS - 1
    }

    /// <summary>
    /// The worker group the admin unlock in MainForm sets (WorkerGroupId 1).
    /// </summary>
    public enum WorkerGroupEnum
    {
        Admin = 1
    }

    /// <summary>
    /// Customer search types of SearchCustomer: 1 suppliers, 2 buyers, 3 departments.
    /// </summary>
    public enum CUSTOMER_TYPE
    {
        SUPPLIER = 1,
        CUSTOMER = 2,
        COUNTRY_DEPARTMENT = 3
    }

    public enum EnumCustomerTypeId
    {
        SUPPLIER = CUSTOMER_TYPE.SUPPLIER,
        DEPARTMENT = CUSTOMER_TYPE.COUNTRY_DEPARTMENT
    }

    public enum EnumCustomerType
    {
        CUSTOMER = CUSTOMER_TYPE.CUSTOMER
    }

    public enum EnumCustomerGroup
    {
        DEPARTMENTS = CUSTOMER_TYPE.COUNTRY_DEPARTMENT
    }

    /// <summary>
    /// The cargo list overship check the server returns (the options of the document setting
    /// CARGO_LIST_CHECK_PRODUCT_OVERSHIP).
    /// </summary>
    public enum CARGO_LIST_OVERSHIP_CHECK
    {
        NoCheck = 0,
        CheckWithWarning = 2
    }

    /// <summary>
    /// Document type selectors SearchDocumentErpSetting filters on: incoming and outgoing ERP
    /// settings.
    /// </summary>
    public enum EnumErpSettingTypeId
    {
        OUT = EnumDocumentTypeSelector.ISSUE,
        IN = EnumDocumentTypeSelector.RECEIVE
    }

    /// <summary>
    /// Document type of the ERP settings a picking import is written to: the picking (cargo)
    /// list's, whose heads ImportPicking writes and CargoList reads.
    /// </summary>
    public enum EnumDocumentAliasId
    {
        PA = EnumDocumentType.PickingList
    }

    public enum DOCUMENT_TYPES
    {
        SALE = EnumDocumentType.ISSUE
    }

    public static class DOCUMENT_TYPE
    {
        public const int KOMISIONSKI_DOKUMENT_IZDAJE_IZ_SKLADISCA = (int)EnumDocumentType.ISSUE_PICKING;
    }

    /// <summary>
    /// The action sent with a linked inventory search.
    /// </summary>
    public enum LinkedInventoryActionType
    {
        Linked = 2
    }
}
