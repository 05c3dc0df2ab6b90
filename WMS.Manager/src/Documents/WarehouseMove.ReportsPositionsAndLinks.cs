/*
 * Drives the report, position, linked-document and proof-of-delivery parts of the warehouse move
 * form by calling server APIs and feeding the results into DevExpress controls. Print template
 * types fetched from the server are kept in _templateTypes and turned by loadNewReportMenu into a
 * drop-down whose items carry a PdfData in their Tag, which DxMenuItem_Click sends back to get a
 * PDF for preview. Saving, adding, editing and deleting positions all work on the shared
 * _documentHead, are allowed only while it is active, and reload it through getDocumentHeadAsync
 * after a change. Server calls switch the cursor to AppStarting and back and show failures in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.Text;
using DevExpress.XtraGrid;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using System.IO;
using DevExpress.Utils;

namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        // fill with issue document settings
        private async void getIssueDocumentErpSettingsAsync()
        {
            // Asks the document setting API for the document list filtered by the selector and
            // picking-order flag in the query, and binds it to lueDocumentErpSetting, showing
            // erp_document_type and title columns and storing erp_setting_id as the value. It is
            // async void, so callers cannot await it and every exception is handled inside.
            try
            {

                Cursor = System.Windows.Forms.Cursors.AppStarting;

                // A separate ApiService for the document setting endpoint is built on each call,
                // unlike the form-level apiService used by the other methods here.
                ApiService apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("documents/list/search?documentTypeSelector={0}&showOnlyPickingOrders={1}", 3, "True"));
                if (response.IsSuccessStatusCode)
                {
                    // GetAsync without a completion option buffers the whole body before
                    // returning, so .Result here does not wait on the network.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Document> receiveDocuments = JsonConvert.DeserializeObject<List<Document>>(responseData);

                    // JsonConvert returns null for a literal null body; in that case the lookup's
                    // data source is cleared instead of bound.
                    if (receiveDocuments != null)
                    {
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";

                        // Columns are added to whatever the lookup's Columns collection already
                        // holds; they do not replace it.
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        // With an empty list nothing is selected. Otherwise a stored setting id
                        // other than -1 is preselected, and -1 falls back to the first document;
                        // for example with _currDocumentErpSetting = -1 and documents whose
                        // erp_setting_id are 7 and 9, the value becomes 7.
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
                    }
                    else { lueDocumentErpSetting.Properties.DataSource = null; }

                    Cursor = System.Windows.Forms.Cursors.Default;

                }
                else
                {
                    // On a failed status the form is closed first and the error code is shown
                    // afterwards.
                    Cursor = System.Windows.Forms.Cursors.Default;

                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        #region New Report
        /// <summary>
        /// Loads the print template types from the report editor API into _templateTypes and then
        /// rebuilds the print menu from them. Returns true only when the request succeeded; after
        /// an error message it returns false.
        /// </summary>
        public async Task<bool> getPrinterTemplateType()
        {
            Cursor = System.Windows.Forms.Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("report-editor/print-template-types/get");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    if (_templateTypes == null) _templateTypes = new List<PrintTemplateTypes>();
                    // The deserialized list replaces whatever _templateTypes held, so
                    // loadNewReportMenu sees only the server's current types.
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);

                    // The menu is built only after _templateTypes is set, because
                    // loadNewReportMenu does nothing while that list is null.
                    await loadNewReportMenu();

                    Cursor = System.Windows.Forms.Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrinterTemplateTypes"));
            }
            return false;
        }

        // Loads the print preview menu for selection of printed reports
        public async Task<bool> loadNewReportMenu()
        {
            // While _templateTypes is null nothing is built and the button keeps its existing
            // drop-down. Otherwise one submenu is made for each type with id 2 or 1, in list
            // order, and other ids are skipped.
            if (_templateTypes != null)
            {
                DXPopupMenu mainPopupMenu = new DXPopupMenu();
                foreach (PrintTemplateTypes templateType in _templateTypes)
                {
                    string templateName = "";
                    // documentHasPod is set only for type 1, so only the proof of delivery submenu
                    // can be disabled further down.
                    bool documentHasPod = false;
                    //  Document = 2, ProofOfDelivery = 1
                    if (templateType.id == 2)
                    {
                        templateName = ls.GetString("TemplateType_DOCUMENT");
                    }
                    else if (templateType.id == 1)
                    {
                        templateName = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                        if (_proofOfDeliveryList != null && _proofOfDeliveryList.Count > 0) // if pod list contains any pod for given document set documenthaspod to true
                        {
                            documentHasPod = true;
                        }
                    }
                    else { continue; } // don't load templates with any other print_template_type

                    // Each kept type becomes one submenu, captioned with the text chosen above,
                    // holding one item per template.
                    DXSubMenuItem newDocument = new DXSubMenuItem(templateName);
                    foreach (PrintTemplate template in templateType.template_list)
                    {
                        // special condition for first basic template
                        if (template.id == -10) template.name = ls.GetString("TemplateType_DOCUMENT");

                        bool isDefault = false;
                        // mark default template
                        if (template.is_default)
                        {
                            // The default suffix is appended only when the name does not already
                            // contain it, so rebuilding the menu over the same template objects
                            // does not add it twice; a name X becomes X followed by the suffix
                            // once.
                            if (!template.name.Contains(ls.GetString("ReportEditor_DEFAULT"))) template.name += " " + ls.GetString("ReportEditor_DEFAULT");
                            isDefault = true;
                        }

                        // PdfData pairs the head reference current at build time with the
                        // template; DxMenuItem_Click reads it back from the Tag to request the
                        // PDF.
                        PdfData pdfData = new PdfData
                        {
                            Document_head = _documentHead,
                            Print_template = template

                        };
                        DXMenuItem menuItem = new DXMenuItem(template.name);
                        menuItem.Tag = pdfData;
                        menuItem.Click += DxMenuItem_Click;
                        // A LabelControl is created only to take its default font as the base for
                        // the bold variant.
                        if (isDefault) menuItem.Appearance.Font = new System.Drawing.Font(new DevExpress.XtraEditors.LabelControl().Font, FontStyle.Bold);  // make default menu item bold
                        newDocument.Items.Add(menuItem);

                    }
                    if (templateType.id == 1 && !documentHasPod) newDocument.Enabled = false; // document has no pod, disable proof of delivery options
                    mainPopupMenu.Items.Add(newDocument);

                }
                // Items[0] requires that at least one type with id 1 or 2 was kept; the button
                // caption is the first submenu's caption.
                btnPrintLabel.DropDownControl = mainPopupMenu;
                btnPrintLabel.Text = mainPopupMenu.Items[0].Caption;
            }
            return true;
        }

        /// <summary>
        /// Requests the PDF for the clicked template and shows it in a modal print preview. A null
        /// or empty result, as returned after a failed request, opens nothing.
        /// </summary>
        private async void DxMenuItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            Cursor = System.Windows.Forms.Cursors.AppStarting;
            PdfData pdfData = (PdfData)item.Tag;
            // Arguments come from the PdfData in the Tag: head id, template id and template type
            // id.
            byte[] pdf = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id, pdfData.Print_template.print_template_type_id);
            Cursor = System.Windows.Forms.Cursors.Default;

            if (pdf != null && pdf.Length > 0)
            {
                // The PDF bytes are loaded into a PrintingSystemBase through a MemoryStream so the
                // preview form can display and print them.
                MemoryStream stream = new MemoryStream(pdf);

                PrintingSystemBase ps = new PrintingSystemBase();
                ps.LoadDocument(stream);

                DevExpress.XtraPrinting.Preview.PrintPreviewFormEx preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
                preview.PrintingSystem = ps;
                preview.ShowDialog();
            }
            Cursor = System.Windows.Forms.Cursors.Default;


        }

        /// <summary>
        /// Fetches the rendered report and decodes it to bytes; on any failure the message is shown
        /// and the starting array is returned.
        /// </summary>
        public async Task<byte[]> getGeneratedReport(int documentHeadId, int printTemplateId, int printTemplateTypeId)
        {
            Cursor = System.Windows.Forms.Cursors.AppStarting;
            // Starting with an empty array means every failure path returns a non-null value,
            // which is why callers test Length.
            byte[] pdf = new byte[] { };
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("report-editor/print-template/get/pdf/{0}/{1}/{2}/{3}", documentHeadId, printTemplateId, printTemplateTypeId, 0));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is a JSON string literal, so it is deserialized before Base64
                    // decoding; a null string or text that is not valid Base64 throws and ends in
                    // the catch with the empty array.
                    string base64 = JsonConvert.DeserializeObject<string>(responseData);
                    pdf = Convert.FromBase64String(base64);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return pdf;
        }
        #endregion
        #region actions perform

        /// <summary>
        /// Saving depends on the status stored in _documentHead, not on the value currently chosen
        /// in lueStatus; a non-active head only gets a message.
        /// </summary>
        async void btnSave_Click(object sender, EventArgs e)
        {
            if (_documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                await updateDocumentHead();
            }
            else
                XtraMessageBox.Show(ls.GetString("Receive_document_not_active_change_not_allowed"));
        }



        /// <summary>
        /// Updates document head
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateDocumentHead()
        {
            bool success = false;
            try
            {
                // Positions are taken from the grid's BindingList so edits made in the grid travel
                // with the head; if the grid is bound to another type the as-cast gives null.
                if (gcPosition.DataSource != null) _documentHead.documentPositionList = gcPosition.DataSource as BindingList<DocumentPosition>;
                // This unboxing throws if lueStatus has no int value. The catch below then shows
                // the error and nothing is posted. The previous status is restored when nothing
                // is sent.
                var previousStatus = _documentHead.Status;
                _documentHead.Status = (int)lueStatus.EditValue;

                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_close_document_message");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

                // Active status is posted without asking; closed status is posted only after the
                // user answers Yes; any other status, or Cancel, sends nothing. For example,
                // choosing closed and pressing Cancel returns false.
                if (_documentHead.Status == EnumStatus.ACTIVE_DOCUMENT
                    || (_documentHead.Status == EnumStatus.CLOSED_DOCUMENT && XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes))
                {
                    Cursor = System.Windows.Forms.Cursors.AppStarting;
                    // The head is serialized to a JSON string first and PostAsJsonAsync then
                    // encodes that string again, so the body is a JSON string that contains the
                    // document.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/update", JsonConvert.SerializeObject(_documentHead));
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The server's boolean answer decides success; only true marks changes as
                        // saved and reloads the head.
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            changesSaved = true;
                            // refresh document
                            getDocumentHeadAsync(_documentHead.document_head_id);
                        }
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    _documentHead.Status = previousStatus;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            return success;
        }

        /// <summary>
        /// Create new document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void btnNewDocument_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after its result is read. Only OK with a
            // non-null result replaces _documentHead, and proof of delivery data is loaded before
            // the controls are filled.
            using (NewDocument newDocument = new NewDocument(_settings, _mainRibbonControl, _listDocType))
            {

                if (newDocument.ShowDialog() == System.Windows.Forms.DialogResult.OK && newDocument._result != null)
                {

                    _documentHead = newDocument._result.documentHead;
                    await getProofOfDelivery(_documentHead.document_head_id);
                    FillControlsWithDocumentData();
                    // The new item row is placed at the top of the positions grid for the newly
                    // created document.
                    gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
                }
            }
        }


        #endregion



        private void lueStatus_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves the cell under the mouse. On the new item row it opens the add dialog unless
        /// adding rows is switched off; on a data row it opens the edit dialog for that position;
        /// the auto filter row and clicks outside cells do nothing.
        /// </summary>
        private void gvPosition_DoubleClick(object sender, EventArgs e)
        {
            bool update = true;
            if (update)
            {
                // The screen mouse position is converted to grid client coordinates because
                // CalcHitInfo expects client points.
                Point pt = gcPosition.PointToClient(Control.MousePosition);
                GridHitInfo gridinfo = gvPosition.CalcHitInfo(pt);
                if (gridinfo.InRowCell)
                {
                    int setRow = gridinfo.RowHandle;
                    if (setRow == GridControl.NewItemRowHandle)
                    {
                        // AllowAddRows is tri-state: Default and True both allow adding, only
                        // False blocks it.
                        if (!(gvPosition.OptionsBehavior.AllowAddRows == DefaultBoolean.False))
                            ShowAddPosition();
                    }
                    else
                        if (setRow != GridControl.AutoFilterRowHandle)
                    {
                        var documentPosition = gvPosition.GetRow(setRow) as DocumentPosition;
                        ShowEditPosition(documentPosition);
                    }
                }
            }
        }

        /// <summary>
        /// Keys are read against the grid's focused view. Insert opens the add dialog and Delete
        /// removes the selected positions; setting Handled keeps the grid from processing the key
        /// itself.
        /// </summary>
        private void gcPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {

            GridControl gc = sender as GridControl;
            if (gc == null || gc.FocusedView == null)
                return;

            GridView view = gc.FocusedView as GridView;


            if (e.KeyData == Keys.Insert)
            {

                if (!(view.OptionsBehavior.AllowAddRows == DefaultBoolean.False))
                {
                    ShowAddPosition();
                    e.Handled = true;
                    return;
                }
            }

            if (e.KeyData == Keys.Delete)
            {
                if (view.GetSelectedRows().Length > 0)
                {
                    // DeletePosition is not awaited, so Handled is set once it reaches its first
                    // await, after the confirmation dialog has closed.
                    DeletePosition(view);
                    e.Handled = true;

                }
            }

        }

        /// <summary>
        /// Deletes by zeroing rather than removing rows: every detail amount and the position's
        /// sum_amount are set to 0 and then posted. Proceeds only for an active head and a Yes
        /// answer, then returns true; otherwise returns false.
        /// </summary>
        private async Task<bool> DeletePosition(GridView view)
        {
            if (_documentHead != null && _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_MBRemovePositionsConfirmationMessage");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

                if (XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The selection is read once, before any update, from the view the keys came
                    // from; rows of a detail view are no positions and are skipped.
                    int[] selectedRows = view.GetSelectedRows();
                    for (int i = 0; i < selectedRows.Length; i++)
                    {
                        var position = view.GetRow(selectedRows[i]) as DocumentPosition;

                        if (position != null)
                        {
                            // set amount of all object positions to zero
                            foreach (var positionDetail in position.positionDetailsDataList)
                            {
                                positionDetail.amount = 0;
                            }

                            position.sum_amount = 0;

                            // An update is posted for each selected position, and the document is
                            // refreshed once for the whole batch.
                            await updateDocumentPosition(position);
                        }
                    }
                    // refresh document
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prepares an empty position tied to the head and hands it to the add item dialog, which
        /// fills it in. A product set on the position after the dialog closes is taken as a sign
        /// that something was added, so the head is reloaded and changes are marked unsaved.
        /// </summary>
        private void ShowAddPosition()
        {
            if (_documentHead != null && _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                DocumentPosition _newPosition = new DocumentPosition
                {
                    id_document_head = _documentHead.document_head_id,
                    positionDetailsDataList = new BindingList<DocumentPositionDetail>()
                };

                using (DocumentAddItem frmAddItem = new DocumentAddItem(_settings, _mainRibbonControl, _newPosition, _documentHead))
                {
                    frmAddItem.ShowDialog();
                    if (_newPosition != null && _newPosition.product != null)
                    {
                        getDocumentHeadAsync(_documentHead.document_head_id);
                        changesSaved = false;
                    }
                }
            }
        }

        /// <summary>
        /// The dialog edits the given position object; after it closes the head is reloaded and
        /// marked unsaved whatever the user did in it.
        /// </summary>
        private void ShowEditPosition(DocumentPosition documentPosition)
        {
            if (_documentHead != null && _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
            {
                using (DocumentAddItem frmAddItem = new DocumentAddItem(_settings, _mainRibbonControl, documentPosition, _documentHead))
                {
                    frmAddItem.ShowDialog();
                    // refresh document
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    changesSaved = false;
                }
            }
        }

        /// <summary>
        /// Posts to the position update endpoint and returns the server's boolean. A null position
        /// or a null detail list sends nothing and returns false.
        /// </summary>
        private async Task<bool> updateDocumentPosition(DocumentPosition position)
        {
            bool success = false;
            try
            {
                if (position != null && position.positionDetailsDataList != null)
                {
                    Cursor = System.Windows.Forms.Cursors.AppStarting;
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("documentPosition/update", JsonConvert.SerializeObject(_documentHead));
                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            return success;
        }

        #region Linked documents
        /// <summary>
        /// Double clicking a link row opens a non-modal Order window as an MDI sibling of this
        /// form, showing the linked picking head under its ERP setting.
        /// </summary>
        private void gvPositionDocumentLink_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcPositionDocumentLink.PointToClient(Control.MousePosition);
            GridHitInfo gridinfo = gvPositionDocumentLink.CalcHitInfo(pt);
            if (gridinfo.InRowCell)
            {
                int setRow = gridinfo.RowHandle;
                if (setRow != GridControl.AutoFilterRowHandle)
                {
                    if (setRow != GridControl.AutoFilterRowHandle)
                    {
                        var linkDocumentPosition = gvPositionDocumentLink.GetRow(setRow) as PositionDocumentLink;

                        Order frmOrder = new Order(_settings, _mainRibbonControl);
                        frmOrder.showSpecificHeadId(linkDocumentPosition.id_document_erp_setting, linkDocumentPosition.picking_head_id);
                        frmOrder.MdiParent = this.MdiParent;
                        frmOrder.Show();

                    }
                }
            }
        }

        /// <summary>
        /// Update position bookmark
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void gvPositionDocumentLink_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only data rows are handled; the auto filter row and the new item row have negative
            // handles.
            if (e.RowHandle >= 0)
            {
                PositionDocumentLink pdl = gvPositionDocumentLink.GetRow(e.RowHandle) as PositionDocumentLink;
                switch (e.Column.FieldName)
                {
                    case "bookmark":

                        bool bookmarkValue = (bool)e.Value;
                        pdl.bookmark = bookmarkValue;
                        // Each case sends the whole bookmark state of the position, flag and note,
                        // so changing one field also resends the current value of the other.
                        PositionDocumentLink updateDocument = new PositionDocumentLink
                        {
                            document_position_id = pdl.document_position_id,
                            bookmark = pdl.bookmark,
                            bookmark_note = pdl.bookmark_note
                        };
                        await UpdateDocumentPositionBookmarkAsync(updateDocument);
                        break;
                    case "bookmark_note":
                        string bookmarkNoteValue = (string)e.Value;
                        pdl.bookmark_note = bookmarkNoteValue;
                        updateDocument = new PositionDocumentLink
                        {
                            document_position_id = pdl.document_position_id,
                            bookmark = pdl.bookmark,
                            bookmark_note = pdl.bookmark_note
                        };
                        await UpdateDocumentPositionBookmarkAsync(updateDocument);
                        break;
                }
                // RefreshData runs after the awaited update, so the grid redraws with the row
                // values already set here.
                gvPositionDocumentLink.RefreshData();
            }
        }

        /// <summary>
        /// Update document position bookmark
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private async Task UpdateDocumentPositionBookmarkAsync(PositionDocumentLink document)
        {

            // Posts the link object through apiServiceDocumentSetting rather than the form's
            // apiService and reads the answer as a nullable int.
            try
            {
                Cursor = System.Windows.Forms.Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.PostAsJsonAsync("document_position/bookmark/update", document);
                if (response.IsSuccessStatusCode)
                {
                    // A body that cannot be read as a number or null is reported by this inner
                    // catch with the raw exception text rather than the ExceptionDeserializer
                    // detail.
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        int? success = JsonConvert.DeserializeObject<int?>(responseData);
                        Cursor = System.Windows.Forms.Cursors.Default;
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
                    Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }
        #endregion

        #region Proof of delivery

        /// <summary>
        /// Replaces the row context menu. The map entry appears when the first selected proof of
        /// delivery has both GPS values, the signature entry only when exactly one is selected and
        /// it has signature bytes; with no match the menu stays empty.
        /// </summary>
        private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                var _grid = e.Menu as GridViewMenu;
                _grid.Items.Clear();

                int[] selRows = gvProofOfDelivery.GetSelectedRows();
                List<ResponseProofOfDelivery> selectedProofOfDeliveries = new List<ResponseProofOfDelivery>();

                for (int i = 0; i < selRows.Length; i++)
                {
                    // Rows are collected in selection order, so the map condition looks at the
                    // first selected row only.
                    selectedProofOfDeliveries.Add(gvProofOfDelivery.GetRow(selRows[i]) as ResponseProofOfDelivery);
                }

                if (selectedProofOfDeliveries.Count > 0 && selectedProofOfDeliveries[0] != null && !string.IsNullOrEmpty(selectedProofOfDeliveries[0].Gps_latitude) && !string.IsNullOrEmpty(selectedProofOfDeliveries[0].Gps_longitude))
                {
                    _grid.Items.Add(CreateSubMenuGPSCoordinates(selectedProofOfDeliveries));
                }

                if (selectedProofOfDeliveries.Count == 1 && selectedProofOfDeliveries[0] != null && selectedProofOfDeliveries[0].Receiver_signature != null && selectedProofOfDeliveries[0].Receiver_signature.Length > 0)
                {
                    _grid.Items.Add(CreateSubMenuSignature(selectedProofOfDeliveries[0]));
                }
            }
        }

        /// <summary>
        /// The map item carries the whole selected list in its Tag so the map can show all of them.
        /// </summary>
        private DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            var subMenuHistory = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewProductHistory_Click));
            subMenuHistory.Tag = selProofOfDelivery;
            return subMenuHistory;
        }

        /// <summary>
        /// The signature item carries the single selected record in its Tag.
        /// </summary>
        private DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            var subMenuHistory = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click));
            subMenuHistory.Tag = selProofOfDelivery;
            return subMenuHistory;
        }

        /// <summary>
        /// Opens the ViewOnMap window with proof of delivery geographical location 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            // The list is read back from the Tag set in CreateSubMenuGPSCoordinates; the map
            // window opens as an MDI child of this form's parent.
            DXMenuItem item = sender as DXMenuItem;
            var proofOfDeliveryList = item.Tag as List<ResponseProofOfDelivery>;
            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        /// <summary>
        /// Opens the ViewSignature window with proof of delivery signature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            // Unlike the map window, ViewSignature gets no MdiParent, so it opens as a separate
            // top-level window.
            DXMenuItem item = sender as DXMenuItem;
            var proofOfDelivery = item.Tag as ResponseProofOfDelivery;
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }
        #endregion
    }
}
