// Stand-in for DevExpress.XtraTreeList (the tree list of the DevExpress WinForms suite), written from the
// calls in this project's files. The rows of DataSource are shown as a WinForms TreeView, nested through
// KeyFieldName and ParentFieldName (again when they are set after DataSource, which then makes no column of
// them); the node text is the visible columns' values. With MultiSelect, Ctrl and
// Shift clicks select several nodes, which Selection gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : UserControl, ISupportInitialize
    {
        internal readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        object dataSource;
        readonly List<TreeListNode> allNodes = new List<TreeListNode>();
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Controls.Add(tree);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.MouseDown += (s, e) => { var n = tree.GetNodeAt(e.Location); if (n != null) { Select((TreeListNode)n.Tag, e.Button); tree.SelectedNode = n; } OnMouseDown(e); };
            tree.AfterSelect += (s, e) => { if (e.Action == TreeViewAction.ByKeyboard) Select((TreeListNode)e.Node.Tag, MouseButtons.None); };
            tree.AfterSelect += (s, e) => FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(e.Node?.Tag as TreeListNode));
            tree.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var menu = new DevExpress.XtraTreeList.Menu.TreeListMenu(this);
                var a = new DevExpress.XtraTreeList.Menu.PopupMenuShowingEventArgs(menu, CalcHitInfo(e.Location), e.Location);
                PopupMenuShowing?.Invoke(this, a);
                if (a.Allow) a.Menu?.ShowPopup(tree, e.Location);
            };
        }
        public TreeListColumnCollection Columns { get; }
        string keyFieldName = "ID", parentFieldName = "ParentID";
        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value; ServiceFieldChanged(value); } }
        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value; ServiceFieldChanged(value); } }
        /// <summary>A key or parent field set after the data source nests its nodes again, and is no column of its own.</summary>
        void ServiceFieldChanged(string field)
        {
            if (dataSource == null) return;
            var column = Columns.ColumnByFieldName(field);
            if (column != null) Columns.Remove(column);
            RefreshDataSource();
        }
        public object DataSource { get { return dataSource; } set { dataSource = value; RefreshDataSource(); } }
        public TreeListMultiSelection Selection => OptionsSelection.MultiSelect && selection.Count > 0 ? new TreeListMultiSelection(selection) : new TreeListMultiSelection(tree.SelectedNode?.Tag as TreeListNode);
        readonly List<TreeListNode> selection = new List<TreeListNode>();
        TreeListNode anchor;
        /// <summary>With MultiSelect, a Ctrl click adds or takes away its node, a Shift click selects the shown nodes from the
        /// last clicked one to it; another click selects its node alone (a right click on a selected node keeps them).</summary>
        void Select(TreeListNode n, MouseButtons button)
        {
            var keys = Control.ModifierKeys;
            var shown = new List<TreeListNode>();
            Action<TreeNodeCollection> walk = null;
            walk = nodes => { foreach (TreeNode t in nodes) { shown.Add((TreeListNode)t.Tag); if (t.IsExpanded) walk(t.Nodes); } };
            walk(tree.Nodes);
            if (!OptionsSelection.MultiSelect || (button == MouseButtons.Right && selection.Contains(n))) { }
            else if ((keys & Keys.Control) != 0) { if (!selection.Remove(n)) selection.Add(n); anchor = n; }
            else if ((keys & Keys.Shift) != 0 && shown.Contains(anchor)) { int a = shown.IndexOf(anchor), b = shown.IndexOf(n); selection.Clear(); selection.AddRange(shown.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1)); }
            else { selection.Clear(); selection.Add(n); anchor = n; }
            foreach (var x in allNodes) { bool on = selection.Contains(x) && OptionsSelection.MultiSelect; x.node.BackColor = on ? SystemColors.Highlight : Color.Empty; x.node.ForeColor = on ? SystemColors.HighlightText : Color.Empty; }
        }
        internal TreeListNode FocusedNode { get { return tree.SelectedNode?.Tag as TreeListNode; } set { tree.SelectedNode = value?.node; } }
        public int AllNodesCount => allNodes.Count;
        public int VisibleNodesCount => allNodes.Count(n => n.node.IsVisible);
        /// <summary>
        /// Only kept here, so setting it scrolls nothing; in DevExpress, setting it scrolls the
        /// list so that the visible node at that index is at the top.
        /// </summary>
        public int TopVisibleNodeIndex { get; set; }
        internal event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal static object Value(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            return TypeDescriptor.GetProperties(row)[field]?.GetValue(row);
        }
        /// <summary>Builds the nodes again from the data source.</summary>
        public void RefreshDataSource()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear(); allNodes.Clear(); selection.Clear();
            var src = dataSource is System.Data.DataTable t ? t.DefaultView : dataSource;
            var rows = src is IEnumerable e && !(src is string) ? e.Cast<object>().ToList() : new List<object>();
            if (Columns.Count == 0 && rows.Count > 0)
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0]))
                    if (p.Name != KeyFieldName && p.Name != ParentFieldName) Columns.Add(new TreeListColumn { FieldName = p.Name, Caption = p.DisplayName, Visible = true, VisibleIndex = Columns.Count });
            var byKey = new Dictionary<string, TreeListNode>();
            foreach (var r in rows)
            {
                var n = new TreeListNode(this, r, allNodes.Count);
                allNodes.Add(n);
                var k = Convert.ToString(Value(r, KeyFieldName));
                if (k != null && !byKey.ContainsKey(k)) byKey[k] = n;
            }
            foreach (var n in allNodes)
            {
                n.node.Text = NodeText(n);
                var pk = Convert.ToString(Value(n.row, ParentFieldName));
                TreeListNode parent;
                if (pk != null && byKey.TryGetValue(pk, out parent) && parent != n) { parent.node.Nodes.Add(n.node); n.ParentNode = parent; }
                else tree.Nodes.Add(n.node);
            }
            tree.EndUpdate();
        }
        string NodeText(TreeListNode n) => string.Join("  |  ", Cells(n));
        List<TreeListColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        string[] Cells(TreeListNode n) => VisibleColumns.Select(c =>
        {
            var v = Value(n.row, c.FieldName);
            var text = Convert.ToString(v);
            if (CustomColumnDisplayText != null) { var a = new CustomColumnDisplayTextEventArgs(c, v, text, n); CustomColumnDisplayText(this, a); text = a.DisplayText; }
            return text;
        }).ToArray();
        /// <summary>The visible column captions, then each node's cells as shown, in tree order.</summary>
        internal List<string[]> Table()
        {
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            return new[] { VisibleColumns.Select(c => c.Caption ?? c.FieldName).ToArray() }.Concat(all(tree.Nodes).Select(n => Cells((TreeListNode)n.Tag))).ToList();
        }
        public object GetDataRecordByNode(TreeListNode node) => node?.row;
        internal TreeListNode FindNode(object row) => row == null ? null : allNodes.FirstOrDefault(n => Equals(n.row, row));
        public object GetRow(int nodeId) => nodeId >= 0 && nodeId < allNodes.Count ? allNodes[nodeId].row : null;
        internal TreeListNode FindNodeByKeyID(object key) => allNodes.FirstOrDefault(n => Equals(Convert.ToString(Value(n.row, KeyFieldName)), Convert.ToString(key)));
        internal TreeListNode FindNodeByFieldValue(string field, object value) => allNodes.FirstOrDefault(n => Equals(Value(n.row, field), value));
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var n = tree.GetNodeAt(pt)?.Tag as TreeListNode;
            // Column is always the first visible column, whatever column lies under the point, and
            // the hit type is only Cell or EmptyRow; DevExpress reports the column and the element
            // actually under the point.
            return new TreeListHitInfo { Node = n, HitInfoType = n == null ? HitInfoType.EmptyRow : HitInfoType.Cell, Column = Columns.FirstOrDefault(c => c.Visible) };
        }
        public void ExpandAll() => tree.ExpandAll();
        public void CollapseAll() => tree.CollapseAll();
        public void RefreshNode(TreeListNode node) { if (node != null) node.node.Text = NodeText(node); }
        /// <summary>
        /// This method and ClearSorting do nothing here, since this stub neither filters nor sorts;
        /// DevExpress removes the column filters and the sort order.
        /// </summary>
        public void ClearColumnsFilter() { }
        internal void ClearSorting() { }
        /// <summary>
        /// Column widths stay as they are here; DevExpress resizes the columns to fit their
        /// contents.
        /// </summary>
        public void BestFitColumns(bool applyAutoWidth) { }
        /// <summary>
        /// Only the wait cursor shows here; DevExpress draws a loading panel over the control.
        /// </summary>
        public void ShowLoadingPanel() { Cursor = Cursors.WaitCursor; }
        public void HideLoadingPanel() { Cursor = Cursors.Default; }
        /// <summary>
        /// Neither this method nor RestoreLayoutFromXml writes or reads a file here; DevExpress
        /// saves the layout to that XML file and restores it from there.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void BeginInit() { }
        public void EndInit() { }
        internal void BeginUpdate() => tree.BeginUpdate();
        internal void EndUpdate() => tree.EndUpdate();
    }

    public partial class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal TreeListMultiSelection(TreeListNode focused) { if (focused != null) nodes.Add(focused); }
        internal TreeListMultiSelection(IEnumerable<TreeListNode> selected) { nodes.AddRange(selected); }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }

    public partial class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        internal TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
    }

    internal partial class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) { Node = node; }
        internal TreeListNode Node { get; }
    }
    internal delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(TreeListColumn column, object value, string text, TreeListNode node) { Column = column; Value = value; DisplayText = text; Node = node; }
        public TreeListColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        internal TreeListNode Node { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public delegate void PopupMenuShowingEventHandler(object sender, DevExpress.XtraTreeList.Menu.PopupMenuShowingEventArgs e);
}

