/*
 * Records a default zone assignment for one product: a root location with its code and name, up to
 * two optional zones each with an id and a name, the insert time, and the worker id and name. All
 * members are plain get and set pairs.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class ProductDefaultZone
    {
        /// <summary>
        /// Declared apart from the other fields, but its property sits with the others and works
        /// the same way; it reads 0 when unset.
        /// </summary>
        private int _id_worker;

        private int _id;
        private int _id_product;
        private int _id_location_root;
        private string _location_root_code;
        private string _location_root_name;
        /// <summary>
        /// Zone ids are nullable, so a missing zone is null, while the root id is a plain integer
        /// that reads 0 if unset. Nothing here requires zone 1 to be set before zone 2.
        /// </summary>
        private int? _id_location_zone_1;
        private string _location_zone_1_name;
        private int? _id_location_zone_2;
        private string _location_zone_2_name;
        private DateTime _insert_datetime;
        private string _worker_name;
        public int id { get { return _id; } set { _id = value; } }
        public int id_product { get { return _id_product; } set { _id_product = value; } }
        public int id_location_root { get { return _id_location_root; } set { _id_location_root = value; } }
        public string location_root_code { get { return _location_root_code; } set { _location_root_code = value; } }
        public string location_root_name { get { return _location_root_name; } set { _location_root_name = value; } }
        public int? id_location_zone_1 { get { return _id_location_zone_1; } set { _id_location_zone_1 = value; } }
        public string location_zone_1_name { get { return _location_zone_1_name; } set { _location_zone_1_name = value; } }
        public int? id_location_zone_2 { get { return _id_location_zone_2; } set { _id_location_zone_2 = value; } }
        public string location_zone_2_name { get { return _location_zone_2_name; } set { _location_zone_2_name = value; } }
        public DateTime insert_datetime { get { return _insert_datetime; } set { _insert_datetime = value; } }
        public int id_worker { get { return _id_worker; } set { _id_worker = value; } }
        public string worker_name { get { return _worker_name; } set { _worker_name = value; } }
    }
}
