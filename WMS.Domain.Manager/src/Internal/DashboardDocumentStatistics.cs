/*
 * Groups five dashboard counts of documents and orders by state: waiting, active, in progress,
 * closed, and documents without orders. The counts are independent integers. Nothing here keeps
 * them consistent with each other or rejects negatives, and an unset count reads 0.
 */
namespace WMS.Domain.Manager.Internal
{
    public class DashboardDocumentStatistics
    {
        private int _numOfWaitingDocuments;
        private int _numOfActiveOrders;
        private int _numOfInProgressOrders;
        private int _numOfClosedDocuments;
        private int _numOfDocumentsWithoutOrders;

        public int NumOfWaitingDocuments { get => _numOfWaitingDocuments; set => _numOfWaitingDocuments = value; }
        public int NumOfActiveOrders { get => _numOfActiveOrders; set => _numOfActiveOrders = value; }
        public int NumOfInProgressOrders { get => _numOfInProgressOrders; set => _numOfInProgressOrders = value; }
        public int NumOfClosedDocuments { get => _numOfClosedDocuments; set => _numOfClosedDocuments = value; }
        public int NumOfDocumentsWithoutOrders { get => _numOfDocumentsWithoutOrders; set => _numOfDocumentsWithoutOrders = value; }
    }
}
