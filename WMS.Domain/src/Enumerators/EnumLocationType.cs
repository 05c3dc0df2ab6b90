/*
 * Two location type codes: 1 for common and 2 for floor.
 */
namespace WMS.Domain.Enumerators {
    public class EnumLocationType {
        public const int COMMON_LOCATION = 1;
        public const int FLOOR_LOCATION = 2;
    }
}
