/*
 * Describes one picking position for a document head and product: expected and summed amounts,
 * product type, optional detail, document position, navigated location and customer ids, and a
 * virtual flag.
 */
using System;

namespace WMS.Domain.Android.Request
{
    public class RequestPickingPositionPlaceholder
    {
        
        public int id_document_head;
        public int id_product;
        public decimal expected_amount;
        public int id_picking_position;
        public Nullable<int> id_picking_position_detail;
        public Nullable<int> id_document_position;
        public decimal sum_amount;
        public int id_product_type;
        public Nullable<int> id_location_navigated;
        public bool virtual_picking_position;
        public int id_worker;
        public Nullable<int> customerId;

    }
}
