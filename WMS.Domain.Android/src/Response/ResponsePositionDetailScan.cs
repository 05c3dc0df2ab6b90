/*
 * Serializable record linking one full scanned barcode to a document head and a position detail.
 */
using System;

namespace WMS.Domain.Android.Response
{
    [Serializable]
    public class ResponsePositionDetailScan
    {
        public int id_document_head;
        public int id_document_position_detail;
        public string scanned_barcode_full;
    }
}
