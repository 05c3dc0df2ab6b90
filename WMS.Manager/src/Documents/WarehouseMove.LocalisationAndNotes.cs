/*
 * Drives the warehouse-move document form from its toolbar buttons, its localisation step, its
 * closing and load events and its per-worker note editing. Navigation, search, reversal and note
 * actions work on the loaded `_documentHead`, and most of them do nothing while it is null.
 * LocaliseFormControls sets control captions from the `ls` resources, then fills the column
 * caption maps and hidden-column lists, which are keyed by data column names. A note edit goes
 * from btnEditNote_Click to MergeDocumentNote. That posts the note to the API and, on success,
 * updates the head's note list and refreshes the note editors through FillDocumentNote. On
 * closing, four grid layouts are saved per user.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using static WMS.Domain.IFC;
using CefSharp.DevTools.Debugger;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Domain.Manager.Request;
using WMS.Domain;
using CefSharp;
using WMS.Domain.Manager;
using System.Net.Http.Headers;
using DevExpress.XtraReports.UI;
using CefSharp.DevTools.DOM;
using DevExpress.Data.Extensions;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraReports.UserDesigner;

namespace WMS.Manager.Documents {
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm {

        #region BUTTON CLICKS
        /// <summary>
        /// Asks getDocumentHeadId for the document before the current one by passing the current
        /// head id and the PREVIOUS selector. Without a loaded head there is no id to start from,
        /// so the click is ignored.
        /// </summary>
        private void btnPreviousHead_Click(object sender, EventArgs e) {
            if (_documentHead != null) {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.PREVIOUS);
            }
        }

        /// <summary>
        /// Like the previous-document button, but with the FIRST selector. The current head id is
        /// still passed, and the click does nothing until a document is loaded.
        /// </summary>
        private void btnFirstHead_Click(object sender, EventArgs e) {
            if (_documentHead != null) {
                getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.FIRST);
            }
        }






        /// <summary>
        /// Opens the document search only when an ERP document setting is chosen, that is when
        /// `_currDocumentErpSetting` is above zero. With 0 or a negative value the button does
        /// nothing. The trimmed text of the head editor seeds the search, so a partly typed number
        /// narrows the results.
        /// </summary>
        private void teDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            if(_currDocumentErpSetting > 0) {
                // The dialog is shown modally with this form as owner, and the using block
                // disposes it only after its selection has been read.
                using (SearchDocument sd = new SearchDocument(_settings, this.teDocumentHead.Text.Trim(), _currDocumentErpSetting)) {

                    sd.Owner = this;
                    sd.ShowDialog();

                    // The selection is read after ShowDialog returns. It stays null when the user
                    // closes the dialog without picking a document, and in that case nothing is
                    // loaded.
                    ResponseDocument selectedDocument = sd._selectedDocument;

                    if (selectedDocument != null) {
                        // The chosen document is loaded by its head id through
                        // getDocumentHeadAsync, which replaces what the form currently shows.
                        getDocumentHeadAsync(selectedDocument.Document_head_id);

                    }
                }
            }
        }

        /// <summary>
        /// Creates a reversal of the loaded document for the logged-in user, but only after a
        /// Yes/Cancel confirmation. Cancel or closing the box leaves the document unchanged.
        /// </summary>
        private void btnReversal_Click(object sender, EventArgs e) {
            // The message box arguments are built first. Because the null check on `_documentHead`
            // comes before XtraMessageBox.Show in the condition, the confirmation never appears
            // while no document is loaded.
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            // Sets the caption of the message box.
            args.Caption = ls.GetString("Action_Reversal");
            // Sets the message text.
            args.Text = ls.GetString("DocumentReversal_confirmation_message");
            // Sets the message box buttons.
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };
            // Shows the message box based on the specified arguments.
            if (_documentHead != null && XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes) {
                // The reversal is requested with the user index from `_settings` and the id of the
                // loaded head. The result is handled inside createReversalDocument.
                createReversalDocument(_settings.UserIdx, _documentHead.document_head_id);
            }
        }
        #endregion

        #region LOCALISATION
        /// <summary>
        /// Applies localised text to the form title, layout items, buttons and tabs, then fills the
        /// column caption and hidden-column collections. Each value is read from `ls` by a resource
        /// key. Several layout items and layout controls reuse the form-title key, so they show the
        /// same text as the window title.
        /// </summary>
        private void LocaliseFormControls() {
            // LOCALISE FORM
            this.Text = ls.GetString("WarehouseMove_FormTitle");
            // Localise LayoutControlItems
            layoutControlItem2.Text = ls.GetString("WarehouseMove_layoutControlItem2");
            layoutControlItem3.Text = ls.GetString("WarehouseMove_layoutControlItem3");
            layoutControlItem4.Text = ls.GetString("WarehouseMove_layoutControlItem4");
            layoutControlItem5.Text = ls.GetString("WarehouseMove_layoutControlItem5");
            layoutControlItem6.Text = ls.GetString("WarehouseMove_layoutControlItem6");
            layoutControlItem7.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControlItem8.Text = ls.GetString("WarehouseMove_layoutControlItem8");
            layoutControlItem9.Text = ls.GetString("WarehouseMove_layoutControlItem9");
            layoutControlItem10.Text = ls.GetString("WarehouseMove_layoutControlItem10");
            layoutControlItem11.Text = ls.GetString("WarehouseMove_layoutControlItem11");
            layoutControlItem12.Text = ls.GetString("WarehouseMove_layoutControlItem12");
            layoutControlItem14.Text = ls.GetString("WarehouseMove_layoutControlItem14");
            layoutControlItem15.Text = ls.GetString("WarehouseMove_layoutControlItem15");

            
            layoutControlItem17.Text = ls.GetString("WarehouseMove_layoutControlItem17");
            layoutControlItem16.Text = ls.GetString("WarehouseMove_layoutControlItem17");
            // Export note, status, note and internal note items each read their own resource keys,
            // even where the control name differs from the key, as `lciNote` does with
            // layoutControlItem24.
            lciExportNote.Text = ls.GetString("WarehouseMove_lciExportNote");
            layoutControlItem19.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControlItem19.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControlItem20.Text = ls.GetString("WarehouseMove_FormTitle");
            lciStatus.Text = ls.GetString("WarehouseMove_Status");
            layoutControlItem23.Text = ls.GetString("WarehouseMove_layoutControlItem23");
            lciNote.Text = ls.GetString("WarehouseMove_layoutControlItem24");
            layoutControlItem25.Text = ls.GetString("WarehouseMove_layoutControlItem25");
            layoutControlItem26.Text = ls.GetString("WarehouseMove_layoutControlItem26");
            lciCourierPackageNumber.Text = ls.GetString("WarehouseMove_lciCourierPackageNumber");
            lciDocumentErpSetting.Text = ls.GetString("Documents_lciDocumentErpSetting");
            lciInternalNote.Text = ls.GetString("WarehouseMove_lciInternalNote");
            // Localise Layout controls
            layoutControl2.Text = ls.GetString("WarehouseMove_FormTitle");
            layoutControl3.Text = ls.GetString("WarehouseMove_FormTitle");
            // Localise buttons
            btnReversal.ToolTip = ls.GetString("Action_Reversal");
            btnEditNote.ToolTip = ls.GetString("Action_EditNote");
            // Localise tabs
            tpPosition.Text = ls.GetString("WarehouseMove_tpPosition");
            tpPositionDocumentLink.Text = ls.GetString("WarehouseMove_tpPositionDocumentLink");
            xtpReceiver.Text = ls.GetString("WarehouseMove_xtpReceiver");

            xtpPayer.Text = ls.GetString("WarehouseMove_xtpPayer");
            // The custom fields, payment and delivery methods, package count and creator and
            // closer details sit on the payer and basic info tabs. The basic info tab reads its
            // text from the key ending in xtpOther.
            lciCustomField1.Text = ls.GetString("WarehouseMove_lciCustomField1");
            lciCustomField2.Text = ls.GetString("WarehouseMove_lciCustomField2");
            lciPaymentMethod.Text = ls.GetString("WarehouseMove_lciPaymentMethod");
            lciDeliveryMethod.Text = ls.GetString("WarehouseMove_lciDeliveryMethod");
            lciNumberOfPackages.Text = ls.GetString("WarehouseMove_lciNumberOfPackages");
            xtpBasicInfo.Text = ls.GetString("WarehouseMove_xtpOther");
            lciCreatedBy.Text = ls.GetString("WarehouseMove_lciCreatedBy");
            lciClosedBy.Text = ls.GetString("WarehouseMove_lciClosedBy");
            lciClosedDt.Text = ls.GetString("WarehouseMove_lciClosedDt");
            lciMarkedExportBy.Text = ls.GetString("WarehouseMove_lciMarkedExportBy");
            lciMarkedExportDt.Text = ls.GetString("WarehouseMove_lciMarkedExportDt");
            xtpPaymentAndDelivery.Text = ls.GetString("WarehouseMove_xtpPaymentAndDelivery");
            xtpNote.Text = ls.GetString("WarehouseMove_xtpNote");
            xtpWarehouse.Text = ls.GetString("WarehouseMove_xtpWarehouse");
            // The picking warehouse items and both warehouse group panels are captioned together,
            // so the warehouse tab shows the picking and target warehouse groups with localised
            // headers.
            lciPickingWarehouseName.Text = ls.GetString("WarehouseMove_lciPickingWarehouseName");
            lciPickingWarehouseCode.Text = ls.GetString("WarehouseMove_lciPickingWarehouseCode");
            grpPnlWarehousePicking.Text = ls.GetString("WarehouseMove_grpPnlWarehousePicking");
            grpPnlWarehouse.Text = ls.GetString("WarehouseMove_grpPnlWarehouse");
            tpDeliveryCarrierServices.Text = ls.GetString("WarehouseMove_tpDeliveryCarrierServices");
            lciErpNumber.Text = ls.GetString("WarehouseMove_lciErpNumber");
            lciDeliveryCarrierErrors.Text = ls.GetString("WarehouseMove_xtpDeliveryServiceErrors");
            xtpProofOfDelivery.Text = ls.GetString("WarehouseMove_xtpProofOfDelivery");
            // LOCALISE ROW HEADER COLUMNS

            SetColumnCaptions();
            // Hidden lists are filled after the captions. SetLevel1ColumnCaptions also adds keys
            // to columnCaptions, so the top-level caption map is complete only once it has
            // returned.
            SetHiddenColumns();
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }

        /// <summary>
        /// Maps data column names of the top-level grids to localised captions. Keys are column
        /// field names, including dotted names such as PRODUCT.CODE for nested product properties.
        /// </summary>
        private void SetColumnCaptions() {
            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            // PRODUCT and PRODUCT.CODE both read the same product-code resource, so the flat and
            // the nested product column get one caption.
            columnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            // From SERVICEID on, the keys use the shared Column_ resources instead of the
            // DocumentPosition_ ones. The map therefore also names columns that are not document
            // position fields, such as carrier services, route plans, workers and delivery
            // confirmation.
            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            columnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));

            // The key PICKING_HEAD_ID reads the resource named Column_ID_PICKING_HEAD. Key and
            // resource name differ in order, so a change to either must keep this pair together.
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));

            columnCaptions.Add("BOOKMARK", ls.GetString("Column_BOOKMARK"));
            columnCaptions.Add("BOOKMARK_NOTE", ls.GetString("Column_BOOKMARK_NOTE"));

            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));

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
        /// Maps the detail (level-1) columns to captions. It also adds detail-related keys to the
        /// top-level map, so the same field name can carry a different caption in each grid level.
        /// </summary>
        private void SetLevel1ColumnCaptions() {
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

            // This entry and the ones down to SERIAL_DUE_DATE go into columnCaptions, not
            // level1ColumnCaptions. They let a top-level view that exposes detail fields show
            // localised captions too.
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));



            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));


            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));


            // SERIAL, SERIAL_LOT and SERIAL_DUE_DATE now exist in both maps. The level-1 map reads
            // DocumentPositionLevel1_ resources and the top-level map reads DocumentPosition_
            // resources.
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));

            // The from-location and from-warehouse columns take their captions from
            // DocumentPositionLevel2_ resources but are stored in the level-1 map.
            // SetLevel1HiddenColumns hides all six of them by default.
            level1ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level1ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level1ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level1ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));

            level1ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));

            // Sample flag, production line, last change, the detail id and lot notes come from
            // DocumentPositionDetail_ resources. The two scanned fields use the shared Column_
            // resources.
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
            level1ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentPositionDetail_LAST_CHANGE"));

            level1ColumnCaptions.Add("IDT_DOCUMENT_POSITION_DETAIL", ls.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL"));
            level1ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionDetail_LOT_NOTE"));
            level1ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionDetail_LOT_DATE_NOTE"));

            level1ColumnCaptions.Add("SCANNED_PRODUCT_CODE", ls.GetString("Column_SCANNED_PRODUCT_CODE"));
            level1ColumnCaptions.Add("SCANNED_BARCODE_FULL", ls.GetString("Column_SCANNED_BARCODE_FULL"));
        }

        /// <summary>
        /// Lists the top-level columns to hide. Most are internal ids, and a few are display fields
        /// such as the close time, the assignee name and the signature.
        /// </summary>
        private void SetHiddenColumns() {
            // A column can have a caption and still be hidden. POSITION_ID gets a caption in
            // SetColumnCaptions and is also listed here.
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
            // CLOSED_DATE_TIME, WORKER_ASSIGNEE_NAME and RECEIVER_SIGNATURE are hidden although
            // they are not ids, while their related columns, such as the closer name, stay listed
            // only in the caption map.
            hiddenColumns.Add("CLOSED_DATE_TIME");
            hiddenColumns.Add("WORKER_ASSIGNEE_NAME");
            hiddenColumns.Add("RECEIVER_SIGNATURE");
            hiddenColumns.Add("ID_CUSTOMER");
        }

        /// <summary>
        /// Lists the detail-level columns to hide, using the same field names as the level-1
        /// caption map.
        /// </summary>
        private void SetLevel1HiddenColumns() {
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");


            // Every from-location and from-warehouse column is hidden here, along with the sample
            // flag and production line, even though each has a caption.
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
        /// The layout file name is built from the grid control name, as SaveGrid stores it. For
        /// example, a view in gcPosition gives "WarehouseMove\gcPosition.xml".
        /// </summary>
        private void RenameAndHideColumns(
            DevExpress.XtraGrid.Views.Grid.GridView gridView,
            Dictionary<string, string> columnCaptionsDict,
            List<string> hiddenColumnsList) {

            // The doubled backslash is a C# escape for one path separator between the form folder
            // and the grid file name.
            var formName = "WarehouseMove\\" + gridView.GridControl.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, formName);
        }
        #endregion


        /// <summary>
        /// Each time this form is activated, the ribbon row counter is recomputed from gvPosition,
        /// so it shows the position count of this form.
        /// </summary>
        private void WarehouseMove_Activated(object sender, EventArgs e) {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }

        /// <summary>
        /// Stores the user's layout for the four grids when the form closes. Each view's column
        /// filter is cleared before its grid is saved, so an active filter is removed before the
        /// layout is written.
        /// </summary>
        private void WarehouseMove_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // SAVE GRID PREFERENCES PER USER
            gvPosition.ClearColumnsFilter();
            var gridLocalisation = new GridLocalisation();
            // Each layout file is named after its grid control, for example "gcPosition.xml",
            // under FormName. That is how the four grids keep separate preferences.
            gridLocalisation.SaveGrid(gcPosition, FormName, gcPosition.Name + ".xml");

            gvPositionDocumentLink.ClearColumnsFilter();
            var gridLocalisation1 = new GridLocalisation();
            gridLocalisation1.SaveGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");

            gvDeliveryCarrierServices.ClearColumnsFilter();
            var gridLocalisation2 = new GridLocalisation();
            gridLocalisation2.SaveGrid(gcDeliveryCarrierServices, FormName, gcDeliveryCarrierServices.Name + ".xml");

            gvProofOfDelivery.ClearColumnsFilter();
            var gridLocalisation3 = new GridLocalisation();
            gridLocalisation3.SaveGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
        }

        /// <summary>
        /// Lets the logged-in worker write or change their own note on the loaded document. The
        /// note is sent to the server only when the dialog closes with OK.
        /// </summary>
        private void btnEditNote_Click(object sender, EventArgs e) {
            if (_documentHead != null) {

                // Notes are matched by worker id, so each worker sees and edits only the first
                // note in the list that carries their UserIdx.
                DocumentNote documentNote = _documentHead.documentNoteList.Find(x => x.id_worker == _settings.UserIdx);
                if (documentNote == null) {
                    // With no note yet, a new one is built from the head id and the logged-in
                    // user's index and name. Its message starts unset.
                    documentNote = new DocumentNote {
                        id_document_head = _documentHead.document_head_id,
                        id_worker = _settings.UserIdx,
                        worker_full_name = _settings.LastLoggedInUser,
                    };
                }

                // The input dialog is seeded with the current message, which is empty for a new
                // note.
                using (CustomTextInput ci = new CustomTextInput(_settings, documentNote.message)) {
                    if (ci.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        // The change time is taken from the local clock when OK is pressed, before
                        // the request is sent.
                        documentNote.modify_datetime = DateTime.Now;
                        documentNote.message = ci.InputText;

                        MergeDocumentNote(documentNote);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one worker note to the document/updateWorkerNote endpoint and, when the server
        /// confirms, brings the local note list and the note editors up to date. Declared async
        /// void, it runs on after the click handler has returned.
        /// </summary>
        private async void MergeDocumentNote(DocumentNote note) {
            // The head can be cleared while the dialog is open, so no request is made without it.
            if (_documentHead == null) return;
            try {
                // The AppStarting cursor marks the pending request. There is no finally block, so
                // each branch below resets the cursor itself.
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                // The note is serialized to a JSON string with Newtonsoft.Json first, and that
                // string is then passed to PostAsJsonAsync as the request body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/updateWorkerNote", JsonConvert.SerializeObject(note));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The response body is read as a single JSON boolean. True means the server
                    // stored the note, and false leads to a fixed literal message.
                    var success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success) {
                        // Every note of this worker is removed before the new one is added. An
                        // empty message therefore ends with no note for the worker: for example,
                        // clearing the text of an existing note and pressing OK leaves that worker
                        // without an entry.
                        _documentHead.documentNoteList.RemoveAll(x => x.id_worker == _settings.UserIdx);
                        if (!string.IsNullOrEmpty(note.message)) _documentHead.documentNoteList.Add(note);
                        FillDocumentNote();
                    } else {
                        XtraMessageBox.Show("Posodobitev ni bila uspešna");
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                } else {
                    // For a non-success status, the error detail is read from the response through
                    // ExceptionDeserializer, and its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            } catch (Exception ex) {
                // Any exception in the request or in deserializing is shown through
                // getCatchErrorDetail, tagged with this method's name.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the head's note and internal note into the two memo editors, showing an empty
        /// editor when a field is null. It reads `_documentHead` without a null check, so it must
        /// only be called while a document is loaded.
        /// </summary>
        private void FillDocumentNote() {
            if (_documentHead.note != null) {
                meNote.Text = _documentHead.note;
            } else {
                meNote.Text = "";
            }

            if (_documentHead.internal_note != null) {
                meInternalNote.Text = _documentHead.internal_note;
            } else {
                meInternalNote.Text = "";
            }
        }

        /// <summary>
        /// On load, the ERP document settings are requested and the printer template type is
        /// fetched. The first call is not awaited, so the second starts as soon as the first
        /// returns control.
        /// </summary>
        private void WarehouseMove_Load(object sender, EventArgs e) {
            getIssueDocumentErpSettingsAsync();
            getPrinterTemplateType();
        }
    }
}
