namespace WMS.Domain.Manager
{
    /// <summary>
    /// Event types and outcomes written to the inventory head log (inventory_head_log). The
    /// EVENT_TYPE_* members go in the event type column, the others are the logged outcome.
    /// </summary>
    public enum EnumInventoryStatus
    {
        EVENT_TYPE_CREATE = 1,
        EVENT_TYPE_EDIT = 2,
        EVENT_TYPE_INVENTORY_ENTRY = 3,
        EVENT_TYPE_CONNECT_INVENTORIES = 4,
        EVENT_TYPE_UNCONNECT_INVENTORIES = 5,
        EVENT_TYPE_ERROR = 6,

        INVENTORY_HEAD_CREATED_SUCCESSFULLY = 20,
        INVENTORY_HEAD_CREATED_FULL = 21,
        INVENTORY_HEAD_CREATED_FULL_MULTIPLE_WAREHOUSES = 22,
        INVENTORY_HEAD_CREATED_PARTIAL = 23,
        ERROR_HEAD_CREATED = 24,
        ERROR_HEAD_CREATION_UNSUCCESSFUL = 25,
        ERROR_NEW_POSITION = 26,
        INVENTORY_CYCLE_ONE = WMS.Domain.Enumerators.EnumInventoryPhase.PHASE_1,
        INVENTORY_UPDATED_SUCCESSFULLY = 28,
        INVENTORY_UPDATING_ERROR = 29,
        INVENTORY_ENTRY_SUCCESSFULLY = 30,
        INVENTORY_ENTRY_UNSUCCESSFULLY = 31,
        MERGE_MULTIPLE_INVENTORY_HEAD_SUCCESSFULLY = 32,
        MERGE_MULTIPLE_INVENTORY_HEAD_ERROR = 33,
        UNMERGE_MULTIPLE_INVENTORY_HEAD_SUCCESSFULLY = 34,
        UNMERGE_MULTIPLE_INVENTORY_HEAD_ERROR = 35
    }
}
