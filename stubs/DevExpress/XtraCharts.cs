// Stand-in for DevExpress.XtraCharts (DevExpress WinForms suite): the types and members this
// project's files use. ChartControl draws plainly its titles, its series' points (a bar per point of a
// Bar or Pie series, as long as its value, in the palette's colours in turn for a pie's slices; a line
// through a Line series' points), each with its argument and value, and its series' names as a legend;
// CalcHitInfo answers the point drawn under the mouse. A series point keeps its argument and values, and
// a series with a DataSource has a point per item (ArgumentDataMember, first of ValueDataMembers). The
// other types keep what the code sets and give it back; a method does nothing or returns an empty value.
// Members listed from the callers.
#pragma warning disable CS0067
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraCharts
{
    public partial class ChartControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public ChartControl() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White; Series = new DevExpress.XtraCharts.ChartControlCollection<DevExpress.XtraCharts.Series>(Invalidate); Titles = new DevExpress.XtraCharts.ChartControlCollection<DevExpress.XtraCharts.ChartTitle>(Invalidate); }
        public DevExpress.XtraCharts.ChartHitInfo CalcHitInfo(int x, int y) => new DevExpress.XtraCharts.ChartHitInfo { SeriesPoint = RuntimeHitTesting ? Drawn().FirstOrDefault(d => d.Item3.Contains(x, y))?.Item2 : null };
        public bool AutoLayout { get; set; }
        public DevExpress.XtraCharts.XYDiagram Diagram { get; set; } = new DevExpress.XtraCharts.XYDiagram();
        public DevExpress.XtraCharts.ChartControlLegend Legend { get; } = new DevExpress.XtraCharts.ChartControlLegend();
        public string PaletteName { get; set; }
        public DevExpress.XtraCharts.ChartControlPaletteRepository PaletteRepository { get; } = new DevExpress.XtraCharts.ChartControlPaletteRepository();
        public bool RuntimeHitTesting { get; set; }
        public DevExpress.XtraCharts.ChartControlCollection<DevExpress.XtraCharts.Series> Series { get; }
        public DevExpress.XtraCharts.Series[] SeriesSerializable { get; set; }
        public DevExpress.XtraCharts.ChartControlCollection<DevExpress.XtraCharts.ChartTitle> Titles { get; }
        public void BeginInit() { }
        public void EndInit() { }

        System.Collections.Generic.IEnumerable<DevExpress.XtraCharts.ChartTitle> ShownTitles => Titles.Where(t => t.Visibility != DevExpress.Utils.DefaultBoolean.False);
        bool ShowsLegend => Legend.Visibility != DevExpress.Utils.DefaultBoolean.False && Series.Count > 0;
        Color ColorOf(int i)
        {
            var palette = PaletteName != null && PaletteRepository.Palettes.TryGetValue(PaletteName, out var p) && p.Colors.Count > 0 ? p.Colors : new System.Collections.Generic.List<Color> { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple };
            return palette[i % palette.Count];
        }

        // Each point drawn, with its series, its box and its colour: below the titles and above the legend, a row
        // per point of the Bar and Pie series (a pie's points take the palette's colours in turn, a bar series'
        // points its series' colour), or a Line series' points spread across, scaled to the greatest value.
        System.Collections.Generic.List<System.Tuple<DevExpress.XtraCharts.Series, DevExpress.XtraCharts.SeriesPoint, Rectangle, Color>> Drawn()
        {
            var drawn = new System.Collections.Generic.List<System.Tuple<DevExpress.XtraCharts.Series, DevExpress.XtraCharts.SeriesPoint, Rectangle, Color>>();
            int top = ShownTitles.Sum(t => System.Windows.Forms.TextRenderer.MeasureText(t.Text ?? "", t.Font ?? Font).Height) + 4;
            var plot = Rectangle.FromLTRB(4, top, Width - 4, Height - (ShowsLegend ? Font.Height + 8 : 4));
            var bars = Series.Where(s => s.ViewType != DevExpress.XtraCharts.ViewType.Line).SelectMany(s => s.Shown().Select((p, i) => System.Tuple.Create(s, p, i))).ToList();
            double max = System.Math.Max(Series.SelectMany(s => s.Shown()).Select(p => p.Values.FirstOrDefault()).DefaultIfEmpty().Max(), 1e-9);
            int row = bars.Count == 0 ? 0 : System.Math.Min(plot.Height / bars.Count, 3 * Font.Height);
            for (int i = 0; i < bars.Count; i++)
                drawn.Add(System.Tuple.Create(bars[i].Item1, bars[i].Item2, new Rectangle(plot.X, plot.Y + i * row, plot.Width, row), ColorOf(bars[i].Item1.ViewType == DevExpress.XtraCharts.ViewType.Pie ? bars[i].Item3 : Series.IndexOf(bars[i].Item1))));
            foreach (var s in Series.Where(s => s.ViewType == DevExpress.XtraCharts.ViewType.Line))
            {
                var points = s.Shown();
                for (int i = 0; i < points.Count; i++)
                    drawn.Add(System.Tuple.Create(s, points[i], new Rectangle(plot.X + plot.Width * (2 * i + 1) / (2 * points.Count) - 5, plot.Bottom - 5 - (int)((plot.Height - 2 * Font.Height) * points[i].Values.FirstOrDefault() / max), 10, 10), ColorOf(Series.IndexOf(s))));
            }
            return drawn;
        }

        /// <summary>The titles, the points with their arguments and values (bars or lines) and the series' names.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 2;
            foreach (var t in ShownTitles)
            {
                var size = System.Windows.Forms.TextRenderer.MeasureText(t.Text ?? "", t.Font ?? Font);
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, t.Text, t.Font ?? Font, new Point((Width - size.Width) / 2, y), Color.Black);
                y += size.Height;
            }
            var drawn = Drawn();
            double max = System.Math.Max(drawn.Select(d => d.Item2.Values.FirstOrDefault()).DefaultIfEmpty().Max(), 1e-9);
            foreach (var d in drawn)
            {
                string label = d.Item2.Argument + " " + d.Item2.Values.FirstOrDefault().ToString("0.##");
                using (var brush = new SolidBrush(d.Item4))
                    if (d.Item1.ViewType == DevExpress.XtraCharts.ViewType.Line)
                    {
                        e.Graphics.FillEllipse(brush, d.Item3);
                        e.Graphics.DrawString(label, Font, Brushes.Black, d.Item3.X - 10, d.Item3.Y - Font.Height);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(brush, d.Item3.X, d.Item3.Y + 2, (int)(d.Item3.Width * d.Item2.Values.FirstOrDefault() / max), d.Item3.Height - 4);
                        e.Graphics.DrawString(label, Font, Brushes.Black, d.Item3.X + 2, d.Item3.Y + (d.Item3.Height - Font.Height) / 2);
                    }
            }
            foreach (var line in drawn.Where(d => d.Item1.ViewType == DevExpress.XtraCharts.ViewType.Line).GroupBy(d => d.Item1).Where(g => g.Count() > 1))
                using (var pen = new Pen(line.First().Item4, 2))
                    e.Graphics.DrawLines(pen, line.Select(d => new Point(d.Item3.X + 5, d.Item3.Y + 5)).ToArray());
            // The legend is always one row of series names along the bottom edge, whatever
            // AlignmentHorizontal and Direction hold; DevExpress places and orients the legend by
            // those settings.
            if (!ShowsLegend) return;
            int x = 4;
            for (int i = 0; i < Series.Count; i++)
            {
                using (var brush = new SolidBrush(ColorOf(i)))
                    e.Graphics.FillRectangle(brush, x, Height - Font.Height - 4, Font.Height, Font.Height);
                e.Graphics.DrawString(Series[i].Name, Font, Brushes.Black, x + Font.Height + 2, Height - Font.Height - 4);
                x += Font.Height + 12 + (int)e.Graphics.MeasureString(Series[i].Name ?? "", Font).Width;
            }
        }
    }

    /// <summary>The chart's series or titles: the chart is drawn again when one is added.</summary>
    public partial class ChartControlCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        readonly System.Action changed;
        public ChartControlCollection(System.Action changed) { this.changed = changed; }
        /// <summary>
        /// Only an insert redraws the chart here, so removing or clearing series or titles leaves
        /// the old picture until something else invalidates it; DevExpress updates the chart on any
        /// change to these collections.
        /// </summary>
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); changed(); }
    }

    public partial class ChartControlLegend
    {
        public DevExpress.XtraCharts.LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public DevExpress.XtraCharts.LegendDirection Direction { get; set; }
        public string Name { get; set; }
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
    }

    public partial class ChartControlPaletteRepository
    {
        internal System.Collections.Generic.Dictionary<string, DevExpress.XtraCharts.Palette> Palettes { get; } = new System.Collections.Generic.Dictionary<string, DevExpress.XtraCharts.Palette>();
        public void RegisterPalette(DevExpress.XtraCharts.Palette palette) { Palettes[palette.Name ?? ""] = palette; }
    }

    public partial class ChartHitInfo
    {
        public DevExpress.XtraCharts.SeriesPoint SeriesPoint { get; set; }
    }

    public partial class ChartTitle : System.ComponentModel.ISupportInitialize
    {
        public System.Drawing.Font Font { get; set; }
        public string Text { get; set; }
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class Palette
    {
        public Palette() { }
        public Palette(string name) { Name = name; }
        internal string Name { get; }
        internal System.Collections.Generic.List<System.Drawing.Color> Colors { get; } = new System.Collections.Generic.List<System.Drawing.Color>();
        public void Add(System.Drawing.Color color) { Colors.Add(color); }
    }

    public partial class PieSeriesLabel : DevExpress.XtraCharts.SeriesLabel, System.ComponentModel.ISupportInitialize
    {
        public DevExpress.XtraCharts.PieSeriesLabelPosition Position { get; set; }
        public DevExpress.XtraCharts.ResolveOverlappingMode ResolveOverlappingMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class PieSeriesView : System.ComponentModel.ISupportInitialize
    {
        public DevExpress.XtraCharts.PieExplodeMode ExplodeMode { get; set; }
        public int ExplodedDistancePercentage { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPointFilter> ExplodedPointsFilters { get; } = new System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPointFilter>();
        public bool RuntimeExploding { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class Series : System.ComponentModel.ISupportInitialize
    {
        public Series() { }
        // A pie series has a pie label and view, as Dashboard casts them.
        public Series(string name, DevExpress.XtraCharts.ViewType viewType) { Name = name; ViewType = viewType; if (viewType == DevExpress.XtraCharts.ViewType.Pie) { Label = new DevExpress.XtraCharts.PieSeriesLabel(); View = new DevExpress.XtraCharts.PieSeriesView(); } }
        public string ArgumentDataMember { get; set; }
        public System.Collections.IEnumerable DataSource { get; set; }
        public DevExpress.XtraCharts.SeriesLabel Label { get; private set; } = new DevExpress.XtraCharts.SeriesLabel();
        public string LegendTextPattern { get; set; }
        public string Name { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint> Points { get; } = new System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint>();
        public System.Collections.Generic.List<string> ValueDataMembers { get; } = new System.Collections.Generic.List<string>();
        public object View { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal DevExpress.XtraCharts.ViewType ViewType { get; }

        /// <summary>Its points, or with a DataSource a point per item: the argument from ArgumentDataMember, the value from the first of ValueDataMembers.</summary>
        internal System.Collections.Generic.List<DevExpress.XtraCharts.SeriesPoint> Shown() => DataSource == null ? Points : DataSource.Cast<object>().Select(o => new DevExpress.XtraCharts.SeriesPoint(System.Convert.ToString(Member(o, ArgumentDataMember)), new[] { Member(o, ValueDataMembers.FirstOrDefault()) })).ToList();
        /// <summary>
        /// Only a public property of the item is read, so an item without one, such as a
        /// DataRowView, gives null. A null argument becomes an empty string and a null value
        /// becomes 0. DevExpress also binds the columns of data tables and views.
        /// </summary>
        static object Member(object o, string name) => name == null ? null : o.GetType().GetProperty(name)?.GetValue(o);
    }

    public partial class SeriesLabel : System.ComponentModel.ISupportInitialize
    {
        public string TextPattern { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(string argument, double[] values) { Argument = argument; Values = values; }
        public SeriesPoint(string argument, object[] values) { Argument = argument; Values = values.Select(v => System.Convert.ToDouble(v)).ToArray(); }
        public string Argument { get; set; }
        internal double[] Values { get; set; } = new double[0];
        public string Tag { get; set; }
    }

    public partial class SeriesPointFilter
    {
        public SeriesPointFilter() { }
        /// <summary>
        /// Both constructors ignore their key, condition and value, so a filter in
        /// ExplodedPointsFilters explodes no slice here. DevExpress keeps them and pulls out the
        /// matching pie points.
        /// </summary>
        public SeriesPointFilter(DevExpress.XtraCharts.SeriesPointKey key, DevExpress.XtraCharts.DataFilterCondition condition, double value) { }
        public SeriesPointFilter(DevExpress.XtraCharts.SeriesPointKey key, DevExpress.XtraCharts.DataFilterCondition condition, string value) { }
    }

    public partial class XYDiagram : System.ComponentModel.ISupportInitialize
    {
        public XYDiagram() { }
        public DevExpress.XtraCharts.XYDiagramAxisX AxisX { get; } = new DevExpress.XtraCharts.XYDiagramAxisX();
        public DevExpress.XtraCharts.XYDiagramAxisY AxisY { get; } = new DevExpress.XtraCharts.XYDiagramAxisY();
        public DevExpress.XtraCharts.XYDiagramPaneLayout PaneLayout { get; } = new DevExpress.XtraCharts.XYDiagramPaneLayout();
        public bool Rotated { get; set; }
        /// <summary>
        /// Rotated and the axis and pane settings are stored but never read when drawing. Bars
        /// always run across in rows and lines always run left to right, while DevExpress lays out
        /// the diagram by these settings.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class XYDiagramAxisX
    {
        public DevExpress.Utils.DefaultBoolean Visibility { get; set; }
        public string VisibleInPanesSerializable { get; set; }
    }

    public partial class XYDiagramAxisY
    {
        public string VisibleInPanesSerializable { get; set; }
    }

    public partial class XYDiagramPaneLayout
    {
        public DevExpress.XtraCharts.PaneLayoutDirection Direction { get; set; }
    }
}

