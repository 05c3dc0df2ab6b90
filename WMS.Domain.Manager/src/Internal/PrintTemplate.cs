/*
 * Describes one stored print template: id, name, report layout text, a default flag, who inserted
 * and changed it and when, and its template type id. PrintTemplateTypes groups these under a type
 * in its template_list.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class PrintTemplate
    {
        private int _id;
        private string _name;
        private string _report_layout;
        private bool _is_default;
        private int _insert_worker_id;
        private DateTime _insert_date_time;
        private int _change_worker_id;
        private DateTime _change_date_time;
        private int _print_template_type_id;

        /// <summary>
        /// Returns the raw name, so anything that formats the object through ToString shows the
        /// name, and an unset name yields null.
        /// </summary>
        public override string ToString()
        {
            return this._name;
        }

        public int id { get => _id; set => _id = value; }
        public string name { get => _name; set => _name = value; }
        public string report_layout { get => _report_layout; set => _report_layout = value; }
        public bool is_default { get => _is_default; set => _is_default = value; }
        public int insert_worker_id { get => _insert_worker_id; set => _insert_worker_id = value; }
        /// <summary>
        /// Both timestamps are non-nullable and read DateTime.MinValue when unset.
        /// </summary>
        public DateTime insert_date_time { get => _insert_date_time; set => _insert_date_time = value; }
        public int change_worker_id { get => _change_worker_id; set => _change_worker_id = value; }
        public DateTime change_date_time { get => _change_date_time; set => _change_date_time = value; }
        public int print_template_type_id { get => _print_template_type_id; set => _print_template_type_id = value; }
    }
}
