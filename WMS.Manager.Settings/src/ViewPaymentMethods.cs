/*
 * Lists payment methods from the manager API in a DevExpress grid and opens an edit dialog when a
 * row cell is double-clicked. The constructor builds the localised strings, the API client and the
 * caption and hidden-column tables, then restores the saved grid layout. Form load and the filter
 * button both call getPaymentMethodsAsync, which GETs paymentMethod/list, deserializes the JSON
 * into _paymentMethodList, binds it and applies captions and hidden columns. Closing clears column
 * filters and saves the layout under FormName.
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
    public partial class ViewPaymentMethods : XtraForm
    {
        /// <summary>
        /// InitGrid and SaveGrid both receive this name with the same file name, so the saved
        /// layout is found again on the next opening.
        /// </summary>
        private const string FormName = "ViewPaymentMethods";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        /// <summary>
        /// Null until the first successful fetch; each reload replaces the whole list and rebinds
        /// it.
        /// </summary>
        private List<PaymentMethod> _paymentMethodList;
        private SettingsProtector _settProtect = new SettingsProtector();
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Filled once from the constructor; the caption and hidden-column lists are reused on
        /// every reload.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        public ViewPaymentMethods(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // The designer controls must exist before LocaliseFormControls and the grid calls
            // below touch them.
            InitializeComponent();

            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            LocaliseFormControls();
            gcPaymentMethods.ForceInitialize();
            // An empty typed list lets the view build PaymentMethod columns before the saved
            // layout is applied.
            gcPaymentMethods.DataSource = new List<PaymentMethod>();
            new GridLocalisation().InitGrid(gcPaymentMethods, FormName, gcPaymentMethods.Name + ".xml");
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Sends no filter values; it reruns the full fetch and rebinds the list.
            ViewPaymentMethods_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
        }

        private void ViewPaymentMethods_Load(object sender, EventArgs e)
        {
            getPaymentMethodsAsync();
        }

        /// <summary>
        /// async void, so callers cannot await it: Load returns before the data arrives, and every
        /// exception is caught here.
        /// </summary>
        private async void getPaymentMethodsAsync()
        {
            try
            {
                // Each branch below resets the cursor and hides the loading panel itself.
                Cursor = Cursors.AppStarting;
                gvPaymentMethods.ShowLoadingPanel();

                var response = await apiService.Client.GetAsync("paymentMethod/list");

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;

                    _paymentMethodList = JsonConvert.DeserializeObject<List<PaymentMethod>>(responseData);

                    FillControlsWithPaymentMethodData();
                    Cursor = Cursors.Default;
                    gvPaymentMethods.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status, only the error code is shown and the grid keeps its
                    // previous rows.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvPaymentMethods.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvPaymentMethods.HideLoadingPanel();
                // The string argument names the operation in the error text.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPaymentMethodAsync"));
            }
        }

        private void FillControlsWithPaymentMethodData()
        {
            gcPaymentMethods.DataSource = _paymentMethodList;

            // The ribbon row count is also reset in Activated, so it follows whichever form is
            // active.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPaymentMethods);

            // With auto width off, columns keep their own widths and the grid scrolls sideways.
            gvPaymentMethods.OptionsView.ColumnAutoWidth = false;
            gvPaymentMethods.ClearSelection();

            // This path uses the "ViewPaymentMethod" folder, while InitGrid and SaveGrid take
            // FormName and the bare file name, so the caption layout and the saved grid layout are
            // handled separately.
            string xmlFilePath = "ViewPaymentMethod\\" + gvPaymentMethods.Name + ".xml";
            RenameAndHideColumns(gvPaymentMethods, columnCaptions, hiddenColumns, xmlFilePath);

            // Repaints from the bound list without fetching again.
            gcPaymentMethods.RefreshDataSource();
        }

        private void LocaliseFormControls()
        {
            //Form Title
            this.Text = ls.GetString("ViewPaymentMethods_FormTitle");

            //Buttons
            btnFilter.Text = ls.GetString("ViewPaymentMethods_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewPaymentMethods_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewPaymentMethods_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        private void SetColumnCaptions()
        {
            // Keys must match the grid's column field names. Dictionary.Add throws on a duplicate
            // key, so this may run only once.
            columnCaptions.Add("ID", ls.GetString("COLUMN_PaymentMethod_ID"));
            columnCaptions.Add("CODE", ls.GetString("COLUMN_PaymentMethod_CODE"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_PaymentMethod_NAME"));
            columnCaptions.Add("CASH_ON_DELIVERY", ls.GetString("COLUMN_PaymentMethod_CASH_ON_DELIVERY"));
            columnCaptions.Add("ADDITIONAL_SERVICES", ls.GetString("COLUMN_PaymentMethod_ADDITIONAL_SERVICES"));
        }

        private void SetHiddenColumns()
        {
            // ID stays in the data for editing but is not shown.
            hiddenColumns.Add("ID");
        }

        private void ViewPaymentMethods_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPaymentMethods);
        }

        private void ViewPaymentMethods_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so the saved layout does not carry a filter into the next
            // session.
            gvPaymentMethods.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcPaymentMethods, FormName, gcPaymentMethods.Name + ".xml");
        }       

        private void gvPaymentMethods_DoubleClick(object sender, EventArgs e)
        {
            // DoubleClick gives no position, so the screen mouse position is turned into grid
            // coordinates for the hit test.
            Point clickPoint = gcPaymentMethods.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPaymentMethods.CalcHitInfo(clickPoint);
            // Double-clicks on headers, group rows or empty space do nothing.
            if(info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != GridControl.InvalidRowHandle)
                {
                    // The cast holds because the grid is bound to List<PaymentMethod>.
                    PaymentMethod paymentMethodItem = (PaymentMethod)gvPaymentMethods.GetRow(rowHandle);

                    ShowEditPaymentMethod(paymentMethodItem);
                }
            }
        }

        private void ShowEditPaymentMethod(PaymentMethod paymentMethod)
        {
            // ShowDialog does not dispose a modal form, so the using block does it.
            using (EditPaymentMethod frmEditPaymentMethod = new EditPaymentMethod(paymentMethod, _settings))
            {
                frmEditPaymentMethod.StartPosition = FormStartPosition.CenterParent;
                frmEditPaymentMethod.ShowDialog();

                if (frmEditPaymentMethod.DialogResult == DialogResult.OK)
                {
                    paymentMethod = frmEditPaymentMethod.GetPaymentMethod();
                    // Redraws the rows from the bound objects so edits made in the dialog appear
                    // without a new request.
                    gcPaymentMethods.RefreshDataSource();
                }
            }
        }
    }
}
