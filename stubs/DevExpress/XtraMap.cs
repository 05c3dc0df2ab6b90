// Stand-in for DevExpress.XtraMap (DevExpress WinForms suite): the types and members this
// project's files use. MapControl draws the custom elements of its layers that stand at a GeoPoint (a dot
// and the element's text), fitted to the control with no background map; shapes read from files are not
// drawn. The other types keep what the code sets and give it back. Members listed from the callers.
#pragma warning disable CS0067
using System;
using System.Drawing;
using System.Linq;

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
        public MapControl() { DoubleBuffered = true; BackColor = Color.White; }
        public event DevExpress.XtraMap.MapItemClickEventHandler MapItemClick;
        public void ZoomToFit(System.Collections.IEnumerable a0) { }
        public void ZoomToFit(object[] a0) { }
        public void ZoomToFitLayerItems() { Invalidate(); }

        /// <summary>Each element at a GeoPoint as a dot with its text, the points' extent fitted to the control.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            var items = Layers.SelectMany(l => l.Data.Items).OfType<DevExpress.XtraMap.MapCustomElement>().Where(i => i.Visible && i.Location is DevExpress.XtraMap.GeoPoint).ToList();
            if (items.Count == 0) return;
            var points = items.Select(i => (DevExpress.XtraMap.GeoPoint)i.Location).ToList();
            double west = points.Min(p => p.Longitude), east = points.Max(p => p.Longitude), south = points.Min(p => p.Latitude), north = points.Max(p => p.Latitude);
            double scale = Math.Min(Width - 120, Height - 120) / Math.Max(Math.Max(east - west, north - south), 0.01);
            for (int i = 0; i < items.Count; i++)
            {
                float x = (float)(Width / 2.0 + (points[i].Longitude - (west + east) / 2) * scale), y = (float)(Height / 2.0 - (points[i].Latitude - (south + north) / 2) * scale);
                e.Graphics.FillEllipse(Brushes.Red, x - 5, y - 5, 10, 10);
                using (var brush = new SolidBrush(items[i].TextColor.IsEmpty ? Color.Black : items[i].TextColor))
                    e.Graphics.DrawString(items[i].Text, Font, brush, x + 8, y - 7);
            }
        }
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
        public bool Visible { get; set; } = true;
    }

    /// <summary>A point on the earth, in degrees.</summary>
    public partial class GeoPoint
    {
        public GeoPoint(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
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

