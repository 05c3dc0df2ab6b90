// Stand-in for DevExpress.XtraMap (DevExpress WinForms suite): the types and members this
// project's files use. MapControl draws the custom elements of its layers that stand at a GeoPoint (a dot
// and the element's text), fitted to the control with no background map; shapes read from files are not
// drawn. An SVG file's rect, polygon and path elements become its adapter's items (with the element's
// attributes), a layer exports its shapes as KML placemarks (centre and attributes) and reads them back,
// and a layer given a file adapter raises DataLoaded once the screen's code has run on.
// The other types keep what the code sets and give it back. Members listed from the callers.
#pragma warning disable CS0067
using System;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraMap
{
    public partial class DataLoadedEventArgs : System.EventArgs { }

    public delegate void DataLoadedEventHandler(object sender, DevExpress.XtraMap.DataLoadedEventArgs e);

    public partial class GeoMapCoordinateSystem { }

    /// <summary>Reads back what ExportToKml writes: one shape a placemark, with its attributes and centre.</summary>
    public partial class KmlFileDataAdapter : DevExpress.XtraMap.MapItemStorage
    {
        System.Uri fileUri;
        public System.Uri FileUri
        {
            get => fileUri;
            set
            {
                fileUri = value;
                Items.Clear();
                foreach (var p in XDocument.Load(value.LocalPath).Descendants().Where(e => e.Name.LocalName == "Placemark"))
                {
                    var shape = new MapPath();
                    foreach (var d in p.Descendants().Where(e => e.Name.LocalName == "Data"))
                        shape.Attributes.Add(new MapItemAttribute { Name = (string)d.Attribute("name"), Value = d.Value });
                    double[] c = (p.Descendants().FirstOrDefault(e => e.Name.LocalName == "coordinates")?.Value ?? "0,0").Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    shape.Center = new GeoPoint(c[1], c[0]);
                    Items.Add(shape);
                }
            }
        }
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
        /// <summary>The middle of the shape's points, as a GeoPoint (SVG's y grows downwards).</summary>
        internal GeoPoint Center;
        public object GetCenter() => Center;
    }

    public partial class SvgFileDataAdapter : DevExpress.XtraMap.MapItemStorage
    {
        System.Uri fileUri;
        public System.Uri FileUri { get => fileUri; set { fileUri = value; Load(); } }

        void Load()
        {
            Items.Clear();
            foreach (var e in XDocument.Load(fileUri.LocalPath).Descendants())
            {
                string name = e.Name.LocalName;
                if (name != "rect" && name != "polygon" && name != "path") continue;
                MapShape shape = name == "rect" ? (MapShape)new MapRectangle() : new MapPath();
                foreach (var a in e.Attributes())
                    shape.Attributes.Add(new MapItemAttribute { Name = a.Name.LocalName, Value = a.Value });
                try { shape.Fill = ColorTranslator.FromHtml((string)e.Attribute("fill") ?? ""); } catch (Exception) { }
                double[] n = name == "rect"
                    ? new[] { Number(e, "x"), Number(e, "y"), Number(e, "x") + Number(e, "width"), Number(e, "y") + Number(e, "height") }
                    : System.Text.RegularExpressions.Regex.Matches((string)e.Attribute(name == "path" ? "d" : "points") ?? "", @"-?\d*\.?\d+(?:[eE][-+]?\d+)?")
                        .Cast<System.Text.RegularExpressions.Match>().Select(m => double.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                var xs = n.Where((v, i) => i % 2 == 0).DefaultIfEmpty(0); var ys = n.Where((v, i) => i % 2 == 1).DefaultIfEmpty(0);
                shape.Center = new GeoPoint(-(ys.Min() + ys.Max()) / 2, (xs.Min() + xs.Max()) / 2);
                Items.Add(shape);
            }
        }

        static double Number(XElement e, string name) =>
            double.TryParse((string)e.Attribute(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v) ? v : 0;
    }

    public partial class VectorItemsLayer
    {
        public event DevExpress.XtraMap.DataLoadedEventHandler DataLoaded;
        /// <summary>Each shape as a placemark at its centre, its attributes as ExtendedData (the last of a name).</summary>
        public void ExportToKml(string a0)
        {
            XNamespace k = "http://www.opengis.net/kml/2.2";
            new XDocument(new XElement(k + "kml", new XElement(k + "Document", Data.Items.OfType<MapShape>().Select(i => new XElement(k + "Placemark",
                new XElement(k + "ExtendedData", i.Attributes.GroupBy(a => a.Name).Select(g => g.Last()).Select(a => new XElement(k + "Data", new XAttribute("name", a.Name ?? ""), a.Value ?? ""))),
                new XElement(k + "Point", new XElement(k + "coordinates", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", i.Center?.Longitude ?? 0, i.Center?.Latitude ?? 0)))))))).Save(a0);
        }
        DevExpress.XtraMap.MapItemStorage data = new DevExpress.XtraMap.MapItemStorage();

        /// <summary>A file adapter's items are loaded: DataLoaded follows on the UI thread's next turn.</summary>
        public DevExpress.XtraMap.MapItemStorage Data
        {
            get => data;
            set
            {
                data = value;
                if (value is SvgFileDataAdapter || value is KmlFileDataAdapter)
                    (System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext()).Post(_ => DataLoaded?.Invoke(this, new DevExpress.XtraMap.DataLoadedEventArgs()), null);
            }
        }
        public DevExpress.XtraMap.MapItem SelectedItem { get; set; } = new DevExpress.XtraMap.MapItem();
    }
}

