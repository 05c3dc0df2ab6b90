/*
 * Shows payment methods fetched from the manager web API in a read-only grid and returns the one
 * the user picks. The constructor localises the texts, fills the caption and hidden-column tables,
 * creates the API client and restores the saved grid layout, then starts an asynchronous fetch
 * that binds the rows and applies the captions and hidden columns. A row can be picked with the
 * select button, a double-click on a data cell, or Enter with exactly one row selected. Each of
 * these stores the row and closes with DialogResult.OK, while Escape or any other close keeps the
 * Cancel result set in the constructor.
 */
namespace WMS.Manager.Common
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WMS.Manager.Common.Settings;
    using WMS.Manager.Common.SupportClasses;
    using DevExpress.Export;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Net.Http;
    using WMS.Domain.Manager.Internal;
    using Newtonsoft.Json;

    public partial class SearchPaymentMethod : XtraForm
    {
        /// <summary>
        /// The picked row, read by the caller after the dialog closes; it stays null unless one of
        /// the three selection handlers sets it.
        /// </summary>
        public PaymentMethod _selectedPaymentMethod { get; internal set; }
        
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private const String FormName = "SearchPaymentMethod";

        private string _itemText;
        /// <summary>
        /// Column names to hide, filled once by SetHiddenColumns and applied after each successful
        /// fetch.
        /// </summary>
        private List<String> hiddenColumns = new List<String>();
        /// <summary>
        /// Maps property names to localised captions; it is filled with Dictionary.Add, so
        /// SetColumnCaptions must run only once or a duplicate key throws.
        /// </summary>
        private Dictionary<String, String> columnCaptions = new Dictionary<String, String>();

        private LocalisedString ls = null;

        private List<PaymentMethod> _paymentMethodList = null;
        public SearchPaymentMethod(WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            // This must run before the fetch, because the fetch reads the caption and
            // hidden-column tables that it fills.
            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            // The grid is bound to an empty list first, so it has a data source while the layout
            // is restored and before the API answers.
            gcSearchPaymentMethod.DataSource = new List<PaymentMethod>();

            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.InitGrid(gcSearchPaymentMethod, FormName, gcSearchPaymentMethod.Name + ".xml");

            // This async void call returns at its first await, so the constructor finishes and the
            // form can show before any rows arrive.
            getPaymentMethodData();

            // Cancel is the default, and only the selection handlers change it to OK.
            this.DialogResult = DialogResult.Cancel;

        }

        protected override Boolean ProcessDialogKey(Keys keyData)
        {
            // Returning true marks Escape as handled, so the base class does not process it again.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void teSearchDocumentErpSettingHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            getPaymentMethodData();
        }

        private void teSearchDocumentErpSettingHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage return sent by the Enter key.
            if (e.KeyChar == 13)
            {
                getPaymentMethodData();
            }
        }

        /// <summary>
        /// Each call replaces the whole list. The wait cursor and the loading panel are reset on
        /// success, on an HTTP error status and on an exception, so no path leaves the grid showing
        /// as busy.
        /// </summary>
        private async void getPaymentMethodData()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvSearchPaymentMethod.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("paymentMethod/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<PaymentMethod> paymentMethodList = JsonConvert.DeserializeObject<List<PaymentMethod>>(responseData);

                    // A body that deserializes to null becomes an empty list, so the grid and the
                    // count still bind and show 0.
                    if (paymentMethodList != null)
                        _paymentMethodList = paymentMethodList;
                    else
                        _paymentMethodList = new List<PaymentMethod>();

                    gcSearchPaymentMethod.DataSource = _paymentMethodList;
                    // The localised format string receives the row count, for example 12 payment
                    // methods fills its placeholder with 12.
                    lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), _paymentMethodList.Count);

                    String xmlFilePath = "SearchPaymentMethod\\" + gvSearchPaymentMethod.Name + ".xml";

                    GridLocalisation gridLoc = new GridLocalisation();
                    gridLoc.RenameAndHideColumns(gvSearchPaymentMethod, columnCaptions, hiddenColumns, xmlFilePath);

                    this.Cursor = Cursors.Default;
                    gvSearchPaymentMethod.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status the error detail is built from the response, and
                    // only its eCode is shown to the user.
                    CustomHTTPErrorDetail exception = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(exception.eCode);
                    this.Cursor = Cursors.Default;
                    gvSearchPaymentMethod.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvSearchPaymentMethod.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPaymentMethodData"));
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // GetFocusedRow returns null when no row is focused, and in that case the click does
            // nothing and the form stays open.
            PaymentMethod obj = (PaymentMethod)gvSearchPaymentMethod.GetFocusedRow();

            if (obj != null)
            {
                _selectedPaymentMethod = obj;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void gvSearchPaymentMethod_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before hit testing.
            Point pt = gcSearchPaymentMethod.PointToClient(MousePosition);
            GridHitInfo info = gvSearchPaymentMethod.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // A double-click in the auto-filter row is not a choice, so only real data rows
                // close the dialog.
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    _selectedPaymentMethod = (PaymentMethod)gvSearchPaymentMethod.GetRow(rowHandle);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SearchDocumentErpSetting_FormTitle");
            btnSelect.Text = ls.GetString("SearchDocumentErpSetting_btnSelect");
            lblItemCount.Text = string.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), 0);
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("COLUMN_PaymentMethod_ID"));
            columnCaptions.Add("CODE", ls.GetString("COLUMN_PaymentMethod_CODE"));
            columnCaptions.Add("NAME", ls.GetString("COLUMN_PaymentMethod_NAME"));
            columnCaptions.Add("CASH_ON_DELIVERY", ls.GetString("COLUMN_PaymentMethod_CASH_ON_DELIVERY"));
            columnCaptions.Add("ADDITIONAL_SERVICES", ls.GetString("COLUMN_PaymentMethod_ADDITIONAL_SERVICES"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
        }

        /// <summary>
        /// Uses the same path and GridLocalisation call as the inline code in getPaymentMethodData.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<String, String> columnCaptionsDict, List<String> hiddenColumnsList)
        {
            String xmlFilePath = "SearchPaymentMethod\\" + gridView.Name + ".xml";

            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// This handler runs on every close, including Escape and after a selection.
        /// </summary>
        private void SearchDocumentErpSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvSearchPaymentMethod.ClearColumnsFilter();
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.SaveGrid(gcSearchPaymentMethod, FormName, gcSearchPaymentMethod.Name + ".xml");
        }

        private void gcSearchDocumentErpSetting_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;

            GridView view = grid.FocusedView as GridView;

            // Enter acts only when exactly one row is selected; with none or several selected the
            // keystroke is left to the grid.
            if (e.KeyData == Keys.Return)
            {
                if (view.GetSelectedRows().Length == 1)
                {
                    // The row handle comes from the focused view but is read through
                    // gvSearchPaymentMethod, which is the grid's only view.
                    _selectedPaymentMethod = (PaymentMethod)gvSearchPaymentMethod.GetRow(view.GetSelectedRows()[0]);

                    this.DialogResult = DialogResult.OK;
                    // Setting Handled stops the grid from also processing the Enter key.
                    e.Handled = true;
                    this.Close();
                }
            }
        }

    }
}
