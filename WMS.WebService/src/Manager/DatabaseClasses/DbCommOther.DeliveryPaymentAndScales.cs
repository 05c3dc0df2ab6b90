/*
 * Reads and writes delivery and weighing configuration: delivery carrier settings, delivery
 * methods, payment methods, scales, scale types and weight-to-product conversion rows. Every
 * method runs on a SqlCommand supplied by the caller, which owns the connection and any
 * transaction. Each method first overwrites CommandText and clears Parameters, so one command can
 * be reused across calls in any order. Readers build one object per row and return a new list.
 * Writers return a bool or throw, and the way they handle errors differs from method to method, so
 * callers must check each one separately.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses {
    public partial class DbCommOther {
        /// <summary>
        /// Overwrites every editable column of one delivery_carrier_setting row, matched by Id,
        /// from the given object. This is a full replacement, not a partial update: a property left
        /// null writes NULL to its column, with Close_work_day as the one exception. Callers should
        /// therefore load the whole setting before changing one field. Returns true once the
        /// statement runs, even if no row had that id, because the affected-row count is not
        /// checked. Any exception, including a parse failure, is logged and returns false.
        /// </summary>
        public bool UpdateDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting, SqlCommand command) {
            try {
                // The column list and the parameter list below must stay in step. A placeholder
                // with no matching AddWithValue makes SqlClient throw, and that lands in the catch
                // as a false result.
                command.CommandText = @"UPDATE delivery_carrier_setting SET name = @name, username = @username, password = @password, authentication_username = @authentication_username, 
                                        authentication_password = @authentication_password, senderId = @senderId, id_delivery_carrier = @id_delivery_carrier, senderName = @senderName, 
                                        address = @address, city = @city , postal_code = @postal_code, country = @country, 
                                        contact = @contact, email = @email, phone = @phone, tax_number = @tax_number, url = @url, delivery_carrier_headquarters = @delivery_carrier_headquarters,
                                        contract_id = @contract_id, branch_id = @branch_id, mail_id = @mail_id,
                                        min_package_number = @min_package_number, max_package_number = @max_package_number,
                                        accessory_services = @accessory_services, type_of_shipment = @type_of_shipment, close_work_day = @close_work_day,
                                        collection_time_from = @collection_time_from, collection_time_to = @collection_time_to, alternate_collection_time_from = @alternate_collection_time_from,
                                        alternate_collection_time_to = @alternate_collection_time_to, consignment_payer = @consignment_payer, 
                                        consignment_payer_pay_on_android = @consignment_payer_pay_on_android, upn_default_setting = @upn_default_setting, ppl_cz_package_type = @ppl_cz_package_type,
                                        id_package_type_domestic_single = @id_package_type_domestic_single, id_package_type_domestic_multiple = @id_package_type_domestic_multiple,
                                        id_package_type_international_single = @id_package_type_international_single, id_package_type_international_multiple = @id_package_type_international_multiple,
                                        delivery_carrier_headquarters_id = @delivery_carrier_headquarters_id, sscc_company_code = @sscc_company_code, id_format_asendia = @id_format_asendia, 
                                        id_product_asendia = @id_product_asendia, Id_service_asendia = @Id_service_asendia, Id_option_asendia = @Id_option_asendia, token = @Token, 
                                        token_expiration_time = @Token_expiration_time, type_of_shipment_for_parcel_locker = @Type_of_shipment_for_parcel_locker
                                        WHERE id = @id";

                // Clearing is needed because the command is shared; parameters left from an
                // earlier call would clash with the names added here.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", deliveryCarrierSetting.Id);
                // Casting to object before ?? lets the null check cover every property type, and
                // DBNull.Value stores SQL NULL. Passing a plain null here would make SqlClient
                // treat the parameter as not supplied.
                command.Parameters.AddWithValue("@name", (object)deliveryCarrierSetting.Name ?? DBNull.Value);
                command.Parameters.AddWithValue("@username", (object)deliveryCarrierSetting.Username ?? DBNull.Value);
                command.Parameters.AddWithValue("@password", (object)deliveryCarrierSetting.Password ?? DBNull.Value);

                command.Parameters.AddWithValue("@authentication_username", (object)deliveryCarrierSetting.Authentication_username ?? DBNull.Value);
                command.Parameters.AddWithValue("@authentication_password", (object)deliveryCarrierSetting.Authentication_password ?? DBNull.Value);
                command.Parameters.AddWithValue("@senderId", (object)deliveryCarrierSetting.SenderId ?? DBNull.Value);
                // Id_delivery_carrier has no DBNull fallback, so it is sent as is.
                command.Parameters.AddWithValue("@id_delivery_carrier", deliveryCarrierSetting.Id_delivery_carrier);

                command.Parameters.AddWithValue("@senderName", (object)deliveryCarrierSetting.SenderName ?? DBNull.Value);
                command.Parameters.AddWithValue("@address", (object)deliveryCarrierSetting.Address ?? DBNull.Value);
                command.Parameters.AddWithValue("@city", (object)deliveryCarrierSetting.City ?? DBNull.Value);
                command.Parameters.AddWithValue("@postal_code", (object)deliveryCarrierSetting.Postal_code ?? DBNull.Value);

                command.Parameters.AddWithValue("@country", (object)deliveryCarrierSetting.Country ?? DBNull.Value);
                command.Parameters.AddWithValue("@contact", (object)deliveryCarrierSetting.Contact ?? DBNull.Value);
                command.Parameters.AddWithValue("@email", (object)deliveryCarrierSetting.Email ?? DBNull.Value);
                command.Parameters.AddWithValue("@phone", (object)deliveryCarrierSetting.Phone ?? DBNull.Value);

                command.Parameters.AddWithValue("@tax_number", (object)deliveryCarrierSetting.Tax_number ?? DBNull.Value);
                command.Parameters.AddWithValue("@url", (object)deliveryCarrierSetting.Url ?? DBNull.Value);
                command.Parameters.AddWithValue("@delivery_carrier_headquarters", (object)deliveryCarrierSetting.Delivery_carrier_headquarters ?? DBNull.Value);
                command.Parameters.AddWithValue("@contract_id", (object)deliveryCarrierSetting.Contract_id ?? DBNull.Value);

                command.Parameters.AddWithValue("@branch_id", (object)deliveryCarrierSetting.Branch_id ?? DBNull.Value);
                command.Parameters.AddWithValue("@mail_id", (object)deliveryCarrierSetting.Mail_id ?? DBNull.Value);
                command.Parameters.AddWithValue("@min_package_number", (object)deliveryCarrierSetting.Min_package_number ?? DBNull.Value);
                command.Parameters.AddWithValue("@max_package_number", (object)deliveryCarrierSetting.Max_package_number ?? DBNull.Value);

                command.Parameters.AddWithValue("@accessory_services", (object)deliveryCarrierSetting.Accessory_services ?? DBNull.Value);
                command.Parameters.AddWithValue("@type_of_shipment", (object)deliveryCarrierSetting.Type_of_shipment ?? DBNull.Value);
                // Close_work_day is held as a string and parsed with DateTime.Parse under the
                // current culture. When it is null, the current local time is written instead of
                // NULL. A string that cannot be parsed throws FormatException before the statement
                // runs, so the row stays unchanged and the method returns false.
                command.Parameters.AddWithValue("@close_work_day", deliveryCarrierSetting.Close_work_day != null ? DateTime.Parse(deliveryCarrierSetting.Close_work_day) : DateTime.Now);
                command.Parameters.AddWithValue("@collection_time_from", (object)deliveryCarrierSetting.Collection_time_from ?? DBNull.Value);

                command.Parameters.AddWithValue("@collection_time_to", (object)deliveryCarrierSetting.Collection_time_to ?? DBNull.Value);
                command.Parameters.AddWithValue("@alternate_collection_time_from", (object)deliveryCarrierSetting.Alternate_collection_time_from ?? DBNull.Value);
                command.Parameters.AddWithValue("@alternate_collection_time_to", (object)deliveryCarrierSetting.Alternate_collection_time_to ?? DBNull.Value);

                // Consignment_payer, Upn_default_setting, Ppl_cz_package_type and the four
                // package-type ids below are passed directly, with no NULL fallback.
                command.Parameters.AddWithValue("@consignment_payer", deliveryCarrierSetting.Consignment_payer);
                // The bool is sent as an explicit 1 or 0 integer rather than as a bool parameter.
                command.Parameters.AddWithValue("@consignment_payer_pay_on_android", deliveryCarrierSetting.Consignment_payer_pay_on_android ? 1 : 0);

                command.Parameters.AddWithValue("@upn_default_setting", deliveryCarrierSetting.Upn_default_setting);

                command.Parameters.AddWithValue("@ppl_cz_package_type", deliveryCarrierSetting.Ppl_cz_package_type);

                command.Parameters.AddWithValue("@id_package_type_domestic_single", deliveryCarrierSetting.Id_package_type_domestic_single); 
                command.Parameters.AddWithValue("@id_package_type_domestic_multiple", deliveryCarrierSetting.Id_package_type_domestic_multiple);
                command.Parameters.AddWithValue("@id_package_type_international_single", deliveryCarrierSetting.Id_package_type_international_single);
                command.Parameters.AddWithValue("@id_package_type_international_multiple", deliveryCarrierSetting.Id_package_type_international_multiple);

                // The property Id_delivery_carrier_headquarters feeds the column
                // delivery_carrier_headquarters_id; the two names put their parts in different
                // order.
                command.Parameters.AddWithValue("@delivery_carrier_headquarters_id", (object)deliveryCarrierSetting.Id_delivery_carrier_headquarters ?? DBNull.Value);

                command.Parameters.AddWithValue("@sscc_company_code", (object)deliveryCarrierSetting.Sscc_company_code ?? DBNull.Value);
                command.Parameters.AddWithValue("@id_format_asendia", (object)deliveryCarrierSetting.Id_format_asendia ?? DBNull.Value);
                command.Parameters.AddWithValue("@id_product_asendia", (object)deliveryCarrierSetting.Id_product_asendia ?? DBNull.Value);
                command.Parameters.AddWithValue("@Id_service_asendia", (object)deliveryCarrierSetting.Id_service_asendia ?? DBNull.Value);
                command.Parameters.AddWithValue("@Id_option_asendia", (object)deliveryCarrierSetting.Id_option_asendia ?? DBNull.Value);
                command.Parameters.AddWithValue("@Token", (object)deliveryCarrierSetting.Token ?? DBNull.Value);
                command.Parameters.AddWithValue("@Token_expiration_time", (object)deliveryCarrierSetting.Token_expiration_time ?? DBNull.Value);
                command.Parameters.AddWithValue("@Type_of_shipment_for_parcel_locker", (object)deliveryCarrierSetting.Type_of_shipment_for_parcel_locker ?? DBNull.Value);

                // The affected-row count is ignored; the true result only means no exception
                // occurred.
                command.ExecuteNonQuery();
                return true;
            } catch (Exception e) {
                // The full exception text, stack trace included, is logged. The caller sees only
                // false.
                Serilog.Log.Error($"UpdateDeliveryCarrierSetting -> napaka: {e}");
                return false;
            }
        }


        /// <summary>
        /// Returns only delivery methods whose id_status equals EnumStatus.ACTIVE_DELIVERY_METHOD.
        /// Each method comes with the name of its linked carrier setting and that setting's carrier
        /// id. Exceptions from the query or the reader propagate to the caller.
        /// </summary>
        public List<DeliveryMethod> GetDeliveryMethods(SqlCommand command) {
            List<DeliveryMethod> deliveryMethods = new List<DeliveryMethod>();

            // The LEFT JOIN keeps methods that have no carrier setting; their joined columns come
            // back NULL. Aliases are needed because both tables have a name column. The reader
            // below reads by these alias names, so renaming one means changing both places.
            command.CommandText = @"SELECT delivery_method.id, delivery_method.code, delivery_method.name, delivery_method.id_delivery_carrier_setting, delivery_carrier_setting.id_delivery_carrier, 
                                    delivery_carrier_setting.name AS delivery_carrier_setting_name, delivery_method.id_status AS delivery_method_id_status 
                                    FROM delivery_method 
                                    LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id = delivery_method.id_delivery_carrier_setting
                                    WHERE delivery_method.id_status = @id_status";
            command.Parameters.Clear();
            // The enum value is the only filter. Inactive methods never reach the caller, so they
            // cannot be edited through this list.
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_DELIVERY_METHOD);
                
            // The using block disposes the reader before the method returns, which frees the
            // shared command for its next statement.
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    var deliveryMethod = new DeliveryMethod {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Id_delivery_carrier_setting = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier_setting"),
                        Id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                        Delivery_carrier_setting_name = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_setting_name"),
                        Id_status = DbCommHelper.GetIntFromReader(reader, "delivery_method_id_status")
                    };

                    deliveryMethods.Add(deliveryMethod);
                }
            }
            return deliveryMethods;
        }

        /// <summary>
        /// Changes only which carrier setting a delivery method points to; code, name and status
        /// are left as they are. Any exception is swallowed without logging and yields false, and
        /// true is returned even when no row matched the id.
        /// </summary>
        public bool UpdateDeliveryMethod(DeliveryMethod deliveryMethod, SqlCommand command) {
            try {
                command.CommandText = @"UPDATE delivery_method SET id_delivery_carrier_setting = @id_delivery_carrier_setting  WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", deliveryMethod.Id);
                // A null value, stored as NULL, removes the link to a carrier setting.
                command.Parameters.AddWithValue("@id_delivery_carrier_setting", (object)deliveryMethod.Id_delivery_carrier_setting ?? DBNull.Value);
                command.ExecuteNonQuery();
                return true;
            } catch (Exception) {
                // Unlike the other writers, this one leaves no log entry, so a false result
                // carries no detail.
                return false;
            }
        }

        /// <summary>
        /// Lists every carrier setting as an id and name pair, for example to fill a selection
        /// list. Rows come in whatever order the server returns, since there is no ORDER BY, and
        /// exceptions propagate.
        /// </summary>
        public List<KeyValuePair<int, string>> GetDeliveryCarrierSettings(SqlCommand command) {
            List<KeyValuePair<int, string>> deliveryCarrierSettings = new List<KeyValuePair<int, string>>();

            // Clearing parameters still matters even though this query takes none, so that stale
            // values do not go along with the statement.
            command.CommandText = @"SELECT id, name FROM delivery_carrier_setting ";
            command.Parameters.Clear();
            
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    int id = DbCommHelper.GetIntFromReader(reader, "id");
                    string name = DbCommHelper.GetStringFromReader(reader, "name");
                    deliveryCarrierSettings.Add(new KeyValuePair<int, string>(id, name));
                }
            }
            return deliveryCarrierSettings;
        }

        /// <summary>
        /// Reads every payment_method row with no status filter. Cash_on_delivery is read through
        /// the helper's boolean accessor. Exceptions propagate to the caller.
        /// </summary>
        public List<PaymentMethod> GetPaymentMethods(SqlCommand command) {
            List<PaymentMethod> paymentMethods = new List<PaymentMethod>();

            // Table prefixes are redundant here because there is no join, but the column names
            // must match the names read below.
            command.CommandText = @"SELECT payment_method.id, payment_method.code, payment_method.name, payment_method.cash_on_delivery, payment_method.additional_services  FROM payment_method ";
            command.Parameters.Clear();
            
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    var paymentMethod = new PaymentMethod {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Cash_on_delivery = DbCommHelper.GetBooleanFromReader(reader, "cash_on_delivery"),
                        Additional_services =  DbCommHelper.GetStringFromReader(reader, "additional_services")
                    };

                    paymentMethods.Add(paymentMethod);
                }
            }
            return paymentMethods;
        }

        /// <summary>
        /// Updates only the cash_on_delivery flag and additional_services text of one payment
        /// method. Code and name stay unchanged. It returns true after the statement runs. Unlike
        /// its neighbours, a failure does not become false; the exception reaches the caller.
        /// </summary>
        public bool UpdatePaymentMethod(PaymentMethod paymentMethod, SqlCommand command) {
            try {
                command.CommandText = @"UPDATE payment_method SET cash_on_delivery = @cash_on_delivery, additional_services = @additional_services  WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", paymentMethod.Id);
                command.Parameters.AddWithValue("@cash_on_delivery", paymentMethod.Cash_on_delivery);
                // A null Additional_services is stored as NULL through the DBNull.Value substitution
                // used elsewhere.
                command.Parameters.AddWithValue("@additional_services", (object)paymentMethod.Additional_services ?? DBNull.Value);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception e) {
                // Rethrowing here means the false path never occurs, so callers must catch
                // exceptions instead of checking the result.
                throw e;
            }
        }

        /// <summary>
        /// Reads every scale together with the id and name of its type. Port is read as a string,
        /// not a number. Exceptions propagate to the caller.
        /// </summary>
        public List<Scale> GetScales(SqlCommand command) {
            List<Scale> scales = new List<Scale>();

            // Both tables have id and name columns, so each one gets a distinct alias: scale_id,
            // scale_name, scale_type_id and scale_type_name. The LEFT JOIN keeps scales whose type
            // is missing.
            command.CommandText = @"SELECT scale.id scale_id, scale.name scale_name, scale.ip, scale.port, scale_type.id scale_type_id, scale_type.name scale_type_name
                                    FROM scale
                                    LEFT JOIN scale_type ON scale_type.id = scale.id_scale_type";
            command.Parameters.Clear();

            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    var scale = new Scale {
                        Id = DbCommHelper.GetIntFromReader(reader, "scale_id"),
                        Name = DbCommHelper.GetStringFromReader(reader, "scale_name"),
                        Ip = DbCommHelper.GetStringFromReader(reader, "ip"),
                        Port = DbCommHelper.GetStringFromReader(reader, "port"),
                        Id_type = DbCommHelper.GetIntFromReader(reader, "scale_type_id"),
                        Type = DbCommHelper.GetStringFromReader(reader, "scale_type_name")
                    };

                    scales.Add(scale);
                }
            }
            return scales;
        }

        /// <summary>
        /// Reads every scale type as an id and name. Unlike the other readers, it catches its own
        /// exceptions.
        /// </summary>
        public List<ScaleType> GetScaleTypes(SqlCommand command) {
            List<ScaleType> scaleTypes = new List<ScaleType>();

            // On a failure midway through, the rows already read stay in the list. A failure
            // before the first row gives an empty list, which cannot be told apart from an empty
            // table.
            try {
                command.CommandText = @"SELECT id, name
                                        FROM scale_type";
                command.Parameters.Clear();

                using (SqlDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        var scale = new ScaleType {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        };

                        scaleTypes.Add(scale);
                    }
                }
            }
            catch (Exception e) {
                // Only the message is logged here, not the stack trace as in
                // UpdateDeliveryCarrierSetting.
                Serilog.Log.Error("GetScaleTypes -> napaka: " + e.Message);
            }
            // The list is returned whether or not an exception occurred.
            return scaleTypes;
        }


        /// <summary>
        /// Saves a scale, acting as an upsert keyed on the sentinel id -1. A new row's id is not
        /// read back, so the caller has to call GetScales again to learn it. Either branch logs its
        /// exception message and falls through to false.
        /// </summary>
        public bool UpdateScales(Scale scale, SqlCommand command) {
            // Any id other than -1, including 0 or another negative number, takes the UPDATE path.
            // If no row has that id, nothing changes, and the method still returns true.
            if (scale.Id != -1) {
                try {
                    command.CommandText = @"UPDATE scale SET name = @name, ip = @ip, port = @port, id_scale_type = @id_scale_type
                                            WHERE id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", scale.Id);
                    command.Parameters.AddWithValue("@name", scale.Name);
                    command.Parameters.AddWithValue("@ip", scale.Ip);
                    command.Parameters.AddWithValue("@port", scale.Port);
                    command.Parameters.AddWithValue("@id_scale_type", scale.Id_type);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e) {
                    Serilog.Log.Error("UpdateScales -> napaka pri urejanju tehtnice: " + e.Message);
                }
            }
            else{
                try {
                    // id is left out so the database assigns it. Name, ip and port have no DBNull
                    // fallback, so they must be set.
                    command.CommandText = @"INSERT INTO scale (name, ip, port, id_scale_type) VALUES (@name, @ip, @port, @id_scale_type)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@name", scale.Name);
                    command.Parameters.AddWithValue("@ip", scale.Ip);
                    command.Parameters.AddWithValue("@port", scale.Port);
                    command.Parameters.AddWithValue("@id_scale_type", scale.Id_type);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e) {
                    Serilog.Log.Error("UpdateScales -> napaka pri dodajanju tehtnice: " + e.Message);
                }
            }
            // Reached only after a caught exception in either branch.
            return false;
        }

        /// <summary>
        /// Reads the conversion rows that belong to one scale: each pairs an upper weight bound
        /// (weight_to) with a product and an amount. The product and scale names are joined in for
        /// display. scaleId arrives as a string and is sent as a string parameter, so the server
        /// has to convert it for the comparison with id_scale; a value that cannot be converted
        /// raises an exception, which propagates.
        /// </summary>
        public List<ConversionWeightToProduct> GetConvertWeightToProduct(string scaleId, SqlCommand command) {
            List<ConversionWeightToProduct> conversionWeightToProducts = new List<ConversionWeightToProduct>();

            command.CommandText = @"SELECT conversion_weight_to_product.id, conversion_weight_to_product.weight_to, conversion_weight_to_product.id_product, product.name as product_name, 
                                    product.code as product_code, conversion_weight_to_product.amount, conversion_weight_to_product.id_scale, scale.name as scale_name
                                    FROM conversion_weight_to_product
                                    LEFT JOIN scale ON scale.Id = conversion_weight_to_product.id_scale
                                    LEFT JOIN product ON product.id = conversion_weight_to_product.id_product
                                    WHERE conversion_weight_to_product.id_scale = @scaleId";
            
            command.Parameters.Clear();
            // A scale with no rows, or an unknown id, yields an empty list rather than an error.
            command.Parameters.AddWithValue("@scaleId", scaleId);

            // Weight_to and Amount go through the helper's decimal accessor, so fractional values
            // such as 2.5 are kept without rounding.
            using (SqlDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    var conversionWeightToProduct = new ConversionWeightToProduct {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                        Product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        Product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        Weight_to = DbCommHelper.GetDecimalFromReader(reader, "weight_to"),
                        Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        Id_scale = DbCommHelper.GetIntFromReader(reader, "id_scale"),
                        Scale_name = DbCommHelper.GetStringFromReader(reader, "scale_name")
                    };

                    conversionWeightToProducts.Add(conversionWeightToProduct);
                }
            }
            return conversionWeightToProducts;
        }

        /// <summary>
        /// Saves a conversion row using the same -1 sentinel as UpdateScales: -1 inserts, any other
        /// id updates the row with that id. A new row's id is not returned. Errors are logged by
        /// message and give false, and true comes back even when an update matched no row.
        /// </summary>
        public bool UpdateConvertWeightToProduct(ConversionWeightToProduct conversionWeightToProduct, SqlCommand command) {
            // Every field is rewritten on update, id_scale included, so a row can be moved to
            // another scale by this call.
            if (conversionWeightToProduct.Id != -1) {
                try {
                    command.CommandText = @"UPDATE conversion_weight_to_product SET weight_to = @weight_to, id_product = @id_product, amount = @amount, id_scale = @id_scale
                                            WHERE id = @id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", conversionWeightToProduct.Id);
                    command.Parameters.AddWithValue("@weight_to", conversionWeightToProduct.Weight_to);
                    command.Parameters.AddWithValue("@id_product", conversionWeightToProduct.Id_product);
                    command.Parameters.AddWithValue("@amount", conversionWeightToProduct.Amount);
                    command.Parameters.AddWithValue("@id_scale", conversionWeightToProduct.Id_scale);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e) {
                    Serilog.Log.Error("UpdateConvertWeightToProduct -> napaka pri urejanju tehtnice: " + e.Message);
                }
            }
            else {
                try {
                    // id is omitted so the database generates it. Calling this twice with the same
                    // -1 object creates two identical rows, because nothing checks for duplicates.
                    command.CommandText = @"INSERT INTO conversion_weight_to_product (weight_to, id_product, amount, id_scale) VALUES (@weight_to, @id_product, @amount, @id_scale)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@weight_to", conversionWeightToProduct.Weight_to);
                    command.Parameters.AddWithValue("@id_product", conversionWeightToProduct.Id_product);
                    command.Parameters.AddWithValue("@amount", conversionWeightToProduct.Amount);
                    command.Parameters.AddWithValue("@id_scale", conversionWeightToProduct.Id_scale);
                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception e) {
                    Serilog.Log.Error("UpdateConvertWeightToProduct -> napaka pri dodajanju tehtnice: " + e.Message);
                }
            }
            // Reached only when one of the two catch blocks has run.
            return false;
        }
    }
}
