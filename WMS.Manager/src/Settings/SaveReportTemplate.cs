using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Request;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// Saves the report being designed as a print template (report-editor/print-template/save):
    /// its name, its type and whether it is the default of that type. A template with id -1 is
    /// saved as a new one. The saved template comes back as resultTemplate.
    /// </summary>
    public partial class SaveReportTemplate : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private PrintTemplate _template = null;
        private string _reportData = null;
        public PrintTemplate resultTemplate { get; internal set; }

        public SaveReportTemplate(WmsSettings settings, PrintTemplate template, List<PrintTemplateTypes> templateTypes, string reportData)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _template = template ?? new PrintTemplate { id = -1 };
            _reportData = reportData;
            this.Text = ls.GetString("SaveReportTemplate_FormTitle");
            lciPrinterTemplateName.Text = ls.GetString("SaveReportTemplate_lciPrinterTemplateName");
            lblPrinterTemplate.Text = ls.GetString("SaveReportTemplate_cbPrinterTemplate");
            ceDefault.Text = ls.GetString("SaveReportTemplate_ceDefault");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            cbPrinterTemplate.Properties.DataSource = templateTypes ?? new List<PrintTemplateTypes>();
            cbPrinterTemplate.Properties.ValueMember = "id";
            cbPrinterTemplate.Properties.DisplayMember = "description";
            cbPrinterTemplate.EditValue = _template.print_template_type_id;
            tePrinterTemplateName.Text = _template.name;
            ceDefault.Checked = _template.is_default;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tePrinterTemplateName.Text) || cbPrinterTemplate.EditValue == null)
                return;
            _template.name = tePrinterTemplateName.Text.Trim();
            _template.print_template_type_id = Convert.ToInt32(cbPrinterTemplate.EditValue);
            _template.is_default = ceDefault.Checked;
            _template.report_layout = _reportData;
            _template.change_date_time = DateTime.Now;
            if (_template.id <= 0) _template.insert_date_time = DateTime.Now;
            try
            {
                Cursor = Cursors.WaitCursor;
                RequestSaveReportTemplate request = new RequestSaveReportTemplate { PrintTemplate = _template };
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("report-editor/print-template/save", JsonConvert.SerializeObject(request));
                if (response.IsSuccessStatusCode)
                {
                    resultTemplate = JsonConvert.DeserializeObject<PrintTemplate>(response.Content.ReadAsStringAsync().Result);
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSave_Click"));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
