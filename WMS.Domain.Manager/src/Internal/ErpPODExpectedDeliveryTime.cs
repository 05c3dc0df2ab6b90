/*
 * Carries the expected delivery and preparation times for one ERP head number, keyed by route
 * plan, picking head and document head ids. It also holds the source and target warehouse names,
 * an internal note and a delete flag. Every property only reads or writes its own backing field
 * with no checks, so callers decide which ids and times are meaningful.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class ErpPODExpectedDeliveryTime
    {

        private int _route_plan_id;
        public int route_plan_id
        {
            get { return _route_plan_id; }
            set { _route_plan_id = value; }
        }

        private int _picking_head_id;
        public int picking_head_id
        {
            get { return _picking_head_id; }
            set { _picking_head_id = value; }
        }

        public int _document_head_id;
        public int document_head_id
        {
            get { return _document_head_id; }
            set { _document_head_id = value; }
        }

        private string _erp_head_number;
        public string erp_head_number
        {
            get { return _erp_head_number; }
            set { _erp_head_number = value; }
        }
       
        /// <summary>
        /// Both times are non-nullable DateTime, so a time that was never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _expected_delivery_time;
        public DateTime expected_delivery_time
        {
            get { return _expected_delivery_time; }
            set { _expected_delivery_time = value; }
        }
        private DateTime _expected_preparation_time;
        public DateTime expected_preparation_time
        {
            get { return _expected_preparation_time; }
            set { _expected_preparation_time = value; }
        }

        private string _warehouse_from;
        public string warehouse_from
        {
            get { return _warehouse_from; }
            set { _warehouse_from = value; }
        }

        private string _warehouse_to;
        public string warehouse_to
        {
            get { return _warehouse_to; }
            set { _warehouse_to = value; }
        }

        private string _internal_note;
        public string internal_note
        {
            get { return _internal_note; }
            set { _internal_note = value; }
        }

        /// <summary>
        /// The flag is only stored here; nothing in this class acts on it.
        /// </summary>
        private bool _delete;
        public bool delete
        {
            get { return _delete; }
            set { _delete = value; }
        }
   
    }
}
