/*
 * Shows a dialog that searches trucks through a web service and hands the chosen ones back to the
 * caller. The constructor localises the controls, fills the column caption and hidden-column
 * tables, creates the API client, puts the given text in the search box and runs a first search.
 * Pressing Enter or the box's button searches again and rebinds the grid. The select button, Enter
 * in the grid or a double-click on a row fills the Truck list and closes the form with OK. Escape
 * only closes it, and on closing the grid layout is saved with its filters cleared.
 */
#region Using Directives

using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common; 

#endregion

namespace WMS.Manager.Documents
{
    public partial class SearchTruck : XtraForm
    {
        #region Local variables
        
        /// <summary>
        /// Created in the constructor with the master data service path; every search sends a GET
        /// to "truck/search" through its client.
        /// </summary>
        private WMS.Manager.Common.ApiService apiService = null;
        WmsSettings _settings = null;
        const string FormName = "SearchTruck";
        /// <summary>
        /// Used only to seed the search box when the form opens.
        /// </summary>
        string _truckText = "";
        /// <summary>
        /// Stays null until a selection path runs, so a caller that closes the form with Escape
        /// gets null from Truck.
        /// </summary>
        List<Truck> _truck;
        /// <summary>
        /// Column field names to hide, filled once from the constructor; a second fill would add
        /// duplicates.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Field name to localised caption; filled once, because Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;
        /// <summary>
        /// Holds the latest search result bound to the grid and is replaced by each search.
        /// </summary>
        List<Truck> _truckList = new List<Truck>();
        #endregion

        #region Properties

        /// <summary>
        /// Holds null, or a new list built by the last selection; a selection with no highlighted
        /// rows gives an empty list.
        /// </summary>
        public List<Truck> Truck
        {
            get { return _truck; }
        }
        #endregion

        #region Document Form Methods

        /// <summary>
        /// InitializeComponent must run first so the controls exist, and ls must exist before
        /// LocaliseFormControls reads strings from it.
        /// </summary>
        public SearchTruck(WmsSettings settings, string truckText, ROW_SELECTION_MODE rowSelection)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new WMS.Manager.Common.ApiService(_settings, "/ManagerMasterDataApi.svc/");
            _truckText = truckText;
            teSearchTruck.Text = _truckText;
            teSearchTruck.SelectAll();

            // Binds an empty typed list so the grid has a source before the saved layout is loaded
            // onto it.
            gcSearchTruck.DataSource = new List<Truck>();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcSearchTruck, FormName, gcSearchTruck.Name + ".xml");

            // Any other selection mode leaves MultiSelect at its designer default.
            if (rowSelection == WMS.Domain.IFC.ROW_SELECTION_MODE.MultipleRow)
                gvSearchTruck.OptionsSelection.MultiSelect = true;
            else if (rowSelection == WMS.Domain.IFC.ROW_SELECTION_MODE.SingleRow)
                gvSearchTruck.OptionsSelection.MultiSelect = false;

