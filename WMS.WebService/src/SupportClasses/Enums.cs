/*
 * Gives the web service's code names their numbers, mostly by taking the value of a constant in
 * EnumStatus, EnumDocumentType, EnumEventType or IFC, so a number stored in the database matches
 * the domain's own. Many names share one number across different enums;
 * IFC.BOOKKEEPING_TYPE.SERVICE alone has eight. Code therefore moves between these enums by
 * casting through int, not by name. Static classes only group nested enums and constants under a
 * common prefix. Public const fields are compiled into the code that reads them, so a change needs
 * callers in other assemblies rebuilt.
 */
using WMS.Domain;
using WMS.Domain.Enumerators;

namespace WMS.WebService
{
    // The code lists the web service names without a namespace. Where the project already
    // numbers a code (EnumStatus, EnumDocumentType, EnumEventType, IFC), the member takes that
    // number. The rest are numbered nowhere else; they are numbered here, ids of
    // setting types from 3001 on, so that a database without such a row reads them as not set.

    /// <summary>
    /// A yes/no setting as the database stores it.
    /// </summary>
    public enum EnumBoolean
    {
        /// <summary>
        /// Stored as the integer itself, so (int)EnumBoolean.TRUE writes 1. A stored 2 matches no
        /// member.
        /// </summary>
        FALSE = 0,
        TRUE = 1
    }

    /// <summary>
    /// Same 0 and 1 as EnumBoolean and both EnumYesNo types, so a cast between any two keeps the
    /// meaning.
    /// </summary>
    public enum DefaultStatus
    {
        No = 0,
        Yes = 1
    }

    public enum EnumCommon
    {
        YES = 1,
        /// <summary>
        /// Equal to EnumRoutePlanStatus.CLOSED, so either name matches a closed route plan.
        /// </summary>
        PLAN_CLOSED = EnumStatus.CLOSED_ROUTE_PLAN
    }

    /// <summary>
    /// The fields of the final screen (final_screen_setting), as IFC.FINAL_SCREEN numbers them.
    /// </summary>
    public enum EnumFinalScreenSetting
    {
        GROUP_NAME = IFC.FINAL_SCREEN.GROUP_NAME,
        /// <summary>
        /// The member names here differ from the IFC names they take; for example, the obligatory
        /// date selection takes CUSTOM_FIELDS_1_DATE. Match by value, not by name.
        /// </summary>
        CUSTOM_FIELD_1 = IFC.FINAL_SCREEN.CUSTOM_FIELDS_1,
        CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION = IFC.FINAL_SCREEN.CUSTOM_FIELDS_1_DATE,
        CUSTOM_FIELD_2 = IFC.FINAL_SCREEN.CUSTOM_FIELDS_2,
        CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION = IFC.FINAL_SCREEN.CUSTOM_FIELDS_2_DATE,
        SIGNATURE = IFC.FINAL_SCREEN.SIGNATURE
    }

    /// <summary>
    /// The document filter fields (filter_setting), as IFC.FILTER_SETTING numbers them.
    /// </summary>
    public enum EnumFilterSettingId
    {
        /// <summary>
        /// Names do not always follow the IFC constant: picking_type takes PICKING_BOOK and
        /// date_from takes ORDER_DATE_FROM.
        /// </summary>
        customer_id = IFC.FILTER_SETTING.CUSTOMER_NAME,
        erp_document_head_number = IFC.FILTER_SETTING.ERP_HEAD,
        wms_document_head_number = IFC.FILTER_SETTING.WMS_HEAD,
        document_custom_field_1 = IFC.FILTER_SETTING.CUSTOM_FIELD_1,
        document_custom_field_2 = IFC.FILTER_SETTING.CUSTOM_FIELD_2,
        delivery_method_id = IFC.FILTER_SETTING.DELIVERY_METHOD,
        payment_method_id = IFC.FILTER_SETTING.PAYMENT_METHOD,
        route_plan_id = IFC.FILTER_SETTING.ROUTE_PLAN,
        document_type_id = IFC.FILTER_SETTING.DOCUMENT_TYPE,
        document_book_id = IFC.FILTER_SETTING.DOCUMENT_BOOK,
        picking_type = IFC.FILTER_SETTING.PICKING_BOOK,
        document_status = IFC.FILTER_SETTING.STATUS,
        date_from = IFC.FILTER_SETTING.ORDER_DATE_FROM,
        product_code = IFC.FILTER_SETTING.PRODUCT_CODE
    }

