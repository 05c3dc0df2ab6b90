namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Weight read from a scale, or the error the read gave.
    /// </summary>
    public class ResponseScaleWeight
    {
        public bool error;
        public string error_message;
        public string unitOfWeight;
        public decimal weight;
    }
}
