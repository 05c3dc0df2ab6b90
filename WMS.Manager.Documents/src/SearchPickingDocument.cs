using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Finds a picking document (order, cargo list) of a document setting by its number
    /// (pickingdocuments); the one chosen is _selectedPickingDocument, null when none was chosen.
    /// </summary>
    public partial class SearchPickingDocument : XtraForm
    {
        private const string FormName = "SearchPickingDocument";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private int _documentErpSettingId;
        public PickingHead _selectedPickingDocument { get; internal set; }

        public SearchPickingDocument(WmsSettings settings, string searchText, int documentErpSettingId)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _documentErpSettingId = documentErpSettingId;
            this.Text = ls.GetString("SelectPickingDocument_FormTitle");
            lblSearchText.Text = ls.GetString("SearchPickingDocument_ERP_HEAD");
            lblShowNumberOfRows.Text = ls.GetString("SelectPickingDocument_lblShowNumberOfRows");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnSelect.Text = ls.GetString("SelectPickingDocument_btnSelect");
            SetColumnCaptions();
            cbShowNumberOfRows.Properties.Items.AddRange(new object[] { IFC.FILTER_DATA.NUMBER_OF_ROWS.n100, IFC.FILTER_DATA.NUMBER_OF_ROWS.n1000, IFC.FILTER_DATA.NUMBER_OF_ROWS.n5000 });
            cbShowNumberOfRows.SelectedIndex = 0;
            teSearchText.Text = searchText;
            gcPickingDocuments.DataSource = new List<PickingHead>();
            getPickingDocuments();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getPickingDocuments();
        }

        private async void getPickingDocuments()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                Dictionary<string, string> queryParams = new Dictionary<string, string>();
                if (_documentErpSettingId > 0) queryParams.Add("documentErpSettingsId=", _documentErpSettingId.ToString());
                if (!string.IsNullOrEmpty(teSearchText.Text.Trim())) queryParams.Add("searchText=", teSearchText.Text.Trim());
                queryParams.Add("status=", ((int)PICKING_DOCUMENT_STATUS.All_DOCUMENTS).ToString());
                queryParams.Add("numberOfRows=", cbShowNumberOfRows.Text);
                HttpResponseMessage response = await apiService.Client.GetAsync("pickingdocuments" + UriFriendly.getParameterString(queryParams));
                if (response.IsSuccessStatusCode)
                {
                    List<ResponseDocumentFull> documents = JsonConvert.DeserializeObject<List<ResponseDocumentFull>>(response.Content.ReadAsStringAsync().Result);
                    List<PickingHead> pickingHeads = new List<PickingHead>();
                    if (documents != null)
                        foreach (ResponseDocumentFull document in documents)
                            if (document?.pickingHead != null) pickingHeads.Add(document.pickingHead);
                    gcPickingDocuments.DataSource = pickingHeads;
                    new GridLocalisation().RenameAndHideColumns(gvPickingDocuments, columnCaptions, hiddenColumns, FormName + "\\" + gvPickingDocuments.Name + ".xml");
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private List<string> hiddenColumns = new List<string> { "PICKING_HEAD_ID", "ID_STATUS", "ID_DOCUMENT_ERP_SETTING", "ID_DELIVERY_CARRIER", "ID_DELIVERY_METHOD", "LOCATION_FROM_ID", "LOCATION_TO_ID" };

        private void SetColumnCaptions()
        {
            columnCaptions.Add("ALLOW_PARTIAL", ls.GetString("SearchPickingDocument_ALLOW_PARTIAL"));
            columnCaptions.Add("ANALYTIC_CODE", ls.GetString("SearchPickingDocument_ANALYTIC_CODE"));
            columnCaptions.Add("ANALYTIC_NAME", ls.GetString("SearchPickingDocument_ANALYTIC_NAME"));
            columnCaptions.Add("CANCELED_COURIER_PACKAGE_NUMBER", ls.GetString("SearchPickingDocument_CANCELED_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("CLOSE_DT", ls.GetString("SearchPickingDocument_CLOSE_DT"));
            columnCaptions.Add("CLOSE_WORKER_NAME", ls.GetString("SearchPickingDocument_CLOSE_WORKER_NAME"));
            columnCaptions.Add("CONFIRMED", ls.GetString("SearchPickingDocument_CONFIRMED"));
            columnCaptions.Add("COURIER_PACKAGE_NUMBER", ls.GetString("SearchPickingDocument_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT", ls.GetString("SearchPickingDocument_CUSTOMER_DEPARTMENT"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT_ERP_CODE", ls.GetString("SearchPickingDocument_CUSTOMER_DEPARTMENT_ERP_CODE"));
            columnCaptions.Add("CUSTOMER_PAYER", ls.GetString("SearchPickingDocument_CUSTOMER_PAYER"));
            columnCaptions.Add("CUSTOMER_PAYER_CODE", ls.GetString("SearchPickingDocument_CUSTOMER_PAYER_CODE"));
            columnCaptions.Add("CUSTOMER_PAYER_NAME", ls.GetString("SearchPickingDocument_CUSTOMER_PAYER_NAME"));
            columnCaptions.Add("CUSTOMER_RECEIVER", ls.GetString("SearchPickingDocument_CUSTOMER_RECEIVER"));
            columnCaptions.Add("CUSTOMER_RECEIVER_CODE", ls.GetString("SearchPickingDocument_CUSTOMER_RECEIVER_CODE"));
            columnCaptions.Add("CUSTOMER_RECEIVER_NAME", ls.GetString("SearchPickingDocument_CUSTOMER_RECEIVER_NAME"));
            columnCaptions.Add("CUSTOM_FIELD_1_DATE", ls.GetString("SearchPickingDocument_CUSTOM_FIELD_1_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("SearchPickingDocument_CUSTOM_FIELD_1_NAME"));
            columnCaptions.Add("CUSTOM_FIELD_2_DATE", ls.GetString("SearchPickingDocument_CUSTOM_FIELD_2_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("SearchPickingDocument_CUSTOM_FIELD_2_NAME"));
            columnCaptions.Add("DELIVERY_CARRIER_ERROR", ls.GetString("SearchPickingDocument_DELIVERY_CARRIER_ERROR"));
            columnCaptions.Add("DELIVERY_METHOD", ls.GetString("SearchPickingDocument_DELIVERY_METHOD"));
            columnCaptions.Add("DOCUMENT_CLOSING_TIME", ls.GetString("SearchPickingDocument_DOCUMENT_CLOSING_TIME"));
            columnCaptions.Add("DOCUMENT_WMS_HEAD_NUMBER", ls.GetString("SearchPickingDocument_DOCUMENT_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD", ls.GetString("SearchPickingDocument_ERP_HEAD"));
            columnCaptions.Add("ERP_INSERT_DATE", ls.GetString("SearchPickingDocument_ERP_INSERT_DATE"));
            columnCaptions.Add("EXPECTED_DELIVERY_DATE", ls.GetString("SearchPickingDocument_EXPECTED_DELIVERY_DATE"));
            columnCaptions.Add("EXPORT_NOTE", ls.GetString("SearchPickingDocument_EXPORT_NOTE"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("SearchPickingDocument_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("ID_DELIVERY_METHOD", ls.GetString("SearchPickingDocument_ID_DELIVERY_METHOD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("SearchPickingDocument_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("ID_STATUS", ls.GetString("SearchPickingDocument_ID_STATUS"));
            columnCaptions.Add("INSERT_DATE", ls.GetString("SearchPickingDocument_INSERT_DATE"));
            columnCaptions.Add("INSERT_DT", ls.GetString("SearchPickingDocument_INSERT_DT"));
            columnCaptions.Add("INSERT_WORKER_NAME", ls.GetString("SearchPickingDocument_INSERT_WORKER_NAME"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("SearchPickingDocument_INTERNAL_NOTE"));
            columnCaptions.Add("LOCATION_FROM", ls.GetString("SearchPickingDocument_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_FROM_CODE", ls.GetString("SearchPickingDocument_LOCATION_FROM_CODE"));
            columnCaptions.Add("LOCATION_FROM_ID", ls.GetString("SearchPickingDocument_LOCATION_FROM_ID"));
            columnCaptions.Add("LOCATION_FROM_NAME", ls.GetString("SearchPickingDocument_LOCATION_FROM_NAME"));
            columnCaptions.Add("LOCATION_TO", ls.GetString("SearchPickingDocument_LOCATION_TO"));
            columnCaptions.Add("LOCATION_TO_CODE", ls.GetString("SearchPickingDocument_LOCATION_TO_CODE"));
            columnCaptions.Add("LOCATION_TO_ID", ls.GetString("SearchPickingDocument_LOCATION_TO_ID"));
            columnCaptions.Add("LOCATION_TO_NAME", ls.GetString("SearchPickingDocument_LOCATION_TO_NAME"));
            columnCaptions.Add("MARKED_EXPORTED_BY", ls.GetString("SearchPickingDocument_MARKED_EXPORTED_BY"));
            columnCaptions.Add("MARKED_EXPORTED_DATE", ls.GetString("SearchPickingDocument_MARKED_EXPORTED_DATE"));
            columnCaptions.Add("NOTE", ls.GetString("SearchPickingDocument_NOTE"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("SearchPickingDocument_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("PICKING_HEAD_DELIVERY", ls.GetString("SearchPickingDocument_PICKING_HEAD_DELIVERY"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("SearchPickingDocument_PICKING_HEAD_ID"));
            columnCaptions.Add("POSITIONSWORKERNAME", ls.GetString("SearchPickingDocument_POSITIONSWORKERNAME"));
            columnCaptions.Add("PREDETERMINED_DOCUMENT_ERP_HEAD", ls.GetString("SearchPickingDocument_PREDETERMINED_DOCUMENT_ERP_HEAD"));
            columnCaptions.Add("PREPARE_PACKAGE_DATE", ls.GetString("SearchPickingDocument_PREPARE_PACKAGE_DATE"));
            columnCaptions.Add("SORT_ORDER", ls.GetString("SearchPickingDocument_SORT_ORDER"));
            columnCaptions.Add("WORKERDELEGATION", ls.GetString("SearchPickingDocument_WORKERDELEGATION"));
        }

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            _selectedPickingDocument = gvPickingDocuments.GetFocusedRow() as PickingHead;
            if (_selectedPickingDocument == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
