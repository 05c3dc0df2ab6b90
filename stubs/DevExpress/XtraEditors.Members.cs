// Stand-in for the rest of DevExpress.XtraEditors (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraEditors
{
    public partial class BarCodeControl
    {
        public DevExpress.XtraEditors.BarCodeControlLookAndFeel LookAndFeel { get; } = new DevExpress.XtraEditors.BarCodeControlLookAndFeel();
    }

    public partial class BarCodeControlLookAndFeel
    {
        /// <summary>
        /// These look-and-feel settings, here and in PanelControlLookAndFeel, are only stored.
        /// Nothing in this stub paints with them, unlike DevExpress, which draws the control in the
        /// chosen style or skin.
        /// </summary>
        public DevExpress.LookAndFeel.LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }

    public partial class DropDownButton
    {
        public DevExpress.XtraEditors.DropDownArrowStyle DropDownArrowStyle { get; set; }
        public DevExpress.XtraBars.BarManager MenuManager { get; set; } = new DevExpress.XtraBars.BarManager();
    }

    public partial class FormatConditionIconSet
    {
        public System.Collections.Generic.List<DevExpress.XtraEditors.FormatConditionIconSetIcon> Icons { get; } = new System.Collections.Generic.List<DevExpress.XtraEditors.FormatConditionIconSetIcon>();
        public DevExpress.XtraEditors.FormatConditionValueType ValueType { get; set; }
    }

    public partial class FormatConditionIconSetIcon
    {
        public string PredefinedName { get; set; }
        public int Value { get; set; }
        public DevExpress.XtraEditors.FormatConditionComparisonType ValueComparison { get; set; }
    }

    public partial class FormatConditionRuleIconSet
    {
        public DevExpress.XtraEditors.FormatConditionIconSet IconSet { get; set; } = new DevExpress.XtraEditors.FormatConditionIconSet();
    }

    public partial class PanelControl
    {
        public DevExpress.XtraEditors.PanelControlLookAndFeel LookAndFeel { get; } = new DevExpress.XtraEditors.PanelControlLookAndFeel();
    }

    public partial class PanelControlLookAndFeel
    {
        public System.Drawing.Color SkinMaskColor { get; set; }
        public System.Drawing.Color SkinMaskColor2 { get; set; }
        public DevExpress.LookAndFeel.LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCheckEdit
    {
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public DevExpress.XtraEditors.Repository.ExportMode ExportMode { get; set; }
        public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }
    }

    public partial class RepositoryItemGridLookUpEdit
    {
        public int PopupFormWidth { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridView PopupView { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
    }

    public partial class RepositoryItemHyperLinkEdit
    {
        public System.Diagnostics.ProcessWindowStyle BrowserWindowStyle { get; set; }
        public System.Drawing.Color LinkColor { get; set; }
        public bool SingleClick { get; set; }
        public bool StartLinkOnClickingEmptySpace { get; set; }
    }

    public partial class RepositoryItemLookUpEdit
    {
        public int PopupFormWidth { get; set; }
    }

    public partial class RepositoryItemRadioGroup
    {
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }
}

