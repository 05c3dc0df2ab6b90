/*
 * Part of the Order form that localizes and hides grid columns, edits the current worker's note,
 * saves the picking head and changes its status, and handles insert and delete keys on the
 * position grid. SetColumnCaptions and SetHiddenColumns fill the columnCaptions and hiddenColumns
 * collections, and RenameAndHideColumns hands such collections to GridLocalisation with a layout
 * path for each grid. Saving copies the editors into the shared _pickingHead with fillPickingHead,
 * then updatePickingHead posts a copy of it to the API, so fillPickingHead has to run first. The
 * _newOrder flag and the head's id_status decide whether saving, status changes and position
 * deletes go ahead, and updatePickingHead clears _newOrder after a successful save.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class Order : XtraForm
    {
        /// <summary>
        /// Maps each data field name to its localized caption from ls. Keys are field paths as the
        /// grid sees them, so nested product fields use dotted names such as PRODUCT.DESCRIPTION.
        /// PICKING_HEAD_ID and ID_PICKING_HEAD read the same resource key, so both columns show the
        /// same caption.
        /// </summary>
        void SetColumnCaptions()
        {
            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));
            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_IDDELIVERYCARRIERL"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            columnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("Column_INTERNAL_NOTE"));
            columnCaptions.Add("ID_PICKING_HEAD", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ERP_POSITION_NUMBER", ls.GetString("Column_ERP_POSITION_NUMBER"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("BOOKMARK", ls.GetString("Column_BOOKMARK"));
            columnCaptions.Add("BOOKMARK_NOTE", ls.GetString("Column_BOOKMARK_NOTE"));
            columnCaptions.Add("LOCATION_FROM", ls.GetString("Column_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_TO", ls.GetString("Column_LOCATION_TO"));
            columnCaptions.Add("ID_LOCATION_FROM", ls.GetString("Column_ID_LOCATION_FROM"));
            columnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("Column_CODE_LOCATION_FROM"));
            columnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("Column_NAME_LOCATION_FROM"));
            columnCaptions.Add("ID_LOCATION_TO", ls.GetString("Column_ID_LOCATION_TO"));
            columnCaptions.Add("CODE_LOCATION_TO", ls.GetString("Column_CODE_LOCATION_TO"));
            columnCaptions.Add("NAME_LOCATION_TO", ls.GetString("Column_NAME_LOCATION_TO"));
            columnCaptions.Add("HARD_RESERVATION", ls.GetString("Column_HARD_RESERVATION"));
            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));
            columnCaptions.Add("ALLOW_PARTIAL", ls.GetString("Column_ALLOW_PARTIAL"));
            columnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("Column_AVAILABLE_AMOUNT"));
            columnCaptions.Add("CONFIRMED", ls.GetString("Column_CONFIRMED"));
            columnCaptions.Add("ERP_DOCUMENT_NUMBER", ls.GetString("Column_ERP_DOCUMENT_NUMBER"));
            columnCaptions.Add("ID_PICKING_POSITION_DETAIL", ls.GetString("Column_ID_PICKING_POSITION_DETAIL"));
            columnCaptions.Add("IMPORT_CODE", ls.GetString("Column_IMPORT_CODE"));
            columnCaptions.Add("ORDERED_AMOUNT", ls.GetString("Column_ORDERED_AMOUNT"));
            columnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("Column_PROCESSED_AMOUNT"));
            columnCaptions.Add("PRODUCT", ls.GetString("Column_PRODUCT"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("Column_PRODUCT.CODE"));
        }

        /// <summary>
        /// Lists the field names whose columns the grid hides. The list also names
        /// ID_WAREHOUSE_FROM and ID_WAREHOUSE_TO, which have no entry in the caption map.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_POSITION");
            hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            hiddenColumns.Add("IMPORT_CODE");
            hiddenColumns.Add("ALLOW_PARTIAL");
            hiddenColumns.Add("CONFIRMED");
            hiddenColumns.Add("AVAILABLE_AMOUNT");
            hiddenColumns.Add("PROCESSED_AMOUNT");
            hiddenColumns.Add("ORDERED_AMOUNT");
            hiddenColumns.Add("ERP_DOCUMENT_NUMBER");
            hiddenColumns.Add("PICKING_HEAD_ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");
            hiddenColumns.Add("BOOKMARK");
            hiddenColumns.Add("BOOKMARK_NOTE");
            hiddenColumns.Add("ERP_POSITION_NUMBER");
            hiddenColumns.Add("ID_PICKING_HEAD");
            hiddenColumns.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE");
            hiddenColumns.Add("PRODUCT.DESCRIPTION");
            hiddenColumns.Add("ERP_DOCUMENT_NUMBER");
            hiddenColumns.Add("PRODUCT.PRODUCT_BARCODE_BARCODE");
            hiddenColumns.Add("INTERNAL_NOTE");
            hiddenColumns.Add("ID_PICKING_POSITION_DETAIL");
            hiddenColumns.Add("ID_WAREHOUSE_FROM");
            hiddenColumns.Add("ID_WAREHOUSE_TO");
            hiddenColumns.Add("HARD_RESERVATION");
        }

        /// <summary>
        /// Builds a layout file path from the grid view's name, for example a view named gvPosition
        /// gives "Order\gvPosition.xml". That path is passed to GridLocalisation together with the
        /// caption map and the hidden list.
        /// </summary>
        void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string pathCdn = "Order\\" + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, pathCdn);
        }

        /// <summary>
        /// Lets the logged-in worker edit their own note on the picking head. Find returns the
        /// first note whose id_worker matches _settings.UserIdx. When there is none, a new note is
        /// built for this head and user. The input dialog opens with the current text (null for a
        /// new note), and the note changes only when the dialog returns OK.
        /// </summary>
        private void btnEditNote_Click(object sender, EventArgs e)
        {
            if (_pickingHead == null)
                return;
            DocumentNote workerNote = _pickingHead.documentNoteList.Find(x => x.id_worker == _settings.UserIdx);
            if (workerNote == null)
            {
                workerNote = new DocumentNote();
                workerNote.id_document_head = _pickingHead.picking_head_id;
                workerNote.id_worker = _settings.UserIdx;
                workerNote.worker_full_name = _settings.LastLoggedInUser;
            }
            using (CustomTextInput customTextInput = new CustomTextInput(_settings, workerNote.message))
            {
                if (customTextInput.ShowDialog() == DialogResult.OK)
                {
                    workerNote.modify_datetime = DateTime.Now;
                    workerNote.message = customTextInput.InputText;
                    // Both the timestamp and the message are set before the post, so the server
                    // gets the edited values. The local note list is replaced only after the
                    // server accepts them.
                    MergeDocumentNote(workerNote);
                }
            }
        }

        /// <summary>
        /// Posts one note to the server, then swaps it into _pickingHead.documentNoteList. Being
        /// async void, callers cannot await it; every failure is caught here and shown in a message
        /// box. The note is serialized to JSON text, and PostAsJsonAsync then encodes that text
        /// again, so the request body is a JSON string that holds the note's JSON.
        /// </summary>
        private async void MergeDocumentNote(DocumentNote note)
        {
            if (_pickingHead == null)
                return;
            try
            {
                this.Cursor = Cursors.AppStarting;
                // get picking head note object with edited note
                string strNote = JsonConvert.SerializeObject(note);
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("picking_head/updateWorkerNote", strNote);
                // analyse response
                if (response.IsSuccessStatusCode)
                {
                    // The body is read as a JSON boolean that tells whether the server stored the
                    // note.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    // On true, all of this user's notes are removed and the new one is added only
                    // if its message is non-empty, so saving an empty text leaves the user with no
                    // note locally. FillDocumentNote is then called to redraw the note display.
                    if (success)
                    {
                        // remove old note
                        _pickingHead.documentNoteList.RemoveAll(x => x.id_worker == _settings.UserIdx);
                        // add new note in list
                        if (!string.IsNullOrEmpty(note.message))
                            _pickingHead.documentNoteList.Add(note);
                        // update note
                        FillDocumentNote();
                    }
                    else
                    {
                        // Shows a fixed message that is not taken from ls when the server answers
                        // false.
                        XtraMessageBox.Show("Posodobitev ni bila uspešna");
                    }
                    // The cursor is restored separately in each branch and in the catch, since
                    // there is no finally block.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status code, the error detail is parsed from the response
                    // and only its eCode is shown.
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                string caption = exceptionDeserializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(caption);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saving from this button is allowed only for a new order whose status is ACTIVE; every
        /// other case only shows a message. fillPickingHead has to run before updatePickingHead,
        /// because the update sends what is in _pickingHead at that moment.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_pickingHead.id_status == ((int)PickingStatus.status.ACTIVE) && _newOrder)
            {
                fillPickingHead();
                await updatePickingHead();
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("Receive_document_not_active_change_not_allowed"));
            }

        }

        /// <summary>
        /// Copies the form's editors into _pickingHead. lueStatus.EditValue and the Tag of both
        /// method buttons are unboxed to int, so they must hold int values or the cast throws.
        /// _selectedLocationFrom and _selectedLocationTo are used without a null check and must be
        /// set.
        /// </summary>
        private void fillPickingHead()
        {
            _pickingHead.id_status = (int)lueStatus.EditValue;
            // Supplier and buyer both write customer_receiver. The buyer is checked second, so
            // when both are selected with a positive id, the buyer wins.
            if (_selectedSupplier != null && _selectedSupplier.customer_id > 0)
            {
                _pickingHead.customer_receiver = _selectedSupplier.customer_id > 0 ? _selectedSupplier : _pickingHead.customer_receiver;
            }
            if (_selectedBuyer != null && _selectedBuyer.customer_id > 0)
            {
                _pickingHead.customer_receiver = _selectedBuyer.customer_id > 0 ? _selectedBuyer : _pickingHead.customer_payer;
            }
            // A missing receiver, or one with id zero or less, is replaced by an empty Customer,
            // so the request never carries a null receiver.
            if (_pickingHead.customer_receiver == null || _pickingHead.customer_receiver?.customer_id <= 0)
            {
                _pickingHead.customer_receiver = new Customer();
            }
            // A location is copied only when its id is positive, both as an object and as flat id,
            // code and name fields. Otherwise the head keeps its earlier location values.
            if (_selectedLocationFrom.location_id > 0)
            {
                _pickingHead.location_from = _selectedLocationFrom;
                _pickingHead.location_from_id = _selectedLocationFrom.location_id;
                _pickingHead.location_from_code = _selectedLocationFrom.code;
                _pickingHead.location_from_name = _selectedLocationFrom.name;
            }
            if (_selectedLocationTo.location_id > 0)
            {
                _pickingHead.location_to = _selectedLocationTo;
                _pickingHead.location_to_id = _selectedLocationTo.location_id;
                _pickingHead.location_to_code = _selectedLocationTo.code;
                _pickingHead.location_to_name = _selectedLocationTo.name;
            }

            // A custom field and its date are copied only when the text box is non-empty. Clearing
            // the box therefore does not clear a value already stored on the head.
            if (!string.IsNullOrEmpty(teCustomField1.Text))
            {
                _pickingHead.Custom_field_1 = teCustomField1.Text;
                _pickingHead.custom_field_1_date = dtCustomFieldDate1.DateTime;
            }
            if (!string.IsNullOrEmpty(teCustomField2.Text))
            {
                _pickingHead.Custom_field_2 = teCustomField2.Text;
                _pickingHead.custom_field_2_date = dtCustomFieldDate2.DateTime;
            }
            if (_selectedDeliveryMethod != null)
            {
                // A selected method with a positive id wins. Otherwise the id stored in the
                // button's Tag is used, for example Id 0 with Tag 3 gives 3.
                _pickingHead.id_delivery_method = _selectedDeliveryMethod.Id > 0 ? _selectedDeliveryMethod.Id : ((int)beDeliveryMethod.Tag);
            } else
            {
                _pickingHead.id_delivery_method = ((int)beDeliveryMethod.Tag);
            }
            if (_selectedPaymentMethod != null)
            {
                // As for the delivery method, a selected method with a positive id wins, then the
                // id kept in the button's Tag.
                _pickingHead.id_payment_method = _selectedPaymentMethod.Id > 0 ? _selectedPaymentMethod.Id : ((int)bePaymentMethod.Tag);
            } else
            {
                _pickingHead.id_payment_method = ((int)bePaymentMethod.Tag);
            }
            
            // The note is always overwritten, even with empty text.
            _pickingHead.note = meNote.Text;
            // The delivery record is created when missing so that its fields can be filled. It is
            // tied to the head id, and each field is overwritten from its text box even when that
            // box is empty.
            if (_pickingHead.picking_head_delivery == null)
                _pickingHead.picking_head_delivery = new PickingHeadDelivery();
            _pickingHead.picking_head_delivery.Id_picking_head = _pickingHead.picking_head_id;
            _pickingHead.picking_head_delivery.Name = teDeliveryName.Text;
            _pickingHead.picking_head_delivery.Address = teDeliveryAddress.Text;
            _pickingHead.picking_head_delivery.Postal_code = teDeliveryPost.Text;
            _pickingHead.picking_head_delivery.City = teDeliveryCity.Text;
            _pickingHead.picking_head_delivery.Phone = teDeliveryPhone.Text;
            _pickingHead.picking_head_delivery.Email = teDeliveryEmail.Text;
            _pickingHead.picking_head_delivery.Country = teDeliveryCountry.Text;
            _pickingHead.picking_head_delivery.Contact = teDeliveryContact.Text;
            _pickingHead.picking_head_delivery.Country_code = teDeliveryCountryCode.Text;
        }

        /// <summary>
        /// Sends _pickingHead to picking/update and returns true only when the server answers true.
        /// Non-new orders first take their status from the lookup. IN_MAKING and ACTIVE are sent
        /// straight away. CLOSED is sent only if the user answers Yes, and because ||
        /// short-circuits, that dialog appears only for a CLOSED status. Any other status sends
        /// nothing and returns false.
        /// </summary>
        async Task<bool> updatePickingHead()
        {
            bool success = false;
            try
            {
                if (!_newOrder)
                    _pickingHead.id_status = (int)lueStatus.EditValue;

                var args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_close_document_message");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

                if (_pickingHead.id_status == ((int)PickingStatus.status.IN_MAKING) || (_pickingHead.id_status == ((int)PickingStatus.status.CLOSED) && XtraMessageBox.Show(args) == DialogResult.Yes)
                    || (_pickingHead.id_status == ((int)PickingStatus.status.ACTIVE)))
                {
                    this.Cursor = Cursors.AppStarting;
                    // A JSON round trip gives a separate copy, so emptying its order positions and
                    // replacing its document positions does not touch the head bound to the form.
                    PickingHead tmpHead = JsonConvert.DeserializeObject<PickingHead>(JsonConvert.SerializeObject(_pickingHead));
                    // The id is set on the copy again, so the request carries the form's id
                    // whatever the round trip produced.
                    tmpHead.picking_head_id = _pickingHead.picking_head_id;
                    tmpHead.orderPositionList = new BindingList<OrderPickingPosition>();
                    // The copy's document positions are built by fillPickingPosition, and its
                    // order position list is left empty.
                    tmpHead.documentPositionList = fillPickingPosition();
                    // The head is serialized to text and then encoded again by PostAsJsonAsync, so
                    // the body is a JSON string that holds the head's JSON.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<string>("picking/update", JsonConvert.SerializeObject(tmpHead));
                    // analyse response
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            // After a successful save, _newOrder becomes false, which turns off
                            // the ACTIVE branches of btnSave_Click and DeletePosition.
                            // getPickingHeadAsync is not awaited, so the reload may still be
                            // running when this method returns.
                            _newOrder = false;
                            getPickingHeadAsync(_pickingHead.picking_head_id);
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                        CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                string caption = exceptionDeserializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(caption);
                this.Cursor = Cursors.Default;
            }
            // Stays false on a declined close, an unhandled status, a server false, an HTTP error
            // or an exception.
            return success;
        }

        /// <summary>
        /// Reacts only when the lookup's value differs from the head's status. The handler itself
        /// writes lueStatus.EditValue to revert a choice, which raises this event again, and the
        /// same comparison against _pickingHead.id_status decides whether that nested call does
        /// anything.
        /// </summary>
        private async void lueStatus_EditValueChanged(object sender, EventArgs e)
        {
            if (_pickingHead != null && _pickingHead?.id_status != (int)lueStatus.EditValue)
            {

                // Moving to IN_MAKING needs a confirmation. Declining sets both the lookup and the
                // head to ACTIVE, not to whatever status the head had before.
                if ((int)lueStatus.EditValue == ((int)PickingStatus.status.IN_MAKING))
                {
                    var args = new XtraMessageBoxArgs();
                    args.Caption = ls.GetString("Question");
                    args.Text = ls.GetString("Order_changeStatusToInMaking");
                    args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                    if (XtraMessageBox.Show(args) == DialogResult.Yes)
                    {
                        _pickingHead.id_status = ((int)PickingStatus.status.IN_MAKING);
                        fillPickingHead();
                        await updatePickingHead();
                    }
                    else
                    {
                        lueStatus.EditValue = (int)PickingStatus.status.ACTIVE;
                        _pickingHead.id_status = ((int)PickingStatus.status.ACTIVE);
                    }
                }
                else if ((int)lueStatus.EditValue == ((int)PickingStatus.status.ACTIVE))
                {
                    // Moving to ACTIVE is refused while the order is open on a terminal; both the
                    // lookup and the head are then set to IN_MAKING. If the check itself fails, it
                    // returns false, so the change goes on to the confirmation.
                    bool orderOpenedOnTerminal = await checkIfOrderOpenedOnTerminal();
                    if (!orderOpenedOnTerminal)
                    {
                        var args = new XtraMessageBoxArgs();
                        args.Caption = ls.GetString("Question");
                        args.Text = ls.GetString("Order_changeStatusToActive");
                        args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                        if (XtraMessageBox.Show(args) == DialogResult.Yes)
                        {
                            _pickingHead.id_status = ((int)PickingStatus.status.ACTIVE);
                            fillPickingHead();
                            await updatePickingHead();
                        }
                        else
                        {
                            lueStatus.EditValue = (int)PickingStatus.status.IN_MAKING;
                            _pickingHead.id_status = ((int)PickingStatus.status.IN_MAKING);
                        }
                    }
                    else
                    {
                        lueStatus.EditValue = (int)PickingStatus.status.IN_MAKING;
                        _pickingHead.id_status = ((int)PickingStatus.status.IN_MAKING);
                        XtraMessageBox.Show(ls.GetString("Order_documentOpenOnTerminal"));
                    }
                }
                else if ((int)lueStatus.EditValue == ((int)PickingStatus.status.CLOSED))
                {
                    // Closing asks no question here, because updatePickingHead asks before sending
                    // a CLOSED status.
                    bool orderOpenedOnTerminal = await checkIfOrderOpenedOnTerminal();
                    if (!orderOpenedOnTerminal)
                    {
                        _pickingHead.id_status = ((int)PickingStatus.status.CLOSED);
                        fillPickingHead();
                        await updatePickingHead();
                    }
                    else
                    {
                        // Resets the lookup to the head's current status, which has not been
                        // changed on this path.
                        lueStatus.EditValue = ((int)_pickingHead.id_status);
                        XtraMessageBox.Show(ls.GetString("Order_documentOpenOnTerminal"));
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server for the terminal link of this picking head and returns true only when
        /// the body deserializes to a non-null DocumentPickingLink. An HTTP error or an exception
        /// shows a message and returns false, so callers cannot tell a failed check from an order
        /// that is not open.
        /// </summary>
        private async Task<bool> checkIfOrderOpenedOnTerminal()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync($"pickingdocuments/documentLink?pickingHeadId={_pickingHead.picking_head_id}");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    try
                    {
                        // A body that deserializes to a DocumentPickingLink counts as the order
                        // being open on a terminal. A JSON null body, or one that fails to
                        // deserialize, gives false.
                        DocumentPickingLink documentPickingLink = JsonConvert.DeserializeObject<DocumentPickingLink>(responseData);
                        this.Cursor = Cursors.Default;
                        return documentPickingLink != null;
                    }
                    catch (Exception ex)
                    {
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                string caption = exceptionDeserializer.getCatchErrorDetail(ex);
                XtraMessageBox.Show(caption);
                this.Cursor = Cursors.Default;
            }
            return false;
        }

        private void gcPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Works on the grid's focused view and ignores the key when that view is not a
            // GridView.
            GridView view = (sender as DevExpress.XtraGrid.GridControl)?.FocusedView as GridView;

            if (view == null) return;

            // Insert adds a position through insertRow only when the view's own row adding is not
            // switched on. e.Handled then stops the grid's default handling of the key.
            if ((e.KeyData == Keys.Insert && view.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.True))
            {
                insertRow(true);
                e.Handled = true;
                return;
            }
            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length > 0)
            {
                // DeletePosition is not awaited and its result is ignored. The key is marked
                // handled even when the delete is declined or not allowed.
                DeletePosition(view.GetSelectedRows());
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Removes the selected rows from _pickingHead.orderPositionList after a confirmation. This
        /// is allowed only while the head is IN_MAKING, or ACTIVE on a new order. Returns true once
        /// the list is replaced, and false when the status does not allow it or the user cancels.
        /// </summary>
        private async Task<bool> DeletePosition(int[] selectedRows)
        {
            if ((_pickingHead != null && _pickingHead.id_status == ((int)PickingStatus.status.IN_MAKING))
                || (_pickingHead.id_status == ((int)PickingStatus.status.ACTIVE) && _newOrder))
            {
                var args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_MBRemovePositionsConfirmationMessage");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // remove positions
                    List<OrderPickingPosition> tmp = new List<OrderPickingPosition>();
                    // Removals go to a copy so that the foreach over the original list is not
                    // changed while it runs.
                    tmp.AddRange(_pickingHead.orderPositionList);
                    int numRows = selectedRows.Length;
                    for (int i = 0; i < numRows; i++)
                    {
                        // Row handles are resolved through gvPosition, so they must be handles of
                        // that view. Each row object is matched with == against the list items,
                        // and at most one item is removed per handle.
                        var positionToBeDeleted = (OrderPickingPosition)gvPosition.GetRow(selectedRows[i]);
                        foreach (OrderPickingPosition position in _pickingHead.orderPositionList)
                        {
                            if (position == positionToBeDeleted)
                            {
                                tmp.Remove(position);
                                break;
                            }
                        }
                    }
                    // The list is replaced with a new BindingList instead of being edited in
                    // place. Focus then moves to the first row if any are left, and
                    // updatePickingPosition is called afterwards.
                    _pickingHead.orderPositionList = new BindingList<OrderPickingPosition>(tmp);
                    if (gvPosition != null && gvPosition.RowCount > 0)
                        gvPosition.FocusedRowHandle = 0;
                    updatePickingPosition();
                    return true;

                }
            }
            return false;
        }

    }
}
