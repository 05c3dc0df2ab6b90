using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using WMS.Domain.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Print.Enums;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.SupportClasses
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// A bit column's two values as numbers.
        /// </summary>
        public enum BooleanBinaryEnum
        {
            ENUM_FALSE = 0,
            ENUM_TRUE = 1
        }

        /// <summary>
        /// Inventory head log event types of the actions the scanners and the Manager report
        /// (EnumEventType).
        /// </summary>
        public enum AndroidLogInventoryHeadActions
        {
            OnDocumentHeadPositionScrolled = EnumEventType.INVENTORY_SET_DEFAULT_LOCATION
        }

        /// <summary>
        /// Prints the labels of a closed document on the label printer at socket (host:port): the
        /// default label templates of the document's type (DbCommLabelPrinter.GetDocumentLabelList)
        /// rendered with the document's data to PDF, one label per package of packageIdList, else
        /// defaultNumberOfPackages, for the document and each of documentHeadIdList. Each label is
        /// sent on a connection of its own. The caller runs it in a background task, so errors are
        /// logged.
        /// </summary>
        public static void printDocumentLabels(int documentHeadId, string socket, List<string> packageIdList, string workerId, string defaultNumberOfPackages, List<string> documentHeadIdList, string connectionString)
        {
            try
            {
                string[] hostPort = socket.Split(':');
                int labelCount = packageIdList != null ? packageIdList.Count : Convert.ToInt32(defaultNumberOfPackages);
                List<int> documentHeadIds = new List<int> { documentHeadId };
                if (documentHeadIdList != null)
                    documentHeadIds.AddRange(documentHeadIdList.Select(int.Parse));

                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    foreach (int id in documentHeadIds)
                    {
                        foreach (DbCommLabelPrinter.DocumentLabel label in DbCommLabelPrinter.GetDocumentLabelList("all", id, true, command).list_of_values)
                        {
                            byte[] pdf = Convert.FromBase64String(new DbCommOther().GetGeneratedReportPDF(id, label.template_id, (int)PrintTemplateTypes.DOCUMENT, Convert.ToInt32(workerId), command).Result);
                            if (pdf.Length == 0)
                                continue;
                            for (int i = 0; i < labelCount; i++)
                                using (TcpClient printer = new TcpClient(hostPort[0], Convert.ToInt32(hostPort[1])))
                                    printer.GetStream().Write(pdf, 0, pdf.Length);
                            Serilog.Log.Information($"printDocumentLabels -> DocumentHead ID: {id}, template {label.template_id}: {labelCount} labels sent to {socket}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"printDocumentLabels -> DocumentHead ID: {documentHeadId}, error: {getAllExceptions(ex)}");
            }
        }

        /// <summary>
        /// The first document setting of type settingTypeId among the given document types (all of
        /// them when the list is null), only among inventory document types when
        /// inventoryHeadExists. Null when there is none.
        /// </summary>
        public static ResponseDocumentSetting GetDocumentSetting(SqlCommand command, List<int> documentErpSettingIds = null, bool inventoryHeadExists = false, int settingTypeId = 0)
        {
            List<string> conditions = new List<string> { "id_setting_type = @id_setting_type" };
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_setting_type", settingTypeId);

            if (documentErpSettingIds != null)
            {
                List<string> names = new List<string>();
                for (int i = 0; i < documentErpSettingIds.Count; i++)
                {
                    names.Add("@id_document_erp_setting_" + i);
                    command.Parameters.AddWithValue("@id_document_erp_setting_" + i, documentErpSettingIds[i]);
                }
                conditions.Add(names.Count == 0 ? "1 = 0" : "id_document_erp_setting IN (" + string.Join(", ", names) + ")");
            }
            if (inventoryHeadExists)
            {
                conditions.Add("id_document_erp_setting IN (SELECT id FROM document_erp_setting WHERE id_document_type = @inventory_document_type)");
                command.Parameters.AddWithValue("@inventory_document_type", (int)EnumDocumentType.WAREHOUSE_INVENTORY);
            }

            command.CommandText = "SELECT TOP 1 id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value FROM document_setting " +
                                  "WHERE " + string.Join(" AND ", conditions) + " ORDER BY id_document_erp_setting";

            using (SqlDataReader dr = command.ExecuteReader())
            {
                if (dr.Read())
                {
                    return new ResponseDocumentSetting
                    {
                        Id_document_erp_setting = DbCommHelper.GetIntFromReader(dr, "id_document_erp_setting"),
                        Id_setting_type = DbCommHelper.GetIntFromReader(dr, "id_setting_type"),
                        Int_value = DbCommHelper.GetIntNullableFromReader(dr, "int_value"),
                        String_value = DbCommHelper.GetStringFromReader(dr, "string_value"),
                        Decimal_value = DbCommHelper.GetDecimalFromReader(dr, "decimal_value")
                    };
                }
            }
            return null;
        }
    }
}
