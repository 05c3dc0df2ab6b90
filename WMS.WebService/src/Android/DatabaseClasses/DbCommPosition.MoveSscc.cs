/*
 * Moves the whole positive stock of one SSCC to a target location inside one SQL transaction and
 * records the move as document positions and details on a document head. When the request is a
 * reverse action, it instead puts that content back where it came from and removes the matching
 * details. MoveSscc first checks where the SSCC is and then blocks a repeated move, or a reverse
 * of changed content. Next it runs one large SQL batch that zeroes the old stock rows, merges them
 * into stock at the destination and writes or deletes document rows. For documents with
 * id_doc_type 13 it then links the new details to picking order lines, checks serial numbers and,
 * unless more than ordered is allowed, compares what the document holds with what was ordered. All
 * statements share one SqlCommand, and any failure rolls the whole move back and surfaces as a
 * BusinessLogicException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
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
        /// Performs a forward or reverse SSCC move for the document head in the request and returns
        /// boolVal true only after the transaction commits. The command's connection must already
        /// be open, because BeginTransaction is called on it directly. Every query, including those
        /// run by the helper calls, goes through this one command. Because of that, it must carry
        /// the transaction set below, and its parameters are cleared and rebuilt before each
        /// statement.
        /// </summary>
        internal ResponseBoolean MoveSscc(RequestMoveSscc requestMoveSscc, int userId, SqlCommand command)
        {
            List<StockChange> stockChanges = new List<StockChange>();

            // Every statement below shares this transaction, so the checks that run after the big
            // SQL batch see the uncommitted move. A failing check therefore undoes the stock and
            // document changes through the rollback in the catch block.
            using (SqlTransaction transaction = command.Connection.BeginTransaction())
            {
                // Every exit from this block ends either in Commit or in Rollback followed by a
                // throw, so a partial move is never left behind.
                try
                {
                    //Preverimo če je sscc na izbranem skladišču glede na to ali je reverse akcija in na začetku ali na koncu
                    command.Transaction = transaction;
                    // For a reverse action the SSCC is expected to sit on the destination
                    // warehouse, where the forward move left it. Otherwise it is expected on the
                    // source warehouse. A null result sends control to the else branch, which
                    // reports the warehouse that was checked.
                    int? sscCId = getSSCCidOnWarehouse(requestMoveSscc.sscc, command, requestMoveSscc.reverse_action ? requestMoveSscc.id_destination_warehouse : requestMoveSscc.id_source_warehouse);

                    // Only when the SSCC was found on the expected warehouse does any change
                    // happen. All later work, including the commit, lives inside this branch.
                    if (sscCId.HasValue)
                    {
                        // A separate instance is used for the picking position query, while the
                        // SSCC content is read through the current instance.
                        DbCommPosition dbCommPosition = new DbCommPosition();

                        // Poiščemo vsebino sscc
                        List<StockContentForSSCC> stockContentForSSCCList = GetStockForSSCCContent(requestMoveSscc.sscc, EnumStatus.SSCC_ACTIVE, requestMoveSscc.id_document_head, command, false);

                        // Both this list and the SSCC content list above are read before the move
                        // batch runs. The over-order tolerance check near the end therefore works
                        // with the SSCC content and document positions as they were before this
                        // move.
                        List<ResponseDocumentPosition> documentPositionList = dbCommPosition.getPickingPositionListIssue(command, null, requestMoveSscc.id_document_head, EnumDocumentType.ISSUE);

                        // The two branches guard opposite mistakes: a reverse must find the SSCC
                        // content on the document unchanged, and a forward move must not already
                        // be recorded on this document.
                        if (requestMoveSscc.reverse_action)
                        {
                            // Reverzna akcija: preverimo, če je vsebina sscc na dokumentu nespremenjena
                            if (!isSSCCOnDocumentUnchanged(command, sscCId.Value, requestMoveSscc.id_document_head))
                            {
                                // This is raised inside the try block, so it is caught below, the
                                // transaction is rolled back and the exception is rethrown as it
                                // is.
                                throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXECUTION_SSCC_CONTENT_CHANGED);
                            }

                        }
                        else
                        {
                            // Ni reverzna akcija: preverimo, če je premik že bil izveden
                            command.CommandText = "SELECT CASE \r\n                                                   WHEN EXISTS (SELECT 1\r\n\t\t\t\t\t                                        FROM sscc \r\n\t\t\t\t\t                                        JOIN stock ON stock.id_sscc = sscc.id\r\n\t\t\t\t\t                                        JOIN document_position_detail ON id_stock_to = stock.id\r\n\t\t\t\t\t                                        JOIN document_position ON document_position.id = document_position_detail.id_document_position\r\n\t\t\t\t\t                                        WHERE sscc.id = @id_sscc \r\n\t\t\t\t\t                                        AND stock.amount > @zero_amount \r\n\t\t\t\t\t                                        AND document_position.id_document_head = @id_document_head)\r\n                                                   THEN 1\r\n                                                   ELSE 0\r\n                                               END AS sscc_move_already_made;";

                            // The same SqlCommand is reused for every query here and in the
                            // helpers. Parameters left from an earlier statement must be removed
                            // before these names are added again, or the command would carry
                            // duplicate or stray parameters.
                            command.Parameters.Clear();
                            // The query treats the move as already done when any stock row of this
                            // SSCC has a positive amount and is the id_stock_to target of a detail
                            // on this document head.
                            command.Parameters.AddWithValue("@id_sscc", sscCId);
                            // Zero is passed as a parameter so that only live stock counts. Rows
                            // that were zeroed by an earlier move or reverse do not count as a
                            // completed move.
                            command.Parameters.AddWithValue("@zero_amount", 0);
                            command.Parameters.AddWithValue("@id_document_head", requestMoveSscc.id_document_head);

                            // The CASE expression always yields exactly one value, 1 or 0.
                            var result = command.ExecuteScalar();

                            // This guard keeps Convert.ToInt32 from running on a missing or DBNull
                            // result. In such a case the move simply proceeds.
                            if (result != null && result != DBNull.Value)
                            {
                                int isMoveDone = Convert.ToInt32(result);
                                // A value of 1 means a previous forward move of this SSCC to this
                                // document still holds stock, so moving it again would double the
                                // document amounts.
                                if (isMoveDone == 1)
                                {
                                    throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXECUTION_ALREADY_MOVED);
                                }
                            }
                        }


                        // Pridobimo id transakcije za shranitev
                        long idt = CommonFunctions.GetTransactionId(userId, command);

                        /*
                         * Logika:
                         *  1. Spremenimo sscc in s tem premaknemo vso zalogo sscca v koš
                         *  2. Uspremenimo sscc na ciljni lokaciji
                         *  3. Posodobimo obstoječe stock (merge) in vstavimo nove zapise document_position in document_position_detail
                         **/

                        command.CommandText = @"
                                                -- Korak 1: Shrani originalne vrednosti v začasno tabelo
                                                CREATE TABLE #tempSource (
                                                    id_stock INT,
                                                    id_product INT,
                                                    id_location INT NULL,  
                                                    id_product_serial INT NULL,  
                                                    amount DECIMAL(18,4),
                                                    id_sscc NVARCHAR(50) NULL,
                                                    id_document_position_detail INT NULL,     
                                                );

                                                CREATE TABLE #tempOutput (
                                                    id_stock_source INT,
                                                    id_stock_destination INT,
                                                    id_product INT,
                                                    id_location_source INT NULL,  
                                                    id_location_destination INT NULL,  
                                                    id_product_serial INT NULL,  
                                                    amount DECIMAL(18,4),
                                                    id_sscc NVARCHAR(50) NULL    
                                                );

	                                            INSERT INTO #tempSource (id_stock, id_product, id_location, id_product_serial, amount, id_sscc, id_document_position_detail)
	                                            SELECT stock.id, COALESCE(document_position.id_product, stock.id_product), stock.id_location, stock.id_product_serial, stock.amount, stock.id_sscc, document_position_detail.id
	                                            FROM stock 
	                                            LEFT JOIN document_position_detail
	                                                JOIN document_position ON document_position.id = document_position_detail.id_document_position AND document_position.id_document_head = @id_document_head
	                                            ON document_position_detail.id_stock_to = stock.id
                                                WHERE 
                                                    (@reverse_action = 0 AND id_sscc = @id_sscc AND stock.amount > @zero_amount)
                                                    OR 
                                                    (@reverse_action = 1 AND document_position.id_document_head = @id_document_head AND id_sscc = @id_sscc AND stock.amount > @zero_amount); --kadar se dela vračanje sscc, mora zaloga biti na tem dokumentu s katerega vračamo

                                                --Vmesni korak, ki pri vračanju SSCC pridobi izvorno lokacijo SSCCja, kamor se vrne vsebina premika
                                                DECLARE @id_location INT;                                                
                                                SET @id_location = @id_location_to;                                                
                                                
                                                IF @reverse_action = 1
	                                            BEGIN
		                                            SET @id_location = (
			                                            SELECT id_location 
			                                            FROM stock 
			                                            WHERE id = (
				                                            SELECT id_stock_from 
				                                            FROM document_position_detail 
				                                            WHERE id = (
					                                            SELECT TOP 1 id_document_position_detail 
					                                            FROM #tempSource
				                                            )
			                                            )
		                                            );
	                                            END

                                                -- Korak 2: Posodobi izvirne vrstice in nastavi amount = 0
                                                UPDATE stock 
                                                SET amount = 0 
                                                WHERE (id_sscc = @id_sscc AND amount > @zero_amount);

                                                -- Korak 3: Merge - posodobitev obstoječih vrstic ali vstavljanje novih, z vračanjem rezultatov
                                                MERGE INTO stock AS target
                                                USING #tempSource AS source
                                                ON target.id_product = source.id_product 
                                                    AND target.id_location = @id_location  
                                                    AND (target.id_product_serial = source.id_product_serial OR (target.id_product_serial IS NULL AND source.id_product_serial IS NULL))
                                                    AND (target.id_sscc = source.id_sscc OR (target.id_sscc IS NULL AND source.id_sscc IS NULL))
                                                    AND target.amount = 0  
                                                WHEN MATCHED THEN
                                                    UPDATE SET target.amount = source.amount, idt = @idt, insert_datetime = GETDATE()
                                                WHEN NOT MATCHED THEN
                                                    INSERT (id_product, id_location, id_product_serial, amount, insert_datetime, id_sscc, idt)
                                                    VALUES (source.id_product, @id_location, source.id_product_serial, source.amount, GETDATE(), source.id_sscc, @idt)
                                                OUTPUT source.id_stock as id_stock_source, INSERTED.id as id_stock_destination, INSERTED.id_product, 
                                                        source.id_location AS id_location_source, INSERTED.id_location AS id_location_destination, 
                                                        INSERTED.id_product_serial, INSERTED.amount, INSERTED.id_sscc
                                                INTO #tempOutput;

                                                --Kadar gre za vračanje SSCCja, ki smo ga premaknili moramo pobrisati vse detajle in pozicije na dokukmentu, ki so vezane na SSCC, ki ga vračamo
                                                IF @reverse_action = 1
                                                BEGIN
                                                    -- Delete all details related to stocks in #tempOutput
                                                    DELETE FROM document_position_detail
                                                    WHERE id_stock_from IN (SELECT id_stock_destination FROM #tempOutput)
                                                    AND id_document_position IN (SELECT id FROM document_position WHERE id_document_head = @id_document_head);

                                                    -- Delete all positions that no longer have any details
                                                    DELETE FROM document_position
                                                    WHERE id IN (
                                                        SELECT dp.id
                                                        FROM document_position dp
                                                        LEFT JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                                        WHERE dp.id_document_head = @id_document_head
                                                        GROUP BY dp.id
                                                        HAVING COUNT(dpd.id) = 0  -- Only delete positions with no remaining details
                                                    );
                                                END
                                                --Kadar premikamo SSCC na novo lokacijo to pomeni, da ustvarimo nove pozicije in detajle
                                                ELSE
                                                BEGIN
                                                    -- Korak 4: Vstavi manjkajoče vrstice v document_position
                                                    INSERT INTO document_position (id_document_head, id_product, id_picking_position, id_status, idt)
                                                    SELECT DISTINCT @id_document_head, id_product, NULL, @id_status, @idt
                                                    FROM #tempOutput AS tempOut
                                                    WHERE NOT EXISTS (
		                                                SELECT 1 FROM document_position dp
		                                                JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
		                                                JOIN stock s ON dpd.id_stock_to = s.id
		                                                WHERE dp.id_product = tempOut.id_product
		                                                  AND dp.id_document_head = @id_document_head
		                                                  AND s.id_location = tempOut.id_location_destination  -- Ensures it's the same location
	                                                );

                                                
                                                    -- Korak 5: Posodobi obstoječe zapise v document_position_detail, če že obstajajo
                                                    UPDATE dpd
                                                    SET dpd.amount = dpd.amount + tempOut.amount,
                                                        dpd.idt = @idt
                                                    FROM document_position_detail dpd
                                                    JOIN document_position dp 
                                                        ON dp.id = dpd.id_document_position
                                                        AND dp.id_document_head = @id_document_head
                                                    JOIN #tempOutput tempOut 
                                                        ON dp.id_product = tempOut.id_product
                                                        AND dpd.id_stock_from = tempOut.id_stock_source
                                                        AND dpd.id_stock_to = tempOut.id_stock_destination;

                                                    -- Korak 6: Ustvari ali posodobi zapise v document_position_detail (MIN (dp.id) / GROUP BY je obvezen, ker je lahko več kot en detajl z istim izdelkom na isti lokaciji na dokumentu in s tem preprečimo, da se sscc prenese na vsak detajl)
                                                    INSERT INTO document_position_detail (id_document_position, amount, expected_amount, id_stock_from, id_stock_to, id_product_serial, id_worker, id_picking_position_detail, idt)
                                                    SELECT MIN (dp.id), tempOut.amount, null, tempOut.id_stock_source, tempOut.id_stock_destination, 
                                                            tempOut.id_product_serial, @id_worker, NULL, @idt
                                                    FROM #tempOutput tempOut
                                                    JOIN document_position dp 
                                                        ON dp.id_product = tempOut.id_product
                                                        AND dp.id_document_head = @id_document_head
                                                    LEFT JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                                    LEFT JOIN stock s ON dpd.id_stock_to = s.id
                                                    WHERE NOT EXISTS (
                                                        SELECT 1 FROM document_position_detail dpd
                                                        WHERE dpd.id_document_position = dp.id
                                                        AND dpd.id_stock_from = tempOut.id_stock_source
                                                        AND dpd.id_stock_to = tempOut.id_stock_destination
                                                    ) 
                                                    AND (s.id_location = @id_location OR s.id_location IS NULL)
                                                    GROUP BY tempOut.amount, tempOut.id_stock_source, tempOut.id_stock_destination, tempOut.id_product_serial;
                                                END

                                                -- Vrni spremenjene vrstice
                                                SELECT * FROM #tempOutput;

                                                -- Korak 7: Izbriši začasne tabele
                                                DROP TABLE #tempSource;
                                                DROP TABLE #tempOutput;";



                        // The batch above works in steps. It copies the SSCC's positive stock into
                        // #tempSource (for a reverse, only rows that are id_stock_to of a detail
                        // on this document), zeroes every positive stock row of the SSCC, and then
                        // uses MERGE to move each copied row to @id_location. MERGE reuses a
                        // zero-amount row with the same product, serial and SSCC there, or inserts
                        // a new row. The OUTPUT clause pairs each source stock id with its
                        // destination id in #tempOutput, and the last step writes or deletes
                        // document rows.
                        command.Parameters.Clear();

                        // The SSCC database id found above, not the SSCC code from the request, is
                        // what the batch filters stock on.
                        command.Parameters.AddWithValue("@id_sscc", sscCId);

                        // A null target location is sent as DBNull. In a forward move that makes
                        // @id_location NULL, so the MERGE condition target.id_location =
                        // @id_location is never true and every source row is inserted. In a
                        // reverse this value is replaced inside the batch by the location of the
                        // id_stock_from row of a detail in #tempSource.
                        command.Parameters.AddWithValue("@id_location_to", requestMoveSscc.id_location_to == null ? DBNull.Value : (object)requestMoveSscc.id_location_to);
                        // The same transaction id stamps every stock row, position and detail that
                        // the batch touches, tying them to this one move.
                        command.Parameters.AddWithValue("@idt", idt);
                        command.Parameters.AddWithValue("@id_document_head", requestMoveSscc.id_document_head);
                        // This status is set only on document positions that the forward branch
                        // newly inserts; existing positions keep theirs.
                        command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_POSITION);
                        // The worker is written only on document_position_detail rows that the
                        // forward branch inserts.
                        command.Parameters.AddWithValue("@id_worker", userId);
                        // The batch compares @reverse_action with 0 and 1, so the bool is sent as
                        // an integer. Example: reverse_action true sends 1, which selects the
                        // WHERE arm that requires the stock to be on this document and also
                        // enables the delete branch.
                        command.Parameters.AddWithValue("@reverse_action", requestMoveSscc.reverse_action ? 1 : 0);
                        // Both the copy into #tempSource and the zeroing UPDATE use amount >
                        // @zero_amount, so stock rows already at zero are neither moved nor reset.
                        command.Parameters.AddWithValue("@zero_amount", 0);

                        // ExecuteNonQuery discards the final SELECT from #tempOutput. The temp
                        // tables exist only for this batch and are dropped at its end. Example of
                        // a forward move to location 20 of an SSCC holding product A 5 units and
                        // product B 3 units at location 10: both source rows become 0, two
                        // destination rows with 5 and 3 appear at 20, and #tempOutput holds the
                        // two source/destination id pairs.
                        command.ExecuteNonQuery();


                        /* Pri odpremnih dokumentih povežemo detajle in pozicije dokumenta, ki vsebujejo zalogo sscc,
                        *  s pozicijami in detajli naročila (picking_position, picking_position_detail).
                        *  Prednost imajo detajli naročila s serijsko številko.
                        **/
                        if (requestMoveSscc.id_doc_type == 13)
                        {
                            // For each positive stock row of the SSCC that is the id_stock_to of a
                            // detail, this batch pairs the row with every picking position detail
                            // of the same product under picking heads linked to this document
                            // head. ROW_NUMBER is partitioned by product and serial, and all rows
                            // with a NULL serial share one partition. Only the row ranked 1 in
                            // each partition is applied, so just one document detail per product
                            // and serial pair gets a picking detail link.
                            command.CommandText = @"DECLARE @MatchingRows TABLE (
                                                        picking_position_id INT,
                                                        stock_id INT,
                                                        id_product INT,
                                                        id_product_serial INT,
                                                        document_position_detail_id INT,
                                                        id_document_position INT,
                                                        picking_position_detail_id INT,
                                                        expected_amount DECIMAL(18,2),
                                                        row_num INT
                                                    );

                                                    -- Insert data into the table variable
                                                    INSERT INTO @MatchingRows
                                                    SELECT 
                                                        picking_position.id AS picking_position_id,
                                                        stock.id AS stock_id, 
                                                        stock.id_product, 
                                                        stock.id_product_serial, 
                                                        document_position_detail.id AS document_position_detail_id,
                                                        document_position_detail.id_document_position,
                                                        picking_position_detail.id AS picking_position_detail_id,
                                                        COALESCE(picking_position_detail.available_amount, picking_position_detail.expected_amount) AS expected_amount,
                                                        ROW_NUMBER() OVER (
                                                            PARTITION BY stock.id_product, stock.id_product_serial 
                                                            ORDER BY 
                                                                CASE 
                                                                    WHEN picking_position_detail.id_product_serial IS NOT NULL THEN 1 
                                                                    ELSE 2 
                                                                END
                                                        ) AS row_num
                                                    FROM stock
                                                    JOIN document_position_detail ON document_position_detail.id_stock_to = stock.id
                                                    JOIN picking_head_link ON picking_head_link.id_document_head = @id_document_head
                                                    JOIN picking_position ON picking_position.id_picking_head = picking_head_link.id_picking_head
                                                    JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id 
                                                        AND picking_position.id_product = stock.id_product
                                                    WHERE stock.id_sscc = @id_sscc and stock.amount > @zero_amount;

                                                    --Update document_position_detail
                                                    UPDATE document_position_detail
                                                    SET id_picking_position_detail = mr.picking_position_detail_id
                                                    --, expected_amount = mr.expected_amount
                                                    FROM document_position_detail
                                                    JOIN @MatchingRows mr ON mr.document_position_detail_id = document_position_detail.id
                                                    WHERE mr.row_num = 1;

                                                    -- Update document_position
                                                    UPDATE document_position
                                                    SET id_picking_position = mr.picking_position_id
                                                    FROM document_position
                                                    JOIN @MatchingRows mr ON mr.id_document_position = document_position.id
                                                    WHERE mr.row_num = 1 
                                                        AND document_position.id_picking_position IS NULL;
                                                    ";

                            // Parameters are cleared again because the move batch left parameters
                            // such as @idt and @reverse_action on the command, and this batch
                            // declares none of them.
                            command.Parameters.Clear();

                            // Only stock still holding a positive amount under this SSCC is
                            // linked. For a forward move that is the freshly merged destination
                            // stock.
                            command.Parameters.AddWithValue("@id_sscc", sscCId);

                            command.Parameters.AddWithValue("@zero_amount", 0);

                            // The document head selects which picking heads, through
                            // picking_head_link, supply the candidate order lines.
                            command.Parameters.AddWithValue("@id_document_head", requestMoveSscc.id_document_head);

                            // The ORDER BY in the ranking puts picking details that carry any
                            // serial ahead of those without one. It does not compare that serial
                            // with the stock's serial; the check below does that.
                            command.ExecuteNonQuery();


                            /* Preverimo da se izvedene serijske številke ujemajo z serijsko številkami
                             * v picking_position_detail kadar gre za odpremne dokumente.
                             * To velja samo, ko gre za odpremne dokumente, ker se morajo samo na teh serijske številke ujemati.
                             */
                            if (!requestMoveSscc.reverse_action)
                            {
                                // This counts details anywhere on the document, not only this
                                // SSCC's, whose linked picking detail has a different serial than
                                // the stock they point to. Because != yields no match when either
                                // serial is NULL, details without a serial on either side are
                                // never counted.
                                command.CommandText = @"SELECT COUNT(document_position_detail.id) FROM document_position 
                                                        JOIN document_position_detail WITH(NOLOCK) ON document_position_detail.id_document_position = document_position.id 
                                                        JOIN picking_position_detail WITH(NOLOCK) ON picking_position_detail.id = document_position_detail.id_picking_position_detail
                                                        JOIN stock WITH(NOLOCK) ON stock.id = document_position_detail.id_stock_to
                                                        WHERE 
                                                        id_document_head = @id_document_head AND 
                                                        stock.id_product_serial !=  picking_position_detail.id_product_serial";

                                // The move batch and the linking batch left @id_sscc and
                                // @zero_amount on the command; this query needs only
                                // @id_document_head.
                                command.Parameters.Clear();

                                command.Parameters.AddWithValue("@id_document_head", requestMoveSscc.id_document_head); 

                                // Any mismatch throws, and the rollback in the catch block also
                                // undoes the move and the picking links made above.
                                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                                {
                                    throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_SSCC_CONTENT_NOT_SAME_AS_DELEGATED);
                                }

                            }
                        }


                        /* Preverjanje ali odpremljamo več, kot smo ordered
                         */
                        if (!requestMoveSscc.reverse_action && requestMoveSscc.id_doc_type == 13 && !requestMoveSscc.allow_more_than_ordered)
                        {
                            /* 
                            Kadar je allow_more_than_ordered false, to pomeni da se na odpremnem dokumentu ne sme odpremiti več kot je bilo naročeno tako pri artiklih
                            s serijsko številko kot tudi pri artiklih brez serijske številke.
                            */
                            bool exceedsOrdered = false;

                            // The document's ERP setting id picks the settings list in which the
                            // tolerance switch is looked up.
                            int erpSettingsId = DbCommDocumentHead.GetDocumentErpSettingId(command, requestMoveSscc.id_document_head);

                            var documentSettingList = new DbCommDocumentSetting().getDocumentSettings(command, erpSettingsId);

                            // A null or empty settings list leaves exceedsOrdered false, so any
                            // excess without a serial ends in the plain exceeds-ordered error.
                            if (documentSettingList != null && documentSettingList.Count > 0)
                            {
                                // Only a setting with id_setting_type 1108 and int_value 1 turns
                                // the tolerance check on. When no such setting exists, Find
                                // returns null, the ?. operator yields null and the comparison
                                // gives false.
                                exceedsOrdered = documentSettingList.Find(s => s.id_setting_type == 1108)?.int_value == 1;
                            }

                            // The query sums the document amounts per product and serial,
                            // including the stock just moved. Product and serial pairs that appear
                            // among serial-specific order lines are checked against that ordered
                            // amount. All other pairs, including NULL serials, are pooled per
                            // product and checked against the order lines without a serial, or
                            // against 0 when there are none. Example: ordered A/S1 2 and A without
                            // serial 5; the document holds A/S1 3, A/S2 4 and A without serial 2.
                            // Then 3 > 2 is a specific excess, and 4 + 2 = 6 > 5 is an unspecified
                            // excess.
                            command.CommandText = @"
                                    WITH already_on_doc AS (
                                            SELECT 
                                                st.id_product,
                                                st.id_product_serial,
                                                CAST(SUM(dpd.amount) AS DECIMAL(18,4)) AS amount_on_doc
                                            FROM document_position dp
                                            JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                            JOIN stock st ON st.id = dpd.id_stock_to
                                            WHERE dp.id_document_head = @id_document_head
                                            GROUP BY st.id_product, st.id_product_serial
                                        ),
                                        ordered_specific AS (
                                            SELECT 
                                                pp.id_product,
                                                ppd.id_product_serial,
                                                CAST(SUM(COALESCE(ppd.available_amount, ppd.expected_amount)) AS DECIMAL(18,4)) AS ordered_amount
                                            FROM picking_head_link phl
                                            JOIN picking_position pp         ON pp.id_picking_head   = phl.id_picking_head
                                            JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id
                                            WHERE phl.id_document_head = @id_document_head
                                              AND ppd.id_product_serial IS NOT NULL
                                            GROUP BY pp.id_product, ppd.id_product_serial
                                        ),
                                        ordered_unspecified AS (
                                            SELECT 
                                                pp.id_product,
                                                CAST(SUM(COALESCE(ppd.available_amount, ppd.expected_amount)) AS DECIMAL(18,4)) AS ordered_amount
                                            FROM picking_head_link phl
                                            JOIN picking_position pp         ON pp.id_picking_head   = phl.id_picking_head
                                            JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id
                                            WHERE phl.id_document_head = @id_document_head
                                              AND ppd.id_product_serial IS NULL
                                            GROUP BY pp.id_product
                                        ),
                                        doc_that_are_serial_specific AS (
                                            SELECT a.*
                                            FROM already_on_doc a
                                            INNER JOIN ordered_specific os
                                              ON os.id_product = a.id_product
                                             AND os.id_product_serial = a.id_product_serial
                                        ),
                                        doc_not_covered_by_specific AS (
                                            SELECT a.id_product,
                                                   CAST(SUM(a.amount_on_doc) AS DECIMAL(18,4)) AS amount_not_specific
                                            FROM already_on_doc a
                                            LEFT JOIN ordered_specific os
                                              ON os.id_product = a.id_product
                                             AND os.id_product_serial = a.id_product_serial
                                            WHERE os.id_product IS NULL
                                            GROUP BY a.id_product
                                        ),
                                        violations_specific AS (
                                            SELECT 
                                                a.id_product,
                                                a.id_product_serial,
                                                a.amount_on_doc,
                                                os.ordered_amount
                                            FROM doc_that_are_serial_specific a
                                            JOIN ordered_specific os
                                              ON os.id_product = a.id_product
                                             AND os.id_product_serial = a.id_product_serial
                                            WHERE a.amount_on_doc > os.ordered_amount
                                        ),
                                        violations_unspecified AS (
                                            SELECT 
                                                d.id_product,
                                                CAST(NULL AS INT) AS id_product_serial,
                                                d.amount_not_specific AS amount_on_doc,
                                                COALESCE(ou.ordered_amount, 0) AS ordered_amount
                                            FROM doc_not_covered_by_specific d
                                            LEFT JOIN ordered_unspecified ou
                                              ON ou.id_product = d.id_product
                                            WHERE d.amount_not_specific > COALESCE(ou.ordered_amount, 0)
                                        )
                                        SELECT
                                          CASE WHEN EXISTS (SELECT 1 FROM violations_unspecified) THEN 1 ELSE 0 END AS has_unspecified_excess,
                                          CASE WHEN EXISTS (SELECT 1 FROM violations_specific)     THEN 1 ELSE 0 END AS has_specific_excess;
                                        ";
                            // Earlier parameters are removed because this query uses only
                            // @id_document_head.
                            command.Parameters.Clear();

                            command.Parameters.AddWithValue("@id_document_head", requestMoveSscc.id_document_head);

                            // The using block closes the reader before control reaches the catch
                            // block. Rollback and any later use of the command need the connection
                            // free of an open reader.
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                // The final SELECT has no FROM clause, so it returns exactly one
                                // row, even when the document has no lines.
                                if (reader.Read()) // Read the single row
                                {
                                    // The first column flags excess among amounts not covered by a
                                    // serial-specific order line, and the second flags excess on
                                    // serial-specific lines. Each is 1 or 0.
                                    bool hasUnspecifiedExcess = reader.GetInt32(0) == 1;
                                    bool hasSpecificExcess = reader.GetInt32(1) == 1;

                                    
                                    // When both kinds of excess occur, the combined error takes
                                    // precedence over the two single ones below.
                                    if (hasUnspecifiedExcess && hasSpecificExcess) //To pomeni da po naročilu in količinah, glede na nastavitve, NE moremo odpremiti artikla tukaj.
                                    {
                                        throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXCEEDS_AND_UNCOMPLIANT);
                                    }
                                    else if (hasSpecificExcess)
                                    {
                                        // An excess on a serial-specific order line is rejected
                                        // whatever the settings say. The deviation tolerance below
                                        // applies only to the unspecified excess.
                                        throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_SERIALS_UNCOMPLIANT);
                                    }
                                    else if (hasUnspecifiedExcess)
                                    {
                                        // This flag stays false unless the tolerance loop runs and
                                        // its last product passes, so the check after the if block
                                        // throws by default.
                                        bool isQuantityWithinAllowedDeviation = false;

                                        // Tolerance is only considered when the settings switch
                                        // was found and set to 1.
                                        if (exceedsOrdered)
                                        {
                                            //V tem primeru se lahko odpremlja več glede na definirane nastavitve
                                            var groupedStockContentForSSCC = stockContentForSSCCList
                                                     .GroupBy(stock => stock.id_product)
                                                     .Select(group => new
                                                     {
                                                         ProductId = group.Key,
                                                         AmountOnStock = group.Sum(stock => stock.amount_on_sscc)
                                                     });

                                            // The open amount per product is the expected amount
                                            // minus the amount already summed on each position,
                                            // with nulls read as 0. Example: positions with
                                            // expected 10 and sum 4, plus expected 5 and sum null,
                                            // give an open amount of 6 + 5 = 11.
                                            var groupedDocPosition = documentPositionList
                                                .GroupBy(position => position.product_id)
                                                .Select(group => new
                                                {
                                                    ProductId = group.Key,
                                                    Amount = group.Sum(position => (position.expected_amount ?? 0) - (position.sum_amount ?? 0))
                                                });

                                            // Product IDs that are both on the SSCC and on the document
                                            var lineDetailsList = groupedStockContentForSSCC
                                                .Where(stockContent => groupedDocPosition.Any(ean => ean.ProductId == stockContent.ProductId))
                                                .Select(stockContent => stockContent.ProductId) // Making sure we have ProductId in our list
                                                .Distinct() // This makes sure each product is only processed once
                                                .ToList();

                                            // Iterate through the product IDs to perform checks
                                            foreach (var productId in lineDetailsList)
                                            {
                                                // Each First call cannot come up empty, because
                                                // lineDetailsList holds only products present in
                                                // both grouped lists.
                                                var amount = groupedDocPosition.First(x => x.ProductId == productId).Amount;
                                                var amountOnStock = groupedStockContentForSSCC.First(x => x.ProductId == productId).AmountOnStock;
                                                // The deviation comes from the first document
                                                // position for the product, even when several
                                                // positions share that product.
                                                var allowedDeviation = documentPositionList.First(x => x.product_id == productId).product_allowed_quantity_deviation;

                                                // The flag is overwritten on each pass, so after the
                                                // loop it holds the result for the last product
                                                // processed. If no product is on both the SSCC and
                                                // the document, the loop does not run and the flag
                                                // stays false.
                                                isQuantityWithinAllowedDeviation = CommonFunctions.isQuantityWithinAllowedDeviation(amount, amountOnStock, allowedDeviation);

                                                // A product outside the deviation throws here only
                                                // when the SSCC holds more than is still open. A
                                                // product outside the deviation with no more than
                                                // the open amount does not throw here, but when it
                                                // is the last one processed it leaves the flag false
                                                // for the check after the loop.
                                                if (!isQuantityWithinAllowedDeviation && amountOnStock > amount)
                                                {
                                                    // The product code travels as the message of the
                                                    // inner exception, and an empty string is used when
                                                    // the code is null.
                                                    var productCode = documentPositionList.First(x => x.product_id == productId).product_code;
                                                    throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXCEEDS_ORDERED, new Exception($"{productCode ?? ""}"));
                                                }
                                            }
                                        }

                                        // This is reached whenever the unspecified excess was not
                                        // cleared by the tolerance loop. That includes the case
                                        // where the setting is off, where no product was shared,
                                        // and where the last checked product fell outside the
                                        // deviation.
                                        if (!isQuantityWithinAllowedDeviation)
                                            throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXCEEDS_ORDERED);
                                    }
                                }
                            }




                        }

                        // The commit runs only after the move, the picking links and every
                        // applicable check have passed. Any throw before this point leaves the
                        // database unchanged after the rollback.
                        transaction.Commit();  // Potrdimo spremembe, če vse gre brez napak
                        // The only success path returns true. Every failure surfaces as an
                        // exception instead of a false value.
                        return new ResponseBoolean { boolVal = true };
                    }
                    else
                    {
                        // The lookup uses the same warehouse choice as the initial SSCC search, so
                        // the message names the warehouse that was actually checked. It still runs
                        // under the open transaction, which the catch block rolls back.
                        Location sourceWarehouse = DbCommDocumentHead.getLocation(command, requestMoveSscc.reverse_action ? requestMoveSscc.id_destination_warehouse : requestMoveSscc.id_source_warehouse);

                        // The warehouse name and id go into the inner exception's message, while
                        // the error code tells the caller the SSCC was not found there.
                        throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_SSCC_NOT_ON_SOURCE_WAREHOUSE, new Exception($"{sourceWarehouse.name} (ID: {sourceWarehouse.location_id})"));
                    }
                }
                catch (Exception ex)
                {
                    // The rollback runs before any rethrow, so no partial stock change or document
                    // row from this call survives a failure.
                    transaction.Rollback();  // Vrnemo vse spremembe, če pride do napake

                    // Business rule errors raised above keep their own error code, so the caller
                    // can tell which check stopped the move.
                    if (ex is BusinessLogicException)
                    {
                        throw ex;
                    }
                    else
                    {
                        // Any other failure, such as an SQL error in one of the batches, is
                        // reported under one generic move-failed code, with the original exception
                        // kept as the inner exception.
                        throw new BusinessLogicException(EnumErrorMsg.SSCC_MOVE_EXECUTION_FAILED, ex);
                    }
                }
            }
        }
    }
}
