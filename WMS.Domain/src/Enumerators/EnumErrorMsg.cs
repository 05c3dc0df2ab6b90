/*
 * Maps each named error condition of the warehouse system to a short string code that stands in
 * for a message. There are two families of codes: business-logic codes of the form "BLX_n" and
 * database-rule mappings of the form "BLX_SQL_n", each numbered in its own sequence. Every field
 * is a static string, so code names a condition by field and compares the string it gets back,
 * with no instance needed. Name prefixes such as DBCOMMSTOCK, DBCOMMPOSITION or SSCC group
 * conditions by area but are not part of the value.
 */
namespace WMS.Domain.Enumerators
{
    /// <summary>
    /// Error codes sent in place of messages; callers match on the string value, so changing one
    /// breaks that match.
    /// </summary>
    public class EnumErrorMsg
    {
        /// <summary>
        /// The constructor sets nothing, and every field is static, so an instance carries no
        /// state. Codes are read through the class name; for example, EnumErrorMsg.PRODUCT_INACTIVE
        /// gives "BLX_43".
        /// </summary>
        public EnumErrorMsg()
        {
        }

        /**
         * Business Logic
         * 
         */
        public static string BUSINESSLOGIC_EXCEPTION_WRONG_PIN = "BLX_1";
        /// <summary>
        /// Codes are not contiguous: BLX_6, 13 to 15 and 97 are not assigned here.
        /// </summary>
        public static string BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED = "BLX_2";
        /// <summary>
        /// BLX_3 and BLX_4 split a document type that is not defined from one that is unknown, so a
        /// caller matching only one of them misses the other case.
        /// </summary>
        public static string BUSINESSLOGIC_EXCEPTION_DOCUMENT_TYPE_NOT_DEFINED = "BLX_3";
        public static string BUSINESSLOGIC_EXCEPTION_DOCUMENT_TYPE_UNKNOWN = "BLX_4";
        public static string BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT = "BLX_5";
        public static string BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_LOCATION = "BLX_7";
        public static string BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT = "BLX_8";
        /// <summary>
        /// The DBCOMMSTOCK codes share the BLX_ sequence with the BUSINESSLOGIC ones, so "BLX_9"
        /// carries no sign of which group it belongs to.
        /// </summary>
        public static string DBCOMMSTOCK_INACTIVE_STOCK = "BLX_9";
        /// <summary>
        /// Values must be compared whole. "BLX_1" is a prefix of "BLX_10" to "BLX_19" and of
        /// "BLX_100" upward, so a starts-with check for the wrong-PIN code would also match this
        /// locked-stock code.
        /// </summary>
        public static string DBCOMMSTOCK_LOCKED_STOCK = "BLX_10";
        public static string DBCOMMSTOCK_UNKNOWN_STATUS = "BLX_11";
        public static string DBCOMMSTOCK_STOCK_DOES_NOT_EXIST = "BLX_12";
        public static string DBCOMMSTOCK_ERROR_UPDATING_STOCK_FOR_POSTIION_DETAIL = "BLX_16";
        public static string DBCOMMPOSITION_POSITION_DELETE_FAILED = "BLX_17";
        public static string LOCATION_NOT_DESCENDANT_OF_WAREHOUSE = "BLX_18";
        public static string REQUEST_HEADER_MALFORMED = "BLX_19";
        public static string NO_CONNECTION_STRING_FOUND = "BLX_20";
        public static string NO_STOCK_FOUND_FOR_SELECTED_SERIAL = "BLX_21";
        public static string BARCODE_IS_LOCATION = "BLX_22";
        public static string STOCK_TRANSFER_MOVE_EXECUTE_FAILED = "BLX_23";
        public static string PARENT_WAREHOUSE_NOT_FOUND = "BLX_24";
        /// <summary>
        /// BLX_25 narrows BLX_8: both cover a code that is not a product, and this one also marks
        /// it as a location. A caller checking only BLX_8 does not see this case.
        /// </summary>
        public static string BUSINESSLOGIC_EXCEPTION_CODE_IS_NOT_PRODUCT_BUT_IT_IS_LOCATION = "BLX_25";
        public static string BUSINESSLOGIC_USER_WITH_PIN_HAS_NO_DOCUMENTS_ASSIGNED = "BLX_26";
        public static string DBCOMMPOSITION_NEGATIVE_STOCK_NOT_ALLOWED = "BLX_27";
        public static string DBCOMMPOSITION_LESS_OR_MORE_THAN_ONE_SERIAL_UPDATED = "BLX_28";
        public static string DBCOMMPOSITION_NO_PRODUCT_ID_FOR_PICKING_POSITION = "BLX_29";
        public static string DBCOMMPOSITION_CANNOT_DELETE_ORPHAN_DOCUMENT_POSITION = "BLX_30";
        /// <summary>
        /// BLX_31 pairs with BLX_21 above: it is the same no-stock case, split by whether the
        /// lookup was by product or by serial.
        /// </summary>
        public static string NO_STOCK_FOUND_FOR_SELECTED_PRODUCT = "BLX_31";
        public static string STOCK_AMOUNT_CONSTRAINT_RAISED = "BLX_32";
        public static string DBCOMMCOMMON_HEAD_HAS_POSITIONS = "BLX_33";
        public static string DBCOMMCOMMON_HEAD_STATUS_NOT_ALLOWING_DELETE = "BLX_34";
        public static string DBCOMMCOMMON_HEAD_LINKED_TO_PICKING_DOCUMENT = "BLX_35";
        public static string DBCOMMCOMMON_DELETE_AFFECTED_ILLEGAL_RECORD_NUMBER = "BLX_36";
        public static string CLIENT_VERSION_MISMATCH = "BLX_37";
        public static string PICKING_HEAD_SORT_ORDER_TABLE_MISMATCH = "BLX_38";
        public static string PICKING_DOCUMENT_ALREADY_LINKED = "BLX_39";
        public static string ORDER_UPDATE_ERROR = "BLX_40";
        public static string CLOSE_DOCUMENT_ERROR = "BLX_41";
        public static string DOCUMENT_POSITION_DATA_NOT_COMPLETE = "BLX_42";
        public static string PRODUCT_INACTIVE = "BLX_43";
        public static string DOCUMENT_SEARCH_BY_ID_RETURNED_NO_RESULT = "BLX_44";
        public static string BUSINESSLOGIC_EXCEPTION_LOCATION_CODE_DEACTIVATED = "BLX_45";
        public static string PICKING_DOCUMENT_AUTOMATIC_ORDER_PROCESSING_ERROR = "BLX_46";
        public static string DOCUMENT_POSITION_MORE_THAN_ORDERED_AMOUNT_INPUT = "BLX_47";
        public static string DOCUMENT_REVERSAL_PERMISSION_DENIED = "BLX_48";
        public static string DOCUMENT_CUSTOMER_REQUIRED = "BLX_49";
        public static string DOCUMENT_WAREHOUSE_FROM_REQUIRED = "BLX_50";
        public static string DOCUMENT_WAREHOUSE_TO_REQUIRED = "BLX_51";
        public static string DOCUMENT_CUSTOMER_DEPARTMENT_REQUIRED = "BLX_52";
        public static string CARGO_RECEIVE_DOCUMENT_ORDER_NOT_FOUND = "BLX_53";
        public static string MISSING_OVERSHIP_SETTING_FOR_DOCUMENT = "BLX_54";
        /// <summary>
        /// BLX_54 and BLX_55 are distinct. One is for a document with no overship setting at all,
        /// and the other is for a document where overship is not allowed.
        /// </summary>
        public static string OVERSHIP_NOT_ALLOWED_FOR_DOCUMENT = "BLX_55";
        /// <summary>
        /// BLX_56 to BLX_59 form a grid of two targets by two actions: position removed, position
        /// updated, detail removed, detail updated, in that order of numbers.
        /// </summary>
        public static string ORIGINAL_CARGO_POSITION_CANNOT_BE_REMOVED = "BLX_56";
        public static string ORIGINAL_CARGO_POSITION_CANNOT_BE_UPDATED = "BLX_57";
        public static string ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_REMOVED = "BLX_58";
        public static string ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_UPDATED = "BLX_59";
        public static string DOCUMENT_NOT_LINKED_TO_ORDERS_SUCCESSFULLY = "BLX_60";
        public static string PICKING_DOCUMENT_STATUS_CHANGE_FAILED_REASON_IS_LINKED = "BLX_61";
        public static string PRODUCT_DEFAULT_LOCATION_INSERT_OR_UPDATE_FAILED = "BLX_62";
        public static string PICKING_DOCUMENT_IS_ALREADY_OPENED = "BLX_63";
        public static string PICKING_DOCUMENT_MISSING_SOURCE_OR_DESTINATION_WAREHOUSE = "BLX_64";
        public static string INVENTORY_PHASE_TWO_UPDATE_FAILURE = "BLX_65";
        public static string INVENTORY_DOCUMENT_STATUS_IS_NOT_ACTIVE = "BLX_66";
        public static string SERIAL_DUE_DATE_EXPIRED = "BLX_67";
        public static string INVENTORY_DOCUMENT_IS_ALREADY_CLOSED = "BLX_68";
        public static string ADD_POSITION_DISABLED = "BLX_69";
        public static string ALLOW_MORE_THAN_ORDERED_AMOUNT_DISABLED = "BLX_70";
        /// <summary>
        /// BLX_71 to BLX_73 split a linked picking document by its status, with BLX_73 taking every
        /// status other than the two named just before it.
        /// </summary>
        public static string PICKING_LINKED_DOCUMENT_IS_REJCTED = "BLX_71";
        public static string PICKING_LINKED_DOCUMENT_IS_ACTIVE = "BLX_72";
        public static string PICKING_LINKED_DOCUMENT_OTHER_STATUS = "BLX_73";
        /// <summary>
        /// BLX_74 to BLX_76 are the three terminal licence outcomes, kept consecutive: not active,
        /// over the count limit, and lockdown.
        /// </summary>
        public static string TERMINAL_LICENCE_NOT_ACTIVE = "BLX_74";
        public static string TERMINAL_LICENCE_COUNT_OVER_LIMIT = "BLX_75";
        public static string TERMINAL_LICENCE_LOCKDOWN = "BLX_76";
        public static string NOT_ENOUGH_STOCK_TO_CREATE_NEW_LOT = "BLX_77";
        public static string NAVIGATE_POSITION_ERROR_NO_NAVIGATED_LOCATION = "BLX_78";
        public static string NAVIGATION_CURRENT_POSITION_NOT_FOUND = "BLX_79";
        public static string CANNOT_CREATE_LOGCAT_FOLDER_ON_SERVER = "BLX_80";
        public static string ERROR_PARSING_DATA_FROM_UPLOADFILE_METHOD = "BLX_81";
        public static string PICKING_DOCUMENT_LINK_FAILED_BECAUSE_LINK_EXISTS_FOR_OTHER_DOCUMENT = "BLX_82";
        public static string NO_WEIGHT_TO_PRODUCT_CONVERSION_AVAILABLE = "BLX_83";
        public static string EXTERNAL_SCALE_MALFUNCTION = "BLX_84";
        public static string EXTERNAL_SCALE_UNSTABLE = "BLX_85";
        public static string ROOT_LOCATION_WITH_SAME_CODE_EXISTS = "BLX_86";
        public static string LINK_TO_ORDER_ALREADY_EXISTS = "BLX_87";
        public static string DOCUMENT_DOES_NOT_EXIST = "BLX_88";
        /// <summary>
        /// BLX_89 to BLX_93 form one block for location inventory, in this order: insert, barcode
        /// missing in warehouse, database read, deleting a location, and closing a path.
        /// </summary>
        public static string LOCATION_INVENTORY_INSERT_FAILED = "BLX_89";
        public static string LOCATION_INVENTORY_BARCODE_MISSING_IN_WAREHOUSE = "BLX_90";
        public static string LOCATION_INVENTORY_DATABASE_GET_ERROR = "BLX_91";
        public static string LOCATION_INVENTORY_DELETING_LOCATION_ERROR = "BLX_92";
        public static string LOCATION_INVENTORY_CLOSING_PATH_ERROR = "BLX_93";
        public static string DEFAULT_PRINTER_MISSING_ERROR = "BLX_94";
        public static string SERIAL_MISSING_VALUES = "BLX_95";
        public static string PRODUCT_SERIAL_DELETE_FAILED = "BLX_96";
        public static string BUSINESSLOGIC_EXCEPTION_ERROR_SAVING_FINAL_EDIT_VALUES = "BLX_98";
        public static string BUSINESSLOGIC_EXCEPTION_ERROR_RETRIEVING_FINAL_EDIT_VALUES = "BLX_99";
        public static string BUSINESSLOGIC_EXCEPTION_DELETE_HEAD_FOREIGN_KEY_EXCEPTION = "BLX_100";
        public static string BUSINESSLOGIC_EXCEPTION_SYNCHRONIZATION_IN_PROGRESS = "BLX_101";
        public static string SSCC_UPDATE_ON_POSITION_FAILED = "BLX_102";
        public static string NO_SSCC_FOUND = "BLX_103";
        public static string NO_OR_PARTIAL_STOCK_FOR_SSCC = "BLX_104";
        /// <summary>
        /// Shares BLX_104 with the code above, so the two cannot be told apart by code.
        /// </summary>
        public static string STOCK_IS_MISSING_FOR_SSCC_CONTENT = "BLX_104";
        /// <summary>
        /// After the shared BLX_104, the sequence resumes at BLX_105 with no skip.
        /// </summary>
        public static string SSCC_CONTAINS_AMOUNTS_GREATER_THAN_ORDERED = "BLX_105";
        public static string SSCC_CONTAINS_PRODUCTS_NOT_ON_ORDERED = "BLX_106";
        public static string SSCC_ISSUE_EXECUTION_FAILED = "BLX_107";
        public static string SSCC_CONTENT_NOT_ON_SELECTED_WAREHOUSE = "BLX_108";
        /// <summary>
        /// BLX_109 to BLX_112 are a block of four codes for reversing an SSCC issue: execution,
        /// status, empty detail delete, and detail SSCC delete.
        /// </summary>
        public static string SSCC_REVERSE_ISSUE_EXECUTION_FAILED = "BLX_109";
        public static string SSCC_REVERSE_ISSUE_STATUS_NOT_OK = "BLX_110";
        public static string SSCC_REVERSE_ISSUE_EMPTY_DETAIL_DELETE_FAILURE = "BLX_111";
        public static string SSCC_REVERSE_ISSUE_DELETE_DETAIL_SSCC_FAILURE = "BLX_112";
        public static string SSCC_INVENTORY_NOT_ALLOWED = "BLX_113";
        public static string SSCC_RECEIVE_ON_LOCATION_NOT_ALLOWED = "BLX_114";
        /// <summary>
        /// SSCC move codes sit in two groups, BLX_115 to BLX_118 here and BLX_136 to BLX_139 after
        /// the route block, so they do not form one contiguous range.
        /// </summary>
        public static string SSCC_MOVE_EXECUTION_FAILED = "BLX_115";
        public static string SSCC_MOVE_EXECUTION_ALREADY_MOVED = "BLX_116";
        public static string SSCC_MOVE_SSCC_NOT_ON_SOURCE_WAREHOUSE = "BLX_117";
        public static string SSCC_MOVE_SSCC_CONTENT_NOT_SAME_AS_DELEGATED = "BLX_118";
        public static string SSCC_CREATE_ON_ISSUE_FAILED = "BLX_119";
        public static string SSCC_ACTIVE_ON_SOME_OTHER_DOCUMENT = "BLX_120";
        public static string SSCC_INACTIVE_ON_CURRENT_DOCUMENT = "BLX_121";
        public static string SSCC_REUSE_NOT_ALLOWED = "BLX_122";
        public static string SSCC_ON_ISSUE_ITEMS_MUST_BE_ON_SAME_LOCATION = "BLX_123";
        public static string SSCC_ISSUE_SSCC_CONTENT_NOT_SAME_AS_DELEGATED = "BLX_124";
        public static string MIXED_PALLETES_NOT_ALLOWED = "BLX_125";
        public static string SSCC_NOT_ON_INVENTORY_STOCK_BUT_AVAILABLE = "BLX_126";
        public static string ERROR_ON_SSCC_INVENTORY = "BLX_127";
        /// <summary>
        /// Codes from here cover route optimisation rather than stock handling.
        /// </summary>
        public static string MISSING_GOOGLE_API_KEY = "BLX_128";
        public static string MISSING_ROUTE_DATE = "BLX_129";
        public static string MISSING_WORKER_WORKING_HOURS_START = "BLX_130";
        /// <summary>
        /// BLX_131 and BLX_132 bound the address list from both sides: either no addresses at all
        /// or more than the limit.
        /// </summary>
        public static string OPTIMIZE_ROUTE_NO_ADDRESSES = "BLX_131";
        public static string OPTIMIZE_ROUTE_OVER_ADDRESS_LIMIT = "BLX_132";
        public static string MISSING_WORKER_ADDRESS = "BLX_133";
        public static string OPTIMIZE_ROUTE_ROUTE_DATE_IN_THE_PAST = "BLX_134";
        /// <summary>
        /// The route block ends at BLX_134. From BLX_135 the numbers return to SSCC and location
        /// cases with no change of prefix, so the value alone does not set route errors apart from
        /// these.
        /// </summary>
        public static string SSCC_ALREADY_INVENTORIED = "BLX_135";
        public static string SSCC_MOVE_EXECUTION_SSCC_CONTENT_CHANGED = "BLX_136";
        public static string SSCC_MOVE_EXCEEDS_ORDERED = "BLX_137";
        public static string SSCC_MOVE_SERIALS_UNCOMPLIANT = "BLX_138";
        /// <summary>
        /// BLX_139 combines BLX_137 and BLX_138. A caller that handles either of those must also
        /// match this code to catch the case where both conditions hold at once.
        /// </summary>
        public static string SSCC_MOVE_EXCEEDS_AND_UNCOMPLIANT = "BLX_139";
        public static string LOCATION_SETTING_PREVENTS_DIFFERENT_LOTS_FOR_PRODUCT = "BLX_140";
        /// <summary>
        /// BLX_141 and BLX_142 parallel BLX_62, but for product default zones rather than default
        /// locations, with merge and delete split into separate codes.
        /// </summary>
        public static string PRODUCT_DEFAULT_ZONE_MERGE_FAILED = "BLX_141";
        public static string PRODUCT_DEFAULT_ZONE_DELETE_FAILED = "BLX_142";
        /// <summary>
        /// Logged when a picking head is closed with less than all of its amounts confirmed.
        /// </summary>
        public static string PICKING_HEAD_NOT_WHOLE_CONFIRMED = "BLX_143";


