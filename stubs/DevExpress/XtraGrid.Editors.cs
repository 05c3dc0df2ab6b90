// Stand-in for DevExpress.XtraGrid (continued): a view's in-cell editing, written from the calls in this
// project's files. A user's edit of a cell raises CellValueChanging (a tick of a check column at once, a
// text cell at each keystroke) before CellValueChanged. A cell whose column edits with a look-up editor
// (ColumnEdit a RepositoryItemLookUpEdit) shows its DisplayMember; a click (or ShowEditor) puts a LookUpEdit
// over the cell, which is ActiveEditor until its pick stores the ValueMember in the row.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        BaseEdit activeEditor;
        public BaseEdit ActiveEditor => activeEditor;

        void RaiseCellValueChanging(DataGridViewCell cell, object value)
        {
            if (cell.RowIndex >= 0 && Grid.Columns[cell.ColumnIndex].Tag is GridColumn col) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(cell.RowIndex, col, value));
        }

        void AttachCellEditors(DataGridView g)
        {
            string shown = null;
            EventHandler typed = (s, e) => { var c = g.CurrentCell; if (c != null && g.IsCurrentCellInEditMode && ((Control)s).Text != shown) RaiseCellValueChanging(c, ((Control)s).Text); };
            g.EditingControlShowing += (s, e) =>
            {
                shown = Convert.ToString(g.CurrentCell?.FormattedValue);
                if (!(e.Control is TextBox)) return;
                e.Control.TextChanged -= typed;
                e.Control.TextChanged += typed;
            };
            // Mono's check cell takes a click's value with no dirty state: it is raised and stored here, at once.
            g.CellContentClick += (s, e) =>
            {
                var c = g.CurrentCell;
                if (c is DataGridViewCheckBoxCell && c.RowIndex == e.RowIndex && g.IsCurrentCellInEditMode && !Equals(c.EditedFormattedValue, c.FormattedValue))
                { RaiseCellValueChanging(c, c.EditedFormattedValue); g.CommitEdit(DataGridViewDataErrorContexts.Commit); }
            };
            g.CellBeginEdit += (s, e) => { if (!e.Cancel && ShowCellEditor(g, e.RowIndex, e.ColumnIndex)) e.Cancel = true; };
            g.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(g.Columns[e.ColumnIndex].Tag is GridColumn col) || !(col.ColumnEdit is RepositoryItemLookUpEditBase) || g.Columns[e.ColumnIndex].ReadOnly || g.ReadOnly) return;
                g.BeginEdit(false);
                (activeEditor as PopupBaseEdit)?.ShowPopup();
            };
            g.CurrentCellChanged += (s, e) => HideCellEditor();
            g.Scroll += (s, e) => HideCellEditor();
        }

        /// <summary>Puts a LookUpEdit with the column's look-up settings over the cell; its pick is the cell's new value.</summary>
        bool ShowCellEditor(DataGridView g, int rowIndex, int columnIndex)
        {
            var col = g.Columns[columnIndex].Tag as GridColumn;
            var item = col?.ColumnEdit as RepositoryItemLookUpEditBase;
            if (item == null) return false;
            HideCellEditor();
            var edit = new LookUpEdit();
            edit.Properties.DataSource = item.DataSource;
            edit.Properties.DisplayMember = item.DisplayMember;
            edit.Properties.ValueMember = item.ValueMember;
            edit.Properties.NullText = item.NullText;
            edit.EditValue = GetRowCellValue(rowIndex, col);
            edit.Bounds = g.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            edit.EditValueChanged += (s, e) =>
            {
                if (activeEditor != edit) return;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowIndex, col, edit.EditValue));
                SetRowCellValue(rowIndex, col, edit.EditValue);
                g.BeginInvoke((Action)(() => { if (activeEditor == edit) HideCellEditor(); }));
            };
            g.Controls.Add(edit);
            activeEditor = edit;
            return true;
        }

        void HideCellEditor()
        {
            var edit = activeEditor;
            activeEditor = null;
            if (edit == null) return;
            (edit as PopupBaseEdit)?.ClosePopup();
            edit.Parent?.Controls.Remove(edit);
            edit.Dispose();
        }
    }
}
