namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Counts of an inventory: items, matched items and affected items.
    /// </summary>
    public class ResponseInventoryStatistics
    {
        public int items_affected;
        public int items_count;
        public int items_matched;
    }
}
