namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Same shape as DocumentPositionDetailChangedSerial, but keyed by product id. These are public
    /// fields, not properties.
    /// </summary>
    public class ProductChangedSerial
    {
        public int Id_Product;
        public string New_serial;
        public string Old_serial;
    }
}
