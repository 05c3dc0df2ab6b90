namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Product category as offered in lists.
    /// </summary>
    public class ProductCategory
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Code { get; set; }
    }
}
