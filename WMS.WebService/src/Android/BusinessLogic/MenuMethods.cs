/*
 * Builds a worker's menu for the Android client and loads per-module settings from SQL Server. The
 * public entry points open their own connection and pass one SqlCommand to helpers that reset its
 * text and clear its parameters before each query, so every step runs on the same open connection.
 * Menu building runs three queries in a fixed order: the modules assigned to the worker, the
 * number of active picking documents per module, and a count of document heads in one status. Menu
 * entries repeated by the joins are merged between the second and third queries. The setting
 * readers return empty objects or lists when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using System.Data.SqlClient;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public class MenuMethods
    {
        /// <summary>
        /// Opens a connection just for this call and delegates to GetWorkerMenu; the connection and
        /// command are disposed when it returns or throws.
        /// </summary>
        public static List<WorkerMenu> GetMenuForWorker(int workerId, String connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    return GetWorkerMenu(command, workerId);
                }
            }
        }

        /*##########################################################################################################*/
        //Funkcija na podlagi ID-ja delavca vrne seznam meniejev s katerimi razpolaga
        /*##########################################################################################################*/
        public static List<WorkerMenu> GetWorkerMenu(SqlCommand command, int workerId)
        {
            // Stays null until the first row is read; the second step creates the list if the
            // first query returned nothing, so the merge step always has a list to copy.
            List<WorkerMenu> menu = null;

            /* Najprej vrnemo menije s katerimi ima delavec dostop */
            command.CommandText = @"SELECT document_erp_setting.id, document_erp_setting.erp_document_type, document_erp_setting.id_document_type, 
                                    picking_erp_setting_link.id_picking_erp_setting, document_erp_setting.title 
                                    FROM worker 
                                    LEFT JOIN worker_document ON worker_document.id_worker = worker.id 
                                    LEFT JOIN document_erp_setting ON document_erp_setting.id = worker_document.id_document_erp_setting 
                                    LEFT JOIN picking_erp_setting_link ON picking_erp_setting_link.id_document_erp_setting = document_erp_setting.id
                                    WHERE worker.id = @WorkerId AND document_erp_setting.id_status = @erp_id_status 
                                    ORDER BY worker_document.menu_order ASC ";
            // Parameters are cleared because the same command serves every query in this method.
            // The LEFT JOIN to picking_erp_setting_link gives one row per linked picking setting,
            // so one module can appear several times in the result; the merge below folds these
            // together.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@WorkerId", workerId);
            command.Parameters.AddWithValue("@erp_id_status", EnumStatus.ENABLED_ERP_DOCUMENT);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (menu == null) menu = new List<WorkerMenu>();

                    // Rows with a null module id are skipped; the order count starts at zero and
                    // is filled only by the next query.
                    if (reader["id"] != DBNull.Value)
                    {
                        menu.Add(new WorkerMenu
                        {
                            //document_erp_setting id
                            id_worker_menu = DbCommHelper.GetIntFromReader(reader, "id"),
                            erpDocumentType = DbCommHelper.GetStringFromReader(reader, "erp_document_type"),
                            id_picking_erp_setting = DbCommHelper.GetIntNullableFromReader(reader, "id_picking_erp_setting"),

                            id_document_type = DbCommHelper.GetIntFromReader(reader, "id_document_type"),

                            title = DbCommHelper.GetStringFromReader(reader, "title"),

                            files_in_waiting_room = 0
                        });
                    }
                }
            }


            // Read through the same command; it decides below whether picking documents without a
            // worker link are counted for this worker.
            bool ShowOnlyWokerAssignedDocuments = new DbCommSettings().GetGeneralSettings(command).ShowOnlyWokerAssignedDocuments;

            // With ShowOnlyWokerAssignedDocuments true, only documents linked to this worker
            // count; otherwise documents with no worker link count too, because COALESCE turns the
            // missing link into this worker's id. A module with no confirmation setting counts as
            // not requiring confirmation, and one that requires it counts only confirmed
            // documents.
            command.CommandText = $@"SELECT count(picking_head.id_document_erp_setting) CountOfOrders, picking_head.id_document_erp_setting  FROM picking_head WITH (NOLOCK)
                                    LEFT JOIN picking_worker_link WITH (NOLOCK) ON picking_worker_link.id_picking_head = picking_head.id 
                                    LEFT JOIN document_setting WITH (NOLOCK) ON document_setting.id_document_erp_setting = picking_head.id_document_erp_setting AND document_setting.id_setting_type = @confirmation_required_type
                                    WHERE 
                                    picking_head.id_status = @picking_document_active   --Komisionski dokument mora biti aktiven
                                    {(ShowOnlyWokerAssignedDocuments ? " AND picking_worker_link.id_worker = @id_worker" : " AND (COALESCE(picking_worker_link.id_worker, @id_worker) = @id_worker)")}
                                    AND(COALESCE(document_setting.int_value, @confirm_not_reqired) = @confirm_not_reqired OR(COALESCE(document_setting.int_value, @confirm_not_reqired) = @confirm_reqired AND picking_head.confirmed = @confirm_reqired)) 
                                    AND (picking_head.prepare_package_date IS NULL OR picking_head.prepare_package_date <= @prepare_package_date_from)  --Prikažemo samo tiste z datumom priprave
                                    AND picking_head.id_document_erp_setting is NOT NULL 
                                    GROUP BY picking_head.id_document_erp_setting ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_document_active", WMS.Domain.Enumerators.EnumPickingDocumentStatus.Active);
            command.Parameters.AddWithValue("@id_worker", workerId);
            command.Parameters.AddWithValue("@confirmation_required_type", WMS.Domain.Enumerators.EnumDocumentSettingType.ReceiptPickListConfirmationRequired);
            command.Parameters.AddWithValue("@confirm_reqired", WMS.Domain.Enumerators.EnumProjectGlobals.ConfirmIsRequired);
            command.Parameters.AddWithValue("@confirm_not_reqired", WMS.Domain.Enumerators.EnumProjectGlobals.ConfirmIsNotRequired);
            // Midnight of today, so a preparation date later than that, even later today, keeps a
            // document out of the count until its day arrives.
            command.Parameters.AddWithValue("@prepare_package_date_from", System.DateTime.Now.Date);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Created here in case the first query returned no rows, so the lookup and merge
                // below work on an empty list instead of null.
                if (menu == null) menu = new List<WorkerMenu>();

                while (reader.Read())
                {
                    // Each count row is copied onto every menu entry whose id_picking_erp_setting
                    // equals the group's id_document_erp_setting; entries with no matching group
                    // keep a count of zero.
                    var relaventItem = menu.Where(item => item.id_picking_erp_setting == Convert.ToInt32(reader["id_document_erp_setting"])).ToList();
                    if (relaventItem != null)
                    {
                        foreach(WorkerMenu item in relaventItem)
                        {
                            item.active_orders_count = Convert.ToInt32(reader["CountOfOrders"]);
                        }
                    }

                }

            }

            #region "Sestetje enakih menijev v en meni (namesto 3 enakih izpuscimo 2)
            // SaveList holds the same object references as menu, so adding into SaveList[i] also
            // changes menu[i]. Example: entries A (id_worker_menu 5, count 3) and B
            // (id_worker_menu 5, count 4) leave A with a count of 7, and B goes on the remove
            // list.
            List<WorkerMenu> RemoveList = new List<WorkerMenu>();
            List<WorkerMenu> SaveList = new List<WorkerMenu>();

            SaveList.AddRange(menu);

            //gremo skozi oba seznama, kateri imata enake tipe prestejemo in dodamo v menu_save
            for (int i = 0; i < menu.Count(); i++)
            {
                for (int j = i + 1; j < menu.Count(); j++)
                {
                    if (menu[i].id_worker_menu == menu[j].id_worker_menu)
                    {
                        SaveList[i].active_orders_count += menu[j].active_orders_count;
                        RemoveList.Add(menu[j]);
                    }
                }
            }
            //Izpraznimo odvece dele in dodamo skupno
            foreach (WorkerMenu r in RemoveList)
            {
                // Removal waits until both loops end so the indexes used while merging stay valid.
                SaveList.Remove(r);
            }
            menu = SaveList;
            #endregion

            /* Potem je treba dodatno stestevati temu meni items pripada se spremenljivka za stevilo datotk v cakalnici */
            command.CommandText = "SELECT COUNT(*) FROM document_head WITH (NOLOCK) WHERE id_status = 108";
            // COUNT(*) without GROUP BY returns exactly one row, so one extra entry is appended,
            // marked by id_worker_menu 0 and id_document_type 9997, with the count in
            // files_in_waiting_room instead of an order count.
            command.Parameters.Clear();
            
            using (SqlDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    if (menu == null) menu = new List<WorkerMenu>();

                    if (dr[0] != DBNull.Value)
                    {
                        menu.Add(new WorkerMenu
                        {
                            id_worker_menu = 0, 
                            erpDocumentType = "",
                            id_document_type = 9997,
                            title = "",
                            files_in_waiting_room = DbCommHelper.GetIntFromReader(dr, "")
                        });
                    }
                }
            }

            // An empty result is reported as a business error saying the worker has no documents
            // assigned.
            if (menu != null && menu.Count > 0)
                return menu;
            else
                throw new BusinessLogicException(WMS.Domain.Enumerators.EnumErrorMsg.BUSINESSLOGIC_USER_WITH_PIN_HAS_NO_DOCUMENTS_ASSIGNED);
        }

        /// <summary>
        /// Returns every row of barcode_parser_setting, or null rather than an empty list when the
        /// table has none, so callers must handle null.
        /// </summary>
        internal static List<ResponseBarcodeParserSetting> GetBarcodeParserSettings(int document_erp_setting_id, string connectionString)
        {
            List<ResponseBarcodeParserSetting> result = null;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();

                    command.CommandText = @"SELECT id, parser_name, enabled FROM barcode_parser_setting";
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (result == null) result = new List<ResponseBarcodeParserSetting>();

                            if (reader["id"] != DBNull.Value)
                            {
                                result.Add(new ResponseBarcodeParserSetting
                                {
                                    id = DbCommHelper.GetIntFromReader(reader, "id"),
                                    parserName = DbCommHelper.GetStringFromReader(reader, "parser_name"),
                                    enabled = DbCommHelper.GetBooleanFromReader(reader, "enabled")
                                });
                            }
                        }
                    }
                }
            }

            return result;
        }

        /*##########################################################################################################*/
        //Funkcija na podlagi ID-ja modula (document_erp_setting_id) vrne nastavitve
        /*##########################################################################################################*/
        public static ResponseDocumentSettingList GetDocumentSettings(int document_erp_setting_id, String connectionString)
        {
            // Same pattern as GetMenuForWorker: a dedicated connection whose single command is
            // shared by every query in getDocumentSettings.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", conn))
                {
                    conn.Open();
                    return getDocumentSettings(command, document_erp_setting_id);
                }
            }
        }
        
        /// <summary>
        /// Fills three lists on one result: the module's own document_setting rows (none is
        /// allowed), the final screen settings linked to the module, and every
        /// general_setting_hidden row, which is not filtered by module.
        /// </summary>
        private static ResponseDocumentSettingList getDocumentSettings(SqlCommand command, int document_erp_setting_id)
        {
            ResponseDocumentSettingList result = new ResponseDocumentSettingList();
            command.CommandText = @"SELECT id_setting_type, int_value, string_value, decimal_value FROM document_setting 
                                    WHERE id_document_erp_setting = @id_document_erp_setting ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.settingList.Add(new ResponseDocumentSetting
                    {
                        idSettingType = DbCommHelper.GetIntFromReader(reader, "id_setting_type"),

                        intValue = DbCommHelper.GetIntNullableFromReader(reader, "int_value"),
                        stringValue = DbCommHelper.GetStringFromReader(reader, "string_value"),
                        decimalValue = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value")
                    });
                }
            }
            // Runs on the shared command, so the following query sets its own text and clears
            // whatever parameters remain.
            result.finalScreenSettingList.AddRange(new DbCommDocumentSetting().GetLinkedFinalScreenSettings(document_erp_setting_id.ToString(), command));

            command.CommandText = @"
                SELECT id, name, int_value, string_value, decimal_value 
                FROM general_setting_hidden
            ";
            command.Parameters.Clear();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.generalSettingHiddenList.Add(new ResponseGeneralSettingHidden
                    {
                        id = DbCommHelper.GetIntFromReader(reader, "id"),
                        name = DbCommHelper.GetStringFromReader(reader, "name"),

                        intValue = DbCommHelper.GetIntNullableFromReader(reader, "int_value"),
                        stringValue = DbCommHelper.GetStringFromReader(reader, "string_value"),
                        decimalValue = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value")
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Reads at most one matching row. If none exists, the returned object keeps its default
        /// values instead of being null, so callers see a missing setting as an empty one.
        /// </summary>
        public static ResponseDocumentSetting getDocumentSpecificSetting(SqlCommand command, int document_erp_setting_id, int setting_type_id)
        {
            ResponseDocumentSetting documentSetting = new ResponseDocumentSetting();
            command.CommandText = @"SELECT id_setting_type, int_value, string_value, decimal_value 
                                    FROM document_setting WITH (NOLOCK)
                                    WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_erp_setting", document_erp_setting_id);
            command.Parameters.AddWithValue("@id_setting_type", setting_type_id);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    documentSetting.idSettingType = DbCommHelper.GetIntFromReader(reader, "id_setting_type");
                    documentSetting.intValue = DbCommHelper.GetIntNullableFromReader(reader, "int_value");
                    documentSetting.stringValue = DbCommHelper.GetStringFromReader(reader, "string_value");
                    documentSetting.decimalValue = DbCommHelper.GetDecimalNullableFromReader(reader, "decimal_value");
                }
            }

            return documentSetting;
        }

        /// <summary>
        /// Resolves the module from the document head, then reads the setting for it. ExecuteScalar
        /// gives null when no head matches and DBNull when the head has no module; both cases, and
        /// a value that does not parse, return an empty setting.
        /// </summary>
        public static ResponseDocumentSetting getDocumentSpecificSettingForDocument(SqlCommand command, int document_head_id, int setting_type_id)
        {
            int erp_document_setting_id = 0;
            command.CommandText = @"SELECT id_document_erp_setting 
                                    FROM document_head WITH (NOLOCK)
                                    WHERE id = @document_head_id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_head_id", document_head_id);
            object result = command.ExecuteScalar();

            if (result != null && result != DBNull.Value && Int32.TryParse(result.ToString(), out erp_document_setting_id))
            {
                return getDocumentSpecificSetting(command, erp_document_setting_id, setting_type_id);
            }
            else return new ResponseDocumentSetting();
        }
    }
}
