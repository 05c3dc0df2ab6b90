/*
 * Reads inventory positions and their history for handheld clients. Each method opens its own
 * connection and SqlCommand and delegates the query to DbCommInventory, without any transaction.
 */
using WMS.WebService.Android.DatabaseClasses;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;

namespace WMS.WebService.Android.BusinessLogic
{
    public class InventoryPositionMethods
    {

        /// <summary>
        /// Wraps the query result in a ResponseInventoryPositionList created up front. productId
        /// may be null and is passed through as is.
        /// </summary>
        public static ResponseInventoryPositionList GetInventoryPositionListByProductId(int document_head_id, int? productId, int worker_id, string connectionString)
        {
			ResponseInventoryPositionList inventoryPositionList = new ResponseInventoryPositionList();
			using ( SqlConnection connection = new SqlConnection( connectionString ) )
			{
				using( SqlCommand command = new SqlCommand( "", connection ) )
				{
					connection.Open();
					DbCommInventory dbCommInventory = new DbCommInventory();
					inventoryPositionList.inventoryPositionList = dbCommInventory.getInventoryPositionListByProductId( command, document_head_id, worker_id, productId );
				}
			}
			return inventoryPositionList;
        }

        public static List<ResponseInventoryPositionHistory> GetInventoryPositionHistory(string inventoryPositionId, string connectionString)
        {
            List<ResponseInventoryPositionHistory> responseInventoryPositionHistories = new List<ResponseInventoryPositionHistory>();
            using ( SqlConnection connection = new SqlConnection( connectionString ) )
            {
                using( SqlCommand command = new SqlCommand( "", connection ) )
                {
                    connection.Open();
                    DbCommInventory dbCommInventory = new DbCommInventory();
                    // int.Parse throws FormatException for a non-numeric id and OverflowException
                    // for one outside the int range, before the history query is sent. The list
                    // created above is replaced by the query result.
                    responseInventoryPositionHistories = dbCommInventory.getInventoryPositionHistory( int.Parse( inventoryPositionId ), command );
                }
            }
            return responseInventoryPositionHistories;
        }
    }
}
