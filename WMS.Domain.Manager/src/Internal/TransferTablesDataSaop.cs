/*
 * One record of data sent in an operation: an id, an insert time, a document head, an operation
 * name and the sent data, all plain properties.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class TransferTablesDataSaop
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Not nullable, unlike InsertDt in TransferTablesData, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _insert_datetime;

        public DateTime InsertDatetime
        {
            get { return _insert_datetime; }
            set { _insert_datetime = value; }
        }
        /// <summary>
        /// Here the document head is a string, not the nullable int DocumentHeadId used in
        /// TransferTablesData.
        /// </summary>
        private string _document_head;

        public string DocumentHead
        {
            get { return _document_head; }
            set { _document_head = value; }
        }
        private string _operation_name;

        public string OperationName
        {
            get { return _operation_name; }
            set { _operation_name = value; }
        }
        private string _sent_data;

        public string SentData
        {
            get { return _sent_data; }
            set { _sent_data = value; }
        }




        public TransferTablesDataSaop()
        {

        }
    }
}
