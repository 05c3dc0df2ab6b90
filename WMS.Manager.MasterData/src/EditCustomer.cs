/*
 * Edits one customer record in a dialog. The constructor sets up the form in this order: it fills
 * the status choices, styles and localises the controls, starts fetching the linked payer if there
 * is one, and then copies the customer into the editors. On save, the editor values are copied
 * back into the shared _customer object, which is sent as JSON to the merge endpoint. If the merge
 * succeeds, the server's returned customer replaces _customer and the form closes with
 * DialogResult OK. The payer is chosen through a search dialog opened from the payer button
 * editor: its Tag holds the chosen Customer, and the read-only payer tab mirrors that record
 * through _payer. Both _customer and _payer are written by UI handlers as well as by async web
 * calls that finish after the constructor has returned.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.MasterData
{
    public partial class EditCustomer : XtraForm
    {
        /// <summary>
        /// Returns whatever _customer holds at the moment. After a successful merge this is the
        /// server's copy; otherwise it is the object passed to the constructor (possibly already
        /// modified by a failed save), or null if none was passed and save was never pressed.
        /// </summary>
        public WMS.Domain.Manager.Internal.Customer GetCustomer()
        {
            return _customer;
        }

        /// <summary>
        /// All requests go through this service using URLs relative to the
        /// "/ManagerMasterDataApi.svc/" base given in the constructor.
        /// </summary>
        ApiService _apiService = null;
        WmsSettings _settings = null;
        LocalisedString ls = null;

        /// <summary>
        /// A null _customer means no record was passed in, and btnSave_Click creates one. _payer is
        /// set either by getPayerDataAsync or by the payer search dialog, and it feeds
        /// loadPayerData.
        /// </summary>
        Customer _customer = null;
        Customer _payer = null;

        private const string FormName = "EditCustomer";

        /// <summary>
        /// When true, LoadCustomerData leaves the editors empty even if a customer object was
        /// passed, and unlocks the code editor.
        /// </summary>
        private bool _newCustomer = false;

        public EditCustomer(WmsSettings settings, Customer customer, bool newCustomer)
        {
            _settings = settings;
            // ls must exist before LoadComboBoxValues and LocaliseFormControls run, because both
            // look up strings through it.
            ls = new LocalisedString(_settings.CInfo);

            // The controls must exist before any of the setup calls below touch them.
            InitializeComponent();

            _newCustomer = newCustomer;
            
            _apiService = new ApiService(_settings, "/ManagerMasterDataApi.svc/");

            LoadComboBoxValues();

            setControlsProperties();
            
            // Runs after InitializeComponent, so the localised captions replace the hard-coded
            // designer texts.
            LocaliseFormControls();

            _customer = customer;
            // The payer fetch is async void and yields at its first await. LoadCustomerData
            // therefore runs first, and the payer tab is filled later when the response arrives.
            // The fetch depends only on id_customer_payer, so it also starts for a passed customer
            // when _newCustomer is true.
            if (_customer != null && _customer.id_customer_payer.HasValue)
            {
                getPayerData();
            }
            LoadCustomerData();
        }

        /// <summary>
        /// Each caption is looked up by a key of the form "EditCustomer_" plus the control name,
        /// covering the form title, labels, check boxes, buttons and tab pages.
        /// </summary>
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("EditCustomer_FormTitle");
            lblStatus.Text = ls.GetString("EditCustomer_lblStatus");
            lblCode.Text = ls.GetString("EditCustomer_lblCode");
            lblName.Text = ls.GetString("EditCustomer_lblName");
            lblAddress.Text = ls.GetString("EditCustomer_lblAddress");
            lblCity.Text = ls.GetString("EditCustomer_lblCity");
            lblPayer.Text = ls.GetString("EditCustomer_lblPayer");
            lblCountry.Text = ls.GetString("EditCustomer_lblCountry");
            lblEmail.Text = ls.GetString("EditCustomer_lblEmail");
            lblTaxNumber.Text = ls.GetString("EditCustomer_lblTaxNumber");
            lblPostalCode.Text = ls.GetString("EditCustomer_lblPostalCode");
            lblCountryCode.Text = ls.GetString("EditCustomer_lblCountryCode");
            lblContact.Text = ls.GetString("EditCustomer_lblContact");
            lblPhone.Text = ls.GetString("EditCustomer_lblPhone");
            lblPayerPostalCode.Text = ls.GetString("EditCustomer_lblPayerPostalCode");
            lblPayerCountryCode.Text = ls.GetString("EditCustomer_lblPayerCountryCode");
            lblPayerContact.Text = ls.GetString("EditCustomer_lblPayerContact");
            lblPayerPhone.Text = ls.GetString("EditCustomer_lblPayerPhone");
            ceBuyer.Text = ls.GetString("EditCustomer_ceBuyer");
            ceSupplier.Text = ls.GetString("EditCustomer_ceSupplier");
            ceDepartment.Text = ls.GetString("EditCustomer_ceDepartment");
            lblMinSerialDueDatePercent.Text = ls.GetString("EditCustomer_lblMinSerialDueDatePercent");
            lblMinSerialDueDatePercent.ToolTip = ls.GetString("EditCustomer_lblMinSerialDueDatePercent_toolTip");
            btnSave.Text = ls.GetString("EditCustomer_btnSave");
            btnCancel.Text = ls.GetString("EditCustomer_btnCancel");
            btnPrint.Text = ls.GetString("EditCustomer_btnPrint");
            tabGeneral.Text = ls.GetString("EditCustomer_tabGeneral");
            tabPayer.Text = ls.GetString("EditCustomer_tabPayer");
            tabOther.Text = ls.GetString("EditCustomer_tabOther");
            lblPayerStatus.Text = ls.GetString("EditCustomer_lblPayerStatus");
            lblPayerCode.Text = ls.GetString("EditCustomer_lblPayerCode");
            lblPayerName.Text = ls.GetString("EditCustomer_lblPayerName");
            lblPayerAddress.Text = ls.GetString("EditCustomer_lblPayerAddress");
            lblPayerCity.Text = ls.GetString("EditCustomer_lblPayerCity");
            lblPayerPayer.Text = ls.GetString("EditCustomer_lblPayerPayer");
            lblPayerCountry.Text = ls.GetString("EditCustomer_lblPayerCountry");
            lblPayerEmail.Text = ls.GetString("EditCustomer_lblPayerEmail");
            lblPayerTaxNumber.Text = ls.GetString("EditCustomer_lblPayerTaxNumber");
            lblPayerPostalCode.Text = ls.GetString("EditCustomer_lblPayerPostalCode");
            lblPayerCountryCode.Text = ls.GetString("EditCustomer_lblPayerCountryCode");
            lblPayerContact.Text = ls.GetString("EditCustomer_lblPayerContact");
            lblPayerPhone.Text = ls.GetString("EditCustomer_lblPayerPhone");
            cePayerBuyer.Text = ls.GetString("EditCustomer_cePayerBuyer");
            cePayerSupplier.Text = ls.GetString("EditCustomer_cePayerSupplier");
            cePayerDepartment.Text = ls.GetString("EditCustomer_cePayerDepartment");
        }

        /// <summary>
        /// Item order matters: index 0 is active and index 1 is inactive. LoadCustomerData selects
        /// by index, and btnSave_Click reads the Key back from the selected KeyValueObject.
        /// </summary>
        private void LoadComboBoxValues()
        {
            cbStatus.Properties.Items.Clear();
            
            cbStatus.Properties.Items.Add(new KeyValueObject(EnumStatus.ACTIVE_CUSTOMER, ls.GetString("Customer_Active")));
            cbStatus.Properties.Items.Add(new KeyValueObject(EnumStatus.INACTIVE_CUSTOMER, ls.GetString("Customer_InActive")));
        }

        private void LoadCustomerData()
        {
            if (_customer != null && !_newCustomer)
            {
                // Any status other than ACTIVE_CUSTOMER, including unknown values, shows as
                // inactive (index 1).
                cbStatus.SelectedIndex = _customer.id_status == EnumStatus.ACTIVE_CUSTOMER ? 0 : 1;
                txtErpCode.Text = _customer.erp_code;
                txtCountry.Text = _customer.country;
                txtCity.Text = _customer.city;
                txtAddress.Text = _customer.address;
                txtEmail.Text = _customer.email;
                txtErpCode.Text = _customer.erp_code;
                txtName.Text = _customer.name;
                txtTaxNumber.Text = _customer.tax_number;
                txtContact.Text = _customer.contact;
                txtCountryCode.Text = _customer.country_code;
                txtPhone.Text = _customer.phone;
                txtPostalCode.Text = _customer.postal_code;
                ceBuyer.Checked = _customer.buyer == 1;
                ceSupplier.Checked = _customer.supplier == 1;
                ceDepartment.Checked = _customer.department == 1;
                // The stored integer is shown as text, for example 75 becomes "75". btnSave_Click
                // parses this text back with Convert.ToInt32.
                seMinSerialDueDatePercent.Text = _customer.min_serial_due_date_percent.ToString();

                // The Tag gets a stub Customer whose customer_id is the payer id. btnSave_Click
                // reads customer_id from the Tag, so an unchanged payer keeps its id on save.
                txtPayer.Tag = _customer.id_customer_payer == null ? null : new Customer() { customer_id = (int)_customer.id_customer_payer, customer_payer_name = _customer.name };
                txtPayer.Text = _customer.customer_payer_name;
            }
            else
            {
                // For a new record the designer's read-only code editor is unlocked so a code can
                // be typed, and the status defaults to active.
                txtErpCode.Properties.ReadOnly = false;
                cbStatus.SelectedIndex = 0;
            }          
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // erp_code is taken from the editor only when a new object is created here. For an
            // object passed in, the existing erp_code is kept.
            if (_customer == null)
            {
                _customer = new Customer()
                {
                    erp_code = txtErpCode.Text
                };
            }

            _customer.name = txtName.Text;
            // Both branches of LoadCustomerData set a SelectedIndex, and the editor cannot be
            // typed into, so the selected item is one of the two KeyValueObject entries.
            _customer.id_status = CustomParsers.GetInt((cbStatus.SelectedItem as KeyValueObject).Key);
            _customer.address = txtAddress.Text;
            _customer.city = txtCity.Text;
            _customer.country = txtCountry.Text;
            _customer.email = txtEmail.Text;
            _customer.tax_number = txtTaxNumber.Text;
            _customer.postal_code = txtPostalCode.Text;
            _customer.country_code = txtCountryCode.Text;
            _customer.contact = txtContact.Text;
            _customer.phone = txtPhone.Text;
            _customer.supplier = ceSupplier.Checked ? 1 : 0;
            _customer.buyer = ceBuyer.Checked ? 1 : 0;
            _customer.department = ceDepartment.Checked ? 1 : 0;
            // The designer mask "\d+" and maximum of 100 limit the text to digits. For example,
            // "40" is stored as 40.
            _customer.min_serial_due_date_percent = Convert.ToInt32(seMinSerialDueDatePercent.Text);

            // A payer is kept only when the text is not blank and a Tag is set. The Delete button
            // clears both, so it leads to the null branch.
            if (!String.IsNullOrEmpty(txtPayer.Text.Trim()) && txtPayer.Tag != null)
            {
                _customer.id_customer_payer = ((Customer)txtPayer.Tag).customer_id;
                _customer.customer_payer_name = ((Customer)txtPayer.Tag).name;
            }
            else
            {
                _customer.id_customer_payer = null;
                _customer.customer_payer_name = null;
            }

            // MergeCustomer is async void, so this handler returns at once and the form stays open
            // until the server answers.
            MergeCustomer();

        }

        /// <summary>
        /// Sends the whole customer as escaped JSON in the query string of a GET request.
        /// Uri.EscapeDataString percent-encodes characters such as &amp; and = so they cannot split
        /// the query. A non-success status shows the error code and leaves the form open for
        /// another attempt. Exceptions from the request or from deserialization are caught and
        /// reported with the context "getCustomerData".
        /// </summary>
        private async void MergeCustomer()
        {
            try
            {
                this.Cursor = Cursors.AppStarting; 

                HttpResponseMessage response = await _apiService.Client.GetAsync("customer/merge?customer=" + Uri.EscapeDataString(JsonConvert.SerializeObject(_customer)));

                if (response.IsSuccessStatusCode)
                {
                    // Calling .Result blocks the UI thread until the response body has been read.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var customerResponse = JsonConvert.DeserializeObject<Customer>(responseData);
                    this.Cursor = Cursors.Default; 

                    // The server's copy replaces the edited object, so GetCustomer returns the
                    // values the server sent back rather than those typed into the form.
                    _customer = customerResponse;

                    //set ok dialog result
                    DialogResult = DialogResult.OK;
                    
                    // The dialog result is set before Close, so ShowDialog returns OK to the
                    // caller.
                    this.Close();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default; 
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default; 

                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getCustomerData"));

            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// The Ellipsis button opens SearchCustomer, seeded with the current text. The Delete
        /// button empties the editor, its Tag and the payer tab. Any other button kind does
        /// nothing.
        /// </summary>
        private void txtPayer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit txt = (DevExpress.XtraEditors.ButtonEdit)sender;
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                using (SearchCustomer frm = new SearchCustomer(_settings, txt.Text, 0))
                {
                    // If the search dialog is cancelled, the current payer text, Tag and tab are
                    // left untouched.
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        Customer customer = frm._selectedCustomer;
                        txt.Text = customer.name;
                        txt.Tag = customer;
                        // The same chosen object becomes the Tag read by btnSave_Click and the
                        // _payer shown on the payer tab.
                        _payer = customer;
                        // Guards against the search dialog returning OK without a selection.
                        if (_payer != null)
                        {
                            loadPayerData();
                        }
                        else
                        {
                            clearPayerData();
                        }
                    }
                }
            }
            else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                txt.Text = "";
                txt.Tag = null;
                clearPayerData();
            }
        }

        /// <summary>
        /// Starts the async payer fetch without waiting for it. The constructor depends on this so
        /// it can continue filling the form.
        /// </summary>
        private void getPayerData()
        {
            getPayerDataAsync();
        }

        /// <summary>
        /// The payer editors are read-only from the designer. While enabled they get a white
        /// read-only background so they look like normal fields; disabled ones get Color.Empty,
        /// which leaves the skin default. This runs once, in the constructor.
        /// </summary>
        private void setControlsProperties()
        {
            txtPayerName.Properties.AppearanceReadOnly.BackColor = txtPayerName.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerCity.Properties.AppearanceReadOnly.BackColor = txtPayerCity.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerCode.Properties.AppearanceReadOnly.BackColor = txtPayerCode.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerCountry.Properties.AppearanceReadOnly.BackColor = txtPayerCountry.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerEmail.Properties.AppearanceReadOnly.BackColor = txtPayerEmail.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerPayer.Properties.AppearanceReadOnly.BackColor = txtPayerPayer.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerStatus.Properties.AppearanceReadOnly.BackColor = txtPayerStatus.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerTaxNumber.Properties.AppearanceReadOnly.BackColor = txtPayerTaxNumber.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerAddress.Properties.AppearanceReadOnly.BackColor = txtPayerAddress.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerContact.Properties.AppearanceReadOnly.BackColor = txtPayerContact.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerCountryCode.Properties.AppearanceReadOnly.BackColor = txtPayerCountryCode.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerPhone.Properties.AppearanceReadOnly.BackColor = txtPayerPhone.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
            txtPayerPostalCode.Properties.AppearanceReadOnly.BackColor = txtPayerPostalCode.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Requires a non-null _payer. The status id becomes the same localised active or inactive
        /// text used by the status combo, and each flag equal to 1 ticks its check box.
        /// </summary>
        private void loadPayerData()
        {
            txtPayerAddress.Text = _payer.address;
            txtPayerCity.Text = _payer.city;
            txtPayerCode.Text = _payer.erp_code;
            txtPayerCountry.Text = _payer.country;
            txtPayerEmail.Text = _payer.email;
            txtPayerName.Text = _payer.name;
            txtPayerPayer.Text = _payer.customer_payer_name;
            txtPayerStatus.Text = _payer.id_status == EnumStatus.ACTIVE_CUSTOMER ? ls.GetString("Customer_Active") : ls.GetString("Customer_InActive");
            txtPayerTaxNumber.Text = _payer.tax_number;
            txtPayerContact.Text = _payer.contact;
            txtPayerCountryCode.Text = _payer.country_code;
            txtPayerPhone.Text = _payer.phone;
            txtPayerPostalCode.Text = _payer.postal_code;
            cePayerBuyer.Checked = _payer.buyer == 1;
            cePayerDepartment.Checked = _payer.department == 1;
            cePayerSupplier.Checked = _payer.supplier == 1;
        }

        /// <summary>
        /// Resets every payer-tab field to empty or unchecked, so no values from an earlier payer
        /// remain visible.
        /// </summary>
        private void clearPayerData()
        {
            txtPayerAddress.Text = "";
            txtPayerCity.Text = "";
            txtPayerCode.Text = "";
            txtPayerCountry.Text = "";
            txtPayerEmail.Text = "";
            txtPayerName.Text = "";
            txtPayerPayer.Text = "";
            txtPayerStatus.Text = "";
            txtPayerTaxNumber.Text = "";
            txtPayerContact.Text = "";
            txtPayerCountryCode.Text = "";
            txtPayerPhone.Text = "";
            txtPayerPostalCode.Text = "";
            cePayerBuyer.Checked = false;
            cePayerDepartment.Checked = false;
            cePayerSupplier.Checked = false;
        }

        /// <summary>
        /// Loads the payer by id into _payer and the payer tab. The caller guarantees that
        /// id_customer_payer has a value; with payer id 12, for example, the request goes to
        /// "customerById/search/12". The inner catch handles reading and filling failures and shows
        /// the raw exception message. The outer catch handles request failures, resets the cursor
        /// and reports with the context "getPayerDataAsync".
        /// </summary>
        private async void getPayerDataAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                var url = "customerById/search/" + _customer.id_customer_payer.ToString();
                HttpResponseMessage response = await _apiService.Client.GetAsync(url);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        _payer = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.Customer>(responseData);

                        // A response body of "null" deserializes to null, which empties the payer
                        // tab instead of filling it.
                        if (_payer != null)
                        {
                            loadPayerData();
                        }
                        else
                        {
                            clearPayerData();
                        }

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // On a non-success status, the error code read from the response is shown and
                    // the payer tab is left as it was.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPayerDataAsync"));
            }
        }
    }
}
