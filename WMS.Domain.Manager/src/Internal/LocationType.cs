namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Location type as offered in lists.
    /// </summary>
    public class LocationType
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
