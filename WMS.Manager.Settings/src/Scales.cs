/*
 * Shows a read-only grid of scales loaded from the manager API and opens an edit dialog to add or
 * change one. The constructor creates the localised strings, the API client and the caption and
 * hidden-column tables, binds an empty list and restores the saved grid layout. Form load and the
 * filter button both call getScalesAsync, which requests "scales/list", deserialises the JSON and
 * passes it to FillControlsWithScalesData to rebind the grid, rename and hide columns and update
 * the ribbon row count. A dialog closed with OK triggers a reload, and closing the form clears
 * column filters before the grid layout is saved.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

#endregion

namespace WMS.Manager.Settings
{
    public partial class Scales : XtraForm
    {
        private const string FormName = "Scales";
        /// <summary>
        /// Holds the list from the last successful load; replaced on each one and then bound to the
        /// grid.
        /// </summary>
        private List<Scale> _scalesList;
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private RibbonControl _mainRibbonControl = null;
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once from the constructor and passed to RenameAndHideColumns on every load;
        /// Dictionary.Add throws on a repeated key, so SetColumnCaptions must not run twice.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;

        public Scales(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Must run before LocaliseFormControls, which sets Text on controls that
            // InitializeComponent creates.
            InitializeComponent();
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            gcScales.ForceInitialize();
            List<Scale> scales = new List<Scale>();

            // An empty List<Scale> lets the grid build columns for Scale before the first response
            // arrives.
            gcScales.DataSource = scales;
            GridLocalisation gridLocalOrders = new GridLocalisation();
            // The layout is stored under form name "Scales" as "gcScales.xml";
            // ViewScales_FormClosing saves to the same name.
            gridLocalOrders.InitGrid(gcScales, FormName, gcScales.Name + ".xml");
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Sends no filter values; it reloads the whole list through the same path as form
            // load.
            ViewScales_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
        }

        private void ViewScales_Load(object sender, EventArgs e)
        {
            // getScalesAsync is async void and is not awaited, so Load returns at once and the
            // grid fills when the response arrives.
            getScalesAsync();
        }

        private async void getScalesAsync()
        {
            try
            {
                // The cursor and loading panel are reset on each exit path: success, error status
                // and exception.
                Cursor = Cursors.AppStarting;
                gvScales.ShowLoadingPanel();
                

                // The path is relative to the service address given to ApiService in the
                // constructor.
                HttpResponseMessage response = await apiService.Client.GetAsync("scales/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A JSON body of null yields a null list, which is bound as it is.
                    this._scalesList = JsonConvert.DeserializeObject<List<Scale>>(responseData);
                    FillControlsWithScalesData();
                    Cursor = Cursors.Default;
                    gvScales.HideLoadingPanel();
                }
                else
                {
                    ExceptionDeserializer errorDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = errorDeserializer.getErrorDetail(response);
                    // Only the error code from the response detail is shown.
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvScales.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvScales.HideLoadingPanel();
                ExceptionDeserializer errorDeserializer = new ExceptionDeserializer(ls);
                // Passes the method name so the message shows where the failure happened.
                string errorSpecific = errorDeserializer.getCatchErrorDetail(ex, null, "getScalesAsync");
                XtraMessageBox.Show(errorSpecific);
            }
        }

        private void FillControlsWithScalesData()
        {         

            // Replaces the empty list bound in the constructor.
            gcScales.DataSource = _scalesList;
            // nastavi ribon s stevilom pogledanih zapisov in st. vseh zapisov
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvScales);
            // potrebno nastavit ob vsakem setu podatkov ?
            gvScales.OptionsView.ColumnAutoWidth = false;
            // počisti selektirani zapisi-vrstice
            gvScales.ClearSelection();
            // GridView get name and xml name
            string xmlPath = @"Scales\" + gvScales.Name + ".xml";
            // rename and hide grid columns
            RenameAndHideColumns(gvScales, columnCaptions, hiddenColumns, xmlPath);
            // Redraws after captions and visibility change.
            gcScales.RefreshDataSource();
            
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("Scales_FormTitle");
            // The filter buttons use keys from the payment methods view.
            btnFilter.Text = ls.GetString("ViewPaymentMethods_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewPaymentMethods_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewPaymentMethods_btnExportView");            
            btnAddScale.Text = ls.GetString("Scales_btnAddScale");
            // nastavi izpis slovenskih imen polj
            SetColumnCaptions();
            // nastavi polja, ki se ne izpisejo
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gridLocaliser = new GridLocalisation();
            gridLocaliser.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);

        }

        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("COLUMN_Scales_ID"));
            this.columnCaptions.Add("NAME", ls.GetString("COLUMN_Scales_NAME"));
            this.columnCaptions.Add("IP", ls.GetString("COLUMN_Scales_IP"));
            this.columnCaptions.Add("PORT", ls.GetString("COLUMN_Scales_PORT"));
        }

        private void SetHiddenColumns()
        {
            // ID still gets a caption but is not shown.
            this.hiddenColumns.Add("ID");
        }

        private void ViewScales_Activated(object sender, EventArgs e)
        {
            // Activated fires whenever this form regains focus, so the ribbon count again reflects
            // this grid.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvScales);
        }

        private void ViewScales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so the layout saved next does not include the current
            // column filters.
            gvScales.ClearColumnsFilter();
            GridLocalisation gridLocalOrders = new GridLocalisation();
            gridLocalOrders.SaveGrid(gcScales, FormName, gcScales.Name + ".xml");
        }

        #region gvScales_DoubleClick - omogoča pregled in urejanje tehtnice

        private void gvScales_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no coordinates, so the current mouse position is converted to
            // grid coordinates and hit-tested.
            Point _p = gcScales.PointToClient(Control.MousePosition);
            GridHitInfo _info = gvScales.CalcHitInfo(_p);

            if (_info.InRowCell)
            {
                int _row = _info.RowHandle;
                // Excludes the new-item row, which has no bound Scale.
                if (_row != GridControl.NewItemRowHandle)
                {
                    // GetRow returns the bound Scale object itself, which is passed to the editor.
                    ShowEditScales((Scale)gvScales.GetRow(_row));
                }
            }
        }
        #endregion

        

        private void ShowEditScales(Scale scales)
        {
            // The dialog is disposed after its result is read, and the list reloads only on OK.
            using (EditScales editScales = new EditScales(scales,_settings))
            {
                editScales.StartPosition = FormStartPosition.CenterParent;
                editScales.ShowDialog();

                if (editScales.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    getScalesAsync();
                }
            }
        }

        #region FormButtonsEvents
        private void btnAddScale_Click(object sender, EventArgs e)
        {
            // Passes null instead of an existing row; as with editing, the list reloads only when
            // the dialog returns OK.
            using (EditScales editScales = new EditScales(null,_settings))
            {
                editScales.StartPosition = FormStartPosition.CenterParent;
                editScales.ShowDialog();

                if (editScales.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    getScalesAsync();
                }
            }
        }






        #endregion



    }
}
