namespace WMS.Manager.Common.SupportClasses
{
    /// <summary>
    /// The message that ExceptionDeserializer.getCatchErrorDetail builds, for callers that keep it
    /// before showing it. It converts to and from the message text.
    /// </summary>
    public class CustomCatchError
    {
        public CustomCatchError(string message)
        {
            Message = message;
        }

        public string Message { get; set; }

        public static implicit operator CustomCatchError(string message)
        {
            return new CustomCatchError(message);
        }

        public static implicit operator string(CustomCatchError catchError)
        {
            return catchError?.Message;
        }

        public override string ToString()
        {
            return Message;
        }
    }
}
