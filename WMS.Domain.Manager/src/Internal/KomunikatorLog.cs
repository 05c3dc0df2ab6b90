/*
 * Log row holding an id, a version string and an insert time. Insert_date is not nullable, so an
 * unset value reads as DateTime.MinValue.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class KomunikatorLog
    {
        private int _id;
        private string _version_value;
        private DateTime _insert_date;

        public int Id { get => _id; set => _id = value; }
        public string Version_value { get => _version_value; set => _version_value = value; }
        public DateTime Insert_date { get => _insert_date; set => _insert_date = value; }
    }
}
