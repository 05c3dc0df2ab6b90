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
    /// Picks the positions to copy from another picking document: a document chosen from the list
    /// gives all its positions (pickingdocuments/positions); _selectedPickingPositionList is empty
    /// when nothing was chosen.
    /// </summary>
    public partial class SelectPickingDocument : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private int? _status;
        private int _documentErpSettingId;
        public List<PickingPosition> _selectedPickingPositionList { get; internal set; } = new List<PickingPosition>();

        public SelectPickingDocument(WmsSettings settings, string searchText, int? status, int documentErpSettingId)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _status = status;
            _documentErpSettingId = documentErpSettingId;
            this.Text = ls.GetString("SelectPickingDocument_FormTitle");
            lblDocumentType.Text = ls.GetString("SelectPickingDocument_lblDocumentType");
            lblShowNumberOfRows.Text = ls.GetString("SelectPickingDocument_lblShowNumberOfRows");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnSelect.Text = ls.GetString("SelectPickingDocument_btnSelect");
            btnSelectPositionRows.Text = ls.GetString("SelectPickingDocument_btnSelectPositionRows");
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
                queryParams.Add("status=", (_status ?? (int)PICKING_DOCUMENT_STATUS.All_DOCUMENTS).ToString());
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
                    lblDocumentCount.Text = ls.GetString("SelectPickingDocument_lblDocumentCount") + " " + pickingHeads.Count;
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

        private void gv_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(sender, e);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            btnSelectPositionRows_Click(sender, e);
        }

        private async void btnSelectPositionRows_Click(object sender, EventArgs e)
        {
            PickingHead pickingHead = gvPickingDocuments.GetFocusedRow() as PickingHead;
            if (pickingHead == null)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.GetAsync("pickingdocuments/positions?pickingHeadId=" + pickingHead.picking_head_id);
                if (response.IsSuccessStatusCode)
                {
                    BindingList<PickingPosition> positions = JsonConvert.DeserializeObject<BindingList<PickingPosition>>(response.Content.ReadAsStringAsync().Result);
                    _selectedPickingPositionList = positions != null ? new List<PickingPosition>(positions) : new List<PickingPosition>();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSelectPositionRows_Click"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
