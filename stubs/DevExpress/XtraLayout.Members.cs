// Stand-in for the rest of DevExpress.XtraLayout (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl
    {
        public DevExpress.XtraLayout.LayoutControlOptionsView OptionsView { get; } = new DevExpress.XtraLayout.LayoutControlOptionsView();
    }

    public partial class LayoutControlItem
    {
        public bool StartNewLine { get; set; }
    }

    public partial class LayoutControlOptionsView
    {
        public bool RightToLeftMirroringApplied { get; set; }
    }

    public partial class OptionsCustomizationForm
    {
        public System.Drawing.Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}

