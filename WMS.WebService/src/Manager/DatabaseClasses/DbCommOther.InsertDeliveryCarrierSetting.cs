/*
 * Writes carrier configuration rows to SQL Server through a command object the caller supplies, so
 * the connection, any transaction and the command's lifetime stay with the caller. Each of the
 * three methods replaces the command text, clears and rebinds the parameters, runs the statement
 * with ExecuteNonQuery and returns true. Any exception is caught, logged through Serilog's static
 * Log with the method name, and turned into false. One method inserts a full carrier setting row,
 * one updates the enabled and default flags of a carrier service, and one upserts a package-type
 * link. The same command can be passed to each in turn, because none relies on parameters left by
 * an earlier call.
 */
using Serilog;
using System;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        /// <summary>
        /// Inserts one delivery_carrier_setting row and reports success as a bool instead of
        /// throwing. The column list and the VALUES list must keep the same order and count, so a
        /// new column has to be added to both and bound below. Nothing is read back from the
        /// insert, only whether it ran.
        /// </summary>
        public bool InsertDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting, SqlCommand command)
        {
            // Date parsing, parameter binding and execution all sit inside the try, so a bad date
            // string and a database error both reach the catch and give false.
            try
            {
                command.CommandText = @"INSERT INTO delivery_carrier_setting (id_delivery_carrier, name, username, password, authentication_username, authentication_password, senderId,
                                        senderName, address, city, postal_code, country, contact, email, phone, tax_number, url, delivery_carrier_headquarters,
                                        contract_id, branch_id, mail_id, min_package_number, max_package_number, current_package_number, accessory_services, type_of_shipment, close_work_day, 
                                        collection_time_from, collection_time_to, alternate_collection_time_from, alternate_collection_time_to, consignment_payer, 
                                        consignment_payer_pay_on_android, upn_default_setting, ppl_cz_package_type, id_package_type_domestic_single,
                                        id_package_type_domestic_multiple, id_package_type_international_single, id_package_type_international_multiple, delivery_carrier_headquarters_id,
                                        sscc_company_code, id_format_asendia, id_product_asendia, id_service_asendia, id_option_asendia, token, token_expiration_time, type_of_shipment_for_parcel_locker) 
                                        VALUES (@id_delivery_carrier, @name, @username, @password, @authentication_username, @authentication_password, @senderId, @senderName, @address,
                                        @city, @postal_code, @country, @contact, @email, @phone, @tax_number, @url, @delivery_carrier_headquarters,
                                        @contract_id, @branch_id, @mail_id, @min_package_number, @max_package_number, @current_package_number, @accessory_services, @type_of_shipment, 
                                        @close_work_day, @collection_time_from, @collection_time_to, @alternate_collection_time_from, @alternate_collection_time_to, @consignment_payer,
                                        @consignment_payer_pay_on_android, @upn_default_setting, @ppl_cz_package_type, @id_package_type_domestic_single, @id_package_type_domestic_multiple, 
                                        @id_package_type_international_single, @id_package_type_international_multiple, @delivery_carrier_headquarters_id, @sscc_company_code, 
                                        @id_format_asendia, @id_product_asendia, @id_service_asendia, @id_option_asendia, @token, @token_expiration_time, @type_of_shipment_for_parcel_locker)";

                // Clearing is needed because the command may be reused from other calls. Without
                // it, parameters from a previous statement would stay on the command, and adding a
                // name such as @id_delivery_carrier again would create a duplicate.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_delivery_carrier", deliveryCarrierSetting.Id_delivery_carrier);
                // Values that may be null are mapped to DBNull.Value so that the column is written
                // as SQL NULL. The (object) cast gives both sides of ?? a common type. SqlClient
                // treats a parameter whose Value is a plain null as not supplied, and the
                // statement then fails.
                command.Parameters.AddWithValue("@name", deliveryCarrierSetting.Name ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@username", deliveryCarrierSetting.Username ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@password", deliveryCarrierSetting.Password ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@authentication_username", deliveryCarrierSetting.Authentication_username ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@authentication_password", deliveryCarrierSetting.Authentication_password ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@senderId", deliveryCarrierSetting.SenderId ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@senderName", deliveryCarrierSetting.SenderName ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@address", deliveryCarrierSetting.Address ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@city", deliveryCarrierSetting.City ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@postal_code", deliveryCarrierSetting.Postal_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@country", deliveryCarrierSetting.Country ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@contact", deliveryCarrierSetting.Contact ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@email", deliveryCarrierSetting.Email ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@phone", deliveryCarrierSetting.Phone ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@tax_number", deliveryCarrierSetting.Tax_number ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@url", deliveryCarrierSetting.Url ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@delivery_carrier_headquarters", deliveryCarrierSetting.Delivery_carrier_headquarters ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@contract_id", deliveryCarrierSetting.Contract_id ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@branch_id", deliveryCarrierSetting.Branch_id ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@mail_id", deliveryCarrierSetting.Mail_id ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@min_package_number", deliveryCarrierSetting.Min_package_number ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@max_package_number", deliveryCarrierSetting.Max_package_number ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@current_package_number", deliveryCarrierSetting.Current_package_number ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@accessory_services", deliveryCarrierSetting.Accessory_services ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@type_of_shipment", deliveryCarrierSetting.Type_of_shipment ?? (object)DBNull.Value);

                // Close_work_day arrives as a string and is parsed with DateTime.Parse under the
                // current culture, so the accepted format follows the server's culture settings.
                // When it is null, the current local time is stored instead of NULL; a setting
                // saved without a close day therefore gets the moment of the save. A string that
                // does not parse throws FormatException, which the catch turns into false.
                command.Parameters.AddWithValue("@close_work_day", deliveryCarrierSetting.Close_work_day != null ? DateTime.Parse(deliveryCarrierSetting.Close_work_day) : DateTime.Now);

                command.Parameters.AddWithValue("@collection_time_from", deliveryCarrierSetting.Collection_time_from ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@collection_time_to", deliveryCarrierSetting.Collection_time_to ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@alternate_collection_time_from", deliveryCarrierSetting.Alternate_collection_time_from ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@alternate_collection_time_to", deliveryCarrierSetting.Alternate_collection_time_to ?? (object)DBNull.Value);
                // From here through the four package-type ids, values are bound without a DBNull
                // fallback. Each must hold a value, because a null reference would leave its
                // parameter unsupplied and the insert would fail and return false.
                command.Parameters.AddWithValue("@consignment_payer", deliveryCarrierSetting.Consignment_payer);
                // The bool is sent as an integer: true becomes 1 and false becomes 0.
                command.Parameters.AddWithValue("@consignment_payer_pay_on_android", deliveryCarrierSetting.Consignment_payer_pay_on_android ? 1 : 0);
                command.Parameters.AddWithValue("@upn_default_setting", deliveryCarrierSetting.Upn_default_setting);
                command.Parameters.AddWithValue("@ppl_cz_package_type", deliveryCarrierSetting.Ppl_cz_package_type);
                command.Parameters.AddWithValue("@id_package_type_domestic_single", deliveryCarrierSetting.Id_package_type_domestic_single);
                command.Parameters.AddWithValue("@id_package_type_domestic_multiple", deliveryCarrierSetting.Id_package_type_domestic_multiple);
                command.Parameters.AddWithValue("@id_package_type_international_single", deliveryCarrierSetting.Id_package_type_international_single);
                command.Parameters.AddWithValue("@id_package_type_international_multiple", deliveryCarrierSetting.Id_package_type_international_multiple);
                // This column, delivery_carrier_headquarters_id, is filled from
                // Id_delivery_carrier_headquarters. It is separate from
                // delivery_carrier_headquarters, which takes Delivery_carrier_headquarters above.
                command.Parameters.AddWithValue("@delivery_carrier_headquarters_id", deliveryCarrierSetting.Id_delivery_carrier_headquarters ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@sscc_company_code", deliveryCarrierSetting.Sscc_company_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_format_asendia", deliveryCarrierSetting.Id_format_asendia ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_product_asendia", deliveryCarrierSetting.Id_product_asendia ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_service_asendia", deliveryCarrierSetting.Id_service_asendia ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_option_asendia", deliveryCarrierSetting.Id_option_asendia ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@token", deliveryCarrierSetting.Token ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@token_expiration_time", deliveryCarrierSetting.Token_expiration_time ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@type_of_shipment_for_parcel_locker", deliveryCarrierSetting.Type_of_shipment_for_parcel_locker ?? (object)DBNull.Value);

                // The affected-row count is discarded, so reaching the return only means the
                // statement ran without an exception.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // The whole exception, stack trace included, goes to the log, but the caller sees
                // only false. A caller must check the result itself, for instance before
                // committing a transaction that the command belongs to.
                Log.Error($"InsertDeliveryCarrierSetting -> napaka: {ex}");
            }

            return false;
        }

        /// <summary>
        /// Updates is_enabled and is_default for one carrier service, found by its service id and
        /// carrier id together. No row is created when none matches. For example, with service id
        /// 7, carrier id 3 and no such row, zero rows change and the method still returns true.
        /// </summary>
        public bool SaveService(AdditionalServices serviceData, SqlCommand command)
        {
            try
            {
                command.CommandText = @"UPDATE delivery_carrier_service SET is_enabled = @is_enabled, is_default = @is_default
                                         WHERE service_id = @service_id AND id_delivery_carrier = @id_delivery_carrier";

                // Cleared for the same reason as in the insert, since the command may still carry
                // parameters from another statement.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@service_id", serviceData.ServiceId);
                command.Parameters.AddWithValue("@id_delivery_carrier", serviceData.IdDeliveryCarrier);
                // IsEnabled and IsDefault are passed as they are, so AddWithValue infers their SQL
                // types from the properties' .NET types.
                command.Parameters.AddWithValue("@is_enabled", serviceData.IsEnabled);
                command.Parameters.AddWithValue("@is_default", serviceData.IsDefault);
                

                // A zero affected-row count is not treated as failure here.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed in the same way as in the insert, leaving the
                // decision to the caller.
                Log.Error($"SaveService -> napaka: {ex}");
            }

            return false;
        }

        /// <summary>
        /// Upserts one package-type link for a carrier setting, keyed on the pair of package-type
        /// id and setting id. For example, with Id 5, setting 12 and SelectedType true, an existing
        /// (5, 12) row gets iValue 1; otherwise a row (5, 12, 1) is inserted. Repeating the call
        /// with the same data still leaves a single row, so it can be run once per package type in
        /// a list.
        /// </summary>
        public bool SavePackageType(PackageTypes typeData, SqlCommand command)
        {
            try
            {
                // SQL Server requires the MERGE statement to end with a semicolon. The UPDATE
                // branch uses @iValue directly, which holds the same value as source.iValue.
                command.CommandText = @" MERGE delivery_carrier_setting_package_types_link_v2 AS target 
                         USING (VALUES (@id_delivery_carrier_package_types, @id_delivery_carrier_setting, @iValue)) 
                           AS source (id_delivery_carrier_package_types, id_delivery_carrier_setting, iValue) 
                         ON target.id_delivery_carrier_package_types = source.id_delivery_carrier_package_types AND target.id_delivery_carrier_setting = source.id_delivery_carrier_setting 
                         WHEN MATCHED THEN 
                           UPDATE SET iValue = @iValue 
                         WHEN NOT MATCHED THEN 
                           INSERT (id_delivery_carrier_package_types, id_delivery_carrier_setting, iValue) 
                           VALUES (source.id_delivery_carrier_package_types, source.id_delivery_carrier_setting, source.iValue); ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_delivery_carrier_package_types", typeData.Id);
                command.Parameters.AddWithValue("@id_delivery_carrier_setting", typeData.DeliveryCarrierSettingId);
                // The selection flag is stored as 1 when selected and 0 otherwise.
                command.Parameters.AddWithValue("@iValue", typeData.SelectedType ? 1:0);
              

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged under this method's name and end in false, as in the other two
                // methods.
                Log.Error($"SavePackageType -> napaka: {ex}");
            }

            // This line is reached only after an exception has been caught and logged.
            return false;
        }
        }
}
