using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of trucks.
    /// </summary>
    public class ResponseTruckList
    {
        public List<ResponseTruck> truckList;
    }
}
