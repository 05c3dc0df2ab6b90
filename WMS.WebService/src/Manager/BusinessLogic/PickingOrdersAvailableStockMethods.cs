/*
 * Works out which active picking orders in a warehouse can be filled from the stock on hand, and
 * writes the resulting confirmation decisions back to the database.
 * GetPickingOrdersForAvailableStock loads the active orders and builds a per-product pool of free
 * stock from two database sums. It takes out amounts that details already hold, then hands stock
 * to each unconfirmed order in ascending erp_insert_date order, setting detail available amounts
 * and the position and head confirmed flags. The pool dictionary is the shared state: each order
 * draws from what earlier orders left, so the sort before the loop decides which orders get stock
 * first. UpdatePickingOrdersWithAvailableStock flattens edited heads into three DataTables tagged
 * with one transaction id, updates heads, positions and details inside one SQL transaction, and
 * queues labels for the default printer before committing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Serilog;
//using WMS.Domain.Interface.Manager.Response;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Manager.Response.Picking;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Holds only static methods; the stock pool is passed between them as a dictionary argument
    /// and returned, never kept in a field.
    /// </summary>
    public class PickingOrdersAvailableStockMethods
    {
        /// <summary>
        /// Returns the confirmed orders, followed by the unconfirmed ones only when
        /// returnUnconfirmed parses as true, and both groups can be narrowed by id_department.
        /// documentErpSettingsList must be a JSON array of integers. Any exception is logged and
        /// not rethrown, so the caller gets whatever returnList held at that point, which is null
        /// if the failure came before it was created.
        /// </summary>
        public static List<ResponseDocumentFull> GetPickingOrdersForAvailableStock(string id_warehouse, string documentErpSettingsList, string id_department, string returnUnconfirmed, int userId, string connectionString)
        {
            Log.Information($"GetPickingOrdersForAvailableStock -> userId: {userId}, warehouseId: {id_warehouse}, documentErpSettingList: {documentErpSettingsList}, departmentId: {id_department}, returnUnconfirmed: {returnUnconfirmed}, začetek");
            List<ResponseDocumentFull> pickingHeadConfirmedList = null;
            List<ResponseDocumentFull> pickingHeadUnconfirmedList = null;
            // Maps product_id to the quantity still free to hand out; details decrement it as they
            // take stock, so its values only shrink inside the loop.
            Dictionary<int, decimal> stockSumAmountDict = null;
            List<ResponseDocumentFull> returnList = null;
            try
            {
                using (SqlConnection pdaConnection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand("", pdaConnection))
                {
                    // One open connection and one command, without a transaction, serve every read
                    // below.
                    pdaConnection.Open();

                    var pickingFilterParameters = new DbCommPickingHead.PickingFilterParameters();
                    pickingFilterParameters.documentStatus = EnumStatus.ACTIVE_DOCUMENT;
                    // For example "[3,5]" becomes the list 3, 5, which restricts both the order
                    // list and the document sums merged further down.
                    pickingFilterParameters.document_erp_settings_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(documentErpSettingsList);
                    pickingFilterParameters.warehouse_id = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(id_warehouse);
                    // Default we use bookkeepingType product (2)
                    // If we use service products set: USE_SERVICE_PRODUCT_TYPE_FOR_PICKING_AVAILABLE_STOCK_DELEGATION to 1 in general settings hidden entries
                    if (CommonFunctions.GetGeneralSettingHiddenEntry(command, "USE_SERVICE_PRODUCT_TYPE_FOR_PICKING_AVAILABLE_STOCK_DELEGATION").Int_value == 1)
                        pickingFilterParameters.onlyBookkeepingTypeProduct = false;
                    else
                        pickingFilterParameters.onlyBookkeepingTypeProduct = true;

                    // Get all picking orders for warehouse (and document_erp_settings) filtered by "Prevzem v PDA"(job status: 101)
                    // We only stick with these statuses
                    List<ResponseDocumentFull> pickingOrderList = new DbCommPickingHead().GetResponsePickingDocumentList_v2(pickingFilterParameters, command);

                    // Returning here leaves the method before the closing log line is written.
                    if (pickingOrderList == null || pickingOrderList.Count == 0)
                        return new List<ResponseDocumentFull>();

                    // Sorting by "erp_insert_date"
                    pickingOrderList.Sort((x, y) => x.pickingHead.erp_insert_date.CompareTo(y.pickingHead.erp_insert_date));

                    // Merge 2 stock sums together
                    // stockSumAmount: contains stock sums with warehouse and no pallet filter
                    // productSumAmount: contains stock sums with collected filter - to determain how many goods & where are they exactly located
                    stockSumAmountDict = MergeSumAmountDictionaries(new DbCommStock().GetStockSumAmountsForWarehouse(command, DbCommHelper.getIntValueFromString(id_warehouse)),
                                                                    new DbCommStock().GetProductSumAmountsForDocuments(command, DbCommHelper.getIntValueFromString(id_warehouse), pickingFilterParameters.document_erp_settings_list, EnumStatus.ACTIVE_DOCUMENT));

                    // Update stockSumAmountDict
                    stockSumAmountDict = RemoveAlreadyAssignedAmounts(pickingOrderList, stockSumAmountDict);

                    // Each pass handles pickingOrderList[0] and removes it at the end, so orders
                    // are visited once each in sorted order and older orders take stock before
                    // newer ones.
                    while (pickingOrderList.Count > 0)
                    {
                        if (pickingHeadConfirmedList == null)
                            pickingHeadConfirmedList = new List<ResponseDocumentFull>();

                        if (pickingHeadUnconfirmedList == null)
                            pickingHeadUnconfirmedList = new List<ResponseDocumentFull>();

                        bool hasPartialPosition = false;
                        // isEmpty stays true until some position is found that can ship something;
                        // an order with nothing shippable ends unconfirmed.
                        bool isEmpty = true;
                        bool hasPartialDetail = true;

                        PickingHead pickingHead = pickingOrderList[0].pickingHead;

                        // Only orders that are not confirmed yet are evaluated
                        if (!pickingHead.confirmed)
                        {
                            #region PickingHead Positions
                            for (int i = 0; i < pickingHead.documentPositionList.Count; i++)
                            {
                                PickingPosition pickingPosition = pickingHead.documentPositionList[i];

                                // The detail-level flag means at least one detail received a
                                // positive amount; the position-level flag means at least one
                                // detail falls short of its expected amount.
                                bool hasPartialDetailOnDetailLevel = false, hasPartialDetailOnPositionLevel = false;

                                for (int j = 0; j < pickingPosition.PositionDetailsDataList.Count; j++)
                                {
                                    PickingPositionDetail pickingPositionDetail = pickingPosition.PositionDetailsDataList[j];

                                    // Bookkeeping type 2 products are not drawn from the pool: an
                                    // unconfirmed position simply gets its full expected amount on
                                    // each detail and counts as having stock.
                                    if (pickingPosition.Product.id_bookkeeping_type == 2)
                                    {
                                        if (!pickingPosition.Confirmed)
                                        {
                                            pickingPositionDetail.Available_amount = pickingPositionDetail.Expected_amount;
                                            hasPartialDetailOnDetailLevel = true;
                                        }
                                    }
                                    else
                                    {
                                        // A negative expected amount takes the ordered amount as
                                        // available and marks the position confirmed, so the pool
                                        // lookup below leaves this position untouched and the
                                        // order is no longer empty.
                                        if (pickingPositionDetail.Expected_amount < 0)
                                        {
                                            pickingPositionDetail.Available_amount = pickingPositionDetail.Ordered_amount;
                                            pickingPosition.Confirmed = true;
                                            isEmpty = false;
                                        }

                                        // Products absent from the pool get no new amount here;
                                        // their details keep whatever available amount they were
                                        // loaded with.
                                        if (stockSumAmountDict.ContainsKey(pickingPosition.Product.product_id))
                                        {
                                            if (!pickingPosition.Confirmed)
                                            {
                                                decimal sumStockAmount = stockSumAmountDict.ContainsKey(pickingPosition.Product.product_id) ? stockSumAmountDict[pickingPosition.Product.product_id] : 0;
                                                // Takes the smaller of free stock and expected
                                                // amount. Example: 10 free and 4 expected gives 4,
                                                // leaving 6; the next detail expecting 8 gets 6,
                                                // leaving 0; a third detail gets 0.
                                                pickingPositionDetail.Available_amount = sumStockAmount > pickingPositionDetail.Expected_amount ? pickingPositionDetail.Expected_amount : sumStockAmount;
                                                // Minus the difference
                                                stockSumAmountDict[pickingPosition.Product.product_id] = sumStockAmount - pickingPositionDetail.Available_amount.Value;
                                            }
                                            // HasPartialDetailOnDetailLevel - if we have a quantity then the line is partial -> true
                                            hasPartialDetailOnDetailLevel = hasPartialDetailOnDetailLevel || (pickingPositionDetail.Available_amount > 0 ? true : false);
                                        }
                                    }

                                    // HasPartialDetailOnPositionLevel - if any of the lines evaluates to true -> partial position
                                    if (!hasPartialDetailOnPositionLevel)
                                        hasPartialDetailOnPositionLevel = CheckIfDetailIsPartial(pickingPositionDetail.Expected_amount, pickingPositionDetail.Available_amount);
                                }

                                #region PickingHead Position - Edit confirmed level
                                // Example with details 3 of 5 and 0 of 2: a position allowing
                                // partial is confirmed because one detail got stock, while a
                                // position not allowing partial stays unconfirmed because 3 is
                                // less than 5, yet its 3 units remain taken from the pool.
                                if (!pickingPosition.Confirmed)
                                {
                                    if ((pickingPosition.Allow_partial && hasPartialDetailOnDetailLevel) || (!pickingPosition.Allow_partial && !hasPartialDetailOnPositionLevel))
                                        pickingPosition.Confirmed = true;
                                }
                                #endregion

                                #region Revert changes for PickingHeadPositions if we fail -> Scenario document doesn't allow partial & has entries that are partial
                                if (!hasPartialDetail && hasPartialDetailOnPositionLevel && !pickingPosition.Allow_partial)
                                {
                                    stockSumAmountDict = revertDelegatedStockAmountsForPosition(stockSumAmountDict, pickingPosition);
                                }
                                #endregion

                                // Marks the order as having a short position as soon as any
                                // position reports a short detail; later positions cannot clear
                                // it.
                                if (!hasPartialPosition && hasPartialDetailOnPositionLevel)
                                    hasPartialPosition = true;

                                // Once one position is found non-empty, the remaining positions
                                // are not checked for emptiness.
                                if (isEmpty)
                                {
                                    isEmpty = CheckIfPositionIsEmpty(pickingPosition);
                                }
                            }
                            #endregion

                            #region PickingHead - Revert changes if we fail -> Scenario document doesn't allow partial & has entries that are partial
                            if (!hasPartialDetail && hasPartialPosition && !pickingHead.allow_partial)
                            {
                                stockSumAmountDict = revertDelegatedStockAmountsForDocument(stockSumAmountDict, pickingHead);
                            }
                            #endregion

                            #region PickingHead - Edit confirmed level based on positions
                            // A short position blocks a head that does not allow partial;
                            // otherwise the head is confirmed if at least one position can ship.
                            // Example: a head allowing partial with one full and one empty
                            // position is confirmed, while a head not allowing partial with a
                            // short position is not.
                            if ((hasPartialPosition && !pickingHead.allow_partial))
                            {
                                pickingHead.confirmed = false;
                            }
                            else if (!isEmpty)
                                pickingHead.confirmed = true;
                            else
                                pickingHead.confirmed = false;
                            #endregion
                        }
                        #region Filter when returning data
                        // Heads that arrived confirmed skip evaluation and land here directly; the
                        // available amounts they already carry were taken out of the pool before
                        // the loop.
                        if (pickingHead.confirmed)
                            pickingHeadConfirmedList.Add(pickingOrderList[0]);
                        else
                        {
                            // The flag is parsed with a default of false, so unconfirmed orders
                            // are dropped unless the caller asks for them.
                            if (DbCommPickingHead.PickingFilterParameters.getBoolValue(returnUnconfirmed, false))
                            {
                                pickingHeadUnconfirmedList.Add(pickingOrderList[0]);
                            }
                        }
                        #endregion

                        pickingOrderList.RemoveAt(0);
                    }
                }

                returnList = new List<ResponseDocumentFull>();
                int? departmentId = DbCommPickingHead.PickingFilterParameters.getIntNullableValue(id_department);

                #region Additional filters -> id_department
                if (pickingHeadConfirmedList != null)
                {
                    if (departmentId != null)
                    {
                        // Orders without a customer department pass any department filter; the
                        // others must have a customer_id equal to the requested id. Confirmed
                        // orders are added first, so the result lists confirmed orders by date and
                        // then unconfirmed orders by date.
                        returnList.AddRange(pickingHeadConfirmedList.Where(item => (item.pickingHead.customer_department == null || item.pickingHead.customer_department.customer_id == departmentId.Value)));
                    }
                    else
                    {
                        returnList.AddRange(pickingHeadConfirmedList);
                    }
                }

                if (pickingHeadUnconfirmedList != null)
                {
                    if (departmentId != null)
                    {
                        returnList.AddRange(pickingHeadUnconfirmedList.Where(item => (item.pickingHead.customer_department == null || item.pickingHead.customer_department.customer_id == departmentId.Value)));
                    }
                    else
                    {
                        returnList.AddRange(pickingHeadUnconfirmedList);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error($"GetPickingOrdersForAvailableStock -> userId: {userId}, warehouseId: {id_warehouse}, documentErpSettingList: {documentErpSettingsList}, departmentId: {id_department}, returnUnconfirmed: {returnUnconfirmed}, error: {ex.Message}");
            }
            Log.Information($"GetPickingOrdersForAvailableStock -> userId: {userId}, warehouseId: {id_warehouse}, documentErpSettingList: {documentErpSettingsList}, departmentId: {id_department}, returnUnconfirmed: {returnUnconfirmed}, konec");
            return returnList;
        }

        /// <summary>
        /// Subtracts from the pool every non-zero available amount that non-type-2 details already
        /// hold, clamping each product at zero. Example: 5 free, then details holding 3 and 4 give
        /// 5 − 3 = 2, then 2 − 4 = −2, which is clamped to 0. A null document list returns the pool
        /// unchanged.
        /// </summary>
        private static Dictionary<int, decimal> RemoveAlreadyAssignedAmounts(List<ResponseDocumentFull> originalDocumentList, Dictionary<int, decimal> stockSumAmountDict)
        {
            if (originalDocumentList == null)
                return stockSumAmountDict;

            if (stockSumAmountDict == null)
                stockSumAmountDict = new Dictionary<int, decimal>();

            for (int i = 0; i < originalDocumentList.Count; i++)
            {
                PickingHead pickingHead = originalDocumentList[i].pickingHead;

                for (int j = 0; j < pickingHead.documentPositionList.Count; j++)
                {
                    PickingPosition pickingPosition = pickingHead.documentPositionList[j];
                    // Skips type 2 products to match the main loop, which never draws them from
                    // the pool either.
                    if (pickingPosition.Product.id_bookkeeping_type == 2)
                        continue;

                    for (int k = 0; k < pickingPosition.PositionDetailsDataList.Count; k++)
                    {
                        PickingPositionDetail pickingPositionDetail = pickingPosition.PositionDetailsDataList[k];
                        if (pickingPositionDetail.Available_amount != null && pickingPositionDetail.Available_amount != 0)
                        {
                            // Products that are missing or already at zero are skipped, so a held
                            // amount never creates a key and never pushes a value further below
                            // zero.
                            if (stockSumAmountDict.ContainsKey(pickingPosition.Product.product_id) && stockSumAmountDict[pickingPosition.Product.product_id] != 0)
                            {
                                stockSumAmountDict[pickingPosition.Product.product_id] -= pickingPositionDetail.Available_amount.Value;
                                if (stockSumAmountDict[pickingPosition.Product.product_id] < 0)
                                    stockSumAmountDict[pickingPosition.Product.product_id] = 0;
                            }
                        }
                    }
                }
            }

            return stockSumAmountDict;
        }


        /// <summary>
        /// Adds the document sums into the stock sums key by key, mutating and returning the first
        /// dictionary. Example: stock {7: 10} and documents {7: 3, 9: 2} give {7: 13, 9: 2}. A null
        /// first argument starts from an empty dictionary.
        /// </summary>
        private static Dictionary<int, decimal> MergeSumAmountDictionaries(Dictionary<int, decimal> sumStockDictionary, Dictionary<int, decimal> sumDocumentDictionary)
        {
            if (sumStockDictionary == null)
                sumStockDictionary = new Dictionary<int, decimal>();

            if (sumDocumentDictionary != null)
            {
                foreach (var keyValuePair in sumDocumentDictionary)
                {
                    if (sumStockDictionary.ContainsKey(keyValuePair.Key))
                        sumStockDictionary[keyValuePair.Key] += keyValuePair.Value;
                    else
                        sumStockDictionary.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            return sumStockDictionary;
        }

        /// <summary>
        /// Persists the allow_partial and confirmed flags and the detail available amounts for
        /// every head, position and detail in changeList, all in one transaction. It returns true
        /// on success; on failure it rolls back and throws.
        /// </summary>
        public static bool UpdatePickingOrdersWithAvailableStock(List<PickingHead> changeList, int reset, int save, int workerId, string connectionString)
        {
            Log.Information($"UpdatePickingOrdersWithAvailableStock -> userId: {workerId}, reset: {reset}, save: {save}, začetek");
            long transactionId;
            DataTable pickingHeadTable, pickingPositionTable, pickingPositionDetailTable;

            using (SqlConnection DbConnection = new SqlConnection(connectionString))
            {
                DbConnection.Open();
                using (var Transaction = DbConnection.BeginTransaction())
                {

                    try
                    {
                        using (SqlCommand cmd = new SqlCommand("", DbConnection, Transaction))
                        {
                            // One transaction id per call, derived from the worker, is stamped
                            // into every table row as idt.
                            transactionId = CommonFunctions.GetTransactionId(workerId, cmd);

                            pickingHeadTable = CreatePickingHeadTable();
                            pickingPositionTable = CreatePickingPositionTable();
                            pickingPositionDetailTable = CreatePickingPositionDetailTable();

                            // The tables must be filled before the three updates below, which read
                            // their rows.
                            ParseDataTablesFromList(pickingHeadTable, pickingPositionTable, pickingPositionDetailTable, changeList, transactionId);

                            // Heads, positions and details are updated in that order, all on the
                            // same connection, command and transaction.
                            new DbCommPickingOrdersAvailableStock().UpdatePickingHead(pickingHeadTable, DbConnection, cmd, Transaction, transactionId);
                            new DbCommPickingOrdersAvailableStock().UpdatePickingPosition(pickingPositionTable, DbConnection, cmd, Transaction, transactionId);
                            new DbCommPickingOrdersAvailableStock().UpdatePickingDetails(pickingPositionDetailTable, DbConnection, cmd, Transaction, transactionId);

                            // Get all available printers
                            var printers = new DbCommOther().GetPrinters(cmd);
                            if (printers != null && printers.Count > 0)
                            {
                                // SingleOrDefault throws InvalidOperationException when more than
                                // one printer is marked default, which the catch turns into a
                                // rollback.
                                var printerForMerge = printers.SingleOrDefault(printer => printer.Is_default);

                                if (printerForMerge != null)
                                {
                                    // The head table is passed so the label lookup only covers
                                    // heads in changeList.
                                    var results = new DbCommPickingOrdersAvailableStock().GetLabelsForAutomaticPrint(pickingHeadTable, printerForMerge.Printer_id, DbConnection, cmd, Transaction, transactionId);

                                    if (results != null && results.Count > 0)
                                    {
                                        new DbCommOther().MergePrintLabels(results, workerId, cmd, transactionId);
                                    }
                                }
                            }

                            // The commit comes only after all updates and the label merge succeed,
                            // so a failure anywhere undoes the flag changes too.
                            Transaction.Commit();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"UpdatePickingOrdersWithAvailableStock -> userId: {workerId}, reset: {reset}, save: {save}, error: {ex.Message}");
                        // SqlTransaction.Connection becomes null once the transaction has
                        // completed, so this check avoids calling Rollback on a finished
                        // transaction.
                        if (Transaction.Connection != null)
                            Transaction.Rollback();
                        // A new Exception carrying only the original message is thrown, after the
                        // rollback.
                        throw new Exception(ex.Message);
                    }
                }
            }

            Log.Information($"UpdatePickingOrdersWithAvailableStock -> userId: {workerId}, reset: {reset}, save: {save}, konec");
            return true;
        }

        #region Helper methods
        private static DataTable CreatePickingHeadTable()
        {
            DataTable newDataTable = new DataTable("PickingHead");

            // Column order must match the argument order of Rows.Add in ParseDataTablesFromList;
            // idt holds the transaction id.
            newDataTable.Columns.AddRange(new DataColumn[] {
                                                                new DataColumn("id_picking_head", typeof(int)),
                                                                new DataColumn("allow_partial", typeof(bool)),
                                                                new DataColumn("confirmed", typeof(bool)),
                                                                new DataColumn("idt", typeof(long))
                                                          });

            return newDataTable;
        }

        private static DataTable CreatePickingPositionTable()
        {
            DataTable newDataTable = new DataTable("PickingPosition");

            // Same layout as the head table, keyed by position id; Rows.Add fills the columns by
            // position.
            newDataTable.Columns.AddRange(new DataColumn[] {
                                                                new DataColumn("id_picking_position", typeof(int)),
                                                                new DataColumn("allow_partial", typeof(bool)),
                                                                new DataColumn("confirmed", typeof(bool)),
                                                                new DataColumn("idt", typeof(long))
                                                          });
            
            return newDataTable;
        }

        private static DataTable CreatePickingPositionDetailTable()
        {
            DataTable newDataTable = new DataTable("PickingPositionDetail");

            // available_amount is typed object so a row can carry DBNull for details whose amount
            // is null.
            newDataTable.Columns.AddRange(new DataColumn[] {
                                                                new DataColumn("id_picking_position_detail", typeof(int)),
                                                                new DataColumn("available_amount", typeof(object)),
                                                                new DataColumn("idt", typeof(long))
                                                          });

            return newDataTable;
        }

        //the position is empty unless a detail has a positive available amount that covers the expected amount (or partial is allowed)
        private static bool CheckIfPositionIsEmpty(PickingPosition pickingPosition)
        {
            // Example with expected 5: a detail with 3 available does not count when partial is
            // disallowed but does when partial is allowed; a detail with 5 available counts either
            // way. Null or zero amounts never count.
            for (int i = 0; i < pickingPosition.PositionDetailsDataList.Count; i++)
            {
                PickingPositionDetail pickingPositionDetail = pickingPosition.PositionDetailsDataList[i];

                if (pickingPositionDetail.Available_amount != null && pickingPositionDetail.Available_amount > 0)
                {
                    if ((!pickingPosition.Allow_partial && (pickingPositionDetail.Available_amount.GetValueOrDefault(0) >= pickingPositionDetail.Expected_amount.GetValueOrDefault(0))) || pickingPosition.Allow_partial)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Null amounts count as zero. Example: expected 5 with available null is partial, and
        /// expected null with available 2 is not.
        /// </summary>
        private static bool CheckIfDetailIsPartial(decimal? expected_amount, decimal? available_amount)
        {
            return available_amount.GetValueOrDefault() < expected_amount.GetValueOrDefault() ? true : false;
        }

        /// <summary>
        /// Clears the head's confirmed flag and gives every position's delegated amounts back to
        /// the pool.
        /// </summary>
        private static Dictionary<int, decimal> revertDelegatedStockAmountsForDocument(Dictionary<int, decimal> stockSumAmountDict, PickingHead pickingHead)
        {
            pickingHead.confirmed = false;
            for (int i = 0; i < pickingHead.documentPositionList.Count; i++)
            {
                PickingPosition pickingPosition = pickingHead.documentPositionList[i];

                stockSumAmountDict = revertDelegatedStockAmountsForPosition(stockSumAmountDict, pickingPosition);
            }

            return stockSumAmountDict;
        }

        /// <summary>
        /// Clears Confirmed first, even for type 2 products, which then return without touching
        /// amounts because they never drew from the pool. For other products each non-null amount
        /// is added back to its product (creating the key if absent) and then set to null. Example:
        /// a pool of 0 with details holding 3 and 2 ends at 5, and both details become null.
        /// </summary>
        private static Dictionary<int, decimal> revertDelegatedStockAmountsForPosition(Dictionary<int, decimal> stockSumAmountDict, PickingPosition pickingPosition)
        {
            pickingPosition.Confirmed = false;
            if (pickingPosition.Product.id_bookkeeping_type == 2)
                return stockSumAmountDict;
            for (int k = 0; k < pickingPosition.PositionDetailsDataList.Count; k++)
            {
                PickingPositionDetail pickingPositionDetail = pickingPosition.PositionDetailsDataList[k];

                if (pickingPositionDetail.Available_amount != null)
                {
                    if (stockSumAmountDict.ContainsKey(pickingPosition.Product.product_id))
                    {
                        stockSumAmountDict[pickingPosition.Product.product_id]+= pickingPositionDetail.Available_amount.Value;
                    }
                    else
                    {
                        stockSumAmountDict.Add(pickingPosition.Product.product_id, pickingPositionDetail.Available_amount.Value);
                    }
                    pickingPositionDetail.Available_amount = null;
                }
            }

            return stockSumAmountDict;
        }

        /// <summary>
        /// Flattens the head, position and detail hierarchy into one row per object, tagging every
        /// row with the same idt.
        /// </summary>
        private static void ParseDataTablesFromList(DataTable pickingHeadTable, DataTable pickingPositionTable, DataTable pickingPositionDetailTable, List<PickingHead> changeList, long idt)
        {
            for (int pickingHeadCounter = 0; pickingHeadCounter < changeList.Count; pickingHeadCounter++)
            {
                PickingHead pickingHead = changeList[pickingHeadCounter];

                pickingHeadTable.Rows.Add(pickingHead.picking_head_id, pickingHead.allow_partial, pickingHead.confirmed, idt);

                for (int pickingPositionCounter = 0; pickingPositionCounter < pickingHead.documentPositionList.Count; pickingPositionCounter++)
                {
                    PickingPosition pickingPosition = pickingHead.documentPositionList[pickingPositionCounter];

                    pickingPositionTable.Rows.Add(pickingPosition.Id_picking_position, pickingPosition.Allow_partial, pickingPosition.Confirmed, idt);

                    for (int pickingPositionDetailCounter = 0; pickingPositionDetailCounter < pickingPosition.PositionDetailsDataList.Count; pickingPositionDetailCounter++)
                    {
                        PickingPositionDetail pickingPositionDetail = pickingPosition.PositionDetailsDataList[pickingPositionDetailCounter];

                        // A null available amount is stored as DBNull.Value; otherwise the boxed
                        // decimal is stored.
                        pickingPositionDetailTable.Rows.Add(pickingPositionDetail.Id_picking_position_detail,
                                                                pickingPositionDetail.Available_amount == null ? System.DBNull.Value : (object)pickingPositionDetail.Available_amount,
                                                                idt);
                    }
                }
            }
        }
        #endregion
    }
}
