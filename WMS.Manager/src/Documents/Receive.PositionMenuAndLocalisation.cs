/*
 * Adds the Receive form's right-click row menu for changing a detail line's amount or serial
 * number. It also handles header navigation, document search, the reversal confirmation and the
 * localisation of labels, tabs and grid column captions. When the menu opens, each item stores the
 * detail row in its Tag and captures the parent position in its handler. The click handlers prompt
 * for text and pass it to async update methods, which post to the warehouse or master-data API.
 * The local row changes only when the server answers true. LocaliseFormControls fills every
 * caption through the ls lookup, then builds both column-caption maps and applies the
 * hidden-column setups.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Receive : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaces the detail grid's built-in context menu with edit actions, but only for super
        /// admins on a document whose status is not CLOSED_DOCUMENT; in every other case the grid's
        /// default menu is left unchanged.
        /// </summary>
        private void DetailView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs eargs)
        {
            if (_settings.SuperAdminActivated && _documentHead.Status != EnumStatus.CLOSED_DOCUMENT)
            {
                // Only menus opened on a data row are rebuilt, because the actions need a concrete
                // detail row from HitInfo.RowHandle; column-header or footer menus keep their
                // defaults.
                if (eargs.MenuType == GridMenuType.Row)
                {
                    GridView view = (GridView)sender;
                    DevExpress.XtraGrid.Menu.GridViewMenu menu = (DevExpress.XtraGrid.Menu.GridViewMenu)eargs.Menu;
                    // The default row items are removed so the menu shows only the custom actions
                    // added below.
                    menu.Items.Clear();

                    // The hit row is cast straight to DocumentPositionDetail, so this view must be
                    // bound to detail objects.
                    DocumentPositionDetail documentPositionDetail = (DocumentPositionDetail)view.GetRow(eargs.HitInfo.RowHandle);
                    // Finds the parent position by matching position_id to the detail's
                    // id_document_position. If several match, the first is used; if none match,
                    // indexing [0] on the empty list throws.
                    var documentPosition = _documentHead.documentPositionList.Where(dps => dps.position_id == documentPositionDetail.id_document_position).ToList()[0];

                    // The detail row travels in Tag and is read back by the click handler, while
                    // the parent position is captured by the lambda; both are needed by the update
                    // methods.
                    DXMenuItem changeAmountItem = new DXMenuItem(ls.GetString("Receive_PopUpMenu_ChangeAmount"), (s, e) => ChangeAmount_Click(s, e, documentPosition))
                    {
                        Tag = documentPositionDetail,
                        BeginGroup = true
                    };
                    // The icon is set only when the image collection holds that key, so a missing
                    // image leaves the item without an icon instead of failing.
                    if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png")) changeAmountItem.Image = navbarImageCollection.Images["Drafts_16x16.png"];
                    menu.Items.Add(changeAmountItem);

                    // The negated condition reduces to product_type_id being 2 or 4, and the OR
                    // adds 3. So the serial item appears only for types 2, 3 and 4: type 3 shows
                    // it, type 1 does not.
                    if (!(documentPosition.product.product_type_id != 2 && documentPosition.product.product_type_id != 4) || documentPosition.product.product_type_id == 3)
                    {
                        DXMenuItem changeSerialNumber = new DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeSerial"), (s, e) => ChangeSerialNumber_Click(s, e, documentPosition))
                        {
                            Tag = documentPositionDetail,
                            BeginGroup = true
                        };
                        if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png")) changeSerialNumber.Image = navbarImageCollection.Images["Drafts_16x16.png"];
                        menu.Items.Add(changeSerialNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Recovers the detail row from the clicked item's Tag and opens a text prompt prefilled
        /// with its current serial.
        /// </summary>
        private void ChangeSerialNumber_Click(object sender, EventArgs e, DocumentPosition selectedDocumentPosition)
        {
            DXMenuItem item = sender as DXMenuItem;
            DocumentPositionDetail documentPositionDetail = (DocumentPositionDetail)item.Tag;

            // A null Tag means no row was attached, and the handler then does nothing.
            if (documentPositionDetail != null)
            {
                using (CustomTextInput cti = new CustomTextInput(_settings, documentPositionDetail.serial))
                {
                    // Only OK passes the entered text on; cancelling leaves the serial untouched.
                    // The text is sent as typed, empty input included.
                    if (cti.ShowDialog() == DialogResult.OK)
                    {
                        updateSerialLot(selectedDocumentPosition, documentPositionDetail, cti.InputText);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the old and new serial of one detail row to the warehouse API and updates the
        /// local row only when the server replies true. Being async void, it returns to the caller
        /// at the first await, and its own try/catch is the only place its errors are handled.
        /// </summary>
        private async void updateSerialLot(DocumentPosition documentPosition, DocumentPositionDetail documentPositionDetail, string serialNum)
        {
            // Guards against a null row before its id is read.
            if (documentPositionDetail is null) return;

            try
            {
                // Reading document_position_detail_id.Value throws when the id is null, and the
                // catch below then shows that as an error message.
                DocumentPositionDetailChangedSerial documentPositionDetailChangedSerial = new DocumentPositionDetailChangedSerial()
                {
                    Document_Position_Detail_Id = documentPositionDetail.document_position_detail_id.Value,
                    Old_serial = documentPositionDetail.serial,
                    New_serial = serialNum
                };

                // The busy cursor is shown while the request is in flight; every exit path below
                // resets it to Default.
                Cursor = Cursors.AppStarting;
                // The payload is first serialised to a JSON string with Newtonsoft and then handed
                // to PostAsJsonAsync.
                HttpResponseMessage response = await apiServiceWarehouse.Client.PostAsJsonAsync("document-position-detail/serial-number/update", JsonConvert.SerializeObject(documentPositionDetailChangedSerial));

                if (response.IsSuccessStatusCode)
                {
                    // The body is read synchronously with .Result after the status check and
                    // deserialised as a single boolean.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<bool>(responseData);
                    // A false reply is not reported; the row simply keeps its old serial and the
                    // cursor is reset.
                    if (success)
                    {
                        documentPositionDetail.serial = serialNum;
                    }

                    Cursor = Cursors.Default;
                }
                else
                {
                    // Non-success status codes are turned into an error detail, and only its eCode
                    // is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                // Covers network failures, null ids and unparsable replies; the message is built
                // from the exception plus a context label.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateSerialLot", new object[0]));
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Recovers the detail row from Tag and prompts with its current amount formatted as text,
        /// then parses the reply as a decimal.
        /// </summary>
        private void ChangeAmount_Click(object sender, EventArgs e, DocumentPosition documentPosition)
        {
            DXMenuItem item = sender as DXMenuItem;
            DocumentPositionDetail documentPositionDetail = (DocumentPositionDetail)item.Tag;

            if (documentPositionDetail != null)
            {
                using (CustomTextInput cti = new CustomTextInput(_settings, documentPositionDetail.amount.ToString()))
                {
                    if (cti.ShowDialog() == DialogResult.OK)
                    {
                        // Decimal.TryParse uses the current culture, so the decimal separator
                        // depends on regional settings. Text that does not parse shows a localised
                        // message and sends nothing.
                        if (Decimal.TryParse(cti.InputText, out decimal newAmount))
                            updateAmount(documentPosition, documentPositionDetail, newAmount);
                        else
                            XtraMessageBox.Show(ls.GetString("Receive_ChangeAmount_Not_Decimal"));
                    }
                }
            }
        }
        /// <summary>
        /// Posts the amount change to the master-data API and, on a true reply, writes the new
        /// amount into the row and refreshes the position grid.
        /// </summary>
        private async void updateAmount(DocumentPosition documentPosition, DocumentPositionDetail selectedDocumentDetail, decimal newAmount)
        {
            if (selectedDocumentDetail is null) return;
            try
            {
                // The request carries the detail id, the product code from the parent position and
                // both amounts. For example, changing 10 to 12.5 sends Old_Amount 10 and
                // New_Amount 12.5. A null amount or id throws here and is caught below.
                DocumentChangedAmount documentChangedAmount = new DocumentChangedAmount()
                {
                    Document_position_detail_id = selectedDocumentDetail.document_position_detail_id.Value,
                    Product_code = documentPosition.Product_code,
                    New_Amount = newAmount,
                    Old_Amount = selectedDocumentDetail.amount.Value
                };

                Cursor = Cursors.AppStarting;
                // Unlike the serial update, the object itself is passed to PostAsJsonAsync, so it
                // is serialised only once.
                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync("product_amount/update_amount", documentChangedAmount);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<bool>(responseData);
                    // The local amount changes only after the server confirms. Without
                    // RefreshDataSource the grid would keep showing the old value, since setting
                    // the property does not redraw it.
                    if (success)
                    {
                        // Update document position detail row
                        selectedDocumentDetail.amount = newAmount;
                        gcPosition.RefreshDataSource();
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
            catch (Exception exc)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "updateSerialLot", new object[0]));
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Each navigation button passes the loaded head's id with a selector to getDocumentHeadId,
        /// and does nothing while no document is loaded.
        /// </summary>
        private void btnNextHead_Click(object sender, EventArgs e)
        {
            if (!(_documentHead is null))
            {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.NEXT);
            }
        }

        private void btnLastHead_Click(object sender, EventArgs e)
        {
            if (!(_documentHead is null))
            {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.LAST);
            }
        }

        private void btnPreviousHead_Click(object sender, EventArgs e)
        {
            if (!(_documentHead is null))
            {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.PREVIOUS);
            }
        }

        private void btnFirstHead_Click(object sender, EventArgs e)
        {
            if (!(_documentHead is null))
            {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.FIRST);
            }
        }

        /// <summary>
        /// Opens the document search only when a document ERP setting is selected (value above
        /// zero). The trimmed header text is used as the starting filter.
        /// </summary>
        private void teDocumentHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_currDocumentErpSetting > 0)
            {
                using (SearchDocument searchDocument = new SearchDocument(_settings, teDocumentHead.Text.Trim(), _currDocumentErpSetting))
                {
                    // Setting Owner keeps the search dialog tied to this form while it is open.
                    searchDocument.Owner = this;
                    searchDocument.ShowDialog();
                    // The dialog exposes its choice through _selectedDocument after closing. Null
                    // means nothing was picked, and then no document is loaded.
                    ResponseDocument selectedDocument = searchDocument._selectedDocument;
                    if (selectedDocument != null)
                    {
                        getDocumentHeadAsync(selectedDocument.Document_head_id);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before creating a reversal document for the loaded head on behalf
        /// of the current user.
        /// </summary>
        private void btnReversal_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs
            {
                Caption = ls.GetString("Action_Reversal"),
                Text = ls.GetString("DocumentReversal_confirmation_message"),
                Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel },
            };
            DialogResult result = XtraMessageBox.Show(args);
            // The prompt appears even with no document loaded, but the reversal runs only when a
            // head exists and the user chose Yes; Cancel or closing the box does nothing.
            if (_documentHead != null && result == DialogResult.Yes)
            {
                createReversalDocument(_settings.UserIdx, _documentHead.document_head_id);
            }
        }



        /// <summary>
        /// Sets the form title, layout labels, tooltips and tab captions from the localisation
        /// lookup, then builds the column caption maps and hidden-column setups for both grid
        /// levels.
        /// </summary>
        private void LocaliseFormControls()
        {
            // Form Labels and Controls Text 
            this.Text = ls.GetString("Receive_FormTitle");

            // Form Labels and Controls Text
            layoutControlItem27.Text = ls.GetString("Receive_FormTitle");
            layoutControlItem2.Text = ls.GetString("Receive_layoutControlItem2");
            layoutControlItem3.Text = ls.GetString("Receive_layoutControlItem3");
            layoutControlItem4.Text = ls.GetString("Receive_layoutControlItem4");
            layoutControlItem5.Text = ls.GetString("Receive_layoutControlItem5");
            layoutControlItem6.Text = ls.GetString("Receive_layoutControlItem6");
            layoutControlItem7.Text = ls.GetString("Receive_FormTitle");
            layoutControlItem8.Text = ls.GetString("ReceivelayoutControlItem8");
            layoutControlItem9.Text = ls.GetString("Receive_layoutControlItem9");
            layoutControlItem10.Text = ls.GetString("Receive_layoutControlItem10");
            layoutControlItem11.Text = ls.GetString("Receive_layoutControlItem11");
            layoutControlItem12.Text = ls.GetString("Receive_layoutControlItem12");
            layoutControlItem13.Text = ls.GetString("Receive_FormTitle");
            layoutControlItem14.Text = ls.GetString("Receive_layoutControlItem14");
            layoutControlItem15.Text = ls.GetString("Receive_layoutControlItem15");
            layoutControlItem16.Text = ls.GetString("Receive_layoutControlItem16");
            layoutControlItem17.Text = ls.GetString("Receive_layoutControlItem17");
            lciExportNote.Text = ls.GetString("Receive_lciExportNote");
            layoutControlItem19.Text = ls.GetString("Receive_FormTitle");
            layoutControlItem19.Text = ls.GetString("Receive_FormTitle");
            lciNote.Text = ls.GetString("Receive_layoutControlItem24");
            layoutControlItem25.Text = ls.GetString("Receive_layoutControlItem25");
            layoutControlItem26.Text = ls.GetString("Receive_layoutControlItem26");
            // layoutControlItem27 was already set to the form title above; this later assignment
            // replaces it, so its final text comes from Receive_layoutControlItem27.
            layoutControlItem27.Text = ls.GetString("Receive_layoutControlItem27");
            lciStatus.Text = ls.GetString("Receive_Status");
            lciDocumentErpSetting.Text = ls.GetString("Receive_lciDocumentErpSetting");
            lciInternalNote.Text = ls.GetString("Receive_lciInternalNote");
            layoutControl2.Text = ls.GetString("Receive_FormTitle");
            layoutControl3.Text = ls.GetString("Receive_FormTitle");
            lcNote.Text = ls.GetString("Receive_FormTitle");

            // Form ToolTips
            btnReversal.ToolTip = ls.GetString("Action_Reversal");
            btnEditNote.ToolTip = ls.GetString("Action_EditNote");

            // Tab page captions for positions, document links, carrier services, receiver and
            // payer, followed by the custom, payment and delivery fields.
            tpPosition.Text = ls.GetString("Receive_tpPosition");
            tpPositionDocumentLink.Text = ls.GetString("Receive_tpPositionDocumentLink");
            tpDeliveryCarrierServices.Text = ls.GetString("Receive_tpDeliveryCarrierServices");
            xtpReceiver.Text = ls.GetString("Receive_xtpReceiver");
            xtpPayer.Text = ls.GetString("Receive_xtpPayer");
            lciCustomField1.Text = ls.GetString("Receive_lciCustomField1");
            lciCustomField2.Text = ls.GetString("Receive_lciCustomField2");
            lciPaymentMethod.Text = ls.GetString("Receive_lciPaymentMethod");
            lciDeliveryMethod.Text = ls.GetString("Receive_lciDeliveryMethod");
            lciNumberOfPackages.Text = ls.GetString("Receive_lciNumberOfPackages");

            // The basic-info tab takes its caption from the Receive_xtpOther resource key.
            xtpBasicInfo.Text = ls.GetString("Receive_xtpOther");

            lciCreatedBy.Text = ls.GetString("Receive_lciCreatedBy");
            lciClosedBy.Text = ls.GetString("Receive_lciClosedBy");
            lciClosedDt.Text = ls.GetString("Receive_lciClosedDt");

            lciMarkedExportBy.Text = ls.GetString("Receive_lciMarkedExportBy");
            lciMarkedExportDt.Text = ls.GetString("Receive_lciMarkedExportDt");

            xtpPaymentAndDelivery.Text = ls.GetString("Receive_xtpPaymentAndDelivery");
            xtpNote.Text = ls.GetString("Receive_xtpNote");
            xtpWarehouse.Text = ls.GetString("Receive_xtpWarehouse");
            grpPnlWarehouse.Text = ls.GetString("Receive_grpPnlWarehouse");
            lciErpNumber.Text = ls.GetString("Receive_lciErpNumber");
            lciDeliveryCarrierErrors.Text = ls.GetString("Receive_xtpDeliveryServiceErrors");
            xtpProofOfDelivery.Text = ls.GetString("Receive_xtpProofOfDelivery");

            // Captions are set before hidden columns, and the top-level grid is handled before the
            // level-1 detail grid.
            SetColumnCaptions();
            SetHiddenColumns();

            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }

        /// <summary>
        /// Maps upper-case column keys of the position-level data to localised captions. Dotted
        /// keys such as PRODUCT.CODE address nested product properties.
        /// </summary>
        private void SetColumnCaptions()
        {
            // Each key is added with Add, so the map gains one entry per column name per call.
            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));
            columnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("SELECTEDPACKAGESFORPR", ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));
            columnCaptions.Add("UPN", ls.GetString("Column_UPN"));
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));
            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            columnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("BOOKMARK", ls.GetString("Column_BOOKMARK"));
            columnCaptions.Add("BOOKMARK_NOTE", ls.GetString("Column_BOOKMARK_NOTE"));
            columnCaptions.Add("ID_ROUTE_PLAN", ls.GetString("Column_ID_ROUTE_PLAN"));
            columnCaptions.Add("ROUTE_PLAN_NAME", ls.GetString("Column_ROUTE_PLAN_NAME"));
            columnCaptions.Add("WMS_NUMBER", ls.GetString("Column_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_NUMBER", ls.GetString("Column_ERP_HEAD_NUMBER"));
            columnCaptions.Add("ID_WORKER_ASSIGNEE", ls.GetString("Column_ID_WORKER_ASSIGNEE"));
            columnCaptions.Add("WORKER_ASSIGNEE_NAME", ls.GetString("Column_WORKER_ASSIGNEE_NAME"));
            columnCaptions.Add("ID_WORKER_CREATE", ls.GetString("Column_ID_WORKER_CREATE"));
            columnCaptions.Add("WORKER_CREATE_NAME", ls.GetString("Column_WORKER_CREATE_NAME"));
            columnCaptions.Add("CREATED_DATE_TIME", ls.GetString("Column_CREATED_DATE_TIME"));
            columnCaptions.Add("ID_WORKER_CLOSE", ls.GetString("Column_ID_WORKER_CLOSE"));
            columnCaptions.Add("WORKER_CLOSE_NAME", ls.GetString("Column_WORKER_CLOSE_NAME"));
            columnCaptions.Add("CLOSED_DATE_TIME", ls.GetString("Column_CLOSED_DATE_TIME"));
            columnCaptions.Add("RECEIVER_NAME", ls.GetString("Column_RECEIVER_NAME"));
            columnCaptions.Add("RECEIVER_SIGNATURE", ls.GetString("Column_RECEIVER_SIGNATURE"));
            columnCaptions.Add("DELIVERED_DATE_TIME", ls.GetString("Column_DELIVERED_DATE_TIME"));
            columnCaptions.Add("GPS_LATITUDE", ls.GetString("Column_GPS_LATITUDE"));
            columnCaptions.Add("GPS_LONGITUDE", ls.GetString("Column_GPS_LONGITUDE"));
            columnCaptions.Add("DELIVERY_NOTE", ls.GetString("Column_DELIVERY_NOTE"));
            columnCaptions.Add("SIGNATURE_STATUS", ls.GetString("Column_SIGNATURE_STATUS"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("Column_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("NUMBER_OF_CONFIRMED_PACKAGES", ls.GetString("Column_NUMBER_OF_CONFIRMED_PACKAGES"));
            columnCaptions.Add("ROUTE_PLAN_DATE_TIME", ls.GetString("Column_ROUTE_PLAN_DATE_TIME"));
            columnCaptions.Add("ID_CUSTOMER", ls.GetString("Column_ID_CUSTOMER"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("Column_CUSTOMER_NAME"));
        }

        /// <summary>
        /// Builds the caption map for the level-1 grid of position details, covering amounts,
        /// serial data, worker, stock and source location or warehouse.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            // AMOUNT, SERIAL and several other keys also appear in columnCaptions. Keeping them in
            // a separate map lets the detail level show its own captions for the same column
            // names.
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPositionLevel1_SERIAL_LOT"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel1_WORKER"));
            level1ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel1_STOCK_FROM"));
            level1ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel1_STOCK_TO"));
            level1ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            level1ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPosition_ID_DOCUMENT_POSITION"));
            level1ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level1ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level1ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level1ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
            level1ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentPositionDetail_LAST_CHANGE"));
            level1ColumnCaptions.Add("IDT_DOCUMENT_POSITION_DETAIL", ls.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL"));
            level1ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionDetail_LOT_NOTE"));
            level1ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionDetail_LOT_DATE_NOTE"));
            level1ColumnCaptions.Add("SCANNED_PRODUCT_CODE", ls.GetString("Column_SCANNED_PRODUCT_CODE"));
            level1ColumnCaptions.Add("SCANNED_BARCODE_FULL", ls.GetString("Column_SCANNED_BARCODE_FULL"));
        }
    }
}
