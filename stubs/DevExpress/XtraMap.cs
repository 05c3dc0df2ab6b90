// Stand-in for DevExpress.XtraMap (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraMap
{
    public partial class DataLoadedEventArgs : System.EventArgs { }

    public delegate void DataLoadedEventHandler(object sender, DevExpress.XtraMap.DataLoadedEventArgs e);

    public partial class GeoMapCoordinateSystem { }

    public partial class KmlFileDataAdapter : DevExpress.XtraMap.MapItemStorage
    {
        public System.Uri FileUri { get; set; }
    }

    public partial class MapControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public MapControl() { }
        public event DevExpress.XtraMap.MapItemClickEventHandler MapItemClick;
        public void ZoomToFit(System.Collections.IEnumerable a0) { }
        public void ZoomToFit(object[] a0) { }
        public void ZoomToFitLayerItems() { }
        public DevExpress.XtraMap.GeoMapCoordinateSystem CoordinateSystem { get; set; } = new DevExpress.XtraMap.GeoMapCoordinateSystem();
        public bool EnableRotation { get; set; }
        public bool EnableScrolling { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraMap.VectorItemsLayer> Layers { get; } = new System.Collections.Generic.List<DevExpress.XtraMap.VectorItemsLayer>();
        public DevExpress.XtraMap.MapControlNavigationPanelOptions NavigationPanelOptions { get; } = new DevExpress.XtraMap.MapControlNavigationPanelOptions();
        public System.Collections.Generic.List<DevExpress.XtraMap.MapOverlay> Overlays { get; } = new System.Collections.Generic.List<DevExpress.XtraMap.MapOverlay>();
        public DevExpress.XtraMap.MapControlPrintOptions PrintOptions { get; } = new DevExpress.XtraMap.MapControlPrintOptions();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class MapControlNavigationPanelOptions
    {
        public bool Visible { get; set; }
    }

    public partial class MapControlPrintOptions
    {
        public DevExpress.XtraMap.MapPrintSizeMode SizeMode { get; set; }
    }

    public partial class MapCustomElement : DevExpress.XtraMap.MapItem
    {
        public DevExpress.Utils.DefaultBoolean EnableHighlighting { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableSelection { get; set; }
        public object Location { get; set; }
        public string Text { get; set; }
        public System.Drawing.Color TextColor { get; set; }
        public System.Drawing.Color TextGlowColor { get; set; }
        public bool Visible { get; set; }
    }

    public partial class MapItem
    {
        public System.Collections.Generic.List<DevExpress.XtraMap.MapItemAttribute> Attributes { get; } = new System.Collections.Generic.List<DevExpress.XtraMap.MapItemAttribute>();
        public DevExpress.Utils.DefaultBoolean EnableHighlighting { get; set; }
        public DevExpress.Utils.DefaultBoolean EnableSelection { get; set; }
        public System.Drawing.Color Fill { get; set; }
        public System.Drawing.Color SelectedFill { get; set; }
        public System.Drawing.Color Stroke { get; set; }
        public int StrokeWidth { get; set; }
        public object Tag { get; set; }
    }

    public partial class MapItemAttribute
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public partial class MapItemClickEventArgs : System.EventArgs
    {
        public DevExpress.XtraMap.MapItem Item { get; set; } = new DevExpress.XtraMap.MapItem();
        public DevExpress.XtraMap.MapItemClickEventArgsMouseArgs MouseArgs { get; } = new DevExpress.XtraMap.MapItemClickEventArgsMouseArgs();
    }

    public partial class MapItemClickEventArgsMouseArgs
    {
        public System.Windows.Forms.MouseButtons Button { get; set; }
    }

    public delegate void MapItemClickEventHandler(object sender, DevExpress.XtraMap.MapItemClickEventArgs e);

    public partial class MapItemStorage
    {
        public System.Collections.Generic.List<DevExpress.XtraMap.MapItem> Items { get; } = new System.Collections.Generic.List<DevExpress.XtraMap.MapItem>();
    }

    public partial class MapOverlay
    {
        public System.Drawing.ContentAlignment Alignment { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraMap.MapOverlayTextItem> Items { get; } = new System.Collections.Generic.List<DevExpress.XtraMap.MapOverlayTextItem>();
        public System.Windows.Forms.Orientation JoiningOrientation { get; set; }
        public System.Windows.Forms.Padding Margin { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
    }

    public partial class MapOverlayTextItem
    {
        public object Text { get; set; }
    }

    public partial class MapPath : DevExpress.XtraMap.MapShape { }

    public partial class MapRectangle : DevExpress.XtraMap.MapShape { }

    public partial class MapShape : DevExpress.XtraMap.MapItem
    {
        public object GetCenter() => default(object);
    }

    public partial class SvgFileDataAdapter : DevExpress.XtraMap.MapItemStorage
    {
        public System.Uri FileUri { get; set; }
    }

    public partial class VectorItemsLayer
    {
        public event DevExpress.XtraMap.DataLoadedEventHandler DataLoaded;
        public void ExportToKml(string a0) { }
        public DevExpress.XtraMap.MapItemStorage Data { get; set; } = new DevExpress.XtraMap.MapItemStorage();
        public DevExpress.XtraMap.MapItem SelectedItem { get; set; } = new DevExpress.XtraMap.MapItem();
    }
}

