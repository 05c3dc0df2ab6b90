namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Position counts of a document and of its linked document.
    /// </summary>
    public class ResponseDocumentStatistic
    {
        public int document_positions_count;
        public int linked_document_positions_count;
    }
}
