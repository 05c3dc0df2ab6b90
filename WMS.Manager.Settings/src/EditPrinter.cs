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
using System.Drawing.Printing;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// Adds one of this computer's printers to the printer list (printer/insert) or changes the
    /// one passed in (printer/update); the default flag marks the printer used when none is set.
    /// </summary>
    public partial class EditPrinter : XtraForm
    {
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private ApiService apiService = null;
        private Printer _printer = null;
        private List<Printer> _printerList = null;
        private bool _newPrinter = false;

        public EditPrinter(Printer printer, List<Printer> printerList, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            _newPrinter = printer == null;
            _printer = printer ?? new Printer();
            _printerList = printerList;
            LocaliseFormControls();
            foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
                cbPrinter.Properties.Items.Add(installedPrinter);
            cbPrinter.Text = _printer.Printer_name;
            ceDefault.Checked = _printer.Is_default;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString(_newPrinter ? "EditPrinter_new_FormTitle" : "EditPrinter_FormTitle");
            lciPrinter.Text = ls.GetString("EditPrinter_lciPrinter");
            ceDefault.Text = ls.GetString("EditPrinter_ceDefault");
            btnSave.Text = ls.GetString("EditPrinter_btnSave");
            btnCancel.Text = ls.GetString("EditPrinter_btnCancel");
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cbPrinter.Text))
                return;
            _printer.Printer_name = cbPrinter.Text.Trim();
            _printer.Is_default = ceDefault.Checked;
            try
            {
                Cursor = Cursors.WaitCursor;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(_newPrinter ? "printer/insert" : "printer/update", _printer);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The service answers with a JSON boolean; false keeps the dialog open.
                    if (JsonConvert.DeserializeObject<bool>(responseData))
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString(_newPrinter ? "EditPrinter_insert_unsuccessful" : "EditPrinter_update_unsuccessful"));
                    }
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
