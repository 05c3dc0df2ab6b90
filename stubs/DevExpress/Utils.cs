// Stand-in for DevExpress.Utils (appearance, formats, images, tool tips and menus of the DevExpress
// WinForms suite), written from the calls in this project's files. Menus show as WinForms context menus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
        internal bool UseImage { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours, font and text layout of a control part; a change is passed on to the owner.</summary>
    public partial class AppearanceObject
    {
        Font font; Color foreColor, backColor;
        internal event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor2 { get; set; }
        /// <summary>
        /// BorderColor is only kept here, and Options.UseBorderColor is left as it was, unlike
        /// DevExpress, where setting BorderColor turns UseBorderColor on.
        /// </summary>
        public Color BorderColor { get; set; }
        public ContentAlignment ContentAlignment
        {
            get
            {
                int h = TextOptions.HAlignment == HorzAlignment.Center ? 1 : TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
                int v = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
                return (ContentAlignment)(1 << (v * 4 + h));
            }
        }
        internal void Assign(AppearanceObject other)
        {
            if (other == null) return;
            if (other.font != null) font = other.font;
            foreColor = other.foreColor; backColor = other.backColor; BackColor2 = other.BackColor2;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Puts the colours and font that were set on a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty && backColor.A == 255) c.BackColor = backColor;
        }
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (Options.UseFont && font != null) s.Font = font;
            if (!foreColor.IsEmpty) s.ForeColor = foreColor;
            if (!backColor.IsEmpty) s.BackColor = backColor;
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject { }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        internal string Format(object value)
        {
            if (value == null) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    /// <summary>Images by index and key name.</summary>
    public partial class ImageCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        /// <summary>
        /// Setting the stream here only keeps the object and adds no images, unlike DevExpress,
        /// where the images serialized in the stream fill Images; a collection that a form loads
        /// from its resources stays empty in this stub.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public void InsertGalleryImage(string key, string galleryPath, Image image, int index)
        {
            Images.Insert(index, key, image);
        }
        public Color TransparentColor { get; set; }
        internal Size ImageSize { get; set; } = new Size(16, 16);
    }

    /// <summary>Images with key names; a name may be given to a position before its image is there.</summary>
    public partial class ImageCollectionImages : IEnumerable<Image>
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();
        void Grow(int count) { while (images.Count < count) { images.Add(null); keys.Add(null); } }
        internal int Count => images.Count;
        public List<string> Keys => keys.ConvertAll(k => k ?? "");
        public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;
        public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : images[i]; } }
        public void SetKeyName(int index, string name) { Grow(index + 1); keys[index] = name; }
        internal int Add(Image image) { images.Add(image); keys.Add(null); return images.Count - 1; }
        internal int Add(Image image, string key) { int i = Add(image); keys[i] = key; return i; }
        internal void Insert(int index, string key, Image image) { index = Math.Max(0, Math.Min(index, images.Count)); images.Insert(index, image); keys.Insert(index, key); }
        internal bool ContainsKey(string key) => keys.Contains(key);
        internal int IndexOf(string key) => keys.IndexOf(key);
        internal void Clear() { images.Clear(); keys.Clear(); }
        public IEnumerator<Image> GetEnumerator() => images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => images.GetEnumerator();
    }

    /// <summary>The serialized images of an ImageCollection in a form's resources.</summary>
    [Serializable]
    public partial class ImageCollectionStreamer { }

    public partial class ToolTipItem
    {
        public string Text { get; set; }
    }
    public partial class ToolTipTitleItem : ToolTipItem { }
    public partial class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        internal bool Handled { get; set; }
    }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu command; shown as a ToolStripMenuItem.</summary>
    public partial class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        internal DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        internal bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var mi = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = Tag };
            if (Appearance.Options.UseFont && Appearance.Font != null) mi.Font = Appearance.Font;
            mi.Click += (s, e) => PerformClick();
            return mi;
        }
        internal static void Fill(ToolStripItemCollection target, IEnumerable<DXMenuItem> items)
        {
            foreach (var i in items)
            {
                if (!i.Visible) continue;
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(i.CreateToolStripItem());
            }
        }
    }

    public partial class DXMenuItemCollection : List<DXMenuItem> { }

    public partial class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        internal override ToolStripItem CreateToolStripItem()
        {
            var mi = (ToolStripMenuItem)base.CreateToolStripItem();
            Fill(mi.DropDownItems, Items);
            return mi;
        }
    }

    /// <summary>A pop-up menu, shown as a ContextMenuStrip.</summary>
    public partial class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() { }
        internal void ShowPopup(Control control, Point pos)
        {
            var cms = new ContextMenuStrip();
            Fill(cms.Items, Items);
            if (cms.Items.Count > 0) cms.Show(control, pos);
        }
    }
}
