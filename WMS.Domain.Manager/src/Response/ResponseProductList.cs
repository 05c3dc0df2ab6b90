/*
 * Has no access modifier, so it is internal to its assembly; it wraps a product list that stays
 * null until assigned.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Response
{
    class ResponseProductList
    {
        private List<ResponseProduct> productList;

        public List<ResponseProduct> ProductList { get => productList; set => productList = value; }
    }
}
