/*
 * One row of transfer data: an id, an optional document head id, an optional insert time, the XML
 * payload as a string, and a transfer type string.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Klasa prikazuje sve podatke u tablicama transfer_in, transfer_out i xml_schema_transfer_out
    /// </summary>
    public class TransferTablesData
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// DocumentHeadId and InsertDt are nullable, so a row with no document head or no time can
        /// be held; null differs from 0 or DateTime.MinValue.
        /// </summary>
        private int? _documentHeadId;

        public int? DocumentHeadId
        {
            get { return _documentHeadId; }
            set { _documentHeadId = value; }
        }
        private DateTime? _insertDT;

        public DateTime? InsertDt
        {
            get { return _insertDT; }
            set { _insertDT = value; }
        }
        private string _xml;

        public string Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }
        private string _transfer_type;

        public string TransferType
        {
            get { return _transfer_type; }
            set { _transfer_type = value; }
        }

    }
}
