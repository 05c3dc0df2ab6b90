namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Stock record on a location.
    /// </summary>
    public class Stock
    {
        public int Stock_id { get; set; }
        public Location Location { get; set; }
    }
}
