/*
 * Detail list wrapper whose constructor creates the list empty, so callers can add to it at once;
 * the sum across all locations stays null until it is set.
 */
using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    public class ResponseDocumentPositionDetailList
    {
        public decimal? document_position_sum_all_locations;

        public List<ResponseDocumentPositionDetail> documentPositionDetailList;

        public ResponseDocumentPositionDetailList()
        {
            documentPositionDetailList = new List<ResponseDocumentPositionDetail>();
        }
    }
}
