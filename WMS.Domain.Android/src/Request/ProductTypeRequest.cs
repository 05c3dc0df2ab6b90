namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Product types as position requests name them; Normal is the standard product,
    /// IFC.PRODUCT_TYPE.N.
    /// </summary>
    public enum ProductTypeRequest
    {
        Normal = IFC.PRODUCT_TYPE.N
    }
}
