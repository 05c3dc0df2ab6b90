/*
 * Header of one inventory count. It holds the WMS and ERP numbers, status and phase, who opened
 * and closed the count and when, the warehouse, links to issue and receive document heads and to
 * other inventory heads, the customer or supplier, and the list of counted positions. All members
 * are plain stored values, so nothing here moves Id_status between the Status values, fills the
 * close data or keeps the link fields consistent.
 */
using System;
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class InventoryHead
    {
        /// <summary>
        /// Values of id_status for an open (unlocked) and a closed (locked) count.
        /// </summary>
        public enum Status
        {
            /// <summary>
            /// Id_status is declared as int, not as Status, so compare it with a cast; for example,
            /// Id_status == (int)Status.Closed is true for 109.
            /// </summary>
            Open = 101,
            Closed = 109
        }

        private int id;
        private string wms_head_number;
        private string erp_head_number;
        private int id_status;
        /// <summary>
        /// Phase is an int separate from id_status; this class defines no phase values.
        /// </summary>
        private int inventory_phase;
        private Worker openWorker;
        /// <summary>
        /// Both date-times are nullable, so an open count can have a null CloseWorker and
        /// CloseWorkerDateTime; assigning a worker does not set a date.
        /// </summary>
        private DateTime? openWorkerDateTime;
        private Worker closeWorker;
        private DateTime? closeWorkerDateTime;
        /// <summary>
        /// The issue and receive links are nullable ids with their own number strings, stored
        /// independently, so an id can be set while its number is null, or the reverse.
        /// </summary>
        private int? id_document_head_issue;
        private string wms_head_number_issue;
        private int? id_document_head_receive;
        private string wms_head_number_receive;
        private Location warehouse;
        private bool is_full_inventory;
        private DateTime? inventory_date;
        private bool data_from_actual_state;
        /// <summary>
        /// Both lists are null until assigned. The class never creates them, so iterating or adding
        /// on a fresh instance needs a null check or an assignment first.
        /// </summary>
        private List<InventoryPosition> inventoryPositionList;
        private string export_message;
        private List<int> linkedInventoryHeadList;
        /// <summary>
        /// This is a separate string; assigning Erp_head_number does not append the old number to
        /// it.
        /// </summary>
        private string erp_head_number_history;
        /// <summary>
        /// Links to other heads exist in three independent forms: LinkedInventoryHeadList, the
        /// single Linked_inventory_head_id with its Linked_inventory_head text, and this flag. None
        /// is derived from another.
        /// </summary>
        private bool _is_connected_to_another_inventory;


        public int Id { get => id; set => id = value; }
        public string Wms_head_number { get => wms_head_number; set => wms_head_number = value; }
        public string Erp_head_number { get => erp_head_number; set => erp_head_number = value; }
        public string Erp_head_number_history { get => erp_head_number_history; set => erp_head_number_history = value; }
        public int Id_status { get => id_status; set => id_status = value; }
        public int Inventory_phase { get => inventory_phase; set => inventory_phase = value; }
        public Worker OpenWorker { get => openWorker; set => openWorker = value; }
        public DateTime? OpenWorkerDateTime { get => openWorkerDateTime; set => openWorkerDateTime = value; }
        public Worker CloseWorker { get => closeWorker; set => closeWorker = value; }
        public DateTime? CloseWorkerDateTime { get => closeWorkerDateTime; set => closeWorkerDateTime = value; }
        public int? Id_document_head_issue { get => id_document_head_issue; set => id_document_head_issue = value; }
        public string Wms_head_number_issue { get => wms_head_number_issue; set => wms_head_number_issue = value; }
        public int? Id_document_head_receive { get => id_document_head_receive; set => id_document_head_receive = value; }
        public string Wms_head_number_receive { get => wms_head_number_receive; set => wms_head_number_receive = value; }
        public Location Warehouse { get => warehouse; set => warehouse = value; }
        public bool Is_full_inventory { get => is_full_inventory; set => is_full_inventory = value; }
        public DateTime? Inventory_date { get => inventory_date; set => inventory_date = value; }
        public bool Data_from_actual_state { get => data_from_actual_state; set => data_from_actual_state = value; }
        public List<InventoryPosition> InventoryPositionList { get => inventoryPositionList; set => inventoryPositionList = value; }
        public List<int> LinkedInventoryHeadList { get => linkedInventoryHeadList; set => linkedInventoryHeadList = value; }
        public string Export_message { get => export_message; set => export_message = value; }
        public bool Is_connected_to_another_inventory { get => _is_connected_to_another_inventory; set => _is_connected_to_another_inventory = value; }


        #region Private Variables

        /// <summary>
        /// Id_location is a plain int and Warehouse is a Location object; neither is set from the
        /// other, so they can disagree unless both are assigned together.
        /// </summary>
        private int _id_location;
        private int? _linked_inventory_head_id;
        private string _linked_inventory_head;
        private int _document_erp_setting_id;
        private int? _id_customer_supplier;
        private string _customer_supplier_erp_code;
        private string _customer_supplier_name;

        #endregion
    
        #region Properties
        public int Id_location { get => _id_location; set => _id_location = value; }
        public int? Linked_inventory_head_id { get => _linked_inventory_head_id; set => _linked_inventory_head_id = value; }
        public string Linked_inventory_head { get => _linked_inventory_head; set => _linked_inventory_head = value; }
        public int Document_erp_setting_id { get => _document_erp_setting_id; set => _document_erp_setting_id = value; }
        public int? Id_customer_supplier { get => _id_customer_supplier; set => _id_customer_supplier = value; }
        public string Customer_supplier_erp_code { get => _customer_supplier_erp_code; set => _customer_supplier_erp_code = value; }
        public string Customer_supplier_name { get => _customer_supplier_name; set => _customer_supplier_name = value; }

        #endregion
    
    }
}
