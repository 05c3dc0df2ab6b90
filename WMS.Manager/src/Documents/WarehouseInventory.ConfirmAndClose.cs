/*
 * Drives the inventory document screen's server actions and grid presentation. Button and editor
 * handlers ask for confirmation, call async helpers that talk to the API through
 * apiServiceManager.Client, then reload the head, linked documents or log. Every helper sets an
 * AppStarting cursor before the request and restores the default cursor on all exit paths, showing
 * errors via ExceptionDeserializer. Shared form state is _inventoryHead, whose status picks the
 * open or close direction and gates confirmation, plus the _confirmInventoryError and
 * _openCloseInventoryError flags. The latter stops the linked open/close loop once a call reports
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;
using System.Net.Http;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Manager;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Enumerators;
namespace WMS.Manager.Documents
{
    public partial class WarehouseInventory : XtraForm
    {
        /// <summary>
        /// Posts the head id, serialized as a JSON string, to the export endpoint. A success
        /// message appears only when the 2xx body converts to true; a false body shows nothing. A
        /// body that Convert.ToBoolean cannot parse throws FormatException, which the catch
        /// reports.
        /// </summary>
        private async System.Threading.Tasks.Task ExportInventoryHeadToErp(int inventoryHeadId)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync<String>("inventory/export_to_erp", inventoryHeadId.ToString());
                if (response.IsSuccessStatusCode)
                {
                    if (Convert.ToBoolean(response.Content.ReadAsStringAsync().Result) == true)
                    {
                        XtraMessageBox.Show(ls.GetString("WarehouseInventory_ExportInventoryHeadToErp_success"));
                    }
                }
                else
                {
                    // Non-success status: the deserializer turns the response into an error
                    // detail, and only its eCode is shown.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "ConfirmInventory", new object[0]));
                Cursor = Cursors.Default;
            }
            // Runs after both the try and catch paths, so the cursor is restored even when a
            // success branch never reset it.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Blocks confirmation for closed or rejected documents. Otherwise it asks Yes/Cancel and,
        /// on Yes, transfers the inventory to stock.
        /// </summary>
        private async void btnConfirmInventory_Click(object sender, EventArgs e)
        {
            if (_inventoryHead.Id_status == EnumStatus.CLOSED_DOCUMENT || _inventoryHead.Id_status == EnumStatus.REJECTED_DOCUMENT)
            {
                XtraMessageBox.Show(ls.GetString("BLX_66"));
                return;
            }

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventory_ConfirmInventoryClick");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            if (XtraMessageBox.Show(args) == DialogResult.Yes)
            {
                int counter = 0;

                await ConfirmInventory(_inventoryHead.Id);

                // Reloads the log whatever the transfer outcome was, because ConfirmInventory
                // reports its own errors and does not throw.
                getInventoryLog();
            }
        }

        /// <summary>
        /// Calls the transfer_inventory_to_stock GET for the head, for example
        /// "inventory_head/42/transfer_inventory_to_stock". A true body shows success, while a
        /// false body shows failure and sets _confirmInventoryError.
        /// </summary>
        private async System.Threading.Tasks.Task ConfirmInventory(int inventoryHeadId)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(string.Format("inventory_head/{0}/transfer_inventory_to_stock", inventoryHeadId.ToString()));
                if (response.IsSuccessStatusCode)
                {
                    if (Convert.ToBoolean(response.Content.ReadAsStringAsync().Result) == true)
                    {
                        XtraMessageBox.Show(ls.GetString("Inventory_transfer_success"));
                    }
                    else if(Convert.ToBoolean(response.Content.ReadAsStringAsync().Result) == false)
                    {
                        XtraMessageBox.Show(ls.GetString("Inventory_transfer_failed"));
                        _confirmInventoryError = true;
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    // Serial-on-stock errors carry extra values separated by ';'. With exactly
                    // three parts, for example "A;B;C", parts "B" and "C" fill the localized
                    // message's two placeholders. Any other count shows only the first part.
                    if (errorDetail.eCode.Contains(EnumErrorMsg.SQL_STOCK_UNIQUE_SERIAL_ON_STOCK))
                    {
                        List<string> errorList = errorDetail.eCode.Split(';').ToList();
                        string error = errorList[0];

                        if (errorList.Count == 3)
                        {
                            XtraMessageBox.Show(String.Format(ls.GetString("WarehouseInventory_BLX_SQL_8"), errorList[1], errorList[2]));
                        }
                        else
                        {
                            XtraMessageBox.Show(error);
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(errorDetail.eCode);
                    }

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "ConfirmInventory", new object[0]));
                Cursor = Cursors.Default;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens or closes one head by id. The direction comes from the status of the currently
        /// loaded _inventoryHead, not from the target head's own status. When showSuccess is false
        /// and the result is true, neither branch runs, so intermediate calls succeed silently and
        /// skip the reload.
        /// </summary>
        private async System.Threading.Tasks.Task OpenCloseInventory(int inventoryHeadId, bool showSuccess)
        {
            try
            {
                // Evaluated once before the request, so the endpoint and the success message text
                // always agree. For a closed document with id 42, the URL is
                // "inventory_head/42/open_inventory".
                bool isDocumentClosed = _inventoryHead?.Id_status == EnumStatus.CLOSED_DOCUMENT;
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(
                    string.Format("inventory_head/{0}/{1}", inventoryHeadId, isDocumentClosed ? "open_inventory" : "close_inventory"));
                if (response.IsSuccessStatusCode)
                {
                    // Uses the non-short-circuit &, so the body is always read and converted
                    // before showSuccess is checked.
                    if (Convert.ToBoolean(response.Content.ReadAsStringAsync().Result) == true & showSuccess)
                    {
                        // Reload happens only on the final, success-reporting call, so the status
                        // shown reflects the whole batch.
                        GetWarehouseInventory(_inventoryHead.Id);
                        GetLinkedDocuments(_inventoryHead.Id);
                        XtraMessageBox.Show(ls.GetString(isDocumentClosed ? "Inventory_open_success" : "Inventory_close_success"));
                    }
                    else if (Convert.ToBoolean(response.Content.ReadAsStringAsync().Result) == false)
                    {
                        XtraMessageBox.Show(ls.GetString("Inventory_close_failed"));
                        // Set on a false result so that btnCloseInventory_Click stops before
                        // processing further linked heads.
                        _openCloseInventoryError = true;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "CloseInventory", new object[0]));
                Cursor = Cursors.Default;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starting another counting cycle needs a permission bit from
        /// _settings.WorkerGroupPermissions. A null settings object or a missing or empty list
        /// falls to the no-permission message.
        /// </summary>
        private async void btnInventoryCycle_Click(object sender, EventArgs e)
        {
            if (_inventoryHead == null)
                return;
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[9].Bit_value.Value)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("WarehouseInventory_ConfirmNextCycleInventoryClick");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // Awaited before the reloads so the refreshed head and linked documents
                    // reflect the new cycle.
                    await StartNextCycle(_inventoryHead);
                    GetWarehouseInventory(_inventoryHead.Id);
                    GetLinkedDocuments(_inventoryHead.Id);
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_INVENTORY_SCREEN_inventory_cycle"));
            }
        }

        /// <summary>
        /// After Yes, asks the server to remove the ERP head number, keyed by the head's WMS
        /// number, then reloads the head and linked documents.
        /// </summary>
        private async void btnRemoveErpHead_Click(object sender, EventArgs e)
        {
            if (_inventoryHead == null)
                return;

            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventory_ConfirmRemoveErpHeadNumber");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            if (XtraMessageBox.Show(args) == DialogResult.Yes)
            {
                await RemoveErpHeadNumber(_inventoryHead.Wms_head_number);
                GetWarehouseInventory(_inventoryHead.Id);
                GetLinkedDocuments(_inventoryHead.Id);
            }
        }

        /// <summary>
        /// Writes the checkbox value to the head and saves it. A false save result reloads from the
        /// server, discarding the local change already written to _inventoryHead.
        /// </summary>
        private async void ceDataFromActualState_CheckedChanged(object sender, EventArgs e)
        {
            if (_inventoryHead == null)
            {
                // With no document loaded, the toggle is undone. The handler is detached around
                // the revert so that setting Checked does not re-enter this method.
                ceDataFromActualState.CheckedChanged -= ceDataFromActualState_CheckedChanged;
                ceDataFromActualState.Checked = !ceDataFromActualState.Checked;
                ceDataFromActualState.CheckedChanged += ceDataFromActualState_CheckedChanged;
                return;
            }
            // Skips the save when the value already matches the head, which also covers change
            // events raised while the form fills itself from the head.
            if (ceDataFromActualState.Checked != _inventoryHead.Data_from_actual_state)
            {
                _inventoryHead.Data_from_actual_state = ceDataFromActualState.Checked;
                if (!await modifyInventoryHead(_inventoryHead))
                {
                    GetWarehouseInventory(_inventoryHead.Id);
                    GetLinkedDocuments(_inventoryHead.Id);
                }
            }
        }

        /// <summary>
        /// Saves the edited inventory date, or clears the editor when no head is loaded. A failed
        /// save reloads so that the editor and head match the server again.
        /// </summary>
        private async void teInventoryDate_EditValueChanged(object sender, EventArgs e)
        {
            if (_inventoryHead == null)
            {
                teInventoryDate.EditValue = null;
                teInventoryDate.Text = "";
                return;
            }
            // Compares the editor's DateTime with the head's date so that repeated events with an
            // unchanged value do not trigger a save.
            if (teInventoryDate.DateTime.CompareTo(_inventoryHead.Inventory_date) != 0)
            {
                // An empty editor stores null rather than the editor's DateTime value.
                _inventoryHead.Inventory_date = teInventoryDate.EditValue == null ? (DateTime?)null : teInventoryDate.DateTime;
                if (!await modifyInventoryHead(_inventoryHead))
                {
                    GetWarehouseInventory(_inventoryHead.Id);
                    GetLinkedDocuments(_inventoryHead.Id);
                }
            }
        }

        /// <summary>
        /// Posts the whole head, serialized to JSON, to the modify endpoint. It returns the
        /// deserialized bool from a 2xx response. It returns false on an error status or exception,
        /// after showing the error.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> modifyInventoryHead(InventoryHead inventoryHead)
        {
            bool success = false;
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync<String>(
                    "inventory/modify", JsonConvert.SerializeObject(inventoryHead));
                if (response.IsSuccessStatusCode)
                {
                    success = JsonConvert.DeserializeObject<bool>(response.Content.ReadAsStringAsync().Result);
                    // The log is refreshed only on a 2xx response, since only then may the server
                    // have changed the head.
                    getInventoryLog();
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "StartNextCycle", new object[0]));
                Cursor = Cursors.Default;
            }
            Cursor = Cursors.Default;
            return success;
        }

        /// <summary>
        /// Posts the current head id to the next-cycle endpoint. On success it assigns the passed
        /// head, or a new empty head if null, and refills the form fields. Callers reload the head
        /// from the server afterwards.
        /// </summary>
        private async System.Threading.Tasks.Task StartNextCycle(InventoryHead inventoryHead)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync<String>(
                    "inventory/startnextcycle", _inventoryHead.Id.ToString());
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _inventoryHead = inventoryHead ?? new InventoryHead();
                    FillDataFromInventoryHead();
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "StartNextCycle", new object[0]));
                Cursor = Cursors.Default;
            }
            Cursor = Cursors.Default;
        }

        #region Grid
        /// <summary>
        /// Draws a centered hint in an empty document grid. The text differs for active documents
        /// and all other statuses, and the head number is formatted into it. Nothing is drawn while
        /// no head is loaded or the grid has rows.
        /// </summary>
        private void gvInventoryDocument_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            if (_inventoryHead == null)
                return;
            if ((sender as GridView).RowCount != 0)
                return;
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            if (_inventoryHead.Id_status == EnumStatus.ACTIVE_DOCUMENT)
            {
                e.Graphics.DrawString(string.Format(ls.GetString("WarehouseInventory_EmptyGrid_NewDocument"), _inventoryHead.Wms_head_number), e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
                return;
            }
            else
            {
                e.Graphics.DrawString(string.Format(ls.GetString("WarehouseInventory_EmptyGrid_ClosedDocument"), _inventoryHead.Wms_head_number), e.Appearance.Font, SystemBrushes.ControlDark, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
                return;
            }
        }

        /// <summary>
        /// Reloads both the head with its positions and the linked documents. It does nothing
        /// before a document is loaded.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (_inventoryHead != null)
            {
                GetWarehouseInventory(_inventoryHead.Id);
                GetLinkedDocuments(_inventoryHead.Id);
            }
        }

        /// <summary>
        /// Colours quantity cells by comparing counted against expected amounts. For Amount 5 and
        /// Expected 8, CompareTo returns -1 and the shortfall colour applies; 9 against 8 gives the
        /// surplus colour; equal values keep the default.
        /// </summary>
        private void gvInventoryDocument_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper() == "AMOUNT" && e.CellValue != null)
                {
                    InventoryPosition invPos = (sender as GridView).GetRow(e.RowHandle) as InventoryPosition;
                    // The Amount and Expected_amount columns use the same comparison, so both
                    // cells of a row carry the same colour.
                    if (invPos.Amount.CompareTo(invPos.Expected_amount) == -1)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    else if (invPos.Amount.CompareTo(invPos.Expected_amount) == 1)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
                else
                    if (e.Column.FieldName.ToUpper() == "EXPECTED_AMOUNT" && e.CellValue != null)
                {
                    InventoryPosition invPos = (sender as GridView).GetRow(e.RowHandle) as InventoryPosition;
                    if (invPos.Amount.CompareTo(invPos.Expected_amount) == -1)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    else if (invPos.Amount.CompareTo(invPos.Expected_amount) == 1)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
                else if (e.Column.FieldName.ToUpper() == "FIRST_CYCLE_AMOUNT" && e.CellValue != null && _inventoryHead.Inventory_phase == 2)
                {
                    InventoryPosition invPos = (sender as GridView).GetRow(e.RowHandle) as InventoryPosition;
                    if (invPos.First_cycle_amount.GetValueOrDefault().CompareTo(invPos.Amount) != 0)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFF01E");
                }
                else if (e.Column.FieldName.ToUpper() == "AMOUNT_DIFFERENCE" && e.CellValue != null)
                {
                    InventoryPosition invPos = (sender as GridView).GetRow(e.RowHandle) as InventoryPosition;
                    // Highlights the difference by sign alone, using the same colours as the
                    // shortfall and surplus cases above; zero stays uncoloured.
                    if (invPos.Amount_difference < decimal.Zero)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    else if (invPos.Amount_difference > decimal.Zero)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
            }
            catch (Exception ex)
            {
                // Styling errors are shown as plain messages rather than propagating out of the
                // grid's paint event.
                XtraMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Saves each grid's layout to its own XML file named after the grid control, within this
        /// form's storage.
        /// </summary>
        private void WarehouseInventory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Filters are cleared first so that the saved layouts carry no active column filter.
            gvInventoryDocument.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcInventoryDocument, FormName, gcInventoryDocument.Name + ".xml");

            gvLinkedDocuments.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcLinkedDocuments, FormName, gcLinkedDocuments.Name + ".xml");

            gvLinkedInventories.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcLinkedInventories, FormName, gcLinkedInventories.Name + ".xml");


            gvInventoryLog.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcInventoryLog, FormName, gcInventoryLog.Name + ".xml");
        }

        private void WarehouseInventory_Activated(object sender, EventArgs e)
        {
            // Refreshes the ribbon's row count from the document grid whenever this form becomes
            // active.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument);
        }

        /// <summary>
        /// After OK, opens or closes every head in LinkedInventoryHeadList in order. The prompt
        /// text key ends in "unlock" for a closed document and "lock" otherwise.
        /// </summary>
        private async void btnCloseInventory_Click(object sender, EventArgs e)
        {
            if (_inventoryHead == null)
                return;
            if (XtraMessageBox.Show(
                ls.GetString($"WarehouseInventory_CloseInventoryClick_{(_inventoryHead?.Id_status == EnumStatus.CLOSED_DOCUMENT ? "unlock" : "lock")}"),
                ls.GetString("Closing"),
                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                int counter = 0;

                foreach (int inventoryHeadId in _inventoryHead.LinkedInventoryHeadList)
                {
                    // Once any call sets the error flag, the remaining linked heads are not
                    // processed.
                    if (_openCloseInventoryError)
                    {
                        break;
                    }
                    // Only the last call gets showSuccess true. For three linked heads, counter
                    // runs 0, 1, 2 and the call with counter 2 reloads and shows the message.
                    await OpenCloseInventory(inventoryHeadId, counter == _inventoryHead.LinkedInventoryHeadList.Count - 1);
                    counter++;
                }
            }
        }

        /// <summary>
        /// Both grouping checkboxes re-run the same regrouping of inventory positions from their
        /// current states.
        /// </summary>
        private void ceGroupByLocation_CheckedChanged(object sender, EventArgs e)
        {
            groupInventoryPositions();
        }

        private void ceGroupByLotOrSerial_CheckedChanged(object sender, EventArgs e)
        {
            groupInventoryPositions();
        }
    }
}
