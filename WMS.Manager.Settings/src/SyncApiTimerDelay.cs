/*
 * Lets an operator view and edit, for each synchronised entity, a last-modify date and a timer
 * delay held by a remote API service. On construction and on refresh,
 * GetApiLastModifyAndTimerDelay fetches one ApiLastModifyAndTimerDelay object, and
 * FillDateTimeValues writes every date and delay into its row of controls. Each row's set button
 * sends only that row: btnSetTimer_Click maps the button to an ApiImportLastDate value,
 * getFromControls packs that row's date and delay into a fresh object, and
 * MergeApiLastModifyAndTimerDelay posts it. When the reply is true, UpdateSimpleLog writes a
 * summary to the bottom label. Reset buttons only change the date control on the form; nothing
 * reaches the server until that row's set button is pressed.
 */
using System;
using System.Net.Http;
using WMS.Manager.Common;
using DevExpress.XtraEditors;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Internal;
using System.Net.Http.Formatting;

namespace WMS.Manager.Settings
{
    public partial class SyncApiTimerDelay : XtraForm
    {
        #region Variables
            /// <summary>
            /// Settings passed in by the caller; the constructor reads their CInfo for localisation
            /// and hands them to ApiService.
            /// </summary>
            private WmsSettings _settings = null;
            private SettingsProtector _settProtect = new SettingsProtector();
            
            /// <summary>
            /// Created once in the constructor and reused by every GET and POST, so requests go
            /// relative to the "/ManagerApi.svc/" base it was built with.
            /// </summary>
            private ApiService apiService = null;
            /// <summary>
            /// Must exist before LocaliseFormControls, UpdateSimpleLog or any error display runs,
            /// since all of them look strings up through it.
            /// </summary>
            private LocalisedString ls = null;

            /// <summary>
            /// Selects one row of the form. btnSetTimer_Click only passes the twelve values that
            /// have controls, so ITEM_TYPE, DOC_TYPE and PRICE reach only the default branches of
            /// the switches below.
            /// </summary>
            private enum ApiImportLastDate { SUBJECT, ITEM_TYPE, ITEM, WAREHOUSE, STOCK, DOC_TYPE, DOC_ORDER, DOC_PURCHASE_ORDER, 
                                         DELIVERY_METHOD, PAYMENT_METHOD, PRICE, ITEM_SERIAL, ITEM_ACTIVE_ONLY, PROJECT_WORK_ORDER, ANALYTICS };
        #endregion


        public SyncApiTimerDelay(WmsSettings settings)
        {
            // The order of these steps matters: controls must exist before they are localised, ls
            // before LocaliseFormControls, and apiService before the fetch. The fetch is async
            // void and is not awaited, so the constructor returns with empty fields, and they fill
            // in later when the response arrives.
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");

            GetApiLastModifyAndTimerDelay();
        }

        #region Private methods
            /// <summary>
            /// Replaces the designer texts with localised ones. UpdateSimpleLog later reuses these
            /// label texts as row names, so the names it logs follow the current language.
            /// </summary>
            private void LocaliseFormControls()
            {
                this.Text = ls.GetString("SyncApiTimerDelay_FormTitle");
                
                lblIntervalTitle.Text = ls.GetString("SyncApiTimerDelay_lblIntervalTitle");

                lblSubject.Text = ls.GetString("SyncApiTimerDelay_lblSubject");
                lblItem.Text = ls.GetString("SyncApiTimerDelay_lblItem");
                lblItemActiveOnly.Text = ls.GetString("SyncApiTimerDelay_lblItemActiveOnly");
                lblItemSerial.Text = ls.GetString("SyncApiTimerDelay_lblItemSerial");
                lblWarehouse.Text = ls.GetString("SyncApiTimerDelay_lblWarehouse");
                lblStock.Text = ls.GetString("SyncApiTimerDelay_lblStock");
                lblDocOrder.Text = ls.GetString("SyncApiTimerDelay_lblDocOrder");
                lblDocPurchaseOrder.Text = ls.GetString("SyncApiTimerDelay_lblDocPurchaseOrder");
                lblDeliveryMethod.Text = ls.GetString("SyncApiTimerDelay_lblDeliveryMethod");
                lblPaymentMethod.Text = ls.GetString("SyncApiTimerDelay_lblPaymentMethod");

                lblProjectWorkOrder.Text = ls.GetString("SyncApiTimerDelay_lblProjectWorkOrder");
                lblAnalytic.Text = ls.GetString("SyncApiTimerDelay_lblAnalytic");

                lblSimpleLog.Text = ls.GetString("SyncApiTimerDelay_lblSimpleLog");
            }

