/*
 * Saves an edited delivery-carrier setting and handles the grids of additional services and
 * package types. The save button checks required sender fields for carrier id 11, then
 * saveSettings copies every editor into _DeliveryCarrierSetting and either inserts or updates it,
 * depending on whether its Id is negative. A click on a check cell, or Space/Return on the
 * selected rows, flips IsEnabled, IsDefault or SelectedType on the bound row and its matching list
 * entry, and posts that one entry to the API. Changing IsEnabled clears IsDefault and the reverse,
 * and checkAdditionalServicesRules blocks a default that conflicts with another default in its
 * group. Closing the form clears grid filters and saves both grid layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDeliveryCarrierSetting : XtraForm
    {
        /// <summary>
        /// For carrier id 11 the save goes ahead only when all eight sender fields (sender name,
        /// address, city, postal code, country, contact, email and phone) hold text. Otherwise a
        /// localized message is shown and nothing is saved. Every other carrier goes straight to
        /// saveSettings, which still requires a name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_DeliveryCarrierSetting.Id_delivery_carrier == 11)
            {
                if (!String.IsNullOrEmpty(teSenderName.Text) && !String.IsNullOrEmpty(teAddress.Text) && !String.IsNullOrEmpty(teCity.Text) && !String.IsNullOrEmpty(tePostalCode.Text) && !String.IsNullOrEmpty(teCountry.Text) && !String.IsNullOrEmpty(teContact.Text) && !String.IsNullOrEmpty(teEmail.Text) && !String.IsNullOrEmpty(tePhone.Text))
                {
                    saveSettings();
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_MyGLS_fill_all_data"));
                }
            }
            else
            {
                saveSettings();
            }
        }

        /// <summary>
        /// Shows a message and stops when the name is empty. Otherwise it copies each editor into
        /// the setting and sends it to the insert or update call. Every text field follows one
        /// rule: empty text is stored as null, never as an empty string.
        /// </summary>
        private void saveSettings()
        {
            if (String.IsNullOrEmpty(this.teName.Text))
            {
                XtraMessageBox.Show(ls.GetString("EditDeliveryCarrierSetting_must_write_name"));
            }
            else
            {
                _newDeliveryCarrierSetting = this._DeliveryCarrierSetting;
                // The check above guarantees the name box has text here, so Name always gets the
                // box's text.
                _newDeliveryCarrierSetting.Name = !String.IsNullOrEmpty(this.teName.Text) ? this.teName.Text : null;
                _newDeliveryCarrierSetting.Username = !String.IsNullOrEmpty(this.teUsername.Text) ? this.teUsername.Text : null;
                _newDeliveryCarrierSetting.Password = !String.IsNullOrEmpty(this.tePassword.Text) ? this.tePassword.Text : null;
                _newDeliveryCarrierSetting.SenderId = !String.IsNullOrEmpty(this.teSenderId.Text) ? this.teSenderId.Text : null;
                // The direct cast needs the carrier lookup to hold a boxed int. A null or
                // other-typed EditValue throws here, unlike the package-type lookups below.
                _newDeliveryCarrierSetting.Id_delivery_carrier = (int)this.lueDeliveryCarrier.EditValue;
                _newDeliveryCarrierSetting.SenderName = !String.IsNullOrEmpty(this.teSenderName.Text) ? this.teSenderName.Text : null;
                _newDeliveryCarrierSetting.Address = !String.IsNullOrEmpty(this.teAddress.Text) ? this.teAddress.Text : null;
                _newDeliveryCarrierSetting.City = !String.IsNullOrEmpty(this.teCity.Text) ? this.teCity.Text : null;
                _newDeliveryCarrierSetting.Postal_code = !String.IsNullOrEmpty(this.tePostalCode.Text) ? this.tePostalCode.Text : null;
                // Country stays null when the box is empty and also when its text equals the
                // localized null-text string. That way the placeholder shown in an empty country
                // box is never saved as a country.
                _newDeliveryCarrierSetting.Country = !String.IsNullOrEmpty(this.teCountry.Text) ? ((this.teCountry.Text == this.ls.GetString("EditDeliveryCarrierSetting_teCountryNullText")) ? null : this.teCountry.Text ) : null;
                _newDeliveryCarrierSetting.Contact = !String.IsNullOrEmpty(this.teContact.Text) ? this.teContact.Text : null;
                _newDeliveryCarrierSetting.Email = !String.IsNullOrEmpty(this.teEmail.Text) ? this.teEmail.Text : null;
                _newDeliveryCarrierSetting.Phone = !String.IsNullOrEmpty(this.tePhone.Text) ? this.tePhone.Text : null;
                _newDeliveryCarrierSetting.Url = !String.IsNullOrEmpty(this.teUrl.Text) ? this.teUrl.Text : null;
                _newDeliveryCarrierSetting.Delivery_carrier_headquarters = !String.IsNullOrEmpty(this.teDeliveryCarrierHeadquarters.Text) ? this.teDeliveryCarrierHeadquarters.Text : null;
                _newDeliveryCarrierSetting.Contract_id = !String.IsNullOrEmpty(this.teContractId.Text) ? this.teContractId.Text : null;
                _newDeliveryCarrierSetting.Branch_id = !String.IsNullOrEmpty(this.teBranchId.Text) ? this.teBranchId.Text : null;
                _newDeliveryCarrierSetting.Mail_id = !String.IsNullOrEmpty(this.teMailId.Text) ? this.teMailId.Text : null;
                _newDeliveryCarrierSetting.Min_package_number = !String.IsNullOrEmpty(this.teMinPackageNumber.Text) ? this.teMinPackageNumber.Text : null;
                _newDeliveryCarrierSetting.Max_package_number = !String.IsNullOrEmpty(this.teMaxPackageNumber.Text) ? this.teMaxPackageNumber.Text : null;
                _newDeliveryCarrierSetting.Accessory_services = !String.IsNullOrEmpty(this.teAccessoryServices.Text) ? this.teAccessoryServices.Text : null;
                _newDeliveryCarrierSetting.Type_of_shipment = !String.IsNullOrEmpty(this.teTypeOfShipment.Text) ? this.teTypeOfShipment.Text : null;
                // Close_work_day is overwritten with the current local time on every save,
                // formatted by the current culture. Any value the form shows is ignored.
                _newDeliveryCarrierSetting.Close_work_day = DateTime.Now.ToString();
                _newDeliveryCarrierSetting.Collection_time_from = !String.IsNullOrEmpty(this.teCollectionTimeFrom.Text) ? this.teCollectionTimeFrom.Text : null;
                _newDeliveryCarrierSetting.Collection_time_to = !String.IsNullOrEmpty(this.teCollectionTimeTo.Text) ? this.teCollectionTimeTo.Text : null;
                _newDeliveryCarrierSetting.Alternate_collection_time_from = !String.IsNullOrEmpty(this.teAlternateCollectionTimeFrom.Text) ? this.teAlternateCollectionTimeFrom.Text : null;
                _newDeliveryCarrierSetting.Alternate_collection_time_to = !String.IsNullOrEmpty(this.teAlternateCollectionTimeTo.Text) ? this.teAlternateCollectionTimeTo.Text : null;
                // The payer and UPN settings store the combo boxes' selected indexes, so the order
                // of the combo items defines the stored number. When nothing is selected, -1 is
                // stored.
                _newDeliveryCarrierSetting.Consignment_payer = cbeChoosePackagePayer.SelectedIndex;
                _newDeliveryCarrierSetting.Consignment_payer_pay_on_android = ceChoosePackagePayerOnAndroid.Checked;
                _newDeliveryCarrierSetting.Upn_default_setting = cbeUpnByDefault.SelectedIndex;
                // Convert.ToInt32 turns a null EditValue into 0, so an empty package-type lookup
                // saves 0 instead of throwing.
                _newDeliveryCarrierSetting.Id_package_type_domestic_single = Convert.ToInt32(luePackageTypeDomesticSingle.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_domestic_multiple = Convert.ToInt32(luePackageTypeDomesticMultiple.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_international_single = Convert.ToInt32(luePackageTypeInternationalSingle.EditValue);
                _newDeliveryCarrierSetting.Id_package_type_international_multiple = Convert.ToInt32(luePackageTypeInternationalMultiple.EditValue);
                // The PPL CZ package type is set only when the list exists, an item is selected
                // and that item's Code is not null. Otherwise the previous value is kept. The
                // combo index is used to index _packageTypesList, so both must keep the same
                // order. int.Parse throws FormatException on a non-numeric code.
                if (_packageTypesList != null && ((cbePplCzPackageType.SelectedIndex >= 0) && (_packageTypesList[cbePplCzPackageType.SelectedIndex].Code != null)))
                {
                    _newDeliveryCarrierSetting.Ppl_cz_package_type = int.Parse(_packageTypesList[cbePplCzPackageType.SelectedIndex].Code);
                }
                
                // A negative Id marks a setting that has not been stored yet. Only then is
                // Current_package_number taken from the form and the insert path used. An existing
                // setting goes through update and keeps its stored package number.
                if (_newDeliveryCarrierSetting.Id < 0)
                {
                    _newDeliveryCarrierSetting.Current_package_number = !String.IsNullOrEmpty(this.teCurrentPackageNumber.Text) ? this.teCurrentPackageNumber.Text : null;
                    insertDeliveryCarrierSettingAsync(_newDeliveryCarrierSetting);
                }
                else
                {
                    updateDeliveryCarrierSettingAsync(_newDeliveryCarrierSetting);
                }
            }
        }

        /// <summary>
        /// Runs before the lookup commits its new value. Only a positive id is written into the
        /// setting and then passed on to hideControls, so hideControls always sees the new carrier.
        /// Null, zero or negative values leave the setting alone. If the value cannot be converted,
        /// its exception message is shown, but e.Cancel stays unset, so the lookup still changes.
        /// </summary>
        private void lueDeliveryCarrier_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (e.NewValue != null && Convert.ToInt32(e.NewValue) > 0)
                {
                    this._DeliveryCarrierSetting.Id_delivery_carrier = Convert.ToInt32(e.NewValue);
                    hideControls();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A click on an IsEnabled or IsDefault cell of a data row (RowHandle &gt;= 0) flips that
        /// flag. The row's ServiceId is read from the grid and matched with Equals against the
        /// entries in _additionalServicesList, so the first entry with that id is the one changed
        /// and saved.
        /// </summary>
        private void gvAdditionalServices_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "IsEnabled" && e.RowHandle >= 0)
            {
                // The new value is the opposite of the clicked cell's current value. The cast
                // expects the cell to hold a bool.
                var newValue = !(bool)e.CellValue;

                var view = sender as GridView;
                var selectedServiceId = view.GetRowCellValue(e.RowHandle, gvAdditionalServices.Columns["ServiceId"]);
                int index1 = 0;
                foreach (var item in _additionalServicesList)
                {
                    if (item.ServiceId.Equals(selectedServiceId))
                    {
                        item.IsEnabled = newValue;
                        // Enabling and defaulting exclude each other. Any change to IsEnabled, on
                        // or off, clears IsDefault before the save.
                        if (item.IsDefault) item.IsDefault = false;
                        _additionalServicesList[index1].IsDefault = false;
                        // The entry is posted with both flags already in their new state. The grid
                        // then redraws only the clicked row.
                        SaveService(item);
                        _additionalServicesList[index1].IsEnabled = newValue;
                        gvAdditionalServices.RefreshRow(e.RowHandle);
                        break;
                    }
                    index1++;
                }

            }
            else if (e.Column.FieldName == "IsDefault" && e.RowHandle >= 0)
            {
                var newValue = !(bool)e.CellValue;

                var view = sender as GridView;
                var selectedServiceId = view.GetRowCellValue(e.RowHandle, gvAdditionalServices.Columns["ServiceId"]);

                int index2 = 0;
                foreach (var item in _additionalServicesList)
                {
                    if (item.ServiceId.Equals(selectedServiceId))
                    {
                        // The rule check runs before any flag changes. When it fails, the loop
                        // ends with the row untouched, nothing is saved and no message is shown.
                        if (!checkAdditionalServicesRules(item, _additionalServicesDictionary))
                        {
                            break;
                        }

                        // This mirrors the IsEnabled branch: any change to IsDefault clears
                        // IsEnabled before the save.
                        item.IsDefault = newValue;
                        if (item.IsEnabled) item.IsEnabled = false;
                        _additionalServicesList[index2].IsEnabled = false;
                        SaveService(item);
                        _additionalServicesList[index2].IsDefault = newValue;
                        gvAdditionalServices.RefreshRow(e.RowHandle);
                        break;
                    }
                    index2++;
                }
            }
        }

        /// <summary>
        /// Space or Return toggles the focused column for every selected row. As with a click, a
        /// default toggle is refused by checkAdditionalServicesRules when a conflicting service is
        /// already the default.
        /// </summary>
        private void gvAdditionalServices_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                // Each selected row handle is visited once, because the loop runs over every
                // visible row index and keeps only those that are selected.
                var gridView = (GridView)sender;
                var selectedRows = gvAdditionalServices.GetSelectedRows();
                if (gridView.FocusedColumn.FieldName == "IsEnabled")
                {
                    // Selected row handles are matched against 0..RowCount-1, and the matching
                    // entry in _additionalServicesList is found by ServiceId.
                    for (int i = 0; i < gvAdditionalServices.RowCount; i++)
                    {
                        if (selectedRows.Contains(i))
                        {
                            // GetRow returns the object bound to the row, and its flags are
                            // changed directly. AdditionalServices is used with "as", so it is a
                            // reference type.
                            var selectedService = gvAdditionalServices.GetRow(i) as AdditionalServices;
                            // First throws InvalidOperationException when no list entry has the
                            // row's ServiceId.
                            var listService = _additionalServicesList.First(s => s.ServiceId.Equals(selectedService.ServiceId));
                            selectedService.IsEnabled = !selectedService.IsEnabled;
                            // This is the same exclusivity as a click: toggling IsEnabled clears
                            // IsDefault on both the row object and the list entry.
                            if (selectedService.IsDefault) selectedService.IsDefault = false;
                            listService.IsDefault = false;
                            SaveService(selectedService);
                            listService.IsEnabled = selectedService.IsEnabled;
                        }
                    }
                }
                else if (gridView.FocusedColumn.FieldName == "IsDefault")
                {
                    for (int i = 0; i < gvAdditionalServices.RowCount; i++)
                    {
                        if (selectedRows.Contains(i))
                        {
                            var selectedService = gvAdditionalServices.GetRow(i) as AdditionalServices;
                            // Unlike the click handler, a refused row is skipped with continue,
                            // and the other selected rows are still toggled and saved.
                            if (!checkAdditionalServicesRules(selectedService, _additionalServicesDictionary))
                            {
                                continue;
                            }
                            var listService = _additionalServicesList.First(s => s.ServiceId.Equals(selectedService.ServiceId));
                            selectedService.IsDefault = !selectedService.IsDefault;
                            if (selectedService.IsEnabled) selectedService.IsEnabled = false;
                            listService.IsEnabled = false;
                            SaveService(selectedService);
                            listService.IsDefault = selectedService.IsDefault;
                        }
                    }
                }

                // The whole grid is redrawn once, because any number of rows may have changed.
                gvAdditionalServices.RefreshData();
            }
        }

        /// <summary>
        /// Three groups are kept apart: {PNP, DO10.URE, PO16.URI, D.18-20.U, 1URALJ}, {ODK, ODKBN}
        /// and {OSB, ORB, DVS, OSBDVS, ORBDVS}. For a service in one of these groups, it returns
        /// false when any other member of that group has IsDefault set. Any service outside these
        /// groups returns true. Example: with ORB default, a call for DVS returns false, while a
        /// call for ORB returns true if no other member is default. The dictionary must hold every
        /// member of the group by key, or the indexer throws KeyNotFoundException.
        /// </summary>
        public bool checkAdditionalServicesRules(AdditionalServices service, Dictionary<string, AdditionalServices> services)
        {
            switch (service.ServiceId)
            {
                case "PNP":
                    if (services["DO10.URE"].IsDefault || services["PO16.URI"].IsDefault || services["D.18-20.U"].IsDefault || services["1URALJ"].IsDefault)
                        return false;
                    break;
                case "DO10.URE":
                    if (services["PNP"].IsDefault || services["PO16.URI"].IsDefault || services["D.18-20.U"].IsDefault || services["1URALJ"].IsDefault)
                        return false;
                    break;
                case "PO16.URI":
                    if (services["DO10.URE"].IsDefault || services["PNP"].IsDefault || services["D.18-20.U"].IsDefault || services["1URALJ"].IsDefault)
                        return false;
                    break;
                case "D.18-20.U":
                    if (services["DO10.URE"].IsDefault || services["PO16.URI"].IsDefault || services["PNP"].IsDefault || services["1URALJ"].IsDefault)
                        return false;
                    break;
                case "1URALJ":
                    if (services["DO10.URE"].IsDefault || services["PO16.URI"].IsDefault || services["D.18-20.U"].IsDefault || services["PNP"].IsDefault)
                        return false;
                    break;
                case "ODK":
                    if (services["ODKBN"].IsDefault)
                        return false;
                    break;
                case "ODKBN":
                    if (services["ODK"].IsDefault)
                        return false;
                    break;
                case "OSB":
                    if (services["ORB"].IsDefault || services["DVS"].IsDefault || services["OSBDVS"].IsDefault || services["ORBDVS"].IsDefault)
                        return false;
                    break;
                case "ORB":
                    if (services["OSB"].IsDefault || services["DVS"].IsDefault || services["OSBDVS"].IsDefault || services["ORBDVS"].IsDefault)
                        return false;
                    break;
                case "DVS":
                    if (services["ORB"].IsDefault || services["OSB"].IsDefault || services["OSBDVS"].IsDefault || services["ORBDVS"].IsDefault)
                        return false;
                    break;
                case "OSBDVS":
                    if (services["ORB"].IsDefault || services["DVS"].IsDefault || services["OSB"].IsDefault || services["ORBDVS"].IsDefault)
                        return false;
                    break;
                case "ORBDVS":
                    if (services["ORB"].IsDefault || services["DVS"].IsDefault || services["OSBDVS"].IsDefault || services["OSB"].IsDefault)
                        return false;
                    break;
            }
            return true;

        }

        /// <summary>
        /// Posts one service as JSON to a fixed route. The string.Format call has no placeholders,
        /// so the path passes through unchanged. The wait cursor is shown and then reset on
        /// success, on an HTTP error and on an exception. An HTTP error shows the eCode from
        /// ExceptionDeserializer, and an exception shows a message tagged "SaveService". As an
        /// async void method it cannot be awaited, so callers continue as soon as the request is
        /// pending, and the key handlers can start several requests at once.
        /// </summary>
        private async void SaveService(AdditionalServices saveService)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("deliveryCarrierSetting/additionalServices/save", ""), saveService);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var productResponse = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // The error detail is built from the failed response, and only its eCode is
                    // shown to the user.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SaveService"));
            }
        }

        /// <summary>
        /// Follows the same pattern as SaveService, but posts a package type to the PostaSlovenije
        /// route. Errors are tagged "SavePackageType".
        /// </summary>
        private async void SavePackageTypePostaSlovenije(PackageTypes saveType)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("deliveryCarrierSetting/packageType/postaSlovenije/save", ""), saveType);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var productResponse = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SavePackageType"));
            }
        }

        /// <summary>
        /// Posts a package type to the DPD route, following the same pattern. It uses the same
        /// "SavePackageType" tag as the PostaSlovenije variant, so catch messages do not tell the
        /// two routes apart.
        /// </summary>
        private async void SavePackageTypeDpd(PackageTypes saveType)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("deliveryCarrierSetting/packageType/dpd/save", ""), saveType);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var productResponse = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SavePackageType"));
            }
        }

        /// <summary>
        /// Flips SelectedType on the list entry whose PackageTypeId matches the clicked row. The
        /// save route depends on the carrier id: 3 uses the PostaSlovenije save, 2 uses the DPD
        /// save, and any other carrier changes the flag only locally. The clicked row is redrawn in
        /// every case.
        /// </summary>
        private void gvPackageTypes_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "SelectedType" && e.RowHandle >= 0)
            {
                var newValue = !(bool)e.CellValue;

                var view = sender as GridView;
                var selectedServiceId = view.GetRowCellValue(e.RowHandle, gvPackageTypes.Columns["PackageTypeId"]);
                int index = 0;
                foreach (var item in _packageTypesList)
                {
                    if (item.PackageTypeId.Equals(selectedServiceId))
                    {
                        item.SelectedType = newValue;
                        _packageTypesList[index].SelectedType = newValue;
                        if (_DeliveryCarrierSetting.Id_delivery_carrier == 3)
                        {
                            SavePackageTypePostaSlovenije(item);
                        }
                        else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
                            SavePackageTypeDpd(item);
                        gvPackageTypes.RefreshRow(e.RowHandle);
                        break;
                    }
                    index++;
                }

            }
        }

        /// <summary>
        /// Both grids have their column filters cleared before their layouts are saved. Each layout
        /// goes to an XML file named after its grid control, under FormName.
        /// </summary>
        private void EditDeliveryCarrierSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvPackageTypes.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");
            gvAdditionalServices.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcAdditionalServices, FormName, gcAdditionalServices.Name + ".xml");
        }

        /// <summary>
        /// Space or Return flips SelectedType for every selected row. Both the bound row object and
        /// the list entry found by PackageTypeId are updated, and the save is sent using the same
        /// carrier-id routing as a click.
        /// </summary>
        private void gvPackageTypes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                var selectedRows = gvPackageTypes.GetSelectedRows();
                // As with the service grid, the matching entry in _packageTypesList is found by
                // PackageTypeId.
                for (int i = 0; i < gvPackageTypes.RowCount; i++)
                {
                    if (selectedRows.Contains(i))
                    {
                        var selectedPackageType = gvPackageTypes.GetRow(i) as PackageTypes;
                        selectedPackageType.SelectedType = !selectedPackageType.SelectedType;
                        // First throws InvalidOperationException when no list entry has the row's
                        // PackageTypeId.
                        _packageTypesList.First(p => p.PackageTypeId.Equals(selectedPackageType.PackageTypeId)).SelectedType = selectedPackageType.SelectedType;
                        if (_DeliveryCarrierSetting.Id_delivery_carrier == 3)
                        {
                            SavePackageTypePostaSlovenije(selectedPackageType);
                        }
                        else if (_DeliveryCarrierSetting.Id_delivery_carrier == 2)
                            SavePackageTypeDpd(selectedPackageType);
                    }
                }
                // Redraws every row once after the loop, because several selected rows may have
                // flipped.
                gvPackageTypes.RefreshData();
            }
        }

        /// <summary>
        /// When called with disposing true, this disposes the component container if one exists,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
