/*
 * Numbers ERP systems one to four; zero, the default, names none.
 */
namespace WMS.Domain.Enumerators
{
    public enum EnumErpId
    {
        Pantheon = 1,
        SAOP = 2,
        Navision = 3,
        Pronet = 4
    }
}
