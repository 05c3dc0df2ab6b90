/*
 * Bundles a product with its serial list and a list of serial ids marked as deleted, so one object
 * carries both the current serials and the removals. Both lists start null, not empty.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class ProductSerialCombined
    {
        private Product _product;
        private List<ProductSerial> _productSerialList;
        private List<int> _deletedProductSerialIdList;

        public Product product{ get { return _product; } set { _product = value; } }
        public List<ProductSerial> productSerialList{ get { return _productSerialList; } set { _productSerialList = value; } }
        public List<int> deletedProductSerialIdList{ get { return _deletedProductSerialIdList; } set { _deletedProductSerialIdList = value; } }
    }
}