    /// <summary>
    /// Product types (product_type.id): 1 normal, 2 lot, 3 serial, 4 serial with due date, as
    /// DocumentPosition.ProductType and the export number them; the others follow.
    /// </summary>
    public enum EnumProductType
    {
        /// <summary>
        /// Several names share 1 and 3, so ToString or Enum.GetName on those values may give any
        /// alias of the group. Name-based output or parsing must not assume a particular alias. No
        /// member has 5, so casting 5 here gives an unnamed value.
        /// </summary>
        PRODUCT_TYPE_NORMAL = 1,
        NOT_BY_SERIAL = 1,
        FIXED_AMOUNT = 1,
        IZ_SERIALS_LOTS = 2,
        SERIAL = 3,
        BY_SERIAL = 3,
        IS_SERIALS = 3,
        PRODUCT_TYPE_SERIAL = 3,
        Serialized = 3,
        SERIAL_FEFO = 4,
        VARIABLE_AMOUNT_BUT_EXACT = 6,
        VARIABLE_AMOUNT_WITH_PACK_SUPPORT = 7,
        IMPORT_EXPORT = 8,
        WEIGHT = 9
    }

    public enum ProductTypeEnum
    {
        /// <summary>
        /// NAVADNOPAKIRANO and SERIJSKA_STEVILKA are the literals 1 and 3, the same as
        /// EnumProductType's normal and serial types.
        /// </summary>
        NAVADNOPAKIRANO = 1,
        SERIA = IFC.PRODUCT_TYPE.E,
        SERIJSKA_STEVILKA = 3,
        KOSOVNICA = IFC.PRODUCT_TYPE.K
    }

    public enum EnumDefaultDBValues
    {
        /// <summary>
        /// The ids 1, 3 and 4 match EnumProductType; 5 appears only here. The two status members
        /// share this enum but are status numbers, not product types.
        /// </summary>
        PRODUCT_TYPE_NORMAL = 1,
        PRODUCT_TYPE_SERIAL_NUMBERS = 3,
        PRODUCT_TYPE_SERIAL_NUMBER_AND_DUE_DATE = 4,
        PRODUCT_TYPE_SERVICE = 5,
        status_active = EnumStatus.ACTIVE_PRODUCT,
        sscc_status_active = EnumStatus.SSCC_ACTIVE
    }

    /// <summary>
    /// SSCC statuses (sscc.id_status), in the 1300 range of EnumStatus.
    /// </summary>
    public enum EnumSsccStatus
    {
        /// <summary>
        /// Active and SSCC_STATUS_STORED share one value, and so do Inactive and
        /// SSCC_STATUS_PRODUCED. A switch on this enum therefore cannot have case labels for both
        /// names of a pair. Stocked and Cargo are plain literals.
        /// </summary>
        Active = EnumStatus.SSCC_ACTIVE,
        SSCC_STATUS_PRODUCED = EnumStatus.SSCC_INACTIVE,
        SSCC_STATUS_STORED = EnumStatus.SSCC_ACTIVE,
        Stocked = 1303,
        Cargo = 1304,
        Inactive = EnumStatus.SSCC_INACTIVE
    }

    public enum ENUM_SCANNED_CODE_TYPE
    {
        ACTIVE = -2, // what getOrCreateSSCC answers for a pallet active on another document
        /// <summary>
        /// -2 lies outside the 1300 status range, so it cannot collide with the two members that
        /// take SSCC status numbers. Those two let a status read from the table cast straight to
        /// this enum.
        /// </summary>
        NEW = EnumSsccStatus.SSCC_STATUS_PRODUCED,
        FULL_DECLARED = EnumSsccStatus.Active
    }

    public enum EnumProductSerialStatus
    {
        /// <summary>
        /// A serial's received and issued states reuse the SSCC active and inactive numbers.
        /// </summary>
        RECEIVED = EnumSsccStatus.SSCC_STATUS_STORED,
        ISSUED = EnumStatus.SSCC_INACTIVE
    }

    public static class EnumDBValues
    {
        /// <summary>
        /// Written as EnumDBValues.ssccStatus.Active, this has the same numbers as
        /// EnumSsccStatus.Active and Inactive.
        /// </summary>
        public enum ssccStatus
        {
            Active = EnumStatus.SSCC_ACTIVE,
            Inactive = EnumStatus.SSCC_INACTIVE
        }