namespace DevExpress.XtraTreeList.Menu
{
    public partial class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(TreeListMenu menu, TreeListHitInfo hitInfo, Point point) { Menu = menu; HitInfo = hitInfo; Point = point; }
        public TreeListMenu Menu { get; }
        internal TreeListHitInfo HitInfo { get; }
        public Point Point { get; }
        internal bool Allow { get; set; } = true;
    }

    public partial class TreeListMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        internal TreeListMenu(TreeList treeList) { TreeList = treeList; }
        internal TreeList TreeList { get; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListColumn : Component
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        internal string Name { get; set; }
        public bool Visible { get; set; } = true;
        internal int VisibleIndex { get; set; }
        internal int Width { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
    }
    public partial class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName || c.Name == fieldName);
        internal TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        internal void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        internal readonly TreeNode node = new TreeNode();
        internal readonly object row;
        readonly TreeList owner;
        internal TreeListNode(TreeList owner, object row, int id) { this.owner = owner; this.row = row; Id = id; node.Tag = this; }
        public int Id { get; }
        public TreeList TreeList => owner;
        internal TreeListNode ParentNode { get; set; }
        internal object Tag { get; set; }
        internal bool Expanded { get { return node.IsExpanded; } set { if (value) node.Expand(); else node.Collapse(); } }
        internal bool Selected { get { return owner.tree.SelectedNode == node; } set { if (value) owner.tree.SelectedNode = node; } }
        internal bool Checked { get { return node.Checked; } set { node.Checked = value; } }
        internal bool HasChildren => node.Nodes.Count > 0;
        internal List<TreeListNode> Nodes => node.Nodes.Cast<TreeNode>().Select(n => (TreeListNode)n.Tag).ToList();
        internal object GetValue(string fieldName) => TreeList.Value(row, fieldName);
        internal object GetValue(TreeListColumn column) => TreeList.Value(row, column?.FieldName);
        internal void SetValue(string fieldName, object value) { var p = TypeDescriptor.GetProperties(row)[fieldName]; p?.SetValue(row, value); }
        internal string GetDisplayText(string fieldName) => Convert.ToString(GetValue(fieldName));
    }
}
