namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Product type as offered in lists.
    /// </summary>
    public class ProductType
    {
        public int Id { get; set; }
        public string LocalisedName { get; set; }
        public string Short_code { get; set; }
        // The type lists (ComboBoxEdit items) show an item by its text.
        public override string ToString() => LocalisedName;
    }
}
