/*
 * Holds optional from and to root location ids; either may be null.
 */
namespace WMS.Domain.Android.Internal
{
    public class CargoRootLocations
    {
        public int? id_root_location_from;
        public int? id_root_location_to;
    }
}
