namespace WMS.Domain.Android.Request
{
    /// <summary>
    /// One document position of a document head entity.
    /// </summary>
    public class RequestDocumentPositionEntity
    {
        public decimal amount;
        public int documentHeadId;
        public int documentPositionId;
        public string productCode;
        public string productName;
        public string productSerial;
    }
}
