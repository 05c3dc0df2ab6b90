/*
 * A DevExpress form for editing one delivery-carrier setting. Given null, it substitutes a blank
 * setting with Id -1. The constructor first makes sure the setting object exists, then uses its
 * Id_delivery_carrier to choose which layout items and tabs are visible, fills the payer and UPN
 * combo boxes from the setting's stored indexes, and runs the remaining fill and localisation
 * steps. For carrier ids 2, 3 and 15 it then starts async void loaders that issue GET requests
 * through the shared ApiService client and bind the results to grids or a combo box. These loaders
 * hand control back to the constructor at their first await, so the form can appear before the
 * lists arrive; they report HTTP and parsing failures in message boxes. getDeliveryCarrierSetting
 * returns a separate field, not the object being edited.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDeliveryCarrierSetting : DevExpress.XtraEditors.XtraForm
    {
        // for localisation of grid column captions
        private const string FormName = "EditDeliveryCarrierSetting";

        /// <summary>
        /// The setting being edited. The constructor replaces a null argument with a new object
        /// whose Id is -1, so every method it calls afterwards can read fields such as
        /// Id_delivery_carrier and Consignment_payer without a null check.
        /// </summary>
        private WMS.Domain.Manager.Internal.DeliveryCarrierSetting _DeliveryCarrierSetting = null;

        private List<KeyValuePair<int, string>> _deliveryCarrierList;
        /// <summary>
        /// Rows bound to the additional-services grid. A JSON null body is replaced with an empty
        /// list, so the grid binding and the Count check still work.
        /// </summary>
        private List<AdditionalServices> _additionalServicesList;
        /// <summary>
        /// Package types from the latest fetch; getPackageTypesAsyncPostaSlovenije and
        /// FillPplCzPackageTypes both overwrite it, and FillPplCzPackageTypes stores a null result
        /// as it is.
        /// </summary>
        private List<PackageTypes> _packageTypesList;
        private DevExpress.XtraTab.XtraTabControl tabPnlContent;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit teUrl;
        private DevExpress.XtraEditors.LabelControl lblUserData;
        private DevExpress.XtraEditors.LookUpEdit lueDeliveryCarrier;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.TextEdit teUsername;
        private DevExpress.XtraEditors.TextEdit tePassword;
        private DevExpress.XtraEditors.TextEdit teSenderId;
        private DevExpress.XtraEditors.TextEdit teAddress;
        private DevExpress.XtraEditors.TextEdit teCity;
        private DevExpress.XtraEditors.TextEdit tePostalCode;
        private DevExpress.XtraEditors.TextEdit teCountry;
        private DevExpress.XtraEditors.TextEdit teContact;
        private DevExpress.XtraEditors.TextEdit teEmail;
        private DevExpress.XtraEditors.TextEdit tePhone;
        private DevExpress.XtraEditors.TextEdit teSenderName;
        private DevExpress.XtraEditors.TextEdit teDeliveryCarrierHeadquarters;
        private DevExpress.XtraEditors.TextEdit teContractId;
        private DevExpress.XtraEditors.TextEdit teBranchId;
        private DevExpress.XtraEditors.TextEdit teMailId;
        private DevExpress.XtraEditors.TextEdit teMinPackageNumber;
        private DevExpress.XtraEditors.TextEdit teMaxPackageNumber;
        private DevExpress.XtraEditors.TextEdit teCurrentPackageNumber;
        private DevExpress.XtraEditors.TextEdit teAccessoryServices;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciUsername;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciSenderId;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrier;
        private DevExpress.XtraLayout.LayoutControlItem lciUserData;
        private DevExpress.XtraLayout.LayoutControlItem lciAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciCity;
        private DevExpress.XtraLayout.LayoutControlItem lciPostalCode;
        private DevExpress.XtraLayout.LayoutControlItem lciCountry;
        private DevExpress.XtraLayout.LayoutControlItem lciContact;
        private DevExpress.XtraLayout.LayoutControlItem lciEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciPhone;
        private DevExpress.XtraLayout.LayoutControlItem lciSenderName;
        private DevExpress.XtraLayout.LayoutControlItem lciUrl;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierHeadquarters;
        private DevExpress.XtraLayout.LayoutControlItem lciContractId;
        private DevExpress.XtraLayout.LayoutControlItem lciBranchId;
        private DevExpress.XtraLayout.LayoutControlItem lciMailId;
        private DevExpress.XtraLayout.LayoutControlItem lciMinPackageNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxPackageNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentPackageNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciAccessoryServices;

        private DevExpress.XtraTab.XtraTabPage tabServices;
        private DevExpress.XtraGrid.GridControl gcAdditionalServices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdditionalServices;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        /// <summary>
        /// Additional services keyed by ServiceId. It is filled with Add, so a ServiceId that is
        /// already present throws instead of being overwritten.
        /// </summary>
        private Dictionary<string, AdditionalServices> _additionalServicesDictionary = new Dictionary<string, AdditionalServices>();
        /// <summary>
        /// Captions and hidden column names handed to GridLocalisation. The services grid and the
        /// package-types grid are both given hiddenColumnsPostaSlovenije.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private List<string> hiddenColumnsPostaSlovenije = new List<string>();
        private List<string> hiddenColumnsDpd = new List<string>();
        private DevExpress.XtraLayout.LayoutControlItem lciUrl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit teTypeOfShipment;
        private DevExpress.XtraLayout.LayoutControlItem lciTypeOfShipment;
        private DevExpress.XtraTab.XtraTabPage tabPackageTypes;
        private DevExpress.XtraGrid.GridControl gcPackageTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPackageTypes;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem lciTypeOfShipment1;
        private DevExpress.XtraEditors.TimeEdit teCollectionTimeFrom;
        private DevExpress.XtraLayout.LayoutControlItem lciCollectionTimeFrom;
        private DevExpress.XtraEditors.TimeEdit teCollectionTimeTo;
        private DevExpress.XtraLayout.LayoutControlItem lciCollectionTimeTo;
        private DevExpress.XtraEditors.TimeEdit teAlternateCollectionTimeFrom;
        private DevExpress.XtraLayout.LayoutControlItem lciAlternateCollectionTimeFrom;
        private DevExpress.XtraEditors.TimeEdit teAlternateCollectionTimeTo;
        private DevExpress.XtraLayout.LayoutControlItem lciAlternateCollectionTimeTo;
        private DevExpress.XtraEditors.CheckEdit ceChoosePackagePayerOnAndroid;
        private DevExpress.XtraLayout.LayoutControlItem lciChoosePackagePayerOnAndroid;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeChoosePackagePayer;
        private DevExpress.XtraLayout.LayoutControlItem lciChoosePackagePayer;
        private DevExpress.XtraEditors.ComboBoxEdit cbeUpnByDefault;
        private DevExpress.XtraLayout.LayoutControlItem lciUpnByDefault;
        private DevExpress.XtraEditors.ComboBoxEdit cbePplCzPackageType;
        private DevExpress.XtraLayout.LayoutControlItem lciPplCzPackageType;
        private DevExpress.XtraEditors.LookUpEdit luePackageTypeDomesticSingle;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageTypeDomesticSingle;
        private DevExpress.XtraEditors.LookUpEdit luePackageTypeInternationalMultiple;
        private DevExpress.XtraEditors.LookUpEdit luePackageTypeInternationalSingle;
        private DevExpress.XtraEditors.LookUpEdit luePackageTypeDomesticMultiple;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageTypeDomesticMultiple;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageTypeInternationalSingle;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageTypeInternationalMultiple;
        private DevExpress.XtraEditors.LabelControl lblPackageTypeDefaultSetting;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageTypeDefaultSetting;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        /// <summary>
        /// True only when the constructor received null. It is recorded before the null is
        /// replaced, because afterwards the substituted object reveals this only through its Id of
        /// -1.
        /// </summary>
        private bool newCarrier = false;

        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Client for the manager API, built on the path /ManagerApi.svc/. The loaders below send
        /// relative GET requests through its Client property.
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Built from _settings.CInfo; supplies the combo-box texts and the error messages shown by
        /// the loaders.
        /// </summary>
        private LocalisedString ls = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes the setting to edit, or null for a new one, plus the application settings used for
        /// localisation and API access. The loaders started at the end are async void and are not
        /// awaited, so the constructor returns while their requests may still be pending.
        /// </summary>
        public EditDeliveryCarrierSetting(WMS.Domain.Manager.Internal.DeliveryCarrierSetting DeliveryCarrierSetting, WmsSettings settings)
        {
            // Must run first: every later step writes to editors, tabs and layout items that exist
            // only after this call.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);

            _DeliveryCarrierSetting = DeliveryCarrierSetting;

            // Checked before the replacement below; once the null is replaced, this is the only
            // record that the caller passed no setting.
            if (_DeliveryCarrierSetting == null)
                newCarrier = true;

            _settings = settings;
            // Created before any loader is started, since each loader uses apiService.Client as
            // soon as it runs.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            // A new setting gets Id -1, so any request built from the setting Id then sends -1.
            if (_DeliveryCarrierSetting == null)
            {
                _DeliveryCarrierSetting = new WMS.Domain.Manager.Internal.DeliveryCarrierSetting();
                _DeliveryCarrierSetting.Id = -1;
            }

            // Must follow the null replacement. hideControls switches on Id_delivery_carrier, and
            // the two fill methods select combo-box entries by Consignment_payer and
            // Upn_default_setting.
            hideControls();
            FillConsignmentPayer();
            FillUpnDefaultSettings();

            FillDeliveryCarriersComboBox();

            LocaliseFormControls();

            // Fill controls on form load
            fillControls(_DeliveryCarrierSetting);

            // Only carrier ids 3, 2 and 15 load lists from the server; any other id gets no
            // request. For id 3 the package-type and service requests run side by side and may
            // finish in either order, because neither call is awaited.
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 3)
            {
                getPackageTypesAsyncPostaSlovenije();
                getAdditionalServicesAsync();
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
            {
                getPackageTypesAsyncDPD();
            }
            else if(_DeliveryCarrierSetting.Id_delivery_carrier == 15)
            {
                FillPplCzPackageTypes();
            }
        }

        /// <summary>
        /// Adds the two payer choices, then selects Consignment_payer as an index into them: 0
        /// selects the sender text and 1 the receiver text. The items must be added before
        /// SelectedIndex is set, or there would be nothing to select.
        /// </summary>
        private void FillConsignmentPayer()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection comboBoxItems = cbeChoosePackagePayer.Properties.Items;
            // BeginUpdate and EndUpdate group the additions into one update. The finally block
            // makes EndUpdate run even if adding an item throws.
            comboBoxItems.BeginUpdate();
            try
            {
                comboBoxItems.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_sender"));
                comboBoxItems.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_receiver"));
            }
            finally
            {
                comboBoxItems.EndUpdate();
            }

            cbeChoosePackagePayer.SelectedIndex = _DeliveryCarrierSetting.Consignment_payer;
        }

        /// <summary>
        /// Adds the three UPN choices in a fixed order: index 0 is ask, 1 is pay with UPN, 2 is pay
        /// without UPN.
        /// </summary>
        private void FillUpnDefaultSettings()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection comboBoxItems = cbeUpnByDefault.Properties.Items;
            comboBoxItems.BeginUpdate();
            try
            {
                comboBoxItems.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_ask"));
                comboBoxItems.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_with_upn"));
                comboBoxItems.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_without_upn"));
            }
            finally
            {
                comboBoxItems.EndUpdate();
            }

            // -1 is mapped to 0, so a setting with no stored choice shows ask. For example,
            // Upn_default_setting 2 selects pay without UPN, and -1 selects ask.
            cbeUpnByDefault.SelectedIndex = (_DeliveryCarrierSetting.Upn_default_setting == -1) ? 0 : _DeliveryCarrierSetting.Upn_default_setting;
        }

        /// <summary>
        /// Fetches package types for the cbePplCzPackageType combo box, lists their names and
        /// selects the one whose numeric Code equals Ppl_cz_package_type. Being async void, it
        /// returns to the constructor at the await, and exceptions cannot reach the caller, so both
        /// catch blocks show them in message boxes.
        /// </summary>
        private async void FillPplCzPackageTypes()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/packageType/pplCz/search");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // Result reads the body synchronously. GetAsync has already completed
                        // here, and with its default completion option the content is already
                        // buffered.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> packageTypeList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);
                        // Stored even when null or empty, so _packageTypesList always reflects
                        // this fetch rather than an earlier one.
                        _packageTypesList = packageTypeList;
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // A null or empty list leaves the combo box without items and shows the
                        // insert_unsuccessful message instead.
                        if (packageTypeList != null && packageTypeList.Count > 0)
                        {
                            int comboBoxSelectIndex = 0; ;
                            DevExpress.XtraEditors.Controls.ComboBoxItemCollection collection = cbePplCzPackageType.Properties.Items;
                            collection.BeginUpdate();
                            try
                            {
                                foreach (var packageType in packageTypeList)
                                {
                                    collection.Add(packageType.Name);

                                    // Int32.Parse throws FormatException for a non-numeric Code.
                                    // The inner catch then shows the message; the names added so
                                    // far stay in the list, and no index is set. If several codes
                                    // match, the last match wins.
                                    if (_DeliveryCarrierSetting.Ppl_cz_package_type == Int32.Parse(packageType.Code))
                                    {
                                        // The selected index is the position of the name just
                                        // added. For example, a match on the third entry selects
                                        // the third name, index 2.
                                        comboBoxSelectIndex = collection.Count - 1;
                                    }
                                }
                            }
                            finally
                            {
                                collection.EndUpdate();
                            }

                            // With no match the first name, index 0, is selected, so a stored type
                            // that is missing from the list shows up as the first type.
                            cbePplCzPackageType.SelectedIndex = comboBoxSelectIndex;
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_insert_unsuccessful"));
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // For a non-success status the response is turned into a
                    // CustomHTTPErrorDetail, and only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Reached by failures outside the inner try, such as GetAsync throwing; the
                // exception is passed along with the method name to build the message.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillPplCzPackageTypes"));
            }
        }

        /// <summary>
        /// First hides the payer items and the four default package-type items, then makes visible
        /// the items that belong to the carrier in Id_delivery_carrier. Ids 7 and 12 add nothing,
        /// and ids without a branch, such as 9, change only those reset items. Carrier 3 shows the
        /// four package-type items hidden at the top, so the reset must stay ahead of the branches.
        /// </summary>
        private void hideControls()
        {
            lciChoosePackagePayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciChoosePackagePayerOnAndroid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeDomesticSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeDomesticMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeInternationalSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeInternationalMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;


            // For example, id 13 shows both collection time windows, both payer choices and the
            // contract id, and id 15 shows the package-number range, the PPL CZ type combo and the
            // sender id.
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 1)
            {
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
            {
                tabPackageTypes.PageVisible = true;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 3)
            {
                // Carrier 3 shows both list tabs. getPackageTypesAsyncPostaSlovenije and
                // getAdditionalServicesAsync each hide their tab again if the fetch returns no
                // rows.
                tabPackageTypes.PageVisible = true;
                tabServices.PageVisible = true;

                lciUpnByDefault.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciBranchId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciMailId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageTypeDomesticSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageTypeDomesticMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageTypeInternationalSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPackageTypeInternationalMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 4)
            {
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 5)
            {
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 6)
            {
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 7)
            {

            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 8)
            {
                lciDeliveryCarrierHeadquarters.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 10)
            {
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 11)
            {
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 12)
            {

            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 13)
            {
                lciCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciAlternateCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciAlternateCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciChoosePackagePayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciChoosePackagePayerOnAndroid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 14)
            {
                lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 15)
            {
                lciMinPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciMaxPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciCurrentPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPplCzPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Fetches the additional services for the carrier, binds them to gcAdditionalServices,
        /// indexes them by ServiceId and applies the grid captions and hidden columns. The
        /// constructor calls it for carrier 3.
        /// </summary>
        private async void getAdditionalServicesAsync()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // The carrier id is appended, not the setting Id; for carrier 3 the path is
                // deliveryCarrierSetting/additionalServices/3.
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/additionalServices/" + _DeliveryCarrierSetting.Id_delivery_carrier.ToString());
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<AdditionalServices> servicesList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AdditionalServices>>(responseData);

                        // A JSON null body deserializes to null. Replacing it with an empty list
                        // keeps the loop and Count check working, and the tab ends up hidden.
                        if (servicesList != null)
                        {
                            _additionalServicesList = servicesList;
                        }
                        else
                        {
                            _additionalServicesList = new List<AdditionalServices>();
                        }

                        gcAdditionalServices.DataSource = _additionalServicesList;

                        // Entries are added to whatever the dictionary already holds. A repeated
                        // ServiceId makes Add throw, which skips the grid setup below and shows
                        // the exception message from the inner catch.
                        foreach (var service in _additionalServicesList)
                        {
                            _additionalServicesDictionary.Add(service.ServiceId, service);
                        }

                        // For a view whose Name is gvAdditionalServices, this gives
                        // EditDeliveryCarrierSetting\gvAdditionalServices.xml, the path handed to
                        // RenameAndHideColumns.
                        string xmlFilePathSerial = FormName + "\\" + gvAdditionalServices.Name + ".xml";
                        string xmlFilePathBarCodeSerial = FormName + "\\" + gvAdditionalServices.Name + ".xml";

                        // Captions and hidden columns are applied before InitGrid, which receives
                        // the form name and the file name separately rather than the combined
                        // path.
                        new GridLocalisation().RenameAndHideColumns(gvAdditionalServices, columnCaptions, hiddenColumnsPostaSlovenije, xmlFilePathSerial);
                        new GridLocalisation().InitGrid(gcAdditionalServices, FormName, gcAdditionalServices.Name + ".xml");

                        // With no services, the tab that hideControls showed for carrier 3 is
                        // hidden again.
                        if (_additionalServicesList.Count == 0)
                        {
                            tabServices.PageVisible = false;
                        }

                        this.Cursor = System.Windows.Forms.Cursors.Default;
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
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAdditionalServicesAsync"));
            }
        }
        /// <summary>
        /// Fetches package types for this setting. One deserialized list is bound to the
        /// package-types grid, and a second, independent list is handed to setLookUpPackageType.
        /// </summary>
        async void getPackageTypesAsyncPostaSlovenije()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // Sent as the last path segment. With setting Id 12 the request is
                // delivery-carrier-setting/package-types/posta-slovenije/12/0.
                int useOnlyEnabledPackageTypes = 0;
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("delivery-carrier-setting/package-types/posta-slovenije/{0}/{1}",_DeliveryCarrierSetting.Id,useOnlyEnabledPackageTypes));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> typesList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);
                        // Deserializing the same text twice yields separate objects, so edits to
                        // grid rows do not touch the list given to setLookUpPackageType. For a
                        // JSON null body, typesList1 stays null while the grid gets an empty list.
                        List<PackageTypes> typesList1 = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);

                        if (typesList != null)
                        {
                            _packageTypesList = typesList;
                        }
                        else
                        {
                            _packageTypesList = new List<PackageTypes>();
                        }

                        gcPackageTypes.DataSource = _packageTypesList;
                        setLookUpPackageType(typesList1);

                        string xmlFilePathSerial = FormName + "\\" + gvPackageTypes.Name + ".xml";
                        string xmlFilePathBarCodeSerial = FormName + "\\" + gvPackageTypes.Name + ".xml";

                        // Uses the same columnCaptions and hiddenColumnsPostaSlovenije as the
                        // services grid, with this grid's own file path.
                        new GridLocalisation().RenameAndHideColumns(gvPackageTypes, columnCaptions, hiddenColumnsPostaSlovenije, xmlFilePathSerial);
                        new GridLocalisation().InitGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");

                        // An empty result hides the package-types tab that hideControls showed for
                        // carrier 3.
                        if (_packageTypesList.Count == 0)
                        {
                            tabPackageTypes.PageVisible = false;
                        }

                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch (Exception ex)
                    {

                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Same handling as the other loaders: the error detail's eCode is shown, and
                    // the cursor is reset.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPackageTypesAsyncPostaSlovenije"));
            }
        }
        /// <summary>
        /// Returns _newDeliveryCarrierSetting, not _DeliveryCarrierSetting. It starts as null, so a
        /// caller gets null until something assigns it.
        /// </summary>
        public DeliveryCarrierSetting getDeliveryCarrierSetting()
        {
            return _newDeliveryCarrierSetting;
        }
        private DeliveryCarrierSetting _newDeliveryCarrierSetting = null;
    }
}
