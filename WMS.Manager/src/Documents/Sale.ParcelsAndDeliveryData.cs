/*
 * Lets the sale form cancel courier parcels, save delivery and package data, keep bookmarks on
 * linked document positions, and show proof-of-delivery rows with their map and signature menus.
 * Most user actions follow one path: a button or grid event checks input, copies control values
 * into the shared _documentHead, then an async handler posts to the API through apiService and
 * reports the result in a message box. Each async handler sets Cursor to AppStarting before its
 * request and back to Default on its success, server-error and exception paths. The parcel numbers
 * shown in meCourierPackageNumberReadOnly feed every cancel request, and a successful cancel asks
 * for the document head again through getDocumentHeadAsync.
 */
using CefSharp;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon.Helpers;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraMap;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Settings;
using System.Net.Http;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Sale : XtraForm
    {
        #region CancelParcel
        /// <summary>
        /// Cancels the parcels listed on the form and sorts the server's per-parcel answers into
        /// cancelled and not cancelled. It is async void, so btnCancelParcel_Click returns at once
        /// and the busy cursor is the only sign that it is running.
        /// </summary>
        private async void cancelParcelsGLSAustria(int documentHeadId)
        {
            // The read-only field holds parcel numbers separated by ";", and the request and the
            // split below both use ",": "111;222;333" becomes "111,222,333".
            string parcelNumbers = meCourierPackageNumberReadOnly.Text.Replace(";", ",");
            RequestCloseParcel cancelParcels = new RequestCloseParcel();
            cancelParcels.document_head_id = documentHeadId;
            cancelParcels.parcelNumbers = parcelNumbers;
            try
            {
                Cursor = Cursors.AppStarting;
                // The request carries the document head id with the comma-joined parcel numbers,
                // and the answer is expected to be a JSON list with one result per parcel.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/GLSAustria/cancel-parcels", JsonConvert.SerializeObject(cancelParcels));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<GLSAvstrijaCancelParcelResponse> cancelResponseList = JsonConvert.DeserializeObject<List<GLSAvstrijaCancelParcelResponse>>(responseData);
                    // Results are matched to parcel numbers by position, so the i-th answer
                    // belongs to the i-th number in the request string.
                    var parcelNumbersList = parcelNumbers.Split(',').ToList();
                    var cancelled = new List<string>();
                    var notCancelled = new List<string>();
                    // Example: numbers "111,222,333" with results CANCELLED, SCANNED,
                    // CANCELLATION_PENDING put 111 and 333 in cancelled and 222 in notCancelled,
                    // so the second message lists "222".
                    for (int i = 0; i < cancelResponseList.Count; i++)
                    {
                        switch (cancelResponseList[i].result)
                        {
                            case "CANCELLED":
                            // A pending cancellation counts as cancelled, so it does not stop the
                            // success message.
                            case "CANCELLATION_PENDING":
                                cancelled.Add(parcelNumbersList[i]);
                                break;
                            case "SCANNED":
                            case "CLOSED":
                                notCancelled.Add(parcelNumbersList[i]);
                                break;
                            // Any other result string goes into neither list and so does not block
                            // success: if no answer is SCANNED or CLOSED, the form reports that
                            // everything was cancelled.
                            default:
                                break;
                        }
                    }
                    if (notCancelled.Count == 0)
                    {
                        // The head is reloaded only when no parcel was refused; after a partial
                        // refusal the form keeps its current data and shows only the refused
                        // numbers.
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("cancelParcelsGLSAustria_parcel_has_been_canceled"));
                    }
                    else
                    {
                        string notCancelledString = string.Join(",", notCancelled.ToArray());
                        XtraMessageBox.Show(string.Format(ls.GetString("cancelParcelsGLSAustria_parcel_was_not_canceled"), notCancelledString));
                    }
                    Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success status is turned into an error detail, and only its eCode is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Network and deserialization errors end up here; the method name is passed so the
                // error text can say where the failure happened.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelParcelsGLSAustria"));
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same request shape as the per-parcel cancel, but this endpoint answers with one bool for
        /// the whole set, so the user sees a single success or failure message.
        /// </summary>
        private async void cancelParcelsDHL(int documentHeadId)
        {
            string parcelNumbers = meCourierPackageNumberReadOnly.Text.Replace(";", ",");
            RequestCloseParcel cancelParcels = new RequestCloseParcel();
            cancelParcels.document_head_id = documentHeadId;
            cancelParcels.parcelNumbers = parcelNumbers;
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/DHL/cancel-parcels", JsonConvert.SerializeObject(cancelParcels));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // One bool stands for all parcels in the request; there is no per-parcel
                    // breakdown, unlike the list handled in cancelParcelsGLSAustria.
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Reloads the head after a reported success.
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("cancelParcelsDHL_parcel_has_been_canceled"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("cancelParcelsDHL_parcel_was_not_canceled"));
                    }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelParcelsDHL"));
                Cursor = Cursors.Default;
            }
        }

        //PostaSlovenija
        private async void cancelParcelsPostaSlovenija(int documentHeadId)
        {
            // Parcel numbers are sent comma-separated, the same conversion as in the other cancel
            // methods.
            string parcelNumbers = meCourierPackageNumberReadOnly.Text.Replace(";", ",");
            RequestCloseParcel cancelParcels = new RequestCloseParcel();
            cancelParcels.document_head_id = documentHeadId;
            cancelParcels.parcelNumbers = parcelNumbers;
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/PostaSlovenija/cancel-parcels", JsonConvert.SerializeObject(cancelParcels));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // A false answer leaves the form's data as it was and only shows the failure
                    // message.
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if(success)
                    {
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("cancelParcelsPostaSlovenija_parcel_has_been_canceled"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("cancelParcelsPostaSlovenija_parcel_was_not_canceled"));
                    }
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch(Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelParcelsPostaSlovenija"));
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Fallback cancel for every carrier id without its own method; it posts to the general
        /// cancel-parcels endpoint and reads a single bool answer.
        /// </summary>
        private async void cancelParcels(int documentHeadId)
        {
            string parcelNumbers = meCourierPackageNumberReadOnly.Text.Replace(";", ",");
            RequestCloseParcel cancelParcels = new RequestCloseParcel();
            cancelParcels.document_head_id = documentHeadId;
            cancelParcels.parcelNumbers = parcelNumbers;
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/cancel-parcels", JsonConvert.SerializeObject(cancelParcels));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Reloads the head on success, as the carrier-specific methods do.
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("cancelParcels_parcel_has_been_canceled"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("cancelParcels_parcel_was_not_canceled"));
                    }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelParcels"));
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks the user to confirm and then sends the cancel to the method chosen by the
        /// document's delivery carrier id.
        /// </summary>
        private void btnCancelParcel_Click(object sender, EventArgs e)
        {
            // Index 11 of WorkerGroupPermissions is read by position, so the list must hold at
            // least 12 entries. If Bit_value is null, .Value throws.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 11 && _settings.WorkerGroupPermissions[11].Bit_value.Value)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Action_cancel_parcels");
                args.Text = ls.GetString("CancelParcels_confirmation_message");
                // Only Yes continues; Cancel or closing the box sends nothing.
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // Carrier id 2 goes to cancelParcelsDPD, 14 to the per-parcel list method, 17
                    // and 3 or 20 to their own methods, and every other id to the general
                    // cancelParcels.
                    if (_documentHead.id_delivery_carrier == 2)
                    {
                        cancelParcelsDPD(_documentHead.document_head_id);
                    }
                    else if(_documentHead.id_delivery_carrier == 14)
                    {
                        cancelParcelsGLSAustria(_documentHead.document_head_id);
                    }
                    else if (_documentHead.id_delivery_carrier == 17)
                    {
                        cancelParcelsDHL(_documentHead.document_head_id);
                    }
                    else if (_documentHead.id_delivery_carrier == 3 || _documentHead.id_delivery_carrier == 20)
                    {
                        cancelParcelsPostaSlovenija(_documentHead.document_head_id);
                    }
                    else
                    {
                        cancelParcels(_documentHead.document_head_id);
                    }

                }
            }
            else
            {
                // Shown when the settings, the permission list or permission 11 do not allow
                // cancelling.
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_cancel_parcel"));
            }
        }
        #endregion

        #region DeliveryData
        /// <summary>
        /// Saving runs through saveData, which the services dialog also calls, so both paths apply
        /// the same checks and send the same data.
        /// </summary>
        private void btnSaveDeliveryData_Click(object sender, EventArgs e)
        {
            saveData();
        }

        /// <summary>
        /// Copies the delivery fields from the form into _documentHead.picking_head_delivery and
        /// the head itself, then posts the whole head. Any rejection by the check below means
        /// nothing is changed or sent.
        /// </summary>
        private void saveData()
        {
            // When the carrier is 14 (GLS Austria) and the order is cash on delivery, only one
            // package is allowed. An empty package-count field (its mask takes digits only) is
            // not more than one.
            if (_documentHead.id_delivery_carrier == 14 && _documentHead.cash_on_delivery == true && !String.IsNullOrEmpty(teNumberOfPackages.Text) && Int32.Parse(teNumberOfPackages.Text) > 1)
            {
                XtraMessageBox.Show(ls.GetString("Sale_onlyOnePackageIfCodAndGlsAustria"));
            }
            else
            {
                // Creates the delivery record on first save so the field copies below have an
                // object to write into.
                if (_documentHead.picking_head_delivery == null) _documentHead.picking_head_delivery = new PickingHeadDelivery();

                _documentHead.picking_head_delivery.Name = teDeliveryName.Text;
                _documentHead.picking_head_delivery.Address = teDeliveryAddress.Text;
                _documentHead.picking_head_delivery.Postal_code = teDeliveryPost.Text;
                _documentHead.picking_head_delivery.City = teDeliveryCity.Text;
                _documentHead.picking_head_delivery.Phone = teDeliveryPhone.Text;
                _documentHead.picking_head_delivery.Email = teDeliveryEmail.Text;
                _documentHead.picking_head_delivery.Country = teDeliveryCountry.Text;
                _documentHead.picking_head_delivery.Contact = teDeliveryContact.Text;
                _documentHead.picking_head_delivery.Country_code = teDeliveryCountryCode.Text;
                _documentHead.picking_head_delivery.Number_of_packages = this.teNumberOfPackages.Text;
                _documentHead.picking_head_delivery.Id_package_type = _documentHead.id_package_type;
                // The old value is read from the read-only field before the check further down may
                // overwrite it, so this order is what lets a change be detected.
                _documentHead.picking_head_delivery.Courier_package_numbers_old_value = meCourierPackageNumberReadOnly.Text;
                _documentHead.picking_head_delivery.Courier_package_numbers_new_value = meCourierPackageNumber.Text;

                // The weight is parsed with the culture in _settings.CInfo, so the decimal
                // separator follows that setting; a comma culture reads "2,5" as 2.5. An empty
                // field saves a weight of 0.
                if (!String.IsNullOrEmpty(teWeight.Text)) _documentHead.delivery_weight = Decimal.Parse(teWeight.Text, _settings.CInfo);
                else _documentHead.delivery_weight = 0;

                // If the editable package-number field differs from the read-only one, the new
                // numbers become the head's courier_package_number and are shown in the read-only
                // field, which later cancel requests read.
                if (!_documentHead.picking_head_delivery.Courier_package_numbers_old_value.Equals(_documentHead.picking_head_delivery.Courier_package_numbers_new_value))
                {
                    meCourierPackageNumberReadOnly.Text = _documentHead.picking_head_delivery.Courier_package_numbers_new_value;
                    _documentHead.courier_package_number = _documentHead.picking_head_delivery.Courier_package_numbers_new_value;
                }

                // The payer is stored as the combo's position, so -1 means nothing selected and
                // the item order in the combo must match the values the server expects.
                _documentHead.consignment_payer = cbeConsignmentPayer.SelectedIndex;

                // Id_package_type on the delivery record was copied above, before this line.
                // cbePackageType_SelectedValueChanged has usually already set
                // _documentHead.id_package_type, so the two values agree.
                _documentHead.services = tePackageServices.Text;
                int packageTypeIndex = cbePackageType.SelectedIndex;
                // The combo's index maps by position into _packageTypes, whose PackageTypeId is
                // text parsed to an int; the combo items and that list must stay in the same
                // order.
                if (cbePackageType.SelectedIndex > -1) _documentHead.id_package_type = Int32.Parse(_packageTypes[cbePackageType.SelectedIndex].PackageTypeId);

                // Runs after every field is copied, because it serializes the whole _documentHead
                // as it stands now.
                savePickingHeadDeliveryData();
            }    
        }

        /// <summary>
        /// Sends the whole document head to the delivery update endpoint. Only a false answer or an
        /// error is reported; a successful save shows nothing.
        /// </summary>
        private async void savePickingHeadDeliveryData()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("picking-head/delivery/update", JsonConvert.SerializeObject(_documentHead));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (!success)
                    {
                        XtraMessageBox.Show(ls.GetString("savePickingHeadDeliveryData_failure"));
                    }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "savePickingHeadDeliveryData"));
            }
        }
        #endregion

        #region DocumentLink
        /// <summary>
        /// Opens the order that a linked position belongs to when a data cell is double-clicked.
        /// Clicks on headers or empty space fail the InRowCell test and do nothing.
        /// </summary>
        private void gvPositionDocumentLink_DoubleClick(object sender, EventArgs e)
        {
            // The hit test needs coordinates relative to the grid control, so the screen mouse
            // position is converted first.
            Point pt = gcPositionDocumentLink.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPositionDocumentLink.CalcHitInfo(pt);
            if (info.InRowCell)
            {
                int rez = info.RowHandle;
                switch (rez)
                {
                    case DevExpress.XtraGrid.GridControl.InvalidRowHandle:
                        break;

                    default:
                        PositionDocumentLink row = (PositionDocumentLink)gvPositionDocumentLink.GetRow(rez);
                        // A new Order form is created for each double-click, told which ERP
                        // setting and picking head to show, and opened as a child of this form's
                        // MDI parent.
                        Order frm = new Order(_settings, _mainRibbonControl);
                        frm.showSpecificHeadId(row.id_document_erp_setting, row.picking_head_id);
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        break;
                }
            }
        }

        /// <summary>
        /// Each change to a bookmark or note is sent once the cell takes it. The request carries both
        /// the flag and the note, so the server always receives the complete bookmark state for the
        /// position.
        /// </summary>
        private async void gvPositionDocumentLink_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles belong to group or special rows, which have no PositionDocumentLink
            // behind them, so only data rows are sent.
            if (e.RowHandle >= 0)
            {
                PositionDocumentLink pdl = gvPositionDocumentLink.GetRow(e.RowHandle) as PositionDocumentLink;
                switch (e.Column.FieldName)
                {
                    case "bookmark":
                        bool cevBool = (bool)e.Value;
                        pdl.bookmark = cevBool;
                        // A fresh object is built with only the position id, flag and note, so the
                        // request carries just the bookmark state and not the rest of the row.
                        PositionDocumentLink document = new PositionDocumentLink()
                        {
                            document_position_id = pdl.document_position_id,
                            bookmark = pdl.bookmark,
                            bookmark_note = pdl.bookmark_note
                        };
                        // The update is awaited before RefreshData, so the grid redraws only after
                        // the request has finished or failed.
                        await UpdateDocumentPositionBookmarkAsync(document);
                        break;
                    case "bookmark_note":
                        string cev = (string)e.Value;
                        pdl.bookmark_note = cev;
                        PositionDocumentLink updateDocument = new PositionDocumentLink()
                        {
                            document_position_id = pdl.document_position_id,
                            bookmark = pdl.bookmark,
                            bookmark_note = pdl.bookmark_note
                        };
                        await UpdateDocumentPositionBookmarkAsync(updateDocument);
                        break;
                }
                // Redraws the grid so the row shows the values written into pdl.
                gvPositionDocumentLink.RefreshData();
            }
        }

        /// <summary>
        /// Posts one position's bookmark through apiServiceDocumentSetting. The object goes to
        /// PostAsJsonAsync directly, while the other requests in this form pass a string already
        /// produced by JsonConvert.
        /// </summary>
        private async Task UpdateDocumentPositionBookmarkAsync(PositionDocumentLink document)
        {
            try
            {

                Cursor = Cursors.AppStarting;
                string test = JsonConvert.SerializeObject(document);
                // On success the answer is read as a nullable int, but the form takes no action on
                // its value.
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.PostAsJsonAsync("document_position/bookmark/update", document);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        int? success = JsonConvert.DeserializeObject<int?>(responseData);
                        Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "UpdateDocumentPositionBookmarkAsync"));
            }
        }
        #endregion

        #region Delivery data - PackageType
        /// <summary>
        /// Each change to the package count reloads the package types for carrier ids 3, 2 and 20
        /// only. The package-type values are then set for every carrier.
        /// </summary>
        private void teNumberOfPackages_EditValueChanged(object sender, EventArgs e)
        {
            if (_documentHead.id_delivery_carrier == 3 || _documentHead.id_delivery_carrier == 2 || _documentHead.id_delivery_carrier == 20)
            {
                getPackageTypes();
            }
            setPackageTypeValues();
        }
        #endregion

        #region Sale Ext Services
        /// <summary>
        /// Keeps _documentHead.id_package_type equal to the chosen combo entry as soon as it
        /// changes, using the same index-to-_packageTypes mapping as saveData.
        /// </summary>
        private void cbePackageType_SelectedValueChanged(object sender, EventArgs e)
        {
            int dex = cbePackageType.SelectedIndex;
            if (cbePackageType.SelectedIndex > -1) _documentHead.id_package_type = Int32.Parse(_packageTypes[cbePackageType.SelectedIndex].PackageTypeId);
        }

        /// <summary>
        /// Opens the services editor on the same _documentHead and settings as a modal dialog, then
        /// saves.
        /// </summary>
        private void btnPostaSlovenijeServices_Click(object sender, EventArgs e)
        {
            using (EditPostaSlovenijeServices editForm = new EditPostaSlovenijeServices(_documentHead, _settings))
            {
                editForm.StartPosition = FormStartPosition.CenterParent;
                editForm.ShowDialog();
                // saveData runs however the dialog was closed, so the delivery data is posted
                // after every close, subject to the same checks as the save button.
                saveData();

            }
        }
        #endregion

        #region MenuTool
        /// <summary>
        /// Replaces the grid's default row menu with items built from the selected
        /// proof-of-delivery rows.
        /// </summary>
        private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                e.Menu.Items.Clear();
                int[] rows = ((ColumnView)gvProofOfDelivery).GetSelectedRows();
                List<ResponseProofOfDelivery> selectedProofOfDeliveryList = new List<ResponseProofOfDelivery>();
                for (int i = 0; i < rows.Length; i++)
                {
                    selectedProofOfDeliveryList.Add((ResponseProofOfDelivery)gvProofOfDelivery.GetRow(rows[i]));
                }

                // The map item is offered when the first selected row has both coordinates, and it
                // receives every selected row, not only that one.
                if (selectedProofOfDeliveryList != null && !String.IsNullOrEmpty(selectedProofOfDeliveryList[0].Gps_latitude) && !String.IsNullOrEmpty(selectedProofOfDeliveryList[0].Gps_longitude))
                {
                    e.Menu.Items.Add(CreateSubMenuGPSCoordinates(selectedProofOfDeliveryList));
                }

                // The signature item needs exactly one selected row with a non-empty signature.
                if (selectedProofOfDeliveryList != null && selectedProofOfDeliveryList.Count == 1 && selectedProofOfDeliveryList[0].Receiver_signature != null && selectedProofOfDeliveryList[0].Receiver_signature.Length > 0)
                {
                    e.Menu.Items.Add(CreateSubMenuSignature(selectedProofOfDeliveryList[0]));
                }
            }
        }

        private DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            // The selected rows ride in the menu item's Tag, so the click handler gets them
            // without asking the grid again.
            DXMenuItem newGPSCoordinates = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewGPSCoordinates_Click));
            newGPSCoordinates.Tag = selProofOfDelivery;
            return newGPSCoordinates;
        }

        private DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            DXMenuItem newSignature = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click));
            newSignature.Tag = selProofOfDelivery;
            return newSignature;
        }

        /// <summary>
        /// Takes the row list from the clicked item's Tag and opens it in a map view as a child of
        /// this form's MDI parent.
        /// </summary>
        private async void createNewGPSCoordinates_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseProofOfDelivery> proofOfDeliveryList = (List<ResponseProofOfDelivery>)item.Tag;
            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        /// <summary>
        /// Opens the signature of the single row stored in the Tag. No MdiParent is set, so it
        /// opens as a top-level window.
        /// </summary>
        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)item.Tag;
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }
        #endregion

        #region OtherGridViewEvents
        /// <summary>
        /// Replaces the numeric signature status with localized text. The field name is compared in
        /// upper case, so any casing of the column name matches.
        /// </summary>
        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
            {
                // The value must be a boxed int equal to one of the five POD statuses; null, other
                // types and unknown numbers display as an empty cell.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_PACKAGES_ON_TRUCK) e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED) e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED) e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED) e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_UNDELIVERED) e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else e.DisplayText = "";
            }
        }

        /// <summary>
        /// Colours unselected proof-of-delivery rows by signature status, and skips selected rows
        /// so the selection highlight stays visible.
        /// </summary>
        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                if (e.RowHandle > -1 && !view.IsRowSelected(e.RowHandle))
                {
                    ResponseProofOfDelivery getRow = (ResponseProofOfDelivery)view.GetRow(e.RowHandle);
                    // Fully delivered rows get a light green background, signed but partially or
                    // not delivered rows yellow, and unsigned undelivered rows light red.
                    if (getRow.Signature_status == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCFFCC");
                    if (getRow.Signature_status == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED || getRow.Signature_status == EnumStatus.POD_SIGNED_AND_UNDELIVERED) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#F3F68A");
                    if (getRow.Signature_status == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                    // HighPriority lets this row background take precedence over other appearance
                    // settings the grid would apply.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Reloads the head only once a document is loaded, because a null _documentHead has no id
        /// to request.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_documentHead!=null) getDocumentHeadAsync(_documentHead.document_head_id);
        }
    }


}
