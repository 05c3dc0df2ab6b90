/*
 * Holds a product id and a root location id, both plain ints that default to 0, plus two optional
 * zone location ids.
 */
namespace WMS.Domain.Manager.Request
{
    public class RequestProductDefaultZone
    {
        int _id_product;
        int _id_location_root;
        /// <summary>
        /// Nullable, so either zone can stay null when it is not set.
        /// </summary>
        int? _id_location_zone_1;
        int? _id_location_zone_2;

        public int id_product { get { return _id_product; } set { _id_product = value; } }
        public int id_location_root { get { return _id_location_root; } set { _id_location_root = value; } }
        public int? id_location_zone_1 { get { return _id_location_zone_1; } set { _id_location_zone_1 = value; } }
        public int? id_location_zone_2 { get { return _id_location_zone_2; } set { _id_location_zone_2 = value; } }
    }
}
