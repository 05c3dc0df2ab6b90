// Stand-in for DevExpress.XtraLayout and DevExpress.XtraDataLayout (the layout control of the DevExpress
// WinForms suite), written from the calls in this project's files. Each layout item places its control at the
// item's Location and Size (inside its groups), with the item's caption in a label on its left. An item's
// Enabled (with its groups') switches its control only when it changes, so what the code set on the control stays.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public partial class OptionsCustomizationForm { }

    public partial class OptionsToolTip
    {
        public string ToolTip { get; set; }
    }

    public partial class BaseLayoutItem : Component, ISupportInitialize
    {
        string text; bool textVisible = true; LayoutVisibility visibility = LayoutVisibility.Always; bool enabled = true;
        internal LayoutControlGroup parent;
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value; Changed(); } }
        public bool TextVisible { get { return textVisible; } set { textVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are stored but never read in this stub, so an
        /// item keeps its set Size, unlike DevExpress, which holds an item within these limits.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public string CustomizationFormText { get; set; }
        public object Tag { get; set; }
        public bool AllowHotTrack { get; set; }
        /// <summary>
        /// Padding and Spacing are ignored in this stub: Place always insets an item's control by a
        /// fixed 2 pixels per side, where DevExpress uses these values.
        /// </summary>
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        internal LayoutControlGroup Parent => parent;
        internal bool IsHidden => visibility == LayoutVisibility.Never;
        internal LayoutControl Owner => parent?.Owner;
        internal void Changed() { Owner?.PerformLayout(); }
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual void Place(Point origin, bool visible, bool enabled) { }
    }

    /// <summary>An item that shows one control with its caption.</summary>
    public partial class LayoutControlItem : BaseLayoutItem
    {
        Control control; Label caption; bool placedEnabled = true;
        public LayoutControlItem() { }
        internal LayoutControlItem(LayoutControl layout, Control control) { Control = control; layout?.Root.Items.Add(this); }
        public Control Control { get { return control; } set { control = value; Changed(); } }
        public ContentAlignment ControlAlignment { get; set; }
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        internal override void Place(Point origin, bool visible, bool enabled)
        {
            var owner = Owner;
            if (control == null || owner == null) return;
            bool show = visible && Visibility != LayoutVisibility.Never;
            var r = new Rectangle(origin.X + Location.X + 2, origin.Y + Location.Y + 2, Math.Max(0, Size.Width - 4), Math.Max(0, Size.Height - 4));
            bool hasText = TextVisible && !string.IsNullOrEmpty(Text);
            if (hasText)
            {
                if (caption == null) { caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }; owner.Controls.Add(caption); }
                int w = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, owner.Font).Width;
                caption.Text = Text;
                AppearanceItemCaption.ApplyTo(caption);
                caption.Bounds = new Rectangle(r.X, r.Y, w, Math.Min(r.Height, 22));
                caption.Visible = show;
                r = new Rectangle(r.X + w + 5, r.Y, Math.Max(0, r.Width - w - 5), r.Height);
            }
            else if (caption != null) caption.Visible = false;
            if (control.Parent != owner) owner.Controls.Add(control);
            control.Bounds = r;
            control.Visible = show;
            if (placedEnabled != (enabled && Enabled)) control.Enabled = placedEnabled = enabled && Enabled;
        }
    }

    public partial class EmptySpaceItem : BaseLayoutItem { }
    public partial class SimpleSeparator : BaseLayoutItem { }
    public partial class SplitterItem : BaseLayoutItem { }

    /// <summary>A caption with no control.</summary>
    public partial class SimpleLabelItem : BaseLayoutItem
    {
        Label label;
        internal override void Place(Point origin, bool visible, bool enabled)
        {
            var owner = Owner;
            if (owner == null) return;
            if (label == null) { label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }; owner.Controls.Add(label); }
            label.Text = Text;
            AppearanceItemCaption.ApplyTo(label);
            label.Bounds = new Rectangle(origin.X + Location.X + 2, origin.Y + Location.Y + 2, Size.Width - 4, Size.Height - 4);
            label.Visible = visible && Visibility != LayoutVisibility.Never;
        }
    }

    public partial class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup owner;
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.parent = owner; base.InsertItem(index, item); owner.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Changed(); }
    }

    public partial class ColumnDefinition
    {
        public SizeType SizeType { get; set; }
        public double Width { get; set; }
    }
    public partial class RowDefinition
    {
        public SizeType SizeType { get; set; }
        public double Height { get; set; }
    }
    public partial class OptionsTableLayoutGroup
    {
        public DefinitionList<ColumnDefinition> ColumnDefinitions { get; } = new DefinitionList<ColumnDefinition>();
        public DefinitionList<RowDefinition> RowDefinitions { get; } = new DefinitionList<RowDefinition>();
        public partial class DefinitionList<T> : Collection<T>
        {
            public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        }
    }
    public partial class OptionsTableLayoutItem
    {
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        internal int ColumnSpan { get; set; } = 1;
        internal int RowSpan { get; set; } = 1;
    }

    /// <summary>A group of items; with GroupBordersVisible its caption is drawn in a frame.</summary>
    public partial class LayoutControlGroup : BaseLayoutItem
    {
        internal LayoutControl owner;
        GroupBox frame;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// LayoutMode and OptionsTableLayoutGroup are never read in this stub, so items are always
        /// placed by their Location, unlike DevExpress, whose Table mode arranges items by the row
        /// and column definitions.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        internal bool Expanded { get; set; } = true;
        internal new LayoutControl Owner => owner ?? parent?.Owner;
        internal LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        internal LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        internal LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        internal override void Place(Point origin, bool visible, bool enabled)
        {
            var o = Owner;
            bool show = visible && Visibility != LayoutVisibility.Never && Expanded;
            var at = parent == null ? origin : new Point(origin.X + Location.X, origin.Y + Location.Y);
            if (parent != null && GroupBordersVisible && o != null)
            {
                if (frame == null) { frame = new GroupBox(); o.Controls.Add(frame); frame.SendToBack(); }
                frame.Text = TextVisible ? Text : "";
                frame.Bounds = new Rectangle(at, Size);
                frame.Visible = show;
                at = new Point(at.X + 5, at.Y + (TextVisible ? 18 : 5));
            }
            foreach (var i in Items) i.Place(at, show, enabled && Enabled);
        }
    }

    /// <summary>Places its items' controls where the items say.</summary>
    public partial class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControl() { AutoScroll = true; Root = new LayoutControlGroup(); }
        public LayoutControlGroup Root { get { return root; } set { root = value; if (value != null) value.owner = this; PerformLayout(); } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        /// <summary>
        /// AllowCustomization and MenuManager are only stored in this stub, which offers no runtime
        /// layout customization as DevExpress does.
        /// </summary>
        internal bool AllowCustomization { get; set; }
        public static bool AllowCustomizationDefaultValue { get; set; } = true;
        internal object MenuManager { get; set; }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (placing || root == null) return;
            placing = true;
            try { root.Place(Point.Empty, true, Enabled); } finally { placing = false; }
        }
        bool placing;
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
        /// <summary>
        /// BestFit does nothing in this stub, unlike DevExpress, where it resizes the items to fit
        /// their contents.
        /// </summary>
        internal void BestFit() { }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    public partial class LayoutConverter : Component
    {
        public LayoutConverter(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.XtraDataLayout
{
    public partial class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
        /// <summary>
        /// DataSource is only stored in this stub, which builds no items from it as DevExpress's
        /// DataLayoutControl can.
        /// </summary>
        internal object DataSource { get; set; }
    }
}
