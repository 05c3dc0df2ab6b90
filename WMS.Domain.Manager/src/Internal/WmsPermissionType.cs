namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Permission type and the kinds of value it allows.
    /// </summary>
    public class WmsPermissionType
    {
        public int Id { get; set; }
        public bool Allow_int { get; set; }
        public bool Allow_string { get; set; }
        public bool Allow_decimal { get; set; }
        public string Description { get; set; }
        public bool Allow_bit { get; set; }
    }
}
