/*
 * Exception with only a message, so callers can catch it by type apart from other exceptions.
 */
using System;

namespace WMS.Domain.Exceptions
{
    public class AuditException : Exception
    {
        public AuditException(string message) : base(message)
        {
        }
    }
}
