/*
 * Runs the context-menu actions, label and report printing, and lookup dialogs of the
 * ViewDocuments document grid. Each menu handler reads its input from the menu item's Tag (a
 * DocumentHead, a list of them, or PdfData). It then calls the REST API through apiService or
 * apiServiceMasterData and either updates the grid, opens a dialog or shows a localized message
 * from ls. Calls that take time set the cursor to AppStarting, and each success, error and
 * exception path puts it back to Default. Detail grids opened from master rows get column
 * captions, a saved layout and a double-click handler that opens the linked picking order.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
    public partial class ViewDocuments : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Removes the selected documents from their route plan. The Tag holds the selected
        /// DocumentHead list, and each head becomes one proof-of-delivery key made of its route
        /// plan id and document id.
        /// </summary>
        private async void RemoveFromRoutePlanItem_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

            try {
                List<DocumentProofOfDelivery> documentProofOfDeliveryList = new List<DocumentProofOfDelivery>();
                List<DocumentHead> docList = ((List<DocumentHead>)item.Tag).ToList<DocumentHead>();
                foreach (DocumentHead head in docList) {
                    DocumentProofOfDelivery documentProofOfDelivery = new DocumentProofOfDelivery {
                        Id_route_plan = (int) head.id_route_plan,
                        Id_document_head = head.document_head_id
                    };
                    documentProofOfDeliveryList.Add(documentProofOfDelivery);
                }

                // The request is built before the question is asked, so answering No discards the
                // keys without contacting the server.
                DialogResult dr = XtraMessageBox.Show(new XtraMessageBoxArgs {
                    Caption = "",
                    Text = ls.GetString("RoutePlan_RemoveFromRoutePlan_question"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No } // Change buttons of the message box using the XtraMessageBoxArgs.Buttons property.
                });
                if (dr == DialogResult.Yes) {
                    // This call is not awaited, so the handler returns at once; errors from the
                    // request are shown inside the called method, not in the catch below.
                    removeFromDocumentHeadProofOfDelivery(documentProofOfDeliveryList);
                }

            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(RemoveFromRoutePlanItem_Click)));
            }
        }

        /// <summary>
        /// Sends the keys to the master-data service and reloads the grid when the server reports
        /// success. The response body is read as a single boolean.
        /// </summary>
        private async void removeFromDocumentHeadProofOfDelivery(List<DocumentProofOfDelivery> documentProofOfDeliveryList) {

            try {
                // The list is turned into a JSON string first, and PostAsJsonAsync then encodes
                // that string again, so the request body is a JSON string value that holds the
                // array text.
                string documentProofOfDeliveryJson = JsonConvert.SerializeObject(documentProofOfDeliveryList);

                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync(string.Format("route-plan/proof-of-delivery/document/delete"), documentProofOfDeliveryJson);
                if (response.IsSuccessStatusCode) {
                    try {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        Boolean error = JsonConvert.DeserializeObject<Boolean>(responseData);
                        // A false result from the server shows the delete-failure message and
                        // leaves the grid as it is; true reloads the documents with the current
                        // filter.
                        if (!error) {
                            XtraMessageBox.Show(ls.GetString("ViewRoutes_delete_failure"));
                        }
                        else {
                            getDocuments(ParseFilterQueryForUrl());
                        }
                    }
                    catch (Exception ex) {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else {
                    // A non-success status code is turned into the server's error detail, and only
                    // its code is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(removeFromDocumentHeadProofOfDelivery)));
            }
        }

        /// <summary>
        /// Moves each selected document back to the waiting queue. It runs only when the worker
        /// group permission at index 4 has Bit_value true; otherwise only the permission message is
        /// shown.
        /// </summary>
        private async void MoveDocumentToWaitingQueueItem_Click(object sender, EventArgs e) {
            if(_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[4].Bit_value.Value) {
                DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

                DialogResult dr = XtraMessageBox.Show(new XtraMessageBoxArgs {
                    Caption = ls.GetString("Question"),
                    Text = ls.GetString("ViewDocuments_moveDocumentToWaitingQueueQuestion"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel } // Change buttons of the message box using the XtraMessageBoxArgs.Buttons property.
                });
                if (dr == DialogResult.Yes) {
                    // Documents are moved one after another, and each move is awaited before the
                    // next starts.
                    List<DocumentHead> docList = (List<DocumentHead>)item.Tag;
                    this.Cursor = Cursors.AppStarting;
                    foreach (DocumentHead document in docList) {
                        // When exactly one document is selected and it is not marked exported,
                        // _isAdmin is set to true before the move. Every other document whose
                        // marked_exported is false or true is moved the same way, with no flag
                        // change.
                        if (docList.Count == 1 && document.marked_exported == false) {
                            _isAdmin = true;
                            await moveDocument(document);
                        }
                        else if (document.marked_exported == false) {
                            await moveDocument(document);
                        }
                        else if (document.marked_exported == true) {
                            await moveDocument(document);
                        }

                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM"));
            }
        }
        
        /// <summary>
        /// Looks up the stored e-mail address for the document in the Tag and opens the send dialog
        /// with it as the starting value. If the lookup fails, the dialog opens with an empty
        /// address.
        /// </summary>
        private async void sendEmail_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;

            DocumentHead documentHead = (DocumentHead) item.Tag;

            if (documentHead != null) {
                string email = await getEmailForDocument(documentHead.document_head_id);
                using (SendEmailInput form = new SendEmailInput(_settings, email, documentHead.document_head_id, "EMAIL_FOR_DOCUMENT")) {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    DialogResult result = form.ShowDialog(this);
                    if (result == DialogResult.Yes) {
                        string emailList = form._emailList;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one move so that a failure names the document's ERP number in the message and the
        /// loop in the caller can go on with the next document.
        /// </summary>
        private async Task moveDocument(DocumentHead document) {
            try {
                await moveDocumentToWaitingQueue(document.document_head_id);
            }
            catch (Exception exDoc) {
                XtraMessageBox.Show(string.Format(ls.GetString("ViewDocuments_moveDocumentToWaitingQueueErrorMsg1"), document.erp_head_number + Environment.NewLine + exDoc.Message));
            }
        }

        /// <summary>
        /// Asks the API to move one document to the waiting queue and mirrors the result in the
        /// grid, with no full reload.
        /// </summary>
        private async Task moveDocumentToWaitingQueue(int documentId) {
            try {
                string windowsUser = CommonFunctions.getWindowsUser();
                // The query string carries the document id and the current Windows user, built by
                // the two-argument ParseFilterQueryForUrl.
                HttpResponseMessage response = await apiService.Client.GetAsync($"moveDocumentToWaitingQueue" + ParseFilterQueryForUrl(documentId, windowsUser));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    try {
                        // LocateByValue can finish later while the grid is still loading data. In
                        // that case it returns OperationInProgress, and OnRowSearchComplete
                        // refreshes the row once the search ends.
                        int rowHandle = gvViewDocuments.LocateByValue("document_head_id", documentId, OnRowSearchComplete);
                        if (rowHandle != DevExpress.Data.DataController.OperationInProgress) {
                            DocumentHead document = (DocumentHead)gvViewDocuments.GetRow(rowHandle);
                            // Only the local row object's status changes here. The grid shows the
                            // new status after RefreshRow redraws the row.
                            document.Status = (int)Constants.DocumentStatus.WAITING_QUEUE_MANAGER;
                            gvViewDocuments.RefreshRow(rowHandle);
                        }
                    }
                    catch(Exception ex) {
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(moveDocumentToWaitingQueue)));
                    }
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(moveDocumentToWaitingQueue)));
            }
        }

        /// <summary>
        /// Callback for a row search that finished later: it redraws the found row if the handle is
        /// still valid.
        /// </summary>
        private void OnRowSearchComplete(object rh) {
            int rowHandle = (int)rh;
            if (gvViewDocuments.IsValidRowHandle(rowHandle))
                gvViewDocuments.RefreshRow(rowHandle);
        }

        /// <summary>
        /// Builds the query string from the parts that are set. For example, id 12 and user "user1"
        /// give "?documentId=12&amp;windowsUser=user1". An id of -1 leaves out documentId, and a
        /// null or empty user leaves out windowsUser. When neither is set, the result is an empty
        /// string.
        /// </summary>
        private string ParseFilterQueryForUrl(int documentId, string windowsUser) {
            List<string> args = new List<string>();
            if (documentId > -1)
                args.Add("documentId=" + documentId);
            if (!String.IsNullOrEmpty(windowsUser))
                args.Add("windowsUser=" + windowsUser);

            if (args.Count > 0) return "?" + String.Join("&", args);
            else return "";
        }
        
        /// <summary>
        /// On load, only the header, position and picking column groups of the filter nav bar are
        /// expanded, and all others are collapsed. Groups are matched by position, so their order
        /// must follow Constants.NavBarFilterGroups.
        /// </summary>
        private void ViewDocuments_Load(object sender, EventArgs e) {
            for (int i = 0; i < navBarFilter.Groups.Count; i++) {
                DevExpress.XtraNavBar.NavBarGroup group = navBarFilter.Groups[i];

                switch(i){
                    case (int)Constants.NavBarFilterGroups.HEADER_COLUMNS:
                    case (int)Constants.NavBarFilterGroups.POSITIONS_COLUMNS:
                    case (int)Constants.NavBarFilterGroups.PICKING_COLUMNS:
                        group.Expanded = true;
                        break;
                    default:
                        group.Expanded = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds product labels for the selected documents and sends them to print after the user
        /// confirms them in the PrintLabels dialog.
        /// </summary>
        private async void PrintProducts_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            List<DocumentHead> docList = (List<DocumentHead>)item.Tag;
            List<PrintLabel> labelList = new List<PrintLabel>();
            this.Cursor = Cursors.AppStarting;

            // The target printer comes from the clicked item's caption, such as "2.Warehouse
            // printer". Captions without a valid number give -1.
            int id_printer = GetPrinterFromPrinterName(item.Caption);
            
            foreach (DocumentHead document in docList) {
                // Positions are loaded from the API only when the document has none yet. The
                // loaded positions are added to the document's own list, so later prints reuse
                // them.
                if (document.documentPositionList == null || document.documentPositionList.Count == 0) {
                    if (document.documentPositionList == null) {
                        document.documentPositionList = new System.ComponentModel.BindingList<DocumentPosition>();
                    }
                    List<DocumentPosition> tempList = await getPositionListForDocument(document.document_head_id);
                    if (tempList != null) {
                        foreach(DocumentPosition positionTemp in tempList) {
                            document.documentPositionList.Add(positionTemp);
                        }
                    }
                }
                foreach (DocumentPosition position in document.documentPositionList) {
                    bool noDetails = true;
                    // A factory is used so that each serial gets its own label object, with the
                    // same product fields on each one.
                    Func<PrintLabel> newPrintLabel = () => new PrintLabel {
                        Print = (position.product.do_not_print_by_default ? 0 : 1) == 1,
                        Id_document_head = document.document_head_id,
                        Erp_head = document.erp_head_number,
                        Label_amount = 1,
                        Amount_in_pack = 0,
                        Ordered_amount = position.sum_amount,
                        Id_printer = id_printer,
                        Id_product = position.product.product_id,
                        Code = position.product.code,
                        Name = position.Product_name,
                        Barcode = position.product_default_barcode ?? position.product.code,
                        Product = position.product
                    };
                    PrintLabel printLabel = newPrintLabel();
                    // A position gets one label per detail row, each carrying that row's serial
                    // and due date. For example, 3 detail rows give 3 labels, and a position with
                    // no detail rows gets the single plain label.
                    foreach (DocumentPositionDetail details in position.positionDetailsDataList) {
                        noDetails = false;
                        PrintLabel detailLabel = newPrintLabel();
                        detailLabel.Serial = details.serial;
                        if (details.serial != null){
                            detailLabel.Serial_due_date = details.serial_due_date.HasValue ? details.serial_due_date.ToString() : null;
                        }
                        labelList.Add(detailLabel);
                    }
                    if (noDetails) {
                        labelList.Add(printLabel);
                    }
                }
            }
            using (PrintLabels printLabels = new PrintLabels(_settings, _mainRibbonControl, labelList, id_printer)) {
                // The labels as edited in the dialog are sent. Cancel, or a null list, prints
                // nothing.
                if (printLabels.ShowDialog() == DialogResult.OK && printLabels._printLabelList != null) {
                    try {
                        HttpResponseMessage response = await apiService.Client.PostAsJsonAsync($"printer/print_label", printLabels._printLabelList);
                        if (response.IsSuccessStatusCode) {
                            XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                            this.Cursor = Cursors.Default;
                        }
                        else {
                            CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                            XtraMessageBox.Show(errorDetail.eCode);
                            this.Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception ex) {
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads a PDF rendering of the document with the chosen print template and shows it in a
        /// DevExpress print preview.
        /// </summary>
        private async void ReportTemplate_Click(object sender, EventArgs e) {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            PdfData pdfData = (PdfData)item.Tag;
            this.Cursor = Cursors.AppStarting;
            byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id, pdfData.Print_template.print_template_type_id);
            this.Cursor = Cursors.Default;

            // getGeneratedReport returns an empty array after any failure, so an empty result
            // skips the preview.
            if (result != null && result.Length > 0) {
                System.IO.MemoryStream stream = new System.IO.MemoryStream(result);
                PrintingSystemBase ps = new PrintingSystemBase();
                ps.LoadDocument(stream);

                DevExpress.XtraPrinting.Preview.PrintPreviewFormEx preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
                preview.PrintingSystem = ps;
                preview.ShowDialog();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Requests the template rendered in preview mode. The API answers with a JSON string of
        /// Base64 text, which is decoded to the raw bytes. On an HTTP error or exception, the error
        /// is shown and an empty array is returned rather than null.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId) {
            this.Cursor = Cursors.AppStarting;
            byte[] pdf = new byte[0];
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync($"report-editor/print-template/get/pdf/{documentHeadId}/{printTemplateId}/{printTemplateTypeId}/{(int)Constants.PdfPreviewMode.PREVIEW}");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    String base64 = JsonConvert.DeserializeObject<String>(responseData);
                    pdf = Convert.FromBase64String(base64);
                    this.Cursor = Cursors.Default;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getGeneratedReport)));
            }
            return pdf;
        }

        /// <summary>
        /// Maps a caption of the form "number.name" to a printer id. The number is 1-based, so
        /// "2.Warehouse printer" gives printerList[1].Printer_id. If there is no dot, or the number
        /// fails to parse or is not positive, the result is -1.
        /// </summary>
        private int GetPrinterFromPrinterName(string printerName) {
            int result = -1;
            if (printerName.Contains(".")){
                string[] printerNameSplit = printerName.Split('.');
                if (printerNameSplit.Length >= 2) {
                    int pNumber = -1;
                    // If TryParse fails, pNumber becomes 0, so the check below still rejects the
                    // caption.
                    Int32.TryParse(printerNameSplit[0], out pNumber);
                    if (pNumber != -1 && pNumber > 0) result = printerList[pNumber - 1].Printer_id;
                }
            }
            return result;
        }

        /// <summary>
        /// Sets up a detail grid each time a master row is expanded. It applies localized captions
        /// and hidden columns, using a layout file named after the view under the ViewDocuments
        /// folder.
        /// </summary>
        private void gvViewDocuments_MasterRowExpanded(object sender, CustomMasterRowEventArgs e) {
            GridView view = (GridView)gvViewDocuments.GetDetailView(e.RowHandle, e.RelationIndex);
            if (view != null) {
                view.OptionsView.ColumnAutoWidth = true;
                view.OptionsView.ShowAutoFilterRow = false;
                view.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;

                string gridViewLayoutPath = @"ViewDocuments\" + view.Name + ".xml";
                GridLocalisation localisation = new GridLocalisation();
                localisation.RenameAndHideColumns(view, level1ColumnCaptions, level1hiddenColumns, gridViewLayoutPath);

                view.MasterRowGetRelationDisplayCaption += gvPositions_MasterRowGetRelationDisplayCaption;

                // The handler is removed before it is added, so expanding the same row again does
                // not attach a second double-click handler.
                view.DoubleClick -= gvPositions_DoubleClick;
                view.DoubleClick += gvPositions_DoubleClick;
            }
        }

        /// <summary>
        /// Opens the picking order linked to the double-clicked detail row. It reacts only to
        /// clicks on a data cell of a DocumentPickingLink row, and not on column headers, empty
        /// space or the auto-filter row.
        /// </summary>
        private void gvPositions_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(ea.Location);
            // Hit areas are compared by their enum names, so "Column" (the header) and "None"
            // (empty space) are skipped.
            if (!info.HitTest.ToString().Equals("Column") && !info.HitTest.ToString().Equals("None") && ((GridView)sender).GetRow(info.RowHandle) != null)
            {
                if (((GridView)sender).GetRow(info.RowHandle).GetType().Name.Equals("DocumentPickingLink"))
                {
                    if (info.InRowCell)
                    {
                        int rowHandle = info.RowHandle;
                        if (rowHandle != GridControl.AutoFilterRowHandle)
                        {
                            DocumentPickingLink documentPickingLink = (DocumentPickingLink)view.GetRow(rowHandle);
                            // Only the ERP setting id and the head id are copied, because those
                            // are all showPickingDetails passes on.
                            PickingHead pickingHead = new PickingHead();
                            pickingHead.Id_document_erp_setting = documentPickingLink.Erp_setting_id;
                            pickingHead.picking_head_id = documentPickingLink.Head_id;

                            showPickingDetails(pickingHead);
                        }
                    }
                }
            }
        }
        

        /// <summary>
        /// Method that is used to show the details of the picking head.
        /// </summary>
        /// <param name="pickingHead">PickingHead object.</param>
        private void showPickingDetails(PickingHead pickingHead) {
            // The order form opens without blocking, as a child of the same MDI parent as this
            // form.
            if (pickingHead != null) {
                Order orderDetails = new Order(_settings, _mainRibbonControl);
                orderDetails.showSpecificHeadId(pickingHead.Id_document_erp_setting, pickingHead.picking_head_id);
                orderDetails.MdiParent = MdiParent;
                orderDetails.Show();
            }
        }

        /// <summary>
        /// Returns the address stored for the document. On an HTTP error or exception, it shows the
        /// error and returns an empty string.
        /// </summary>
        public async Task<string> getEmailForDocument(int documentId) {
            this.Cursor = Cursors.AppStarting;
            string email = "";
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync($"email/get-email-for-document/{documentId}");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    email = JsonConvert.DeserializeObject<String>(responseData);
                    this.Cursor = Cursors.Default;
                    return email;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getEmailForDocument)));
            }
            return "";
        }

        /// <summary>
        /// Opens the location search with the current text as its start value. On OK, it stores the
        /// chosen code in _warehouseCode and shows the code and name. The dialog is disposed in
        /// finally whether or not a location was chosen.
        /// </summary>
        private void lueWarehouseCode_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            SearchLocation locationSearch = new SearchLocation(_settings, ((ButtonEdit)sender).Text);
            try {
                if (locationSearch.ShowDialog(this) == DialogResult.OK) {
                    Location selectedLocation = locationSearch._selectedLocation;
                    _warehouseCode = selectedLocation.code;
                    lueWarehouseCode.Text = selectedLocation.code;
                    txtWarehouseName.Text = selectedLocation.name;
                }
            }
            finally {
                locationSearch?.Dispose();
            }
        }

        /// <summary>
        /// Fills the product filter fields from the chosen product. product_type_id is used
        /// directly as the combo index, so type ids must match the order of the combo's items.
        /// </summary>
        private void txtProductCode_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            using (SearchProduct productSearch = new SearchProduct(_settings)) {
                if (productSearch.ShowDialog(this) == DialogResult.OK) {
                    Product selectedProduct = productSearch._selectedProduct;
                    txtProductCode.Text = selectedProduct.code;
                    txtProductName.Text = selectedProduct.name;
                    txtProductBarcode.Text = selectedProduct.product_barcode_barcode;
                    cbProductType.SelectedIndex = selectedProduct.product_type_id;
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
