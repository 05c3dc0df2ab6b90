using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Stock lines offered for one document position.
    /// </summary>
    public class ResponseNavigationPositionDetailList
    {
        public decimal document_position_sum_all_locations;
        public int id_document_position;
        public List<ResponseNavigationPositionDetail> responseNavigationPositionDetailList;
    }
}
