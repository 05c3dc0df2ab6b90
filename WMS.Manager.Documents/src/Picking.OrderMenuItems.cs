/*
 * Supplies the picking-document form's column captions and hidden-column lists, shows text for the
 * status column, and builds the grid context-menu items whose handlers act on the selected picking
 * heads. Each CreateSubMenu method puts the selected BindingList<PickingHead> in its item's Tag,
 * and each shown click handler casts Tag back to get that list, so a handler only works when
 * attached to an item built here. Several handlers first ask for confirmation or check a
 * WorkerGroupPermissions entry, then call the server one document at a time through closeDocument,
 * cancelDocument or changeDocumentDelivery. Those helpers store their outcome in shared _…Success
 * fields and show errors themselves. Print items put a 1-based printer position in their caption,
 * which GetPrinterFromPrinterName turns back into a printer id from printerList.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.Data;
using WMS.Manager.Common.Settings;
using DevExpress.Map;
using System.Device.Location;
using DevExpress.XtraEditors.Controls;


namespace WMS.Manager.Documents
{
    public partial class Picking : XtraForm
    {
        /// <summary>
        /// Maps each level-1 grid field name, in upper case, to caption text looked up by key; the
        /// entries only take effect where the grid applies level1ColumnCaptions.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT"));
            level1ColumnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            level1ColumnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            level1ColumnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            // These three level-1 entries reuse the DocumentPositionLevel2 keys, so both grid
            // levels show the same caption for these fields.
            level1ColumnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level1ColumnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level1ColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level1ColumnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPositionLevel1_ID_DOCUMENT_HEAD"));
            level1ColumnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPositionLevel1_ID_PICKING_POSITION"));
            level1ColumnCaptions.Add("POSITION_ID", ls.GetString("DocumentPositionLevel1_POSITION_ID"));
            level1ColumnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPositionLevel1_SUM_AMOUNT"));
            level1ColumnCaptions.Add("ID_PICKING_HEAD", ls.GetString("DocumentPositionLevel1_ID_PICKING_HEAD"));
            level1ColumnCaptions.Add("ERP_POSITION_NUMBER", ls.GetString("DocumentPositionLevel1_ERP_POSITION_NUMBER"));
            level1ColumnCaptions.Add("IMPORT_CODE", ls.GetString("DocumentPositionLevel1_IMPORT_CODE"));
            // The worker-related fields use Picking_WORKER keys rather than DocumentPositionLevel1
            // keys.
            level1ColumnCaptions.Add("ERP_ID", ls.GetString("Picking_WORKER_ERP_ID"));
            level1ColumnCaptions.Add("FULL_NAME", ls.GetString("Picking_WORKER_FULL_NAME"));
            level1ColumnCaptions.Add("WORKER_GROUP_ID", ls.GetString("Picking_WORKER_GROUP_ID"));
            // ID_WORKER_GROUP gets the worker-group-name caption, and SetLevel1HiddenColumns also
            // lists ID_WORKER_GROUP.
            level1ColumnCaptions.Add("ID_WORKER_GROUP", ls.GetString("Picking_WORKER_GROUP_NAME"));
            level1ColumnCaptions.Add("WORKER_ID", ls.GetString("Picking_WORKER_ID"));
            level1ColumnCaptions.Add("CONFIRMED", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CONFIRMED"));
            level1ColumnCaptions.Add("ALLOW_PARTIAL", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ALLOW_PARTIAL"));
            level1ColumnCaptions.Add("WMS_DOCUMENT_NUMBER", ls.GetString("Picking_WMS_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("ERP_DOCUMENT_NUMBER", ls.GetString("Picking_ERP_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("CREATION_DATE", ls.GetString("Picking_CREATION_DATE"));
            level1ColumnCaptions.Add("LAST_CHANGE_DATE", ls.GetString("Picking_LAST_CHANGE_DATE"));
            level1ColumnCaptions.Add("NOTE", ls.GetString("Picking_NOTE"));
            level1ColumnCaptions.Add("INTERNAL_NOTE", ls.GetString("Picking_INTERNAL_NOTE"));
        }
        
        /// <summary>
        /// Maps level-2 detail field names to caption text; HARD_RESERVATION is the one entry that
        /// uses a generic Column_ key instead of a DocumentPositionLevel2 key.
        /// </summary>
        private void SetLevel2ColumnCaptions()
        {
            level2ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel2_EXPECTED_AMOUNT"));
            level2ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel2_SERIAL"));
            level2ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel2_SERIAL_DUE_DATE"));
            level2ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel2_AMOUNT"));
            level2ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPositionLevel2_DOCUMENT_POSITION_DETAIL_ID"));
            level2ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPositionLevel2_ID_DOCUMENT_POSITION"));
            level2ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel2_STOCK_FROM"));
            level2ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel2_STOCK_TO"));
            level2ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel2_WORKER"));
            level2ColumnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level2ColumnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level2ColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level2ColumnCaptions.Add("ID_PICKING_POSITION_DETAIL", ls.GetString("DocumentPositionLevel2_ID_PICKING_POSITION_DETAIL"));
            level2ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level2ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level2ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level2ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("HARD_RESERVATION", ls.GetString("Column_HARD_RESERVATION"));
        }
        
        /// <summary>
        /// Lists field names of top-level document grid columns to hide; no caption is set here for
        /// any of them.
        /// </summary>
        private void SetHiddenColumns() {
            hiddenColumns.Add("CUSTOMER_PAYER");
            hiddenColumns.Add("CUSTOMER_RECEIVER");
            hiddenColumns.Add("CUSTOMER_ID");
            hiddenColumns.Add("ID_DELIVERY_METHOD");
            hiddenColumns.Add("SORT_ORDER");
            hiddenColumns.Add("LOCATION_FROM_ID");
            hiddenColumns.Add("LOCATION_TO_ID");
            hiddenColumns.Add("PICKING_HEAD_ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");
        }
        
        /// <summary>
        /// Lists level-1 field names to hide; PRODUCT, POSITION_ID, ID_DOCUMENT_HEAD, SUM_AMOUNT
        /// and ID_PICKING_POSITION also have captions in SetLevel1ColumnCaptions, so a caption
        /// entry does not by itself mean a column is visible.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("PRODUCT");
            level1hiddenColumns.Add("POSITION_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("ID_DOCUMENT_HEAD");
            level1hiddenColumns.Add("SUM_AMOUNT");
            level1hiddenColumns.Add("ID_PICKING_POSITION");
            level1hiddenColumns.Add("ID_WORKER_GROUP");
            level1hiddenColumns.Add("WORKER_GROUP_NAME");
            level1hiddenColumns.Add("PIN");
            level1hiddenColumns.Add("IMPORT_CODE");
            level1hiddenColumns.Add("HEAD_ID");
            level1hiddenColumns.Add("TYPE_ID");
            level1hiddenColumns.Add("ERP_SETTING_ID");
            level1hiddenColumns.Add("LOCATION_FROM");
            level1hiddenColumns.Add("LOCATION_TO");
        }
        /// <summary>
        /// Lists level-2 field names to hide; several of them, such as AMOUNT, WORKER, STOCK_FROM
        /// and STOCK_TO, also have captions in SetLevel2ColumnCaptions.
        /// </summary>
        private void SetLevel2HiddenColumns()
        {
            level2hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level2hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level2hiddenColumns.Add("AMOUNT");
            level2hiddenColumns.Add("WORKER");
            level2hiddenColumns.Add("STOCK_FROM");
            level2hiddenColumns.Add("STOCK_TO");
            level2hiddenColumns.Add("ID_LOCATION_FROM");
            level2hiddenColumns.Add("ID_WAREHOUSE_FROM");
            level2hiddenColumns.Add("ID_WAREHOUSE_TO");
            level2hiddenColumns.Add("CODE_WAREHOUSE_TO");
            level2hiddenColumns.Add("NAME_WAREHOUSE_TO");
        }

        /// <summary>
        /// Replaces the numeric status shown in the ID_STATUS column with caption text; every other
        /// column, and any status value other than the three listed, keeps the grid's default text.
        /// </summary>
        private void gvPickingDocuments_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // ToUpper makes the field-name match case-insensitive, so a column named "id_status"
            // is handled too.
            if (e.Column.FieldName.ToUpper().Equals("ID_STATUS"))
            {
                // The Int32 type test means a value boxed as long or short is not converted and
                // shows as a raw number.
                if (e.Value != null && e.Value is Int32)
                {
                    // A status with no matching case leaves DisplayText unchanged, so it appears
                    // as the plain number.
                    switch (Convert.ToInt32(e.Value))
                    {
                        case (int)StatusType.ACTIVE_DOCUMENT:
                            e.DisplayText = ls.GetString("Status_ACTIVE_DOCUMENT");
                            break;
                        case (int)StatusType.CLOSED_DOCUMENT:
                            e.DisplayText = ls.GetString("Status_CLOSED_DOCUMENT");
                            break;
                        case (int)StatusType.IN_MAKING_DOCUMENT:
                            e.DisplayText = ls.GetString("Status_IN_MAKING_DOCUMENT");
                            break;
                    }
                }
            }
            
        }

        /// <summary>
        /// The Tag carries the selection to ChangeNoteItem_Click; the same Tag pattern is used by
        /// every factory below.
        /// </summary>
        private DXMenuItem CreateSubMenuChangeNote(BindingList<PickingHead> selDocumentList)
        {
            DXMenuItem items = new DXMenuItem(ls.GetString("Picking_changeNote"), ChangeNoteItem_Click);
            items.Tag = selDocumentList;
            return items;
        }

        private DXMenuItem CreateSubMenuMarkDocumentAsClosed(BindingList<PickingHead> selDocumentList)
        {
            DXMenuItem items = new DXMenuItem(ls.GetString("Picking_markDocumentAsClosed"), MarkDocumentAsClosedItem_Click);
            items.Tag = selDocumentList;
            return items;
        }

        private DXMenuItem CreateSubMenuPrintHistory(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_printHistory"), PrintHistory_Click);
            item.Tag = selDocumentList;
            return item;
        }

        private DXMenuItem CreateSubMenuCancelDocument(BindingList<PickingHead> selDocumentList)
        {
            DXMenuItem items = new DXMenuItem(ls.GetString("Picking_cancelDocument"), CancelDocumentItem_Click);
            items.Tag = selDocumentList;
            return items;
        }

        /// <summary>
        /// The lambda captures selectedRows when the menu is built, so after the update the handler
        /// refreshes exactly those grid row handles.
        /// </summary>
        private DXMenuItem CreateSubMenuChangeDelivery(BindingList<PickingHead> selDocumentList, int[] selectedRows)
        {
            var item = new DXMenuItem(ls.GetString("Picking_changeDocumentDelivery"), (sender,e) => ChangeDocumentDeliveryItem_Click(sender, e, selectedRows));
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Adds one child item per printer, captioned "n. name" with n counting from 1 in
        /// printerList order, for example "2. Office" for the second printer.
        /// GetPrinterFromPrinterName relies on this format. If printerList is empty, the submenu
        /// has no children.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintDocuments(BindingList<PickingHead> selDocumentList)
        {
            DXSubMenuItem items = new DXSubMenuItem(ls.GetString("Picking_PrintDocuments"));
            int rowNo = 1;
            foreach (var printer in printerList)
            {
                DXMenuItem subItems = new DXMenuItem(string.Format("{0}. {1}", rowNo++, printer.Printer_name), PrintDocuments_Click);
                subItems.Tag = selDocumentList;
                items.Items.Add(subItems);
            }
            items.Tag = selDocumentList;
            // BeginGroup draws a separator above this item in the context menu.
            items.BeginGroup = true;
            return items;
        }

        /// <summary>
        /// Same layout as the document print submenu, but each child item is wired to
        /// PrintProducts_Click.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintProducts(BindingList<PickingHead> selDocumentList)
        {
            DXSubMenuItem items = new DXSubMenuItem(ls.GetString("Picking_PrintProducts"));
            int rowNo = 1;
            foreach (var printer in printerList)
            {
                DXMenuItem subItems = new DXMenuItem(string.Format("{0}. {1}", rowNo++, printer.Printer_name), PrintProducts_Click);
                subItems.Tag = selDocumentList;
                items.Items.Add(subItems);
            }
            items.Tag = selDocumentList;
            items.BeginGroup = true;
            return items;
        }

        /// <summary>
        /// Disables the item if any selected document has an id_route_plan greater than 0. For
        /// example, ids {null, 0} leave it enabled, while {null, 7} disable it.
        /// </summary>
        private DXMenuItem CreateSubMenuAddToRoutePlan(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_AddToRoutePlan"), AddToRoutePlanItem_Click);
            foreach (PickingHead document in selDocumentList)
            {
                if (document.id_route_plan != null && document.id_route_plan > 0)
                {
                    item.Enabled = false;
                    break;
                }
            }
            item.Tag = selDocumentList;
            item.BeginGroup = true;
            return item;
        }

        /// <summary>
        /// Disables the item as soon as one selected document has a null id_route_plan. A document
        /// with id_route_plan 0 does not disable it here.
        /// </summary>
        private DXMenuItem CreateSubMenuRemoveFromRoutePlan(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_RemoveFromRoutePlan"), RemoveFromRoutePlanItem_Click);
            foreach (PickingHead document in selDocumentList)
            {
                if (document.id_route_plan == null)
                {
                    item.Enabled = false;
                    break;
                }
            }
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Starts a new menu group so the process action is set apart from the items above it.
        /// </summary>
        private DXMenuItem CreateSubMenuProcessOrder(BindingList<PickingHead> selDocumentList)
        {
            DXMenuItem items = new DXMenuItem(ls.GetString("Picking_ProcessOrder"), ProcessOrderItem_Click);
            items.Tag = selDocumentList;
            items.BeginGroup = true;
            return items;
        }

        /// <summary>
        /// The click goes to OpenWorkerDelegationDialog, which reads the same Tag list.
        /// </summary>
        private DXMenuItem CreateSubMenuWorkerDelegation(BindingList<PickingHead> selDocumentList)
        {
            DXMenuItem items = new DXMenuItem(ls.GetString("Picking_workerDelegation"), OpenWorkerDelegationDialog);
            items.Tag = selDocumentList;
            return items;
        }

        /// <summary>
        /// After a Yes/Cancel prompt, closes the selected documents one after another, awaiting
        /// each call before starting the next. A failure on one document shows a message, and the
        /// loop goes on with the rest.
        /// </summary>
        private async void MarkDocumentAsClosedItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            DialogResult result = XtraMessageBox.Show(
                new XtraMessageBoxArgs
                {
                    Caption = ls.GetString("Question"),
                    Text = ls.GetString("Picking_markDocumentAsClosedQuestion"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                }
            );
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
                // AppStarting is shown for the whole loop and set back to Default once every
                // document has been attempted.
                Cursor = Cursors.AppStarting;
                foreach (PickingHead document in docList)
                {
                    try
                    {
                        await closeDocument(document.picking_head_id);
                    }
                    catch (Exception exDoc)
                    {
                        // The message text puts the document's erp_head and the exception message
                        // on separate lines.
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), document.erp_head.ToString() + Environment.NewLine + exDoc.Message));
                    }
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the printing history for the first selected document only, as a non-modal child of
        /// this form's MDI parent. An empty or null selection opens nothing.
        /// </summary>
        private async void PrintHistory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;

            if (docList != null && docList.Count > 0)
            {
                WMS.Manager.Settings.ViewPrintingHistory viewPrintingHistory = new WMS.Manager.Settings.ViewPrintingHistory(_settings, _mainRibbonControl, docList[0]);
                viewPrintingHistory.MdiParent = this.MdiParent;
                viewPrintingHistory.Show();
            }
        }

        /// <summary>
        /// Requires the WorkerGroupPermissions entry at index 5 to have Bit_value true. Each failed
        /// check in the nested chain shows the same UNLOCK_ORDER_IN_ERP message.
        /// </summary>
        private async void CancelDocumentItem_Click(object sender, EventArgs e)
        {
            if (_settings != null)
                if (_settings.WorkerGroupPermissions != null)
                    if (_settings.WorkerGroupPermissions.Count > 0)
                        if (_settings.WorkerGroupPermissions[5].Bit_value.Value == true)
                        {
                                DXMenuItem item = sender as DXMenuItem;

                                // The stopwatch starts before the question is shown, so it
                                // measures how long the user took to answer.
                                Stopwatch stopWatch = new Stopwatch();
                                stopWatch.Start();

                                DialogResult result = XtraMessageBox.Show(
                                    new XtraMessageBoxArgs
                                    {
                                        Caption = ls.GetString("Question"),
                                        Text = ls.GetString("Picking_cancelDocumentQuestion"),
                                        Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                                    }
                                );

                                if (result == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Stopping here freezes the elapsed time at the moment of
                                    // confirmation. The time spent cancelling documents is not
                                    // counted.
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;

                                    BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
                                    Cursor = Cursors.AppStarting;
                                    foreach (PickingHead document in docList)
                                    {
                                        try
                                        {
                                            // Every document in the batch is sent the same elapsed
                                            // text. TimeSpan.ToString gives a form such as
                                            // "00:00:03.5000000" for 3.5 seconds.
                                            await cancelDocument(document.picking_head_id, ts.ToString());
                                        }
                                        catch (Exception exDoc)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), document.erp_head.ToString() + Environment.NewLine + exDoc.Message));
                                        }
                                    }
                                    Cursor = Cursors.Default;
                                }
                                // On the Cancel path the watch stops here, and its value is not
                                // used.
                                stopWatch.Stop();
                        }
                        else
                            DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP"));
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP"));
                else
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP"));
            else
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP"));
        }

        /// <summary>
        /// Requires the WorkerGroupPermissions entry at index 20 to be true. It then lets the user
        /// pick a delivery method and applies it to each selected document in turn.
        /// </summary>
        private async void ChangeDocumentDeliveryItem_Click(object sender, EventArgs e, int[] selectedRows)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[20].Bit_value.Value)
            {
                using (WMS.Manager.Common.SearchDeliveryMethod searchDialog = new WMS.Manager.Common.SearchDeliveryMethod(_settings))
                {
                    if (searchDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The choice is read from the dialog's field only after it returns OK.
                        WMS.Domain.Manager.Internal.DeliveryMethod newDeliveryMethod = searchDialog._selectedDeliveryMethod;

                        DXMenuItem item = sender as DXMenuItem;
                        BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;

                        this.Cursor = Cursors.AppStarting;
                        foreach (PickingHead document in docList)
                        {
                            try
                            {
                                await changeDocumentDelivery(document, newDeliveryMethod);
                            }
                            catch (Exception exDoc) //Reject singular document
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ls.GetString("ChangeDocumentDelivery_errorMsg"), document.erp_head.ToString() + System.Environment.NewLine + exDoc.Message));
                            }
                        }
                        // changeDocumentDelivery updates the bound PickingHead objects, so
                        // refreshing these rows shows the new delivery_method.
                        for (int i = 0; i < selectedRows.Length; i++)
                        {
                            gvPickingDocuments.RefreshRow(selectedRows[i]);
                        }
                    }
                    // Runs whether or not the dialog returned OK, so the cursor is reset in both
                    // cases.
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_ALLOW_CHANGE_ORDER_DELIVERY"));
            }
        }

        /// <summary>
        /// Turns a print caption such as "3. Office" back into a printer id: the text before the
        /// first '.' is a 1-based position into printerList, so "3" gives
        /// printerList[2].Printer_id. It returns -1 when the caption has no '.' or the prefix is
        /// not a positive integer.
        /// </summary>
        private int GetPrinterFromPrinterName(string printerName)
        {
            int printer = -1;
            // Only tab[0] is used, so a printer name that itself contains dots still gives the
            // right position.
            if (printerName.Contains("."))
            {
                string[] tab = printerName.Split('.');
                if (tab.Length >= 2)
                {
                    int tmpId = -1;
                    // A failed TryParse sets tmpId to 0, and the check below then rejects it
                    // because it is not greater than 0.
                    Int32.TryParse(tab[0], out tmpId);
                    if (tmpId != -1 && tmpId > 0)
                        printer = printerList[tmpId - 1].Printer_id;
                }
            }
            return printer;
        }

        /// <summary>
        /// After confirmation, sends one label per selected document, each with Label_amount 1 and
        /// the erp_head as barcode, in a single request to printer/print_label.
        /// </summary>
        private async void PrintDocuments_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            DialogResult result = XtraMessageBox.Show(
                new XtraMessageBoxArgs
                {
                    Caption = ls.GetString("Question"),
                    Text = ls.GetString("Picking_PrintDocumentsQuestion"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                }
            );
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
                List<PrintLabel> labelList = new List<PrintLabel>();
                Cursor = Cursors.AppStarting;
                // The printer comes from the clicked child item's caption; if that cannot be
                // parsed, -1 is sent as Id_printer.
                int id_printer = GetPrinterFromPrinterName(item.Caption);
                foreach (PickingHead document in docList)
                {
                    labelList.Add(new PrintLabel { Id_picking_head = document.picking_head_id, Label_amount = 1, Id_printer = id_printer, Barcode = document.erp_head });
                }
                HttpResponseMessage response;
                try
                {
                    // The whole label list goes in one POST; string.Format with no arguments
                    // returns the path unchanged.
                    response = await apiService.Client.PostAsJsonAsync(string.Format("printer/print_label"), labelList);
                }
                catch (Exception ex)
                {
                    // On a transport exception, the cursor is reset before the message so it is
                    // not left busy, and the method returns without checking a response.
                    Cursor = Cursors.Default;
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintDocuments_Click"));
                    return;
                }
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                    Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success status shows only the error code taken from the response.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// With no confirmation prompt, builds product labels for the selected documents, opens the
        /// PrintLabels dialog so the user can review them, and posts the dialog's list only if it
        /// returns OK.
        /// </summary>
        private async void PrintProducts_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
            List<PrintLabel> labelList = new List<PrintLabel>();
            Cursor = Cursors.AppStarting;
            int id_printer = GetPrinterFromPrinterName(item.Caption);
            foreach (PickingHead document in docList)
            {
                // Positions are loaded only when a document has none. They are appended to the
                // document's own list, so a later print of the same object reuses them without a
                // server call.
                if (document.documentPositionList == null || document.documentPositionList.Count == 0)
                {
                    if (document.documentPositionList == null)
                    {
                        document.documentPositionList = new BindingList<PickingPosition>();
                    }
                    // Each load is awaited inside the loop, so documents are fetched one at a
                    // time. A null result leaves the list empty, and that document then adds no
                    // labels.
                    BindingList<PickingPosition> tempList = await getPositionListForDocument(document.picking_head_id);
                    if (tempList != null)
                    {
                        foreach (PickingPosition position in tempList)
                        {
                            document.documentPositionList.Add(position);
                        }
                    }
                }
                // The label is built once per position, and again for each of its details, so
                // every detail's entry holds its own serial.
                foreach (PickingPosition position in document.documentPositionList)
                {
                    bool noDetails = true;
                    // Print is false only when do_not_print_by_default is exactly true; null or
                    // false gives true. Amount_in_pack starts at zero, and Ordered_amount copies
                    // the position's Expected_amount.
                    Func<PrintLabel> newPrintLabel = () => new PrintLabel { Print = position.Product.do_not_print_by_default == true ? false : true,
                        Id_picking_head = document.picking_head_id,
                        Erp_head = document.erp_head,
                        Label_amount = 1,
                        Amount_in_pack = new Decimal(),
                        Ordered_amount = position.Expected_amount,
                        Id_printer = id_printer,
                        Id_product = position.Product.product_id,
                        Name = position.Product_name,
                        Code = position.Product.code,
                        Barcode = position.Product_default_barcode,
                        Product = position.Product,
                    };
                    // This label is only added when the position has no details.
                    var printLabel = newPrintLabel();

                    // PositionDetailsDataList must be non-null for this loop. For example, a
                    // position with three details adds three labels that differ only in serial
                    // data.
                    foreach (var details in position.PositionDetailsDataList)
                    {
                        noDetails = false;
                        printLabel = newPrintLabel();
                        printLabel.Serial = details.Serial;
                        // The due date is only set when a serial exists. Without a serial,
                        // Serial_due_date stays empty.
                        if (details.Serial != null)
                        {
                            // The due date is stored as text from ToString, or null when the
                            // detail has none.
                            printLabel.Serial_due_date = details.Serial_due_date != null ? details.Serial_due_date.ToString() : null;
                        }
                        labelList.Add(printLabel);
                    }

                    // A position without details still gets one label, with no serial.
                    if (noDetails)
                    {
                        labelList.Add(printLabel);
                    }
                }
            }
            // The dialog gets the built labels and the chosen printer id, and returns its result
            // in _printLabelList. Cancelling sends nothing, and the using block disposes the form
            // either way.
            using (PrintLabels _printForm = new PrintLabels(_settings, _mainRibbonControl, labelList, id_printer))
            {
                if (_printForm.ShowDialog() == DialogResult.OK)
                {
                    if (_printForm._printLabelList != null)
                    {
                        HttpResponseMessage response;
                        try
                        {
                            response = await apiService.Client.PostAsJsonAsync(string.Format("printer/print_label"), _printForm._printLabelList);
                        }
                        catch (Exception ex)
                        {
                            Cursor = Cursors.Default;
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
                            return;
                        }
                        if (response.IsSuccessStatusCode)
                        {
                            XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                            Cursor = Cursors.Default;
                        }
                        else
                        {
                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                            XtraMessageBox.Show(errorDetail.eCode);
                            Cursor = Cursors.Default;
                        }
                    }
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Calls closePickingDocument with the id as a query parameter, for example id 42 gives
        /// "closePickingDocument?documentId=42". It sets _closeDocumentSuccess from the JSON
        /// boolean body, or to false on an error status or exception. Errors are shown here and not
        /// rethrown.
        /// </summary>
        private async Task closeDocument(int documentId)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("closePickingDocument" + ParseFilterQueryForUrl(documentId, null));
                if (response.IsSuccessStatusCode)
                {
                    // The body is read by waiting on the task's Result rather than awaiting it.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _closeDocumentSuccess = JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                {
                    _closeDocumentSuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _closeDocumentSuccess = false;
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Same flow as closeDocument, but the query also carries the elapsed text. Id 42 with
        /// "00:00:03.5000000" gives
        /// "cancelPickingDocument?documentId=42&amp;elapsedTime=00:00:03.5000000", and the outcome
        /// goes to _cancelDocumentSuccess.
        /// </summary>
        private async Task cancelDocument(int pickingDocumentId, string elapsedTime)
        {
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("cancelPickingDocument" + ParseFilterQueryForUrl(pickingDocumentId, elapsedTime));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _cancelDocumentSuccess = JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                {
                    _cancelDocumentSuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _cancelDocumentSuccess = false;
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Sends a PickingHead carrying only the id and the new delivery method id. On a true reply
        /// it copies the method's id and name onto the bound document so the grid can show them; on
        /// false or an error the document is left as it was.
        /// </summary>
        private async Task changeDocumentDelivery(PickingHead pickingDocument, WMS.Domain.Manager.Internal.DeliveryMethod newDeliveryMethod)
        {
            try
            {
                //call server online
                PickingHead tmpHead = new PickingHead() { picking_head_id = pickingDocument.picking_head_id, id_delivery_method = newDeliveryMethod.Id };
                // The head is serialized to a JSON string first, and PostAsJsonAsync<String> then
                // encodes that string again. The request body is therefore a JSON string literal
                // that contains the serialized head.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<String>("picking/updateDeliveryMethod", JsonConvert.SerializeObject(tmpHead));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _changeDocumentDeliverySuccess = JsonConvert.DeserializeObject<bool>(responseData);
                    if (_changeDocumentDeliverySuccess)
                    {
                        pickingDocument.id_delivery_method = newDeliveryMethod.Id;
                        pickingDocument.delivery_method = newDeliveryMethod.Name;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    _changeDocumentDeliverySuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _changeDocumentDeliverySuccess = false;
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelDocument"));
            }
        }

        /// <summary>
        /// Asks the server whether the picking head is linked, with a query such as
        /// "?id_picking_head=42", and stores the JSON boolean in IsLinked. On an error status or
        /// exception, IsLinked keeps its previous value.
        /// </summary>
        private async Task checkDocumentLinked(PickingHead pickingHead)
        {
            try
            {
                HttpResponseMessage response;
                response = await apiService.Client.GetAsync("checkDocumentLinked" + String.Format("?id_picking_head={0}",pickingHead.picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingHead.IsLinked = JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelDocument"));
            }
        }

        /// <summary>
        /// Builds the query string for the close and cancel calls. documentId is added when it is 0
        /// or more, and elapsedTime when it is non-empty. For example, (7, null) gives
        /// "?documentId=7", and (-1, null) gives "".
        /// </summary>
        private string ParseFilterQueryForUrl(int documentId, string elapsedTime)
        {
            List<string> parameters = new List<string>();
            if (documentId > -1)
                parameters.Add("documentId=" + documentId.ToString());
            if (!string.IsNullOrEmpty(elapsedTime))
                parameters.Add("elapsedTime=" + elapsedTime);
            if (parameters.Count > 0)
                return '?' + string.Join("&", parameters);
            else
                return "";
        }
    }
    
}
