/*
 * Event handlers for a document settings form that save each edited control straight away as an
 * integer setting under a fixed numeric id, through mergeDocumentSettingIntValue, which reports
 * success as a bool. Check boxes send 0 or 1, combo boxes send the key of the chosen
 * KeyValueObject, and on a failed save a handler either sets Cancel on the event args or writes
 * the old value back into the control. Most handlers only act once _settingsLoadComplete is true,
 * so values put into the controls while settings load are not written back. The SAOP report id is
 * only flagged when edited and is saved from FormClosing. The warehouse grid gets a context menu
 * that bulk inserts or deletes optional source or destination warehouse rows, and the printer
 * combo is filled from the printer/list API.
 */
namespace WMS.Manager.Settings
{
    using DevExpress.Data;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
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

    /// <summary>
    /// Form to edit the settings of a document.
    /// </summary>
    public partial class EditDocument : XtraForm
    {
        #region events

        /// <summary>
        /// During EditValueChanging the box still shows its old state, so Checked ? 0 : 1 gives the
        /// state being switched to: unchecking a checked box sends 0 and checking an empty one
        /// sends 1. This box writes setting 1015, the same id as ceAddAmountInPackingWhenScanned.
        /// </summary>
        private async void ceAddAmountInPackingWhenScannedObsolete_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The gate is false while settings are being loaded into the controls, so a value set
            // by the load is not saved back as if the user had changed it.
            if (_settingsLoadComplete)
            {
                var newValue = ceAddAmountInPackingWhenScannedObsolete.Checked ? 0 : 1;
                // The awaited bool tells whether the server accepted the value; false leads to the
                // change being refused.
                if (!await mergeDocumentSettingIntValue(1015, newValue))
                {
                    // On a failed save the handler sets Cancel on the event args instead of
                    // writing the old value back.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as above for setting 1017.
        /// </summary>
        private async void ceFillToTheExpectedQuantity_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceFillToTheExpectedQuantity.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1017, newValue))
                {
                    e.Cancel = true; ;
                }
            }
        }

        private async void ceAddAmountInGs1WhenScanned_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAddAmountInGs1WhenScanned.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1014, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shares setting 1015 with ceAddAmountInPackingWhenScannedObsolete, so both boxes write to
        /// one stored value.
        /// </summary>
        private async void ceAddAmountInPackingWhenScanned_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAddAmountInPackingWhenScanned.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1015, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceAddOnePiece_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAddOnePiece.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1016, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceAllowIssueLotNotOnStock_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAllowIssueLotNotOnStock.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1018, newValue))
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Same pattern for setting 1019.
        /// </summary>
        private async void ceSaopGetPdf_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceSaopGetPdf.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1019, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only marks the report id as edited; the text is read and saved once, when the form
        /// closes. The gate keeps the text filled in by the load from counting as an edit.
        /// </summary>
        private void teSaopReportId_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                _saopReportIdForDocumentValueChanged = true;
            }
        }

        /// <summary>
        /// saveValuesBeforeClosing is async void, so this handler gets control back at its first
        /// await and the close goes ahead without waiting for the save.
        /// </summary>
        private void EditDocument_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveValuesBeforeClosing();
        }

        private async void saveValuesBeforeClosing()
        {
            // Nothing is sent unless the report id box was edited after loading finished.
            if (_saopReportIdForDocumentValueChanged)
            {
                // An empty box saves null for setting 1020 and clears it. Text that is not an
                // integer is not saved.
                if (!string.IsNullOrEmpty(teSaopReportId.Text))
                {
                    int newValue;
                    // For example "42" saves 42 to setting 1020, while "abc" fails to parse and
                    // nothing is sent.
                    if (int.TryParse(teSaopReportId.Text, out newValue))
                        await mergeDocumentSettingIntValue(1020, newValue);
                }
                else
                {
                    await mergeDocumentSettingIntValue(1020, null);
                }
            }
        }

        /// <summary>
        /// Runs without the load gate, so it also fires for values set by code. A failed save is
        /// undone by assigning OldValue back to ceDisableAutomaticPostingInErp rather than by
        /// cancelling.
        /// </summary>
        private async void ceChangeLinkedWorkOrderStatus_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceDisableAutomaticPostingInErp.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1022, newValue))
            {
                ceDisableAutomaticPostingInErp.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// Ungated handler for setting 1023; a failed save writes the old checked state back.
        /// </summary>
        private async void ceSaopShipping_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceSaopShipping.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1023, newValue))
            {
                ceSaopShipping.Checked = (bool)e.OldValue;
            }
        }


        /// <summary>
        /// The combo's items are KeyValueObject entries, and Convert.ToInt32 turns the key into the
        /// stored number, so a key of "2" is saved as 2 under setting 2009.
        /// </summary>
        private async void cbeUserLockDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if (!await mergeDocumentSettingIntValue(2009, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Ungated handler for setting 1024 with the same revert on failure.
        /// </summary>
        private async void ceImportEmptyDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceImportEmptyDocument.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1024, newValue))
            {
                ceImportEmptyDocument.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// Runs without the gate, so the label combo's read-only state also follows the value
        /// loaded into the check box, not only user clicks.
        /// </summary>
        private void ceSetNumberOfPackages_CheckedChanged(object sender, EventArgs e)
        {
            if (ceSetNumberOfPackages.Checked)
            {
                cbeGenerateLabel.ReadOnly = false;
            }
            else
            {
                cbeGenerateLabel.ReadOnly = true;
            }
        }

        private void cbeCheckExpiredSerialDueDate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting 1025 can only be changed here while ceSetNumberOfPackages is checked, because
        /// its CheckedChanged handler makes this combo read-only otherwise.
        /// </summary>
        private async void cbeGenerateLabel_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if (!await mergeDocumentSettingIntValue(1025, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Combo key saved as setting 1026.
        /// </summary>
        private async void cbLimitAmountByPackages_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if (!await mergeDocumentSettingIntValue(1026, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// This and the next four handlers cover settings 1027 to 1031, all without the load gate
        /// and all reverting the box to OldValue on failure.
        /// </summary>
        private async void ceHideDocumentNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceHideDocumentNote.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1027, newValue))
            {
                ceHideDocumentNote.Checked = (bool)e.OldValue;
            }
        }

        private async void ceHideDocumentInternalNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceHideDocumentInternalNote.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1028, newValue))
            {
                ceHideDocumentInternalNote.Checked = (bool)e.OldValue;
            }
        }

        private async void ceHidePositionNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceHidePositionNote.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1029, newValue))
            {
                ceHidePositionNote.Checked = (bool)e.OldValue;
            }
        }

        private async void ceHidePositionInternalNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceHidePositionInternalNote.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1030, newValue))
            {
                ceHidePositionInternalNote.Checked = (bool)e.OldValue;
            }
        }

        private async void ceAutomaticallyConfirmAllLocationsOnDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            var newValue = ceAutomaticallyConfirmAllLocationsOnDocument.Checked ? 0 : 1;
            if (!await mergeDocumentSettingIntValue(1031, newValue))
            {
                ceAutomaticallyConfirmAllLocationsOnDocument.Checked = (bool)e.OldValue;
            }
        }

        /// <summary>
        /// Gated handler for setting 1032 that cancels on failure.
        /// </summary>
        private async void ceAllowConnectingMultipleDocuments_EditValueChanging_1(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAllowConnectingMultipleDocuments.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1032, newValue))
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Combo key saved as setting 1033.
        /// </summary>
        private async void cbeExportPositionOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if (!await mergeDocumentSettingIntValue(1033, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gated handler for setting 2010.
        /// </summary>
        private async void ceExportPositionNoteToSaopWorkOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceExportPositionNoteToSaopWorkOrder.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(2010, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Setting 1035; the next handler writes 1034.
        /// </summary>
        private async void ceBlockDocumentCloseIfNot100Completed_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceBlockDocumentCloseIfNot100Completed.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1035, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceAutomaticProductConfirm_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAutomaticProductConfirm.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1034, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceAllowNegativeAmountOnPosition_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceAllowNegativeAmountOnPosition.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1036, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Settings 1037 and 1038 follow the same gated cancel-on-failure pattern.
        /// </summary>
        private async void ceSetPositionNoteIfSerialOrDateNotAsExpected_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceSetPositionNoteIfSerialOrDateNotAsExpected.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1037, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1038, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Combo key saved as setting 1039.
        /// </summary>
        private async void cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);
                if (!await mergeDocumentSettingIntValue(1039, newValue))
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// Keeps at most one row selected. If the user adds a row while another is selected, e.g.
        /// row 3 selected and row 5 ctrl-clicked, two rows are selected, the selection is cleared
        /// and row 5 is selected alone.
        /// </summary>
        private void gvWarehouses_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add && view.GetSelectedRows().Length > 1)
                view.ClearSelection();
            // This runs for every action, so a row being deselected is selected again and at least
            // that row stays selected.
            view.SelectRow(view.GetRowHandle(e.ControllerRow));
        }

        /// <summary>
        /// Opens the gv warehouses popup menu showing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PopupMenuShowingEventArgs"/> instance containing the event data.</param>
        private void gvWarehouses_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Column is null when the menu opens outside a column, which leaves fieldName null so
            // the default menu is shown unchanged.
            var fieldName = e.HitInfo.Column != null ? e.HitInfo.Column.FieldName : null;

            // Only the row menu on the two optional warehouse columns is replaced; all other
            // columns and menu types keep the grid's own items.
            if (e.MenuType == GridMenuType.Row &&
                (fieldName == "optional_source_wh" || fieldName == "optional_destination_wh"))
            {
                var menu = e.Menu;
                // The grid's default items are removed so only the two bulk actions remain.
                menu.Items.Clear();
                menu.Items.Add(this.CreateSubMenuSelectAll(fieldName));
                menu.Items.Add(this.CreateSubMenuUnselectAll(fieldName));
            }
        }

        /// <summary>
        /// Creates the sub menu select all.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>DevExpress.Utils.Menu.DXMenuItem.</returns>
        private DXMenuItem CreateSubMenuSelectAll(string fieldName)
        {
            // The caption comes from the localized string table and the click goes to
            // SelectAllItem_Click.
            var menuItem = new DXMenuItem(this.ls.GetString("EditDocument_selectAll"), this.SelectAllItem_Click);
            // The click handler reads the field name back from Tag to know which column to set.
            menuItem.Tag = fieldName;
            // The image is looked up by key only if that key exists in the collection; otherwise
            // the item has no icon.
            if (this.navbarImageCollection.Images.Keys.Contains("apply_16x16.png")) menuItem.Image = this.navbarImageCollection.Images["apply_16x16.png"];
            return menuItem;
        }

        /// <summary>
        /// Creates the sub menu unselect all.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>DevExpress.Utils.Menu.DXMenuItem.</returns>
        private DXMenuItem CreateSubMenuUnselectAll(string fieldName)
        {
            // Mirror of the select-all item, wired to UnselectAllItem_Click.
            var menuItem = new DXMenuItem(this.ls.GetString("EditDocument_unselectAll"), this.UnselectAllItem_Click);
            menuItem.Tag = fieldName;
            if (this.navbarImageCollection.Images.Keys.Contains("cancel_16x16.png")) menuItem.Image = this.navbarImageCollection.Images["cancel_16x16.png"];
            return menuItem;
        }

        /// <summary>
        /// Event of the menu item, which allows the user to mass select the selected entries.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private async void SelectAllItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;

            // Tag holds the column field name set by CreateSubMenuSelectAll.
            var fieldName = item.Tag.ToString();

            // Only rows that pass the grid's current filter are changed; rows hidden by the filter
            // keep their values.
            List<object> filteredList = (List<object>)this.gvWarehouses.DataController.GetAllFilteredAndSortedRows();

            var documentWarehouses = new List<DocumentWarehouses>();

            // The rows are the grid's own DocumentWarehouses objects changed in place, which is
            // why RefreshData afterwards shows the new check state.
            foreach (DocumentWarehouses dw in filteredList)
            {
                // A field name other than the two known ones sets neither flag nor
                // id_setting_type, but the row is still added.
                if (fieldName == "optional_source_wh")
                {
                    dw.optional_source_wh = true;
                    dw.id_setting_type = 1003; //id_setting_type optional_source_wh
                }
                else if (fieldName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = true;
                    dw.id_setting_type = 1004; //id_setting_type optional_destination_wh
                }

                // int_value carries the warehouse location id, so a row with location_id 7 is sent
                // as setting 1003 or 1004 with value 7.
                dw.int_value = dw.location.location_id;
                documentWarehouses.Add(dw);
            }

            // All collected rows go to the server in one insert call, after the local flags have
            // been set.
            await this.InsertAllOptionalWarehousesForDocumentAsync(documentWarehouses);

            // Redraws the grid so the changed flags become visible.
            this.gvWarehouses.RefreshData();

            // Returns the cursor to default once the bulk call has finished.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event of the menu item, which allows the user to mass reset the selected entries.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private async void UnselectAllItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;

            // Same Tag lookup as in SelectAllItem_Click.
            var fieldName = item.Tag.ToString();

            List<object> filteredList = (List<object>)this.gvWarehouses.DataController.GetAllFilteredAndSortedRows();

            var documentWarehouses = new List<DocumentWarehouses>();

            // Same loop as the select-all case, but the flag is cleared and the rows are passed to
            // the delete call.
            foreach (DocumentWarehouses dw in filteredList)
            {
                if (fieldName == "optional_source_wh")
                {
                    dw.optional_source_wh = false;
                    dw.id_setting_type = 1003; //id_setting_type optional_source_wh
                }
                else if (fieldName == "optional_destination_wh")
                {
                    dw.optional_destination_wh = false;
                    dw.id_setting_type = 1004; //id_setting_type optional_destination_wh
                }

                dw.int_value = dw.location.location_id;
                documentWarehouses.Add(dw);
            }

            // The rows are removed on the server in one call, after the local flags were cleared.
            await this.DeleteAllOptionalWarehousesForDocumentAsync(documentWarehouses);

            this.gvWarehouses.RefreshData();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Here a failed save is reverted by setting Checked back to OldValue. Doing so raises
        /// EditValueChanging again, so the load gate is lowered while the value is restored.
        /// </summary>
        private async void ceCertificateWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceCertificateWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1042, newValue))
                {
                    _settingsLoadComplete = false;
                    ceCertificateWarning.Checked = (bool)e.OldValue;
                    _settingsLoadComplete = true;
                }
            }
        }

        private async void ceNoteWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceNoteWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1043, newValue))
                {
                    // Unlike ceCertificateWarning, the gate stays true here while the old value is
                    // written back, so the restoring assignment passes through this handler again.
                    ceNoteWarning.Checked = (bool)e.OldValue;
                }
            }
        }

        private async void ceDescriptionWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // Setting 1044, same revert pattern as ceNoteWarning.
                var newValue = ceDescriptionWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1044, newValue))
                {
                    ceDescriptionWarning.Checked = (bool)e.OldValue;
                }
            }
        }

        private async void ceTechnicalDescriptionWarning_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceTechnicalDescriptionWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1045, newValue))
                {
                    ceTechnicalDescriptionWarning.Checked = (bool)e.OldValue;
                }
            }
        }

        private async void ceSerialNumberIsOptional_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // Setting 1046, reverted to OldValue on a failed save.
                var newValue = ceSerialNumberIsOptional.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1046, newValue))
                {
                    ceSerialNumberIsOptional.Checked = (bool)e.OldValue;
                }
            }
        }

        /// <summary>
        /// Fills the printers asynchronous.
        /// </summary>
        private async void FillPrintersAsync()
        {
            // Lets synchronous code start the printer load; errors are handled inside
            // GetPrintersAsync, which shows them to the user.
            await GetPrintersAsync();
        }

        /// <summary>
        /// Gets the printer asynchronous.
        /// </summary>
        /// <returns>Task.</returns>
        private async Task GetPrintersAsync()
        {
            try
            {
                // The busy cursor is set here and reset to default on each of the three exits:
                // success, error response and exception.
                this.Cursor = Cursors.AppStarting;

                // The path is relative to the API client's base address.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is read as JSON into a list of Printer and kept in _printerList.
                    _printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);

                    // DeserializeObject returns null for an empty or "null" body, in which case
                    // the combo gets no items.
                    if (_printerList != null)
                    {
                        // AddRange appends to whatever items the combo already holds.
                        cbePrinterOnDocument.Properties.Items.AddRange(_printerList);
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On a non-success status the error body is turned into a
                    // CustomHTTPErrorDetail and only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The method name passed in labels where the exception came from in the message
                // text.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrintersAsync"));
            }
        }

        /// <summary>
        /// Handles the EditValueChanging event of the cbePrinterOnDocument control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ChangingEventArgs"/> instance containing the event data.</param>
        private async void cbePrinterOnDocument_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (_settingsLoadComplete)
                {
                    // A null printer, as when the box is cleared, saves nothing; clearing is done
                    // through btnClearPrinterOnDocument instead.
                    Printer printer = (Printer)e.NewValue;
                    if (printer != null)
                    {
                        int newValue = printer.Printer_id;
                        // The printer's id is stored as setting 1040.
                        if (!await mergeDocumentSettingIntValue(1040, newValue))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures such as a value that is not a Printer, and shows them instead
                // of letting them escape the async void handler.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cbePrinterOnDocument_EditValueChanging"));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnClearPrinterOnDocument control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private async void btnClearPrinterOnDocument_Click(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // Null is saved for setting 1040 first, and the box is only emptied if that save
                // succeeded.
                if (await mergeDocumentSettingIntValue(1040, null))
                {
                    // This assignment raises EditValueChanging with a null value, which the
                    // printer handler skips, so the null is not saved twice.
                    cbePrinterOnDocument.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDeleteDocument control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private async void btnDeleteDocument_Click(object sender, EventArgs e)
        {
            if (_settingsLoadComplete)
            {
                // Deletes the ERP setting behind the whole document; the form is only closed on
                // success.
                bool isDeleted = await DeleteDocumentErpSettingAsync(_document);
                if (isDeleted)
                {
                    XtraMessageBox.Show(ls.GetString("EditDocument_delete_wms_document_successful"));
                    // Closing raises FormClosing, which still runs saveValuesBeforeClosing for a
                    // pending report id edit.
                    this.Close();
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("EditDocument_delete_wms_document_not_successful"));
                }
            }
        }

        private async void ceDepartment_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceDepartment.Checked ? 0 : 1;
                // Setting 1005; a failed save writes the old checked state back.
                if (!await mergeDocumentSettingIntValue(1005, newValue))
                {
                    ceDepartment.Checked = (bool)e.OldValue;
                }
            }
        }

        /// <summary>
        /// ceSetNumberOfPackages has two handlers: this one saves setting 1006, while
        /// CheckedChanged toggles cbeGenerateLabel.
        /// </summary>
        private async void ceSetNumberOfPackages_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceSetNumberOfPackages.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1006, newValue))
                {
                    ceSetNumberOfPackages.Checked = (bool)e.OldValue;
                }
            }
        }

        /// <summary>
        /// An empty box is not saved. The text is reset to "1", which makes one copy the minimum
        /// shown, and that raises this event again with "1". Non-numeric input is refused.
        /// </summary>
        private async void teNumberOfCopies_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                if (!string.IsNullOrEmpty((string)e.NewValue))
                {
                    int copies;
                    // Because of the short-circuit, text that does not parse is refused without a
                    // save. For example "3" saves 3 to setting 1021, while "x" sets Cancel and
                    // sends nothing.
                    if (!int.TryParse((string)e.NewValue, out copies) || !await mergeDocumentSettingIntValue(1021, copies))
                    {
                        e.Cancel = true;
                    }
                    // The document settings are reloaded after every non-empty entry, whether or
                    // not the save succeeded.
                    await GetDocumentSettingsAsync(_document.erp_setting_id);
                }
                else
                {
                    // Setting the text raises this event again with "1", which then goes through
                    // the parse-and-save branch.
                    teNumberOfCopies.Text = "1";
                }
            }
        }

        private async void ceExportDocumentNoteToSaopWorkOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceExportDocumentNoteToSaopWorkOrder.Checked ? 0 : 1;

                // Gated handler for setting 2011.
                if (!await mergeDocumentSettingIntValue(2011, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void cePricerEnabled_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = cePricerEnabled.Checked ? 0 : 1;
                // Setting 1047, cancelled on failure.
                if (!await mergeDocumentSettingIntValue(1047, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceJungheinrichAPIEnabled_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceJungheinrichAPIEnabled.Checked ? 0 : 1;
                // Setting 1048, cancelled on failure.
                if (!await mergeDocumentSettingIntValue(1048, newValue))
                {
                    e.Cancel = true;
                }
            }
        }

        private async void ceWmsOrder_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_settingsLoadComplete)
            {
                var newValue = ceWmsOrder.Checked ? 0 : 1;
                // Setting 1049; unlike the two handlers above it writes the old value back instead
                // of cancelling.
                if (!await mergeDocumentSettingIntValue(1049, newValue))
                {
                    ceWmsOrder.Checked = (bool)e.OldValue;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts and is only disposed on an explicit
            // Dispose call, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
