/*
 * A WinForms dialog for creating or editing one delivery carrier setting. The constructor takes an
 * existing DeliveryCarrierSetting, or null for a new one; null is replaced by a placeholder with
 * Id -1 so later steps can read its fields without null checks. It then chooses which layout items
 * and tabs to show from the record's Id_delivery_carrier and fills the payer and UPN combos with
 * localised text. For some carrier ids it also starts unawaited requests to the manager API that
 * load package types or additional services, so that data arrives after the form is built. The
 * setup steps share _DeliveryCarrierSetting, ls and apiService, so those must be assigned before
 * the steps that use them.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDeliveryCarrierSetting : DevExpress.XtraEditors.XtraForm
    {
        private const string FormName = "EditDeliveryCarrierSetting";
        private List<KeyValuePair<int, string>> _deliveryCarrierList;
        private List<AdditionalServices> _additionalServicesList;
        /// <summary>
        /// FillPplCzPackageTypes replaces _packageTypesList with whatever the server returns,
        /// including a null or empty list.
        /// </summary>
        private List<PackageTypes> _packageTypesList;
        /// <summary>
        /// Designer-created controls. The lci... fields are the DevExpress layout items that wrap
        /// each editor; hideControls shows or hides fields by switching these items' Visibility,
        /// not the editors themselves.
        /// </summary>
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
        private DevExpress.XtraEditors.TextEdit teUsernameForAuthentication;
        private DevExpress.XtraLayout.LayoutControlItem lciUsernameForAuthentication;
        private DevExpress.XtraEditors.TextEdit tePasswordForAuthentication;
        private DevExpress.XtraLayout.LayoutControlItem lciPasswordForAuthentication;
        private DevExpress.XtraEditors.TextEdit teDeliveryCarrierHeadquartersId;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierHeadquartersId;
        private DevExpress.XtraEditors.TextEdit teSsccCompanyCode;
        private DevExpress.XtraLayout.LayoutControlItem lciSsccCompanyCode;
        /// <summary>
        /// The record being edited. Once the constructor's null check has run, it is never null,
        /// and hideControls and the combo fill methods read its fields directly.
        /// </summary>
        private DeliveryCarrierSetting _DeliveryCarrierSetting = null;
        /// <summary>
        /// Starts null. getDeliveryCarrierSetting returns this field, not _DeliveryCarrierSetting,
        /// and the constructor never assigns it.
        /// </summary>
        private DeliveryCarrierSetting _newDeliveryCarrierSetting = null;
        private Dictionary<string, AdditionalServices> _additionalServicesDictionary = new Dictionary<string, AdditionalServices>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private List<string> hiddenColumnsPostaSlovenije = new List<string>();
        private List<string> hiddenColumnsDpd = new List<string>();
        /// <summary>
        /// Set from the constructor argument before the placeholder replaces null. That makes it
        /// the only place the new-versus-edit distinction is kept afterwards.
        /// </summary>
        private bool newCarrier = false;
        private WmsSettings _settings = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Built in the constructor from _settings and the "/ManagerApi.svc/" path. Its Client
        /// sends the package-type GET in FillPplCzPackageTypes, so it has to exist before any
        /// carrier-specific load starts.
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Resolves localisation keys for the culture in _settings.CInfo. It supplies the combo
        /// item texts and the error messages, so it is created before any Fill method runs.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// Returns _newDeliveryCarrierSetting as it stands. This getter builds nothing itself and
        /// returns null while that field is still unset.
        /// </summary>
        public DeliveryCarrierSetting getDeliveryCarrierSetting()
        {
            return _newDeliveryCarrierSetting;
        }
        
        /// <summary>
        /// Passing null for DeliveryCarrierSetting opens the form for a new carrier. settings
        /// supplies both the localisation culture and the API connection.
        /// </summary>
        public EditDeliveryCarrierSetting(DeliveryCarrierSetting DeliveryCarrierSetting, WmsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            // ls must exist before FillConsignmentPayer and FillUpnDefaultSettings, which read
            // their item texts through it.
            ls = new LocalisedString(_settings.CInfo);

            _DeliveryCarrierSetting = DeliveryCarrierSetting;

            // Recorded here because the next null check replaces null with a placeholder, after
            // which the two cases can no longer be told apart from _DeliveryCarrierSetting.
            if (_DeliveryCarrierSetting == null)
            {
                newCarrier = true;
            }

            _settings = settings;
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            // The placeholder has to be in place before hideControls and the Fill methods, because
            // they dereference _DeliveryCarrierSetting with no null check. An Id of -1 marks a
            // record that has not been saved.
            if (_DeliveryCarrierSetting == null)
            {
                _DeliveryCarrierSetting = new DeliveryCarrierSetting();
                _DeliveryCarrierSetting.Id = -1;
            }
            // Runs first so the visible fields match the carrier before the combos and lookups are
            // filled.
            hideControls();
            FillConsignmentPayer();
            FillUpnDefaultSettings();
            FillDeliveryCarriersComboBox();
            LocaliseFormControls();
            fillControls(_DeliveryCarrierSetting);
            // These branches match the tabs and fields hideControls made visible: 3 and 20 get
            // both tabs, 2 and 19 the package types tab, and 15 the PPL package type combo. The
            // calls are not awaited, so the constructor returns and the form can appear before the
            // data arrives. Any other carrier id loads nothing here.
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 3 || _DeliveryCarrierSetting.Id_delivery_carrier == 20)
            {
                getPackageTypesAsyncPostaSlovenije();
                getAdditionalServicesAsync();
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
            {
                getPackageTypesAsyncDPD();
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 15)
            {
                FillPplCzPackageTypes();
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 19)
            {
                getPackageTypesAsyncMelnenia();
            }
        }

        /// <summary>
        /// Fills the payer combo with two localised entries and selects the stored
        /// Consignment_payer by position.
        /// </summary>
        private void FillConsignmentPayer()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbeChoosePackagePayer.Properties.Items;
            // Batches the additions. The finally block makes sure EndUpdate runs even if a
            // GetString call throws.
            coll.BeginUpdate();
            try
            {
                coll.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_sender"));
                coll.Add(ls.GetString("EditDeliveryCarrierSetting_ConsignmentPayer_receiver"));
            }
            finally
            {
                coll.EndUpdate();
            }
            // Selection is by index, matching the order of the Add calls above. Consignment_payer
            // 0 selects the sender entry and 1 selects the receiver entry.
            cbeChoosePackagePayer.SelectedIndex = _DeliveryCarrierSetting.Consignment_payer;
        }

        /// <summary>
        /// Fills the UPN default combo with three localised choices and selects the stored
        /// Upn_default_setting.
        /// </summary>
        private void FillUpnDefaultSettings()
        {
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbeUpnByDefault.Properties.Items;
            coll.BeginUpdate();
            try
            {
                coll.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_ask"));
                coll.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_with_upn"));
                coll.Add(ls.GetString("EditDeliveryCarrierSetting_UpnDefaultSettings_pay_without_upn"));
            }
            finally
            {
                coll.EndUpdate();
            }
            // Index order follows the Add calls: 0 ask, 1 pay with UPN, 2 pay without UPN. A
            // stored value of -1 is mapped to 0, so an unset record shows the "ask" choice, while
            // 2 selects "pay without UPN".
            cbeUpnByDefault.SelectedIndex = _DeliveryCarrierSetting.Upn_default_setting != -1 ? _DeliveryCarrierSetting.Upn_default_setting : 0;
        }

        /// <summary>
        /// Loads the PPL CZ package types from the manager API into cbePplCzPackageType and selects
        /// the one whose numeric Code equals Ppl_cz_package_type. The method is async void, so the
        /// constructor does not wait for it, and every failure is reported through a message box
        /// rather than thrown to the caller.
        /// </summary>
        private async void FillPplCzPackageTypes()
        {
            try
            {
                // The busy cursor stays until one of the branches below sets it back to Default.
                this.Cursor = Cursors.AppStarting;
                // A relative path, so it is resolved against the client that ApiService built from
                // the settings and the service path.
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/packageType/pplCz/search");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // Reads the whole response body as a string before deserialising it.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> packageTypeList = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);
                        // The result is stored before the null or empty check, so an empty server
                        // answer also replaces any earlier list.
                        _packageTypesList = packageTypeList;
                        this.Cursor = Cursors.Default;
                        // A null list and an empty list both lead to the "insert unsuccessful"
                        // message, and the combo is left unfilled.
                        if (packageTypeList != null && packageTypeList.Count > 0)
                        {
                            int index = 0;
                            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbePplCzPackageType.Properties.Items;
                            coll.BeginUpdate();
                            try
                            {
                                foreach (PackageTypes packageType in packageTypeList)
                                {
                                    coll.Add(packageType.Name);
                                    // Int32.Parse throws a FormatException if a Code is not an
                                    // integer. The inner catch then shows the exception message,
                                    // and the items added before the bad row stay in the combo
                                    // because EndUpdate runs in the finally block. If several
                                    // codes match, the last match sets index.
                                    if (_DeliveryCarrierSetting.Ppl_cz_package_type == Int32.Parse(packageType.Code))
                                    {
                                        // The combo position of the item just added. For
                                        // example, the third row gives SelectedIndex 2. If the
                                        // stored Ppl_cz_package_type matches no Code, index stays
                                        // 0 and the first type is shown.
                                        index = coll.Count - 1;
                                    }
                                }
                            }
                            finally
                            {
                                coll.EndUpdate();
                            }
                            // Applied once after the loop, so the selection is set only after all
                            // item names are present.
                            cbePplCzPackageType.SelectedIndex = index;
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_insert_unsuccessful"));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures in deserialising the body and in parsing Code, and
                        // shows the raw exception message.
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Non-success HTTP status: ExceptionDeserializer turns the response into a
                    // CustomHTTPErrorDetail, and only its eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Catches failures outside the inner block, such as the GET itself throwing. The
                // method name is passed as context for the error text.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillPplCzPackageTypes"));
            }
        }

        /// <summary>
        /// Sets field and tab visibility from _DeliveryCarrierSetting.Id_delivery_carrier. Every
        /// item listed first is reset to a fixed baseline, so the layout for those items depends
        /// only on the carrier id and not on any earlier call. Layout items not listed, such as
        /// name, address and contact, keep their designer visibility.
        /// </summary>
        private void hideControls()
        {
            // Baseline: username, password and URL are visible, while every carrier-specific item
            // and both extra tabs are hidden. The branches below only change items away from this
            // baseline.
            lciUsername.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lciPplCzPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciBranchId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciMailId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciDeliveryCarrierHeadquarters.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciMinPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciMaxPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciCurrentPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciTypeOfShipment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciAlternateCollectionTimeFrom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciAlternateCollectionTimeTo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeDefaultSetting.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciChoosePackagePayer.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciChoosePackagePayerOnAndroid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeDomesticSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeDomesticMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeInternationalSingle.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPackageTypeInternationalMultiple.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciUpnByDefault.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciUsernameForAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciPasswordForAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciDeliveryCarrierHeadquartersId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lciSsccCompanyCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Both extra tabs start hidden. Only carriers 2, 3, 20 and 19 turn any of them back
            // on, matching the constructor's data loads for those ids.
            tabPackageTypes.PageVisible = false;
            tabServices.PageVisible = false;

            // One branch per carrier id. Ids 7 and 12 have empty branches, and any id not listed
            // falls through all of them; both cases keep the baseline of username, password and
            // URL. Carrier 1 adds only the accessory services field.
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 1)
            {
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
            {
                // Carrier 2 shows the package types tab but no extra fields. Its grid is filled by
                // getPackageTypesAsyncDPD from the constructor.
                tabPackageTypes.PageVisible = true;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 3 || _DeliveryCarrierSetting.Id_delivery_carrier == 20)
            {
                // Carriers 3 and 20 share one layout: both tabs, UPN default, contract, branch,
                // mail and sender ids, and the four default package type lookups for domestic and
                // international, single and multiple.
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
                // Carriers 4, 5, 6 and 10 have identical branches that add only the sender id.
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
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 16)
            {
                // Carrier 16 replaces the baseline credentials with the sender id alone, so
                // username and password are hidden.
                lciUsername.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 7)
            {
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 8)
            {
                // Carrier 8 adds headquarters, accessory services and sender id.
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
                // Carrier 11 adds accessory services and sender id.
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 12)
            {
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 13)
            {
                // Carrier 13 shows the two collection time windows, both payer controls and the
                // contract id. cbeChoosePackagePayer, filled by FillConsignmentPayer, is visible
                // only for this carrier.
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
                // Carrier 14 adds only the contract id.
                lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 15)
            {
                // Carrier 15 shows the package number range and counter, the sender id, and the
                // PPL package type combo that FillPplCzPackageTypes fills.
                lciMinPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciMaxPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciCurrentPackageNumber.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPplCzPackageType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 17)
            {
                // Carrier 17 adds a separate pair of authentication credentials, plus the contract
                // id and accessory services.
                lciUsernameForAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciPasswordForAuthentication.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciContractId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 18)
            {
                // Carrier 18 hides all three baseline fields, username, password and URL, leaving
                // accessory services as its only carrier-specific field.
                lciUsername.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciAccessoryServices.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (_DeliveryCarrierSetting.Id_delivery_carrier == 19)
            {
                // Carrier 19 shows the package types tab that getPackageTypesAsyncMelnenia
                // fills, along with the headquarters and SSCC fields.
                lciSenderId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciBranchId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciDeliveryCarrierHeadquarters.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciDeliveryCarrierHeadquartersId.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciSsccCompanyCode.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                tabPackageTypes.PageVisible = true;
            }
        }


    }
}
