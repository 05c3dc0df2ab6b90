/*
 * Saves document settings edited on the EditDocument form and manages its printer, print template
 * and final screen setting lists. Most change handlers turn the new control value into an int and
 * send it at once through mergeDocumentSettingIntValue under a setting id. When that call returns
 * false they undo the edit, either by restoring the old value or by cancelling the change. Each
 * handler that calls mergeDocumentSettingIntValue first checks _settingsLoadComplete and does
 * nothing while it is false. GetPrintersAsync and getPrinterTemplateType fill the printer and
 * report template combo boxes from the API, so those combos only offer choices after they have
 * run. The print template grid saves rows through UpdatePrintTemplateForDocumentAsync and posts
 * whole filtered row sets to insert or delete endpoints from its context menu, while a few text
 * editors only set a changed flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonsPanelControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraMap;
using DevExpress.XtraMap.ViewController;
using Newtonsoft.Json;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Settings;

namespace WMS.Manager.Settings {
    public partial class EditDocument : XtraForm {
        #region DocumentSettings

        /// <summary>
        /// Saves the description warning flag. EditValueChanging runs before the check box changes,
        /// so Checked still holds the old state and the value sent is its inverse. Example: ticking
        /// an unchecked box sends 1, and clearing a checked box sends 0.
        /// </summary>
        private async void ceDescriptionWarning_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceDescriptionWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.PANTHEON_SHOW_DESCRIPTION_WARNING, newValue)) {
                    // On a failed save the box is set back to e.OldValue instead of cancelling the
                    // change. The cast assumes the old value is a bool.
                    ceDescriptionWarning.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Same inverse-of-Checked mapping and restore-on-failure as the description warning, for
        /// the technical description warning setting.
        /// </summary>
        private async void ceTechnicalDescriptionWarning_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceTechnicalDescriptionWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING, newValue)) {
                    ceTechnicalDescriptionWarning.Checked = (bool)e.OldValue;
                }
            }

        }
        /// <summary>
        /// SERIAL_NUMBER_IS_OPTIONAL follows the same mapping: ticking sends 1, clearing sends 0,
        /// and a failed save restores the old state.
        /// </summary>
        private async void ceSerialNumberIsOptional_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceSerialNumberIsOptional.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SERIAL_NUMBER_IS_OPTIONAL, newValue)) {
                    ceSerialNumberIsOptional.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Loads the printer list from the API and appends the same Printer objects to both
        /// cbePrinterOnDocument and cbePrinter. Errors are shown in a message box and not rethrown,
        /// so the caller carries on after a failure.
        /// </summary>
        private async Task GetPrintersAsync() {
            try {
                Cursor = Cursors.AppStarting;
                // The AppStarting cursor is reset to Default on the success path, the HTTP error
                // path and the exception path.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // A body that deserializes to null leaves both combos unchanged. Items are
                    // appended with AddRange, not replaced, so entries already in the combos stay.
                    _printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);

                    if (_printerList != null) {
                        cbePrinterOnDocument.Properties.Items.AddRange(_printerList);
                        cbePrinter.Properties.Items.AddRange(_printerList);
                    }
                    Cursor = Cursors.Default;
                }
                else {

                    // For a non-success status the error detail is extracted from the response and
                    // only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exceptionPath) {
                Cursor = Cursors.Default;

                // Any exception, including one thrown while deserializing, is reported with the
                // method name as context.
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(exceptionPath, null, "getPrintersAsync"));
            }
        }
        /// <summary>
        /// Loads print template type 2 with its template list and fills cbeReportTemplate. Only the
        /// first template can be renamed: if its id is -10, its name is replaced by a localized
        /// label chosen by the type id.
        /// </summary>
        public async Task getPrinterTemplateType() {
            Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(string.Format("report-editor/print-template-types/get/{0}", 2));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    if (_templateType == null) _templateType = new PrintTemplateTypes();
                    _templateType = JsonConvert.DeserializeObject<PrintTemplateTypes>(responseData);

                    if (_templateType != null) {
                        foreach (PrintTemplate printTemplate in _templateType.template_list) {
                            // The loop never runs more than one pass. A first template whose id is
                            // not -10 ends it at once, and otherwise the break after the switch
                            // ends it.
                            if (printTemplate.id != -10)
                                break;

                            // Type ids 0, 1 and 2 map to localized names, and any other id leaves
                            // the name as received. A response carrying id 2 gets the
                            // TemplateType_DOCUMENT label.
                            switch (_templateType.id) {
                                case 0:
                                    printTemplate.name = ls.GetString("TemplateType_UNASSIGNED");
                                    break;
                                case 1:
                                    printTemplate.name = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                                    break;
                                case 2:
                                    printTemplate.name = ls.GetString("TemplateType_DOCUMENT");
                                    break;
                            }
                            break;
                        }
                        // These PrintTemplate objects are what cbeReportTemplate_EditValueChanging
                        // later casts e.NewValue to.
                        cbeReportTemplate.Properties.Items.AddRange(_templateType.template_list);
                    }

                    Cursor = Cursors.Default;
                }
                else {

                    CustomHTTPErrorDetail errorDetail =
                        new ExceptionDeserializer(this.ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exceptionPath) {
                Cursor = Cursors.Default;

                XtraMessageBox.Show(
                    new ExceptionDeserializer(this.ls).getCatchErrorDetail(exceptionPath, null, "getPrinterTemplateType"));
            }
        }
        /// <summary>
        /// Saves the chosen printer's Printer_id as the default printer on document. A null
        /// selection is skipped here, so clearing the setting is left to
        /// btnClearPrinterOnDocument_Click.
        /// </summary>
        private async void cbePrinterOnDocument_EditValueChanging(object sender, ChangingEventArgs e) {
            try {
                if (_settingsLoadComplete) {
                    // The direct cast expects a Printer item added by GetPrintersAsync. A value of
                    // another type throws and is reported by the catch below.
                    Printer printer = (Printer)e.NewValue;

                    if (printer != null) {
                        int newValue = printer.Printer_id;

                        if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.DEFAULT_PRINTER_ON_DOCUMENT, newValue)) {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "cbePrinterOnDocument_EditValueChanging"));
            }
        }
        /// <summary>
        /// Sends null for the default printer setting and clears the combo only after the server
        /// accepts it. If setting EditValue raises cbePrinterOnDocument_EditValueChanging, that
        /// handler skips the null value, so no second save is made.
        /// </summary>
        private async void btnClearPrinterOnDocument_Click(object sender, EventArgs e) {
            if (_settingsLoadComplete) {
                if (await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.DEFAULT_PRINTER_ON_DOCUMENT, null)) {
                    cbePrinterOnDocument.EditValue = null;
                }
            }
        }
        /// <summary>
        /// Deletes the document's ERP setting and closes the form only when the delete reports
        /// success. Otherwise the form stays open and shows a failure message.
        /// </summary>
        private async void btnDeleteDocument_Click(object sender, EventArgs e) {
            if (_settingsLoadComplete) {
                bool isDeleted = await DeleteDocumentErpSettingAsync(_document);
                if (isDeleted) {
                    XtraMessageBox.Show(ls.GetString("EditDocument_delete_wms_document_successful"));
                    this.Close();
                }
                else {
                    XtraMessageBox.Show(ls.GetString("EditDocument_delete_wms_document_not_successful"));
                }
            }
        }
        /// <summary>
        /// Department required flag, with the same mapping: ticking sends 1 and clearing sends 0. A
        /// failed save restores the old check state.
        /// </summary>
        private async void ceDepartment_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceDepartment.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.DEPARTMENT_REQUIRED, newValue)) {
                    ceDepartment.Checked = (bool)e.OldValue;
                }
            }

        }
        /// <summary>
        /// SET_NUMBER_OF_PACKAGES uses the same inverse mapping and restore-on-failure.
        /// </summary>
        private async void ceSetNumberOfPackages_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceSetNumberOfPackages.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SET_NUMBER_OF_PACKAGES, newValue)) {
                    ceSetNumberOfPackages.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Saves the number of copies for the SAOP report from the text editor. Example: "3" is
        /// parsed to 3 and saved. Zero and negative numbers also parse and are sent as they are.
        /// </summary>
        private async void teNumberOfCopies_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                // The text arrives as a string. Text that is not an integer is rejected before
                // anything is saved. An empty box is reset to "1" instead of
                // being saved.
                if (!string.IsNullOrEmpty((string)e.NewValue)) {
                    int numberOfCopies;
                    if (!int.TryParse((string)e.NewValue, out numberOfCopies)) {
                        e.Cancel = true;
                        return;
                    }
                    // A failed save cancels the change, but the settings are reloaded from the
                    // server in either case.
                    if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.SAOP_REPORT_NUMBER_OF_COPIES, numberOfCopies)) {
                        e.Cancel = true;
                    }
                    // GetDocumentSettingsAsync re-reads the document settings for
                    // _document.erp_setting_id after every save attempt, whether it succeeded or
                    // failed.
                    await GetDocumentSettingsAsync(_document.erp_setting_id);
                }
                else {
                    teNumberOfCopies.Text = "1";
                }
            }
        }
        /// <summary>
        /// Uses the raw setting id 2011 rather than an IFC constant. A failed save cancels the
        /// change instead of restoring the old state.
        /// </summary>
        private async void ceExportDocumentNoteToSaopWorkOrder_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceExportDocumentNoteToSaopWorkOrder.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(2011, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Pricer flag, sent as the inverse of the current Checked state. A failed save cancels the
        /// change.
        /// </summary>
        private async void cePricerEnabled_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = cePricerEnabled.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.PRICER_ENABLED, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// JUNGHEINRICH_ENABLED uses the same inverse mapping, with cancel on failure.
        /// </summary>
        private async void ceJungheinrichAPIEnabled_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceJungheinrichAPIEnabled.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.JUNGHEINRICH_ENABLED, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// WMS order flag. A failed save restores e.OldValue.
        /// </summary>
        private async void ceWmsOrder_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceWmsOrder.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(IFC.DOCUMENT_SETTING.WMS_ORDER, newValue)) {
                    ceWmsOrder.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Raw setting id 1051, with the inverse mapping and restore of the old state on failure.
        /// </summary>
        private async void ceShowRoutePlanSearch_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceShowRoutePlanSearch.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(1051, newValue)) {
                    ceShowRoutePlanSearch.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Raw setting id 2012, with the change cancelled on failure.
        /// </summary>
        private async void ceExportDocumentAsIssueWithConsignmentWarehouse_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceExportDocumentAsIssueWithConsignmentWarehouse.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(2012, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Handles edits to the two boolean columns of the print template grid and saves the row.
        /// Checking default_print_template saves the edited row first. It then clears the flag on
        /// the first other row that still has it and saves that row as well, so moving the default
        /// from one row to another leaves a single default.
        /// </summary>
        private async void gvPrintTemplate_CellValueChanging(object sender, CellValueChangedEventArgs e) {
            // Negative row handles, which DevExpress uses for group rows and the new item row, are
            // ignored.
            if (e.RowHandle >= 0) {
                DocumentPrintTemplates dw = gvPrintTemplate.GetRow(e.RowHandle) as DocumentPrintTemplates;
                string columnFieldName = e.Column.FieldName;
                // The cast assumes the edited column holds a bool, which both handled columns do.
                bool cellValue = (bool)e.Value;

                if (columnFieldName == "default_print_template") {
                    if (cellValue) {
                        dw.default_print_template = cellValue;
                        await UpdatePrintTemplateForDocumentAsync(dw);

                        // The scan walks row handles 0 to RowCount - 1 and stops at the first
                        // other default it finds. Example: rows 0 to 3 with row 1 as default, and
                        // the user checks row 3. Row 3 is saved as default, then row 1 is cleared
                        // and saved, and the loop ends.
                        for (int i = 0; i < gvPrintTemplate.RowCount; i++) {
                            dw = gvPrintTemplate.GetRow(i) as DocumentPrintTemplates;

                            if (dw.default_print_template && i != e.RowHandle) {
                                dw.default_print_template = false;
                                await UpdatePrintTemplateForDocumentAsync(dw);
                                break;
                            }
                        }
                    }
                    else {
                        // Unchecking the default only changes this row. No other row is made the
                        // default.
                        dw.default_print_template = cellValue;
                    }
                }
                else if (columnFieldName == "optional_print_template") {
                    dw.optional_print_template = cellValue;
                }

                // For the optional column and for an unchecked default, dw is still the edited
                // row, so this call saves it.
                await UpdatePrintTemplateForDocumentAsync(dw);
                // RefreshData makes the grid show the flags changed on the row objects.
                gvPrintTemplate.RefreshData();
            }
        }
        /// <summary>
        /// Replaces the row context menu with Select all and Unselect all, but only when the
        /// right-click lands on the optional_print_template column. Other columns keep the default
        /// menu.
        /// </summary>
        private void gvPrintTemplate_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.HitInfo.Column != null) {
                string columnFieldName = e.HitInfo.Column.FieldName;

                if (e.MenuType == GridMenuType.Row) {
                    if (columnFieldName == "optional_print_template") {
                        GridViewMenu ColumnMenu = e.Menu;
                        ColumnMenu.Items.Clear();
                        ColumnMenu.Items.Add(CreateSubMenuSelectAllPrintTemplates(columnFieldName));
                        ColumnMenu.Items.Add(CreateSubMenuUnselectAllPrintTemplates(columnFieldName));
                    }
                }
            }
        }
        /// <summary>
        /// The column's field name is stored in Tag so SelectAllItemPrintTemplates_Click knows
        /// which flag to set. The icon is added only if that key exists in navbarImageCollection.
        /// </summary>
        private DXMenuItem CreateSubMenuSelectAllPrintTemplates(string fieldName) {
            DXMenuItem item = new DXMenuItem(ls.GetString("EditDocument_selectAll"), new EventHandler(SelectAllItemPrintTemplates_Click));
            item.Tag = fieldName;

            if (navbarImageCollection.Images.Keys.Contains("apply_16x16.png"))
                item.Image = navbarImageCollection.Images["apply_16x16.png"];
            return item;
        }
        /// <summary>
        /// Sets optional_print_template on every row that passes the grid's current filter, in
        /// display order, and posts them all in one insert request. Rows hidden by the filter are
        /// neither changed nor sent.
        /// </summary>
        private async void SelectAllItemPrintTemplates_Click(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            string fieldName = item.Tag.ToString();
            #region Get All filtered And Sorted Rows
            // The direct cast relies on GetAllFilteredAndSortedRows returning a List<object>. The
            // foreach below also requires every row to be a DocumentPrintTemplates.
            List<object> filteredList = (List<object>)gvPrintTemplate.DataController.GetAllFilteredAndSortedRows();
            List<DocumentPrintTemplates> documentPrintTemplates = new List<DocumentPrintTemplates>();
            #endregion

            foreach (DocumentPrintTemplates dw in filteredList) {
                if (fieldName == "optional_print_template") {
                    dw.optional_print_template = true;
                }
                documentPrintTemplates.Add(dw);
            }
            await InsertAllOptionalPrintTemplatesForDocumentAsync(documentPrintTemplates);
            gvPrintTemplate.RefreshData();
            // Resets the cursor, which InsertAllOptionalPrintTemplatesForDocumentAsync leaves set
            // when its inner catch runs.
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Posts the rows to print-template/document/insert while the grid's loading panel is
        /// shown. Errors are shown in message boxes rather than thrown, so the caller always goes
        /// on to refresh the grid.
        /// </summary>
        private async Task InsertAllOptionalPrintTemplatesForDocumentAsync(List<DocumentPrintTemplates> filteredList) {
            try {
                Cursor = Cursors.AppStarting;

                gvPrintTemplate.ShowLoadingPanel();

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("print-template/document/insert", filteredList);
                if (response.IsSuccessStatusCode) {
                    try {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // A body that does not parse as a bool only shows the exception message.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception exceptionPath) {
                        XtraMessageBox.Show(exceptionPath.Message);
                    }
                }
                else {
                    // A non-success status shows only the eCode extracted from the response.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exceptionPath) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(exceptionPath, null, "InsertAllOptionalPrintTemplatesForDocumentAsync"));
            }
            // Placed after the try/catch, so the loading panel is hidden after success, an HTTP
            // error or an exception.
            gvPrintTemplate.HideLoadingPanel();
        }
        /// <summary>
        /// Counterpart of CreateSubMenuSelectAllPrintTemplates, wired to
        /// UnselectAllItemPrintTemplates_Click and the cancel icon when that key exists.
        /// </summary>
        private DXMenuItem CreateSubMenuUnselectAllPrintTemplates(string fieldName) {
            DXMenuItem item = new DXMenuItem(ls.GetString("EditDocument_unselectAll"), new EventHandler(UnselectAllItemPrintTemplates_Click));
            item.Tag = fieldName;

            if (navbarImageCollection.Images.Keys.Contains("cancel_16x16.png"))
                item.Image = navbarImageCollection.Images["cancel_16x16.png"];
            return item;
        }
        /// <summary>
        /// Clears optional_print_template on every filtered row and posts them in one request to
        /// the delete endpoint. Rows hidden by the filter keep their flag.
        /// </summary>
        private async void UnselectAllItemPrintTemplates_Click(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            string fieldName = item.Tag.ToString();
            #region Get All filtered And Sorted Rows
            List<object> filteredList = (List<object>)gvPrintTemplate.DataController.GetAllFilteredAndSortedRows();
            List<DocumentPrintTemplates> documentPrintTemplates = new List<DocumentPrintTemplates>();
            #endregion

            foreach (DocumentPrintTemplates dw in filteredList) {
                if (fieldName == "optional_print_template") {
                    dw.optional_print_template = false;
                }
                documentPrintTemplates.Add(dw);
            }
            // The grid is refreshed and the cursor reset after the request finishes, whether it
            // succeeded or failed.
            await DeleteAllOptionalWarehousesForDocumentAsync(documentPrintTemplates);
            gvPrintTemplate.RefreshData();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same flow as InsertAllOptionalPrintTemplatesForDocumentAsync, but posts to
        /// print-template/document/delete.
        /// </summary>
        private async Task DeleteAllOptionalWarehousesForDocumentAsync(List<DocumentPrintTemplates> filteredList) {
            try {
                Cursor = Cursors.AppStarting;

                gvPrintTemplate.ShowLoadingPanel();

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("print-template/document/delete", filteredList);
                if (response.IsSuccessStatusCode) {
                    try {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        Cursor = Cursors.Default;
                    }
                    catch (Exception exceptionPath) {
                        XtraMessageBox.Show(exceptionPath.Message);
                    }
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception exceptionPath) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(exceptionPath, null, "DeleteAllOptionalWarehousesForDocumentAsync"));
            }
            gvPrintTemplate.HideLoadingPanel();
        }
        /// <summary>
        /// Only records that the next warehouse move value was edited after loading. Nothing is
        /// sent to the server here.
        /// </summary>
        private void teNextWarehouseMove_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                _nextWarehouseMoveValueChanged = true;
            }
        }
        /// <summary>
        /// Same change-flag pattern for the warehouse receipt after work order move value.
        /// </summary>
        private void teAddWarehouseReceipt_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                _addWarehouseReceiptAfterWorkOrderMoveValueChanged = true;
            }
        }
        /// <summary>
        /// Raw setting id 1054 with the inverse-of-Checked mapping. A failed save restores the old
        /// state.
        /// </summary>
        private async void ceWeightWarning_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceWeightWarning.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1054, newValue)) {
                    ceWeightWarning.Checked = (bool)e.OldValue;
                }
            }
        }
        /// <summary>
        /// Opens the customer search dialog with a flag derived from the document type: type 1 uses
        /// 2, types 2 and 3 use 1, and any other type uses 0. On OK the selected customer is kept
        /// in _defaultCustomer and its erp_code is shown. Cancelling changes nothing.
        /// </summary>
        private void teDefaultCustomer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            int searchFlag = 0;

            switch (_document.document_type_id) {
                case 1:
                    searchFlag = 2;
                    break;
                case 2:
                    searchFlag = 1;
                    break;
                case 3:
                    searchFlag = 1;
                    break;
            }
            // The using block disposes the dialog after its result and selected customer have been
            // read.
            using (SearchCustomer fcd = new SearchCustomer(this._settings, "", searchFlag)) {
                if (fcd.ShowDialog(this) == DialogResult.OK) {
                    _defaultCustomer = fcd._selectedCustomer;
                    teDefaultCustomer.Text = _defaultCustomer.erp_code;
                }
            }
        }
        /// <summary>
        /// Marks the default customer as changed once loading is complete. The customer is not
        /// saved here.
        /// </summary>
        private void teDefaultCustomer_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                _defaultCustomerValueChanged = true;
            }
        }
        /// <summary>
        /// Saves the id of the chosen PrintTemplate under setting 1058. Its items come from
        /// getPrinterTemplateType, a null selection is skipped, and a cast failure is reported by
        /// the catch.
        /// </summary>
        private async void cbeReportTemplate_EditValueChanging(object sender, ChangingEventArgs e) {
            try {
                if (_settingsLoadComplete) {
                    PrintTemplate printTemplate = (PrintTemplate)e.NewValue;

                    if (printTemplate != null) {
                        int newValue = printTemplate.id;

                        if (!await mergeDocumentSettingIntValue(1058, newValue)) {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "cbeReportTemplate_EditValueChanging"));
            }
        }
        /// <summary>
        /// Saves the chosen printer's Printer_id under setting 1057, with the same null skip and
        /// error reporting as cbePrinterOnDocument_EditValueChanging.
        /// </summary>
        private async void cbePrinter_EditValueChanging(object sender, ChangingEventArgs e) {
            try {
                if (_settingsLoadComplete) {
                    Printer printer = (Printer)e.NewValue;

                    if (printer != null) {
                        int newValue = printer.Printer_id;

                        if (!await mergeDocumentSettingIntValue(1057, newValue)) {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "cbePrinter_EditValueChanging"));
            }
        }
        /// <summary>
        /// Raw setting id 1056 with the inverse-of-Checked mapping. A failed save cancels the
        /// change.
        /// </summary>
        private async void ceWmsGetPdf_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceWmsGetPdf.Checked ? 0 : 1;

                if (!await mergeDocumentSettingIntValue(1056, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        private async void cbeAllowSelectedLocationUsageTypes_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                // The cast assumes that every item is a KeyValueObject whose Key converts to an
                // int. A null selection is not saved.
                if (e.NewValue == null) {
                    return;
                }
                // Example: an item whose Key is "2" is sent as 2.
                int newValue = Convert.ToInt32(((KeyValueObject)e.NewValue).Key);

                if (!await mergeDocumentSettingIntValue(1059, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Change flag only, for the document type used when adding a document.
        /// </summary>
        private void teDocumentTypeForAddDocument_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                _documentTypeForAddDocumentValueChanged = true;
            }
        }
        /// <summary>
        /// Raw setting id 1061 with the inverse-of-Checked mapping. A failed save cancels the
        /// change.
        /// </summary>
        private async void ceOverwriteSAOPDocumentWithPOD_EditValueChanging(object sender, ChangingEventArgs e) {
            if (_settingsLoadComplete) {
                int newValue = ceOverwriteSAOPDocumentWithPOD.Checked ? 0 : 1;
                if (!await mergeDocumentSettingIntValue(1061, newValue)) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Links each selected unlinked final screen setting to the document, then clears
        /// selections in both lists and refreshes both grids. Nothing happens when no row is
        /// selected.
        /// </summary>
        private async void btnMoveSettingToDocument_Click(object sender, EventArgs e) {
            List<FinalScreenSetting> selectedRows = new List<FinalScreenSetting>();
            bool deliverySetting = false;
            bool numOfPackagesSetting = false;
            foreach (FinalScreenSetting finalScreenSetting in _unlinkedFinalScreenSettingList) {
                if (finalScreenSetting.is_selected) {
                   // Settings with id 1 or 11 are copied through a JSON round trip. The insert
                   // therefore receives a separate object, not the instance held in
                   // _unlinkedFinalScreenSettingList. Other settings are passed as the same
                   // object.
                   if (finalScreenSetting.id_final_screen_setting == 1 || finalScreenSetting.id_final_screen_setting == 11){
                        string tmp = JsonConvert.SerializeObject(finalScreenSetting);
                        FinalScreenSetting newFinalScreenSetting = JsonConvert.DeserializeObject<FinalScreenSetting>(tmp);
                        selectedRows.Add(newFinalScreenSetting);
                    }
                    else {
                        selectedRows.Add(finalScreenSetting);
                    }
                }
            }
            if (selectedRows != null && selectedRows.Count > 0) {
                foreach (FinalScreenSetting finalScreenSetting in selectedRows) {
                    // Inserts run one after another in list order, and each one finishes before
                    // the next starts.
                    await InsertIntoDocumentErpSettingFinalScreenSettingLink(finalScreenSetting);
                }
                // is_selected is cleared in both lists, including the linked one, so no row stays
                // marked after the move.
                foreach (FinalScreenSetting finalScreenSetting in _linkedFinalScreenSettingList) {
                    finalScreenSetting.is_selected = false;
                }
                foreach (FinalScreenSetting finalScreenSetting in _unlinkedFinalScreenSettingList) {
                    finalScreenSetting.is_selected = false;
                }
                // With every selection cleared, the linked table's selection count is reset to 0
                // and both order buttons are enabled again.
                _numOfSelectedElementsInLinkedTabel = 0;
                btnMoveUpTheOrder.Enabled = true;
                btnMoveDownTheOrder.Enabled = true;
                // Refreshing both grids makes them show the cleared is_selected flags.
                gvFinalScreenSettings.RefreshData();
                gvFinalScreenSettingsLinkedToDocument.RefreshData();
            }
        }
        #endregion
    }
}
