namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Layout drawing (SVG or KML) of a warehouse.
    /// </summary>
    public class WarehouseLayout
    {
        public byte[] FileBytes { get; set; }
        public LayoutFileType FileType { get; set; }
        public int LayoutId { get; set; }
        public int LocationId { get; set; }
        public int WarehouseGroupId { get; set; }
        public string LayoutName { get; set; }
    }
}
