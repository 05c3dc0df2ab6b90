namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// Truck data sent from the device.
    /// </summary>
    public class RequestTruckEntity
    {
        public string description;
        public decimal? maximalVolume;
        public decimal? maximalWeight;
        public string name;
        public string registryNumber;
        public int truckId;
    }
}
