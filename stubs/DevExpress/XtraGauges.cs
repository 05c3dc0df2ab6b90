// Stand-in for DevExpress.XtraGauges (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraGauges.Base
{
    public partial class IGauge { }
}

namespace DevExpress.XtraGauges.Core.Base
{
    public partial class PointF2D
    {
        public PointF2D() { }
        /// <summary>
        /// The coordinates are dropped in this stub; DevExpress's PointF2D keeps them as its X and
        /// Y.
        /// </summary>
        public PointF2D(float x, float y) { }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public partial class SolidBrushObject
    {
        public SolidBrushObject() { }
        /// <summary>
        /// The color text is ignored in this stub; DevExpress's SolidBrushObject builds its brush
        /// color from it.
        /// </summary>
        public SolidBrushObject(string color) { }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public partial class ArcScaleRange : DevExpress.XtraGauges.Core.Model.IRange
    {
        public ArcScaleRange() { }
        public DevExpress.XtraGauges.Core.Model.ArcScaleRangeAppearanceRange AppearanceRange { get; } = new DevExpress.XtraGauges.Core.Model.ArcScaleRangeAppearanceRange();
        public float EndThickness { get; set; }
        public float EndValue { get; set; }
        public string Name { get; set; }
        public float ShapeOffset { get; set; }
        public float StartThickness { get; set; }
        public float StartValue { get; set; }
    }

    public partial class ArcScaleRangeAppearanceRange
    {
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject ContentBrush { get; set; }
    }

    public partial class IRange { }
}

namespace DevExpress.XtraGauges.Win
{
    public partial class GaugeControl : System.Windows.Forms.Panel
    {
        /// <summary>
        /// In this stub the control is a plain Panel that paints nothing, so gauges added to Gauges
        /// are kept but never drawn; DevExpress's GaugeControl renders its gauges.
        /// </summary>
        public GaugeControl() { }
        public bool AutoLayout { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraGauges.Base.IGauge> Gauges { get; } = new System.Collections.Generic.List<DevExpress.XtraGauges.Base.IGauge>();
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    public partial class ArcScaleBackgroundLayerComponent : System.ComponentModel.ISupportInitialize
    {
        public ArcScaleBackgroundLayerComponent() { }
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent ArcScale { get; set; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
        public string Name { get; set; }
        public DevExpress.XtraGauges.Core.Base.PointF2D ScaleCenterPos { get; set; }
        public DevExpress.XtraGauges.Core.Model.BackgroundLayerShapeType ShapeType { get; set; }
        public System.Drawing.SizeF Size { get; set; }
        public int ZOrder { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ArcScaleComponent : System.ComponentModel.ISupportInitialize
    {
        public ArcScaleComponent() { }
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceMajorTickmark AppearanceMajorTickmark { get; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceMajorTickmark();
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceMinorTickmark AppearanceMinorTickmark { get; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceMinorTickmark();
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceTickmarkText AppearanceTickmarkText { get; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentAppearanceTickmarkText();
        public DevExpress.XtraGauges.Core.Base.PointF2D Center { get; set; }
        public float EndAngle { get; set; }
        public int MajorTickCount { get; set; }
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentMajorTickmark MajorTickmark { get; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentMajorTickmark();
        public float MaxValue { get; set; }
        public int MinorTickCount { get; set; }
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentMinorTickmark MinorTickmark { get; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponentMinorTickmark();
        public string Name { get; set; }
        public float RadiusX { get; set; }
        public float RadiusY { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraGauges.Core.Model.IRange> Ranges { get; } = new System.Collections.Generic.List<DevExpress.XtraGauges.Core.Model.IRange>();
        public float StartAngle { get; set; }
        /// <summary>
        /// Setting Value here moves nothing on screen; in DevExpress it is the scale's current
        /// value, which the needles bound to the scale point at.
        /// </summary>
        public float Value { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ArcScaleComponentAppearanceMajorTickmark
    {
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject BorderBrush { get; set; }
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject ContentBrush { get; set; }
    }

    public partial class ArcScaleComponentAppearanceMinorTickmark
    {
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject BorderBrush { get; set; }
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject ContentBrush { get; set; }
    }

    public partial class ArcScaleComponentAppearanceTickmarkText
    {
        public System.Drawing.Font Font { get; set; }
        public DevExpress.XtraGauges.Core.Drawing.SolidBrushObject TextBrush { get; set; }
    }

    public partial class ArcScaleComponentMajorTickmark
    {
        public bool AllowTickOverlap { get; set; }
        public string FormatString { get; set; }
        public float ShapeOffset { get; set; }
        public DevExpress.XtraGauges.Core.Model.TickmarkShapeType ShapeType { get; set; }
        public float TextOffset { get; set; }
        public DevExpress.XtraGauges.Core.Model.LabelOrientation TextOrientation { get; set; }
    }

    public partial class ArcScaleComponentMinorTickmark
    {
        public float ShapeOffset { get; set; }
        public DevExpress.XtraGauges.Core.Model.TickmarkShapeType ShapeType { get; set; }
        public bool ShowTick { get; set; }
    }

    public partial class ArcScaleNeedleComponent : System.ComponentModel.ISupportInitialize
    {
        public ArcScaleNeedleComponent() { }
        public DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent ArcScale { get; set; } = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
        public float EndOffset { get; set; }
        public string Name { get; set; }
        public DevExpress.XtraGauges.Core.Model.NeedleShapeType ShapeType { get; set; }
        public float StartOffset { get; set; }
        /// <summary>
        /// A needle's Value is only stored here; in DevExpress it turns the needle to that value on
        /// its scale.
        /// </summary>
        public float Value { get; set; }
        public int ZOrder { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class CircularGauge : DevExpress.XtraGauges.Base.IGauge, System.ComponentModel.ISupportInitialize
    {
        public CircularGauge() { }
        public DevExpress.Utils.DefaultBoolean AutoSize { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent> BackgroundLayers { get; } = new System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent>();
        public System.Drawing.Rectangle Bounds { get; set; }
        public string Name { get; set; }
        public System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent> Needles { get; } = new System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent>();
        public System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent> Scales { get; } = new System.Collections.Generic.List<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

