using System;
using WMS.Domain.Manager.Response;

namespace WMS.WebService.Manager.BusinessLogic
{
    public partial class UpdateMethods
    {
        /// <summary>
        /// Upgrades the database to this version (mandatory client versions, new permission
        /// types). The first commit holds none of its upgrade steps; the database is created whole
        /// by Database/create.sh, so this throws NotImplementedException.
        /// </summary>
        public ResponseUpdateDbVersion UpdateDatabase(string connectionString)
        {
            throw new NotImplementedException();
        }
    }
}
