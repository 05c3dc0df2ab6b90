/*
 * Loads a picking order head from a REST API, shows it on the order form, and lets the user set
 * source or target locations on position rows. getIssueDocumentErpSettingsAsync fills the
 * document-setting lookup and picks _currDocumentErpSetting or the first entry.
 * getPickingHeadAsync, getPickingHeadByTypeAsync and getPickingHeadId each fetch a head into the
 * shared _pickingHead field and then hand off to FillControlsWithDocumentData. That method awaits
 * checkIfWmsOrder, copies head values into the controls, sets _newOrder and button state from the
 * status, and binds the position grids. The location button handlers change rows only while
 * _pickingHead has the status EditableDocumentStatus, and save them through updatePickingPosition.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;
using Newtonsoft.Json;

namespace WMS.Manager.Documents
{
    public partial class Order : XtraForm
    {
        //LOKALIZACE
        private async void InplaceButtonEditLocationFrom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {           
            // A click does nothing unless a head is loaded and its status equals
            // EditableDocumentStatus, so locations cannot be changed on other documents.
            if (_pickingHead != null && _pickingHead.id_status == EditableDocumentStatus)
            {
                // A negative handle means no data row is focused, and then nothing is changed.
                if (gvPosition.FocusedRowHandle > -1)
                {
                    // The focused row's Product_code decides whether updatePickingPosition runs,
                    // in both the multi-row and the single-row branch below.
                    var position = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;

                    // A location_from_id of zero or less is passed to the dialog as null; a
                    // positive one is passed as its location argument.
                    int? locationFrom = null;
                    if (_pickingHead.location_from_id > 0)
                    {
                        locationFrom = _pickingHead.location_from_id;
                    }
                    // The dialog is disposed when the using block ends, so _selectedLocation is
                    // read inside it, and only after the user confirms with OK.
                    using (var searchDialog = new Common.SearchLocation(_settings, "", false, locationFrom, null, "", ""))
                    {
                        if (searchDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            Location location = searchDialog._selectedLocation;
                            int[] selectedRows = gvPosition.GetSelectedRows();

                            // If any rows are selected, each of them gets the location; if none
                            // are, only the focused row changes.
                            if (selectedRows.Length > 0)
                            {//multiselect change
                                for (int i = 0; i < selectedRows.Length; i++)
                                {
                                    // The as-cast gives null for a row that is not an
                                    // OrderPickingPosition, and such a row is skipped.
                                    var positionDetail = gvPosition.GetRow(selectedRows[i]) as OrderPickingPosition;

                                    if (positionDetail != null)
                                    {
                                        // Id, code and name are copied together so the three
                                        // location fields of a row always describe the same
                                        // location.
                                        positionDetail.id_location_from = location.location_id;
                                        positionDetail.code_location_from = location.code;
                                        positionDetail.name_location_from = location.name;

                                        gvPosition.RefreshRow(gvPosition.FocusedRowHandle);

                                        if (!string.IsNullOrEmpty(position.Product_code))
                                        {
                                            // The awaited save runs once per updated row, one
                                            // after another, so three selected rows give three
                                            // sequential updatePickingPosition calls.
                                            await updatePickingPosition();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No rows are selected, so only the focused row is updated.
                                var positionDetail = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;

                                if (positionDetail != null)
                                {
                                    positionDetail.id_location_from = location.location_id;
                                    positionDetail.code_location_from = location.code;
                                    positionDetail.name_location_from = location.name;

                                    gvPosition.RefreshRow(gvPosition.FocusedRowHandle);

                                    // updatePickingPosition runs once here, and only when the
                                    // focused row has a product code.
                                    if (!string.IsNullOrEmpty(position.Product_code))
                                    {
                                        updatePickingPosition();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }       

        /// <summary>
        /// Does the same as the source-location handler, but uses the head's location_to_id as the
        /// dialog argument and writes the row's target-location fields.
        /// </summary>
        private async void InplaceButtonEditLocationTo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {           
            if (_pickingHead != null && _pickingHead.id_status == EditableDocumentStatus)
            {
                if (gvPosition.FocusedRowHandle > -1)
                {
                    var position = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;

                    int? locationTo = null;
                    // A location_to_id of zero or less is passed as null.
                    if (_pickingHead.location_to_id > 0)
                    {
                        locationTo = _pickingHead.location_to_id;
                    }
                    using (var searchDialog = new Common.SearchLocation(_settings, "", false, locationTo, null, "", ""))
                    {
                        if (searchDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            Location location = searchDialog._selectedLocation;
                            int[] selectedRows = gvPosition.GetSelectedRows();

                            // If any rows are selected, each of them gets the location; if none
                            // are, only the focused row changes.
                            if (selectedRows.Length > 0)
                            {//multiselect change
                                for (int i = 0; i < selectedRows.Length; i++)
                                {
                                    var positionDetail = gvPosition.GetRow(selectedRows[i]) as OrderPickingPosition;

                                    if (positionDetail != null)
                                    {
                                        positionDetail.id_location_to = location.location_id;
                                        positionDetail.code_location_to = location.code;
                                        positionDetail.name_location_to = location.name;

                                        gvPosition.RefreshRow(gvPosition.FocusedRowHandle);

                                        if (!string.IsNullOrEmpty(position.Product_code))
                                        {
                                            // The awaited save runs once per updated row, in row
                                            // order.
                                            await updatePickingPosition();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No rows are selected, so only the focused row is updated.
                                var positionDetail = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;

                                if (positionDetail != null)
                                {
                                    positionDetail.id_location_to = location.location_id;
                                    positionDetail.code_location_to = location.code;
                                    positionDetail.name_location_to = location.name;

                                    gvPosition.RefreshRow(gvPosition.FocusedRowHandle);

                                    if (!string.IsNullOrEmpty(position.Product_code))
                                    {
                                        updatePickingPosition();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }        

        /// <summary>
        /// Fills the status lookup with three entries that map status ids to localized captions,
        /// and selects ACTIVE_DOCUMENT as the default.
        /// </summary>
        private void LoadStatusValues()
        {
            // The keys are status ids and the values are captions. Dictionary.Add throws
            // ArgumentException if two of these status constants have the same value.
            var dataSource = new System.Collections.Generic.Dictionary<int, string>();
            dataSource.Add(WMS.Domain.Enumerators.EnumIssueStatus.ACTIVE_DOCUMENT, ls.GetString("Status_ACTIVE_DOCUMENT"));
            dataSource.Add(WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT, ls.GetString("Status_IN_MAKING_DOCUMENT"));
            dataSource.Add(WMS.Domain.Enumerators.EnumIssueStatus.FULL_CARGO_DOCUMENT, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));

            lueStatus.Properties.DataSource = dataSource;
            // PopulateColumns builds the lookup columns from the dictionary entries, and
            // ForceInitialize applies them before EditValue is set.
            lueStatus.Properties.PopulateColumns();
            lueStatus.Properties.ForceInitialize();

            lueStatus.EditValue = WMS.Domain.Enumerators.EnumIssueStatus.ACTIVE_DOCUMENT;
        }

        //LOAD HEADER

        public void showSpecificHeadId(int documentErpSettingId, int headId)
        {//called from outside - use this to show selected head
            // Both ids must be positive. Otherwise the stored values stay as they were. This
            // method only stores the ids and loads nothing itself.
            if (documentErpSettingId > 0 && headId > 0)
            {
                _currDocumentErpSetting = documentErpSettingId;
                _currHeadId = headId;
            }
        }

        /// <summary>
        /// The method is async void, so callers cannot await it and carry on before the head
        /// arrives. Any exception is caught here and shown to the user.
        /// </summary>
        private async void getPickingHeadAsync(int head_id)
        {
            try
            {
                // The AppStarting cursor shows while the request runs, and every exit path below
                // sets it back to Default.
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                WMS.Domain.Manager.Internal.PickingHead pickingHead;

                // The path is relative and is resolved against the base address of the shared
                // apiService client.
                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync("picking_head/id/" + head_id);

                if (response.IsSuccessStatusCode)
                {
                    //Converting Json to string 
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // _pickingHead is replaced only when the body gives a non-null head. A body of
                    // JSON null keeps the head that was loaded before.
                    pickingHead = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.PickingHead>(responseData);

                    if (pickingHead != null)
                    {
                        _pickingHead = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.PickingHead>(responseData);
                    }

                    if (_pickingHead != null)
                    {
                        // A missing payer falls back to the receiver, so the payer fields and the
                        // delivery fallbacks show receiver data.
                        _pickingHead.customer_payer = _pickingHead.customer_payer ?? _pickingHead.customer_receiver;
                    }

                    // The grid is set up before FillControlsWithDocumentData binds the head's
                    // position list to it.
                    InitGrid();
                    FillControlsWithDocumentData();

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    // On a non-success status, the eCode taken from the response is shown and the
                    // head is left unchanged.
                    Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                Common.SupportClasses.ExceptionDeserializer exceptionDeserializer = new Common.SupportClasses.ExceptionDeserializer(ls);

                // The method name is passed so the shown message can say where the failure
                // happened.
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getPickingHeadAsync"));
            }
        }

        /// <summary>
        /// Sets _wmsOrder from a boolean general setting of the current document setting. It
        /// returns true when the request succeeds, whatever the flag's value, and false on an HTTP
        /// error or an exception.
        /// </summary>
        private async Task<bool> checkIfWmsOrder()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                // The flag is reset first, so any failure leaves it false.
                _wmsOrder = false;

                // The URL is built from _currDocumentErpSetting and a fixed setting number.
                string servis = String.Format("picking-head/general-settings/{0}/{1}", _currDocumentErpSetting, 1049);

                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync(servis);

                if (response.IsSuccessStatusCode)
                {
                    //Converting Json to string 
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The body must be a JSON boolean. Anything else throws, is caught below, and
                    // the method returns false.
                    _wmsOrder = JsonConvert.DeserializeObject<Boolean>(responseData);

                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    return true;
                }
                else
                {
                    Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                Common.SupportClasses.ExceptionDeserializer exceptionDeserializer = new Common.SupportClasses.ExceptionDeserializer(ls);

                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "checkIfWmsOrder"));
            }
            return false;
        }

        /// <summary>
        /// Loads the list of picking-order document settings into lueDocumentErpSetting and
        /// preselects one.
        /// </summary>
        private async void getIssueDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                // This request uses its own ApiService built on a different service path, not the
                // shared apiService.
                Common.ApiService apiService1 = new Common.ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

                // The selector enum value is serialized to JSON and sent in the query string.
                string documentTypeSelector = Newtonsoft.Json.JsonConvert.SerializeObject(WMS.Domain.Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDERS);

                System.Net.Http.HttpResponseMessage response = await apiService1.Client.GetAsync(string.Format("picking_head/list/search?documentTypeSelector={0}", documentTypeSelector));

                if (response.IsSuccessStatusCode)
                {
                    //Converting Json to string 
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    var receiveDocuments = JsonConvert.DeserializeObject<System.Collections.Generic.List<WMS.Domain.Manager.Internal.Document>>(responseData);

                    if (receiveDocuments != null)
                    {
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        // The lookup shows each entry's title and stores its erp_setting_id as the
                        // value.
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";

                        lueDocumentErpSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("document_type_id", ls.GetString("Documents_DOCUMENT_TYPE_ID")));

                        // An empty list leaves EditValue unset. Otherwise, -1 in
                        // _currDocumentErpSetting means no setting was given from outside, so the
                        // first entry is chosen.
                        if (receiveDocuments.Count > 0)
                        {
                            if (_currDocumentErpSetting != -1)
                            {
                                lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            }
                            else
                            {
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                        }

                        // InitGrid runs only when the list was deserialized; a null result clears
                        // the lookup instead.
                        InitGrid();
                    }
                    else
                    {
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    // On an HTTP error, the form is closed first and the error code is shown
                    // afterwards.
                    Close();

                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                Common.SupportClasses.ExceptionDeserializer exceptionDeserializer = new Common.SupportClasses.ExceptionDeserializer(ls);

                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getIssueDocumentErpSettingsAsync"));
            }
        }

        /// <summary>
        /// Fetches a head for the current document setting and a fixed document type, then fills
        /// the controls. Unlike getPickingHeadAsync, it does not call InitGrid.
        /// </summary>
        private async void getPickingHeadByTypeAsync()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;

                int documentType = 1;

                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("picking_head/type/{0}/{1}", _currDocumentErpSetting, documentType));

                if (response.IsSuccessStatusCode)
                {
                    //Converting Json to string 
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The result is assigned directly, so a body of JSON null clears _pickingHead.
                    // FillControlsWithDocumentData then shows an empty new head.
                    _pickingHead = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.PickingHead>(responseData);

                    if (_pickingHead != null)
                    {
                        _pickingHead.customer_payer = _pickingHead.customer_payer ?? _pickingHead.customer_receiver;
                    }

                    FillControlsWithDocumentData();

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                Common.SupportClasses.ExceptionDeserializer exceptionDeserializer = new Common.SupportClasses.ExceptionDeserializer(ls);

                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getPickingHeadByTypeAsync"));
            }
        }

        /// <summary>
        /// Asks the server for a head id from the current id, the current document setting and the
        /// selector value, and loads that head.
        /// </summary>
        private async void getPickingHeadId(int current_head_id, DOCUMENT_SELECTOR move)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // The DOCUMENT_SELECTOR value is sent as its integer value in the path.
                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("picking_head/selector/{0}/{1}/{2}", current_head_id, _currDocumentErpSetting, (int)move));

                if (response.IsSuccessStatusCode)
                {
                    //Converting Json to string 
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The body is parsed as an integer, so "42" gives 42. A body that is not
                    // numeric throws FormatException, which the catch below shows.
                    int new_head_id = Convert.ToInt32(responseData);

                    // A result below zero means no head, and the form keeps the document it has.
                    if (new_head_id > -1)
                    {
                        // getPickingHeadAsync is async void, so this call returns at its first
                        // await. The cursor reset below then runs while the head is still loading;
                        // getPickingHeadAsync resets the cursor itself when it finishes.
                        getPickingHeadAsync(new_head_id);
                    }

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;

                Common.SupportClasses.ExceptionDeserializer exceptionDeserializer = new Common.SupportClasses.ExceptionDeserializer(ls);

                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getPickingHeadId"));
            }
        }

        /// <summary>
        /// Copies _pickingHead into every header control, sets the form state from its status, and
        /// binds the position and document-link grids.
        /// </summary>
        private async void FillControlsWithDocumentData()
        {
            //_selectedBuyer, _selectedSupplier, _selectedLocationFrom, _selectedLocationTo, _selectedDeliveryMethod, _selectedPaymentMethod
            _selectedBuyer = new WMS.Domain.Manager.Internal.Customer();
            // All six selection fields are replaced with new empty objects, so picks from an
            // earlier document do not carry over.
            _selectedSupplier = new WMS.Domain.Manager.Internal.Customer();
            _selectedLocationFrom = new WMS.Domain.Manager.Internal.Location();
            _selectedLocationTo = new WMS.Domain.Manager.Internal.Location();
            _selectedDeliveryMethod = new WMS.Domain.Manager.Internal.DeliveryMethod();
            _selectedPaymentMethod = new WMS.Domain.Manager.Internal.PaymentMethod();

            // A missing head is replaced with an empty PickingHead, so the form shows blank fields
            // instead of failing on null.
            if (_pickingHead == null)
            {
                _pickingHead = new PickingHead();
            }

            tePickingHead.Text = _pickingHead.picking_head_id.ToString() ?? "";
            // This is awaited before the rest of the fill, so _wmsOrder is already set when the
            // label is chosen further down. The controls below are filled only after this request
            // finishes.
            await checkIfWmsOrder();

            //Source

            tePayerAddress.Text = _pickingHead.customer_payer?.address ?? "";
            tePayerCity.Text = _pickingHead.customer_payer?.city ?? "";
            bePayerCode.Text = _pickingHead.customer_payer?.erp_code ?? "";
            tePayerEmail.Text = _pickingHead.customer_payer?.email ?? "";
            tePayerName.Text = _pickingHead.customer_payer?.name ?? "";
            tePayerPost.Text = _pickingHead.customer_payer?.postal_code ?? "";
            tePayerPhone.Text = _pickingHead.customer_payer?.phone ?? "";
            tePayerTax.Text = _pickingHead.customer_payer?.tax_number ?? "";

            //Target

            teReceiverAddress.Text = _pickingHead.customer_receiver?.address ?? "";
            teReceiverCity.Text = _pickingHead.customer_receiver?.city ?? "";
            beReceiverCode.Text = _pickingHead.customer_receiver?.erp_code ?? "";
            teReceiverEmail.Text = _pickingHead.customer_receiver?.email ?? "";
            teReceiverName.Text = _pickingHead.customer_receiver?.name ?? "";
            teReceiverPost.Text = _pickingHead.customer_receiver?.postal_code ?? "";
            teReceiverPhone.Text = _pickingHead.customer_receiver?.phone ?? "";
            teReceiverTax.Text = _pickingHead.customer_receiver?.tax_number ?? "";


            // Each delivery field takes the first non-blank value in this order: delivery address,
            // then receiver, then payer. For example, a null delivery name, a receiver name of "
            // " and a payer name "X" give "X".
            teDeliveryName.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Name, _pickingHead.customer_receiver?.name, _pickingHead.customer_payer?.name);
            teDeliveryAddress.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Address, _pickingHead.customer_receiver?.address, _pickingHead.customer_payer?.address);
            teDeliveryPost.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Postal_code, _pickingHead.customer_receiver?.postal_code, _pickingHead.customer_payer?.postal_code, "");
            teDeliveryCity.Text = getValueByPriority(_pickingHead.picking_head_delivery?.City, _pickingHead.customer_receiver?.city, _pickingHead.customer_payer?.city);
            teDeliveryPhone.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Phone, _pickingHead.customer_receiver?.phone, _pickingHead.customer_payer?.phone);
            teDeliveryEmail.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Email, _pickingHead.customer_receiver?.email, _pickingHead.customer_payer?.email);
            teDeliveryCountry.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Country, _pickingHead.customer_receiver?.country, _pickingHead.customer_payer?.country, "");
            teDeliveryContact.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Contact, _pickingHead.customer_receiver?.contact, _pickingHead.customer_payer?.contact);
            teDeliveryCountryCode.Text = getValueByPriority(_pickingHead.picking_head_delivery?.Country_code, _pickingHead.customer_receiver?.country_code, _pickingHead.customer_payer?.country_code, "");

            //Doplňující informace
            if (_pickingHead.insertDt.HasValue)
            {
                // With no creation date, the editor's text is cleared instead of setting EditValue
                // to null.
                dtCreationDate.EditValue = _pickingHead.insertDt;
            }
            else
            {
                dtCreationDate.Text = "";
            }

            teCustomField1.Text = _pickingHead.Custom_field_1 ?? "";
            if (_pickingHead.custom_field_1_date.HasValue)
            {
                dtCustomFieldDate1.EditValue = _pickingHead.custom_field_1_date;
            }
            else
            {
                dtCustomFieldDate1.Text = "";
            }

            teCustomField2.Text = _pickingHead.custom_field_2 ?? "";
            if (_pickingHead.custom_field_2_date.HasValue)
            {
                dtCustomFieldDate2.EditValue = _pickingHead.custom_field_2_date;
            }
            else
            {
                dtCustomFieldDate2.Text = "";
            }

            // The captions are replaced only when the head supplies a name. Otherwise they keep
            // whatever text they had before.
            if(!String.IsNullOrEmpty(_pickingHead.custom_field_1_name))
            {
                lciCustomField1.Text = _pickingHead.custom_field_1_name;
            }
            if (!String.IsNullOrEmpty(_pickingHead.custom_field_2_name))
            {
                lciCustomField2.Text = _pickingHead.custom_field_2_name;
            }

            teErpNumber.Text = _pickingHead.erp_head ?? "";
            bePaymentMethod.Text = _pickingHead.payment_method ?? "";
            // The Tag holds the method's id next to the displayed name.
            bePaymentMethod.Tag = _pickingHead.id_payment_method;
            beDeliveryMethod.Text = _pickingHead.delivery_method ?? "";
            beDeliveryMethod.Tag = _pickingHead.id_delivery_method;

            //timestamps
            teCreatedBy.Text = _pickingHead.insertWorkerName ?? "";

            // Who closed the document and when is shown only for the closed and full-cargo
            // statuses. All other statuses clear both fields.
            if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.CLOSED_DOCUMENT || _pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.FULL_CARGO_DOCUMENT)
            {
                teClosedBy.Text = _pickingHead.closeWorkerName ?? "";

                if (_pickingHead.closeDt.HasValue)
                {
                    dtClosed.EditValue = _pickingHead.closeDt;
                }
                else
                {
                    dtClosed.Text = "";
                }
            }
            else
            {
                teClosedBy.Text = "";
                dtClosed.Text = "";
            }

            //Vystup
            if (_pickingHead.marked_exported_by != null)
            {
                // The editor gets one background colour when an exporter is recorded and another
                // when none is.
                teMarkedExportBy.Text = _pickingHead.marked_exported_by;
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                teMarkedExportBy.Text = "";
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");
            }


            if (_pickingHead.marked_exported_date.HasValue)
            {
                dtMarkedExport.EditValue = _pickingHead.marked_exported_date;
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                dtMarkedExport.Text = "";
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");
            }

            meExportNote.Text = _pickingHead.export_note ?? "";

            // The note tab shows a warning icon only when an export note exists.
            if (!String.IsNullOrEmpty(_pickingHead.export_note))
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"]; ;
            }
            else
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            //status
            lueStatus.EditValue = _pickingHead.id_status;

            // ACTIVE_DOCUMENT allows a status change but disables Save. IN_MAKING_DOCUMENT marks
            // the order as new and enables Save. Any other status makes the status lookup
            // read-only and disables Save.
            if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.ACTIVE_DOCUMENT)
            {
                lueStatus.ReadOnly = false;
                _newOrder = false;
                btnSave.Enabled = false;
            }
            else if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT)
            {
                lueStatus.ReadOnly = false;
                _newOrder = true;
                btnSave.Enabled = true;
            }
            else
            {
                lueStatus.ReadOnly = true;
                _newOrder = false;
                btnSave.Enabled = false;
            }

            //Lokalizace
            if (_pickingHead.location_from_code != null)
            {
                // The name is filled only when a source location code exists. Otherwise both
                // fields are cleared.
                beIssueWarehouseCode.Text = _pickingHead.location_from_code ?? "";
                teIssueWarehouseName.Text = _pickingHead.location_from_name ?? "";
            }
            else
            {
                beIssueWarehouseCode.Text = "";
                teIssueWarehouseName.Text = "";
            }
            if (_pickingHead.location_to_code != null)
            {
                // The name is filled only when a target location code exists. Otherwise both
                // fields are cleared.
                beReceiveWarehouseCode.Text = _pickingHead.location_to_code ?? "";
                teReceiveWarehouseName.Text = _pickingHead.location_to_name ?? "";
            }
            else
            {
                beReceiveWarehouseCode.Text = "";
                teReceiveWarehouseName.Text = "";
            }

            if (_wmsOrder)
            {
                lblWmsOrder.Text = ls.GetString("Order_wmsOrder");
            }
            else
            {
                lblWmsOrder.Text = "";
            }

            // This runs after checkIfWmsOrder, so that check used the setting held before this
            // head was loaded. Requests made after this line use the head's setting.
            if (_pickingHead.Id_document_erp_setting > 0) _currDocumentErpSetting = _pickingHead.Id_document_erp_setting;

            //Poznámka
            FillDocumentNote();

            // A null position list is replaced with an empty BindingList, so the grid always has a
            // list to bind to and list changes show in it.
            if (_pickingHead.orderPositionList == null) _pickingHead.orderPositionList = new BindingList<OrderPickingPosition>();

            gcPosition.DataSource = _pickingHead.orderPositionList;
            gvPosition.OptionsView.ColumnAutoWidth = false;
            gvPosition.ClearSelection();

            // Captions and hidden columns are applied after binding, because the grid creates its
            // columns from the data source.
            RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns);

            // -1 resets the tracked current position row for the new document.
            _currentPositionRow = -1;

            gcPositionDocumentLink.DataSource = _pickingHead.positionDocumentLinkList;
            gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            gvPositionDocumentLink.ClearSelection();

            RenameAndHideColumns(gvPositionDocumentLink, columnCaptions, hiddenColumns);

            gcPosition.RefreshDataSource();
            gcPositionDocumentLink.RefreshDataSource();

            // Read-only state is applied last, once the status and _newOrder are set.
            ControlsReadOnly();

            // The ribbon's row count is taken from the newly bound position grid.
            Common.SupportClasses.MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }

        /// <summary>
        /// Returns the first argument that is not null, empty or whitespace, checked in argument
        /// order. It returns null when every argument is blank, so a trailing "" argument is never
        /// the one returned.
        /// </summary>
        private string getValueByPriority(params string[] stringValues)
        {
            foreach (var item in stringValues?.ToArray())
            {
                if (!String.IsNullOrWhiteSpace(item)) return item;
            }
            return null;
        }
    }
}
