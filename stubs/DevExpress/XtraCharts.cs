// Stand-in for DevExpress.XtraCharts (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraCharts
{
    public partial class ChartControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
    {
        public ChartControl() { }
        public DevExpress.XtraCharts.ChartHitInfo CalcHitInfo(int a0, int a1) => new DevExpress.XtraCharts.ChartHitInfo();
        public bool AutoLayout { get; set; }
        public DevExpress.XtraCharts.XYDiagram Diagram { get; set; } = new DevExpress.XtraCharts.XYDiagram();
        public DevExpress.XtraCharts.ChartControlLegend Legend { get; } = new DevExpress.XtraCharts.ChartControlLegend();
        public string PaletteName { get; set; }
        public DevExpress.XtraCharts.ChartControlPaletteRepository PaletteRepository { get; } = new DevExpress.XtraCharts.ChartControlPaletteRepository();
        public bool RuntimeHitTesting { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraCharts.Series> Series { get; } = new System.Collections.Generic.List<DevExpress.XtraCharts.Series>();
        public DevExpress.XtraCharts.Series[] SeriesSerializable { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraCharts.ChartTitle> Titles { get; } = new System.Collections.Generic.List<DevExpress.XtraCharts.ChartTitle>();
        public void BeginInit() { }
        public void EndInit() { }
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
        public void RegisterPalette(DevExpress.XtraCharts.Palette a0) { }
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
        public Palette(string a0) { }
        public void Add(System.Drawing.Color a0) { }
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
        public Series(string a0, DevExpress.XtraCharts.ViewType a1) { Name = a0; if (a1 == DevExpress.XtraCharts.ViewType.Pie) { Label = new DevExpress.XtraCharts.PieSeriesLabel(); View = new DevExpress.XtraCharts.PieSeriesView(); } }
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
        public SeriesPoint(string a0, double[] a1) { }
        public SeriesPoint(string a0, object[] a1) { }
        public string Argument { get; set; }
        public string Tag { get; set; }
    }

    public partial class SeriesPointFilter
    {
        public SeriesPointFilter() { }
        public SeriesPointFilter(DevExpress.XtraCharts.SeriesPointKey a0, DevExpress.XtraCharts.DataFilterCondition a1, double a2) { }
        public SeriesPointFilter(DevExpress.XtraCharts.SeriesPointKey a0, DevExpress.XtraCharts.DataFilterCondition a1, string a2) { }
    }

    public partial class XYDiagram : System.ComponentModel.ISupportInitialize
    {
        public XYDiagram() { }
        public DevExpress.XtraCharts.XYDiagramAxisX AxisX { get; } = new DevExpress.XtraCharts.XYDiagramAxisX();
        public DevExpress.XtraCharts.XYDiagramAxisY AxisY { get; } = new DevExpress.XtraCharts.XYDiagramAxisY();
        public DevExpress.XtraCharts.XYDiagramPaneLayout PaneLayout { get; } = new DevExpress.XtraCharts.XYDiagramPaneLayout();
        public bool Rotated { get; set; }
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

