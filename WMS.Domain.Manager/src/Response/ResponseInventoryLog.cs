/*
 * Data holder for one inventory log entry: the inventory head it belongs to, an event type, when
 * it happened, the worker involved and two message texts. Every property reads and writes its
 * backing field directly with no validation.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseInventoryLog
    {
        private int _id;

        private int _id_inventory_head;

        private string _wms_head_number;

        private int _id_event_type;

        /// <summary>
        /// Non-nullable, so an entry built without a time reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _event_datetime;

        private int _id_worker;

        private string _worker_name;

        /// <summary>
        /// Message and customer message are separate fields; filling one does not fill the other.
        /// </summary>
        private string _message;

        private string _customer_message;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Id_inventory_head
        {
            get { return _id_inventory_head; }
            set { _id_inventory_head = value; }
        }

        public string Wms_head_number
        {
            get { return _wms_head_number; }
            set { _wms_head_number = value; }
        }

        public int Id_event_type
        {
            get { return _id_event_type; }
            set { _id_event_type = value; }
        }

        public DateTime Event_datetime
        {
            get { return _event_datetime; }
            set { _event_datetime = value; }
        }

        public int Id_worker
        {
            get { return _id_worker; }
            set { _id_worker = value; }
        }

        public string Worker_name
        {
            get { return _worker_name; }
            set { _worker_name = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string Customer_message
        {
            get { return _customer_message; }
            set { _customer_message = value; }
        }
    }
}
