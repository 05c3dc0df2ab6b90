/*
 * Data-access helpers on DocumentHeadMethods. Two of them open their own SQL connection from a
 * connection string and pass a fresh command to the MasterData list queries. The other three run
 * one scalar query on a command the caller supplies. Each of those three climbs from a document
 * position, a position detail or a head to the owning head id or the customer id. Each one clears
 * the command's parameters before binding its own, so one command can serve several of these calls
 * in turn.
 */
using System;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public partial class DocumentHeadMethods
    {
        public static ResponseWorkerList GetWorkerList(string content, int offset, int limit, int id_document_erp_setting, bool useWorkerGroupPermission20, string connectionString)
        {
            // The connection and the command exist only for this call. Both are disposed when the
            // list returns, and also when MasterData throws.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getWorkerList(command, content, offset, limit, id_document_erp_setting, useWorkerGroupPermission20);
            }
        }

        public static ResponseDocumentTypeList GetDocumentTypeList(string content, int offset, int limit, int idDocumentType, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();
                return MasterData.getDocumentTypeList(command, content, offset, limit, idDocumentType);
            }
        }

        /// <summary>
        /// The document head of a document position. An unknown position gives 0.
        /// </summary>
        public static int GetDocumentHeadIdFromPosition(SqlCommand command, int id_document_position)
        {
            command.CommandText = "SELECT id_document_head FROM document_position WHERE id = @id_document_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position", id_document_position);
            // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null) gives 0;
            // this is how an unknown position becomes 0. A row whose id_document_head is NULL
            // returns DBNull, which Convert.ToInt32 does not accept.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// The document head of a document position detail. An unknown detail gives 0.
        /// </summary>
        public static int GetDocumentHeadIdFromPositionDetail(SqlCommand command, int id_document_position_detail)
        {
            // The detail is joined to its position to reach the head. A detail whose position row
            // is missing yields no row, so the result is 0, the same as an unknown detail.
            command.CommandText = "SELECT dp.id_document_head FROM document_position_detail dpd " +
                "JOIN document_position dp ON dp.id = dpd.id_document_position " +
                "WHERE dpd.id = @id_document_position_detail";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_position_detail", id_document_position_detail);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// The customer of a document head, or null when it has none or the head is unknown.
        /// </summary>
        public static int? GetDocumentCustomerIdFromHeadId(SqlCommand command, int id_document_head)
        {
            command.CommandText = "SELECT id_customer FROM document_head WHERE id = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            object value = command.ExecuteScalar();
            // Unlike the two helpers above, both cases end as null here: no row (null) and a NULL
            // column (DBNull).
            return value == null || value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
        }
    }
}
