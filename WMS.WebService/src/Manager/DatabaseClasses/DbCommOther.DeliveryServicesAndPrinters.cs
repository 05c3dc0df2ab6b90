/*
 * Reads and writes delivery-carrier services for document heads, looks up document heads and
 * products by work order, lists transfer-log entries and label-printing history, and maintains the
 * printer table. Most methods take a caller-owned SqlCommand, overwrite its CommandText and clear
 * its Parameters before running, so the caller supplies the open connection (and any transaction)
 * and must not expect the command's earlier text or parameters to survive. Each reader is disposed
 * inside its method, which lets UpdateDocumentDeliveryServices reuse one command for its DELETE,
 * its carrier and default-service lookups and its INSERTs in sequence. The transfer-log,
 * transfer-request and printer insert and update methods instead open and dispose their own
 * connection from a connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using Serilog;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
	public partial class DbCommOther
	{
        /// <summary>
        /// Returns the wms_head_number of every document head whose custom_field_1 equals the work
        /// order within the given ERP setting; the list is empty when nothing matches, and no ORDER
        /// BY is applied, so the order is whatever the database returns.
        /// </summary>
        internal List<string> GetDocumentHeadsForWorkOrder(int documentErpSettingId, string workOrder, SqlCommand command)
        {
            command.CommandText = @"SELECT document_head.wms_head_number FROM document_head 
                                    WHERE 
                                    document_head.custom_field_1 = @workOrder
                                    AND document_head.id_document_erp_setting = @documentErpSettingId";
            // Parameters are cleared because the shared command may still carry parameters from an
            // earlier call, and leftover names would clash with the ones added below.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@workOrder", workOrder);
            command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);

            List<string> result = new List<string>();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(DbCommHelper.GetStringFromReader(reader, "wms_head_number"));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a DocumentDeliveryServices whose CheckedServices holds one entry per row stored
        /// for the document head. On any failure (for example a NULL upn, which the direct (int)
        /// cast cannot convert) the error is only logged and the object is returned with
        /// CheckedServices never assigned, so callers get no exception.
        /// </summary>
        internal DocumentDeliveryServices GetCheckedDeliveryServices(SqlCommand command, string document_head_id)
        {
            DocumentDeliveryServices document_delivery_services = new DocumentDeliveryServices();
            List<AdditionalServices> checked_services = new List<AdditionalServices>();

            try
            {
                command.CommandText = "SELECT id_delivery_carrier_service, PR_selected_packages, upn FROM document_head_delivery_carrier_service WHERE id_document_head = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_head_id);
                AdditionalServices additionalServices;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // DeliveryCarrierName is filled from the id_delivery_carrier_service
                        // column, not from a carrier name, and ServiceId and IdDeliveryCarrier are
                        // left unset here.
                        additionalServices = new AdditionalServices
                        {
                            DeliveryCarrierName = reader["id_delivery_carrier_service"].ToString(),
                            SelectedPackagesForPR = reader["PR_selected_packages"].ToString(),
                            UPN = (int) reader["upn"]
                        };
                        checked_services.Add(additionalServices);
                    }
                }

                document_delivery_services.CheckedServices = checked_services;
            }
            catch (Exception ex)
            {
                Log.Error("getCheckedDeliveryServices - napaka: " + ex.Message);
            }

            return document_delivery_services;
        }

        /// <summary>
        /// Returns the id_delivery_service values linked to the given package type and carrier, as
        /// strings. On a failure the error is logged and whatever was read before it is returned,
        /// so an empty list can mean either no links or an error.
        /// </summary>
        internal List<string> GetSupportedServices(SqlCommand command, string package_type, int id_delivery_carrier)
        {
            List<string> supported_services = new List<string>();
            try
            {
                command.CommandText = "SELECT id_delivery_service FROM delivery_carrier_service_package_types_link WHERE id_package_type = @id_package_type AND id_delivery_carrier = @id_delivery_carrier";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_package_type", package_type);
                command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        supported_services.Add(reader["id_delivery_service"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("getSupportedServices - napaka: " + ex.Message);
            }
            return supported_services;
        }

        /// <summary>
        /// Replaces every stored service row of a document head: it deletes the old rows, inserts
        /// one row per selected service with a nonempty ServiceId, then inserts each default
        /// service of the document's carrier that was not among the selections. Returns false when
        /// a step after the DELETE fails; rows already deleted or inserted stay unless the caller's
        /// transaction is rolled back.
        /// </summary>
        internal bool UpdateDocumentDeliveryServices(SqlCommand command, DocumentDeliveryServices document_delivery_services)
        {
            Log.Debug("updateDocumentDeliveryServices - document_delivery_services: " + Newtonsoft.Json.JsonConvert.SerializeObject(document_delivery_services));
            bool status = true;
            List<AdditionalServices> default_services = new List<AdditionalServices>();

            //izbriši prejšnje zapise
            command.CommandText = "DELETE FROM document_head_delivery_carrier_service WHERE id_document_head = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);
            command.ExecuteNonQuery();

            Log.Debug("updateDocumentDeliveryServices - DELETE uspešen");

            try
            {
                // The carrier is resolved from the document itself; when
                // getDocumentDeliveryCarrier finds none it returns -1, and that value is passed on
                // as the carrier id for the default-service lookup.
                default_services = getDefaultDeliveryCarrierServices(command, getDocumentDeliveryCarrier(command, document_delivery_services.DocumentHeadId));

                //zapiši izbrane storitve
                List<string> selectedServices = new List<string>(); // da se ne zapisujejo dvojni default link

                if (document_delivery_services.Services != null)
                {
                    foreach (AdditionalServices service in document_delivery_services.Services)
                    {
                        // Entries with a null or empty ServiceId are skipped and are not recorded
                        // in selectedServices.
                        if (service.ServiceId != null && service.ServiceId != "")
                        {
                            command.CommandText = @"INSERT INTO document_head_delivery_carrier_service (id_document_head, id_delivery_carrier_service, id_delivery_carrier, PR_selected_packages, upn) 
                                                    VALUES (@id, @service_id, @id_delivery_carrier, @PR_selected_packages, @upn)";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);
                            command.Parameters.AddWithValue("@service_id", service.ServiceId);
                            command.Parameters.AddWithValue("@id_delivery_carrier", service.IdDeliveryCarrier);
                            // A null SelectedPackagesForPR is stored as an empty string rather
                            // than as NULL.
                            command.Parameters.AddWithValue("@PR_selected_packages", service.SelectedPackagesForPR != null ? service.SelectedPackagesForPR : "");
                            command.Parameters.AddWithValue("@upn", service.UPN);
                            command.ExecuteNonQuery();
                            Log.Debug("updateDocumentDeliveryServices - INSERT INTO uspešen (izbrane storitve)");
                            selectedServices.Add(service.ServiceId);
                        }
                    }
                }


                //če v seznamu izbranih storitev manjkajo default storitve se te zapišejo
                if (default_services != null)
                {
                    foreach (AdditionalServices service in default_services)
                    {
                        // Example: selections {A, B} and defaults {B, C} write rows A and B from
                        // the selections, then only C here, so B is not stored twice.
                        if (!selectedServices.Contains(service.ServiceId))
                        {
                            // Default rows supply only the head, service and carrier ids, so
                            // PR_selected_packages and upn take whatever the table gives columns
                            // left out of an INSERT.
                            command.CommandText = @"INSERT INTO document_head_delivery_carrier_service (id_document_head, id_delivery_carrier_service, id_delivery_carrier) 
                                                        VALUES (@id, @service_id, @id_delivery_carrier)";
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);
                            command.Parameters.AddWithValue("@service_id", service.ServiceId);
                            command.Parameters.AddWithValue("@id_delivery_carrier", service.IdDeliveryCarrier);
                            command.ExecuteNonQuery();
                            Log.Debug("updateDocumentDeliveryServices - INSERT INTO uspešen (default storitve)");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                status = false;
                Log.Error("updateDocumentDeliveryServices - napaka: " + ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Follows document_head to delivery_method, then delivery_carrier_setting, then
        /// delivery_carrier_service to find the carrier id of the document. Returns -1 when the
        /// document does not exist or any link along the LEFT JOIN chain is NULL; when several
        /// distinct carrier ids come back, only the first row read is used.
        /// </summary>
        internal int getDocumentDeliveryCarrier(SqlCommand command, int idDocumentHead)
        {
            int deliveryCarrierID = -1;

            //pridobi ID prevoznika iz dokumenta
            command.CommandText = @"SELECT DISTINCT delivery_carrier_service.id_delivery_carrier FROM document_head LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting LEFT JOIN delivery_carrier_service ON delivery_carrier_service.id_delivery_carrier = delivery_carrier_setting.id_delivery_carrier WHERE document_head.id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", idDocumentHead);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // With LEFT JOINs a missing link still yields a row whose id_delivery_carrier is
                // NULL, so the DBNull check is needed in addition to Read returning true.
                if (reader.Read() && reader["id_delivery_carrier"] != DBNull.Value){
                    deliveryCarrierID = Convert.ToInt32(reader["id_delivery_carrier"]);
                }
            }

            return deliveryCarrierID;
        }
        /// <summary>
        /// Vrne privzete storitve za podanega prevoznika
        /// </summary>
        /// <param name="command"></param>
        /// <param name="IdDeliveryCarrier"></param>
        /// <returns></returns>
        internal List<AdditionalServices> getDefaultDeliveryCarrierServices(SqlCommand command, int? IdDeliveryCarrier)
        {
            List<AdditionalServices> default_services = new List<AdditionalServices>();
            command.CommandText = "SELECT service_id, id_delivery_carrier, description, is_enabled, is_default, (SELECT name FROM delivery_carrier WHERE id = @id_delivery_carrier) AS delivery_carrier_name FROM delivery_carrier_service WHERE id_delivery_carrier = @id_delivery_carrier AND is_default = 1";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_delivery_carrier", IdDeliveryCarrier);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    AdditionalServices additionalServices = new AdditionalServices
                    {
                        ServiceId = reader["service_id"].ToString(),
                        IdDeliveryCarrier = Convert.ToInt32(reader["id_delivery_carrier"]),
                        DeliveryCarrierName = reader["delivery_carrier_name"].ToString(),
                        Description = reader["description"].ToString(),
                        IsEnabled = Convert.ToBoolean(reader["is_enabled"]),
                        IsDefault = Convert.ToBoolean(reader["is_default"])
                    };
                    default_services.Add(additionalServices);
                }
            }

            return default_services;
        }

        /// <summary>
        ///     Poišče prvi izdelek za podani delovni nalog
        /// </summary>
        /// <param name="documentErpSettingId"></param>
        /// <param name="workOrder"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal Product GetProductForWorkOrder(int documentErpSettingId, string workOrder, SqlCommand command)
        {
            // Takes a product id from a position of the newest matching document head (highest
            // document_head.id); when that head has several positions, the ORDER BY does not fix
            // which of them is returned.
            command.CommandText = @"SELECT TOP 1 document_position.id_product FROM document_head 
                                    JOIN document_position ON document_head.id = document_position.id_document_head
                                    WHERE 
                                    document_head.custom_field_1 = @workOrder
                                    AND document_head.id_document_erp_setting = @documentErpSettingId
                                    ORDER BY document_head.id DESC";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@workOrder", workOrder);
            command.Parameters.AddWithValue("@documentErpSettingId", documentErpSettingId);

            // ExecuteScalar yields null when no row matches, which makes the method return null
            // before the second query runs.
            Object o = command.ExecuteScalar();

            int id_product = -1;
            if (o != null)
                id_product = Convert.ToInt32(o);
            else
                return null;

            // The barcode join is limited to the product's default barcode, so a product without
            // one still returns a row with a null barcode; only the first row is read if several
            // default barcodes exist.
            command.CommandText = $@" SELECT product.id product_id, product.code product_code, product.name product_name, product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack_2, product_type.id product_type_id, 
                                     product_type.short_code product_type_short_code, unit_of_measure.short_code unit_of_measure_short_code, unit_of_measure.allow_decimal unit_of_measure_allow_decimal, 
                                     product.id_status product_id_status, product.due_date_expiration_length product_due_date_expiration_length, product.description product_description,
                                     product_barcode.barcode product_barcode,
                                     product.comparison_code
                                     FROM product 
                                     LEFT JOIN product_type on product_type.id = product.id_product_type
                                     LEFT JOIN unit_of_measure on unit_of_measure.id = product.id_unit_of_measure 
                                     LEFT JOIN product_barcode on product_barcode.id_product = product.id AND product_barcode.is_default = @is_default_barcode
                                     WHERE product.id = @product_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@is_default_barcode", 1);
            command.Parameters.AddWithValue("@product_id", id_product);

            Product prod = null;

            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    prod = new Product
                    {
                        product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        amount_in_pack = DbCommHelper.GetIntFromReader(reader, "product_amount_in_pack"),
                        amount_in_pack_2 = DbCommHelper.GetIntFromReader(reader, "product_amount_in_pack_2"),                        
                        unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                        unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),                        
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                        product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code"),                        
                        product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_barcode"),
                        comparison_code = DbCommHelper.GetStringFromReader(reader, "comparison_code"), 
                        due_date_expiration_length = DbCommHelper.GetIntNullableFromReader(reader, "product_due_date_expiration_length"),
                        id_status = DbCommHelper.GetIntFromReader(reader, "product_id_status"), 
                        description = DbCommHelper.GetStringFromReader(reader, "product_description")
                    };


                }
            }

            // Still null here when the product id from the first query has no row in the product
            // table.
            return prod;
        }

        /// <summary>
        /// Builds a dynamic WHERE clause from the optional filters and returns transfer_log rows
        /// newest first. The event-type branch is chosen from the two flags: 5 and 6 together
        /// select both types, 5 alone or 6 alone select one, and any other combination selects the
        /// broader list of event types named below. Returns null, not an empty list, when no row
        /// matches, and rethrows any failure as a new Exception whose message is prefixed with the
        /// method name.
        /// </summary>
        public List<ResponseTransferLog> GetTransferLogList(int transferIn, int transferOut, string fromDt, string toDt, string srch,
            string rowCount, string connectionString)
        {
            List<ResponseTransferLog> transferLogList = null;
            string filterClause = "";
            List<string> andFilterList = new List<string>();
            int rows = -1;
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand("", sqlConn))
                    {
                        sqlConn.Open();
                        cmd.Parameters.Clear();
                        // Branches are tested in order, so transferIn 5 with transferOut 6 takes
                        // the first; transferIn 5 with any other transferOut takes the second;
                        // transferOut 6 with any other transferIn takes the third; for example 0
                        // and 0 fall to the last branch.
                        if (transferIn == 5 && transferOut == 6)
                        {
                            // vsi
                            andFilterList.Add(" (id_event_type = @id_transferIn OR id_event_type = @id_transferOut) ");
                            cmd.Parameters.AddWithValue("@id_transferIn", 5);
                            cmd.Parameters.AddWithValue("@id_transferOut", 6);
                        }
                        else if (transferIn == 5)
                        {
                            // prevzemi
                            andFilterList.Add(" id_event_type = @id_transferIn ");
                            cmd.Parameters.AddWithValue("@id_transferIn", 5);
                        }
                        else if (transferOut == 6)
                        {
                            // premiki
                            andFilterList.Add(" id_event_type = @id_transferOut ");
                            cmd.Parameters.AddWithValue("@id_transferOut", 6);
                        }
                        else
                        {
                            // napake vse operacije, inventura
                            andFilterList.Add(@" (id_event_type = @system_exception OR id_event_type = @audit OR id_event_type = @sql_exception OR id_event_type = @transfer_in OR id_event_type = @transfer_out 
                                                OR id_event_type = @print_pdf_report OR id_event_type = @inventory_send_to_erp OR id_event_type = @inventory_erp_error) ");
                            cmd.Parameters.AddWithValue("@system_exception", 1);
                            cmd.Parameters.AddWithValue("@audit", 3);
                            cmd.Parameters.AddWithValue("@sql_exception", 4);
                            cmd.Parameters.AddWithValue("@transfer_in", 5);
                            cmd.Parameters.AddWithValue("@transfer_out", 6);
                            cmd.Parameters.AddWithValue("@print_pdf_report", 10);
                            cmd.Parameters.AddWithValue("@inventory_send_to_erp", 14);
                            cmd.Parameters.AddWithValue("@inventory_erp_error", 21);
                        }

                        // The dates are passed as strings and compared to event_datetime by SQL
                        // Server, so their format must be one the server can convert; a null bound
                        // leaves that side open.
                        if (fromDt != null)
                        {
                            andFilterList.Add(" event_datetime >= @fromDate ");
                            cmd.Parameters.AddWithValue("@fromDate", fromDt);
                        }

                        if (toDt != null)
                        {
                            andFilterList.Add(" event_datetime <= @toDate ");
                            cmd.Parameters.AddWithValue("@toDate", toDt);
                        }

                        if (!String.IsNullOrWhiteSpace(srch))
                        {
                            andFilterList.Add(" message like @srch ");
                            // The search term is wrapped in % on both sides so it matches anywhere
                            // in the message; blank or whitespace-only terms add no filter.
                            cmd.Parameters.AddWithValue("@srch", string.Format("%{0}%", srch));
                        }

                        // rows stays -1 when rowCount is null, which leaves out the TOP clause and
                        // returns every matching row. Otherwise a failed parse sets rows to 0, and
                        // any value of 0 or below becomes 1000: "50" gives TOP 50, "abc" and "-3"
                        // both give TOP 1000.
                        if (rowCount != null)
                        {
                            try
                            {
                                Int32.TryParse(rowCount, out rows);
                            }
                            catch
                            {
                                rows = 1000;
                            }

                            if (rows <= 0) rows = 1000;
                        }



                        if (andFilterList.Count > 0)
                        {
                            // Each filter is a separate fragment joined with AND, so the
                            // event-type filter, which is always present, is combined with the
                            // date and search filters; the ORs inside it are parenthesised in the
                            // first and last branches so they do not mix with those ANDs.
                            filterClause = "WHERE " + String.Join(" AND ", andFilterList);
                        }

                        // rows is an int at this point, so only a number is concatenated into the
                        // TOP clause; all user values go through parameters.
                        cmd.CommandText = @"SELECT " + (rows > 0 ? " TOP " + rows : "") + @" * FROM transfer_log 
                                                " + filterClause + @" 
                                                ORDER BY id DESC";

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The list is created on the first row read, which is why an empty
                                // result comes back as null.
                                if (transferLogList == null)
                                    transferLogList = new List<ResponseTransferLog>();

                                ResponseTransferLog transferLog = new ResponseTransferLog
                                {
                                    Event_datetime = DbCommHelper.GetDateTimeFromReader(reader, "event_datetime"),
                                    Message = DbCommHelper.GetStringFromReader(reader, "message"),
                                    Id_event_type = DbCommHelper.GetIntFromReader(reader, "id_event_type")
                                };

                                transferLogList.Add(transferLog);
                            }
                        }

                    }
                }

                return transferLogList;

            }
            catch (Exception e)
            {
                throw new Exception("GetTransferLogList: " + e.Message);
            }
        }

        /// <summary>
        /// Counts all rows in transfer_request on its own connection; a failure is written to the
        /// console and rethrown with its original stack.
        /// </summary>
        public int GetTransferRequestCount(string connectionString)
        {
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand("", sqlConn))
                    {
                        sqlConn.Open();
                        cmd.Parameters.Clear();

                        cmd.CommandText = @"SELECT COUNT(*) FROM transfer_request";

                        // COUNT(*) comes back from SQL Server as an int, so the direct cast
                        // matches the type ExecuteScalar returns.
                        return (int)cmd.ExecuteScalar();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        /// <summary>
        ///     Branje vseh tiskalnikov iz baze
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public List<Printer> GetPrinters(SqlCommand command)
        {
            List<Printer> list = new List<Printer>();
            //pobere vse tiskalnike
            command.CommandText = "SELECT id, name, is_default FROM Printer ";
            command.Parameters.Clear();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    list.Add(new Printer
                    {
                        Printer_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Printer_name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Is_default = DbCommHelper.GetBooleanFromReader(reader, "is_default")
                    });
                }
            }
            return list;
        }
        /// <summary>
        ///     Pridobi zgodovino tiskanja etiket
        /// </summary>
        /// <param name="dateCreated"></param>
        /// <param name="dateTo"></param>
        /// <param name="erpNumber"></param>
        /// <param name="productCode"></param>
        /// <param name="productName"></param>
        /// <param name="productSerial"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public List<PrintingHistory> GetPrintingHistory(string dateCreated, string dateTo, string erpNumber, string productCode, string productName, string productSerial, SqlCommand command)
        {
            List<PrintingHistory> list = new List<PrintingHistory>();
            string filterClause = "";

            List<string> andFilterList = new List<string>();
            try
            {
                command.Parameters.Clear();

                // A date equal to DateTime.MinValue is treated as no filter; dateCreated is passed
                // as the original string, while dateTo below is passed as a parsed DateTime.
                if (!String.IsNullOrEmpty(dateCreated) && DateTime.Parse(dateCreated) != DateTime.MinValue)
                {
                    andFilterList.Add(" sys_transaction.event_time >= @dateCreated ");
                    command.Parameters.AddWithValue("@dateCreated", dateCreated);
                }
                if (!String.IsNullOrEmpty(dateTo) && DateTime.Parse(dateTo) != DateTime.MinValue)
                {
                    andFilterList.Add(" sys_transaction.event_time <= @dateTo ");
                    // Extends the upper bound to the last second of that day, so a date given with
                    // no time of day becomes that day at 23:59:59 and labels printed later that
                    // day still match.
                    command.Parameters.AddWithValue("@dateTo", DateTime.Parse(dateTo).AddHours(23).AddMinutes(59).AddSeconds(59));
                }

                if (!string.IsNullOrEmpty(erpNumber))
                {
                    // The ERP-number filter searches the label's barcode column with a contains
                    // match, because that column holds the ERP head number for some labels (see
                    // the split below).
                    andFilterList.Add(" print_label.barcode LIKE @erpNumber ");
                    command.Parameters.AddWithValue("@erpNumber", string.Format("%{0}%", erpNumber));
                }

                if (!String.IsNullOrEmpty(productCode))
                {
                    andFilterList.Add(" product.code LIKE @productCode ");
                    command.Parameters.AddWithValue("@productCode", string.Format("%{0}%", productCode));
                }

                if (!String.IsNullOrEmpty(productName))
                {
                    andFilterList.Add(" product.name LIKE @productName ");
                    command.Parameters.AddWithValue("@productName", string.Format("%{0}%", productName));
                }
                if (!String.IsNullOrEmpty(productSerial))
                {
                    andFilterList.Add(" print_label.serial LIKE @productSerial ");
                    command.Parameters.AddWithValue("@productSerial", string.Format("%{0}%", productSerial));
                }

                if (andFilterList != null && andFilterList.Count > 0)
                {
                    filterClause = "WHERE " + String.Join(" AND ", andFilterList);
                }

                // All joins are LEFT JOINs so a label with no printer, transaction, worker or
                // product still appears; the filter on sys_transaction.event_time or product
                // columns then excludes such rows, since NULL fails those comparisons.
                command.CommandText = @"SELECT print_label.id, print_label.id_document_head, print_label.id_picking_head, print_label.id_product, print_label.name product_name, 
                                        print_label.barcode, print_label.serial, print_label.serial_due_date, print_label.amount_in_pack, print_label.label_amount, print_label.is_printed,
                                        print_label.id_printer, printer.name printer_name, sys_transaction.event_time, worker.id id_worker, worker.full_name, product.code product_code
                                        FROM print_label
                                        LEFT JOIN printer ON printer.id = print_label.id_printer
                                        LEFT JOIN sys_transaction ON sys_transaction.id = print_label.idt
                                        LEFT JOIN worker ON worker.id = sys_transaction.id_worker
                                        LEFT JOIN product ON product.id = print_label.id_product
                                        " + filterClause + "  ORDER BY print_label.id DESC";
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        PrintingHistory hist = new PrintingHistory
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_printer = DbCommHelper.GetIntFromReader(reader, "id_printer"),
                            printer_name = DbCommHelper.GetStringFromReader(reader, "printer_name"),
                            id_document_head = DbCommHelper.GetIntNullableFromReader(reader, "id_document_head"),
                            id_picking_head = DbCommHelper.GetIntNullableFromReader(reader, "id_picking_head"),
                            id_product = DbCommHelper.GetIntNullableFromReader(reader, "id_product"),
                            product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                            product_serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                            serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                            amount_in_pack = DbCommHelper.GetDecimalNullableFromReader(reader, "amount_in_pack"),
                            label_amount = DbCommHelper.GetIntFromReader(reader, "label_amount"),
                            is_printed = DbCommHelper.GetIntFromReader(reader, "is_printed"),
                            printed_date_time = DbCommHelper.GetDateTimeFromReader(reader, "event_time"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "full_name")
                        };

                        // The barcode column holds two kinds of value: a label tied to a picking
                        // head but to no product is treated as holding an ERP head number, and
                        // every other label as holding a product barcode.
                        if (hist.id_picking_head != null && hist.id_product == null)
                        {
                            hist.erp_head = DbCommHelper.GetStringFromReader(reader, "barcode");
                        }
                        else
                        {
                            hist.product_barcode = DbCommHelper.GetStringFromReader(reader, "barcode");
                        }

                        list.Add(hist);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("GetPrintingHistory -> exception: " + e.Message);
            }


            return list;
        }

        /// <summary>
        ///     Vstavi novo dovoljen tiskalnik v bazo
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool InsertPrinter(Printer printer, string connectionString)
        {
            using (SqlConnection sqlConn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("", sqlConn))
                {
                    sqlConn.Open();
                    try
                    {
                        // Če je is_default true, potem ostali tiskalniki niso vec privzeti
                        if (printer.Is_default)
                        {
                            // This UPDATE has no WHERE clause by design: it resets is_default on
                            // all rows before the new default is written.
                            cmd.CommandText = "UPDATE Printer SET is_default = @is_default";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@is_default", 0);
                            cmd.ExecuteNonQuery();
                        }

                        cmd.CommandText = "INSERT INTO Printer (name, is_default) VALUES (@name, @is_default)";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@name", printer.Printer_name);
                        cmd.Parameters.AddWithValue("@is_default", printer.Is_default);
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        ///     Spremeni podatke v podanem tiskalniku
        /// </summary>
        /// <param name="printer"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool UpdatePrinter(Printer printer, string connectionString)
        {
            using (SqlConnection sqlConn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("", sqlConn))
                {
                    sqlConn.Open();
                    try
                    {
                        if (printer.Is_default)
                        {
                            cmd.CommandText = "UPDATE Printer SET is_default = @is_default";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@is_default", 0);
                            cmd.ExecuteNonQuery();
                        }

                        // Runs after the clearing UPDATE, so the target row gets its flag back
                        // even though the previous statement reset it.
                        cmd.CommandText = "UPDATE Printer SET name = @name, is_default = @is_default WHERE id = @id";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@name", printer.Printer_name);
                        cmd.Parameters.AddWithValue("@is_default", printer.Is_default);
                        cmd.Parameters.AddWithValue("@id", printer.Printer_id);
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns id and name pairs for every delivery carrier except the one whose id equals
        /// IFC.DELIVERY_CARRIER.EXTERN.
        /// </summary>
        public List<KeyValuePair<int, string>> GetDeliveryCarriers(SqlCommand command)
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();

            command.CommandText = @"SELECT id, name FROM delivery_carrier WHERE id != @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", IFC.DELIVERY_CARRIER.EXTERN);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int id = DbCommHelper.GetIntFromReader(reader, "id");
                    string name = DbCommHelper.GetStringFromReader(reader, "name");
                    list.Add(new KeyValuePair<int, string>(id, name));
                }
            }

            return list;
        }


    }
}
