/*
 * Serializable wrapper holding an optional document position id, an optional sum across all
 * locations and a list of DocumentPositionViewLine.ProductPick items, which the constructor
 * creates empty.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Android.Internal;

namespace WMS.Domain.Android.Response
{
    [Serializable]
    public class ResponseNavigationPositionDetailListRefactored
    {
        public int? id_document_position;

        public decimal? document_position_sum_all_locations;

        public List<DocumentPositionViewLine.ProductPick> responseNavigationPositionDetailList;

        public ResponseNavigationPositionDetailListRefactored()
        {
            responseNavigationPositionDetailList = new List<DocumentPositionViewLine.ProductPick>();
        }
    }
}
