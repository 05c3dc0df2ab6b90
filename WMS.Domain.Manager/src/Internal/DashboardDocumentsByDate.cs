/*
 * Pairs a close date with a number of documents; an unset date reads DateTime.MinValue and an
 * unset count reads 0.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class DashboardDocumentsByDate
    {
        private DateTime _closeDate;
        private int _numOfDocuments;

        public DateTime CloseDate { get => _closeDate; set => _closeDate = value; }
        public int NumOfDocuments { get => _numOfDocuments; set => _numOfDocuments = value; }
    }
}
