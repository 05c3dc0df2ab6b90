using System.Collections.Generic;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// List of customers.
    /// </summary>
    public class ResponseCustomerList
    {
        public List<ResponseCustomer> customer_list;
    }
}