        public enum productBookkeepingType
        {
            /// <summary>
            /// This SERVICE value is named here and again by EnumBookkeepingType.ORDER and
            /// ProductBookkeepingTypeEnum.ITEM. KnjizbaTyp.StoritveNarocila,
            /// BookkeepingType.Service, ProductManager.GoodsBookkeepingTypesEnum.Service,
            /// ENUM_ITEM_BOOKKEEPING.SERIAL_NUMBER and BookkkeepingType.Service name it as well.
            /// </summary>
            Service = IFC.BOOKKEEPING_TYPE.SERVICE
        }

        public enum documentSettingType
        {
            /// <summary>
            /// Each group numbered in this file takes its own block of ten: 3011, 3021, 3031 and on
            /// to 3131. A new member here would take 3015 without entering another group's block.
            /// </summary>
            ADIT_IssueAllServicePositionsAfterStoring = 3011,
            ADIT_RemoveSendingSerialAndLot = 3012,
            ADIT_RemoveSendingDueDate = 3013,
            ADIT_IssueOnlyExpectedDelegatedDetails = 3014
        }
    }

    public enum EnumResponsePositionDetail
    {
        /// <summary>
        /// Three distinct negative codes, -1 to -3, one for each way a position detail is refused.
        /// </summary>
        position_detail_already_used_in_other_order = -1,
        parent_position_has_been_deleted_out_of_lot_amount = -2,
        position_has_been_updated_out_of_lot_amount = -3
    }

    /// <summary>
    /// The custom fields of an order's document type, as document settings (IFC.DOCUMENT_SETTING).
    /// </summary>
    public enum EnumSystemNames
    {
        /// <summary>
        /// Each custom field has the same five settings, and the field 2 members mirror the field 1
        /// members one for one.
        /// </summary>
        WMS_PICKING_CUSTOM_FIELD_1_NAME = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_NAME,
        WMS_PICKING_CUSTOM_FIELD_1_EDITABLE = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_EDITABLE,
        WMS_PICKING_CUSTOM_FIELD_1_OBLIGATORY = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_OBLIGATORY,
        WMS_PICKING_CUSTOM_FIELD_1_DATE_SELECTION = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_DATE_SELECTION,
        WMS_PICKING_CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION,
        WMS_PICKING_CUSTOM_FIELD_2_NAME = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_NAME,
        WMS_PICKING_CUSTOM_FIELD_2_EDITABLE = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_EDITABLE,
        WMS_PICKING_CUSTOM_FIELD_2_OBLIGATORY = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_OBLIGATORY,
        WMS_PICKING_CUSTOM_FIELD_2_DATE_SELECTION = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_DATE_SELECTION,
        WMS_PICKING_CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION = IFC.DOCUMENT_SETTING.CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION
    }

    public enum EnumSettingTypeTerminals
    {
        AddDocumentPosition = IFC.DOCUMENT_SETTING.ENABLE_ADD_POSITION,
        /// <summary>
        /// ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT is also DocumentSettingEnum.EnableOverDelivery and
        /// EnumDocumentSettingTypes.Type.ALLOW_OVERSHIPPING. All three read the IFC constant, so
        /// they stay equal.
        /// </summary>
        AllowMoreThanOrderedAmount = IFC.DOCUMENT_SETTING.ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT,
        /// <summary>
        /// 3021 and 3022 are numbered here, in the block after documentSettingType.
        /// </summary>
        ParametersSetting = 3021,
        ProofOfDeliverySettings = 3022
    }

    public enum EnumProofOfDeliverySetting
    {
        EnableExpiredEWarranty = 1
    }

    public enum DocumentSettingEnum
    {
        /// <summary>
        /// The same IFC settings as EnumSetting's LOCATION_OUT_PICKING, LOCATION_IN_PICKING and
        /// HAS_CUSTOMER_DEPARTMENTS, so values cast across unchanged.
        /// </summary>
        DefaultLocationFrom = IFC.DOCUMENT_SETTING.DEFAULT_SOURCE_WAREHOUSE,
        DefaultLocationTo = IFC.DOCUMENT_SETTING.DEFAULT_DESTINATION_WAREHOUSE,
        DepartmentOnHeadRequired = IFC.DOCUMENT_SETTING.DEPARTMENT_REQUIRED,
        EnableOverDelivery = IFC.DOCUMENT_SETTING.ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT,
        CustomerRequired = 3031,
        AddItemFromCustomerItems = 3032
    }

