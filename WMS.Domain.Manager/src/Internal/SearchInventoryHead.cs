/*
 * Describes one inventory head for a search list: a selection flag, id, WMS and ERP head numbers
 * with an ERP history value, status and phase, the opening and closing workers with their times,
 * linked issue and receive document heads, the warehouse, a full-inventory flag, the inventory
 * date, a flag for data taken from the actual state, and an export message. All members are plain
 * get and set pairs with no checks.
 */
using System;

namespace WMS.Domain.Manager.Internal
{
    public class SearchInventoryHead
    {
        /// <summary>
        /// Set to false explicitly, though a bool field already defaults to false; it is the only
        /// field in the class with an initializer.
        /// </summary>
        private bool selected_inventory = false;
        public bool Selected_inventory { get => selected_inventory; set => selected_inventory = value; }
        
        private int id;
        public int Id { get => id; set => id = value; }

        private string wms_head_number;
        public string Wms_head_number { get => wms_head_number; set => wms_head_number = value; }

        private string erp_head_number;
        public string Erp_head_number { get => erp_head_number; set => erp_head_number = value; }

        private string erp_head_number_history;
        public string Erp_head_number_history { get => erp_head_number_history; set => erp_head_number_history = value; }

        private int id_status;
        public int Id_status { get => id_status; set => id_status = value; }

        /// <summary>
        /// A plain integer phase with no range or order enforced; an unset value reads 0.
        /// </summary>
        private int inventory_phase;
        public int Inventory_phase { get => inventory_phase; set => inventory_phase = value; }

        /// <summary>
        /// Worker and warehouse members are object references that start null, and the matching
        /// times are nullable and also start null.
        /// </summary>
        private Worker openWorker;
        public Worker OpenWorker { get => openWorker; set => openWorker = value; }

        private DateTime? openWorkerDateTime;
        public DateTime? OpenWorkerDateTime { get => openWorkerDateTime; set => openWorkerDateTime = value; }

        private Worker closeWorker;
        public Worker CloseWorker { get => closeWorker; set => closeWorker = value; }

        private DateTime? closeWorkerDateTime;
        public DateTime? CloseWorkerDateTime { get => closeWorkerDateTime; set => closeWorkerDateTime = value; }

        /// <summary>
        /// The issue and receive links each pair a nullable head id with a head number string;
        /// nothing keeps the id and the number in step.
        /// </summary>
        private int? id_document_head_issue;
        public int? Id_document_head_issue { get => id_document_head_issue; set => id_document_head_issue = value; }

        private string wms_head_number_issue;
        public string Wms_head_number_issue { get => wms_head_number_issue; set => wms_head_number_issue = value; }

        private int? id_document_head_receive;
        public int? Id_document_head_receive { get => id_document_head_receive; set => id_document_head_receive = value; }

        private string wms_head_number_receive;
        public string Wms_head_number_receive { get => wms_head_number_receive; set => wms_head_number_receive = value; }

        private Location warehouse;
        public Location Warehouse { get => warehouse; set => warehouse = value; }

        private bool is_full_inventory;
        public bool Is_full_inventory { get => is_full_inventory; set => is_full_inventory = value; }

        private DateTime? inventory_date;
        public DateTime? Inventory_date { get => inventory_date; set => inventory_date = value; }

        private bool data_from_actual_state;
        public bool Data_from_actual_state { get => data_from_actual_state; set => data_from_actual_state = value; }

        private string export_message;
        public string Export_message { get => export_message; set => export_message = value; }
    }
}
