//using WMS.Domain.Manager.Files;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Manager.Responses;
using WMS.WebService.SupportClasses;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommDocumentHead
    {
        /// <summary>
        /// Filters active document heads by the optional criteria in parameters, runs the query on
        /// the caller's command and maps each row into a DocumentHead with its receiver, payer,
        /// department, locations and worker details. The command must already have a usable
        /// connection, because ExecuteReader is called on it directly. The command's text and
        /// parameters are overwritten. Errors are logged, not thrown, so the caller sees a null or
        /// partial list instead of an exception.
        /// </summary>
        public List<DocumentHead> GetResponseViewDocumentList(DocumentFilterParameters parameters, SqlCommand command)
        {
            // Stays null until the first row is read, so a query that matches nothing returns null
            // rather than an empty list.
            List<DocumentHead> result = null;
            string whereClause = "";
            // Each entry is one predicate; they are joined with AND, so every supplied filter must
            // hold at once.
            List<string> clauses = new List<string>();
            DocumentHead documentHead;

            // -1 means no row limit; any value that is not above zero leaves TOP out of the
            // SELECT.
            int? numberOfRows = new int?(-1);

            result = null;

            try
            {
                // Removes parameters left from earlier use of the same command, so only the names
                // added below are sent with this query.
                command.Parameters.Clear();
                // With null parameters only the active-status predicate is applied and every
                // matching row is returned.
                if (parameters != null)
                {
                    // The value is added as a string, and AddWithValue types the parameter from
                    // that string. Matching against the id column therefore relies on the database
                    // converting between the two types if the column is not text.
                    if (!String.IsNullOrEmpty(parameters.documentType))
                    {
                        clauses.Add(" document_erp_setting.id = @document_erp_setting_id ");
                        command.Parameters.AddWithValue("@document_erp_setting_id", parameters.documentType);
                    }

                    if (!String.IsNullOrEmpty(parameters.customerCode))
                    {
                        // Contains-match on the receiver's ERP code. For example, "A1" becomes
                        // "%A1%" and matches "XA12". A % or _ typed by the user also acts as a
                        // LIKE wildcard.
                        clauses.Add(" receiver.erp_code LIKE @customer_code ");

                        command.Parameters.AddWithValue(
                            "@customer_code",
                            String.Format("%{0}%", parameters.customerCode)
                         );
                    }

                    // Same contains-match as the code filter, applied to the receiver's name.
                    if (!String.IsNullOrEmpty(parameters.customerName))
                    {
                        clauses.Add(" receiver.name LIKE @customer_name ");

                        command.Parameters.AddWithValue(
                            "@customer_name",
                            String.Format("%{0}%", parameters.customerName)
                         );
                    }

                    // DateTime.MinValue is the "not set" value. The comparison is strict, so a
                    // document inserted exactly at dateCreated is left out. A document without an
                    // insert transaction has a NULL event_time from the LEFT JOIN and also fails
                    // the test.
                    if (parameters.dateCreated != DateTime.MinValue)
                    {
                        clauses.Add(" stInsert.event_time > @document_head_insert_date_from ");

                        command.Parameters.AddWithValue(
                            "@document_head_insert_date_from",
                            parameters.dateCreated
                         );
                    }

                    if (!String.IsNullOrEmpty(parameters.warehouseCode))
                    {
                        // One parameter is used on both sides of the OR, so a document matches
                        // when either its source or its destination location code contains the
                        // text. Because the locations are LEFT JOINed, a document with only one
                        // location can still match.
                        clauses.Add(" ((locFrom.code LIKE @location_code) OR (locTo.code LIKE @location_code)) ");

                        command.Parameters.AddWithValue(
                            "@location_code",
                            String.Format("%{0}%", parameters.warehouseCode)
                         );
                    }

                    if (!String.IsNullOrEmpty(parameters.warehouseName))
                    {
                        // Same either-side contains-match as the location code filter, applied to
                        // the location names.
                        clauses.Add(" ((locFrom.name LIKE @location_name) OR (locTo.name LIKE @location_name)) ");

                        command.Parameters.AddWithValue(
                            "@location_name",
                            String.Format("%{0}%", parameters.warehouseName)
                         );
                    }

                    // Only a supplied value replaces the -1 default. A supplied 0 or negative
                    // value likewise produces no TOP.
                    if (parameters.numberOfRows.HasValue)
                    {
                        numberOfRows = parameters.numberOfRows;
                    }
                }

                // Added unconditionally, so the query always has a WHERE and only returns
                // documents whose status equals the ACTIVE_DOCUMENT value.
                clauses.Add(" document_head.id_status = @document_head_id_status ");
                command.Parameters.AddWithValue("@document_head_id_status", EnumStatus.ACTIVE_DOCUMENT);

                if (clauses != null && clauses.Count > 0)
                {
                    // Example: customerCode "A1" gives " WHERE  receiver.erp_code LIKE
                    // @customer_code  AND  document_head.id_status = @document_head_id_status ".
                    whereClause = " WHERE " + String.Join(" AND ", clauses);
                }

                // Only the integer row count is concatenated into the text; every user-supplied
                // value reaches the server as a parameter. With numberOfRows 50 the text starts
                // "SELECT  TOP 50 document_head.id ...". The predicates above refer to the aliases
                // receiver, locFrom, locTo and stInsert, and to the unaliased document_erp_setting
                // join. Renaming any of those joins requires changing the matching clause. All
                // joins are LEFT, so a head row is kept when related rows are missing. Payer is
                // reached through receiver.id_customer_payer, so it can only exist when the
                // receiver does. ORDER BY close_dt DESC lists the most recently closed documents
                // first; in SQL Server, rows with a NULL close time sort after them.
                command.CommandText = "SELECT " +
                                    (numberOfRows > 0 ? " TOP " + numberOfRows.ToString() : "") +
                                    @" document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, 
                                    document_head.id_document_erp_setting id_document_erp_setting, document_head.id_delivery_method document_head_id_delivery_method,  
                                    delivery_method.name delivery_method_name, document_head.id_customer document_head_id_customer,  
                                    document_head.id_status document_head_id_status, 
                                    document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number document_head_erp_head_number, document_head.id document_head_id, document_head.id_document_erp_setting document_head_id_document_erp_setting, document_head.id_status document_head_id_status,  
                                    receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, receiver.address customer_receiver_address, receiver.city customer_receiver_city, receiver.country customer_receiver_country, receiver.email customer_receiver_email, receiver.tax_number customer_receiver_tax_number,  
                                    payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, payer.address customer_payer_address, payer.city customer_payer_city, payer.country customer_payer_country, payer.email customer_payer_email, payer.tax_number customer_payer_tax_number,  
                                    department.name department_name, department.id department_id, department.erp_code department_erp_code, department.address customer_department_address, department.city customer_department_city, department.country customer_department_country, department.email customer_department_email, department.tax_number customer_department_tax_number, 
                                    locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                    document_head_erp_settings.id_document_type document_head_erp_settings_id_document_type,
                                    create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt,
                                    close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                    document_head.number_of_packages number_of_packages, document_head.courier_package_number courier_package_number,
                                    document_type.id document_type_id
                                    FROM document_head  
                                    LEFT JOIN document_erp_setting document_head_erp_settings ON document_head.id_document_erp_setting = document_head_erp_settings.id  
                                    LEFT JOIN document_type ON document_head_erp_settings.id_document_type = document_type.id
                                    LEFT JOIN location locFrom ON document_head.id_location_from = locFrom.id  
                                    LEFT JOIN location locTo ON document_head.id_location_to = locTo.id  
                                    LEFT JOIN customer receiver ON receiver.id = document_head.id_customer  
                                    LEFT JOIN customer payer ON payer.id = receiver.id_customer_payer  
                                    LEFT JOIN customer department ON document_head.id_customer_department = department.id  
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting  
                                    LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                    LEFT JOIN sys_transaction stIdt ON document_head.idt = stIdt.id 
                                    LEFT JOIN sys_transaction stInsert ON document_head.insert_idt = stInsert.id 
                                    LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                    LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker " + whereClause
                                    + " ORDER BY close_dt DESC";

                // The using block closes the reader even when mapping a row throws, before control
                // reaches the catch.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Creates the list lazily on the first row; this is the only point where
                        // result stops being null.
                        if (result == null)
                            result = new List<DocumentHead>();

                        documentHead = new DocumentHead
                        {
                            document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                            wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number"),
                            erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number"),
                            document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                            document_type_id = DbCommHelper.GetIntFromReader(reader, "document_type_id")
                        };

                        // A payer object is built only when the payer join found a row. If the
                        // receiver is missing or has no payer link, customer_payer stays null.
                        documentHead.customer_payer = !DbCommHelper.IsNull(reader, "customer_payer_id")
                                                  ? new Customer
                                                  {
                                                      customer_id = DbCommHelper.GetIntFromReader(reader, "customer_payer_id"),
                                                      erp_code = DbCommHelper.GetStringFromReader(reader, "customer_payer_erp_code"),
                                                      name = DbCommHelper.GetStringFromReader(reader, "customer_payer_name"),
                                                      address = DbCommHelper.GetStringFromReader(reader, "customer_payer_address"),
                                                      city = DbCommHelper.GetStringFromReader(reader, "customer_payer_city"),
                                                      country = DbCommHelper.GetStringFromReader(reader, "customer_payer_country"),
                                                      email = DbCommHelper.GetStringFromReader(reader, "customer_payer_email"),
                                                      tax_number = DbCommHelper.GetStringFromReader(reader, "customer_payer_tax_number")
                                                  }
                                                  : null;

                        // The receiver's presence is decided by document_head.id_customer, not by
                        // the joined row. A head that points to a customer id with no matching
                        // customer still gets a Customer whose other fields come from NULL
                        // columns.
                        documentHead.customer_receiver = !DbCommHelper.IsNull(reader, "document_head_id_customer")
                                                  ? new Customer
                                                  {
                                                      customer_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_customer"),
                                                      erp_code = DbCommHelper.GetStringFromReader(reader, "customer_receiver_erp_code"),
                                                      name = DbCommHelper.GetStringFromReader(reader, "customer_receiver_name"),
                                                      address = DbCommHelper.GetStringFromReader(reader, "customer_receiver_address"),
                                                      city = DbCommHelper.GetStringFromReader(reader, "customer_receiver_city"),
                                                      country = DbCommHelper.GetStringFromReader(reader, "customer_receiver_country"),
                                                      email = DbCommHelper.GetStringFromReader(reader, "customer_receiver_email"),
                                                      tax_number = DbCommHelper.GetStringFromReader(reader, "customer_receiver_tax_number")
                                                  }
                                                  : null;

                        // Department presence is keyed on the joined department.id, so a dangling
                        // id_customer_department gives a null department.
                        documentHead.customer_department = !DbCommHelper.IsNull(reader, "department_id")
                                                         ? new Customer
                                                         {
                                                             customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                                             erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                                             name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                                             address = DbCommHelper.GetStringFromReader(reader, "customer_department_address"),
                                                             city = DbCommHelper.GetStringFromReader(reader, "customer_department_city"),
                                                             country = DbCommHelper.GetStringFromReader(reader, "customer_department_country"),
                                                             email = DbCommHelper.GetStringFromReader(reader, "customer_department_email"),
                                                             tax_number = DbCommHelper.GetStringFromReader(reader, "customer_department_tax_number")
                                                         }
                                                         : null;

                        // Presence is keyed on the location name, not its id. A joined location
                        // with a NULL name is treated as absent. Only code and name are copied;
                        // the location id is selected but not mapped.
                        documentHead.location_from = !DbCommHelper.IsNull(reader, "document_head_lFrom_name")
                                                     ? new Location
                                                     {
                                                         code = DbCommHelper.GetStringFromReader(reader, "document_head_locFrom_code"),
                                                         name = DbCommHelper.GetStringFromReader(reader, "document_head_lFrom_name")
                                                     }
                                                     : null;

                        // Same rule as location_from, keyed on the destination location's name.
                        documentHead.location_to = !DbCommHelper.IsNull(reader, "document_head_lTo_name")
                                                     ? new Location
                                                     {
                                                         code = DbCommHelper.GetStringFromReader(reader, "document_head_locTo_code"),
                                                         name = DbCommHelper.GetStringFromReader(reader, "document_head_lTo_name")
                                                     }
                                                     : null;

                        documentHead.Status = DbCommHelper.GetIntFromReader(reader, "document_head_id_status");

                        // The insert worker and time come from the sys_transaction referenced by
                        // insert_idt and that transaction's worker.
                        documentHead.insertWorkerName = DbCommHelper.GetStringFromReader(reader, "insert_worker_name");
                        documentHead.insertDt = DbCommHelper.GetDateTimeFromReader(reader, "insert_dt");

                        // The close worker and time come from the transaction referenced by idt,
                        // the same column the ORDER BY uses.
                        documentHead.closeWorkerName = DbCommHelper.GetStringFromReader(reader, "close_worker_name");
                        documentHead.closeDt = DbCommHelper.GetDateTimeFromReader(reader, "close_dt");

                        documentHead.delivery_method_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_delivery_method");
                        // Read with the nullable helper, so a missing package count can be kept as
                        // null on the DocumentHead.
                        documentHead.number_of_packages = DbCommHelper.GetIntNullableFromReader(reader, "number_of_packages");
                        documentHead.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");

                        // Rows are appended in the query's order, newest close time first.
                        result.Add(documentHead);
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the message text is logged. If the failure happens mid-read, the rows
                // already mapped are still returned; if it happens before any row, the method
                // returns null.
                Serilog.Log.Error("GetResponseViewDocumentList -> exception: " + exception.Message);
            }

            // Null here means either no matching rows or a failure before the first row; callers
            // cannot tell these cases apart from the return value.
            return result;
        }
    }
}
