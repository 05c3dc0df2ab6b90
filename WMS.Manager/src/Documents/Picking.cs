/*
 * Partial form logic for the picking-document grid: it shows status codes as localized text,
 * builds right-click menu items for the selected documents and runs the actions those items
 * trigger. Each menu factory stores the selected PickingHead list in the item's Tag, and the
 * matching click handler casts Tag back to act on every document in it. Most handlers ask for
 * confirmation or permission, then call the server through apiService.Client one document at a
 * time, awaiting each call before the next. Printer items encode a 1-based position in printerList
 * in their caption, which GetPrinterFromPrinterName turns back into a printer id. The close,
 * cancel and delivery helpers record their outcome in form fields that each document overwrites.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Settings;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaces the raw ID_STATUS and ROUTE_PLAN_STATUS cell values with localized status text;
        /// all other columns keep the grid's default text.
        /// </summary>
        private void gvPickingDocuments_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper().Equals("ID_STATUS"))
            {
                // Only boxed int values are mapped here; a code not listed in the switch, such as
                // 102, leaves the default display text unchanged.
                if (e.Value != null && e.Value is int)
                {
                    switch (Convert.ToInt32(e.Value)) {
                        case 101:
                            e.DisplayText = ls.GetString("Status_ACTIVE_DOCUMENT");
                            break;
                        case 109:
                            e.DisplayText = ls.GetString("Status_CLOSED_DOCUMENT");
                            break;
                        case 105:
                            e.DisplayText = ls.GetString("Status_IN_MAKING_DOCUMENT");
                            break;
                        default:
                            break;
                    };
                }
            }
            else if (e.Column.FieldName.ToUpper() == "ROUTE_PLAN_STATUS")
            {
                // Route-plan status arrives as a string and is converted before comparing; any
                // other value, including null or a non-string, ends in the last branch and shows
                // an empty cell.
                if (e.Value != null && e.Value is string && Convert.ToInt32(e.Value) == 1101)
                    e.DisplayText = ls.GetString("Status_ACTIVE_ROUTE_PLAN");
                else
                    if (e.Value != null && e.Value is string && Convert.ToInt32(e.Value) == 1102)
                    e.DisplayText = ls.GetString("Status_PREPARED_ROUTE_PLAN");
                else
                        if (e.Value != null && e.Value is string && Convert.ToInt32(e.Value) == 1105)
                    e.DisplayText = ls.GetString("Status_IN_MAKING_ROUTE_PLAN");
                else
                            if (e.Value != null && e.Value is string && Convert.ToInt32(e.Value) == 1109)
                    e.DisplayText = ls.GetString("Status_CLOSED_ROUTE_PLAN");
                else
                    e.DisplayText = "";
            }
        }

        /// <summary>
        /// Each factory below stores the selected documents in Tag so its click handler can read
        /// them back from the sender.
        /// </summary>
        private DXMenuItem CreateSubMenuChangeNote(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_changeNote"), ChangeNoteItem_Click);
            item.Tag = selDocumentList;
            return item;
        }

        private DXMenuItem CreateSubMenuMarkDocumentAsClosed(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_markDocumentAsClosed"), MarkDocumentAsClosedItem_Click);
            item.Tag = selDocumentList;
            return item;
        }

        private DXMenuItem CreateSubMenuPrintHistory(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_printHistory"), PrintHistory_Click);
            item.Tag = selDocumentList;
            return item;
        }

        private DXMenuItem CreateSubMenuCancelDocument(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_cancelDocument"), CancelDocumentItem_Click);
            item.Tag = selDocumentList;
            return item;
        }
        /// <summary>
        /// The lambda captures the selected grid row handles so the handler can refresh exactly
        /// those rows after the delivery change.
        /// </summary>
        private DXMenuItem CreateSubMenuChangeDelivery(BindingList<PickingHead> selDocumentList, int[] selectedRows)
        {
            var item = new DXMenuItem(ls.GetString("Picking_changeDocumentDelivery"), (sender,e) => ChangeDocumentDeliveryItem_Click(sender, e, selectedRows));
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Adds one child item per printer, captioned "n. name" with n counting from 1, so
        /// GetPrinterFromPrinterName can map the clicked caption back to printerList[n-1];
        /// BeginGroup puts a separator before this submenu.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintDocuments(BindingList<WMS.Domain.Manager.Internal.PickingHead> selDocumentList)
        {
            DXSubMenuItem subMenu = new DXSubMenuItem(ls.GetString("Picking_PrintDocuments"));
            int cnt = 1;
            foreach (WMS.Domain.Manager.Internal.Printer p in printerList)
            { 
                DXMenuItem item = new DXMenuItem(String.Format("{0}. {1}",cnt++, p.Printer_name), PrintDocuments_Click);
                item.Tag = selDocumentList;
                subMenu.Items.Add(item);
            }
            subMenu.Tag = selDocumentList;
            subMenu.BeginGroup = true;

            return subMenu;
        }

        /// <summary>
        /// Same caption scheme as CreateSubMenuPrintDocuments, but the children open the
        /// product-label flow instead of printing one label per document.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintProducts(BindingList<WMS.Domain.Manager.Internal.PickingHead> selDocumentList)
        {
            DXSubMenuItem subMenu = new DXSubMenuItem(ls.GetString("Picking_PrintProducts"));
            int cnt = 1;
            foreach (WMS.Domain.Manager.Internal.Printer p in printerList)
            {
                DXMenuItem item = new DXMenuItem(String.Format("{0}. {1}", cnt++, p.Printer_name), PrintProducts_Click);
                item.Tag = selDocumentList;
                subMenu.Items.Add(item);
            }
            subMenu.Tag = selDocumentList;

            return subMenu;
        }

        private DXMenuItem CreateSubMenuAddToRoutePlan(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_AddToRoutePlan"), AddToRoutePlanItem_Click);
            // The item is disabled as soon as any selected document already has a route plan id
            // above zero; an empty selection leaves it enabled.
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

        private DXMenuItem CreateSubMenuRemoveFromRoutePlan(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_RemoveFromRoutePlan"), RemoveFromRoutePlanItem_Click);
            // Disabled if any selected document has no route plan at all, so removal is only
            // offered when every document has an id_route_plan value.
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

        private DXMenuItem CreateSubMenuProcessOrder(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_ProcessOrder"), ProcessOrderItem_Click);
            item.Tag = selDocumentList;
            item.BeginGroup = true;
            return item;
        }

        private DXMenuItem CreateSubMenuWorkerDelegation(BindingList<PickingHead> selDocumentList)
        {
            var item = new DXMenuItem(ls.GetString("Picking_workerDelegation"), OpenWorkerDelegationDialog);
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Asks for confirmation, then closes each tagged document in turn; a failure on one
        /// document is reported with its ERP number and the loop continues with the next.
        /// </summary>
        private async void MarkDocumentAsClosedItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("Picking_markDocumentAsClosedQuestion");
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };
            System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                BindingList<PickingHead> docList = (BindingList < PickingHead> ) item.Tag;

                this.Cursor = Cursors.AppStarting;
                foreach (PickingHead document in docList)
                {
                    try
                    {
                        // closeDocument reports HTTP errors itself and sets _closeDocumentSuccess,
                        // so after the loop that field holds only the last document's result.
                        await closeDocument(document.picking_head_id);
                    }
                    catch (Exception exDoc) //Reject singular document
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), document.erp_head.ToString() + System.Environment.NewLine + exDoc.Message));
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the printing history only for the first selected document, as a child of the same
        /// MDI parent as this form.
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
        /// Runs only when the permission entry at index 5 has its bit set; otherwise the permission
        /// message is shown and nothing is sent.
        /// </summary>
        private async void CancelDocumentItem_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[5].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;

                // The stopwatch runs from before the confirmation dialog until the user answers
                // Yes, so the elapsed time covers how long the question stayed open.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("Picking_cancelDocumentQuestion");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };
                System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    stopWatch.Stop();
                    // ts.ToString() gives the standard TimeSpan text, for example
                    // "00:00:04.2500000", which cancelDocument sends as the elapsedTime query
                    // value.
                    TimeSpan ts = stopWatch.Elapsed;

                    BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;

                    this.Cursor = Cursors.AppStarting;
                    foreach (PickingHead document in docList)
                    {
                        try
                        {
                            // Every document in the selection is cancelled with the same elapsed
                            // time, one awaited request after another.
                            await cancelDocument(document.picking_head_id, ts.ToString());
                        }
                        catch (Exception exDoc) //Reject singular document
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(ls.GetString("DocumentExportError_exportErrorMsg2"), document.erp_head.ToString() + System.Environment.NewLine + exDoc.Message));
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                stopWatch.Stop();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_UNLOCK_ORDER_IN_ERP"));
            }
        }

        /// <summary>
        /// Gated by the permission entry at index 20; after the user picks a delivery method, each
        /// tagged document is updated on the server and in memory, then the captured grid rows are
        /// redrawn.
        /// </summary>
        private async void ChangeDocumentDeliveryItem_Click(object sender, EventArgs e, int[] selectedRows)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[20].Bit_value.Value)
            {
                using (WMS.Manager.Common.SearchDeliveryMethod searchDialog = new WMS.Manager.Common.SearchDeliveryMethod(_settings))
                {
                    if (searchDialog.ShowDialog(this) == DialogResult.OK)
                    {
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
                        // changeDocumentDelivery updates the PickingHead objects themselves, so
                        // refreshing the saved row handles shows the new delivery method without
                        // reloading the grid.
                        for (int i = 0; i < selectedRows.Length; i++)
                        {
                            gvPickingDocuments.RefreshRow(selectedRows[i]);
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_ALLOW_CHANGE_ORDER_DELIVERY"));
            }
        }

        /// <summary>
        /// Turns a printer menu caption back into a printer id; for "2. name" the text before the
        /// first dot parses to 2, which selects printerList[1].Printer_id.
        /// </summary>
        int GetPrinterFromPrinterName(string printerName)
        {
            int printerId = -1;
            // A caption without a dot returns -1.
            if (printerName.Contains("."))
            {
                string[] arr = printerName.Split(new char[] { '.' });
                if (arr.Length < 2)
                    return printerId;
                int id = -1;
                // TryParse sets id to 0 when the text is not a number, so the id > 0 check below
                // rejects it and -1 is returned.
                int.TryParse(arr[0], out id);
                if (id != -1 && id > 0)
                    printerId = printerList[id-1].Printer_id;
            }
            return printerId;
        }

        /// <summary>
        /// After confirmation, sends one label per selected document, with amount 1 and the ERP
        /// number as barcode, to the printer chosen by the clicked caption in a single request.
        /// </summary>
        private async void PrintDocuments_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("Picking_PrintDocumentsQuestion");
            args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };
            System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
                List<PrintLabel> labelList = new List<PrintLabel>();

                this.Cursor = Cursors.AppStarting;

                int id_printer = GetPrinterFromPrinterName(item.Caption);

                foreach (PickingHead document in docList)
                {
                    labelList.Add(new PrintLabel() { Id_picking_head = document.picking_head_id, Label_amount = 1, Id_printer = id_printer, Barcode = document.erp_head });
                }
                HttpResponseMessage response;
                try
                {
                    // A thrown exception, such as a network failure, resets the cursor and ends
                    // the handler after showing the error details.
                    response = await apiService.Client.PostAsJsonAsync<List<PrintLabel>>(string.Format("printer/print_label"), labelList);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintDocuments_Click"));
                    return;
                }

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status the server's error detail is parsed and its code is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds product labels for every position of the selected documents, lets the user edit
        /// them in the PrintLabels dialog, and sends the edited list only if that dialog returns
        /// OK.
        /// </summary>
        private async void PrintProducts_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            BindingList<PickingHead> docList = (BindingList<PickingHead>)item.Tag;
            List<PrintLabel> labelList = new List<PrintLabel>();

            this.Cursor = Cursors.AppStarting;

            int id_printer = GetPrinterFromPrinterName(item.Caption);

            foreach (PickingHead document in docList)
            {
                // Positions are loaded from the server only when the document has none yet; they
                // are added to the document's own list, so a later call reuses them instead of
                // fetching again.
                if (document.documentPositionList == null || document.documentPositionList.Count == 0)
                {
                    if (document.documentPositionList == null)
                    {
                        document.documentPositionList = new BindingList<PickingPosition>();
                    }
                    // A null result leaves the (possibly new) empty list in place, so the document
                    // then adds no labels.
                    var tempList = await getPositionListForDocument(document.picking_head_id);

                    if (tempList != null)
                    {
                        foreach (PickingPosition pos in tempList)
                        {
                            document.documentPositionList.Add(pos);
                        }
                    }
                }
                foreach (PickingPosition pos in document.documentPositionList)
                {
                    // A position yields one label per detail entry, each carrying that detail's
                    // serial; a position without details still yields one label, with no serial,
                    // through noDetails.
                    bool noDetails = true;
                    // Print starts off for products marked do_not_print_by_default; Amount_in_pack
                    // is 0 and the ordered amount comes from the position's expected amount.
                    PrintLabel pl = new PrintLabel() {Print = pos.Product.do_not_print_by_default ? false : true, Id_picking_head = document.picking_head_id, Erp_head = document.erp_head, Label_amount=1, Amount_in_pack = 0,  Ordered_amount = pos.Expected_amount, Id_printer = id_printer, Id_product = pos.Product.product_id, Name = pos.Product_name, Code = pos.Product.code, Barcode = pos.Product_default_barcode, Product = pos.Product};
                    foreach (PickingPositionDetail details in pos.PositionDetailsDataList)
                    {
                        noDetails = false;
                        // A fresh PrintLabel is built for each detail so the serials of earlier
                        // details are not overwritten in labels already added.
                        pl = new PrintLabel() {Print = pos.Product.do_not_print_by_default ? false : true, Id_picking_head = document.picking_head_id, Erp_head = document.erp_head, Label_amount=1, Amount_in_pack = 0,  Ordered_amount = pos.Expected_amount, Id_printer = id_printer, Id_product = pos.Product.product_id, Name = pos.Product_name, Code = pos.Product.code, Barcode = pos.Product_default_barcode, Product = pos.Product};
                        pl.Serial = details.Serial;
                        if (details.Serial != null)
                        {
                            // The due date is only copied when a serial exists, and is sent as the
                            // text of the nullable date or null when it has no value.
                            pl.Serial_due_date = details.Serial_due_date.HasValue ? details.Serial_due_date.ToString() : null;
                        }
                        labelList.Add(pl);
                    }
                    if (noDetails)
                    {
                        labelList.Add(pl);
                    }
                }
            }

            // The dialog receives the built labels and printer id; what is posted is the dialog's
            // _printLabelList, not labelList, so edits made there are what gets printed.
            using (PrintLabels formPrintLabels = new PrintLabels(_settings, _mainRibbonControl, labelList, id_printer))
            {
                if (formPrintLabels.ShowDialog() == DialogResult.OK)
                {
                    if (formPrintLabels._printLabelList != null)
                    {
                        HttpResponseMessage response;
                        try
                        {
                            response = await apiService.Client.PostAsJsonAsync<List<PrintLabel>>(string.Format("printer/print_label"), formPrintLabels._printLabelList);
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
                            return;
                        }


                        if (response.IsSuccessStatusCode)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                            this.Cursor = Cursors.Default;
                        }
                        else
                        {
                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                            DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requests closePickingDocument with the document id in the query and stores the server's
        /// boolean answer in _closeDocumentSuccess; HTTP errors and exceptions are shown here and
        /// set the field to false instead of being rethrown.
        /// </summary>
        private async Task closeDocument(int documentId)
        {
            try
            {
                //call server online
                HttpResponseMessage response;
                response = await apiService.Client.GetAsync("closePickingDocument" + ParseFilterQueryForUrl(documentId, null));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _closeDocumentSuccess = JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                {
                    _closeDocumentSuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _closeDocumentSuccess = false;
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "closeDocument"));
            }
        }

        /// <summary>
        /// Same pattern as closeDocument, but also passes the elapsed time; for id 42 and
        /// "00:00:04.2500000" the request is
        /// cancelPickingDocument?documentId=42&amp;elapsedTime=00:00:04.2500000.
        /// </summary>
        private async Task cancelDocument(int pickingDocumentId, string elapsedTime)
        {
            try
            {
                //call server online
                HttpResponseMessage response;
                
                response = await apiService.Client.GetAsync("cancelPickingDocument" + ParseFilterQueryForUrl(pickingDocumentId, elapsedTime));
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _cancelDocumentSuccess = JsonConvert.DeserializeObject<bool>(responseData);
                }
                else
                {
                    _cancelDocumentSuccess = false;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _cancelDocumentSuccess = false;
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelDocument"));
            }
        }

        /// <summary>
        /// Posts a minimal PickingHead holding only the document id and the new delivery method id;
        /// the object is serialized to a JSON string first, and that string is what PostAsJsonAsync
        /// sends as the body.
        /// </summary>
        private async Task changeDocumentDelivery(PickingHead pickingDocument, WMS.Domain.Manager.Internal.DeliveryMethod newDeliveryMethod)
        {
            try
            {
                //call server online
                PickingHead tmpHead = new PickingHead() { picking_head_id = pickingDocument.picking_head_id, id_delivery_method = newDeliveryMethod.Id };
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync<String>("picking/updateDeliveryMethod", JsonConvert.SerializeObject(tmpHead));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _changeDocumentDeliverySuccess = JsonConvert.DeserializeObject<bool>(responseData);
                    // The local document gets the new delivery id and name only when the server
                    // answers true, so a false reply leaves the grid showing the old method.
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
        /// Asks the server whether the document is linked and stores the boolean answer in
        /// pickingHead.IsLinked; on an error response or exception IsLinked keeps its previous
        /// value.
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
        /// Builds the query string for the close and cancel requests; a negative id and a null or
        /// empty elapsed time are both left out, and with neither present the result is an empty
        /// string.
        /// </summary>
        private string ParseFilterQueryForUrl(int documentId, string elapsedTime)
        {
            List<string> filter = new List<string>();

            if (documentId > -1)
                filter.Add("documentId=" + documentId.ToString());
            if (!String.IsNullOrEmpty(elapsedTime))
                filter.Add("elapsedTime=" + elapsedTime);

            // Parameters are joined with "&" after a single "?", so id 7 alone gives
            // "?documentId=7".
            if (filter.Count > 0)
                return "?" + String.Join("&", filter);
            return "";
        }
    }
}
