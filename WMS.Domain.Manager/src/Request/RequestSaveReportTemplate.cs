using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Manager.Request
{
    /// <summary>
    /// Request to save a report template.
    /// </summary>
    public class RequestSaveReportTemplate
    {
        public PrintTemplate PrintTemplate { get; set; }
    }
}
