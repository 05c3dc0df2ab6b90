namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// A scale weight converted to an amount of the product it maps to.
    /// </summary>
    public class ResponseConversionWeightToProduct
    {
        public decimal amount;
        public ResponseProduct product;
        public ResponseScaleWeight weight;
    }
}
