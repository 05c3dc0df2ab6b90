/*
 * Saves options and picking links for the EditDocument form through the web API. Checkbox handlers
 * turn the toggled state into an int and pass it to mergeDocumentSettingIntValue. That method
 * finds or creates the matching entry in _documentSettingList and skips the server call when a
 * non-null stored value already matches. When the save fails, the handler puts back the old check
 * state. The picking-link grid is loaded by GetDocumentPickingLinkAsync and rebound by
 * setPickingLinkData after every merge. GetDocumentPickingOutputLinkAsync has to run before them,
 * because it sets _isOutputLinkMandatory and fills _documentOutputLink, which decide whether the
 * output column gets a lookup editor or is hidden.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Looks up the setting of the given type in _documentSettingList. If none exists, it adds
        /// an unsaved entry (null id) for the current document's ERP setting, so the list always
        /// holds the entry that gets merged. The server is called when the stored value is null or
        /// differs, so a null stored value is sent even when newValue is also null. When a non-null
        /// stored value already matches (stored 1, newValue 1), it returns true without a call.
        /// </summary>
        private async Task<bool> mergeDocumentSettingIntValue(int docSettingType, int? newValue)
        {
            var newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
            if (newDocumentSetting == null)
            {
                newDocumentSetting = new DocumentSetting()
                {
                    id = null,
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = docSettingType,
                    int_value = null
                };
                _documentSettingList.Add(newDocumentSetting);
            }
            if (newDocumentSetting.int_value == null || newDocumentSetting.int_value != newValue)
            {
                // This Find returns the same entry that was located or added above.
                newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
                int? previousValue = newDocumentSetting.int_value;
                newDocumentSetting.int_value = newValue;
                int? settingId = await MergeDocumentSettingAsync(newDocumentSetting);
                // The merge result's id is the success test: a null id means the save failed. A
                // failed save keeps the known id and restores the previous value.
                if (settingId != null)
                    newDocumentSetting.id = settingId;
                else
                    newDocumentSetting.int_value = previousValue;
                return settingId == null ? false : true;
            }
            return true;
        }
        /// <summary>
        /// String counterpart of mergeDocumentSettingIntValue, with a different change test. Any
        /// non-null newValue is sent, even if it equals the stored string. A null newValue is sent
        /// only to clear a non-empty stored string. Otherwise it returns true with no call, e.g.
        /// null over an empty or null stored value. The returned id is written to the entry, and
        /// whether it is non-null is the result.
        /// </summary>
        private async Task<bool> mergeDocumentSettingStringValue(int docSettingType, string newValue)
        {
            var newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
            if (newDocumentSetting == null)
            {
                newDocumentSetting = new DocumentSetting()
                {
                    id = null,
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = docSettingType,
                    int_value = null
                };
                _documentSettingList.Add(newDocumentSetting);
            }
            if (newValue != null || (!string.IsNullOrEmpty(newDocumentSetting.string_value) && newDocumentSetting.string_value != newValue))
            {
                newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
                newDocumentSetting.string_value = newValue;
                int? settingId = await MergeDocumentSettingAsync(newDocumentSetting);
                newDocumentSetting.id = settingId;
                return settingId == null ? false : true;
            }
            return true;
        }
        /// <summary>
        /// Checked still holds the state from before the change while EditValueChanging runs, so
        /// the stored value is the state being switched to. Ticking an unchecked box stores 1, and
        /// unticking stores 0.
        /// </summary>
        private async void ceEnableAddPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = ceEnableAddPosition.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.ENABLE_ADD_POSITION, newValue))
            {
                // The handler is detached while the old state is put back, so the restore does not
                // raise this handler again and send another save.
                ceEnableAddPosition.EditValueChanging -= ceEnableAddPosition_EditValueChanging;
                ceEnableAddPosition.Checked = (bool)e.OldValue;
                ceEnableAddPosition.EditValueChanging += ceEnableAddPosition_EditValueChanging;
            }
        }
        /// <summary>
        /// Stores the inverse of the old EditValue: an unticked box (false) being changed stores 1,
        /// and a ticked one stores 0. On a failed save the box is reset to e.OldValue.
        /// </summary>
        private async void ceAllowMTOAInput_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = (bool)ceAllowMTOAInput.EditValue ? 0 : 1;
            if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.MTOA_INPUT_NOT_ALLOWED, newValue))
            {
                ceAllowMTOAInput.Checked = (bool)e.OldValue;
            }
        }
        /// <summary>
        /// Same mapping as the MTOA handler, applied to the receipt confirmed column setting: an
        /// old EditValue of true stores 0, and false stores 1.
        /// </summary>
        private async void ceUseConfirmedColumn_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newValue = (bool)ceUseConfirmedColumn.EditValue ? 0 : 1;
            if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.RECEIPT_CONFIRMED_COLUMN, newValue))
            {
                ceUseConfirmedColumn.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// Only the two picking-out types need an output document: PICKING_OUT links to SALE and
        /// SHOPPING_PICKING_OUT to SHOPPING. For any other type the flag is cleared and no request
        /// is made, so setPickingLinkData later hides the output column.
        /// </summary>
        private async Task GetDocumentPickingOutputLinkAsync(int documentType)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                int outputDocType = -1;
                // Set before the switch; only the default branch clears it.
                _isOutputLinkMandatory = true;
                switch (documentType)
                {
                    case ((int)Document.DOCUMENT_TYPE.PICKING_OUT):
                        {
                            outputDocType = (int)Document.DOCUMENT_TYPE.SALE;
                            break;
                        }
                    case ((int)Document.DOCUMENT_TYPE.SHOPPING_PICKING_OUT):
                        {
                            outputDocType = (int)Document.DOCUMENT_TYPE.SHOPPING;
                            break;
                        }
                    default:
                        {
                            _isOutputLinkMandatory = false;
                            return;
                        }
                }
                // Fetches documents of the output type, restricted to picking orders; the bool
                // interpolates into the query as True.
                HttpResponseMessage response = await apiService.Client.GetAsync($"documents/list/search?documentTypeId={outputDocType}&showOnlyPickingOrders={true}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var temp = JsonConvert.DeserializeObject<List<Document>>(responseData);
                        // _documentOutputLink becomes the data source of the output lookup editor
                        // built in setPickingLinkData.
                        _documentOutputLink = PickingOutputLink.getList(temp);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex) { XtraMessageBox.Show(ex.Message); }
                }
                else
                {
                    // A non-success status is shown as the error code extracted from the response.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "GetDocumentPickingOutputLinkAsync"));
            }
        }
        /// <summary>
        /// Loads the picking links stored for the given ERP setting and binds them to the grid
        /// through setPickingLinkData. Deserialization errors are shown as the exception message.
        /// </summary>
        private async Task GetDocumentPickingLinkAsync(int documentErpSettingId)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync($"picking_erp_setting_id/{documentErpSettingId}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        setPickingLinkData(JsonConvert.DeserializeObject<List<PickingErpSettingLink>>(responseData));
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex) { XtraMessageBox.Show(ex.Message); }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "GetDocumentPickingLinkAsync"));
            }
        }
        /// <summary>
        /// Posts a single link as JSON and reads the response as a full link list, which rebinds
        /// the grid. After each save, the grid therefore shows the returned list rather than the
        /// local edit.
        /// </summary>
        private async Task MergeDocumentPickingLinkAsync(PickingErpSettingLink documentPickingLink)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                var response = await apiService.Client.PostAsJsonAsync($"merge_picking_erp_setting_id", documentPickingLink);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        setPickingLinkData(JsonConvert.DeserializeObject<List<PickingErpSettingLink>>(responseData));
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex) { XtraMessageBox.Show(ex.Message); }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentPickingLinkAsync"));
            }
        }
        private void setPickingLinkData(List<PickingErpSettingLink> pickingLinkList)
        {
            // A null list is replaced by an empty one, so the grid is never bound to null.
            if (pickingLinkList == null)
            {
                pickingLinkList = new List<PickingErpSettingLink>();
            }
            gcPickingLink.DataSource = pickingLinkList;
            // When an output link is mandatory, each call attaches a new lookup editor over
            // _documentOutputLink to the output column. The row stores the ERP setting id
            // (ValueMember) while the title is displayed, and null input is not allowed.
            if (_isOutputLinkMandatory)
            {
                RepositoryItemLookUpEdit repositoryItemLookUp = new RepositoryItemLookUpEdit();
                repositoryItemLookUp.NullText = "";
                repositoryItemLookUp.AllowNullInput = DefaultBoolean.False;
                repositoryItemLookUp.DataSource = _documentOutputLink;
                repositoryItemLookUp.PopulateColumns();
                repositoryItemLookUp.Columns[PickingOutputLink.ERP_SETTING_ID].Visible = false;
                repositoryItemLookUp.Columns[PickingOutputLink.ERP_DOCUMENT_TYPE].Caption = ls.GetString("Documents_ERP_DOCUMENT_TYPE");
                repositoryItemLookUp.Columns[PickingOutputLink.TITLE].Caption = ls.GetString("Documents_TITLE");
                repositoryItemLookUp.ValueMember = PickingOutputLink.ERP_SETTING_ID;
                repositoryItemLookUp.DisplayMember = PickingOutputLink.TITLE;
                gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].ColumnEdit = repositoryItemLookUp;
            }
            else
            {
                // Otherwise the output column, if the grid has one, is hidden and made
                // non-editable.
                if (gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING] != null)
                {
                    gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].Visible = false;
                    gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].OptionsColumn.ReadOnly = true;
                    gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].OptionsColumn.AllowEdit = false;
                }

            }
        }

        /// <summary>
        /// Handles edits of the linked checkbox and the output lookup; edits to any other column
        /// return without saving. e.Value is copied onto the bound row by hand before saving, so
        /// the merge posts the new value.
        /// </summary>
        private async void gvPickingLink_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles are not data rows, so they are ignored.
            if (e.RowHandle >= 0)
            {
                PickingErpSettingLink row = this.gvPickingLink.GetRow(e.RowHandle) as PickingErpSettingLink;
                bool linkedChanged = false;
                bool outputChanged = false;
                if (e.Column.FieldName == PickingOutputLink.LINKED)
                {
                    row.linked = (bool)e.Value;
                    linkedChanged = true;
                    if (row.linked)
                    {
                        // All linked rows must share one document type. Example: row A of type 5
                        // is linked, and ticking row B of type 7 finds A. B is then reset to
                        // unlinked, saved in that state, and a message is shown. The loop passes
                        // over the edited row itself, since its type matches its own.
                        for (var i=0; i < this.gvPickingLink.DataRowCount; i++)
                        {
                            PickingErpSettingLink currentRow = this.gvPickingLink.GetRow(i) as PickingErpSettingLink;
                            if (currentRow.id_document_type!=row.id_document_type && currentRow.linked)
                            {
                                row.linked = false;
                                await MergeDocumentPickingLinkAsync(row);
                                XtraMessageBox.Show(ls.GetString("EditDocument_pickingLink_differentDocument_notAllowed"));
                                return;
                            }
                        }
                    }
                }
                if (e.Column.FieldName == PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING)
                {
                    row.output_id_document_erp_setting = (int?)e.Value;
                    outputChanged = true;
                }
                if ((linkedChanged || outputChanged) == false)
                {
                    return;
                }
                if (linkedChanged)
                {
                    // Linking a row that needs an output document but has none is not saved yet.
                    // Instead, the output cell is flagged, focused and its lookup popup opened.
                    // The save happens once an output is picked, through the outputChanged branch
                    // below.
                    if (_isOutputLinkMandatory && row.linked && !row.output_id_document_erp_setting.HasValue)
                    {
                        this.gvPickingLink.SetColumnError(this.gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING], ls.GetString("EditDocument_selectOutputLink"));
                        this.gvPickingLink.FocusedRowHandle = e.RowHandle;
                        this.gvPickingLink.FocusedColumn = this.gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING];
                        this.gvPickingLink.ShowEditor();
                        if (this.gvPickingLink.ActiveEditor is LookUpEdit)
                        {
                            var comboEdit = (LookUpEdit)(this.gvPickingLink.ActiveEditor as LookUpEdit);
                            comboEdit.ShowPopup();
                        }
                        return;
                    }
                }
                else if (outputChanged)
                {
                    // An output choice is saved only when the output is mandatory and the row is
                    // linked; otherwise the value stays only in the row object.
                    if (!(_isOutputLinkMandatory && row.linked))
                    {
                        return;
                    }
                }
                // Reached for any unlink, for a link that already has an output or needs none, and
                // for an output change on a linked row.
                await MergeDocumentPickingLinkAsync(row);
            }
        }

        /// <summary>
        /// _firstLoadComplete stops values set while the form loads from being saved. The new state
        /// comes from e.NewValue: ticked stores 1, unticked 0. On failure, the box is reset to
        /// e.OldValue with the handler detached, so the reset does not save again.
        /// </summary>
        private async void ceDefaultOrderConfirmStatus_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if(_firstLoadComplete)
            {
                int newValue = (bool)e.NewValue == true ? 1 : 0;
                if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.ORDER_REQUIRED_CONFIRMATION, newValue))
                {
                    e.Cancel = true;
                    ceDefaultOrderConfirmStatus.EditValueChanging -= ceDefaultOrderConfirmStatus_EditValueChanging;
                    ceDefaultOrderConfirmStatus.Checked = (bool)e.OldValue;
                    ceDefaultOrderConfirmStatus.EditValueChanging += ceDefaultOrderConfirmStatus_EditValueChanging;
                }
            }
        }

        /// <summary>
        /// Same guarded save-and-revert as the order-confirmation handler, applied to the
        /// BLOCK_EXPORT setting.
        /// </summary>
        private async void ceBlockExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_firstLoadComplete)
            {
                int newValue = (bool)e.NewValue == true ? 1 : 0;
                if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.BLOCK_EXPORT, newValue))
                {
                    e.Cancel = true;
                    ceBlockExport.EditValueChanging -= ceBlockExport_EditValueChanging;
                    ceBlockExport.Checked = (bool)e.OldValue;
                    ceBlockExport.EditValueChanging += ceBlockExport_EditValueChanging;
                }
            }
        }

        /// <summary>
        /// Same pattern for CONVERT_RECEIPT_TO_SALE_ON_EXPORT: ticked stores 1, unticked 0, and a
        /// failed save puts back the old state.
        /// </summary>
        private async void ceConvertReceiveToSaleOnExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_firstLoadComplete)
            {
                int newValue = (bool)e.NewValue == true ? 1 : 0;
                if (!await mergeDocumentSettingIntValue((int)DocumentSetting.SETTINGS_TYPE.CONVERT_RECEIPT_TO_SALE_ON_EXPORT, newValue))
                {
                    e.Cancel = true;
                    ceConvertReceiveToSaleOnExport.EditValueChanging -= ceConvertReceiveToSaleOnExport_EditValueChanging;
                    ceConvertReceiveToSaleOnExport.Checked = (bool)e.OldValue;
                    ceConvertReceiveToSaleOnExport.EditValueChanging += ceConvertReceiveToSaleOnExport_EditValueChanging;
                }
            }
        }
    }
}
