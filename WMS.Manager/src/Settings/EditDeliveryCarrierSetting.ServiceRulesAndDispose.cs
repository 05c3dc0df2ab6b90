/*
 * Handles the service-compatibility checks, immediate saving, package-type toggling and closing
 * steps of the delivery carrier settings form. checkAdditionalServicesRules decides from a fixed
 * table of service IDs whether a service conflicts with others already marked default.
 * Package-type rows are toggled by mouse click or by Space/Return; either path updates the
 * in-memory _packageTypesList and, for carrier IDs 2, 3, 19 and 20 only, posts the changed item at
 * once through SavePackageType. SaveService and SavePackageType share one pattern: a wait cursor,
 * a JSON POST through apiService.Client, and an error box on failure. On closing, both grids'
 * layouts are saved.
 */
namespace WMS.Manager.Settings
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Windows.Forms;
    using WMS.Domain.Android;
    using WMS.Domain.Manager.Internal;
    using WMS.Manager.Common;
    using WMS.Manager.Common.Settings;
    using WMS.Manager.Common.SupportClasses;

    public partial class EditDeliveryCarrierSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns false when any service listed as conflicting with service.ServiceId is present
        /// in the dictionary with IsDefault true, otherwise true. Absent keys are skipped by
        /// ContainsKey, and an unlisted ServiceId falls through the switch to true. Each conflict
        /// pair appears in both directions, so editing one side of a pair without the other makes
        /// the check depend on which service is tested. Example: for "ODK", a dictionary holding
        /// "ODKBN" with IsDefault true gives false; if "ODKBN" is absent or not default, the result
        /// is true.
        /// </summary>
        public bool checkAdditionalServicesRules(AdditionalServices service, Dictionary<string, AdditionalServices> services) {
            switch (service.ServiceId) {
                case "PNP":
                    if ((services.ContainsKey("DO10.URE") && services["DO10.URE"].IsDefault == true)
                        || (services.ContainsKey("PO16.URI") && services["PO16.URI"].IsDefault == true)
                        || (services.ContainsKey("D.18-20.U") && services["D.18-20.U"].IsDefault == true)
                        || (services.ContainsKey("1URALJ") && services["1URALJ"].IsDefault == true)
                        || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;                    
                    break;
                case "ODK":
                    if ((services.ContainsKey("ODKBN") && services["ODKBN"].IsDefault == true)) return false;
                    break;
                case "DO10.URE":
                    if ((services.ContainsKey("PNP") && services["PNP"].IsDefault == true) 
                        || (services.ContainsKey("PO16.URI") && services["PO16.URI"].IsDefault == true)
                        || (services.ContainsKey("D.18-20.U") && services["D.18-20.U"].IsDefault == true)
                        || (services.ContainsKey("1URALJ") && services["1URALJ"].IsDefault == true)
                        || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
                case "PO16.URI":
                    if ((services.ContainsKey("DO10.URE") && services["DO10.URE"].IsDefault == true)
                        || (services.ContainsKey("PNP") && services["PNP"].IsDefault == true)
                        || (services.ContainsKey("D.18-20.U") && services["D.18-20.U"].IsDefault == true)
                        || (services.ContainsKey("1URALJ") && services["1URALJ"].IsDefault == true)
                        || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
                case "D.18-20.U":
                    if ((services.ContainsKey("DO10.URE") && services["DO10.URE"].IsDefault == true)
                        || (services.ContainsKey("PO16.URI") && services["PO16.URI"].IsDefault == true)
                        || (services.ContainsKey("PNP") && services["PNP"].IsDefault == true)
                        || (services.ContainsKey("1URALJ") && services["1URALJ"].IsDefault == true)
                        || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
                // 1URALJ is not checked against D+0, and D+0 does not list 1URALJ either.
                case "1URALJ":
                    if ((services.ContainsKey("DO10.URE") && services["DO10.URE"].IsDefault == true) 
                        || (services.ContainsKey("PO16.URI") && services["PO16.URI"].IsDefault == true)
                        || (services.ContainsKey("D.18-20.U") && services["D.18-20.U"].IsDefault == true)
                        || (services.ContainsKey("PNP") && services["PNP"].IsDefault == true))
                        return false;
                    break;
                case "ODKBN":
                    if ((services.ContainsKey("ODK") && services["ODK"].IsDefault == true) ) return false;
                    break;
                case "OSB":
                    if ((services.ContainsKey("ORB") && services["ORB"].IsDefault == true)
                    || (services.ContainsKey("DVS") && services["DVS"].IsDefault == true)
                    || (services.ContainsKey("OSBDVS") && services["OSBDVS"].IsDefault == true)
                    || (services.ContainsKey("ORBDVS") && services["ORBDVS"].IsDefault == true)
                    || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
                case "ORB":
                    if ((services.ContainsKey("OSB") && services["OSB"].IsDefault == true)
                    || (services.ContainsKey("DVS") && services["DVS"].IsDefault == true)
                    || (services.ContainsKey("OSBDVS") && services["OSBDVS"].IsDefault == true)
                    || (services.ContainsKey("ORBDVS") && services["ORBDVS"].IsDefault == true)
                    || (services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
                // DVS, OSBDVS and ORBDVS are not checked against D+0, unlike OSB and ORB.
                case "DVS":
                    if ((services.ContainsKey("ORB") && services["ORB"].IsDefault == true) 
                        || (services.ContainsKey("OSB") && services["OSB"].IsDefault == true)
                        || (services.ContainsKey("OSBDVS") && services["OSBDVS"].IsDefault == true)
                        || (services.ContainsKey("ORBDVS") && services["ORBDVS"].IsDefault == true))
                        return false;
                    break;
                case "OSBDVS":
                    if ((services.ContainsKey("ORB") && services["ORB"].IsDefault == true) 
                        || (services.ContainsKey("DVS") && services["DVS"].IsDefault == true)
                        || (services.ContainsKey("OSB") && services["OSB"].IsDefault == true)
                        || (services.ContainsKey("ORBDVS") && services["ORBDVS"].IsDefault == true))
                        return false;
                    break;
                case "ORBDVS":
                    if ((services.ContainsKey("ORB") && services["ORB"].IsDefault == true) 
                        || (services.ContainsKey("DVS") && services["DVS"].IsDefault == true)
                        || (services.ContainsKey("OSBDVS") && services["OSBDVS"].IsDefault == true)
                        || (services.ContainsKey("OSB") && services["OSB"].IsDefault == true))
                        return false;
                    break;
                case "D+0":
                    if ((services.ContainsKey("D+1") && services["D+1"].IsDefault == true)
                    || (services.ContainsKey("PNP") && services["PNP"].IsDefault == true)
                    || (services.ContainsKey("DO10.URE") && services["DO10.URE"].IsDefault == true)
                    || (services.ContainsKey("PO16.URI") && services["PO16.URI"].IsDefault == true)
                    || (services.ContainsKey("D.18-20.U") && services["D.18-20.U"].IsDefault == true)
                    || (services.ContainsKey("OSB") && services["OSB"].IsDefault == true)
                    || (services.ContainsKey("ORB") && services["ORB"].IsDefault == true))
                        return false;
                    break;
                // D+1 conflicts only with D+0.
                case "D+1":
                    if ((services.ContainsKey("D+0") && services["D+0"].IsDefault == true))
                        return false;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Posts one additional service to the save endpoint. Being async void, it cannot be
        /// awaited, and its errors are reported only through the message boxes below.
        /// </summary>
        private async void SaveService(AdditionalServices saveService) {
            try
            {
                // The cursor stays in the busy state until one of the three branches resets it.
                // Each branch does this separately because there is no finally block.
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(
                                $"deliveryCarrierSetting/additionalServices/save", saveService);

                if (response.IsSuccessStatusCode)
                {
                    // The body is read and parsed as a bool, but the parsed value does not affect
                    // the cursor or anything else after it.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool productResponse = JsonConvert.DeserializeObject<bool>(responseData);
                    Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, the error detail is built from the response and
                    // only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;                
                // Exceptions from the request or from JSON parsing land here. The label
                // "SaveService" is passed along with the exception to build the message text.
                DevExpress.XtraEditors.XtraMessageBox.Show( new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SaveService"));
            }
        }

        /// <summary>
        /// Same flow as SaveService, but it posts a single PackageTypes item to the package-type
        /// save endpoint.
        /// </summary>
        private async void SavePackageType(PackageTypes saveType) {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(
                                $"deliveryCarrierSetting/packageType/save", saveType);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool productResponse = JsonConvert.DeserializeObject<bool>(responseData);
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The label passed here differs from the method name. It is used only when
                // building the error text.
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SavePackageTypeDpd"));
            }
        }

        /// <summary>
        /// Toggles the SelectedType flag of a clicked package-type row. Non-negative RowHandle
        /// values restrict this to data rows, because DevExpress gives group and special rows
        /// negative handles.
        /// </summary>
        private void gvPackageTypes_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "SelectedType" && e.RowHandle >= 0)
            {
                // Expects the cell to hold a bool. The new value is the inverse of what was
                // displayed before the click.
                bool newValue = !(bool)e.CellValue;

                int counter = 0;

                var gv = sender as GridView;

                // The row's PackageTypeId identifies the list item, because the row handle is a
                // visible position and need not match the list index.
                object rowId = gv.GetRowCellValue(e.RowHandle, gvPackageTypes.Columns["PackageTypeId"]);
                
                foreach (PackageTypes type in _packageTypesList)
                {
                    // Equals compares the boxed grid value with the item's ID. Only the first
                    // match is changed, because of the break below.
                    if (type.PackageTypeId.Equals(rowId))
                    {
                        type.SelectedType = newValue;

                        // counter is the index of the current item, so this sets the same flag on
                        // the same item again.
                        _packageTypesList[counter].SelectedType = newValue;
                        // Only these four carrier IDs persist the change at once. For any other
                        // carrier, the toggle stays in memory only.
                        if (_DeliveryCarrierSetting.Id_delivery_carrier == 3
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 20
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 2
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 19)
                        {
                            SavePackageType(type);
                        }


                        // Repaints just the clicked row so the checkbox shows the new value.
                        gvPackageTypes.RefreshRow(e.RowHandle);

                        break;
                    }

                    counter++;
                }
            }
        }

        private void EditDeliveryCarrierSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column filter is cleared before saving, so the stored layout does not carry an
            // active filter. The file name comes from the grid control's name, e.g.
            // "gcPackageTypes.xml".
            gvPackageTypes.ClearColumnsFilter();
            GridLocalisation localisationPackageTypes = new GridLocalisation();
            localisationPackageTypes.SaveGrid(gcPackageTypes, FormName, gcPackageTypes.Name + ".xml");
            // The same clear-then-save sequence is applied to the additional-services grid.
            gvAdditionalServices.ClearColumnsFilter();
            GridLocalisation localisationAdditionalServices = new GridLocalisation();
            localisationAdditionalServices.SaveGrid(gcAdditionalServices, FormName, gcAdditionalServices.Name + ".xml");
        }

        private void gvPackageTypes_KeyDown(object sender, KeyEventArgs e) {
            // Space or Return toggles SelectedType on every selected row at once, not just the
            // focused one.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) {
                // Only handles from 0 to RowCount - 1 are visited in the loop below, so selected
                // group rows with negative handles are ignored.
                int[] selectedRows = gvPackageTypes.GetSelectedRows();
                PackageTypes row;
                // Here i is a visible row handle. The matching list item is found by
                // PackageTypeId, because visible order can differ from list order.
                for (int i = 0; i < gvPackageTypes.RowCount; i++) {
                    if (selectedRows.Contains(i)) {
                        row = gvPackageTypes.GetRow(i) as PackageTypes;
                        // Flips the value on the grid's row object. The matching list item is then
                        // given the same value, so both stay in step even if they are separate
                        // objects.
                        row.SelectedType = !row.SelectedType;
                        PackageTypes listType = _packageTypesList.FirstOrDefault(t => t.PackageTypeId.Equals(row.PackageTypeId));
                        if (listType != null) listType.SelectedType = row.SelectedType;
                        // Uses the same carrier-ID condition as the click handler. Each toggled
                        // row is posted separately, so selecting three rows starts three requests.
                        if (_DeliveryCarrierSetting.Id_delivery_carrier == 3
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 20
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 2
                        || _DeliveryCarrierSetting.Id_delivery_carrier == 19)
                        {
                            SavePackageType(row);
                        }

                    }
                }
                // A single full refresh after the loop redraws every toggled row at once.
                gvPackageTypes.RefreshData();
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only when disposing is true,
        /// and the base call runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