    public enum DocumentSettings
    {
        ExportOnDocumentClose = 3041,
        DoNotSendPickingListToCourier = 3042,
        AutoPrintAtDocumentClose = 3043
    }

    public enum EnumSetting
    {
        /// <summary>
        /// A literal 1 sits beside setting ids; it is not itself a setting type.
        /// </summary>
        Active = 1,
        LOCATION_OUT_PICKING = IFC.DOCUMENT_SETTING.DEFAULT_SOURCE_WAREHOUSE,
        LOCATION_IN_PICKING = IFC.DOCUMENT_SETTING.DEFAULT_DESTINATION_WAREHOUSE,
        HAS_CUSTOMER_DEPARTMENTS = IFC.DOCUMENT_SETTING.DEPARTMENT_REQUIRED,
        IS_WMS_ORDER = IFC.DOCUMENT_SETTING.WMS_ORDER,
        PICKING_ORDER_ALWAYS_CONFIRMED = 3051
    }

    /// <summary>
    /// Order (picking head) statuses as the scanner names them.
    /// </summary>
    public enum EnumMobileDocumentStatus
    {
        /// <summary>
        /// NOV equals EnumDocumentStates.States.CREATED. The other three equal the matching
        /// EnumDocumentState members.
        /// </summary>
        NOV = EnumStatus.IN_MAKING_DOCUMENT,
        POTRJEN = EnumStatus.ACTIVE_DOCUMENT,
        ZAVRNJEN = EnumStatus.REJECTED_DOCUMENT,
        ZAKLJUCEN = EnumStatus.CLOSED_DOCUMENT
    }

    public enum EnumDocumentState
    {
        DOCUMENT_ACTIVE = EnumStatus.ACTIVE_DOCUMENT,
        DOCUMENT_REJECTED = EnumStatus.REJECTED_DOCUMENT,
        DOCUMENT_CLOSED = EnumStatus.CLOSED_DOCUMENT
    }

    public static class EnumDocumentStates
    {
        public enum States
        {
            CREATED = EnumStatus.IN_MAKING_DOCUMENT,
            DOCUMENT_PREPARED = EnumStatus.ACTIVE_DOCUMENT
        }
    }

    /// <summary>
    /// Inventory comparison outcomes, as IFC.EnumInventoryComparisonFilterType numbers them.
    /// </summary>
    public enum EnumInventoryIndicationType
    {
        Matches = IFC.EnumInventoryComparisonFilterType.EQUAL,
        Unmatches = IFC.EnumInventoryComparisonFilterType.DIFFERENCE,
        Greater = IFC.EnumInventoryComparisonFilterType.SURPLUS,
        Lesser = IFC.EnumInventoryComparisonFilterType.MISSING
    }

    /// <summary>
    /// Order document types (EnumDocumentType).
    /// </summary>
    public enum EnumDocumentTypes
    {
        BinFill = EnumDocumentType.WAREHOUSE_MOVE,
        PickingOrder = EnumDocumentType.PICKING_ORDER_ISSUE,
        ReceiptOrder = EnumDocumentType.PICKING_ORDER_RECEIVE,
        BinFillOrder = EnumDocumentType.PICKING_ORDER_WAREHOUSE_MOVE,
        ProductOrder = EnumDocumentType.PICKING_WORK_ORDER,
        Return = EnumDocumentType.REFUND
    }

    public enum DocumentTypes
    {
        /// <summary>
        /// Equal to EnumDocumentTypes.PickingOrder.
        /// </summary>
        DOCUMENT_PICKING = EnumDocumentType.PICKING_ORDER_ISSUE
    }

    /// <summary>
    /// A location's status (location.id_status), as the location filter gives it.
    /// </summary>
    public enum EnumLocationStatus
    {
        /// <summary>
        /// Same two values as enum_location_status, Active and Inactive.
        /// </summary>
        AVAILABLE = EnumStatus.ACTIVE_LOCATION,
        BLOCKED = EnumStatus.INACTIVE_LOCATION
    }

    public enum enum_location_status
    {
        Active = EnumStatus.ACTIVE_LOCATION,
        Inactive = EnumStatus.INACTIVE_LOCATION
    }

