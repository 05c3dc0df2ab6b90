/*
 * Shows trucks from the master-data web service in a read-only grid, filtered by the name and
 * registry-number boxes, and lets the user export the grid, add or edit a truck in an EditTrucks
 * dialog, and delete selected trucks. The constructor prepares localised captions and the
 * hidden-column list, binds the grid, then starts the first search. Every search builds its query
 * from the current filter text, so a reload after an edit or delete keeps the user's filter. Loads
 * and deletes run as async void calls, and _truckDataRequestId decides which load result reaches
 * the grid.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid;


namespace WMS.Manager.Warehouse
{
    public partial class ViewTrucks : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Serves as the form's Name (assigned in InitializeComponent) and as the folder part of
        /// the grid layout XML paths.
        /// </summary>
        private const string FormName = "ViewTrucks";

        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private List<Truck> _truckList = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Incremented at the start of each getTruckData call and compared again after the await.
        /// </summary>
        private int _truckDataRequestId = 0;
        /// <summary>
        /// Filled once from the constructor, because Dictionary.Add throws on a key that is already
        /// present if the captions are set a second time.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// The order matters: ls must exist before LocaliseFormControls, which overwrites the
        /// designer texts and so must follow InitializeComponent. The grid is bound before the
        /// first search. That search is async, so the constructor returns before any data arrives.
        /// </summary>
        public ViewTrucks(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            LocaliseFormControls();
            FillControls();
            InitGrid();
            getTruckData(ParseFilterQueryForUrl());
        }

        private void FillControls()
        {

        }

        private void InitGrid()
        {
            // Binding an empty List<Truck> gives the grid a non-null source with no rows until the
            // first search response is applied.
            gcTrucks.ForceInitialize();
            gcTrucks.DataSource = new List<Truck>();
            new GridLocalisation().InitGrid(gcTrucks, FormName, $"{gcTrucks.Name}.xml");
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getTruckData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Trimmed, non-blank boxes become entries and blank ones are left out. For example, " MAN
        /// " with an empty registry box gives one entry, "truckName=" with "MAN". Both boxes empty
        /// give an empty dictionary. The result is appended directly to "truck/search".
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(txtTruckName.Text.Trim()))
                parameters.Add("truckName=", txtTruckName.Text.Trim());
            if (!string.IsNullOrEmpty(txtRegistryNumber.Text.Trim()))
                parameters.Add("registryNumber=", txtRegistryNumber.Text.Trim());
            return UriFriendly.getParameterString(parameters);
        }


        /// <summary>
        /// async void: callers cannot await it, so several calls (for example after each delete)
        /// can finish in any order; only the response of the most recently started call is applied.
        /// </summary>
        private async void getTruckData(string parametersUrl)
        {
            try
            {
                // If Filter starts call 1 and a delete then starts call 2, a late reply to call 1
                // sees 1 != 2 and returns here. The cursor and loading panel are then left for
                // call 2 to reset.
                int requestId = ++_truckDataRequestId;
                Cursor = Cursors.AppStarting;
                gvTrucks.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("truck/search" + parametersUrl);
                if (requestId != _truckDataRequestId)
                    return;
                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks the UI thread until the response body has been read.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var truckList = JsonConvert.DeserializeObject<List<Truck>>(responseData);
                    // A body that deserializes to null, such as JSON null, is replaced by an empty
                    // list so the grid never gets a null source.
                    if (truckList != null)
                        _truckList = truckList;
                    else
                        _truckList = new List<Truck>();

                    gcTrucks.DataSource = _truckList;
                    // Runs after the new DataSource is assigned, so the ribbon count reflects this
                    // response.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvTrucks);

                    gvTrucks.OptionsView.ColumnAutoWidth = false;
                    gvTrucks.ClearSelection();

                    var xmlFilePath = FormName + "\\" + gvTrucks.Name + ".xml";
                    // Runs after every successful load, applying the captions from
                    // SetColumnCaptions and hiding the columns from SetHiddenColumns.
                    new GridLocalisation().RenameAndHideColumns(gvTrucks, columnCaptions, hiddenColumns, xmlFilePath);

                    gcTrucks.RefreshDataSource();
                    Cursor = Cursors.Default;
                    gvTrucks.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status, only the error code is shown and the grid keeps its
                    // previous rows.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvTrucks.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Covers transport errors and deserialization exceptions alike, restoring the
                // cursor and the loading panel before reporting.
                Cursor = Cursors.Default;
                gvTrucks.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getTruckData)));
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localised strings and fills the caption and
        /// hidden-column collections used on each load.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewTrucks_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");
            btnNewTruck.Text = ls.GetString("ViewTrucks_btnNewTruck");

            groupFilterTruck.Caption = ls.GetString("ViewTrucks_groupFilterTruck");

            lblRegistryNumber.Text = ls.GetString("ViewTrucks_lblRegistryNumber");
            lblTruckName.Text = ls.GetString("ViewTrucks_lblTruckName");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("NAME", ls.GetString("Column_NAME"));
            columnCaptions.Add("REGISTRY_NUMBER", ls.GetString("ViewTrucks_REGISTRY_NUMBER"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("MAXIMAL_WEIGHT", ls.GetString("ViewTrucks_MAXIMAL_WEIGHT"));
            columnCaptions.Add("MAXIMAL_VOLUME", ls.GetString("ViewTrucks_MAXIMAL_VOLUME"));
        }

        private void SetHiddenColumns()
        {
            // Keeps the ID column out of view after every load.
            hiddenColumns.Add("ID");
        }

        private void btnNewLocation_Click(object sender, EventArgs e)
        {
            // A null truck opens the dialog for a new entry. The list is reloaded only when the
            // dialog ends with OK.
            EditTrucks newTruckForm = new EditTrucks(_settings, null);
            newTruckForm.ShowDialog();
            if (newTruckForm.DialogResult == DialogResult.OK)
            {
                getTruckData(ParseFilterQueryForUrl());
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only empties the filter controls. The grid keeps its rows until Filter is pressed
            // again.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user must confirm. No, Cancel or closing the box aborts, while
            // exactly 1000 rows export without asking.
            if (gvTrucks.DataRowCount > 1000)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult != DialogResult.Yes) return;
            }

            new GridExporter().ShowPreview(gcTrucks, gvTrucks, Name);
        }

        private void gvLocationGroups_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no position, so the current mouse position is mapped into grid
            // coordinates to find the clicked cell.
            Point location = gcTrucks.PointToClient(Control.MousePosition);
            GridHitInfo info = gvTrucks.CalcHitInfo(location);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // The auto-filter row is shown, so double-clicking its cells must not open an
                // editor.
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    ShowEditTrucks((Truck)gvTrucks.GetRow(rowHandle));
                }
            }
        }

        private void ShowEditTrucks(Truck truck)
        {
            using (EditTrucks newDocumentForm = new EditTrucks(_settings, truck))
            {
                newDocumentForm.StartPosition = FormStartPosition.CenterParent;
                newDocumentForm.ShowDialog();
                if (newDocumentForm.DialogResult == DialogResult.OK)
                {
                    getTruckData(ParseFilterQueryForUrl());
                }
            }
        }

        private void gvLocationGroups_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row menu is replaced, and its default items are cleared so that delete is
            // the single entry. With cell multi-select, a row counts as selected when any of its
            // cells is.
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();
                int[] selectedRows = gvTrucks.GetSelectedRows();
                List<Truck> selTruckList = new List<Truck>();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selTruckList.Add((Truck)gvTrucks.GetRow(selectedRows[i]));
                }
                menu.Items.Add(CreateSubMenuDeleteTruck(selTruckList));
            }
        }

        private DXMenuItem CreateSubMenuDeleteTruck(List<Truck> selDocumentList)
        {
            DXMenuItem deleteItem = new DXMenuItem(ls.GetString("ViewTrucks_delete"), DeleteTruckItem_Click);
            // The selection is captured when the menu opens and travels to the click handler in
            // Tag.
            deleteItem.Tag = selDocumentList;
            return deleteItem;
        }

        private async void DeleteTruckItem_Click(object sender, EventArgs e)
        {
            var item = sender as DXMenuItem;
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewTrucks_delete_question");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);

            if (result == DialogResult.Yes)
            {
                // deleteTruck is not awaited, so all deletes run at the same time. Each success
                // starts its own reload, and the request counter keeps only the last one started.
                foreach (Truck truck in (List<Truck>)item.Tag)
                {
                    deleteTruck(truck);
                }
                // Reached as soon as the deletes have been started, not when they finish.
                Cursor = Cursors.Default;
            }
        }

        private async void deleteTruck(Truck truck)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvTrucks.ShowLoadingPanel();
                // Posts the whole Truck object as JSON. On success the reload started below hides
                // the loading panel, and on failure it is hidden here.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("truck/delete"), truck);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<string>(responseData);
                    Cursor = Cursors.Default;
                    getTruckData(ParseFilterQueryForUrl());
                    Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvTrucks.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvTrucks.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(deleteTruck)));
            }
        }

        private void gcTrucks_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null)
                return;
            var view = grid.FocusedView as GridView;
            // The selection is read from gvTrucks, the grid's only view, once the focused view
            // confirms at least one selected row.
            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length > 0)
            {
                int[] selectedRows = gvTrucks.GetSelectedRows();
                List<Truck> selTruckList = new List<Truck>();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selTruckList.Add((Truck)gvTrucks.GetRow(selectedRows[i]));
                }
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("ViewTrucks_delete_question");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                DialogResult result = XtraMessageBox.Show(args);

                if (result == DialogResult.Yes)
                {
                    foreach (Truck truck in selTruckList)
                    {
                        deleteTruck(truck);
                    }
                }
                // Set for any Delete press with a selection, even after Cancel, so the grid does
                // no further processing of the key.
                e.Handled = true;
            }
        }
    }
}
