/*
 * Attaches a note to a position id, with an optional worker id.
 */
namespace WMS.Domain.Android.Request
{
    public class RequestPositionNote
    {
        public int PositionID;
        public string PositionNote;
        public int? WorkerId;
    }
}
