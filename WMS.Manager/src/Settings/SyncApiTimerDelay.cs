/*
 * Lets the user view and edit, for each import category, a date record kept on the server, and
 * push one category back. GetApiLastModifyAndTimerDelay fetches the whole record over HTTP and
 * passes it to FillDateTimeValues to fill the date editors. Reset buttons put a single editor back
 * to 1 January 1900 without contacting the server. Each set button maps to one ApiImportLastDate
 * value, and MergeApiLastModifyAndTimerDelay builds a payload from the controls for it, posts it,
 * and calls UpdateSimpleLog once the server answers true. Both request methods share the
 * apiService client and the ls string source.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class SyncApiTimerDelay : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>  
        /// async function to Get ApiLastModifyAndTimerDelay from server
        /// </summary>  
        private async void GetApiLastModifyAndTimerDelay()
        {
            // This is async void, so no caller can await it or catch its errors. The outer catch
            // here is where failures from sending the request are handled.
            try
            {
                // AppStarting shows a busy cursor while the request is in flight.
                Cursor = Cursors.AppStarting;
                // The path is relative, so the full address depends on how apiService.Client is
                // set up. Awaiting here returns control to the form until the reply arrives.
                HttpResponseMessage response = await apiService.Client.GetAsync("api_last_modify_and_timer_delay/get");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // .Result blocks the calling thread until the body has been read.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // If deserialising or filling the editors throws, the inner catch shows
                        // only the raw exception message.
                        FillDateTimeValues(JsonConvert.DeserializeObject<ApiLastModifyAndTimerDelay>(responseData));

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }

                }
                else
                {
                    // For a non-success status, ExceptionDeserializer reads the error body, and
                    // only its eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Reached when the request itself throws, for example when the server cannot be
                // reached. The message comes from getCatchErrorDetail instead of the raw
                // exception.
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>  
        /// async function to Merge ApiLastModifyAndTimerDelay in server
        /// </summary>  
        private async void MergeApiLastModifyAndTimerDelay(ApiImportLastDate type)
        {
            // Like the load method, this is async void. All error handling for the post lives
            // inside this method.
            try
            {
                Cursor = Cursors.AppStarting;

                // Stays false unless the server's reply deserialises to true.
                bool success = false;
                // The payload depends on type, so each button posts the data for its own category.
                ApiLastModifyAndTimerDelay lastModify = getFromControls(type);
                // PostAsJsonAsync serialises lastModify as JSON in the request body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("api_last_modify_and_timer_delay/merge", lastModify);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The server replies with a bare JSON boolean saying whether the merge
                        // took effect.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;

                        if (!success)
                        {
                            // A false reply shows a localized failure message, and UpdateSimpleLog
                            // is not called.
                            XtraMessageBox.Show(ls.GetString(@"EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful"));
                        }
                        else
                        {
                            // UpdateSimpleLog receives the same object that was posted, so it
                            // matches what the server accepted.
                            UpdateSimpleLog(lastModify, type);
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status is handled the same way as in the load method: only the
                    // error code is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// One handler serves every reset button and finds the button by comparing Name values. A
        /// sender whose name matches no branch changes nothing. The cast throws if the sender is
        /// not a SimpleButton.
        /// </summary>
        private void btnDateEditReset_Click(object sender, EventArgs e)
        {

            String senderName = ((SimpleButton)sender).Name;
            if (senderName.Equals(btnSubjectReset.Name))
            {
                // 1 January 1900 is the value each reset writes. It only changes the editor, so it
                // reaches the server only if a set button is pressed afterwards.
                deSubject.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnItemReset.Name))
            {
                deItem.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnItemActiveOnlyReset.Name))
            {
                deItemActiveOnly.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnItemSerialReset.Name))
            {
                deItemSerial.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnWarehouseReset.Name))
            {
                deWarehouse.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnStockReset.Name))
            {
                deStock.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnDocOrderReset.Name))
            {
                deDocOrder.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnDocPurchaseOrderReset.Name))
            {
                deDocPurchaseOrder.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnDeliveryMethodReset.Name))
            {
                deDeliveryMethod.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnPaymentMethodReset.Name))
            {
                dePaymentMethod.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnAnalyticReset.Name))
            {
                deAnalytic.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnProjectWorkOrderReset.Name))
            {
                deProjectWorkOrder.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnMeasurementUnitReset.Name))
            {
                deMeasurementUnit.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnCustomerContactReset.Name))
            {
                deCustomerContact.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnWorkOrderReset.Name))
            {
                deWorkOrder.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnCostCenterReset.Name))
            {
                deCostCenter.EditValue = new DateTime(1900, 1, 1);
            }
            else if (senderName.Equals(btnCostUnitReset.Name))
            {
                deCostUnit.EditValue = new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// One handler serves every set button and maps each button name to the ApiImportLastDate
        /// value passed to the merge. For example, btnStock sends STOCK. Each click starts an
        /// independent request that is not awaited, so rapid clicks can overlap.
        /// </summary>
        private void btnSetTimer_Click(object sender, EventArgs e)
        {

            String senderName = ((SimpleButton)sender).Name;
            if (senderName.Equals(btnSubject.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.SUBJECT);
            }
            else if (senderName.Equals(btnItem.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM);
            }
            else if (senderName.Equals(btnItemActiveOnly.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM_ACTIVE_ONLY);
            }
            else if (senderName.Equals(btnItemSerial.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM_SERIAL);
            }
            else if (senderName.Equals(btnWarehouse.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.WAREHOUSE);
            }
            else if (senderName.Equals(btnStock.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.STOCK);
            }
            else if (senderName.Equals(btnDocOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DOC_ORDER);
            }
            else if (senderName.Equals(btnDocPurchaseOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DOC_PURCHASE_ORDER);
            }
            else if (senderName.Equals(btnDeliveryMethod.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DELIVERY_METHOD);
            }
            else if (senderName.Equals(btnPaymentMethod.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.PAYMENT_METHOD);
            }
            else if (senderName.Equals(btnProjectWorkOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.PROJECT_WORK_ORDER);
            }
            else if (senderName.Equals(btnAnalytic.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ANALYTICS);
            }
            else if (senderName.Equals(btnMeasurementUnit.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.MEASUREMENT_UNITS);
            }
            else if (senderName.Equals(btnCustomerContact.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.CUSTOMER_CONTACT);
            }
            else if (senderName.Equals(btnWorkeOrder.Name))
            {
                // The control name is used here exactly as it is declared on the form.
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.WORK_ORDER);
            }
            else if (senderName.Equals(btnCostCenter.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.COST_CENTER);
            }
            else if (senderName.Equals(btnCostUnit.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.COST_UNIT);
            }
            
        }

        /// <summary>
        /// Reloads every editor from the server. Through FillDateTimeValues, this can replace
        /// unsaved edits and resets.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            GetApiLastModifyAndTimerDelay();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components holds designer-created resources and may be null when the designer added
            // none.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call is made whether or not disposing is true, so the form's own handles
            // are released in both cases.
            base.Dispose(disposing);
        }
    }
}
