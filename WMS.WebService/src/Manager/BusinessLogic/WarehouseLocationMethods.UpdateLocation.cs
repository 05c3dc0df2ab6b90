using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    public partial class WarehouseLocationMethods
    {
        /// <summary>
        /// Saves an edited location like EditLocation. The caller names no worker, so the change
        /// is stamped with worker 0.
        /// </summary>
        public static bool UpdateLocation(Location location, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    connection.Open();

                    return new DbCommLocation().EditLocation(command, location, 0);
                }
            }
        }
    }
}