    /// <summary>
    /// Product bookkeeping types (IFC.BOOKKEEPING_TYPE): 1 a stocked product, 2 not stocked.
    /// </summary>
    public enum EnumBookkeepingType
    {
        /// <summary>
        /// Per the summary, OUTPUT is 1 and ORDER is 2, whatever the member names suggest.
        /// </summary>
        OUTPUT = IFC.BOOKKEEPING_TYPE.PRODUCT,
        ORDER = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    public enum LocationUsageEnum
    {
        /// <summary>
        /// Plain literals, defined in no other code list.
        /// </summary>
        COMMISSION = 1,
        SILO = 2
    }

    public enum EnumRoutePlanStatus
    {
        PREPARED = EnumStatus.PREPARED_ROUTE_PLAN,
        CLOSED = EnumStatus.CLOSED_ROUTE_PLAN
    }

    /// <summary>
    /// Inventory head log event types (EnumEventType).
    /// </summary>
    public enum enInventoryLogAction
    {
        StartNextCycle = EnumEventType.INVENTORY_START_NEXT_CYCLE
    }

    public enum enum_InventoryHeadLog
    {
        DefaultLocation = EnumEventType.INVENTORY_SET_DEFAULT_LOCATION
    }

    /// <summary>
    /// Code lists that the scanner's proof of delivery and upload code name under Enums.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Inside Enums this nested type hides the top-level EnumYesNo. Outside, a plain EnumYesNo
        /// means the top-level one; both use 0 and 1.
        /// </summary>
        public enum EnumYesNo
        {
            No = 0,
            Yes = 1
        }

        public enum EnumSignatureStatus
        {
            RoutePrepared = EnumStatus.POD_ROUTE_PREPARED,
            SignedAndFullyDelivered = EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED,
            SignedButUndelivered = EnumStatus.POD_SIGNED_AND_UNDELIVERED
        }

        public enum EnumUploadStatus
        {
            WaitingForUploadToErp = 1
        }

        public enum EnumPrintTemplateType
        {
            PODOneDocument = IFC.TEMPLATE_TYPE.PROOF_OF_DELIVERY
        }

        /// <summary>
        /// Background tasks of the scanner service, by name.
        /// </summary>
        public static class EnumWmsAndroidBackgroundTask
        {
            /// <summary>
            /// The value spells the constant's own name, and being const it is compiled into
            /// callers.
            /// </summary>
            public const string POD_NOTIFY_CONTACT = "POD_NOTIFY_CONTACT";
        }
    }

    /// <summary>
    /// General setting types (setting_type) of the printing and label checks.
    /// </summary>
    public enum GeneralSettingTypesWithEnum
    {
        /// <summary>
        /// Literals 3061 to 3063 sit beside members taken from IFC.DOCUMENT_SETTING.
        /// </summary>
        GENERATE_LABEL_CHECK = 3061,
        CHECK_NEGATIVE_AMOUNT_ON_POSITION = 3062,
        CHECK_CARGOLIST_PRODUCT_OVERSHIP = 3063,
        WMS_PRINTER_FOR_DOCUMENT = IFC.DOCUMENT_SETTING.WMS_GET_PDF_FOR_DOCUMENT_PRINTER,
        WMS_AUTOMATIC_PRINTING_FOR_DOCUMENT_TEMPLATE = IFC.DOCUMENT_SETTING.WMS_GET_PDF_FOR_DOCUMENT_TEMPLATE,
        WMS_DOCUMENT_AUTOMATIC_PRINTING_NUMBER_OF_COPIES = IFC.DOCUMENT_SETTING.WMS_REPORT_NUMBER_OF_COPIES
    }

    public enum GeneralSettingTypesHiddenWithEnum
    {
        /// <summary>
        /// The enabled flag is a different setting from WMS_PRINTER_FOR_DOCUMENT, which takes the
        /// printer constant.
        /// </summary>
        WMS_PRINTER_FOR_DOCUMENT_ENABLED = IFC.DOCUMENT_SETTING.WMS_GET_PDF_FOR_DOCUMENT
    }

    public enum DocumentsTypesUtilizator
    {
        Production = EnumDocumentType.RECEIVE_FROM_PRODUCTION,
        StocktakingPlus = EnumDocumentType.WAREHOUSE_INVENTORY
    }

