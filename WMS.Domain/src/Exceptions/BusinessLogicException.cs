using System;

namespace WMS.Domain.Exceptions
{
    /// <summary>
    /// The message is an error code from EnumErrorMsg, with the underlying exception as inner.
    /// </summary>
    public class BusinessLogicException : Exception
    {
        public BusinessLogicException(string messageCode, Exception detail)
            : base(messageCode, detail)
        {
        }

        /// <summary>
        /// Error code alone, with no inner exception.
        /// </summary>
        public BusinessLogicException(string messageCode)
            : base(messageCode)
        {
        }
    }
}