            /// <summary>
            /// Copies the server object into the form. Dates go through GetDateTime to become
            /// values for the DateEdit controls, while the twelve delays are assigned as they come
            /// from TransferInTimerDelay. The TextEdit masks only govern typing, so a value set
            /// here is shown as received.
            /// </summary>
            private void FillDateTimeValues(ApiLastModifyAndTimerDelay lastModify)
            {
                deSubject.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Subject);
                deItem.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Item);
                deItemActiveOnly.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemActiveOnly);
                deItemSerial.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemSerial);
                deWarehouse.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Warehouse);
                deStock.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Stock);
                deDocOrder.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocOrder);
                deDocPurchaseOrder.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocPurchaseOrder);
                deDeliveryMethod.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DeliveryMethod);
                dePaymentMethod.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.PaymentMethod);
                deProjectWorkOrder.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ProjectWorkOrder);
                deAnalytic.EditValue = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Analytic);

                // timer delay values
                teSubjectDelay.EditValue = lastModify.TransferInTimerDelay.subjectDelay;
                teItemDelay.EditValue = lastModify.TransferInTimerDelay.itemDelay;
                teItemActiveOnlyDelay.EditValue = lastModify.TransferInTimerDelay.itemActiveOnlyDelay;
                teItemSerialDelay.EditValue = lastModify.TransferInTimerDelay.itemSerialDelay;
                teWarehouseDelay.EditValue = lastModify.TransferInTimerDelay.warehouseDelay;
                teStockDelay.EditValue = lastModify.TransferInTimerDelay.stockDelay;
                teDocOrderDelay.EditValue = lastModify.TransferInTimerDelay.docOrderDelay;
                teDocPurchaseOrderDelay.EditValue = lastModify.TransferInTimerDelay.docPurchaseOrderDelay;
                teDeliveryMethodDelay.EditValue = lastModify.TransferInTimerDelay.deliveryMethodDelay;
                tePaymentMethodDelay.EditValue = lastModify.TransferInTimerDelay.paymentMethodDelay;
                teProjectWorkOrderDelay.EditValue = lastModify.TransferInTimerDelay.projectWorkOrderDelay;
                teAnalyticDelay.EditValue = lastModify.TransferInTimerDelay.analyticDelay;
            }

            /// <summary>
            /// Builds the bottom status line after a successful merge, using the date that was sent
            /// from the form, not one read back from the server.
            /// </summary>
            private void UpdateSimpleLog(ApiLastModifyAndTimerDelay lastModify, ApiImportLastDate type)
            {
                string propertyName = "";
                // This placeholder is overwritten in every named case; the default case returns
                // before it could be shown.
                DateTime lastDate = new DateTime(1900, 01, 01);

                // Each case pairs a row's visible label with the date in that row's field of
                // lastModify. getFromControls has filled only that one field, so the case must
                // match the type that was used to build the object.
                switch (type)
                {
                    case ApiImportLastDate.SUBJECT:
                        propertyName = lblSubject.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Subject);
                        break;

                    case ApiImportLastDate.ITEM:
                        propertyName = lblItem.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Item);
                        break;

                    case ApiImportLastDate.ITEM_ACTIVE_ONLY:
                        propertyName = lblItemActiveOnly.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemActiveOnly);
                        break;

                    case ApiImportLastDate.ITEM_SERIAL:
                        propertyName = lblItemSerial.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemSerial);
                        break;

                    case ApiImportLastDate.WAREHOUSE:
                        propertyName = lblWarehouse.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Warehouse);
                        break;

                    case ApiImportLastDate.STOCK:
                        propertyName = lblStock.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Stock);
                        break;

                    case ApiImportLastDate.DOC_ORDER:
                        propertyName = lblDocOrder.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocOrder);
                        break;

                    case ApiImportLastDate.DOC_PURCHASE_ORDER:
                        propertyName = lblDocPurchaseOrder.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocPurchaseOrder);
                        break;

                    case ApiImportLastDate.DELIVERY_METHOD:
                        propertyName = lblDeliveryMethod.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DeliveryMethod);
                        break;

                    case ApiImportLastDate.PAYMENT_METHOD:
                        propertyName = lblPaymentMethod.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.PaymentMethod);
                        break;

                    case ApiImportLastDate.PROJECT_WORK_ORDER:
                        propertyName = lblProjectWorkOrder.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ProjectWorkOrder);
                        break;

                    case ApiImportLastDate.ANALYTICS:
                        propertyName = lblAnalytic.Text;
                        lastDate = ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Analytic);
                        break;

                    // Any type without a row restores the plain localised status text and logs no
                    // date.
                    default:
                        lblSimpleLog.Text = ls.GetString("SyncApiTimerDelay_lblSimpleLog");
                        return;
                }
                // Gives "<status text> - <label> <date>". For a STOCK merge it shows the localised
                // status text, then the Stock label, then the date in the current culture's
                // default DateTime format.
                lblSimpleLog.Text = String.Format("{0} - {1} {2}", ls.GetString("SyncApiTimerDelay_lblSimpleLog"), propertyName, lastDate);
                    
            }

            /// <summary>
            /// Builds a partial update. Only the chosen entity's date string and delay are set, and
            /// every other property keeps its default. The delay container is created first so that
            /// each case can write into it.
            /// </summary>
            private ApiLastModifyAndTimerDelay getFromControls(ApiImportLastDate type)
            {
                ApiLastModifyAndTimerDelay lastModify = new ApiLastModifyAndTimerDelay();
                // Without this, writing any delay below would dereference a null
                // TransferInTimerDelay.
                lastModify.TransferInTimerDelay = new WMS.Domain.Internal.TransferInTimerDelay();
                switch (type)
                {
                    case ApiImportLastDate.SUBJECT:
                        // A null EditValue becomes a null string here, and GetDateTime (with
                        // false) turns the text into a DateTime, which DateToString then converts
                        // into the text the API receives.
                        lastModify.Subject = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deSubject.EditValue?.ToString(), false));
                        // Convert.ToInt32 gives 0 for a null EditValue. Text that is not an
                        // integer throws, and the outer catch in MergeApiLastModifyAndTimerDelay
                        // shows the error. The same rule holds for each delay below.
                        lastModify.TransferInTimerDelay.subjectDelay = Convert.ToInt32(teSubjectDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.ITEM:
                        lastModify.Item = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deItem.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.itemDelay = Convert.ToInt32(teItemDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.ITEM_ACTIVE_ONLY:
                        lastModify.ItemActiveOnly = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deItemActiveOnly.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.itemActiveOnlyDelay = Convert.ToInt32(teItemActiveOnlyDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.ITEM_SERIAL:
                        lastModify.ItemSerial = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deItemSerial.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.itemSerialDelay = Convert.ToInt32(teItemSerialDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.WAREHOUSE:
                        lastModify.Warehouse = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deWarehouse.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.warehouseDelay = Convert.ToInt32(teWarehouseDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.STOCK:
                        lastModify.Stock = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deStock.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.stockDelay = Convert.ToInt32(teStockDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.DOC_ORDER:
                        lastModify.DocOrder = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deDocOrder.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.docOrderDelay = Convert.ToInt32(teDocOrderDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.DOC_PURCHASE_ORDER:
                        lastModify.DocPurchaseOrder = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deDocPurchaseOrder.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.docPurchaseOrderDelay = Convert.ToInt32(teDocPurchaseOrderDelay.EditValue);
                        break;
                    
                    case ApiImportLastDate.DELIVERY_METHOD:
                        lastModify.DeliveryMethod = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deDeliveryMethod.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.deliveryMethodDelay = Convert.ToInt32(teDeliveryMethodDelay.EditValue);
                        break;
                   
                    case ApiImportLastDate.PAYMENT_METHOD:
                        lastModify.PaymentMethod = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(dePaymentMethod.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.paymentMethodDelay = Convert.ToInt32(tePaymentMethodDelay.EditValue);
                        break;

                    case ApiImportLastDate.PROJECT_WORK_ORDER:
                        lastModify.ProjectWorkOrder = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deProjectWorkOrder.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.projectWorkOrderDelay = Convert.ToInt32(teProjectWorkOrderDelay.EditValue);
                        break;

                    case ApiImportLastDate.ANALYTICS:
                        lastModify.Analytic = ApiLastModifyAndTimerDelay.DateToString(ApiLastModifyAndTimerDelay.GetDateTime(deAnalytic.EditValue?.ToString(), false));
                        lastModify.TransferInTimerDelay.analyticDelay = Convert.ToInt32(teAnalyticDelay.EditValue);
                        break;

                    // Types with no row return null instead of an object.
                    default:
                        return null;
                }
                return lastModify;
            }
        #endregion

        #region GetModifyProperty GET from API Async
        /// <summary>
        /// Get call to web api
        /// </summary>
        private async void GetApiLastModifyAndTimerDelay()
        {
            // The UI is not blocked while the request runs: the cursor shows AppStarting, and
            // after the await the code resumes on the form's thread, so the controls can be set
            // directly.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // The relative path is resolved against the client's base address set up by
                // ApiService. The reply is expected to be JSON for a whole
                // ApiLastModifyAndTimerDelay.
                HttpResponseMessage response = await apiService.Client.GetAsync("api_last_modify_and_timer_delay/get");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // The content is read by blocking on Result after the response has already
                        // arrived.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        ApiLastModifyAndTimerDelay result = JsonConvert.DeserializeObject<ApiLastModifyAndTimerDelay>(responseData);

                        // The default cursor comes back only after the form has been filled. If
                        // the content cannot be deserialised, the inner catch shows the raw
                        // exception message.
                        FillDateTimeValues(result);

                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status is turned into a CustomHTTPErrorDetail, and only its
                    // eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Network and other failures end up here. The method name is passed so that the
                // message names where the failure happened.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "GetApiLastModifyAndTimerDelay"));
            }
        }
        #endregion

        /// <summary>
        /// Sends one row to the server. It is async void and is called without await from the click
        /// handler, so two quick clicks can send two overlapping requests.
        /// </summary>
        private async void MergeApiLastModifyAndTimerDelay(ApiImportLastDate type)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                bool success = false;
                // The object is built before the POST and reused afterwards by UpdateSimpleLog, so
                // the log shows exactly what was sent.
                ApiLastModifyAndTimerDelay lastModify = getFromControls(type);

               // PostAsJsonAsync serialises the partial object as JSON. Unset properties go out
               // with their default values, and how the server treats them is decided by the merge
               // endpoint.
               HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("api_last_modify_and_timer_delay/merge", lastModify);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body is a JSON boolean. False is reported with a localised message
                        // that is looked up under an EditGeneralSettings key.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        if (!success)
                        {
                            XtraMessageBox.Show(ls.GetString("EditGeneralSettings_MergeGeneralSettingsAsync_unsuccessful"));
                        }
                        else
                        {
                            // Only a confirmed merge updates the status line; the date and delay
                            // controls are left as the user edited them.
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeApiLastModifyAndTimerDelay"));
            }
        }


        /// <summary>
        /// One handler serves all twelve reset buttons. It sets the matching date control to 1
        /// January 1900, the same value UpdateSimpleLog uses as its placeholder. The change stays
        /// on the form until the row is sent with its set button.
        /// </summary>
        private void btnDateEditReset_Click(object sender, EventArgs e)
        {
            // The sender's Name is compared with each button's Name at runtime, so both sides stay
            // the same if a name is changed in the designer. A name that matches no button changes
            // nothing.
            string name = ((SimpleButton)sender).Name;
            if (name.Equals(btnSubjectReset.Name))
            {
                deSubject.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnItemReset.Name))
            {
                deItem.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnItemActiveOnlyReset.Name))
            {
                deItemActiveOnly.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnItemSerialReset.Name))
            {
                deItemSerial.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnWarehouseReset.Name))
            {
                deWarehouse.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnStockReset.Name))
            {
                deStock.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnDocOrderReset.Name))
            {
                deDocOrder.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnDocPurchaseOrderReset.Name))
            {
                deDocPurchaseOrder.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnDeliveryMethodReset.Name))
            {
                deDeliveryMethod.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnPaymentMethodReset.Name))
            {
                dePaymentMethod.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnAnalyticReset.Name))
            {
                deAnalytic.EditValue = new DateTime(1900, 01, 01);
            }
            else if (name.Equals(btnProjectWorkOrderReset.Name))
            {
                deProjectWorkOrder.EditValue = new DateTime(1900, 01, 01);
            }
        }

        private void btnSetTimer_Click(object sender, EventArgs e)
        {
            // Chooses the ApiImportLastDate value for the clicked button and starts the merge
            // without awaiting it. The order of the checks does not matter, because button names
            // are unique.
            string name = ((SimpleButton)sender).Name;
            if (name.Equals(btnSubject.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.SUBJECT);
            }
            else if (name.Equals(btnItem.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM);
            }
            else if (name.Equals(btnItemActiveOnly.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM_ACTIVE_ONLY);
            }
            else if (name.Equals(btnItemSerial.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ITEM_SERIAL);
            }
            else if (name.Equals(btnWarehouse.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.WAREHOUSE);
            }
            else if (name.Equals(btnStock.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.STOCK);
            }
            else if (name.Equals(btnDocOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DOC_ORDER);
            }
            else if (name.Equals(btnDocPurchaseOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DOC_PURCHASE_ORDER);
            }
            else if (name.Equals(btnDeliveryMethod.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.DELIVERY_METHOD);
            }
            else if (name.Equals(btnPaymentMethod.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.PAYMENT_METHOD);
            }
            else if (name.Equals(btnProjectWorkOrder.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.PROJECT_WORK_ORDER);
            }
            else if (name.Equals(btnAnalytic.Name))
            {
                MergeApiLastModifyAndTimerDelay(ApiImportLastDate.ANALYTICS);
            }
        }

        /// <summary>
        /// Reloads every row from the server and overwrites any unsent edits on the form.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            GetApiLastModifyAndTimerDelay();
        }
    }
}
