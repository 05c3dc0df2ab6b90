/*
 * Moves stock between rows tied to an SSCC and rows without one, and keeps document position
 * details pointing at the right stock rows. It also changes an SSCC's status and runs whole-SSCC
 * issue and reverse issue requests. Every method works through one caller-supplied SqlCommand
 * whose connection must already be open. Each statement clears the command's parameters before
 * adding its own. The write methods join the caller's transaction when one is set, or else begin
 * their own, and commit or roll back only a transaction they began. The two issue entry points
 * check the warehouse, SSCC status and content, then hand the work to the issue or reverse-issue
 * helpers.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Has two branches. When the SSCC differs from the detail's SSCC, ssccAmount moves from
        /// stock row idStock into a stock row tagged with SSCCId, and the detail's id_stock_to is
        /// repointed to that row. Otherwise a serial product's original row is retagged with the
        /// SSCC. For other products the amount moves from idStockOriginal to idStock, the original
        /// detail is deleted and its amount is added to the target detail. The returned idStock is
        /// the merged row in the first branch and the unchanged idStock in the second.
        /// </summary>
        public StockSSCCMergeResult mergeStockSsccAndUpdateDetailReceive(decimal? ssccAmount, int SSCCId, int detailSSCCid, int idStock, int? idStockOriginal, int documentHeadId, int idDocumentPositionDetail, int? idDocumentPositionDetailOriginal, int idProductType, int workerId, SqlCommand command)
        {
            // This outer try only translates errors. Inner failures have already been rolled back
            // and rethrown by the inner catch blocks before they reach it.
            try
            {
                if (SSCCId != detailSSCCid) // To je samo pri prevzemu, drugače se naredi zgodaj v funkciji premesti 
                {
                    // Records whether this method owns the transaction. A transaction supplied by
                    // the caller is never committed or rolled back here; the caller does that.
                    bool didStartTransaction = false;
                    // Overwritten by ExecuteScalar before it is read. The -1 only fills the
                    // variable so that it is assigned after the try block.
                    object newIdStock = -1;

                    try
                    {
                        // A command on a connection that has an open local transaction must carry
                        // that transaction. Reusing command.Transaction keeps every statement
                        // below in one unit of work.
                        if (command.Transaction == null)
                        {
                            // The new transaction is stored on the command itself, so later
                            // statements and the commit or rollback below all use it.
                            command.Transaction = command.Connection.BeginTransaction();
                            didStartTransaction = true;
                        }

                        // Step 1: Decrease stock.amount by ssccAmount
                        command.CommandText = @"UPDATE stock SET amount = amount - @amount WHERE id = @id_stock";
                        // The same command runs several statements. Without clearing, AddWithValue
                        // would declare "@id_stock" a second time on the next statement.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_stock", idStock);
                        command.Parameters.AddWithValue("@amount", ssccAmount);
                        // Runs before the merge, so the source row is already reduced when the new
                        // SSCC row is filled. For example, amount 10 and ssccAmount 4 leave 6. A
                        // result below the check constraint's limit fails here and is mapped in
                        // the outer catch.
                        command.ExecuteNonQuery();

                        // Step 2: Update id_sscc in matching rows of stock or insert a new row with amount from ssccAmount
                        command.CommandText = @"
                            DECLARE @OutputTable TABLE (UpdatedOrInsertedID INT);

                            MERGE INTO stock AS target
                            USING (SELECT 
                                        id_product, 
                                        id_location, 
                                        id_product_serial, 
                                        idt
                                   FROM stock 
                                   WHERE id = @id_stock) AS source
                            ON target.id_product = source.id_product
                               AND target.id_location = source.id_location
                               AND (target.id_product_serial = source.id_product_serial OR 
                                    (target.id_product_serial IS NULL AND source.id_product_serial IS NULL)) -- Handle NULL case
                               AND target.id_sscc = @id_sscc
                            WHEN MATCHED THEN
                                UPDATE SET 
                                    amount = target.amount + @amount,  -- Increase stock amount
                                    insert_datetime = GETDATE()  -- Update timestamp
                            WHEN NOT MATCHED THEN
                                INSERT (id_product, id_location, id_product_serial, amount, insert_datetime, idt, id_sscc)
                                VALUES (source.id_product, source.id_location, source.id_product_serial, @amount, GETDATE(), source.idt, @id_sscc)
                            OUTPUT inserted.id INTO @OutputTable; -- Capture inserted ID

                            -- Return the affected ID (either updated or inserted)
                            SELECT UpdatedOrInsertedID FROM @OutputTable; 
                        ";

                        // The merge matches a row with the same product, location and serial (two
                        // NULL serials count as equal) that is already tagged with @id_sscc. A
                        // match adds @amount to it. With no match, a new row is inserted that
                        // copies the source's idt and carries @amount. Either way OUTPUT
                        // inserted.id records the affected row.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_stock", idStock);
                        command.Parameters.AddWithValue("@id_sscc", SSCCId);
                        command.Parameters.AddWithValue("@amount", ssccAmount);

                        // ExecuteScalar reads the final SELECT from the table variable, because
                        // OUTPUT INTO returns no rows of its own. For example, source row 15 and
                        // an existing SSCC-7 row 22 holding 3 with ssccAmount 4: row 22 becomes 7
                        // and 22 is returned.
                        newIdStock = command.ExecuteScalar();
                        // Null means the merge touched nothing. This happens when no stock row has
                        // id @id_stock, because the merge source is then empty.
                        if (newIdStock == null)
                        {
                            throw new Exception("Stock merge was not successful in mergeStockSscc method");
                        }

                        // Step 3: Update only id_stock_to in document_position_detail
                        command.CommandText = @"UPDATE document_position_detail SET 
                                            id_stock_to = @id_new_stock    
                                            WHERE id = @id_document_position_detail";

                        command.Parameters.Clear();
                        // The scalar comes back boxed, so it is converted before it is bound as
                        // the new stock id.
                        command.Parameters.AddWithValue("@id_new_stock", Convert.ToInt32(newIdStock));
                        command.Parameters.AddWithValue("@id_document_position_detail", idDocumentPositionDetail);
                        command.ExecuteNonQuery();

                        // Commits only a transaction opened above. With a caller's transaction,
                        // all three steps stay pending until the caller commits.
                        if (didStartTransaction)
                        {
                            command.Transaction.Commit();
                        }
                    }
                    catch
                    {
                        // Rolls back only what this method began, then rethrows so the outer catch
                        // can add context.
                        if (didStartTransaction && command.Transaction != null)
                        {
                            command.Transaction.Rollback();
                        }
                        throw;
                    }

                    // Returns the merged or inserted stock row id, so the caller can follow the
                    // detail to its new SSCC stock.
                    return new StockSSCCMergeResult
                    {
                        idStock = Convert.ToInt32(newIdStock),
                        idDocumentPositionDetail = idDocumentPositionDetail
                    };
                }
                else
                {
                    // Same transaction ownership rule as the first branch, kept in a separate flag
                    // for this path.
                    bool didStartTransaction = false;

                    try
                    {
                        if (command.Transaction == null)
                        {
                            command.Transaction = command.Connection.BeginTransaction();
                            didStartTransaction = true;
                        }

                        // A serial row is moved whole by retagging the original row with the SSCC.
                        // Amounts and details are left untouched, and idStock is returned
                        // unchanged.
                        if(idProductType == (int)EnumProductType.PRODUCT_TYPE_SERIAL)
                        {
                            // Step 1: Update stock id_sscc
                            command.CommandText = @"UPDATE stock SET id_sscc = @id_sscc WHERE id = @id_stock";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_sscc", SSCCId);
                            command.Parameters.AddWithValue("@id_stock", idStockOriginal);
                            command.ExecuteNonQuery();
                        } else
                        {
                            // Step 1: Odštejem od osnovnega stocka id
                            command.CommandText = @"UPDATE stock SET amount = amount - @amount WHERE id = @id_stock_original";
                            // For non-serial products the amount leaves the original row first. If
                            // it would go below what the stock constraint allows, the move stops
                            // before anything is added.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_stock_original", idStockOriginal);
                            command.Parameters.AddWithValue("@amount", ssccAmount);
                            command.ExecuteNonQuery();

                            // Step 2: Dodam stock osnovnemu stocku kamor prevažam
                            command.CommandText = @"UPDATE stock SET amount = amount + @amount WHERE id = @id_stock";
                            // Adds the same amount to the target row. Together with the step
                            // above, total stock is unchanged. For example, 10/0 with amount 4
                            // becomes 6/4.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_stock", idStock);
                            command.Parameters.AddWithValue("@amount", ssccAmount);
                            command.ExecuteNonQuery();

                            // Step 3: Odštejem od detalja dokumenta start stocka
                            command.CommandText = @"DELETE document_position_detail WHERE id = @id_document_position_detail_original";
                            // Removes the original detail row as a whole, whatever its amount. The
                            // moved quantity is carried by the next step instead.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_position_detail_original", idDocumentPositionDetailOriginal);
                            command.Parameters.AddWithValue("@amount", ssccAmount);
                            command.ExecuteNonQuery();

                            // Step 4: Pipnem zalogo na detajl dokumenta
                            command.CommandText = @"UPDATE document_position_detail SET amount = amount + @amount WHERE id = @id_document_position_detail";
                            // The surviving detail takes over the removed detail's quantity. For
                            // example, 5 plus 4 gives 9.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_position_detail", idDocumentPositionDetail);
                            command.Parameters.AddWithValue("@amount", ssccAmount);
                            command.ExecuteNonQuery();
                        }

                        if (didStartTransaction)
                        {
                            command.Transaction.Commit();
                        }
                    }
                    catch
                    {
                        if (didStartTransaction && command.Transaction != null)
                        {
                            command.Transaction.Rollback();
                        }
                        throw;
                    }

                    return new StockSSCCMergeResult
                    {
                        idStock = idStock,
                        idDocumentPositionDetail = idDocumentPositionDetail
                    };
                }
            }
            catch (Exception ex)
            {
                // The message is upper-cased before the constraint name is searched, so either
                // casing of the name maps to the business error. Any other failure becomes a plain
                // Exception that carries only the text, with the document and worker ids added.
                if(ex.Message.ToUpper().Contains("CK_STOCK_STOCK_AMOUNT"))
                    throw new BusinessLogicException(EnumErrorMsg.STOCK_AMOUNT_CONSTRAINT_RAISED);
                throw new Exception($"mergeStockSsccAndUpdateDetailReceive -> error: {ex.Message}, Document ID: {documentHeadId}, User ID: {workerId}");
            }
        }

        /// <summary>
        /// Returns the amount of stock row idStock only while that row is tagged with ssccId. A row
        /// with no match or another SSCC gives 0, and any SQL error is logged and also gives 0.
        /// </summary>
        public decimal getAmountInSsccStock(int ssccId, int idStock, int documentHeadId, int workerId, SqlCommand command)
        {
            try
            {
                command.CommandText = $@"SELECT COALESCE(stock.amount, 0) FROM stock WHERE id = @id_stock AND id_sscc = @id_sscc";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_stock", idStock);
                command.Parameters.AddWithValue("@id_sscc", ssccId);

                // ExecuteScalar gives null when no row matches. COALESCE already turns a NULL
                // amount into 0, so both cases convert to 0m.
                return Convert.ToDecimal(command.ExecuteScalar() ?? 0);
            }
            catch (Exception ex)
            {
                // Not rethrown, so callers see a failed query the same way as an empty SSCC.
                Log.Fatal($"getAmountInSsccStock -> error: {ex.Message}, Document ID: {documentHeadId}, User ID: {workerId}");
            }
            return 0;
        }

        public bool updateSsccStatus(int ssccId, int statusId, bool editable, bool breakdown, int workerId, int idDocumentHead, int documentTypeId, SqlCommand command)
        {
            // Reuses the caller's transaction when one is set. Otherwise it begins one and puts it
            // on the command.
            SqlTransaction trans = command.Transaction;
            // True means the transaction belonged to the caller, so every commit and rollback
            // below is skipped in that case.
            bool trans_started = trans != null;
            if (!trans_started)
            {
                trans = command.Connection.BeginTransaction();
                command.Transaction = trans;
            }

            try
            {
                Log.Information($"updateSsccStatus -> SSCC ID: {ssccId}, Worker ID: {workerId}, sprememba SSCC statusa na: {statusId}");

                // Obtained before any change. In the breakdown path its value appears only in the
                // closing log line; the SQL batch takes its own idt from the current transaction.
                long idt = CommonFunctions.GetTransactionId(workerId, command);

                //preverim če je vsebina sscca enaka kot je bila v trenutku ko prične s tem opravilom
                if (idDocumentHead != -1)
                {
                    // Runs only when a document id is given; -1 skips it. A change in the SSCC's
                    // content since the task started aborts everything with a business error,
                    // before the status row is touched.
                    if (!isSSCCOnDocumentUnchanged(command, ssccId, idDocumentHead))
                        throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXECUTION_SSCC_CONTENT_CHANGED);
                }

                //1. spremenim stanje SSCCja
                command.CommandText = @"UPDATE sscc SET 
                                            id_status = @id_status,
                                            editable = @editable,
                                            breakdown = @breakdown
                                        WHERE id = @id";

                // Status, editable and breakdown are all written in one statement, whatever the
                // previous values were.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", statusId);
                command.Parameters.AddWithValue("@editable", editable);
                command.Parameters.AddWithValue("@breakdown", breakdown);
                command.Parameters.AddWithValue("@id", ssccId);
                command.ExecuteNonQuery();

                // Breakdown detaches all stock from the SSCC. Without it, only the status row
                // changes.
                if (breakdown)
                {
                    //2. Vnesem LOG razdiranja SSCCja
                    command.CommandText = $@"
                                            SELECT location.id
                                            FROM location
                                            JOIN stock ON stock.id_location = location.id
                                            WHERE stock.id_sscc = @id_sscc
                                            AND stock.amount > @zero_amount
                                           ";
                    // Looks for a location that still holds positive stock on this SSCC.
                    // ExecuteScalar takes the first such row, and with no row the result is null,
                    // which the nullable cast keeps as null.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_sscc", ssccId);
                    command.Parameters.AddWithValue("@zero_amount", 0);

                    Nullable<int> idLocation = (Nullable<int>)command.ExecuteScalar();
                    
                    // The breakdown log entry is written before the stock is moved, using the
                    // location found above, or null.
                    insertSsccLog(ssccId, workerId, (int)EnumSsccAction.SsccAction_BREAKDOWN, idLocation, null, null, command);

                    //3. B premaknem stock mergan z SSCC-ja in spremenim id_stock_from ali id_stock_to v document_position_detail
                    string CorrectStockIdCol = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentTypeId) ? "id_stock_from" : "id_stock_to";

                    // #RelevantIDs holds details that point (id_stock_from first, else
                    // id_stock_to) at this SSCC's stock and whose document is not closed.
                    // #SSCC_Stock pairs each SSCC row with a row of the same product, location and
                    // serial that has no SSCC; that row may be missing. On non-issue documents
                    // each SSCC row is reduced by its own amount, which leaves 0. The amount is
                    // added to its pair, or to a new untagged row whose id is written back as the
                    // destination.
                    command.CommandText = @"
                                            -- Step 1: Store the relevant IDs and extra details in a temporary table
                                            WITH FilteredStock AS(
                                                SELECT stock.id, stock.id_sscc FROM stock WHERE id_sscc = @id_sscc
                                            )
                                            SELECT document_position_detail.id, document_position_detail.id_document_position, document_position_detail.amount
                                            INTO #RelevantIDs
                                            FROM document_position_detail
                                            JOIN FilteredStock ON FilteredStock.id = COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to)
                                            LEFT JOIN document_position dp ON dp.id = document_position_detail.id_document_position
                                            LEFT JOIN document_head dh ON dh.id = dp.id_document_head
	                                            WHERE dh.id_status != @id_status_DOCUMENT_CLOSED

                                            -- Korak 2: Pridobimo vse stock IDje in količine vezane na SSCC, ter stockIDje, kamor vračamo zalogo iz razdrtega SSCCja
                                            SELECT
	                                                s.id AS source_stock_id, 
                                                    d.id AS destination_stock_id,
                                                    s.id_product,
                                                    s.id_location,
                                                    s.id_product_serial,
                                                    s.amount AS source_amount,
	                                                d.amount AS destination_amount
                                            INTO #SSCC_Stock
                                            FROM stock s
                                            LEFT JOIN stock d
                                                    ON s.id_product = d.id_product
                                                    AND s.id_location = d.id_location
                                                    AND (
                                                            (s.id_product_serial IS NULL AND d.id_product_serial IS NULL) 
                                                            OR (s.id_product_serial = d.id_product_serial)
                                                    )
                                                    AND d.id_sscc IS NULL
                                                WHERE s.id_sscc = @id_sscc ; 

                                            --Premeščanje zaloge na izdajnih dokumentih ni potrebeno, saj smo zalogo dejansko že izdali in je ni na SSCC,
                                            --medtem ko na prevzemu je zaloga na SSCC in se ob razdiranju mora prenesti na osnovno vrstico zaloge, ki ni vezana na SSCC
                                            IF @update_stock = 1
                                            BEGIN
                                                -- Korak 3: Zmanjšamo zalogo na SSCC
                                                UPDATE s
                                                SET s.amount = s.amount - sd.source_amount
                                                FROM stock s
                                                INNER JOIN #SSCC_Stock sd ON s.id = sd.source_stock_id;

                                                -- Korak 4: Zvišamo zalogo na vrstici stocka, ki nima SSCC ali pa vstavimo novo stock vrstico
                                                DECLARE @idt BIGINT
                                                DECLARE @InsertedStock TABLE (source_stock_id INT, new_stock_id INT);
                                                SELECT @idt = transaction_id
                                                FROM sys.dm_tran_current_transaction;

                                                MERGE stock AS d
                                                USING #SSCC_Stock AS sd
                                                    ON d.id = sd.destination_stock_id
                                                WHEN MATCHED THEN
                                                    UPDATE SET d.amount = d.amount + sd.source_amount
                                                WHEN NOT MATCHED BY TARGET THEN
                                                    INSERT (
			                                                id_product
			                                                ,id_location
			                                                ,id_product_serial
			                                                ,amount
			                                                ,insert_datetime
			                                                ,idt
			                                                ,id_sscc
	                                                )
                                                    VALUES (
			                                                sd.id_product
			                                                ,sd.id_location
			                                                ,sd.id_product_serial
			                                                ,sd.source_amount
			                                                ,GETDATE()
			                                                ,@idt
			                                                ,NULL -- id_sscc
	                                                )
                                                OUTPUT sd.source_stock_id, inserted.id INTO @InsertedStock;

                                                -- Novo vstavljene vrstice zaloge zapišemo kot ciljne vrstice
                                                UPDATE sd
                                                SET sd.destination_stock_id = ins.new_stock_id
                                                FROM #SSCC_Stock sd
                                                INNER JOIN @InsertedStock ins ON ins.source_stock_id = sd.source_stock_id
                                                WHERE sd.destination_stock_id IS NULL;
                                            END


                                            BEGIN
                                                -- Korak 5: Preusmerim detajl dokumenta, da kaže na pravo zalogo, ki ni vezana na sscc
                                                UPDATE dpd
                                                SET dpd.id_stock_to = 
                                                        CASE 
                                                            WHEN dpd.id_stock_from IS NULL THEN sd.destination_stock_id 
                                                            ELSE dpd.id_stock_to
                                                        END,
                                                    dpd.id_stock_from = 
                                                        CASE 
                                                            WHEN dpd.id_stock_from IS NOT NULL THEN sd.destination_stock_id
                                                            ELSE dpd.id_stock_from                                                
                                                        END
                                                FROM document_position_detail dpd
                                                INNER JOIN #SSCC_Stock sd 
                                                    ON dpd.id_stock_to = sd.source_stock_id OR dpd.id_stock_from = sd.source_stock_id
                                                WHERE EXISTS (
                                                    SELECT 1 
                                                    FROM #RelevantIDs ri 
                                                    WHERE ri.id = dpd.id
                                                );

                                            END;

                                            ----------------------------------------------------------------------------------------
                                            --MERGE KOLIČIN DUPLIKATOV, ki kažejo na isti stock id
                                            ----------------------------------------------------------------------------------------

                                            BEGIN

                                                MERGE INTO document_position_detail AS target
                                                USING (
                                                    SELECT 
                                                        id_document_position,
                                                        " + CorrectStockIdCol + @",
                                                        SUM(amount) AS total_amount,
                                                        MIN(id) AS keep_id
                                                    FROM document_position_detail
                                                    WHERE id_document_position IN (SELECT id_document_position FROM #RelevantIDs)
                                                    GROUP BY id_document_position, " + CorrectStockIdCol + @"
                                                    HAVING COUNT(*) > 1
                                                ) AS source
                                                ON target.id = source.keep_id
                                                WHEN MATCHED THEN
                                                    UPDATE SET target.amount = source.total_amount;

                                                DELETE FROM document_position_detail 
                                                WHERE id_document_position IN (SELECT id_document_position FROM #RelevantIDs)
                                                AND id NOT IN (
                                                    SELECT keep_id FROM (
                                                        SELECT id_document_position, " + CorrectStockIdCol + @", MIN(id) AS keep_id
                                                        FROM document_position_detail
                                                        WHERE id_document_position IN (SELECT id_document_position FROM #RelevantIDs)
                                                        GROUP BY id_document_position, " + CorrectStockIdCol + @"
                                                    ) AS t
                                                );
                                            END

                                            -- Clean up temporary tables
                                            DROP TABLE #SSCC_Stock;                                            
                                            DROP TABLE #RelevantIDs;";

                    // The whole batch runs in a single ExecuteNonQuery. Its temp tables exist only
                    // for the batch and are dropped at its end.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_sscc", ssccId);
                    command.Parameters.AddWithValue("@id_product_type_N", (int)EnumProductType.PRODUCT_TYPE_NORMAL);
                    command.Parameters.AddWithValue("@id_product_type_K", 2);
                    // True for every document type outside the issue list. It binds as bit 1, so
                    // only receipts and other non-issue documents move stock off the SSCC; issue
                    // documents only repoint and merge details.
                    command.Parameters.AddWithValue("@update_stock", !EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(documentTypeId));
                    // Details on closed documents stay out of #RelevantIDs, so they are neither
                    // repointed nor merged.
                    command.Parameters.AddWithValue("@id_status_DOCUMENT_CLOSED", EnumDocumentStatus.DOCUMENT_STATUS_CLOSED);
                    command.ExecuteNonQuery();
                    Log.Information($"updateSsccStatus -> Razdiranje SSCC-ja, SSCC ID: {ssccId}, Worker ID: {workerId}, Location ID: {idLocation}, idt: {idt}");
                }

                // Commits only when this method began the transaction. The status change, the log
                // entry and the stock moves become visible together.
                if (!trans_started)
                    trans.Commit();

                return true;
            }
            catch (BusinessLogicException ble)
            {
                // Business errors undo this method's own transaction and still reach the caller,
                // which can show the specific message.
                if (!trans_started)
                    trans.Rollback();

                throw ble;
            }
            catch (Exception ex)
            {
                // Any other failure is rolled back only when this method owns the transaction.
                // With a caller's transaction, the caller decides, based on the false result.
                if (!trans_started)
                    trans.Rollback();

                Log.Fatal($"updateSsccStatus -> error: {ex.Message}, SSCC ID: {ssccId}, User ID: {workerId}");
            }
            return false;
        }

        /// <summary>
        /// Izdaja / Povratna izdaja vsebine SSCC-ja
        /// </summary>
        /// <exception cref="BusinessLogicException"></exception>
        internal ResponseIssueSscc IssueSscc(RequestIssueSscc requestIssueSscc, int user_id, SqlCommand command)
        {
            // Stays -1 unless a forward issue runs and its helper reports a position. The caller
            // receives this value.
            int idDocumentPosition = -1;

            try
            {
                // First checks that the SSCC's content is in the document's warehouse, then that
                // the SSCC has the expected status. A reverse action with no id_location_to
                // expects PRODUCED; every other case expects STORED. Each failed check throws its
                // own business error in the else branches.
                if (checkIfSSCCExistInDocumentsWarehouse(requestIssueSscc, requestIssueSscc.reverse_action, command))
                {
                    //Preveri če SSCC obstaja
                    if (checkIfSsccExistsWithStatus(requestIssueSscc.sscc, requestIssueSscc.reverse_action ? requestIssueSscc.id_location_to == null ? (int)EnumSsccStatus.SSCC_STATUS_PRODUCED : (int)EnumSsccStatus.SSCC_STATUS_STORED : (int)EnumSsccStatus.SSCC_STATUS_STORED, command) != null)
                    {
                        // Reverse issue collects the document positions bound to this SSCC on the
                        // document and target location, then undoes them in one helper call.
                        if (requestIssueSscc.reverse_action)
                        {
                            //1.A Reverse issue SSCC
                            List<RequestDocumentPosition> relevantDocumentPositions = getDocumentPositionsBoundToSSCC(requestIssueSscc.sscc, requestIssueSscc.id_document_head, requestIssueSscc.id_location_to, user_id, command);

                            // A false result from the reverse helper becomes a business error, so
                            // the caller never gets a success response after a failed reversal.
                            if (!ExecuteReverseIssueOfSSCC(relevantDocumentPositions, user_id, requestIssueSscc.sscc, requestIssueSscc.id_document_head, command))
                                throw new BusinessLogicException(EnumErrorMsg.SSCC_REVERSE_ISSUE_EXECUTION_FAILED);

                        }
                        else
                        {
                            //1.B Issue SSCC
                            List<StockContentForSSCC> ssccContent = GetStockForSSCCContent(requestIssueSscc.sscc, requestIssueSscc.reverse_action ? requestIssueSscc.id_location_to == null ? (int)EnumSsccStatus.SSCC_STATUS_PRODUCED : (int)EnumSsccStatus.SSCC_STATUS_STORED : (int)EnumSsccStatus.SSCC_STATUS_STORED, requestIssueSscc.id_document_head, command, false); //Če je prevzem na sscc 
                            // This branch runs only when reverse_action is false, so the nested
                            // status expression passed to GetStockForSSCCContent above always
                            // yields STORED here.
                            DbCommPosition dbCommPos = new DbCommPosition();
                            List<ResponseDocumentPosition> documentPositionList = new List<ResponseDocumentPosition>();

                            // Wholesale issues reuse the compact-issue picking query. Receipt
                            // types use expanded positions with locations. For any other type the
                            // list stays empty.
                            if (requestIssueSscc.id_doc_type == (int)EnumDocumentType.COMPACT_ISSUE || requestIssueSscc.id_doc_type == (int)EnumDocumentType.WHOLESALE_ISSUE)
                            {
                                //Get PickingPositionList V primeru Izdajnice
                                documentPositionList = dbCommPos.getPickingPositionListIssue(command, null, requestIssueSscc.id_document_head, EnumDocumentType.COMPACT_ISSUE);
                            }
                            else if (requestIssueSscc.id_doc_type == (int)EnumDocumentType.RECEIPT || requestIssueSscc.id_doc_type == (int)EnumDocumentType.CORRECTIVE_RECEIPT)
                            {
                                //Get DocumentPositionList V primeru prevzemnice
                                documentPositionList = dbCommPos.getDocumentPositionsExpandedWithLocations(command, requestIssueSscc.id_document_head);
                            }

                            // An SSCC with no stock content cannot be issued and is reported as
                            // missing or partial stock.
                            if (ssccContent != null && ssccContent.Count > 0)
                            {
                                //pridobim var. na doc settingu
                                bool can_return_extra_positions_from_remote_warehouse = false;
                                // Reads the document's ERP setting id, then its settings. The flag
                                // is true only when a setting of type 1108 exists with int_value
                                // 1. No settings, or no such setting, leaves it false.
                                var erpId = DbCommDocumentHead.GetDocumentErpSettingId(command, requestIssueSscc.id_document_head);
                                var settings = new DbCommDocumentSetting().getDocumentSettings(command, erpId);
                                if(settings != null && settings.Count > 0)
                                {
                                    var documentSetting = settings.Find(s => s.id_setting_type == 1108);
                                    can_return_extra_positions_from_remote_warehouse = documentSetting?.int_value == 1;
                                }

                                //Filter the SSCC content and document position lists
                                if (checkIfIssueExecutionIsAllowed(ssccContent, documentPositionList, requestIssueSscc.allow_more_than_ordered, requestIssueSscc.enable_add_position, can_return_extra_positions_from_remote_warehouse))
                                {
                                    (bool boolval, int idDocumentPos) result = ExecuteIssueOfSSCC(ssccContent, documentPositionList, requestIssueSscc.id_document_head, requestIssueSscc.id_picking_position, user_id, requestIssueSscc.sscc, requestIssueSscc.id_location_to, requestIssueSscc.allow_more_than_ordered, requestIssueSscc.id_doc_type, command);
                                    // The position id is stored before the success flag is
                                    // checked, but a false flag throws, so it is returned only on
                                    // success.
                                    idDocumentPosition = result.idDocumentPos;

                                    // Turns a failed issue into a business error so that the outer
                                    // catch rethrows it with its type intact.
                                    if (!result.boolval)
                                        throw new BusinessLogicException(EnumErrorMsg.SSCC_ISSUE_EXECUTION_FAILED);
                                }
                            }
                            else
                            {
                                // V primeru prevzemnice itak ni pričakovano, da tu konča, saj je prebavena v čas prej
                                throw new BusinessLogicException(EnumErrorMsg.NO_OR_PARTIAL_STOCK_FOR_SSCC);
                            }
                        }
                    }
                    else
                    {
                        // The SSCC was not found with the status required for this direction.
                        throw new BusinessLogicException(EnumErrorMsg.NO_SSCC_FOUND);
                    }
                }
                else
                {
                    // The warehouse check failed, so no status or content lookups are made.
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTENT_NOT_ON_SELECTED_WAREHOUSE);
                }

            }
            catch (Exception ex)
            {
                // Logs and rethrows with the original type, so business errors reach the caller
                // unchanged.
                Log.Fatal($"IssueSscc -> error: {ex.Message}, SSCC ID: {requestIssueSscc.sscc} ");
                throw;
            }
            // Also reached when checkIfIssueExecutionIsAllowed returns false. Nothing is executed
            // then, and the response still says true with idDocumentPosition -1.
            return new ResponseIssueSscc { boolval = true, idDocumentPosition = idDocumentPosition };
        }

        internal ResponseIssueSscc IssueSsccRefactored(RequestIssueSscc requestIssueSscc, int user_id, SqlCommand command, JobProgressCallback progressCallback = null)
        {
            // Follows the same checks and branches as IssueSscc. It uses
            // DocumentPositionViewLine-based helpers, and the optional progressCallback is passed
            // only to the forward issue helper. The reverse path and the checks ignore it.
            int idDocumentPosition = -1;

            try
            {
                // The same warehouse test runs first, before any status or content lookup.
                if (checkIfSSCCExistInDocumentsWarehouse(requestIssueSscc, requestIssueSscc.reverse_action, command))
                {
                    //Preveri če SSCC obstaja
                    if (checkIfSsccExistsWithStatus(requestIssueSscc.sscc, requestIssueSscc.reverse_action ? requestIssueSscc.id_location_to == null ? (int)EnumSsccStatus.SSCC_STATUS_PRODUCED : (int)EnumSsccStatus.SSCC_STATUS_STORED : (int)EnumSsccStatus.SSCC_STATUS_STORED, command) != null)
                    {
                        // Reverse issue is the same as in IssueSscc and reports no progress.
                        if (requestIssueSscc.reverse_action)
                        {
                            //1.A Reverse issue SSCC
                            List<RequestDocumentPosition> relevantDocumentPositions = getDocumentPositionsBoundToSSCC(requestIssueSscc.sscc, requestIssueSscc.id_document_head, requestIssueSscc.id_location_to, user_id, command);

                            if (!ExecuteReverseIssueOfSSCC(relevantDocumentPositions, user_id, requestIssueSscc.sscc, requestIssueSscc.id_document_head, command))
                                throw new BusinessLogicException(EnumErrorMsg.SSCC_REVERSE_ISSUE_EXECUTION_FAILED);

                        }
                        else
                        {
                            //1.B Issue SSCC
                            List<StockContentForSSCC> ssccContent = GetStockForSSCCContent(requestIssueSscc.sscc, requestIssueSscc.reverse_action ? requestIssueSscc.id_location_to == null ? (int)EnumSsccStatus.SSCC_STATUS_PRODUCED : (int)EnumSsccStatus.SSCC_STATUS_STORED : (int)EnumSsccStatus.SSCC_STATUS_STORED, requestIssueSscc.id_document_head, command, false); //Če je prevzem na sscc 
                            // Here too reverse_action is false, so the content lookup above always
                            // asks for STORED content.
                            DbCommPosition dbCommPos = new DbCommPosition();
                            List<DocumentPositionViewLine> documentPositionList = new List<DocumentPositionViewLine>();

                            // Same type dispatch as IssueSscc: wholesale uses the compact-issue
                            // query, receipts use expanded positions, and other types leave the
                            // list empty.
                            if (
                                requestIssueSscc.id_doc_type == (int)EnumDocumentType.COMPACT_ISSUE 
                                || requestIssueSscc.id_doc_type == (int)EnumDocumentType.WHOLESALE_ISSUE
                            )
                            {
                                //Get PickingPositionList V primeru Izdajnice
                                documentPositionList = dbCommPos.getPickingPositionsIssueRefactored(command, null, requestIssueSscc.id_document_head, EnumDocumentType.COMPACT_ISSUE);
                            }
                            else if (
                                requestIssueSscc.id_doc_type == (int)EnumDocumentType.RECEIPT 
                                || requestIssueSscc.id_doc_type == (int)EnumDocumentType.CORRECTIVE_RECEIPT
                            )
                            {
                                //Get DocumentPositionList V primeru prevzemnice
                                documentPositionList = dbCommPos.getDocumentPositionsExpandedWithLocationsRefactored(command, requestIssueSscc.id_document_head);
                            }

                            // Empty content stops the issue with the missing or partial stock
                            // error before any settings are read.
                            if (ssccContent != null && ssccContent.Count > 0)
                            {
                                //pridobim var. na doc settingu
                                bool can_return_extra_positions_from_remote_warehouse = false;
                                // Same setting lookup as IssueSscc: type 1108 with int_value 1
                                // turns the flag on; otherwise it stays false.
                                var erpId = DbCommDocumentHead.GetDocumentErpSettingId(command, requestIssueSscc.id_document_head);
                                var settings = new DbCommDocumentSetting().getDocumentSettings(command, erpId);
                                if(settings != null && settings.Count > 0)
                                {
                                    var documentSetting = settings.Find(s => s.id_setting_type == 1108);
                                    can_return_extra_positions_from_remote_warehouse = documentSetting?.int_value == 1;
                                }

                                //Filter the SSCC content and document position lists
                                if (checkIfIssueExecutionIsAllowedRefactored(ssccContent, documentPositionList, requestIssueSscc.allow_more_than_ordered, requestIssueSscc.enable_add_position, can_return_extra_positions_from_remote_warehouse))
                                {
                                    (bool boolval, int idDocumentPos) result = ExecuteIssueOfSSCCRefactored(
                                        ssccContent,
                                        documentPositionList,
                                        requestIssueSscc.id_document_head,
                                        requestIssueSscc.id_picking_position,
                                        user_id,
                                        requestIssueSscc.sscc,
                                        requestIssueSscc.id_location_to,
                                        requestIssueSscc.allow_more_than_ordered,
                                        requestIssueSscc.id_doc_type,
                                        command,
                                        progressCallback
                                    );
                                    // Kept so that it can be returned only after the success check
                                    // below passes.
                                    idDocumentPosition = result.idDocumentPos;

                                    // A failed forward issue is raised as a business error and
                                    // rethrown unchanged by the outer catch.
                                    if (!result.boolval)
                                        throw new BusinessLogicException(EnumErrorMsg.SSCC_ISSUE_EXECUTION_FAILED);
                                }
                            }
                            else
                            {
                                // V primeru prevzemnice itak ni pričakovano, da tu konča, saj je prebavena v čas prej
                                throw new BusinessLogicException(EnumErrorMsg.NO_OR_PARTIAL_STOCK_FOR_SSCC);
                            }
                        }
                    }
                    else
                    {
                        // There is no SSCC with the status that the direction and target location
                        // require.
                        throw new BusinessLogicException(EnumErrorMsg.NO_SSCC_FOUND);
                    }
                }
                else
                {
                    // The SSCC content is not in the document's warehouse.
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CONTENT_NOT_ON_SELECTED_WAREHOUSE);
                }

            }
            catch (Exception ex)
            {
                // The log text uses the IssueSscc label, so entries from both entry points look
                // the same.
                Log.Fatal($"IssueSscc -> error: {ex.Message}, SSCC ID: {requestIssueSscc.sscc} ");
                throw;
            }
            // Same result rules as IssueSscc: true with -1 when the execution check declines, or
            // the issued position id otherwise.
            return new ResponseIssueSscc { boolval = true, idDocumentPosition = idDocumentPosition };
        }
    }
}
