// Stand-in for the enumerations of the DevExpress WinForms suite that this project's files name; the
// members are the ones the files use.

namespace DevExpress.Data
{
    /// <summary>
    /// Declares enumerations under the DevExpress namespaces, each with only some of the suite's
    /// members, so their numeric values can differ from the suite's. ColumnSortOrder has no
    /// Ascending here, which makes Descending 1, where DevExpress has None, Ascending, Descending
    /// and puts Descending at 2. Enum.Parse of a name that the suite has but these lack throws.
    /// </summary>
    public enum ColumnSortOrder { None, Descending }
    public enum SummaryItemType { None, Sum }
}

namespace DevExpress.Export.Xl
{
    public enum XlFontSchemeStyles { None }
    public enum XlDocumentFormat { Xlsx }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, False, True }
    public enum EditorShowMode { Default, MouseDown }
    public enum FormatType { None, DateTime, Numeric }
    public enum HorzAlignment { Default, Far, Center, Near }
    public enum ToolTipAnchor { Default }
    public enum VertAlignment { Default, Top, Bottom, Center }
    public enum WordWrap { Default, NoWrap, Wrap }
}

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInRuntime }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }
}

namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal { Left, Right }
    public enum LegendDirection { TopToBottom, BottomToTop }
    public enum PaneLayoutDirection { Vertical, Horizontal }
    public enum ViewType { Bar, Line, Pie, GROUP_HEADER, NUMERIC_EDIT, TEXT_EDIT, CHECK_BOX_EDIT, RADIO_BUTTON_EDIT, DATE_EDIT, ACQUIRE_EDIT, SIGNATURE_EDIT, SPINNER_EDIT, SPINNER_CHECKBOX_EDIT, INFO_READONLY }
    public enum DataFilterCondition { Equal, GreaterThanOrEqual, NotEqual }
    public enum SeriesPointKey { Argument, Value, Value_1 }
    public enum ResolveOverlappingMode { None, Default }
    public enum PieSeriesLabelPosition { Inside, TwoColumns }
    public enum PieExplodeMode { None, UseFilters }
}

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle { Default, Show }
    public enum ImageLocation { Default, MiddleLeft, MiddleRight, MiddleCenter, TopRight, TopCenter }
    public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }
    public enum SplitFixedPanel { Panel1, Panel2, None }
    public enum FormatConditionComparisonType { Equal, GreaterOrEqual }
    public enum FormatConditionValueType { Number, Automatic }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum ButtonPredefines { Ellipsis, Combo, DropDown, Up, Down, OK, Close, Delete, Clear, Search, Plus, Minus, Left, Right, Redo, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None, Strong }
    public enum MaskType { None, RegEx, Numeric }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, DisplayText }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum BackgroundLayerShapeType { Default, CircularHalf_Style28 }
    public enum LabelOrientation { Default, LeftToRight }
    public enum NeedleShapeType { Default, CircularFull_Style28 }
    public enum TickmarkShapeType { Default, Circular_Style28_1 }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FilterPopupMode { Default, CheckedList }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, RowFocus }
    public enum GridEditingMode { Default, Inplace, EditForm }
    public enum GridMenuType { User, Column, Row }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect, WholeRowSelect }
    public enum GroupFooterShowMode { Hidden, VisibleAlways, VisibleIfExpanded }
    public enum NewItemRowPosition { None, Top, Bottom }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutMode { Regular, Table }
    public enum LayoutVisibility { Always, Never }
}

namespace DevExpress.XtraMap
{
    public enum MapPrintSizeMode { Normal, Zoom }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer }
}

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { None, PageSetup, EditPageHF, ExportPdf, ExportHtm, ExportMht, ExportRtf, ExportXlsx, ExportCsv, ExportTxt, ExportXps, ExportDocx, ExportXls, ExportGraphic }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum Code128Charset { CharsetAuto }
    public enum QRCodeCompactionMode { Byte }
    public enum QRCodeVersion { AutoVersion, Version1, Version5 }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { None, SaveFile, SaveFileAs, SaveAll }
    public enum ReportState { None, Changed, Saved }
}

namespace DevExpress.XtraScheduler
{
    public enum RecurrentAppointmentAction { Ask, Cancel }
    public enum SchedulerViewType { Day, WorkWeek, Month, Year, Week }
    public enum UsedAppointmentType { All, None }
    public enum SchedulerMenuItemId { DefaultMenu, AppointmentMenu, DeleteAppointment, EditAppointment, OpenAppointment, NewAppointment, ChangeView }
    public enum AppointmentTimeVisibility { Auto, Never }
    public enum AppointmentType { Normal }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell, EmptyRow }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }
}

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Default, WizardAero }
}
