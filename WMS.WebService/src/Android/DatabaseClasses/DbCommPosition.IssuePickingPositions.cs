/*
 * Builds and navigates the picking view of issue documents and maintains picking detail rows,
 * running its queries through a caller-supplied SqlCommand whose text and parameters the database
 * methods overwrite, so calls sharing one command must run one after another. A lookup resolves a
 * picking detail row for a serial, and a delete routine removes document position details while
 * keeping stock in step and dropping an emptied parent position. Two navigation methods return
 * null when nothing is left to pick; otherwise they step from the last navigated position by
 * move_by, wrapping around, to the next unfinished position. The refactored loader builds those
 * positions by allocating stock to order requests in turn, then groups, recalculates and sorts the
 * lines. Two helpers keep a comma-separated id column on a DataRow.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.Android.DatabaseClasses.WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using IssuePickingNormalizerMod = WMS.WebService.Android.BusinessLogic.IssuePickingNormalizer;
using StockToOrderAlocatorMod = WMS.WebService.Android.BusinessLogic.StockToOrderAlocator;
using DocumentViewBuilderMod = WMS.WebService.Android.BusinessLogic.DocumentViewBuilder;
using DocumentMissingLinesExpanderMod = WMS.WebService.Android.BusinessLogic.DocumentMissingLinesExpander;
using DocumentOriginalProductHeaderExpanderMod = WMS.WebService.Android.BusinessLogic.DocumentOriginalProductHeaderExpander;
using DocumentViewSorterMod = WMS.WebService.Android.BusinessLogic.DocumentViewSorter;
namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns the id of the picking detail row for a picking position, preferring a row with
        /// the given serial over one with no serial; returns null when no position id is given or
        /// no row matches.
        /// </summary>
        public int? getPickingPositionDetailId(SqlCommand command, int? pickingPositionId, int? productSerialId)
        {
            if (pickingPositionId != null)
            {
                // In SQL Server, NULLs sort first in ascending order, so ORDER BY ... DESC puts an
                // exact serial match ahead of a NULL-serial row. With a null productSerialId the
                // equality never holds, so only NULL-serial rows can match.
                command.CommandText = " SELECT id FROM picking_position_detail " +
                                      " WHERE id_picking_position = @id_picking_position " +
                                      " AND (id_product_serial = @id_product_serial OR id_product_serial IS NULL) " +
                                      " ORDER BY id_product_serial DESC ";
                // The command is shared with other calls, so earlier parameters are removed before
                // new ones are bound.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_position", pickingPositionId);
                command.Parameters.AddWithValue("@id_product_serial", (productSerialId == null) ? (object)DBNull.Value : productSerialId);
                // ExecuteScalar yields the first column of the first row, i.e. the preferred
                // match, or null when there are no rows.
                object returnValue = command.ExecuteScalar();
                if (returnValue != null && returnValue != DBNull.Value)
                    return Convert.ToInt32(returnValue);
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Deletes the given document position details, first reversing each one's stock effect,
        /// then reports the parent position's new sum and deletes the parent when it has no details
        /// left.
        /// </summary>
        internal global::WMS.Domain.Android.Response.ResponseDocumentPositionDetail deletePickingPositionDetails(SqlCommand command, global::WMS.Domain.Android.Request.RequestDocumentPositionDetailIds requestPositionDetails, int transactionId)
        {
            global::WMS.Domain.Android.Response.ResponseDocumentPositionDetail response = new global::WMS.Domain.Android.Response.ResponseDocumentPositionDetail();
            DbCommStock comm = new DbCommStock();

            int affectedRows = 0;
            // -1 marks "parent not resolved yet"; it also stays -1 for an empty id list, so the
            // parent steps below are skipped and only affectedRows = 0 is returned.
            int parentPositionId = -1;
            foreach (int documentPositionDetailId in requestPositionDetails.documentPositionDetailIds)
            {
                // The parent is looked up once, from the first id only, so every id in the request
                // is treated as belonging to that same position.
                if (parentPositionId == -1)
                    parentPositionId = getParentPositionForDetail(command, requestPositionDetails.documentPositionDetailIds[0]);

                // Stock is adjusted before the DELETE, while the detail row still exists to be
                // read.
                comm.updateStockAmountOnPositionDetailDelete(command, documentPositionDetailId, transactionId);
                
                command.CommandText = "DELETE FROM document_position_detail WHERE id = @currentId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@currentId", documentPositionDetailId);
                command.ExecuteNonQuery();
                // Counts loop passes, not rows actually reported deleted by ExecuteNonQuery.
                affectedRows++;
            }
            response.affectedRows = affectedRows;
            if (parentPositionId != -1)
            {
                response.positionSumAmount = getPositionSumAmount(command, parentPositionId);
                // The sum is read before the possible parent deletion, so the response still
                // carries the position's final sum.
                if (countPositionDetails(command, parentPositionId) == 0)
                    response.parentPositionDeleted = deletePosition(command, parentPositionId);
                else
                    response.parentPositionDeleted = false;
            }
            return response;
        }
        /// <summary>
        /// Finds the next issue position to navigate to, starting from the one identified by the
        /// last_navigated ids and moving move_by steps (negative moves backwards); returns null
        /// when every navigable position is already prepared.
        /// </summary>
        internal global::WMS.Domain.Android.Response.ResponseDocumentPosition getNavigatedIssuePickingPositionBasicInfo(SqlCommand command, int head_id, int last_navigated_location_id, int last_navigated_product_id, int last_navigated_picking_position_id, int last_navigated_document_position_id, int move_by, int worker_id, int docType, DateTime? packageDate)
        {
            List<global::WMS.Domain.Android.Response.ResponseDocumentPosition> issuePositions = new List<global::WMS.Domain.Android.Response.ResponseDocumentPosition>();
            issuePositions = getPickingPositionsIssue(command, null, head_id, false, packageDate);
            // check if the document is fully prepared
            bool checkIfResultDocumentIsFullyPrepared = true;
            foreach (global::WMS.Domain.Android.Response.ResponseDocumentPosition issuePosition in issuePositions)
            {
                // A negative expected amount counts as prepared once the picked plus unbound sum
                // is at or below it; a non-negative one once that sum reaches it. Only positions
                // with a navigated location and navigation enabled are checked.
                if (issuePosition.expected_amount != null && issuePosition.expected_amount < 0)
                {
                    if (issuePosition.sum_amount + issuePosition.unbinded_sum_amount > issuePosition.expected_amount && issuePosition.id_location_navigated != null && issuePosition.location_navigation_disabled != true)
                    {
                        checkIfResultDocumentIsFullyPrepared = false;
                        break;
                    }
                }
                if (!(issuePosition.expected_amount < 0) && issuePosition.sum_amount + issuePosition.unbinded_sum_amount < issuePosition.expected_amount && issuePosition.id_location_navigated != null && issuePosition.location_navigation_disabled != true)
                {
                    checkIfResultDocumentIsFullyPrepared = false;
                    break;
                }
            }
            if (checkIfResultDocumentIsFullyPrepared)
                return null;
            int toggledDocPosIndex = -1;
            // The start position is matched by picking position id when given; otherwise by
            // document position id alone when no location is given; otherwise by location and
            // document position id. If no branch applies or nothing matches, the index stays -1
            // and the method throws below.
            if (last_navigated_picking_position_id != -1)
                toggledDocPosIndex = issuePositions.FindIndex(item => (item.id_location_navigated == last_navigated_location_id && item.id_picking_position == last_navigated_picking_position_id && item.product_id == last_navigated_product_id));
            else if (last_navigated_location_id == -1)
                toggledDocPosIndex = issuePositions.FindIndex(item => (item.id == last_navigated_document_position_id) && (item.product_id == last_navigated_product_id));
            else if (last_navigated_document_position_id != -1)
                toggledDocPosIndex = issuePositions.FindIndex(item => (item.id_location_navigated == last_navigated_location_id && item.id == last_navigated_document_position_id && item.product_id == last_navigated_product_id));
            // Only the forward step is capped; a large negative move_by is handled by the wrap to
            // the end inside the loop.
            if (move_by >= issuePositions.Count)
                move_by = issuePositions.Count - 1;
            if (toggledDocPosIndex != -1)
            {
                int toggledIndex = 0;
                int internalIncr = 0;
                // Each pass tries start + move_by + internalIncr and grows internalIncr one step
                // in the move direction. Example with 5 positions, start 3, move_by 1: tries 4; if
                // skipped, 3+1+1 = 5 is past the end, so it wraps to index 0 with move_by 1 and
                // continues 1, 2, and so on.
                do  // loop must run at least once
                {
                    // Wrapping resets the start to the wrap point itself, so that end position is
                    // tested before stepping on.
                    if (toggledDocPosIndex + move_by + internalIncr < 0)
                    {
                        toggledIndex = issuePositions.Count - 1;
                        toggledDocPosIndex = toggledIndex;
                        internalIncr = 0;
                        move_by = -1;   //if there is not enough positions to skip by move_by value, change the direction of move
                    }
                    else if (toggledDocPosIndex + move_by + internalIncr >= issuePositions.Count)
                    {
                        toggledIndex = 0;
                        toggledDocPosIndex = toggledIndex;
                        internalIncr = 0;
                        move_by = 1;   //if there is not enough positions to skip by move_by value, change the direction of move
                    }
                    else
                    {
                        toggledIndex = toggledDocPosIndex + move_by + internalIncr;
                        // With move_by 0 the first candidate is the current position itself; if it
                        // is skipped, the search then moves forward.
                        internalIncr += move_by < 0 ? -1 : 1;
                    }
                }
                // A candidate is skipped when it has no navigated location, navigation is
                // disabled, or its picked sum alone (without the unbound sum) already meets the
                // expected amount in the direction given by its sign.
                while (toggledIndex >= 0 && toggledIndex < issuePositions.Count && (
                    (issuePositions[toggledIndex].id_location_navigated == null || issuePositions[toggledIndex].location_navigation_disabled == true)
                    ||
                    (issuePositions[toggledIndex].expected_amount < 0 && issuePositions[toggledIndex].sum_amount <= issuePositions[toggledIndex].expected_amount)
                    ||
                    (!(issuePositions[toggledIndex].expected_amount < 0) && issuePositions[toggledIndex].sum_amount >= issuePositions[toggledIndex].expected_amount)
                ));
                if (issuePositions[toggledIndex].id_location_navigated != null)
                    return issuePositions[toggledIndex];
                else
                    throw new BusinessLogicException(EnumErrorMsg.NAVIGATE_POSITION_ERROR_NO_NAVIGATED_LOCATION, null);
            }
            else
                throw new BusinessLogicException(EnumErrorMsg.NAVIGATION_CURRENT_POSITION_NOT_FOUND, null);
        }

        /// <summary>
        /// Same navigation as the method above, but over DocumentPositionViewLine rows from the
        /// refactored loader, with the prepared test delegated to isIssuePositionPrepared and lines
        /// without Source_Id_Location_From skipped.
        /// </summary>
        internal global::WMS.Domain.Android.Internal.DocumentPositionViewLine getNavigatedIssuePickingPositionBasicInfoRefactored(
            SqlCommand command, int head_id, int last_navigated_location_id,
            int last_navigated_product_id, int last_navigated_picking_position_id,
            int last_navigated_document_position_id, int move_by, int worker_id,
            int docType, DateTime? packageDate)
        {
            List<global::WMS.Domain.Android.Internal.DocumentPositionViewLine> issuePositions =
                getPickingPositionsIssueRefactored(command, null, head_id,
                    (EnumDocumentType)docType, packageDate);

            // A null or empty list means there is nothing to navigate, so null is returned rather
            // than an error.
            if (issuePositions == null || issuePositions.Count == 0)
                return null;

            // Stays true unless some line with a source location is not yet prepared; then no
            // destination exists and null is returned.
            bool noneAvailable = true;
            foreach (global::WMS.Domain.Android.Internal.DocumentPositionViewLine issuePosition in issuePositions)
            {
                if (issuePosition.Source_Id_Location_From == null)
                    continue;

                if (!isIssuePositionPrepared(issuePosition))
                {
                    noneAvailable = false;
                    break;
                }
            }

            if (noneAvailable)
                return null;

            int toggledDocPosIndex = -1;
            if (last_navigated_picking_position_id != -1)
            {
                // Here the picking position id is compared against Id_Order_Position.
                toggledDocPosIndex = issuePositions.FindIndex(item =>
                    item.Source_Id_Location_From == last_navigated_location_id
                    && item.Id_Order_Position == last_navigated_picking_position_id
                    && item.Id_Product == last_navigated_product_id);
            }
            else if (last_navigated_location_id == -1)
            {
                toggledDocPosIndex = issuePositions.FindIndex(item =>
                    item.Id_Document_Position == last_navigated_document_position_id
                    && item.Id_Product == last_navigated_product_id);
            }
            else if (last_navigated_document_position_id != -1)
            {
                toggledDocPosIndex = issuePositions.FindIndex(item =>
                    item.Source_Id_Location_From == last_navigated_location_id
                    && item.Id_Document_Position == last_navigated_document_position_id
                    && item.Id_Product == last_navigated_product_id);
            }

            if (move_by >= issuePositions.Count)
                move_by = issuePositions.Count - 1;

            // Thrown before the search, so an unmatched start position never reaches the wrap
            // logic.
            if (toggledDocPosIndex == -1)
                throw new BusinessLogicException(
                    EnumErrorMsg.NAVIGATION_CURRENT_POSITION_NOT_FOUND, null);

            global::WMS.Domain.Android.Internal.DocumentPositionViewLine result = null;
            int toggledIndex = 0;
            int internalIncr = 0;
            // Uses the same stepping and wrap rules as the older method; a continue in this
            // do-while goes to the result == null test, which is still true, so the search carries
            // on.
            do  // loop must run at least once
            {
                if (toggledDocPosIndex + move_by + internalIncr < 0)
                {
                    toggledIndex = issuePositions.Count - 1;
                    toggledDocPosIndex = toggledIndex;
                    internalIncr = 0;
                    move_by = -1;
                }
                else if (toggledDocPosIndex + move_by + internalIncr >= issuePositions.Count)
                {
                    toggledIndex = 0;
                    toggledDocPosIndex = toggledIndex;
                    internalIncr = 0;
                    move_by = 1;
                }
                else
                {
                    toggledIndex = toggledDocPosIndex + move_by + internalIncr;
                    internalIncr += move_by < 0 ? -1 : 1;
                }

                if (toggledIndex < 0 || toggledIndex >= issuePositions.Count)
                    break;

                global::WMS.Domain.Android.Internal.DocumentPositionViewLine v = issuePositions[toggledIndex];

                if (v.Source_Id_Location_From == null)
                {
                    continue;
                }

                // A prepared line is skipped; the first line with a source location that is not
                // prepared becomes the result.
                bool pendingSuspenseQuantity = isIssuePositionPrepared(v);

                if (pendingSuspenseQuantity)
                    continue;

                result = v;

                break;

            } while (result == null);

            // Reached with a null result only when the range break fired, which is reported as
            // having no navigated location.
            if (result != null && result.Source_Id_Location_From != null)
            {
                return result;
            }
            else
                throw new BusinessLogicException(EnumErrorMsg.NAVIGATE_POSITION_ERROR_NO_NAVIGATED_LOCATION, null);
        }

        /// <summary>
        /// Builds the issue view lines for a document, optionally for one product: loads orders,
        /// stock and on-document picks, allocates stock to each normalized request in order, then
        /// expands, groups, recalculates and sorts the lines.
        /// </summary>
        public List<global::WMS.Domain.Android.Internal.DocumentPositionViewLine> getPickingPositionsIssueRefactored(SqlCommand command, int? product_id, int id_document_head, EnumDocumentType docType, DateTime? package_date = null)
        {
            // A missing setting gives a null Int_value, and Convert.ToInt32 turns null into 0,
            // which then serves as the sort mode.
            int issueSortMode = Convert.ToInt32(CommonFunctions.GetDocumentSetting(command,
                    connectionString: null,
                    id_document_erp_setting: null,
                    id_document_head: id_document_head,
                    inventory: false, 
                    id_setting_type: WMS.Domain.IFC.DOCUMENT_SETTING.METHOD_OF_ISSUING_STOCK)?.Int_value);

            DbDocument document = DbDocument.Load(command, id_document_head);

            DbOrdersForDocument orders = DbOrdersForDocument.Load(command, id_document_head, package_date, product_id, 1);
            DbStockSlice stockSlice = DbStockSlice.Load(command, id_document_head, product_id);
            // The hard reservation cap is applied to the loaded stock slice before any allocation,
            // and the capped product ids are passed on to line building.
            HardReservationCapper.Result hardReserveResult = HardReservationCapper.Apply(command, id_document_head, stockSlice, product_id);

            DbOnDocPicksBuilder.Result onDocPicksResult = DbOnDocPicksBuilder.Load(command, id_document_head, product_id);
            
            List<AllocationRequest> requests = IssuePickingNormalizerMod.Build(orders, stockSlice);

            List<DocumentPositionViewLine> result = new List<DocumentPositionViewLine>();

            // Requests are processed in list order, and each allocation is consumed from the
            // shared slice, so earlier requests take stock first and later ones see only what
            // remains.
            foreach (AllocationRequest request in requests)
            {
                // Receive requests get no stock allocation; their line is built only from
                // on-document picks.
                if (request.Is_Receive)
                {
                    IEnumerable<DocumentPositionViewLine.ProductPick> onDocPicks =
                        DbOnDocPicksBuilder.ResolveForRequest(request, onDocPicksResult);

                    DocumentPositionViewLine line =
                        DocumentViewBuilderMod.BuildLine(request,
                            alloc: null,
                            productCode: null,
                            productName: null,
                            onDocPicks: onDocPicks,
                            productIdsWithReservationCap: null);

                    // One built line can yield several rows, one per pick location, and every
                    // segment is added to the result.
                    foreach (DocumentPositionViewLine rowSegment in DocumentViewBuilderMod.SplitByPickLocation(line))
                        result.Add(rowSegment);
                    continue;
                }

                // Candidates are filtered for this request, then ordered by the document's issue
                // sort mode before allocation.
                List<DbStockSlice.StockRow> stockCandidates = FilterStockCandidates.Run(request, stockSlice);
  
                List<DbStockSlice.StockRow> sortedCandidates = StockSortStrategy.Run(stockCandidates, (StockSortStrategy.SortMode)issueSortMode);

                StockToOrderAlocatorMod.AllocationResult applied = StockToOrderAlocatorMod.Run(request, sortedCandidates);
                // Deducting the applied quantities from the slice here prevents the same stock row
                // from being allocated twice.
                StockToOrderAlocatorMod.ApplyConsumptionToSlice(stockSlice, applied);


                IEnumerable<DocumentPositionViewLine.ProductPick> onDocPicksForRequest =

                    DbOnDocPicksBuilder.ResolveForRequest(request, onDocPicksResult);

                DocumentPositionViewLine v = DocumentViewBuilderMod.BuildLine(request,
                    applied,
                    null,
                    null,
                    onDocPicksForRequest,
                    hardReserveResult.ProductIdsWithReservationCap);

                foreach (var rowSegment in DocumentViewBuilderMod.SplitByPickLocation(v))
                    result.Add(rowSegment);
            }

            // Header product views and free lines are added after allocation, so they take no part
            // in stock consumption.
            result = DocumentOriginalProductHeaderExpanderMod.AppendHeaderProductViews(result);

            result.AddRange(DbDocumentFreeLinesBuilder.Build(command, id_document_head, product_id));

            List<DocumentPositionViewLine> lines = result.Where(v => v.Is_Receive == false).ToList();

            // Non-receive lines are placed ahead of receive lines in the rebuilt list.
            List<DocumentPositionViewLine> receiveLines = result.Where(v => v.Is_Receive == true).ToList();
            {
                result = DocumentMissingLinesExpanderMod.AppendMissingLines(lines);
                result = new List<DocumentPositionViewLine>(lines.Count + receiveLines.Count);
                result.AddRange(lines);
                result.AddRange(receiveLines);
            }

            // Grouping runs before the parent quantity and deviation calculations, which then work
            // on the grouped list in place before the final sort.
            result = DocumentViewBuilderMod.GroupDelegatedLinesByLocation(result);

            DocumentViewBuilderMod.RecalculateQtyOrderedOnParentPosition(result);

            DocumentViewBuilderMod.calculateAllowedQuantityDeviations(result);

            result = DocumentViewSorterMod.Run(command, id_document_head, result);

            return result;
        }

        /// <summary>
        /// Appends a document position id to the row's id_document_position_CSV column unless it is
        /// already listed, e.g. "12,15" plus 7 becomes "12,15,7", while plus 15 stays "12,15".
        /// </summary>
        private void AddIdToCSVColumn(DataRow row, object documentId)
        {
            string id = documentId.ToString();
            
            if (row["id_document_position_CSV"] == DBNull.Value 
                || string.IsNullOrEmpty(row["id_document_position_CSV"].ToString()))
            {
                row["id_document_position_CSV"] = id;
            }
            else
            {
                string existingIds = row["id_document_position_CSV"].ToString();
                // The duplicate test compares whole tokens exactly, without trimming, so "1" is
                // not treated as contained in "12".
                if (!existingIds.Split(',').Contains(id))  // Kontrola, zda se CSV již nesplitne na Id dokladové pozice
                {
                    row["id_document_position_CSV"] = existingIds + "," + id;
                }
            }

            
        }
        /// <summary>
        /// Reads id_document_position_CSV back as integers, dropping tokens that do not parse; for
        /// example "12, x ,15" gives [12, 15].
        /// </summary>
        private List<int> GetDocumentPositionIds(DataRow row)
        {
            // Kontrola, zda je sloupec id_document_position_CSV prázdný nebo neobsahuje žádné platné hodnoty
            if (row["id_document_position_CSV"] == DBNull.Value 
                || string.IsNullOrEmpty(row["id_document_position_CSV"].ToString()))
            {
                // Pokud je prázdný, vrátíme prázdný seznam
                return new List<int>();
            }

            // Pokud je hodnota platná, provedeme split a konverzi do seznamu int
            return row["id_document_position_CSV"].ToString().Split(',')  // Rozdělení podle ','
                       .Select(id => id.Trim())  // Odstranění mezer
                       .Where(id => int.TryParse(id, out _))  // Ověření, zda je to validní číslo
                       .Select(id => int.Parse(id))  // Převod na int
                       .ToList();  // Vrácení výsledku jako seznam
        }

    }
}
