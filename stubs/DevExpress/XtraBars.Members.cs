// Stand-in for the rest of DevExpress.XtraBars (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraBars
{
    public partial class BarEditItem
    {
        public int ImageIndex { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public partial class TabbedView
    {
        public DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedViewDocumentProperties DocumentProperties { get; } = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedViewDocumentProperties();
    }

    public partial class TabbedViewDocumentProperties
    {
        public bool AllowFloat { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public partial class TabNavigationPage
    {
        public string PageText { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class RibbonControl
    {
        public DevExpress.XtraBars.Ribbon.RibbonControlApplicationButtonImageOptions ApplicationButtonImageOptions { get; } = new DevExpress.XtraBars.Ribbon.RibbonControlApplicationButtonImageOptions();
        public DevExpress.XtraBars.Ribbon.RibbonControlExpandCollapseItem ExpandCollapseItem { get; } = new DevExpress.XtraBars.Ribbon.RibbonControlExpandCollapseItem();
        public DevExpress.XtraBars.Ribbon.RibbonControlOptionsCustomizationForm OptionsCustomizationForm { get; } = new DevExpress.XtraBars.Ribbon.RibbonControlOptionsCustomizationForm();
        public DevExpress.XtraBars.BarItem SearchEditItem { get; } = new DevExpress.XtraBars.BarButtonItem();
        public DevExpress.XtraBars.Ribbon.RibbonControlToolbar Toolbar { get; } = new DevExpress.XtraBars.Ribbon.RibbonControlToolbar();
    }

    public partial class RibbonControlApplicationButtonImageOptions
    {
        public System.Drawing.Image Image { get; set; }
    }

    public partial class RibbonControlExpandCollapseItem : DevExpress.XtraBars.BarItem { }

    public partial class RibbonControlOptionsCustomizationForm
    {
        public System.Drawing.Icon FormIcon { get; set; }
    }

    public partial class RibbonControlToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }
}

