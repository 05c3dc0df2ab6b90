/*
 * Enum types whose members each take their value from an EnumStatus or IFC.BOOKKEEPING_TYPE
 * constant, so casting a member to int gives that constant's id.
 */
using WMS.Domain;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Code lists (šifranti) that the stock queries name, with the ids the database holds for
    /// them (EnumStatus, IFC.BOOKKEEPING_TYPE).
    /// </summary>
    public static class InternalSifrant
    {
        public enum SsccStatus
        {
            /// <summary>
            /// The member name differs from the constant it copies, and only the value links them.
            /// </summary>
            Finished_locked = EnumStatus.SSCC_INACTIVE
        }

        public enum BookkeepingType
        {
            Material = IFC.BOOKKEEPING_TYPE.PRODUCT
        }
    }

    public static class InternalWmsSettingSifrant
    {
        public enum DocumentStatus
        {
            aktiven = EnumStatus.ACTIVE_DOCUMENT
        }
    }

    public static class MobileProduct
    {
        public enum ProductStatus
        {
            Aktiven = EnumStatus.ACTIVE_PRODUCT,
            /// <summary>
            /// These members stay distinct only while the two EnumStatus constants hold different
            /// values.
            /// </summary>
            Neaktiven = EnumStatus.INACTIVE_PRODUCT
        }

        public enum ProductBarcodeStatus
        {
            Aktiven = EnumStatus.ACTIVE_BARCODE
        }
    }

    /// <summary>
    /// This enum is declared at namespace level, so it is named without a holder class.
    /// </summary>
    public enum WarehouseStatus
    {
        Aktiven = EnumStatus.ACTIVE_LOCATION
    }
}
