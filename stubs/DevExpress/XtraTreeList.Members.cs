// Stand-in for the rest of DevExpress.XtraTreeList (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        public DevExpress.XtraTreeList.TreeListOptionsBehavior OptionsBehavior { get; } = new DevExpress.XtraTreeList.TreeListOptionsBehavior();
        public DevExpress.XtraTreeList.TreeListOptionsClipboard OptionsClipboard { get; } = new DevExpress.XtraTreeList.TreeListOptionsClipboard();
        public DevExpress.XtraTreeList.TreeListOptionsSelection OptionsSelection { get; } = new DevExpress.XtraTreeList.TreeListOptionsSelection();
        public DevExpress.XtraTreeList.TreeListOptionsView OptionsView { get; } = new DevExpress.XtraTreeList.TreeListOptionsView();
    }

    public partial class TreeListOptionsBehavior
    {
        public bool Editable { get; set; }
        public bool PopulateServiceColumns { get; set; }
    }

    public partial class TreeListOptionsClipboard
    {
        public DevExpress.Utils.DefaultBoolean AllowCopy { get; set; }
        public DevExpress.Utils.DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public DevExpress.XtraTreeList.TreeListMultiSelectMode MultiSelectMode { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn
    {
        public DevExpress.XtraGrid.ColumnFilterMode FilterMode { get; set; }
        public System.Windows.Forms.SortOrder SortOrder { get; set; }
    }
}

