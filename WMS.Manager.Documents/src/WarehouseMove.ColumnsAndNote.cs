/*
 * Builds the WarehouseMove form's localised captions, fills the column caption maps and
 * hidden-column lists used to label the form's grids, and saves each grid's layout when the form
 * closes. It also handles the per-worker document note: the current user's note is edited in a
 * dialog, posted to the document API, and on success the cached note list and the note memo are
 * rebuilt. On load, a lookup of ERP document settings is filled from a second API endpoint, and
 * Save sends the head only while its status is 101. The handlers share the fields _documentHead,
 * _settings, ls and apiService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;
using DocumentHead = WMS.Domain.Manager.Internal.DocumentHead;
using PrintingSystem = WMS.Domain.Manager.PrintingSystem;
using DevExpress.XtraLayout;
using Audit = WMS.Domain.Manager.Internal.Audit;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Win32;
using Newtonsoft.Json;
using DevExpress.Utils.Menu;
using DevExpress.XtraMap;
using Document = WMS.Domain.Manager.Internal.Document;
using WMS.Domain;
using WMS.Manager.Common;
using DevExpress.XtraGrid.Menu;
using System.Net.Http.Formatting;


namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        #region Metode s povezavami na zaslon in menije
        
        // localisation
        private void LocaliseFormControls()
        {
            // form
            this.Text = ls.GetString("WarehouseMove_FormTitle");

            // data
            layoutControlItem2.Text = ls.GetString("WarehouseMove_layoutControlItem2");
            layoutControlItem3.Text = ls.GetString("WarehouseMove_layoutControlItem3");
            layoutControlItem4.Text = ls.GetString("WarehouseMove_layoutControlItem4");
            layoutControlItem5.Text = ls.GetString("WarehouseMove_layoutControlItem5");
            layoutControlItem6.Text = ls.GetString("WarehouseMove_layoutControlItem6");
            // Several controls share one resource key, such as WarehouseMove_FormTitle here and
            // for layoutControlItem19, layoutControlItem20, layoutControl2 and layoutControl3, so
            // changing that resource string relabels all of them at once.
            layoutControlItem7.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControlItem8.Text = ls.GetString("WarehouseMove_layoutControlItem8");
            layoutControlItem9.Text = ls.GetString("WarehouseMove_layoutControlItem9");
            layoutControlItem10.Text = ls.GetString("WarehouseMove_layoutControlItem10");
            layoutControlItem11.Text = ls.GetString("WarehouseMove_layoutControlItem11");
            layoutControlItem12.Text = ls.GetString("WarehouseMove_layoutControlItem12");
            layoutControlItem14.Text = ls.GetString("WarehouseMove_layoutControlItem14");
            layoutControlItem15.Text = ls.GetString("WarehouseMove_layoutControlItem15");
            layoutControlItem17.Text = ls.GetString("WarehouseMove_layoutControlItem17");

            // layoutControlItem16 reads the layoutControlItem17 key, so both items show the same
            // text.
            layoutControlItem16.Text = ls.GetString("WarehouseMove_layoutControlItem17");

            lciExportNote.Text = ls.GetString("WarehouseMove_lciExportNote");
            layoutControlItem19.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControlItem19.Text = ls.GetString("WarehouseMove_FormTitle");

            layoutControlItem20.Text = ls.GetString("WarehouseMove_FormTitle");
            lciStatus.Text = ls.GetString("WarehouseMove_Status");
            layoutControlItem23.Text = ls.GetString("WarehouseMove_layoutControlItem23");
            layoutControlItem24.Text = ls.GetString("WarehouseMove_layoutControlItem24");
            layoutControlItem25.Text = ls.GetString("WarehouseMove_layoutControlItem25");
            layoutControlItem26.Text = ls.GetString("WarehouseMove_layoutControlItem26");
            lciCourierPackageNumber.Text = ls.GetString("WarehouseMove_lciCourierPackageNumber");
            lciDocumentErpSetting.Text = ls.GetString("Documents_lciDocumentErpSetting");

            layoutControl2.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControl3.Text = ls.GetString("WarehouseMove_FormTitle");

            btnReversal.ToolTip = ls.GetString("Action_Reversal");
            btnEditNote.ToolTip = ls.GetString("Action_EditNote");
            tpPosition.Text = ls.GetString("WarehouseMove_tpPosition");
            tpPositionDocumentLink.Text = ls.GetString("WarehouseMove_tpPositionDocumentLink");
            xtpReceiver.Text = ls.GetString("WarehouseMove_xtpReceiver");
            xtpPayer.Text = ls.GetString("WarehouseMove_xtpPayer");
            lciCustomField1.Text = ls.GetString("WarehouseMove_lciCustomField1");
            lciCustomField2.Text = ls.GetString("WarehouseMove_lciCustomField2");
            lciPaymentMethod.Text = ls.GetString("WarehouseMove_lciPaymentMethod");
            lciDeliveryMethod.Text = ls.GetString("WarehouseMove_lciDeliveryMethod");
            lciNumberOfPackages.Text = ls.GetString("WarehouseMove_lciNumberOfPackages");
            // xtpBasicInfo takes its caption from the WarehouseMove_xtpOther key.
            xtpBasicInfo.Text = ls.GetString("WarehouseMove_xtpOther");
            lciCreatedBy.Text = ls.GetString("WarehouseMove_lciCreatedBy");
            lciClosedBy.Text = ls.GetString("WarehouseMove_lciClosedBy");
            lciClosedDt.Text = ls.GetString("WarehouseMove_lciClosedDt");
            lciMarkedExportBy.Text = ls.GetString("WarehouseMove_lciMarkedExportBy");
            lciMarkedExportDt.Text = ls.GetString("WarehouseMove_lciMarkedExportDt");
            xtpPaymentAndDelivery.Text = ls.GetString("WarehouseMove_xtpPaymentAndDelivery");
            xtpNote.Text = ls.GetString("WarehouseMove_xtpNote");
            xtpWarehouse.Text = ls.GetString("WarehouseMove_xtpWarehouse");
            lciPickingWarehouseName.Text = ls.GetString("WarehouseMove_lciPickingWarehouseName");
            lciPickingWarehouseCode.Text = ls.GetString("WarehouseMove_lciPickingWarehouseCode");
            grpPnlWarehousePicking.Text = ls.GetString("WarehouseMove_grpPnlWarehousePicking");
            grpPnlWarehouse.Text = ls.GetString("WarehouseMove_grpPnlWarehouse");
            tpDeliveryCarrierServices.Text = ls.GetString("WarehouseMove_tpDeliveryCarrierServices");
            lciErpNumber.Text = ls.GetString("WarehouseMove_lciErpNumber");
            lciDeliveryCarrierErrors.Text = ls.GetString("WarehouseMove_xtpDeliveryServiceErrors");
            xtpProofOfDelivery.Text = ls.GetString("WarehouseMove_xtpProofOfDelivery");

            // The caption maps and hidden-column lists are filled only here, so they must be
            // complete before a grid view is handed to RenameAndHideColumns with them.
            SetColumnCaptions();
            SetHiddenColumns();

            // The level-1 setup runs after the top-level one, and SetLevel1ColumnCaptions also
            // adds more keys to columnCaptions.
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }

        /// <summary>
        /// Maps a column key to a localised caption. Entries are added with Add, so calling this
        /// more than once on the same map, or adding a key that another method already placed in
        /// columnCaptions, would collide on that key.
        /// </summary>
        private void SetColumnCaptions()
        {
            // position
            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            // The dotted keys name members of the nested PRODUCT object. PRODUCT and PRODUCT.CODE
            // both take the DocumentPosition_PRODUCT_CODE caption.
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));

            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));

            // Keys from here on cover the delivery-carrier, route-plan and delivery-confirmation
            // columns that the form's other grids show, alongside the position keys above.
            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));

            // Several keys below (PICKING_HEAD_ID, ID_DOCUMENT_ERP_SETTING, ID_ROUTE_PLAN,
            // ID_WORKER_*, ID_CUSTOMER) get a caption even though SetHiddenColumns hides them, so
            // they read correctly if a user shows them again.
            columnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("BOOKMARK", ls.GetString("Column_BOOKMARK"));
            columnCaptions.Add("BOOKMARK_NOTE", ls.GetString("Column_BOOKMARK_NOTE"));
            
            //PositionDocumentLink
            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));

            //Delivery
            columnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("SELECTEDPACKAGESFORPR", ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));

            columnCaptions.Add("UPN", ls.GetString("Column_UPN"));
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
        /// Fills level1ColumnCaptions for the detail level under each position. It also adds nine
        /// keys to the shared columnCaptions map, so none of those keys may appear in
        /// SetColumnCaptions too.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            // position detail
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPositionLevel1_SERIAL_LOT"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel1_WORKER"));
            level1ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel1_STOCK_FROM"));   // for Other losses
            level1ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel1_STOCK_TO"));   // for Other profits
            level1ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            level1ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPosition_ID_DOCUMENT_POSITION"));

            // These keys go into columnCaptions, not level1ColumnCaptions. A grid that lists
            // position details at the top level can then caption AMOUNT, SERIAL and the link
            // columns with the DocumentPosition_* texts.
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));
            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));

            // document position detail 
            level1ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level1ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level1ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level1ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
            level1ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentPositionDetail_LAST_CHANGE"));
            level1ColumnCaptions.Add("IDT_DOCUMENT_POSITION_DETAIL", ls.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL"));
            level1ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionDetail_LOT_NOTE"));
            level1ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionDetail_LOT_DATE_NOTE"));
        }

        /// <summary>
        /// Lists top-level column keys that start hidden, mostly internal ids. Their readable
        /// counterparts, such as WORKER_CREATE_NAME and ROUTE_PLAN_NAME, stay visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_POSITION");
            hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            hiddenColumns.Add("PICKING_HEAD_ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");

            hiddenColumns.Add("ID_ROUTE_PLAN");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_WORKER_ASSIGNEE");
            hiddenColumns.Add("ID_WORKER_CREATE");
            hiddenColumns.Add("ID_WORKER_CLOSE");
            // CLOSED_DATE_TIME, WORKER_ASSIGNEE_NAME and RECEIVER_SIGNATURE are hidden even though
            // they are not id columns.
            hiddenColumns.Add("CLOSED_DATE_TIME");
            hiddenColumns.Add("WORKER_ASSIGNEE_NAME");
            hiddenColumns.Add("RECEIVER_SIGNATURE");
            hiddenColumns.Add("ID_CUSTOMER");
        }

        /// <summary>
        /// Hidden keys for the detail level. The detail id and parent position id link rows, and
        /// the location and warehouse fields are hidden by default.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");

            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_LOCATION_FROM");
            level1hiddenColumns.Add("CODE_LOCATION_FROM");
            level1hiddenColumns.Add("NAME_LOCATION_FROM");
            level1hiddenColumns.Add("ID_WAREHOUSE_FROM");
            level1hiddenColumns.Add("CODE_WAREHOUSE_FROM");
            level1hiddenColumns.Add("NAME_WAREHOUSE_FROM");
            level1hiddenColumns.Add("IS_SAMPLE");
            level1hiddenColumns.Add("PRODUCTION_LINE");
        }

        /// <summary>
        /// Passes the view, its caption map and its hidden list to GridLocalisation together with a
        /// per-grid layout file name, so each grid control keeps its own saved layout.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            // The layout file path is built from the form folder and the grid control name, e.g. a
            // view in gcPosition gives WarehouseMove\gcPosition.xml.
            string fileName = "WarehouseMove\\" + gridView.GridControl.Name + ".xml";
            // A new GridLocalisation is created for each call, so no localisation state carries
            // over between grids.
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, fileName);
        }

        /// <summary>
        /// Runs each time the form regains focus, so the ribbon's row count follows gvPosition when
        /// the user switches between open forms.
        /// </summary>
        private void WarehouseMove_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }

        private void WarehouseMove_FormClosing(object sender, FormClosingEventArgs e)
        {
            // position
            gvPosition.ClearColumnsFilter();
            // The column filter is cleared before each save so that the grid state handed to
            // SaveGrid has no filter in it. The file name is the grid control name plus .xml under
            // FormName, and the same pattern repeats for the other three grids.
            GridLocalisation gridLocalisationPosition = new GridLocalisation();
            gridLocalisationPosition.SaveGrid(gcPosition, FormName, gcPosition.Name + ".xml");

            // PositionDocumentLink
            gvPositionDocumentLink.ClearColumnsFilter();
            GridLocalisation gridLocalisationPositionDocumentLink = new GridLocalisation();
            gridLocalisationPositionDocumentLink.SaveGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");

            // DeliveryCarrierServices
            gvDeliveryCarrierServices.ClearColumnsFilter();
            GridLocalisation gridLocalisationDeliveryCarrierServices = new GridLocalisation();
            gridLocalisationDeliveryCarrierServices.SaveGrid(gcDeliveryCarrierServices, FormName, gcDeliveryCarrierServices.Name + ".xml");
            
            // ProofOfDelivery
            gvProofOfDelivery.ClearColumnsFilter();
            GridLocalisation gridLocalisationProofOfDelivery = new GridLocalisation();
            gridLocalisationProofOfDelivery.SaveGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
        }
        #endregion

        /// <summary>
        /// Edits only the current user's note, since notes are matched on id_worker against
        /// _settings.UserIdx. Nothing happens when no document head is loaded.
        /// </summary>
        private void btnEditNote_Click(object sender, EventArgs e)
        {

            if(_documentHead != null)
            {
                // Find returns the first note of this worker. MergeDocumentNote later removes
                // every note of the worker before adding the new one, so the list keeps at most
                // one per worker after a successful save.
                DocumentNote note = _documentHead.documentNoteList.Find(x => x.id_worker == _settings.UserIdx);
                if (note == null){
                    // A new note is not put into documentNoteList here. It is added only after the
                    // server confirms the save.
                    note = new DocumentNote
                    {
                        id_document_head = _documentHead.document_head_id,
                        id_worker = _settings.UserIdx,
                        worker_full_name = _settings.LastLoggedInUser
                    };
                }

                // The dialog opens with the note's current message, which is null for a new note.
                // Cancelling leaves the note and the list untouched.
                using (CustomTextInput ctInput = new CustomTextInput(_settings, note.message))
                {
                    if (ctInput.ShowDialog() == DialogResult.OK)
                    {
                        // For an existing note this object is the one held in documentNoteList, so
                        // the message and time change in the cached list as soon as OK is pressed,
                        // before the server replies.
                        note.modify_datetime = DateTime.Now;
                        note.message = ctInput.InputText;
                        // MergeDocumentNote is async void and is not awaited, so the click handler
                        // returns while the post is still running.
                        MergeDocumentNote(note);
                    }
                }
            }
        }

        /// <summary>
        /// Posts the note to document/updateWorkerNote and, if the server returns true, replaces
        /// this worker's entry in the cached list and redraws the note memo. The wait cursor is
        /// reset on each exit path: success, false reply, HTTP error and exception.
        /// </summary>
        private async void MergeDocumentNote(DocumentNote note)
        {
            // Guards against the head being cleared between the click and this call, because the
            // list update below dereferences it.
            if(_documentHead == null) return;

            try
            {
                this.Cursor = Cursors.AppStarting;
                // The note is first turned into a JSON string with Json.NET, and PostAsJsonAsync
                // then writes that string as the request body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/updateWorkerNote", JsonConvert.SerializeObject(note));

                if (response.IsSuccessStatusCode)
                {
                    // Parse the response body.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is expected to be a bare JSON boolean, e.g. true. Any other body
                    // makes DeserializeObject throw, and the catch below reports it.
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                        // Removal matches on the current user id, which is the id_worker every
                        // note edited here carries.
                        _documentHead.documentNoteList.RemoveAll(x => (x.id_worker == _settings.UserIdx));
                        // An empty message deletes the note: the worker's old entry is already
                        // removed, and nothing is added back, e.g. clearing the text and pressing
                        // OK drops that worker's line from the memo.
                        if (!String.IsNullOrEmpty(note.message))
                            _documentHead.documentNoteList.Add(note);
                        FillDocumentNote();

                    }
                    else
                    {
                        XtraMessageBox.Show("Posodobitev ni bila uspešna");
                    }

                    // The cursor is reset in both inner branches because a false reply still
                    // counts as a successful HTTP response.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, the error code pulled from the response is shown
                    // and the cached list is left as it was.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a deserialisation failure, is reported with the method
                // name as context, and the list stays unchanged.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));
                this.Cursor = Cursors.Default;
            }  	      
        }
        
        /// <summary>
        /// Rebuilds the memo from documentNoteList with one line per note in list order. It reads
        /// _documentHead without a null check, so a head must be loaded.
        /// </summary>
        private void FillDocumentNote()
        {
            if (_documentHead.documentNoteList != null)
            {
                // The memo is cleared first because the loop appends. Without the reset, a second
                // call would repeat every line.
                meNote.Text = "";
                foreach (DocumentNote note in _documentHead.documentNoteList)
                {
                   // Each line reads name (id) : message, e.g. worker 7 with message late gives
                   // "<name> (7) : late" followed by CRLF, and the last line also ends with CRLF.
                   meNote.Text += note.worker_full_name + " (" + note.id_worker + ") : " + note.message + "\r\n";
                }
            }
            else
            {
                // A null list shows an empty memo, the same as an empty list.
                meNote.Text = "";
            }

        }

        /// <summary>
        /// The settings load is started without waiting, so the form appears before the ERP setting
        /// lookup has its data.
        /// </summary>
        private void WarehouseMove_Load(object sender, EventArgs e)
        {
            getIssueDocumentErpSettingsAsync();
        }
        
        /// <summary>
        /// Loads the ERP document settings for selector 3 into lueDocumentErpSetting and preselects
        /// one of them. An HTTP error closes the form, but an exception only shows a message.
        /// </summary>
        private async void getIssueDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // A separate ApiService is built with its own base path instead of the shared
                // apiService field. The interpolation yields documentTypeSelector=3.
                var response = await new ApiService(_settings, "/ManagerDocumentSettingApi.svc/").Client.GetAsync($"documents/list/search?documentTypeSelector={3}");
                
                if (response.IsSuccessStatusCode)
                {
                    
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Document> receiveDocuments = JsonConvert.DeserializeObject<List<Document>>(responseData);

                    if (receiveDocuments != null)
                    {
                        //lueDocumentErpSetting
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        // The lookup shows title and stores erp_setting_id as its value, so
                        // EditValue below must be an erp_setting_id.
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";
                        // The two lookup columns are added on every call, so running this method
                        // again on the same form would add them a second time.
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));
                        
                        // With an empty list the data source is set but no value is selected.
                        if (receiveDocuments.Count > 0)
                        {
                            // -1 in _currDocumentErpSetting is treated as no stored setting. Any
                            // other value is selected as is, even if it is not among the loaded
                            // ids.
                            if (_currDocumentErpSetting != -1)
                            {
                                lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            }
                            else
                            {
                                // With no stored setting the first entry is chosen, e.g. a list
                                // whose first item has erp_setting_id 12 leaves EditValue at 12.
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            } 
                        }
                    }
                    else
                    {
                        // A null deserialisation result, such as a body of null, leaves the lookup
                        // without a data source.
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }
                    this.Cursor = Cursors.Default;   
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // The form is closed before the error message box is shown, so the message
                    // appears after the form is gone.
                    this.Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
                
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Unlike the HTTP error path, an exception leaves the form open with the lookup
                // unfilled.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getIssueDocumentErpSettingsAsync"));
            }
        }

        /// <summary>
        /// Saves only when the head status is 101, and for any other status a localised message is
        /// shown. _documentHead is read without a null check, so a head must be loaded before Save
        /// is pressed.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_documentHead.Status == 101)
            {
                // Awaiting updateDocumentHead keeps any exception it throws inside this handler's
                // async flow instead of leaving it unobserved.
                await updateDocumentHead();
            }
            else
            {
                // v statusu 102 ne more spremijat
                XtraMessageBox.Show(ls.GetString("Receive_document_not_active_change_not_allowed"));
            }
        }
    }
}
