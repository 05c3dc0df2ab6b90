/*
 * Shows customer master data in a searchable grid. The filter panel builds query parameters,
 * getCustomerData fetches the matching customers from the master-data service and binds them to
 * the grid, and double-clicking a row opens EditCustomer for that customer. The constructor must
 * run its steps in a fixed order: localisation fills the caption and hidden-column tables, and
 * FillControls fills the row-count choices, before InitGrid runs the first search, which reads
 * both. The grid layout is restored from a stored XML file on load and after every search, and
 * saved back when the form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.MasterData
{
    /// <summary>
    /// Form Master Data Customers
    /// </summary>

    public partial class ViewCustomers : XtraForm
    {
        /// <summary>
        /// Classes properties
        /// </summary>
        ApiService apiService = null;
        /// <summary>
        /// Passed on to LocalisedString, ApiService and each EditCustomer dialog.
        /// </summary>
        WmsSettings _settings = null;
        /// <summary>
        /// Used with the grid name to locate the stored grid layout; the path built in
        /// getCustomerData repeats this folder text, so both must change together.
        /// </summary>
        const string FormName = "ViewCustomers";
        /// <summary>
        /// Latest search result; it is replaced, never merged, on each successful load and is bound
        /// as the grid's data source.
        /// </summary>
        List<Customer> _customerList = null;
        /// <summary>
        /// Main window ribbon, used only to show this grid's row count.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settings"></param>
        public ViewCustomers(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, string customerCode = null)
        {
            _settings = settings;
            // ls must exist before LocaliseFormControls and FillNumberOfRows read strings from it.
            ls = new LocalisedString(_settings.CInfo);
            _mainRibbonControl = ribbonControl;

            InitializeComponent();
            // Written after InitializeComponent creates the text box, so the first search, run
            // from InitGrid, is already filtered to this customer code.
            if (customerCode != null) txtCustomerCode.Text = customerCode;
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            // Localisation fills columnCaptions and hiddenColumns, and FillControls selects a row
            // count that ParseFilterQueryForUrl reads, so both must run before InitGrid.
            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        /// <summary>
        /// Inicializacija pogleda in polja filtriranja
        /// </summary>
        private void InitGrid()
        {
            // An empty list gives the grid a data source while the saved layout is applied, before
            // the asynchronous search fills it.
            gcViewCustomers.DataSource = new List<Customer>();
            new GridLocalisation().InitGrid(gcViewCustomers, FormName, gcViewCustomers.Name + ".xml");
            // getCustomerData is async void, so the constructor returns before any data arrives.
            getCustomerData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Loads customers with the current filter
        /// </summary>
        private void btnFilterCustomers_Click(object sender, EventArgs e)
        {
            // Also reached by pressing Enter, because this button is the form's AcceptButton.
            getCustomerData(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// parsira filter query param za URL
        /// </summary>
        /// <returns></returns>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> urlParams = new Dictionary<string, string>();

            // Only non-blank fields become parameters, with their trimmed values; each key carries
            // its own trailing '=' for UriFriendly.getParameterString.
            if (!string.IsNullOrEmpty(txtCustomerCode.Text.Trim())) urlParams.Add("customerCode=", txtCustomerCode.Text.Trim());
            if (!string.IsNullOrEmpty(txtCustomerName.Text.Trim())) urlParams.Add("customerName=", txtCustomerName.Text.Trim());
            if (!string.IsNullOrEmpty(txtCustomerTaxNum.Text.Trim())) urlParams.Add("customerTaxNumber=", txtCustomerTaxNum.Text.Trim());
            // The last item is the show-all entry, so choosing it sends no rowCount and leaves the
            // limit to the service; index 0 sends rowCount with the value 1000.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1) urlParams.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(urlParams);
        }
        /// <summary>
        /// Both tables are filled once by LocaliseFormControls and applied after every successful
        /// load; their keys are uppercase field names.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Runs a customer search with the given query string and binds the result; it is called
        /// from InitGrid and from the filter button.
        /// </summary>
        private async void getCustomerData(string parametersUrl)
        {
            try
            {
                // Each path below, whether success, HTTP error or exception, restores the cursor
                // and hides the loading panel.
                this.Cursor = Cursors.AppStarting;

                gvViewCustomers.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("customer/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<Customer> responseCustomerList = JsonConvert.DeserializeObject<List<Customer>>(responseData);
                    // A body that deserializes to null, such as the JSON literal null, yields an
                    // empty list, so the grid is cleared rather than left showing old rows.
                    if (responseCustomerList != null)
                        _customerList = responseCustomerList;
                    else
                        _customerList = new List<Customer>();

                    gcViewCustomers.DataSource = _customerList;
                    // The ribbon counter is updated right after binding, so it reflects the new
                    // result.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewCustomers);
                    string xmlFilePath = "ViewCustomers\\" + gvViewCustomers.Name + ".xml";
                    // Captions and hidden columns are applied first, then InitGrid reapplies the
                    // stored layout on top of them.
                    new GridLocalisation().RenameAndHideColumns(gvViewCustomers, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(gcViewCustomers, FormName, gcViewCustomers.Name + ".xml");
                    this.Cursor = Cursors.Default;
                    gvViewCustomers.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, only the error code from the response detail is
                    // shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewCustomers.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvViewCustomers.HideLoadingPanel();
                // Covers failures in the request itself and in JSON deserialization.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getCustomerData"));
            }
        }

        /// <summary>
        /// Polni kontrole na formi
        /// </summary>
        private void FillControls()
        {
            FillNumberOfRows();
        }

        /// <summary>
        /// Polni izbiro števila prikazanih vrstic
        /// </summary>
        private void FillNumberOfRows()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = cbShowNumberOfRows.Properties.Items;
            // BeginUpdate and EndUpdate batch the three additions; the finally block ends the
            // update even if a string lookup throws.
            items.BeginUpdate();
            try
            {
                items.Add("1000");
                items.Add("5000");
                // This must remain the last item, because ParseFilterQueryForUrl treats the last
                // index as no row limit.
                items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                items.EndUpdate();
            }
            // Defaults the search limit to 1000 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets prevedbe forme/gridcontrolov/gridview-ov
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewCustomer_FormTitle");

            btnFilterCustomers.Text = ls.GetString("ViewCustomer_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewCustomer_btnClear");
            btnExportView.Text = ls.GetString("ViewCustomer_btnExport");

            groupFilterCustomer.Caption = ls.GetString("ViewCustomer_groupFilterCustomer");
            lblProductCode.Text = ls.GetString("ViewCustomer_lblCustomerCode");
            lblProductName.Text = ls.GetString("ViewCustomer_lblCustomerName");
            lblCustomerTaxNum.Text = ls.GetString("ViewCustomer_lblCustomerTaxNum");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");

            // Must be called only once, since Dictionary.Add throws on a duplicate key if the
            // captions are added again.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Maps the uppercase field names of Customer to localised column captions.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("NAME", ls.GetString("ResponseCustomer_CUSTOMER_NAME"));
            columnCaptions.Add("ERP_CODE", ls.GetString("ResponseCustomer_CUSTOMER_ERP_CODE"));
            columnCaptions.Add("CITY", ls.GetString("ResponseCustomer_CUSTOMER_CITY"));
            columnCaptions.Add("TAX_NUMBER", ls.GetString("ResponseCustomer_CUSTOMER_TAX_NUMBER"));
            columnCaptions.Add("STATUS", ls.GetString("ResponseCustomer_CUSTOMER_STATUS"));
            columnCaptions.Add("ADDRESS", ls.GetString("ResponseCustomer_CUSTOMER_ADDRESS"));
            columnCaptions.Add("COUNTRY", ls.GetString("ResponseCustomer_CUSTOMER_COUNTRY"));
            columnCaptions.Add("EMAIL", ls.GetString("ResponseCustomer_CUSTOMER_EMAIL"));
            columnCaptions.Add("PHONE", ls.GetString("ResponseCustomer_CUSTOMER_PHONE"));
            columnCaptions.Add("CONTACT", ls.GetString("ResponseCustomer_CUSTOMER_CONTACT"));
            columnCaptions.Add("POSTALCODE", ls.GetString("ResponseCustomer_CUSTOMER_POSTALCODE"));
            columnCaptions.Add("COUNTRYCODE", ls.GetString("ResponseCustomer_CUSTOMER_COUNTRYCODE"));
            columnCaptions.Add("ID_CUSTOMER_PAYER", ls.GetString("ResponseCustomer_CUSTOMER_ID_CUSTOMER_PAYER"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseCustomer_CUSTOMER_ID_STATUS"));
            columnCaptions.Add("CUSTOMER_ID", ls.GetString("ResponseCustomer_CUSTOMER_ID"));
            columnCaptions.Add("SUPPLIER", ls.GetString("ResponseCustomer_CUSTOMER_SUPPLIER"));
            columnCaptions.Add("BUYER", ls.GetString("ResponseCustomer_CUSTOMER_BUYER"));
            columnCaptions.Add("DEPARTMENT", ls.GetString("ResponseCustomer_CUSTOMER_DEPARTMENT"));
            columnCaptions.Add("CUSTOMER_PAYER_NAME", ls.GetString("ResponseCustomer_CUSTOMER_CUSTOMER_PAYER_NAME"));
            columnCaptions.Add("MIN_SERIAL_DUE_DATE_PERCENT", ls.GetString("ResponseCustomer_MIN_SERIAL_DUE_DATE_PERCENT"));
            columnCaptions.Add("POSTAL_CODE", ls.GetString("ResponseCustomer_POSTAL_CODE"));
            columnCaptions.Add("COUNTRY_CODE", ls.GetString("ResponseCustomer_COUNTRY_CODE"));
        }

        /// <summary>
        /// These columns are hidden after each load; the names use the same uppercase field names
        /// as columnCaptions.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("CUSTOMER_ID");
            hiddenColumns.Add("ID_CUSTOMER_PAYER");
            hiddenColumns.Add("SUPPLIER");
            hiddenColumns.Add("BUYER");
            hiddenColumns.Add("DEPARTMENT");
            hiddenColumns.Add("CUSTOMER_PAYER_NAME");
            hiddenColumns.Add("ID_STATUS");
        }

        /// <summary>
        /// calls to clear filters and filtered data
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            // Only the filter inputs in the nav bar are cleared; no reload follows, so the grid
            // keeps its rows until the next search.
            SearchFilterControls.Clear(navBarFilter);
        }

        /// <summary>
        /// Export to Excel
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            // A larger result asks for confirmation first: 1000 rows export straight away, while
            // 1001 rows trigger the question.
            if (gvViewCustomers.DataRowCount > 1000)
            {
                DialogResult jeDaNe = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                // Both No and Cancel abort the export.
                if (jeDaNe != DialogResult.Yes)
                    return;
            }
            new GridExporter().ShowPreview(gcViewCustomers, gvViewCustomers, this.Name);
        }

        private void ViewCustomers_Activated(object sender, EventArgs e)
        {
            // Refreshes the ribbon row counter when the user switches back to this form.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewCustomers);
        }

        private void ViewCustomers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the stored layout does not reopen with
            // them.
            gvViewCustomers.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewCustomers, FormName, gcViewCustomers.Name + ".xml");
        }

        private void gcViewCustomers_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates and must be converted to grid coordinates
            // before the hit test.
            Point pt = gcViewCustomers.PointToClient(System.Windows.Forms.Control.MousePosition);
            GridHitInfo hi = gvViewCustomers.CalcHitInfo(pt);

            // Only double-clicks on data cells open the editor; clicks on headers or empty space
            // are ignored.
            if (hi.InRowCell)
            {
                int rowHandle = hi.RowHandle;
                if (rowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    Customer customer = (Customer)gvViewCustomers.GetRow(rowHandle);
                    ShowEditCustomer(customer, false);
                }
            }
        }

        /// <summary>
        /// Opens EditCustomer modally and, on OK, either adds the returned customer or takes the
        /// edited one, then refreshes the grid; GetCustomer is read before the using block disposes
        /// the dialog.
        /// </summary>
        private void ShowEditCustomer(Customer customer, bool newCustomer)
        {
            using (EditCustomer frmEditCustomer = new EditCustomer(_settings, customer, newCustomer))
            {
                frmEditCustomer.ShowDialog();

                if (frmEditCustomer.DialogResult == DialogResult.OK)
                {
                    if (newCustomer)
                    {
                        ((BindingList<Customer>)gcViewCustomers.DataSource).Add(frmEditCustomer.GetCustomer());
                    }
                    else
                    {
                        customer = frmEditCustomer.GetCustomer();
                    }
                    gcViewCustomers.RefreshDataSource();
                }
            }
        }

        private void gvViewCustomers_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // A negative index means the text is not for a data row, so the default text is kept.
            if (e.ListSourceRowIndex < 0)
                return;

            // For flag columns, integer 1 shows yes and any other non-null value shows no; a null
            // value keeps the default text.
            if (e.Column.FieldName.ToUpper() == "SUPPLIER" && e.Value != null)
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("ResponseCustomer_yes");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
                else
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
            }
            else if (e.Column.FieldName.ToUpper() == "BUYER" && e.Value != null)
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("ResponseCustomer_yes");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
                else
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
            }
            else if (e.Column.FieldName.ToUpper() == "DEPARTMENT" && e.Value != null)
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("ResponseCustomer_yes");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
                else
                    e.DisplayText = ls.GetString("ResponseCustomer_no");
            }
            else if (e.Column.FieldName.ToUpper() == "ID_STATUS" && e.Value != null)
            {
                // Status ids that match neither constant keep their default display text.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_CUSTOMER)
                    e.DisplayText = ls.GetString("Customer_Active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.INACTIVE_CUSTOMER)
                    e.DisplayText = ls.GetString("Customer_InActive");
            }
        }
    }
}
