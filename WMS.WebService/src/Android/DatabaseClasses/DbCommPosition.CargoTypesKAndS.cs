/*
 * Runs the SQL for adjusting, deleting and reading document positions and their detail rows, and
 * needs a single SqlCommand from the caller that every method reuses by replacing CommandText and
 * clearing Parameters before each statement. Calls on one command must therefore run one after
 * another, and any transaction stays with the caller. The K and S method pairs create replacement
 * detail rows (and, for S, a new position), then shrink or delete the original detail and delete
 * the original position once its summed amount comes back as SQL NULL. deletePositionDetails
 * restores stock, optionally drops scanned barcodes, deletes the details and may delete the
 * emptied parent position. getPosition and getDocumentPositionsExpandedWithLocations map query
 * rows into ResponseDocumentPosition objects.
 */
using WMS.Domain.Manager.Request;
using System;
using System.Collections.Generic;
using static WMS.WebService.SupportClasses.DbCommHelper;
using System.Linq;
using System.Threading.Tasks;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Android;
//using WMS.WebService.Utils;
//using WMS.WebService.Android.AdoClasses;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.WebService.Android.DatabaseClasses;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Manager.Info;
using Serilog;
using RequestDocumentPositionDetailIds = WMS.Domain.Android.Request.RequestDocumentPositionDetailIds;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;
using ResponseGeneralSettingHidden = WMS.Domain.Manager.Response.ResponseGeneralSettingHidden;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {

	/// <summary>
	/// Inserts one document_position_detail under newPositionId and returns its new id, which
	/// OUTPUT INSERTED.id hands back through ExecuteScalar. The amount, serial, worker, transaction
	/// and picking-detail link come from the arguments, while stocks, lot notes and scanned codes
	/// are copied from currCargoDetail. A SqlException naming
	/// CK_document_position_detail_check_status becomes a BusinessLogicException with the
	/// status-reject error. Any other SqlException is rethrown. The SQL and parameters match
	/// generateNewPositionDetailForProductOfTypeS.
	/// </summary>
	internal int generateNewPositionDetailForProductOfTypeK
    (
	    SqlCommand command, 
		CargoDocumentDetails currCargoDetail, 
		int orderPositionDetailId, 
		int newPositionId, 
		decimal newPositionAmount,  
		int serial_id,
		int workerId,
		long transactionId
	)
    {
            // Novi detalj na poziciji dokumenta
            int newPositionDetailId = -1;
        // Stays -1 only if the insert throws, and in that case the method exits by exception, so
        // callers never receive -1.
        try {            
                command.CommandText = 
                "INSERT INTO document_position_detail (id_document_position, amount, id_product_serial, id_stock_from, id_stock_to, id_worker, idt, \r\n" +
                "                                        id_picking_position_detail, lot_note, lot_date_note, scanned_product_code, scanned_barcode_full) \r\n" +
                "                                        OUTPUT INSERTED.id\r\n" +
                "                                        VALUES (@id_document_position, @amount, @id_product_serial, @id_stock_from, @id_stock_to, @id_worker, @idt, @id_picking_position_detail\r\n" +
                "                                                , @lot_note, @lot_date_note, @scanned_product_code, @scanned_barcode_full) ";
                // The command is shared, so parameters left over from the previous statement would
                // otherwise clash with the names added here.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", newPositionId);
                command.Parameters.AddWithValue("@amount", newPositionAmount);
                command.Parameters.AddWithValue("@id_product_serial", serial_id);
                // The object cast lets ?? swap a null property for DBNull.Value, because ADO.NET
                // sends DBNull and not a C# null as SQL NULL.
                command.Parameters.AddWithValue("@id_stock_from", (object)currCargoDetail.id_stock_from ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@id_stock_to", (object)currCargoDetail.id_stock_to ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@id_worker", workerId);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id_picking_position_detail", orderPositionDetailId);
                command.Parameters.AddWithValue("@lot_note", (object)currCargoDetail.lot_note ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@lot_date_note", (object)currCargoDetail.lot_date_note ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@scanned_product_code", (object)currCargoDetail.scanned_product_code ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@scanned_barcode_full", (object)currCargoDetail.scanned_barcode_full ?? System.DBNull.Value);

                // The OUTPUT clause returns a single row with the new identity. For example, an
                // insert that creates id 1532 yields 1532 here.
                newPositionDetailId = Convert.ToInt32(command.ExecuteScalar());
            }
        catch(System.Data.SqlClient.SqlException ex)
        {
            // The constraint is recognised only by its name appearing in the exception text, so
            // renaming the check constraint in the database would send this error down the generic
            // rethrow branch.
            if(ex.Message.Contains("CK_document_position_detail_check_status"))
            {
                throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES,ex);
            }
            else
            {
                throw ex;
            }
        }
 
            return newPositionDetailId;
        }

	/// <summary>
	/// Deletes one detail row by id and reports success only when exactly one row was removed. A
	/// missing id gives 0 and returns false instead of throwing, so the caller has to check the
	/// result.
	/// </summary>
	internal bool deleteOriginalCargoPositionDetailForTypeK(SqlCommand command, int detail_id) 
    {
            int affectedRows = 0;

            command.CommandText = "DELETE FROM document_position_detail WHERE id = @document_position_detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_detail_id", detail_id);
            affectedRows = command.ExecuteNonQuery();
            
            // The id is the key, so the count is normally 0 or 1. Anything except 1 means the row
            // was not there.
            if(affectedRows!=1)
                return false;

            return true;

        }


	/// <summary>
	/// Overwrites the amount of one detail row with the given value. It does not add to the old
	/// amount. It returns false when the id matches no row, so the caller must check the result.
	/// </summary>
	internal bool updateOriginalCargoPositionDetailForTypeK(SqlCommand command, decimal amount, int detail_id) 
    {       
            int affectedRows = 0;
            command.CommandText = "UPDATE document_position_detail SET amount = @amount WHERE id = @detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@amount", amount);
            command.Parameters.AddWithValue("@detail_id", detail_id);
            affectedRows = command.ExecuteNonQuery();

            if(affectedRows!=1)
                return false;

            return true;
        }


	/// <summary>
	/// Queries the summed-amount view for the position and deletes the position row only when the
	/// query returns SQL NULL. Every other outcome returns true without deleting, and that includes
	/// a numeric sum such as 0 or no row at all, because ExecuteScalar then yields null and not
	/// DBNull.
	/// </summary>
	internal bool deleteOriginalCargoPositionForTypeK(SqlCommand command, int document_position_id) 
    {
            command.CommandText =  " SELECT sum_amount FROM v_document_position_sum_amount WHERE id_document_position = @document_position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            object group_position = command.ExecuteScalar();

            // ExecuteScalar returns DBNull.Value when a row exists but its sum_amount is NULL, and
            // that is the only case that reaches the DELETE.
            if(group_position==DBNull.Value)
            {
                int affectedRows = -1;
                command.CommandText =  "DELETE FROM document_position WHERE id = @document_position_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_position_id", document_position_id);
                affectedRows  = command.ExecuteNonQuery();

                // False here means the position row was already gone when the DELETE ran.
                if(affectedRows!=1)
                   return false;

                return true;
            }


            return true;
        }

	/// <summary>
	/// Inserts a new ACTIVE_POSITION document_position under cargo_document_head_id for
	/// currCargoDetail's product, linked to linkToOrder's picking position, and returns the new id
	/// from OUTPUT INSERTED.id. It then calls AddPickingPositionNote with that id, so a
	/// SqlException raised there is mapped by the same catch. A check-constraint failure on the
	/// position status becomes a BusinessLogicException.
	/// </summary>
	internal int generateNewPositionForProductOfTypeS
    (
	    SqlCommand command, 
        int cargo_document_head_id, 
        CargoDocumentDetails currCargoDetail, 
        ProductOnOrderItem linkToOrder, 
        long transactionId
    )
    {
            // Stays -1 only if the insert throws, and the method then leaves by exception.
            int data_id = -1;

            try { 
                command.CommandText = 
                "INSERT INTO document_position (id_document_head, id_product, id_picking_position, id_status, idt) \r\n" +
                "                                        OUTPUT INSERTED.id \r\n" +
                "                                        VALUES (@id_document_head, @id_product, @id_picking_position, @id_status, @idt) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", cargo_document_head_id);
                command.Parameters.AddWithValue("@id_product", currCargoDetail.id_product);
                command.Parameters.AddWithValue("@id_picking_position", linkToOrder.picking_position_id);
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_POSITION);
                command.Parameters.AddWithValue("@idt", transactionId);

                // The id has to be read before the note call, because that call receives it and
                // reuses the same command.
                data_id = Convert.ToInt32(command.ExecuteScalar());

                //insert note, if present
                AddPickingPositionNote(command, data_id, linkToOrder.picking_position_id);
            }
        catch(System.Data.SqlClient.SqlException ex)
        {
            // As in the detail inserts, the constraint is matched by its name in the message text,
            // and every other SqlException is rethrown unchanged.
            if(ex.Message.Contains("CK_document_position_check_status"))
            {
                throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_STATUS_REJECT_CHANGES,ex);
            }
            else
            {
                throw ex;
            }
        }
            return data_id;

        }


	/// <summary>
	/// Inserts a detail row under newPositionId in exactly the same way as
	/// generateNewPositionDetailForProductOfTypeK, with the same columns, null-to-DBNull mapping
	/// and constraint translation. It returns the new detail id.
	/// </summary>
	internal int generateNewPositionDetailForProductOfTypeS
    (
	    SqlCommand command, 
		CargoDocumentDetails currCargoDetail, 
		int orderPositionDetailId, 
		int newPositionId, 
		decimal newPositionAmount,  
		int serial_id,
		int workerId,
		long transactionId
	)
    {
            // Novi detalj na poziciji dokumenta
            int newPositionDetailId = -1;

        try
        {             
                command.CommandText = 
                "INSERT INTO document_position_detail (id_document_position, amount, id_product_serial, id_stock_from, id_stock_to, id_worker, idt, \r\n" +
                "                                        id_picking_position_detail, lot_note, lot_date_note, scanned_product_code, scanned_barcode_full) \r\n" +
                "                                        OUTPUT INSERTED.id \r\n" +
                "                                        VALUES (@id_document_position, @amount, @id_product_serial, @id_stock_from, @id_stock_to, @id_worker, @idt, @id_picking_position_detail\r\n" +
                "                                            , @lot_note, @lot_date_note, @scanned_product_code, @scanned_barcode_full) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position", newPositionId);
                command.Parameters.AddWithValue("@amount", newPositionAmount);
                command.Parameters.AddWithValue("@id_product_serial", serial_id);
                // Nullable stock ids become DBNull so that a detail can be stored without a source
                // or destination stock.
                command.Parameters.AddWithValue("@id_stock_from", (object)currCargoDetail.id_stock_from ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@id_stock_to", (object)currCargoDetail.id_stock_to ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@id_worker", workerId);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id_picking_position_detail", orderPositionDetailId);
                command.Parameters.AddWithValue("@lot_note", (object)currCargoDetail.lot_note ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@lot_date_note", (object)currCargoDetail.lot_date_note ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@scanned_product_code", (object)currCargoDetail.scanned_product_code ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@scanned_barcode_full", (object)currCargoDetail.scanned_barcode_full ?? System.DBNull.Value);

                // Convert.ToInt32 reads the identity that the OUTPUT clause returned as the single
                // scalar.
                newPositionDetailId = Convert.ToInt32(command.ExecuteScalar());
            }
        catch(System.Data.SqlClient.SqlException ex)
        {
            // Only the detail-status check constraint is translated, and the error is the same one
            // the K variant uses.
            if(ex.Message.Contains("CK_document_position_detail_check_status"))
            {
                throw new BusinessLogicException(EnumErrorMsg.SQL_DOCUMENT_POSITION_DETAIL_STATUS_REJECT_CHANGES,ex);
            }
            else
            {
                throw ex;
            }
        }
 
            return newPositionDetailId;

        }

	/// <summary>
	/// Deletes one detail row by id in the same way as the K variant. It returns false when no row
	/// was removed, and the caller must check this.
	/// </summary>
	internal bool deleteOriginalCargoPositionDetailForTypeS(SqlCommand command, int detail_id) 
    {
            int affectedRows = 0;

            command.CommandText = "DELETE FROM document_position_detail WHERE id = @document_position_detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_detail_id", detail_id);
            affectedRows = command.ExecuteNonQuery();
            
            if(affectedRows!=1)
                return false;

            return true;

    }

	/// <summary>
	/// Sets the detail's amount to the given value and does not add to the old one. It returns
	/// false when the id matches no row.
	/// </summary>
	internal bool updateOriginalCargoPositionDetailForTypeS(SqlCommand command, decimal amount, int detail_id) 
    {
            int affectedRows = 0;

            command.CommandText = "UPDATE document_position_detail SET amount = @amount WHERE id = @detail_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@amount", amount);
            command.Parameters.AddWithValue("@detail_id", detail_id);
            affectedRows = command.ExecuteNonQuery();
            
            if(affectedRows!=1)
                return false;

            return true;
        }

	/// <summary>
	/// Deletes the position only when the summed-amount view returns SQL NULL for it. When a sum
	/// exists, or when the view has no row and ExecuteScalar yields null, it returns true without
	/// deleting.
	/// </summary>
	internal bool deleteOriginalCargoPositionForTypeS(SqlCommand command, int document_position_id) 
    {
            command.CommandText =  " SELECT sum_amount FROM v_document_position_sum_amount WHERE id_document_position = @document_position_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_id", document_position_id);
            object group_position = command.ExecuteScalar();

            // Only DBNull.Value, meaning a row whose sum is NULL, leads to the DELETE. A plain
            // null from an empty result does not.
            if(group_position==DBNull.Value)
            {
                int affectedRows = -1;
                command.CommandText =  "DELETE FROM document_position WHERE id = @document_position_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_position_id", document_position_id);
                affectedRows  = command.ExecuteNonQuery();

                if(affectedRows!=1)
                   return false;

                return true;
            }


            return true;
        }



        /// <summary>
        /// Loads one position with its product, type, default barcode, categories, picking-position
        /// notes, summed amount and expected amount. It returns null when id has no value or no row
        /// matches.
        /// </summary>
        public ResponseDocumentPosition getPosition(SqlCommand command, int? id)
        {
                // Leaving early means a missing id never touches the shared command.
                if (!id.HasValue)
                {
                    return null;
                }

                // Product and product_type use inner joins, so a position whose product or product
                // type row is missing yields no row and the method returns null. The picking,
                // amount, barcode and category joins are LEFT joins, so those values may be null.
                command.CommandText =   " SELECT DP.id, DP.id_document_head, DP.id_product, P.code, P.id_status product_id_status, v_dp.sum_amount, DP.id_status, PT.id AS id_product_type, PT.short_code, " +
                                        " DP.id_picking_position, v_pp.expected_amount, pp.note, pp.internal_note, " +
                                        " product_default_barcode.barcode as product_default_barcode, " +
                                        " product_category.name product_category_1_name, product_category_2.name product_category_2_name, " +
                                        " P.Name, P.id_bookkeeping_type FROM document_position DP " +
                                        " JOIN product P ON P.id = DP.id_product " +
                                        " JOIN product_type PT ON PT.id = P.id_product_type " +
                                        " LEFT JOIN picking_position pp on pp.id = DP.id_picking_position " +
                                        " LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id " +
                                        " LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id " +
                                        " LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = P.id AND product_default_barcode.is_default = @is_default " +
                                        " LEFT JOIN product_category ON product_category.id = P.id_product_category_1 " +
                                        " LEFT JOIN product_category product_category_2 ON product_category_2.id = P.id_product_category_2 " +
                                        " WHERE dp.id = @id ";


                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", id);
                // Restricts the barcode join to the default barcode. If a product has more than
                // one default barcode, the query returns several rows and only the first one is
                // read.
                command.Parameters.AddWithValue("@is_default", 1);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is mapped, because the method returns from inside the if.
                    if (reader.Read())
                    {
                        ResponseDocumentPosition retPosition = new ResponseDocumentPosition();                        
                        retPosition.id = GetIntFromReader(reader, "id");
                        retPosition.document_head_id = GetIntFromReader(reader, "id_document_head");
                        retPosition.product_id = GetIntFromReader(reader, "id_product");
                        retPosition.product_code = GetStringFromReader(reader, "code");
                        retPosition.product_default_barcode = GetStringFromReader(reader, "product_default_barcode");
                        retPosition.product_category_1_name = GetStringFromReader(reader, "product_category_1_name");
                        retPosition.product_category_2_name = GetStringFromReader(reader, "product_category_2_name");
                        retPosition.product_id_status = GetIntFromReader(reader, "product_id_status");
                        retPosition.product_type_id = GetIntFromReader(reader, "id_product_type");
                        // The summed amount and expected amount come from LEFT-joined views, so
                        // they are read as nullable decimals and stay null when the view has no
                        // row.
                        retPosition.sum_amount = GetDecimalNullableFromReader(reader, "sum_amount");
                        retPosition.id_picking_position = GetIntNullableFromReader(reader, "id_picking_position");
                        retPosition.expected_amount = GetDecimalNullableFromReader(reader, "expected_amount");
                        retPosition.id_status = GetIntFromReader(reader, "id_status");
                        retPosition.note = GetStringFromReader(reader, "note");
                        retPosition.internal_note = GetStringFromReader(reader, "internal_note");
                        retPosition.product_name = GetStringFromReader(reader, "name");
                        retPosition.product_bookkeeping_type_id = GetIntFromReader(reader, "id_bookkeeping_type");
                        retPosition.product_type_short_code =  GetStringFromReader(reader, "short_code");
                        return retPosition;
                    }
                }


           // Reached when the query returned no row.
           return null;
        }

        /// <summary>
        /// Deletes each detail id in the request, returns the number deleted, the parent position's
        /// new summed amount and whether the parent was deleted. The location and the parent
        /// position are both taken from the first id, so the ids are expected to share one
        /// position. An empty id list throws at the first index before anything is deleted. A stock
        /// constraint violation is turned into a BusinessLogicException.
        /// </summary>
        internal async Task<ResponseDocumentPositionDetail> deletePositionDetails(SqlCommand command, RequestDocumentPositionDetailIds requestPositionDetails, long transactionId)
        {
            try
            {
                ResponseDocumentPositionDetail retDelete = new ResponseDocumentPositionDetail();
                DbCommStock dbCommStock = new DbCommStock();
                int deleted = 0;
                int positionId = -1;
                // The hidden setting is read once before the loop. An Int_value of 1 switches on
                // the removal of scanned barcodes for each deleted detail.
                ResponseGeneralSettingHidden hiddenSettingSendToErpScannedBarcodeFull = SupportClasses.CommonFunctions.GetGeneralSettingHiddenEntry(command, "SEND_TO_ERP_SCANNED_BARCODE_FULL");
                // The location is read before any delete, while the first detail row still exists.
                // It is used later only for the per-location sum.
                int idLocation = getLocationOfDocumentPositionDetail(command, requestPositionDetails.documentPositionDetailIds[0]);
                foreach( int currDetail in requestPositionDetails.documentPositionDetailIds )
                {
                    //nadji ID pozicije dokumenta da bi ista obrisao ako je pokazivac u atributu
                    if (positionId == -1)
                        positionId = getParentPositionForDetail(command, requestPositionDetails.documentPositionDetailIds[0]);
                    // Stock is adjusted before the detail row is deleted, so this call still sees
                    // the detail it is passed.
                    dbCommStock.updateStockAmountOnPositionDetailDelete(command, currDetail, transactionId);

                    // Obrisi upisane barkodove za prosledjene detalje koji se brisu
                    // Proveravamo opštu postavku
                    if (hiddenSettingSendToErpScannedBarcodeFull?.Int_value == 1) {
                        // deletePositionDetailsScan has no await inside, so it finishes
                        // synchronously. It returns an empty string when no scan was found or the
                        // delete failed.
                        string deletedBarcodeFull = await deletePositionDetailsScan(currDetail, command);
                        // The response's scan list is the request's scanList, and the RemoveAll
                        // below filters it each time a detail is processed.
                        retDelete.scanList = requestPositionDetails.scanList;
                        // An entry whose scanned_barcode_full is null does not match and stays in
                        // the list.
                        retDelete.scanList?.RemoveAll(scan => deletedBarcodeFull.Equals(scan.scanned_barcode_full));
                    }

				    // The detail is removed only after the stock update and the optional scan
				    // removal, because both of those read or depend on it.
				    command.CommandText = "DELETE FROM document_position_detail WHERE id = @currentId";
				    command.Parameters.Clear();
				    command.Parameters.AddWithValue("@currentId", currDetail);
				    command.ExecuteNonQuery();
				    // Counts loop iterations, not the rows ExecuteNonQuery reports, so an id that
				    // no longer exists still adds one.
				    deleted++;

                    Log.Information($"deletePositionDetails - Izbrisan Detalj pozicije - Position Detail ID: {currDetail}, idt {transactionId}");
                }
                retDelete.affectedRows = deleted;

			    // The document type is looked up before the positionId check, so it is queried
			    // even when positionId is still -1.
			    int docType = Android.BusinessLogic.DocumentHeadMethods.GetDocumentTypeFromPosition(command, positionId);
                    //Ovde proveri da li je pozicija zavisna od detalja i ako nema vise detalja obrisi je
                if ( positionId != -1 )
            	{
                    //za lokacioni popis, treba da se vrati suma pozicije po lokaciji
                    if (docType == 11 || docType == 16)
					{
						// For document types 11 and 16, the sum is limited to idLocation, the
						// location of the first requested detail.
						retDelete.positionSumAmount = getPositionSumAmountForLocation(command, positionId, idLocation);
					}
					else {
						retDelete.positionSumAmount = getPositionSumAmount(command, positionId);
					}

					// The parent is deleted only when it has no details left. Otherwise
					// parentPositionDeleted is false and the position stays with its recalculated
					// sum.
					if (countPositionDetails(command, positionId) == 0)
						retDelete.parentPositionDeleted = deletePosition(command, positionId);
					else
						retDelete.parentPositionDeleted = false;
				}
                return retDelete;
            }
            catch( Exception exc )
            {
                // Upper-casing the message makes the constraint-name match ignore case. The
                // BusinessLogicException is created with a null inner exception, so the SQL error
                // is not attached.
                if ( exc.Message.ToUpper().Contains("CK_STOCK_STOCK_AMOUNT") )
                    throw new BusinessLogicException(EnumErrorMsg.STOCK_AMOUNT_CONSTRAINT_RAISED, null);
                throw exc;
            }
        }


        /// <summary>
        /// Brise upisani barcode u odvojenoj tabeli, ukoliko je ta opcija suportovana u sistemu.
        /// </summary>
        /// <param name="command">Sql command koji se koristi uz aplikaciju</param>
        /// <returns></returns>
        public async Task<string> deletePositionDetailsScan(int idDocumentPositionDetailScan, SqlCommand command)
        {
            // Any error is logged at Fatal level and swallowed, so the caller goes on as if no
            // scan existed.
            try
            {
                // OUTPUT DELETED.scanned_barcode_full returns one row for every removed scan.
                // ExecuteScalar keeps only the first, so when a detail has several scans, all of
                // them are deleted but only one barcode is returned.
                command.CommandText = $"DELETE FROM document_position_detail_scan" +
                    $"\r\n                                        OUTPUT DELETED.scanned_barcode_full" +
                    $"\r\n                                        WHERE id_document_position_detail = @id_document_position_detail";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_position_detail", idDocumentPositionDetailScan);

                object deletedScan = command.ExecuteScalar();
                // ExecuteScalar gives null when no scan row was deleted, and the method then falls
                // through to the empty-string result.
                if (deletedScan != null)
                {
                    return deletedScan.ToString();
                }
            }
            catch(Exception e) { Serilog.Log.Fatal($"deletePositionDetailsScan -> document position detail ID: {idDocumentPositionDetailScan}, error: {e.Message}"); }
            
            // The empty string is the result both for no scan and for an error. The caller
            // compares it with each scan's barcode, so entries whose barcode is an empty string
            // are removed as well.
            return "";
        }

        /// <summary>
        /// Returns every position of a document head, one entry for each of its detail rows, with
        /// the source and destination location ids from those details' stocks. A position with
        /// three details therefore appears three times, each time with its own locations. A
        /// position without details appears once with null locations.
        /// </summary>
        private List<ResponseDocumentPosition> getDocumentPositionsExpandedWithLocations(SqlCommand command, int id_document_head)
        {
            List<ResponseDocumentPosition> returnList = new List<ResponseDocumentPosition>();
            // Every join is a LEFT join, so positions are kept even when the product, type,
            // barcode, category or stock rows are missing, and those fields then read as null.
            // Ordering by dp.id keeps repeated rows of the same position next to each other.
            command.CommandText = @"
                            SELECT dp.id, dp.id_document_head, dp.id_product, v_dp.sum_amount, dp.id_status,
                            prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status,
                            product_default_barcode.barcode as product_default_barcode, prod.comparison_code product_comparison_code,
                            product_category.name product_category_1_name, product_category_2.name product_category_2_name,
                            stock_from.id_location source_location_id, stock_to.id_location destination_location_id
                            FROM document_position dp
                            LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                            LEFT JOIN product prod ON dp.id_product = prod.id
                            LEFT JOIN product_type pt ON prod.id_product_type = pt.id
                            LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id
                            LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default
                            LEFT JOIN product_category ON product_category.id = prod.id_product_category_1
                            LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2
                            LEFT JOIN stock stock_from on dpd.id_stock_from = stock_from.id
                            LEFT JOIN stock stock_to on dpd.id_stock_to = stock_to.id
                            WHERE id_document_head = @id_document_head 
                            ORDER BY dp.id ASC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // Limits the barcode join to the default barcode. A product with several default
            // barcodes would add more duplicate rows.
            command.Parameters.AddWithValue("@is_default", 1);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseDocumentPosition new_position = new ResponseDocumentPosition();
                    new_position.id = GetIntFromReader(reader, "id");
                    new_position.document_head_id = GetIntFromReader(reader, "id_document_head");
                    new_position.product_id = GetIntFromReader(reader, "id_product");
                    new_position.sum_amount = GetDecimalNullableFromReader(reader, "sum_amount");
                    new_position.id_status = GetIntFromReader(reader, "id_status");
                    new_position.product_code = GetStringFromReader(reader, "product_code");
                    new_position.product_name = GetStringFromReader(reader, "product_name");
                    new_position.product_default_barcode = GetStringFromReader(reader, "product_default_barcode");
                    new_position.product_category_1_name = GetStringFromReader(reader, "product_category_1_name");
                    new_position.product_category_2_name = GetStringFromReader(reader, "product_category_2_name");
                    new_position.product_comparison_code = GetStringFromReader(reader, "product_comparison_code");
                    new_position.product_type_id = GetIntFromReader(reader, "product_type_id");
                    new_position.product_type_short_code = GetStringFromReader(reader, "product_type_short_code");
                    new_position.product_id_status = GetIntFromReader(reader, "product_id_status");
                    // The locations come from the stocks joined through one detail row, so they
                    // are nullable and can differ between duplicate entries of the same position.
                    new_position.source_location_id = GetIntNullableFromReader(reader, "source_location_id");
                    new_position.destination_location_id = GetIntNullableFromReader(reader, "destination_location_id");
                    returnList.Add(new_position);
                }
            }
            return returnList;
        }
    }
}
