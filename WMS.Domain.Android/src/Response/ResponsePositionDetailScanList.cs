/*
 * Serializable wrapper of scans for an optional position detail id; the constructor creates the
 * scan list empty, so it can be added to at once.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    [Serializable]
    public class ResponsePositionDetailScanList
    {
        public int? id_document_position_detail;
        public List<ResponsePositionDetailScan> responsePositionDetailScanList;

        public ResponsePositionDetailScanList()
        {
            responsePositionDetailScanList = new List<ResponsePositionDetailScan>();
        }
    }
}
