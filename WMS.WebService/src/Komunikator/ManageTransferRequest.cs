/*
 * Inserts one stock transfer request row into transfer_request on a connection it opens and closes
 * itself.
 */
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Komunikator
{
    public class ManageTransferRequest
    {
        /// <summary>
        /// Returns true whenever the insert does not throw; database errors propagate to the
        /// caller. Each property is passed as given, with no mapping of null to DBNull.Value.
        /// </summary>
        public static bool insertRequest(string connectionString, TransferRequest transferRequest)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = conn.CreateCommand())
            {
                conn.Open();

                command.CommandText = @"INSERT INTO transfer_request (prim_code, item, subject, stock, warehouse_stock, doc_order) 
                                                            VALUES (@prim_code, @item, @subject, @stock, @warehouse_stock, @doc_order)";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@prim_code", transferRequest.Prim_code);
                command.Parameters.AddWithValue("@item", transferRequest.Item);
                command.Parameters.AddWithValue("@subject", transferRequest.Subject);
                command.Parameters.AddWithValue("@stock", transferRequest.Stock);
                command.Parameters.AddWithValue("@warehouse_stock", transferRequest.Warehouse_stock);
                command.Parameters.AddWithValue("@doc_order", transferRequest.Doc_order);

                command.ExecuteNonQuery();

                return true;
            }
        }
    }
}
