namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Integer result of an operation.
    /// </summary>
    public class ResponseInteger
    {
        public int intVal;
    }
}
