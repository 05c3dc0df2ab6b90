/*
 * Gives inventory phases 1 and 2, which EnumStatus reuses as aliases.
 */
namespace WMS.Domain.Enumerators
{
    public class EnumInventoryPhase
    {
        public const int PHASE_1 = 1;
        public const int PHASE_2 = 2;
    }
}
