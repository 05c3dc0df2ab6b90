// Stand-in for DevExpress.XtraBars, .Ribbon, .Docking2010 and .Navigation (bar items, the ribbon, pop-up
// menus, MDI tabs and tab panes of the DevExpress WinForms suite), written from the calls in this project's
// files. The ribbon is drawn as WinForms tabs holding a row of buttons per group; a button raises its item's
// ItemClick. Above the tabs a row holds, at the left, the application button, which drops down its
// ApplicationButtonDropDownControl menu, and the quick access toolbar's items, and at the right the page
// header's items, each a button that follows its item's Caption, Visibility and Enabled and raises its
// ItemClick. A colour edit item in a pop-up menu is its colour editor. A tab pane shows the pages whose
// PageVisible holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public partial class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        /// <summary>
        /// Nothing here draws an SVG image, so an item that has only SvgImage shows no image;
        /// DevExpress draws it.
        /// </summary>
        public object SvgImage { get; set; }
        internal int ImageIndex { get; set; } = -1;
        internal int LargeImageIndex { get; set; } = -1;
    }

    /// <summary>A command of a bar, ribbon or menu; PerformClick raises ItemClick.</summary>
    public partial class BarItem : Component
    {
        string caption; bool enabled = true; BarItemVisibility visibility = BarItemVisibility.Always;
        internal event Action Changed;
        public BarItem() { }
        internal BarItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public string Caption { get { return caption; } set { caption = value; Changed?.Invoke(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Changed?.Invoke(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        internal string Hint { get; set; }
        internal BarManager Manager { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        /// <summary>
        /// Nothing here reads these appearance settings, so they change no drawing; DevExpress
        /// paints the item with them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        internal SuperToolTip SuperTip { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void PerformClick() => PerformClick(null);
        internal virtual void PerformClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        internal bool IsVisible => visibility != BarItemVisibility.Never;
    }

    public partial class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
        /// <summary>
        /// The index is stored, but nothing here draws from the manager's Images, so such an item
        /// shows no image; in DevExpress the index picks its image from those Images.
        /// </summary>
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : base(manager, caption) { ImageOptions.ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// Clicking never changes Down here, whatever the ButtonStyle; in DevExpress a click on a
        /// Check item flips it.
        /// </summary>
        internal bool Down { get; set; }
        public object DropDownControl { get; set; }
    }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public partial class BarStaticItem : BarItem { }
    public partial class BarHeaderItem : BarItem { }
    public partial class BarEditItem : BarItem
    {
        public BarEditItem() { }
        public BarEditItem(BarManager manager, DevExpress.XtraEditors.Repository.RepositoryItem edit) { Manager = manager; Edit = edit; }
        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public object EditValue { get; set; }
        internal int EditWidth { get; set; }
    }

    /// <summary>An item that holds other items (a drop-down in bars and menus).</summary>
    public partial class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem() { }
        internal BarLinkContainerItem(BarManager manager, string caption) : base(manager, caption) { }
        internal BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        internal void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
    }
    public partial class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { }
    }
    public partial class BarButtonGroup : BarLinkContainerItem { }
    public partial class RibbonGalleryBarItem : BarItem { }
    public partial class SkinRibbonGalleryBarItem : RibbonGalleryBarItem { }

    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        internal string Caption { get { return Item.Caption; } set { Item.Caption = value; } }
        internal bool Visible { get; set; } = true;
    }

    public partial class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event Action Changed;
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        internal void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        /// <summary>The links as WinForms menu items; a colour edit item as its editor, showing EditValue, whose
        /// choice raises the item's ColorChanged with that editor.</summary>
        internal void Fill(ToolStripItemCollection target)
        {
            foreach (var l in this)
            {
                if (!l.Visible || !l.Item.IsVisible) continue;
                if (l.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                if (l.Item is BarEditItem edit && edit.Edit is DevExpress.XtraEditors.Repository.RepositoryItemColorEdit colors)
                {
                    var editor = new DevExpress.XtraEditors.ColorEdit { EditValue = edit.EditValue };
                    ((DevExpress.XtraEditors.Repository.RepositoryItemColorEdit)editor.Properties).ColorChanged += (s, e) => { edit.EditValue = editor.EditValue; colors.RaiseColorChanged(s); };
                    target.Add(new ToolStripControlHost(editor));
                    continue;
                }
                var mi = new ToolStripMenuItem(l.Item.Caption, l.Item.ImageOptions.Image) { Enabled = l.Item.Enabled };
                var link = l;
                if (l.Item is BarLinkContainerItem c) c.ItemLinks.Fill(mi.DropDownItems);
                else mi.Click += (s, e) => link.Item.PerformClick(link);
                target.Add(mi);
            }
        }
    }

    public partial class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public partial class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        internal BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A context menu of bar items, shown as a ContextMenuStrip; CloseUp follows its closing.</summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        internal void ClearLinks() => ItemLinks.Clear();
        internal event CancelEventHandler BeforePopup;
        /// <summary>Raised when the shown menu closes.</summary>
        public event EventHandler CloseUp;
        ContextMenuStrip strip;
        /// <summary>The menu's one ContextMenuStrip (shown, and set as controls' menu), filled as it opens.</summary>
        internal ContextMenuStrip ToContextMenu()
        {
            if (strip != null) return strip;
            var cms = strip = new ContextMenuStrip();
            cms.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            cms.Opening += (s, e) => { var c = new CancelEventArgs(); BeforePopup?.Invoke(this, c); e.Cancel = c.Cancel; cms.Items.Clear(); ItemLinks.Fill(cms.Items); if (cms.Items.Count == 0) e.Cancel = true; };
            cms.Items.Add(new ToolStripSeparator());
            return cms;
        }
        public void ShowPopup(Point screenPoint) => ToContextMenu().Show(screenPoint);
    }

    /// <summary>Holds bar items and gives controls their pop-up menus.</summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Setting Form draws nothing on it: no bar or dock control is made here, where DevExpress
        /// docks the manager's bars on that form.
        /// </summary>
        public Control Form { get; set; }
        internal BarItems Items { get; } = new BarItems();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public object Images { get; set; }
        internal object LargeImages { get; set; }
        internal int MaxItemId { get; set; }
        internal event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        /// <summary>
        /// The control's own ContextMenuStrip is replaced by the menu's single cached strip, or
        /// cleared for a null menu, so two controls given one menu share one strip; DevExpress
        /// shows the menu through its manager without setting that property.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu) { if (control != null) control.ContextMenuStrip = menu?.ToContextMenu(); }
        /// <summary>
        /// Both do nothing here; in DevExpress they hold back the redrawing of bars until
        /// EndUpdate.
        /// </summary>
        internal void BeginUpdate() { }
        internal void EndUpdate() { }
    }

    public partial class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public partial class RibbonPageGroup : Component
    {
        string text;
        internal RibbonControl owner;
        public RibbonPageGroup() { ItemLinks.Changed += () => owner?.Rebuild(); }
        internal RibbonPageGroup(string text) : this() { Text = text; }
        public string Text { get { return text; } set { text = value; owner?.Rebuild(); } }
        public string Name { get; set; }
        internal bool Visible { get; set; } = true;
        public bool AllowTextClipping { get; set; }
        internal bool ShowCaptionButton { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        internal event Action Changed;
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
    }

    public partial class RibbonPage : Component
    {
        string text; bool visible = true;
        internal RibbonControl owner;
        public RibbonPage() { Groups.Changed += () => owner?.Rebuild(); }
        internal RibbonPage(string text) : this() { Text = text; }
        public string Text { get { return text; } set { text = value; owner?.Rebuild(); } }
        public string Name { get; set; }
        internal object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; owner?.Rebuild(); } }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        internal RibbonPageCategory Category { get; set; }
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        internal event Action Changed;
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
    }

    public partial class RibbonPageCategory : Component
    {
        string text; bool visible = true;
        internal RibbonControl owner;
        public RibbonPageCategory() { Pages.Changed += () => { foreach (var p in Pages) p.Category = this; owner?.Rebuild(); }; }
        public string Text { get { return text; } set { text = value; owner?.Rebuild(); } }
        public string Name { get; set; }
        /// <summary>Showing or hiding the category shows or hides its (contextual) pages, which the code then selects.</summary>
        public bool Visible { get { return visible; } set { visible = value; foreach (var p in Pages) p.Visible = value; owner?.Rebuild(); } }
        /// <summary>
        /// Not drawn here; DevExpress colours the category's page headers with it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
    }

    public partial class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        internal event Action Changed;
        public void AddRange(RibbonPageCategory[] categories) { foreach (var c in categories) Add(c); }
        protected override void InsertItem(int index, RibbonPageCategory item) { base.InsertItem(index, item); Changed?.Invoke(); }
    }

    /// <summary>The ribbon: one tab per visible page, one box of buttons per group, below a row of the header's buttons.</summary>
    public partial class RibbonControl : UserControl, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 28, Visible = false };
        readonly FlowLayoutPanel quickToolbar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        readonly FlowLayoutPanel pageHeader = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
        Action unhookHeader;
        bool headerShown;
        object applicationButtonDropDownControl;
        bool initializing; bool building;
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 130;
            header.Controls.Add(quickToolbar);
            header.Controls.Add(pageHeader);
            Controls.Add(tabs);
            Controls.Add(header);
            PageHeaderItemLinks.Changed += RebuildHeader;
            QuickToolbarItemLinks.Changed += RebuildHeader;
            Pages.Changed += () => { foreach (var p in Pages) p.owner = this; Rebuild(); };
            PageCategories.Changed += () => { foreach (var c in PageCategories) c.owner = this; Rebuild(); };
            tabs.SelectedIndexChanged += (s, e) => { if (!building) SelectedPageChanged?.Invoke(this, EventArgs.Empty); };
        }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonPageCategoryCollection PageCategories { get; } = new RibbonPageCategoryCollection();
        public BarItems Items { get; } = new BarItems();
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLinkCollection QuickToolbarItemLinks { get; } = new BarItemLinkCollection();
        public Collection<RibbonMiniToolbar> MiniToolbars { get; } = new Collection<RibbonMiniToolbar>();
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Only a PopupMenu gets an application button here, captioned File; any other value, such
        /// as DevExpress's application menu or backstage view, leaves no button.
        /// </summary>
        public object ApplicationButtonDropDownControl { get { return applicationButtonDropDownControl; } set { applicationButtonDropDownControl = value; RebuildHeader(); } }
        /// <summary>
        /// Nothing here reads this; in DevExpress it shows or hides the customize button of the
        /// quick access toolbar.
        /// </summary>
        public bool ShowToolbarCustomizeItem { get; set; }
        internal event EventHandler SelectedPageChanged;
        IEnumerable<RibbonPage> AllPages() => Pages.Concat(PageCategories.Where(c => c.Visible).SelectMany(c => c.Pages));
        public RibbonPage SelectedPage
        {
            // Mono keeps SelectedIndex when the tab pages go (the form disposed at Application.Exit).
            get { return tabs.SelectedIndex < tabs.TabPages.Count ? tabs.SelectedTab?.Tag as RibbonPage : null; }
            set { var t = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == value); if (t != null) tabs.SelectedTab = t; }
        }
        internal void Rebuild()
        {
            if (initializing) return;
            foreach (var p in AllPages()) { p.owner = this; foreach (var g in p.Groups) g.owner = this; }
            building = true;
            var selected = SelectedPage;
            tabs.SuspendLayout();
            tabs.TabPages.Clear();
            foreach (var p in AllPages().Where(p => p.Visible))
            {
                var tab = new TabPage(p.Text) { Tag = p };
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var g in p.Groups.Where(g => g.Visible))
                {
                    var box = new GroupBox { Text = g.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(3) };
                    var row = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (var l in g.ItemLinks.Where(l => l.Visible && l.Item.IsVisible)) row.Controls.Add(ButtonFor(l));
                    box.Controls.Add(row);
                    flow.Controls.Add(box);
                }
                tab.Controls.Add(flow);
                tabs.TabPages.Add(tab);
            }
            tabs.ResumeLayout();
            building = false;
            if (selected != null) SelectedPage = selected;
        }
        static Control ButtonFor(BarItemLink link)
        {
            var item = link.Item;
            if (item is BarStaticItem || item is BarHeaderItem) return new Label { Text = item.Caption, AutoSize = true, Margin = new Padding(3, 8, 3, 3) };
            // Any other item, an edit item too, becomes a flat button with caption and image and
            // no editor; in DevExpress a BarEditItem shows its editor in the ribbon.
            var b = new Button { Text = item.Caption, Image = item.ImageOptions.LargeImage ?? item.ImageOptions.Image, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true, MinimumSize = new Size(60, 60), Enabled = item.Enabled, FlatStyle = FlatStyle.Flat };
            b.FlatAppearance.BorderSize = 0;
            item.Changed += () => { b.Text = item.Caption; b.Enabled = item.Enabled; b.Visible = item.IsVisible; };
            if (item is BarLinkContainerItem c) b.Click += (s, e) => { var cms = new ContextMenuStrip(); c.ItemLinks.Fill(cms.Items); cms.Show(b, new Point(0, b.Height)); };
            else b.Click += (s, e) => item.PerformClick(link);
            return b;
        }
        /// <summary>The application button and the quick access toolbar at the left of the header row, the page header's items at its right.</summary>
        void RebuildHeader()
        {
            if (initializing) return;
            unhookHeader?.Invoke();
            unhookHeader = null;
            quickToolbar.Controls.Clear();
            pageHeader.Controls.Clear();
            if (ApplicationButtonDropDownControl is PopupMenu menu)
            {
                var b = new Button { Image = Small(ApplicationButtonImageOptions.Image), Text = "File", TextImageRelation = TextImageRelation.ImageBeforeText, AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
                b.Click += (s, e) => menu.ToContextMenu().Show(b, new Point(0, b.Height));
                quickToolbar.Controls.Add(b);
            }
            foreach (var l in QuickToolbarItemLinks) quickToolbar.Controls.Add(HeaderButton(l));
            foreach (var l in PageHeaderItemLinks) pageHeader.Controls.Add(HeaderButton(l));
            bool shown = quickToolbar.Controls.Count + pageHeader.Controls.Count > 0;
            // The row is added to the ribbon's height, so the pages keep theirs.
            if (shown != headerShown) Height += shown ? header.Height : -header.Height;
            header.Visible = headerShown = shown;
        }
        Control HeaderButton(BarItemLink link)
        {
            var item = link.Item;
            var b = new Button { Text = item.Caption, Image = Small(item.ImageOptions.Image), TextImageRelation = TextImageRelation.ImageBeforeText, AutoSize = true, Enabled = item.Enabled, Visible = link.Visible && item.IsVisible, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            b.FlatAppearance.BorderSize = 0;
            Action apply = () => { b.Text = item.Caption; b.Enabled = item.Enabled; b.Visible = link.Visible && item.IsVisible; };
            // MainForm's timer changes its alerts from a pool thread: the button (whose window a hidden
            // button may not have yet) follows on the ribbon's thread.
            Action changed = () => { if (InvokeRequired) BeginInvoke(apply); else apply(); };
            item.Changed += changed;
            unhookHeader += () => item.Changed -= changed;
            b.Click += (s, e) => item.PerformClick(link);
            return b;
        }
        /// <summary>An image at most 20 pixels high, for the header row.</summary>
        static Image Small(Image image) => image == null || image.Height <= 20 ? image : new Bitmap(image, Math.Max(1, image.Width * 20 / image.Height), 20);
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); RebuildHeader(); }
        protected override void OnCreateControl() { base.OnCreateControl(); Rebuild(); }
    }

    public partial class RibbonMiniToolbar : Component
    {
        public RibbonMiniToolbar() { }
        public RibbonMiniToolbar(IContainer container) { container?.Add(this); }
    }

    /// <summary>The status bar: its items' captions in a row at the bottom.</summary>
    public partial class RibbonStatusBar : Control
    {
        readonly FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom; Height = 24;
            Controls.Add(row);
            ItemLinks.Changed += Rebuild;
        }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        void Rebuild()
        {
            row.Controls.Clear();
            foreach (var l in ItemLinks)
            {
                var item = l.Item; var link = l;
                var lab = new LinkLabel { Text = item.Caption, AutoSize = true, Visible = item.IsVisible, LinkBehavior = LinkBehavior.HoverUnderline, LinkColor = SystemColors.ControlText };
                item.Changed += () => { lab.Text = item.Caption; lab.Visible = item.IsVisible; };
                lab.Click += (s, e) => item.PerformClick(link);
                row.Controls.Add(lab);
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public partial class BaseButtonEventArgs : EventArgs
    {
        internal BaseButtonEventArgs(object button) { Button = button; }
        internal object Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);

    /// <summary>Shows the MDI child forms of MdiParent.</summary>
    public partial class DocumentManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        Form mdiParent;
        public Form MdiParent { get { return mdiParent; } set { mdiParent = value; if (value != null) value.IsMdiContainer = true; } }
        public object MenuManager { get; set; }
        DevExpress.XtraBars.Docking2010.Views.BaseView view;
        public DevExpress.XtraBars.Docking2010.Views.BaseView View { get { return view; } set { view = value; if (value != null) value.Manager = this; } }
        public ViewCollectionOf ViewCollection { get; } = new ViewCollectionOf();
        public partial class ViewCollectionOf : Collection<DevExpress.XtraBars.Docking2010.Views.BaseView>
        {
            public void AddRange(DevExpress.XtraBars.Docking2010.Views.BaseView[] views) { foreach (var v in views) Add(v); }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BaseView() { Controller = new BaseViewController(this); }
        internal BaseView(IContainer container) : this() { container?.Add(this); }
        internal DocumentManager Manager;
        public BaseViewController Controller { get; }
    }

    /// <summary>Acts on the documents (the MDI child forms) of the view's manager.</summary>
    public partial class BaseViewController
    {
        readonly BaseView view;
        internal BaseViewController(BaseView view) { this.view = view; }
        public void CloseAll()
        {
            var parent = view.Manager?.MdiParent;
            if (parent == null) return;
            foreach (var f in parent.MdiChildren) f.Close();
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public partial class TabbedView : DevExpress.XtraBars.Docking2010.Views.BaseView
    {
        /// <summary>
        /// No tabs are drawn here: the documents stay ordinary MDI child windows, where a
        /// DevExpress tabbed view shows each one as a tab.
        /// </summary>
        public TabbedView() { }
        public TabbedView(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public partial class TabPane : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public NavigationPageCollection Pages { get; }
        public TabPane() { Pages = new NavigationPageCollection(this); }
        public TabNavigationPage SelectedPage { get { return SelectedTab as TabNavigationPage; } set { SelectedTab = value; } }
        public Size RegularSize { get; set; }
    }

    public partial class NavigationPageBase : TabPage { }

    /// <summary>All pages of a tab pane; the pane shows those whose PageVisible holds, in this order.</summary>
    public partial class NavigationPageCollection
    {
        readonly TabPane owner;
        readonly List<NavigationPageBase> pages = new List<NavigationPageBase>();
        internal NavigationPageCollection(TabPane owner) { this.owner = owner; }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
        internal void Add(NavigationPageBase page) { pages.Add(page); if (page is TabNavigationPage t) t.owner = this; ShowPages(); }
        internal int Count => pages.Count;
        internal NavigationPageBase this[int index] => pages[index];
        internal void ShowPages()
        {
            var sel = owner.SelectedTab;
            owner.TabPages.Clear();
            foreach (var p in pages) if (!(p is TabNavigationPage t) || t.PageVisible) owner.TabPages.Add(p);
            if (sel != null && owner.TabPages.Contains(sel)) owner.SelectedTab = sel;
        }
    }

    public partial class TabNavigationPage : NavigationPageBase
    {
        bool pageVisible = true;
        internal NavigationPageCollection owner;
        public string Caption { get { return Text; } set { Text = value; } }
        /// <summary>A hidden page is taken out of its pane and put back at its place.</summary>
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; owner?.ShowPages(); } }
    }
}
