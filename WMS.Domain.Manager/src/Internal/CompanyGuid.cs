using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Identity of the company database.
    /// </summary>
    public class CompanyGuid
    {
        public string Guid { get; set; }
        public string Hash { get; set; }
    }
}
