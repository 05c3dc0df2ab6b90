// Stand-in for DevExpress.XtraNavBar and DevExpress.XtraTab (the navigation bar and tab control of the
// DevExpress WinForms suite), written from the calls in this project's files. The navigation bar stacks its
// groups, each a caption button over its control container; the tab control is a WinForms TabControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public partial class NavBarGroupControlContainer : Panel, ISupportInitialize
    {
        public NavBarGroupControlContainer() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class NavBarGroup : Component
    {
        string caption; bool expanded = true, visible = true; NavBarGroupControlContainer container;
        internal NavBarControl owner;
        public NavBarGroup() { }
        internal NavBarGroup(string caption) { Caption = caption; }
        public string Caption { get { return caption; } set { caption = value; owner?.PerformLayout(); } }
        public string Name { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; owner?.PerformLayout(); } }
        public bool Visible { get { return visible; } set { visible = value; owner?.PerformLayout(); } }
        public int GroupClientHeight { get; set; } = 100;
        /// <summary>
        /// GroupStyle is ignored in this stub: a group always shows its ControlContainer, whereas
        /// DevExpress shows link items instead for styles other than the control-container style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get { return container; } set { container = value; owner?.PerformLayout(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal object Tag { get; set; }
        internal Button header;
    }

    public partial class NavBarGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
        internal NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
        protected override void InsertItem(int index, NavBarGroup item) { item.owner = owner; base.InsertItem(index, item); owner.PerformLayout(); }
    }

    public partial class OptionsNavPane
    {
        /// <summary>
        /// ExpandedWidth is never read in this stub, which has no navigation pane view and always
        /// stacks the groups full width.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>Groups one under the other; a group's caption button shows or hides its container.</summary>
    public partial class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarControl() { Groups = new NavBarGroupCollection(this); AutoScroll = true; }
        public NavBarGroupCollection Groups { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        bool placing;
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (placing) return;
            placing = true;
            try
            {
                int y = AutoScrollPosition.Y, w = ClientSize.Width;
                foreach (var g in Groups)
                {
                    if (g.header == null)
                    {
                        var grp = g;
                        g.header = new Button { Text = g.Caption, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat };
                        g.header.Click += (s, e) => { grp.Expanded = !grp.Expanded; ActiveGroup = grp; };
                        Controls.Add(g.header);
                    }
                    g.header.Text = g.Caption;
                    g.header.Visible = g.Visible;
                    g.Appearance.ApplyTo(g.header);
                    var c = g.ControlContainer;
                    if (!g.Visible) { if (c != null) c.Visible = false; continue; }
                    g.header.Bounds = new Rectangle(0, y, w, 24);
                    y += 24;
                    if (c != null)
                    {
                        if (c.Parent != this) Controls.Add(c);
                        c.Visible = g.Expanded;
                        if (g.Expanded) { c.Bounds = new Rectangle(0, y, w, g.GroupClientHeight); y += g.GroupClientHeight; }
                    }
                }
            }
            finally { placing = false; }
        }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}

namespace DevExpress.XtraTab
{
    public partial class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        internal AppearanceObject Header { get; } = new AppearanceObject();
        internal AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    public partial class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl owner;
        public PageAppearance Appearance { get; } = new PageAppearance();
        /// <summary>
        /// ImageOptions and the page's Appearance are stored but never applied to the page or its
        /// header in this stub.
        /// </summary>
        public DevExpress.XtraEditors.ImageOptions ImageOptions { get; } = new DevExpress.XtraEditors.ImageOptions();
        internal bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        /// <summary>A hidden page is taken out of its tab control and put back at its place.</summary>
        public bool PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; owner?.ShowPages(); }
        }
        /// <summary>
        /// Tooltip is only stored in this stub, which shows no tooltip on the page header.
        /// </summary>
        internal string Tooltip { get; set; }
    }

    public partial class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        internal XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        protected override void InsertItem(int index, XtraTabPage item) { item.owner = owner; base.InsertItem(index, item); owner.ShowPages(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.ShowPages(); }
    }

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Selecting += (s, e) =>
            {
                var a = new TabPageChangingEventArgs(previous, e.TabPage as XtraTabPage);
                SelectedPageChanging?.Invoke(this, a);
                e.Cancel = a.Cancel;
            };
            base.Selected += (s, e) => Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage, e.TabPageIndex));
            SelectedIndexChanged += (s, e) =>
            {
                if (showing) return;
                var now = SelectedTab as XtraTabPage;
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, now));
                previous = now;
            };
        }
        public new XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; } }
        internal int SelectedTabPageIndex { get { return SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); } set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        /// <summary>
        /// ShowTabHeader is never read in this stub, so tab headers always show, unlike DevExpress,
        /// which hides them when this is False.
        /// </summary>
        internal DefaultBoolean ShowTabHeader { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageEventHandler Selected;
        bool showing;
        internal void ShowPages()
        {
            showing = true;
            var sel = SelectedTab;
            base.TabPages.Clear();
            foreach (var p in TabPages.Where(p => p.PageVisible)) base.TabPages.Add(p);
            if (sel != null && base.TabPages.Contains(sel)) SelectedTab = sel;
            showing = false;
            previous = SelectedTab as XtraTabPage;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        internal XtraTabPage PrevPage { get; }
        internal XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class TabPageChangingEventArgs : CancelEventArgs
    {
        internal TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        internal XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public partial class TabPageEventArgs : EventArgs
    {
        internal TabPageEventArgs(XtraTabPage page, int pageIndex) { Page = page; PageIndex = pageIndex; }
        internal XtraTabPage Page { get; }
        public int PageIndex { get; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
}
