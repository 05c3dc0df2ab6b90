//using Microsoft.Extensions.Configuration;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Android.Response.Android;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
//using WMS.Domain.Manager.CustomerErp.Ralrono;
//using WMS.Domain.Manager.CustomerErp.Response;
using WMS.Domain.Response;
//using WMS.WebService.Android.DatabaseAccess;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.Mappers;
//using WMS.WebService.Settings;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns serial-to-amount pairs for the stock rows of one product at one location that
        /// sit on an Active SSCC. It uses the caller's command and overwrites that command's text
        /// and parameters. A null location runs no query and returns an empty dictionary. Any
        /// database error is logged at fatal level and swallowed, so the caller gets whatever rows
        /// were read before the failure.
        /// </summary>
        private Dictionary<string, decimal> getAmountOnSSCCForK(int productId, int? locationId, int documentHeadId, SqlCommand command)
        {
            Dictionary<string, decimal> SSCCContentForKLocation = new Dictionary<string, decimal>();

            if (locationId != null)
            {
                try
                {
                    // The sscc join is LEFT, but the filter on sscc.id_status together with
                    // stock.id_sscc IS NOT NULL keeps only rows on a pallet whose status is
                    // Active.
                    command.CommandText = @"SELECT product_serial.serial product_serial, stock.amount stock_sscc_amount
                                            FROM stock 
                                            LEFT JOIN product_serial WITH (NOLOCK) ON product_serial.id = stock.id_product_serial
                                            LEFT JOIN sscc WITH (NOLOCK) ON sscc.id = stock.id_sscc
                                            WHERE 
                                            stock.id_product = @id_product AND 
                                            stock.id_location = @id_location AND 
                                            sscc.id_status = @id_status AND 
                                            stock.id_sscc IS NOT NULL";

                    // The same SqlCommand is reused across queries, so parameters left from an
                    // earlier call must be removed before these names are added again.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", productId);
                    command.Parameters.AddWithValue("@id_location", locationId);
                    command.Parameters.AddWithValue("@id_status", (int)EnumDBValues.ssccStatus.Active);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Keys are serials, so two stock rows with the same serial make Add
                            // throw. That exception lands in the catch below, and the dictionary
                            // keeps only the rows added before it.
                            SSCCContentForKLocation.Add(DbCommHelper.GetStringFromReader(reader, "product_serial"), DbCommHelper.GetDecimalFromReader(reader, "stock_sscc_amount"));
                        }
                    }
                }
                catch (Exception exNapaka)
                {
                    Log.Fatal($"getAmountOnSSCCForK -> Document ID: {documentHeadId}, Product ID: {productId}, error: {exNapaka.Message}");
                }
            }

            return SSCCContentForKLocation;
        }

        /// <summary>
        /// Runs the same query and filters as getAmountOnSSCCForK but reads only the serial column.
        /// The result is a list of serials without amounts, and repeated serials are kept. A null
        /// location gives an empty list, and errors are logged and swallowed.
        /// </summary>
        private List<string> getAmountOnSSCCForS(int productId, int? locationId, int documentHeadId, SqlCommand command)
        {
            List<string> SSCCContentForKLocation = new List<string>();

            if (locationId != null)
            {
                try
                {
                    command.CommandText = @"SELECT product_serial.serial product_serial
                                            FROM stock 
                                            LEFT JOIN product_serial WITH (NOLOCK) ON product_serial.id = stock.id_product_serial
                                            LEFT JOIN sscc WITH (NOLOCK) ON sscc.id = stock.id_sscc
                                            WHERE 
                                            stock.id_product = @id_product AND 
                                            stock.id_location = @id_location AND 
                                            sscc.id_status = @id_status AND 
                                            stock.id_sscc IS NOT NULL";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", productId);
                    command.Parameters.AddWithValue("@id_location", locationId);
                    command.Parameters.AddWithValue("@id_status", (int)EnumDBValues.ssccStatus.Active);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            SSCCContentForKLocation.Add(DbCommHelper.GetStringFromReader(reader, "product_serial"));
                        }
                    }
                }
                catch (Exception exNapaka)
                {
                    Log.Fatal($"getAmountOnSSCCForS -> Document ID: {documentHeadId}, Product ID: {productId}, error: {exNapaka.Message}");
                }
            }

            return SSCCContentForKLocation;
        }

        /// <summary>
        /// Blanks note fields on a position detail according to two document settings read with the
        /// same command. A setting that is missing yields null through ?., which is not 1, so it
        /// changes nothing. responseDetail.id must have a value whenever a branch is taken, because
        /// .Value is read.
        /// </summary>
        private void processPositionNotes(SqlCommand command, int documentHeadId, int documentErpSettingId, ResponseDocumentPositionDetail responseDetail)
        {
            if (CommonFunctions.GetDocumentSetting(command, null, id_document_head: documentHeadId, id_setting_type: (int)EnumDBValues.documentSettingType.ADIT_RemoveSendingSerialAndLot)?.Int_value == 1)
            {
                // The lot note is cleared only for a detail that has a serial and is flagged as
                // having an unchangeable serial or lot.
                if (responseDetail.serial != null && responseDetail.unchangeable_serial_or_lot)
                {
                    SetLotNoteOnPositionDetail(command, documentErpSettingId, responseDetail.id.Value, "");
                }
            }

            if (CommonFunctions.GetDocumentSetting(command, null, id_document_head: documentHeadId, id_setting_type: (int)EnumDBValues.documentSettingType.ADIT_RemoveSendingDueDate)?.Int_value == 1)
            {
                // The lot date note is cleared only when the due date was explicitly marked as not
                // acceptable. A true value leaves it alone.
                if (responseDetail.dueDateAcceptable == false)
                {
                    SetLotDateNoteOnPositionDetail(command, documentErpSettingId, responseDetail.id.Value, "");
                }
            }
        }

        /// <summary>
        /// Decides whether a document's amounts are fully processed. When
        /// ADIT_IssueAllServicePositionsAfterStoring is 1, the per-position comparison is ignored
        /// and the answer comes only from checkIfDocumentOneHundredPercentFilled. Otherwise the
        /// result is false as soon as any relevant position differs from its expected amount.
        /// </summary>
        private bool isExpectedAmountProcessed(List<ResponseDocumentPosition> positionList, int documentHeadId, string connectionString)
        {
            // A position counts only if it belongs to a picking head or is a service product, and
            // it has an expected amount. For example, expected 10 with a sum of 8 makes this true,
            // while a position whose expected_amount is null is skipped.
            bool anyPositionExpectedAmountNotMatches = positionList.Any(pos => (
                    ((pos.picking_head != null) ||
                    (pos.product_bookkeeping_type_id == (int)EnumDBValues.productBookkeepingType.Service))
                    && pos.expected_amount != null
                    && (pos.sum_amount != pos.expected_amount)));

            // The setting is read through the connection string, because this method receives no
            // open command.
            if (CommonFunctions.GetDocumentSetting(null, connectionString: connectionString, id_document_head: documentHeadId, id_setting_type: (int)EnumDBValues.documentSettingType.ADIT_IssueAllServicePositionsAfterStoring)?.Int_value == 1)
            {
                // A separate connection is opened for the fill check and disposed when the using
                // block ends, including on the early return.
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand("", connection))
                        if (Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess.checkIfDocumentOneHundredPercentFilled(command, documentHeadId, null) == false)
                            return false;
                }
            }
            else if (anyPositionExpectedAmountNotMatches)
                return false;

            return true;
        }

        /// <summary>
        /// Works like isExpectedAmountProcessed but on DocumentPositionViewLine rows. The choice
        /// driven by the setting is the same. The picked quantity comes from the line's picks, or
        /// from its already-on-document quantity when there are no picks.
        /// </summary>
        private bool isExpectedAmountProcessedRefactored(List<DocumentPositionViewLine> positionList, int documentHeadId, string connectionString)
        {
            // A null list is treated as empty, so Any yields false and only the fill check can
            // make the result false.
            positionList ??= new List<DocumentPositionViewLine>();

            // Check if any position doesn't match the expected amount
            bool anyPositionExpectedAmountNotMatches = positionList.Any(line =>
            {
                // A line is relevant when it has a non-empty picking head or is a service product.
                // All other lines never count as mismatches.
                bool isValidType = !string.IsNullOrEmpty(line.Picking_Head) || line.Id_Bookkeeping_Type == (int)EnumDBValues.productBookkeepingType.Service;
                if (!isValidType) return false;

                decimal qtyOrdered = line.Qty_Ordered_Normalized;
                // When Picks is present, its Qty_Filled values are summed, and an empty list sums
                // to 0. Otherwise Qty_Already_OnDoc is used, which may be null.
                decimal? sumPicked = line.Picks != null ? line.Picks.Sum(p => p.Qty_Filled) : line.Qty_Already_OnDoc;

                // A line with no known picked quantity counts as a mismatch. For example, ordered
                // 5 with picks of 2 and 3 matches, while a single pick of 2 does not.
                return sumPicked == null || sumPicked.Value != qtyOrdered;
            });

            // Check the document setting: "ADIT_IssueAllServicePositionsAfterStoring"
            var docSetting = CommonFunctions.GetDocumentSetting(
                null,
                connectionString: connectionString,
                id_document_head: documentHeadId,
                id_setting_type: (int)EnumDBValues.documentSettingType.ADIT_IssueAllServicePositionsAfterStoring
            );

            // When the setting is 1, the document-wide fill check replaces the per-line comparison
            // entirely, and any mismatch found above is ignored.
            if (docSetting?.Int_value == 1)
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    using (var command = new SqlCommand("", connection))
                    {
                        if (!Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess
                            .checkIfDocumentOneHundredPercentFilled(command, documentHeadId, null))
                        {

                            return false;
                        }
                    }
                }
            }
            else if (anyPositionExpectedAmountNotMatches)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Sums expected_amount over the picking position details for one product that are linked
        /// to the document through picking_head_link. The result stays 0 when no row is read or
        /// when an error occurs. Errors are logged and not rethrown.
        /// </summary>
        public async Task<decimal> getAmountForProductOnDocument(int productId, int documentHeadId, SqlCommand command)
        {
            decimal amountForProductOnDocument = 0;

            try
            {
                // The WHERE condition on phl.id_document_head means only picking heads linked to
                // this document contribute. SUM over no matching rows still returns one row, whose
                // value is NULL.
                command.CommandText = $@"SELECT SUM(ppd.expected_amount) expected_amount_for_product
                                        FROM picking_head ph WITH (NOLOCK)
                                        LEFT JOIN picking_position pp WITH (NOLOCK) ON pp.id_picking_head = ph.id
                                        LEFT JOIN picking_position_detail ppd WITH (NOLOCK) ON ppd.id_picking_position = pp.id
                                        LEFT JOIN picking_head_link phl WITH (NOLOCK) ON phl.id_picking_head = ph.id
                                        WHERE phl.id_document_head = @id_document_head AND id_product = @id_product";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productId);
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The aggregate returns a single row, so only the first row is read.
                        amountForProductOnDocument = DbCommHelper.GetDecimalFromReader(reader, "expected_amount_for_product");
                    }
                }
            }
            catch (Exception exNapaka)
            {
                Log.Fatal($"getAmountForProductOnDocument -> Document ID: {documentHeadId}, Product ID: {productId}, error: {exNapaka.Message}");
            }

            return amountForProductOnDocument;
        }

        /// <summary>
        /// Finds the delivery carrier for a document through its delivery method and that method's
        /// carrier setting. The result stays -1 when the document is not found or when an error is
        /// logged.
        /// </summary>
        public async Task<int> getDeliveryCarrierId(int documentHeadId, SqlCommand command)
        {
            int deliveryCarrierId = -1;
            try
            {
                command.CommandText = $@"SELECT delivery_carrier_setting.id_delivery_carrier
                                        FROM document_head
                                        LEFT JOIN delivery_method WITH(NOLOCK) ON delivery_method.id = document_head.id_delivery_method
                                        LEFT JOIN delivery_carrier_setting WITH(NOLOCK) ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                        WHERE document_head.id = @id_document_head";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        deliveryCarrierId = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
                    }
                }
            }
            catch (Exception exNapaka)
            {
                Log.Fatal($"getDeliveryCarrierId -> error: {exNapaka.Message}, Document ID: {documentHeadId}");
            }

            return deliveryCarrierId;
        }

        /// <summary>
        /// Checks that an SSCC currently lies in the warehouse the document works with. A normal
        /// issue uses the document's source location and requires an Active pallet. A reverse
        /// action prefers the destination location, falls back to the source, and requires an
        /// Inactive pallet. The result is true only when both lookups return a value and the ids
        /// are equal.
        /// </summary>
        private bool checkIfSSCCExistInDocumentsWarehouse(RequestIssueSscc requestIssueSscc, bool reverseAction, SqlCommand command)
        {
            command.CommandText = $@"SELECT 
                                        id_location_from, id_location_to 
                                    FROM document_head
                                        WHERE id = @id_document_head";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", requestIssueSscc.id_document_head);

            object documentWarehouseId = null;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    // Reverse actions use the destination first, because the pallet is expected to
                    // be in the location it was moved to.
                    if (reverseAction)
                    {
                        documentWarehouseId = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to");
                        if (documentWarehouseId == null)
                            documentWarehouseId = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                    }
                    else
                    {
                        documentWarehouseId = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from");
                    }
                }
            }

            // Only the parameter name is spliced into the SQL text, and both status values are
            // always added below. The match is against location.id_location_root, so the document
            // location is compared as a root location id.
            command.CommandText = $@"SELECT TOP 1
                                        location.id_location_root 
                                    FROM sscc
                                    JOIN stock on stock.id_sscc = sscc.id
                                    JOIN location on stock.id_location = location.id
                                    WHERE sscc.code = @sscc 
                                    AND location.id_location_root = @id_warehouse
                                    AND sscc.id_status = {(reverseAction ? "@ssccInactive" : "@ssccActive")}";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@sscc", requestIssueSscc.sscc);
            // A missing document location is sent as DBNull, so the SQL equality matches nothing
            // and ExecuteScalar returns null.
            command.Parameters.AddWithValue("@id_warehouse", documentWarehouseId ?? DBNull.Value);
            command.Parameters.AddWithValue("@ssccInactive", (int)EnumDBValues.ssccStatus.Inactive);
            command.Parameters.AddWithValue("@ssccActive", (int)EnumDBValues.ssccStatus.Active);

            object warehouseBySscc = command.ExecuteScalar();

            // Convert.ToInt32 compares the two boxed values as numbers. If either lookup returned
            // nothing, the method answers false.
            if (documentWarehouseId != null && warehouseBySscc != null && Convert.ToInt32(documentWarehouseId) == Convert.ToInt32(warehouseBySscc))
            {
                return true;
            }

            else return false;
        }


        /// <summary>
        /// Books every stock row of one SSCC onto the document inside a single transaction. It
        /// returns a success flag and the id of the last position written. A BusinessLogicException
        /// is rethrown, and the using block then disposes the uncommitted transaction. Any other
        /// error is logged, rolled back and returned as false.
        /// </summary>
        private (bool, int) ExecuteIssueOfSSCC(List<StockContentForSSCC> stockConntentForSSCC, List<ResponseDocumentPosition> positionList, int idDocumentHead, int? idPickingPosition, int userId, string ssccCode, int? idLocationTo, bool allow_more_than_ordered, int documentTypeId, SqlCommand command)
        {
            int retPositionId = -1;

            using (SqlTransaction sqlTran = command.Connection.BeginTransaction())
            {
                // The command must carry the transaction, because SqlClient refuses to run a
                // command on a connection that has a pending transaction unless the command is
                // assigned to it.
                command.Transaction = sqlTran;

                try
                {
                    // One transaction id is taken per call and shared by all positions written
                    // below.
                    long transactionId = CommonFunctions.GetTransactionId(userId, command);

                    DbCommPosition positionMethods = new DbCommPosition();

                    if (idLocationTo != null)
                    {
                        // An empty stock list makes First throw here. That takes the rollback path
                        // and returns (false, -1).
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumDBValues.ssccStatus.Active, false, false, userId, idDocumentHead, documentTypeId, command);
                    }
                    else
                    {
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumDBValues.ssccStatus.Inactive, false, false, userId, idDocumentHead, documentTypeId, command);
                    }

                    // Pretvori seznam vseh pozicij v slovar za iskanje po kljucu}
                    Dictionary<(int product, int destinationLocation), int> positionDictionary = new Dictionary<(int product, int destinationLocation), int>();
                    // The key's second part is filled from source_location_id and is later looked
                    // up with the stock row's location. Positions without an id or a source
                    // location are skipped, and the first position for a key wins.
                    foreach (ResponseDocumentPosition position in positionList)
                    {
                        if (position.id.HasValue && position.source_location_id != null)
                        {
                            if (!positionDictionary.ContainsKey((position.product_id, (int)position.source_location_id)))
                            {
                                positionDictionary.Add((position.product_id, (int)position.source_location_id), (position.id.Value));
                            }
                        }
                    }

                    // Delegated serials are checked only when some position is flagged
                    // contains_delegated_details. Stock rows without a serial are ignored, and
                    // every serial that is present must be one of the delegated serials.
                    var delegatedPositions = positionList.Where(p => p.contains_delegated_details).ToList();
                    bool stockContainsAllExpectedDelegatedSerials = true;

                    if (delegatedPositions.Count > 0)
                    {
                        HashSet<int> delegatedSerials = delegatedPositions
                            .SelectMany(pos => pos.delegatedSerials)
                            .Distinct().ToHashSet();

                        stockContainsAllExpectedDelegatedSerials = stockConntentForSSCC
                            .Where(stock => stock.id_product_serial.HasValue)
                            .All(stock => delegatedSerials.Contains(stock.id_product_serial.Value));
                    }

                    if (true != stockContainsAllExpectedDelegatedSerials)
                    {
                        // The mismatch is rejected only when
                        // ADIT_IssueOnlyExpectedDelegatedDetails is explicitly 0. A missing
                        // setting or any other value lets the issue continue.
                        if (CommonFunctions.GetDocumentSetting(command, null, id_document_head: idDocumentHead, id_setting_type: (int)EnumDBValues.documentSettingType.ADIT_IssueOnlyExpectedDelegatedDetails)?.Int_value == 0)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.SSCC_ISSUE_SSCC_CONTENT_NOT_SAME_AS_DELEGATED);
                        }
                    };

                    // Vsaka stock je dejansko vrstica, ki je ostanek palete
                    foreach (StockContentForSSCC currentStock in stockConntentForSSCC)
                    {
                        // Picks the first position for the same product and navigated location
                        // whose open quantity can take this whole stock row. For example, expected
                        // 10 with a sum of 4 leaves 6, so a row of 5 fits and a row of 7 does not.
                        int? pickingPositionIdByExpectedAmount = positionList.FirstOrDefault(position =>
                                        position.product_id == currentStock.id_product
                                        && position.id_location_navigated == currentStock.id_location
                                        && position.expected_amount > position.sum_amount
                                        && (position.expected_amount - position.sum_amount >= currentStock.amount_on_sscc)
                                   )?.id_picking_position;

                        // With allow_more_than_ordered, the size check is dropped and any position
                        // still short of its expected amount is accepted.
                        if (pickingPositionIdByExpectedAmount == null && allow_more_than_ordered)
                        {
                            pickingPositionIdByExpectedAmount = positionList.FirstOrDefault(position =>
                                                                            position.product_id == currentStock.id_product
                                                                                && position.id_location_navigated == currentStock.id_location
                                                                                && position.expected_amount > position.sum_amount
                                                            )?.id_picking_position;
                        }

                        // Reusing an existing position for the same product and location makes
                        // insertOrUpdatePosition update it rather than add a new one.
                        int? positionIdForPositionDictionary = positionDictionary.ContainsKey((currentStock.id_product, currentStock.id_location)) ? positionDictionary[(currentStock.id_product, currentStock.id_location)] : (int?)null;

                        // When no position on the document targets this destination, the matched
                        // position is not reused, and the request goes out with id null.
                        if (positionIdForPositionDictionary != null && idLocationTo != null)
                        {
                            // Pri prenosu, ki ima vedno za ponori nastavljeno skladisce, lahko pojdejo v ponor tudi produkti, 
                            // ki jih ne rabimo, edino s tem se lahko izognemo, da v ponor ne pride noben produkt
                            if (!positionList.Any(p => p.destination_location_id == idLocationTo))
                                positionIdForPositionDictionary = null;
                        }

                        // A picking position given by the caller takes precedence over the one
                        // found by expected amount.
                        RequestDocumentPosition requestPosition = new()
                        {
                            id = positionIdForPositionDictionary,
                            id_document_head = idDocumentHead,
                            id_picking_position = idPickingPosition ?? pickingPositionIdByExpectedAmount ?? null,
                            id_product = currentStock.id_product,
                            new_amount = currentStock.amount_on_sscc,
                            serial = currentStock.serial,
                            serial_lot = currentStock.serial_lot,
                            serial_due_date_dt = currentStock.serial_due_date,
                            id_location_from = currentStock.id_location,
                            id_location_to = idLocationTo,
                            id_worker = userId,
                            sscc_code = ssccCode
                        };

                        var insertedPosition = positionMethods.insertOrUpdatePosition(command, transactionId, requestPosition);

                        // This value is overwritten on each iteration, so the returned id belongs
                        // to the last stock row processed.
                        retPositionId = insertedPosition.id_document_position;

                        // Newly inserted positions are registered so that later stock rows with
                        // the same product and location update them.
                        if (!positionDictionary.ContainsKey((insertedPosition.id_product, currentStock.id_location)))
                        {
                            positionDictionary.Add((insertedPosition.id_product, (currentStock.id_location)), (insertedPosition.id_document_position));
                        }
                    }

                    // With a destination, the pallet is set Active again after the positions are
                    // written, which is the same status it was given before the loop.
                    if (idLocationTo != null)
                    {
                        updateSsccStatus(stockConntentForSSCC.First().id_sscc, (int)EnumDBValues.ssccStatus.Active, false, false, userId, idDocumentHead, documentTypeId, command);
                    }
                }
                catch (BusinessLogicException)
                {
                    throw;
                }
                catch (Exception exNapaka)
                {
                    // Exceptions other than business ones, including a failing insert, roll back
                    // everything written for this SSCC.
                    Log.Fatal("ExecuteIssueOfSSCC -> error: " + exNapaka.Message);
                    sqlTran.Rollback();
                    return (false, retPositionId);
                }

                // The commit runs only when the loop finished without an exception.
                sqlTran.Commit();
            }
            return (true, retPositionId);
        }

    }
}
