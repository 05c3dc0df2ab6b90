using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of locations.
    /// </summary>
    public class ResponseLocationList
    {
        public List<ResponseLocation> locationList;
    }
}
