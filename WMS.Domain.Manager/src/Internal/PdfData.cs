/*
 * Pairs a document head with a print template; both references start null until assigned.
 */
namespace WMS.Domain.Manager.Internal
{
    public class PdfData
    {
        private DocumentHead _document_head;
        private PrintTemplate _print_template;

        public DocumentHead Document_head { get => _document_head; set => _document_head = value; }
        public PrintTemplate Print_template { get => _print_template; set => _print_template = value; }
    }
}
