/*
 * Holds the localisation, save and validation logic of the delivery carrier setting editor, plus
 * the handlers for its additional-services grid. LocaliseFormControls sets every caption on the
 * form from ls and fills the column caption map and two hidden-column lists. Saving goes from
 * btnSave_Click, through an extra required-field check for one carrier id, into saveSettings.
 * saveSettings copies each editor into the setting, turning empty text into null, and then updates
 * or inserts it depending on its Id. The grid handlers toggle IsEnabled or IsDefault, for a
 * clicked cell or for all selected rows on Space or Return, and find the matching
 * _additionalServicesList entry by ServiceId. Every toggle of one flag clears the other, and each
 * changed service is passed to SaveService at once.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public partial class EditDeliveryCarrierSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The title depends on whether the edited setting already has a positive Id. A null
        /// setting, or an Id of 0 or below, shows the new-setting title instead.
        /// </summary>
        private void LocaliseFormControls()
        {
            if (_DeliveryCarrierSetting != null && _DeliveryCarrierSetting.Id > 0)
                this.Text = ls.GetString("EditDeliveryCarrierSetting_FormTitle");
            else
                this.Text = ls.GetString("EditDeliveryCarrierSetting_new_FormTitle");

            lciName.Text = ls.GetString("EditDeliveryCarrierSetting_lciName");
            lciUsername.Text = ls.GetString("EditDeliveryCarrierSetting_lciUsername");
            lciPassword.Text = ls.GetString("EditDeliveryCarrierSetting_lciPassword");
            lciUsernameForAuthentication.Text = ls.GetString("EditDeliveryCarrierSetting_lciUsernameForAuthentication");
            lciPasswordForAuthentication.Text = ls.GetString("EditDeliveryCarrierSetting_lciPasswordForAuthentication");
            lciSenderId.Text = ls.GetString("EditDeliveryCarrierSetting_lciSenderId");
            lciDeliveryCarrier.Text = ls.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrier");
            lciPhone.Text = ls.GetString("EditDeliveryCarrierSetting_lciPhone");

            lciSenderName.Text = ls.GetString("EditDeliveryCarrierSetting_lciSenderName");
            lciAddress.Text = ls.GetString("EditDeliveryCarrierSetting_lciAddress");
            lciCity.Text = ls.GetString("EditDeliveryCarrierSetting_lciCity");
            lciPostalCode.Text = ls.GetString("EditDeliveryCarrierSetting_lciPostalCode");
            lciCountry.Text = ls.GetString("EditDeliveryCarrierSetting_lciCountry");
            lciContact.Text = ls.GetString("EditDeliveryCarrierSetting_lciContact");
            lciEmail.Text = ls.GetString("EditDeliveryCarrierSetting_lciEmail");
            lciCountry.OptionsToolTip.ToolTip = ls.GetString("EditDeliveryCarrierSetting_lciCountryTip");

            lciUrl.Text = ls.GetString("EditDeliveryCarrierSetting_lciUrl");
            lciDeliveryCarrierHeadquarters.Text = ls.GetString("EditDeliveryCarrierSetting_lciDeliveryCarrierHeadquarters");

            // saveSettings compares the country text against this same localized string, so the
            // placeholder is never stored as a country.
            teCountry.Properties.NullText = ls.GetString("EditDeliveryCarrierSetting_teCountryNullText");
            lciContractId.Text = ls.GetString("EditDeliveryCarrierSetting_lciContractId");
            lciBranchId.Text = ls.GetString("EditDeliveryCarrierSetting_lciBranchId");
            lciMailId.Text = ls.GetString("EditDeliveryCarrierSetting_lciMailId");
            lciMinPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciMinPackageNumber");
            lciMaxPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciMaxPackageNumber");
            lciCurrentPackageNumber.Text = ls.GetString("EditDeliveryCarrierSetting_lciCurrentPackageNumber");
            lciPplCzPackageType.Text = ls.GetString("EditDeliveryCarrierSetting_lciPplCzPackageType");

            lciAccessoryServices.Text = ls.GetString("EditDeliveryCarrierSetting_lciAccessoryServices");
            lciTypeOfShipment.Text = ls.GetString("EditDeliveryCarrierSetting_lciTypeOfShipment");
            lblUserData.Text = ls.GetString("EditDeliveryCarrierSetting_lblUserData");
            lblPackageTypeDefaultSetting.Text = ls.GetString("EditDeliveryCarrierSetting_lblPackageTypeDefaultSetting");

            lciCollectionTimeFrom.Text = ls.GetString("EditDeliveryCarrierSetting_lciCollectionTimeFrom");
            lciCollectionTimeTo.Text = ls.GetString("EditDeliveryCarrierSetting_lciCollectionTimeTo");
            lciAlternateCollectionTimeFrom.Text = ls.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeFrom");
            lciAlternateCollectionTimeTo.Text = ls.GetString("EditDeliveryCarrierSetting_lciAlternateCollectionTimeTo");

            lciChoosePackagePayer.Text = ls.GetString("EditDeliveryCarrierSetting_lciChoosePackagePayer");
            ceChoosePackagePayerOnAndroid.Text = ls.GetString("EditDeliveryCarrierSetting_ceChoosePackagePayerOnAndroid");
            lciUpnByDefault.Text = ls.GetString("EditDeliveryCarrierSetting_lciUpnByDefault");

            lciPackageTypeDomesticSingle.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticSingle");
            lciPackageTypeDomesticMultiple.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeDomesticMultiple");
            lciPackageTypeInternationalSingle.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalSingle");
            lciPackageTypeInternationalMultiple.Text = ls.GetString("EditDeliveryCarrierSetting_lciPackageTypeInternationalMultiple");

            // This item's caption comes from the DeliveryServiceId resource key rather than a key
            // named after the item.
            lciDeliveryCarrierHeadquartersId.Text = ls.GetString("EditDeliveryCarrierSetting_lciDeliveryServiceId");
            lciSsccCompanyCode.Text = ls.GetString("EditDeliveryCarrierSetting_lciSsccCompanyCode");

            tabServices.Text = ls.GetString("EditDeliveryCarrierSetting_tabServices");
            tabGeneral.Text = ls.GetString("EditDeliveryCarrierSetting_tabGeneral");
            tabPackageTypes.Text = ls.GetString("EditDeliveryCarrierSetting_tabPackageTypes");

            btnSave.Text = ls.GetString("EditDeliveryCarrierSetting_btnSave");
            btnCancel.Text = ls.GetString("EditDeliveryCarrierSetting_btnCancel");

            // These run after the control texts. None of the three clears its collection before
            // adding, so calling LocaliseFormControls again would add the same entries again.
            SetColumnCaptions();
            SetHiddenColumnsPostaSlovenije();
            SetHiddenColumnsDPD();
        }



        /// <summary>
        /// Maps upper-case column keys to localized captions. NAME and DESCRIPTION both get the
        /// Column_DESCRIPTION text, and DELIVERYCARRIERID reads the Column_IDDELIVERYCARRIER key.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("Column_ID"));
            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("DELIVERYCARRIERID", ls.GetString("Column_IDDELIVERYCARRIER"));
            columnCaptions.Add("DELIVERYCARRIERSETTINGID", ls.GetString("Column_DELIVERYCARRIERSETTINGID"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("CODE", ls.GetString("Column_CODE"));
            columnCaptions.Add("PACKAGETYPEID", ls.GetString("Column_PACKAGETYPEID"));
            columnCaptions.Add("NAME", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("SELECTEDTYPE", ls.GetString("Column_SELECTEDTYPE"));
        }

        /// <summary>
        /// Shares six keys with the list filled by SetHiddenColumnsDPD. It differs only in hiding
        /// CODE where the other hides PACKAGETYPEID.
        /// </summary>
        private void SetHiddenColumnsPostaSlovenije()
        {
            hiddenColumnsPostaSlovenije.Add("SELECTEDPACKAGESFORPR");
            hiddenColumnsPostaSlovenije.Add("DELIVERYCARRIERSETTINGID");
            hiddenColumnsPostaSlovenije.Add("IDDELIVERYCARRIER");
            hiddenColumnsPostaSlovenije.Add("DELIVERYCARRIERNAME");
            hiddenColumnsPostaSlovenije.Add("UPN");
            hiddenColumnsPostaSlovenije.Add("CODE");
            hiddenColumnsPostaSlovenije.Add("ID");
        }

        /// <summary>
        /// Same keys as the other hidden list, except that PACKAGETYPEID takes the place of CODE,
        /// so CODE is not in this list.
        /// </summary>
        private void SetHiddenColumnsDPD()
        {
            hiddenColumnsDpd.Add("SELECTEDPACKAGESFORPR");
            hiddenColumnsDpd.Add("DELIVERYCARRIERSETTINGID");
            hiddenColumnsDpd.Add("IDDELIVERYCARRIER");
            hiddenColumnsDpd.Add("DELIVERYCARRIERNAME");
            hiddenColumnsDpd.Add("UPN");
            hiddenColumnsDpd.Add("PACKAGETYPEID");
            hiddenColumnsDpd.Add("ID");
        }

        /// <summary>
        /// Closes without saving the form fields. Service toggles in the grid are not affected,
        /// because each one is passed to SaveService when it is made.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only carrier id 11 gets this extra check. If any field is empty, a localized message
            // is shown and nothing is saved. Every other carrier goes straight to saveSettings,
            // which still requires a name. The id checked is the one
            // lueDeliveryCarrier_EditValueChanging writes into the setting when a positive value
            // is chosen.
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 11)
            {
                //must have sender name, address, city, postal_code, country, contact, email and phone 
                if (string.IsNullOrEmpty(teSenderName.Text) || string.IsNullOrEmpty(teAddress.Text) || string.IsNullOrEmpty(teCity.Text) ||
                    string.IsNullOrEmpty(tePostalCode.Text) || string.IsNullOrEmpty(teCountry.Text) || string.IsNullOrEmpty(teContact.Text) ||
                    string.IsNullOrEmpty(teEmail.Text) || string.IsNullOrEmpty(tePhone.Text))
                {
                    XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_MyGLS_fill_all_data"));
                }
                else
                {
                    saveSettings();
                }
            }
            else
            {
                saveSettings();
            }
        }

        /// <summary>
        /// Copies each editor into the setting and then updates or inserts it. Text fields follow
        /// one rule: empty text becomes null, and anything else is stored as typed with no
        /// trimming, so two spaces are kept as two spaces.
        /// </summary>
        private void saveSettings()
        {
            if (string.IsNullOrEmpty(teName.Text))
            {
                XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_must_write_name"));
            }
            else
            {
                // The setting being edited is reused as the object to save rather than a fresh
                // instance.
                _newDeliveryCarrierSetting = _DeliveryCarrierSetting;
                _newDeliveryCarrierSetting.Name = !string.IsNullOrEmpty(teName.Text) ? teName.Text : null;
                _newDeliveryCarrierSetting.Username = !string.IsNullOrEmpty(teUsername.Text) ? teUsername.Text : null;
                _newDeliveryCarrierSetting.Password = !string.IsNullOrEmpty(tePassword.Text) ? tePassword.Text : null;
                _newDeliveryCarrierSetting.Authentication_username = !string.IsNullOrEmpty(teUsernameForAuthentication.Text) ? teUsernameForAuthentication.Text : null;
                _newDeliveryCarrierSetting.Authentication_password = !string.IsNullOrEmpty(tePasswordForAuthentication.Text) ? tePasswordForAuthentication.Text : null;
                _newDeliveryCarrierSetting.SenderId = !string.IsNullOrEmpty(teSenderId.Text) ? teSenderId.Text : null;
                // This is a direct unboxing cast. A carrier must be selected and its EditValue
                // must be a boxed int; otherwise this throws and none of the later fields are
                // written.
                _newDeliveryCarrierSetting.Id_delivery_carrier = (int)lueDeliveryCarrier.EditValue;
                _newDeliveryCarrierSetting.SenderName = !string.IsNullOrEmpty(teSenderName.Text) ? teSenderName.Text : null;
                _newDeliveryCarrierSetting.Address = !string.IsNullOrEmpty(teAddress.Text) ? teAddress.Text : null;
                _newDeliveryCarrierSetting.City = !string.IsNullOrEmpty(teCity.Text) ? teCity.Text : null;
                _newDeliveryCarrierSetting.Postal_code = !string.IsNullOrEmpty(tePostalCode.Text) ? tePostalCode.Text : null;
                // Three outcomes: empty text gives null, text equal to the localized placeholder
                // gives null, and anything else is stored.
                _newDeliveryCarrierSetting.Country = !string.IsNullOrEmpty(teCountry.Text) ?
                    teCountry.Text == ls.GetString("EditDeliveryCarrierSetting_teCountryNullText") ? null : teCountry.Text : null;
                _newDeliveryCarrierSetting.Contact = !string.IsNullOrEmpty(teContact.Text) ? teContact.Text : null;
                _newDeliveryCarrierSetting.Email = !string.IsNullOrEmpty(teEmail.Text) ? teEmail.Text : null;
                _newDeliveryCarrierSetting.Phone = !string.IsNullOrEmpty(tePhone.Text) ? tePhone.Text : null;
                _newDeliveryCarrierSetting.Url = !string.IsNullOrEmpty(teUrl.Text) ? teUrl.Text : null;
                _newDeliveryCarrierSetting.Delivery_carrier_headquarters = !string.IsNullOrEmpty(teDeliveryCarrierHeadquarters.Text) ? teDeliveryCarrierHeadquarters.Text : null;

                _newDeliveryCarrierSetting.Contract_id = !string.IsNullOrEmpty(teContractId.Text) ? teContractId.Text : null;
                _newDeliveryCarrierSetting.Branch_id = !string.IsNullOrEmpty(teBranchId.Text) ? teBranchId.Text : null;
                _newDeliveryCarrierSetting.Mail_id = !string.IsNullOrEmpty(teMailId.Text) ? teMailId.Text : null;
                _newDeliveryCarrierSetting.Min_package_number = !string.IsNullOrEmpty(teMinPackageNumber.Text) ? teMinPackageNumber.Text : null;
                _newDeliveryCarrierSetting.Max_package_number = !string.IsNullOrEmpty(teMaxPackageNumber.Text) ? teMaxPackageNumber.Text : null;
                _newDeliveryCarrierSetting.Accessory_services = !string.IsNullOrEmpty(teAccessoryServices.Text) ? teAccessoryServices.Text : null;
                _newDeliveryCarrierSetting.Type_of_shipment = !string.IsNullOrEmpty(teTypeOfShipment.Text) ? teTypeOfShipment.Text : null;
                _newDeliveryCarrierSetting.Sscc_company_code = !string.IsNullOrEmpty(teSsccCompanyCode.Text) ? teSsccCompanyCode.Text : null;
                // Stamped with the current local time in the current culture's default format on
                // every save, whatever value was there before.
                _newDeliveryCarrierSetting.Close_work_day = DateTime.Now.ToString();

                _newDeliveryCarrierSetting.Collection_time_from = !string.IsNullOrEmpty(teCollectionTimeFrom.Text) ? teCollectionTimeFrom.Text : null;
                _newDeliveryCarrierSetting.Collection_time_to = !string.IsNullOrEmpty(teCollectionTimeTo.Text) ? teCollectionTimeTo.Text : null;
                _newDeliveryCarrierSetting.Alternate_collection_time_from = !string.IsNullOrEmpty(teAlternateCollectionTimeFrom.Text) ? teAlternateCollectionTimeFrom.Text : null;
                _newDeliveryCarrierSetting.Alternate_collection_time_to = !string.IsNullOrEmpty(teAlternateCollectionTimeTo.Text) ? teAlternateCollectionTimeTo.Text : null;

                // Stores the selected position in the combo box, not its text, so reordering the
                // items changes the meaning of stored values.
                _newDeliveryCarrierSetting.Consignment_payer = cbeChoosePackagePayer.SelectedIndex;
                _newDeliveryCarrierSetting.Consignment_payer_pay_on_android = ceChoosePackagePayerOnAndroid.Checked;

                _newDeliveryCarrierSetting.Upn_default_setting = cbeUpnByDefault.SelectedIndex;

                _newDeliveryCarrierSetting.Id_delivery_carrier_headquarters = !string.IsNullOrEmpty(teDeliveryCarrierHeadquartersId.Text) ? teDeliveryCarrierHeadquartersId.Text : null;

                // Convert.ToInt32 turns a null EditValue into 0, so an empty package type lookup
                // is saved as 0 rather than throwing.
                _newDeliveryCarrierSetting.Id_package_type_domestic_single = Convert.ToInt32(luePackageTypeDomesticSingle.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_domestic_multiple = Convert.ToInt32(luePackageTypeDomesticMultiple.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_international_single = Convert.ToInt32(luePackageTypeInternationalSingle.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_international_multiple = Convert.ToInt32(luePackageTypeInternationalMultiple.EditValue);

                // The package type is set only when the list exists, an item is selected and its
                // Code is not null; otherwise the setting keeps its previous value. The combo box
                // index is used on _packageTypesList, so both must hold the same items in the same
                // order. int.Parse throws if the Code is not a whole number.
                if (_packageTypesList != null)
                {
                    if (cbePplCzPackageType.SelectedIndex >= 0 && _packageTypesList[cbePplCzPackageType.SelectedIndex].Code != null)
                    {
                        _newDeliveryCarrierSetting.Ppl_cz_package_type = int.Parse(_packageTypesList[cbePplCzPackageType.SelectedIndex].Code);
                    }
                }

                // An Id of 0 or more goes to update and a negative Id goes to insert; for example,
                // Id 5 updates and Id -1 inserts.
                if (_newDeliveryCarrierSetting.Id >= 0)
                {
                    updateDeliveryCarrierSettingAsync(_newDeliveryCarrierSetting);
                }
                else
                {
                    // The current package number is read only for a new setting. On update, the
                    // value in this text box is not copied.
                    _newDeliveryCarrierSetting.Current_package_number = !string.IsNullOrEmpty(teCurrentPackageNumber.Text) ? teCurrentPackageNumber.Text : null;

                    insertDeliveryCarrierSettingAsync(_newDeliveryCarrierSetting);
                }
            }

        }

        //on edit value changing triggers when you select (or scan) value from drop down list
        private void lueDeliveryCarrier_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Only positive ids are taken. The setting's carrier id is written before hideControls
            // runs, and null, zero or negative values change nothing. A value that cannot be
            // converted to an int is caught and its message shown, and the edit itself is not
            // cancelled here.
            try
            {
                if (e.NewValue != null && Convert.ToInt32(e.NewValue) > 0)
                {
                    _DeliveryCarrierSetting.Id_delivery_carrier = Convert.ToInt32(e.NewValue);
                    hideControls();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Toggles one flag when a checkbox cell is clicked. e.CellValue is the value before the
        /// click, so its negation is the new value. Only data rows count, because group and other
        /// special rows have negative handles.
        /// </summary>
        private void gvAdditionalServices_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "IsEnabled" && e.RowHandle >= 0)
            {
                //new value after click
                bool isEnabled = !(bool)e.CellValue;

                //get currently selected gridview so we can get the current selected items.
                GridView currentView = sender as GridView;

                // The row's ServiceId is read from the grid and matched with Equals, so the grid
                // value and the list's ServiceId must box to the same type for a match.
                var serviceId = currentView.GetRowCellValue(e.RowHandle, gvAdditionalServices.Columns["ServiceId"]);

                // i counts the position of addService, so _additionalServicesList[i] is the entry
                // the loop is currently on.
                int i = 0;
                foreach (var addService in _additionalServicesList)
                {
                    if (addService.ServiceId.Equals(serviceId))
                    {
                        // Changing IsEnabled always clears IsDefault, whichever way it turns.
                        // Example: a row with IsEnabled false and IsDefault true becomes IsEnabled
                        // true and IsDefault false, and that state is saved.
                        addService.IsEnabled = isEnabled;
                        if (addService.IsDefault)
                            addService.IsDefault = false;
                        _additionalServicesList[i].IsDefault = false;
                        // The service is saved before the list entry's IsEnabled is written and
                        // before the row is refreshed. Because of the break, only the first
                        // matching entry is changed.
                        SaveService(addService);

                        _additionalServicesList[i].IsEnabled = isEnabled;

                        gvAdditionalServices.RefreshRow(e.RowHandle);
                        break;
                    }
                    i++;
                }
            }

            else if (e.Column.FieldName == "IsDefault" && e.RowHandle >= 0)
            {
                //new value after click
                bool isDefault = !(bool)e.CellValue;


                //get currently selected gridview so we can get the current selected items.
                GridView currentView = sender as GridView;

                //I don't have the serviceId property, so I get the current row ServiceId.
                var serviceId = currentView.GetRowCellValue(e.RowHandle, gvAdditionalServices.Columns["ServiceId"]);
                // Mirrors the IsEnabled branch with the roles of the two flags swapped.
                int i = 0;
                foreach (var addService in _additionalServicesList)
                {
                    if (addService.ServiceId.Equals(serviceId))
                    {
                        // The rules check runs before any change. If it refuses, the break leaves
                        // the service, the list and the stored data untouched.
                        if (!checkAdditionalServicesRules(addService, _additionalServicesDictionary))
                            break;

                        // Changing IsDefault always clears IsEnabled, including when IsDefault is
                        // switched off.
                        addService.IsDefault = isDefault;
                        if (addService.IsEnabled)
                            addService.IsEnabled = false;
                        _additionalServicesList[i].IsEnabled = false;

                        SaveService(addService);
                        _additionalServicesList[i].IsDefault = isDefault;
                        gvAdditionalServices.RefreshRow(e.RowHandle);
                        break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Keyboard counterpart of the click handler. Space or Return toggles the focused column's
        /// flag on every selected row at once, with the same clearing of the other flag and a save
        /// for each row.
        /// </summary>
        private void gvAdditionalServices_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                GridView view = (GridView)sender;
                AdditionalServices service;
                // GetSelectedRows returns row handles. The loops walk handles 0 to RowCount-1 and
                // act only on those found in this set.
                var selectedRows = gvAdditionalServices.GetSelectedRows();
                if (view.FocusedColumn.FieldName == "IsEnabled")
                {
                    // The matching entry in _additionalServicesList is found by ServiceId, because
                    // the grid rows can be in another order than the list.
                    for (int i = 0; i < gvAdditionalServices.RowCount; i++)
                    {
                        if (selectedRows.Contains(i))
                        {
                            service = gvAdditionalServices.GetRow(i) as AdditionalServices;
                            // First throws if no list entry has this ServiceId. Each row flips on
                            // its own, so a mixed selection stays mixed: selected rows with
                            // IsEnabled true and false become false and true.
                            AdditionalServices listService = _additionalServicesList.First(s => s.ServiceId.Equals(service.ServiceId));
                            service.IsEnabled = !service.IsEnabled;
                            if (service.IsDefault)
                                service.IsDefault = false;
                            listService.IsDefault = false;
                            SaveService(service);

                            listService.IsEnabled = service.IsEnabled;
                        }
                    }
                }

                else if (view.FocusedColumn.FieldName == "IsDefault")
                {
                    for (int i = 0; i < gvAdditionalServices.RowCount; i++)
                    {
                        if (selectedRows.Contains(i))
                        {
                            service = gvAdditionalServices.GetRow(i) as AdditionalServices;
                            // As with a click, the rules refuse a default that conflicts with one
                            // already set.
                            if (!checkAdditionalServicesRules(service, _additionalServicesDictionary))
                                continue;
                            // The list entry is looked up only after the rules accept the row, so
                            // a refused row keeps its values and is not saved.
                            AdditionalServices listService = _additionalServicesList.First(s => s.ServiceId.Equals(service.ServiceId));
                            service.IsDefault = !service.IsDefault;
                            if (service.IsEnabled)
                                service.IsEnabled = false;
                            listService.IsEnabled = false;

                            SaveService(service);
                            listService.IsDefault = service.IsDefault;
                        }
                    }

                }
                // A single RefreshData after all rows are handled, instead of refreshing each row
                // as the click handler does. It also runs when the focused column is neither flag
                // and nothing has changed.
                gvAdditionalServices.RefreshData();
            }
        }
    }
}
