/*
 * Saves the form's document-level settings and manages the grid that links picking documents to
 * output documents. Check-box handlers turn a box state into 0 or 1 and pass it to
 * mergeDocumentSettingIntValue, which updates the shared _documentSettingList entry and sends it
 * through MergeDocumentSettingAsync. The picking-link grid is filled by
 * GetDocumentPickingLinkAsync and rebuilt after every MergeDocumentPickingLinkAsync call from the
 * list the server sends back. GetDocumentPickingOutputLinkAsync sets _isOutputLinkMandatory and
 * _documentOutputLink, and setPickingLinkData reads both when it configures the output-link
 * column, so that call has to finish first.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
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
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Finds or creates the list entry for the setting type, and calls the service only when
        /// the stored value differs from newValue or is null. Returns true when there was nothing
        /// to send. Example: stored 1, newValue 1 skips the call and returns true; stored 0,
        /// newValue 1 saves.
        /// </summary>
        private async Task<Boolean> mergeDocumentSettingIntValue(int docSettingType, int? newValue)
        {
            DocumentSetting newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
            // A missing type gets a new entry with no id, added to _documentSettingList, so later
            // calls for the same type find and reuse it.
            if (newDocumentSetting == null)
            {
                newDocumentSetting = new DocumentSetting
                {
                    id = null,
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = docSettingType,
                    int_value = null
                };
                _documentSettingList.Add(newDocumentSetting);
            }

            // A null stored value always triggers a save, even when newValue is also null.
            if (newDocumentSetting.int_value == null || newDocumentSetting.int_value != newValue)
            {
                newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
                int? previousValue = newDocumentSetting.int_value;
                newDocumentSetting.int_value = newValue;
                int? settingId = await MergeDocumentSettingAsync(newDocumentSetting);
                // A null id from the service counts as failure. A failed save keeps the known id
                // and restores the previous value.
                if (settingId != null)
                    newDocumentSetting.id = settingId;
                else
                    newDocumentSetting.int_value = previousValue;
                return settingId != null ? true : false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the integer version, any non-null newValue is sent even if it matches the stored
        /// string, and a failed save does not restore the previous string.
        /// </summary>
        private async Task<Boolean> mergeDocumentSettingStringValue(int docSettingType, string newValue)
        {
            DocumentSetting newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
            if (newDocumentSetting == null)
            {
                newDocumentSetting = new DocumentSetting
                {
                    id = null,
                    id_document_erp_setting = _document.erp_setting_id,
                    id_setting_type = docSettingType,
                    int_value = null
                };
                _documentSettingList.Add(newDocumentSetting);
            }

            // A null newValue sends nothing and returns true, though a newly created entry stays
            // in the list.
            if (newValue != null)
            {
                newDocumentSetting = _documentSettingList.Find(s => s.id_setting_type == docSettingType);
                newDocumentSetting.string_value = newValue;
                int? settingId = await MergeDocumentSettingAsync(newDocumentSetting);
                // The returned id is stored as is, so a failed save leaves the entry with a null
                // id.
                newDocumentSetting.id = settingId;
                return settingId != null ? true : false;
            }

            return true;
        }

        private async void ceEnableAddPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // EditValueChanging fires before the box changes, so Checked still holds the old
            // state: a box going from unchecked to checked stores 1, and one going from checked to
            // unchecked stores 0.
            int newValue = ceEnableAddPosition.Checked ? 0 : 1;
            if (!(await mergeDocumentSettingIntValue(2001, newValue)))
            {
                // If the save fails, the box is set back to the value it had before this change,
                // without raising this handler again.
                ceEnableAddPosition.EditValueChanging -= ceEnableAddPosition_EditValueChanging;
                ceEnableAddPosition.Checked = (Boolean)e.OldValue;
                ceEnableAddPosition.EditValueChanging += ceEnableAddPosition_EditValueChanging;
            }
        }

        private async void ceAllowMTOAInput_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // EditValue is read before the change, so the stored value is 1 when the box is being
            // checked.
            int newValue = ceAllowMTOAInput.EditValue.Equals(true) ? 0 : 1;
            if (!(await mergeDocumentSettingIntValue(2002, newValue)))
            {
                // The handler stays subscribed here, so restoring Checked raises this handler
                // again.
                ceAllowMTOAInput.Checked = (Boolean)e.OldValue;
            }
        }

        private async void ceUseConfirmedColumn_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Same mapping as above: the old EditValue being true means the box is being cleared
            // and 0 is stored.
            int newValue = ceUseConfirmedColumn.EditValue.Equals(true) ? 0 : 1;
            if (!(await mergeDocumentSettingIntValue(2007, newValue)))
            {
                ceUseConfirmedColumn.Checked = (Boolean)e.OldValue;
            }
        }

        /// <summary>
        /// Picks the output document type that picking documents of this type link to, and loads
        /// its documents as lookup choices. Only types 16 and 17 have one, mapped to 11 and 12. Any
        /// other type marks the link as optional and makes no request.
        /// </summary>
        private async Task GetDocumentPickingOutputLinkAsync(int documentType)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                int outputDocType = -1;
                // Set before the type check so that both mapped types leave it true and only the
                // else branch clears it.
                _isOutputLinkMandatory = true;
                if (documentType == 16)
                {
                    outputDocType = 11;
                }
                else if (documentType == 17)
                {
                    outputDocType = 12;
                }
                else
                {
                    _isOutputLinkMandatory = false;
                    return;
                }

                // Asks for all documents of the output type; the result feeds the output-link
                // lookup built in setPickingLinkData.
                HttpResponseMessage response = await apiService.Client.GetAsync("documents/list/search?documentTypeId=" + outputDocType);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        List<Document> temp = JsonConvert.DeserializeObject<List<Document>>(responseData);
                        // Stored in a field rather than shown directly, because setPickingLinkData
                        // binds the lookup editor to this list.
                        _documentOutputLink = PickingOutputLink.getList(temp);

                        Cursor = Cursors.Default;
                    }
                    catch (Exception e)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
                    }
                }
                else
                {
                    // A non-success status shows only the error code decoded from the response
                    // body.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                // Network or other request failures reset the cursor and show the decoded error
                // detail tagged with this method's name.
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "GetDocumentPickingOutputLinkAsync"));
            }
        }

        /// <summary>
        /// Loads the picking links for one document ERP setting id and binds them to the grid
        /// through setPickingLinkData.
        /// </summary>
        private async Task GetDocumentPickingLinkAsync(int documentErpSettingId)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("picking_erp_setting_id/" + documentErpSettingId);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        // A JSON null gives a null list, which setPickingLinkData turns into an
                        // empty grid.
                        setPickingLinkData(JsonConvert.DeserializeObject<List<PickingErpSettingLink>>(responseData));

                        Cursor = Cursors.Default;
                    }
                    catch (Exception e)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "GetDocumentPickingLinkAsync"));
            }
        }
        /// <summary>
        /// Posts one link row. The response holds the whole link list, which is bound again, so the
        /// grid shows the server's state after each save, including any value the server changed.
        /// </summary>
        private async Task MergeDocumentPickingLinkAsync(PickingErpSettingLink documentPickingLink)
        {
            Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("merge_picking_erp_setting_id", documentPickingLink);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        String responseData = response.Content.ReadAsStringAsync().Result;
                        setPickingLinkData(JsonConvert.DeserializeObject<List<PickingErpSettingLink>>(responseData));

                        Cursor = Cursors.Default;
                    }
                    catch (Exception e)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(e.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "MergeDocumentPickingLinkAsync"));
            }
        }

        /// <summary>
        /// Binds the link list to gcPickingLink and sets up the output-link column depending on
        /// _isOutputLinkMandatory.
        /// </summary>
        private void setPickingLinkData(List<PickingErpSettingLink> pickingLinkList)
        {
            // Replacing null with an empty list keeps the grid bound to a list instead of a null
            // source.
            if (pickingLinkList == null)
                pickingLinkList = new List<PickingErpSettingLink>();

            gcPickingLink.DataSource = pickingLinkList;
            if (_isOutputLinkMandatory)
            {
                // A new lookup editor is built on each call so it picks up the current
                // _documentOutputLink. It accepts an empty choice, which it shows as blank text.
                RepositoryItemLookUpEdit outputLink = new RepositoryItemLookUpEdit();
                outputLink.NullText = "";
                outputLink.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                outputLink.DataSource = _documentOutputLink;
                outputLink.PopulateColumns();
                outputLink.Columns[PickingOutputLink.ERP_SETTING_ID].Visible = false;
                outputLink.Columns[PickingOutputLink.ERP_DOCUMENT_TYPE].Caption = ls.GetString("Documents_ERP_DOCUMENT_TYPE");
                outputLink.Columns[PickingOutputLink.TITLE].Caption = ls.GetString("Documents_TITLE");
                // The cell stores the output document's ERP setting id and shows its title; that
                // id column is hidden in the drop-down.
                outputLink.ValueMember = PickingOutputLink.ERP_SETTING_ID;
                outputLink.DisplayMember = PickingOutputLink.TITLE;
                gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].ColumnEdit = outputLink;
            }
            else
            {
                // Without a mandatory output link, the column is hidden and locked so no output
                // link can be entered.
                gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].Visible = false;
                gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].OptionsColumn.ReadOnly = true;
                gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING].OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// Applies a grid edit to its row object and decides whether to save it. Linked rows must
        /// all share one document type, and when an output link is required, a row is saved as
        /// linked only once its output link is set.
        /// </summary>
        private async void gvPickingLink_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Negative row handles are not data rows, so edits there are ignored.
            if (e.RowHandle >= 0)
            {
                PickingErpSettingLink row = gvPickingLink.GetRow(e.RowHandle) as PickingErpSettingLink;
                Boolean linkedChanged = false;
                Boolean outputChanged = false;

                if (e.Column.FieldName == PickingOutputLink.LINKED)
                {
                    row.linked = (Boolean)e.Value;
                    linkedChanged = true;

                    if (row.linked)
                    {
                        // Every data row is checked, including the edited one, which is skipped
                        // because its type always matches its own.
                        for (int i = 0; i < gvPickingLink.DataRowCount; i++)
                        {
                            PickingErpSettingLink currentRow = gvPickingLink.GetRow(i) as PickingErpSettingLink;
                            if (currentRow.id_document_type != row.id_document_type && currentRow.linked)
                            {
                                // Example: a type 5 row is already linked and a type 6 row gets
                                // ticked. The type 6 row is set back to unlinked and saved that
                                // way, which rebinds the grid and clears the tick, and then the
                                // message is shown.
                                row.linked = false;
                                await MergeDocumentPickingLinkAsync(row);
                                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("EditDocument_pickingLink_differentDocument_notAllowed"));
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

                // Edits to any other column are not saved here.
                if (!linkedChanged && !outputChanged)
                {
                    return;
                }
                else if (linkedChanged)
                {
                    // Linking a row that still needs its output link is not saved yet. The column
                    // is flagged, and the cell's drop-down is opened so the user can choose an
                    // output; that later change goes through the outputChanged branch and saves.
                    if (_isOutputLinkMandatory && row.linked && row.output_id_document_erp_setting == null)
                    {
                        gvPickingLink.SetColumnError(gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING], ls.GetString("EditDocument_selectOutputLink"));
                        gvPickingLink.FocusedRowHandle = e.RowHandle;
                        gvPickingLink.FocusedColumn = gvPickingLink.Columns[PickingOutputLink.OUTPUT_ID_DOCUMENT_ERP_SETTING];
                        // ShowEditor opens the focused output cell's editor, and when it is the
                        // lookup, its popup is shown at once.
                        gvPickingLink.ShowEditor();

                        if (gvPickingLink.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                        {
                            DevExpress.XtraEditors.LookUpEdit edit = gvPickingLink.ActiveEditor as DevExpress.XtraEditors.LookUpEdit;
                            edit.ShowPopup();
                        }
                        return;
                    }
                }
                else if (outputChanged)
                {
                    // An output change is saved only when the link is mandatory and the row is
                    // linked. Otherwise it stays on the row object until the next save of that
                    // row.
                    if (!_isOutputLinkMandatory || !row.linked)
                    {
                        return;
                    }
                }

                // Reached when a row is unlinked, when it is linked with an output already set or
                // with no output required, or when an output is chosen for a linked row.
                await MergeDocumentPickingLinkAsync(row);
            }
        }

        /// <summary>
        /// Unlike the handlers above, these read the new value directly: checked stores 1 and
        /// cleared stores 0.
        /// </summary>
        private async void ceDefaultOrderConfirmStatus_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Changes made before _firstLoadComplete is set are not saved, and no request is sent.
            if (!_firstLoadComplete)
                return;
            int newValue = ((Boolean)e.NewValue) ? 1 : 0;
            if (!(await mergeDocumentSettingIntValue(2005, newValue)))
            {
                // The handler is detached while the old state is restored, so the restore does not
                // start another save.
                ceDefaultOrderConfirmStatus.EditValueChanging -= ceDefaultOrderConfirmStatus_EditValueChanging;
                ceDefaultOrderConfirmStatus.Checked = (Boolean)e.OldValue;
                ceDefaultOrderConfirmStatus.EditValueChanging += ceDefaultOrderConfirmStatus_EditValueChanging;
            }
        }

        /// <summary>
        /// Same pattern as above for setting type 1007.
        /// </summary>
        private async void ceBlockExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!_firstLoadComplete)
                return;
            int newValue = ((Boolean)e.NewValue) ? 1 : 0;
            if (!(await mergeDocumentSettingIntValue(1007, newValue)))
            {
                ceBlockExport.EditValueChanging -= ceBlockExport_EditValueChanging;
                ceBlockExport.Checked = (Boolean)e.OldValue;
                ceBlockExport.EditValueChanging += ceBlockExport_EditValueChanging;
            }
        }

        /// <summary>
        /// Same pattern as above for setting type 2008.
        /// </summary>
        private async void ceConvertReceiveToSaleOnExport_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!_firstLoadComplete)
                return;
            int newValue = ((Boolean)e.NewValue) ? 1 : 0;
            if (!(await mergeDocumentSettingIntValue(2008, newValue)))
            {
                ceConvertReceiveToSaleOnExport.EditValueChanging -= ceConvertReceiveToSaleOnExport_EditValueChanging;
                ceConvertReceiveToSaleOnExport.Checked = (Boolean)e.OldValue;
                ceConvertReceiveToSaleOnExport.EditValueChanging += ceConvertReceiveToSaleOnExport_EditValueChanging;
            }
        }
    }
}
