/*
 * Stores one event log entry with numeric type and status ids, a message, the event time and a
 * type text held apart from Id_type. Event_datetime reads DateTime.MinValue if never set.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseEventLog
    {
        private int _id;
        private int _id_type;
        private string _message;
        private DateTime _event_datetime;
        private int _id_status;
        private string _type;

        public int Id { get => _id; set => _id = value; }
        public int Id_type { get => _id_type; set => _id_type = value; }
        public string Message { get => _message; set => _message = value; }
        public DateTime Event_datetime { get => _event_datetime; set => _event_datetime = value; }
        public int Id_status { get => _id_status; set => _id_status = value; }
        public string Type { get => _type; set => _type = value; }
    }
}
