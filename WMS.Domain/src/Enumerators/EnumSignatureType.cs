/*
 * Numbers three signers from one; zero, the default value, names none.
 */
namespace WMS.Domain.Enumerators
{
    public enum EnumSignatureType
    {
        WAREHOUSE_KEEPER = 1,
        DELIVERY_MAN = 2,
        CUSTOMER = 3
    }
}
