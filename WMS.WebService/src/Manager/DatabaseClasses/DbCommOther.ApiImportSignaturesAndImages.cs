/*
 * Runs data-access SQL through a SqlCommand that the caller supplies. One method writes per-entity
 * ERP synchronisation dates into the saop_api_import_last_modify table, after first seeding a row
 * there if it is empty. Other methods read signatures and proof-of-delivery images for a document
 * head and turn their binary columns into base64, list event types, and run a stored procedure for
 * an SSCC label. Each method sets CommandText and clears the parameters before it executes, so the
 * caller can pass the same command object to several calls in a row. The read methods and the
 * print method catch exceptions and log them, while the merge method lets them reach the caller.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using WMS.Domain.Internal;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.OrderMatching;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        public bool MergeApiImportLastModify(SqlCommand command, ApiLastModifyAndTimerDelay lastModify, int userId)
        {
            // Must run before the UPDATE. An UPDATE on an empty table changes nothing, so this
            // call makes sure there is a row for the dates to land in.
            generateSaopApiImportLastModify(command);

            // The seeding call leaves @table and @Lock on the command, so they are removed before
            // this method's own parameters are added.
            command.Parameters.Clear();

            // Collects "Column = @Param" fragments. The order of the checks below sets the order
            // of the columns in the SET clause, and each fragment matches exactly one parameter
            // added in the same block.
            List<string> cols = new List<string>();

            if (!string.IsNullOrEmpty(lastModify.Subject))
            {
                cols.Add("Subject = @Subject");
                // The parameter gets the value that ApiLastModifyAndTimerDelay.GetDateTime returns
                // for the string, not the raw string itself.
                command.Parameters.AddWithValue("@Subject", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Subject));

                // Each filled field writes its own log entry with the user id and the raw input
                // string, so one call can log up to twenty entries.
                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stranke ({lastModify.Subject})");
            }

            if (!string.IsNullOrEmpty(lastModify.Item))
            {
                cols.Add("Item = @Item");
                // Same pattern as Subject: column fragment, converted parameter, then a log entry.
                // Every block down to ReturnOrder repeats it for its own column.
                command.Parameters.AddWithValue("@Item", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Item));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Artikli ({lastModify.Item})");
            }

            if (!string.IsNullOrEmpty(lastModify.ItemActiveOnly))
            {
                cols.Add("ItemActiveOnly = @ItemActiveOnly");
                // ItemActiveOnly is a column separate from Item, so both can be set in one call
                // with different dates.
                command.Parameters.AddWithValue("@ItemActiveOnly", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemActiveOnly));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Artikli (aktivni) ({lastModify.ItemActiveOnly})");
            }

            if (!string.IsNullOrEmpty(lastModify.ItemSerial))
            {
                cols.Add("ItemSerial = @ItemSerial");
                command.Parameters.AddWithValue("@ItemSerial", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ItemSerial));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Serije artiklov ({lastModify.ItemSerial})");
            }

            if (!string.IsNullOrEmpty(lastModify.Warehouse))
            {
                cols.Add("Warehouse = @Warehouse");
                command.Parameters.AddWithValue("@Warehouse", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Warehouse));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Skladišč ({lastModify.Warehouse})");
            }

            if (!string.IsNullOrEmpty(lastModify.Stock))
            {
                cols.Add("Stock = @Stock");
                command.Parameters.AddWithValue("@Stock", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Stock));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Zaloga ({lastModify.Stock})");
            }

            if (!string.IsNullOrEmpty(lastModify.DocOrder))
            {
                cols.Add("DocOrder = @DocOrder");
                command.Parameters.AddWithValue("@DocOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Naročila kupcev ({lastModify.DocOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.DocPurchaseOrder))
            {
                cols.Add("DocPurchaseOrder = @DocPurchaseOrder");
                command.Parameters.AddWithValue("@DocPurchaseOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DocPurchaseOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Naročila dobaviteljev ({lastModify.DocPurchaseOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.DeliveryMethod))
            {
                cols.Add("DeliveryMethod = @DeliveryMethod");
                command.Parameters.AddWithValue("@DeliveryMethod", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.DeliveryMethod));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Vrste dostave ({lastModify.DeliveryMethod})");
            }

            if (!string.IsNullOrEmpty(lastModify.PaymentMethod))
            {
                cols.Add("PaymentMethod = @PaymentMethod");
                command.Parameters.AddWithValue("@PaymentMethod", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.PaymentMethod));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Način plačila ({lastModify.PaymentMethod})");
            }

            if (!string.IsNullOrEmpty(lastModify.ProjectWorkOrder))
            {
                cols.Add("ProjectWorkOrder = @ProjectWorkOrder");
                command.Parameters.AddWithValue("@ProjectWorkOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ProjectWorkOrder));

                // ProjectWorkOrder and WorkOrder (below) are separate columns with separate
                // parameters, even though their log text is similar.
                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Delovni nalogi (ProjectWorkOrder) ({lastModify.ProjectWorkOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.Analytic))
            {
                cols.Add("Analytic = @Analytic");
                command.Parameters.AddWithValue("@Analytic", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Analytic));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Analitika ({lastModify.Analytic})");
            }

            if (!string.IsNullOrEmpty(lastModify.MeasurementUnit))
            {
                cols.Add("MeasurementUnit = @MeasurementUnit");
                command.Parameters.AddWithValue("@MeasurementUnit", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.MeasurementUnit));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Merske enote ({lastModify.MeasurementUnit})");
            }

            if (!string.IsNullOrEmpty(lastModify.CustomerContact))
            {
                cols.Add("CustomerContact = @CustomerContact");
                command.Parameters.AddWithValue("@CustomerContact", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.CustomerContact));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Kontakti stranke ({lastModify.CustomerContact})");
            }

            if (!string.IsNullOrEmpty(lastModify.WorkOrder))
            {
                cols.Add("WorkOrder = @WorkOrder");
                command.Parameters.AddWithValue("@WorkOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.WorkOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Delovni nalogi (WorkOrder)({lastModify.WorkOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.CostCenter))
            {
                cols.Add("CostCenter = @CostCenter");
                command.Parameters.AddWithValue("@CostCenter", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.CostCenter));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stroškovna mesta (CostCenter)({lastModify.CostCenter})");
            }

            if (!string.IsNullOrEmpty(lastModify.CostUnit))
            {
                cols.Add("CostUnit = @CostUnit");
                command.Parameters.AddWithValue("@CostUnit", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.CostUnit));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Stroškovni nosilci (CostUnit)({lastModify.CostUnit})");
            }

            if (!string.IsNullOrEmpty(lastModify.Dispatch))
            {
                cols.Add("Dispatch = @Dispatch");
                command.Parameters.AddWithValue("@Dispatch", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.Dispatch));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Dobavnica (Dispatch)({lastModify.Dispatch})");
            }

            if (!string.IsNullOrEmpty(lastModify.InternalDocument))
            {
                cols.Add("InternalDocument = @InternalDocument");
                command.Parameters.AddWithValue("@InternalDocument", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.InternalDocument));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Interni dokumenti (InternalDocument)({lastModify.InternalDocument})");
            }

            if (!string.IsNullOrEmpty(lastModify.WarehouseMoveOrder))
            {
                cols.Add("WarehouseMoveOrder = @WarehouseMoveOrder");
                command.Parameters.AddWithValue("@WarehouseMoveOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.WarehouseMoveOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Medskladiščnica (WarehouseMoveOrder)({lastModify.WarehouseMoveOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.ServiceOrder))
            {
                cols.Add("ServiceOrder = @ServiceOrder");
                command.Parameters.AddWithValue("@ServiceOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ServiceOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Servisni nalog (ServiceOrder)({lastModify.ServiceOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.RefundOrder))
            {
                cols.Add("RefundOrder = @RefundOrder");
                command.Parameters.AddWithValue("@RefundOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.RefundOrder));

                // RefundOrder and ReturnOrder (below) use the same log wording and differ only in
                // the column named in brackets.
                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Napoved vračila kupca (RefundOrder)({lastModify.RefundOrder})");
            }

            if (!string.IsNullOrEmpty(lastModify.ReturnOrder))
            {
                cols.Add("ReturnOrder = @ReturnOrder");
                command.Parameters.AddWithValue("@ReturnOrder", ApiLastModifyAndTimerDelay.GetDateTime(lastModify.ReturnOrder));

                Log.Information($"MergeApiImportLastModify - spreminjanje datuma za sinhronizacijo podatkov z ERP. UserId: {userId}, Napoved vračila kupca (ReturnOrder)({lastModify.ReturnOrder})");
            }

            // The fragments are joined with ", ". With only Dispatch filled, the text is " UPDATE
            // saop_api_import_last_modify SET Dispatch = @Dispatch".
            command.CommandText = " UPDATE saop_api_import_last_modify SET " + string.Join(", ", cols);
            // The affected-row count is discarded. The method returns true whenever execution does
            // not throw.
            command.ExecuteNonQuery();

            return true;
        }

        /// <summary>
        /// Inserts a row with Lock = 1, but only when the table exists in INFORMATION_SCHEMA and
        /// currently has no rows. Once a row exists, the NOT EXISTS test fails, so later calls from
        /// this method insert nothing more.
        /// </summary>
        private void generateSaopApiImportLastModify(SqlCommand command)
        {
            // Both conditions belong to one IF, so the INSERT runs only when both hold. The table
            // name is passed as a parameter and compared as a value, not spliced into the SQL.
            command.CommandText = " IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table) " +
                                        " AND NOT EXISTS (SELECT * FROM saop_api_import_last_modify)" +
                                        " INSERT INTO saop_api_import_last_modify (Lock) VALUES (@Lock) ";

            command.Parameters.Clear();
            // This value must match the table name written literally in the NOT EXISTS and INSERT
            // clauses for the existence check to guard the right table.
            command.Parameters.AddWithValue("@table", "saop_api_import_last_modify");
            command.Parameters.AddWithValue("@Lock", 1);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns every signature row for one document head, joined with its head numbers and
        /// signature type name, newest insert_date first. If an exception occurs, it logs the
        /// message and returns the rows already read, or an empty list.
        /// </summary>
        public List<DocumentSignature> GetDocumentSignatureForDocumentHead(int idDocumentHead, SqlCommand command)
        {
            List<DocumentSignature> list = new List<DocumentSignature>();

            try
            {
                // document_signature.id and document_head.id are aliased so the reader can tell
                // the two id columns apart. The row filter is on id_document_head.
                command.CommandText = @"SELECT wms_head_number, erp_head_number, signature_text, signature_data, signature_type, document_signature.id AS id_document_signature, document_head.id AS id_document_head, 
                                        signature_type.id AS id_signature_type, document_signature.insert_date
                                        FROM document_signature
	                                    JOIN document_head ON document_signature.id_document_head = document_head.id
	                                    JOIN signature_type ON document_signature.id_signature_type = signature_type.id
                                        WHERE id_document_head = @idDocumentHead
                                        ORDER BY document_signature.insert_date DESC";

                command.Parameters.Clear();
                // Parameters are cleared first, so only @idDocumentHead is sent with this query.
                command.Parameters.AddWithValue("@idDocumentHead", idDocumentHead);

                // The reader is disposed when the loop ends or throws. This frees the connection
                // for the next command before the method returns.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Every column except signature_data is mapped here. Insert_Date goes
                        // through the nullable date helper, so a NULL insert_date does not stop
                        // the mapping.
                        DocumentSignature documentSignature = new DocumentSignature
                        {
                            Id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                            Id_document_signature = DbCommHelper.GetIntFromReader(reader, "id_document_signature"),
                            Id_signature_type = DbCommHelper.GetIntFromReader(reader, "id_signature_type"),
                            Wms_head_number = DbCommHelper.GetStringFromReader(reader, "wms_head_number"),
                            Erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                            Signature_text = DbCommHelper.GetStringFromReader(reader, "signature_text"),
                            Signature_type = DbCommHelper.GetStringFromReader(reader, "signature_type"),
                            Insert_Date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date")
                        };

                        // The string helper is used only to test whether the column has a value.
                        // When it returns non-null, the raw value is cast to byte[] and
                        // base64-encoded. Otherwise Signature_data_base64 keeps its default.
                        if (DbCommHelper.GetStringFromReader(reader, "signature_data") != null)
                        {
                            documentSignature.Signature_data_base64 = Convert.ToBase64String((byte[])reader["signature_data"]);
                        }

                        list.Add(documentSignature);
                    }
                }
            }
            catch (Exception exc)
            {
                // Only exc.Message is logged, not the stack trace. Execution then falls through
                // and returns the partly filled list.
                Log.Fatal("GetDocumentSignatureForDocumentHead - exception: " + exc.Message);
            }

            return list;
        }

        /// <summary>
        /// Returns the proof-of-delivery images for one document head, newest first. It uses the
        /// same try, log, return-list pattern as the signature query, so a failure gives back the
        /// rows read so far.
        /// </summary>
        public List<PackageImage> GetPackageImage(int idDocumentHead, SqlCommand command)
        {
            List<PackageImage> list = new List<PackageImage>();

            try
            {
                // The LEFT JOIN keeps images that have no matching route_plan row. For those rows,
                // name comes back NULL and is read through the string helper. route_plan.name is
                // selected as plain "name", which is the key the reader uses below.
                command.CommandText = @"SELECT id_route_plan, route_plan.name, id_document_head, image, upload_status, courier_package_numbers, insert_date
                                        FROM proof_of_delivery_image
                                            LEFT JOIN route_plan ON route_plan.id = id_route_plan
                                        WHERE id_document_head = @idDocumentHead
                                        ORDER BY insert_date DESC";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idDocumentHead", idDocumentHead);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // InsertDate uses the non-nullable date helper, unlike the nullable helper
                        // used for signatures, because this column is mapped to a plain date here.
                        PackageImage item = new PackageImage
                        {
                            RoutePlanId = DbCommHelper.GetIntFromReader(reader, "id_route_plan"),
                            RoutePlanName = DbCommHelper.GetStringFromReader(reader, "name"),
                            DocumentHeadId = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                            UploadStatus = DbCommHelper.GetIntFromReader(reader, "upload_status"),
                            CourierPackageNumber = DbCommHelper.GetStringFromReader(reader, "courier_package_numbers"),
                            InsertDate = DbCommHelper.GetDateTimeFromReader(reader, "insert_date")
                        };
                        // As with signatures, the string helper decides whether the image column
                        // has a value, and the bytes are then cast and encoded to base64.
                        if (DbCommHelper.GetStringFromReader(reader, "image") != null)
                        {
                            item.ImageBase64 = Convert.ToBase64String((byte[])reader["image"]);
                        }

                        list.Add(item);
                    }
                }
            }
            catch (Exception exc)
            {
                // Logs the message and returns whatever was added before the failure.
                Log.Fatal("GetPackageImage - exception: " + exc.Message);
            }

            return list;
        }

        /// <summary>
        /// Reads every row of event_type into id/name pairs. The query has no ORDER BY, so the list
        /// comes back in whatever order SQL Server returns the rows.
        /// </summary>
        public List<Domain.Manager.Internal.EventType> GetEventTypesList(SqlCommand command)
        {
            List<Domain.Manager.Internal.EventType> list = new List<Domain.Manager.Internal.EventType>();

            try
            {
                command.CommandText = "SELECT id, name FROM event_type";
                // Clears parameters left by an earlier call on the same command. This query takes
                // none.
                command.Parameters.Clear();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Domain.Manager.Internal.EventType eventType = new Domain.Manager.Internal.EventType
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            name = DbCommHelper.GetStringFromReader(reader, "name")
                        };
                        list.Add(eventType);
                    }
                }
            }
            catch (Exception exc)
            {
                // On failure, the caller receives an empty or partial list instead of an
                // exception.
                Log.Fatal("GetEventTypesList - exception: " + exc.Message);
            }

            return list;
        }

        /// <summary>
        /// Runs the quanevel_custom_PrintSsccLabel stored procedure with the given SSCC id as a
        /// string parameter. The actual printing happens inside that procedure. The method returns
        /// true when execution finishes without an exception.
        /// </summary>
        public bool PrintSsccLabel(string id_sscc, SqlCommand command)
        {
            try
            {
                command.CommandText = "EXEC quanevel_custom_PrintSsccLabel @id_sscc ";
                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_sscc", id_sscc);
                // Any result the procedure returns is ignored; only whether it throws matters.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception exc)
            {
                // The exception message is logged and not rethrown, so a failure reaches the
                // caller only as the false return below.
                Log.Fatal("PrintSsccLabel - exception: " + exc.Message);
            }

            // Reached only after the catch block, so false means the procedure call threw.
            return false;
        }
    }
}
