/*
 * Describes one delivery route: its id and name, the assigned worker and truck by id and name, the
 * route date, an optional preparation date, route and stock statuses, optional total weight and
 * volume, and an optional expected return time for the worker. Fields are private and exposed
 * through lower-case get/set properties with no checks.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class Route
    {
        int _id;
        string _name;
        int _id_worker;
        string _worker_name;
        int _id_truck;
        string _truck_name;
        /// <summary>
        /// route_date is non-nullable while the preparation date and return time are nullable, so
        /// an unset route date reads as DateTime.MinValue but the other two read as null.
        /// </summary>
        DateTime _route_date;
        DateTime? _preparation_date;
        int _status;
        /// <summary>
        /// The totals are stored as given; nothing here sums them from picking positions or
        /// compares them with a truck's limits.
        /// </summary>
        decimal? _total_weight;
        decimal? _total_volume;
        int _stock_status;
        DateTime? _expected_worker_return_time;


        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int id_worker
        {
            get { return _id_worker; }
            set { _id_worker = value; }
        }

        public string worker_name
        {
            get { return _worker_name; }
            set { _worker_name = value; }
        }

        public int id_truck
        {
            get { return _id_truck; }
            set {  _id_truck = value; }
        }

        public string truck_name
        {
            get { return _truck_name; }
            set { _truck_name = value; }
        }

        public DateTime route_date
        {
            get { return _route_date; }
            set { _route_date = value; }
        }

        public DateTime? preparation_date
        {
            get { return _preparation_date; }
            set { _preparation_date = value; }
        }

        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        public decimal? total_weight
        {
            get { return _total_weight; }
            set { _total_weight = value; }
        }

        public decimal? total_volume
        {
            get { return _total_volume; }
            set { _total_volume = value; }
        }

        public int stock_status
        {
            get { return _stock_status; }
            set { _stock_status = value; }
        }

        public DateTime? expected_worker_return_time
        {
            get { return _expected_worker_return_time; }
            set { _expected_worker_return_time = value; }
        }

    }

}
