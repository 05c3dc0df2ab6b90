/*
 * Loads, shows, saves and localises one delivery carrier setting in a DevExpress edit form,
 * calling a REST service through the ServiceAPI client. The GET loaders fetch carriers and package
 * types, parse the JSON with Newtonsoft, bind the results to lookups and a grid, and preselect
 * values from the form's _DeliveryCarrierSetting; fillControls copies that setting's fields into
 * the editors. The insert and update methods post a setting and close the form only when the
 * service answers true. LocaliseFormControls sets every caption and fills the caption and
 * hidden-column collections, so its entries reach the package type grid only if it runs before
 * getPackageTypesAsyncDPD binds that grid.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    using DevExpress.Utils.Serializing.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraGrid.Views.Base;
    using System.Threading.Tasks;

    public partial class EditDeliveryCarrierSetting : XtraForm
    {
        #region Gets / Posts

        /// <summary>
        /// One client wrapper per form instance. Every request below passes a relative path to its
        /// Client, so each path is resolved against the base address that Client carries.
        /// </summary>
        private ServiceAPI apiService = ServiceAPI.CreateInstance();

        /// <summary>
        /// Async void, so callers cannot await it: the grid is filled whenever the GET returns. The
        /// path ends with _DeliveryCarrierSetting.Id_delivery_carrier, so a setting must be
        /// assigned before the call. With a null setting the path cannot be built, and the outer
        /// catch reports the exception.
        /// </summary>
        private async void getPackageTypesAsyncDPD()
        {
            try
            {
                // AppStarting shows the busy pointer while the form stays usable during the
                // request.
                this.Cursor = Cursors.AppStarting;

                // Example: with Id_delivery_carrier 5 the requested path is
                // deliveryCarrierSetting/packageTypes/dpd/5.
                HttpResponseMessage response = await apiService.Client.GetAsync($"deliveryCarrierSetting/packageTypes/dpd/" + _DeliveryCarrierSetting.Id_delivery_carrier.ToString());
                // IsSuccessStatusCode is true only for 200–299 statuses. Any other status goes to
                // the error-detail branch instead of being parsed as a list.
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        List<PackageTypes> typesList = JsonConvert.DeserializeObject<List<PackageTypes>>(responseData);

                        // A JSON body of null deserializes to null. Falling back to an empty list
                        // keeps _packageTypesList non-null for the grid binding and for the Count
                        // check further down.
                        if (typesList != null)
                        {
                            _packageTypesList = typesList;
                        }
                        else
                        {
                            _packageTypesList = new List<PackageTypes>();
                        }

                        // The data source is set before the two localisation calls, so they act on
                        // a grid that already holds the bound list.
                        gcPackageTypes.DataSource = _packageTypesList;

                        // With a view named gvPackageTypes this gives the relative file name
                        // EditDeliveryCarrierSetting\gvPackageTypes.xml.
                        string xmlFilePathSerial = "EditDeliveryCarrierSetting\\" + gvPackageTypes.Name + ".xml";
                        string xmlFilePathBarCodeSerial = "EditDeliveryCarrierSetting\\" + gvPackageTypes.Name + ".xml";

                        // Captions come from columnCaptions and hidden columns from
                        // hiddenColumnsDpd. Both are filled by LocaliseFormControls and keyed by
                        // upper-case names such as PACKAGETYPEID and SELECTEDTYPE.
                        new GridLocalisation().RenameAndHideColumns(this.gvPackageTypes, this.columnCaptions, this.hiddenColumnsDpd, xmlFilePathSerial);
                        // InitGrid gets the grid control, not the view, plus the form name and the
                        // control's own name with .xml appended.
                        new GridLocalisation().InitGrid(this.gcPackageTypes, this.FormName, this.gcPackageTypes.Name + ".xml");

                        // An empty result hides the whole package types tab instead of showing an
                        // empty grid. Nothing in this file sets PageVisible back to true.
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
                    // For a non-success status the response goes to ExceptionDeserializer, and
                    // only the eCode of the resulting detail is shown to the user.
                    ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                    CustomHTTPErrorDetail errorDetail = deserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                // The outer catch covers failures of GetAsync itself and anything thrown before
                // the request, such as building the path. This method's name is passed along with
                // the exception.
                this.Cursor = Cursors.Default;
                ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                XtraMessageBox.Show(deserializer.getCatchErrorDetail(e, null, "getPackageTypesAsyncDPD"));
            }
        }

        #region LookUpData setup methods

        /// <summary>
        /// Sets up one LookUpEdit over the given list. Columns are generated from the PackageTypes
        /// properties, and the named ones are then captioned or hidden. A column name that is not a
        /// PackageTypes member fails at its line. The editor's value is PackageTypeId and its shown
        /// text is Name.
        /// </summary>
        public void setLookUpPackageTypeProperties(LookUpEdit lookUpEdit, List<PackageTypes> packageTypesList)
        {
            // Existing DataBindings are dropped before the new data source is set; callers then
            // set EditValue or ItemIndex directly rather than through a binding.
            lookUpEdit.DataBindings.Clear();
            lookUpEdit.Properties.DataSource = packageTypesList;

            lookUpEdit.Properties.PopulateColumns();
            // ForceInitialize completes the editor's setup now, so the generated columns exist for
            // the Columns lookups on the following lines.
            lookUpEdit.Properties.ForceInitialize();
            // Name and PackageTypeId are the only columns left visible. Name reuses the
            // Column_DESCRIPTION text, the same caption the grid gives its NAME column.
            lookUpEdit.Properties.Columns["Name"].Caption = ls.GetString("Column_DESCRIPTION");
            lookUpEdit.Properties.Columns["PackageTypeId"].Caption = ls.GetString("Column_PACKAGETYPEID");
            lookUpEdit.Properties.Columns["Id"].Visible = false;
            lookUpEdit.Properties.Columns["Code"].Visible = false;
            lookUpEdit.Properties.Columns["DeliveryCarrierSettingId"].Visible = false;
            lookUpEdit.Properties.Columns["DeliveryCarrierId"].Visible = false;
            lookUpEdit.Properties.Columns["SelectedType"].Visible = false;

            lookUpEdit.Properties.ValueMember = "PackageTypeId";
            lookUpEdit.Properties.DisplayMember = "Name";
        }

        /// <summary>
        /// Adds a placeholder row and fills the four package type lookups (domestic or
        /// international, single or multiple package) from the same list. Each lookup has its own
        /// try, so a failure in one editor is shown and the remaining ones are still set up.
        /// </summary>
        public void setLookUpPackageType(List<PackageTypes> packageTypesList)
        {
            // The placeholder has Id -1 and the localised None text. It is inserted at index 0, so
            // ItemIndex 0 further down selects it. The caller's list itself is changed, so passing
            // the same list twice yields two None rows.
            Domain.Manager.Internal.PackageTypes packageTypeToInsert = new Domain.Manager.Internal.PackageTypes();
            packageTypeToInsert.Id = -1;
            packageTypeToInsert.Name = ls.GetString("None");
            packageTypesList.Insert(0, packageTypeToInsert);

            try
            {
                setLookUpPackageTypeProperties(luePackageTypeDomesticSingle, packageTypesList);
                // A stored id above zero is preselected. It is assigned in string form (7 becomes
                // "7") and matched against the PackageTypeId values.
                if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_package_type_domestic_single > 0)
                {
                    luePackageTypeDomesticSingle.EditValue = _DeliveryCarrierSetting.Id_package_type_domestic_single.ToString();
                }
                else if (this._deliveryCarrierList.Count > 0)
                {
                    // This fallback runs only when _deliveryCarrierList already holds carriers. If
                    // that field is still null, the Count access throws and the catch below shows
                    // the message for this lookup only.
                    luePackageTypeDomesticSingle.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

            try
            {
                // The remaining blocks repeat the same steps for the other lookups, each reading
                // its own Id_package_type_ field from the setting.
                setLookUpPackageTypeProperties(luePackageTypeDomesticMultiple, packageTypesList);
                if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_package_type_domestic_multiple > 0)
                {
                    luePackageTypeDomesticMultiple.EditValue = _DeliveryCarrierSetting.Id_package_type_domestic_multiple.ToString();
                }
                else if (this._deliveryCarrierList.Count > 0)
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
                setLookUpPackageTypeProperties(luePackageTypeInternationalSingle, packageTypesList);
                if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_package_type_international_single > 0)
                {
                    luePackageTypeInternationalSingle.EditValue = _DeliveryCarrierSetting.Id_package_type_international_single.ToString();
                }
                else if (this._deliveryCarrierList.Count > 0)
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
                setLookUpPackageTypeProperties(luePackageTypeInternationalMultiple, packageTypesList);
                if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_package_type_international_multiple > 0)
                {
                    luePackageTypeInternationalMultiple.EditValue = _DeliveryCarrierSetting.Id_package_type_international_multiple.ToString();
                }
                else if (this._deliveryCarrierList.Count > 0)
                {
                    luePackageTypeInternationalMultiple.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion LookUpData setup methods

        #region Fill data

        /// <summary>
        /// Copies the setting's fields into the editors one to one; a null setting leaves the
        /// editors as they are. Collection times are stored as strings and parsed only when
        /// non-null. A value DateTime.Parse rejects throws out of this method, and the editors
        /// after it stay unfilled.
        /// </summary>
        public void fillControls(Domain.Manager.Internal.DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            if (DeliveryCarrierSetting != null)
            {
                teName.Text = DeliveryCarrierSetting.Name;
                teUsername.Text = DeliveryCarrierSetting.Username;
                tePassword.Text = DeliveryCarrierSetting.Password;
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
                teMinPackageNumber.Text = DeliveryCarrierSetting.Min_package_number;
                teMaxPackageNumber.Text = DeliveryCarrierSetting.Max_package_number;
                teCurrentPackageNumber.Text = DeliveryCarrierSetting.Current_package_number;
                teAccessoryServices.Text = DeliveryCarrierSetting.Accessory_services;
                teTypeOfShipment.Text = DeliveryCarrierSetting.Type_of_shipment;
                // DateTime.Parse uses the current culture. A stored "14:30" yields today's date at
                // 14:30, and the time editor shows 14:30.
                if (DeliveryCarrierSetting.Collection_time_from != null) teCollectionTimeFrom.Time = DateTime.Parse(DeliveryCarrierSetting.Collection_time_from);
                if (DeliveryCarrierSetting.Collection_time_to != null) teCollectionTimeTo.Time = DateTime.Parse(DeliveryCarrierSetting.Collection_time_to);
                if (DeliveryCarrierSetting.Alternate_collection_time_from != null) teAlternateCollectionTimeFrom.Time = DateTime.Parse(DeliveryCarrierSetting.Alternate_collection_time_from);
                if (DeliveryCarrierSetting.Alternate_collection_time_to != null) teAlternateCollectionTimeTo.Time = DateTime.Parse(DeliveryCarrierSetting.Alternate_collection_time_to);
                // Assigned directly with no null check, unlike the time fields above.
                ceChoosePackagePayerOnAndroid.Checked = DeliveryCarrierSetting.Consignment_payer_pay_on_android;
            }
            // This check runs even when no setting was passed. Only newCarrier decides whether
            // lueDeliveryCarrier stays editable.
            if (newCarrier == false)
            {
                lueDeliveryCarrier.ReadOnly = true;
            }
        }

        #endregion Fill data

        #region Insert / Update an entity

        /// <summary>
        /// Posts the setting as JSON to DeliveryCarrierSetting/insert and expects a JSON boolean
        /// back. True closes the form; false keeps it open with a localised message, so the entered
        /// values remain for another attempt. wsRequest is the same reference as the argument, so
        /// the caller's object is what gets serialized.
        /// </summary>
        private async void insertDeliveryCarrierSettingAsync(Domain.Manager.Internal.DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                bool success = false;
                Domain.Manager.Internal.DeliveryCarrierSetting wsRequest = DeliveryCarrierSetting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"DeliveryCarrierSetting/insert", wsRequest);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body must be a JSON boolean. A body such as an object makes
                        // DeserializeObject throw, and the inner catch shows the raw exception
                        // message.
                        success = JsonConvert.DeserializeObject<bool>(responseData);

                        // The cursor is reset before any message box, so the busy pointer is not
                        // shown while the dialog waits for the user.
                        this.Cursor = Cursors.Default;
                        if (success == false)
                        {
                            XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_insert_unsuccessful"));
                        }
                        else
                        {
                            // Closing only on success keeps the user's edits on screen whenever
                            // the service answers false.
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
                    ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                    CustomHTTPErrorDetail errorDetail = deserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                XtraMessageBox.Show(deserializer.getCatchErrorDetail(e, null, "insertDeliveryCarrierSettingAsync"));
            }
        }

        /// <summary>
        /// Same flow as the insert, posting to DeliveryCarrierSetting/update and using its own
        /// localised failure text.
        /// </summary>
        private async void updateDeliveryCarrierSettingAsync(Domain.Manager.Internal.DeliveryCarrierSetting DeliveryCarrierSetting)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                bool success = false;
                Domain.Manager.Internal.DeliveryCarrierSetting wsRequest = DeliveryCarrierSetting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"DeliveryCarrierSetting/update", wsRequest);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);

                        this.Cursor = Cursors.Default;
                        if (success == false)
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
                    ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                    CustomHTTPErrorDetail errorDetail = deserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                XtraMessageBox.Show(deserializer.getCatchErrorDetail(e, null, "updateDeliveryCarrierSettingAsync"));
            }
        }

        #endregion Insert / Update an entity

        #region FillData for Combo Boxes

        /// <summary>
        /// Lets code that cannot await start the carrier load. Exceptions from
        /// GetDeliveryCarriersAsync are already caught inside it.
        /// </summary>
        private async void FillDeliveryCarriersComboBox()
        {
            await GetDeliveryCarriersAsync();
        }

        /// <summary>
        /// Returns a Task, so unlike the other loaders here it can be awaited. The only shown
        /// caller is the async void wrapper above.
        /// </summary>
        private async System.Threading.Tasks.Task GetDeliveryCarriersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync($"getDeliveryCarriers");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The service returns id/name pairs, which bind as Key and Value. Sorting
                        // uses string.CompareTo, a culture-sensitive comparison: names "b", "A",
                        // "c" end up as "A", "b", "c". A null body leaves the field null, and Sort
                        // then throws into the inner catch.
                        this._deliveryCarrierList = JsonConvert.DeserializeObject<List<KeyValuePair<int, string>>>(responseData);
                        _deliveryCarrierList.Sort((x, y) => x.Value.CompareTo(y.Value));

                        lueDeliveryCarrier.DataBindings.Clear();
                        lueDeliveryCarrier.Properties.DataSource = _deliveryCarrierList;

                        lueDeliveryCarrier.Properties.PopulateColumns();
                        lueDeliveryCarrier.Properties.ForceInitialize();
                        lueDeliveryCarrier.Properties.Columns["Value"].Caption = ls.GetString("EditDeliveryCarrierSetting_DESCRIPTION");
                        lueDeliveryCarrier.Properties.Columns["Key"].Visible = false;

                        // The lookup's value is the carrier id (Key) and its text is the name
                        // (Value).
                        lueDeliveryCarrier.Properties.ValueMember = "Key";
                        lueDeliveryCarrier.Properties.DisplayMember = "Value";

                        // An existing setting preselects its carrier by the int key directly,
                        // without the string conversion the package type lookups use. Otherwise
                        // the first name in sorted order is selected.
                        if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id_delivery_carrier > 0)
                        {
                            lueDeliveryCarrier.EditValue = _DeliveryCarrierSetting.Id_delivery_carrier;
                        }
                        else if (this._deliveryCarrierList.Count > 0)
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
                    ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                    CustomHTTPErrorDetail errorDetail = deserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                ExceptionDeserializer deserializer = new ExceptionDeserializer(this.ls);
                XtraMessageBox.Show(deserializer.getCatchErrorDetail(e, null, "GetDeliveryCarriersAsync"));
            }
        }

        #endregion FillData for Combo Boxes

        #endregion Gets / Posts

        #region Localisation methods

        /// <summary>
        /// Sets the form title and every caption from the ls string source, then fills the caption
        /// and hidden-column collections for the package type grid. Each call adds those entries to
        /// the same collections again.
        /// </summary>
        private void LocaliseFormControls()
        {
            // A null setting or an Id of zero or less gives the new-entity title. Id 12, for
            // example, gives the edit title.
            if (this._DeliveryCarrierSetting == null || !(this._DeliveryCarrierSetting.Id > 0))   //new entity
                this.Text = ls.GetString("EditDeliveryCarrierSetting_new_FormTitle");
            else
                this.Text = ls.GetString("EditDeliveryCarrierSetting_FormTitle");

            this.lciName.Text = ls.GetString("EditDeliveryCarrierSetting_lciName");
            this.lciUsername.Text = ls.GetString("EditDeliveryCarrierSetting_lciUsername");
            this.lciPassword.Text = ls.GetString("EditDeliveryCarrierSetting_lciPassword");
            this.lciSenderId.Text = ls.GetString("EditDeliveryCarrierSetting_lciSenderId");
            this.lciDeliveryCarrier.Text = ls.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrier");
            this.lciPhone.Text = ls.GetString("EditDeliveryCarrierSetting_lciPhone");
            this.lciSenderName.Text = ls.GetString("EditDeliveryCarrierSetting_lciSenderName");
            this.lciAddress.Text = ls.GetString("EditDeliveryCarrierSetting_lciAddress");
            this.lciCity.Text = ls.GetString("EditDeliveryCarrierSetting_lciCity");
            this.lciPostalCode.Text = ls.GetString("EditDeliveryCarrierSetting_lciPostalCode");
            this.lciCountry.Text = ls.GetString("EditDeliveryCarrierSetting_lciCountry");
            this.lciContact.Text = ls.GetString("EditDeliveryCarrierSetting_lciContact");
            this.lciEmail.Text = ls.GetString("EditDeliveryCarrierSetting_lciEmail");
            // The country item also gets a localised tooltip, separate from its caption set above.
            this.lciCountry.OptionsToolTip.ToolTip = ls.GetString("EditDeliveryCarrierSetting_lciCountryTip");
            this.lciUrl.Text = ls.GetString("EditDeliveryCarrierSetting_lciUrl");
            this.lciDeliveryCarrierHeadquarters.Text = ls.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrierHeadquarters");
            // NullText is what the country editor shows while it holds no value.
            this.teCountry.Properties.NullText = ls.GetString("EditDeliveryCarrierSetting_teCountryNullText");
            this.lciContractId.Text = ls.GetString("EditDeliveryCarrierSetting_lciContractId");
            this.lciBranchId.Text = ls.GetString("EditDeliveryCarrierSetting_lciBranchId");
            this.lciMailId.Text = ls.GetString("EditDeliveryCarrierSetting_lciMailId");
            this.lciMinPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciMinPackageNumber");
            this.lciMaxPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciMaxPackageNumber");
            this.lciCurrentPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciCurrentPackageNumber");
            this.lciPplCzPackageType.Text = ls.GetString("EditDeliveryCarrierSetting_lciPplCzPackageType");
            this.lciAccessoryServices.Text = ls.GetString("EditDeliveryCarrierSetting_lciAccessoryServices");
            this.lciTypeOfShipment.Text = ls.GetString("EditDeliveryCarrierSetting_lciTypeOfShipment");

            this.lblUserData.Text = ls.GetString("EditDeliveryCarrierSetting_lblUserData");
            this.lblPackageTypeDefaultSetting.Text = ls.GetString("EditDeliveryCarrierSetting_lblPackageTypeDefaultSetting");

            this.lciCollectionTimeFrom.Text = ls.GetString("EditDeliveryCarrierSetting_lciCollectionTimeFrom");
            this.lciCollectionTimeTo.Text = ls.GetString("EditDeliveryCarrierSetting_lciCollectionTimeTo");
            this.lciAlternateCollectionTimeFrom.Text = ls.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeFrom");
            this.lciAlternateCollectionTimeTo.Text = ls.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeTo");
            this.lciChoosePackagePayer.Text = ls.GetString("EditDeliveryCarrierSetting_lciChoosePackagePayer");
            this.ceChoosePackagePayerOnAndroid.Text = ls.GetString("EditDeliveryCarrierSetting_ceChoosePackagePayerOnAndroid");

            this.lciUpnByDefault.Text = ls.GetString("EditDeliveryCarrierSetting_lciUpnByDefault");

            this.lciPackageTypeDomesticSingle.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticSingle");
            this.lciPackageTypeDomesticMultiple.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticMultiple");
            this.lciPackageTypeInternationalSingle.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalSingle");
            this.lciPackageTypeInternationalMultiple.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalMultiple");

            this.tabServices.Text = ls.GetString("EditDeliveryCarrierSetting_tabServices");
            this.tabGeneral.Text = ls.GetString("EditDeliveryCarrierSetting_tabGeneral");
            this.tabPackageTypes.Text = ls.GetString("EditDeliveryCarrierSetting_tabPackageTypes");

            this.btnSave.Text = ls.GetString("EditDeliveryCarrierSetting_btnSave");
            this.btnCancel.Text = ls.GetString("EditDeliveryCarrierSetting_btnCancel");

            // These three calls only fill collections. They must run before the package type grid
            // is bound, because the grid reads those collections at that point.
            SetColumnCaptions();
            SetHiddenColumnsPostaSlovenije();
            SetHiddenColumnsDPD();
        }

        /// <summary>
        /// Maps upper-case column keys to localised captions. NAME and DESCRIPTION share the
        /// Column_DESCRIPTION text, and DELIVERYCARRIERID uses the Column_IDDELIVERYCARRIER key.
        /// </summary>
        private void SetColumnCaptions()
        {
            this.columnCaptions.Add("ID", ls.GetString("Column_ID"));
            this.columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            this.columnCaptions.Add("DELIVERYCARRIERID", ls.GetString("Column_IDDELIVERYCARRIER"));
            this.columnCaptions.Add("DELIVERYCARRIERSETTINGID", ls.GetString("Column_DELIVERYCARRIERSETTINGID"));
            this.columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            this.columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            this.columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            this.columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            this.columnCaptions.Add("CODE", ls.GetString("Column_CODE"));
            this.columnCaptions.Add("PACKAGETYPEID", ls.GetString("Column_PACKAGETYPEID"));
            this.columnCaptions.Add("NAME", ls.GetString("Column_DESCRIPTION"));
            this.columnCaptions.Add("SELECTEDTYPE", ls.GetString("Column_SELECTEDTYPE"));
        }

        /// <summary>
        /// Fills hiddenColumnsPostaSlovenije. It hides CODE but leaves PACKAGETYPEID visible.
        /// </summary>
        private void SetHiddenColumnsPostaSlovenije()
        {
            this.hiddenColumnsPostaSlovenije.Add("SELECTEDPACKAGESFORPR");
            this.hiddenColumnsPostaSlovenije.Add("DELIVERYCARRIERSETTINGID");
            this.hiddenColumnsPostaSlovenije.Add("IDDELIVERYCARRIER");
            this.hiddenColumnsPostaSlovenije.Add("DELIVERYCARRIERNAME");
            this.hiddenColumnsPostaSlovenije.Add("UPN");
            this.hiddenColumnsPostaSlovenije.Add("CODE");
            this.hiddenColumnsPostaSlovenije.Add("ID");
        }

        /// <summary>
        /// Differs from the list above in one entry: PACKAGETYPEID is hidden here and CODE stays
        /// visible. This list is passed to RenameAndHideColumns when the package type grid is
        /// bound.
        /// </summary>
        private void SetHiddenColumnsDPD()
        {
            this.hiddenColumnsDpd.Add("SELECTEDPACKAGESFORPR");
            this.hiddenColumnsDpd.Add("DELIVERYCARRIERSETTINGID");
            this.hiddenColumnsDpd.Add("IDDELIVERYCARRIER");
            this.hiddenColumnsDpd.Add("DELIVERYCARRIERNAME");
            this.hiddenColumnsDpd.Add("UPN");
            this.hiddenColumnsDpd.Add("PACKAGETYPEID");
            this.hiddenColumnsDpd.Add("ID");
        }

        #endregion Localisation methods

        #region Cancel button

        /// <summary>
        /// Closes without posting. Nothing typed into the editors is sent to the service.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Cancel button
    }
}
