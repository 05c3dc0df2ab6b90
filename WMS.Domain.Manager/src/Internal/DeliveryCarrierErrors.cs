/*
 * Records one error tied to a document head: its id, the message, a free-text level and the time
 * it happened. EventDatetime reads DateTime.MinValue if never set.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class DeliveryCarrierErrors
    {
        int errorId;
        int documentHeadId;
        string errorMessage;
        string level;
        DateTime eventDatetime;

        public int ErrorId { get => errorId; set => errorId = value; }
        public int DocumentHeadId { get => documentHeadId; set => documentHeadId = value; }
        public string ErrorMessage { get => errorMessage; set => errorMessage = value; }
        public string Level { get => level; set => level = value; }
        public DateTime EventDatetime { get => eventDatetime; set => eventDatetime = value; }
    }
}