            // getTruckData is async void, so the constructor returns before the response arrives
            // and the grid fills in later.
            getTruckData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Returning true after Close stops Escape from reaching any other handler.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void teSearchTruckHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            getTruckData(ParseFilterQueryForUrl());
        }

        private void teSearchTruckHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                getTruckData(ParseFilterQueryForUrl());
            }
        }

        #endregion

        #region Form Data Methods

        /// <summary>
        /// Shows the cursor and loading panel, awaits the search, then either binds the
        /// deserialised list or shows the error code; each branch and the catch reset the cursor
        /// and hide the panel. Being async void, nothing awaits it, so every exception must be
        /// handled here.
        /// </summary>
        private async void getTruckData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchTruck.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("truck/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    List<Truck> truckList = JsonConvert.DeserializeObject<List<Truck>>(responseData);
                    
                    // A body that deserialises to null binds an empty list, so the count below
                    // reads 0 rather than throwing.
                    if (truckList != null)
                        _truckList = truckList;
                    else
                        _truckList = new List<Truck>();

                    gcSearchTruck.DataSource = _truckList;

                    // Rename and hide a column
                    string xmlFilePath = "SearchTruck\\" + gvSearchTruck.Name + ".xml";
                    GridLocalisation gridLocalisation = new GridLocalisation();
                    // Captions and hidden columns are applied again after every bind, using an xml
                    // file under the SearchTruck folder named after the view.
                    gridLocalisation.RenameAndHideColumns(gvSearchTruck, columnCaptions, hiddenColumns, xmlFilePath);

                    // For example three results give the localised label followed by "3".
                    lblItemCount.Text = ls.GetString("SearchTruck_lblDocumentCount") + _truckList.Count.ToString();
                    this.Cursor = Cursors.Default;
                    gvSearchTruck.HideLoadingPanel();
                }
                else
                {
                    // A non-success status is turned into an error detail read from the response,
                    // and only its eCode is shown.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchTruck.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchTruck.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getTruckData"));
            }
        }

        /// <summary>
        /// Text that is empty or only whitespace adds no parameter; otherwise the trimmed text goes
        /// in under the key "searchText=", which already carries its equals sign.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> dictParams = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(teSearchTruck.Text.Trim()))
            {
                dictParams.Add("searchText=", teSearchTruck.Text.Trim());
            }
            
            return UriFriendly.getParameterString(dictParams);
        }
        #endregion

        #region Grid functions
        private void btnSelect_Click(object sender, EventArgs e)
        {
            GetAllSelectedRows();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds a fresh list from the handles of all highlighted rows, in the order
        /// GetSelectedRows returns them.
        /// </summary>
        private void GetAllSelectedRows() // GET ALL SELECTED ROWS
        {
            int[] selectedRows = gvSearchTruck.GetSelectedRows();
            _truck = new List<Truck>();
            foreach (int selRow in selectedRows)
            {
                _truck.Add((Truck)gvSearchTruck.GetRow(selRow));
            }
        }

        private void gvSearchTruck_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates so the hit test can tell whether
            // a data cell was clicked; headers and empty space are ignored.
            System.Drawing.Point p = gcSearchTruck.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchTruck.CalcHitInfo(p); // CALCULATE CLICKED ROW
            if (info.InRowCell)
            {
                int _focusedRow = info.RowHandle;
                if (_focusedRow != DevExpress.XtraGrid.GridControl.InvalidRowHandle) // SELECTING SINGLE BY DOUBLECLICK
                {
                    _truck = new List<Truck>();
                    _truck.Add((Truck)gvSearchTruck.GetRow(_focusedRow));
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            }
        }
        #endregion

        #region Localisation
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchTruck_FormTitle");

            btnSelect.Text = ls.GetString("Button_SELECT");
            lblItemCount.Text = ls.GetString("SearchTruck_lblDocumentCount") + "0";

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions() // Rename columns
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("NAME", ls.GetString("Column_NAME"));
            columnCaptions.Add("REGISTRY_NUMBER", ls.GetString("Column_REGISTRY_NUMBER"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("MAXIMAL_WEIGHT", ls.GetString("Column_MAXIMAL_WEIGHT"));
            columnCaptions.Add("MAXIMAL_VOLUME", ls.GetString("Column_MAXIMAL_VOLUME"));
        }

        private void SetHiddenColumns() // Hide Columns
        {
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Applies captions and hidden columns to the given view with the same SearchTruck xml path
        /// that getTruckData builds inline.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFilePath = "SearchTruck\\" + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        #endregion

        #region Grid & UserForm Events

        /// <summary>
        /// Filters are cleared first so the saved layout does not carry the current filter into the
        /// next opening.
        /// </summary>
        private void SearchTruck_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchTruck.ClearColumnsFilter();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcSearchTruck, FormName, gcSearchTruck.Name + ".xml");
        }

        /// <summary>
        /// Enter in the grid selects the highlighted rows and closes with OK; e.Handled stops the
        /// grid from also processing the key.
        /// </summary>
        private void gcSearchTruck_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;

            GridView view = grid.FocusedView as GridView;
            if (e.KeyData == Keys.Return)
            {
                GetAllSelectedRows();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                e.Handled = true;
                this.Close();
            }
        }

        /// <summary>
        /// Selects the text again when the form shows, so typing replaces the text passed in
        /// instead of appending to it.
        /// </summary>
        private void SearchTruck_Load(object sender, EventArgs e)
        {
            teSearchTruck.SelectAll();
        }
        #endregion
    }
}
