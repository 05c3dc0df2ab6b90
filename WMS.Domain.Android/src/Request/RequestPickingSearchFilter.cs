using System;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Request
{
    public class RequestPickingSearchFilter {
        /// <summary>
        /// Id document_worker
        /// </summary>
        public int? worker_id;
        /// <summary>
        /// Id partnerja
        /// </summary>
        public int? customer_id;
        /// <summary>
        /// ERP številka
        /// </summary>
        public String erp_number;
        /// <summary>
        /// WMS številka
        /// </summary>
        public String wms_number;
        /// <summary>
        /// Polje 1
        /// </summary>
        public String custom_field_1;
        /// <summary>
        /// Polje 2
        /// </summary>
        public String custom_field_2;
        /// <summary>
        /// Id načina dostave
        /// </summary>
        public int? delivery_method_id;
        /// <summary>
        /// Id načina plačila
        /// </summary>
        public int? payment_method_id;
        /// <summary>
        /// Id Route plana
        /// </summary>
        public int? route_plan_id;
        /// <summary>
        /// Document_type
        /// </summary>
        public int? document_type_id;
        /// <summary>
        /// Document_book_id
        /// </summary>
        public int? document_book_id;
        /// <summary>
        /// Picking type 0 navadno prodaja, 1 interni premik, 2 vračilo blaga
        /// </summary>
        public int? picking_type;
        /// <summary>
        /// The date is passed as a string. Its format is not fixed here.
        /// </summary>
        public string order_date_from;
        public string product_code;
        /// <summary>
        /// Offset
        /// </summary>
        public int? offset;
        /// <summary>
        /// Limit
        /// </summary>
        public int? limit;
        /// <summary>
        /// Null means status is not filtered.
        /// </summary>
        public int? status;
        // Id dokument glave ki se išče
        public int? id_document_head;
        // Id_document_erp_setting
        public int? id_document_erp_setting;
        // Search content
        public string content;

        /// <summary>
        /// Extra filter settings beyond the named fields.
        /// </summary>
        public List<FilterSetting> filterSettingList;
    }
}
