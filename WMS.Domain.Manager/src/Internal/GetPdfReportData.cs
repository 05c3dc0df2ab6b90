/*
 * Names a document head and a template type for a PDF report request.
 */
namespace WMS.Domain.Manager.Internal
{
    public class GetPdfReportData
    {
        public int DocumentHeadId { get; set; }
        public int TemplateType { get; set; }
    }
}
