/*
 * Exception with only a message; WyUpdateHelper throws it when a client file's header does not
 * match.
 */
using System;

namespace WMS.Domain.Exceptions
{
    public class UpgradeInfoException : Exception
    {
        public UpgradeInfoException(string message)
            : base(message)
        {

        }
    }
}
