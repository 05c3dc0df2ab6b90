/*
 * Attaches a scanned SSCC pallet code to document stock, once for goods being received and once
 * for goods being issued, with every query and helper call reusing one SqlCommand. On receive, the
 * code gathers the detail rows of the requested positions that are loose or already on the scanned
 * SSCC, rejects mixed products or lots unless a document setting allows them, then for each row
 * asks getOrCreateSSCC for the pallet and, when it is usable, merges the row's stock onto it
 * through mergeStockSsccAndUpdateDetailReceive. It answers with pallet entries plus the positions
 * removed by deleteOrphanPositions. On issue, it opens its own transaction, checks the pallet
 * status and, in one MERGE batch, gives the issued loose stock a stock row on the pallet with
 * amount zero, then repoints the document's detail rows to it.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Hosting;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Constants;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Window;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        //ArhitekturnaOpomba: Ta del je predolg za razumevat zato je razdeljen na tri mgednotne kodnie bloke; POPULATE, STATUS CHECK, SSCC MERGE
        public RequestSsccResult CreateSsccFromReceive(RequestCreateSscc requestCreateSscc, int workerId, ref int document_position_detail_id, SqlCommand command)
        {
            // Response entries; the list may be replaced outright later (emptied when the code is
            // active elsewhere, or reduced to one placeholder). No transaction is opened in this
            // method, so all queries and helper writes run on whatever transaction the caller set
            // on command.
            List<RequestSsccData> ssccList = new List<RequestSsccData>();
            // One entry per document_position_detail row found for the requested positions; filled
            // in the populate stage, then checked and changed in place during the merge stage.
            List<DetailSsccAmount> ssccDetailList = new List<DetailSsccAmount>();
            //preverimo ali posiljka ze ima stickerca z dolocenim identifikatorjem (lahko ze obstaja na drugem skladiscu)
            int? idSSCC = getSSCCid(requestCreateSscc.sscc, command);
            // These four values are overwritten together by each getOrCreateSSCC call in the loop;
            // idSSCC starts as the id already known for the scanned code, which the populate query
            // uses to include stock already on that SSCC.
            int? statusSscc = null;
            bool editable = true;
            bool breakdown = false;






            //////////////////////////////////////////////////////////POPULATE STAGE//////////////////////////////////////////////////////////
            try
            {
                // The whole request is logged as JSON before any database work, so a failing call
                // can be traced together with its input.
                Log.Information($"CreateSsccFromReceive -> Document ID: {requestCreateSscc.id_document_head}, User ID: {workerId}, poslani podatki: {JsonConvert.SerializeObject(requestCreateSscc)}");
                //preverimo vsebino SSCC, ki je uporabljen. 
                if (requestCreateSscc.id_document_position_list != null && requestCreateSscc.id_document_position_list.Count > 0)
                {
                    // One query per position id; rows from all positions accumulate in one list,
                    // so the product and lot checks below cover the whole request together.
                    foreach (int id_document_position in requestCreateSscc.id_document_position_list)
                    {
                        // Picks the detail rows of one position whose target stock is on no SSCC
                        // or, when the scanned code already has an id, on that SSCC; products with
                        // serial-number bookkeeping are excluded, and the location condition is
                        // added only for a location id above zero. sscc_detail_amount is the stock
                        // amount only when the stock sits on an SSCC whose status is below NEW,
                        // e.g. 12 pieces on an SSCC with status NEW or higher, or on no SSCC,
                        // count as 0.
                        command.CommandText =
                            $@"
                            SELECT 
                                stock.id_sscc,
                                document_position_detail.id AS id_document_position_detail,  
	                            document_position_detail.id_stock_to AS id_stock,
                                document_position_detail.amount, 
                                COALESCE(
                                    CASE  
		                                WHEN sscc.id_status >= @id_status OR stock.id_sscc IS NULL THEN 0 
		                                ELSE stock.amount 
	                                END 
                                , 0) AS sscc_detail_amount,
	                            document_position.id_product, 
                                product_serial.id id_product_serial,
                                product_serial.serial,
                                stock.id_location,
                                product.id_product_type
                            FROM 
                                document_position_detail
                                LEFT JOIN document_position ON document_position.id = document_position_detail.id_document_position
                                LEFT JOIN stock ON stock.id = document_position_detail.id_stock_to
	                            LEFT JOIN sscc ON sscc.id = stock.id_sscc 
	                            LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial
                                LEFT JOIN product ON product.id = document_position.id_product
                            WHERE 
                                document_position.id = @id_document_position AND 
	                            product.id_bookkeeping_type != @id_bookkeeping_type AND 
	                            (stock.id_sscc IS NULL {(idSSCC != null ? "OR stock.id_sscc = @idSSCC" : "")})
                                {(requestCreateSscc.id_location != null && requestCreateSscc.id_location > 0 ? " AND stock.id_location = @id_location " : "")}
                            ";


                        // The command is shared with all helper calls, so its parameters are
                        // cleared and rebuilt for each position before the query runs.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_position", id_document_position);
                        command.Parameters.AddWithValue("@id_status", (int)ENUM_SCANNED_CODE_TYPE.NEW);
                        command.Parameters.AddWithValue("@id_bookkeeping_type", (int)ENUM_ITEM_BOOKKEEPING.SERIAL_NUMBER);

                        // Each optional parameter mirrors an optional fragment of the query text;
                        // for a location id of 0 the parameter is still added, but the query text
                        // does not reference it.
                        if (requestCreateSscc.id_location != null)
                        {
                            command.Parameters.AddWithValue("@id_location", requestCreateSscc.id_location);
                        }
                        if (idSSCC != null)
                        {
                            command.Parameters.AddWithValue("@idSSCC", idSSCC);
                        }

                        // The reader is disposed before the next position's query, because the
                        // same command and connection run again.
                        using (SqlDataReader dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // The merge stage treats an id_sscc of -1 as a row not yet on a
                                // pallet; only such rows are redirected and merged below.
                                ssccDetailList.Add(new DetailSsccAmount()
                                {
                                    //podatki dokumenta
                                    id_document_position_detail = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_document_position_detail"),
                                    id_document_position = id_document_position,
                                    id_stock = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_stock"),
                                    amount = SupportClasses.DbCommHelper.GetDecimalFromReader(dr, "amount"),
                                    sscc_detail_amount = SupportClasses.DbCommHelper.GetDecimalFromReader(dr, "sscc_detail_amount"),
                                    //podatki artikla
                                    id_product = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_product"),
                                    serial = SupportClasses.DbCommHelper.GetStringFromReader(dr, "serial"),
                                    id_product_serial = SupportClasses.DbCommHelper.GetIntNullableFromReader(dr, "id_product_serial"),
                                    id_location = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_location"),
                                    id_sscc = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_sscc"),
                                    id_product_type = SupportClasses.DbCommHelper.GetIntFromReader(dr, "id_product_type")

                                });
                            }
                        }
                    }
                }

                //////////////////////////////////////////////////////////STATUS CHECK STAGE//////////////////////////////////////////////////////////
                bool multiple_mix = CommonFunctions.GetDocumentSetting(command, null, null, requestCreateSscc.id_document_head, false, ENUM_CONTROLS.SSCC_MIXED_PRODUCTS)?.Int_value == 1;
                // Mixing is allowed only when the document's SSCC_MIXED_PRODUCTS setting has
                // integer value 1; a missing setting counts as not allowed, so both checks below
                // run and throw before any SSCC is created or any stock is touched.
                if (!multiple_mix)
                {
                    //preverimo ali je sscc samo eno vrste artikla
                    if (ssccDetailList.GroupBy(x => x.id_product).Count() > 1)
                    {
                        throw new BusinessLogicException(EnumErrorMsg.MIXED_PALLETES_NOT_ALLOWED);
                    }
                    //v kolikor imamo lot ali pa ne serializiran artikel preverimo se ali je sscc samo ene vrste lota 
                    //primer:   Cevi s premerom 25 so del serijske stevilke, cevi s premerom 77 pa so lot
                    //          Na paleti imamo lahko ceve s premerom 25 samo (serijska ali lot), a ne smemo mesat z cevi od premera 77
                    if (ssccDetailList.GroupBy(x => x.id_product).Count() == 1 && ssccDetailList[0].id_product_type == (int)ENUM_PRODUCT_TYPE.OTHER)
                    {
                        // Reached only for exactly one product of type OTHER, so the list is not
                        // empty when index 0 is read; two rows of that product with different
                        // serial values form two groups and are rejected, while rows that share
                        // one serial pass.
                        if (ssccDetailList.GroupBy(x => x.serial).Count() > 1)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.MIXED_PALLETES_NOT_ALLOWED);
                        }
                    }
                }
                // With no matching detail rows, nothing is created and ssccList stays empty, so
                // the response carries only the orphan cleanup result.
                if (ssccDetailList != null && ssccDetailList.Count > 0)
                {
                    // Stays true only if no row has any amount left off a pallet; in that case the
                    // list is replaced by one -1 placeholder after the loop.
                    bool createOneSscc = true;
                    // Set when the code turns out active on another document; it can stop the loop
                    // and it suppresses the placeholder.
                    bool multipleSscc = false;
                    foreach (var ssccDetail in ssccDetailList)
                    {
                        // Rows with amount still off the pallet call getOrCreateSSCC with true and
                        // may be merged; the others call it with false and are never merged.
                        if (ssccDetail.amountNotOnSscc() > 0)
                        {
                            // Cleared before the call, so that whatever the activation outcome,
                            // the entries gathered here are kept instead of the placeholder.
                            createOneSscc = false;
                            (idSSCC, statusSscc, editable, breakdown) = getOrCreateSSCC(requestCreateSscc, true, workerId, command);


                            //Activation failed
                            if (!(idSSCC != null && statusSscc == (int)ENUM_SCANNED_CODE_TYPE.FULL_DECLARED) || !editable)
                            {
                                // Activation counts as failed unless an id came back with status
                                // FULL_DECLARED and the pallet is editable; a pallet that has an
                                // id is then reported with amount 0 and -1 position ids, and the
                                // loop moves on to the next row.
                                if (idSSCC != null)
                                {
                                    var ssccRespData = new RequestSsccData
                                    {
                                        Id = (int)idSSCC,
                                        Id_document_position_detail = -1,
                                        Id_document_position = -1,
                                        Amount = 0,
                                        Id_status = (int)statusSscc,
                                        Editable = editable,
                                        Breakdown = breakdown,
                                        Code = requestCreateSscc.sscc,
                                        Insert_date = DateTime.Now,
                                        Id_product = -1,
                                        Serial_or_lot = ""
                                    };

                                    ssccList.Add(ssccRespData);
                                }
                                //ce na nekem drugem dokumentu poskusas uporabljat isti SSCC
                                else if (statusSscc == (int)ENUM_SCANNED_CODE_TYPE.ACTIVE)
                                {
                                    // No id but status ACTIVE means the code is in use on another
                                    // document; its entry gets Id 0 from GetValueOrDefault, and
                                    // the break stops all further rows.
                                    multipleSscc = true;
                                    RequestSsccData ssccRespData = new RequestSsccData
                                    {
                                        Id = idSSCC.GetValueOrDefault(),
                                        Id_document_position_detail = -1,
                                        Id_document_position = -1,
                                        Amount = 0,
                                        Id_status = (int)statusSscc,
                                        Editable = editable,
                                        Breakdown = breakdown,
                                        Code = requestCreateSscc.sscc,
                                        Insert_date = DateTime.Now,
                                        Id_product = -1,
                                        Serial_or_lot = ""
                                    };

                                    ssccList.Add(ssccRespData);

                                    break;
                                }
                            }
                            else
                            {
                                // The pallet's existing amount for this row's stock is added to
                                // what is still off the pallet, e.g. 4 already on the SSCC plus 6
                                // not on it gives 10, which is passed to the merge and reported
                                // back.
                                decimal amountInSsccStock = getAmountInSsccStock(idSSCC.Value, ssccDetail.id_stock, requestCreateSscc.id_document_head, workerId, command);
                                decimal amount = amountInSsccStock + ssccDetail.amountNotOnSscc();

                                //Validacija pri logiki za mergat stock vrstice. Logicna napaka v bazi je, ko se sscc nahaja na povec kot dveh lokacijah
                                if (amount > 0 && ssccDetail.id_sscc == -1)
                                {

                                    // When another row of the same product and serial id already
                                    // sits on this SSCC, this row takes over that row's stock and
                                    // detail ids and keeps its own as the *_original values, so
                                    // the merge receives both the pallet's ids and the loose ones.
                                    var detailSsccAmount = ssccDetailList.FirstOrDefault(d => d.id_product == ssccDetail.id_product && d.id_product_serial == ssccDetail.id_product_serial && d.id_sscc == idSSCC);
                                    if (detailSsccAmount != null)
                                    {
                                        ssccDetail.id_sscc = detailSsccAmount.id_sscc;
                                        ssccDetail.id_stock_original = ssccDetail.id_stock;
                                        ssccDetail.id_stock = detailSsccAmount.id_stock;
                                        ssccDetail.id_document_position_detail_original = ssccDetail.id_document_position_detail;
                                        ssccDetail.id_document_position_detail = detailSsccAmount.id_document_position_detail;
                                    }

                                    // Every row that is on this SSCC or still loose must share one
                                    // location; rows on locations 3 and 7 for the same pallet
                                    // throw SSCC_RECEIVE_ON_LOCATION_NOT_ALLOWED before this row
                                    // is merged.
                                    bool logicalError = ssccDetailList.Where(d => d.id_sscc == idSSCC || d.id_sscc == -1).Select(d => d.id_location).Distinct().Count() == 1;
                                    if (!logicalError)
                                        throw new BusinessLogicException(EnumErrorMsg.SSCC_RECEIVE_ON_LOCATION_NOT_ALLOWED);

                                    // The merge receives the summed amount, the pallet id and both
                                    // the current and the original stock and detail ids, and
                                    // returns the stock and detail ids the row ends up on.
                                    StockSSCCMergeResult portMergeResult = mergeStockSsccAndUpdateDetailReceive(amount, (int)idSSCC,
                                                                ssccDetail.id_sscc, ssccDetail.id_stock, ssccDetail.id_stock_original,
                                                                requestCreateSscc.id_document_head, ssccDetail.id_document_position_detail, ssccDetail.id_document_position_detail_original,
                                                                ssccDetail.id_product_type, workerId, command);

                                    ssccDetail.id_stock = portMergeResult.idStock;
                                    // The ref parameter is overwritten by every merge, so the
                                    // caller ends up with the detail id of the last merged row, or
                                    // its own value if no row was merged.
                                    document_position_detail_id = portMergeResult.idDocumentPositionDetail;



                                    // Unlike the placeholder entries, this one carries the merged
                                    // amount, the position and detail it came from, and the
                                    // product with its serial or lot.
                                    var ssccRespData = new RequestSsccData
                                    {
                                        Id = (int)idSSCC,
                                        Id_document_position_detail = ssccDetail.id_document_position_detail,
                                        Id_document_position = ssccDetail.id_document_position,
                                        Amount = amount,
                                        Id_status = (int)statusSscc,
                                        Editable = editable,
                                        Breakdown = breakdown,
                                        Code = requestCreateSscc.sscc,
                                        Insert_date = DateTime.Now,
                                        Id_product = ssccDetail.id_product,
                                        Serial_or_lot = ssccDetail.serial
                                    };

                                    ssccList.Add(ssccRespData);
                                }
                            }
                        }
                        else
                        {
                            (idSSCC, statusSscc, editable, breakdown) = getOrCreateSSCC(requestCreateSscc, false, workerId, command);




                            //Activation failed
                            if (idSSCC == null)
                            {
                                //sscc je aktiven na nekem drugem dokumentu
                                if (statusSscc == (int)ENUM_SCANNED_CODE_TYPE.ACTIVE)
                                {
                                    // The pallet is active on another document: everything
                                    // collected so far is discarded and this row is skipped; a
                                    // later row in this branch that gets an id adds its entry and
                                    // then stops the loop because the flag is set.
                                    multipleSscc = true;
                                    statusSscc = (int)ENUM_SCANNED_CODE_TYPE.ACTIVE;
                                    ssccList = new List<RequestSsccData>();
                                }
                                // A null id with any other status skips the row without adding an
                                // entry.
                                continue;
                            }

                            // An id came back for a row with nothing off the pallet, so the pallet
                            // is reported with amount 0 and -1 position and product ids.
                            var ssccRespData = new RequestSsccData
                            {
                                Id = (int)idSSCC,
                                Id_document_position_detail = -1,
                                Id_document_position = -1,
                                Amount = 0,
                                Id_status = (int)statusSscc,
                                Editable = editable,
                                Breakdown = breakdown,
                                Code = requestCreateSscc.sscc,
                                Insert_date = DateTime.Now,
                                Id_product = -1,
                                Serial_or_lot = ""
                            };

                            ssccList.Add(ssccRespData);

                            if (multipleSscc == true)
                                break;

                        }
                    }

                    // Reached only when no row had amount off the pallet and the code was not
                    // found active elsewhere; any entries from the loop are dropped in favour of
                    // one record with Id and status -1.
                    if ((!multipleSscc) && createOneSscc)
                    {
                        //adds empty record so app knows from interface not added pallete
                        var ssccRespData = new RequestSsccData
                        {
                            Id = -1,
                            Id_document_position_detail = -1,
                            Id_document_position = -1,
                            Amount = 0,
                            Id_status = -1,
                            Editable = editable,
                            Breakdown = breakdown,
                            Code = requestCreateSscc.sscc,
                            Insert_date = DateTime.Now,
                            Id_product = -1,
                            Serial_or_lot = ""
                        };

                        ssccList = new List<RequestSsccData> { ssccRespData };
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with document and worker and rethrown, so
                // deleteOrphanPositions below runs only after a pass without errors.
                Log.Fatal($"CreateSsccFromReceive -> error: {ex.Message}, Document ID: {requestCreateSscc.id_document_head}, User ID: {workerId}");
                throw ex;
            }


            // deleteOrphanPositions runs on the same command for the whole document head, after
            // all merges, and its return value becomes removedPositions.
            RequestSsccResult result = new RequestSsccResult
            {
                ssccList = ssccList,
                removedPositions = deleteOrphanPositions(command,requestCreateSscc.id_document_head)
            };

            return result;
        }

        /// <summary>
        /// Either returns boolVal true after commit or rolls back and throws, so a false result is
        /// not returned from the shown paths.
        /// </summary>
        public ResponseBoolean CreateSsccOnIssue(RequestCreateSscc requestCreateSscc, int workerId, SqlCommand command)
        {
            ResponseBoolean result = new ResponseBoolean();
            using (SqlTransaction transaction = command.Connection.BeginTransaction())
            {
                try
                { 

                // The command has to carry the new transaction, because SqlClient rejects commands
                // on a connection with a pending local transaction unless they are enlisted; the
                // helper calls below share this command and so this transaction.
                command.Transaction = transaction;
                
                
                // This transaction id is written to idt of every stock row the MERGE inserts.
                long idT = CommonFunctions.GetTransactionId(workerId, command);

                int? newSsccId = null;
                int? statusSscc = null;
                bool editable = true;
                bool breakdown = false;
                (newSsccId, statusSscc, editable, breakdown) = getOrCreateSSCC(requestCreateSscc, true, workerId, command);

                // ACTIVE means the code is open on another document and NEW means it is not active
                // on this one; both are refused, as is a call that returned no id, and each error
                // carries the scanned code as its inner exception message.
                if (statusSscc == (int) ENUM_SCANNED_CODE_TYPE.ACTIVE)
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_ACTIVE_ON_SOME_OTHER_DOCUMENT, new Exception(requestCreateSscc.sscc));

                if (statusSscc == (int) ENUM_SCANNED_CODE_TYPE.NEW)
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_INACTIVE_ON_CURRENT_DOCUMENT, new Exception(requestCreateSscc.sscc));

                if (!newSsccId.HasValue)
                    throw new BusinessLogicException(EnumErrorMsg.SSCC_REUSE_NOT_ALLOWED, new Exception(requestCreateSscc.sscc));


                // Parameters are rebuilt because getOrCreateSSCC used the same command;
                // @zero_amount is the amount every inserted pallet stock row starts with.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@newSsccId", newSsccId);
                command.Parameters.AddWithValue("@id_document_head", requestCreateSscc.id_document_head);
                command.Parameters.AddWithValue("@zero_amount", 0);
                command.Parameters.AddWithValue("@idt", idT);

                //Added for filtering per document positions
                string documentPositionFilter  = "";
                // With no position list the filter stays empty and every position of the document
                // head is processed.
                if (requestCreateSscc.id_document_position_list != null && requestCreateSscc.id_document_position_list.Count > 0)
                {
                    // Each id gets its own numbered parameter, e.g. ids 14 and 15 give AND dp.id
                    // IN (@id0,@id1) with @id0=14 and @id1=15, so the values never enter the SQL
                    // text.
                    var paramNames = requestCreateSscc.id_document_position_list
                                            .Select((id, index) => $"@id{index}")
                                            .ToList();

                    documentPositionFilter += $" AND dp.id IN ({string.Join(",", paramNames)})";

                    for (int i = 0; i < requestCreateSscc.id_document_position_list.Count; i++)
                    {
                        command.Parameters.AddWithValue($"@id{i}", requestCreateSscc.id_document_position_list[i]);
                    }
                }

                // For each product, location and serial among the issued stock rows that are loose
                // or on this SSCC, the source keeps one row, preferring the one on the SSCC, and
                // pairs it with every loose stock row of the same key (serials matched NULL to
                // NULL) as OldStockId. A target row on the SSCC with that key gets amount 0;
                // otherwise a row with amount 0, this SSCC and idt is inserted. OUTPUT records the
                // old id and the inserted or updated id in #StockMap.
                command.CommandText = $@"
                                -- Temporary table to hold mapping from old to new stock
                                IF OBJECT_ID('tempdb..#StockMap') IS NOT NULL DROP TABLE #StockMap;
                                CREATE TABLE #StockMap (
                                    OldStockId INT,
                                    NewStockId INT
                                );

                                --Merge, ki glede na to ali določen SSCC obstaja ali pa ne obstaja na dokumentu naredi nove stock vrstice oz. jih update-a
                                --Pri primerjavi pridobimo ko vir primerjave (source) vse vrstice, ki še niso dodeljene na sscc oz. so dodeljene na točno ta sscc, ki smo ga preskenirali (preferiramo že dodeljene zato da ne ustvarjamo nove stock vrstice)
                                --Zaradi prevezave vrstice document_position_detail, ki kaže na stock od koder smo vzeli zalogo, moramo v rezultatu vzeti OldStockId iz fallback rezultata, da zagotovimo pravo prevezavo dokumenta (vrstica, ki iam id_sscc napolnjen ima v preferiranem rezultatu  že svoj id stocka)
                                
                                MERGE INTO stock AS target
	                            USING (
                                    SELECT 
                                        fallback.OldStockId AS OldStockId,  -- use the ID from the NULL row
                                        preferred.id_product,
                                        preferred.id_location,
                                        preferred.id_product_serial,
                                        preferred.id_sscc
                                    FROM (
                                        SELECT 
                                            s.id_product,
                                            s.id_location,
                                            s.id_product_serial,
                                            s.id_sscc,
                                            ROW_NUMBER() OVER (
                                                PARTITION BY s.id_product, s.id_location, s.id_product_serial
                                                ORDER BY 
                                                    CASE WHEN s.id_sscc IS NOT NULL THEN 0 ELSE 1 END
                                            ) AS rn
                                        FROM document_position dp
                                        JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                        JOIN stock s ON s.id = dpd.id_stock_from
                                        WHERE dp.id_document_head = @id_document_head {documentPositionFilter}
                                          AND (s.id_sscc IS NULL OR s.id_sscc = @newSsccId)
                                    ) AS preferred
                                    LEFT JOIN (
                                        SELECT 
                                            s.id AS OldStockId,
                                            s.id_product,
                                            s.id_location,
                                            s.id_product_serial
                                        FROM document_position dp
                                        JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                        JOIN stock s ON s.id = dpd.id_stock_from
                                        WHERE dp.id_document_head = @id_document_head {documentPositionFilter}
                                          AND s.id_sscc IS NULL
                                    ) AS fallback
                                        ON preferred.id_product = fallback.id_product
                                       AND preferred.id_location = fallback.id_location
                                       AND (preferred.id_product_serial = fallback.id_product_serial OR 
                                            (preferred.id_product_serial IS NULL AND fallback.id_product_serial IS NULL))
                                    WHERE preferred.rn = 1
	                            ) AS source
                                ON target.id_product = source.id_product
                                    AND target.id_location = source.id_location
                                    AND (
                                        (target.id_product_serial = source.id_product_serial)
		                                OR (target.id_product_serial IS NULL AND source.id_product_serial IS NULL)
		                            )
                                    AND target.id_sscc = @newSsccId
                                WHEN MATCHED THEN 
                                    UPDATE SET amount = 0 -- optional
                                WHEN NOT MATCHED THEN 
                                    INSERT (id_product, id_location, id_product_serial, amount, id_sscc, idt)
                                    VALUES (source.id_product, source.id_location, source.id_product_serial, @zero_amount, @newSsccId, @idt)
                                OUTPUT source.OldStockId, inserted.id INTO #StockMap(OldStockId, NewStockId);

                                -- Now update document_position_detail to point to new stock
                                UPDATE dpd
                                SET id_stock_from = sm.NewStockId
                                FROM document_position dp
                                JOIN document_position_detail dpd ON dp.id = dpd.id_document_position
                                JOIN #StockMap sm ON sm.OldStockId = dpd.id_stock_from
                                WHERE dp.id_document_head = @id_document_head AND EXISTS (
                                    SELECT 1 FROM stock s WHERE s.id = dpd.id_stock_from AND s.id_sscc IS NULL
                                )";

                // E.g. a detail issuing from loose stock 10 with no stock for its key on the SSCC
                // gets a new row, say 42, mapped (10,42), and is repointed to 42; if stock 50
                // already holds that key on the SSCC, 50 is set to 0, mapped (10,50), and the
                // detail moves to 50. The UPDATE filters only by document head, and details
                // already on stock with an SSCC keep their id_stock_from.
                command.ExecuteNonQuery();
                // Commit runs only after both statements succeed, and the result flag is set only
                // after it.
                transaction.Commit();

                result.boolVal = true;
                
                
                }
                catch (Exception ex)
                {
                    // Rollback undoes every write made through this command since
                    // BeginTransaction, including any made by getOrCreateSSCC.
                    transaction.Rollback();

                    // Business errors such as the status checks keep their own message; any other
                    // failure, e.g. an SQL error, is wrapped as SSCC_CREATE_ON_ISSUE_FAILED with
                    // the original exception as inner exception.
                    if (ex is BusinessLogicException)
                        throw ex;

                    throw new BusinessLogicException(EnumErrorMsg.SSCC_CREATE_ON_ISSUE_FAILED, ex);
                }
            }
            return result;
        }
    }


}
