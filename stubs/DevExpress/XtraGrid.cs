// Stand-in for DevExpress.XtraGrid (the data grid of the DevExpress WinForms suite: GridControl, its views,
// columns, hit information, menus and event arguments, with the DevExpress.Data types it hands out),
// written from the calls in this project's files.
// GridControl shows the rows of its DataSource in a WinForms DataGridView, in the view's columns, and the
// view raises the events the code handles. A row handle is the row's index in the data source.
// Master-detail: a row with relations (MasterRowGetRelationCount / MasterRowEmpty where handled, else the row
// type's list properties) has a mark in its row header that expands or collapses it; its relations show under
// the grid, one captioned tab each, in detail GridViews (the LevelTree's pattern view by relation name, else a
// view with the list's columns) that raise their own events; one row is expanded at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;
        internal readonly DataGridView grid = new SelectionKeepingGrid
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
            AutoGenerateColumns = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, BorderStyle = System.Windows.Forms.BorderStyle.None
        };
        /// <summary>The new-item row, shown above or below the rows as the view's NewItemRowPosition says.</summary>
        internal readonly Label newItemRow = new Label { Text = "Click here to add a new row", Height = 22, TextAlign = ContentAlignment.MiddleLeft, Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        object dataSource;
        BaseView mainView;
        public GridControl()
        {
            Controls.Add(grid);
            Controls.Add(newItemRow);
            grid.KeyDown += (s, e) => ProcessGridKey?.Invoke(this, e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.DataError += (s, e) => e.ThrowException = false;
        }
        /// <summary>A right click leaves the selection to the view (it keeps the selected rows for its context menu).</summary>
        class SelectionKeepingGrid : DataGridView { protected override void OnMouseDown(MouseEventArgs e) { if (e.Button != MouseButtons.Right) base.OnMouseDown(e); } }
        public event KeyEventHandler ProcessGridKey;
        public object DataSource { get { return dataSource; } set { dataSource = value; (mainView as ColumnView)?.Bind(); } }
        internal string DataMember { get; set; }
        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); (value as ColumnView)?.Attach(); } }
        }
        /// <summary>
        /// This is always the main view in this stub, even while a detail view has focus;
        /// DevExpress returns the view that holds focus.
        /// </summary>
        public BaseView FocusedView => mainView;
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// In this stub this is an empty Panel that is never added to the control, so no navigator
        /// shows; DevExpress's embedded navigator is a button bar that moves through the records.
        /// </summary>
        public Control EmbeddedNavigator { get; } = new Panel();
        public void ForceInitialize() { (mainView as ColumnView)?.Attach(); }
        /// <summary>Writes the main view's visible columns, as shown, one tab-separated line a row.</summary>
        public void ExportToXls(string path)
        {
            // The file is plain tab-separated UTF-8 text whatever its extension, not the Excel
            // workbook DevExpress writes.
            if (!(mainView is ColumnView)) return;
            File.WriteAllText(path, string.Concat(Table().Select(r => string.Join("\t", r) + Environment.NewLine)), Encoding.UTF8);
        }
        /// <summary>The main view's visible column captions, then each row's cells as shown.</summary>
        internal List<string[]> Table()
        {
            var v = mainView as ColumnView;
            var cols = v == null ? new List<GridColumn>() : v.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var table = new List<string[]> { cols.Select(c => c.HeaderText).ToArray() };
            for (int i = 0; v != null && i < v.rows.Count; i++) table.Add(cols.Select(c => v.DisplayText(i, c, v.GetRowCellValue(i, c))).ToArray());
            return table;
        }
        public void RefreshDataSource() { (mainView as ColumnView)?.Bind(); }
        public void BeginInit() { }
        public void EndInit() { (mainView as ColumnView)?.Attach(); }
    }

    public partial class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    /// <summary>A detail level: the view that shows a relation's child rows.</summary>
    public partial class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public partial class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
    }

    public partial class GridFormatRule
    {
        public string Name { get; set; }
        public object Rule { get; set; }
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>A column of a view: which field it shows, under what caption, where.</summary>
    public partial class GridColumn : Component
    {
        string caption, fieldName; bool visible; int visibleIndex = -1; int width = 75;
        internal ColumnView view;
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }
        public string Name { get; set; }
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = view == null ? 0 : view.Columns.Where(c => c.visible && c != this).Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1;
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get { return width; } set { width = value; } }
        public int AbsoluteIndex => view == null ? -1 : view.Columns.IndexOf(this);
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        internal AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        /// <summary>
        /// Bind keeps the data source's order, so setting SortOrder reorders no rows here; in
        /// DevExpress the view sorts by it.
        /// </summary>
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        /// <summary>
        /// Summary items are neither computed nor drawn in this stub; DevExpress shows them in the
        /// view's footer.
        /// </summary>
        public List<GridColumnSummaryItem> Summary { get; } = new List<GridColumnSummaryItem>();
        /// <summary>The type of the field the column shows (string when the view has no such field yet).</summary>
        public Type ColumnType
        {
            // With no rows loaded this gives string even when the source's item type declares
            // another type for the field; DevExpress takes the field type from the data source
            // itself.
            get
            {
                var row = view == null || view.rows.Count == 0 ? null : view.rows[0];
                var p = row == null || string.IsNullOrEmpty(fieldName) ? null : TypeDescriptor.GetProperties(row)[fieldName];
                return p?.PropertyType ?? typeof(string);
            }
        }
        public override string ToString() => caption ?? fieldName;
        internal string HeaderText => string.IsNullOrEmpty(caption) ? fieldName : caption;
        void Changed() { view?.ColumnsChanged(); }
    }

    public partial class GridColumnSummaryItem
    {
        public GridColumnSummaryItem() { }
        internal GridColumnSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        internal string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal));
        
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.view = view; base.InsertItem(index, item); view.ColumnsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.ColumnsChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public object SourceRow { get; set; }
        public int SourceRowHandle { get; set; } = GridControl.InvalidRowHandle;
        public virtual object GetRow(int rowHandle) => null;
        public virtual void SaveLayoutToXml(string path) { }
        public virtual void RestoreLayoutFromXml(string path) { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ColumnViewOptionsBehavior
    {
        bool editable = true, readOnly;
        internal Action Changed;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
    }

    public partial class ColumnViewOptionsSelection
    {
        bool multiSelect;
        internal Action Changed;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
    }


    /// <summary>A view with columns over the rows of the grid's data source.</summary>
    public partial class ColumnView : BaseView
    {
        internal IList rows = new ArrayList();
        bool attached; int lastFocused = GridControl.InvalidRowHandle; int updateLock;
        internal bool newItemFocused;
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehaviorBase.Changed = ApplyOptions;
            OptionsSelectionBase.Changed = ApplyOptions;
        }
        internal virtual ColumnViewOptionsBehavior OptionsBehaviorBase { get; } = new ColumnViewOptionsBehavior();
        internal virtual ColumnViewOptionsSelection OptionsSelectionBase { get; } = new ColumnViewOptionsSelection();
        public GridColumnCollection Columns { get; }
        public FormatRuleCollection FormatRules { get; } = new FormatRuleCollection();
        /// <summary>
        /// Bind shows every row of the data source, so ActiveFilterString and FindFilterText narrow
        /// nothing here; in DevExpress both filter the rows the view shows.
        /// </summary>
        internal string ActiveFilterString { get; set; }
        public string FindFilterText { get; set; }
        internal DataGridView Grid => GridControl?.grid;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event RowObjectEventHandler RowUpdated;
        public event ValidateRowEventHandler ValidateRow;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        internal bool HandlesClick => Click != null;
        public event KeyEventHandler KeyDown;
        public event EventHandler EndSorting;
        public event ColumnEventHandler ColumnWidthChanged;

        public object DataSource => GridControl?.DataSource;
        /// <summary>
        /// A new controller is made on each read in this stub; DevExpress hands out the view's one
        /// controller.
        /// </summary>
        public DevExpress.Data.DataController DataController => new DevExpress.Data.DataController(this);
        public int DataRowCount => rows.Count;
        public int RowCount => rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        public override object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        /// <summary>
        /// Handles equal data source indices here because rows are never sorted, filtered or
        /// grouped; in DevExpress they differ once the view sorts or filters, and group rows take
        /// negative handles.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;

        internal static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            object cur = row;
            foreach (var part in field.Split('.'))
            {
                if (cur == null) return null;
                var p = TypeDescriptor.GetProperties(cur)[part];
                if (p == null) { var f = cur.GetType().GetField(part); if (f == null) return null; cur = f.GetValue(cur); }
                else cur = p.GetValue(cur);
            }
            return cur;
        }
        public object GetRowCellValue(int rowHandle, string fieldName) => FieldValue(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            var e = new CellValueChangedEventArgs(rowHandle, column, value);
            if (row is DataRowView drv) drv[column.FieldName] = value ?? DBNull.Value;
            else
            {
                var p = TypeDescriptor.GetProperties(row)[column.FieldName];
                if (p != null && !p.IsReadOnly) p.SetValue(row, value == null ? null : ConvertTo(value, p.PropertyType));
            }
            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, e);
        }
        static object ConvertTo(object value, Type t)
        {
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsInstanceOfType(value)) return value;
            try { return u.IsEnum ? Enum.ToObject(u, value) : Convert.ChangeType(value, u); } catch (Exception) { return value; }
        }

        public int FocusedRowHandle
        {
            get { var g = Grid; if (newItemFocused) return GridControl.NewItemRowHandle; if (g != null && attached) return g.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle; return rows.Count > 0 ? 0 : GridControl.InvalidRowHandle; }
            set
            {
                newItemFocused = value == GridControl.NewItemRowHandle && GridControl?.newItemRow.Visible == true;
                var g = Grid;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                var col = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (col == null) return;
                try { g.CurrentCell = g.Rows[value].Cells[col.Index]; } catch (InvalidOperationException) { }
            }
        }
        public GridColumn FocusedColumn
        {
            get { var g = Grid; return g?.CurrentCell == null ? null : g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set { var g = Grid; if (g == null || value == null || g.CurrentCell == null) return; var dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value); if (dc != null) g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[dc.Index]; }
        }
        public int TopRowIndex { get { return Grid?.FirstDisplayedScrollingRowIndex ?? 0; } set { var g = Grid; if (g != null && value >= 0 && value < g.Rows.Count) g.FirstDisplayedScrollingRowIndex = value; } }
        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g == null) return new int[0];
            var set = new SortedSet<int>();
            foreach (DataGridViewRow r in g.SelectedRows) set.Add(r.Index);
            foreach (DataGridViewCell c in g.SelectedCells) set.Add(c.RowIndex);
            return set.ToArray();
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public void SelectRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) { g.Rows[rowHandle].Selected = false; foreach (DataGridViewCell c in g.Rows[rowHandle].Cells) c.Selected = false; } }
        public void ClearSelection() => Grid?.ClearSelection();

        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row == null) return;
            if (row is DataRowView drv) drv.Delete(); else if (!rows.IsFixedSize && !rows.IsReadOnly) rows.RemoveAt(rowHandle);
            RefreshData();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); }
        public void RefreshData() => Bind();
        public void RefreshRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.InvalidateRow(rowHandle); }
        public void BeginUpdate() { updateLock++; }
        public void EndUpdate() { if (--updateLock <= 0) { updateLock = 0; Bind(); } }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public void ClearColumnsFilter() { ActiveFilterString = null; ColumnFilterChanged?.Invoke(this, EventArgs.Empty); }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = DevExpress.Data.ColumnSortOrder.None; }
        /// <summary>
        /// This stub has no grouping, so ClearGrouping, ExpandAllGroups and CollapseAllGroups do
        /// nothing; in DevExpress they act on the view's group rows.
        /// </summary>
        public void ClearGrouping() { }
        public void CloseEditor() { Grid?.EndEdit(); HideCellEditor(); }
        public void ShowEditor() => Grid?.BeginEdit(true);
        public bool IsEditorFocused => Grid?.IsCurrentCellInEditMode ?? false;
        public bool IsEditing => Grid?.IsCurrentCellInEditMode ?? false;
        /// <summary>Adds a new item to the data source (when it is a list that can grow) and focuses it.</summary>
        public void AddNewRow()
        {
            var t = rows.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))?.GetGenericArguments()[0];
            if (rows is DataView dv) dv.AddNew().EndEdit();
            else if (t != null && !rows.IsFixedSize && t.GetConstructor(Type.EmptyTypes) != null) rows.Add(Activator.CreateInstance(t));
            else return;
            Bind();
            FocusedRowHandle = rows.Count - 1;
        }
        /// <summary>The handle of the first row whose field holds the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value, DevExpress.Data.OperationCompleted completed = null)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                var v = GetRowCellValue(i, fieldName);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) { completed?.Invoke(i); return i; }
            }
            return GridControl.InvalidRowHandle;
        }
        /// <summary>
        /// Only the cursor changes here; DevExpress draws a loading panel over the view.
        /// </summary>
        public void ShowLoadingPanel() { if (GridControl != null) GridControl.Cursor = Cursors.WaitCursor; }
        public void HideLoadingPanel() { if (GridControl != null) GridControl.Cursor = Cursors.Default; }
        public void BestFitColumns() => Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        public void PopulateColumns()
        {
            Columns.Clear();
            // A list property is a relation (a master row's details), not a column.
            foreach (var p in ItemProperties().Cast<PropertyDescriptor>().Where(p => !GridView.IsRelation(p)))
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, VisibleIndex = Columns.Count });
        }
        PropertyDescriptorCollection ItemProperties()
        {
            var src = GridControl?.DataSource;
            if (src is DataTable t) return ((ITypedList)t.DefaultView).GetItemProperties(null);
            if (src is DataView dv) return ((ITypedList)dv).GetItemProperties(null);
            if (src is ITypedList tl) return tl.GetItemProperties(null);
            if (rows.Count > 0 && rows[0] != null) return TypeDescriptor.GetProperties(rows[0]);
            var it = src?.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            return it != null ? TypeDescriptor.GetProperties(it.GetGenericArguments()[0]) : new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }

        /// <summary>Where a point of the grid control falls: row and column.</summary>
        internal GridHitInfo HitAt(Point p)
        {
            var info = new GridHitInfo();
            var g = Grid;
            if (g == null) return info;
            info.HitPoint = p;
            if (GridControl.newItemRow.Visible && GridControl.newItemRow.Bounds.Contains(p)) { info.RowHandle = GridControl.NewItemRowHandle; info.InRow = info.InRowCell = true; return info; }
            var h = g.HitTest(p.X - g.Left, p.Y - g.Top);
            if (h.RowIndex >= 0) { info.RowHandle = h.RowIndex; info.InRow = true; }
            if (h.ColumnIndex >= 0) info.Column = g.Columns[h.ColumnIndex].Tag as GridColumn;
            info.InRowCell = h.Type == DataGridViewHitTestType.Cell;
            info.InColumn = info.InColumnPanel = h.Type == DataGridViewHitTestType.ColumnHeader;
            return info;
        }

        internal string DisplayText(int rowHandle, GridColumn column, object value)
        {
            if (column.ColumnEdit is RepositoryItemLookUpEditBase lookUp) value = lookUp.GetDisplayValueByKeyValue(value) ?? lookUp.NullText;
            string text = value == null || value is DBNull ? "" : (!string.IsNullOrEmpty(column.DisplayFormat.FormatString) ? column.DisplayFormat.Format(value) : Convert.ToString(value));
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, rowHandle);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        internal void Attach()
        {
            var g = Grid;
            if (g == null || attached) { Bind(); return; }
            attached = true;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += (s, e) =>
            {
                int now = g.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
                if (now == lastFocused) return;
                int prev = lastFocused; lastFocused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            };
            g.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, FocusedRowHandle));
            g.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, g.Columns[e.ColumnIndex].Tag as GridColumn, g[e.ColumnIndex, e.RowIndex].Value)); };
            g.CurrentCellDirtyStateChanged += (s, e) => { if (g.CurrentCell is DataGridViewCheckBoxCell && g.IsCurrentCellDirty) { RaiseCellValueChanging(g.CurrentCell, g.CurrentCell.EditedFormattedValue); g.CommitEdit(DataGridViewDataErrorContexts.Commit); } };
            g.CellBeginEdit += (s, e) => { var c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c); e.Cancel = c.Cancel; };
            AttachCellEditors(g);
            g.RowValidating += (s, e) =>
            {
                if (ValidateRow == null || !g.IsCurrentRowDirty) return;
                var v = new ValidateRowEventArgs(e.RowIndex, GetRow(e.RowIndex));
                // When a handler clears Valid, the row keeps focus, but ErrorText is shown nowhere
                // here; DevExpress by default shows that text in a message box.
                ValidateRow(this, v);
                e.Cancel = !v.Valid;
            };
            g.RowValidated += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < rows.Count) RowUpdated?.Invoke(this, new RowObjectEventArgs(e.RowIndex, rows[e.RowIndex])); };
            EventHandler doubleClick = (s, e) => { var p = GridControl.PointToClient(Control.MousePosition); DoubleClick?.Invoke(this, new DXMouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0)); };
            EventHandler click = (s, e) => { var p = GridControl.PointToClient(Control.MousePosition); Click?.Invoke(this, new DXMouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); };
            g.DoubleClick += doubleClick; GridControl.newItemRow.DoubleClick += doubleClick;
            g.Click += click;
            g.MouseDown += (s, e) => newItemFocused = false;
            GridControl.newItemRow.Click += (s, e) => { newItemFocused = true; click(s, e); };
            g.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            // A column's button editor (RepositoryItemButtonEdit) shows its buttons in the focused cell; a click raises its ButtonClick.
            var cellButtons = new FlowLayoutPanel { WrapContents = false, Visible = false, Padding = Padding.Empty };
            g.Controls.Add(cellButtons);
            EventHandler showCellButtons = (s, e) =>
            {
                var cell = g.CurrentCell;
                var col = cell == null ? null : g.Columns[cell.ColumnIndex].Tag as GridColumn;
                var edit = col?.ColumnEdit as RepositoryItemButtonEdit;
                cellButtons.Visible = edit != null && edit.GetType() == typeof(RepositoryItemButtonEdit) && col.OptionsColumn.AllowEdit && OptionsBehaviorBase.Editable;
                if (!cellButtons.Visible) return;
                var r = g.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                cellButtons.Controls.Clear();
                foreach (var eb in edit.Buttons.Count > 0 ? edit.Buttons.ToArray() : new[] { new DevExpress.XtraEditors.Controls.EditorButton() })
                {
                    var btn = new Button { Text = eb.Caption ?? "...", Width = 22, Height = r.Height, Margin = Padding.Empty };
                    btn.Click += (s2, e2) => edit.RaiseButtonClick(GridControl, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(eb));
                    cellButtons.Controls.Add(btn);
                }
                cellButtons.Bounds = new Rectangle(r.Right - 22 * cellButtons.Controls.Count, r.Top, 22 * cellButtons.Controls.Count, r.Height);
            };
            g.CurrentCellChanged += showCellButtons;
            g.Scroll += (s, e) => showCellButtons(s, e);
            g.Sorted += (s, e) => EndSorting?.Invoke(this, EventArgs.Empty);
            g.ColumnWidthChanged += (s, e) => { if (!building && e.Column.Tag is GridColumn c) { c.Width = e.Column.Width; ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(c)); } };
            AttachView(g);
            Bind();
        }
        internal virtual void AttachView(DataGridView g) { }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var g = Grid;
            if (!(g.Columns[e.ColumnIndex].Tag is GridColumn col)) return;
            if (!(g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                var value = g.Columns[e.ColumnIndex].DataPropertyName == "" ? GetRowCellValue(e.RowIndex, col) : e.Value;
                e.Value = DisplayText(e.RowIndex, col, value);
                e.FormattingApplied = true;
            }
            col.AppearanceCell.ApplyTo(e.CellStyle);
            StyleCell(e.RowIndex, col, e.CellStyle);
        }
        internal virtual void StyleCell(int rowHandle, GridColumn column, DataGridViewCellStyle style) { }

        internal void ColumnsChanged() { if (attached && updateLock == 0 && !binding && !building) BuildColumns(); }
        bool binding, building;

        /// <summary>Reads the grid's data source again and shows its rows.</summary>
        internal void Bind()
        {
            var g = Grid;
            if (g == null) return;
            var src = GridControl.DataSource;
            if (src is DataSet ds && ds.Tables.Count > 0) src = string.IsNullOrEmpty(GridControl.DataMember) ? ds.Tables[0] : ds.Tables[GridControl.DataMember];
            if (src is DataTable t) src = t.DefaultView;
            if (src is IListSource ls) src = ls.GetList();
            rows = src as IList ?? (src is IEnumerable en && !(src is string) ? new ArrayList(en.Cast<object>().ToList()) : new ArrayList());
            if (!attached || updateLock > 0) return;
            binding = true;
            try
            {
                int focused = g.CurrentCell?.RowIndex ?? -1;
                g.DataSource = null;
                if (Columns.Count == 0 && src != null) PopulateColumns();
                BuildColumns();
                g.DataSource = rows;
                if (focused >= 0 && focused < g.Rows.Count) FocusedRowHandle = focused;
                lastFocused = g.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
            }
            finally { binding = false; }
        }

        void BuildColumns()
        {
            var g = Grid;
            if (g == null) return;
            var props = ItemProperties();
            building = true;
            try { FillColumns(g, props); } finally { building = false; }
            ApplyOptions();
        }

        void FillColumns(DataGridView g, PropertyDescriptorCollection props)
        {
            g.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var p = string.IsNullOrEmpty(c.FieldName) ? null : props.Find(c.FieldName, false);
                var type = p == null ? null : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                DataGridViewColumn dc = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.DataPropertyName = p != null ? c.FieldName : "";
                dc.HeaderText = c.HeaderText;
                dc.Name = c.Name ?? c.FieldName;
                dc.Width = Math.Max(20, c.Width);
                dc.Tag = c;
                dc.ReadOnly = p == null || p.IsReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                c.AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
                g.Columns.Add(dc);
            }
        }

        internal virtual void ApplyOptions()
        {
            var g = Grid;
            if (g == null) return;
            g.ReadOnly = !OptionsBehaviorBase.Editable || OptionsBehaviorBase.ReadOnly;
            g.MultiSelect = OptionsSelectionBase.MultiSelect;
        }

        // Layout: the columns' caption, visibility, order and width, as XML.
        public override void SaveLayoutToXml(string path)
        {
            // Only each column's field name, visibility, order and width are written, as a
            // DataTable with its schema; DevExpress's layout XML has another form and holds many
            // more settings.
            var t = new DataTable("column");
            t.Columns.Add("FieldName"); t.Columns.Add("Visible", typeof(bool)); t.Columns.Add("VisibleIndex", typeof(int)); t.Columns.Add("Width", typeof(int));
            foreach (var c in Columns) t.Rows.Add(c.FieldName, c.Visible, c.VisibleIndex, c.Width);
            t.WriteXml(path, XmlWriteMode.WriteSchema);
        }
        /// <summary>Reads a layout this view saved; a file in another form is left unread.</summary>
        public override void RestoreLayoutFromXml(string path)
        {
            var t = new DataTable();
            try { t.ReadXml(path); } catch (Exception) { return; }
            if (!t.Columns.Contains("FieldName") || !t.Columns.Contains("Visible") || !t.Columns.Contains("VisibleIndex") || !t.Columns.Contains("Width")) return;
            BeginUpdate();
            foreach (DataRow r in t.Rows)
            {
                var c = Columns.ColumnByFieldName(r["FieldName"] as string);
                if (c == null) continue;
                c.Width = (int)r["Width"];
                c.VisibleIndex = (bool)r["Visible"] ? (int)r["VisibleIndex"] : -1;
            }
            EndUpdate();
        }
    }

    public partial class FormatRuleCollection : Collection<GridFormatRule> { }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        internal int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int rowHandle) { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = rowHandle; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class RowObjectEventArgs : EventArgs
    {
        internal RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        internal int RowHandle { get; }
        public object Row { get; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public partial class ValidateRowEventArgs : RowObjectEventArgs
    {
        internal ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        internal bool Valid { get; set; } = true;
        internal string ErrorText { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public partial class ColumnEventArgs : EventArgs
    {
        internal ColumnEventArgs(GridColumn column) { Column = column; }
        internal GridColumn Column { get; }
    }
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnPanel, Row, RowCell, EmptyRow }

    public partial class GridHitInfo
    {
        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; set; }
        public bool InRow { get; set; }
        public bool InRowCell { get; set; }
        internal bool InColumn { get; set; }
        internal bool InColumnPanel { get; set; }
        internal bool InDataRow => InRow && RowHandle >= 0;
        public GridHitTest HitTest => InRowCell ? GridHitTest.RowCell : InColumn ? GridHitTest.Column : InRow ? GridHitTest.Row : GridHitTest.None;
        internal Point HitPoint { get; set; }
        /// <summary>
        /// This is always true in this stub; DevExpress's IsValid reports whether the hit
        /// information has been calculated.
        /// </summary>
        internal bool IsValid => true;
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>The selection of a grid view.</summary>
    public partial class GridSelectionInfo
    {
        public GridSelectionInfo(GridView view) { View = view; }
        public GridView View { get; }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public partial class GridViewMenu : DXPopupMenu
    {
        internal GridViewMenu(GridView view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior : ColumnViewOptionsBehavior { }
    public partial class GridOptionsSelection : ColumnViewOptionsSelection
    {
        GridMultiSelectMode mode = GridMultiSelectMode.RowSelect;
        public GridMultiSelectMode MultiSelectMode { get { return mode; } set { mode = value; Changed?.Invoke(); } }
    }
    public partial class GridOptionsView
    {
        bool showIndicator = true, columnAutoWidth = true; NewItemRowPosition newItemRowPosition;
        internal Action Changed;
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { newItemRowPosition = value; Changed?.Invoke(); } }
        internal bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(); } }
    }

    /// <summary>The rows-and-columns view: hit tests, row and cell styles, row clicks and context menus.</summary>
    public partial class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = ApplyOptions; }
        internal GridView(GridControl grid) : this() { GridControl = grid; }
        internal override ColumnViewOptionsBehavior OptionsBehaviorBase => OptionsBehavior;
        internal override ColumnViewOptionsSelection OptionsSelectionBase => OptionsSelection;
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        internal event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event EditFormShowingEventHandler EditFormShowing;

        public GridHitInfo CalcHitInfo(Point pt) => HitAt(pt);
        public GridHitInfo CalcHitInfo(int x, int y) => HitAt(new Point(x, y));
        internal void ExpandAllGroups() { }
        internal void CollapseAllGroups() { }

        internal override void ApplyOptions()
        {
            base.ApplyOptions();
            var g = Grid;
            if (g == null) return;
            g.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            GridControl.newItemRow.Visible = OptionsView.NewItemRowPosition != NewItemRowPosition.None;
            GridControl.newItemRow.Dock = OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
            newItemFocused &= GridControl.newItemRow.Visible;
        }

        internal override void AttachView(DataGridView g)
        {
            AttachDetails(g);
            GridControl.newItemRow.Click += (s, e) =>
            {
                RowClick?.Invoke(this, new RowClickEventArgs(new DXMouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), GridControl.NewItemRowHandle));
                // As the real grid, an editable view that handles no click itself starts a new row.
                if (RowClick == null && RowCellClick == null && !HandlesClick && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && OptionsBehavior.AllowAddRows != DefaultBoolean.False) AddNewRow();
            };
            g.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var col = e.ColumnIndex >= 0 ? g.Columns[e.ColumnIndex].Tag as GridColumn : null;
                var dx = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                RowClick?.Invoke(this, new RowClickEventArgs(dx, e.RowIndex));
                if (col != null) RowCellClick?.Invoke(this, new RowCellClickEventArgs(dx, e.RowIndex, col, GetRowCellValue(e.RowIndex, col)));
            };
            g.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var hit = HitAt(e.Location + (Size)g.Location);
                if (hit.RowHandle >= 0 && !IsRowSelected(hit.RowHandle)) { ClearSelection(); FocusedRowHandle = hit.RowHandle; SelectRow(hit.RowHandle); }
                var menu = new DevExpress.XtraGrid.Menu.GridViewMenu(this);
                var args = new PopupMenuShowingEventArgs(menu, hit.InColumnPanel ? GridMenuType.Column : hit.RowHandle >= 0 ? GridMenuType.Row : GridMenuType.User, hit, e.Location);
                PopupMenuShowing?.Invoke(this, args);
                if (args.Allow && args.Menu != null) args.Menu.ShowPopup(g, e.Location);
            };
        }

        internal override void StyleCell(int rowHandle, GridColumn column, DataGridViewCellStyle style)
        {
            if (RowStyle != null)
            {
                var a = new RowStyleEventArgs(rowHandle);
                RowStyle(this, a);
                a.Appearance.ApplyTo(style);
            }
            if (RowCellStyle != null)
            {
                var a = new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column));
                RowCellStyle(this, a);
                a.Appearance.ApplyTo(style);
            }
        }
    }

    public partial class RowCellClickEventArgs : DXMouseEventArgs
    {
        internal RowCellClickEventArgs(DXMouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public partial class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(DXMouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public partial class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(DevExpress.XtraGrid.Menu.GridViewMenu menu, GridMenuType menuType, GridHitInfo hitInfo, Point point) { Menu = menu; MenuType = menuType; HitInfo = hitInfo; Point = point; }
        public DevExpress.XtraGrid.Menu.GridViewMenu Menu { get; set; }
        public GridMenuType MenuType { get; }
        public GridHitInfo HitInfo { get; }
        internal Point Point { get; }
        internal bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public partial class MasterRowEmptyEventArgs : EventArgs
    {
        internal int RowHandle { get; set; }
        internal int RelationIndex { get; set; }
        public bool IsEmpty { get; set; }
    }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public partial class CustomMasterRowEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RelationIndex { get; set; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public partial class MasterRowGetChildListEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RelationIndex { get; set; }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public partial class MasterRowGetRelationCountEventArgs : EventArgs
    {
        internal int RowHandle { get; set; }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public partial class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RelationIndex { get; set; }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public partial class EditFormShowingEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void EditFormShowingEventHandler(object sender, EditFormShowingEventArgs e);
}

#region Master-detail rows
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A master row's details: a mark in the row header of a row with relations expands or collapses it; the
    /// expanded row's relations show under the grid, one captioned tab each, each in a detail GridView of its own
    /// grid (the first made at once, each other one when its tab is chosen). One row is expanded at a time.
    /// </summary>
    public partial class GridView
    {
        int expandedRow = GridControl.InvalidRowHandle;
        readonly Dictionary<int, GridView> details = new Dictionary<int, GridView>();
        TabControl detailTabs;
        /// <summary>The grid that shows this view as a detail (a designer's pattern view keeps it for the next time).</summary>
        GridControl detailHost;

        public BaseView GetDetailView(int rowHandle, int relationIndex) => rowHandle == expandedRow && details.TryGetValue(relationIndex, out var v) ? v : null;
        internal bool GetMasterRowExpanded(int rowHandle) => rowHandle >= 0 && rowHandle == expandedRow;
        public void CollapseAllDetails() => CollapseMasterRow(expandedRow);

        void AttachDetails(DataGridView g)
        {
            g.RowPostPaint += (s, e) =>
            {
                if (!g.RowHeadersVisible || !HasDetails(e.RowIndex)) return;
                var r = new Rectangle(e.RowBounds.Left + 3, e.RowBounds.Top + (e.RowBounds.Height - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(Brushes.White, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
                e.Graphics.DrawLine(Pens.Black, r.Left + 2, r.Top + 4, r.Right - 2, r.Top + 4);
                if (e.RowIndex != expandedRow) e.Graphics.DrawLine(Pens.Black, r.Left + 4, r.Top + 2, r.Left + 4, r.Bottom - 2);
            };
            g.MouseClick += (s, e) =>
            {
                var h = g.HitTest(e.X, e.Y);
                if (e.Button != MouseButtons.Left || h.Type != DataGridViewHitTestType.RowHeader || !HasDetails(h.RowIndex)) return;
                if (h.RowIndex == expandedRow) CollapseMasterRow(h.RowIndex); else ExpandMasterRow(h.RowIndex);
            };
            // Rows read again: their handles may have changed, the details close.
            g.DataSourceChanged += (s, e) => CollapseMasterRow(expandedRow);
        }

        internal static bool IsRelation(PropertyDescriptor p) => typeof(IList).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsArray;
        static PropertyDescriptor[] ListProperties(object row) => row == null ? new PropertyDescriptor[0] : TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Where(IsRelation).ToArray();
        /// <summary>MasterRowGetRelationCount where handled, else the count of the row type's list properties.</summary>
        int RelationCount(int rowHandle)
        {
            if (!OptionsDetail.EnableMasterViewMode || !IsValidRowHandle(rowHandle)) return 0;
            var e = new MasterRowGetRelationCountEventArgs { RowHandle = rowHandle, RelationCount = ListProperties(GetRow(rowHandle)).Length };
            MasterRowGetRelationCount?.Invoke(this, e);
            return e.RelationCount;
        }
        IList RelationList(int rowHandle, int relationIndex)
        {
            var row = GetRow(rowHandle);
            var ps = ListProperties(row);
            return relationIndex < ps.Length ? ps[relationIndex].GetValue(row) as IList : null;
        }
        /// <summary>Whether some relation of the row is not empty (MasterRowEmpty where handled, else its list's count).</summary>
        bool HasDetails(int rowHandle)
        {
            for (int i = 0, n = RelationCount(rowHandle); i < n; i++)
            {
                var e = new MasterRowEmptyEventArgs { RowHandle = rowHandle, RelationIndex = i, IsEmpty = !(RelationList(rowHandle, i)?.Count > 0) };
                MasterRowEmpty?.Invoke(this, e);
                if (!e.IsEmpty) return true;
            }
            return false;
        }
        string RelationName(int rowHandle, int relationIndex)
        {
            var ps = ListProperties(GetRow(rowHandle));
            var e = new MasterRowGetRelationNameEventArgs { RowHandle = rowHandle, RelationIndex = relationIndex, RelationName = relationIndex < ps.Length ? ps[relationIndex].Name : "" };
            MasterRowGetRelationName?.Invoke(this, e);
            return e.RelationName;
        }
        /// <summary>The caption event is handed the relation's name in words, split at its capitals ("document Position List").</summary>
        string RelationCaption(int rowHandle, int relationIndex, string name)
        {
            var e = new MasterRowGetRelationNameEventArgs { RowHandle = rowHandle, RelationIndex = relationIndex, RelationName = System.Text.RegularExpressions.Regex.Replace(name, "(?<=[a-z0-9])(?=[A-Z])", " ") };
            MasterRowGetRelationDisplayCaption?.Invoke(this, e);
            return e.RelationName;
        }
        static GridLevelNode FindLevel(GridLevelNode level, string relationName)
        {
            foreach (var n in level.Nodes)
            {
                var found = n.RelationName == relationName ? n : FindLevel(n, relationName);
                if (found != null) return found;
            }
            return null;
        }

        internal void ExpandMasterRow(int rowHandle)
        {
            // DevExpress can keep several master rows expanded at once and draws each detail
            // inline below its row; here expanding one row first collapses the other.
            if (rowHandle == expandedRow || GridControl == null) return;
            CollapseMasterRow(expandedRow);
            int count = RelationCount(rowHandle);
            if (count <= 0) return;
            expandedRow = rowHandle;
            var tabs = detailTabs = new TabControl { Dock = DockStyle.Bottom, Height = Math.Max(120, GridControl.Height / 2) };
            for (int i = 0; i < count; i++) tabs.TabPages.Add(new TabPage());
            GridControl.Controls.Add(tabs);
            ShowDetail(0);
            for (int i = 1; i < count; i++) tabs.TabPages[i].Text = RelationCaption(rowHandle, i, RelationName(rowHandle, i));
            tabs.SelectedIndexChanged += (s, e) => { if (tabs == detailTabs) ShowDetail(tabs.SelectedIndex); };
            Grid?.Invalidate();
        }

        /// <summary>
        /// Makes a relation's detail view: its rows (MasterRowGetChildList where handled, else the row's list
        /// property), the LevelTree's pattern view for the relation's name or a view with the list's columns;
        /// then its caption and MasterRowExpanded.
        /// </summary>
        void ShowDetail(int relationIndex)
        {
            if (relationIndex < 0 || details.ContainsKey(relationIndex)) return;
            int rowHandle = expandedRow;
            var c = new MasterRowGetChildListEventArgs { RowHandle = rowHandle, RelationIndex = relationIndex };
            MasterRowGetChildList?.Invoke(this, c);
            var list = c.ChildList ?? RelationList(rowHandle, relationIndex);
            string name = RelationName(rowHandle, relationIndex);
            var view = FindLevel(GridControl.LevelTree, name)?.LevelTemplate as GridView;
            if (view == null)
            {
                // A made view edits as the master view does (a read-only one keeps its double clicks).
                view = new GridView { Name = name };
                view.OptionsBehavior.Editable = OptionsBehavior.Editable;
                view.OptionsBehavior.ReadOnly = OptionsBehavior.ReadOnly;
            }
            var host = view.detailHost ?? (view.detailHost = new GridControl { Dock = DockStyle.Fill });
            foreach (var n in GridControl.LevelTree.Nodes) if (!host.LevelTree.Nodes.Contains(n)) host.LevelTree.Nodes.Add(n);
            view.SourceRowHandle = rowHandle;
            view.SourceRow = GetRow(rowHandle);
            details[relationIndex] = view;
            host.DataSource = list;
            host.MainView = view;
            detailTabs.TabPages[relationIndex].Controls.Add(host);
            detailTabs.TabPages[relationIndex].Text = RelationCaption(rowHandle, relationIndex, name);
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs { RowHandle = rowHandle, RelationIndex = relationIndex });
        }

        internal void CollapseMasterRow(int rowHandle)
        {
            if (rowHandle != expandedRow || detailTabs == null) return;
            var tabs = detailTabs;
            detailTabs = null;
            foreach (var v in details.Values)
            {
                v.CollapseAllDetails();
                if (FindLevel(GridControl.LevelTree, v.Name)?.LevelTemplate == v) v.detailHost.Parent = null;
            }
            details.Clear();
            expandedRow = GridControl.InvalidRowHandle;
            GridControl.Controls.Remove(tabs);
            tabs.Dispose();
            Grid?.Invalidate();
        }
    }
}
#endregion

namespace DevExpress.XtraGrid.Views.Card
{
    public partial class CardView : ColumnView
    {
        /// <summary>
        /// A CardView here shows its rows in the same table as a grid view, and CardCaptionFormat
        /// is only stored; DevExpress draws each row as a separate card captioned by that format.
        /// </summary>
        public ColumnViewOptionsBehavior OptionsBehavior => OptionsBehaviorBase;
        public ColumnViewOptionsSelection OptionsSelection => OptionsSelectionBase;
        public string CardCaptionFormat { get; set; }
    }
}

namespace DevExpress.Data
{
    /// <summary>Access to the rows a view shows.</summary>
    public partial class DataController
    {
        readonly DevExpress.XtraGrid.Views.Base.ColumnView view;
        internal DataController(DevExpress.XtraGrid.Views.Base.ColumnView view) { this.view = view; }
        public const int OperationInProgress = int.MinValue + 3;
        /// <summary>
        /// The rows come in source order and all of them are returned, because the view sorts and
        /// filters nothing here.
        /// </summary>
        public IList GetAllFilteredAndSortedRows() => view.rows.Cast<object>().ToList();
        internal int RowCount => view.rows.Count;
        internal object GetRow(int rowHandle) => view.GetRow(rowHandle);
    }

    public partial class SelectionChangedEventArgs : EventArgs
    {
        internal SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void OperationCompleted(object arguments);
}
