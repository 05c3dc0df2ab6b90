/*
 * Shows the delivery carrier settings that have a close-work-day value, fetched from the manager
 * API, in a read-only grid, and opens an edit dialog for a row on double-click. The constructor
 * localises the form, fills the caption and hidden-column tables, binds an empty typed list and
 * restores the saved grid layout. Load starts the async fetch, which sorts the result, drops rows
 * with no Close_work_day, rebinds the grid and applies the captions and hidden columns. Closing
 * clears column filters and saves the layout. Every reload replaces the shared list field, and
 * both column tables are filled only once.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace WMS.Manager.Settings
{
    public partial class CloseWorkDay : XtraForm
    {
        /// <summary>
        /// Folder/key under which GridLocalisation restores and saves this grid's layout; it must
        /// be the same in the constructor and in FormClosing, or the saved layout is never found
        /// again.
        /// </summary>
        private const string FormName = "CloseWorkDay";
        /// <summary>
        /// Replaced by each successful fetch and then filtered in place before binding, so it
        /// always holds exactly the rows the grid shows.
        /// </summary>
        private List<DeliveryCarrierSetting> _DeliveryCarrierSettingList;

        WmsSettings _settings = null;
        ApiService apiService = null;
        SettingsProtector _settProtect = new SettingsProtector();
        RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Field names that RenameAndHideColumns hides; filled once by SetHiddenColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Field name to localised caption; filled once by SetColumnCaptions.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        LocalisedString ls = null;

        public CloseWorkDay(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // Must run before anything touches the grid or buttons, because they are created here.
            InitializeComponent();

            // The localiser has to exist before LocaliseFormControls and before any error message,
            // since both read strings from it.
            ls = new LocalisedString(_settings.CInfo);
            // Requests like "deliveryCarrierSetting/closeWorkDay/list" are relative to this
            // service path on the client.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();

            // Binding an empty typed list after ForceInitialize gives the grid its
            // DeliveryCarrierSetting columns before InitGrid applies the saved layout, so the real
            // data can arrive later.
            gcDeliveryCarrierSetting.ForceInitialize();
            gcDeliveryCarrierSetting.DataSource = new List<DeliveryCarrierSetting>();

            //localise grid
            GridLocalisation gridLocaliser = new GridLocalisation();
            gridLocaliser.InitGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }

        /// <summary>
        /// Updates the main ribbon's row count for this grid each time the form becomes active, so
        /// the shared ribbon shows this form's count and not another window's.
        /// </summary>
        private void DeliveryCarrierSetting_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);
        }

        private void DeliveryCarrierSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so that the layout saved next does not bring old filter
            // criteria back when the form is opened again.
            gvDeliveryCarrierSetting.ClearColumnsFilter();
            GridLocalisation gridLocaliser = new GridLocalisation();
            gridLocaliser.SaveGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }

        private void DeliveryCarrierSetting_Load(object sender, EventArgs e)
        {
            // Fire-and-forget: Load returns at once, and the grid fills when the request finishes.
            getDeliveryCarrierSettingAsync();
        }

        /// <summary>
        /// async void, so no caller can observe failure; every path therefore handles its own
        /// errors and resets the cursor and loading panel itself, on success, on an HTTP error and
        /// in the catch.
        /// </summary>
        async void getDeliveryCarrierSettingAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvDeliveryCarrierSetting.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/closeWorkDay/list");
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    _DeliveryCarrierSettingList = JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(responseData);
                    // Sorting happens before the Close_work_day filter, and removal keeps order,
                    // so the grid shows the rows ordered by Delivery_carrier.
                    _DeliveryCarrierSettingList.Sort((x, y) => x.Delivery_carrier.CompareTo(y.Delivery_carrier));

                    FillControlsWithDeliveryCarrierSettingData();

                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status, only the error code from the response detail is
                    // shown, and the grid keeps its previous data.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvDeliveryCarrierSetting.HideLoadingPanel();
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }

        }


        /// <summary>
        /// Also builds the column tables, so it must run only once: SetColumnCaptions uses
        /// Dictionary.Add, which throws on a key that already exists.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("CloseWorkDay_FormTitle");
            btnFilter.Text = ls.GetString("ViewDeliveryCarrierSetting_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewDeliveryCarrierSetting_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewDeliveryCarrierSetting_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Thin wrapper so that FillControlsWithDeliveryCarrierSettingData only passes the view,
        /// the tables and the layout path to GridLocalisation.
        /// </summary>
        private void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Keys are grid column field names; each maps to a resource string, some with the
        /// ViewDeliveryCarrierSetting_ prefix and some with Column_.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewDeliveryCarrierSetting_ID"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("ViewDeliveryCarrierSetting_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("NAME", ls.GetString("ViewDeliveryCarrierSetting_NAME"));
            columnCaptions.Add("USERNAME", ls.GetString("ViewDeliveryCarrierSetting_USERNAME"));
            columnCaptions.Add("PASSWORD", ls.GetString("ViewDeliveryCarrierSetting_PASSWORD"));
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
        }

        /// <summary>
        /// POSITION_ID is hidden even though it has no caption entry; a name that matches no column
        /// in the grid simply has nothing to hide.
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
        }

        /// <summary>
        /// Runs on every fetch, after sorting; filters the list, binds it, then applies captions
        /// and hidden columns to the newly bound view.
        /// </summary>
        private void FillControlsWithDeliveryCarrierSettingData()
        {
            //Clear DeliveryCarrierSetting without Close_work_day string
            for (int i = _DeliveryCarrierSettingList.Count() - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(_DeliveryCarrierSettingList[i].Close_work_day))
                {
                    _DeliveryCarrierSettingList.RemoveAt(i);
                }
            }
            gcDeliveryCarrierSetting.DataSource = _DeliveryCarrierSettingList;

            // The row count is taken after filtering, so rows without Close_work_day are not
            // counted.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);
            gvDeliveryCarrierSetting.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierSetting.ClearSelection();

            // This path combines the folder and the view name, while the constructor and
            // FormClosing pass the grid control's name; they name different files.
            var xmlFilepath = "CloseWorkDay\\" + gvDeliveryCarrierSetting.Name + ".xml";
            RenameAndHideColumns(gvDeliveryCarrierSetting, columnCaptions, hiddenColumns, xmlFilepath);
            gcDeliveryCarrierSetting.RefreshDataSource();   
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Simply refetches the whole list; the grid's filtering itself comes from its
            // auto-filter row.
            DeliveryCarrierSetting_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // DataRowCount is the number of data rows currently in the view. Above 1000, only a
            // Yes answer continues; No and Cancel both abort the export.
            if (gvDeliveryCarrierSetting.DataRowCount > 1000)
            {
                if (XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    return;
            }

            var exporter = new GridExporter();
            exporter.ShowPreview(gcDeliveryCarrierSetting, gvDeliveryCarrierSetting, Name);
        }

        /// <summary>
        /// The menu item's Tag is expected to hold a list of settings, and only its first element
        /// is edited. The list is reloaded after the dialog closes, whatever the dialog result.
        /// </summary>
        private void EditDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            using (EditCloseWorkDay edit = new EditCloseWorkDay((((item.Tag) as List<DeliveryCarrierSetting>))[0], _settings))
            {
                edit.StartPosition = FormStartPosition.CenterParent;
                edit.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }

        private void gvDeliveryCarrierSetting_DoubleClick(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so it is converted to grid
            // coordinates before the hit test.
            Point pt = gcDeliveryCarrierSetting.PointToClient(Control.MousePosition);
            GridHitInfo info = gvDeliveryCarrierSetting.CalcHitInfo(pt);

            if(info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // Double-clicking a cell in the auto-filter row also counts as InRowCell, but that
                // row has no data object to edit, so it is skipped.
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    ShowEditDeliveryCarrierSetting((DeliveryCarrierSetting)gvDeliveryCarrierSetting.GetRow(rowHandle));
                    // ShowDialog is modal, so this refetch starts only after the dialog closes,
                    // whatever its result.
                    getDeliveryCarrierSettingAsync();
                }
            }
        }

        /// <summary>
        /// The dialog gets the grid's own row instance; on OK the grid is only refreshed to redraw,
        /// and the server copy arrives with the caller's refetch.
        /// </summary>
        private void ShowEditDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            using (EditCloseWorkDay edit = new EditCloseWorkDay(deliveryCarrierSetting, _settings))
            {
                edit.StartPosition = FormStartPosition.CenterParent;
                edit.ShowDialog();
                if (edit.DialogResult == DialogResult.OK)
                {
                    deliveryCarrierSetting = edit.getDeliveryCarrierSetting();
                    gcDeliveryCarrierSetting.RefreshDataSource();
                }
            }
        }

        private void btnNewDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            // Passing null opens the dialog for a new setting; afterwards the list is reloaded
            // from the server so the new row appears.
            using (EditCloseWorkDay edit = new EditCloseWorkDay(null, _settings))
            {
                edit.StartPosition = FormStartPosition.CenterParent;
                edit.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }
    }
}
