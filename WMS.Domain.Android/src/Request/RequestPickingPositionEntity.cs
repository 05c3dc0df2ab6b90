namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// One picking position of a picking head entity.
    /// </summary>
    public class RequestPickingPositionEntity
    {
        public decimal amount;
        public int pickingHeadId;
        public int pickingPositionId;
        public string productCode;
        public string productName;
        public string productSerial;
    }
}
