/*
 * Shows, in a read-only grid, the delivery-carrier settings from the manager API that have a
 * close-work-day value, and lets the user open an editor for one of them or look up its print
 * history. The constructor localises the form, fills the caption and hidden-column tables, and
 * restores the saved grid layout. Load, the filter button and every editor close all call the
 * async loader, which fetches the list, sorts it by carrier, drops rows without a close-work-day
 * value, binds the rest and then renames and hides columns. Closing the form clears column filters
 * and saves the grid layout.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class CloseWorkDay : DevExpress.XtraEditors.XtraForm
    {
        #region Fields
        WmsSettings _settings = null;
        /// <summary>
        /// Built in the constructor from the settings with the "/ManagerApi.svc/" base path; the
        /// list request is relative to it.
        /// </summary>
        ApiService apiService = null;
        SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Main window ribbon whose row-count display is updated on activation and after each load.
        /// </summary>
        RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Null until the first successful load; afterwards it is the list bound to the grid,
        /// already sorted and filtered.
        /// </summary>
        List<DeliveryCarrierSetting> _DeliveryCarrierSettingList;
        /// <summary>
        /// Column keys to hide, filled once by SetHiddenColumns during construction.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Column key to localised caption map, filled once by SetColumnCaptions; Add would throw
        /// on a second call because the keys already exist.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Identifies this form's folder or key when the grid layout is loaded and saved.
        /// </summary>
        private const string FormName = "CloseWorkDay";
        /// <summary>
        /// Resource lookup for the UI language in the settings' culture info; it must exist before
        /// any localisation or error display.
        /// </summary>
        LocalisedString ls = null;
        #endregion

        #region Constructor
        public CloseWorkDay(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Controls must exist before the localisation and grid calls below touch them.
            InitializeComponent();
            // Created before LocaliseFormControls, which reads every caption through it.
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            // Creates the grid's main view now, so the data source and saved layout below apply to
            // a ready view rather than waiting for the form to show.
            gcDeliveryCarrierSetting.ForceInitialize();
            // An empty typed list lets the view build columns from the item type before the saved
            // layout is applied, even though real rows arrive only later from the async load.
            gcDeliveryCarrierSetting.DataSource = new List<DeliveryCarrierSetting>();

            GridLocalisation gridLoc = new GridLocalisation();
            // Restores the layout saved by the FormClosing handler, using the same form name and
            // grid control name.
            gridLoc.InitGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }
        /// <summary>
        /// Updates the ribbon row count each time this form becomes active, so the count reflects
        /// this grid and not one from another window.
        /// </summary>
        private void DeliveryCarrierSetting_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);
        }

        private void DeliveryCarrierSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so the saved layout does not carry the current auto-filter
            // values into the next opening.
            gvDeliveryCarrierSetting.ClearColumnsFilter();
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.SaveGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }

        #endregion

        #region Load
        /// <summary>
        /// Starts the load without waiting for it; the button and edit handlers below also call
        /// this to reload.
        /// </summary>
        private void DeliveryCarrierSetting_Load(object sender, EventArgs e)
        {
            getDeliveryCarrierSettingAsync();
        }

        /// <summary>
        /// Runs as async void, so any exception must be caught here; each path (success, HTTP
        /// error, exception) resets the cursor and hides the loading panel.
        /// </summary>
        private async void getDeliveryCarrierSettingAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvDeliveryCarrierSetting.ShowLoadingPanel();

                // Only this call is awaited, so the UI stays responsive while the request is
                // pending.
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/closeWorkDay/list");

                if (response.IsSuccessStatusCode)
                {
                    // Reads the body by blocking on the task, which is already running after the
                    // awaited response.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // If the body deserialises to null, or a Delivery_carrier is null on the
                    // calling side of CompareTo, the next line throws and the catch block reports
                    // it.
                    _DeliveryCarrierSettingList = JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(responseData);
                    // Sorts in place by carrier using the string's default comparison, so the grid
                    // starts in carrier order before any column sort the user applies.
                    _DeliveryCarrierSettingList.Sort((x, y) => x.Delivery_carrier.CompareTo(y.Delivery_carrier));
                    FillControlsWithDeliveryCarrierSettingData();
                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
                else
                {
                    // For a non-success status, the server's error payload is turned into a detail
                    // object and only its error code is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvDeliveryCarrierSetting.HideLoadingPanel();
                // The method name is passed so the message can say where the failure happened.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryCarrierSettingAsync"));
            }
        }

        #endregion

        #region Helper methods for column renaming and hiding
        /// <summary>
        /// Sets the form and button texts, then builds the column tables that
        /// FillControlsWithDeliveryCarrierSettingData applies after each load.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("CloseWorkDay_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnFilterClear.Text = ls.GetString("Button_btnClear");
            btnExportView.Text = ls.GetString("Button_btnExport");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Thin wrapper that hands the caption map, hidden list and layout file path to
        /// GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gridLoc = new GridLocalisation();

            gridLoc.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Keys are column names in upper case; any key with no matching column is presumably
        /// ignored by GridLocalisation.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewDeliveryCarrierSetting_ID"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("ViewDeliveryCarrierSetting_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("NAME", ls.GetString("ViewDeliveryCarrierSetting_NAME"));
            columnCaptions.Add("USERNAME", ls.GetString("ViewDeliveryCarrierSetting_USERNAME"));
            columnCaptions.Add("PASSWORD", ls.GetString("ViewDeliveryCarrierSetting_PASSWORD"));
            columnCaptions.Add("AUTHENTICATION_USERNAME", ls.GetString("Column_AUTHENTICATION_USERNAME"));
            columnCaptions.Add("AUTHENTICATION_PASSWORD", ls.GetString("Column_AUTHENTICATION_PASSWORD"));
            columnCaptions.Add("SENDERID", ls.GetString("ViewDeliveryCarrierSetting_SENDERID"));
            columnCaptions.Add("DELIVERY_CARRIER", ls.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER"));
            columnCaptions.Add("SENDERNAME", ls.GetString("ViewDeliveryCarrierSetting_SENDERNAME"));
            columnCaptions.Add("ADDRESS", ls.GetString("ViewDeliveryCarrierSetting_ADDRESS"));
            columnCaptions.Add("CITY", ls.GetString("ViewDeliveryCarrierSetting_CITY"));
            columnCaptions.Add("POSTAL_CODE", ls.GetString("ViewDeliveryCarrierSetting_POSTALCODE"));
            columnCaptions.Add("COUNTRY", ls.GetString("ViewDeliveryCarrierSetting_COUNTRY"));
            columnCaptions.Add("CONTACT", ls.GetString("ViewDeliveryCarrierSetting_CONTACT"));
            columnCaptions.Add("EMAIL", ls.GetString("ViewDeliveryCarrierSetting_EMAIL"));
            columnCaptions.Add("PHONE", ls.GetString("ViewDeliveryCarrierSetting_PHONE"));
            columnCaptions.Add("URL", ls.GetString("ViewDeliveryCarrierSetting_URL"));
            columnCaptions.Add("DELIVERY_CARRIER_HEADQUARTERS", ls.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER_HEADQUARTERS"));
            columnCaptions.Add("CONTRACT_ID", ls.GetString("ViewDeliveryCarrierSetting_CONTRACT_ID"));
            columnCaptions.Add("BRANCH_ID", ls.GetString("ViewDeliveryCarrierSetting_BRANCH_ID"));
            columnCaptions.Add("MAIL_ID", ls.GetString("ViewDeliveryCarrierSetting_MAIL_ID"));
            columnCaptions.Add("MIN_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_MIN_PACKAGE_NUMBER"));
            columnCaptions.Add("MAX_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_MAX_PACKAGE_NUMBER"));
            columnCaptions.Add("CURRENT_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_CURRENT_PACKAGE_NUMBER"));
            columnCaptions.Add("CLOSE_WORK_DAY", ls.GetString("ViewDeliveryCarrierSetting_CLOSE_WORK_DAY"));
            columnCaptions.Add("API_KEY", ls.GetString("ViewDeliveryCarrierSetting_API_KEY"));
            columnCaptions.Add("ACCESSORY_SERVICES", ls.GetString("ViewDeliveryCarrierSetting_ACCESSORY_SERVICES"));
            columnCaptions.Add("INBOX_LOCATION", ls.GetString("ViewDeliveryCarrierSetting_INBOX_LOCATION"));
            //column captions for API parameters
            columnCaptions.Add("UPN_DEFAULT_SETTING", ls.GetString("Column_UPN_DEFAULT_SETTING"));
            columnCaptions.Add("PPL_CZ_PACKAGE_TYPE", ls.GetString("Column_PPL_CZ_PACKAGE_TYPE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_DOMESTIC_SINGLE", ls.GetString("Column_ID_PACKAGE_TYPE_DOMESTIC_SINGLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE", ls.GetString("Column_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE", ls.GetString("Column_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE", ls.GetString("Column_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE"));
            columnCaptions.Add("ALTERNATE_COLLECTION_TIME_FROM", ls.GetString("Column_ALTERNATE_COLLECTION_TIME_FROM"));
            columnCaptions.Add("ALTERNATE_COLLECTION_TIME_TO", ls.GetString("Column_ALTERNATE_COLLECTION_TIME_TO"));
            columnCaptions.Add("COLLECTION_TIME_FROM", ls.GetString("Column_COLLECTION_TIME_FROM"));
            columnCaptions.Add("COLLECTION_TIME_TO", ls.GetString("Column_COLLECTION_TIME_TO"));
            columnCaptions.Add("CONSIGNMENT_PAYER", ls.GetString("Column_CONSIGNMENT_PAYER"));
            columnCaptions.Add("CONSIGNMENT_PAYER_PAY_ON_ANDROID", ls.GetString("Column_CONSIGNMENT_PAYER_PAY_ON_ANDROID"));
            columnCaptions.Add("TYPE_OF_SHIPMENT", ls.GetString("Column_TYPE_OF_SHIPMENT"));
            columnCaptions.Add("SSCC_COMPANY_CODE", ls.GetString("Column_SSCC_COMPANY_CODE"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_HEADQUARTERS", ls.GetString("Column_ID_DELIVERY_CARRIER_HEADQUARTERS"));
        }

        /// <summary>
        /// Among the captioned keys, only NAME, DELIVERY_CARRIER and CLOSE_WORK_DAY stay off this
        /// list, so those are the captioned columns left visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DELIVERY_CARRIER");
            hiddenColumns.Add("CONTRACT_ID");
            hiddenColumns.Add("BRANCH_ID");
            hiddenColumns.Add("MAIL_ID");
            hiddenColumns.Add("MIN_PACKAGE_NUMBER");
            hiddenColumns.Add("MAX_PACKAGE_NUMBER");
            hiddenColumns.Add("CURRENT_PACKAGE_NUMBER");
            hiddenColumns.Add("SENDERNAME");
            hiddenColumns.Add("ADDRESS");
            hiddenColumns.Add("CITY");
            hiddenColumns.Add("POSTAL_CODE");
            hiddenColumns.Add("COUNTRY");
            hiddenColumns.Add("CONTACT");
            hiddenColumns.Add("EMAIL");
            hiddenColumns.Add("PHONE");
            hiddenColumns.Add("URL");
            hiddenColumns.Add("USERNAME");
            hiddenColumns.Add("PASSWORD");
            hiddenColumns.Add("INBOX_LOCATION");
            hiddenColumns.Add("TYPE_OF_SHIPMENT");
            hiddenColumns.Add("COLLECTION_TIME_FROM");
            hiddenColumns.Add("COLLECTION_TIME_TO");
            hiddenColumns.Add("ALTERNATE_COLLECTION_TIME_FROM");
            hiddenColumns.Add("ALTERNATE_COLLECTION_TIME_TO");
            hiddenColumns.Add("CONSIGNMENT_PAYER");
            hiddenColumns.Add("CONSIGNMENT_PAYER_PAY_ON_ANDROID");
            hiddenColumns.Add("AUTHENTICATION_USERNAME");
            hiddenColumns.Add("PASSWORD");
            hiddenColumns.Add("API_KEY");
            hiddenColumns.Add("ACCESSORY_SERVICES");
            hiddenColumns.Add("AUTHENTICATION_PASSWORD");
            //hidden columns for API parameters
            hiddenColumns.Add("ID_PACKAGE_TYPE_DOMESTIC_SINGLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE");
            hiddenColumns.Add("UPN_DEFAULT_SETTING");
            hiddenColumns.Add("PPL_CZ_PACKAGE_TYPE");
            hiddenColumns.Add("SENDERID");
            hiddenColumns.Add("DELIVERY_CARRIER_HEADQUARTERS");
            hiddenColumns.Add("SSCC_COMPANY_CODE");
            hiddenColumns.Add("ID_DELIVERY_CARRIER_HEADQUARTERS");
        }
        #endregion

        #region Fill Controls With Model Data
        /// <summary>
        /// Filters the loaded list, binds it and formats the grid; the loader calls it only after a
        /// successful fetch and sort, so the list is not null here.
        /// </summary>
        private void FillControlsWithDeliveryCarrierSettingData()
        {
            // Walks backwards so RemoveAt does not shift rows not yet visited. Example: ["" , "x",
            // null] as Close_work_day values, count 3: i=2 removes the null, i=1 keeps "x", i=0
            // removes "", leaving one row.
            for (int i = _DeliveryCarrierSettingList.Count() - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(_DeliveryCarrierSettingList[i].Close_work_day))
                {
                    _DeliveryCarrierSettingList.RemoveAt(i);
                }
            }


            gcDeliveryCarrierSetting.DataSource = _DeliveryCarrierSettingList;
            // Best-fit is applied before auto width is switched off, so the fitted widths stay and
            // wide content scrolls horizontally instead of being squeezed.
            gvDeliveryCarrierSetting.BestFitColumns();
            // Updates the ribbon count here as well, because activation may have happened before
            // the data arrived.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);
            gvDeliveryCarrierSetting.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierSetting.ClearSelection();

            // Built from the form folder and the view name, giving
            // "CloseWorkDay\gvDeliveryCarrierSetting.xml".
            string xmlFilePath = "CloseWorkDay\\" + gvDeliveryCarrierSetting.Name + ".xml";
            // Must run after binding, because the columns it renames and hides are created by the
            // data source.
            RenameAndHideColumns(gvDeliveryCarrierSetting, columnCaptions, hiddenColumns, xmlFilePath);

            gcDeliveryCarrierSetting.RefreshDataSource();

        }
        #endregion

        /// <summary>
        /// Filtering here just reloads the whole list from the server.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            DeliveryCarrierSetting_Load(sender, e);
        }



        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Above 1000 data rows the user must confirm; No, Cancel or closing the box aborts.
        /// Example: 1000 rows export straight away, 1001 rows ask first.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            if (gvDeliveryCarrierSetting.DataRowCount > 1000)
            {
                DialogResult dr1 = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dr1 != DialogResult.Yes)
                    return;
            }

            GridExporter gridExporter = new GridExporter();
            // The form's Name is passed as the document title for the preview.
            gridExporter.ShowPreview(gcDeliveryCarrierSetting, gvDeliveryCarrierSetting, Name);
        }


        #region Edit DeliveryCarrierSetting Event
        /// <summary>
        /// Reads a list from the menu item's Tag and edits its first entry, then reloads the grid
        /// after the dialog closes, whatever its result.
        /// </summary>
        private void EditDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem mnuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            using (EditCloseWorkDay frm = new EditCloseWorkDay(((List<DeliveryCarrierSetting>)mnuItem.Tag)[0], _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }

        private void gvDeliveryCarrierSetting_DoubleClick(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before hit testing.
            Point pt = gcDeliveryCarrierSetting.PointToClient(Control.MousePosition);
            GridHitInfo hit = gvDeliveryCarrierSetting.CalcHitInfo(pt.X, pt.Y);
            if (hit.InRowCell)
            {
                int rowHandle = hit.RowHandle;
                // The auto-filter row has a row handle but no data object, so double-clicking it
                // must not open the editor.
                if (rowHandle == GridControl.AutoFilterRowHandle)
                    return;

                ShowEditDeliveryCarrierSetting((DeliveryCarrierSetting)gvDeliveryCarrierSetting.GetRow(rowHandle));

                // Reloads from the server after the editor closes, whether it was confirmed or
                // cancelled.
                getDeliveryCarrierSettingAsync();
            }
        }

        /// <summary>
        /// Opens the editor modally for the given setting; on OK it takes the editor's result and
        /// redraws the grid from the bound list, and callers reload from the server afterwards.
        /// </summary>
        private void ShowEditDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting)
        {


            using (EditCloseWorkDay frm = new EditCloseWorkDay(deliveryCarrierSetting, _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    deliveryCarrierSetting = frm.getDeliveryCarrierSetting();
                    gcDeliveryCarrierSetting.RefreshDataSource();

                }
            }
        }
        #endregion

        /// <summary>
        /// Passing null opens the editor without an existing setting, and the list is reloaded
        /// after it closes.
        /// </summary>
        private void btnNewDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            using (EditCloseWorkDay frm = new EditCloseWorkDay(null, _settings))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }

        #region Popup menu

        /// <summary>
        /// Replaces the grid's default row menu with this form's actions; other menu types such as
        /// column headers keep their default items.
        /// </summary>
        private void gvDeliveryCarrierSetting_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            //only for row menu
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
                return;

            DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
            //clear the default items
            menu.Items.Clear();


            #region Individual RowHandle related menu items
            //Show only if one RowHandle is selected
            int[] rowHandles = gvDeliveryCarrierSetting.GetSelectedRows();
            List<DeliveryCarrierSetting> deliveryCarrierSettingList = new List<DeliveryCarrierSetting>();
            for (int i = 0; i < rowHandles.Length; i++)
            {
                deliveryCarrierSettingList.Add((DeliveryCarrierSetting)gvDeliveryCarrierSetting.GetRow(rowHandles[i]));
            }
            // Actions are added only for exactly one selected row; with none or several, the
            // cleared menu stays empty.
            if (deliveryCarrierSettingList.Count == 1)
            {
                menu.Items.Add(CreateSubMenuCloseWorkDay(deliveryCarrierSettingList[0]));
                menu.Items.Add(CreateSubMenuShowPrintHistory(deliveryCarrierSettingList[0]));
            }
            #endregion

        }

        /// <summary>
        /// The setting is stored in the item's Tag so the click handler knows which row was chosen.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuCloseWorkDay(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            DevExpress.Utils.Menu.DXMenuItem mnuItem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("CloseWorkDay_closeWorkDay"), CreateSubMenuCloseWorkDay_Click);
            mnuItem.Tag = deliveryCarrierSetting;
            return mnuItem;
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuShowPrintHistory(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            DevExpress.Utils.Menu.DXMenuItem mnuItem = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("CloseWorkDay_printHistory"), CreateSubMenuShowPrintHistory_Click);
            mnuItem.Tag = deliveryCarrierSetting;
            return mnuItem;
        }

        /// <summary>
        /// Opens the same editor as a double-click on a row, then reloads the list from the server.
        /// </summary>
        private async void CreateSubMenuCloseWorkDay_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            DeliveryCarrierSetting deliveryCarrierSetting = (DeliveryCarrierSetting)item.Tag;

            if (deliveryCarrierSetting != null)
            {
                ShowEditDeliveryCarrierSetting(deliveryCarrierSetting);
                getDeliveryCarrierSettingAsync();
            }
        }

        /// <summary>
        /// Opens the print-history search modally with this form as owner; on OK its PDF bytes go
        /// to a viewer shown non-modally, so the viewer stays open after the search form is
        /// disposed.
        /// </summary>
        private async void CreateSubMenuShowPrintHistory_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            DeliveryCarrierSetting deliveryCarrierSetting = (DeliveryCarrierSetting)item.Tag;

            if (deliveryCarrierSetting != null)
            {
                using (WMS.Manager.Common.SearchPrintHistory form = new WMS.Manager.Common.SearchPrintHistory(_settings, deliveryCarrierSetting))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;

                    DialogResult result = form.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        PdfViewerForm pdfViewerForm = new PdfViewerForm(_settings, form._pdfData);
                        pdfViewerForm.Show();
                        // Resets the cursor after the viewer opens, in case the search form left
                        // it changed.
                        Cursor = Cursors.Default;
                    }
                }
            }

        }

        #endregion

    }
}
