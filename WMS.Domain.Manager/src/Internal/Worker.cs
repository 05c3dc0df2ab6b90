/*
 * Holds one worker's account data: name, PIN, disabled flag, group with its name and permission
 * list, ERP id, domain name, default printer and scale, address, working hours and version fields.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Worker (user of the terminals and the Manager) with PIN, group and its group permissions.
    /// </summary>
    public class Worker
    {
        public string full_name { get; set; }
        public string pin { get; set; }
        public int is_disabled { get; set; }
        public int? worker_id { get; set; }
        public int? id_worker_group { get; set; }
        /// <summary>
        /// The list is null until assigned, as no initializer is set.
        /// </summary>
        public List<WorkerGroupPermissions> workerGroupPermissions { get; set; }
        public string mandatory_version { get; set; }
        public string mandatory_version_path { get; set; }
        public string worker_group_name { get; set; }
        public string erp_id { get; set; }
        public string domain_name { get; set; }
        public int? id_printer { get; set; }
        public int? id_scale { get; set; }
        public string address { get; set; }
        /// <summary>
        /// Working hours are full DateTime? values, not time-of-day spans.
        /// </summary>
        public DateTime? working_hours_start { get; set; }
        public DateTime? working_hours_end { get; set; }
        public string printer_name { get; set; }
    }
}
