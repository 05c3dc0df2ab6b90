/*
 * Holds one document head as plain public fields with no behaviour, so whatever builds it must set
 * every value and nothing is checked or derived here. The nullable fields (ids, dates,
 * document_sum_amount, erp_color) can stay null to mean "not set". The plain int and bool fields
 * fall back to 0 and false instead.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Android.Request;
using WMS.Domain.Manager.Internal;

namespace WMS.Domain.Android.Response
{
    /// <summary>
    /// Document head as the handheld sees it: customer, payer and delivery address, source and
    /// target location, notes, route and package data.
    /// </summary>
    public class ResponseDocumentHead
    {
        public DateTime? closeDt;
        public string closeWorkerName;
        public string courier_package_number;
        /// <summary>
        /// Each custom field pairs a text value with its own nullable date, and either can be set
        /// without the other.
        /// </summary>
        public string custom_field_1;
        public DateTime? custom_field_1_date;
        public string custom_field_2;
        public DateTime? custom_field_2_date;
        public string customer_address;
        public string customer_city;
        public string customer_country;
        public string customer_country_code;
        public int? customer_id;
        public string customer_name;
        /// <summary>
        /// The payer is held both as a Customer object and as the flat customer_payer_* fields, and
        /// nothing here keeps the two in step.
        /// </summary>
        public Customer customer_payer;
        public string customer_payer_city;
        public string customer_payer_country;
        public string customer_payer_country_code;
        public int? customer_payer_id;
        public string customer_payer_name;
        public string customer_payer_postal_code;
        public string customer_postal_code;
        /// <summary>
        /// The receiver is also a Customer object beside the flat customer_* and
        /// delivery_customer_* fields, with the same lack of syncing.
        /// </summary>
        public Customer customer_receiver;
        public string delivery_customer_address;
        public string delivery_customer_city;
        public string delivery_customer_country;
        public string delivery_customer_country_code;
        public string delivery_customer_name;
        public string delivery_customer_postal_code;
        public string delivery_note;
        public int delivery_order;
        public int document_erp_setting_id;
        public decimal? document_sum_amount;
        public string document_wms_head;
        public int? erp_color;
        public string erp_head_number;
        /// <summary>
        /// This is an int, not a bool, so readers compare it with a number.
        /// </summary>
        public int has_positions;
        public int id;
        public int? id_customer_department;
        public int? id_delivery_method;
        public int id_document_type;
        public int id_status;
        public DateTime? insertDt;
        public string insertWorkerName;
        public string internal_note;
        public string location_from_barcode;
        public int location_from_blockade;
        public bool location_from_has_descendants;
        public int? location_from_id;
        public string location_from_name;
        public string location_to_barcode;
        public int location_to_blockade;
        public bool location_to_has_descendants;
        public int? location_to_id;
        public string location_to_name;
        public string note;
        public int number_of_expected_packages;
        public int number_of_packages;
        public string payment_method_name;
        public int pickingDocumentType;
        public string pickingErpHead;
        public string pickingPredeterminedErpHead;
        public bool print_erp;
        public bool print_wms;
        public int production_type;
        public int route_plan_id;
        public int route_plan_id_worker;
        /// <summary>
        /// This reuses the request-side RequestSsccData type. It has no initializer, so it stays
        /// null unless filled.
        /// </summary>
        public List<RequestSsccData> sscc_list;
    }
}
