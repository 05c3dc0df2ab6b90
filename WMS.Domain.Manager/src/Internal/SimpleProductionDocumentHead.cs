/*
 * Models one production document head. It holds WMS and ERP numbers, setting and type ids, payer,
 * receiver and department customers, source and target locations, a status, and insert, close and
 * positions workers with times. It also covers delivery and payment details, export marking, and
 * two custom fields, each with a date and a name. Three BindingLists hold linked heads of this
 * same type, split into issue, receive and excess, alongside lists of document notes, position
 * document links and delivery carrier errors. Every property is a plain accessor over its private
 * field, and no collection is created here, so each stays null until assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    public class SimpleProductionDocumentHead
    {       
        #region Stored fields
        int _document_head_id;
        string _wms_head_number;
        string _erp_head_number;
        int _document_erp_setting_id;
        int _document_type_id;
        /// <summary>
        /// Three separate Customer references; they may point at the same object or at different
        /// ones, and nothing here compares them.
        /// </summary>
        Customer _customer_payer;
        Customer _customer_receiver;
        Customer _customer_department;
        Location _location_from;
        Location _location_to;
        string _document_description;
        /// <summary>
        /// Plain int that reads 0 until set; no range is enforced.
        /// </summary>
        int _status;
        string _insertWorkerName;
        /// <summary>
        /// Nullable, so a missing insert time stays null. insertWorkerName is a separate string and
        /// can be set without it.
        /// </summary>
        DateTime? _insertDt;
        string _closeWorkerName;
        string _positionsWorkerName;
        DateTime? _closeDt;
        /// <summary>
        /// The id and the delivery_method string are stored independently; changing the id does not
        /// refresh the text.
        /// </summary>
        int? _delivery_method_id;
        /// <summary>
        /// Nullable, so null stays distinct from 0 packages. courier_package_number beside it is
        /// one string, not one entry per package.
        /// </summary>
        int? _number_of_packages;
        string _courier_package_number;
        /// <summary>
        /// The flag, its date and marked_exported_by are set independently; clearing the flag
        /// leaves the date and name as they were.
        /// </summary>
        bool _marked_exported;
        DateTime? _marked_exported_date;
        /// <summary>
        /// Each custom field has a text value, an optional date and a name string in separate
        /// fields, with no link enforced between them.
        /// </summary>
        string _custom_field_1;
        DateTime? _custom_field_1_date;
        string _custom_field_1_name;
        string _custom_field_2;
        DateTime? _custom_field_2_date;
        string _custom_field_2_name;
        /// <summary>
        /// Kept apart from closeDt; both are nullable and neither is derived from the other.
        /// </summary>
        DateTime? _document_closing_time;
        string _payment_method;
        string _delivery_method;
        string _marked_exported_by;
        string _export_note;
        /// <summary>
        /// BindingList raises ListChanged when items are added or removed, so controls bound to
        /// these lists can follow changes. The element type is this same class, so each linked head
        /// can carry its own linked lists in turn.
        /// </summary>
        BindingList<SimpleProductionDocumentHead> _simpleProductionLinkedDocumentsIssue;
        BindingList<SimpleProductionDocumentHead> _simpleProductionLinkedDocumentsReceive;
        BindingList<SimpleProductionDocumentHead> _simpleProductionLinkedDocumentsExcess;
        /// <summary>
        /// Plain List rather than BindingList, so adding notes, links or errors raises no change
        /// events.
        /// </summary>
        List<DocumentNote> _documentNoteList;
        List<PositionDocumentLink> _positionDocumentLinkList;
        List<DeliveryCarrierErrors> _deliveryCarrierErrors;
        #endregion

        #region Getters/Setters
        public int document_head_id
        {
            get { return _document_head_id; }
            set { _document_head_id = value; }
        }
        public string wms_head_number
        {
            get { return _wms_head_number; }
            set { _wms_head_number = value; }
        }
        public string erp_head_number
        {
            get { return _erp_head_number; }
            set { _erp_head_number = value; }
        }
        public int document_erp_setting_id
        {
            get { return _document_erp_setting_id; }
            set { _document_erp_setting_id = value; }
        }
        public int document_type_id
        {
            get { return _document_type_id; }
            set { _document_type_id = value; }
        }

        public Customer customer_payer
        {
            get { return _customer_payer; }
            set { _customer_payer = value; }
        }

        public Customer customer_receiver
        {
            get { return _customer_receiver; }
            set { _customer_receiver = value; }
        }

        public Customer customer_department
        {
            get { return _customer_department; }
            set { _customer_department = value; }
        }
        /// <summary>
        /// Linked documents
        /// </summary>
        public BindingList<SimpleProductionDocumentHead> simpleProductionLinkedDocumentsIssue
        {
            get { return _simpleProductionLinkedDocumentsIssue; }
            set { _simpleProductionLinkedDocumentsIssue = value; }
        }
        /// <summary>
        /// Linked documents
        /// </summary>
        public BindingList<SimpleProductionDocumentHead> simpleProductionLinkedDocumentsReceive
        {
            get { return _simpleProductionLinkedDocumentsReceive; }
            set { _simpleProductionLinkedDocumentsReceive = value; }
        }

        /// <summary>
        /// Linked documents
        /// </summary>
        public BindingList<SimpleProductionDocumentHead> simpleProductionLinkedDocumentsExcess
        {
            get { return _simpleProductionLinkedDocumentsExcess; }
            set { _simpleProductionLinkedDocumentsExcess = value; }
        }

        /// <summary>
        /// The only PascalCase member here; code that binds or serializes by member name must use
        /// this exact spelling.
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public List<DocumentNote> documentNoteList
        {
            get { return _documentNoteList; }
            set { _documentNoteList = value; }
        }
        public List<PositionDocumentLink> positionDocumentLinkList
        {
            get { return _positionDocumentLinkList; }
            set { _positionDocumentLinkList = value; }
        }
        public List<DeliveryCarrierErrors> deliveryCarrierErrors
        {
            get { return _deliveryCarrierErrors; }
            set { _deliveryCarrierErrors = value; }
        }
        public Location location_from
        {
            get { return _location_from; }
            set { _location_from = value; }
        }
        public Location location_to
        {
            get { return _location_to; }
            set { _location_to = value; }
        }
        public string document_description
        {
            get { return _document_description; }
            set { _document_description = value; }
        }
        public string insertWorkerName
        {
            get { return _insertWorkerName; }
            set { _insertWorkerName = value; }
        }
        public DateTime? insertDt
        {
            get { return _insertDt; }
            set { _insertDt = value; }
        }
        public string closeWorkerName
        {
            get { return _closeWorkerName; }
            set { _closeWorkerName = value; }
        }
        public DateTime? closeDt
        {
            get { return _closeDt; }
            set { _closeDt = value; }
        }
        public string positionsWorkerName
        {
            get { return _positionsWorkerName; }
            set { _positionsWorkerName = value; }
        }
        public int? delivery_method_id
        {
            get { return _delivery_method_id; }
            set { _delivery_method_id = value; }
        }
        /// <summary>
        /// From here the properties use expression-bodied accessors and behave exactly like the
        /// block-bodied ones above.
        /// </summary>
        public int? number_of_packages { get => _number_of_packages; set => _number_of_packages = value; }
        public string courier_package_number { get => _courier_package_number; set => _courier_package_number = value; }
        public bool marked_exported { get => _marked_exported; set => _marked_exported = value; }
        public DateTime? marked_exported_date { get => _marked_exported_date; set => _marked_exported_date = value; }
        public string custom_field_1 { get => _custom_field_1; set => _custom_field_1 = value; }
        public DateTime? custom_field_1_date { get => _custom_field_1_date; set => _custom_field_1_date = value; }
        public string custom_field_2 { get => _custom_field_2; set => _custom_field_2 = value; }
        public DateTime? custom_field_2_date { get => _custom_field_2_date; set => _custom_field_2_date = value; }
        public DateTime? document_closing_time { get => _document_closing_time; set => _document_closing_time = value; }
        public string payment_method { get => _payment_method; set => _payment_method = value; }
        public string delivery_method { get => _delivery_method; set => _delivery_method = value; }
        public string marked_exported_by { get => _marked_exported_by; set => _marked_exported_by = value; }
        public string export_note { get => _export_note; set => _export_note = value; }
        public string custom_field_1_name { get => _custom_field_1_name; set => _custom_field_1_name = value; }
        public string custom_field_2_name { get => _custom_field_2_name; set => _custom_field_2_name = value; }
        #endregion
    }
}
