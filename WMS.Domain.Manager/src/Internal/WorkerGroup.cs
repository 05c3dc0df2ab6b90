using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Worker group with its permissions.
    /// </summary>
    public class WorkerGroup
    {
        public string name { get; set; }
        public int? group_id { get; set; }
        public List<WorkerGroupPermissions> WorkerGroupPermissions { get; set; }
    }
}
