/*
 * Integer codes for logged event kinds. They cover exception categories, audit, transfer in and
 * out, printing and a run of inventory document actions.
 */
namespace WMS.Domain.Enumerators
{
    public class EnumEventType
    {
        public const int SYSTEM_EXCEPTION = 1;
        public const int BUSSINESS_LOGIC_EXCEPTION = 2;
        public const int AUDIT = 3;
        public const int SQL_EXCEPTION = 4;
        public const int TRANSFER_IN = 5;
        public const int TRANSFER_OUT = 6;
        public const int INCOMPLETE_PICKING_DOCUMENT = 7;
        /// <summary>
        /// No constant takes the value 8; the codes jump from 7 to 9.
        /// </summary>
        public const int UPGRADE_MESSAGE = 9;
        public const int PRINT_PDF_REPORT = 10;
        /// <summary>
        /// Codes 11 through 22 are contiguous and all concern inventory documents, from creation
        /// through ERP sending, merging and head updates.
        /// </summary>
        public const int INVENTORY_CREATE_DOCUMENT = 11;
        public const int INVENTORY_LOCK_DOCUMENT = 12;
        public const int INVENTORY_UNLOCK_DOCUMENT = 13;
        public const int INVENTORY_SEND_TO_ERP = 14;
        public const int INVENTORY_TRANSFER_INVENTORY_TO_STOCK = 15;
        public const int INVENTORY_START_NEXT_CYCLE = 16;
        public const int INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT = 17;
        public const int INVENTORY_MERGE_INVENTORIES = 18;
        public const int INVENTORY_UNMERGE_INVENTORIES = 19;
        public const int INVENTORY_SET_DEFAULT_LOCATION = 20;
        public const int INVENTORY_ERP_ERROR = 21;
        public const int INVENTORY_UPDATE_INVENTORY_HEAD = 22;
    }
}
