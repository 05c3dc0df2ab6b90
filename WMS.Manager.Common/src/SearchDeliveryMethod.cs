/*
 * Loads every delivery method from the manager API into a read-only grid and lets the user pick
 * one, which is exposed through _selectedDeliveryMethod with DialogResult set to OK. The
 * constructor localises the form first, which also fills the caption and hidden-column lists that
 * are applied to the grid after each successful load. The saved grid layout is restored at startup
 * and written back when the form closes. A row can be chosen with the button, by double-clicking a
 * cell, or with Enter when exactly one row is selected; Escape or any other close leaves
 * DialogResult at Cancel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;


namespace WMS.Manager.Common
{
    public partial class SearchDeliveryMethod : XtraForm
    {
        /// <summary>
        /// Also used as the form's Name in the designer and as the folder part of the grid layout
        /// file path.
        /// </summary>
        private const String FormName = "SearchDeliveryMethod";
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private String _itemText = null;
        private LocalisedString ls = null;
        private List<DeliveryMethod> _DeliveryMethodList = null;

        // CONSTRUCTORS

        public SearchDeliveryMethod(WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            // ls has to exist before LocaliseFormControls runs, because that call reads every
            // caption and label text from it.
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            // Binds an empty List<DeliveryMethod> so the grid already has a data source of the row
            // type when InitGrid applies the saved layout.
            gcSearchDeliveryMethod.DataSource = new List<DeliveryMethod>();
            new GridLocalisation().InitGrid(gcSearchDeliveryMethod, FormName, gcSearchDeliveryMethod.Name + ".xml");
            // getDeliveryMethodData is async void, so the constructor returns before the data
            // arrives and the grid is filled later.
            getDeliveryMethodData();
            // Cancel is the default result; only the three selection paths set OK.
            DialogResult = DialogResult.Cancel;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true marks Escape as handled so it is not processed further.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void teSearchDocumentErpSettingHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The request takes no search term, so this reloads the whole list.
            getDeliveryMethodData();
        }

        private void teSearchDocumentErpSettingHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                getDeliveryMethodData();
            }
        }

        /// <summary>
        /// Stays null until a row is chosen; it is set just before DialogResult becomes OK.
        /// </summary>
        public DeliveryMethod _selectedDeliveryMethod{ get; internal set; }


        /// <summary>
        /// Shows the busy cursor and loading panel, fetches the list, rebinds the grid and updates
        /// the count. Each of the three outcomes (success, error status, exception) resets the
        /// cursor and hides the panel itself.
        /// </summary>
        private async void getDeliveryMethodData()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvSearchDeliveryMethod.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryMethod/list");

                if (response.IsSuccessStatusCode)
                {
                    // The response has already been awaited, so Result reads the body
                    // synchronously.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    List<DeliveryMethod> DeliveryMethodList = JsonConvert.DeserializeObject<List<DeliveryMethod>>(responseData);

                    // A body of JSON null deserializes to null; an empty list is used instead so
                    // binding works and the label shows a count of 0.
                    if (DeliveryMethodList != null)
                        _DeliveryMethodList = DeliveryMethodList;
                    else
                        _DeliveryMethodList = new List<DeliveryMethod>();

                    gcSearchDeliveryMethod.DataSource = _DeliveryMethodList;

                    lblItemCount.Text = String.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), _DeliveryMethodList.Count);
                    // Called after every rebind so the captions and hidden columns are applied to
                    // the grid's current columns.
                    RenameAndHideColumns(gvSearchDeliveryMethod, columnCaptions, hiddenColumns);
                    Cursor = Cursors.Default;
                    gvSearchDeliveryMethod.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status only the error code is shown, and the grid keeps
                    // whatever data it had before.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvSearchDeliveryMethod.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Network, JSON or any other exception also resets the cursor and panel before the
                // message is shown.
                Cursor = Cursors.Default;
                gvSearchDeliveryMethod.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryMethodData"));
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With no focused DeliveryMethod row, the cast gives null and the click does nothing.
            DeliveryMethod row = gvSearchDeliveryMethod.GetFocusedRow() as DeliveryMethod;

            if (row != null)
            {
                _selectedDeliveryMethod = row;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void gvSearchDeliveryMethod_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point pt = gcSearchDeliveryMethod.PointToClient(Control.MousePosition); // MousePosition sproti vrne vrednost kazalca miške.
            GridHitInfo info = gvSearchDeliveryMethod.CalcHitInfo(pt); // CalkHitInfo poišče natančno celico.

            if (info.InRowCell)
            {
                int rowIndex = info.RowHandle;

                if (rowIndex != -2147483646) // Pri iskanju se lahko zgodi, da rowIndex vrne invalid vrednost!
                {
                    // The hit row handle is used directly to fetch the row under the
                    // double-clicked cell.
                    _selectedDeliveryMethod = (DeliveryMethod)gvSearchDeliveryMethod.GetRow(rowIndex);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("SearchDeliveryMethod_FormTitle");
            btnSelect.Text = ls.GetString("SearchDocumentErpSetting_btnSelect");
            lblItemCount.Text = String.Format(ls.GetString("SearchDocumentErpSetting_lblDocumentCount"), 0);
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewDeliveryMethods_ID"));
            columnCaptions.Add("CODE", ls.GetString("ViewDeliveryMethods_CODE"));
            columnCaptions.Add("NAME", ls.GetString("ViewDeliveryMethods_NAME"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("ViewDeliveryMethods_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_SETTING", ls.GetString("ViewDeliveryMethods_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptions.Add("DELIVERY_CARRIER_SETTING_NAME", ls.GetString("ViewDeliveryMethods_DELIVERY_CARRIER_SETTING_NAME"));
        }

        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DELIVERY_CARRIER_SETTING");
        }

        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // Builds the layout file path as FormName, a backslash, then the grid name with .xml,
            // for example SearchDeliveryMethod\gvSearchDeliveryMethod.xml.
            String columnLayoutName = FormName + @"\" + gridView.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, columnLayoutName);
        }

        private void SearchDeliveryMethod_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears filters first, so the layout SaveGrid writes does not contain the current
            // column filters.
            gvSearchDeliveryMethod.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcSearchDeliveryMethod, FormName, gcSearchDeliveryMethod.Name + ".xml");
        }

        private void gcSearchDeliveryMethod_ProcessGridKey(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.GridControl control = sender as DevExpress.XtraGrid.GridControl;
            // Returns without handling the key when the sender is not a grid or has no focused
            // view.
            if (control == null || control.FocusedView == null) return;

            var view = (control.FocusedView as GridView);

            if (e.KeyData == Keys.Return)
            {
                // Enter selects only when exactly one row is selected; with zero or several rows
                // the key goes on to the grid.
                if (view.GetSelectedRows().Length == 1)
                {
                    _selectedDeliveryMethod = (DeliveryMethod)gvSearchDeliveryMethod.GetRow(view.GetSelectedRows()[0]);
                    DialogResult = DialogResult.OK;
                    // Marks the key as handled so the grid does not also process Enter.
                    e.Handled = true;
                    Close();
                }
            }
        }
    }
}
