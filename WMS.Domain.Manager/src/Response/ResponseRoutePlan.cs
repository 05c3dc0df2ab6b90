/*
 * Data holder for a route plan: ids and names for the route, its worker and truck, a package
 * count, an empty flag and a status. The date is stored as a string and exposed two ways:
 * Route_date reads and writes the raw text, and route_date_dt converts between that text and a
 * nullable DateTime using the yyyy-MM-dd pattern.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace WMS.Domain.Manager.Response
{
    public class ResponseRoutePlan
    {
        private int id_route_plan;
        private string route_name;
        /// <summary>
        /// Backing store shared by Route_date and route_date_dt; whichever is set last decides what
        /// both return.
        /// </summary>
        private string route_date;
        private int id_worker;
        private string worker_name;
        private int id_truck;
        private string truck_name;
        private string truck_registry_number;
        private int number_of_packages;
        private bool is_empty;
        private int id_status;

        /// <summary>
        /// IgnoreDataMember keeps this property out of data-contract serialization, so only the
        /// string form travels.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? route_date_dt
        {
            get
            {
                // Null or empty text maps to null; any other text must match yyyy-MM-dd exactly
                // under the invariant culture, or ParseExact throws FormatException.
                if (string.IsNullOrEmpty(route_date))
                    return null;
                else
                    return DateTime.ParseExact(route_date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            set
            {
                // A null value clears the stored text; otherwise the date is written as four-digit
                // year, month and day under the invariant culture, with the time part dropped.
                if (!value.HasValue)
                {
                    route_date = null;
                }
                else
                {
                    route_date = value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
            }
        }


        public int Id_route_plan
        {
            get { return id_route_plan; }
            set { id_route_plan = value; }
        }

        public string Route_name
        {
            get { return route_name; }
            set { route_name = value; }
        }

        /// <summary>
        /// Raw access skips the format; text set here that does not match yyyy-MM-dd makes
        /// route_date_dt throw when read.
        /// </summary>
        public string Route_date
        {
            get { return route_date; }
            set { route_date = value; }
        }

        public int Id_worker
        {
            get { return id_worker; }
            set { id_worker = value; }
        }

        public string Worker_name
        {
            get { return worker_name; }
            set { worker_name = value; }
        }

        public int Id_truck
        {
            get { return id_truck; }
            set { id_truck = value; }
        }

        public string Truck_name
        {
            get { return truck_name; }
            set { truck_name = value; }
        }

        public string Truck_registry_number
        {
            get { return truck_registry_number; }
            set { truck_registry_number = value; }
        }

        public int Number_of_packages
        {
            get { return number_of_packages; }
            set { number_of_packages = value; }
        }

        /// <summary>
        /// Stored flag, not computed from Number_of_packages, so the two can disagree.
        /// </summary>
        public bool Is_empty
        {
            get { return is_empty; }
            set { is_empty = value; }
        }

        public int Id_status
        {
            get { return id_status; }
            set { id_status = value; }
        }
    }
}
