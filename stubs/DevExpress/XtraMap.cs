// Stand-in for DevExpress.XtraMap (DevExpress WinForms suite): the types and members this
// project's files use. MapControl draws the shapes of its layers (filled with Fill, outlined with Stroke)
// and above them the custom elements that stand at a GeoPoint (a dot and the element's text), all fitted to
// the control with no background map; a click on a shape raises MapItemClick with the shape and the button.
// An SVG file's rect, polygon and path elements become its adapter's items (with the element's attributes
// and outline), a layer exports its shapes as KML placemarks (attributes, the outline as a polygon, fill,
// stroke and stroke width as the style) and reads them back, and a layer given a file adapter raises
// DataLoaded once the screen's code has run on.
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

    /// <summary>Reads back what ExportToKml writes: one shape a placemark, with its attributes, outline and colours.</summary>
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
                    shape.SetOutline(p.Descendants().Where(e => e.Name.LocalName == "coordinates").SelectMany(e => e.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                        .Select(t => t.Split(',').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).Select(c => new GeoPoint(c[1], c[0])).ToArray());
                    string fill = Style(p, "PolyStyle", "color"), stroke = Style(p, "LineStyle", "color"), width = Style(p, "LineStyle", "width");
                    if (fill != null) shape.Fill = KmlColor(fill);
                    if (stroke != null) shape.Stroke = KmlColor(stroke);
                    if (width != null) shape.StrokeWidth = (int)double.Parse(width, System.Globalization.CultureInfo.InvariantCulture);
                    Items.Add(shape);
                }
            }
        }

        static string Style(XElement placemark, string kind, string name) =>
            placemark.Descendants().FirstOrDefault(e => e.Name.LocalName == kind)?.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;

        /// <summary>A KML colour, aabbggrr in hex.</summary>
        static Color KmlColor(string v) { uint c = Convert.ToUInt32(v.Trim(), 16); return Color.FromArgb((int)(c >> 24), (int)(c & 0xFF), (int)(c >> 8 & 0xFF), (int)(c >> 16 & 0xFF)); }
    }

    public partial class MapControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public MapControl() { DoubleBuffered = true; BackColor = Color.White; }
        public event DevExpress.XtraMap.MapItemClickEventHandler MapItemClick;
        public void ZoomToFit(System.Collections.IEnumerable items) { }
        public void ZoomToFit(object[] items) { }
        public void ZoomToFitLayerItems() { Invalidate(); }

        System.Collections.Generic.IEnumerable<MapShape> Shapes() => Layers.SelectMany(l => l.Data.Items).OfType<MapShape>().Where(s => s.Outline.Length > 2);

        /// <summary>Maps a GeoPoint onto the control, the extent of the shapes and the elements fitted to it (null with none).</summary>
        Func<GeoPoint, PointF> Fit(System.Collections.Generic.List<MapCustomElement> items)
        {
            var points = Shapes().SelectMany(s => s.Outline).Concat(items.Select(i => (GeoPoint)i.Location)).ToList();
            if (points.Count == 0) return null;
            double west = points.Min(p => p.Longitude), east = points.Max(p => p.Longitude), south = points.Min(p => p.Latitude), north = points.Max(p => p.Latitude);
            double scale = Math.Min(Width - 120, Height - 120) / Math.Max(Math.Max(east - west, north - south), 0.01);
            return p => new PointF((float)(Width / 2.0 + (p.Longitude - (west + east) / 2) * scale), (float)(Height / 2.0 - (p.Latitude - (south + north) / 2) * scale));
        }

        System.Collections.Generic.List<MapCustomElement> Elements() => Layers.SelectMany(l => l.Data.Items).OfType<DevExpress.XtraMap.MapCustomElement>().Where(i => i.Visible && i.Location is DevExpress.XtraMap.GeoPoint).ToList();

        /// <summary>Each shape filled and outlined, then each element at a GeoPoint as a dot with its text above them.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            var items = Elements();
            var fit = Fit(items);
            if (fit == null) return;
            foreach (var s in Shapes())
            {
                s.Map = this;
                var outline = s.Outline.Select(fit).ToArray();
                using (var brush = new SolidBrush(s.Fill)) e.Graphics.FillPolygon(brush, outline);
                using (var pen = new Pen(s.Stroke, s.StrokeWidth)) e.Graphics.DrawPolygon(pen, outline);
            }
            foreach (var item in items)
            {
                PointF p = fit((GeoPoint)item.Location);
                e.Graphics.FillEllipse(Brushes.Red, p.X - 5, p.Y - 5, 10, 10);
                using (var brush = new SolidBrush(item.TextColor.IsEmpty ? Color.Black : item.TextColor))
                    e.Graphics.DrawString(item.Text, Font, brush, p.X + 8, p.Y - 7);
            }
        }

        /// <summary>A click on a shape (the topmost under the mouse) raises MapItemClick with it and the button.</summary>
        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var fit = Fit(Elements());
            var shape = fit == null ? null : Shapes().LastOrDefault(s =>
            {
                using (var path = new System.Drawing.Drawing2D.GraphicsPath()) { path.AddPolygon(s.Outline.Select(fit).ToArray()); return path.IsVisible(e.Location); }
            });
            if (shape == null) return;
            var args = new MapItemClickEventArgs { Item = shape };
            args.MouseArgs.Button = e.Button;
            MapItemClick?.Invoke(this, args);
        }

        /// <summary>The map's right clicks are its own (MapItemClick): they open no context menu of the form around it.</summary>
        protected override void WndProc(ref System.Windows.Forms.Message m) { if (m.Msg != 0x7B) base.WndProc(ref m); }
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
        Color fill, stroke; int strokeWidth;
        /// <summary>The map that drew the item last: it is drawn again when the item's colours change.</summary>
        internal MapControl Map;
        public System.Drawing.Color Fill { get => fill; set { fill = value; Map?.Invalidate(); } }
        public System.Drawing.Color SelectedFill { get; set; }
        public System.Drawing.Color Stroke { get => stroke; set { stroke = value; Map?.Invalidate(); } }
        public int StrokeWidth { get => strokeWidth; set { strokeWidth = value; Map?.Invalidate(); } }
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
        /// <summary>The shape's points in the file's units, y turned upwards as the latitude.</summary>
        internal GeoPoint[] Outline = new GeoPoint[0];
        public object GetCenter() => Center;

        internal void SetOutline(GeoPoint[] points)
        {
            Outline = points;
            var lats = points.Select(p => p.Latitude).DefaultIfEmpty(0); var lons = points.Select(p => p.Longitude).DefaultIfEmpty(0);
            Center = new GeoPoint((lats.Min() + lats.Max()) / 2, (lons.Min() + lons.Max()) / 2);
        }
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
                    ? new[] { Number(e, "x"), Number(e, "y"), Number(e, "x") + Number(e, "width"), Number(e, "y"), Number(e, "x") + Number(e, "width"), Number(e, "y") + Number(e, "height"), Number(e, "x"), Number(e, "y") + Number(e, "height") }
                    : System.Text.RegularExpressions.Regex.Matches((string)e.Attribute(name == "path" ? "d" : "points") ?? "", @"-?\d*\.?\d+(?:[eE][-+]?\d+)?")
                        .Cast<System.Text.RegularExpressions.Match>().Select(m => double.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                shape.SetOutline(Enumerable.Range(0, n.Length / 2).Select(i => new GeoPoint(-n[2 * i + 1], n[2 * i])).ToArray());
                Items.Add(shape);
            }
        }

        static double Number(XElement e, string name) =>
            double.TryParse((string)e.Attribute(name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double v) ? v : 0;
    }

    public partial class VectorItemsLayer
    {
        public event DevExpress.XtraMap.DataLoadedEventHandler DataLoaded;
        /// <summary>Each shape as a placemark with its outline as a polygon, its attributes as ExtendedData (the last of a name, if it has a value),
        /// its fill as PolyStyle's colour and its stroke as LineStyle's colour and width (KML colours are aabbggrr in hex).</summary>
        public void ExportToKml(string filePath)
        {
            XNamespace k = "http://www.opengis.net/kml/2.2";
            Func<Color, string> color = c => string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", c.A, c.B, c.G, c.R);
            new XDocument(new XElement(k + "kml", new XElement(k + "Document", Data.Items.OfType<MapShape>().Select(i => new XElement(k + "Placemark",
                new XElement(k + "Style", new XElement(k + "LineStyle", new XElement(k + "color", color(i.Stroke)), new XElement(k + "width", i.StrokeWidth)), new XElement(k + "PolyStyle", new XElement(k + "color", color(i.Fill)))),
                new XElement(k + "ExtendedData", i.Attributes.GroupBy(a => a.Name).Select(g => g.Last()).Where(a => a.Value != null).Select(a => new XElement(k + "Data", new XAttribute("name", a.Name ?? ""), a.Value))),
                new XElement(k + "Polygon", new XElement(k + "outerBoundaryIs", new XElement(k + "LinearRing", new XElement(k + "coordinates",
                    string.Join(" ", i.Outline.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", p.Longitude, p.Latitude)))))))))))).Save(filePath);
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

