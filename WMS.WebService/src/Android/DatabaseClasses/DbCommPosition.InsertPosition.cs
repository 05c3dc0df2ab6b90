/*
 * Reads and writes warehouse document positions, order (picking) positions and their detail rows
 * through one SqlCommand that the caller supplies. Every method overwrites that command's
 * CommandText and clears its parameters before each statement, so nothing set by an earlier call
 * survives the next one. Readers are closed by their using blocks before the same command runs its
 * next statement. The two detail readers fold a customer due-date percentage and a
 * document-type-dependent product column into the SQL, so each row comes back with a combined
 * due-date verdict. The orphan deletes remove positions that no detail or sum-view row still
 * backs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;
//using WMS.Domain.WebService;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.BusinessLogic;
using WMS.Domain;
using WMS.WebService.SupportClasses;
//using WMS.Domain.DatabaseEnums;
using Newtonsoft.Json;
using WMS.Domain.Android;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Inserts a document position under the request's head with the active status and the
        /// caller's transaction id. It returns the new row id, and copies any note found on the
        /// linked picking position. Any SqlException that is not a status check-constraint
        /// violation is rethrown unchanged.
        /// </summary>
        public int insertPosition(SqlCommand command, long transactionId, RequestDocumentPosition position)
        {
            int result = -1;

            try
            {
                // OUTPUT INSERTED.id makes the insert return the generated key as a single scalar,
                // so no separate identity query is needed.
                command.CommandText = @"INSERT INTO document_position (id_document_head, id_product, id_picking_position, id_status, idt) 
                                        OUTPUT INSERTED.id 
                                        VALUES (@id_document_head, @id_product, @id_picking_position, @id_status, @idt) ";
                // The command is shared, so parameters left over from the caller's previous
                // statement must be removed before the new ones are added.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", position.id_document_head);
                command.Parameters.AddWithValue("@id_product", position.id_product);
                // Both null and -1 mean "no picking position" and are stored as SQL NULL. For
                // example, id_picking_position = -1 writes NULL, and 42 writes 42.
                command.Parameters.AddWithValue("@id_picking_position", (position.id_picking_position != null && position.id_picking_position != -1) ? (object)position.id_picking_position : DBNull.Value);
                // The status is forced to the active value whatever id_status the request carries.
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_POSITION);
                command.Parameters.AddWithValue("@idt", transactionId);

                // Convert.ToInt32 turns the OUTPUT id into the result. If the insert throws,
                // result stays -1, but the exception propagates, so -1 is never returned.
                result = Convert.ToInt32(command.ExecuteScalar());

                // This must run after ExecuteScalar because the helper reuses the same command and
                // replaces its text and parameters. It receives the same null-or-real picking id
                // as the insert, so -1 reaches it as null.
                AddPickingPositionNote(
                    command,
                    result,
                    (position.id_picking_position != null && position.id_picking_position != -1) ? position.id_picking_position : null
                );
            }
            catch (SqlException ex)
            {

                // The constraint name is matched inside the server message text. A match is turned
                // into a business error that the caller can report as a rejected status change.
                if (ex.Message.Contains("CK_document_position_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES, ex);
                }

                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Appends a picking position to an order head. Its erp_position_number is the count of
        /// positions the head already had, so it is zero-based. The new row id is returned.
        /// </summary>
        public int insertOrderPosition(SqlCommand command, long transactionId, RequestDocumentPosition position)
        {
            int result = -1;
            int erpPositionNumber = -1;

            try
            {
                // The count runs before the insert and so excludes the new row. For example, a
                // head with 3 positions gives the new one erp_position_number 3, and an empty head
                // gives 0.
                command.CommandText = @"SELECT COUNT (picking_position.id)
                                        FROM picking_position WHERE id_picking_head = @id_picking_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", position.id_document_head);
                // COUNT always yields a row, so ExecuteScalar returns a number here even for an
                // unknown head id.
                erpPositionNumber = Convert.ToInt32(command.ExecuteScalar());

                // The request's id_document_head is used as the picking head id in both the count
                // and the insert.
                command.CommandText = @"INSERT INTO picking_position (id_picking_head, erp_position_number, id_product, id_location_from, id_location_to, idt) 
                                        OUTPUT INSERTED.id 
                                        VALUES (@id_picking_head, @erp_position_number, @id_product, @id_location_from, @id_location_to, @idt) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_head", position.id_document_head);
                command.Parameters.AddWithValue("@erp_position_number", erpPositionNumber);
                command.Parameters.AddWithValue("@id_product", position.id_product);
                // Missing source or target locations are stored as SQL NULL. The cast to object
                // lets the null-coalescing operator mix an int? with DBNull.Value.
                command.Parameters.AddWithValue("@id_location_from", position.id_location_from ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_location_to", position.id_location_to ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@idt", transactionId);

                result = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                // SQL errors are mapped the same way as in insertPosition: a message naming the
                // status check constraint becomes a business error, and anything else is rethrown.
                if (ex.Message.Contains("CK_document_position_check_status"))
                {
                    throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES, ex);
                }

                throw ex;
            }

            return result;
        }


        /// <summary>
        /// Check picking position note for content. If it does, insert document position note required to describe additional content change.
        /// </summary>
        /// <param name="positionId">Id of the document position that is to be saved to pair with a document position note. Required to strictly specify a position</param>
        /// <param name="pickingPositionId">Id of the referenced picking position to check for a note</param>

        private void AddPickingPositionNote(SqlCommand command, int positionId, int? pickingPositionId)
        {
            // Starts empty so that a missing note row and an empty note lead to the same outcome,
            // which is no document note.
            string pickingPositionNote = "";

            // Calls with no picking link, either null or -1, do nothing and run no query on the
            // command.
            if (pickingPositionId != null && pickingPositionId != -1)
            {
                command.CommandText = "SELECT Note FROM picking_position WHERE id = @id_picking_position";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_picking_position", pickingPositionId);
                // ExecuteScalar returns null when no picking position has this id, and
                // DBNull.Value when the row exists but Note is NULL.
                object rst = command.ExecuteScalar();

                // Convert.ToString on DBNull.Value yields an empty string, so a NULL note also
                // falls through without inserting anything.
                if (rst != null)
                {
                    pickingPositionNote = Convert.ToString(rst);
                }

                // Only a non-empty note is copied. InsertDocumentPositionNote reuses the command,
                // so it runs last.
                if (pickingPositionNote != null && pickingPositionNote.Length > 0)
                {

                    InsertDocumentPositionNote(command, positionId, pickingPositionNote);
                }
            }
        }
        /// <summary>
        /// Sets a position's status and transaction id from the request. It returns true after any
        /// non-throwing execution, including when no row matches the id, because the affected-row
        /// count is not checked.
        /// </summary>
        private bool updatePosition(SqlCommand command, long idt, RequestDocumentPosition position)
        {
            command.CommandText = @" UPDATE document_position SET id_status = @id_status, idt = @idt " +
                                  " WHERE id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", position.id_status);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id", position.id);

            command.ExecuteNonQuery();

            return true;
        }


        /// <summary>
        /// Za poziciju koja je predana, vraca podatke iz daljnjih relacija (proizvod)
        /// </summary>
        internal ResponseDocumentPositionDetail getDocumentPositionDetail(SqlCommand command, int document_position_detail_id, int? id_location_of_detail = null, decimal? detail_expected_amount = null)
        {
            // Returns one detail row enriched with position totals, serial data, locations and a
            // due-date verdict, or null when the detail id does not exist.
            ResponseDocumentPositionDetail item = new ResponseDocumentPositionDetail();

            // The head, customer and document type are looked up first because the customer
            // decides whether a percentage rule applies, and the document type decides which
            // product column is checked.
            var documentHeadId = DocumentHeadMethods.GetDocumentHeadIdFromPositionDetail(command, document_position_detail_id);
            var customerId = DocumentHeadMethods.GetDocumentCustomerIdFromHeadId(command, documentHeadId);
            var documentTypeId = DocumentHeadMethods.GetDocumentType(command, documentHeadId);

            var observedProductExpirationColumn = CommonFunctions.getObservedProductExpirationColumn(documentTypeId);

            // Without a customer the percentage stays 0, and the SQL below then uses a constant 1
            // instead of the customer rule.
            var minDueDatePercentage = 0;
            if(customerId != null)
            {
                // COALESCE makes a customer without a configured percentage count as 0 percent.
                // The rule then only asks that the due date is today or later.
                command.CommandText = $@" SELECT COALESCE(customer.min_serial_due_date_percent, 0) " +
                                        $" FROM customer WHERE customer.id = @customer_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@customer_id", customerId);

                // If no customer row matches, ExecuteScalar returns null and Convert.ToInt32 turns
                // it into 0.
                minDueDatePercentage = Convert.ToInt32(command.ExecuteScalar());
            }

            // The customer rule passes when the days left until serial_due_date reach the
            // product's expiration length times the percentage. For example, with a length of 365
            // and 50 percent, a serial due in 200 days passes and one due in 100 days fails. A
            // NULL due date and 1 Jan 1900 always pass. The product rule compares the days left
            // with the column named for the document type, and an empty column name makes every
            // row pass. With a location, sum_amount comes from the per-location view.
            command.CommandText = @"SELECT v_dp.sum_amount, PD.id, PD.id_document_position,  PD.amount,  PS.serial, PS.serial_due_date, PS.serial_lot, PS.description serial_description  
                                    , PD.id_stock_from, location_from.barcode AS location_from_barcode, PD.id_stock_to, location_to.barcode AS location_to_barcode, PS.note serial_note, PD.bad_serial_due_date  
                                    , PD.id_worker, PS.quarantine, PS.cleanliness, PS.manufacture_date  
                                    , DP.id_product  
                                    , PEA.expected_amount " +
                                       (customerId != null ? @",CASE  
                                                    WHEN (
                                                            (serial_due_date IS NOT NULL
                                                            AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)
                                                            OR 
                                                           	    serial_due_date = @ignore_date)
                                                            OR 
                                                           	    serial_due_date IS NULL
                                                        THEN 1
                                                    ELSE 0
                                                    END AS customerDueDateAcceptable "
                                       : ", 1 AS customerDueDateAcceptable ") +
                                       (!"".Equals(observedProductExpirationColumn) ? $@"	,CASE  
                                                    WHEN ( 
                                                            ( 
                                                           	    serial_due_date IS NOT NULL 
                                                           	    AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.{observedProductExpirationColumn}, 0)) 
                                                            OR serial_due_date = @ignore_date 
                                                            ) 
                                                        OR serial_due_date IS NULL 
                                                        THEN 1 
                                                    ELSE 0 
                                                END AS productDueDateAcceptable "
                                       :" , 1 AS productDueDateAcceptable ") +
                                   @" FROM document_position_detail PD WITH (NOLOCK)  
                                    JOIN document_position DP WITH (NOLOCK) on PD.id_document_position = DP.id  
                                    LEFT JOIN document_head WITH (NOLOCK) ON dp.id_document_head = document_head.id  
                                    LEFT JOIN customer WITH (NOLOCK) ON document_head.id_customer = customer.id  
                                    LEFT JOIN product_serial PS WITH (NOLOCK) ON PS.id = PD.id_product_serial  
                                    JOIN Product WITH (NOLOCK) ON product.ID = DP.id_product  
                                    LEFT JOIN stock stock_from WITH (NOLOCK) ON PD.id_stock_from = stock_from.id  
                                    LEFT JOIN stock  stock_to WITH (NOLOCK) ON PD.id_stock_to = stock_to.id  
                                    LEFT JOIN location location_from WITH (NOLOCK) ON stock_from.id_location = location_from.id  
                                    LEFT JOIN location location_to WITH (NOLOCK) ON stock_to.id_location = location_to.id "
                                   + (id_location_of_detail.HasValue ? " LEFT JOIN v_document_position_sum_amount_by_location v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id AND v_dp.id_location = @id_location" : " LEFT JOIN v_document_position_sum_amount v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id") +
                                   " LEFT JOIN picking_position pp WITH (NOLOCK) ON pp.id = dp.id_picking_position " +
                                   " LEFT JOIN v_picking_position_expected_amount pea WITH (NOLOCK) ON pea.id_picking_position = pp.id " +
                                   @" WHERE PD.id = @document_position_detail_id";

            // Parameters are added only for the SQL fragments that were included. @ignore_date is
            // added always, even when neither CASE expression refers to it.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_detail_id", document_position_detail_id);
            // This date is the sentinel the SQL treats like a missing due date.
            command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
            if(customerId != null)
            {
                command.Parameters.AddWithValue("@min_serial_due_date_percent", minDueDatePercentage);
            }

            // @id_location is needed only when the per-location sum view was joined.
            if (id_location_of_detail.HasValue)
            {
                command.Parameters.AddWithValue("@id_location", id_location_of_detail);
            }

            // The reader must be disposed before the follow-up sum query runs on the same command
            // and connection.
            using (SqlDataReader myDataReader = command.ExecuteReader())
            {
                // Only the first row is read. WHERE PD.id restricts the result to the single
                // detail.
                if (myDataReader.Read())
                {
                    item.id = Convert.ToInt32(myDataReader["id"]);
                    item.id_document_position = Convert.ToInt32(myDataReader["id_document_position"]);
                    item.detail_amount = null;
                    if (myDataReader["amount"] != DBNull.Value)
                    {
                        item.detail_amount = Convert.ToDecimal(myDataReader["amount"]);
                    }

                    item.position_sum_amount = null;
                    item.complete_position_sum_amount = null;

                    // The expected amount is not read from the database here; it is passed through
                    // from the caller only when supplied.
                    if (detail_expected_amount.HasValue)
                    {
                        item.detail_expected_amount = detail_expected_amount.Value;
                    }

                    if (!(myDataReader["sum_amount"] == DBNull.Value))
                    {
                        item.position_sum_amount = Convert.ToDecimal(myDataReader["sum_amount"]);
                    }

                    item.position_expected_amount = null;

                    if (!(myDataReader["expected_amount"] == DBNull.Value))
                    {
                        item.position_expected_amount = Convert.ToDecimal(myDataReader["expected_amount"]);
                    }

                    item.serial = myDataReader["serial"] != DBNull.Value ? myDataReader["serial"].ToString() : null;

                    item.serial_due_date_dt = null;
                    if (myDataReader["serial_due_date"] != DBNull.Value)
                    {
                        item.serial_due_date_dt = Convert.ToDateTime(myDataReader["serial_due_date"]);
                    }

                    // A detail is acceptable only when both the customer rule and the product rule
                    // passed. Either verdict is a constant 1 when its rule was not applied.
                    item.dueDateAcceptable = DbCommHelper.GetBooleanFromReader(myDataReader, "customerDueDateAcceptable") 
                        && DbCommHelper.GetBooleanFromReader(myDataReader, "productDueDateAcceptable");

                    item.serial_lot = myDataReader["serial_lot"] != DBNull.Value ? myDataReader["serial_lot"].ToString() : null;

                    item.id_stock_from = null;
                    if (myDataReader["id_stock_from"] != DBNull.Value)
                    {
                        item.id_stock_from = Convert.ToInt32(myDataReader["id_stock_from"]);
                    }

                    item.location_from_barcode = myDataReader["location_from_barcode"] != DBNull.Value ? myDataReader["location_from_barcode"].ToString() : null;

                    item.id_stock_to = null;
                    if (myDataReader["id_stock_to"] != DBNull.Value)
                    {
                        item.id_stock_to = Convert.ToInt32(myDataReader["id_stock_to"]);
                    }

                    item.location_to_barcode = myDataReader["location_to_barcode"] != DBNull.Value ? myDataReader["location_to_barcode"].ToString() : null;
                    item.id_worker = Convert.ToInt32(myDataReader["id_worker"]);
                    item.id_product = Convert.ToInt32(myDataReader["id_product"]);
                    item.serial_note = Convert.ToString(myDataReader["serial_note"]);
                    item.serial_description = Convert.ToString(myDataReader["serial_description"]);
                    item.bad_serial_due_date = DbCommHelper.GetBooleanFromReader(myDataReader, "bad_serial_due_date");
                    // A NULL quarantine flag is read as false.
                    item.serial_quarantine = Convert.ToBoolean(myDataReader["quarantine"] == DBNull.Value ? 0 : myDataReader["quarantine"]);
                    if (myDataReader["cleanliness"] != DBNull.Value)
                    {
                        item.serial_cleanliness = Convert.ToDecimal(myDataReader["cleanliness"]);
                    }
                    if (myDataReader["manufacture_date"] != DBNull.Value)
                    {
                        item.serial_manufacture_date_dt = Convert.ToDateTime(myDataReader["manufacture_date"]);
                    }
                }
                else
                {
                    // A missing detail returns null before the sum query, so the complete total is
                    // never computed for it.
                    return null;
                }
            }

            // Sums the amounts of every detail on the same document head that points to a picking
            // position detail used by this position. For example, if this position's details
            // reference picking detail 7, and two details on the head reference 7 with amounts 2
            // and 3, the result is 5. COALESCE gives 0 when nothing matches.
            command.CommandText = @"SELECT COALESCE(SUM(amount), 0) AS complete_position_sum_amount
                                    FROM document_position_detail
                                    JOIN document_position ON document_position.id = document_position_detail.id_document_position                                    
                                    WHERE id_picking_position_detail IN (
		                                    SELECT id_picking_position_detail
		                                    FROM document_position_detail
		                                    WHERE id_document_position = @id_document_position
	                                    )
                                    AND document_position.id_document_head = @document_head_id
                                    ";
        
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position", item.id_document_position);
            command.Parameters.AddWithValue("@document_head_id", documentHeadId);

            // The SUM query always returns one row, so the conversion always receives a value.
            item.complete_position_sum_amount = Convert.ToDecimal(command.ExecuteScalar());


            return item;
        }

        /// <summary>
        /// Builds a detail view of a picking position detail shaped like the document variant. The
        /// position's expected amount stands in for every amount field. The method returns null
        /// when the detail id is unknown.
        /// </summary>
        internal ResponsePickingPositionDetail getOrderPositionDetail(SqlCommand command, int picking_position_detail_id, int? id_location_of_detail, decimal? detail_expected_amount)
        {
            // Only the identifiers, expected amount, location barcodes, serial note and product
            // are selected. The customer and product joins do not add columns to the result.
            command.CommandText = @"SELECT ppd.id, pp.id id_picking_position, PEA.expected_amount, location_from.barcode AS location_from_barcode, location_to.barcode AS location_to_barcode, PS.note serial_note, pp.id_product 
                                    FROM picking_position_detail ppd WITH (NOLOCK) 
                                    JOIN picking_position pp WITH (NOLOCK) on ppd.id_picking_position = pp.id 
                                    LEFT JOIN picking_head WITH (NOLOCK) ON pp.id_picking_head = picking_head.id 
                                    LEFT JOIN customer WITH (NOLOCK) ON picking_head.id_customer = customer.id 
                                    LEFT JOIN product_serial PS WITH (NOLOCK) ON PS.id = ppd.id_product_serial 
                                    JOIN Product WITH (NOLOCK) ON product.ID = pp.id_product 
                                    LEFT JOIN location location_from WITH (NOLOCK) ON ppd.id_location_from = location_from.id 
                                    LEFT JOIN location location_to WITH (NOLOCK) ON ppd.id_location_to = location_to.id
                                    LEFT JOIN v_picking_position_expected_amount pea WITH (NOLOCK) ON pea.id_picking_position = pp.id 
                                    WHERE ppd.id = @picking_position_detail_id";

            

            // Only the detail id is used by this SQL, so it is the parameter the statement depends
            // on.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_position_detail_id", picking_position_detail_id);

            if (id_location_of_detail.HasValue)
            {
                command.Parameters.AddWithValue("@id_location", id_location_of_detail);
            }

            ResponsePickingPositionDetail result = new ResponsePickingPositionDetail();

            using (SqlDataReader myDataReader = command.ExecuteReader())
            {
                if (myDataReader.Read())
                {
                    result.id = Convert.ToInt32(myDataReader["id"]);
                    result.id_picking_position = Convert.ToInt32(myDataReader["id_picking_position"]);

                    if (detail_expected_amount.HasValue)
                    {
                        result.detail_expected_amount = detail_expected_amount.Value;
                    }

                    result.position_expected_amount = null;

                    // When the picking position has an expected amount, the same value fills the
                    // expected, sum, complete sum and detail amounts. When it is NULL, all four
                    // keep their defaults.
                    if (!(myDataReader["expected_amount"] == DBNull.Value))
                    {
                        result.position_expected_amount = Convert.ToDecimal(myDataReader["expected_amount"]);
                        result.position_sum_amount = Convert.ToDecimal(myDataReader["expected_amount"]);
                        result.complete_position_sum_amount = Convert.ToDecimal(myDataReader["expected_amount"]);
                        result.detail_amount = Convert.ToDecimal(myDataReader["expected_amount"]);
                    }

                    // Picking details carry no serial due date or stock ids in this query, so
                    // these are explicitly cleared.
                    result.serial_due_date_dt = null;

                    result.id_stock_from = null;

                    result.location_from_barcode = myDataReader["location_from_barcode"] != DBNull.Value ? myDataReader["location_from_barcode"].ToString() : null;

                    result.id_stock_to = null;

                    result.location_to_barcode = myDataReader["location_to_barcode"] != DBNull.Value ? myDataReader["location_to_barcode"].ToString() : null;

                    result.id_product = Convert.ToInt32(myDataReader["id_product"]);
                }
                else
                {
                    return null;
                }
            }

            return result;
        }


        /// <summary>
        /// Deletes every position of the head that has no row in the position sum view. It returns
        /// the deleted ids, which is an empty list when nothing was removed.
        /// </summary>
        internal List<int> deleteOrphanPositions(SqlCommand command, int document_head_id)
        {
            try
            {
                // The OUTPUT clause collects deleted ids into a table variable, and the trailing
                // SELECT returns them as the batch's result set. A position counts as an orphan
                // when its id is absent from v_document_position_sum_amount.
                command.CommandText = $@"DECLARE @DeletedIds TABLE (id INT);

                                        DELETE FROM document_position
                                        OUTPUT deleted.id INTO @DeletedIds(id)
                                        WHERE id_document_head = @id
                                          AND id NOT IN (
                                              SELECT v_dp.id_document_position
                                              FROM v_document_position_sum_amount v_dp
                                          );

                                        SELECT id FROM @DeletedIds;";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_head_id);

                var deletedIds = new List<int>();

                // The DELETE produces no result set of its own, so the reader's rows are the ids
                // from the final SELECT.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        deletedIds.Add(reader.GetInt32(0));
                    }
                }

                return deletedIds;
            }
            catch (Exception e)
            {
                // Any failure, SQL or conversion, is wrapped in one business error code for the
                // caller.
                throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_CANNOT_DELETE_ORPHAN_DOCUMENT_POSITION, e);
            }
        }
        

        /// <summary>
        /// Deletes the head's picking positions that have no detail with a real expected amount. It
        /// returns true whenever the statement does not throw.
        /// </summary>
        internal bool deleteOrphanOrderPositions(SqlCommand command, int pickingHeadId)
        {
            try
            {
                // A position is kept only if at least one detail has a non-null, non-zero
                // expected_amount. For example, details with 0 and NULL lead to deletion, while a
                // detail with 5 keeps the position, and so does a position that has no details at
                // all.
                command.CommandText = $@"DELETE pp FROM picking_position pp 
                                        WHERE pp.id_picking_head = @id AND NOT EXISTS (SELECT 1 FROM picking_position_detail ppd
                                        WHERE ppd.id_picking_position = pp.id AND ppd.expected_amount IS NOT NULL AND ppd.expected_amount <> 0)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", pickingHeadId);

                // The number of deleted rows is not used, so deleting nothing also returns true.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
            {
                throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_CANNOT_DELETE_ORPHAN_DOCUMENT_POSITION, e);
            }
        }

        /// <summary>
        /// Za poziciju koja je predana, vraca podatke iz daljnjih relacija
        /// </summary>
        public ResponseDocumentPositionDetailList getDocumentPositionDetails(SqlCommand command, int document_position_id, int? location_id)
        {
            // The list is returned even when no rows match, so callers get an empty list rather
            // than null.
            ResponseDocumentPositionDetailList itemList = new ResponseDocumentPositionDetailList();

            // The head here is found from the position id rather than from a detail id. The
            // customer and document type then drive the same two due-date rules as the
            // single-detail reader.
            var documentHeadId = DocumentHeadMethods.GetDocumentHeadIdFromPosition(command, document_position_id);
            var customerId = DocumentHeadMethods.GetDocumentCustomerIdFromHeadId(command, documentHeadId);
            var documentTypeId = DocumentHeadMethods.GetDocumentType(command, documentHeadId);

            var observedProductExpirationColumn = CommonFunctions.getObservedProductExpirationColumn(documentTypeId);

            var minDueDatePercentage = 0;
            if (customerId != null)
            {
                command.CommandText = $@" SELECT COALESCE(customer.min_serial_due_date_percent, 0) " +
                                        $" FROM customer WHERE customer.id = @customer_id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@customer_id", customerId);

                minDueDatePercentage = Convert.ToInt32(command.ExecuteScalar());
            }

            // The SSCC subquery joins on COALESCE(id_stock_from, id_stock_to). When a source stock
            // is set, only that stock's SSCC is looked up, and the target stock's code is used
            // only when there is no source. With a location id, only details whose target stock
            // sits in that location are returned, and details without a target stock drop out.
            // Rows are sorted by idt descending.
            command.CommandText = @"SELECT v_dp.sum_amount, PD.id, PD.id_document_position,  PD.amount, PS.serial, PS.serial_due_date, PS.serial_lot, PD.id_stock_from, location_from.barcode AS location_from_barcode, 
                                    location_from.id AS location_from_id, PD.id_stock_to, location_to.barcode AS location_to_barcode, location_to.id AS location_to_id, PD.id_worker, DP.id_product, product.amount_in_pack,
                                    sscc.code AS sscc_code, product.id_product_type, PD.id_product_serial, PS.description serial_description, PS.note serial_note, PD.bad_serial_due_date, PS.Quarantine, PS.cleanliness, PS.manufacture_date " +
                                   (customerId != null ? @",CASE  
                                        WHEN (
                                                (serial_due_date IS NOT NULL
                                                AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)
                                                OR 
                                                           	        serial_due_date = @ignore_date)
                                                OR 
                                                           	        serial_due_date IS NULL
                                            THEN 1
                                        ELSE 0
                                        END AS customerDueDateAcceptable "
                                   : ", 1 AS customerDueDateAcceptable ") +
                                   (!"".Equals(observedProductExpirationColumn) ? $@"	,CASE  
                                        WHEN ( 
                                                ( 
                                                           	        serial_due_date IS NOT NULL 
                                                           	        AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.{observedProductExpirationColumn}, 0)) 
                                                OR serial_due_date = @ignore_date 
                                                ) 
                                            OR serial_due_date IS NULL 
                                            THEN 1 
                                        ELSE 0 
                                    END AS productDueDateAcceptable "
                                   : " , 1 AS productDueDateAcceptable ") +
                                   @" FROM document_position_detail PD WITH (NOLOCK)
                                    JOIN document_position DP WITH (NOLOCK) on PD.id_document_position = DP.id 
                                    JOIN product WITH (NOLOCK) ON dp.id_product = product.id
                                    LEFT JOIN product_serial PS WITH (NOLOCK) on PS.id = PD.id_product_serial
                                    LEFT JOIN stock stock_from WITH (NOLOCK) ON PD.id_stock_from = stock_from.id 
                                    LEFT JOIN stock stock_to WITH (NOLOCK) ON PD.id_stock_to = stock_to.id 
                                    LEFT JOIN location location_from WITH (NOLOCK) ON stock_from.id_location = location_from.id 
                                    LEFT JOIN location location_to WITH (NOLOCK) ON stock_to.id_location = location_to.id 
                                    LEFT JOIN v_document_position_sum_amount v_dp WITH (NOLOCK) on v_dp.id_document_position = dp.id 
                                    LEFT JOIN( 
                                            SELECT sscc.code, stock.id as stock_id
		                                    FROM stock WITH (NOLOCK)
		                                    JOIN sscc WITH (NOLOCK) on sscc.id = stock.id_sscc
                                              ) sscc ON COALESCE(PD.id_stock_from, PD.id_stock_to) = sscc.stock_id 
                                    WHERE PD.id_document_position = @document_position_id " +
                                   (location_id.HasValue ? " AND stock_to.id_location = @location_id " : "") +
                                   " ORDER BY PD.idt DESC";
        
            // As in the single-detail reader, @min_serial_due_date_percent and @location_id are
            // added only when their SQL fragments were appended.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
            if (customerId != null)
            {
                command.Parameters.AddWithValue("@min_serial_due_date_percent", minDueDatePercentage);
            }

            if (location_id.HasValue)
            {
                command.Parameters.AddWithValue("@location_id", location_id);
            }

            // Each row becomes one detail item, and all rows share the position-level sum_amount
            // from the sum view.
            using (SqlDataReader myDataReader = command.ExecuteReader())
            {
                while (myDataReader.Read())
                {
                    ResponseDocumentPositionDetail item = new ResponseDocumentPositionDetail();

                    item.id = Convert.ToInt32(myDataReader["id"]);
                    item.id_document_position = Convert.ToInt32(myDataReader["id_document_position"]);
                    item.detail_amount = null;
                    if (myDataReader["amount"] != DBNull.Value)
                    {
                        item.detail_amount = Convert.ToDecimal(myDataReader["amount"]);
                    }

                    item.position_sum_amount = null;

                    if (!(myDataReader["sum_amount"] == DBNull.Value))
                    {
                        item.position_sum_amount = Convert.ToDecimal(myDataReader["sum_amount"]);
                    }

                    item.serial = myDataReader["serial"] != DBNull.Value ? myDataReader["serial"].ToString() : null;

                    item.serial_due_date_dt = null;
                    if (myDataReader["serial_due_date"] != DBNull.Value)
                    {
                        item.serial_due_date_dt = Convert.ToDateTime(myDataReader["serial_due_date"]);
                    }

                    item.dueDateAcceptable = DbCommHelper.GetBooleanFromReader(myDataReader, "customerDueDateAcceptable")
                        && DbCommHelper.GetBooleanFromReader(myDataReader, "productDueDateAcceptable");

                    item.serial_lot = myDataReader["serial_lot"] != DBNull.Value ? myDataReader["serial_lot"].ToString() : null;

                    item.id_stock_from = null;
                    if (myDataReader["id_stock_from"] != DBNull.Value)
                    {
                        item.id_stock_from = Convert.ToInt32(myDataReader["id_stock_from"]);
                    }

                    item.location_from_barcode = myDataReader["location_from_barcode"] != DBNull.Value ? myDataReader["location_from_barcode"].ToString() : null;

                    if(myDataReader["location_from_id"] != DBNull.Value)
                    {
                        item.location_from_id = Convert.ToInt32(myDataReader["location_from_id"]);
                    }

                    item.id_stock_to = null;
                    if (myDataReader["id_stock_to"] != DBNull.Value)
                    {
                        item.id_stock_to = Convert.ToInt32(myDataReader["id_stock_to"]);
                    }

                    item.location_to_barcode = myDataReader["location_to_barcode"] != DBNull.Value ? myDataReader["location_to_barcode"].ToString() : null;

                    if (myDataReader["location_to_id"] != DBNull.Value)
                    {
                        item.location_to_id = Convert.ToInt32(myDataReader["location_to_id"]);
                    }

                    // The worker, product and product type are converted without a DBNull check, so a
                    // NULL in any of them throws while reading; a product's amount_in_pack may be NULL.
                    item.id_worker = Convert.ToInt32(myDataReader["id_worker"]);

                    item.id_product = Convert.ToInt32(myDataReader["id_product"]);

                    item.id_product_type = Convert.ToInt32(myDataReader["id_product_type"]);

                    // amount_in_pack and id_product_serial go through the nullable helper, so NULL
                    // stays null.
                    item.amount_in_pack = DbCommHelper.GetIntNullableFromReader(myDataReader, "amount_in_pack");

                    // sscc_code is NULL when the chosen stock has no SSCC or no stock is linked,
                    // and the helper handles that case.
                    item.sscc = DbCommHelper.GetStringFromReader(myDataReader, "sscc_code");

                    item.id_product_serial = DbCommHelper.GetIntNullableFromReader(myDataReader, "id_product_serial");

                    item.serial_description = myDataReader["serial_description"] != DBNull.Value ? myDataReader["serial_description"].ToString() : null;

                    item.serial_note = myDataReader["serial_note"] != DBNull.Value ? myDataReader["serial_note"].ToString() : null;

                    item.bad_serial_due_date = DbCommHelper.GetBooleanFromReader(myDataReader, "bad_serial_due_date");

                    // As in the single-detail reader, a missing quarantine flag becomes false.
                    item.serial_quarantine = Convert.ToBoolean(myDataReader["quarantine"] == DBNull.Value ? 0 : myDataReader["quarantine"]);
                    if (myDataReader["cleanliness"] != DBNull.Value)
                    {
                        item.serial_cleanliness = Convert.ToDecimal(myDataReader["cleanliness"]);
                    }
                    if (myDataReader["manufacture_date"] != DBNull.Value)
                    {
                        item.serial_manufacture_date_dt = Convert.ToDateTime(myDataReader["manufacture_date"]);
                    }

                    // Items are appended in reader order, so the list keeps the descending idt
                    // sort from the query.
                    itemList.documentPositionDetailList.Add(item);

                }
            }

            return itemList;
        }
    }
}
