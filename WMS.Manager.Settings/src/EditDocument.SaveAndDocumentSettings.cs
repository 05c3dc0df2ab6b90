/*
 * Saves the edit form's document and its settings through the web API and keeps the warehouse
 * grid's default flags consistent. Grid edits are written to the server row by row as they happen,
 * while the save button either creates a new document or updates the loaded one. Before either
 * request, setDocumentSettingList and setCustomFieldValues rebuild the document's setting and
 * custom field lists from the form's controls, so they must run before the create or update call.
 * _document, _documentSettingList and _settingsLoadComplete are form state shared with the rest of
 * the class.
 */
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Handles only real data rows, since DevExpress gives negative handles to group and
        /// new-item rows. e.Value is cast to bool, so every column this handler serves must be a
        /// check column. Each row is written to the server with UpdateWarehousesForDocumentAsync
        /// right after its flags change.
        /// </summary>
        private async void gvWarehouses_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                DocumentWarehouses dw = gvWarehouses.GetRow(e.RowHandle) as DocumentWarehouses;
                // int_value is set to the row's location id before any save of this row object,
                // and the loops below repeat this for other rows they save.
                dw.int_value = dw.location.location_id;
                string fieldName = e.Column.FieldName;
                bool cellValue = (bool)e.Value;
                if (fieldName == "default_source_wh")
                {
                    // Turning a default on first saves the edited row, then clears the first other
                    // row that still has the flag. Because of the break, at most one other row is
                    // cleared per change. Example: rows 0, 1 and 2, with row 1 as the default;
                    // checking row 2 saves row 2 as true, finds row 1, sets it false, saves it and
                    // stops.
                    if (cellValue)
                    {
                        dw.default_source_wh = cellValue;
                        await UpdateWarehousesForDocumentAsync(dw);
                        for (int i = 0; i < gvWarehouses.RowCount; i++)
                        {
                            dw = gvWarehouses.GetRow(i) as DocumentWarehouses;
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
                        // Unchecking only changes the flag here; the save at the end of the
                        // handler writes it.
                        dw.default_source_wh = cellValue;
                    }
                }
                else if (fieldName == "default_destination_wh")
                {
                    if (cellValue)
                    {
                        dw.default_destination_wh = cellValue;
                        await UpdateWarehousesForDocumentAsync(dw);
                        // Same exclusivity rule as the source default, but here int_value is only
                        // set on the row that is actually cleared.
                        for (int i = 0; i < gvWarehouses.RowCount; i++)
                        {
                            dw = gvWarehouses.GetRow(i) as DocumentWarehouses;
                            if (dw.default_destination_wh && i != e.RowHandle)
                            {
                                dw.default_destination_wh = false;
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
                else if (fieldName == "optional_source_wh")
                {
                    // Optional flags are not exclusive, so several rows may carry them at once.
                    dw.optional_source_wh = cellValue;
                }
                else if (fieldName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = cellValue;
                }
                // Every change ends with this save of the edited row. The loops above reuse dw for
                // other rows, so the edited row is fetched again first.
                dw = gvWarehouses.GetRow(e.RowHandle) as DocumentWarehouses;
                // When a default was turned on, the edited row is saved a second time here.
                await UpdateWarehousesForDocumentAsync(dw);
                // Refreshes the grid so that a flag cleared on another row shows up.
                gvWarehouses.RefreshData();
            }
        }

        /// <summary>
        /// Null _document means the form creates a new document; otherwise it updates the loaded
        /// one. Every exception on either path ends in the catch at the bottom, so the form stays
        /// open and shows the message.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_document == null)
                {
                    // A new document needs both a WMS document type from the lookup and a
                    // non-empty ERP type; an existing one needs only the ERP type.
                    var dt = lueWMSTypes.GetSelectedDataRow() as DocumentType;
                    if (dt == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_must_select_wms_document_type"));
                        return;
                    }
                    if (String.IsNullOrEmpty(etErpDocType.Text))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_must_select_erp_document_type"));
                        return;
                    }
                    this._document = new Domain.Manager.Internal.Document();
                    // -1 marks the document as not yet saved. After the create call, any other
                    // erp_setting_id is taken as success.
                    _document.erp_setting_id = -1;
                    _document.department_required = ceDepartment.Checked;
                    _document.add_pack_amount_on_position = ceAddPackAmountToPosition.Checked;
                    _document.number_of_packages = ceSetNumberOfPackages.Checked;
                    _document.erp_document_type = etErpDocType.Text.Trim();
                    _document.document_type_id = dt.Id;
                    // Convert.ToInt16 throws on empty or non-numeric text and on values outside
                    // -32768..32767; for example "40000" overflows. The outer catch shows the
                    // message and nothing is created.
                    _document.last_used_erp_num = Convert.ToInt16(etLastErpNum.Text.Trim());
                    _document.last_used_wms_num = Convert.ToInt16(etLastWmsNum.Text.Trim());
                    _document.title = etTitle.Text.Trim();
                    _document.wms_mask = "";
                    _document.id_status = 601;
                    _document.location_from_required = ceLocFrom.Checked;
                    _document.location_to_required = ceLocTo.Checked;
                    _document.worker_id = _settings.UserIdx;
                    _document.default_order_confirm_status = ceDefaultOrderConfirmStatus.Checked;
                    _document.convert_receive_to_sale_on_export = ceConvertReceiveToSaleOnExport.Checked;
                    _document.block_export = ceBlockExport.Checked;
                    _document.fefo_issue_mandatory = ceFEFOIssueMandatory.Checked;
                    _document.allow_issue_lot_not_on_stock = ceAllowIssueLotNotOnStock.Checked;
                    // Stores the combo's selected index, so the order of the combo items defines
                    // the stored values, and -1 means nothing is selected.
                    _document.generate_label = cbeGenerateLabel.SelectedIndex;
                    _document.allow_connecting_multiple_documents = ceAllowConnectingMultipleDocuments.Checked;
                    _document.export_position_note_to_saop_work_order = ceExportPositionNoteToSaopWorkOrder.Checked;
                    _document.export_document_note_to_saop_work_order = ceExportDocumentNoteToSaopWorkOrder.Checked;
                    _document.automatic_product_confirm = ceAutomaticProductConfirm.Checked;
                    _document.block_document_close_if_not_100_completed = ceBlockDocumentCloseIfNot100Completed.Checked;
                    _document.allow_negative_amount_on_position = ceAllowNegativeAmountOnPosition.Checked;
                    _document.serial_number_is_optional = ceSerialNumberIsOptional.Checked;
                    // The two lists are filled before the create call so that the request carries
                    // them.
                    setDocumentSettingList();
                    setCustomFieldValues();
                    _document = await CreateNewWmsDocumentAsync();
                    if (_document.erp_setting_id != -1)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_creation_new_wms_document_successful"));
                        Close();
                    }
                    else
                    {
                        // Resetting to null sends the next click through the create path again
                        // instead of the update path.
                        _document = null;
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_creation_new_wms_document_not_successful"));
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(etErpDocType.Text))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_must_select_erp_document_type"));
                        return;
                    }
                    // On this path only the title and the ERP type are copied from the text boxes,
                    // together with the two lists below; the other flags set in the create branch
                    // are not read here.
                    _document.title = etTitle.Text.Trim();
                    _document.erp_document_type = etErpDocType.Text.Trim();
                    setDocumentSettingList();
                    setCustomFieldValues();
                    // The form closes only when the update reports true.
                    if (await UpdateWmsDocumentSettingAsync())
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_save_successful"));
                        Close();
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_save_not_successful"));
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the document's settings by erp_setting_id. If the picking-link tab is visible, it
        /// then binds an empty list, applies captions and hidden columns, and loads the output
        /// links by document type and the links by ERP setting id. A null document does nothing.
        /// Being async void, callers cannot await it or catch its errors.
        /// </summary>
        private async void FillSettings(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                await GetDocumentSettingsAsync(document.erp_setting_id);
                if (tabPickingLink.PageVisible)
                {
                    gcPickingLink.DataSource = new List<PickingErpSettingLink>() { };
                    // The layout path is relative and built from the view's name; a view named X
                    // gives EditDocument\X.xml.
                    var xmlFilePath = @"EditDocument\" + gvPickingLink.Name + ".xml";
                    RenameAndHideColumns(gvPickingLink, GetPickingLinkCaptions(), GetPickingLinkHiddenColumns(), xmlFilePath);
                    await GetDocumentPickingOutputLinkAsync(document.document_type_id);
                    await GetDocumentPickingLinkAsync(document.erp_setting_id);
                }                
            }
        }

        /// <summary>
        /// Fills the two custom fields. Each property carries a fixed type code, and the second
        /// field's codes are the first's plus 10, for example 1501 and 1511 for the name.
        /// </summary>
        private void setCustomFieldValues()
        {
            // Each call clears the list and then adds the two fields from the form.
            if (_document.custom_field_list == null)
            {
                _document.custom_field_list = new List<Domain.Manager.Internal.CustomField>();
            }
            _document.custom_field_list.Clear();
            var CF1 = new CustomField
            {
                name = etCF1Name.Text.Trim(),
                visible = ceCF1Visible.Checked,
                editable = ceCF1Editable.Checked,
                obligatory = ceCF1Obligatory.Checked,
                date_selection = ceCF1DateSelection.Checked,
                obligatory_date_selection = ceCF1DateSelectionObligatory.Checked,
                name_type = 1501,
                visible_type = 1502,
                editable_type = 1503,
                obligatory_type = 1504,
                date_selection_type = 1505,
                obligatory_date_selection_type = 1506
            };

            _document.custom_field_list.Add(CF1);

            var CF2 = new CustomField
            {
                name = etCF2Name.Text.Trim(),
                visible = ceCF2Visible.Checked,
                editable = ceCF2Editable.Checked,
                obligatory = ceCF2Obligatory.Checked,
                date_selection = ceCF2DateSelection.Checked,
                obligatory_date_selection = ceCF2DateSelectionObligatory.Checked,
                name_type = 1511,
                visible_type = 1512,
                editable_type = 1513,
                obligatory_type = 1514,
                date_selection_type = 1515,
                obligatory_date_selection_type = 1516
            };
            _document.custom_field_list.Add(CF2);
        }

        private void setDocumentSettingList()
        {
            if (_document.document_setting_list == null)
            {
                _document.document_setting_list = new List<Domain.Manager.Internal.DocumentSetting>();
            }
            // Entries of types 1037, 1038 and 1039 are removed first so that repeated saves do not
            // add them twice. Entries of other types stay in the list untouched.
            _document.document_setting_list.RemoveAll(s => s.id_setting_type == 1037 || s.id_setting_type == 1038 || s.id_setting_type == 1039);

            // Lookups use the settings loaded from the server, so an existing setting keeps its
            // object and identity. That object is then shared by both lists, and editing it
            // changes both.
            var exist1037 = _documentSettingList.Find(s => s.id_setting_type == 1037);
            var exist1038 = _documentSettingList.Find(s => s.id_setting_type == 1038);
            var exist1039 = _documentSettingList.Find(s => s.id_setting_type == 1039);

            if (exist1037 == null)
            {
                // A missing setting is created with the document's erp_setting_id, which is still
                // -1 when a new document is being created.
                var newSetting = new Domain.Manager.Internal.DocumentSetting
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = 1037,
                    int_value = ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 1 : 0,
                    string_value = teSetPositionNoteIfSerialOrDateNotAsExpected.Text,
                };
                _document.document_setting_list.Add(newSetting);
            }
            else
            {
                exist1037.int_value = ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 1 : 0;
                exist1037.string_value = teSetPositionNoteIfSerialOrDateNotAsExpected.Text;
                _document.document_setting_list.Add(exist1037);
            }
            if (exist1038 == null)
            {
                var newSetting = new Domain.Manager.Internal.DocumentSetting
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = 1038,
                    int_value = ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 1 : 0,
                    string_value = teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text,
                };
                _document.document_setting_list.Add(newSetting);
            }
            else
            {
                exist1038.int_value = ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 1 : 0;
                exist1038.string_value = teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Text;
                _document.document_setting_list.Add(exist1038);
            }

            if (exist1039 == null)
            {
                var newSetting = new Domain.Manager.Internal.DocumentSetting
                {
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = 1039,
                    int_value = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.SelectedIndex,
                    string_value = teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text,
                };
                _document.document_setting_list.Add(newSetting);
            }
            else
            {
                exist1039.int_value = cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists.SelectedIndex;
                exist1039.string_value = teSetDocumentNoteIfPositionNoteForSerialOrDateExists.Text;
                _document.document_setting_list.Add(exist1039);
            }
        }

        /// <summary>
        /// Reads the settings list for one ERP setting id with a GET request and passes it to
        /// fillSettingControls. The wait cursor is shown during the call.
        /// </summary>
        private async Task GetDocumentSettingsAsync(int documentErpSettingId)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                var response = await apiService.Client.GetAsync("document_settings/" + documentErpSettingId);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        List<DocumentSetting> tempList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DocumentSetting>>(responseData);
                        fillSettingControls(tempList);
                        // The flag is set only after the controls are filled, so any failure
                        // leaves it unchanged.
                        _settingsLoadComplete = true;
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // A non-success status shows the error code taken from the response and ends
                    // the load without touching the controls.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Posts one setting as JSON and returns the int? parsed from the response body. An error
        /// status, an exception or a parse failure all yield -1, and a body of null yields null.
        /// The finally block resets the cursor on every path, including the return inside try.
        /// </summary>
        private async Task<int?> MergeDocumentSettingAsync(Domain.Manager.Internal.DocumentSetting ds)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("merge_document_setting", ds);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;

                        return Newtonsoft.Json.JsonConvert.DeserializeObject<int?>(responseData);
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    return -1;
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Reached only after one of the catch blocks has shown an error.
            return -1;
        }
    }
}
