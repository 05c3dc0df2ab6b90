/*
 * Holds the WMS configuration for one ERP document type: how its numbers are formed and counted,
 * which inputs a user must supply, how scanned codes change amounts, when a document may close,
 * what is sent on export, and which printer and labels apply. Every private field is paired with
 * exactly one public property that reads and writes it directly, with no validation, conversion or
 * side effect, so a value comes back exactly as it was stored. On a new instance, booleans are
 * false and ints are 0. Strings, nullable ints and both lists are null until a caller assigns
 * them.
 */
namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// No constructor is declared, so only the implicit parameterless one exists, and every value
    /// has to be set after construction, either property by property or through an object
    /// initializer.
    /// </summary>
    public class Document
    {

        ///////////////////////////////////////
        // Privatni promene
        ///////////////////////////////////////
        private int _erp_setting_id;
        private string _erp_document_type; // kod typu dokumentu v ERP (napr. PDK)
        /// <summary>
        /// ToString returns this value unchanged, so it is the text shown wherever a Document is
        /// converted to a string; while it is unset, that text is null.
        /// </summary>
        private string _title;
        /// <summary>
        /// The mask is only stored here; this class neither checks its format nor inserts
        /// last_used_wms_num into it.
        /// </summary>
        private string _wms_mask; // maska cisla dokumentu
        /// <summary>
        /// This is a plain int. The nested DOCUMENT_TYPE enum names only 11, 12, 16 and 17, and
        /// casting any other number to that enum still succeeds but matches no named member.
        /// </summary>
        private int _document_type_id;
        private string _description; // informativni popis
        /// <summary>
        /// Nothing in this class increments either counter or keeps the WMS and ERP numbers in
        /// step. Both start at 0 on a new instance and accept any int, including negative numbers
        /// or a value lower than before.
        /// </summary>
        private int _last_used_wms_num; // naposled pouzite cislo v masce v navazne casrovne WMS
        private int _last_used_erp_num; // naposled pouzite cislo v masce v navazne casrovne ERP
        /// <summary>
        /// This is a plain int with no enum in this class, so any number is accepted.
        /// </summary>
        private int _id_status;
        /// <summary>
        /// The three *_required flags start false, so a Document built in code demands no source
        /// location, target location or department until they are set.
        /// </summary>
        private bool _location_from_required;
        private bool _location_to_required;
        private bool _department_required;
        private bool _add_pack_amount_on_position;
        private bool _default_order_confirm_status;
        /// <summary>
        /// This is a bool switch, not a count of packages.
        /// </summary>
        private bool _number_of_packages;
        private bool _block_export;
        private bool _convert_receive_to_sale_on_export;
        private bool _close_erp_document_on_export;
        private bool _disable_automatic_posting_in_erp;
        private bool _fefo_issue_mandatory;
        /// <summary>
        /// This is an int rather than a flag, so it can select among more than two behaviours; this
        /// class does not define which numbers are valid.
        /// </summary>
        private int _scanned_code_reflection;
        /// <summary>
        /// These four scan options are separate bools, and nothing here makes them mutually
        /// exclusive, so any combination, including all four true, can be stored.
        /// </summary>
        private bool _add_amount_in_gs1_when_scanned;
        private bool _add_amount_in_packing_when_scanned;
        private bool _fill_to_the_expected_quantity_when_scanned;
        private bool _add_one_piece_when_scanned;
        private bool _allow_issue_lot_not_on_stock;
        private bool _saop_get_pdf_for_document;
        /// <summary>
        /// This is nullable, so "no report chosen" is null rather than 0. It is stored
        /// independently of the bool above it, which may be true while this is null.
        /// </summary>
        private int? _saop_report_id_for_document;
        private int _worker_id;
        /// <summary>
        /// The two names are plain strings kept apart from custom_field_list; nothing here links
        /// list entries to these names or limits the list to two entries.
        /// </summary>
        private string _custom_field_1_name;
        private string _custom_field_2_name;
        /// <summary>
        /// The class never creates this list or document_setting_list. Both stay null until
        /// assigned, so code that adds entries to a fresh Document has to assign a list first.
        /// </summary>
        private System.Collections.Generic.List<CustomField> _custom_field_list;
        private System.Collections.Generic.List<DocumentSetting> _document_setting_list;
        /// <summary>
        /// This is an int, not a bool like the surrounding switches, so it can hold more than on
        /// and off; valid values are not defined here.
        /// </summary>
        private int _generate_label;
        private bool _allow_connecting_multiple_documents;
        private bool _export_position_note_to_saop_work_order;
        private bool _export_document_note_to_saop_work_order;
        private bool _export_user_to_saop_work_order;
        private bool _export_document_as_issue_with_consignment_warehouse;
        private bool _limit_amount_on_position_by_packages;
        private bool _hide_document_note;
        private bool _hide_document_internal_note;
        private bool _hide_position_note;
        private bool _hide_position_internal_note;
        private bool _automatically_confirm_all_locations_on_document;
        private bool _export_position_order;
        private bool _automatic_product_confirm;
        private bool _block_document_close_if_not_100_completed;
        /// <summary>
        /// This starts false on a new instance, so negative amounts on a position stay off until a
        /// caller sets it.
        /// </summary>
        private bool _allow_negative_amount_on_position;
        /// <summary>
        /// Each of the two note options below is followed by a *_string field holding its text.
        /// Flag and text are set separately, so the text may be null while its option is on.
        /// </summary>
        private bool _set_position_note_if_serial_or_date_not_as_expected;
        private string _set_position_note_if_serial_or_date_not_as_expected_string;
        private bool _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer;
        private string _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer_string;
        /// <summary>
        /// Unlike the two note options above it, this one is an int, so it can select more than on
        /// or off; its allowed values are not defined in this class.
        /// </summary>
        private int _set_document_note_if_position_note_for_serial_or_date_exists;
        private string _set_document_note_if_position_note_for_serial_or_date_exists_string;
        /// <summary>
        /// This is nullable, so a document without its own printer holds null rather than 0.
        /// </summary>
        private int? _id_printer;
        /// <summary>
        /// These are two separate bools next to id_printer. This class does not combine them with
        /// it or check that a printer id is set when either is true.
        /// </summary>
        private bool _default_printer_on_document;
        private bool _printer_priority_on_document;
        private bool _pantheon_show_certificate_warning;
        private bool _pantheon_show_note_warning;
        private bool _pantheon_show_description_warning;
        private bool _pantheon_show_technical_description_warning;
        private bool _serial_number_is_optional;
        private bool _pricer_enabled;
        private bool _jungheinrich_enabled;
        private bool _wms_order;
        private bool _show_route_plan_search;
        private bool _overwrite_document_with_pod;
        private bool _overwrite_document_with_wms_pdf;
        private bool _overwrite_clerk_id_with_worker_id;
        private bool _prevent_rescanning_same_barcode;
        private bool _allow_change_after_sscc_has_been_created;
        private bool _allow_mixed_palettes;
        private bool _scan_supplier_code_after_sscc_scan;
        private bool _order_stock_of_serials_by_fifo_on_picking_documents;
        /// <summary>
        /// The _1 and _2 flags are independent bools; setting one does not change the other.
        /// </summary>
        private bool _amount_must_match_amount_in_pack_1;
        private bool _amount_must_match_amount_in_pack_2;
        private bool _allow_empty_documents_to_be_closed;
        private bool _add_pod_document_to_vasco;
        private bool _prevent_document_close_unless_all_amount_on_sscc;
        private bool _send_sscc_to_erp;
        private bool _break_item_to_components;
        private bool _automatically_print_label_when_100_percent_processed;
        private bool _show_next_order_button;
        /// <summary>
        /// This is nullable, so "no previous setting id" is null, unlike erp_setting_id, which is a
        /// plain int defaulting to 0.
        /// </summary>
        private int? _last_used_document_erp_setting_id;
        private bool _show_product_zone;

        
        ///////////////////////////////////////
        // Gettery a Settery
        ///////////////////////////////////////
        public int erp_setting_id { get => _erp_setting_id; set => _erp_setting_id = value; }
        /// <summary>
        /// Any string is stored, including null or empty; nothing here checks it against a list of
        /// ERP codes.
        /// </summary>
        public string erp_document_type { get => _erp_document_type; set => _erp_document_type = value; }
        public string title { get => _title; set => _title = value; }
        public string wms_mask { get => _wms_mask; set => _wms_mask = value; }
        /// <summary>
        /// Setting this copies nothing from DocumentType. Document keeps its own
        /// location_from_required and location_to_required, set separately from DocumentType's
        /// flags of similar name.
        /// </summary>
        public int document_type_id { get => _document_type_id; set => _document_type_id = value; }
        public string description { get => _description; set => _description = value; }
        public int last_used_wms_num { get => _last_used_wms_num; set => _last_used_wms_num = value; }
        public int last_used_erp_num { get => _last_used_erp_num; set => _last_used_erp_num = value; }
        public int id_status { get => _id_status; set => _id_status = value; }
        public bool location_from_required { get => _location_from_required; set => _location_from_required = value; }
        public bool location_to_required { get => _location_to_required; set => _location_to_required = value; }
        public bool department_required { get => _department_required; set => _department_required = value; }
        /// <summary>
        /// This is a plain int that reads 0 when unset, unlike id_printer, which is nullable.
        /// </summary>
        public int worker_id { get => _worker_id; set => _worker_id = value; }
        public bool add_pack_amount_on_position { get => _add_pack_amount_on_position; set => _add_pack_amount_on_position = value; }
        public bool default_order_confirm_status { get => _default_order_confirm_status; set => _default_order_confirm_status = value; }
        /// <summary>
        /// The getter returns the stored List itself, not a copy, so entries added or removed
        /// through it change this Document's list; assigning null replaces the list entirely.
        /// </summary>
        public System.Collections.Generic.List<CustomField> custom_field_list { get => _custom_field_list; set => _custom_field_list = value; }
        public bool number_of_packages { get => _number_of_packages; set => _number_of_packages = value; }
        public bool block_export { get => _block_export; set => _block_export = value; }
        public bool convert_receive_to_sale_on_export { get => _convert_receive_to_sale_on_export; set => _convert_receive_to_sale_on_export = value; }
        public bool close_erp_document_on_export { get => _close_erp_document_on_export; set => _close_erp_document_on_export = value; }
        public bool disable_automatic_posting_in_erp { get => _disable_automatic_posting_in_erp; set => _disable_automatic_posting_in_erp = value; }
        public bool fefo_issue_mandatory { get => _fefo_issue_mandatory; set => _fefo_issue_mandatory = value; }
        public int scanned_code_reflection { get => _scanned_code_reflection; set => _scanned_code_reflection = value; }
        public bool add_amount_in_gs1_when_scanned { get => _add_amount_in_gs1_when_scanned; set => _add_amount_in_gs1_when_scanned = value; }
        public bool add_amount_in_packing_when_scanned { get => _add_amount_in_packing_when_scanned; set => _add_amount_in_packing_when_scanned = value; }
        public bool fill_to_the_expected_quantity_when_scanned { get => _fill_to_the_expected_quantity_when_scanned; set => _fill_to_the_expected_quantity_when_scanned = value; }
        public bool add_one_piece_when_scanned { get => _add_one_piece_when_scanned; set => _add_one_piece_when_scanned = value; }
        public bool allow_issue_lot_not_on_stock { get => _allow_issue_lot_not_on_stock; set => _allow_issue_lot_not_on_stock = value; }
        public bool saop_get_pdf_for_document { get => _saop_get_pdf_for_document; set => _saop_get_pdf_for_document = value; }
        public int? saop_report_id_for_document { get => _saop_report_id_for_document; set => _saop_report_id_for_document = value; }
        public string custom_field_1_name { get => _custom_field_1_name; set => _custom_field_1_name = value; }
        public string custom_field_2_name { get => _custom_field_2_name; set => _custom_field_2_name = value; }
        public int generate_label { get => _generate_label; set => _generate_label = value; }
        public bool allow_connecting_multiple_documents { get => _allow_connecting_multiple_documents; set => _allow_connecting_multiple_documents = value; }
        public bool export_position_note_to_saop_work_order { get => _export_position_note_to_saop_work_order; set => _export_position_note_to_saop_work_order = value; }
        public bool export_document_note_to_saop_work_order { get => _export_document_note_to_saop_work_order; set => _export_document_note_to_saop_work_order = value; }
        public bool export_user_to_saop_work_order { get => _export_user_to_saop_work_order; set => _export_user_to_saop_work_order = value; }
        public bool export_document_as_issue_with_consignment_warehouse { get => _export_document_as_issue_with_consignment_warehouse; set => _export_document_as_issue_with_consignment_warehouse = value; }
        public bool automatic_product_confirm { get => _automatic_product_confirm; set => _automatic_product_confirm = value; }
        public bool block_document_close_if_not_100_completed { get => _block_document_close_if_not_100_completed; set => _block_document_close_if_not_100_completed = value; }
        public bool allow_negative_amount_on_position { get => _allow_negative_amount_on_position; set => _allow_negative_amount_on_position = value; }
        public bool set_position_note_if_serial_or_date_not_as_expected { get => _set_position_note_if_serial_or_date_not_as_expected; set => _set_position_note_if_serial_or_date_not_as_expected = value; }
        public string set_position_note_if_serial_or_date_not_as_expected_string { get => _set_position_note_if_serial_or_date_not_as_expected_string; set => _set_position_note_if_serial_or_date_not_as_expected_string = value; }
        public bool set_position_note_if_serial_date_shorter_than_the_minimum_for_customer { get => _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer; set => _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer = value; }
        public string set_position_note_if_serial_date_shorter_than_the_minimum_for_customer_string { get => _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer_string; set => _set_position_note_if_serial_date_shorter_than_the_minimum_for_customer_string = value; }
        public int set_document_note_if_position_note_for_serial_or_date_exists { get => _set_document_note_if_position_note_for_serial_or_date_exists; set => _set_document_note_if_position_note_for_serial_or_date_exists = value; }
        public string set_document_note_if_position_note_for_serial_or_date_exists_string { get => _set_document_note_if_position_note_for_serial_or_date_exists_string; set => _set_document_note_if_position_note_for_serial_or_date_exists_string = value; }
        /// <summary>
        /// Like custom_field_list, the getter shares the stored list reference, so edits made
        /// through it affect this Document directly.
        /// </summary>
        public System.Collections.Generic.List<DocumentSetting> document_setting_list { get => _document_setting_list; set => _document_setting_list = value; }
        public bool serial_number_is_optional { get => _serial_number_is_optional; set => _serial_number_is_optional = value; }
        public bool limit_amount_on_position_by_packages { get => _limit_amount_on_position_by_packages; set => _limit_amount_on_position_by_packages = value; }
        public bool hide_document_note { get => _hide_document_note; set => _hide_document_note = value; }
        public bool hide_document_internal_note { get => _hide_document_internal_note; set => _hide_document_internal_note = value; }
        public bool hide_position_note { get => _hide_position_note; set => _hide_position_note = value; }
        public bool hide_position_internal_note { get => _hide_position_internal_note; set => _hide_position_internal_note = value; }
        public bool automatically_confirm_all_locations_on_document { get => _automatically_confirm_all_locations_on_document; set => _automatically_confirm_all_locations_on_document = value; }
        public bool export_position_order { get => _export_position_order; set => _export_position_order = value; }
        public int? id_printer { get => _id_printer; set => _id_printer = value; }
        public bool default_printer_on_document { get => _default_printer_on_document; set => _default_printer_on_document = value; }
        public bool printer_priority_on_document { get => _printer_priority_on_document; set => _printer_priority_on_document = value; }
        public bool pantheon_show_certificate_warning { get => _pantheon_show_certificate_warning; set => _pantheon_show_certificate_warning = value; }
        public bool pantheon_show_note_warning { get => _pantheon_show_note_warning; set => _pantheon_show_note_warning = value; }
        public bool pantheon_show_description_warning { get => _pantheon_show_description_warning; set => _pantheon_show_description_warning = value; }
        public bool pantheon_show_technical_description_warning { get => _pantheon_show_technical_description_warning; set => _pantheon_show_technical_description_warning = value; }
        public bool pricer_enabled { get => _pricer_enabled; set => _pricer_enabled = value; }
        public bool jungheinrich_enabled { get => _jungheinrich_enabled; set => _jungheinrich_enabled = value; }
        public bool wms_order { get => _wms_order; set => _wms_order = value; }
        public bool show_route_plan_search { get => _show_route_plan_search; set => _show_route_plan_search = value; }
        public bool overwrite_document_with_pod { get => _overwrite_document_with_pod; set => _overwrite_document_with_pod = value; }
        public bool overwrite_document_with_wms_pdf { get => _overwrite_document_with_wms_pdf; set => _overwrite_document_with_wms_pdf = value; }
        public bool overwrite_clerk_id_with_worker_id { get => _overwrite_clerk_id_with_worker_id; set => _overwrite_clerk_id_with_worker_id = value; }
        public bool prevent_rescanning_same_barcode { get => _prevent_rescanning_same_barcode; set => _prevent_rescanning_same_barcode = value; }
        public bool allow_change_after_sscc_has_been_created { get => _allow_change_after_sscc_has_been_created; set => _allow_change_after_sscc_has_been_created = value; }
        public bool allow_mixed_palettes { get => _allow_mixed_palettes; set => _allow_mixed_palettes = value; }
        public bool scan_supplier_code_after_sscc_scan { get => _scan_supplier_code_after_sscc_scan; set => _scan_supplier_code_after_sscc_scan = value; }
        public bool order_stock_of_serials_by_fifo_on_picking_documents { get => _order_stock_of_serials_by_fifo_on_picking_documents; set => _order_stock_of_serials_by_fifo_on_picking_documents = value; }
        public bool amount_must_match_amount_in_pack_1 { get => _amount_must_match_amount_in_pack_1; set => _amount_must_match_amount_in_pack_1 = value; }
        public bool amount_must_match_amount_in_pack_2 { get => _amount_must_match_amount_in_pack_2; set => _amount_must_match_amount_in_pack_2 = value; }
        public bool allow_empty_documents_to_be_closed { get => _allow_empty_documents_to_be_closed; set => _allow_empty_documents_to_be_closed = value; }
        public bool add_pod_document_to_vasco { get => _add_pod_document_to_vasco; set => _add_pod_document_to_vasco = value; }
        public bool prevent_document_close_unless_all_amount_on_sscc { get => _prevent_document_close_unless_all_amount_on_sscc; set => _prevent_document_close_unless_all_amount_on_sscc = value; }
        public bool send_sscc_to_erp { get => _send_sscc_to_erp; set => _send_sscc_to_erp = value; }
        public bool break_item_to_components { get => _break_item_to_components; set => _break_item_to_components = value; }
        public bool automatically_print_label_when_100_percent_processed { get => _automatically_print_label_when_100_percent_processed; set => _automatically_print_label_when_100_percent_processed = value; }
        public bool show_next_order_button { get => _show_next_order_button; set => _show_next_order_button = value; }
        public int? last_used_document_erp_setting_id { get => _last_used_document_erp_setting_id; set => _last_used_document_erp_setting_id = value; }
        /// <summary>
        /// The public name here is show_location_zone while the backing field is
        /// _show_product_zone, so code that maps by property name, such as serializers or data
        /// binding, sees show_location_zone.
        /// </summary>
        public bool show_location_zone { get => _show_product_zone; set => _show_product_zone = value; }

        /// <summary>
        /// Returns title as is, so an unset title gives null rather than the type name that
        /// object.ToString would otherwise produce.
        /// </summary>
        public override string ToString()
        {
            return this.title;
        }

        /// <summary>
        /// The document types EditDocument pairs a picking order with its output document by
        /// (document_type_id), with the numbers the 010 EditDocument uses for them.
        /// </summary>
        public enum DOCUMENT_TYPE
        {
            /// <summary>
            /// The values are explicit and not consecutive, so only these four numbers have names.
            /// Enum.IsDefined(typeof(DOCUMENT_TYPE), document_type_id) tells whether a stored id is
            /// one of them.
            /// </summary>
            SALE = 11,
            SHOPPING = 12,
            PICKING_OUT = 16,
            SHOPPING_PICKING_OUT = 17
        }
    }
}
