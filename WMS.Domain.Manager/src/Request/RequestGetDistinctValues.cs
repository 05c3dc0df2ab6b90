namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request for the distinct values of a column.
    /// </summary>
    public class RequestGetDistinctValues
    {

    }
}
