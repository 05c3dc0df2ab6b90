/*
 * Holds the server calls behind the document-settings editor and the grid and button handlers that
 * use them. Each call sets a busy cursor and sends a GET or a JSON POST through the apiService or
 * apiServiceManager client. It reads the reply body as JSON, and on a non-success status or a
 * thrown exception it shows a message built by ExceptionDeserializer. btnSave_Click either builds
 * a new Document from the form controls and creates it through CreateNewWmsDocumentAsync, or
 * updates the loaded _document through UpdateWmsDocumentSettingAsync; both paths first rebuild the
 * document's setting and custom-field lists. The warehouse grid handler saves each edited flag at
 * once and clears a default flag on another row when a new default is ticked. _document is the
 * state shared by all of these, and it is read, stamped onto outgoing rows and replaced by server
 * replies.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        #region api calls

        /// <summary>
        /// Asks the server about the document's erp_setting_id and shows and enables
        /// btnDeleteDocument only when the reply is JSON true. A false reply leaves the button in
        /// whatever state it already had, so the button must start hidden or disabled for the check
        /// to matter.
        /// </summary>
        private async Task IsOrderDocumentErpSettingAllowedToDeleteAsync(Document document)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync(
                    $"isallowedtodeleteorderdocumenterpsetting/{document.erp_setting_id}");

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // The body is read synchronously with .Result inside the async method. A
                        // body that is not a JSON boolean throws here and lands in the inner
                        // catch, which shows only the raw exception message.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            btnDeleteDocument.Visible = true;
                            btnDeleteDocument.Enabled = true;
                        }

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status is turned into an error detail, and only its eCode is
                    // shown to the user.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Failures of the request itself, such as a connection error, are formatted
                // together with the method name, so the message shows which call failed.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(IsOrderDocumentErpSettingAllowedToDeleteAsync)));
            }
        }

        /// <summary>
        /// Saves one warehouse row for the document. Before posting, it overwrites the row's
        /// erp_document_type with the one on _document, so the server always receives the type of
        /// the document open in this form. gvWarehouses_CellValueChanging calls it once per changed
        /// row.
        /// </summary>
        private async Task UpdateWarehousesForDocumentAsync(DocumentWarehouses document)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                document.erp_document_type = _document.erp_document_type;
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync
                    ("update_document_warehouses", document);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(UpdateWarehousesForDocumentAsync)));
            }
        }
        /// <summary>
        /// Follows the same pattern as the warehouse update, but posts through apiServiceManager to
        /// the print-template endpoint. It stamps the current erp_document_type on the template
        /// first.
        /// </summary>
        private async Task UpdatePrintTemplateForDocumentAsync(DocumentPrintTemplates documentPrintTemplate)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                documentPrintTemplate.erp_document_type = _document.erp_document_type;
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync
                    ("print-template/document/update", documentPrintTemplate);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(UpdatePrintTemplateForDocumentAsync)));
            }
        }

        /// <summary>
        /// Sends the whole filtered list of optional warehouses in one POST. The grid's loading
        /// panel is shown before the request and hidden after both catch blocks, so it disappears
        /// whether the call succeeds, returns an error status or throws.
        /// </summary>
        private async Task InsertAllOptionalWarehousesForDocumentAsync(List<DocumentWarehouses> filteredList)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvWarehouses.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync
                    ("insert_all_optional_document_warehouses", filteredList);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(InsertAllOptionalWarehousesForDocumentAsync)));
            }
            gvWarehouses.HideLoadingPanel();
        }

        /// <summary>
        /// Mirrors the insert method but posts the list to the delete endpoint. The loading panel
        /// is handled the same way, and it is hidden after the try/catch on every path that reaches
        /// the end.
        /// </summary>
        private async Task DeleteAllOptionalWarehousesForDocumentAsync(List<DocumentWarehouses> filteredList)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvWarehouses.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync
                    ("delete_all_optional_document_warehouses", filteredList);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(DeleteAllOptionalWarehousesForDocumentAsync)));
            }
            gvWarehouses.HideLoadingPanel();
        }

        /// <summary>
        /// Posts the unsaved _document and replaces it with the server's copy. It then refreshes
        /// the form from that copy: the WMS mask box, the save button caption, the warehouse and
        /// print-template grids, and the settings. If the status is not successful or the request
        /// throws, _document is returned unchanged, still carrying the erp_setting_id of -1 that
        /// btnSave_Click checks.
        /// </summary>
        private async Task<Document> CreateNewWmsDocumentAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client
                   .PostAsJsonAsync("createNewWmsDocument", _document);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        _document = JsonConvert.DeserializeObject<Document>(responseData);

                        // The mask is filled in by the server, since the new document is sent with
                        // an empty wms_mask.
                        etWmsMask.Text = _document.wms_mask;

                        // Once the document exists, the save button caption is reloaded from the
                        // EditDocument_btnSave resource string.
                        this.btnSave.Text = ls.GetString("EditDocument_btnSave");

                        FillGridWithWarehouses(_document);
                        FillGridWithPrintTemplates(_document);

                        // FillSettings is async void, so this call returns at its first await. The
                        // method therefore returns the document before the document types,
                        // printers, settings and picking links have finished loading.
                        FillSettings(_document);
                        Cursor = Cursors.Default;
                        return _document;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(CreateNewWmsDocumentAsync)));
            }
            return _document;
        }

        /// <summary>
        /// Posts _document and returns the server's boolean reply. success starts as false, so a
        /// non-success status, a body that fails to parse or a thrown request all return false, and
        /// btnSave_Click then shows its failure message.
        /// </summary>
        private async Task<bool> UpdateWmsDocumentSettingAsync()
        {
            bool success = false;

            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client
                    .PostAsJsonAsync("updateWmsDocumentSetting", _document);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        return success;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(UpdateWmsDocumentSettingAsync)));
            }
            return success;
        }

        #endregion

        /// <summary>
        /// Handles a checkbox edit in the warehouse grid and saves the change at once. e.Value is
        /// cast to bool, so the handler expects a checkbox column; a value of any other type throws
        /// at this cast.
        /// </summary>
        private async void gvWarehouses_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Negative row handles are not data rows in the grid view, so edits on them are
            // ignored.
            if (e.RowHandle >= 0)
            {
                DocumentWarehouses dw = this.gvWarehouses.GetRow(e.RowHandle) as DocumentWarehouses;
                // Before each post, int_value is filled from the row's location id, and the update
                // endpoint receives the location in that field.
                dw.int_value = dw.location.location_id;

                string columnCaptionName = e.Column.FieldName;
                bool cellValue = (bool)e.Value;

                if (columnCaptionName == "default_source_wh")
                {
                    // When a default source is ticked, the edited row is saved first. The loop
                    // then clears the flag on the first other row that still has it, saves that
                    // row and stops. Example: rows 0 to 3 with row 1 as the default source;
                    // ticking row 3 saves row 3 as true, then reaches row 1, sets it to false,
                    // saves it and breaks.
                    if (cellValue == true)
                    {
                        dw.default_source_wh = cellValue;
                        await UpdateWarehousesForDocumentAsync(dw);

                        for (int i = 0; i < this.gvWarehouses.RowCount; i++)
                        {
                            dw = this.gvWarehouses.GetRow(i) as DocumentWarehouses;
                            dw.int_value = dw.location.location_id;

                            if (dw.default_source_wh && i != e.RowHandle)
                            {
                                dw.default_source_wh = false;
                                await UpdateWarehousesForDocumentAsync(dw);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Unticking only changes the row object, and the shared post after the
                        // branches saves it.
                        dw.default_source_wh = cellValue;
                    }
                }

                else if (columnCaptionName == "default_destination_wh")
                {
                    // Follows the same rule as the source default: the edited row is saved, then
                    // the first other row holding the destination default is cleared and saved.
                    if (cellValue == true)
                    {
                        dw.default_destination_wh = cellValue;
                        await UpdateWarehousesForDocumentAsync(dw);

                        for (int i = 0; i < this.gvWarehouses.RowCount; i++)
                        {
                            dw = this.gvWarehouses.GetRow(i) as DocumentWarehouses;

                            if (dw.default_destination_wh && i != e.RowHandle)
                            {
                                dw.default_destination_wh = false;
                                // Here int_value is set only on the row being cleared, just before
                                // it is posted.
                                dw.int_value = dw.location.location_id;
                                await UpdateWarehousesForDocumentAsync(dw);
                                break;
                            }
                        }
                    }
                    else
                    {
                        dw.default_destination_wh = cellValue;
                    }
                }

                else if (columnCaptionName == "optional_source_wh")
                {
                    // The optional flags have no exclusivity, so any number of rows may carry
                    // them. Each change is saved by the post below.
                    dw.optional_source_wh = cellValue;
                }

                else if (columnCaptionName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = cellValue;
                }

                // Runs for every column, so a newly ticked default is sent a second time here. The
                // loops above reuse dw for other rows, so the edited row is fetched again first.
                dw = this.gvWarehouses.GetRow(e.RowHandle) as DocumentWarehouses;
                await UpdateWarehousesForDocumentAsync(dw);
                // RefreshData redraws the grid, so rows changed inside the loops show their
                // cleared flags.
                this.gvWarehouses.RefreshData();
            }
        }

        /// <summary>
        /// Stops the save when a linked final-screen setting with id 11 has no signature type. In
        /// that case the handler does nothing and shows no message. Otherwise it creates the
        /// document when _document is null and updates it when it is not.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool signatureTypeIsEmpty = false;

                // The loop stops at the first setting with id 11 whose id_signature_type has no
                // value.
                foreach (FinalScreenSetting finalScreenSetting in _linkedFinalScreenSettingList)
                {
                    if (finalScreenSetting.id_final_screen_setting == 11)
                    {
                        if (!finalScreenSetting.id_signature_type.HasValue)
                        {
                            signatureTypeIsEmpty = true;
                            break;
                        }
                    }
                }

                if (!signatureTypeIsEmpty)
                {
                    // A new document needs a selected WMS document type and non-empty ERP type
                    // text. Only then are all checkbox and text values copied into a fresh
                    // Document.
                    if (_document == null)
                    {
                        DocumentType dt = this.lueWMSTypes.GetSelectedDataRow() as DocumentType;

                        if (dt == null)
                            XtraMessageBox.Show(ls.GetString("EditDocument_must_select_wms_document_type"));

                        else if (string.IsNullOrEmpty(etErpDocType.Text))
                        {
                            XtraMessageBox.Show(ls.GetString("EditDocument_must_select_erp_document_type"));
                        }

                        else
                        {
                            _document = new Document();
                            // -1 marks the document as not yet created. After
                            // CreateNewWmsDocumentAsync, any value other than -1 means the server
                            // returned a stored document.
                            _document.erp_setting_id = - 1;                         
                            _document.department_required = this.ceDepartment.Checked;
                            _document.add_pack_amount_on_position = this.ceAddPackAmountToPosition.Checked;
                            _document.number_of_packages = this.ceSetNumberOfPackages.Checked;
                            _document.erp_document_type = this.etErpDocType.Text.Trim();
                            _document.document_type_id = dt.Id;
                            // Convert.ToInt16 throws on empty, non-numeric or out-of-range text,
                            // for example "" or "40000", which is above 32767. The outer catch
                            // then shows the exception message and nothing is sent.
                            _document.last_used_erp_num = Convert.ToInt16(etLastErpNum.Text.Trim());
                            _document.last_used_wms_num = Convert.ToInt16(etLastWmsNum.Text.Trim());
                            _document.title = this.etTitle.Text.Trim();
                            _document.wms_mask = "";
                            _document.id_status = 601;
                            _document.location_from_required = this.ceLocFrom.Checked;
                            _document.location_to_required = this.ceLocTo.Checked;
                            _document.worker_id = _settings.UserIdx;
                            _document.default_order_confirm_status = ceDefaultOrderConfirmStatus.Checked;
                            _document.convert_receive_to_sale_on_export = ceConvertReceiveToSaleOnExport.Checked;
                            _document.block_export = ceBlockExport.Checked;
                            _document.fefo_issue_mandatory = ceFEFOIssueMandatory.Checked;
                            _document.allow_issue_lot_not_on_stock = ceAllowIssueLotNotOnStock.Checked;
                            // generate_label stores the combo box's selected index, so the order
                            // of its items defines the stored values; the index is -1 when nothing
                            // is selected.
                            _document.generate_label = this.cbeGenerateLabel.SelectedIndex;
                            _document.allow_connecting_multiple_documents = ceAllowConnectingMultipleDocuments.Checked;
                            _document.export_position_note_to_saop_work_order = ceExportPositionNoteToSaopWorkOrder.Checked;
                            _document.export_document_note_to_saop_work_order = ceExportDocumentNoteToSaopWorkOrder.Checked;
                            _document.export_document_as_issue_with_consignment_warehouse = ceExportDocumentAsIssueWithConsignmentWarehouse.Checked;
                            _document.automatic_product_confirm = this.ceAutomaticProductConfirm.Checked;
                            _document.block_document_close_if_not_100_completed = this.ceBlockDocumentCloseIfNot100Completed.Checked;
                            _document.allow_negative_amount_on_position = ceAllowNegativeAmountOnPosition.Checked;
                            _document.serial_number_is_optional = ceSerialNumberIsOptional.Checked;
                            _document.show_route_plan_search = ceShowRoutePlanSearch.Checked;
                            _document.wms_order = ceWmsOrder.Checked;
                            _document.overwrite_document_with_pod = ceOverwriteSAOPDocumentWithPOD.Checked;

                            // Both lists are built while erp_setting_id is still -1, so any
                            // DocumentSetting created here carries -1 as its
                            // id_document_erp_setting.
                            this.setDocumentSettingList();
                            this.setCustomFieldValues();

                            _document = await CreateNewWmsDocumentAsync();

                            if (_document.erp_setting_id != -1)
                            {
                                XtraMessageBox.Show(ls.GetString("EditDocument_creation_new_wms_document_successful"));
                                this.Close();
                            }
                            else
                            {
                                // On failure _document is reset to null, so the next click takes
                                // the creation branch again instead of the update branch.
                                _document = null;
                                XtraMessageBox.Show(ls.GetString("EditDocument_creation_new_wms_document_not_successful"));
                            }
                        }
                    }
                    else
                    {
                        // For an existing document, this branch copies only the title and the ERP
                        // type from their boxes before posting _document.
                        if (string.IsNullOrEmpty(etErpDocType.Text))
                        {
                            XtraMessageBox.Show(ls.GetString("EditDocument_must_select_erp_document_type"));
                        }
                        else
                        {
                            _document.title = etTitle.Text.Trim();
                            _document.erp_document_type = etErpDocType.Text.Trim();

                            // Both helpers replace their entries in the lists, so a repeated save
                            // sends the three settings and two custom fields once.
                            this.setDocumentSettingList();
                            this.setCustomFieldValues();

                            // The form closes only after a true reply; on false it stays open with
                            // its edits kept.
                            if (await this.UpdateWmsDocumentSettingAsync())
                            {
                                XtraMessageBox.Show(ls.GetString("EditDocument_save_successful"));
                                this.Close();
                            }
                            else
                            {
                                XtraMessageBox.Show(ls.GetString("EditDocument_save_not_successful"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown before the awaited calls, such as the Int16 conversion,
                // and shows only the exception message.
                XtraMessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Loads the lookup data in sequence: WMS document types, printers and template types. For
        /// an existing document it then loads its settings and, when the picking-link tab is
        /// visible, its picking links. It is async void, so callers cannot await it or catch what
        /// it throws.
        /// </summary>
        private async void FillSettings(Document document)
        {
            await GetWMSDocumentTypesAsync();
            await GetPrintersAsync();
            await getPrinterTemplateType();

            if (document != null)
            {
                await GetDocumentSettingsAsync(document.erp_setting_id);
                if (tabPickingLink.PageVisible)
                {
                    // The grid is bound to an empty list, and its captions, hidden columns and
                    // layout file are set before the two link loads fill it.
                    gcPickingLink.DataSource = new List<PickingErpSettingLink>();
                    // The layout path is the form name and the grid's Name joined by a backslash,
                    // for example EditDocument\<grid name>.xml.
                    var xmlFilePath = $"{nameof(EditDocument)}\\{gvPickingLink.Name}.xml";
                    RenameAndHideColumns(gvPickingLink, GetPickingLinkCaptions(), GetPickingLinkHiddenColumns(), xmlFilePath);
                    await GetDocumentPickingOutputLinkAsync(document.document_type_id);
                    await GetDocumentPickingLinkAsync(document.erp_setting_id);
                }
            }
        }

        private void setCustomFieldValues()
        {
            // The list is created on first use and emptied on each call, so it holds only the two
            // fields from the form.
            if (_document.custom_field_list == null)
                _document.custom_field_list = new List<CustomField>();
            _document.custom_field_list.Clear();

            // Each CustomField pairs every value from the CF1 controls with the
            // HardcodedCustomFields code of the same name. The second field below does the same
            // with the CF2 controls.
            CustomField cF = new CustomField()
            {
                name = etCF1Name.Text.Trim(),
                visible = ceCF1Visible.Checked,
                editable = ceCF1Editable.Checked,
                obligatory = ceCF1Obligatory.Checked,
                date_selection = ceCF1DateSelection.Checked,
                obligatory_date_selection = ceCF1DateSelectionObligatory.Checked,

                name_type = (int)HardcodedCustomFields.CF_1_NAME,
                visible_type = (int)HardcodedCustomFields.CF_1_VISIBLE,
                editable_type = (int)HardcodedCustomFields.CF_1_EDITABLE,
                obligatory_type = (int)HardcodedCustomFields.CF_1_OBLIGATORY,
                date_selection_type = (int)HardcodedCustomFields.CF_1_DATE_SELECTION,
                obligatory_date_selection_type = (int)HardcodedCustomFields.CF_1_DATE_SELECTION_OBLIGATORY,
            };
            _document.custom_field_list.Add(cF);

            cF = new CustomField()
            {
                name = etCF2Name.Text.Trim(),
                visible = ceCF2Visible.Checked,
                editable = ceCF2Editable.Checked,
                obligatory = ceCF2Obligatory.Checked,
                date_selection = ceCF2DateSelection.Checked,
                obligatory_date_selection = ceCF2DateSelectionObligatory.Checked,

                name_type = (int)HardcodedCustomFields.CF_2_NAME,
                visible_type = (int)HardcodedCustomFields.CF_2_VISIBLE,
                editable_type = (int)HardcodedCustomFields.CF_2_EDITABLE,
                obligatory_type = (int)HardcodedCustomFields.CF_2_OBLIGATORY,
                date_selection_type = (int)HardcodedCustomFields.CF_2_DATE_SELECTION,
                obligatory_date_selection_type = (int)HardcodedCustomFields.CF_2_DATE_SELECTION_OBLIGATORY,
            };
            _document.custom_field_list.Add(cF);
        }

        /// <summary>
        /// Rebuilds the three note-related settings in _document.document_setting_list and keeps
        /// entries of every other type. For each of the three types it reuses the matching entry
        /// from _documentSettingList and updates it, or creates one for _document.erp_setting_id,
        /// then adds it. A reused entry is the same object as in _documentSettingList, so its new
        /// values show there too.
        /// </summary>
        private void setDocumentSettingList()
        {
            if (_document.document_setting_list == null)
                _document.document_setting_list = new List<DocumentSetting>();
            _document.document_setting_list.RemoveAll(s => s.id_setting_type == (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED
                || s.id_setting_type == (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER
                || s.id_setting_type == (int)DocumentSettingType.SET_DOCUMENT_NOTE_TEXT_IF_POSITION_NOTE_IS_FOR_SERIAL_OR_DATE_EXIST);

            // Find returns the first entry of this type in _documentSettingList, or null, which
            // leads to a new entry.
            DocumentSetting documentSetting = _documentSettingList.Find(s => s.id_setting_type == (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED);

            if (documentSetting == null)
            {
                // int_value is 1 when the checkbox is ticked and 0 otherwise. string_value takes
                // the text box text without trimming.
                documentSetting = new DocumentSetting()
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED,
                    int_value = this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 1 : 0,
                    string_value = this.teSetPositionNoteIfSerialOrDateNotAsExpected.Text,
                };
            }
            else
            {
                documentSetting.int_value = this.ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 1 : 0;
                documentSetting.string_value = this.teSetPositionNoteIfSerialOrDateNotAsExpected.Text;
            }
            _document.document_setting_list.Add(documentSetting);

            DocumentSetting documentSetting2 = _documentSettingList.Find(s => s.id_setting_type == (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER);

            if (documentSetting2 == null)
            {
                documentSetting2 = new DocumentSetting()
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = (int)DocumentSettingType.NOTE_TEXT_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER,
                    int_value = this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 1 : 0,
                    string_value = this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text,
                };
            }
            else
            {
                documentSetting2.int_value = this.ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 1 : 0;
                documentSetting2.string_value = this.teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text;
            }
            _document.document_setting_list.Add(documentSetting2);

            DocumentSetting documentSetting3 = _documentSettingList.Find(s => s.id_setting_type == (int)DocumentSettingType.SET_DOCUMENT_NOTE_TEXT_IF_POSITION_NOTE_IS_FOR_SERIAL_OR_DATE_EXIST);

            if (documentSetting3 == null)
            {
                // New and existing entries both take int_value from the combo's selected index.
                documentSetting3 = new DocumentSetting()
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = (int)DocumentSettingType.SET_DOCUMENT_NOTE_TEXT_IF_POSITION_NOTE_IS_FOR_SERIAL_OR_DATE_EXIST,
                    int_value = this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.SelectedIndex,
                    string_value = this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text,
                };
            }
            else
            {
                documentSetting3.int_value = this.cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.SelectedIndex;
                documentSetting3.string_value = this.teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text;
            }
            _document.document_setting_list.Add(documentSetting3);
        }

        /// <summary>
        /// Fetches the settings for the given id and hands them to fillSettingControls. It sets
        /// _settingsLoadComplete only after the controls are filled, so a failed request or parse
        /// leaves the flag as it was. Unlike the other calls, the busy cursor is set before the
        /// try.
        /// </summary>
        private async Task GetDocumentSettingsAsync(int documentErpSettingId)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                // The id goes straight into the path; for a new document that is still unsaved,
                // FillSettings is not reached with a null document, so this runs only for a loaded
                // or just-created one.
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document_settings/{0}", documentErpSettingId));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var tempList = JsonConvert.DeserializeObject<List<DocumentSetting>>(responseData);
                        fillSettingControls(tempList);
                        _settingsLoadComplete = true;
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(GetDocumentSettingsAsync)));
            }
        }
    }
}
