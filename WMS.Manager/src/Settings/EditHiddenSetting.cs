/*
 * Edits one setting record whose name and three values are all held as strings, for either a new
 * or an existing record. The constructor shows the given record, or a blank one if it is null, in
 * the four text boxes. Save checks and normalises the typed values and writes them into that same
 * record object. It then posts the record to an insert or an update endpoint, depending on the
 * flag passed to the constructor. The form closes only when the service answers true; empty values
 * are sent as the literal text "NULL".
 */
using System;
using WMS.Manager.Common;
using System.Data;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;


namespace WMS.Manager.Settings
{
    public partial class EditHiddenSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the culture used for localised text and the connection details handed to
        /// ApiService.
        /// </summary>
        WmsSettings _settings = null;
        SettingsProtector _settProtect = new SettingsProtector();
        ApiService apiService = null;

        LocalisedString ls = null;
        HiddenSetting _hiddenSetting = null;
        /// <summary>
        /// After Save this points to the same object as _hiddenSetting, not to a copy.
        /// </summary>
        HiddenSetting _newHiddenSetting = null;
        /// <summary>
        /// Chooses both the form title and whether Save inserts or updates.
        /// </summary>
        bool _isNewSetting;


        /// <summary>
        /// InitializeComponent must run first because the later steps set text on its controls. ls
        /// must exist before LocaliseFormControls runs. A null record is replaced by an empty one
        /// so Save always has an object to fill.
        /// </summary>
        public EditHiddenSetting(HiddenSetting hiddenSetting, bool isNewSetting, WmsSettings settings)
        {
            InitializeComponent();

            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            _hiddenSetting = hiddenSetting;
            _isNewSetting = isNewSetting;

            _settings = settings;
            if (_hiddenSetting == null)
            {
                _hiddenSetting = new HiddenSetting();
            }

            LocaliseFormControls();
            fillControls(_hiddenSetting);

            // The client is created after the controls are filled; the Save handler can only run
            // once the constructor has returned, so it is set by then.
            apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
        }


        /// <summary>
        /// Copies the four string fields into the editors; a null setting leaves the editors
        /// unchanged.
        /// </summary>
        public void fillControls(HiddenSetting setting)
        {
            if(setting != null)
            {
                etName.Text = setting.Name;
                etIntValue.Text = setting.Int_Value;
                etStringValue.Text = setting.String_Value;
                etDecimalValue.Text = setting.Decimal_Value;
            }
            
        }

        /// <summary>
        /// Declared async void, so btnSave_Click cannot await it and every error has to be handled
        /// in here. A JSON true in the body closes the form; false shows a message and leaves the
        /// form open for another try.
        /// </summary>
        private async void insertHiddenSettingAsync(HiddenSetting hiddenSetting)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                bool success = false;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("hidden-settings/insert", hiddenSetting);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // Blocks until the body has been read, but the status line has already
                        // been awaited.
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        success = Newtonsoft.Json.JsonConvert.DeserializeObject<Boolean>(responseData);

                        Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditHiddenSetting_insert_unsuccessful"));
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
                    // For a non-success status only the error code taken from the response is
                    // shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "insertHiddenSettingAsync"));
            }
        }


        /// <summary>
        /// Follows the same steps as insertHiddenSettingAsync; only the endpoint and the failure
        /// message key differ.
        /// </summary>
        private async void updateHiddenSettingAsync(HiddenSetting hiddenSetting)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                bool success = false;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("hidden-settings/update", hiddenSetting);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        success = Newtonsoft.Json.JsonConvert.DeserializeObject<Boolean>(responseData);

                        Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditHiddenSetting_update_unsuccessful"));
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

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateHiddenSettingAsync"));
            }
        }


        /// <summary>
        /// Relies on _isNewSetting already being set, which the constructor does before calling
        /// this.
        /// </summary>
        private void LocaliseFormControls()
        {
            if (_isNewSetting)
                Text = ls.GetString("EditHiddenSetting_insert_FormTitle");
            else
                Text = ls.GetString("EditHiddenSetting_update_FormTitle");
            lciName.Text = ls.GetString("ViewHiddenSettings_NAME");
            lciIntValue.Text = ls.GetString("ViewHiddenSettings_INT_VALUE");
            lciStringValue.Text = ls.GetString("ViewHiddenSettings_STRING_VALUE");
            lciDecimalValue.Text = ls.GetString("ViewHiddenSettings_DECIMAL_VALUE");
            btnSave.Text = ls.GetString("EditPrinter_btnSave");
            btnCancel.Text = ls.GetString("EditPrinter_btnCancel");
        }


        /// <summary>
        /// The checks run in field order and each failure returns with the form still open. Because
        /// the record is changed in place, a name accepted here stays on the object even if a later
        /// value is rejected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _newHiddenSetting = _hiddenSetting;
            _newHiddenSetting.Id = _hiddenSetting.Id;

            if (etName.Text == "")
            {
                XtraMessageBox.Show(ls.GetString("ViewHiddenSettings_name_missing"));
                return;
            }
            else
            {
                _newHiddenSetting.Name = etName.Text;
            }

            // Empty or "NULL" is stored as "NULL". Otherwise the text must fit Int32, so " 42" is
            // stored as "42" and "3000000000" is rejected.
            if (etIntValue.Text == "" || etIntValue.Text == "NULL")
                _newHiddenSetting.Int_Value = "NULL";
            else
            {
                int n;
                if (Int32.TryParse(etIntValue.Text, out n))
                    _newHiddenSetting.Int_Value = n.ToString();
                else
                {
                    XtraMessageBox.Show(ls.GetString("ViewHiddenSettings_INT_VALUE") + ls.GetString("ViewHiddenSettings_must_be_int"));
                    return;
                }
            }

            // Only empty text becomes "NULL"; any other text, including "NULL" typed by hand, is
            // sent exactly as entered.
            if (etStringValue.Text == "")
                _newHiddenSetting.String_Value = "NULL";
            else
                _newHiddenSetting.String_Value = etStringValue.Text;

            if (etDecimalValue.Text == "" || etDecimalValue.Text == "NULL")
                _newHiddenSetting.Decimal_Value = "NULL";
            else
            {
                // Example: under a culture that uses a decimal comma, "1.5" fails the first parse
                // because Float does not allow group separators. The invariant parse then gives
                // 1.5, ToString gives "1,5", and the value sent is "1.5".
                decimal n;
                // Parsing tries the current culture, then a point as separator, then the current
                // culture with group separators; ToString uses the current culture. The comma is
                // swapped for a point so that "1,5" under a comma-decimal culture is sent as "1.5".
                if (Decimal.TryParse(etDecimalValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out n)
                    || Decimal.TryParse(etDecimalValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out n)
                    || Decimal.TryParse(etDecimalValue.Text, out n))
                    _newHiddenSetting.Decimal_Value = n.ToString().Replace(',', '.');
                else
                {
                    // The message is the localised field label followed by the localised suffix.
                    XtraMessageBox.Show(ls.GetString("ViewHiddenSettings_DECIMAL_VALUE") + ls.GetString("ViewHiddenSettings_must_be_decimal"));
                    return;
                }
            }


            // The call is not awaited, so this handler returns at once; on success the called
            // method closes the form itself.
            if (_isNewSetting)
                insertHiddenSettingAsync(_newHiddenSetting);
            else
                updateHiddenSettingAsync(_newHiddenSetting);

        }


        /// <summary>
        /// The designer also sets this button as the form's CancelButton, so pressing Esc runs this
        /// handler too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
