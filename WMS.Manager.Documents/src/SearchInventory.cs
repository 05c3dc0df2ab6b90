/*
 * Loads inventory heads from the manager API's inventory/list endpoint, filtered by the search box
 * text and an optional location, and shows them in a read-only grid. The user picks one with the
 * select button or a double-click. The form then closes with DialogResult.OK and exposes that head
 * through _selectedDocument. Caption and hidden-column tables are built once in the constructor
 * and reapplied by GridLocalisation after every successful load. The grid layout is handed to
 * GridLocalisation under FormName when the form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class SearchInventory : XtraForm
    {
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Filled once by SetHiddenColumns; holds grid field names whose columns GridLocalisation
        /// hides after each load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps grid field names to localised captions; Dictionary.Add throws on a duplicate key,
        /// so SetColumnCaptions may run only once per form instance.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;
        /// <summary>
        /// Serves both as the folder part of the XML path and as the form key passed to InitGrid
        /// and SaveGrid, so changing it separates stored layouts from earlier ones.
        /// </summary>
        private const string FormName = "SearchWarehouseInventory";
        /// <summary>
        /// Replaced on every successful load and never left null then; it is the grid's data
        /// source.
        /// </summary>
        private List<InventoryHead> _documentList = null;
        /// <summary>
        /// May be null; only a location with a positive location_id adds a filter and a name to the
        /// title.
        /// </summary>
        private WMS.Domain.Manager.Internal.Location _location;

        /// <summary>
        /// Set only just before closing with DialogResult.OK, so callers should read it only when
        /// the dialog returned OK.
        /// </summary>
        public InventoryHead _selectedDocument { get; internal set; }

        public SearchInventory(WmsSettings settings, WMS.Domain.Manager.Internal.Location location)
        {
            // ls must exist before LocaliseFormControls and apiService before the first request;
            // getInventoryDocuments is async void and not awaited, so the constructor returns
            // before the list arrives.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this._location = location;
            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            teSearchDocumentHead.SelectAll();

            // The search box is still empty here, so the first request filters by location alone,
            // or requests the full list.
            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Re-runs the request with whatever text the box holds now.
            getInventoryDocuments(ParseFilterQueryForUrl());
        }

        private void teSearchDocumentHead_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private async void getInventoryDocuments(string parameters)
        {
            try
            {
                // Every path below, success, HTTP error and exception, resets the cursor and hides
                // the loading panel.
                this.Cursor = Cursors.AppStarting;
                gvSearchInventory.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("inventory/list" + parameters);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<InventoryHead> inventoryHeadList = JsonConvert.DeserializeObject<List<InventoryHead>>(responseData);
                    // A body that deserialises to null, such as the literal null, becomes an empty
                    // list so the count shows 0.
                    if (inventoryHeadList != null)
                        _documentList = inventoryHeadList;
                    else
                        _documentList = new List<InventoryHead>();

                    gcSearchInventory.DataSource = _documentList;

                    lblDocumentCount.Text = ls.GetString("SearchDocument_lblDocumentCount");
                    // The localised text acts as a format string and the count fills its
                    // placeholder; for 3 heads the count argument is "3".
                    lblDocumentCount.Text = string.Format(lblDocumentCount.Text, _documentList.Count.ToString());

                    #region GRID LOCALISATION
                    // Runs after DataSource is set, so the columns generated for InventoryHead
                    // exist when captions and visibility are applied; the relative path becomes
                    // SearchWarehouseInventory\gvSearchInventory.xml.
                    string xmlFilePath = FormName + "\\" + gvSearchInventory.Name + ".xml";
                    GridLocalisation localisation = new GridLocalisation();
                    localisation.RenameAndHideColumns(gvSearchInventory, columnCaptions, hiddenColumns, xmlFilePath);
                    localisation.InitGrid(gcSearchInventory, FormName, gcSearchInventory.Name + ".xml");
                    #endregion

                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status only the error code from the deserialised detail is
                    // shown, and the grid keeps its previous data.
                    CustomHTTPErrorDetail cError = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(cError.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchInventory.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Covers failures in sending the request, reading the body or deserialising it.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentData"));
                this.Cursor = Cursors.Default;
                gvSearchInventory.HideLoadingPanel();
            }
        }

        /// <summary>
        /// Returns the query for the list request; with empty search text and no location the dictionary stays
        /// empty and the full list is requested.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> apiQUery = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(teSearchDocumentHead.Text))
            {
                // Keys carry their own "=", and UriFriendly builds the query from these pairs; for
                // text INV and location 5 the dictionary holds search_text= to INV and
                // id_location= to 5.
                apiQUery.Add("search_text=", teSearchDocumentHead.Text);
            }
            if (_location != null && _location.location_id > 0)
                apiQUery.Add("id_location=", _location.location_id.ToString());

            return UriFriendly.getParameterString(apiQUery);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With an empty grid or no focused row nothing happens and the dialog stays open.
            InventoryHead selected = (InventoryHead)gvSearchInventory.GetFocusedRow();
            if (selected != null)
            {
                _selectedDocument = selected;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void gvSearchDocument_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates so the hit test only accepts a
            // double-click on a data cell, not on headers or empty space.
            Point pt = gcSearchInventory.PointToClient(Control.MousePosition);
            GridHitInfo info = this.gvSearchInventory.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // The auto-filter row is a cell row too, so it is excluded explicitly.
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    _selectedDocument = (InventoryHead)gvSearchInventory.GetRow(rowHandle);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        #region ls
        private void LocaliseFormControls()
        {
            // The title format receives the location name, or an empty string when no location was
            // given.
            this.Text = string.Format(ls.GetString("SearchWarehouseInventory_FormTitle"), _location != null ? _location.name : "");
            btnSelect.Text = ls.GetString("SearchWarehouseInventory_btnSelect");
            lblDocumentCount.Text = ls.GetString("SearchWarehouseInventory_lblDocumentCount");


            // Both tables must be complete before the first load, which the constructor starts
            // right after this call.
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
        }
        private void SetHiddenColumns()
        {
            // Identifiers and the linked issue and receive document fields are hidden although
            // captions are still registered for them.
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_ISSUE");
            hiddenColumns.Add("ID_DOCUMENT_HEAD_RECEIVE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_ISSUE");
            hiddenColumns.Add("WMS_HEAD_NUMBER_RECEIVE");
        }
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation localisation = new GridLocalisation();
            localisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        #endregion

        private void SearchInventory_Load(object sender, EventArgs e)
        {
            teSearchDocumentHead.SelectAll();
        }

        private void SearchInventory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing column filters before SaveGrid keeps the stored layout from carrying the
            // filter into the next opening.
            gvSearchInventory.ClearColumnsFilter();


            #region GRID LOCALISATION
            GridLocalisation localisation = new GridLocalisation();
            localisation.SaveGrid(gcSearchInventory, FormName, gcSearchInventory.Name + ".xml");
            #endregion
        }
    }
}