    public enum ProductBookkeepingTypeEnum
    {
        ITEM = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    /// <summary>
    /// Bookkeeping types (IFC.BOOKKEEPING_TYPE): products kept on stock, and services.
    /// </summary>
    public enum KnjizbaTyp
    {
        /// <summary>
        /// Same two values as BookkeepingType.Storable and Service.
        /// </summary>
        BlagajniskaKnjiga = IFC.BOOKKEEPING_TYPE.PRODUCT,
        StoritveNarocila = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    public enum BookkeepingType
    {
        Storable = IFC.BOOKKEEPING_TYPE.PRODUCT,
        Service = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    public enum PdfReportType
    {
        DocumentHead = IFC.TEMPLATE_TYPE.DOCUMENT
    }

    /// <summary>
    /// Document setting types by their number.
    /// </summary>
    public static class ParamsManager
    {
        /// <summary>
        /// Each constant's name carries its own number.
        /// </summary>
        public const int PARAM1007 = 1007;
        public const int PARAM1049 = 1049;
    }

    public static class EnumSettingType
    {
        public enum DocumentSetting
        {
            worker_lock_head_when_in_use = IFC.DOCUMENT_SETTING.USER_LOCK_DOCUMENT
        }
    }

    public enum EnumSSCCStatus
    {
        /// <summary>
        /// SSCC_PREPARED goes through EnumSsccStatus.SSCC_STATUS_PRODUCED to
        /// EnumStatus.SSCC_INACTIVE.
        /// </summary>
        SSCC_STATUS_ACTIVE = EnumStatus.SSCC_ACTIVE,
        SSCC_PREPARED = EnumSsccStatus.SSCC_STATUS_PRODUCED
    }

    public enum EnumMasterStatus
    {
        /// <summary>
        /// ACTIVE_PRODUCT is also EnumDefaultDBValues.status_active and enum_product_status.Active.
        /// </summary>
        STATUS_MASTER_ACTIVE = EnumStatus.ACTIVE_PRODUCT
    }

    public enum EnumCommonStatus
    {
        INACTIVE = EnumStatus.INACTIVE_PRODUCT
    }

    public enum enum_product_status
    {
        Active = EnumStatus.ACTIVE_PRODUCT
    }

    public enum EnumDocumentSettingsFields
    {
        picking_status_after_confirmation = IFC.DOCUMENT_SETTING.ORDER_DEFAULT_STATUS_AFTER_CONFIRMATION_ON_TERMINAL,
        /// <summary>
        /// 3071 is numbered here, beside a member taken from IFC.
        /// </summary>
        export_picking_everytime_after_document_creation = 3071
    }

    public enum ENUM_DOCUMENT_SETTING
    {
        /// <summary>
        /// 3081 is numbered here.
        /// </summary>
        NO_SPLIT_DOCUMENTS = 3081,
        PRINTER_PRIORITY_ON_DOCUMENT = IFC.DOCUMENT_SETTING.DEFAULT_PRINTER_ON_DOCUMENT
    }

    public enum DocumentSettingType
    {
        LotNote = IFC.DOCUMENT_SETTING.SERIAL_OR_LOT_SHOW_NOTE,
        LotDateNote = IFC.DOCUMENT_SETTING.SERIAL_OR_LOT_SHOW_DESCRIPTION
    }

    public enum enum_InventoryHeadLogResultType
    {
        ERROR = IFC.INVENTORY_LOG_CUSTOMER_MESSAGE.SET_DEFAULT_LOCATION_ERROR
    }

    public static class StaticDomainInformation
    {
        public enum pickingDocuments
        {
            active = EnumStatus.ACTIVE_DOCUMENT
        }

        public enum pickingErpSetting
        {
            onlyShowConfirmedDocumentsAndPositions = IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN
        }
    }

    public enum DocumentTypeEnum
    {
        Izdajnica = EnumDocumentType.ISSUE
    }

    public enum EnumDocumentSetting
    {
        POD_EXPORT_PDF_TO_VASCO_ENTRY = IFC.DOCUMENT_SETTING.VASCO_ADD_POD_DOCUMENT,
        /// <summary>
        /// 3101 is numbered here, beside a member taken from IFC.
        /// </summary>
        SSCC_ISSUE_ALLOW_DIFFERENT_DELEGATED = 3101
    }

    public static class DocumentSettingKeys
    {
        /// <summary>
        /// A const, so its IFC value is copied into each caller at build time.
        /// </summary>
        public const int ERP_BLOCK_EXPORT = IFC.DOCUMENT_SETTING.BLOCK_EXPORT;
    }

    public enum EnumDocumentSettings
    {
        /// <summary>
        /// 3111 is numbered here.
        /// </summary>
        ODLOZI_IZVOZ_DOKUMENTA_TASK_WORKER = 3111
    }

    public enum EnumDocumentClass1Settings
    {
        /// <summary>
        /// Equal to EnumSetting.IS_WMS_ORDER.
        /// </summary>
        WMS_ORDER = IFC.DOCUMENT_SETTING.WMS_ORDER
    }

    /// <summary>
    /// Document head statuses (EnumStatus) that have no number there: a document confirmed for
    /// now and one ready to print.
    /// </summary>
    public enum EnumDocumentHeadStatuses
    {
        ZACASNO_POTRJEN = 106
    }

    public static class DBS
    {
        public enum DocumentStatus
        {
            /// <summary>
            /// The ready-to-print status named in EnumDocumentHeadStatuses' summary lives here
            /// under DBS, as literal 107.
            /// </summary>
            IN_READY_TO_PRINTING = 107
        }
    }

    /// <summary>
    /// The SSCC status of the SSCCs of an issue document once it is closed.
    /// </summary>
    public enum EnumWmsStatus
    {
        WH_TRANSFER_DOCUMENT_POSITION = EnumStatus.SSCC_INACTIVE
    }

    public enum EnumDeliveryCarrier
    {
        METAKOCKA_GOOGLE = IFC.DELIVERY_CARRIER.METAKOCKA
    }

    public enum EnumSsccLogType
    {
        Receive = IFC.SSCC_LOG_TYPE.CREATE
    }

    /// <summary>
    /// Document setting types that switch on a scanner application for a document type.
    /// </summary>
    public static class WMSApplication
    {
        /// <summary>
        /// 3121 is numbered here and read as an int.
        /// </summary>
        public const int DocumentDelivery = 3121;
    }

    public enum EnumYesNo
    {
        No = 0,
        Yes = 1
    }

    public static class ProductManager
    {
        public enum GoodsBookkeepingTypesEnum
        {
            Service = IFC.BOOKKEEPING_TYPE.SERVICE
        }
    }

    public static class EnumStockHeadStatus
    {
        public enum Status
        {
            /// <summary>
            /// Traces through EnumSsccStatus.SSCC_STATUS_STORED to EnumStatus.SSCC_ACTIVE.
            /// </summary>
            STOCK_PRODUCT_SCANNED = EnumSsccStatus.SSCC_STATUS_STORED
        }
    }

    public static class EnumDocumentSettingTypes
    {
        public enum Type
        {
            ALLOW_OVERSHIPPING = IFC.DOCUMENT_SETTING.ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT
        }
    }

    public static class EnumDocumentServiceSettingValues
    {
        public enum value
        {
            /// <summary>
            /// Same 0 and 1 as EnumYesNo.
            /// </summary>
            NO = 0,
            YES = 1
        }
    }

    /// <summary>
    /// Products of this bookkeeping type never go on an SSCC.
    /// </summary>
    public enum ENUM_ITEM_BOOKKEEPING
    {
        SERIAL_NUMBER = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    public static class ENUM_CONTROLS
    {
        /// <summary>
        /// Copied into callers at build time from IFC's mixed-pallet setting.
        /// </summary>
        public const int SSCC_MIXED_PRODUCTS = IFC.DOCUMENT_SETTING.ALLOW_MIXED_PALETTES;
    }

    public enum ENUM_PRODUCT_TYPE
    {
        /// <summary>
        /// Traces through EnumProductType.PRODUCT_TYPE_NORMAL to 1.
        /// </summary>
        OTHER = EnumProductType.PRODUCT_TYPE_NORMAL
    }

    public enum DocumentPositionStatusRequest
    {
        Normal = EnumStatus.ACTIVE_POSITION
    }

    public enum BookkkeepingType
    {
        Service = IFC.BOOKKEEPING_TYPE.SERVICE
    }

    public enum EnumSsccAction
    {
        SsccAction_BREAKDOWN = IFC.SSCC_LOG_TYPE.BREAK_DOWN
    }

    public enum EnumSettingTypeGeneralSettings
    {
        /// <summary>
        /// 3131 is numbered here, in the last block of ten.
        /// </summary>
        AllowMoreThanOrderedAmountIfAddPositionIsDisabled = 3131
    }
}