        /**
         * SQL Error Mappings
         * 
         */
        public static string SQL_DOCUMENT_HEAD_STATUS_REJECT_CHANGES = "BLX_SQL_1";
        /// <summary>
        /// Mappings for errors raised by database rules, in their own BLX_SQL_ sequence.
        /// </summary>
        public static string SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES = "BLX_SQL_2";
        /// <summary>
        /// The BLX_SQL_ values also begin with "BLX_", so a prefix check for "BLX_" matches both
        /// families. "BLX_SQL_1" and "BLX_1" are different codes.
        /// </summary>
        public static string SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES = "BLX_SQL_3";
        public static string SQL_LOCATION_BARCODE_UNIQUE = "BLX_SQL_4";
        public static string SQL_LOCATION_ALTERNATE_CODE_UNIQUE = "BLX_SQL_5";
        /// <summary>
        /// BLX_SQL_6 and BLX_27 both concern negative stock but are separate strings, so matching
        /// one does not catch the other.
        /// </summary>
        public static string SQL_NEGATIVE_STOCK_NOT_ALLOWED = "BLX_SQL_6";
        public static string SQL_INVENTORY_SERIAL_UNIQUE = "BLX_SQL_7";
        public static string SQL_STOCK_UNIQUE_SERIAL_ON_STOCK = "BLX_SQL_8";
        /// <summary>
        /// BLX_SQL_9 and BLX_SQL_11 both involve SSCC reservations against stock, under different
        /// names and codes.
        /// </summary>
        public static string SQL_STOCK_SSCC_BELOW_RESERVATION = "BLX_SQL_9";
        public static string SQL_POSITION_BOUND_TO_SSCC = "BLX_SQL_10";
        /// <summary>
        /// Unlike the BLX_ sequence, BLX_SQL_1 to BLX_SQL_11 run without gaps or repeats.
        /// </summary>
        public static string SQL_SSCC_RESERVATIONS_PREVENT_STOCK_CHANGE = "BLX_SQL_11";

    }
}
