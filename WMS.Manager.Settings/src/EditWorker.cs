/*
 * Edits one worker, or creates one when none is given, in a DevExpress dialog and saves it through
 * a web API. The constructor stores the worker, the full worker list, the groups and the settings,
 * builds an ApiService for "/ManagerApi.svc/", localises the labels and fills the controls. Groups
 * come from the passed list at once, while printers and scales are fetched with GET calls that
 * fill and preselect their combos when the replies arrive. The new-PIN link draws random
 * four-digit PINs until one is unused by the passed workers. Save writes the control values onto
 * the edited Worker object, checks the PIN and posts the worker to worker/insert or worker/update
 * depending on worker_id, closing the form when the service answers true.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using WMS.Domain;

namespace WMS.Manager.Settings
{
    public partial class EditWorker : XtraForm
    {
        #region COMPONENTS

        /// <summary>
        /// These six controls are declared here instead of in the designer part;
        /// InitializeComponent still creates, places and wires them, so renaming one means changing
        /// both parts.
        /// </summary>
        private SimpleButton btnSave, btnCancel;
        private TextEdit etWorker, etPin;
        private ComboBoxEdit cbGroup;
        private HyperlinkLabelControl hllNewPin;
        #endregion

        #region FIELDS

        /// <summary>
        /// The worker being edited; the constructor replaces null with a new Worker, so later code
        /// reads it without null checks.
        /// </summary>
        private Worker _worker = null;
        /// <summary>
        /// Stays null until Save is clicked, then points to the same object as _worker.
        /// </summary>
        private Worker _newWorker = null;
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private List<WorkerGroup> _workerGroups = null;
        /// <summary>
        /// The workers passed by the caller; used only to keep generated PINs unique.
        /// </summary>
        private List<Worker> _workerList = null;
        /// <summary>
        /// Null until the printer/list reply is parsed; fillCBPrinters does nothing while it is
        /// null.
        /// </summary>
        private List<Printer> _printerList = null;
        /// <summary>
        /// Null until the scales/list reply is parsed; fillCBScales does nothing while it is null.
        /// </summary>
        private List<Scale> _scaleList = null;
        private ApiService apiService = null;
        LocalisedString ls = null;
        #endregion

        public EditWorker(Worker worker, List<Worker> workers, List<WorkerGroup> workerGroups, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            // ls must exist before LocaliseFormControls runs and before any error message can be
            // shown, so it is built before the rest of the setup.
            ls = new LocalisedString(_settings.CInfo);
            _worker = worker;
            _workerList = workers;
            _workerGroups = workerGroups;
            _settings = settings;
            // With no worker given, a blank Worker is edited; its worker_id decides both the form
            // title and, on Save, insert versus update.
            if (_worker == null)
                _worker = new Worker();

            // Both list fetches and both save calls use this client, so it must be created before
            // fillControls starts the fetches.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            fillControls(_worker, _workerGroups);

            // ErpId accepts digits only; the designer already caps its length at 10 characters.
            etErpId.Properties.Mask.EditMask = @"\d+";
            etErpId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        }

        /// <summary>
        /// Groups are filled before the loop below so the worker's group can be found. The two
        /// fetches return at their first await, so printer and scale preselection happens later,
        /// and it uses _worker rather than the worker parameter.
        /// </summary>
        public void fillControls(Worker worker, List<WorkerGroup> workerGroups)
        {
            fillCBGroups();
            getPrintersAsync();
            getScalesAsync();

            if (worker != null)
            {
                etWorker.Text = worker.full_name;
                etPin.Text = worker.pin;
                etErpId.Text = worker.erp_id;
                teDomainWorker.Text = worker.domain_name;
                // Only the value 1 counts as disabled; every other value leaves the box unchecked.
                ceDisableWorker.Checked = worker.is_disabled == 1 ? true : false;

                // The loop does not stop at a match, so with duplicate ids the last item wins; a
                // null or unknown group id leaves nothing selected.
                foreach (ComboboxWorkerGroupItem wi in cbGroup.Properties.Items)
                {
                    if (wi._id == worker.id_worker_group)
                    {
                        cbGroup.SelectedItem = wi;
                    } 
                }
                 
            }
        }

        public void fillCBGroups()
        {
           foreach (WorkerGroup wg in _workerGroups)
           {
                // group_id.Value throws InvalidOperationException if a group has no id. Items
                // carry both id and name so Save can read the id back.
                ComboboxWorkerGroupItem wi = new ComboboxWorkerGroupItem(wg.group_id.Value, wg.name);
                cbGroup.Properties.Items.Add(wi);
           }
        }

        public void fillCBPrinters()
        {
            if (_printerList != null)
            {
                // Printer objects go into the list as they are, so the selected item can be cast
                // straight back to Printer on Save. The item whose Printer_id equals the worker's
                // id_printer is selected.
                cbDefaultPrinter.Properties.Items.AddRange(_printerList);
                foreach (Printer p in cbDefaultPrinter.Properties.Items)
                {
                    if (p.Printer_id == _worker.id_printer)
                    {
                        cbDefaultPrinter.SelectedItem = p;
                    }
                }
            }
        }

        public void fillCBScales()
        {
            if (_scaleList != null)
            {
                cbDefaultScale.Properties.Items.AddRange(_scaleList);
                // Same matching as for printers, but by Scale.Id against id_scale.
                foreach (Scale s in _scaleList)
                {
                    if (s.Id == _worker.id_scale)
                    {
                        cbDefaultScale.SelectedItem = s;
                    }
                }
            }
        }
        /// <summary>
        /// A non-null result only means Save was clicked: the object is set before the PIN check
        /// and before the request, and it is the caller's own Worker when one was passed in.
        /// </summary>
        public Worker getNewWorker()
        {
            return _newWorker;
        }

        private void hllNewPin_Click(object sender, EventArgs e)
        {
            string newPin;

            // Draws again until no listed worker has the PIN; the edited worker's current PIN
            // counts as used too. With all 9999 drawable values taken the loop would not end.
            do {
                newPin = generateRandomNo();
            } while (isPinInUse(newPin));

           etPin.Text = newPin.ToString();
        }

        private string generateRandomNo()
        {
            int _min = 0000;
            int _max = 9999;
            string res;
            byte[] _bytes = new byte[4];
            using (RandomNumberGenerator _rng = RandomNumberGenerator.Create())
            {
                _rng.GetBytes(_bytes);
            }
            // Four random bytes read as an unsigned int, taken modulo 9999, give 0 to 9998, so
            // 9999 itself is never drawn. Example: 123456789 % 9999 = 9135, giving "9135".
            res = (_min + (int)(BitConverter.ToUInt32(_bytes, 0) % (uint)(_max - _min))).ToString();

            // Short results are left-padded with zeros: 20000 % 9999 = 2 becomes "0002".
            if (res.Length < 4)
            {
                do
                {
                    res = "0" + res;
                } while (res.ToString().Length < 4);
            }

            return res;
        }

        private bool isPinInUse(string pin)
        {
            foreach (Worker w in _workerList)
            {
                // Plain ordinal string comparison, so "0012" and "12" differ.
                if (w.pin == pin)
                {
                    return true;
                }
            } 

            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The edits are written onto _worker itself, and before validation, so the caller's
            // object holds the typed values even when the PIN check fails or the request is
            // refused.
            _newWorker = _worker;
            _newWorker.full_name = etWorker.Text;
            _newWorker.pin = etPin.Text;
            _newWorker.domain_name = teDomainWorker.Text;
            _newWorker.is_disabled = ceDisableWorker.Checked ? 1 : 0;

            // With no printer or scale chosen, the previous ids are kept rather than cleared.
            if (cbDefaultPrinter.SelectedItem != null)
            {
                _newWorker.id_printer = ((Printer)cbDefaultPrinter.SelectedItem).Printer_id;
            }

            if(cbDefaultScale.SelectedItem != null)
            {
                _newWorker.id_scale = ((Scale)cbDefaultScale.SelectedItem).Id;
            }

            // Any four characters pass; the PIN box has no mask.
            if (_newWorker.pin == null || _newWorker.pin.Length != 4)
            {
                XtraMessageBox.Show(ls.GetString("EditWorker_pin_required"));
            }
            else
            {
                if (cbGroup.SelectedItem != null)
                {
                    ComboboxWorkerGroupItem wIt = (ComboboxWorkerGroupItem)cbGroup.SelectedItem;
                    _newWorker.id_worker_group = wIt._id;
                }
                else
                {
                    // Unlike printer and scale, an empty group selection clears the group.
                    _newWorker.id_worker_group = null;
                }

                // Convert.ToInt32 strips leading zeros, so "007" is stored as "7"; a ten-digit
                // value above 2147483647 throws OverflowException here.
                if (!string.IsNullOrEmpty(etErpId.Text))
                    _newWorker.erp_id = Convert.ToInt32(etErpId.Text).ToString();
                else
                    _newWorker.erp_id = null;

                // Both calls are async void, so this handler returns before the request finishes;
                // on success the form is closed later, from within the call.
                if (_newWorker.worker_id is null)
                    insertWorkerAsync(_newWorker);
                else
                    updateWorkerAsync(_newWorker);
            }
        }

        /// <summary>
        /// async void: the caller cannot await this, so btnSave_Click returns at once; the Save
        /// button stays disabled until the reply arrives.
        /// </summary>
        private async void insertWorkerAsync(Worker worker)
        {
            btnSave.Enabled = false;
            try
            {
                Cursor = Cursors.AppStarting;

                bool success = false;
                // The worker is serialised to a string first and PostAsJsonAsync serialises that
                // string again, so the body is a JSON string holding the worker's JSON rather than
                // a JSON object.
                var wsRequest = JsonConvert.SerializeObject(worker);
                var response = await apiService.Client.PostAsJsonAsync(string.Format("worker/insert"), wsRequest);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // .Result blocks the UI thread until the body has been read.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The reply must be a JSON boolean; true closes the form, false keeps it
                        // open with a message.
                        success = JsonConvert.DeserializeObject<bool>(responseData);

                        Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditWorker_insert_unsuccessful"));
                        }
                        else
                        {
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // For a non-success status only the error code taken from the reply is shown,
                    // and the form stays open for another try.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(insertWorkerAsync)));
            }
            finally
            {
                // Close() on success may have disposed the form when it was shown modelessly, so
                // the button is only re-enabled while the form still exists.
                if (!IsDisposed)
                    btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Same flow as insertWorkerAsync but against worker/update, and without disabling Save
        /// while the request runs.
        /// </summary>
        private async void updateWorkerAsync(Worker worker)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                bool success = false;
                var wsRequest = JsonConvert.SerializeObject(worker);
                var response = await apiService.Client.PostAsJsonAsync(string.Format("worker/update"), wsRequest);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);

                        Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditWorker_update_unsuccessful"));
                        }
                        else
                        {
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(updateWorkerAsync)));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Started from fillControls without awaiting; the await resumes on the UI thread, so
        /// fillCBPrinters can fill the combo directly. Runs alongside getScalesAsync, and any
        /// failure is shown in a message box.
        /// </summary>
        private async void getPrintersAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);

                    fillCBPrinters();

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPrintersAsync)));
            }
        }

        /// <summary>
        /// Mirrors getPrintersAsync for scales/list, filling the scale combo through fillCBScales.
        /// </summary>
        private async void getScalesAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("scales/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _scaleList = JsonConvert.DeserializeObject<List<Scale>>(responseData);
                    fillCBScales();
 
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getScalesAsync)));
            }

        }
 
        private void LocaliseFormControls()
        {
            // A worker without worker_id is new and gets the creation title.
            if (!_worker.worker_id.HasValue)
                this.Text = ls.GetString("EditWorker_new_FormTitle");
            else
                this.Text = ls.GetString("EditWorker_FormTitle");
            // These texts replace the captions set in the designer part.
            layoutControlItemWorker.Text = ls.GetString("EditWorker_layoutControlItemWorker");
            layoutControlItemPin.Text = ls.GetString("EditWorker_layoutControlItemPin");
            layoutControlItemErpId.Text = ls.GetString("EditWorker_layoutControlItemErpId");
            layoutControlItemGroup.Text = ls.GetString("EditWorker_layoutControlItemGroup");
            layoutControlItemDefaultPrinter.Text = ls.GetString("EditWorker_layoutControlItemDefaultPrinter");
            ceDisableWorker.Text = ls.GetString("EditWorker_ceDisableWorker");
            hllNewPin.Text = ls.GetString("EditWorker_hllNewPin");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            layoutControlItemWorker1.Text = ls.GetString("EditWorker_layoutControlItemWorker1");
        }

        private void cbGroup_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Permission at index 2 decides whether the group may be changed; opening the list is
            // cancelled when its Bit_value is false. The check applies only when index 2 exists,
            // and Bit_value must not be null.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 2 && !_settings.WorkerGroupPermissions[2].Bit_value.Value)
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CHANGE_WORKER_GROUP"));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Combo item for a worker group: ToString returns the name, which the combo shows, while
        /// fillControls and btnSave_Click use _id to match and store the group.
        /// </summary>
        public class ComboboxWorkerGroupItem
        {
            public int _id { get; set; }
            public string _name { get; set; }

            public ComboboxWorkerGroupItem(int id, string name)
            {
                this._id = id;
                this._name = name;
            }

            override
            public string ToString()
            {
                return this._name;
            }
        }
    }
}
