/*
 * Supplies the inventory form's helpers for joining grouped positions into display strings, the
 * differences-only grid filter, linked-document removal, default-location setting, Excel export,
 * and merging or unmerging other inventories into the current one. Each server call posts JSON
 * through apiServiceManager.Client, shows the server's error code or a caught exception in a
 * message box, and resets the cursor on every path. After a change succeeds, the handlers reload
 * state through GetLinkedDocuments, GetWarehouseInventory or getInventoryLog. The export and the
 * differences filter swap gcInventoryDocument.DataSource directly, and groupInventoryPositions
 * rebuilds it afterwards.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using System.Threading.Tasks;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common.Settings;
using System.Net.Http.Headers;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using Newtonsoft.Json;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using WMS.Domain.Manager;
using DevExpress.XtraReports.UI;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using System.IO;
using WMS.Domain.Manager.Response;
using DevExpress.XtraNavBar;

namespace WMS.Manager.Documents
{
    public partial class WarehouseInventory : XtraForm
    {
        /// <summary>
        /// Joins the LocationCode of every group member with "; ", adding a separator after all but
        /// the last, so codes A1, B2, C3 give "A1; B2; C3". Count() and ElementAt(i) walk the group
        /// on each pass, and Last() throws InvalidOperationException on an empty group.
        /// </summary>
        private string getLocationCodes(IGrouping<object, InventoryPosition> gcs)
        {
            string ret = "";
            for (int i = 0; i < gcs.Count() - 1; i++)
            {
                ret = ret + gcs.ElementAt(i).LocationCode + "; ";
            }
            ret += gcs.Last().LocationCode;
            return ret;
        }
        /// <summary>
        /// Builds the same "; "-separated string as getLocationCodes, but from LocationName,
        /// keeping duplicates and order.
        /// </summary>
        private string getLocationNames(IGrouping<object, InventoryPosition> gcs)
        {
            string ret = "";
            for (int i = 0; i < gcs.Count() - 1; i++)
            {
                ret = ret + gcs.ElementAt(i).LocationName + "; ";
            }
            ret += gcs.Last().LocationName;
            return ret;
        }
        /// <summary>
        /// Skips a worker name that already occurs anywhere in the string built so far, since
        /// Contains matches substrings, so W1, W1, W2 give "W1; W2". The last member is appended
        /// without that check, so W1, W2, W1 give "W1; W2; W1".
        /// </summary>
        private string getWorkerNames(IGrouping<object, InventoryPosition> gcs)
        {
            string ret = "";
            for (int i = 0; i < gcs.Count() - 1; i++)
            {
                if (!ret.Contains(gcs.ElementAt(i).Worker_full_name))
                    ret = ret + gcs.ElementAt(i).Worker_full_name + "; ";
            }
            ret += gcs.Last().Worker_full_name;
            return ret;
        }

        /// <summary>
        /// Collects distinct head numbers with the same substring check as getWorkerNames,
        /// comparing the number's ToString() text. Example: heads 5, 5, 7 give "5; 7". A number
        /// whose text is part of one already collected, such as 1 after 12, is skipped.
        /// </summary>
        private string getInventoryHeadWmsNumbers(IGrouping<object, InventoryPosition> gcs)
        {
            string ret = "";
            for (int i = 0; i < gcs.Count() - 1; i++)
            {
                if (!ret.Contains(gcs.ElementAt(i).Inventory_head_wms_number.ToString()))
                    ret = ret + gcs.ElementAt(i).Inventory_head_wms_number + "; ";
            }
            ret += gcs.Last().Inventory_head_wms_number;
            return ret;
        }

        /// <summary>
        /// Rebuilds the grid on every toggle. The checkbox's Checked state is what
        /// filterInventoryAmountDifferences reads to choose between filtering and regrouping.
        /// </summary>
        private void ceShowDifferencesOnly_CheckedChanged(object sender, EventArgs e)
        {
            groupInventoryPositions();
        }
        /// <summary>
        /// Filters inventory position list to only contain inventory positions with amount differences
        /// </summary>
        /// <param name="groupedInventoryPositionList"></param>
        private void filterInventoryAmountDifferences(IEnumerable<InventoryPosition> groupedInventoryPositionList)
        {
            // A row is kept only when the counted and expected amounts differ and the difference
            // has not been accepted. Example: expected 10, counted 8 and not accepted is shown;
            // the same row with Is_amount_accepted true is hidden, and expected 10, counted 10 is
            // always hidden.
            if (ceShowDifferencesOnly.Checked == true)
            {
                //Expected amount - (Are not the same **AND** Amount isn't accepted)
                IEnumerable<InventoryPosition> filteredDifferences = groupedInventoryPositionList.Where(c => c.Expected_amount != c.Amount
                                                                    && c.Is_amount_accepted != true).Select(c => new InventoryPosition
                                                                    {
                                                                        Position_id = c.Position_id,
                                                                        Position_detail_id = c.Position_detail_id,
                                                                        Sum_amount = c.Sum_amount,
                                                                        Amount = c.Amount,
                                                                        First_cycle_amount = c.First_cycle_amount,
                                                                        Expected_amount = c.Expected_amount,
                                                                        ProductCode = c.ProductCode,
                                                                        ProductName = c.ProductName,
                                                                        Product_id = c.Product_id,
                                                                        Product_default_barcode = c.Product_default_barcode,
                                                                        Serial_id = c.Serial_id,
                                                                        Serial = c.Serial,
                                                                        SerialDueDate = c.SerialDueDate,
                                                                        SerialLot = c.SerialLot,
                                                                        LocationCode = c.LocationCode,
                                                                        LocationName = c.LocationName,
                                                                        Location_id = c.Location_id,
                                                                        Stock_id = c.Stock_id,
                                                                        Worker_full_name = c.Worker_full_name,
                                                                        Warehouse_count = c.Warehouse_count,
                                                                        History_note = c.History_note,
                                                                        Is_amount_accepted = c.Is_amount_accepted,
                                                                        Product_supplier_erp_code = c.Product_supplier_erp_code,
                                                                        Id_inventory_head = c.Id_inventory_head,
                                                                        Inventory_head_wms_number = c.Inventory_head_wms_number,
                                                                        Id_product_category_1 = c.Id_product_category_1,
                                                                        Product_category_1_name = c.Product_category_1_name,
                                                                        Id_product_category_2 = c.Id_product_category_2,
                                                                        Product_category_2_name = c.Product_category_2_name,
                                                                        Product_type_short_code = c.Product_type_short_code,
                                                                        Product_type = c.Product_type,
                                                                        Id_bookkeeping_type = c.Id_bookkeeping_type,
                                                                        Int_value_custom = c.Int_value_custom,
                                                                        Decimal_value_custom = c.Decimal_value_custom,
                                                                        String_value_custom = c.String_value_custom,
                                                                    });
                // The grid is bound to the lazy Where/Select query, so the filter runs each time
                // the grid enumerates it. Each enumeration yields new InventoryPosition copies
                // that carry only the properties listed above; every other property keeps its
                // default.
                gcInventoryDocument.DataSource = filteredDifferences;
                // DataRowCount is read after the new data source is bound, so the ribbon shows the
                // filtered row count.
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvInventoryDocument.DataRowCount);
            }
            else
            {
                // With the checkbox cleared, the full grouped list is rebuilt instead of being
                // filtered.
                groupInventoryPositions();
            }
        }

        private void gvLinkedDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the row context menu is replaced; the menus for column headers and other grid
            // areas keep their standard items.
            if (e.MenuType == GridMenuType.Row)
            {
                // Retrieves the collection of all available items
                GridViewMenu menu = e.Menu;
                // Removes all standard DevExpress items
                menu.Items.Clear();

                // Every selected row, not only the row that was clicked, goes into the list that
                // the delete item will act on.
                int[] selectedRowHandles = gvLinkedDocuments.GetSelectedRows();
                List<DocumentHead> selDocumentList = new List<DocumentHead>();
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    // Each row object is cast to DocumentHead, so the linked-documents grid must
                    // be bound to DocumentHead items.
                    selDocumentList.Add((DocumentHead)gvLinkedDocuments.GetRow(selectedRowHandles[i]));

                }
                //Creates a new item and adds it to the collection
                menu.Items.Add(CreateSubMenuDeleteLinkedDocument(selDocumentList));
                DocumentHead selectedDocument = (DocumentHead)gvLinkedDocuments.GetRow(e.HitInfo.RowHandle);
            }
        }
        DXMenuItem CreateSubMenuDeleteLinkedDocument(List<DocumentHead> selDocumentList)
        {
            // The menu item carries the selected documents in its Tag. DeleteLinkedDocument_Click
            // reads them back from there, because the click event receives no other context.
            DXMenuItem menuItem1 = new DXMenuItem(ls.GetString("WarehouseInventory_deleteLinkedDocument"), DeleteLinkedDocument_Click);
            menuItem1.Tag = selDocumentList;
            return menuItem1;
        }
        /// <summary>
        /// Asks for confirmation, then removes the documents stored in the clicked item's Tag. The
        /// linked-documents grid is reloaded only when the server reports success; on failure
        /// RemoveLinkedDocument has already shown the error.
        /// </summary>
        private async void DeleteLinkedDocument_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("WarehouseInventory_deleteLinkedDocumentQuestion");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                this.Cursor = Cursors.AppStarting;
                // The Tag holds the List<DocumentHead> set in CreateSubMenuDeleteLinkedDocument,
                // so the cast matches that method.
                List<DocumentHead> documentlist = (List<DocumentHead>)item.Tag;
                bool success = await RemoveLinkedDocument(documentlist);
                if (success)
                {
                    GetLinkedDocuments(_inventoryHead.Id);
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns true only for a success status code. A failed status shows the server's error
        /// code, an exception shows the caught error text, and both paths return false.
        /// </summary>
        private async Task<bool> RemoveLinkedDocument(List<DocumentHead> documentlist)
        {
            // The request pairs the form's current inventory head with the documents to unlink, so
            // the server knows which inventory they are removed from.
            RequestLinkDocumentsToInventoryDocument link = new RequestLinkDocumentsToInventoryDocument
            {
                InventoryHead = _inventoryHead,
                DocumentHeadList = documentlist,
            };
            try
            {
                this.Cursor = Cursors.AppStarting;
                //Make request
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("inventory/remove/linked_document", JsonConvert.SerializeObject(link));

                if (response.IsSuccessStatusCode)
                {
                    this.Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "RemoveLinkedDocument"));
            }
            return false;
        }

        /// <summary>
        /// Asks for confirmation before assigning default locations for the current inventory head.
        /// </summary>
        private void btnSetDefautLocation_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewDocuments_SetDefaultLocation");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                // The returned task is not awaited, so this handler returns at the first await
                // inside SetDefaultLocation. That method shows its own messages and resets the
                // cursor itself.
                SetDefaultLocation();
            }
        }
        /// <summary>
        /// Returns true whenever the HTTP status succeeds, even if the server's bool reply was
        /// false; the reply only chooses between the success and failure messages.
        /// </summary>
        private async Task<bool> SetDefaultLocation()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                //Make request
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("location/set_default_location", JsonConvert.SerializeObject(_inventoryHead));

                if (response.IsSuccessStatusCode)
                {
                    // Reads the body with .Result, which blocks the UI thread until the content
                    // has been read.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success) XtraMessageBox.Show(ls.GetString("WarehouseInventory_SetDefaultLocation_success"));
                    else XtraMessageBox.Show(ls.GetString("WarehouseInventory_SetDefaultLocation_failure"));

                    // The inventory log is reloaded after either reply, so the log reflects
                    // whatever the server recorded.
                    getInventoryLog();

                    this.Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SetDefaultLocation"));
            }
            return false;
        }

        /// <summary>
        /// Exports the grid grouped by location. Grouped rows that span several warehouse locations
        /// are expanded into one row per location, parsed from History_note, before the grid is
        /// written to an .xls file.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "XLS Files (*.xls) | *.xls;";
                save.FilterIndex = 2;
                save.RestoreDirectory = true;

                // The file name offered by the dialog is the inventory head's WMS number.
                save.FileName = _inventoryHead.Wms_head_number;

                // Keeps the user's grouping choice so it can be put back once the export is
                // finished.
                bool sound = ceGroupByLocation.Checked;

                // Forcing grouping by location and regrouping before the dialog opens means the
                // DataSource read below holds the grouped positions.
                ceGroupByLocation.Checked = true;
                groupInventoryPositions();

                // Clearing the sort makes the grid export rows in the order of the list built
                // below, so each grouped row is followed by its per-location rows.
                gvInventoryDocument.ClearSorting();
                if (save.ShowDialog() == DialogResult.OK)
                {
                    List<InventoryPosition> data = new List<InventoryPosition>();
                    // The DataSource is materialized with ToList() because the loop calls
                    // data.Remove on items while it builds a separate list.
                    foreach (InventoryPosition history in (gcInventoryDocument.DataSource as IEnumerable<InventoryPosition>).ToList())
                    {
                        data.Add(history);
                        // Only rows counted in more than one warehouse location are expanded, and
                        // each row is added to the output before its expansion.
                        if (history.Warehouse_count > 1)
                        {
                            // History_note is read as "code:amount" pieces separated by ';'.
                            // Example: "A1:2;B2:3;A1:1" gives the code list [A1, B2, A1], with
                            // duplicates kept in order.
                            List<string> locations = history.History_note.Split(';').ToList();
                            List<string> locationCodesList = new List<string>();
                            foreach (string location in locations)
                            {
                                if (!string.IsNullOrEmpty(location))
                                {
                                    // Math.Max turns a missing ':' (IndexOf of -1) into length 0,
                                    // so such a piece adds an empty code instead of throwing.
                                    locationCodesList.Add(location.Substring(0, Math.Max(location.IndexOf(':'), 0)));
                                }
                            }

                            List<string> locationAmounts = history.History_note.Split(';').ToList();
                            // Amounts are summed per code, so the note "A1:2;B2:3;A1:1" gives A1 =
                            // 3 and B2 = 3.
                            Dictionary<string, decimal> locationCodesAmountsDict = new Dictionary<string, decimal>();
                            foreach (string locationAmount in locationAmounts)
                            {
                                if (!string.IsNullOrEmpty(locationAmount))
                                {
                                    string[] locationCodeAmount = locationAmount.Split(':');
                                    if (!locationCodesAmountsDict.ContainsKey(locationCodeAmount[0]))
                                    {
                                        // A ',' is replaced with '.' before Convert.ToDecimal,
                                        // which parses with the invariant culture. Example: "A1:2.5"
                                        // and "A1:2,5" both give 2.5 under any culture. A piece with no ':'
                                        // makes locationCodeAmount[1] throw
                                        // IndexOutOfRangeException, which the outer catch turns
                                        // into the export error message.
                                        locationCodesAmountsDict.Add(locationCodeAmount[0], Convert.ToDecimal(locationCodeAmount[1].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        // A repeated code adds its amount to the running total
                                        // instead of overwriting it.
                                        locationCodesAmountsDict[locationCodeAmount[0]] = locationCodesAmountsDict[locationCodeAmount[0]] + Convert.ToDecimal(locationCodeAmount[1].Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                }
                            }
                            // One row is built per location count. If Warehouse_count exceeds the
                            // number of codes parsed from the note, locationCodesList[i] throws
                            // ArgumentOutOfRangeException, and the outer catch reports it as an
                            // export error.
                            for (int i = 0; i < history.Warehouse_count; i++)
                            {
                                // Only the product, serial, stock and worker details are copied;
                                // amounts and location fields are set below according to the
                                // branch.
                                InventoryPosition ip = new InventoryPosition
                                {
                                    Position_id = history.Position_id,
                                    Position_detail_id = history.Position_detail_id,
                                    ProductCode = history.ProductCode,
                                    ProductName = history.ProductName,
                                    Product_id = history.Product_id,
                                    Serial = history.Serial,
                                    SerialDueDate = history.SerialDueDate,
                                    SerialLot = history.SerialLot,
                                    Serial_id = history.Serial_id,
                                    Stock_id = history.Stock_id,
                                    Worker_full_name = history.Worker_full_name,
                                    Worker_id = history.Worker_id,
                                    Note = history.Note,
                                    Product_default_barcode = history.Product_default_barcode,
                                };

                                // When the grouped row has no difference, it is replaced by
                                // per-location rows, each showing that location's summed amount as
                                // both expected and counted.
                                if (history.Expected_amount == history.Amount)
                                {
                                    try
                                    {
                                        // The lookup trims the code, but the dictionary keys keep
                                        // any spaces from the note. A piece written as " B2:3"
                                        // after "; " therefore misses and falls into the catch
                                        // below.
                                        ip.Expected_amount = locationCodesAmountsDict[locationCodesList[i].Trim()];
                                        ip.Amount = locationCodesAmountsDict[locationCodesList[i].Trim()];
                                        // Removes the grouped row once any location matches. Later
                                        // iterations find nothing to remove, which List.Remove
                                        // allows without error.
                                        data.Remove(history);
                                    }
                                    catch (KeyNotFoundException)
                                    {
                                        // Without a per-location total, the row falls back to the
                                        // grouped row's whole expected and counted amounts.
                                        ip.Expected_amount = history.Expected_amount;
                                        ip.Amount = history.Amount;
                                    }
                                    // In this branch every per-location row keeps the grouped
                                    // row's Location_id and LocationName, and only LocationCode
                                    // differs.
                                    ip.Location_id = history.Location_id;
                                    ip.LocationCode = locationCodesList[i];
                                    ip.LocationName = history.LocationName;
                                }
                                else
                                {
                                    try
                                    {
                                        // Needs_editing is set before the lookup, so rows with a
                                        // difference are flagged even when the lookup fails.
                                        // Amount and location fields are left at their defaults
                                        // for the counted quantity to be filled in.
                                        ip.Needs_editing = 1;
                                        ip.Expected_amount = locationCodesAmountsDict[locationCodesList[i].Trim()];
                                    }
                                    catch (KeyNotFoundException)
                                    {
                                        // With no matching location total, the grouped row's whole
                                        // expected amount is used.
                                        ip.Expected_amount = history.Expected_amount;
                                    }

                                }

                                data.Add(ip);

                            }
                        }
                    }
                    // The expanded list temporarily replaces the grouped data so that ExportToXls
                    // writes the per-location rows.
                    this.gcInventoryDocument.DataSource = data;
                    string filePath = save.FileName;
                    gcInventoryDocument.ExportToXls(filePath);
                    // Starts the shell on the file's folder and passes an Explorer /select
                    // argument naming the exported file.
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + Path.GetFileName(filePath) + "\"");
                    ceGroupByLocation.Checked = sound;
                    // Restoring the checkbox and regrouping rebuilds the DataSource from the
                    // positions, so the expanded export rows are dropped from the screen.
                    groupInventoryPositions();
                }
            }
            catch (System.Exception ex)
            {
                // Any failure during parsing, export or opening the folder ends up here. This
                // includes a note piece without ':' or fewer codes than Warehouse_count.
                DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(ls.GetString("WarehouseInventory_err_exportToExcel"), ex.Message));
            }
        }

        private async void btnCombineInventories_Click(object sender, EventArgs e)
        {
            // Nothing can be merged until an inventory head is loaded into the form.
            if (_inventoryHead == null) return;
            // The search dialog opens in Merge mode with the current head. Disposing it when the
            // using block ends is safe because the selection is read before that.
            using (SearchInventory fm = new SearchInventory(_settings, null, _inventoryHead, (int)SearchInventory.SearchInventoryType.Merge))
            {
                fm.Owner = this;
                fm.ShowDialog();
                if (fm.DialogResult == DialogResult.OK)
                {
                    // A null selection is treated the same as a cancelled dialog.
                    List<SearchInventoryHead> selectedInventoryList = fm._selectedInventoryList;
                    if (selectedInventoryList != null)
                    {
                        // The merge is awaited before the reloads, so the inventory and linked
                        // documents are fetched after the server has handled the request. They are
                        // reloaded even when the merge failed, because MergeMultipleInventories
                        // reports its own errors and throws nothing.
                        await MergeMultipleInventories(_inventoryHead.Id, selectedInventoryList);
                        GetWarehouseInventory(_inventoryHead.Id);
                        GetLinkedDocuments(_inventoryHead.Id);
                    }
                }
            }
        }
        /// <summary>
        /// Posts the target head id and the selected heads. The server's bool reply decides between
        /// the success and failure messages, and the cursor is reset on every path.
        /// </summary>
        private async Task MergeMultipleInventories(int id_inventory_head, List<SearchInventoryHead> selectedInventoryList)
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                RequestMergeInventoryHead requestMergeInventoryHead = new RequestMergeInventoryHead
                {
                    Id_inventory_head = id_inventory_head,
                    InventoryHeadList = selectedInventoryList,
                };
                //Make request
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("inventory/merge-multiple", JsonConvert.SerializeObject(requestMergeInventoryHead));

                if (response.IsSuccessStatusCode)
                {
                    // The body is a single JSON boolean; reading it with .Result blocks until the
                    // content arrives.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (!success)
                    {
                        XtraMessageBox.Show(ls.GetString("WarehouseInventory_MergeMultipleInventories_unsuccessful"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("WarehouseInventory_MergeMultipleInventories_successful"));
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeMultipleInventories"));
            }
        }

        /// <summary>
        /// Mirrors btnCombineInventories_Click, but the search dialog opens in Unmerge mode and the
        /// selected heads are sent to the unmerge endpoint.
        /// </summary>
        private async void btnUnmergeInventories_Click(object sender, EventArgs e)
        {
            if (_inventoryHead == null) return;
            using (SearchInventory fm = new SearchInventory(_settings, null, _inventoryHead, (int)SearchInventory.SearchInventoryType.Unmerge))
            {
                fm.Owner = this;
                fm.ShowDialog();
                if (fm.DialogResult == DialogResult.OK)
                {
                    List<SearchInventoryHead> selectedInventoryList = fm._selectedInventoryList;
                    if (selectedInventoryList != null)
                    {
                        // Awaited so that the reloads reflect the unmerge; as with merging, the
                        // reloads run whatever the outcome.
                        await UnmergeMultipleInventories(_inventoryHead.Id, selectedInventoryList);
                        GetWarehouseInventory(_inventoryHead.Id);
                        GetLinkedDocuments(_inventoryHead.Id);
                    }
                }
            }
        }
        /// <summary>
        /// Reuses RequestMergeInventoryHead with the same fields as merging; only the endpoint
        /// differs. The bool reply chooses the message shown.
        /// </summary>
        private async Task UnmergeMultipleInventories(int id_inventory_head, List<SearchInventoryHead> selectedInventoryList)
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                RequestMergeInventoryHead requestMergeInventoryHead = new RequestMergeInventoryHead
                {
                    Id_inventory_head = id_inventory_head,
                    InventoryHeadList = selectedInventoryList,
                };
                //Make request
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("inventory/unmerge-multiple", JsonConvert.SerializeObject(requestMergeInventoryHead));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (!success)
                    {
                        XtraMessageBox.Show(ls.GetString("WarehouseInventory_UnmergeMultipleInventories_unsuccessful"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("WarehouseInventory_UnmergeMultipleInventories_successful"));
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "UnmergeMultipleInventories"));
            }
        }

        /// <summary>
        /// Loads the head that this inventory is linked to into the same form, replacing what is
        /// shown. Nothing happens when there is no head or no linked id.
        /// </summary>
        private void btnGoToMergedInventoryHead_Click(object sender, EventArgs e)
        {
            if (_inventoryHead?.Linked_inventory_head_id != null)
                GetWarehouseInventory((int)_inventoryHead.Linked_inventory_head_id);
        }

        private void gvLinkedInventories_DoubleClick(object sender, EventArgs e)
        {
            // The double-click event carries no coordinates, so the current mouse position is
            // converted to grid coordinates and hit-tested.
            Point pt = gcLinkedInventories.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvLinkedInventories.CalcHitInfo(pt);
            // Only a double-click on a data cell opens an inventory; clicks on headers, empty
            // space or the auto-filter row are ignored.
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    SearchInventoryHead head = (SearchInventoryHead)gvLinkedInventories.GetRow(rowHandle);
                    if (head?.Id != null)
                    {
                        // Each double-click opens a new inventory form as an MDI child of this
                        // form's parent, leaving the current form open.
                        WarehouseInventory wi = new WarehouseInventory(_settings, _mainRibbonControl, (int)head?.Id);
                        wi.MdiParent = MdiParent;
                        wi.Show();
                    }
                }
            }
        }
    }
}
