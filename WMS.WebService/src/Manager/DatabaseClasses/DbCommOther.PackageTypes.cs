/*
 * Reads delivery-carrier settings, carrier services and package-type lists from SQL Server into
 * domain objects for the partial DbCommOther class. Each method takes a SqlCommand from the caller
 * and overwrites its CommandText and parameters. It then runs a reader and maps each row through
 * DbCommHelper getters into a new list. Each reader is disposed before the method returns, so the
 * same command can be passed to these methods one after another. The two Posta Slovenije methods
 * catch, log and swallow any exception; the other methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommOther
    {
        /// <summary>
        /// Returns every carrier setting joined to its carrier's name, then keeps only the settings
        /// whose carrier id is in a fixed set. The query has no WHERE clause, so the whole table is
        /// read and mapped, and the filtering happens in memory afterwards. Because the carrier
        /// join is a LEFT JOIN, a setting with no matching carrier row still comes back, with
        /// delivery_carrier_name NULL in that row.
        /// </summary>
        public List<DeliveryCarrierSetting> GetDeliveryCarriersSettingsForCloseWorkDay(SqlCommand command)
        {
            List<DeliveryCarrierSetting> deliveryCarriers = new List<DeliveryCarrierSetting>();

            // Clearing first means parameters left on the shared command by an earlier call are
            // not sent with this query, which itself takes no parameters.
            command.Parameters.Clear();
            // Both tables have a name column, so the setting's name is qualified and the carrier's
            // name is aliased to delivery_carrier_name. The reader lookups below depend on these
            // aliases, and "name" resolves to the setting's name.
            command.CommandText = @"SELECT delivery_carrier_setting.id, id_delivery_carrier, delivery_carrier_setting.name, username, password, senderId, delivery_carrier.name AS delivery_carrier_name, 
                                    delivery_carrier_setting.address, delivery_carrier_setting.city, delivery_carrier_setting.postal_code, delivery_carrier_setting.country, 
                                    delivery_carrier_setting.contact, delivery_carrier_setting.email, delivery_carrier_setting.phone, delivery_carrier_setting.senderName, 
                                    delivery_carrier_setting.Url, delivery_carrier_setting.delivery_carrier_headquarters,
                                    delivery_carrier_setting.contract_id, delivery_carrier_setting.branch_id, delivery_carrier_setting.mail_id,
                                    delivery_carrier_setting.min_package_number, delivery_carrier_setting.max_package_number, 
                                    delivery_carrier_setting.current_package_number, delivery_carrier_setting.close_work_day,
                                    delivery_carrier_setting.accessory_services, delivery_carrier_setting.type_of_shipment, delivery_carrier_setting.collection_time_from,
                                    delivery_carrier_setting.collection_time_to, delivery_carrier_setting.alternate_collection_time_from, delivery_carrier_setting.alternate_collection_time_to,
                                    delivery_carrier_setting.consignment_payer, delivery_carrier_setting.consignment_payer_pay_on_android
                                    FROM delivery_carrier_setting 
                                    LEFT JOIN delivery_carrier ON delivery_carrier.id = delivery_carrier_setting.id_delivery_carrier ";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {

                    // Package numbers, collection times and several other numeric-looking columns
                    // are read as strings, while consignment_payer is read as an int.
                    // Consignment_payer_pay_on_android is true only when the stored int is exactly
                    // 1, so a stored 2 gives false.
                    DeliveryCarrierSetting new_setting = new DeliveryCarrierSetting
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Id_delivery_carrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Username = DbCommHelper.GetStringFromReader(reader, "username"),
                        Password = DbCommHelper.GetStringFromReader(reader, "password"),
                        SenderId = DbCommHelper.GetStringFromReader(reader, "senderId"),
                        Delivery_carrier = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_name"),
                        SenderName = DbCommHelper.GetStringFromReader(reader, "senderName"),
                        Address = DbCommHelper.GetStringFromReader(reader, "address"),
                        City = DbCommHelper.GetStringFromReader(reader, "city"),
                        Postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code"),
                        Country = DbCommHelper.GetStringFromReader(reader, "country"),
                        Contact = DbCommHelper.GetStringFromReader(reader, "contact"),
                        Email = DbCommHelper.GetStringFromReader(reader, "email"),
                        Phone = DbCommHelper.GetStringFromReader(reader, "phone"),
                        Url = DbCommHelper.GetStringFromReader(reader, "url"),
                        Delivery_carrier_headquarters = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_headquarters"),
                        Contract_id = DbCommHelper.GetStringFromReader(reader, "contract_id"),
                        Branch_id = DbCommHelper.GetStringFromReader(reader, "branch_id"),
                        Mail_id = DbCommHelper.GetStringFromReader(reader, "mail_id"),
                        Min_package_number = DbCommHelper.GetStringFromReader(reader, "min_package_number"),
                        Max_package_number = DbCommHelper.GetStringFromReader(reader, "max_package_number"),
                        Current_package_number = DbCommHelper.GetStringFromReader(reader, "current_package_number"),
                        Close_work_day = DbCommHelper.GetStringFromReader(reader, "close_work_day"),
                        Accessory_services = DbCommHelper.GetStringFromReader(reader, "accessory_services"),
                        Type_of_shipment = DbCommHelper.GetStringFromReader(reader, "type_of_shipment"),
                        Collection_time_from = DbCommHelper.GetStringFromReader(reader, "collection_time_from"),
                        Collection_time_to = DbCommHelper.GetStringFromReader(reader, "collection_time_to"),
                        Alternate_collection_time_from = DbCommHelper.GetStringFromReader(reader, "alternate_collection_time_from"),
                        Alternate_collection_time_to = DbCommHelper.GetStringFromReader(reader, "alternate_collection_time_to"),
                        Consignment_payer = DbCommHelper.GetIntFromReader(reader, "consignment_payer"),
                        Consignment_payer_pay_on_android = DbCommHelper.GetIntFromReader(reader, "consignment_payer_pay_on_android") == 1 ? true : false,
                    };

                    // Only ten carrier ids pass this check. For example, a setting whose
                    // Id_delivery_carrier is 5 is read and mapped above but never added, so it is
                    // missing from the result.
                    if (new_setting.Id_delivery_carrier == 8 || new_setting.Id_delivery_carrier == 3 || new_setting.Id_delivery_carrier == 20 || new_setting.Id_delivery_carrier == 2 || new_setting.Id_delivery_carrier == 12 
                        || new_setting.Id_delivery_carrier == 14 || new_setting.Id_delivery_carrier == 13 || new_setting.Id_delivery_carrier == 19 || new_setting.Id_delivery_carrier == 21 || new_setting.Id_delivery_carrier == 22)
                    {
                        deliveryCarriers.Add(new_setting);
                    }
                }
            }
            // There is no ORDER BY, so the list follows whatever order the server returns rows in,
            // minus the settings dropped above.
            return deliveryCarriers;
        }

        /// <summary>
        /// Lists the services of one carrier, leaving out two service codes, and tags each row with
        /// the carrier's name. That name comes from a scalar subquery, so it is NULL in the row
        /// when no carrier has that id. The id arrives as a string and is bound as a parameter, so
        /// SQL Server converts it when it is compared with the id columns.
        /// </summary>
        public List<AdditionalServices> GetAdditionalServices(string id_delivery_carrier, SqlCommand command)
        {
            List<AdditionalServices> list = new List<AdditionalServices>();
            // Wraps each code in single quotes and joins them with commas, giving 'AR','VPLPG'.
            // This text is placed straight into the NOT IN list, because an IN list cannot be a
            // single parameter. The values come from the constant array here.
            string serviceIdsParam = string.Join(",", new[] { "AR", "VPLPG" }.Select(s => $"'{s}'"));

            command.CommandText = $@"SELECT service_id, id_delivery_carrier, description, is_enabled, is_default, (SELECT name FROM delivery_carrier WHERE id = @id_delivery_carrier) AS delivery_carrier_name  
                                    FROM delivery_carrier_service 
                                    WHERE id_delivery_carrier = @id_delivery_carrier AND service_id NOT IN ({serviceIdsParam})";
            // Clearing after CommandText is set works because the parameter collection is
            // independent of the text. The old parameters only have to be gone before the new one
            // is added.
            command.Parameters.Clear();

            // The query uses @id_delivery_carrier twice, in the subquery and in the WHERE clause,
            // and this one parameter serves both.
            command.Parameters.AddWithValue("@id_delivery_carrier", id_delivery_carrier);

            // Declared once outside the loop but assigned a new object on every row, so each list
            // entry is a separate instance.
            AdditionalServices new_object;
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    new_object = new AdditionalServices
                    {
                        ServiceId = DbCommHelper.GetStringFromReader(reader, "service_id"),
                        IdDeliveryCarrier = DbCommHelper.GetIntFromReader(reader, "id_delivery_carrier"),
                        DeliveryCarrierName = DbCommHelper.GetStringFromReader(reader, "delivery_carrier_name"),
                        Description = DbCommHelper.GetStringFromReader(reader, "description"),
                        IsEnabled = DbCommHelper.GetBooleanFromReader(reader, "is_enabled"),
                        IsDefault = DbCommHelper.GetBooleanFromReader(reader, "is_default"),
                    };
                    list.Add(new_object);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the package types of the carrier behind one setting, minus a fixed list of
        /// hidden ids. When the flag is true, it keeps only types enabled in the package-type
        /// table. SelectedType is false when the setting has no link row (iValue NULL); otherwise
        /// it is the helper's boolean reading of iValue.
        /// </summary>
        public List<PackageTypes> GetPackageTypesPostaSlovenije(string idDeliveryCarrierSetting, bool useOnlyEnabledPackageTypes, SqlCommand command)
        {
            List<PackageTypes> list = new List<PackageTypes>();

            try
            {
                // These ids are placed in the SQL unquoted, giving NOT IN
                // (318,326,328,330,331,335,336), and are compared against id_package_type.
                var packageTypesToHide = new[] { "318", "326", "328", "330", "331", "335", "336" };
                string packageTypesParam = string.Join(",", packageTypesToHide);

                // The setting id sits in the link join's ON clause, not in WHERE, so a package
                // type with no link row for this setting still appears, with a NULL iValue. Moving
                // that condition into WHERE would drop such types. The second join matches
                // settings by carrier id, and the WHERE on delivery_carrier_setting.id keeps only
                // types belonging to that setting's carrier. The enabled filter is added to the
                // text only when useOnlyEnabledPackageTypes is true.
                command.CommandText = $@"SELECT delivery_carrier_package_types.id, delivery_carrier_package_types.id_package_type, delivery_carrier_setting.id id_delivery_carrier_setting, 
                                        delivery_carrier_package_types.name, delivery_carrier_package_types.code, delivery_carrier_setting_package_types_link_v2.iValue, 
                                        delivery_carrier_package_types.id_delivery_carrier
                                        FROM delivery_carrier_package_types
                                        LEFT JOIN delivery_carrier_setting_package_types_link_v2 ON delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types = delivery_carrier_package_types.id 
                                        AND delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = @id_delivery_carrier_setting
                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id_delivery_carrier = delivery_carrier_package_types.id_delivery_carrier
                                        WHERE delivery_carrier_setting.id = @id_delivery_carrier_setting AND delivery_carrier_package_types.id_package_type NOT IN ({packageTypesParam}) {(useOnlyEnabledPackageTypes ? "AND delivery_carrier_package_types.is_enabled = @is_enabled" : "")}";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_delivery_carrier_setting", idDeliveryCarrierSetting);
                // This parameter is added in both cases. When the flag is false, the query text
                // does not refer to it.
                command.Parameters.AddWithValue("@is_enabled", 1);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        // The code column is selected but not mapped here, so Code keeps its
                        // default value on these objects.
                        PackageTypes packageType = new PackageTypes
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            PackageTypeId = DbCommHelper.GetStringFromReader(reader, "id_package_type"),
                            DeliveryCarrierId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier"),
                            DeliveryCarrierSettingId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier_setting"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                            SelectedType = DbCommHelper.GetIntNullableFromReader(reader, "iValue") == null ? false : DbCommHelper.GetBooleanFromReader(reader, "iValue")
                        };

                        list.Add(packageType);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, the error is logged and the method returns the rows collected
                // before the failure. If the failure comes before the first row, the caller gets
                // the same empty list it would get for a setting with no package types.
                Serilog.Log.Error($"GetPackageTypesPostaSlovenije -> napaka: {ex}");
            }



            return list;

        }

        /// <summary>
        /// Returns only the package types that are linked to this setting with iValue equal to 1.
        /// Because that condition is in WHERE, rows with a NULL iValue fail it, so the LEFT JOIN to
        /// the link table acts as an inner join here. Unlike the method above, there is no
        /// hidden-id list and no is_enabled filter. Every returned row has iValue 1, so
        /// SelectedType is the helper's reading of 1.
        /// </summary>
        public List<PackageTypes> GetActivePackageTypesPostaSlovenije(string idDeliveryCarrierSetting, SqlCommand command)
        {
            List<PackageTypes> list = new List<PackageTypes>();

            try
            {
                command.CommandText = $@"SELECT delivery_carrier_package_types.id, delivery_carrier_package_types.id_package_type, delivery_carrier_setting.id id_delivery_carrier_setting, 
                                        delivery_carrier_package_types.name, delivery_carrier_package_types.code, delivery_carrier_setting_package_types_link_v2.iValue, 
                                        delivery_carrier_package_types.id_delivery_carrier
                                        FROM delivery_carrier_package_types
                                        LEFT JOIN delivery_carrier_setting_package_types_link_v2 ON delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types = delivery_carrier_package_types.id 
                                        AND delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = @id_delivery_carrier_setting
                                        LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id_delivery_carrier = delivery_carrier_package_types.id_delivery_carrier
                                        WHERE delivery_carrier_setting.id = @id_delivery_carrier_setting
                                        AND delivery_carrier_setting_package_types_link_v2.iValue = @active";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_delivery_carrier_setting", idDeliveryCarrierSetting);
                // @active is compared with iValue. A link row holding any other value, such as 0,
                // leaves its package type out of the result.
                command.Parameters.AddWithValue("@active", 1);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {

                        PackageTypes packageType = new PackageTypes
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            PackageTypeId = DbCommHelper.GetStringFromReader(reader, "id_package_type"),
                            DeliveryCarrierId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier"),
                            DeliveryCarrierSettingId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier_setting"),
                            Name = DbCommHelper.GetStringFromReader(reader, "name"),
                            SelectedType = DbCommHelper.GetIntNullableFromReader(reader, "iValue") == null ? false : DbCommHelper.GetBooleanFromReader(reader, "iValue")
                        };

                        list.Add(packageType);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the method above, errors are logged and swallowed, and the rows gathered
                // up to that point are returned.
                Serilog.Log.Error($"GetActivePackageTypesPostaSlovenije -> napaka: {ex}");
            }

            return list;
        }

        //******************************************************************************
        //Dobi tipe paketov za PPL
        public List<PackageTypes> GetPackageTypesPPLCZ(SqlCommand command)
        {
            // Reads every row of ppl_cz_package_types with no filter or parameters. Only Id, Code
            // and Name are set, and the carrier and setting properties keep their defaults.
            List<PackageTypes> list = new List<PackageTypes>();

            command.Parameters.Clear();
            command.CommandText = @"SELECT id, name, code
                                    FROM ppl_cz_package_types";

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    PackageTypes new_object = new PackageTypes
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name")
                    };

                    list.Add(new_object);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the enabled package types of the carrier behind one setting, each with its code
        /// and selection state. Here the setting table is joined first, and the link table is
        /// matched on that joined setting's id, not on a parameter. The carrier id is read from the
        /// setting table, which by the join condition equals the package type's carrier id.
        /// </summary>
        public List<PackageTypes> GetPackageTypesDPD(string id_delivery_carrier_setting, SqlCommand command)
        {
            List<PackageTypes> list = new List<PackageTypes>();

            command.Parameters.Clear();
            command.CommandText = @"SELECT delivery_carrier_package_types.id, delivery_carrier_package_types.id_package_type, delivery_carrier_setting.id id_delivery_carrier_setting, 
                                    delivery_carrier_package_types.name, delivery_carrier_package_types.code, delivery_carrier_setting_package_types_link_v2.iValue, delivery_carrier_setting.id_delivery_carrier
                                    FROM delivery_carrier_package_types
                                    LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id_delivery_carrier = delivery_carrier_package_types.id_delivery_carrier
                                    LEFT JOIN delivery_carrier_setting_package_types_link_v2 ON delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types = delivery_carrier_package_types.id
                                    AND delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = delivery_carrier_setting.id
                                    WHERE is_enabled = @is_enabled AND delivery_carrier_setting.id = @id_delivery_carrier_setting";

            // Parameters are added only after CommandText is set and the collection has been
            // cleared, so only these two are sent.
            command.Parameters.AddWithValue("@id_delivery_carrier_setting", id_delivery_carrier_setting);
            command.Parameters.AddWithValue("@is_enabled", 1);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // SelectedType follows the same rule as above: false for a NULL iValue,
                    // otherwise the helper's boolean reading of it.
                    PackageTypes new_object = new PackageTypes
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        PackageTypeId = DbCommHelper.GetStringFromReader(reader, "id_package_type"),
                        DeliveryCarrierId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier"),
                        DeliveryCarrierSettingId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier_setting"),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        SelectedType = DbCommHelper.GetIntNullableFromReader(reader, "iValue") == null ? false : DbCommHelper.GetBooleanFromReader(reader, "iValue")
                    };

                    list.Add(new_object);
                }
            }

            return list;
        }

        /// <summary>
        /// Runs the same query as the DPD method, but with DISTINCT. If identical rows come back,
        /// for example when the link table holds two identical rows for one package type and
        /// setting, only one object is created for them.
        /// </summary>
        public List<PackageTypes> GetPackageTypesMelnenia(string id_delivery_carrier_setting, SqlCommand command)
        {
            List<PackageTypes> list = new List<PackageTypes>();

            command.Parameters.Clear();
            command.CommandText = @"SELECT DISTINCT delivery_carrier_package_types.id, delivery_carrier_package_types.id_package_type, delivery_carrier_setting.id id_delivery_carrier_setting, 
                                    delivery_carrier_package_types.name, delivery_carrier_package_types.code, delivery_carrier_setting_package_types_link_v2.iValue, delivery_carrier_setting.id_delivery_carrier
                                    FROM delivery_carrier_package_types
                                    LEFT JOIN delivery_carrier_setting ON delivery_carrier_setting.id_delivery_carrier = delivery_carrier_package_types.id_delivery_carrier
                                    LEFT JOIN delivery_carrier_setting_package_types_link_v2 ON delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_package_types = delivery_carrier_package_types.id
                                    AND delivery_carrier_setting_package_types_link_v2.id_delivery_carrier_setting = delivery_carrier_setting.id
                                    WHERE is_enabled = @is_enabled AND delivery_carrier_setting.id = @id_delivery_carrier_setting";

            command.Parameters.AddWithValue("@id_delivery_carrier_setting", id_delivery_carrier_setting);
            command.Parameters.AddWithValue("@is_enabled", 1);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // DeliveryCarrierSettingId is the string argument as passed, not the value
                    // read from the row. The WHERE clause already restricts rows to that setting
                    // id.
                    PackageTypes new_object = new PackageTypes
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        PackageTypeId = DbCommHelper.GetStringFromReader(reader, "id_package_type"),
                        DeliveryCarrierId = DbCommHelper.GetStringFromReader(reader, "id_delivery_carrier"),
                        DeliveryCarrierSettingId = id_delivery_carrier_setting,
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        SelectedType = DbCommHelper.GetIntNullableFromReader(reader, "iValue") == null ? false : DbCommHelper.GetBooleanFromReader(reader, "iValue")
                    };

                    list.Add(new_object);
                }
            }

            // Returns an empty list when the setting does not exist or its carrier has no enabled
            // package types.
            return list; 
        }
    }
}
