namespace WMS.Manager.Common.SupportClasses
{
    /// <summary>
    /// Status ids of a customer (customer.id_status); EditCustomer offers the same ids.
    /// </summary>
    public enum customerStatuses
    {
        CST_ACTIVE = 501
    }
}
