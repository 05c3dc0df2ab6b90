/*
 * Data holder for one transfer log entry: event type id, message, time and a type text; properties
 * read and write fields with no checks.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseTransferLog
    {
        private int _id_event_type;

        private string _message;
        /// <summary>
        /// Non-nullable, so an unset time reads as DateTime.MinValue.
        /// </summary>
        private DateTime _event_datetime;

        /// <summary>
        /// Free text, kept apart from the numeric event type id.
        /// </summary>
        private string _type;

        public int Id_event_type
        {
            get
            {
                return _id_event_type;
            }

            set
            {
                _id_event_type = value;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }

            set
            {
                _message = value;
            }
        }

        public DateTime Event_datetime
        {
            get
            {
                return _event_datetime;
            }

            set
            {
                _event_datetime = value;
            }
        }

        public string Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }
    }
}
