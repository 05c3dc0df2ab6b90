//using Microsoft.Extensions.Configuration;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager;
//using WMS.WebService.Manager.RequestClasses;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
//using WMS.WebService.Manager.DatabaseFactory;
//using WMS.WebService.Android.DatabaseFactory;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
//using WMS.Domain.Request;
//using WMS.Domain.Entity.OperativeData;
using System.Net.Mail;
//using WMS.WebService.SupportClasses.XMLActionsERP;
using System.Numerics;
using WMS.Domain;
using WMS.WebService.Android.DatabaseClasses;
//using WMS.WebService.SupportClasses.XMLActionsLabels;
//using WMS.Domain.Manager.Fields;
//using WMS.WebService.Manager.CustomFields;
using System.Net.Http;
using System.Linq.Expressions;
using System.Security.Policy;
using WMS.Domain.Response;
using System.CodeDom.Compiler;
//using WMS.WebService.SupportClasses.XMLActionsShippingLabels;
//using WMS.WebService.SupportClasses.XMLActionsShippingLabels.OauthCredentials;
//using WMS.WebService.SupportClasses.XMLActionsShippingLabels.XmlActionsResponseElements;
//using WMS.WebService.SupportClasses.XMLActionsShippingLabels.ShippingLabelsRequest;
//using WMS.WebService.Manager.Controllers;
using Newtonsoft.Json;
using WMS.WebService.External;
//using WMS.WebService.SupportClasses.XMLActionsShippingLabels.ShippingLabelsRequestPackageIdentifier;
using WMS.Domain.Android;
//using WMS.Domain.Manager.RestApiResponse;
using MimeKit;
using static WMS.WebService.External.PackageDeliveryMethods;
using static WMS.WebService.External.PackageDeliveryMethods.SiCarteJsonV2Feedback;
using ResponseDocumentSetting = WMS.Domain.Response.ResponseDocumentSetting;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead
    {
        /// <summary>
        /// Reads and writes picking documents and their document heads through a SqlCommand the
        /// caller supplies, so every statement runs on that command's connection and whatever
        /// transaction it carries. Each step overwrites the command's text and, in most methods,
        /// clears its parameters first, so calls must run one after another on the same command.
        /// Reordering bulk-loads new sort values into a session temp table and joins it onto
        /// picking_head. Delivery edits spread from one document to its split siblings and, for one
        /// carrier, are also pushed to an external sales order. Inserts take the next WMS number
        /// before the row exists and advance the stored counter only once the insert succeeds.
        /// </summary>
        public bool SetPickingDocumentsOrder(ObjectSortOrderList newOrderTable, SqlConnection connection, SqlCommand command)
        {
            // In-memory source for the bulk copy. With no column mappings, SqlBulkCopy matches
            // columns by position, so the order id then sortOrder must stay aligned with id then
            // sort_order in the temp table.
            DataTable tr = new DataTable();
            DataRow dr;
            DataColumn id = tr.Columns.Add("id", typeof(System.Int32));

            tr.Columns.Add("sortOrder", typeof(System.Int32));

            // One row per list entry. If the same objectId appears twice, the UPDATE ... FROM
            // below applies just one of the matching rows for that head, and which one is not
            // fixed.
            foreach (ObjectSortOrder row in newOrderTable.objectList)
            {
                dr = tr.NewRow();
                dr["id"] = row.objectId;
                dr["sortOrder"] = row.sortOrder;
                tr.Rows.Add(dr);
            }


            //naredimo začasno tabelo
            command.CommandText = "CREATE TABLE #PickingOrderChange (id int, sort_order int)";
            // A # table exists only in this connection's session, so the bulk copy below must use
            // the same connection. It is not dropped here and stays until the session ends.
            command.ExecuteNonQuery();
            //zapolnimo vsebino začasne tabele
            using (SqlBulkCopy s = new SqlBulkCopy(connection))
            {
                s.DestinationTableName = "#PickingOrderChange";
                // Sends all rows in one bulk operation rather than one INSERT per row.
                s.WriteToServer(tr);
            }

            //zbrišemo stare vrednost v kolumni SortOrder
            command.CommandText = "UPDATE picking_head set sort_order = NULL WHERE sort_order IS NOT NULL";
            // Clears every existing position, so heads that are missing from the new list end up
            // with NULL instead of a stale value. Example: old {5:1, 7:2} and new list {7:1} give
            // 5→NULL and 7→1.
            command.ExecuteNonQuery();

            //dodamo novo vrednosti v kolumno SortOrder
            command.CommandText =
                    " UPDATE picking_head " +
                    " SET picking_head.sort_order = #PickingOrderChange.sort_order " +
                    " FROM #PickingOrderChange " +
                    " WHERE #PickingOrderChange.id = picking_head.id";
            // Acts as an inner join: only picking_head rows whose id is in the temp table change,
            // and temp ids with no matching head are ignored.
            command.ExecuteNonQuery();

            // The result is always true; failures surface as exceptions from ExecuteNonQuery or
            // WriteToServer.
            return true;
        }

        /// <summary>
        /// Writes edited delivery data for one document. Address fields go to picking_head_delivery
        /// and delivery_custom_delivery_data. Package, service and weight fields go to
        /// document_head for the document and, when splitting is enabled, for its split documents
        /// as well. Exceptions are logged and turned into false rather than rethrown, so writes
        /// that already ran stay in place unless the caller rolls back its transaction.
        /// </summary>
        public bool UpdatePickingHeadDelivery(DocumentHead document_head, int userId, SqlCommand command)
        {
            try
            {
                Log.Information($"UpdatePickingHeadDelivery -> DocumentHeadID: {document_head.document_head_id}, User: {userId} - začetek posodobitve");
                // Stays -1 when picking_head_link has no row for this document.
                int? id_picking = -1;

                #region find id_picking if exists
                command.CommandText = $@"SELECT id_picking_head 
                                        FROM picking_head_link 
                                        WHERE id_document_head = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("id_document_head", document_head.document_head_id);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Only the first returned link is used. The query sets no order, so if several
                    // links exist, which one is picked is not fixed.
                    if (reader.Read())
                    {
                        id_picking = DbCommHelper.GetIntFromReader(reader, "id_picking_head");
                    }
                }
                #endregion

                // The address tables are updated when either a link was found or the request
                // already carries a picking head id. When both are -1, only document_head is
                // touched below.
                if ((id_picking != -1 || (document_head.picking_head_delivery.Id_picking_head != -1)))
                {
                    #region Update delivery to picking head
                    command.CommandText =
                        $@"UPDATE picking_head_delivery 
                                            SET name = @name, address = @address, city = @city, postal_code = @postal_code, country = @country, contact = @contact,
                                            phone = @phone, email = @email, country_code = @country_code, delivery_note = @delivery_note, region = @region, parcel_locker_code = @parcel_locker_code
                                            WHERE id_picking_head = @picking_head_id";
                    command.Parameters.Clear();
                    // The id found in the database wins over the id in the request. Example: link
                    // 42 and request 17 update the row for head 42.
                    command.Parameters.AddWithValue("picking_head_id", id_picking != -1 ? id_picking : document_head.picking_head_delivery.Id_picking_head);
                    command.Parameters.AddWithValue("name", document_head.picking_head_delivery.Name ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("address", document_head.picking_head_delivery.Address ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("city", document_head.picking_head_delivery.City ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("postal_code", document_head.picking_head_delivery.Postal_code ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("country", document_head.picking_head_delivery.Country ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("contact", document_head.picking_head_delivery.Contact ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("phone", document_head.picking_head_delivery.Phone ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("email", document_head.picking_head_delivery.Email ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("country_code", document_head.picking_head_delivery.Country_code ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("delivery_note", document_head.picking_head_delivery.Note ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("region", document_head.picking_head_delivery.Region ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("parcel_locker_code", document_head.picking_head_delivery.Parcel_locker_code ?? (object)DBNull.Value);
                    command.ExecuteNonQuery();

                    // Copies the same address into the courier data table, which is keyed by
                    // document head rather than picking head.
                    command.CommandText =
                        $@"UPDATE delivery_custom_delivery_data 
                                            SET recipient_name = @recipient_name, recipient_street = @recipient_street, recipient_city = @recipient_city, recipient_zipcode = @recipient_zipcode,
                                            recipient_country = @recipient_country, recipient_contact = @recipient_contact, recipient_phone = @recipient_phone, recipient_email = @recipient_email,
                                            note = @note, number_of_packages = @number_of_packages, services = @services, weight = @weight
                                            WHERE id_document_head = @document_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("recipient_name", document_head.picking_head_delivery.Name ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_street", document_head.picking_head_delivery.Address ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_city", document_head.picking_head_delivery.City ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_zipcode", document_head.picking_head_delivery.Postal_code ?? (object)DBNull.Value);
                    // recipient_country receives the country code, whereas picking_head_delivery
                    // stores the country and the country code separately.
                    command.Parameters.AddWithValue("recipient_country", document_head.picking_head_delivery.Country_code ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_contact", document_head.picking_head_delivery.Contact ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_phone", document_head.picking_head_delivery.Phone ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("recipient_email", document_head.picking_head_delivery.Email ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("note", document_head.picking_head_delivery.Note ?? (object)DBNull.Value);
                    // An empty or null package count is stored as NULL, not as an empty string.
                    command.Parameters.AddWithValue("@number_of_packages", string.IsNullOrEmpty(document_head.picking_head_delivery.Number_of_packages) ? (object)DBNull.Value : document_head.picking_head_delivery.Number_of_packages);
                    command.Parameters.AddWithValue("@services", document_head.services ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@weight", document_head.delivery_weight ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@document_head_id", document_head.document_head_id);
                    command.ExecuteNonQuery();
                    #endregion
                }

                // ČE JE NUJNO POSODOBIT VSE, KI NASTANEJO IZ RAZBITIJA NAROČILA
                ResponseDocumentSetting split_picking = CommonFunctions.GetDocumentSetting(command, null, null, document_head.document_head_id, false, IFC.DOCUMENT_SETTING.SPLIT_DOCUMENT_WITH_MULTIPLE_ORDERS_TO_MULTIPLE_DOCUMENTS);

                List<int> document_head_ids = new List<int>();
                // A missing setting counts as off through the null-conditional. Only Int_value 1
                // widens the update to the related split documents.
                if (split_picking?.Int_value == 1)
                {
                    // The list comes entirely from this helper, so if it returns no ids, no
                    // document_head row is updated.
                    document_head_ids = MasterData.getOriginalDocumentAndSplitDocuments(document_head.document_head_id, command);
                }
                else
                {
                    document_head_ids.Add(document_head.document_head_id);
                }

                foreach (int headId in document_head_ids)
                {
                    // Each head is first set to IN_READY_TO_PRINTING and then, after the update,
                    // to the status sent by the caller. UpdateHeadStatus reports failure through
                    // its return value, which is ignored here.
                    UpdateHeadStatus(command, headId, (int)DBS.DocumentStatus.IN_READY_TO_PRINTING);

                    #region Update delivery service to document head
                    command.CommandText = $@"UPDATE document_head 
                                            SET number_of_packages = @number_of_packages, package_type = @id_package_type, consignment_payer = @consignment_payer, services = @services,
                                            courier_package_number = @courier_package_number, delivery_weight = @delivery_weight
                                            WHERE id = @document_head_id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@number_of_packages", string.IsNullOrEmpty(document_head.picking_head_delivery.Number_of_packages) ? (object)DBNull.Value : document_head.picking_head_delivery.Number_of_packages);
                    // Every document in the list gets the same package, service, weight and
                    // courier number values from the one request; only the id changes between
                    // iterations.
                    command.Parameters.AddWithValue("@document_head_id", headId);
                    command.Parameters.AddWithValue("@id_package_type", document_head.id_package_type ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@consignment_payer", document_head.consignment_payer);
                    command.Parameters.AddWithValue("@services", document_head.services ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@courier_package_number", document_head.picking_head_delivery.Courier_package_numbers_new_value ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@delivery_weight", document_head.delivery_weight ?? (object)DBNull.Value);
                    command.ExecuteNonQuery();
                    #endregion

                    // Only logs the courier number change, once per document in the loop. The new
                    // value has already been written by the update above.
                    if (!document_head.picking_head_delivery.Courier_package_numbers_old_value.Equals(document_head.picking_head_delivery.Courier_package_numbers_new_value))
                    {
                        Log.Information($"UpdatePickingHeadDelivery -> DocumentHeadID: {headId} sprememba številk kurirskih paketov - stara vrednost: {document_head.picking_head_delivery.Courier_package_numbers_old_value}, nova vrednost: {document_head.picking_head_delivery.Courier_package_numbers_new_value}");
                    }

                    // The final status is whatever the caller put in document_head.Status.
                    UpdateHeadStatus(command, headId, document_head.Status);

                }

                // Only this carrier triggers the external sales-order update. For other carriers
                // the method finishes after the database writes.
                if (document_head.id_delivery_carrier == (int)EnumDeliveryCarrier.METAKOCKA_GOOGLE)
                {
                    #region mark in Metakocka
                    PackageDeliveryMethods delivery = new PackageDeliveryMethods();

                    // The URL, sender id and password for both remote calls come from the carrier
                    // setting of the document's delivery method.
                    DeliveryCarrierSetting deliveryCarrierSetting = delivery.getDeliveryCarrierSetting(command, document_head.delivery_method_id);

                    string id_doc = delivery.getMetakockaDocumentId(document_head.document_head_id, command);
                    string url = deliveryCarrierSetting.Url;

                    string sender = deliveryCarrierSetting.SenderId;
                    string password = deliveryCarrierSetting.Authentication_password;
                    MetakockaGetSalesOrderRequest requestGet = new MetakockaGetSalesOrderRequest
                    {
                        doc_id = id_doc,
                        secret_key = password,
                        company_id = sender,
                        doc_type = "sales_order"
                    };

                    // .Result blocks until the asynchronous call finishes. Any failure comes back
                    // as an AggregateException and is caught by the handler at the end.
                    MetakockaGetSalesOrderResponse responseGet = delivery.getSalesOrder(requestGet, url, document_head.document_head_id, command).Result;

                    // Starts from the receiver and partner currently stored on the remote order,
                    // so fields not overwritten below are sent back as they were.
                    MetakockaUpdateSalesOrderRequest request = new MetakockaUpdateSalesOrderRequest
                    {
                        mk_id = id_doc,
                        secret_key = password,
                        company_id = sender,
                        doc_type = "sales_order",
                        receiver = responseGet.receiver,
                        partner = responseGet.partner
                    };

                    MetakockaPartnerContact partner_contact = new MetakockaPartnerContact
                    {
                        name = document_head.picking_head_delivery.Contact,
                        phone = document_head.picking_head_delivery.Phone,
                        gsm = document_head.picking_head_delivery.Phone,
                        email = document_head.picking_head_delivery.Email,
                    };

                    if (request.partner == null)
                    {
                        request.partner = new MetakockaPartner();
                    }

                    // The remote ids on the partner are cleared before sending. The partner's
                    // other fields keep the values fetched from the remote order.
                    request.partner.mk_id = null;
                    request.partner.mk_address_id = null;

                    if (request.receiver == null)
                    {
                        request.receiver = new MetakockaPartner();
                    }

                    request.receiver.customer = document_head.picking_head_delivery.Name;
                    request.receiver.street = document_head.picking_head_delivery.Address;
                    request.receiver.place = document_head.picking_head_delivery.City;
                    request.receiver.post_number = document_head.picking_head_delivery.Postal_code;
                    // country_iso_2 is filled from Country, not from Country_code as the courier
                    // table above was.
                    request.receiver.country_iso_2 = document_head.picking_head_delivery.Country;
                    request.receiver.partner_contact = partner_contact;
                    request.receiver.mk_id = null;
                    request.receiver.mk_address_id = null;

                    MetakockaUpdateSalesOrderResponse response = delivery.updateSalesOrder(request, url, document_head.document_head_id, command).Result;

                    // A null response, or any opr_code other than "0", returns false. The database
                    // updates above are not undone here; rolling them back is up to the caller's
                    // transaction.
                    if (response == null || !response.opr_code.Equals("0"))
                    {
                        return false;
                    }
                    #endregion
                }

                Log.Information($"UpdatePickingHeadDelivery -> DocumentHeadID: {document_head.document_head_id}, User: {userId} - konec posodobitve");
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the stack trace, and the method then returns
                // false.
                Log.Error($"UpdatePickingHeadDelivery -> DocumentHeadID: {document_head.document_head_id} exception: {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Sets id_status on one document_head row. Errors are logged and reported as false instead
        /// of thrown. An id that matches no row still returns true, because the affected-row count
        /// is not checked.
        /// </summary>
        public bool UpdateHeadStatus(SqlCommand command, int document_head_id, int status)
        {
            try
            {
                #region udpate head status
                command.CommandText = "UPDATE document_head SET id_status = @id_status WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", status);
                command.Parameters.AddWithValue("@id", document_head_id);
                command.ExecuteNonQuery();
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateHeadStatus -> exception" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Runs the shared filtered list query with only the picking head id set. It returns the
        /// first entry's pickingHead, or null when nothing matches, and it overwrites the command's
        /// text and parameters.
        /// </summary>
        public PickingHead GetPickingHead(SqlCommand command, int id_picking_head)
        {
            PickingFilterParameters pickingFilterParameters = new PickingFilterParameters
            {
                picking_head_id = id_picking_head
            };


            List<ResponseDocumentFull> documentsList = GetResponsePickingDocumentList(pickingFilterParameters, command);
            if (documentsList.Count > 0)
            {
                return documentsList[0].pickingHead;
            }
            else
                return null;
        }


        public int InsertPickingHead(SqlCommand command, Int64 idt, RequestInsertPickingHead insertPickingHead)
        {   
            // Reads the next number for this document type. The stored counter is advanced only
            // after the insert succeeds, so a failed insert leaves the counter unchanged.
            string newWms = CommonFunctions.getNextWmsHeadNumber(insertPickingHead.Id_document_erp_setting, command);

            int newPickinghHeadId = NewPickingHead(idt, newWms, insertPickingHead, command);

            // The CAR prefix only adds log lines; it changes nothing else in the flow.
            if (newWms.StartsWith("CAR"))
            {
                Log.Information($"InsertPickingHead -> naročilo CAR ustvarjeno z ID: {newPickinghHeadId}, wms_head_number: {newWms}, uporabnik ID: {insertPickingHead.Id_worker}");
            }

            // A negative id from NewPickingHead means the row was not inserted; zero and above
            // count as success.
            if (newPickinghHeadId >= 0)
            {
                CommonFunctions.updateLastWmsHeadNumber(insertPickingHead.Id_document_erp_setting, command);
                if (newWms.StartsWith("CAR")) Log.Information($"InsertPickingHead -> za updateLastWmsHeadNumber() naročilo z ID: {newPickinghHeadId}, uporabnik ID: {insertPickingHead.Id_worker}");
            }
            else
            {
                if (newWms.StartsWith("CAR")) Log.Information($"InsertPickingHead -> v else pred Exception, naročilo z ID: {newPickinghHeadId}, uporabnik ID: {insertPickingHead.Id_worker}");
                // Throws instead of returning the negative id, so callers never receive a failed
                // id.
                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED);
            }

            return newPickinghHeadId;
        }

        /// <summary>
        /// Same flow as the overload above, but for the Android request type and without the extra
        /// CAR logging.
        /// </summary>
        public int InsertPickingHead(SqlCommand command, Int64 idt, WMS.Domain.Android.Request.RequestPickingHead insertPickingHead)
        {
            string newWms = CommonFunctions.getNextWmsHeadNumber(insertPickingHead.document_erp_setting_id, command);

            int newPickinghHeadId = NewPickingHead(idt, newWms, insertPickingHead, command);

            if (newPickinghHeadId >= 0)
            {
                CommonFunctions.updateLastWmsHeadNumber(insertPickingHead.document_erp_setting_id, command);
            }
            else
            {
                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED);
            }

            return newPickinghHeadId;
        }

        /// <summary>
        /// Picks the lowest (ASC) or highest (DESC) picking head id for the document type and loads
        /// it with its positions. order must be one of those two values, because no other branch
        /// sets CommandText.
        /// </summary>
        public PickingHead GetFullPickingHeadByType(SqlCommand command, int document_type, int order)
        {
            if (order == WMS.Domain.Enumerators.EnumSortOrder.ASC)
            {
                command.CommandText = @"SELECT MIN(id) FROM picking_head WHERE id_document_erp_setting = @document_type";
            }
            else if (order == WMS.Domain.Enumerators.EnumSortOrder.DESC)
            {
                command.CommandText = @"SELECT MAX(id) FROM picking_head WHERE id_document_erp_setting = @document_type";
            }
            command.Parameters.Clear();
            command.Parameters.AddWithValue("document_type", document_type);

            // MIN or MAX over zero rows still returns one row holding NULL, which arrives as
            // DBNull.Value, so a document type with no heads yields null.
            object id = command.ExecuteScalar();
            if (id != null && id != DBNull.Value)
            {
                // Loads the head and its positions with further statements on the same command,
                // replacing the text set above.
                return GetPickingHeadWithPositions(command, Convert.ToInt32(id));
            }
            else
                return null;
        }
    }
}
