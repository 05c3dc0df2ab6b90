/*
 * Manages the order lines grid and the header lookup fields of the order form. It turns the grid's
 * order lines into the position/detail shape that the server update takes, posts updates, creates
 * new heads, copies lines from other picking documents, numbers new rows and saves grid layouts
 * when the form closes. Row edits and the copy-from-other-orders button both end in
 * updatePickingPosition, which rebuilds the request from the shared _pickingHead.orderPositionList
 * through fillPickingPosition. insertRow sets _addNewPosition, and gvPosition_EndSorting reads and
 * clears it to decide whether to restore focus to _currentPositionRow. The lookup buttons only
 * change anything while the head is in the statuses each handler checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;


namespace WMS.Manager.Documents
{
    public partial class Order : XtraForm
    {

        /// <summary>
        /// Builds one PickingPosition for each order line that has a product code, each holding a
        /// one-element detail list made from the same line. An empty or fully product-less list
        /// gives an empty result. The loop reads _pickingHead.orderPositionList directly, so both
        /// must be non-null; updatePickingPosition checks this before calling.
        /// </summary>
        private BindingList<PickingPosition> fillPickingPosition()
        {
            BindingList<PickingPosition> documentPositionList = new BindingList<PickingPosition>();

            // Lines with an empty Product_code are left out, so the blank rows added by insertRow
            // or the edit-form handler are not sent until a product is chosen.
            foreach (OrderPickingPosition position in _pickingHead.orderPositionList)
                if (!string.IsNullOrEmpty(position.Product_code))
                {
                    // A fresh detail list is made per line, so two grid lines that share a
                    // position id become two separate positions, each with one detail, not one
                    // position with two details.
                    BindingList<PickingPositionDetail> positionDetailList = new BindingList<PickingPositionDetail>();
                    PickingPositionDetail posDetail = new PickingPositionDetail
                    {
                        Id_picking_position_detail = position.Id_picking_position_detail,
                        Expected_amount = position.Expected_amount,
                        Serial = position.Serial,
                        Serial_due_date = position.Serial_due_date,
                        Available_amount = position.Available_amount,
                        Processed_amount = position.Processed_amount,
                        Ordered_amount = position.Ordered_amount,
                        hard_reservation = position.hard_reservation
                    };
                    // From-warehouse fields are copied only when the line has a from-location
                    // code. A line with an id but an empty code sends the detail's default
                    // from-warehouse values.
                    if (!string.IsNullOrEmpty(position.code_location_from))
                    {
                        posDetail.id_warehouse_from = position.id_location_from;
                        posDetail.code_warehouse_from = position.code_location_from;
                        posDetail.name_warehouse_from = position.name_location_from;
                    }

                    // Same rule for the to-warehouse: the code decides, and the id and name follow
                    // it.
                    if (!string.IsNullOrEmpty(position.code_location_to))
                    {
                        posDetail.id_warehouse_to = position.id_location_to;
                        posDetail.code_warehouse_to = position.code_location_to;
                        posDetail.name_warehouse_to = position.name_location_to;
                    }

                    positionDetailList.Add(posDetail);

                    // Expected_amount goes to both the position and its detail. Available,
                    // processed and ordered amounts and the hard reservation flag go only to the
                    // detail.
                    PickingPosition documentPosition = new PickingPosition
                    {
                        Id_picking_position = position.Id_picking_position,
                        Erp_document_number = position.Erp_document_number,
                        Erp_position_number = position.Erp_position_number,
                        Id_picking_head = position.Id_picking_head,
                        Product = position.Product,
                        Expected_amount = position.Expected_amount,
                        Import_code = position.Import_code,
                        Allow_partial = position.Allow_partial,
                        Confirmed = position.Confirmed,
                        Note = position.Note,
                        Internal_note = position.Internal_note,
                        Location_from = position.Location_from,
                        Location_to = position.Location_to,
                        PositionDetailsDataList = positionDetailList
                    };
                    documentPositionList.Add(documentPosition);
                }

            return documentPositionList;
        }

        /// <summary>
        /// Sends all current lines to "pickingPosition/update" and returns the server's boolean
        /// answer. It returns false without a request when the head or its list is null, false
        /// after showing the error code on a non-success status, and false after a message when
        /// anything throws. The grid is only rebound when the server answers true.
        /// </summary>
        private async Task<bool> updatePickingPosition()
        {
            bool success = false;
            try
            {
                if (_pickingHead?.orderPositionList != null)
                {
                    // The request head carries only the head id and the converted positions; the
                    // flat line list is sent empty, so the server gets the lines only in
                    // documentPositionList form.
                    PickingHead tmpHead = new PickingHead();

                    tmpHead.picking_head_id = _pickingHead.picking_head_id;

                    tmpHead.orderPositionList = new BindingList<OrderPickingPosition>();
                    tmpHead.documentPositionList = fillPickingPosition();

                    // The busy cursor is shown while the request runs; the success, error and
                    // exception branches each set it back to Default.
                    Cursor = Cursors.AppStarting;
                    // The head is first turned into JSON text and that text is handed to
                    // PostAsJsonAsync, which encodes the string again, so the body is a JSON
                    // string value holding the head's JSON. insertPickingHead instead posts its
                    // request object directly.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingPosition/update",
                        JsonConvert.SerializeObject(tmpHead));
                    if (response.IsSuccessStatusCode)
                    {
                        // The body must parse as a JSON boolean; any other content makes
                        // DeserializeObject throw, which lands in the catch block and returns
                        // false.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            // The grid is rebound to the same local list, not to data from the
                            // server, so it shows the objects as edited here. Focus then returns
                            // to the row stored in _currentPositionRow.
                            gcPosition.DataSource = _pickingHead.orderPositionList;
                            gcPosition.RefreshDataSource();
                            gvPosition.FocusedRowHandle = _currentPositionRow;
                        }

                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        // A non-success status shows only the eCode taken from the response's
                        // error detail, and the method returns false.
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is passed as context so the message shows where the failure
                // happened.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null,
                    "updatePickingPosition"));

                Cursor = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Posts the whole current head to "picking-head/delivery/update". Because it is async
        /// void, callers can't await it or see the result. A false answer, an error status or an
        /// exception is reported only by a message box, and the head is not changed in any case.
        /// </summary>
        private async void savePickingHeadDeliveryData()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("picking-head/delivery/update",
                    JsonConvert.SerializeObject(_pickingHead));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    // The server answered but refused the save; the text shown comes from the
                    // "savePickingHeadDeliveryData_failure" key.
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null,
                    "savePickingHeadDeliveryData"));
            }
        }

        /// <summary>
        /// Saves the layouts of both grids when the form closes, one file per grid named after the
        /// grid control plus ".xml" under this form's name. Column filters are cleared first, so
        /// each layout is saved with no filter active.
        /// </summary>
        private void Order_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvPosition.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcPosition, FormName, gcPosition.Name + ".xml");

            gvPositionDocumentLink.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");
        }

        /// <summary>
        /// Starts loading the document ERP settings without awaiting, so the form finishes loading
        /// before they arrive.
        /// </summary>
        private void Order_Load(object sender, EventArgs e)
        {
            getIssueDocumentErpSettingsAsync();
        }

        /// <summary>
        /// Refreshes the ribbon's row count from gvPosition each time this form gets focus, so the
        /// count matches this form when the user switches between windows.
        /// </summary>
        private void Order_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }

        /// <summary>
        /// Creates a new head for the current user and the selected document ERP setting, then
        /// reloads heads of that type and sets up the grid. If creation fails, insertPickingHead
        /// returns a blank PickingHead, so _pickingHead is replaced by an empty object, not null.
        /// </summary>
        private async void btnNewDocument_Click(object sender, EventArgs e)
        {
            _newOrder = true;

            RequestInsertPickingHead pickingHeadRequest = new RequestInsertPickingHead
            {
                Id_worker = _settings.UserIdx,
                Id_document_erp_setting = _currDocumentErpSetting,
            };

            // This await must finish before getPickingHeadByTypeAsync and InitGrid run, so both
            // see the new head.
            _pickingHead = await insertPickingHead(pickingHeadRequest);
            getPickingHeadByTypeAsync();

            InitGrid();
        }

        /// <summary>
        /// Posts the request to "picking/new" and returns the deserialized head. On an error status
        /// or an exception it shows a message and falls through to a new, empty PickingHead, so the
        /// result is never null. The exception message uses "getDocumentData" as its context label.
        /// </summary>
        private async Task<PickingHead> insertPickingHead(RequestInsertPickingHead insertPickingHead)
        {
            try
            {
                HttpResponseMessage response =
                    await apiService.Client.PostAsJsonAsync("picking/new", insertPickingHead);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<PickingHead>(responseData);
                }
                CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(errorDetail.eCode);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null,
                    "getDocumentData"));

                Cursor = Cursors.Default;
            }

            return new PickingHead();
        }

        /// <summary>
        /// Each committed row edit sends all lines to the server, not just the edited one, but only
        /// when the edited row has a product code. The call isn't awaited, so the handler returns
        /// before the server answers.
        /// </summary>
        private void gvPosition_RowUpdated(object sender, RowObjectEventArgs e)
        {
            OrderPickingPosition updateRow = (OrderPickingPosition) e.Row;
            if (!string.IsNullOrEmpty(updateRow.Product_code))
                updatePickingPosition();
        }

        /// <summary>
        /// The payment method can only be changed while the document is being made and is a WMS
        /// order. On OK, the chosen method is kept in _selectedPaymentMethod, its name is shown and
        /// its id is stored in the editor's Tag; Cancel leaves the earlier choice.
        /// </summary>
        private void bePaymentMethod_Click(object sender, EventArgs e)
        {
            if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT && _wmsOrder)
            {
                using (SearchPaymentMethod searchPaymentMethod = new SearchPaymentMethod(_settings))
                {
                    if (searchPaymentMethod.ShowDialog(this) == DialogResult.OK)
                    {
                        _selectedPaymentMethod = searchPaymentMethod._selectedPaymentMethod;
                        bePaymentMethod.Text = _selectedPaymentMethod.Name;
                        bePaymentMethod.Tag = _selectedPaymentMethod.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the payment lookup: same status and _wmsOrder gate, with the result kept in
        /// _selectedDeliveryMethod and the editor's Text and Tag.
        /// </summary>
        private void beDeliveryMethod_Click(object sender, EventArgs e)
        {
            if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT && _wmsOrder)
            {
                using (SearchDeliveryMethod searchDeliveryMethod = new SearchDeliveryMethod(_settings))
                {
                    if (searchDeliveryMethod.ShowDialog(this) == DialogResult.OK)
                    {
                        _selectedDeliveryMethod = searchDeliveryMethod._selectedDeliveryMethod;
                        beDeliveryMethod.Text = _selectedDeliveryMethod.Name;
                        beDeliveryMethod.Tag = _selectedDeliveryMethod.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Receiver lookup for WMS orders, allowed both while the document is being made and while
        /// it is active. The customer search gets 2 as its last argument, where the payer lookup
        /// passes 1. On OK, every receiver box is overwritten from the chosen customer.
        /// </summary>
        private void beReceiverCode_Click(object sender, EventArgs e)
        {
            if (_wmsOrder && (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT || _pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.ACTIVE_DOCUMENT))
            {
                using (SearchCustomer searchCustomer = new SearchCustomer(_settings, "", 2))
                {
                    if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                    {
                        // The chosen customer is kept in _selectedBuyer; only the text boxes show
                        // its fields, and no server call is made here.
                        _selectedBuyer = searchCustomer._selectedCustomer;
                        beReceiverCode.Text = _selectedBuyer.erp_code;
                        teReceiverName.Text = _selectedBuyer.name;
                        teReceiverAddress.Text = _selectedBuyer.address;
                        teReceiverPost.Text = _selectedBuyer.postal_code;
                        teReceiverCity.Text = _selectedBuyer.city;
                        teReceiverTax.Text = _selectedBuyer.tax_number;
                        teReceiverPhone.Text = _selectedBuyer.phone;
                        teReceiverEmail.Text = _selectedBuyer.email;
                    }
                }
            }
        }

        /// <summary>
        /// Payer lookup with the same gate as the receiver lookup. The chosen customer goes into
        /// _selectedSupplier and all payer boxes are overwritten from it.
        /// </summary>
        private void bePayerCode_Click(object sender, EventArgs e)
        {
            if (_wmsOrder && (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT || _pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.ACTIVE_DOCUMENT))
            {
                using (SearchCustomer searchCustomer = new SearchCustomer(_settings, "", 1))
                {
                    if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                    {
                        _selectedSupplier = searchCustomer._selectedCustomer;
                        bePayerCode.Text = _selectedSupplier.erp_code;
                        tePayerName.Text = _selectedSupplier.name;
                        tePayerAddress.Text = _selectedSupplier.address;
                        tePayerPost.Text = _selectedSupplier.postal_code;
                        tePayerCity.Text = _selectedSupplier.city;
                        tePayerTax.Text = _selectedSupplier.tax_number;
                        tePayerPhone.Text = _selectedSupplier.phone;
                        tePayerEmail.Text = _selectedSupplier.email;
                    }
                }
            }
        }

        /// <summary>
        /// The issue warehouse can be chosen only while the head exists and is being made;
        /// _wmsOrder is not checked here. On OK, the location is kept in _selectedLocationFrom and
        /// its code and name fill the issue-warehouse boxes.
        /// </summary>
        private void beSaleWarehouseCode_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null && _pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT)
            {
                using (SearchLocation searchWarehouse = new SearchLocation(_settings, "", true, null, null, "", ""))
                {
                    if (searchWarehouse.ShowDialog(this) == DialogResult.OK)
                    {
                        _selectedLocationFrom = searchWarehouse._selectedLocation;
                        beIssueWarehouseCode.Text = _selectedLocationFrom.code;
                        teIssueWarehouseName.Text = _selectedLocationFrom.name;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the issue-warehouse lookup, but the result goes into _selectedLocationTo and the
        /// receive-warehouse boxes.
        /// </summary>
        private void beReceiveWarehouseCode_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null && _pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT)
            {
                using (SearchLocation searchWarehouse = new SearchLocation(_settings, "", true, null, null, "", ""))
                {
                    if (searchWarehouse.ShowDialog(this) == DialogResult.OK)
                    {
                        _selectedLocationTo = searchWarehouse._selectedLocation;
                        beReceiveWarehouseCode.Text = _selectedLocationTo.code;
                        teReceiveWarehouseName.Text = _selectedLocationTo.name;
                    }
                }
            }
        }

        /// <summary>
        /// Every row click tries to insert a row; insertRow only adds one when focus is on the
        /// grid's new-item row.
        /// </summary>
        private void gvPosition_RowClick(object sender, RowClickEventArgs e)
        {
            insertRow(false);
        }

        /// <summary>
        /// Appends a blank numbered line to the current order. This happens only for a WMS order
        /// whose head is in the editable status, and only when focus is on the new-item row or
        /// insertButton is true. insertButton true adds a row wherever focus is.
        /// </summary>
        public void insertRow(bool insertButton)
        {
            if (_wmsOrder)
            {
                if (_pickingHead != null && _pickingHead.id_status == EditableDocumentStatus)
                {
                    if (gvPosition.FocusedRowHandle == GridControl.NewItemRowHandle | insertButton)
                    {
                        int rowNumber;
                        if (_pickingHead.orderPositionList.Count == 0)
                        {
                            // An empty list starts numbering at 1.
                            rowNumber = 1;
                        }
                        else
                        {
                            // The new line number continues from the largest number in the list;
                            // rows without a number are skipped. Example: largest number 7 gives 8.
                            rowNumber = 1;
                            // Example: numbers 3, no number and 5 give 6 in any order; if no row
                            // has a number, the result stays 1.
                            foreach (OrderPickingPosition position in _pickingHead.orderPositionList)
                                if (position.Erp_position_number.HasValue && position.Erp_position_number.Value >= rowNumber)
                                    rowNumber = position.Erp_position_number.Value + 1;
                        }

                        // The new line has only the head id, the head's ERP document number and
                        // the position number. With no product code it is skipped by
                        // fillPickingPosition until a product is set.
                        OrderPickingPosition newRow = new OrderPickingPosition
                        {
                            Id_picking_head = _pickingHead.picking_head_id,
                            Erp_document_number = _pickingHead.erp_head,
                            Erp_position_number = rowNumber
                        };

                        // The list is rebound and refreshed so the grid shows the appended row.
                        // The flag makes the next EndSorting skip refocusing, so focus stays on
                        // the new row.
                        _pickingHead.orderPositionList.Add(newRow);
                        gcPosition.DataSource = _pickingHead.orderPositionList;
                        _addNewPosition = true;
                        gcPosition.RefreshDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// The edit form is blocked for the new-item row, and an empty line is appended
        /// in its place.
        /// </summary>
        private void gvPosition_EditFormShowing(object sender, EditFormShowingEventArgs e)
        {
            if (e.RowHandle == GridControl.NewItemRowHandle)
            {
                e.Allow = false;
                // Unlike insertRow, this blank line has no head id and no position number. It
                // stays local until it gets a product code.
                _pickingHead.orderPositionList.Add(new OrderPickingPosition { });
                gcPosition.RefreshDataSource();
            }
        }

        /// <summary>
        /// Copies lines from other picking documents into this order and sends one update for all
        /// lines. It runs only when a document ERP setting is selected (greater than zero). The
        /// selected positions are read after the dialog closes, whatever the dialog result.
        /// </summary>
        private void btnFillFromOtherOrders_Click(object sender, EventArgs e)
        {
            if (_currDocumentErpSetting > 0)
            {
                using (SelectPickingDocument selectDocument =
                    new SelectPickingDocument(_settings, "", null, -1))
                {
                    selectDocument.Owner = this;
                    selectDocument.ShowDialog();
                    // The foreach below needs this selection to be non-null; an empty selection
                    // adds nothing and sends no update.
                    var documentPositionList = selectDocument._selectedPickingPositionList;
                    List<OrderPickingPosition> orderPositionList = new List<OrderPickingPosition>();
                    foreach (PickingPosition documentPosition in documentPositionList)
                    {
                        // Each copied line keeps the source line's position number but gets new
                        // line and detail ids and, when added, this order's head id; only the first
                        // position detail is used, and missing details fall back to empty text,
                        // null, or warehouse id 1.
                        OrderPickingPosition newPosition = new OrderPickingPosition
                        {
                            Id_picking_head = documentPosition.Id_picking_head,
                            Erp_position_number = documentPosition.Erp_position_number,
                            Erp_document_number = documentPosition.Erp_document_number,
                            Id_picking_position = default,
                            Product = new WMS.Domain.Manager.Internal.Product
                            {
                                product_id = documentPosition.Product != null ? documentPosition.Product.product_id : -1,
                                code = documentPosition.Product?.code,
                                name = documentPosition.Product?.name,
                                description = documentPosition.Product?.description,
                                amount_in_pack = documentPosition.Product != null
                                    ? documentPosition.Product.amount_in_pack
                                    : 0,
                                unit_of_measure_short_code = documentPosition.Product?.unit_of_measure_short_code,
                                unit_of_measure_allow_decimal =
                                    documentPosition.Product != null
                                        ? documentPosition.Product.unit_of_measure_allow_decimal
                                        : false,
                                product_type_id = documentPosition.Product != null
                                    ? documentPosition.Product.product_type_id
                                    : -1,
                                product_type_short_code = documentPosition.Product?.product_type_short_code,
                                product_barcode_barcode = documentPosition.Product?.product_barcode_barcode
                            },
                            Expected_amount = documentPosition.Expected_amount,
                            Import_code = documentPosition.Import_code,
                            Note = documentPosition.Note,
                            Internal_note = documentPosition.Internal_note,
                            Id_picking_position_detail = default,
                            Serial =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].Serial
                                    : "",
                            Serial_due_date =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].Serial_due_date
                                    : null,
                            id_location_from = documentPosition.PositionDetailsDataList != null &&
                                               documentPosition.PositionDetailsDataList.Count > 0
                                ? documentPosition.PositionDetailsDataList[0].id_warehouse_from
                                : 1,
                            code_location_from =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].code_warehouse_from
                                    : "",
                            name_location_from =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].name_warehouse_from
                                    : "",
                            id_location_to = documentPosition.PositionDetailsDataList != null &&
                                             documentPosition.PositionDetailsDataList.Count > 0
                                ? documentPosition.PositionDetailsDataList[0].id_warehouse_to
                                : 1,
                            code_location_to =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].code_warehouse_to
                                    : "",
                            name_location_to =
                                documentPosition.PositionDetailsDataList != null &&
                                documentPosition.PositionDetailsDataList.Count > 0
                                    ? documentPosition.PositionDetailsDataList[0].name_warehouse_to
                                    : ""
                        };

                        orderPositionList.Add(newPosition);
                    }

                    // The list is built just above and is never null here; only a non-empty copy
                    // triggers the update.
                    if (orderPositionList != null && orderPositionList.Count > 0)
                    {
                        foreach (var item in orderPositionList)
                        {
                            // Each copied line gets this order's head id in place of the source
                            // document's. If there is no head, nothing is added, and
                            // updatePickingPosition returns false without a request.
                            if (_pickingHead != null)
                                item.Id_picking_head = _pickingHead.picking_head_id;
                            _pickingHead?.orderPositionList.Add(item);
                        }

                        // Not awaited, so the handler returns before the server answers; the grid
                        // is rebound only if the server answers true.
                        updatePickingPosition();
                    }
                }
            }
        }

        /// <summary>
        /// After a sort, focus goes back to the row stored in _currentPositionRow, except for the
        /// first sort after insertRow. That sort only clears the flag, so focus stays on the new
        /// row.
        /// </summary>
        private void gvPosition_EndSorting(object sender, EventArgs e)
        {
            if (!_addNewPosition)
            {
                gvPosition.FocusedRowHandle = _currentPositionRow;
            }
            else
            {
                _addNewPosition = false;
            }
        }

        /// <summary>
        /// Row context menus are replaced entirely: the default items are cleared and only the
        /// delete-lines item is added.
        /// </summary>
        private void gvPosition_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = (GridViewMenu) e.Menu;
                menu.Items.Clear();

                // The selection is taken when the menu opens and stored in the item, so deleting
                // acts on the rows selected at that moment even if the selection changes later.
                int[] selRowList = gvPosition.GetSelectedRows();

                menu.Items.Add(CreateSubMenuDeletePosition(selRowList));
            }
        }

        private DXMenuItem CreateSubMenuDeletePosition(int[] selPositionList)
        {
            // The item's text comes from the "Order_DeletePositions" key, and clicking it runs
            // DeletePositionItem_Click.
            DXMenuItem menu =
                new DXMenuItem(ls.GetString("Order_DeletePositions"), DeletePositionItem_Click);
            menu.Tag = selPositionList;
            return menu;
        }

        /// <summary>
        /// Reads the row handles stored in the clicked item's Tag when the menu was built and
        /// passes them to DeletePosition.
        /// </summary>
        private async void DeletePositionItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            int[] positionList = (int[]) item.Tag;
            DeletePosition(positionList);
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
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
