/*
 * Pairs a document position detail id with the serial it had before and the serial it has now.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DocumentPositionDetailChangedSerial
    {
        public int Document_Position_Detail_Id;
        public string New_serial;
        public string Old_serial;
    }
}
