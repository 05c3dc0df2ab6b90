/*
 * A modal picker that lists inventory heads returned by the manager API and hands the chosen ones
 * back to its caller through _selectedInventoryList. The constructor fills the row-count combo and
 * then starts the first load, because the query builder reads the combo's selected item. Each load
 * builds a query string from the context passed in and from the filter controls, fetches the list,
 * makes it the grid's data source, and applies captions, hidden columns and the saved layout. Rows
 * are picked either by toggling their Selected_inventory flag through cell clicks or the context
 * menu and then pressing select, or by double-clicking one row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class SearchInventory : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Points at the "/ManagerApi.svc/" endpoint; every list request goes through its Client.
        /// </summary>
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Key under which the grid layout is loaded on each fetch and saved on close.
        /// </summary>
        private const string FormName = "SearchInventory";
        private Location _location;
        private InventoryHead _inventoryHead;
        /// <summary>
        /// Sent unchanged as the action parameter of every search; see SearchInventoryType.
        /// </summary>
        private int _action;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// Replaced on each successful load and bound as the grid's data source, so flag changes on
        /// its items show up in the grid after RefreshData.
        /// </summary>
        private List<SearchInventoryHead> _inventoryList = null;

        /// <summary>
        /// Holds the result for the caller once the form closes with OK; items are only ever
        /// appended to it.
        /// </summary>
        public List<SearchInventoryHead> _selectedInventoryList { get; internal set; }

        /// <summary>
        /// The action sent with the search: Merge lists the inventories that can be linked to the
        /// given one, Unmerge those already linked to it.
        /// </summary>
        public enum SearchInventoryType
        {
            Merge = 1,
            Unmerge = 2
        }

        /// <summary>
        /// Order matters: ls must exist before LocaliseFormControls, which also fills the caption
        /// and hidden-column sets used by every load, and the combo must be filled before the query
        /// is built. The load is async void, so the constructor returns before any data arrives.
        /// </summary>
        public SearchInventory(WmsSettings settings, Location location, InventoryHead inventoryHead, int action)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            _location = location;
            _inventoryHead = inventoryHead;
            _action = action;
            _selectedInventoryList = new List<SearchInventoryHead>();

            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            FillNumberOfRows();
            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void FillNumberOfRows()
        {
            // BeginUpdate/EndUpdate in a finally batch the three additions into one refresh, even
            // if one throws.
            cbShowNumberOfRows.Properties.Items.BeginUpdate();
            try
            {
                cbShowNumberOfRows.Properties.Items.Add("1000");
                cbShowNumberOfRows.Properties.Items.Add("5000");
                cbShowNumberOfRows.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                cbShowNumberOfRows.Properties.Items.EndUpdate();
            }

            // Leaves 1000 as the default, so the first load is capped at 1000 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private string ParseFilterQueryForUrl()
        {
            // Keys carry their trailing "=" and are passed as they are to
            // UriFriendly.getParameterString.
            Dictionary<string, string> queryDict = new Dictionary<string, string>();

            // Ids of zero or below count as "not given" and are left out of the query.
            if (_inventoryHead != null && _inventoryHead.Id > 0)
                queryDict.Add("id_inventory_head=", _inventoryHead.Id.ToString());

            // An explicit location wins over the inventory head's warehouse. Example: location
            // null and head warehouse location_id 7 gives id_location=7; location 3 gives
            // id_location=3 whatever the warehouse is.
            if (_location != null && _location.location_id > 0)
                queryDict.Add("id_location=", _location.location_id.ToString());
            else if (_inventoryHead != null && _inventoryHead.Warehouse != null && _inventoryHead.Warehouse.location_id > 0)
                queryDict.Add("id_location=", _inventoryHead.Warehouse.location_id.ToString());

            // The show-all entry is recognised by its localised text and sent as row_count=-1; any
            // other entry sends its own text, such as 5000.
            if (cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")))
                queryDict.Add("row_count=", "-1");
            else
                queryDict.Add("row_count=", cbShowNumberOfRows.SelectedItem.ToString());

            if (!string.IsNullOrEmpty(teSearchInventoryHead.Text))
            {
                queryDict.Add("search_text=", teSearchInventoryHead.Text);
            }

            // The action is added on every call, unlike the optional filters above.
            queryDict.Add("action=", _action.ToString());

            return UriFriendly.getParameterString(queryDict);
        }

        private async void getInventoryDocuments(string parameters)
        {
            try
            {
                // Cursor and loading panel are reset separately in each of the three exit paths
                // below.
                this.Cursor = Cursors.AppStarting;
                gvSearchInventory.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("inventory-search/list" + parameters);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var inventoryHeadList = JsonConvert.DeserializeObject<List<SearchInventoryHead>>(responseData);

                    // A null body such as "null" becomes an empty list, so the count label and the
                    // later loops over _inventoryList still work.
                    if (inventoryHeadList != null) _inventoryList = inventoryHeadList;
                    else _inventoryList = new List<SearchInventoryHead>();

                    gcSearchInventory.DataSource = _inventoryList;

                    // The localised text serves as a format string that takes the row count as its
                    // only argument.
                    lblItemCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    lblItemCount.Text = String.Format(lblItemCount.Text, _inventoryList.Count.ToString());

                    string xmlFilePath = "SearchInventory\\" + gvSearchInventory.Name + ".xml";

                    // The saved layout is applied first, then captions and hidden columns from the
                    // sets built in the constructor are applied over it.
                    new GridLocalisation().InitGrid(gcSearchInventory, FormName, gcSearchInventory.Name + ".xml");
                    new GridLocalisation().RenameAndHideColumns(gvSearchInventory, columnCaptions, hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
                else
                {
                    // A non-success status shows only the eCode of the parsed error detail.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Network, parse and grid errors thrown anywhere in the try all end here with a
                // message box.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null));
                this.Cursor = Cursors.Default;
                gvSearchInventory.HideLoadingPanel();
            }
        }

        private void gvSearchDocument_DoubleClick(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so it is converted to the grid's
            // client space before the hit test.
            Point mousePos = gcSearchInventory.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gvSearchInventory.CalcHitInfo(mousePos);

            // Clicks on headers, empty space or the auto-filter row are ignored.
            if (hitInfo.InRowCell)
            {
                int selIndex = hitInfo.RowHandle;
                if (selIndex != GridControl.AutoFilterRowHandle)
                {
                    // Returns only the double-clicked row and ignores any Selected_inventory
                    // checkmarks set before.
                    _selectedInventoryList.Add((SearchInventoryHead)gvSearchInventory.GetRow(selIndex));
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchInventory_FormTitle");
            btnSelect.Text = ls.GetString("SearchInventory_btnSelect");
            lblItemCount.Text = ls.GetString("SearchInventory_lblDocumentCount");
            lblInventoryHead.Text = ls.GetString("SearchInventory_lblInventoryHead");
            groupFilterInventory.Caption = ls.GetString("SearchInventory_groupFilterInventory");
            // Both sets are filled with Add, so this method must run only once per form; a second
            // call would throw on duplicate keys.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("SearchWarehouseInventory_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("SearchWarehouseInventory_ERP_HEAD_NUMBER"));
            columnCaptions.Add("ID_STATUS", ls.GetString("SearchWarehouseInventory_ID_STATUS"));
            columnCaptions.Add("INVENTORY_PHASE", ls.GetString("SearchWarehouseInventory_INVENTORY_PHASE"));
            columnCaptions.Add("OPENWORKER", ls.GetString("SearchWarehouseInventory_OPENWORKER"));
            columnCaptions.Add("OPENWORKERDATETIME", ls.GetString("SearchWarehouseInventory_OPENWORKERDATETIME"));
            columnCaptions.Add("CLOSEWORKER", ls.GetString("SearchWarehouseInventory_CLOSEWORKER"));
            columnCaptions.Add("CLOSEWORKERDATETIME", ls.GetString("SearchWarehouseInventory_CLOSEWORKERDATETIME"));
            columnCaptions.Add("ID_DOCUMENT_HEAD_ISSUE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_ISSUE"));
            columnCaptions.Add("WMS_HEAD_NUMBER_ISSUE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_ISSUE"));
            columnCaptions.Add("ID_DOCUMENT_HEAD_RECEIVE", ls.GetString("SearchWarehouseInventory_ID_DOCUMENT_HEAD_RECEIVE"));
            columnCaptions.Add("WMS_HEAD_NUMBER_RECEIVE", ls.GetString("SearchWarehouseInventory_WMS_HEAD_NUMBER_RECEIVE"));
            columnCaptions.Add("IS_FULL_INVENTORY", ls.GetString("SearchWarehouseInventory_IS_FULL_INVENTORY"));
            columnCaptions.Add("WAREHOUSE", ls.GetString("SearchWarehouseInventory_WAREHOUSE"));
            columnCaptions.Add("ERP_HEAD_NUMBER_HISTORY", ls.GetString("Column_ERP_HEAD_NUMBER_HISTORY"));
            columnCaptions.Add("DATA_FROM_ACTUAL_STATE", ls.GetString("Column_DATA_FROM_ACTUAL_STATE"));
            columnCaptions.Add("EXPORT_MESSAGE", ls.GetString("Column_EXPORT_MESSAGE"));
            columnCaptions.Add("SELECTED_INVENTORY", ls.GetString("Column_SELECTED_INVENTORY"));
            columnCaptions.Add("INVENTORY_DATE", ls.GetString("Column_INVENTORY_DATE"));
        }

        /// <summary>
        /// Column field names kept out of view by RenameAndHideColumns on each load.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_ISSUE");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_RECEIVE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_ISSUE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_RECEIVE");
            hiddenColumns.Add("ERP_HEAD_NUMBER_HISTORY");
            hiddenColumns.Add("DATA_FROM_ACTUAL_STATE");
            hiddenColumns.Add("EXPORT_MESSAGE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("OPENWORKER");
            hiddenColumns.Add("CLOSEWORKER");
            hiddenColumns.Add("INVENTORY_DATE");
        }

        private void SearchInventory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared first so they are not stored in the layout that is saved
            // next.
            gvSearchInventory.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchInventory, FormName, gcSearchInventory.Name + ".xml");
        }

        /// <summary>
        /// Appends every loaded row whose Selected_inventory is true, in list order, then closes
        /// with OK. With none marked, the form still closes with OK and the result list unchanged.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            foreach (var item in _inventoryList)
            {
                if (item.Selected_inventory == true)
                {
                    _selectedInventoryList.Add(item);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Rebuilds the query from the current controls, so the row count and search text chosen
        /// now are used.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // navBarFilter holds the search text box but not the row-count combo, so the row count
            // is kept. No reload happens until Filter is pressed.
            SearchFilterControls.Clear(navBarFilter);
            teSearchInventoryHead.Text = "";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Example: 1000 rows open the preview at once; 1001 rows ask first, and No, Cancel or
            // closing the box aborts.
            if (gvSearchInventory.DataRowCount > 1000)
            {
                var result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (result != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(gcSearchInventory, gvSearchInventory, this.Name);
        }

        private void gvSearchInventory_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // The view is not editable, so the checkbox column is flipped here on click instead of
            // through an editor.
            if (e.Column.FieldName.Equals("Selected_inventory"))
            {
                var row = (SearchInventoryHead)gvSearchInventory.GetRow(e.RowHandle);

                int count = 0;

                // Finds the clicked row by Id and flips the first match only; count tracks its
                // index in _inventoryList.
                foreach (SearchInventoryHead item in _inventoryList)
                {
                    if (row.Id == item.Id)
                    {
                        try
                        {
                            // The new value is the inverse of the cell value read at click time; a
                            // null cell makes the cast throw, and the catch below reports it.
                            _inventoryList[count].Selected_inventory = !(bool)e.CellValue;
                            gvSearchInventory.RefreshData();
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null));
                        }
                        break;
                    }
                    count++;
                }
            }
        }

        private void gvSearchInventory_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row menu is replaced; other grid menus keep their default items.
            if (e.MenuType == GridMenuType.Row)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                // The default items are removed so that only the two selection commands appear.
                menu.Items.Clear();

                // The view uses cell multi-selection, so this gives the rows the view reports as
                // selected; the heads are captured now and travel with the menu items in Tag.
                int[] selectedRows = gvSearchInventory.GetSelectedRows();
                List<SearchInventoryHead> selectedHeads = new List<SearchInventoryHead>();

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selectedHeads.Add((SearchInventoryHead)gvSearchInventory.GetRow(selectedRows[i]));
                }
                menu.Items.Add(CreateSubMenuSelectAll(selectedHeads));
                menu.Items.Add(CreateSubMenuUnselectAll(selectedHeads));
            }
        }

        DevExpress.Utils.Menu.DXMenuItem CreateSubMenuSelectAll(List<SearchInventoryHead> selHeadList)
        {
            var mnSelectAll = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("EditDocument_selectAll"), SelectAllItem_Click);
            mnSelectAll.Tag = selHeadList;
            // The image is set only when the key registered in the designer's image collection is
            // present.
            if (navbarImageCollection.Images.Keys.Contains("apply_16x16.png"))
                mnSelectAll.Image = navbarImageCollection.Images["apply_16x16.png"];

            return mnSelectAll;
        }
        /// <summary>
        /// Sets the flag on the captured row objects, which are items of _inventoryList, then
        /// refreshes so the checkboxes redraw.
        /// </summary>
        async void SelectAllItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            List<SearchInventoryHead> inventoryHeadList = (List<SearchInventoryHead>)item.Tag;

            foreach (SearchInventoryHead location in inventoryHeadList)
            {
                location.Selected_inventory = true;
            }
            gvSearchInventory.RefreshData();
        }
        DevExpress.Utils.Menu.DXMenuItem CreateSubMenuUnselectAll(List<SearchInventoryHead> selHeadList)
        {
            var mnUnselectAll = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("EditDocument_unselectAll"), UnselectAllItem_Click);
            mnUnselectAll.Tag = selHeadList;
            if (navbarImageCollection.Images.Keys.Contains("cancel_16x16.png"))
                mnUnselectAll.Image = navbarImageCollection.Images["cancel_16x16.png"];

            return mnUnselectAll;
        }
        /// <summary>
        /// Mirror of SelectAllItem_Click: clears the flag on the captured rows and refreshes the
        /// grid.
        /// </summary>
        async void UnselectAllItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            List<SearchInventoryHead> inventoryHeadList = (List<SearchInventoryHead>)item.Tag;

            foreach (SearchInventoryHead location in inventoryHeadList)
            {
                location.Selected_inventory = false;
            }
            gvSearchInventory.RefreshData();
        }
    }
}
