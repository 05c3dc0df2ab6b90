// Stand-in for the rest of DevExpress.XtraGrid (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public DevExpress.XtraGrid.ColumnFilterMode FilterMode { get; set; }
        public DevExpress.XtraGrid.Columns.GridColumnOptionsEditForm OptionsEditForm { get; } = new DevExpress.XtraGrid.Columns.GridColumnOptionsEditForm();
        public DevExpress.XtraGrid.Columns.GridColumnOptionsFilter OptionsFilter { get; } = new DevExpress.XtraGrid.Columns.GridColumnOptionsFilter();
        public object RealColumnEdit { get; set; }
    }

    public partial class GridColumnOptionsEditForm
    {
        public DevExpress.Utils.DefaultBoolean Visible { get; set; }
    }

    public partial class GridColumnOptionsFilter
    {
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }

    public partial class OptionsColumn
    {
        public bool ShowInCustomizationForm { get; set; }
        public bool ShowInExpressionEditor { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class CustomDrawEventArgs : System.EventArgs
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public System.Drawing.Rectangle Bounds { get; set; }
        public System.Drawing.Graphics Graphics { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Card
{
    public partial class CardView
    {
        public DevExpress.XtraGrid.Views.Card.CardViewAppearance Appearance { get; } = new DevExpress.XtraGrid.Views.Card.CardViewAppearance();
    }

    public partial class CardViewAppearance
    {
        public DevExpress.XtraGrid.Views.Card.CardViewAppearanceFieldCaption FieldCaption { get; } = new DevExpress.XtraGrid.Views.Card.CardViewAppearanceFieldCaption();
    }

    public partial class CardViewAppearanceFieldCaption
    {
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior
    {
        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridEditingMode EditingMode { get; set; }
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public partial class GridOptionsView
    {
        public DevExpress.Utils.DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public partial class GridView
    {
        /// <summary>
        /// This stub never raises CustomDrawEmptyForeground; DevExpress raises it while painting a
        /// view that has no rows to show.
        /// </summary>
        public event DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler CustomDrawEmptyForeground;
        /// <summary>
        /// Nothing is repainted here; DevExpress redraws the given cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) { }
        /// <summary>
        /// No error is shown here; DevExpress marks the column's cell in the focused row with an
        /// error icon and the given text.
        /// </summary>
        public void SetColumnError(DevExpress.XtraGrid.Columns.GridColumn column, string errorText) { }
        /// <summary>
        /// No form opens here; DevExpress opens the edit form for the focused row.
        /// </summary>
        public void ShowEditForm() { }
        public DevExpress.XtraGrid.Views.Grid.GridViewAppearance Appearance { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearance();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public System.Drawing.Rectangle CustomizationFormBounds { get; set; }
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle FocusRectStyle { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridViewOptionsClipboard OptionsClipboard { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewOptionsClipboard();
        public DevExpress.XtraGrid.Views.Grid.GridViewOptionsCustomization OptionsCustomization { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewOptionsCustomization();
        public DevExpress.XtraGrid.Views.Grid.GridViewOptionsDetail OptionsDetail { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewOptionsDetail();
        public DevExpress.XtraGrid.Views.Grid.GridViewOptionsNavigation OptionsNavigation { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewOptionsNavigation();
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility VertScrollVisibility { get; set; }
    }

    public partial class GridViewAppearance
    {
        public DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanel HeaderPanel { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanel();
    }

    public partial class GridViewAppearanceHeaderPanel
    {
        public DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanelOptions Options { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanelOptions();
        public DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanelTextOptions TextOptions { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearanceHeaderPanelTextOptions();
    }

    public partial class GridViewAppearanceHeaderPanelOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public partial class GridViewAppearanceHeaderPanelTextOptions
    {
        public DevExpress.Utils.WordWrap WordWrap { get; set; }
    }

    public partial class GridViewOptionsClipboard
    {
        public DevExpress.Utils.DefaultBoolean AllowCopy { get; set; }
        public DevExpress.Utils.DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public partial class GridViewOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
    }

    public partial class GridViewOptionsDetail
    {
        public bool AllowExpandEmptyDetails { get; set; }
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; }
    }

    public partial class GridViewOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }
}

