/*
 * Shows a dialog that collects a document type, customer, receiving location and two custom
 * fields, then asks the server to create a document head and hands the created head back to the
 * opener. Each search button opens a modal picker and stores its choice in fields, which start at
 * -1 or null to mean nothing has been picked yet. btnCreate_Click checks those fields in a fixed
 * order and only then calls createNewDocument. On a successful response the form fills _result,
 * sets DialogResult.OK and closes, so the caller should read _result only after an OK result.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Domain.Android.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using System.Collections.Generic;
using Newtonsoft.Json;
using DevExpress.XtraBars.Ribbon;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using WMS.Domain.Enumerators;
using WMS.Domain.Android;
using ResponseDocumentHead = WMS.Domain.Manager.Response.ResponseDocumentHead;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Result object that NewDocument passes back to its opener; NewDocument builds it through the
    /// constructor with only the created DocumentHead.
    /// </summary>
    public class ReturnNewDocumentResult
    {
        public int documentTypeId;
        public int receiveLocationId;
        public string receiveLocationName;
        public DocumentHead documentHead;
        public PickingHead pickingHead;
        public ReturnNewDocumentResult(DocumentHead documentHead)
        {
            this.documentHead = documentHead;
            this.pickingHead = this.pickingHead;
        }
    }
    public partial class NewDocument : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "NewDocument";
        private ApiService apiServiceAndroidCommon = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceManager = null;
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private RibbonControl _mainRibbonControl = null;
        private string _receiveLocationName;
        private string _receiveLocationCode;
        private List<string> _errorList = new List<string>();
        private List<Product> _failedValues = new List<Product>();
        private Customer _customer;
        /// <summary>
        /// Stays null until createNewDocument receives a non-null document head, and is set in the
        /// same step as DialogResult.OK.
        /// </summary>
        public ReturnNewDocumentResult _result;
        private ResponsePickingImportSettingSearch _selectedPickingImportSetting = null;
        private ResponseDocumentHead _responseDocumentHead = null;
        /// <summary>
        /// Passed to the document type search and to the import preview to limit them to one kind
        /// of document list.
        /// </summary>
        private EnumDocumentType _listDocType;
        /// <summary>
        /// The three ids use -1 as "not chosen"; btnCreate_Click rejects any value below zero.
        /// </summary>
        private int _receiveLocationId = -1;
        private int _documentTypeId = -1;
        /// <summary>
        /// Set together with _documentTypeId from the same search result, so the _documentTypeId
        /// check in btnCreate_Click also covers it.
        /// </summary>
        private int _erpSettingId = -1;
        public NewDocument(WmsSettings settings, RibbonControl ribbonControl, EnumDocumentType listDocType)
        {
            this._listDocType = listDocType;
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            // ls is created before InitializeComponent, and LocaliseFormControls runs after it,
            // because it writes into controls that InitializeComponent creates.
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            // Document creation goes through the Android common service, while the work order
            // prefill goes through the manager service.
            apiServiceAndroidCommon = new ApiService(_settings, "/AndroidCommonApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
        }

        private void loadPreviewForm(PickingImportSetting importSetting)
        {
            // Opened with Show rather than ShowDialog, so the preview runs alongside this form
            // instead of blocking it.
            ImportPickingPreview importPickingPreview = new ImportPickingPreview(_settings, this._mainRibbonControl, importSetting, _listDocType);
            importPickingPreview.Show();
        }

        private void LocaliseFormControls()
        {
            // Overwrites the designer texts with localised ones; the two custom field labels can
            // later be replaced again by names from the selected document type.
            this.Text = ls.GetString("NewDocument_FormTitle");
            this.lblDocument.Text = ls.GetString("NewDocument_lblDocument");
            this.lblCustomer.Text = ls.GetString("NewDocument_lblCustomer_supplier");
            this.lblWarehouse.Text = ls.GetString("NewDocument_lblWarehouse");
            this.lblCustomField1.Text = ls.GetString("NewDocument_lblCustomField1");
            this.lblCustomField2.Text = ls.GetString("NewDocument_lblCustomField2");
            this.btnCreate.Text = ls.GetString("NewDocument_btnCreate");
        }

        /// <summary>
        /// async void, so exceptions never reach the caller; every failure is caught here and shown
        /// in a message box, and the cursor is reset on each path.
        /// </summary>
        private async void createNewDocument()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                RequestDocumentHead reqDocHead = new RequestDocumentHead();
                reqDocHead.worker_id = _settings.UserIdx;
                reqDocHead.id_location_to = _receiveLocationId;
                // _customer cannot be null here because btnCreate_Click only calls this method
                // after checking it.
                reqDocHead.customer_id = _customer.customer_id;
                reqDocHead.document_erp_setting_id = _erpSettingId;
                // Empty fields are sent as null rather than as empty strings; for example, a blank
                // custom field 2 goes out as null.
                reqDocHead.custom_field_1 = !string.IsNullOrEmpty(this.txtCustomField1.Text) ? this.txtCustomField1.Text : null;
                reqDocHead.custom_field_2 = !string.IsNullOrEmpty(this.txtCustomField2.Text) ? this.txtCustomField2.Text : null;

                var response = await this.apiServiceAndroidCommon.Client.PostAsJsonAsync("document_head/request", reqDocHead);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseDocumentHead responseDocumentHead = JsonConvert.DeserializeObject<ResponseDocumentHead>(responseData);
                    this.Cursor = Cursors.Default;
                    // If the body deserializes to null, the form stays open and no message is
                    // shown.
                    if (responseDocumentHead != null)
                    {
                        // Combines the ids and status returned by the server with the location
                        // name and code held locally, so the caller gets a full head without
                        // looking up the location again.
                        DocumentHead documentHead = new DocumentHead
                        {
                            document_head_id = responseDocumentHead.id,
                            document_type_id = _documentTypeId,
                            customer_receiver = responseDocumentHead.customer_receiver,
                            document_erp_setting_id = responseDocumentHead.document_erp_setting_id,
                            Status = responseDocumentHead.id_status,
                            wms_head_number = responseDocumentHead.document_wms_head,
                            location_to = new Location()
                            {
                                location_id = _receiveLocationId,
                                name = _receiveLocationName,
                                code = _receiveLocationCode
                            },
                            custom_field_1 = !string.IsNullOrEmpty(this.txtCustomField1.Text) ? this.txtCustomField1.Text : null,
                            custom_field_2 = !string.IsNullOrEmpty(this.txtCustomField2.Text) ? this.txtCustomField2.Text : null,
                        };
                        // DialogResult is set before _result is filled and the form is closed; the
                        // caller treats OK as the sign that _result holds the new head.
                        this.DialogResult = DialogResult.OK;
                        _result = new ReturnNewDocumentResult(documentHead);
                        this.Close();
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // For a non-success status, the error detail is parsed from the response and
                    // only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception catchEx)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(catchEx, null, "getPickingImportSetting"));
            }
            
        }
        /// <summary>
        /// After the user confirms a document type, stores its type and ERP setting ids, relabels
        /// the custom fields, then asks the server for the next work order and prefills custom
        /// field 1 with it.
        /// </summary>
        private async void txtBtnSearchDocumentType_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchDocumentErpSetting controlQualityCheckListHead = new SearchDocumentErpSetting(_settings, this.txtBtnSearchDocumentType.Text, (int)_listDocType, 0))
            {
                if (controlQualityCheckListHead.ShowDialog(this) == DialogResult.OK)
                {
                    this._documentTypeId = controlQualityCheckListHead._selectedDocument.document_type_id;
                    this._erpSettingId = controlQualityCheckListHead._selectedDocument.erp_setting_id;
                    this.txtBtnSearchDocumentType.Text = controlQualityCheckListHead._selectedDocument.title;

                    // A label changes only when the setting supplies a name; otherwise it keeps
                    // its current text, which may be the name from an earlier selection.
                    if (!string.IsNullOrEmpty(controlQualityCheckListHead._selectedDocument.custom_field_1_name))
                    {
                        this.lblCustomField1.Text = controlQualityCheckListHead._selectedDocument.custom_field_1_name + ":";
                    }

                    if (!string.IsNullOrEmpty(controlQualityCheckListHead._selectedDocument.custom_field_2_name))
                    {
                        this.lblCustomField2.Text = controlQualityCheckListHead._selectedDocument.custom_field_2_name + ":";
                    }

                    try
                    {
                        // The ERP setting id is part of the route; for example, setting 5 requests
                        // "document/getnextworkorder/5".
                        var response = await this.apiServiceManager.Client.GetAsync("document/getnextworkorder/" + _erpSettingId.ToString());
                        // A non-success status leaves custom field 1 unchanged and shows no
                        // message; only exceptions are reported.
                        if (response.IsSuccessStatusCode)
                        {
                            string responseData = response.Content.ReadAsStringAsync().Result;
                            // The body is a JSON string literal, so deserializing it as a string
                            // removes the surrounding quotes and escapes.
                            string responsePrefillCustomField1 = JsonConvert.DeserializeObject<string>(responseData);

                            this.txtCustomField1.Text = responsePrefillCustomField1;
                            // Runs the editor's validation on the prefilled text, just as it would
                            // for text the user typed.
                            this.txtCustomField1.DoValidate();
                        }
                    }
                    catch (Exception catchEx)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(catchEx, null, "getNextWorkOrder"));
                    }
                }
            }
        }

        private void txtBtnSearchReceiveWarehouse_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The current box text is passed to the dialog as the starting search text.
            using (SearchLocation locationSearchDialog = new SearchLocation(_settings, this.txtBtnSearchReceiveWarehouse.Text))
            {
                if (locationSearchDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _receiveLocationId = locationSearchDialog._selectedLocation.location_id;
                    _receiveLocationName = locationSearchDialog._selectedLocation.name;
                    // Name and code are kept so createNewDocument can fill location_to without
                    // another lookup.
                    _receiveLocationCode = locationSearchDialog._selectedLocation.code;
                    this.txtBtnSearchReceiveWarehouse.Text = locationSearchDialog._selectedLocation.name;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and only the first problem found is reported; custom field 2
        /// is optional, but custom field 1 must not be empty.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (_customer == null || _customer.customer_id < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("NewDocument_missing_customerId"));
            }
            else if (_receiveLocationId < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("NewDocument_missing_receiveLocationId"));
            }
            else if (_documentTypeId < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("NewDocument_missing_documentTypeId"));
            }
            else if (this.txtCustomField1.Text.Length == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("NewDocument_missing_custom_field_1"));
            }
            else createNewDocument();
        }

        private void txtBtnSearchCustomer_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Searches customers of type CUSTOMER only, starting from the current text in the box.
            using (SearchCustomer customerSearchDialog = new SearchCustomer(_settings, this.txtBtnSearchCustomer.Text, (int)EnumCustomerType.CUSTOMER))
            {
                if (customerSearchDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The whole customer object is kept; createNewDocument later sends only its
                    // customer_id.
                    _customer = customerSearchDialog._selectedCustomer;
                    this.txtBtnSearchCustomer.Text = _customer.name;
                }
            }
        }

    }
}
