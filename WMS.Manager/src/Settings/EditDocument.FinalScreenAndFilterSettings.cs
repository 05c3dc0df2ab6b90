/*
 * Manages two parts of the document editing form: the final-screen settings linked to the
 * document's ERP setting, and its filter-setting checkboxes. Every change goes through the web API
 * first. Only after the server confirms it are the two in-memory lists
 * _linkedFinalScreenSettingList and _unlinkedFinalScreenSettingList changed and the grids showing
 * them refreshed. Linked entries keep a display_order numbered 1..n that matches their position in
 * the list, and the move up/down handlers depend on that. Reordering only changes local values and
 * sets a dirty flag, which UpdateDocumentErpSettingFinalScreenSettingLink clears once the server
 * accepts the whole list. The two CustomColumnDisplayText handlers turn the stored English titles
 * and signature type ids into localized text.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Links one final-screen setting to the document's ERP setting on the server, then moves
        /// it from the unlinked list to the end of the linked list. The object passed in is changed
        /// in place and becomes the entry in the linked list, so the caller must pass the instance
        /// that is held in _unlinkedFinalScreenSettingList.
        /// </summary>
        private async Task InsertIntoDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The link is built from the current document's ERP setting id, and it starts out
                // as not mandatory.
                finalScreenSetting.id_document_erp_setting = _document.erp_setting_id;
                finalScreenSetting.is_mandatory = false;
                // Signature entries get null for allow_edit and every other entry gets false,
                // presumably so the grid shows no editable value for signatures.
                if (finalScreenSetting.id_final_screen_setting == (int)FinalScreenSettingEnum.SIGNATURE)
                {
                    finalScreenSetting.allow_edit = null;
                }
                else
                {
                    finalScreenSetting.allow_edit = false;
                }
                // New links are added at the end. For example, with three linked entries the new
                // one gets display_order 4, which keeps the 1..n numbering without renumbering the
                // others.
                finalScreenSetting.display_order = this._linkedFinalScreenSettingList.Count + 1;
                // Both grids show a loading panel during the call. Both are hidden again after the
                // try/catch on every path, including failures.
                gvFinalScreenSettings.ShowLoadingPanel();
                gvFinalScreenSettingsLinkedToDocument.ShowLoadingPanel();

                // The setting is serialized to a JSON string first and then posted as JSON, so the
                // body the API receives is that string.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("final-screen-setting/add-setting-to-document", JsonConvert.SerializeObject(finalScreenSetting));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // The request itself has already been awaited at this point, so the body
                        // is read here by blocking on Result.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        int insertedId = JsonConvert.DeserializeObject<int>(responseData);
                        // The API returns the id of the new link row. Only a positive id counts as
                        // success; zero or a negative id shows the localized error message and
                        // leaves both lists unchanged.
                        if (insertedId > 0)
                        {
                            finalScreenSetting.id_document_erp_setting_final_screen_setting_link = insertedId;
                            finalScreenSetting.is_selected = false;

                            // Settings that do not allow a mandatory flag get null for
                            // is_mandatory instead of false, presumably so the grid has no
                            // checkbox value to show for them.
                            if (finalScreenSetting.allow_mandatory == false)
                            {
                                finalScreenSetting.is_mandatory = null;
                            }

                            // Signature entries stay in the unlinked list, so a signature can be
                            // linked more than once. Every other setting leaves the unlinked list
                            // once it is linked.
                            if (finalScreenSetting.id_final_screen_setting !=
                                (int)FinalScreenSettingEnum.SIGNATURE)
                                this._unlinkedFinalScreenSettingList.Remove(finalScreenSetting);
                            this._linkedFinalScreenSettingList.Add(finalScreenSetting);
                            // Sorting by display_order keeps list position in step with the 1..n
                            // numbering. The move up/down handlers rely on that.
                            this._linkedFinalScreenSettingList.Sort((x, y) => x.display_order.Value.CompareTo(y.display_order));
                        }
                        else
                        {
                            // A successful HTTP status whose id is not positive gets its own
                            // localized message, separate from the error-code path below.
                            XtraMessageBox.Show(ls.GetString("EditDocument_InsertIntoDocumentErpSettingFinalScreenSettingLink_ERROR"));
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
                    // For non-success HTTP statuses, the error detail is pulled out of the
                    // response and its eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request itself, such as network failures, are reported with
                // the method name as context.
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(InsertIntoDocumentErpSettingFinalScreenSettingLink)));
            }

            // Runs after both the success and the failure paths, so the loading panels never stay
            // visible.
            gvFinalScreenSettings.HideLoadingPanel();
            gvFinalScreenSettingsLinkedToDocument.HideLoadingPanel();
        }

        /// <summary>
        /// Unlinks every selected entry of the linked grid, one request at a time, and then resets
        /// selection state in both lists.
        /// </summary>
        private async void btnMoveSettingFromDocument_Click(object sender, EventArgs e)
        {
            // The selected entries are copied into a separate list first.
            // DeleteFromDocumentErpSettingFinalScreenSettingLink removes items from
            // _linkedFinalScreenSettingList, and removing items while a foreach runs over that
            // same list would throw.
            List<FinalScreenSetting> selectedRows = new List<FinalScreenSetting>();
            foreach (FinalScreenSetting fss in this._linkedFinalScreenSettingList)
            {
                if (fss.is_selected)
                {
                    selectedRows.Add(fss);
                }
            }
            if (selectedRows != null && selectedRows.Count > 0)
            {
                // The deletions are awaited one after another. Each one renumbers the remaining
                // linked entries, so running them at the same time could interleave the list
                // changes.
                foreach (FinalScreenSetting fss in selectedRows)
                {
                    await DeleteFromDocumentErpSettingFinalScreenSettingLink(fss);
                }
                // Selection is cleared in both lists, including any entries whose deletion failed
                // and so stayed in the linked list.
                foreach (FinalScreenSetting fss in this._linkedFinalScreenSettingList)
                {
                    fss.is_selected = false;
                }
                foreach (FinalScreenSetting fss in this._unlinkedFinalScreenSettingList)
                {
                    fss.is_selected = false;
                }
                // The linked-grid selection counter is reset to match the cleared flags, and the
                // move buttons are enabled again.
                _numOfSelectedElementsInLinkedTabel = 0;
                btnMoveUpTheOrder.Enabled = true;
                btnMoveDownTheOrder.Enabled = true;
                gvFinalScreenSettings.RefreshData();
                gvFinalScreenSettingsLinkedToDocument.RefreshData();
            }
        }

        /// <summary>
        /// Removes one final-screen setting link on the server. On success it takes the entry out
        /// of the linked list, puts it back in the unlinked list where that applies, and renumbers
        /// the remaining linked entries from 1.
        /// </summary>
        private async Task DeleteFromDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The link is identified by the document's ERP setting id together with the fields
                // already on the setting object.
                finalScreenSetting.id_document_erp_setting = _document.erp_setting_id;
                gvFinalScreenSettings.ShowLoadingPanel();
                gvFinalScreenSettingsLinkedToDocument.ShowLoadingPanel();

                // The body is posted the same way as in the insert: the object is serialized to a
                // JSON string, which is then sent as JSON.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("final-screen-setting/remove-setting-from-document", JsonConvert.SerializeObject(finalScreenSetting));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            finalScreenSetting.is_selected = false;
                            finalScreenSetting.display_order = null;
                            // Signature and CC entries are not added back to the unlinked list. A
                            // signature never leaves that list when it is linked, so adding it
                            // back would create a duplicate.
                            if(finalScreenSetting.id_final_screen_setting != (int)FinalScreenSettingEnum.SIGNATURE &&
                                finalScreenSetting.id_final_screen_setting != (int)FinalScreenSettingEnum.CC)
                                this._unlinkedFinalScreenSettingList.Add(finalScreenSetting);
                            // The entry is removed before renumbering, so the numbers close the
                            // gap it leaves.
                            this._linkedFinalScreenSettingList.Remove(finalScreenSetting);
                            // Renumbers by position. For example, with entries ordered 1, 2, 3, 4,
                            // removing the one at 2 leaves three entries that become 1, 2, 3 in
                            // the same order.
                            for (int i = 0; i < _linkedFinalScreenSettingList.Count; i++)
                            {
                                _linkedFinalScreenSettingList[i].display_order = (i + 1);
                            }
                            // Right after renumbering the list is already in display_order order,
                            // so this sort keeps the same sequence.
                            this._linkedFinalScreenSettingList.Sort((x, y) => x.display_order.Value.CompareTo(y.display_order));
                            // The unlinked list goes back to id order, so an entry that is added
                            // back lands in its usual place instead of at the end.
                            this._unlinkedFinalScreenSettingList.Sort((x, y) => x.id_final_screen_setting.CompareTo(y.id_final_screen_setting));
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("EditDocument_DeleteFromDocumentErpSettingFinalScreenSettingLink_ERROR"));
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(DeleteFromDocumentErpSettingFinalScreenSettingLink)));
            }
            gvFinalScreenSettings.HideLoadingPanel();
            gvFinalScreenSettingsLinkedToDocument.HideLoadingPanel();
        }

        /// <summary>
        /// Moves the first selected linked entry up one place by swapping its display_order with
        /// the entry before it. Only local values change; saving happens through
        /// UpdateDocumentErpSettingFinalScreenSettingLink.
        /// </summary>
        private async void btnMoveUpTheOrder_Click(object sender, EventArgs e)
        {
            if (this._linkedFinalScreenSettingList.Count > 1)
            {
                for (int i = 0; i < this._linkedFinalScreenSettingList.Count; i++)
                {
                    // An entry with display_order 1 is already at the top and is skipped. The
                    // check relies on display_order being position + 1, so an entry with order
                    // above 1 is never at index 0 and i - 1 is valid.
                    if (this._linkedFinalScreenSettingList[i].is_selected && this._linkedFinalScreenSettingList[i].display_order > 1)
                    {
                        // Example: orders 1, 2, 3 with the entry at index 2 selected. That entry
                        // takes order 2, the one at index 1 takes order 3, and after sorting they
                        // have swapped places.
                        int tmpDisplayOrder = (int)this._linkedFinalScreenSettingList[i - 1].display_order;
                        this._linkedFinalScreenSettingList[i - 1].display_order = this._linkedFinalScreenSettingList[i].display_order;
                        this._linkedFinalScreenSettingList[i].display_order = tmpDisplayOrder;
                        // Marks the linked order as changed locally, so it still needs to be sent
                        // to the server.
                        _linkedFinalScreenSettingDisplayOrderValueChanged = true;
                        // Re-sorting puts list position back in step with the swapped
                        // display_order values before the grid is refreshed.
                        this._linkedFinalScreenSettingList.Sort((x, y) => x.display_order.Value.CompareTo(y.display_order));
                        gvFinalScreenSettingsLinkedToDocument.RefreshData();
                        // Only one selected entry moves per click. With several selected, only the
                        // first one in list order moves.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the move-up handler: moves the first selected linked entry down one place by
        /// swapping display_order with the next entry, changing local values only.
        /// </summary>
        private void btnMoveDownTheOrder_Click(object sender, EventArgs e)
        {
            if (this._linkedFinalScreenSettingList.Count > 1)
            {
                for (int i = 0; i < this._linkedFinalScreenSettingList.Count; i++)
                {
                    // An entry whose display_order equals the count is already at the bottom. With
                    // the 1..n numbering, any other entry has a next entry at i + 1.
                    if (this._linkedFinalScreenSettingList[i].is_selected && this._linkedFinalScreenSettingList[i].display_order < this._linkedFinalScreenSettingList.Count)
                    {
                        // Example: a count of 3 with the entry of order 2 selected. It takes order
                        // 3, the last entry takes order 2, and the sort swaps them.
                        int tmpDisplayOrder = (int)this._linkedFinalScreenSettingList[i + 1].display_order;
                        this._linkedFinalScreenSettingList[i + 1].display_order = this._linkedFinalScreenSettingList[i].display_order;
                        this._linkedFinalScreenSettingList[i].display_order = tmpDisplayOrder;
                        _linkedFinalScreenSettingDisplayOrderValueChanged = true;
                        this._linkedFinalScreenSettingList.Sort((x, y) => x.display_order.Value.CompareTo(y.display_order));
                        gvFinalScreenSettingsLinkedToDocument.RefreshData();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the whole linked list to the server to save its current values, such as
        /// display_order after reordering.
        /// </summary>
        private async Task UpdateDocumentErpSettingFinalScreenSettingLink(List<FinalScreenSetting> finalScreenSettingList)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                gvFinalScreenSettingsLinkedToDocument.ShowLoadingPanel();
                // The list is serialized as a single JSON array string and posted, the same way as
                // the single-item calls.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("document-erp-setting-final-screen-setting-link/update", JsonConvert.SerializeObject(finalScreenSettingList));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            // The dirty flag set by the move handlers is cleared only when the
                            // server reports success. It stays set on every failure path.
                            _linkedFinalScreenSettingDisplayOrderValueChanged = false;
                        }
                        else
                        {
                            // The server accepted the request but reported false, so the user gets
                            // the localized update error and the flag stays set.
                            XtraMessageBox.Show(ls.GetString("EditDocument_UpdateDocumentErpSettingFinalScreenSettingLink_ERROR"));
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(UpdateDocumentErpSettingFinalScreenSettingLink)));
            }
            gvFinalScreenSettingsLinkedToDocument.HideLoadingPanel();
        }

        /// <summary>
        /// Loads the filter settings for the document's ERP setting, stores them in
        /// _filterSettingList, and sets the matching filter checkboxes from them.
        /// </summary>
        private async Task GetFilterSettings(Domain.Manager.Internal.Document document)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The ERP setting id is placed in the request path.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(string.Format("filter-setting/get/{0}", document.erp_setting_id));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // Replaces any previously loaded list. If the body deserializes to null,
                        // the foreach below throws, and the inner catch shows that message.
                        _filterSettingList = JsonConvert.DeserializeObject<List<FilterSetting>>(responseData);
                        // Each id from 1 to 13 maps to exactly one checkbox. Other ids are
                        // ignored, and checkboxes with no entry in the response keep their current
                        // state.
                        foreach (FilterSetting filterSetting in _filterSettingList)
                            switch (filterSetting.id_filter_setting)
                            {
                                case 1:
                                    ceCustomerName.Checked = filterSetting.is_enabled;
                                    break;
                                case 2:
                                    ceErpHead.Checked = filterSetting.is_enabled;
                                    break;
                                case 3:
                                    ceWmsHead.Checked = filterSetting.is_enabled;
                                    break;
                                case 4:
                                    ceCustomField1.Checked = filterSetting.is_enabled;
                                    break;
                                case 5:
                                    ceCustomField2.Checked = filterSetting.is_enabled;
                                    break;
                                case 6:
                                    ceDeliveryMethod.Checked = filterSetting.is_enabled;
                                    break;
                                case 7:
                                    cePaymentMethod.Checked = filterSetting.is_enabled;
                                    break;
                                case 8:
                                    ceRoute.Checked = filterSetting.is_enabled;
                                    break;
                                case 9:
                                    ceDocumentType.Checked = filterSetting.is_enabled;
                                    break;
                                case 10:
                                    ceDocumentBook.Checked = filterSetting.is_enabled;
                                    break;
                                case 11:
                                    cePickingBook.Checked = filterSetting.is_enabled;
                                    break;
                                case 12:
                                    ceStatus.Checked = filterSetting.is_enabled;
                                    break;
                                case 13:
                                    ceOrderDateFrom.Checked = filterSetting.is_enabled;
                                    break;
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
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(GetFilterSettings)));
            }
        }

        /// <summary>
        /// Posts one filter setting to the server. It returns true as soon as the response status
        /// is successful and the body parses as a bool. It returns false after any error path, each
        /// of which has already shown a message.
        /// </summary>
        private async Task<bool> UpdateFilterSetting(FilterSetting filterSetting)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("filter-setting/update", JsonConvert.SerializeObject(filterSetting));
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The parsed value does not affect the return value: any body that parses
                        // as a bool leads to true.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                        return true;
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
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(UpdateFilterSetting)));
            }
            // Reached only after an error message has been shown: a parse failure, a non-success
            // status, or an exception from the request.
            return false;
        }

        /// <summary>
        /// Shows localized text in place of the English titles stored for the available
        /// final-screen settings.
        /// </summary>
        private void gvFinalScreenSettings_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The field name is upper-cased so the match on the title column does not depend on
            // its case.
            if (e.Column.FieldName.ToUpper().Equals("TITLE"))
            {
                if (e.Value != null && e.Value is string)
                {
                    // The match uses the exact stored English title. Any other title, including a
                    // difference only in case, keeps its default display text.
                    switch (e.Value)
                    {
                        case "Group name":
                            e.DisplayText = ls.GetString("FinalScreenSetting_GROUP_NAME");
                            break;
                        case "Basic order information":
                            e.DisplayText = ls.GetString("FinalScreenSetting_BASIC_ORDER_INFORMATION");
                            break;
                        case "Note":
                            e.DisplayText = ls.GetString("FinalScreenSetting_NOTE");
                            break;
                        case "Internal note":
                            e.DisplayText = ls.GetString("FinalScreenSetting_INTERNAL_NOTE");
                            break;
                        case "Custom field 1":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_1");
                            break;
                        case "Custom field 1 date":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_1_DATE");
                            break;
                        case "Custom field 2":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_2");
                            break;
                        case "Custom field 2 date":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_2_DATE");
                            break;
                        case "Delivery method":
                            e.DisplayText = ls.GetString("FinalScreenSetting_DELIVERY_METHOD");
                            break;
                        case "Number of packages":
                            e.DisplayText = ls.GetString("FinalScreenSetting_NUMBER_OF_PACKAGES");
                            break;
                        case "Weight of package":
                            e.DisplayText = ls.GetString("FinalScreenSetting_WEIGHT_OF_PACKAGE");
                            break;
                        case "Signature":
                            e.DisplayText = ls.GetString("FinalScreenSetting_SIGNATURE");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same title localization for the grid of linked settings, plus localized labels for the
        /// signature type column.
        /// </summary>
        private void gvFinalScreenSettingsLinkedToDocument_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper().Equals("TITLE"))
            {
                if (e.Value != null && e.Value is string)
                {
                    switch (e.Value)
                    {
                        case "Group name":
                            e.DisplayText = ls.GetString("FinalScreenSetting_GROUP_NAME");
                            break;
                        case "Basic order information":
                            e.DisplayText = ls.GetString("FinalScreenSetting_BASIC_ORDER_INFORMATION");
                            break;
                        case "Note":
                            e.DisplayText = ls.GetString("FinalScreenSetting_NOTE");
                            break;
                        case "Internal note":
                            e.DisplayText = ls.GetString("FinalScreenSetting_INTERNAL_NOTE");
                            break;
                        case "Custom field 1":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_1");
                            break;
                        case "Custom field 1 date":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_1_DATE");
                            break;
                        case "Custom field 2":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_2");
                            break;
                        case "Custom field 2 date":
                            e.DisplayText = ls.GetString("FinalScreenSetting_CUSTOM_FIELD_2_DATE");
                            break;
                        case "Delivery method":
                            e.DisplayText = ls.GetString("FinalScreenSetting_DELIVERY_METHOD");
                            break;
                        case "Number of packages":
                            e.DisplayText = ls.GetString("FinalScreenSetting_NUMBER_OF_PACKAGES");
                            break;
                        case "Weight of package":
                            e.DisplayText = ls.GetString("FinalScreenSetting_WEIGHT_OF_PACKAGE");
                            break;
                        case "Signature":
                            e.DisplayText = ls.GetString("FinalScreenSetting_SIGNATURE");
                            break;
                    }
                }
            }
            // Signature type ids are turned into localized labels. Null or non-integer values, and
            // ids not listed here, keep their default display text.
            if (e.Column.FieldName.ToUpper().Equals("ID_SIGNATURE_TYPE"))
            {
                if (e.Value != null && e.Value is int)
                {
                    // The integer value is compared with each SignatureTypeEnum member in turn,
                    // and the first match sets the label.
                    if ((int)e.Value == (int)SignatureTypeEnum.WAREHOUSE_KEEPER)
                        e.DisplayText = ls.GetString("SignatureType_WAREHOUSE_KEEPER");
                    else if ((int)e.Value == (int)SignatureTypeEnum.DELIVERY_MAN)
                        e.DisplayText = ls.GetString("SignatureType_DELIVERY_MAN");
                    else if ((int)e.Value == (int)SignatureTypeEnum.CUSTOMER)
                        e.DisplayText = ls.GetString("SignatureType_CUSTOMER");
                }
            }
        }
    }
}
