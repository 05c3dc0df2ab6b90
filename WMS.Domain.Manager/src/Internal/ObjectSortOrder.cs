namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Sort order of one object in a list.
    /// </summary>
    public class ObjectSortOrder
    {
        public int objectId { get; set; }
        public int sortOrder { get; set; }
    }
}
