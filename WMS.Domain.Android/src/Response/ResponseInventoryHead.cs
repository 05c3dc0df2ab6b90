/*
 * Holds an inventory head for the handheld as public fields. Close and insert times are nullable,
 * so a head can have no close time, while ids are plain ints that default to 0.
 */
using System;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Inventory document head with its location, phase and status.
    /// </summary>
    public class ResponseInventoryHead
    {
        public DateTime? closeDt;
        public string closeWorkerName;
        public int document_erp_setting_id;
        public string document_wms_head;
        public string erp_head_number;
        /// <summary>
        /// has_positions is an int rather than a bool, so callers compare it to a number.
        /// </summary>
        public int has_positions;
        public int id;
        public int id_inventory_phase;
        public int id_status;
        public DateTime? insertDt;
        public string insertWorkerName;
        public string location_barcode;
        public bool location_has_descendants;
        public int? location_id;
        public string location_name;
        public int? location_to_blockade;
    }
}
