/*
 * Reads and writes the delivery settings of a document head: its package types, its carrier and
 * carrier services, and its payer and cash-on-delivery flags. It also checks whether a document
 * was processed exactly as picked. Every method reuses a SqlCommand from the caller, replacing
 * CommandText and clearing Parameters before each statement. The caller therefore owns the
 * connection and any transaction, and the calls must run one after another on that command. Most
 * methods catch exceptions, log them and return a default (an empty list, -1, 0, false or ""), so
 * "no data" and "query failed" look the same to the caller; the rest let exceptions through.
 * getCheckedDeliveryServices calls getAdditionalServicesFromPayment and merges the stored service
 * ids with the ids taken from the payment method.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using System.Linq;
using WMS.WebService.SupportClasses;
using Newtonsoft.Json;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            #region Support

            /// <summary>
            /// Lookup in two stages. First it lists the package types linked to the carrier setting
            /// of the document's delivery method, keeping only links with ivalue 1. If that gives
            /// nothing, it falls back to the single package type whose code equals the delivery
            /// method code. Example: a carrier setting with no links at ivalue 1 gives zero rows,
            /// so the fallback runs and returns at most one entry, which has no Weight.
            /// </summary>
            internal static List<ResponsePackageType> getPackageTypes(SqlCommand command, String document_head_id)
            {

                // The list is filled by whichever query produces rows, and it is returned even
                // when a query fails partway.
                List<ResponsePackageType> responsePackageTypes = new List<ResponsePackageType>();

                try
                {
                    // The WHERE condition on the link table's ivalue drops the NULL-extended rows
                    // of the LEFT JOINs. A document without a delivery method, setting or link
                    // therefore yields no rows at all, not a row of NULLs.
                    command.CommandText = @"SELECT delivery_carrier_package_types.id_package_type, delivery_carrier_package_types.name, delivery_carrier_package_types.maximum_weight_in_grams, 
                                            delivery_carrier_package_types.code, delivery_method.code DeliveryMethodCode 
                                            FROM document_head 
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting 
                                            LEFT JOIN delivery_carrier_setting_package_types_link_v2 on delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = delivery_carrier_setting.id 
                                            LEFT JOIN delivery_carrier_package_types on delivery_carrier_package_types.id = delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types
                                            WHERE delivery_carrier_setting_package_types_link_v2.ivalue = @ivalue AND document_head.id = @id ";

                    // The command is shared with earlier calls, so old parameters must go before
                    // new ones with the same names are added.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);
                    command.Parameters.AddWithValue("@ivalue", 1);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            ResponsePackageType responsePackageType = new ResponsePackageType();
                            responsePackageType.Id = DbCommHelper.GetStringFromReader(reader, "id_package_type");
                            responsePackageType.Name = DbCommHelper.GetStringFromReader(reader, "name");
                            // Weight holds maximum_weight_in_grams as read through
                            // GetStringFromReader; only this first query fills it.
                            responsePackageType.Weight = DbCommHelper.GetStringFromReader(reader, "maximum_weight_in_grams");
                            responsePackageType.DeliveryMethodCode = DbCommHelper.GetStringFromReader(reader, "DeliveryMethodCode");
                            responsePackageType.DeliveryCarrierPackageTypesCode = DbCommHelper.GetStringFromReader(reader, "code");
                            responsePackageTypes.Add(responsePackageType);

                        }
                    }

                    // The fallback runs only when the linked lookup returned nothing, whether
                    // because there were no rows or because the read failed before adding any.
                    if (responsePackageTypes.Count == 0)
                    {
                        // Here the WHERE condition filters only document_head. For an existing
                        // document with no matching code, one row still comes back with NULL
                        // package columns and is added as an entry. What those fields then hold
                        // depends on DbCommHelper.GetStringFromReader.
                        command.CommandText = @"SELECT delivery_carrier_package_types.id_package_type, delivery_carrier_package_types.name, delivery_carrier_package_types.code, 
                                                delivery_method.code DeliveryMethodCode
                                                FROM document_head 
                                                LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                                LEFT JOIN delivery_carrier_package_types on delivery_carrier_package_types.code = delivery_method.code
                                                WHERE document_head.id = @id ";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id", document_head_id);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Only the first row is used, even if several package types share the
                            // delivery method code.
                            if (reader.Read())
                            {
                                ResponsePackageType responsePackageType = new ResponsePackageType();
                                responsePackageType.Id = DbCommHelper.GetStringFromReader(reader, "id_package_type");
                                responsePackageType.Name = DbCommHelper.GetStringFromReader(reader, "name");
                                responsePackageType.DeliveryMethodCode = DbCommHelper.GetStringFromReader(reader, "DeliveryMethodCode");
                                responsePackageType.DeliveryCarrierPackageTypesCode = DbCommHelper.GetStringFromReader(reader, "code");
                                responsePackageTypes.Add(responsePackageType);
                            }
                        }
                    }


                }
                catch (Exception e)
                {
                    // Logs the failure and falls through, so the caller gets whatever entries were
                    // collected before the exception.
                    Log.Error("getPackageTypes - napaka: " + e.Message);
                }

                return responsePackageTypes;

            }



            /// <summary>
            /// Returns the service ids stored for the document, followed by the ids listed in the
            /// payment method's additional_services. Example: stored rows 12 and 15 plus a payment
            /// value "3;7" give ["12","15","3","7"]. Duplicates are kept, so a service present in
            /// both sources appears twice.
            /// </summary>
            internal static WMS.Domain.Android.Internal.DocumentDeliveryServices getCheckedDeliveryServices(SqlCommand command, string document_head_id)
            {

                WMS.Domain.Android.Internal.DocumentDeliveryServices document_delivery_services = new WMS.Domain.Android.Internal.DocumentDeliveryServices();

                List<string> checkedServices = new List<string>();

                try
                {
                    command.CommandText = "SELECT id_delivery_carrier_service FROM document_head_delivery_carrier_service WHERE id_document_head = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);  

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A NULL id arrives as DBNull, whose ToString() is "", so it is added
                            // as an empty string.
                            var service = reader["id_delivery_carrier_service"].ToString();
                            checkedServices.Add(service);
                        }
                    }

                    // The list is attached only after every row has been read.
                    document_delivery_services.CheckedServices = checkedServices;
                }
                catch (Exception e)
                {
                    Log.Error("getCheckedDeliveryServices - napaka: " + e.Message);
                }


                // int.Parse runs outside the try block, so a document_head_id that is not an
                // integer throws FormatException to the caller.
                var payment_additional_services = getAdditionalServicesFromPayment(int.Parse(document_head_id), command);

                if (!string.IsNullOrEmpty(payment_additional_services))
                {

                    // Split without options keeps empty parts: "3;;7" gives "3", "", "7", and a
                    // trailing semicolon adds a trailing "".
                    List<string> organization_additional_services_ids_list = payment_additional_services.Split(new char[] { ';' }).ToList();
                    document_delivery_services.CheckedServices.AddRange(organization_additional_services_ids_list);
                
                }

                return document_delivery_services;

            }

            /// <summary>
            /// Keeps only the requested service ids that are linked to the given package type,
            /// preserving their input order and any duplicates. Example: input ["1","4","9"] with
            /// linked ids {4, 9, 11} gives ["4","9"]. There is no catch, so database errors reach
            /// the caller.
            /// </summary>
            internal static List<string> checkIfAdditionalServicesBelongToPackageType(List<string> dodatneStoritveTmp, int parcelType, SqlCommand command)
            {

                List<string> nove = new List<string>();
                List<string> obstojece = new List<string>();
                
                command.CommandText = "SELECT id_delivery_service FROM delivery_carrier_service_package_types_link WHERE id_package_type = @parcelType";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@parcelType", parcelType);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ids are turned into strings, so matching is exact string equality: "04"
                        // in the input does not match a stored 4.
                        obstojece.Add(reader["id_delivery_service"].ToString());
                    }
                }

                foreach (string value in dodatneStoritveTmp)
                {
                    if (obstojece.Contains(value))
                    {
                        nove.Add(value);
                    }
                }

                return nove;
            }



            /// <summary>
            /// Returns the document's package_type, or -1 when no row matches or the column is
            /// NULL. With several matching rows, the last one read wins.
            /// </summary>
            internal static int getParcelType(int document_head_id, SqlCommand command)
            {

                int package_type = -1;

                command.CommandText = "SELECT package_type FROM document_head WHERE document_head.id = @id_document_head";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", document_head_id);


                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The (int) cast needs the column to arrive as Int32; any other type
                        // throws InvalidCastException to the caller, since nothing catches it
                        // here.
                        package_type = (reader["package_type"] != DBNull.Value) ? (int)reader["package_type"] : -1;
                    }
                }


                return package_type;
            }

            /// <summary>
            /// Returns the additional_services text of the payment method reached through the
            /// picking heads linked to the document. The result is "" when there is no link, the
            /// column is NULL, or the query fails.
            /// </summary>
            internal static String getAdditionalServicesFromPayment(int document_head_id, SqlCommand command)
            {
                string additional_services = "";
                
                try
                {
                    // The WHERE condition on picking_head_link makes the LEFT JOINs act as inner
                    // joins. With several linked picking heads there is no ORDER BY, so which
                    // payment method is read first is not fixed.
                    command.CommandText = @"SELECT additional_services FROM payment_method 
                                            LEFT JOIN picking_head ON picking_head.id_payment_method = payment_method.id
                                            LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                            WHERE picking_head_link.id_document_head = @id_document_head ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL column arrives as DBNull, not null, but its ToString() is "",
                            // so the result is still "".
                            additional_services = (reader["additional_services"] != null) ? reader["additional_services"].ToString() : "";
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("getAdditionalServicesFromPayment - napaka: " + e.Message);
                }

                return additional_services;

            }
                        
            /// <summary>
            /// Lists the service ids linked to a package type for one carrier. It returns an empty
            /// list when nothing matches or the query fails, with the failure only logged.
            /// </summary>
            internal static List<string> getSupportedServices(SqlCommand command, string package_type, int id_delivery_carrier)
            {

                var storitve = new List<string>();

                try
                {

                    command.CommandText = "SELECT id_delivery_service FROM delivery_carrier_service_package_types_link WHERE id_package_type = @id_package_type AND id_delivery_carrier = @id_delivery_carrier";

                    command.Parameters.Clear();
                    // package_type is bound as a string; SQL Server converts it as needed to
                    // compare against id_package_type.
                    command.Parameters.AddWithValue("@id_package_type", package_type);
                    command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            storitve.Add(reader["id_delivery_service"].ToString());
                        }
                    }

                }
                catch (Exception e)
                {
                    Log.Error("getSupportedServices - napaka: " + e.Message);
                }


                return storitve;

            }



            /// <summary>
            /// Follows document → delivery method → carrier setting to the carrier id. It returns
            /// -1 when the document is not found or the query fails.
            /// </summary>
            internal static int getDeliveryCarrierId(SqlCommand command, string document_head_id)
            {

                int id_delivery_carrier = -1;

                try
                {

                    command.CommandText = @"SELECT delivery_carrier_setting.id_delivery_carrier 
                                            FROM document_head
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                            WHERE document_head.id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);


                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // If the document has no delivery method or setting, the LEFT JOINs
                            // still return a row with a NULL carrier, and the value then depends
                            // on DbCommHelper.GetIntFromReader.
                            id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
                        }
                    }

                }
                catch (Exception e)
                {
                    Log.Error("getDeliveryCarrierId - napaka: " + e.Message);
                }

                return id_delivery_carrier;

            }

            /// <summary>
            /// Unlike its neighbours, this is an instance method without a catch, so database
            /// errors reach the caller. It lists delivery methods with their carrier setting
            /// details.
            /// </summary>
            public List<DeliveryMethod> getDeliveryMethods(SqlCommand command)
            {
                List<DeliveryMethod> deliveryMethods = new List<DeliveryMethod>();

                // The LEFT JOIN keeps delivery methods that have no carrier setting; their setting
                // and carrier fields come back NULL.
                command.CommandText = @"SELECT delivery_method.id, delivery_method.code, delivery_method.name, delivery_method.id_delivery_carrier_setting, delivery_carrier_setting.id_delivery_carrier, 
                                        delivery_carrier_setting.name AS delivery_carrier_setting_name, delivery_method.id_status AS delivery_method_id_status 
                                        FROM delivery_method 
                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                        WHERE id_status = @id_status";

                command.Parameters.Clear();
                // Only delivery methods whose status equals EnumStatus.ACTIVE_DELIVERY_METHOD are
                // listed.
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DELIVERY_METHOD);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DeliveryMethod deliveryMethod = new DeliveryMethod
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                            Code = DbCommHelper.GetStringFromReader(reader, "code"),
                            Id_delivery_carrier_setting = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier_setting"),
                            Id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                            Delivery_carrier_setting_name = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_setting_name"),
                            Id_status = DbCommHelper.GetIntFromReader(reader, "delivery_method_id_status"),
                        };
                        deliveryMethods.Add(deliveryMethod);
                    }
                }

                return deliveryMethods;
            }


            /// <summary>
            /// Returns the document's carrier id and name together with its delivery method id,
            /// using the delivery method name when the carrier has no name. If no row is found or
            /// the query fails, the returned object keeps its default values.
            /// </summary>
            internal static ResponseDeliveryCarrier getDeliveryCarrier(SqlCommand command, string document_head_id)
            {
                ResponseDeliveryCarrier responseDeliveryCarrier = new ResponseDeliveryCarrier();


                try
                {

                    // NOLOCK reads these tables without taking shared locks, so the values may
                    // include changes from transactions that are not yet committed.
                    command.CommandText = @"SELECT delivery_carrier_setting.id_delivery_carrier, delivery_carrier.name, delivery_method.id AS id_delivery_method, delivery_method.name delivery_method_name
                                            FROM document_head WITH (NOLOCK)
                                            LEFT JOIN delivery_method WITH (NOLOCK) ON delivery_method.id = document_head.id_delivery_method
                                            LEFT JOIN delivery_carrier_setting WITH (NOLOCK) ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                            LEFT JOIN delivery_carrier WITH (NOLOCK) ON delivery_carrier.id = delivery_carrier_setting.id_delivery_carrier 
                                            WHERE document_head.id =  @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            responseDeliveryCarrier.Id = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier");
                            responseDeliveryCarrier.Name = DbCommHelper.GetStringFromReader(reader, "name");

                            // Example: a delivery method with no carrier setting leaves
                            // delivery_carrier.name NULL through the LEFT JOINs, so Name becomes
                            // the delivery method's own name.
                            if (string.IsNullOrEmpty(responseDeliveryCarrier.Name))
                                responseDeliveryCarrier.Name = DbCommHelper.GetStringFromReader(reader, "delivery_method_name");

                            responseDeliveryCarrier.Id_delivery_method = DbCommHelper.GetIntFromReader(reader, "id_delivery_method");
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("getDeliveryCarrier - napaka: " + e.Message);
                }

                return responseDeliveryCarrier;

            }


            /// <summary>
            /// Returns the stored courier package number, or "" when the document is missing, the
            /// column is empty or the query fails. Failures here are logged at Fatal level.
            /// </summary>
            internal static string getDocumentCourierPackageNumber(int documentHeadId, SqlCommand command)
            {

                string courier_package_number = "";

                try
                {
                    command.CommandText = @"SELECT courier_package_number FROM document_head WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", documentHeadId);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // The null-coalescing operator guarantees a non-null string even if
                            // the helper returns null.
                            courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number") ?? "";
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Fatal("getDocumentCourierPackageNumber - > error: " + e.Message);
                }

                return courier_package_number;
            }

            /// <summary>
            /// Reads upn_default_setting from the document's carrier setting, falling back to 0
            /// when no row is found or the query fails.
            /// </summary>
            internal static int getUpnDefaultSetting(SqlCommand command, string document_head_id)
            {
                int upn_default_setting = 0;

                try
                {

                    command.CommandText = @"SELECT delivery_carrier_setting.upn_default_setting 
                                            FROM document_head
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                            WHERE document_head.id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);


                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            upn_default_setting = DbCommHelper.GetIntFromReader(reader, "upn_default_setting");
                        }
                    }

                }
                catch (Exception e)
                {
                    Log.Error("getUpnDefaultSetting - napaka: " + e.Message);
                }




                return upn_default_setting;
            }

            /// <summary>
            /// Returns the cash_on_delivery flag of the payment method linked through the
            /// document's picking heads, reading only the first row. No link or a failed query
            /// gives false.
            /// </summary>
            public static bool getCashOnDelivery(int document_head_id, SqlCommand command)
            {

                try
                {
                    command.CommandText = @"SELECT cash_on_delivery FROM payment_method 
                                            LEFT JOIN picking_head ON picking_head.id_payment_method = payment_method.id
                                            LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                            WHERE picking_head_link.id_document_head = @id_document_head ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL column makes the (bool) cast throw; the catch below logs it
                            // and the method returns false.
                            return (reader["cash_on_delivery"] != null) ? (bool)reader["cash_on_delivery"] : false;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("getcashOnDelivery - napaka: " + e.Message);
                }

              
                return false;
            }

            /// <summary>
            /// Maps the carrier setting's consignment_payer_pay_on_android flag to 1 (true) or 0
            /// (false). The result stays -1 when the document is not found or the read fails.
            /// </summary>
            internal static int getConsignmentPayerSetting(SqlCommand command, string document_head_id)
            {
                
                int consignment_payer_setting = -1;

                try
                {
                    command.CommandText = @"SELECT delivery_carrier_setting.consignment_payer_pay_on_android 
                                        FROM document_head
                                        LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method
                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                        WHERE document_head.id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", document_head_id);



                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL flag makes the (bool) cast throw before the assignment, so
                            // the catch logs it and -1 is returned.
                            consignment_payer_setting = (bool)reader["consignment_payer_pay_on_android"] ? 1 : 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("getConsignmentPayerSetting - napaka: " + e.Message);
                }



                return consignment_payer_setting;
            }



            /// <summary>
            /// Writes the chosen payer to the document head. The rows-affected count is ignored, so
            /// boolVal is true even when no document has that id; it becomes false only when the
            /// statement throws.
            /// </summary>
            internal static ResponseBoolean updateConsignmentPayer(SqlCommand command, ConsignmentPayer consignmentPayer)
            {

                bool success = true;

                try
                {
                    // Despite its name, the @inventory_head_id parameter carries the document head
                    // id.
                    command.CommandText = "UPDATE document_head SET consignment_payer = @consignment_payer WHERE id = @inventory_head_id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@consignment_payer", consignmentPayer.Payer);
                    command.Parameters.AddWithValue("@inventory_head_id", consignmentPayer.DocumentHeadId);

                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    success = false;

                    Log.Error("updateConsignmentPayer - napaka: " + e.Message);
                }

                return new ResponseBoolean
                {
                    boolVal = success,
                };
            }



            /// <summary>
            /// Replaces the document's service selection: it deletes every stored service row, then
            /// inserts one row per entry in Services. A null Services list clears the selection and
            /// returns true. Unless the caller runs this inside a transaction and rolls it back, a
            /// failed insert leaves only the rows inserted before it.
            /// </summary>
            internal static ResponseBoolean updateDocumentDeliveryServices(SqlCommand command, DocumentDeliveryServices document_delivery_services)
            {
                
                Log.Debug("updateDocumentDeliveryServices - document_delivery_services: " + JsonConvert.SerializeObject(document_delivery_services));

                bool success = true;

                // The DELETE runs outside the try block, so a failure here throws to the caller
                // instead of returning boolVal false.
                command.CommandText = "DELETE FROM document_head_delivery_carrier_service WHERE id_document_head = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);

                command.ExecuteNonQuery();

                Log.Debug("updateDocumentDeliveryServices - DELETE uspešen");

                try
                {

                    if (document_delivery_services.Services != null)
                    {
                        // Each insert rebuilds the parameters, because the command still holds
                        // those of the previous iteration.
                        foreach (AdditionalServices service in document_delivery_services.Services)
                        {
                            command.CommandText = @"INSERT INTO document_head_delivery_carrier_service (id_document_head, id_delivery_carrier_service, id_delivery_carrier, PR_selected_packages, upn) 
                                                    VALUES (@id, @service_id, @id_delivery_carrier, @PR_selected_packages, @upn)";

                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);
                            command.Parameters.AddWithValue("@service_id", service.ServiceId);
                            command.Parameters.AddWithValue("@id_delivery_carrier", service.IdDeliveryCarrier);
                            // A missing SelectedPackagesForPR is stored as "" rather than NULL.
                            command.Parameters.AddWithValue("@PR_selected_packages", (service.SelectedPackagesForPR != null) ? service.SelectedPackagesForPR : "");
                            command.Parameters.AddWithValue("@upn", service.UPN);

                            command.ExecuteNonQuery();

                            Log.Debug("updateDocumentDeliveryServices - INSERT INTO uspešen (izbrane storitve)");
                        }
                    }
                }
                catch (Exception e)
                {
                    success = false;
                    Log.Error("updateDocumentDeliveryServices - napaka: " + e.Message);
                }





                return new ResponseBoolean { boolVal = success };

            }



            /// <summary>
            /// Stores PackageType on the document head. boolVal is false only when the UPDATE
            /// throws; a missing document still reports true.
            /// </summary>
            internal static ResponseBoolean setPackageType(SqlCommand command, DocumentDeliveryServices document_delivery_services)
            {
                Log.Debug("setPackageType - document_delivery_services: " + JsonConvert.SerializeObject(document_delivery_services));

                bool success = true;

                try
                {
                    command.CommandText = "UPDATE document_head SET document_head.package_type = @package_type where document_head.id = @id";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@id", document_delivery_services.DocumentHeadId);
                    command.Parameters.AddWithValue("@package_type", document_delivery_services.PackageType);

                    command.ExecuteNonQuery();

                    Log.Debug("setPackageType - UPDATE uspešen");
                }
                catch (Exception e)
                {
                    success = false;
                    Log.Error("setPackageType - napaka: " + e.Message);
                }


                return new ResponseBoolean { boolVal = success };
            }




            /// <summary>
            /// DISTINCT over carrier services can return several rows, but only the first is read.
            /// A document without a carrier yields NULL there, and -1 is returned in that case.
            /// </summary>
            internal static int getDocumentDeliveryCarrier(SqlCommand command, int idDocumentHead)
            {
                int result = -1;

                // The join matches carrier services by the carrier id of the document's own
                // carrier setting, so for one document row every result row carries that same id
                // and DISTINCT collapses them. The value is NULL, and the method returns -1, when
                // the carrier has no service rows.
                command.CommandText = @"SELECT DISTINCT delivery_carrier_service.id_delivery_carrier 
                                            FROM document_head 
                                            LEFT JOIN delivery_method ON delivery_method.id = document_head.id_delivery_method 
                                            LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting 
                                            LEFT JOIN delivery_carrier_service ON delivery_carrier_service.id_delivery_carrier = delivery_carrier_setting.id_delivery_carrier 
                                            WHERE document_head.id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", idDocumentHead);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if(reader.Read())
                    {
                        // Convert.ToInt32 accepts any numeric column type here, whereas a direct
                        // (int) cast would need exactly Int32.
                        result = (reader["id_delivery_carrier"] != DBNull.Value) ? Convert.ToInt32(reader["id_delivery_carrier"]) : -1;
                    }
                }

                return result;

            }


            /// <summary>
            /// Returns only the services marked default for the given carrier. The carrier name
            /// column is read from the delivery_carrier row of each service's own carrier.
            /// </summary>
            internal static List<AdditionalServices> getDefaultDeliveryCarrierServices(SqlCommand command, int? IdDeliveryCarrier)
            {
                List<AdditionalServices> deliveryCarrierServices = new List<AdditionalServices>();

                // is_enabled is read but not filtered, so disabled default services are returned
                // too, with IsEnabled set to false.
                command.CommandText = "SELECT service_id, id_delivery_carrier, description, is_enabled, is_default, (SELECT name FROM delivery_carrier WHERE id = delivery_carrier_service.id_delivery_carrier) AS delivery_carrier_name FROM delivery_carrier_service WHERE id_delivery_carrier = @id_delivery_carrier AND is_default = 1";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_delivery_carrier", IdDeliveryCarrier);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        AdditionalServices service = new AdditionalServices()
                        {
                            ServiceId = reader["service_id"].ToString(),
                            IdDeliveryCarrier = Convert.ToInt32(reader["id_delivery_carrier"]),
                            DeliveryCarrierName = reader["delivery_carrier_name"].ToString(),
                            Description = reader["description"].ToString(),
                            IsEnabled = Convert.ToBoolean(reader["is_enabled"]),
                            IsDefault = Convert.ToBoolean(reader["is_default"]),
                        };

                        deliveryCarrierServices.Add(service);
                    }
                }

                return deliveryCarrierServices;

            }


            /// <summary>
            /// Checks two conditions, returning false as soon as the first fails. First, no
            /// document position outside the picking list may have a positive processed amount.
            /// Second, every counted picking position must have a processed sum equal to its
            /// expected amount. boolVal is true only when both counts are zero.
            /// </summary>
            internal static ResponseBoolean isDocumentExactlyProcessed(SqlCommand command, int document_head_id)
            {

                // Positions with no id_picking_position were added beyond the picking list; any of
                // them with sum_amount above zero fails the check immediately.
                command.CommandText = @"SELECT COUNT(*) FROM document_position
                    JOIN v_document_position_sum_amount v_dp ON document_position.id = v_dp.id_document_position
                    WHERE document_position.id_document_head = @inventory_head_id AND document_position.id_picking_position IS NULL
                    AND v_dp.sum_amount > @zero_amount";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                command.Parameters.AddWithValue("@zero_amount", 0);

                // COUNT(*) always returns exactly one row, so ExecuteScalar never yields null
                // here.
                int count = Convert.ToInt32(command.ExecuteScalar());

                if (count > 0)
                {
                    return new ResponseBoolean { boolVal = false };
                }

                // EXISTS (SELECT a EXCEPT SELECT b) is a NULL-aware inequality, because EXCEPT
                // treats two NULLs as equal. Example: expected 5 with processed NULL (nothing
                // scanned) is counted, 5 against 4 is counted, and 5 against 5 or NULL against
                // NULL is not.
                command.CommandText = @"SELECT COUNT(*) 
                                        FROM picking_head_link phl
                                        JOIN document_head dh ON dh.id = phl.id_document_head
					                    LEFT JOIN document_setting ds ON dh.id_document_erp_setting = ds.id_document_erp_setting AND ds.id_setting_type = @use_confirmed_column
                                        JOIN picking_position pp ON phl.id_picking_head = pp.id_picking_head
                                        JOIN v_picking_position_expected_amount v_ex on v_ex.id_picking_position = pp.id
                                        LEFT JOIN (
	                                        --Vezane pozicije so lahko na več lokacijah in imajo zato več pozicij.
	                                        --Zato jih grupiramo, da dobimo skupno obdelano količino.
	                                        SELECT dp.id_document_head, SUM(v_dp.sum_amount) AS sum_amount, dp.id_picking_position FROM document_position dp
	                                        LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id
	                                        WHERE dp.id_picking_position IS NOT NULL
	                                        GROUP BY dp.id_document_head, dp.id_picking_position) AS v_dp ON v_dp.id_picking_position = pp.id 
                                        JOIN product p ON p.id = pp.id_product
                                        WHERE 
                                        phl.id_document_head = @inventory_head_id
                                        AND (COALESCE(ds.int_value, 0) = @use_confirmed_column_off OR COALESCE(pp.confirmed, 1) = 1 ) -- Če je nastavitev izklopljena vrnemo vse vrstice, če ne pa samo potrjene pozicije
                                        AND p.id_bookkeeping_type != @services_type --id_bookkeeping_type 2  so storitve in teh ne smemo uporabljati pri izračunu števila pozicij (na androidu so storitve skrite)
                                        AND EXISTS (SELECT v_dp.sum_amount EXCEPT SELECT v_ex.expected_amount)";

                command.Parameters.Clear();
                // This value selects the document_setting row whose int_value switches the
                // confirmed-only filter. A missing row or a value of 0 counts every position; any
                // other value counts only positions whose confirmed flag is 1 or NULL.
                command.Parameters.AddWithValue("@use_confirmed_column", 2007);
                command.Parameters.AddWithValue("@inventory_head_id", document_head_id);
                command.Parameters.AddWithValue("@use_confirmed_column_off", 0);
                command.Parameters.AddWithValue("@confirmed_type", 1);
                command.Parameters.AddWithValue("@services_type", 2);

                // The second count reuses the variable, since the first one is known to be zero at
                // this point.
                count = Convert.ToInt32(command.ExecuteScalar());

                // Example: three picking positions that all match their expected amounts give a
                // count of 0, so boolVal is true; a single mismatch gives false.
                return new ResponseBoolean { boolVal = (count == 0) };
            }

            #endregion Support
        }
    }
}
