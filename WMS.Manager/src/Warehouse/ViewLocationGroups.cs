/*
 * Lists location groups fetched from a web service and lets the user filter, export, create, edit,
 * delete and clone from this form. The constructor localises the controls, which also fills the
 * column caption and hidden-column tables, prepares the grid and starts the first load. The filter
 * text is turned into a query string by ParseFilterQueryForUrl, and getLocationGroupData sends it
 * to location_group/search, binds the result and reapplies captions and hidden columns. Each
 * editor or clone dialog closed with OK, and each successful delete, reloads the grid with the
 * current filter so the view stays in step with the server.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using WMS.Manager.Common.Settings;
using DevExpress.Data;
using WMS.Domain.Manager.Response;
using Newtonsoft.Json;
using WMS.Manager.Common;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common.SupportClasses;
using System.Collections.Generic;
using DevExpress.DataAccess.Json;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Menu;
using System.Drawing;
using System.Windows.Forms;

namespace WMS.Manager.Warehouse
{
    public partial class ViewLocationGroups : XtraForm
    {
        #region Initialisation

        /// <summary>
        /// Used as the grid layout location: InitGrid passes it with "gcLocationGroups.xml", and
        /// each load builds "ViewLocationGroups\gvLocationGroups.xml" from it.
        /// </summary>
        private const String FormName = "ViewLocationGroups";

        /// <summary>
        /// Created in the constructor with a service-relative base path; every request in this form
        /// goes through its Client.
        /// </summary>
        ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Replaced on each successful load; an empty list is used when the response body
        /// deserializes to null.
        /// </summary>
        private List<ResponseLocationGroup> _locationGroupsList = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Both collections are filled once, by LocaliseFormControls, and read on every load;
        /// Dictionary.Add throws on a duplicate key, so the filling methods must not run twice per
        /// instance.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        
        public ViewLocationGroups(WmsSettings settings, RibbonControl ribbonControl)
        {
            // Order matters: ls must exist before LocaliseFormControls, controls must exist before
            // they are touched, and apiService must exist before the first load.
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            LocaliseFormControls();
            FillControls();
            InitGrid();
            // getLocationGroupData is async void, so the constructor returns while the request
            // runs and the grid shows its loading panel meanwhile.
            getLocationGroupData(ParseFilterQueryForUrl());

            //Because Dev. Express has a bug, when the user changes the appearance of some layout and then reopens form, the saved layout is applied.
            DevExpress.XtraLayout.LayoutControl.AllowCustomizationDefaultValue = false;
        }

        #endregion
        #region FormLocalisation
        private void FillControls()
        {
           
        }

       
        #region GRID

        private void InitGrid()
        {
            // Binding an empty typed list lets the grid create its columns from
            // ResponseLocationGroup before the saved layout is applied.
            gcLocationGroups.ForceInitialize();
            gcLocationGroups.DataSource = new List<ResponseLocationGroup>();
            new GridLocalisation().InitGrid(gcLocationGroups, FormName, gcLocationGroups.Name + ".xml");
        }

        #endregion
        #endregion
        #region SearchFilter

        //Search filter search button
        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Reloads with whatever is currently typed in the filter box.
            getLocationGroupData(ParseFilterQueryForUrl());
        }

        //Parse the fields from the filter to a url
        String ParseFilterQueryForUrl()
        {
            // Keys carry their own "=", so a trimmed input of "A1" is stored as key
            // "locationGroupName=" with value "A1".
            Dictionary<string, string> filter = new Dictionary<string, string>();

            // Blank or whitespace-only input adds no entry, so the search runs with an empty
            // parameter dictionary.
            if (!string.IsNullOrEmpty(txtLocationGroupName.Text.Trim()))
                filter.Add("locationGroupName=", txtLocationGroupName.Text.Trim());
                                           
            // The resulting string is appended directly after "location_group/search" in
            // getLocationGroupData.
            return UriFriendly.getParameterString(filter);
        }
        #endregion
        #region Data loading

        //Load filtered location groups
        // await because we are awaiting a result
        private async void getLocationGroupData(string parametersUrl)
        {
            // As an async void method, nothing reaches a caller, so every failure must be handled
            // here; each branch restores the cursor and hides the loading panel itself.
            try
            {
                Cursor = Cursors.AppStarting;
                gvLocationGroups.ShowLoadingPanel();

                // API request
                HttpResponseMessage response = await apiService.Client.GetAsync(
                    $"location_group/search{parametersUrl}");
                // On a non-success status the grid keeps its previous rows and only the error code
                // is shown.
                if (response.IsSuccessStatusCode)
                {
                    // When the requests return Ok we read the result and transform the json to objects
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is expected to hold a LocationGroupsList; if that property is null,
                    // the grid is bound to null.
                    ResponseLocationList response1 = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    if (response1 != null)
                        _locationGroupsList = response1.LocationGroupsList;
                    else
                        _locationGroupsList = new List<ResponseLocationGroup>();

                    gcLocationGroups.DataSource = _locationGroupsList;
                    // Runs after binding so the ribbon shows the count of the new rows.
                    MainRibbonFunctions.SetRowCount(this._mainRibbonControl,this.ls, gvLocationGroups);

                    gvLocationGroups.OptionsView.ColumnAutoWidth = false;
                    gvLocationGroups.ClearSelection();
                    string xmlFilePath = $"{FormName}\\{gvLocationGroups.Name}.xml";
                    // Captions and hidden columns are applied again after each rebind, using the
                    // tables filled in the constructor.
                    new GridLocalisation().RenameAndHideColumns(gvLocationGroups, columnCaptions, hiddenColumns, xmlFilePath);
                    gcLocationGroups.RefreshDataSource();
                    Cursor = Cursors.Default;
                    gvLocationGroups.HideLoadingPanel();
                }
                else
                {
                    // The server error is turned into a CustomHTTPErrorDetail and only its eCode
                    // is displayed.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvLocationGroups.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvLocationGroups.HideLoadingPanel();
                // The method name passed here identifies the context of the error message.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getLocationData"));
            }
        }
        #endregion

        #region Extensions

        /// <summary>
        /// Overrides the designer's fixed texts with resource strings for the current culture, then
        /// builds the column tables used by every load.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewLocationGroups_FormTitle");

            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");

            groupFilterLocation.Caption = ls.GetString("ViewLocationGroups_groupFilterLocationGroups");

            btnNewLocation.Text = ls.GetString("ViewLocationGroups_btnNewLocationGroup");    

            btnCloneLocation.Text = ls.GetString("ViewLocationGroups_btnCloneLocation");

            lblLocationGroupName.Text = ls.GetString("ViewLocationGroups_lblLocationGroupName");

            SetColumnCaptions();
            SetHiddenColumns();

        }

        /// <summary>
        /// Keys are grid column field names; GROUPNAME and NAME share the same resource string.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("GROUPID", ls.GetString("Column_ID"));
            columnCaptions.Add("GROUPNAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("SELECTEDLOCATION", ls.GetString("ResponseLocation_SELECTEDLOCATION"));
            columnCaptions.Add("NAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("WEIGHT", ls.GetString("ResponseLocation_WEIGHT"));
            columnCaptions.Add("BARCODE", ls.GetString("ResponseLocation_BARCODE"));
            columnCaptions.Add("ALTERNATE_CODE", ls.GetString("ResponseLocation_ALTERNATE_CODE"));
            columnCaptions.Add("CODE", ls.GetString("ResponseLocation_CODE"));
            columnCaptions.Add("LOCATION_DESCRIPTION", ls.GetString("ResponseLocation_LOCATION_DESCRIPTION"));
            columnCaptions.Add("SYNC_WITH_ERP", ls.GetString("ResponseLocation_SYNC_WITH_ERP"));
            columnCaptions.Add("ID_LOCATION_TYPE", ls.GetString("ResponseLocation_ID_LOCATION_TYPE"));
            columnCaptions.Add("CHILDID", ls.GetString("ResponseLocation_CHILDID"));
            columnCaptions.Add("PARENTID", ls.GetString("ResponseLocation_PARENTID"));
            columnCaptions.Add("LOCALISED_STATUS", ls.GetString("ResponseLocation_LOCALISED_STATUS"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseLocation_ID_STATUS"));
            columnCaptions.Add("BLOCKADE", ls.GetString("ResponseLocation_BLOCKADE"));
            columnCaptions.Add("SOURCE_WAREHOUSE", ls.GetString("ResponseLocation_SOURCE_WAREHOUSE"));
            columnCaptions.Add("TARGET_WAREHOUSE", ls.GetString("ResponseLocation_TARGET_WAREHOUSE"));
        }

        /// <summary>
        /// Every captioned column except GROUPID and GROUPNAME is listed here, so those two are the
        /// only captioned columns left visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            //hide these columns
            hiddenColumns.Add("SELECTEDLOCATION");
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
            hiddenColumns.Add("NAME");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("BARCODE");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("LOCATION_DESCRIPTION");
            hiddenColumns.Add("CODE");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("SYNC_WITH_ERP");
            hiddenColumns.Add("BLOCKADE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("LOCALISED_STATUS");
            hiddenColumns.Add("SOURCE_WAREHOUSE");
            hiddenColumns.Add("TARGET_WAREHOUSE");
        }

        private void btnNewLocation_Click(object sender, EventArgs e)
        {

            // Passes null instead of an existing group, unlike ShowEditLocationGroups, which
            // passes the double-clicked row.
            EditLocationGroups editLocationForm = new EditLocationGroups(null, this._settings, this._mainRibbonControl);
            editLocationForm.ShowDialog();

            // Only an OK result reloads; Cancel or closing the dialog leaves the grid as it is.
            if (editLocationForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // API request                
                getLocationGroupData(ParseFilterQueryForUrl());
            }
        }

        //Search filter clear button
        private void btnClear_Click(object sender, EventArgs e)
        {
            // No reload follows, so the grid keeps its current rows until Filter is pressed.
            SearchFilterControls.Clear(this.navBarFilter);
        }

        //Search filter print current view
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Counts loaded data rows; with 1001 rows the question is asked, with 1000 the preview
            // opens directly.
            if (gvLocationGroups.DataRowCount > 1000)
            {
                DialogResult dialog = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                // Only Yes continues; No and Cancel both abort the export.
                if (dialog != DialogResult.Yes)
                {
                    return;
                }
            }              

            GridExporter printer = new GridExporter();
            // The form's Name is passed along with the grid and its view.
            printer.ShowPreview(gcLocationGroups, gvLocationGroups, this.Name);
        }
                
        private void gvLocationGroups_DoubleClick(object sender, EventArgs e)
        {

            // The screen mouse position is converted to grid coordinates because CalcHitInfo works
            // in the grid's client space.
            Point pt = gcLocationGroups.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvLocationGroups.CalcHitInfo(pt);
            // Double-clicks on headers, empty space or other non-cell areas do nothing.
            if (info.InRowCell)
            {
                // Row handle of the double-clicked row
                int rowHandle = info.RowHandle;

                //in auto filter row
                if (rowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    // The auto-filter row holds filter criteria, not a group, so it must not open
                    // the editor.
                    return;
                }

                ShowEditLocationGroups((ResponseLocationGroup)gvLocationGroups.GetRow(rowHandle));
            }
        }

        private void ShowEditLocationGroups(ResponseLocationGroup locationGroup)
        {
            // The using block disposes the dialog once it has closed and the optional reload has
            // started.
            using (EditLocationGroups editLocationForm = new EditLocationGroups(locationGroup, this._settings, this._mainRibbonControl))
            {
                editLocationForm.StartPosition = FormStartPosition.CenterParent;
                editLocationForm.ShowDialog();

                if (editLocationForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // API request                
                    getLocationGroupData(ParseFilterQueryForUrl());
                }
            }
        }


        /// <summary>
        /// Only row menus are replaced; other grid menus keep their default items.
        /// </summary>
        private void gvLocationGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            //Create a custom menu if the right button was clicked over the data
            if ((e.MenuType == GridMenuType.Row))
            {
                //We always have the menu from the editable grid
                var currentMenu = e.Menu;

                //We clear all of the default items and add the new ones
                currentMenu.Items.Clear();

                // The delete item is built from every selected row, not only the row under the
                // mouse.
                int[] rows = gvLocationGroups.GetSelectedRows();
                List<ResponseLocationGroup> selDocumentList = new List<ResponseLocationGroup>();
                for (int i = 0; i < rows.Length; i++)
                {
                    selDocumentList.Add((ResponseLocationGroup)gvLocationGroups.GetRow(rows[i]));
                }
                // The single item added here opens the delete confirmation for the captured rows.
                DXMenuItem moveToWaitingItem = CreateSubMenuToWaitingQueue(selDocumentList);
                currentMenu.Items.Add(moveToWaitingItem);

                ResponseLocationGroup selectedGroup =
                    (ResponseLocationGroup)gvLocationGroups.GetRow(e.HitInfo.RowHandle);
            }
        }

        #region Move to final state

        //Submenu that controls the delete menu option
        DXMenuItem CreateSubMenuToWaitingQueue(List<ResponseLocationGroup> selDocumentList)
        {
            // The selected rows are stored in Tag so the click handler receives exactly the list
            // captured when the menu opened.
            var subMenuItem =
                new DXMenuItem(ls.GetString("ViewLocationGroups_delete"), new EventHandler(MoveDocumentToWaitingQueueItem_Click));
            subMenuItem.Tag = selDocumentList;
            return subMenuItem;
        }

        async private void MoveDocumentToWaitingQueueItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewLocationGroups_delete_group");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            // Only Yes proceeds; Cancel or closing the box deletes nothing.
            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                // The Tag list from CreateSubMenuToWaitingQueue is passed unchanged to the delete
                // request.
                deleteLocationGroup((List<ResponseLocationGroup>)item.Tag);
                Cursor = Cursors.Default;
            }
        }

        private async void deleteLocationGroup(List<ResponseLocationGroup> group)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvLocationGroups.ShowLoadingPanel();

                // The whole list is posted as JSON in one request, so all selected groups go to
                // the server together.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(
                    $"location_group/delete", group);

                if (response.IsSuccessStatusCode)
                {
                    // The reload hides the loading panel itself, which is why this branch does not
                    // hide it.
                    getLocationGroupData(ParseFilterQueryForUrl());
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvLocationGroups.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvLocationGroups.HideLoadingPanel();
                // The method name passed here identifies the context of the error message.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deleteLocationGroup"));
            }

        }

        #endregion

        private void btnCloneLocation_Click(object sender, EventArgs e)
        {

            // Opens the clone dialog with null as its first argument, then reloads only if it
            // closes with OK.
            CloneWarehouse cloneWarfehouseForm = new CloneWarehouse(null, this._settings, this._mainRibbonControl);
            cloneWarfehouseForm.ShowDialog();

            if (cloneWarfehouseForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // API request                
                getLocationGroupData(ParseFilterQueryForUrl());
            }
        }
        #endregion
    }
}
