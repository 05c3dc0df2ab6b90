/*
 * Two negative codes report what happened to details at a position or location.
 */
namespace WMS.Domain.Enumerators {
    public enum EnumDetailAction {
        PositionContainsNoDetails       = -2,
        DetailsDeletedOnLocation        = -3
    }
}
