/*
 * Performs the SQL Server work for document heads: it closes, reopens and queues documents,
 * inserts new heads with numbers built from a per-setting mask, updates heads and positions, and
 * reads and writes stored final-screen JSON and settings ids. Every method works on one
 * `SqlCommand` supplied by the caller and resets its `CommandText` and parameters before each
 * statement, so several methods can run in turn on the same connection and transaction. Head
 * numbering needs two calls in order: `getNextWmsHeadNumber` builds the next number without
 * changing the counter, and `updateLastWmsHeadNumber` then advances it. `OpenDocument` chains two
 * more steps on the same command: it deletes service lines, then makes the document's SSCCs
 * editable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Database;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;
using RequestDocumentHead = WMS.Domain.Manager.Request.RequestDocumentHead;
using RequestDocumentPosition = WMS.Domain.Android.Request.RequestDocumentPosition;
using ResponseDocumentHead = WMS.Domain.Manager.Response.ResponseDocumentHead;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        /// <summary>
        /// Closes a document by setting its status and export flag. It returns true when at least
        /// one head row was updated, and false when no row matched or any exception occurred;
        /// exceptions are not logged.
        /// </summary>
        public bool CloseDocument(int documentid,string windowsUser,int markExportedValue, int userId, SqlCommand command)
        {
            try
            {
                // A transaction id is fetched only when the document is marked exported. It is
                // fetched before the UPDATE is prepared because the same command object is handed
                // to the helper. Any other value leaves `transactionId` at 0, and the timestamp
                // column is then written as NULL.
                long transactionId = 0;
                if (markExportedValue == 1)
                    transactionId = CommonFunctions.GetTransactionId(userId, command);
                command.CommandText = @"UPDATE document_head 
                                        SET id_status = @id_status, marked_exported = @marked_exported,
                                            marked_exported_idt = @marked_exported_idt
                                        WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", EnumStatus.CLOSED_DOCUMENT);
                command.Parameters.AddWithValue("@marked_exported", markExportedValue);
                // For example, a `markExportedValue` of 1 stores the fetched transaction id, while
                // 0 or 2 stores DBNull.
                command.Parameters.AddWithValue("@marked_exported_idt",markExportedValue == 1 ? (object)transactionId : DBNull.Value);
                command.Parameters.AddWithValue("@id", documentid);
                int flag = command.ExecuteNonQuery();
                // The log line is written even when no row matched, so a log entry alone does not
                // prove the close succeeded.
                if(markExportedValue == 1)
                    Serilog.Log.Information($"CloseDocument -> userId: {userId}; Windows user: {windowsUser}; Dokument documentHeadId: {documentid} označen kot izvožen.");
                else
                    Serilog.Log.Information($"CloseDocument -> userId: {userId}; Windows user: {windowsUser}; Dokument documentHeadId: {documentid} zaprt ob ponovnem izvozu iz čakalnice.");
                if (flag >= 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stamps a fresh transaction id into the head's `idt` column together with the new status.
        /// `updateDocumentHeadStatus` catches its own errors and returns false, so only a failure
        /// in `GetTransactionId` or in logging reaches the catch below.
        /// </summary>
        public bool MoveDocumentToWaitingQueue(int documentid, string windowsUser, int userId, SqlCommand command)
        {
            try
            {
                long transactionId = CommonFunctions.GetTransactionId(userId, command);

                updateDocumentHeadStatus(command,transactionId,documentid,108);// skladišče: Dokument v čakalnici
                
                Serilog.Log.Information($"MoveDocumentToWaitingQueue -> userId: {userId}; Windows user: {windowsUser}; Dokument documentHeadId: {documentid} označen kot zavrnjen.");                
                return true;                
            }
            catch (Exception ex)
            {
                Serilog.Log.Information($"MoveDocumentToWaitingQueue -> userId: {userId}; Windows user: {windowsUser}; Dokument documentHeadId: {documentid} označen kot zavrnjen ni uspelo. Napaka: {ex.Message}");               
                return false;
            }
        }

        /// <summary>
        /// Decides whether a rejected document may be exported. A document with no ERP number, or
        /// no head row at all, is always allowed. A document with an ERP number is allowed only
        /// when the general setting equals 1. Any exception yields false.
        /// </summary>
        public bool IsExportDocumentAllowed(int documentid, SqlCommand command)
        {
            try
            {
                string erp_doc_no = null;
                command.CommandText = @" SELECT erp_head_number FROM document_head WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", documentid);
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    if (sqlReader.Read())
                    {                       
                        erp_doc_no = DbCommHelper.GetStringFromReader(sqlReader, "erp_head_number");
                    }
                }
                // če document nima erp številke - je lahko vsekakor rejected in ga lahko izvozimo.
                if (string.IsNullOrEmpty(erp_doc_no))
                {
                    return true;
                }
                else // ima erp številko - gledamo nastavitev v general setting
                {
                    command.CommandText = "SELECT allow_export_rejected_document_with_erp_number FROM general_setting";
                    command.Parameters.Clear();
                    // `ExecuteScalar` returns the first column of the first row. If the setting
                    // table is empty it returns null, and a NULL column gives DBNull; both of
                    // these mean "not allowed".
                    object flag = command.ExecuteScalar();
                    if (flag != null && !Convert.IsDBNull(flag) && Convert.ToInt32(flag) == 1)                       
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Reopens a document for terminal editing. The follow-up steps run only when the status
        /// update touched a row. Their own results are not checked, so the method returns true as
        /// soon as the head is reactivated.
        /// </summary>
        public bool OpenDocument(int documentid,int userId, SqlCommand command)
        {
            try
            {
                command.CommandText = "UPDATE document_head SET id_status = @id_status WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DOCUMENT);
                command.Parameters.AddWithValue("@id", documentid);
                int flag = command.ExecuteNonQuery();
                if (flag >= 1)
                {
                    Serilog.Log.Information($"OpenDocument -> Dokument ID: {documentid} odprt za urejanje na terminalu. Uporabnik ID: {userId}");
                    // Service lines are deleted before the SSCCs are unlocked. Both steps reuse
                    // the command, so they must run after the status update has finished with it.
                    removeServicesFromDocument(documentid, command);                    
                    enableSscc(documentid, userId, command);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets `editable` to 1 on every SSCC referenced by the document's position details,
        /// through either their source stock or their target stock. It returns false when no SSCC
        /// row changed, for example when the document has no SSCC-bound stock; that case is not
        /// logged as an error. Exceptions are logged with their full chain.
        /// </summary>
        public bool enableSscc(int documentid, int userId, SqlCommand command)
        {
            try
            {
                // `COALESCE` prefers the target stock's SSCC. For a detail whose target stock has
                // SSCC 10 and whose source stock has SSCC 7, only 10 is made editable. SSCC 7 is
                // included only through a detail with no target SSCC.
                command.CommandText = @"UPDATE sscc SET editable = @true 
                                        WHERE id IN (
                                            SELECT DISTINCT COALESCE(stock_to.id_sscc, stock_from.id_sscc)
                                            FROM document_position 
                                            INNER JOIN document_position_detail 
                                                ON document_position_detail.id_document_position = document_position.id
                                            LEFT JOIN stock stock_from 
                                                ON stock_from.id = document_position_detail.id_stock_from
                                            LEFT JOIN stock stock_to 
                                                ON stock_to.id = document_position_detail.id_stock_to
                                            WHERE document_position.id_document_head = @id_document_head
                                                  AND (stock_from.id_sscc IS NOT NULL OR stock_to.id_sscc IS NOT NULL)
                                        )";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@true", 1);
                command.Parameters.AddWithValue("@id_document_head", documentid);
                int flag = command.ExecuteNonQuery();
                if (flag >= 1)
                {
                    Serilog.Log.Information($"enableSscc -> Dokument ID: {documentid} SSCC odprt za urejanje na terminalu. Uporabnik ID: {userId}");
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Error($"enableSscc -> Document ID: {documentid}, Napaka: {allExceptions}");
                return false;
            }
        }
        /// <summary>
        /// Deletes all positions of the document whose product has bookkeeping type 2, together
        /// with the details of those positions. Errors are logged and swallowed. If the second
        /// delete fails, the details are already gone while the positions remain.
        /// </summary>
        private void removeServicesFromDocument(int documentid, SqlCommand command)
        {
            try
            {
                Serilog.Log.Information($"removeServicesFromDocument -> brisanje storitev. id_document_head: {documentid}");                
                // Details are removed first so that no detail is left pointing at a position
                // deleted in the next statement. The `WHERE` filter on product columns drops any
                // rows without a matching product, so the `LEFT JOIN`s behave as inner joins here.
                command.CommandText = @"DELETE FROM document_position_detail WHERE id IN (SELECT document_position_detail.id FROM document_position_detail
                                            LEFT JOIN document_position ON document_position_detail.id_document_position = document_position.id
                                            LEFT JOIN product ON document_position.id_product = product.id
                                            WHERE product.id_bookkeeping_type = @id_bookkeeping_type AND document_position.id_document_head = @id)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_bookkeeping_type", 2);//ID storitev
                command.Parameters.AddWithValue("@id", documentid);
                command.ExecuteNonQuery();
                command.CommandText = @"DELETE FROM document_position WHERE id IN (SELECT document_position.id FROM document_position
                                            LEFT JOIN product ON document_position.id_product = product.id
                                            WHERE product.id_bookkeeping_type = @id_bookkeeping_type AND document_position.id_document_head = @id)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_bookkeeping_type", 2);//ID storitev
                command.Parameters.AddWithValue("@id", documentid);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"removeServicesFromDocument -> napaka pri brisanju storitev. id_document_head: {documentid} Napaka: {ex.Message}");               
            }
        }
        public static ResponseDocumentHead insertDocument(RequestDocumentHead newDocument, string wms_head_number, long transactionId, SqlCommand command)
        {
            ResponseDocumentHead responseMethod = new ResponseDocumentHead();
            
            command.CommandText = @"INSERT INTO document_head (wms_head_number, id_document_erp_setting,  id_location_from, id_location_to, id_customer_department, id_customer, id_customer_payer, id_status, insert_idt, 
                                    idt, number_of_packages, id_delivery_method, id_device_licence, print_erp, print_wms, gls_spain_uid, gls_spain_codexp, custom_field_1, custom_field_1_date, custom_field_2, custom_field_2_date, note, internal_note, courier_package_number)
                                    VALUES (@wms_head_number, @id_document_erp_setting, @id_location_from, @id_location_to, @id_customer_department, @id_customer, @id_customer_payer, @id_status, @idt, 
                                    @idt, @number_of_packages, @id_delivery_method, @id_device_licence, @print_erp, @print_wms, @gls_spain_uid, @gls_spain_codexp, @custom_field_1, @custom_field_1_date, @custom_field_2, @custom_field_2_date,
                                    @note, @internal_note, @courier_package_number); SELECT SCOPE_IDENTITY(); ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@wms_head_number", wms_head_number);
            command.Parameters.AddWithValue("@id_document_erp_setting", newDocument.document_erp_setting_id);            
            command.Parameters.AddWithValue("@id_location_from", !newDocument.id_location_from.HasValue ? (object)DBNull.Value : newDocument.id_location_from);
            command.Parameters.AddWithValue("@id_location_to", !newDocument.id_location_to.HasValue ? (object)DBNull.Value : newDocument.id_location_to);
            command.Parameters.AddWithValue("@id_customer_department", !newDocument.customer_department_id.HasValue ? (object)DBNull.Value : newDocument.customer_department_id);
            command.Parameters.AddWithValue("@id_customer", !newDocument.customer_id.HasValue ? (object)DBNull.Value : newDocument.customer_id);
            command.Parameters.AddWithValue("@id_customer_payer", !newDocument.customer_payer_id.HasValue ? (object)DBNull.Value : newDocument.customer_payer_id);
            // When the request gives no status, the head is inserted as an active document.
            command.Parameters.AddWithValue("@id_status", newDocument.id_status ?? EnumStatus.ACTIVE_DOCUMENT);
            command.Parameters.AddWithValue("@idt", transactionId);
            command.Parameters.AddWithValue("@number_of_packages", !newDocument.number_of_packages.HasValue ? (object)DBNull.Value : newDocument.number_of_packages);
            // A delivery method of -1 is stored as NULL in the same way as a missing value.
            command.Parameters.AddWithValue("@id_delivery_method", (!newDocument.id_delivery_method.HasValue || newDocument.id_delivery_method == -1) ? (object)DBNull.Value : newDocument.id_delivery_method);
            command.Parameters.AddWithValue("@id_device_licence", !newDocument.id_device_licence.HasValue ? (object)DBNull.Value : newDocument.id_device_licence);
            command.Parameters.AddWithValue("@print_erp", !newDocument.print_erp.HasValue ? (object)DBNull.Value : newDocument.print_erp);
            command.Parameters.AddWithValue("@print_wms", !newDocument.print_wms.HasValue ? (object)DBNull.Value : newDocument.print_wms);
            command.Parameters.AddWithValue("@gls_spain_uid", newDocument.gls_spain_uid ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@gls_spain_codexp", newDocument.gls_spain_codexp ?? (object)DBNull.Value);
            object dbValueCustomField_1_date;
            // The custom date arrives as a string. `DateTime.TryParse` uses the current culture,
            // and a null, empty or unparsable value is stored as NULL instead of failing the
            // insert.
            if (DateTime.TryParse(newDocument.custom_field_1_date, out DateTime afterTransferField_1_date))
            {
                dbValueCustomField_1_date = afterTransferField_1_date;
            }
            else
            {
                dbValueCustomField_1_date = DBNull.Value;
            }
            command.Parameters.AddWithValue("@custom_field_1", newDocument.custom_field_1 ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_1_date", dbValueCustomField_1_date);
            object dbValueCustomField_2_date;
            if (DateTime.TryParse(newDocument.custom_field_2_date, out DateTime afterTransferField_2_date))
            {
                dbValueCustomField_2_date = afterTransferField_2_date;
            }
            else
            {
                dbValueCustomField_2_date = DBNull.Value;
            }
            command.Parameters.AddWithValue("@custom_field_2", newDocument.custom_field_2 ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@custom_field_2_date", dbValueCustomField_2_date);
            command.Parameters.AddWithValue("@note", newDocument.note ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@internal_note", newDocument.internal_note ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@courier_package_number", newDocument.courier_package_number ?? (object)DBNull.Value);
            
            // `SCOPE_IDENTITY` yields a decimal, which `Convert.ToInt32` narrows to the int id.
            responseMethod.id = Convert.ToInt32(command.ExecuteScalar());
            responseMethod.document_wms_head = wms_head_number;
            responseMethod.document_erp_setting_id = newDocument.document_erp_setting_id;  
            responseMethod.location_from_id = null;
            if (newDocument.id_location_from.HasValue)
            {
                responseMethod.location_from_id = newDocument.id_location_from;
            }
            responseMethod.location_to_id = null;
            if (newDocument.id_location_to.HasValue)
            {
                responseMethod.location_to_id = newDocument.id_location_to;
            }           
            // The response always reports `ACTIVE_DOCUMENT`, whatever status was passed for the
            // insert.
            responseMethod.id_status = EnumStatus.ACTIVE_DOCUMENT;
            return responseMethod;
        }

        /// <summary>
        /// Builds the next head number from the setting's counter and mask without advancing the
        /// counter, so two calls with no `updateLastWmsHeadNumber` between them return the same
        /// number. It returns null when no setting row matches.
        /// </summary>
        public static string getNextWmsHeadNumber(int document_erp_setting_id, SqlCommand command)
        {
            string wms_head_number = null;
            //najprej preberemo podatke
            command.CommandText = @" SELECT last_used_wms_num, wms_mask FROM document_erp_setting WITH (updlock) 
 LEFT JOIN document_type ON document_type.id = document_erp_setting.id_document_type
 WHERE document_erp_setting.id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_erp_setting_id);
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                if (sqlReader.Read())
                {
                    var nextNumber = Convert.ToInt32(sqlReader["last_used_wms_num"]) + 1;
                    // The mask is upper-cased, so both lowercase 'x' and uppercase 'X' count as
                    // digit placeholders.
                    string mask = sqlReader["wms_mask"].ToString().ToUpper();
                    var noToReplace = mask.Count(f => f == 'X');
                    // Every X is removed wherever it appears in the mask, and the number is
                    // appended zero-padded to at least that many digits. For example, a mask of
                    // `inv-xxxx` with counter 41 gives "INV-" + 42 formatted as "D4", which is
                    // "INV-0042". The number 12345 with that mask gives "INV-12345", and a mask
                    // with no X uses "D0", which adds no padding.
                    wms_head_number = mask.Replace("X", "") + nextNumber.ToString("D" + noToReplace.ToString());
                }
            }
            return wms_head_number;
        }

        /// <summary>
        /// Posodobi trenutno stevilko na zaporedju doku. te vrste.
        /// </summary>
        /// <param name="document_erp_setting_id"></param>
        /// <param name="command"></param>
        public static void updateLastWmsHeadNumber(int document_erp_setting_id, SqlCommand command)
        {          
            // The increment happens in SQL on the stored value, so it advances by exactly one from
            // whatever is current. A non-matching id changes nothing and raises no error.
            command.CommandText = @" UPDATE document_erp_setting SET last_used_wms_num = last_used_wms_num + 1 WHERE id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_erp_setting_id);
            command.ExecuteNonQuery();           
        }

        /// <summary>
        /// Sets a head's status and transaction stamp. It returns true even when no row matched the
        /// id. Exceptions are logged at fatal level with their full chain and turned into false.
        /// </summary>
        public static bool updateDocumentHeadStatus(SqlCommand command, long transactionId, int document_head_id, int id_status)
        {
            try
            {
                command.CommandText = "UPDATE document_head SET id_status = @id_status, idt = @idt WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", id_status);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id", document_head_id);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("updateDocumentHeadStatus -> error: " + allExceptions);                
                return false;
            }                      
        }
        /// <summary>
        /// Overwrites status, locations and customers on an existing head. Any related object that
        /// is null is written as NULL. The department column takes the department object's
        /// `customer_id`. Exceptions are not caught, and the method otherwise always returns true.
        /// </summary>
        public bool UpdateDocumentHead(SqlCommand command, String connectionString, Int64 idt, DocumentHead updateDocumentHead, Int32 user_id)
        {
            command.CommandText = " UPDATE document_head SET id_status = @id_status, id_location_from = @id_location_from, id_location_to = @id_location_to, id_customer = @id_customer, id_customer_department = @id_customer_department, idt = @idt WHERE id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", updateDocumentHead.Status);
            command.Parameters.AddWithValue("@id_location_from", updateDocumentHead.location_from != null ? updateDocumentHead.location_from.location_id : (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_location_to", updateDocumentHead.location_to != null ? updateDocumentHead.location_to.location_id : (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_customer", updateDocumentHead.customer_receiver != null ? updateDocumentHead.customer_receiver.customer_id : (object)DBNull.Value);
            command.Parameters.AddWithValue("@id_customer_department", updateDocumentHead.customer_department != null ? updateDocumentHead.customer_department.customer_id : (object)DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id", updateDocumentHead.document_head_id);
            command.ExecuteNonQuery();
            return true;
        }
        /// <summary>
        /// Saves each position's details through `UpdateDocumentPositionDetail`. Positions with a
        /// null detail list are skipped. Product type 1 collapses its details into one saved row;
        /// every other type saves each detail that has an amount. It always returns true.
        /// </summary>
        public bool UpdateDocumentPosition(SqlCommand command, String connectionString, Int64 idt, DocumentHead updateDocumentHead, Int32 user_id)
        {
            if (updateDocumentHead.documentPositionList != null)           
            {
                for (int b = 0; b < updateDocumentHead.documentPositionList.Count; b++)
                {
                    DocumentPosition docPos = updateDocumentHead.documentPositionList[b];
                    if (docPos.positionDetailsDataList != null)
                    {
                        int productType = CommonFunctions.GetProductType(docPos.product.product_id, command);
                        // The type-1 branch runs only when there is at least one detail, because
                        // the first detail is reused below. A type-1 position with an empty list
                        // falls to the other branch, which then has nothing to save.
                        if (productType == 1 && docPos.positionDetailsDataList.Count > 0)
                        {//artikel SERIAL
                            decimal totalAmount = 0;

                            // 1. seštej vse amounte
                            for (int i = 0; i < docPos.positionDetailsDataList.Count; i++)
                            {
                                DocumentPositionDetail docPosDet = docPos.positionDetailsDataList[i];
                                // Only positive amounts are added. For example, details with
                                // amounts 1, 1, 0 and null total 2.
                                if (docPosDet.amount.HasValue && docPosDet.amount.Value > 0)
                                {
                                    totalAmount += docPosDet.amount.Value;
                                }
                            }

                            // 2. popravi amount pri prvem zaporedju in odstrani serial številko
                            DocumentPositionDetail originalSerial = docPos.positionDetailsDataList[0];
                            originalSerial.serial = null;
                            // The first detail is saved with no serial and the summed amount, for
                            // example 2. The other details of the position are not saved.
                            originalSerial.amount = totalAmount;

                            // 3. shrani
                            UpdateDocumentPositionDetail(command, connectionString, idt, originalSerial, docPos, user_id, updateDocumentHead);
                        }
                        else
                        {// ostali artikli                        
                            for (int i = 0; i < docPos.positionDetailsDataList.Count; i++)
                            {
                                DocumentPositionDetail docPosDet = docPos.positionDetailsDataList[i];                               
                                // Details with no amount are skipped. This also guarantees that
                                // `amount.Value` is safe inside `UpdateDocumentPositionDetail`.
                                if (docPosDet.amount.HasValue)
                                {
                                    if (productType == 3 && docPosDet.serial_due_date.HasValue)
                                    {
                                        // Če ne gre za serial in je rok trajanja, ta ostane prazen.
                                        docPosDet.serial_due_date = null;                                    
                                    }
                                    UpdateDocumentPositionDetail(command, connectionString, idt, docPosDet, docPos, user_id, updateDocumentHead);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps one detail, with its position and head, to a request and hands it to
        /// `InsertOrUpdatePosition`, which works through `connectionString` rather than the shared
        /// command. Position and detail ids that are zero or negative are sent as null. The
        /// response is discarded and the method always returns true.
        /// </summary>
        private bool UpdateDocumentPositionDetail(SqlCommand command, String connectionString, Int64 idt, DocumentPositionDetail positionDetail, DocumentPosition documentPosition, Int32 user_id, DocumentHead updateDocumentHead)
        {
            RequestDocumentPosition requestDocumentPosition = new RequestDocumentPosition
            {
                id_worker = user_id,
                id = documentPosition.position_id > 0 ? documentPosition.position_id : null,
                id_document_head = updateDocumentHead.document_head_id,
                id_location_from = updateDocumentHead.location_from == null ? (Int32?)null : updateDocumentHead.location_from.location_id,
                id_location_to = updateDocumentHead.location_to == null ? (Int32?)null : updateDocumentHead.location_to.location_id,
                document_position_detail_id = positionDetail.document_position_detail_id > 0 ? positionDetail.document_position_detail_id : null,
                id_product = documentPosition.product.product_id,
                barcode = documentPosition.product != null ? documentPosition.product.product_barcode_barcode : null,
                serial = positionDetail.serial,
                serial_due_date_dt = positionDetail.serial_due_date,
                serial_lot = positionDetail.serial_lot,
                new_amount = positionDetail.amount.Value
            };

            ResponseDocumentPositionDetail responseDocumentPositionDetail = DocumentPositionDetailMethods.InsertOrUpdatePosition(requestDocumentPosition, connectionString);


            return true;
        }

        /// <summary>
        /// Returns the `product_serial` id for the detail's serial, inserting a row when none
        /// exists for the product. A null detail or a blank serial returns null without touching
        /// the database. An existing serial's due date is replaced only when the detail carries a
        /// date and the serial is not yet in use.
        /// </summary>
        private int? GetOrInsertProductSerial(SqlCommand command, int productId, DocumentPositionDetail detail, long idt)
        {
            if (detail == null || string.IsNullOrWhiteSpace(detail.serial))
                return null;

            int? productSerialId = null;
            DateTime? existingDueDate = null;

            // Preveri, če serial že obstaja
            command.CommandText = @" SELECT id, serial_due_date FROM product_serial WHERE id_product = @id_product AND serial = @serial";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@serial", detail.serial);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    productSerialId = DbCommHelper.GetIntFromReader(reader, "id");
                    existingDueDate = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date");
                }
            }

            if (productSerialId.HasValue)
            {
                if (detail.serial_due_date == null)
                {// na pos. detailih ni rroka trajanja - uporabi obstoječega
                    return productSerialId.Value;
                }
                else
                {// na pos detailu je zapisan rok trajanja
                    int count = 0;
                    // preveri je serial s tega artikla že v skladišču
                    // če je existing Due date = 1.1.1900 preveri ali je stanje 0
                    // sicer count ostane 0 in posodobimo roko trajanje v product_serial (update spodaj)
                    if (existingDueDate.HasValue && existingDueDate.Value.Equals(new DateTime(1900, 1, 1)))
                    {
                        command.CommandText = @" SELECT COUNT(*) FROM stock 
 JOIN product_serial on stock.id_product_serial = product_serial.id
 WHERE stock.id_product = @id_product AND stock.id_product_serial = @id_product_serial AND stock.amount <> @amount";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_product", productId);
                        command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);
                        command.Parameters.AddWithValue("@amount", 0);
                        count = Convert.ToInt32(command.ExecuteScalar());
                    }
                    else
                    {
                        command.CommandText = @" SELECT COUNT(*) FROM stock WHERE id_product = @id_product AND id_product_serial = @id_product_serial";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_product", productId);
                        command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);
                        count = Convert.ToInt32(command.ExecuteScalar());
                    }

                    // A count of 0 means no stock uses the serial, so the detail's due date and
                    // the transaction id are written to it. In either case the existing id is
                    // returned.
                    if (count <= 0)
                    {// serial še ni v uporabi - posodobi rok trajanja v product_serial tabeli
                        command.CommandText = @" UPDATE product_serial SET serial_due_date = @serial_due_date, idt = @idt WHERE id = @id_product_serial";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@serial_due_date", detail.serial_due_date.Value);
                        command.Parameters.AddWithValue("@idt", idt);
                        command.Parameters.AddWithValue("@id_product_serial", productSerialId.Value);
                        command.ExecuteNonQuery();                        
                        Serilog.Log.Verbose("GetOrInsertProductSerial - Spremenjen datum na product_serial: IDT " + idt.ToString());
                    }
                    return productSerialId.Value;
                }               
            }

            // serial še ne obstaja, dodajamo novega.
            command.CommandText = @"   INSERT INTO product_serial (id_product, serial, serial_due_date, serial_lot, idt)    OUTPUT INSERTED.id    VALUES (@id_product, @serial, @serial_due_date, @serial_lot, @idt) ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_product", productId);
            command.Parameters.AddWithValue("@serial", detail.serial);
            // A new serial without a due date gets the current local date with no time part. The
            // lot is always stored as NULL.
            command.Parameters.AddWithValue("@serial_due_date", detail.serial_due_date ?? DateTime.Now.Date);
            command.Parameters.AddWithValue("@serial_lot", DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);

            // `OUTPUT INSERTED.id` returns the new identity as the scalar result.
            return Convert.ToInt32(command.ExecuteScalar());
        }


        /// <summary>
        /// Stores one JSON string per document. `MERGE` updates the existing row or inserts a new
        /// one, so the affected row count is 1 in both cases. The method returns true only for that
        /// count.
        /// </summary>
        public static bool InsertOrUpdateFinalEditScreenData(SqlCommand command, int documentId, string jsonString)
        {
            command.CommandText = @"MERGE final_screen_data_storage AS target
                                    USING(VALUES(@id_document))
                                    AS SOURCE(id_document)
                                    ON target.id_document = source.id_document
                                    WHEN MATCHED THEN
                                    UPDATE SET json = @json
                                    WHEN NOT MATCHED THEN
                                    INSERT (id_document, json) VALUES (@id_document, @json);";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document", documentId);
            command.Parameters.AddWithValue("@json", jsonString);
            return command.ExecuteNonQuery() == 1;
        }

        /// <summary>
        /// Returns the stored JSON for the document, or an empty string when the document has no
        /// stored row.
        /// </summary>
        public static string GetFinalEditScreenData(SqlCommand command, int documentId)
        {
            command.CommandText = @"SELECT json FROM final_screen_data_storage WHERE id_document = @id_document";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document", documentId);
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                if (sqlReader.Read())
                {
                    return DbCommHelper.GetStringFromReader(sqlReader, "json");
                }
            }

            return "";
        }

        /// <summary>
        /// Returns the picking head's ERP setting id, or -1 when no picking head has that id.
        /// </summary>
        internal static int GetPickingErpSettingId(SqlCommand command, int picking_document_id)
        {
            command.CommandText = @"SELECT id_document_erp_setting FROM picking_head WHERE id = @picking_document_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_document_id", picking_document_id);
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                if (sqlReader.Read())
                {
                    return DbCommHelper.GetIntFromReader(sqlReader, "id_document_erp_setting");
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the document head's ERP setting id, or -1 when no head has that id.
        /// </summary>
        internal static int GetDocumentErpSettingId(SqlCommand command, int documentHeadId)
        {
            command.CommandText = @"SELECT id_document_erp_setting FROM document_head WHERE id = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                if (sqlReader.Read())
                {
                    return DbCommHelper.GetIntFromReader(sqlReader, "id_document_erp_setting");
                }
            }

            return -1;
        }

        /// <summary>
        /// Reports whether at least one active document was inserted more than seven days before
        /// the database server's current time. It stops at the first row found. Errors are logged
        /// with their full chain and reported as false.
        /// </summary>
        public bool CheckIfAnyDocumentOlderThanSevenDays(SqlCommand command)
        {
            try
            {
                command.Parameters.Clear();
                command.CommandText = @"SELECT document_head.id
                                        FROM document_head
                                        WHERE document_head.insert_date < DATEADD(DAY, -7, GETDATE()) AND document_head.id_status = @active_document";
                command.Parameters.AddWithValue("@active_document", EnumStatus.ACTIVE_DOCUMENT);
                using (SqlDataReader sqlReader = command.ExecuteReader())
                {
                    if (sqlReader.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Error("CheckIfAnyDocumentOlderThanSevenDays -> exception: " + allExceptions);
            }

            return false;
        }
    }
}
