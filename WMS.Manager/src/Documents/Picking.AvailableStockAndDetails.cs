/*
 * Drives the available-stock and detail parts of the picking form. Three near-identical methods
 * post the documents in view to server endpoints and report the boolean reply. Grid click handlers
 * toggle confirmation on picking heads and positions and copy expected amounts into available
 * amounts. Cell-style handlers color cells from those amounts, and master-detail handlers load
 * positions and linked documents when a row expands. All of them share the form's apiService
 * client, the ls localizer and the _settings permissions, and they write straight into the bound
 * PickingHead, PickingPosition and PickingPositionDetail objects, so the grids and the stock calls
 * see the same in-memory state.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Data;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.ComponentModel;
using WMS.Domain;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using System.Reflection;
using DevExpress.XtraGrid;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sends the whole list of documents in view to the update endpoint, then shows one message
        /// when the server answers true and another when it answers false. An empty list returns at
        /// once with no request and no message. Errors never reach the caller: a non-success status
        /// shows the server's error code and an exception shows a formatted error, so an awaiting
        /// caller cannot tell success from failure.
        /// </summary>
        private async Task UpdateAvailableStock(BindingList<WMS.Domain.Manager.Internal.PickingHead> currentViewDocuments)
        {
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    // The busy cursor is set back to Default separately in each of the three exit
                    // paths below, so any new exit path must reset it too or the cursor stays
                    // busy.
                    this.Cursor = Cursors.AppStarting;

                    // The documents are first turned into JSON text with Json.NET, and that text
                    // is the value handed to PostAsJsonAsync as the request content.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body is read as a JSON boolean, for example true or false. Text that
                        // cannot be read as a boolean throws and ends in the catch below.
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        // For a non-success status the ExceptionDeserializer extracts an error
                        // detail from the response, and only its eCode is displayed.
                        var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the request, the read or the deserialization ends here.
                    // Show is modal, so the cursor is reset only after the user closes the
                    // message.
                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow as UpdateAvailableStock, posted to the save endpoint, with the same two
        /// messages and the same error handling. The task completes normally whether or not the
        /// save worked, so callers must not treat completion as success.
        /// </summary>
        private async Task SaveAvailableStock(BindingList<WMS.Domain.Manager.Internal.PickingHead> currentViewDocuments)
        {
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock/save", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow again against the reset endpoint. Nothing local is changed here: the in-memory
        /// Confirmed and Available_amount values on the documents stay as they are until something
        /// reloads them.
        /// </summary>
        private async Task ResetAvailableStock(BindingList<WMS.Domain.Manager.Internal.PickingHead> currentViewDocuments)
        {
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock/reset", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles clicks on the positions detail grid. Only a click in the Confirmed column does
        /// anything: it flips the position's Confirmed flag and rewrites every detail's
        /// Available_amount. The auto-filter row is skipped because it holds no data object.
        /// </summary>
        private void gvPositions_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                // The row type is checked by class name, so a click in a view whose rows are of
                // another type does nothing.
                if ((((GridView)sender).GetRow(e.RowHandle)).GetType().Name.Equals(nameof(WMS.Domain.Manager.Internal.PickingPosition)))
                {
                    WMS.Domain.Manager.Internal.PickingPosition pp = (WMS.Domain.Manager.Internal.PickingPosition)((GridView)sender).GetRow(e.RowHandle);
                    // In a detail view SourceRow is the master row the view was expanded from,
                    // here the picking head that owns this position.
                    WMS.Domain.Manager.Internal.PickingHead pickingDoc = (WMS.Domain.Manager.Internal.PickingHead)((GridView)sender).SourceRow;

                    if (e.Column.FieldName.ToUpper() == "CONFIRMED")
                    {
                        // Editing needs loaded settings, a non-empty permission list and a true
                        // Bit_value in the entry at index 15. Otherwise the localized refusal in
                        // the else branch is shown.
                        if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[15].Bit_value.Value)
                        {
                            // A head that is confirmed and already has a worker name in
                            // positionsWorkerName is locked. A confirmed head with no worker name,
                            // or an unconfirmed head, can still be changed.
                            if (pickingDoc.confirmed && !string.IsNullOrEmpty(pickingDoc.positionsWorkerName))
                            {
                                XtraMessageBox.Show("Dokument je že v izdelavi in zato ni dovoljeno spreminjanje");
                            }
                            else
                            {
                                // Confirming copies the expected amount into the available amount
                                // of every detail, and unconfirming clears them to null. Example:
                                // details expecting 4 and 6 get available 4 and 6 on confirm, then
                                // null and null on unconfirm, which the style handlers read as 0.
                                pp.Confirmed = !pp.Confirmed;

                                if (pp.Confirmed)
                                {
                                    for (int i = 0; i < pp.PositionDetailsDataList.Count; i++)
                                    {
                                        pp.PositionDetailsDataList[i].Available_amount = pp.PositionDetailsDataList[i].Expected_amount;
                                    }

                                    // ResetBindings raises a reset on the details list so views
                                    // bound to it redraw the new amounts.
                                    pp.PositionDetailsDataList.ResetBindings();
                                }
                                else
                                {
                                    for (int i = 0; i < pp.PositionDetailsDataList.Count; i++)
                                    {
                                        pp.PositionDetailsDataList[i].Available_amount = null;
                                    }

                                    pp.PositionDetailsDataList.ResetBindings();
                                }

                                ((GridView)sender).RefreshRowCell(e.RowHandle, e.Column);
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_POSITION_CHANGE_CONFIRMED_STATUS"));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles clicks on the picking document grid. It runs a permission check on index 14,
        /// applies the same worker lock as for positions, asks a Yes/No/Cancel question, and then
        /// flips the head's confirmation.
        /// </summary>
        private void gvPickingDocuments_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                // Recorded for a click in any column, even one that is later refused or is not in
                // the Confirmed column.
                documentListIndex = e.RowHandle;

                if (e.Column.FieldName.ToUpper() == "CONFIRMED")
                {
                    if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[14].Bit_value.Value)
                    {
                        WMS.Domain.Manager.Internal.PickingHead pd = (WMS.Domain.Manager.Internal.PickingHead)((GridView)sender).GetRow(e.RowHandle);

                        if (pd.confirmed && !string.IsNullOrEmpty(pd.positionsWorkerName))
                        {
                            XtraMessageBox.Show("Dokument je že v izdelavi in zato ni dovoljeno spreminjanje");
                        }
                        else
                        {
                            // Cancel leaves everything untouched. No flips only the head flag. Yes
                            // flips the head and pushes the new value down to its positions and
                            // their details.
                            var result = XtraMessageBox.Show(ls.GetString("Picking_HeadConfirmChangedQuestion"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                            if (result != DialogResult.Cancel)
                            {
                                pd.confirmed = !pd.confirmed;

                                if (result == DialogResult.Yes)
                                {
                                    // When confirming, only positions whose flag differs are
                                    // changed, so positions that were already confirmed keep their
                                    // available amounts. Example: a head has three positions, two
                                    // of them already confirmed with an available amount of 3
                                    // against 5 expected. Confirming it updates only the third
                                    // position, and the two amounts of 3 stay as they are.
                                    if (pd.confirmed)
                                    {
                                        for (int i = 0; i < pd.documentPositionList.Count; i++)
                                        {
                                            if (pd.documentPositionList[i].Confirmed != pd.confirmed)
                                            {
                                                pd.documentPositionList[i].Confirmed = pd.confirmed;

                                                for (int y = 0; y < pd.documentPositionList[i].PositionDetailsDataList.Count; y++)
                                                {
                                                    pd.documentPositionList[i].PositionDetailsDataList[y].Available_amount = pd.documentPositionList[i].PositionDetailsDataList[y].Expected_amount;
                                                }
                                            }
                                        }

                                        // One reset on the positions list redraws their Confirmed
                                        // cells. The detail lists themselves are not reset here,
                                        // unlike in the positions handler.
                                        pd.documentPositionList.ResetBindings();
                                    }
                                    else
                                    {
                                        // When unconfirming, every position is set to false and
                                        // every detail's available amount is cleared, whatever its
                                        // previous value.
                                        for (int i = 0; i < pd.documentPositionList.Count; i++)
                                        {
                                            pd.documentPositionList[i].Confirmed = pd.confirmed;

                                            for (int y = 0; y < pd.documentPositionList[i].PositionDetailsDataList.Count; y++)
                                            {
                                                pd.documentPositionList[i].PositionDetailsDataList[y].Available_amount = null;
                                            }
                                        }

                                        pd.documentPositionList.ResetBindings();
                                    }
                                }

                                ((GridView)sender).RefreshRowCell(e.RowHandle, e.Column);
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_HEAD_CHANGE_CONFIRMED_STATUS"));
                    }
                }
            }
        }

        /// <summary>
        /// Opens a decimal input for one detail's available amount on double-click. The row and
        /// column come from a hit test at the current mouse position, because plain EventArgs carry
        /// neither.
        /// </summary>
        private void gvPositionDetails_DoubleClick(object sender, EventArgs e)
        {
            GridView View = (GridView)sender;
            Point pt = View.GridControl.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = View.CalcHitInfo(pt);
            if ((info.InRow || info.InRowCell) && info.Column != null)
            {
                if (info.Column.FieldName.ToUpper() == "AVAILABLE_AMOUNT")
                {
                    // Index 13 of the permissions gates this edit. Without it the localized
                    // refusal below is shown.
                    if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[13].Bit_value.Value)
                    {
                        // The parent position, taken from SourceRow, must allow partial amounts.
                        // If it does not, the double-click is silently ignored, so amounts of such
                        // positions change only through the Confirmed toggles.
                        if (((GridView)sender).SourceRow != null && ((WMS.Domain.Manager.Internal.PickingPosition)((GridView)sender).SourceRow).Allow_partial)
                        {
                            WMS.Domain.Manager.Internal.PickingPositionDetail ppd = (WMS.Domain.Manager.Internal.PickingPositionDetail)((GridView)sender).GetRow(info.RowHandle);

                            // The dialog receives the settings, the current available amount and
                            // the expected amount, and it is disposed when the using block ends,
                            // whatever the result.
                            using (WMS.Manager.Common.CustomDecimalInput customInput = new WMS.Manager.Common.CustomDecimalInput(_settings, ppd.Available_amount, ppd.Expected_amount))
                            {
                                if (customInput.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    // Only OK writes the chosen value back, and any other result
                                    // keeps the old amount. No explicit grid refresh follows.
                                    ppd.Available_amount = customInput.SelectedDecimal;
                                }
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT"));
                    }
                }
            }
        }

        /// <summary>
        /// Colors cells of the document grid. The checks form an else-if chain, so each cell gets
        /// at most one color, decided only by the rule for its own column. Any exception while
        /// reading a value is shown as a message box.
        /// </summary>
        private void gvPickingDocuments_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // A worker name that is not blank marks the cell light green.
                if (e.Column.FieldName.ToUpper() == "POSITIONSWORKERNAME" && e.CellValue != null && !string.IsNullOrWhiteSpace(e.CellValue.ToString()))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
                else if (e.Column.FieldName.ToUpper() == "CONFIRMED" && e.CellValue != null && (bool)e.CellValue)
                {
                    // A confirmed head is orange if any position is still unconfirmed. Otherwise
                    // it is orange if any detail still expects more than is available, and green
                    // if none does.
                    WMS.Domain.Manager.Internal.PickingHead ph = ((GridView)sender).GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.PickingHead;

                    if (ph != null)
                    {
                        if (ph.documentPositionList.Count(x => !x.Confirmed) > 0)
                            e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                        else
                        {
                            // Set to true as soon as one position has a detail with a shortfall;
                            // the break stops the scan at that position.
                            bool hasAvailable = false;

                            for (int i = 0; i < ph.documentPositionList.Count; i++)
                            {
                                // Null amounts count as 0. Example: expected 10 with available
                                // null compares 10 > 0 and marks the head orange, while expected
                                // 10 with available 10 does not. A confirmed head with no
                                // positions, or whose positions have no details, ends up green.
                                if (ph.documentPositionList[i].PositionDetailsDataList.Count(x => x.Expected_amount.GetValueOrDefault() > x.Available_amount.GetValueOrDefault()) > 0)
                                {
                                    hasAvailable = true;
                                    break;
                                }
                            }

                            if (hasAvailable)
                                e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                            else
                                e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                        }
                    }
                }
                else if (e.Column.FieldName.ToUpper() == "PREPARE_PACKAGE_DATE" && e.CellValue != null && Convert.ToDateTime(e.CellValue).Date.CompareTo(DateTime.Today) == 1)
                {
                    // A package date later than today marks the cell orange. Only the date part is
                    // compared, so any time today stays uncolored.
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                }
                else if (e.Column.FieldName.ToUpper() == "ID_STATUS" && e.CellValue != null && (int)e.CellValue == 101)
                {
                    // Status 101 marks the cell green; other status values keep the default color.
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applies the document grid's shortfall rule to a single position. A confirmed position is
        /// orange if any detail expects more than is available (nulls read as 0) and green
        /// otherwise, while unconfirmed positions keep the default color.
        /// </summary>
        private void gvPickingPositions_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper() == "CONFIRMED" && e.CellValue != null && (bool)e.CellValue)
                {
                    WMS.Domain.Manager.Internal.PickingPosition pp = ((GridView)sender).GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.PickingPosition;

                    if (pp.PositionDetailsDataList.Count(x => x.Expected_amount.GetValueOrDefault() > x.Available_amount.GetValueOrDefault()) > 0)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                    else
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The printer fetch is started without being awaited, so the form finishes loading and
        /// printerList keeps its previous value until the reply arrives.
        /// </summary>
        private void Picking_Load(object sender, EventArgs e)
        {
            getPrintersAsync();
        }

        private async void getPrintersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // On success printerList is replaced as a whole; on a failed status or an
                    // exception it is left unchanged.
                    printerList = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.Printer>>(responseData);

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPrintersAsync)));
            }
        }

        /// <summary>
        /// Fetches the positions of one picking head by its id. It returns null after showing the
        /// error on any failure, so callers must handle null. The document grid's loading panel and
        /// the cursor are reset on all three paths.
        /// </summary>
        private async Task<BindingList<WMS.Domain.Manager.Internal.PickingPosition>> getPositionListForDocument(int picking_head_id)
        {
            this.Cursor = Cursors.AppStarting;

            gvPickingDocuments.ShowLoadingPanel();

            BindingList<WMS.Domain.Manager.Internal.PickingPosition> pickingPositions = null;
            
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("pickingdocuments/positions?pickingHeadId={0}", picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    pickingPositions = JsonConvert.DeserializeObject<BindingList<WMS.Domain.Manager.Internal.PickingPosition>>(responseData);

                    gvPickingDocuments.HideLoadingPanel();

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                    gvPickingDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                gvPickingDocuments.HideLoadingPanel();

                XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPositionListForDocument)));
            }

            return pickingPositions;
        }

        /// <summary>
        /// Same pattern for the linked documents of a head, passed to the documentLink endpoint. It
        /// also returns null on any failure.
        /// </summary>
        private async Task<BindingList<WMS.Domain.Manager.Internal.DocumentPickingLink>> getPickingListForDocument(int picking_head_id)
        {
            this.Cursor = Cursors.AppStarting;

            gvPickingDocuments.ShowLoadingPanel();

            BindingList<WMS.Domain.Manager.Internal.DocumentPickingLink> pickingPositions = null;

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("pickingdocuments/documentLink?pickingHeadId={0}", picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    pickingPositions = JsonConvert.DeserializeObject<BindingList<WMS.Domain.Manager.Internal.DocumentPickingLink>>(responseData);
                    gvPickingDocuments.HideLoadingPanel();

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;

                    gvPickingDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                gvPickingDocuments.HideLoadingPanel();

                XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }

            return pickingPositions;
        }

        /// <summary>
        /// Fetches the workers of a head. With background set to true, the cursor and loading panel
        /// are left alone and an exception is swallowed, returning null. A non-success status still
        /// shows its error code in either mode.
        /// </summary>
        private async Task<BindingList<WMS.Domain.Manager.Internal.Worker>> getPickingListForWorkers(int picking_head_id, bool background)
        {
            if (!background)
            {
                this.Cursor = Cursors.AppStarting;

                gvPickingDocuments.ShowLoadingPanel();
            }

            BindingList<WMS.Domain.Manager.Internal.Worker> pickingWorkers = null;

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("pickingdocuments/workers?pickingHeadId={0}", picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    pickingWorkers = JsonConvert.DeserializeObject<BindingList<WMS.Domain.Manager.Internal.Worker>>(responseData);
                    
                    if(!background)
                    {
                        gvPickingDocuments.HideLoadingPanel();

                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);

                    if (!background)
                    {
                        this.Cursor = Cursors.Default;

                        gvPickingDocuments.HideLoadingPanel();
                    }
                }
            }
            catch (Exception ex)
            {
                if (!background)
                {
                    this.Cursor = Cursors.Default;

                    gvPickingDocuments.HideLoadingPanel();

                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getPickingListForWorkers)));
                }
            }

            return pickingWorkers;
        }

        /// <summary>
        /// Reports every document row as having detail data, so the expand button appears before
        /// anything is loaded. A row that has nothing to load opens an empty detail view.
        /// </summary>
        private void gvPickingDocuments_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            e.IsEmpty = false;
        }

        /// <summary>
        /// Supplies the detail lists for an expanded row. Because the handler is async void, the
        /// grid reads e.ChildList as soon as the handler reaches its first await. Each branch
        /// therefore assigns the list before awaiting and fills it afterwards.
        /// </summary>
        private async void gvPickingDocuments_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            if (e.RowHandle >= 0 )
            {
                object row = ((GridView)sender).GetRow(e.RowHandle);

                if (row != null)
                {
                    WMS.Domain.Manager.Internal.PickingHead head = (WMS.Domain.Manager.Internal.PickingHead)row;

                    // Positions belong to the first relation and load only when the list is null
                    // or empty, so expanding a row a second time reuses what was loaded. A
                    // document whose backend list really is empty is requested again on each
                    // expansion.
                    if (e.RelationIndex == 0 && head.documentPositionList != null && head.documentPositionList.Count > 0)
                        e.ChildList = head.documentPositionList;
                    else if (e.RelationIndex == 0)
                    {
                        if (head.documentPositionList == null) head.documentPositionList = new BindingList<WMS.Domain.Manager.Internal.PickingPosition>();

                        e.ChildList = head.documentPositionList;

                        // The fetched items are appended to the same list object the grid already
                        // holds, so BindingList change events fill the open detail view. If the
                        // fetch fails, the view stays empty.
                        BindingList<WMS.Domain.Manager.Internal.PickingPosition> tempList = await getPositionListForDocument(head.picking_head_id);

                        // BeginInvoke queues the additions on the grid control's UI thread as a
                        // later message instead of adding them inline.
                        gcViewPickingDocuments.BeginInvoke(new MethodInvoker(delegate
                        {
                            if (tempList != null)
                            {
                                foreach (var pd in tempList)
                                {
                                    head.documentPositionList.Add(pd);
                                }
                            }
                        }));
                    }

                    // Linked documents belong to the second relation, with the same "fill only
                    // when null or empty" rule. The list is handed to the grid before the await.
                    if (e.RelationIndex == 1 && head.documentPickingLink != null && head.documentPickingLink.Count > 0)
                        e.ChildList = head.documentPickingLink;
                    else if (e.RelationIndex == 1)
                    {
                        if (head.documentPickingLink == null) head.documentPickingLink = new BindingList<WMS.Domain.Manager.Internal.DocumentPickingLink>();

                        e.ChildList = head.documentPickingLink;

                        // Same as positions: items returned for the links are appended to the list
                        // the grid already holds, and on failure the links view stays empty.
                        BindingList<WMS.Domain.Manager.Internal.DocumentPickingLink> tempList = await getPickingListForDocument(head.picking_head_id);

                        gcViewPickingDocuments.BeginInvoke(new MethodInvoker(delegate
                        {
                            if (tempList != null)
                            {
                                foreach (var pd in tempList)
                                {
                                    head.documentPickingLink.Add(pd);
                                }
                            }
                        }));
                    }

                    // Workers are loaded in the foreground (background = false) with the first
                    // relation on every expansion, unlike positions and links, which load only once.
                    if (e.RelationIndex == 0)
                        await AddWorkerDelegationToHead(head, false);
                }
            }
        }
    }
}
