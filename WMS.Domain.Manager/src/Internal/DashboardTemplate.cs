/*
 * Holds one saved dashboard layout with its refresh time and insert and change audit data.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Saved dashboard layout.
    /// </summary>
    public class DashboardTemplate
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The whole layout is stored as one string, and its format is set by the code that writes
        /// it.
        /// </summary>
        public string dashboard_layout { get; set; }
        public int refresh_time { get; set; }
        public int insert_worker_id { get; set; }
        public DateTime insert_date_time { get; set; }
        public int change_worker_id { get; set; }
        public DateTime change_date_time { get; set; }
    }
}
