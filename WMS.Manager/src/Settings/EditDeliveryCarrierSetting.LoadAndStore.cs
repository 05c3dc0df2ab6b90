using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Net.Http;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WMS.Manager.Settings
{
    public partial class EditDeliveryCarrierSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loads the extra services for the setting's carrier into gcAdditionalServices and indexes
        /// them by ServiceId in _additionalServicesDictionary. The route uses Id_delivery_carrier,
        /// not the setting Id: a carrier id of 3 gives
        /// "deliveryCarrierSetting/additionalServices/3". Being async void, it cannot be awaited,
        /// so it may finish before or after the other loaders.
        /// </summary>
        private async void getAdditionalServicesAsync()
        {
            try
            {
                // The busy cursor is put back to Default on the success path, on a non-success
                // status and in the outer catch.
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/additionalServices/" + _DeliveryCarrierSetting.Id_delivery_carrier.ToString());

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // GetAsync by default completes only after the body has been buffered, so
                        // .Result here returns the buffered text instead of waiting on the
                        // network.
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<AdditionalServices> servicesList = JsonConvert.DeserializeObject<List<AdditionalServices>>(responseData);

                        // A body of "null" deserializes to null; it is replaced by an empty list
                        // so the binding and the Count check below always have a list.
                        if (servicesList != null)
                            _additionalServicesList = servicesList;
                        else
                            _additionalServicesList = new List<AdditionalServices>();


                        gcAdditionalServices.DataSource = _additionalServicesList;

                        // Dictionary.Add throws ArgumentException on a repeated ServiceId, whether
                        // it repeats inside one response or was already added by an earlier call;
                        // that exception lands in the inner catch, which shows its message.
                        foreach (var service in _additionalServicesList)
                        {
                            _additionalServicesDictionary.Add(service.ServiceId, service);
                        }

                        // The layout path joins the form folder and the view name, e.g. a view
                        // named gvAdditionalServices gives
                        // "EditDeliveryCarrierSetting\gvAdditionalServices.xml"; InitGrid below is
                        // given the grid control's name instead.
                        string xmlFilePathSerial = "EditDeliveryCarrierSetting\\" + gvAdditionalServices.Name + ".xml";
                        var gridLocal = new GridLocalisation();
                        // Captions come from the shared columnCaptions map, and hidden columns
                        // from hiddenColumnsPostaSlovenije, the same list
                        // getPackageTypesAsyncPostaSlovenije uses for its grid.
                        gridLocal.RenameAndHideColumns(gvAdditionalServices, columnCaptions, hiddenColumnsPostaSlovenije, xmlFilePathSerial);
                        gridLocal.InitGrid(gcAdditionalServices, FormName, gcAdditionalServices.Name + ".xml");

                        // An empty result, from "[]" or "null", hides the services tab; no code in
                        // these methods makes it visible again if a later load returns items.
                        if (_additionalServicesList.Count == 0)
                        {
                            tabServices.PageVisible = false;
                        }

                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // Covers failures in deserializing, in the dictionary adds and in grid
                        // setup; only the raw exception message is shown.
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status is turned into a CustomHTTPErrorDetail and only its
                    // eCode is shown; the grid keeps whatever it was bound to before.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Reached for exceptions from the request itself, such as a connection failure or
                // a timeout; the method name passed in tags the resulting message.
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getAdditionalServicesAsync"));
            }
        }

        /// <summary>
        /// Loads package types for the setting and feeds both the package-type grid and the four
        /// package-type lookups. It is the only loader here that calls setLookUpPackageType, so the
        /// other package-type loaders leave those lookups unbound.
        /// </summary>
        private async void getPackageTypesAsyncPostaSlovenije()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Sent as the final path segment: a setting Id of 7 gives
                // "delivery-carrier-setting/package-types/posta-slovenije/7/0". This route uses
                // the setting Id and hyphenated segments, unlike the other loaders.
                int useOnlyEnabledPackageTypes = 0;
                HttpResponseMessage response = await apiService.Client.GetAsync($"delivery-carrier-setting/package-types/posta-slovenije/" +
                    $"{_DeliveryCarrierSetting.Id}/{useOnlyEnabledPackageTypes}");

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> typesList = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);
                        // The body is deserialized a second time so the lookups get their own list
                        // object: setLookUpPackageType inserts a "None" entry at index 0, and
                        // doing that on _packageTypesList would add that row to the grid too.
                        List<PackageTypes> typesList_2 = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);
                        if (typesList != null)
                            _packageTypesList = typesList;
                        else
                            _packageTypesList = new List<PackageTypes>();


                        gcPackageTypes.DataSource = _packageTypesList;
                        // A null second list is replaced by an empty one because
                        // setLookUpPackageType calls Insert on whatever it receives.
                        setLookUpPackageType(typesList_2 ?? new List<PackageTypes>());

                        string xmlFilePathSerial = "EditDeliveryCarrierSetting\\" + gvPackageTypes.Name + ".xml";
                        var gridLocal = new GridLocalisation();
                        gridLocal.RenameAndHideColumns(gvPackageTypes, columnCaptions, hiddenColumnsPostaSlovenije, xmlFilePathSerial);
                        gridLocal.InitGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");

                        // An empty result hides the package-type tab, the same rule as the
                        // services tab.
                        if (_packageTypesList.Count == 0)
                        {
                            tabPackageTypes.PageVisible = false;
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPackageTypesAsyncPostaSlovenije"));
            }
        }

        /// <summary>
        /// Loads package types for the setting from the dpd route, e.g. setting Id 7 gives
        /// "deliveryCarrierSetting/packageTypes/dpd/7". It writes the same _packageTypesList field
        /// and grid as the other package loaders, so if more than one runs, whichever finishes last
        /// decides what the grid shows.
        /// </summary>
        private async void getPackageTypesAsyncDPD()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/packageTypes/dpd/" + _DeliveryCarrierSetting.Id.ToString());

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> typesList = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);

                        if (typesList != null)
                            _packageTypesList = typesList;
                        else
                            _packageTypesList = new List<PackageTypes>();


                        gcPackageTypes.DataSource = _packageTypesList;
						
						string xmlFilePathSerial = "EditDeliveryCarrierSetting\\" + gvPackageTypes.Name + ".xml";
						var gridLocal = new GridLocalisation();
						// Hidden columns come from hiddenColumnsDpd here, not the list the Posta
						// loader uses.
						gridLocal.RenameAndHideColumns(gvPackageTypes, columnCaptions, hiddenColumnsDpd, xmlFilePathSerial);
						gridLocal.InitGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");

                        if (_packageTypesList.Count == 0)
                        {
                            tabPackageTypes.PageVisible = false;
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPackageTypesAsyncDPD"));
            }
        }

        /// <summary>
        /// Same flow as getPackageTypesAsyncDPD against the melnenia route; it also hides columns
        /// from hiddenColumnsDpd, so both loaders show the same column set.
        /// </summary>
        private async void getPackageTypesAsyncMelnenia()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/packageTypes/melnenia/" + _DeliveryCarrierSetting.Id.ToString());

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> typesList = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);

                        if (typesList != null)
                            _packageTypesList = typesList;
                        else
                            _packageTypesList = new List<PackageTypes>();


                        gcPackageTypes.DataSource = _packageTypesList;

                        string xmlFilePathSerial = "EditDeliveryCarrierSetting\\" + gvPackageTypes.Name + ".xml";
                        var gridLocal = new GridLocalisation();
                        gridLocal.RenameAndHideColumns(gvPackageTypes, columnCaptions, hiddenColumnsDpd, xmlFilePathSerial);
                        gridLocal.InitGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");

                        if (_packageTypesList.Count == 0)
                        {
                            tabPackageTypes.PageVisible = false;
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPackageTypesAsyncMelnenia"));
            }
        }

        /// <summary>
        /// Binds one LookUpEdit to a package-type list: the dropdown shows Name and PackageTypeId,
        /// hides the other columns, and stores PackageTypeId as the edit value while displaying
        /// Name.
        /// </summary>
        public void setLookUpPackageTypeProperties(LookUpEdit lookUpEdit, List<PackageTypes> packageTypesList)
        {
            // Clearing existing data bindings first means a repeated call starts from a control
            // with no bindings.
            lookUpEdit.DataBindings.Clear();
            lookUpEdit.Properties.DataSource = packageTypesList;
            // PopulateColumns builds one column per public property of PackageTypes, and
            // ForceInitialize applies it at once, so the lookups by column name below find those
            // columns.
            lookUpEdit.Properties.PopulateColumns();
            lookUpEdit.Properties.ForceInitialize();
            lookUpEdit.Properties.Columns["Name"].Caption = ls.GetString("Column_DESCRIPTION");
            lookUpEdit.Properties.Columns["PackageTypeId"].Caption = ls.GetString("Column_PACKAGETYPEID");

            lookUpEdit.Properties.Columns["Id"].Visible = false;
            lookUpEdit.Properties.Columns["Code"].Visible = false;
            lookUpEdit.Properties.Columns["DeliveryCarrierSettingId"].Visible = false;
            lookUpEdit.Properties.Columns["DeliveryCarrierId"].Visible = false;
            lookUpEdit.Properties.Columns["SelectedType"].Visible = false;

            // The lookup's EditValue is matched against PackageTypeId, so the stored ids assigned
            // in setLookUpPackageType are compared with that column.
            lookUpEdit.Properties.ValueMember = "PackageTypeId";
            lookUpEdit.Properties.DisplayMember = "Name";
        }

        /// <summary>
        /// Adds a "None" item and binds the same list to four lookups (domestic and international,
        /// single and multiple), then preselects each from the stored setting. The Insert changes
        /// the caller's list in place.
        /// </summary>
        public void setLookUpPackageType(List<PackageTypes> packageTypesList)
        {
            // Only Id and Name are set on this placeholder; Name comes from the localized "None"
            // string.
            PackageTypes packageTypes = new PackageTypes
            {
                Id = -1,
                Name = ls.GetString("None")
            };
            // Index 0 puts the placeholder first, which is the row that ItemIndex = 0 selects
            // below.
            packageTypesList.Insert(0, packageTypes);

            // Each lookup has its own try, so a failure in one still lets the remaining lookups be
            // bound and preselected.
            try
            {
                setLookUpPackageTypeProperties(luePackageTypeDomesticSingle, packageTypesList);
                // With _DeliveryCarrierSetting null, the ?. makes the comparison null > 0, which
                // is false, so control falls to the else branch; a stored id of 0 is treated as
                // unset as well.
                if (_DeliveryCarrierSetting?.Id_package_type_domestic_single > 0)
                {
                    // The stored id is assigned as a string and matched against the PackageTypeId
                    // value member.
                    luePackageTypeDomesticSingle.EditValue = _DeliveryCarrierSetting.Id_package_type_domestic_single.ToString();
                }
                else if (_deliveryCarrierList.Count > 0)
                {
                    // Falls back to the first row, the "None" entry, but only when the carrier
                    // list already holds items; otherwise nothing is preselected.
                    luePackageTypeDomesticSingle.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            try
            {
                // Same preselection rule as the domestic single lookup, read from
                // Id_package_type_domestic_multiple.
                setLookUpPackageTypeProperties(luePackageTypeDomesticMultiple, packageTypesList);
                if (_DeliveryCarrierSetting?.Id_package_type_domestic_multiple > 0)
                {
                    luePackageTypeDomesticMultiple.EditValue = _DeliveryCarrierSetting.Id_package_type_domestic_multiple.ToString();
                }
                else if (_deliveryCarrierList.Count > 0)
                {
                    luePackageTypeDomesticMultiple.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            try
            {
                // Same rule again, read from Id_package_type_international_single.
                setLookUpPackageTypeProperties(luePackageTypeInternationalSingle, packageTypesList);
                if (_DeliveryCarrierSetting?.Id_package_type_international_single > 0)
                {
                    luePackageTypeInternationalSingle.EditValue = _DeliveryCarrierSetting.Id_package_type_international_single.ToString();
                }
                else if (_deliveryCarrierList.Count > 0)
                {
                    luePackageTypeInternationalSingle.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            try
            {
                // Same rule again, read from Id_package_type_international_multiple.
                setLookUpPackageTypeProperties(luePackageTypeInternationalMultiple, packageTypesList);
                if (_DeliveryCarrierSetting?.Id_package_type_international_multiple > 0)
                {
                    luePackageTypeInternationalMultiple.EditValue = _DeliveryCarrierSetting.Id_package_type_international_multiple.ToString();
                }
                else if (_deliveryCarrierList.Count > 0)
                {
                    luePackageTypeInternationalMultiple.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies a stored setting into the form's editors. A null argument leaves every editor as
        /// it was but still applies the read-only rule at the end.
        /// </summary>
        public void fillControls(DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            if (DeliveryCarrierSetting != null)
            {
                teName.Text = DeliveryCarrierSetting.Name;
                teUsername.Text = DeliveryCarrierSetting.Username;
                tePassword.Text = DeliveryCarrierSetting.Password;
                teUsernameForAuthentication.Text = DeliveryCarrierSetting.Authentication_username;
                tePasswordForAuthentication.Text = DeliveryCarrierSetting.Authentication_password;
                teSenderId.Text = DeliveryCarrierSetting.SenderId;
                teSenderName.Text = DeliveryCarrierSetting.SenderName;
                teAddress.Text = DeliveryCarrierSetting.Address;
                teCity.Text = DeliveryCarrierSetting.City;
                tePostalCode.Text = DeliveryCarrierSetting.Postal_code;
                teCountry.Text = DeliveryCarrierSetting.Country;
                teContact.Text = DeliveryCarrierSetting.Contact;
                teEmail.Text = DeliveryCarrierSetting.Email;
                tePhone.Text = DeliveryCarrierSetting.Phone;
                teUrl.Text = DeliveryCarrierSetting.Url;
                teDeliveryCarrierHeadquarters.Text = DeliveryCarrierSetting.Delivery_carrier_headquarters;
                teContractId.Text = DeliveryCarrierSetting.Contract_id;
                teBranchId.Text = DeliveryCarrierSetting.Branch_id;
                teMailId.Text = DeliveryCarrierSetting.Mail_id;
                // The package-number fields are strings and are shown as they are, with no numeric
                // parsing or range check.
                teMinPackageNumber.Text = DeliveryCarrierSetting.Min_package_number;
                teMaxPackageNumber.Text = DeliveryCarrierSetting.Max_package_number;
                teCurrentPackageNumber.Text = DeliveryCarrierSetting.Current_package_number;
                teAccessoryServices.Text = DeliveryCarrierSetting.Accessory_services;

                teTypeOfShipment.Text = DeliveryCarrierSetting.Type_of_shipment;
                teSsccCompanyCode.Text = DeliveryCarrierSetting.Sscc_company_code;

                teDeliveryCarrierHeadquartersId.Text = DeliveryCarrierSetting.Id_delivery_carrier_headquarters;
                // Each collection time is parsed only when present; a null leaves the editor at
                // its current time. DateTime.Parse follows the current culture and throws
                // FormatException on text it cannot read, which is not caught in this method.
                if (DeliveryCarrierSetting.Collection_time_from != null)
                    teCollectionTimeFrom.Time = DateTime.Parse(DeliveryCarrierSetting.Collection_time_from);
                if (DeliveryCarrierSetting.Collection_time_to != null)
                    teCollectionTimeTo.Time = DateTime.Parse(DeliveryCarrierSetting.Collection_time_to);
                if (DeliveryCarrierSetting.Alternate_collection_time_from != null)
                    teAlternateCollectionTimeFrom.Time = DateTime.Parse(DeliveryCarrierSetting.Alternate_collection_time_from);
                if (DeliveryCarrierSetting.Alternate_collection_time_to != null)
                    teAlternateCollectionTimeTo.Time = DateTime.Parse(DeliveryCarrierSetting.Alternate_collection_time_to);
                ceChoosePackagePayerOnAndroid.Checked = DeliveryCarrierSetting.Consignment_payer_pay_on_android;
            }

            // For an existing setting the carrier lookup is made read-only so its carrier cannot
            // be switched; newCarrier is only read here.
            if(!newCarrier)
            {
                lueDeliveryCarrier.ReadOnly = true;
            }
        }

        /// <summary>
        /// Posts the setting as JSON to the insert route; the server answers with a JSON boolean.
        /// true closes the form, false shows a localized message and leaves the form open with its
        /// values so the user can try again.
        /// </summary>
        private async void insertDeliveryCarrierSettingAsync(DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                bool success = false;

                // wsRequest refers to the same object that was passed in.
                DeliveryCarrierSetting wsRequest = DeliveryCarrierSetting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"deliveryCarrierSetting/insert", wsRequest);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // The body must be JSON true or false; any other text throws here and is
                        // shown by the inner catch, with the cursor left as it was.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_insert_unsuccessful"));
                        }
                        else
                        {
                            // Close runs only after the server reports success, so a failed save
                            // never discards the user's input.
                            this.Close();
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
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "insertDeliveryCarrierSettingAsync"));
            }
        }

        /// <summary>
        /// Same flow as insertDeliveryCarrierSettingAsync, posting to the update route and showing
        /// the update failure message when the server answers false.
        /// </summary>
        private async void updateDeliveryCarrierSettingAsync(DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                bool success = false;

                DeliveryCarrierSetting wsRequest = DeliveryCarrierSetting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"deliveryCarrierSetting/update", wsRequest);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = Cursors.Default;

                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_update_unsuccessful"));
                        }
                        else
                        {
                            this.Close();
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
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDeliveryCarrierSettingAsync"));
            }
        }

        #region fill dropdown
        /// <summary>
        /// Lets code that cannot await start GetDeliveryCarriersAsync; that method handles its own
        /// exceptions with message boxes.
        /// </summary>
        private async void FillDeliveryCarriersComboBox()
        {
            await GetDeliveryCarriersAsync();
        }

        /// <summary>
        /// Loads id and name pairs for the carriers, sorts them by name and binds them to
        /// lueDeliveryCarrier. It returns a Task, so unlike the other loaders it can be awaited.
        /// </summary>
        private async System.Threading.Tasks.Task GetDeliveryCarriersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("getDeliveryCarriers");

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // Newtonsoft reads each KeyValuePair from an object with Key and Value
                        // properties, e.g. [{"Key":2,"Value":"A"}]. A "null" body leaves the list
                        // null and the Sort below throws into the inner catch.
                        _deliveryCarrierList = JsonConvert.DeserializeObject<List<KeyValuePair<int, String>>>(responseData);
                        // This sorts by carrier name using string.CompareTo, which is
                        // culture-sensitive and throws on a null name. Example: "DPD",
                        // "Melnenia", "Posta Slovenije" keep that order whatever their keys
                        // are.
                        _deliveryCarrierList.Sort((x, y) => x.Value.CompareTo(y.Value));

                        // Same binding order as setLookUpPackageTypeProperties: clear bindings,
                        // set the source, build and initialize columns, then caption and hide them
                        // by name.
                        lueDeliveryCarrier.DataBindings.Clear();
                        lueDeliveryCarrier.Properties.DataSource = _deliveryCarrierList;
                        lueDeliveryCarrier.Properties.PopulateColumns();
                        lueDeliveryCarrier.Properties.ForceInitialize();
                        lueDeliveryCarrier.Properties.Columns["Value"].Caption = ls.GetString("EditDeliveryCarrierSetting_DESCRIPTION");
                        lueDeliveryCarrier.Properties.Columns["Key"].Visible = false;
                        // Key is stored and Value is shown, so EditValue holds the carrier id as
                        // an int.
                        lueDeliveryCarrier.Properties.ValueMember = "Key";
                        lueDeliveryCarrier.Properties.DisplayMember = "Value";

                        // An existing setting selects its carrier by id; otherwise the first
                        // carrier after sorting is chosen. Example: pairs (5,"B") and (2,"A") sort
                        // to A then B, so a new setting starts on id 2.
                        if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_delivery_carrier > 0)
                        {
                            lueDeliveryCarrier.EditValue = _DeliveryCarrierSetting.Id_delivery_carrier;
                        }
                        else if (_deliveryCarrierList.Count > 0)
                        {
                            lueDeliveryCarrier.ItemIndex = 0;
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "GetDeliveryCarriersAsync"));
            }
        }
        #endregion

    }
}
