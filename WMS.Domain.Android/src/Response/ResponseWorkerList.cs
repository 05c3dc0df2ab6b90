using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of workers.
    /// </summary>
    public class ResponseWorkerList
    {
        public List<ResponseWorker> workerList;
    }
}
