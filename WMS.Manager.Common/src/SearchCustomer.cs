/*
 * Lets the user search customers through a web API and pick one, which the caller reads from
 * _selectedCustomer after the dialog returns OK. The constructor sets up localisation, the column
 * caption and hidden-column lists, the API client and the saved grid layout. It then fills both
 * combo boxes and runs a first search with the passed text and customer type.
 * ParseFilterQueryForUrl turns the filter controls into a query string, and getCustomerData sends
 * it and replaces the grid's data. A row is chosen with the select button, a double-click or
 * Enter, and the grid layout is saved when the form closes.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Common
{
    public partial class SearchCustomer: DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by the three selection paths (button, double-click, Enter in the grid); it
        /// stays null when the form is cancelled or closed with Escape.
        /// </summary>
        public Customer _selectedCustomer { get; internal set; }

        private ApiService apiService = null;
        private const string FormName = "SearchCustomer";
        private WmsSettings _settings = null;
        /// <summary>
        /// Both collections are filled once by LocaliseFormControls and reused on every successful
        /// fetch; Dictionary.Add throws on a duplicate key, so that method must not run twice.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;

        /// <summary>
        /// Holds the list from the last successful fetch; a null deserialization result is replaced
        /// with an empty list, so after a fetch it is never null.
        /// </summary>
        List<Customer> _productList = null;
        private string _itemText;

        /// <summary>
        /// vrsta stranke ki se prikazuje pri iskanju :: 0-vse, 1-dobavitelj, 2-kupec, 3-oddelek
        /// </summary>
        private int _customerSearchType = -1;

        /// <summary>
        /// customerSearchType serves both as the type combo index and as the title selector: 0 all,
        /// 1 supplier, 2 buyer, 3 department. The order matters: ls must exist before
        /// LocaliseFormControls, and both combos must be filled before ParseFilterQueryForUrl reads
        /// their selections.
        /// </summary>
        public SearchCustomer(WmsSettings settings, string itemText, int customerSearchType)
        {
            this.InitializeComponent();
            this._settings = settings;
            this._itemText = itemText;
            this._customerSearchType = customerSearchType;

            this.ls = new LocalisedString(this._settings.CInfo);
            this.LocaliseFormControls();


            this.apiService = new ApiService(this._settings, "/ManagerMasterDataApi.svc/");

            this.teSearchCustomer.Text = this._itemText;

            // The grid shows an empty Customer list until the first request completes.
            this.gcSearchCustomer.DataSource = new List<Customer>();

            //inicializiramo grid
            new GridLocalisation().InitGrid(this.gcSearchCustomer, FormName, this.gcSearchCustomer.Name + ".xml");

            this.FillNumberOfRows();
            this.FillCustomerTypes();

            // getCustomerData is async void, so the constructor returns before the response
            // arrives and the grid fills in later.
            this.getCustomerData(ParseFilterQueryForUrl());

            // Cancel is the default result, so every close that is not a selection reports Cancel
            // to the caller.
            this.DialogResult = DialogResult.Cancel;
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape closes the form at once; returning true keeps the key from being processed
            // further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Items are 1000, 5000 and the localised show-all text, with index 0 as the default;
        /// ParseFilterQueryForUrl matches the show-all text to send rowCount -1.
        /// </summary>
        private void FillNumberOfRows()
        {
            ComboBoxItemCollection item = cbShowNumberOfRows.Properties.Items;
            item.BeginUpdate();
            try
            {
                item.Add("1000");
                item.Add("5000");
                item.Add(ls.GetString("FilterData_ShowAll"));

            }
            finally
            {
                item.EndUpdate();
            }
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// The item order must match the indices checked in ParseFilterQueryForUrl and
        /// LocaliseFormControls: 0 all, 1 supplier, 2 buyer, 3 department.
        /// </summary>
        private void FillCustomerTypes()
        {
            ComboBoxItemCollection item = cbCustomerType.Properties.Items;
            item.BeginUpdate();
            try
            {
                item.Add(ls.GetString("FilterData_ShowAll"));
                item.Add(ls.GetString("CustomerType_SUPPLIER"));
                item.Add(ls.GetString("CustomerType_BUYER"));
                item.Add(ls.GetString("CustomerType_DEPARTMENT"));
            }
            finally
            {
                item.EndUpdate();
            }
            cbCustomerType.SelectedIndex = _customerSearchType;
        }

        private void teSearchCustomerHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.getCustomerData(ParseFilterQueryForUrl());
        }

        private void teSearchCustomerHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.getCustomerData(ParseFilterQueryForUrl());
            }
        }

        /// <summary>
        /// Sends GET customer/search plus the query string on the shared API client. It shows a
        /// wait cursor and the grid loading panel, and each branch (success, HTTP error, exception)
        /// restores both. Exceptions are caught here because nothing awaits this async void method.
        /// </summary>
        private async void getCustomerData(string parametersUrl)
        {
            try
            {

                this.Cursor = Cursors.AppStarting;
                this.gvSearchCustomer.ShowLoadingPanel();

                HttpResponseMessage response = await this.apiService.Client.GetAsync("customer/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {

                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Customer> productList = JsonConvert.DeserializeObject<List<Customer>>(responseData);

                    if (productList != null)
                        this._productList = productList;
                    else this._productList = new List<Customer>();

                    // Replacing the data source discards the previous results entirely; there is
                    // no merging between searches.
                    this.gcSearchCustomer.DataSource = this._productList;

                    // The localised text is used as a format string with the row count as its
                    // single argument.
                    this.lblItemCount.Text = string.Format(ls.GetString("SearchCustomer_lblDocumentCount"), this._productList.Count);

                    string xmlFilePath = $@"{FormName}\" + this.gvSearchCustomer.Name + ".xml";
                    // Captions and hidden columns are applied again after each new data source,
                    // using the lists built in LocaliseFormControls.
                    new GridLocalisation().RenameAndHideColumns(this.gvSearchCustomer, this.columnCaptions, this.hiddenColumns, xmlFilePath);
                    this.Cursor = Cursors.Default;
                    this.gvSearchCustomer.HideLoadingPanel();

                }
                else
                {
                    // A non-success status shows only the error code from the deserialized error
                    // detail; the grid keeps its previous data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvSearchCustomer.HideLoadingPanel();
                }
            }

            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvSearchCustomer.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// Builds ordered key/value pairs whose keys already end in "=" and hands them to
        /// UriFriendly.getParameterString. Example: text " abc ", type index 2 and 1000 rows give
        /// searchText=abc, id_status with the active status value, isBuyer=1 and rowCount=1000.
        /// Text that is empty or only whitespace is left out, and the active status filter is
        /// always sent.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parametersDictionary = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(this.teSearchCustomer.Text.Trim()))
                parametersDictionary.Add("searchText=", this.teSearchCustomer.Text.Trim());

            parametersDictionary.Add("id_status=", ((int)customerStatuses.CST_ACTIVE).ToString());

            // Index 0 (all types), or any index outside 1 to 3, adds no type flag, so customers of
            // every type are returned.
            if (cbCustomerType.SelectedIndex != 0)
            {
                switch (cbCustomerType.SelectedIndex)
                {
                    case 2:
                        parametersDictionary.Add("isBuyer=", "1");
                        break;
                    case 1:
                        parametersDictionary.Add("isSupplier=", "1");
                        break;
                    case 3:
                        parametersDictionary.Add("isDepartment=", "1");
                        break;
                    default:
                        break;
                }
            }

            // The show-all entry is sent as -1, and the other entries are sent as their text, 1000
            // or 5000.
            parametersDictionary.Add("rowCount=", cbShowNumberOfRows.SelectedItem.ToString().Equals(ls.GetString("FilterData_ShowAll")) ? "-1" : cbShowNumberOfRows.SelectedItem.ToString());
            return UriFriendly.getParameterString(parametersDictionary);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Uses the focused row; if it is not a Customer (for example, no row is focused), the
            // click does nothing and the form stays open.
            Customer selectedCustomer = this.gvSearchCustomer.GetFocusedRow() as Customer;
            if (selectedCustomer != null)
            {
                this._selectedCustomer = selectedCustomer;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void gvSearchCustomer_DoubleClick(object sender, EventArgs e)
        {
            // Hit-tests the current mouse position so that double-clicks on headers, empty space
            // or the auto filter row do not select anything.
            Point pt = gcSearchCustomer.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSearchCustomer.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    this._selectedCustomer =
                        this.gvSearchCustomer.GetRow(rowHandle) as Customer;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        void LocaliseFormControls()
        {
            // Any value other than 1, 2 or 3, including 0, gives the generic title.
            switch (this._customerSearchType)
            {
                case 2:
                    this.Text = ls.GetString("SearchCustomer_FormTitle_Buyer");
                    break;
                case 1:
                    this.Text = ls.GetString("SearchCustomer_FormTitle_Supplier");
                    break;
                case 3:
                    this.Text = ls.GetString("SearchCustomer_FormTitle_Department");
                    break;
                default:
                    this.Text = ls.GetString("SearchCustomer_FormTitle");
                    break;
            }

            this.btnSelect.Text = ls.GetString("SearchCustomer_btnSelect");
            this.lblItemCount.Text = ls.GetString("SearchCustomer_lblDocumentCount");

            this.groupFilterCustomer.Caption = ls.GetString("SearchCustomer_groupFilterCustomer");
            this.lblCustomer.Text = ls.GetString("SearchCustomer_lblCustomer");
            this.lblCustomerType.Text = ls.GetString("SearchCustomer_lblCustomerType");

            // Caption and hidden-column lists are built here, so this method must be called only
            // once per form instance.
            this.SetColumnCaptions();
            this.SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // Keys are the grid column names for Customer fields, mapped to localised header
            // texts.
            this.columnCaptions.Add("ADDRESS", ls.GetString("Column_CUSTOMER_ADDRESS"));
            this.columnCaptions.Add("CITY", ls.GetString("Column_CUSTOMER_CITY"));
            this.columnCaptions.Add("COUNTRY", ls.GetString("Column_CUSTOMER_COUNTRY"));
            this.columnCaptions.Add("ERP_CODE", ls.GetString("COLUMN_Customer_ERP_CODE"));
            this.columnCaptions.Add("NAME", ls.GetString("Column_CUSTOMER_NAME"));
            this.columnCaptions.Add("TAX_NUMBER", ls.GetString("COLUMN_Customer_TAX_NUMBER"));

            this.columnCaptions.Add("CUSTOMER_ID", ls.GetString("COLUMN_Customer_CUSTOMER_ID"));
            this.columnCaptions.Add("POSTAL_CODE", ls.GetString("COLUMN_Customer_POSTAL_CODE"));
            this.columnCaptions.Add("PHONE", ls.GetString("Column_CUSTOMER_PHONE"));
            this.columnCaptions.Add("CONTACT", ls.GetString("Column_CUSTOMER_CONTACT"));
            this.columnCaptions.Add("EMAIL", ls.GetString("Column_CUSTOMER_EMAIL"));
            this.columnCaptions.Add("ID_CUSTOMER_PAYER", ls.GetString("COLUMN_Customer_ID_CUSTOMER_PAYER"));
            this.columnCaptions.Add("ID_STATUS", ls.GetString("COLUMN_Customer_ID_STATUS"));
        }

        private void SetHiddenColumns()
        {
            // These columns are hidden even though some also have captions assigned above.
            hiddenColumns.Add("CUSTOMER_ID");
            hiddenColumns.Add("ID_CUSTOMER_PAYER");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("EMAIL");
            hiddenColumns.Add("COUNTRY");
            hiddenColumns.Add("TAX_NUMBER");
            hiddenColumns.Add("SUPPLIER");
            hiddenColumns.Add("BUYER");
            hiddenColumns.Add("DEPARTMENT");
            hiddenColumns.Add("CUSTOMER_PAYER_NAME");
            hiddenColumns.Add("MIN_SERIAL_DUE_DATE_PERCENT");
            hiddenColumns.Add("COUNTRY_CODE");
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlPath = $@"SearchCustomer\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlPath);
        }


        private void SearchCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared first, then the layout is saved under the same form name
            // and file name that InitGrid loads in the constructor.
            this.gvSearchCustomer.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcSearchCustomer, FormName, this.gcSearchCustomer.Name + ".xml");
        }

        private void gcSearchCustomer_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl control = sender as GridControl;
            // Keys are ignored when the sender is not a GridControl or no view is focused.
            if (control == null || control.FocusedView == null)
            {
                return;
            }

            GridView gridView = control.FocusedView as GridView;

            if (e.KeyData == Keys.Return)
            {
                // Enter selects only when exactly one row is selected; with zero or several
                // selected rows the grid handles the key as usual.
                if (gridView.GetSelectedRows().Length == 1)
                {
                    this._selectedCustomer =
                        this.gvSearchCustomer.GetRow(gridView.GetSelectedRows()[0]) as Customer;

                    this.DialogResult = DialogResult.OK;
                    // Marking the key handled stops the grid from processing Enter after the form
                    // starts closing.
                    e.Handled = true;
                    this.Close();
                }
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            this.getCustomerData(this.ParseFilterQueryForUrl());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the filter controls inside the nav bar and the search text, but does not run
            // a new search; the grid keeps its current rows until Filter is pressed.
            SearchFilterControls.Clear(this.navBarFilter);
            teSearchCustomer.Text = "";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 rows the user is asked first; any answer other than Yes, including
            // Cancel, skips the export preview.
            if (this.gvSearchCustomer.DataRowCount > 1000)
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"),
                     ls.GetString("Question"),
                     MessageBoxButtons.YesNoCancel);

                if (result != DialogResult.Yes)
                    return;
            }

            new GridExporter().ShowPreview(this.gcSearchCustomer, this.gvSearchCustomer, this.Name);
        }
    }
}
