/*
 * Edits the Pantheon integration settings held behind the manager's master-data web service. The
 * constructor localises the labels, builds an ApiService for the ManagerMasterDataApi.svc path and
 * starts a load it does not wait for. Every load or save first fetches the Pantheon database
 * connection string, keeps it in a field and sends it as a default request header, and issues the
 * settings request only when that field is non-empty. Loaded values go into the editors, with
 * fallbacks for missing ones, and Save rebuilds a PantheonSetting from the editors, checks
 * required fields and posts it. A loaded setting whose cIsNegStock is null is saved straight away
 * with the fallback values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Generic;

namespace WMS.Manager.Settings
{
    public partial class EditPantheonSettings : XtraForm
    {
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private ApiService apiService = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Empty until a connection-string request returns a usable value; getPantheonSetting and
        /// updatePantheonSettingAsync skip their server call while it is empty. A later failed
        /// request does not clear it, so an earlier value keeps that gate open.
        /// </summary>
        string _pantheonDatabaseConnectionString = "";
        /// <summary>
        /// The constructor's empty instance stands in until the load finishes, and a null response
        /// body is also replaced by an empty instance.
        /// </summary>
        private PantheonSetting _pantheonSetting = null;
        /// <summary>
        /// Built fresh on each save attempt, so editors left blank give null properties rather than
        /// keeping loaded values.
        /// </summary>
        private PantheonSetting _newPantheonSetting = null;

        /// <summary>
        /// Localisation must come after InitializeComponent, which creates the labels, and after ls
        /// is built. getPantheonSetting is async void and not awaited, so the constructor returns
        /// and the form can show before the editors are filled.
        /// </summary>
        public EditPantheonSettings(WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;

            ls = new LocalisedString(_settings.CInfo);

            if (_pantheonSetting == null)
            {
                _pantheonSetting = new PantheonSetting();
            }

            LocaliseFormControls();

            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            
            getPantheonSetting();
        }

        /// <summary>
        /// Editors whose property is null get a fallback value; cFieldCostDrv, cFieldPayMethod,
        /// cFillOrderStatusFinished, cDocTypeForDuplicateLink and nOrderAmountAllowedDeviation have
        /// no fallback and stay empty.
        /// </summary>
        public void fillControls(PantheonSetting setting)
        {
            if (setting != null)
            {
                cIsNegStockTe.EditValue = setting.cIsNegStock ?? "F";
                cHeadStatusOrderTe.EditValue = setting.cHeadStatusOrder ?? "2";
                cHeadStatusMoveTe.EditValue = setting.cHeadStatusMove ?? "N";
                cFieldCostDrvTe.EditValue = setting.cFieldCostDrv;
                cCostDrvExpectTe.EditValue = setting.cCostDrvExpect ?? "F";
                cFieldPayMethodTe.EditValue = setting.cFieldPayMethod;
                cDocContTe.EditValue = setting.cDocCont ?? "F";
                cSortItemTe.EditValue = setting.cSortItem ?? "Z";
                cFillClerkOrderTe.EditValue = setting.cFillClerkOrder ?? "F";
                cFillClerkMoveTe.EditValue = setting.cFillClerkMove ?? "F";
                cCreateDocOnLineErrorTe.EditValue = setting.cCreateDocOnLineError ?? "F";
                cFillOrderStatusTe.EditValue = setting.cFillOrderStatus ?? "T";
                cFillOrderStatusFinishedTe.EditValue = setting.cFillOrderStatusFinished;
                cForceUseDocumentTe.EditValue = setting.cForceUseDocument ?? "F";
                cDocTypeForDuplicateLinkTe.EditValue = setting.cDocTypeForDuplicateLink;
                nOrderAmountAllowedDeviationTe.EditValue = setting.nOrderAmountAllowedDeviation;
            }

            // A null cIsNegStock is taken as a setting that was never saved, so the fallbacks just
            // shown are saved through btnSave_Click with a null sender and the form stays open.
            // Example: an empty record puts "F" in cIsNegStock and saves; the reload after a
            // successful save then gets "F" back if the server stored it, so no second save
            // follows.
            if (setting.cIsNegStock == null) btnSave_Click(null, null);
        }

        /// <summary>
        /// Fetches the Pantheon connection string and installs it for later requests. A rejected
        /// request or an exception only shows an error and leaves _pantheonDatabaseConnectionString
        /// as it was.
        /// </summary>
        private async System.Threading.Tasks.Task getPantheonDatabaseConnectionString()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("pantheon-settings/getDatabaseConnectionString");

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    string connectionString = JsonConvert.DeserializeObject<string>(responseData);
                    // A value made only of empty Uid and Pwd parts counts as not configured: the
                    // user is told and the form closes, and the field is not updated, so the
                    // caller makes no settings request if no earlier value was stored.
                    if (connectionString == ";Uid=;Pwd=")
                    {
                        XtraMessageBox.Show(ls.GetString("EditPantheonSettings_pantheon_connection_error"));
                        Close();
                    } 
                    else
                    {
                        _pantheonDatabaseConnectionString = connectionString;
                        // It holds the Pantheon login, so this form's requests carry it in a header, not in their URL.
                        apiService.Client.DefaultRequestHeaders.Remove("Conn-String");
                        // Remove comes first because this runs before every load and save, and
                        // DefaultRequestHeaders would otherwise collect one more Conn-String value
                        // each time. EscapeDataString percent-encodes characters such as ';' and
                        // '=' in the value.
                        apiService.Client.DefaultRequestHeaders.Add("Conn-String", Uri.EscapeDataString(connectionString));
                    }
                    
                    Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status the error body is decoded through
                    // ExceptionDeserializer and only its eCode is shown.
                    ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                    var errorDetail = serializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                Cursor = Cursors.Default;
                XtraMessageBox.Show(serializer.getCatchErrorDetail(ex, null, "getPantheonSetting"));
            }
        }

        /// <summary>
        /// Awaits the connection-string fetch first so the Conn-String header is in place before
        /// the settings request goes out.
        /// </summary>
        private async void getPantheonSetting()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                await getPantheonDatabaseConnectionString();

                if (!string.IsNullOrEmpty(_pantheonDatabaseConnectionString))
                {
                    HttpResponseMessage response = await apiService.Client.GetAsync("pantheon-settings/get");

                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        PantheonSetting pantheonSetting = JsonConvert.DeserializeObject<PantheonSetting>(responseData);

                        // A null body, such as JSON null, becomes an empty setting, which makes
                        // fillControls show every fallback and then auto-save.
                        if (pantheonSetting != null) _pantheonSetting = pantheonSetting;
                        else _pantheonSetting = new PantheonSetting();

                        fillControls(_pantheonSetting);
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                        var errorDetail = serializer.getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                Cursor = Cursors.Default;
                XtraMessageBox.Show(serializer.getCatchErrorDetail(ex, null, "getPantheonSetting"));
            }
        }

        /// <summary>
        /// Posts a setting and expects a JSON boolean back. closeOnSuccess is false for the
        /// automatic save from fillControls and true for the Save button.
        /// </summary>
        private async void updatePantheonSettingAsync(PantheonSetting pantheonSetting, bool closeOnSuccess)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                bool success = false;

                // Refetches the connection string before each post so the request carries the
                // current header value.
                await getPantheonDatabaseConnectionString();

                if (!string.IsNullOrEmpty(_pantheonDatabaseConnectionString))
                {
                    var response = await apiService.Client.PostAsJsonAsync<PantheonSetting>("pantheon-settings/update", pantheonSetting);

                    if (response.IsSuccessStatusCode)
                    {
                        try
                        {
                            var responseData = response.Content.ReadAsStringAsync().Result;
                            // A body that is not a JSON boolean throws here and is reported by the
                            // inner catch with the raw exception message.
                            success = JsonConvert.DeserializeObject<bool>(responseData);

                            if (!success)
                            {
                                XtraMessageBox.Show(ls.GetString("EditPantheonSetting_update_unsuccessful"));
                                Cursor = Cursors.Default;
                            }
                            else
                            {
                                // The reload is not awaited, so when closeOnSuccess is true Close
                                // runs without waiting for it.
                                getPantheonSetting();
                                Cursor = Cursors.Default;
                                if(closeOnSuccess) Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                        var errorDetail = serializer.getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer serializer = new ExceptionDeserializer(ls);
                Cursor = Cursors.Default;
                XtraMessageBox.Show(serializer.getCatchErrorDetail(ex, null, "updatePantheonSettingAsync"));
            }
        }

        /// <summary>
        /// Each label gets the localised description, two spaces and the property name in
        /// parentheses, e.g. "...  (cIsNegStock)", so users can match labels to field names. Save
        /// and Cancel reuse the EditPrinter button strings.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("EditPantheonSettings_FormTitle");
            
            cIsNegStockLci.Text = ls.GetString("EditPantheonSettings_cIsNegStock_ToolTip") + "  (cIsNegStock)";
            cHeadStatusOrderLci.Text = ls.GetString("EditPantheonSettings_cHeadStatusOrder_ToolTip") + "  (cHeadStatusOrder)";
            cHeadStatusMoveLci.Text = ls.GetString("EditPantheonSettings_cHeadStatusMove_ToolTip") + "  (cHeadStatusMove)";
            cFieldCostDrvLci.Text = ls.GetString("EditPantheonSettings_cFieldCostDrv_ToolTip") + "  (cFieldCostDrv)";
            cCostDrvExpectLci.Text = ls.GetString("EditPantheonSettings_cCostDrvExpect_ToolTip") + "  (cCostDrvExpect)";
            cFieldPayMethodLci.Text = ls.GetString("EditPantheonSettings_cFieldPayMethod_ToolTip") + "  (cFieldPayMethod)";
            cDocContLci.Text = ls.GetString("EditPantheonSettings_cDocCont_ToolTip") + "  (cDocCont)";
            cSortItemLci.Text = ls.GetString("EditPantheonSettings_cSortItem_ToolTip") + "  (cSortItem)";
            cFillClerkOrderLci.Text = ls.GetString("EditPantheonSettings_cFillClerkOrder_ToolTip") + "  (cFillClerkOrder)";
            cFillClerkMoveLci.Text = ls.GetString("EditPantheonSettings_cFillClerkMove_ToolTip") + "  (cFillClerkMove)";
            cCreateDocOnLineErrorLci.Text = ls.GetString("EditPantheonSettings_cCreateDocOnLineError_ToolTip") + "  (cCreateDocOnLineError)";
            cFillOrderStatusLci.Text = ls.GetString("EditPantheonSettings_cFillOrderStatus_ToolTip") + "  (cFillOrderStatus)";
            cFillOrderStatusFinishedLci.Text = ls.GetString("EditPantheonSettings_cFillOrderStatusFinished_ToolTip") + "  (cFillOrderStatusFinished)";
            cForceUseDocumentLci.Text = ls.GetString("EditPantheonSettings_cForceUseDocument_ToolTip") + "  (cForceUseDocument)";
            cDocTypeForDuplicateLinkLci.Text = ls.GetString("EditPantheonSettings_cDocTypeForDuplicateLink_ToolTip") + "  (cDocTypeForDuplicateLink)";
            nOrderAmountAllowedDeviationLci.Text = ls.GetString("EditPantheonSettings_nOrderAmountAllowedDeviation_ToolTip") + "  (nOrderAmountAllowedDeviation)";

            btnSave.Text = ls.GetString("EditPrinter_btnSave");
            btnCancel.Text = ls.GetString("EditPrinter_btnCancel");
        }
        
        /// <summary>
        /// Fills _newPantheonSetting from the editors; a null or empty editor leaves its property
        /// null. cIsNegStock, cSortItem, cFillClerkOrder, cFillClerkMove, cCreateDocOnLineError,
        /// cFillOrderStatus and cForceUseDocument are required: the first empty one shows its name
        /// with the "cannot be null" text and returns before anything is posted. Checks run in
        /// field order, so one missing field is reported per attempt.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _newPantheonSetting = new PantheonSetting();

            if (cIsNegStockTe.EditValue != null && cIsNegStockTe.EditValue.ToString() != "") _newPantheonSetting.cIsNegStock = cIsNegStockTe.EditValue.ToString();
            else { XtraMessageBox.Show("cIsNegStock " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            // Optional field: left empty it is sent as null.
            if (cHeadStatusOrderTe.EditValue != null && cHeadStatusOrderTe.EditValue.ToString() != "") _newPantheonSetting.cHeadStatusOrder = cHeadStatusOrderTe.EditValue.ToString();
            if (cHeadStatusMoveTe.EditValue != null && cHeadStatusMoveTe.EditValue.ToString() != "") _newPantheonSetting.cHeadStatusMove = cHeadStatusMoveTe.EditValue.ToString();
            if (cFieldCostDrvTe.EditValue != null && cFieldCostDrvTe.EditValue.ToString() != "") _newPantheonSetting.cFieldCostDrv = cFieldCostDrvTe.EditValue.ToString();
            if (cCostDrvExpectTe.EditValue != null && cCostDrvExpectTe.EditValue.ToString() != "") _newPantheonSetting.cCostDrvExpect = cCostDrvExpectTe.EditValue.ToString();
            if (cFieldPayMethodTe.EditValue != null && cFieldPayMethodTe.EditValue.ToString() != "") _newPantheonSetting.cFieldPayMethod = cFieldPayMethodTe.EditValue.ToString();
            if (cDocContTe.EditValue != null && cDocContTe.EditValue.ToString() != "") _newPantheonSetting.cDocCont = cDocContTe.EditValue.ToString();
            if (cSortItemTe.EditValue != null && cSortItemTe.EditValue.ToString() != "") _newPantheonSetting.cSortItem = cSortItemTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cSortItem " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cFillClerkOrderTe.EditValue != null && cFillClerkOrderTe.EditValue.ToString() != "") _newPantheonSetting.cFillClerkOrder = cFillClerkOrderTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cFillClerkOrder " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cFillClerkMoveTe.EditValue != null && cFillClerkMoveTe.EditValue.ToString() != "") _newPantheonSetting.cFillClerkMove = cFillClerkMoveTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cFillClerkMove " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cCreateDocOnLineErrorTe.EditValue != null && cCreateDocOnLineErrorTe.EditValue.ToString() != "") _newPantheonSetting.cCreateDocOnLineError = cCreateDocOnLineErrorTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cCreateDocOnLineError " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cFillOrderStatusTe.EditValue != null && cFillOrderStatusTe.EditValue.ToString() != "") _newPantheonSetting.cFillOrderStatus = cFillOrderStatusTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cFillOrderStatus " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cFillOrderStatusFinishedTe.EditValue != null && cFillOrderStatusFinishedTe.EditValue.ToString() != "") _newPantheonSetting.cFillOrderStatusFinished = cFillOrderStatusFinishedTe.EditValue.ToString();
            if (cForceUseDocumentTe.EditValue != null && cForceUseDocumentTe.EditValue.ToString() != "") _newPantheonSetting.cForceUseDocument = cForceUseDocumentTe.EditValue.ToString();
            else {
                XtraMessageBox.Show("cForceUseDocument " + ls.GetString("EditPantheonSettings_cannot_be_null"));
                return; }
            if (cDocTypeForDuplicateLinkTe.EditValue != null && cDocTypeForDuplicateLinkTe.EditValue.ToString() != "") _newPantheonSetting.cDocTypeForDuplicateLink = cDocTypeForDuplicateLinkTe.EditValue.ToString();
            if (nOrderAmountAllowedDeviationTe.EditValue != null && nOrderAmountAllowedDeviationTe.EditValue.ToString() != "") _newPantheonSetting.nOrderAmountAllowedDeviation = nOrderAmountAllowedDeviationTe.EditValue.ToString();

            // A null sender means the call came from fillControls, not the button, so the form
            // stays open after that automatic save.
            updatePantheonSettingAsync(_newPantheonSetting, sender != null);
        }

        /// <summary>
        /// Closes without saving, so editor changes are dropped.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
