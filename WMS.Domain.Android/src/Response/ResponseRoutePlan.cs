using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Route plan row. The date travels as the string route_date; route_date_dt is a typed view
    /// over it.
    /// </summary>
    public class ResponseRoutePlan
    {
        public int id_route_plan;
        public int id_status;
        public int id_truck;
        public int id_worker;
        public bool is_empty;
        public int number_of_packages;
        public string route_name;
        public string truck_name;
        public string truck_registry_number;
        public string worker_name;
        public string route_date;

        /// <summary>
        /// Typed view over route_date, kept out of the data contract so only the string travels.
        /// Null or empty text reads as null.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? route_date_dt
        {
            get
            {
                if (String.IsNullOrEmpty(route_date)) return null;
                else
                    return DateTime.ParseExact(route_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                if (value == null) route_date = null;
                else route_date = ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }
    }
}
