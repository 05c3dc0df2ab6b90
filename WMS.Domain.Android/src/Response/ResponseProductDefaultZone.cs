/*
 * Links a product and a root location to two ResponseLocationZone entries, either of which may be
 * null.
 */
namespace WMS.Domain.Android.Response
{
    public class ResponseProductDefaultZone
    {
        public int id;
        public int id_product;
        public int id_location_root;
        public ResponseLocationZone location_zone_1;
        public ResponseLocationZone location_zone_2;
    }
}
