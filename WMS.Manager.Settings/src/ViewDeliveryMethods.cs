/*
 * Shows delivery methods in a read-only grid loaded from the manager API and opens an edit dialog
 * for a chosen row. The constructor localises the controls, builds the column caption and
 * hidden-column tables, and restores the saved grid layout. The Load event and the filter button
 * both start an async fetch whose JSON result is bound to the grid, after which captions and
 * hidden columns are applied. The row count on the main ribbon is refreshed after each load and on
 * activation, and closing saves the grid layout.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;

namespace WMS.Manager.Settings
{
    public partial class ViewDeliveryMethods : XtraForm
    {
        private const string FormName = "ViewDeliveryMethods";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        /// <summary>
        /// Stays null until the first successful load; the grid is bound to this same list, so
        /// edits to its items show after a refresh.
        /// </summary>
        private List<DeliveryMethod> _deliveryMethodList;
        private SettingsProtector _settProtect = new SettingsProtector();
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Keys are upper-case field names. It is filled once, from the constructor, because a
        /// second Dictionary.Add with the same key would throw.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls, and ls must exist before
        /// LocaliseFormControls reads strings. Binding an empty typed list before InitGrid gives
        /// the grid a DeliveryMethod source while the saved layout is restored.
        /// </summary>
        public ViewDeliveryMethods(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            gcDeliveryMethods.ForceInitialize();
            gcDeliveryMethods.DataSource = new List<DeliveryMethod>();
            new GridLocalisation().InitGrid(gcDeliveryMethods, FormName, gcDeliveryMethods.Name + ".xml");
        }

        /// <summary>
        /// Sends no filter values; it just reloads the whole list from the API.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            ViewDeliveryMethods_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The fetch is not awaited, so this returns before any data arrives.
        /// </summary>
        private void ViewDeliveryMethods_Load(object sender, EventArgs e)
        {
            getDeliveryMethodsAsync();
        }

        /// <summary>
        /// Being async void, it must catch everything itself. The cursor and loading panel are
        /// restored on every path: success, HTTP error status, or exception.
        /// </summary>
        private async void getDeliveryMethodsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvDeliveryMethods.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("deliveryMethod/list");

                if (response.IsSuccessStatusCode)
                {
                    // Blocks on the body read; headers have already arrived from the awaited
                    // GetAsync.
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    _deliveryMethodList = JsonConvert.DeserializeObject<List<DeliveryMethod>>(responseData);

                    FillControlsWithDeliveryMethodData();
                    Cursor = Cursors.Default;
                    gvDeliveryMethods.HideLoadingPanel();
                }
                else
                {
                    // For a failed status, only the error code from the response detail is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvDeliveryMethods.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvDeliveryMethods.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryMethodAsync"));
            }
        }

        /// <summary>
        /// Runs after each successful load, rebinding the grid to the new list and reapplying
        /// captions and hidden columns from the tables built in the constructor.
        /// </summary>
        private void FillControlsWithDeliveryMethodData()
        {
            gcDeliveryMethods.DataSource = _deliveryMethodList;

            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryMethods);

            // Turning off auto width lets each column keep its own width instead of being squeezed
            // to fit the grid.
            gvDeliveryMethods.OptionsView.ColumnAutoWidth = false;
            gvDeliveryMethods.ClearSelection();

            string xmlFilePath = "ViewDeliveryMethod\\" + gvDeliveryMethods.Name + ".xml";
            RenameAndHideColumns(gvDeliveryMethods, columnCaptions, hiddenColumns, xmlFilePath);

            gcDeliveryMethods.RefreshDataSource();
        }

        private void LocaliseFormControls()
        {
            //Form Title
            this.Text = ls.GetString("ViewDeliveryMethods_FormTitle");

            //Buttons
            btnFilter.Text = ls.GetString("ViewDeliveryMethods_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewDeliveryMethods_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewDeliveryMethods_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Thin wrapper so the grid, tables and file path are passed in one place.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewDeliveryMethods_ID"));
            columnCaptions.Add("CODE", ls.GetString("ViewDeliveryMethods_CODE"));
            columnCaptions.Add("NAME", ls.GetString("ViewDeliveryMethods_NAME"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_SETTING", ls.GetString("ViewDeliveryMethods_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptions.Add("DELIVERY_CARRIER_SETTING_NAME", ls.GetString("ViewDeliveryMethods_DELIVERY_CARRIER_SETTING_NAME"));
        }

        /// <summary>
        /// These id columns are kept in the data but hidden from the user.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DELIVERY_CARRIER_SETTING");
        }

        private void ViewDeliveryMethods_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryMethods);
        }

        /// <summary>
        /// Column filters are cleared before saving, so the stored layout does not carry
        /// auto-filter values into the next session.
        /// </summary>
        private void ViewDeliveryMethods_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvDeliveryMethods.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcDeliveryMethods, FormName, gcDeliveryMethods.Name + ".xml");
        }       

        /// <summary>
        /// The mouse position is turned into grid coordinates, and only a double-click on a row
        /// cell with a valid handle opens the editor; headers and empty space are ignored.
        /// </summary>
        private void gvDeliveryMethods_DoubleClick(object sender, EventArgs e)
        {
            Point clickPoint = gcDeliveryMethods.PointToClient(Control.MousePosition);
            GridHitInfo info = gvDeliveryMethods.CalcHitInfo(clickPoint);
            if(info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != GridControl.InvalidRowHandle)
                {
                    DeliveryMethod deliveryMethodItem = (DeliveryMethod)gvDeliveryMethods.GetRow(rowHandle);

                    ShowEditDeliveryMethod(deliveryMethodItem);
                }
            }
        }

        /// <summary>
        /// Assigning deliveryMethod changes only the local variable; the grid shows whatever state
        /// the bound objects hold once RefreshDataSource redraws it.
        /// </summary>
        private void ShowEditDeliveryMethod(DeliveryMethod deliveryMethod)
        {
            using (EditDeliveryMethod frmEditDeliveryMethod = new EditDeliveryMethod(deliveryMethod, _settings))
            {
                frmEditDeliveryMethod.StartPosition = FormStartPosition.CenterParent;
                frmEditDeliveryMethod.ShowDialog();

                if (frmEditDeliveryMethod.DialogResult == DialogResult.OK)
                {
                    deliveryMethod = frmEditDeliveryMethod.GetDeliveryMethod();
                    gcDeliveryMethods.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Expects the menu item's Tag to be a List of DeliveryMethod and edits its first item,
        /// then reloads the full list whatever the dialog result.
        /// </summary>
        private void EditDeliveryMethod_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem tmpMenItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            using (EditDeliveryMethod frmEditDeliveryMethod = new EditDeliveryMethod(((List<DeliveryMethod>)tmpMenItem.Tag)[0], _settings))
            {
                frmEditDeliveryMethod.StartPosition = FormStartPosition.CenterParent;
                frmEditDeliveryMethod.ShowDialog();
                ViewDeliveryMethods_Load(sender, e);
            }
        }

        /// <summary>
        /// The field name is upper-cased before comparing, so any casing matches. A value of -1 is
        /// shown blank, while 5 still shows as "5".
        /// </summary>
        private void gvDeliveryMethods_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_DELIVERY_CARRIER_SETTING")
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == -1)
                {
                    e.DisplayText = "";
                }
            }
        }
    }
}
