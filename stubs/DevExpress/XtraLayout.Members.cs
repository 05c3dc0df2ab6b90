// Stand-in for the rest of DevExpress.XtraLayout that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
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

