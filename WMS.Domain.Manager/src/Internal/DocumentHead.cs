/*
 * Holds one document's header data, its related customers and locations, and its child lists as
 * plain auto-properties with no logic. Nothing in the class validates, initialises or links
 * values, so callers may set each property on its own, in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Document head with its customers, locations, delivery data, custom fields and position list.
    /// </summary>
    public class DocumentHead
    {
        /// <summary>
        /// Non-nullable value properties such as this one read 0 or false until set, while the
        /// nullable ones read null, so an unset optional value can be told apart from zero.
        /// </summary>
        public int document_erp_setting_id { get; set; }
        public Location location_from { get; set; }
        public Location location_to { get; set; }
        /// <summary>
        /// The id here and the delivery_method string below are separate properties that the class
        /// never keeps in step; the same holds for id_customer_payer and customer_payer.
        /// </summary>
        public int? delivery_method_id { get; set; }
        public int? number_of_packages { get; set; }
        public int? id_device_licence { get; set; }
        public int? print_wms { get; set; }
        public int? print_erp { get; set; }
        public string gls_spain_uid { get; set; }
        public string gls_spain_codexp { get; set; }
        public string courier_package_number { get; set; }
        /// <summary>
        /// BindingList raises ListChanged when items are added or removed, so bound views follow
        /// the position list. It starts null, so a caller must assign a list before adding to it.
        /// </summary>
        public BindingList<DocumentPosition> documentPositionList { get; set; }
        public int document_head_id { get; set; }
        public int? id_delivery_carrier_setting { get; set; }
        public int? id_package_type { get; set; }
        public Customer customer_receiver { get; set; }
        public int Status { get; set; }
        public string wms_head_number { get; set; }
        public int document_type_id { get; set; }
        public string custom_field_1 { get; set; }
        public string custom_field_2 { get; set; }
        public Customer customer_payer { get; set; }
        /// <summary>
        /// Setting this flag does not fill marked_exported_by or marked_exported_date; each is
        /// written by whoever sets it.
        /// </summary>
        public bool marked_exported { get; set; }
        public BindingList<DocumentPickingLink> documentPickingLink { get; set; }
        public BindingList<AdditionalServices> documentServices { get; set; }
        public int? id_route_plan { get; set; }
        public string erp_head_number { get; set; }
        public PickingHeadDelivery picking_head_delivery { get; set; }
        public string contact_person { get; set; }
        public string contact_person_payer { get; set; }
        public DateTime? insertDt { get; set; }
        /// <summary>
        /// The date and name for each custom field sit beside custom_field_1 and custom_field_2 but
        /// are set independently of them.
        /// </summary>
        public DateTime? custom_field_1_date { get; set; }
        public DateTime? custom_field_2_date { get; set; }
        public string custom_field_1_name { get; set; }
        public string custom_field_2_name { get; set; }
        public string payment_method { get; set; }
        public string delivery_method { get; set; }
        public int? id_delivery_carrier { get; set; }
        public string insertWorkerName { get; set; }
        public string closeWorkerName { get; set; }
        public DateTime? closeDt { get; set; }
        public string marked_exported_by { get; set; }
        public DateTime? marked_exported_date { get; set; }
        public string export_note { get; set; }
        public string canceled_courier_package_number { get; set; }
        /// <summary>
        /// Plain List properties such as this one raise no change events, unlike the BindingList
        /// properties, so bound views are not told when items change.
        /// </summary>
        public List<DeliveryCarrierErrors> deliveryCarrierErrors { get; set; }
        public decimal? delivery_weight { get; set; }
        public string services { get; set; }
        public List<PositionDocumentLink> positionDocumentLinkList { get; set; }
        public string note { get; set; }
        public string internal_note { get; set; }
        public Customer customer_department { get; set; }
        public bool delivery_carrier_error { get; set; }
        /// <summary>
        /// The Int, Decimal, String and Datetime custom slots come three of each type, and this
        /// class gives none of them a meaning.
        /// </summary>
        public int? Int_value_custom { get; set; }
        public int? Int_value_custom_2 { get; set; }
        public int? Int_value_custom_3 { get; set; }
        public decimal? Decimal_value_custom { get; set; }
        public decimal? Decimal_value_custom_2 { get; set; }
        public decimal? Decimal_value_custom_3 { get; set; }
        public string String_value_custom { get; set; }
        public string String_value_custom_2 { get; set; }
        public string String_value_custom_3 { get; set; }
        public DateTime? Datetime_value_custom { get; set; }
        public DateTime? Datetime_value_custom_2 { get; set; }
        public DateTime? Datetime_value_custom_3 { get; set; }
        public decimal? total_volume { get; set; }
        public decimal? total_weight { get; set; }
        public bool cash_on_delivery { get; set; }
        public int consignment_payer { get; set; }
        public List<DocumentNote> documentNoteList { get; set; }
        public string document_description { get; set; }
        public int? id_customer_payer { get; set; }
        /// <summary>
        /// Each signature has a value, a text and a date as three independent properties, so a date
        /// may be present without a value, or the reverse.
        /// </summary>
        public string signature_warehouse_worker { get; set; }
        public string signature_warehouse_worker_text { get; set; }
        public DateTime? signature_warehouse_worker_date { get; set; }
        public string signature_delivery_worker { get; set; }
        public string signature_delivery_worker_text { get; set; }
        public DateTime? signature_delivery_worker_date { get; set; }
        public string signature_customer { get; set; }
        public string signature_customer_text { get; set; }
        public DateTime? signature_customer_date { get; set; }
    }
}
