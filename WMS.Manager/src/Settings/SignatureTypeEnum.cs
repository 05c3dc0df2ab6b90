using WMS.Domain;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// The signature types EditDocument shows (id_signature_type), as IFC.SIGNATURE_TYPE numbers them.
    /// </summary>
    public enum SignatureTypeEnum
    {
        WAREHOUSE_KEEPER = IFC.SIGNATURE_TYPE.WAREHOUSE_KEEPER,
        DELIVERY_MAN = IFC.SIGNATURE_TYPE.DELIVERY_MAN,
        CUSTOMER = IFC.SIGNATURE_TYPE.CUSTOMER
    }
}
