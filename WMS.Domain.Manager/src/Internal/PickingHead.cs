/*
 * Holds one picking document header as a mutable object. Almost every member is a field with a
 * property that reads and writes it directly, with no checks and no change notifications. A few
 * read-only members compute their value on each read. The Customer_payer_* and Customer_receiver_*
 * properties pass through the get* methods and read from the payer or receiver Customer, returning
 * null (or -1 for the id) when none is set. WorkerDelegation joins the delegated workers' full
 * names. Some properties are second names for the same field, and the hidden flag is reached
 * through a pair of IsHidden methods rather than a property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// The class has no base type and implements no notification interface, so setting a property
    /// raises no event. Only the BindingList collections notify, and only about changes inside an
    /// assigned list.
    /// </summary>
    public class PickingHead
    {
        /// <summary>
        /// Fields declared here are all private; fields declared later sit next to their
        /// properties. Reference-type fields start as null, value types start at zero or false, and
        /// nullable ones start as null, until a caller sets them.
        /// </summary>
        private int _picking_head_id;
        private string _erp_head;
        private string _location_from_name;
        private string _location_to_name;
        private string _location_from_code;
        private string _location_to_code;
        private Customer _customer_payer;
        private Customer _customer_receiver;
        /// <summary>
        /// With no access modifier, C# makes these three fields private, the same as the fields
        /// around them.
        /// </summary>
        int _id_delivery_method;
        string _delivery_method;
        int _id_payment_method;
        private string _payment_method;
        private string _note;
        private string _internal_note;
        private int? _sort_order;
        private int? _location_from_id;
        private int? _location_to_id;
        private int _id_status;
        private string _positionsWorkerName;
        private List<Worker> _workerDelegationList;
        private string _document_wms_head_number;
        private string _predetermined_document_erp_head;
        private int _id_document_erp_setting;
        private Customer _customer_department;
        private Boolean _allow_partial;
        private Boolean _confirmed;
        private DateTime? _expected_delivery_date;
        private DateTime? _prepare_package_date;
        private int? _cargo_erp_order_link_type;
        private string _custom_field_1;
        private DateTime? _custom_field_date_1;
        private string _custom_field_2;
        private DateTime? _custom_field_date_2;
        public int picking_head_id
        {
            get
            {
                return _picking_head_id;
            }
            set
            {
                _picking_head_id = value;
            }
        }
        public string erp_head
        {
            get
            {
                return _erp_head;
            }
            set
            {
                _erp_head = value;
            }
        }
        public string location_from_name
        {
            get
            {
                return _location_from_name;
            }
            set
            {
                _location_from_name = value;
            }
        }
        public string location_to_name
        {
            get
            {
                return _location_to_name;
            }
            set
            {
                _location_to_name = value;
            }
        }
        public string location_from_code
        {
            get
            {
                return _location_from_code;
            }
            set
            {
                _location_from_code = value;
            }
        }
        public string location_to_code
        {
            get
            {
                return _location_to_code;
            }
            set
            {
                _location_to_code = value;
            }
        }
        /// <summary>
        /// Read-only and computed on each read from customer_department. Unlike the payer and
        /// receiver getters, it returns an empty string rather than null when no department is set.
        /// Code that tests this value for null will therefore never see null here.
        /// </summary>
        public string customer_department_erp_code
        {
            get
            {
                // When a department is set, its erp_code is passed through unchanged, so the
                // result can still be null if that Customer's erp_code is null.
                return this.customer_department != null ? customer_department.erp_code : "";
            }
        }
        public Customer customer_payer
        {
            get
            {
                return _customer_payer;
            }
            set
            {
                _customer_payer = value;
            }
        }
        public Customer customer_receiver
        {
            get
            {
                return _customer_receiver;
            }
            set
            {
                _customer_receiver = value;
            }
        }
        /// <summary>
        /// BindingList, from System.ComponentModel, raises ListChanged when items inside it are
        /// added, removed or reset. Replacing the whole list through the setter raises nothing, so
        /// bound views must be rebound after assignment. The field starts as null.
        /// </summary>
        private BindingList<PickingPosition> _documentPositionList;
        public BindingList<PickingPosition> documentPositionList
        {
            get
            {
                return _documentPositionList;
            }
            set
            {
                _documentPositionList = value;
            }
        }
        /// <summary>
        /// Holds the same reference the caller assigns. Nothing in this class creates, copies or
        /// fills the list, so reading it before assignment yields null.
        /// </summary>
        private BindingList<DocumentPickingLink> _documentPickingLink;
        public BindingList<DocumentPickingLink> documentPickingLink
        {
            get
            {
                return _documentPickingLink;
            }
            set
            {
                _documentPickingLink = value;
            }
        }
        /// <summary>
        /// A second position collection, kept apart from documentPositionList. No member here moves
        /// items between the two.
        /// </summary>
        private BindingList<OrderPickingPosition> _orderPositionList;
        public BindingList<OrderPickingPosition> orderPositionList
        {
            get
            {
                return _orderPositionList;
            }
            set
            {
                _orderPositionList = value;
            }
        }
        /// <summary>
        /// A non-nullable DateTime, so a header whose value was never set reads as
        /// DateTime.MinValue rather than null. Checks for "no ERP date" must compare against that
        /// value.
        /// </summary>
        private DateTime _erp_insert_date;
        public DateTime erp_insert_date
        {
            get { return _erp_insert_date; }
            set { _erp_insert_date = value; }
        }
        /// <summary>
        /// Backed by _insert_date, which is declared further down; field order does not matter in
        /// C#. It is non-nullable and separate from the nullable insertDt, and no member keeps the
        /// two equal.
        /// </summary>
        public DateTime insert_date
        {
            get { return _insert_date; }
            set { _insert_date = value; }
        }
        /// <summary>
        /// These read-only properties have no setter and no field of their own. Each read calls the
        /// matching get* method, so after customer_payer is replaced they at once reflect the new
        /// customer, or null if it was cleared.
        /// </summary>
        public string Customer_payer_code
        {
            get { return getCustomerPayerCode(); }
        }
        public string Customer_payer_name
        {
            get { return getCustomerPayerName(); }
        }
        public string Customer_payer_phone
        {
            get { return getCustomerPayerPhone(); }
        }
        public string Customer_payer_email
        {
            get { return getCustomerPayerEmail(); }
        }
        public string Customer_payer_region
        {
            get { return getCustomerPayerRegion(); }
        }
        /// <summary>
        /// Receiver counterparts of the payer properties above, computed the same way on each read
        /// from customer_receiver.
        /// </summary>
        public string Customer_receiver_code
        {
            get { return getCustomerReceiverCode(); }
        }
        public string Customer_receiver_name
        {
            get { return getCustomerReceiverName(); }
        }
        /// <summary>
        /// An int, so the missing-receiver case cannot be null; getCustomerReceiverId returns -1
        /// instead. For example, with customer_receiver null this reads -1, and with a receiver
        /// whose customer_id is 42 it reads 42.
        /// </summary>
        public int Customer_receiver_id
        {
            get { return getCustomerReceiverId(); }
        }
        public string Customer_receiver_phone
        {
            get { return getCustomerReceiverPhone(); }
        }
        public string Customer_receiver_email
        {
            get { return getCustomerReceiverEmail(); }
        }
        public string Customer_receiver_address
        {
            get { return getCustomerReceiverAddress(); }
        }
        public string Customer_receiver_city
        {
            get { return getCustomerReceiverCity(); }
        }
        public string Customer_receiver_region
        {
            get { return getCustomerReceiverRegion(); }
        }
        private DateTime _insert_date;
        /// <summary>
        /// Each receiver and payer getter follows one pattern. It returns null when the Customer
        /// reference is null, and otherwise it returns that Customer's member as-is. A null phone,
        /// email or address on an existing customer therefore also comes back as null, and callers
        /// cannot tell the two cases apart from the result.
        /// </summary>
        public string getCustomerReceiverPhone()
        {
            return this.customer_receiver != null ? customer_receiver.phone : null;
        }
        public string getCustomerReceiverEmail()
        {
            return this.customer_receiver != null ? customer_receiver.email : null;
        }
        public string getCustomerReceiverAddress()
        {
            return this.customer_receiver != null ? customer_receiver.address : null;
        }
        public string getCustomerReceiverCity()
        {
            return this.customer_receiver != null ? customer_receiver.city : null;
        }
        public string getCustomerReceiverRegion()
        {
            return this.customer_receiver != null ? customer_receiver.region : null;
        }
        /// <summary>
        /// Payer lookups read erp_code, name, phone, email and region. There is no payer address,
        /// city or id getter in this class.
        /// </summary>
        public string getCustomerPayerCode()
        {
            return this.customer_payer != null ? customer_payer.erp_code : null;
        }
        public string getCustomerPayerName()
        {
            return this.customer_payer != null ? customer_payer.name : null;
        }
        public string getCustomerPayerPhone()
        {
            return this.customer_payer != null ? customer_payer.phone : null;
        }
        public string getCustomerPayerEmail()
        {
            return this.customer_payer != null ? customer_payer.email : null;
        }
        public string getCustomerPayerRegion()
        {
            return this.customer_payer != null ? customer_payer.region : null;
        }
        public string getCustomerReceiverCode()
        {
            return this.customer_receiver != null ? customer_receiver.erp_code : null;
        }
        public string getCustomerReceiverName()
        {
            return this.customer_receiver != null ? customer_receiver.name : null;
        }
        /// <summary>
        /// The only getter with a non-null fallback. -1 marks "no receiver" because the return type
        /// is a plain int.
        /// </summary>
        public int getCustomerReceiverId()
        {
            return this.customer_receiver != null ? customer_receiver.customer_id : -1;
        }
        /// <summary>
        /// The delivery method's numeric id and its display text are stored in separate fields.
        /// Setting one does not look up or change the other, so callers must assign both to keep
        /// them consistent.
        /// </summary>
        public int id_delivery_method
        {
            get
            {
                return _id_delivery_method;
            }
            set
            {
                _id_delivery_method = value;
            }
        }
        public string delivery_method
        {
            get
            {
                return _delivery_method;
            }
            set
            {
                _delivery_method = value;
            }
        }
        /// <summary>
        /// The payment method id and text follow the same pattern as the delivery method: two
        /// independent values with no lookup between them.
        /// </summary>
        public int id_payment_method
        {
            get
            {
                return _id_payment_method;
            }
            set
            {
                _id_payment_method = value;
            }
        }
        public string payment_method
        {
            get
            {
                return _payment_method;
            }
            set
            {
                _payment_method = value;
            }
        }
        public string note
        {
            get
            {
                return _note;
            }
            set
            {
                _note = value;
            }
        }
        public string internal_note
        {
            get
            {
                return _internal_note;
            }
            set
            {
                _internal_note = value;
            }
        }
        /// <summary>
        /// Nullable, so "no sort order" is null rather than zero. Sorting code must decide where
        /// null values go.
        /// </summary>
        public int? sort_order
        {
            get
            {
                return _sort_order;
            }
            set
            {
                _sort_order = value;
            }
        }
        /// <summary>
        /// The location ids, names and codes above are kept in their own fields, apart from the
        /// location_from and location_to objects declared later. Nothing in this class copies
        /// values from one form to the other.
        /// </summary>
        public int? location_from_id
        {
            get
            {
                return _location_from_id;
            }
            set
            {
                _location_from_id = value;
            }
        }
        public int? location_to_id
        {
            get
            {
                return _location_to_id;
            }
            set
            {
                _location_to_id = value;
            }
        }
        /// <summary>
        /// A plain int with no range check, so any value is accepted. It defaults to 0 until set.
        /// </summary>
        public int id_status
        {
            get
            {
                return _id_status;
            }
            set
            {
                _id_status = value;
            }
        }

        /// <summary>
        /// A stored string that does not depend on the worker delegation list. It keeps its value
        /// when the delegation list changes.
        /// </summary>
        public string positionsWorkerName
        {
            get
            {
                return _positionsWorkerName;
            }
            set
            {
                _positionsWorkerName = value;
            }
        }
        /// <summary>
        /// Assigns through the WorkerDelegationList property, so the same field is shared. Only the
        /// reference is stored, so later changes the caller makes to that list show up in
        /// WorkerDelegation and GetWorkerDelegationList.
        /// </summary>
        public void SetWorkerDelegationList(List<Worker> workerDelegationList)
        {
            this.WorkerDelegationList = workerDelegationList;
        }
        /// <summary>
        /// Returns the stored list reference itself, which is null if none was set. The getter of
        /// the WorkerDelegationList property returns the same reference.
        /// </summary>
        public List<Worker> GetWorkerDelegationList()
        {
            return _workerDelegationList;
        }
        /// <summary>
        /// Computed on each read by joining the full_name of every delegated worker in list order.
        /// For example, workers named "A" and "B" give "A, B".
        /// </summary>
        public string WorkerDelegation
        {
            get
            {
                // A null list and an empty list both produce null, not an empty string.
                if (_workerDelegationList != null && _workerDelegationList.Count > 0)
                {
                    List<string> name = new List<string>();
                    for (int i = 0; i < _workerDelegationList.Count; ++i)
                    {
                        name.Add(_workerDelegationList[i].full_name);
                    }
                    // string.Join writes a null element as empty text, so the names ["A", null]
                    // give "A, " with a trailing separator.
                    return string.Join(", ", name.ToArray());
                }
                else
                    return null;
            }
        }
        /// <summary>
        /// The third access path to _workerDelegationList, next to the Set and Get methods. All
        /// three read or replace one shared field.
        /// </summary>
        public List<Worker> WorkerDelegationList
        {
            get
            {
                return _workerDelegationList;
            }
            set
            {
                _workerDelegationList = value;
            }
        }
        public string document_wms_head_number
        {
            get
            {
                return _document_wms_head_number;
            }
            set
            {
                _document_wms_head_number = value;
            }
        }
        /// <summary>
        /// Stored apart from erp_head. Neither setter changes the other value.
        /// </summary>
        public string Predetermined_document_erp_head
        {
            get
            {
                return _predetermined_document_erp_head;
            }
            set
            {
                _predetermined_document_erp_head = value;
            }
        }
        /// <summary>
        /// A numeric id kept separately from document_erp_setting_title further down, and not
        /// linked to it in this class.
        /// </summary>
        public int Id_document_erp_setting
        {
            get
            {
                return _id_document_erp_setting;
            }
            set
            {
                _id_document_erp_setting = value;
            }
        }
        /// <summary>
        /// The source object for customer_department_erp_code. Assigning null here makes that
        /// property return an empty string.
        /// </summary>
        public Customer customer_department
        {
            get
            {
                return this._customer_department;
            }
            set
            {
                _customer_department = value;
            }
        }

        /// <summary>
        /// A plain bool, so it reads false until set.
        /// </summary>
        public Boolean allow_partial
        {
            get
            {
                return this._allow_partial;
            }
            set
            {
                _allow_partial = value;
            }
        }

        /// <summary>
        /// Independent of confirmed_date. Setting confirmed to true does not record a date, and
        /// clearing it does not remove one.
        /// </summary>
        public Boolean confirmed
        {
            get
            {
                return this._confirmed;
            }
            set
            {
                _confirmed = value;
            }
        }


        public DateTime? Expected_delivery_date
        {
            get
            {
                return this._expected_delivery_date;
            }
            set
            {
                _expected_delivery_date = value;
            }
        }

        public DateTime? Prepare_package_date
        {
            get
            {
                return this._prepare_package_date;
            }
            set
            {
                _prepare_package_date = value;
            }
        }

        /// <summary>
        /// Nullable, so null is distinct from 0. The class gives the number no further meaning.
        /// </summary>
        public int? cargo_erp_order_link_type
        {
            get => _cargo_erp_order_link_type;
            set => _cargo_erp_order_link_type = value;
        }

        /// <summary>
        /// The first custom text value. Unlike Custom_field_2, it has no lower-case alias, and it
        /// is separate from custom_field_1_name further down.
        /// </summary>
        public string Custom_field_1
        {
            get
            {
                return this._custom_field_1;
            }
            set
            {
                _custom_field_1 = value;
            }
        }

        public DateTime? Custom_field_date_1
        {
            get
            {
                return this._custom_field_date_1;
            }
            set
            {
                _custom_field_date_1 = value;
            }
        }

        /// <summary>
        /// Shares _custom_field_2 with the JSON-ignored custom_field_2 alias below, so writing
        /// either name changes both.
        /// </summary>
        public string Custom_field_2
        {
            get
            {
                return this._custom_field_2;
            }
            set
            {
                _custom_field_2 = value;
            }
        }

        public DateTime? Custom_field_date_2
        {
            get
            {
                return this._custom_field_date_2;
            }
            set
            {
                _custom_field_date_2 = value;
            }
        }

        /// <summary>
        /// Lower-case names of Custom_field_2, Custom_field_date_1 and Custom_field_date_2, used by
        /// the order screen; not written to JSON twice.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string custom_field_2 { get => _custom_field_2; set => _custom_field_2 = value; }
        /// <summary>
        /// The word order differs from the main property: custom_field_1_date reads and writes
        /// _custom_field_date_1, which is the same field as Custom_field_date_1.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? custom_field_1_date { get => _custom_field_date_1; set => _custom_field_date_1 = value; }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? custom_field_2_date { get => _custom_field_date_2; set => _custom_field_date_2 = value; }

        /// <summary>
        /// The import file name and the import setting id are stored independently. Either may be
        /// set without the other.
        /// </summary>
        private string _importFileName;
        public string importFileName
        {
            get => _importFileName;

            set => _importFileName = value;

        }
        private int? _picking_import_setting_id;
        public int? picking_import_setting_id
        {
            get => _picking_import_setting_id;

            set => _picking_import_setting_id = value;

        }

        private string _analytic_code;
        public string analytic_code
        {
            get => _analytic_code;

            set => _analytic_code = value;

        }

        private string _analytic_name;
        public string analytic_name
        {
            get => _analytic_name;

            set => _analytic_name = value;

        }

        /// <summary>
        /// A stored flag that is not derived from deliveryCarrierErrors. It can be true while the
        /// list is null or empty, and the other way round.
        /// </summary>
        private bool _delivery_carrier_error;

        public bool delivery_carrier_error
        {
            get => _delivery_carrier_error;
            set => _delivery_carrier_error = value;
        }

        /// <summary>
        /// Also a BindingList, so item changes notify bound views while whole-list replacement does
        /// not. It starts as null.
        /// </summary>
        private BindingList<AdditionalServices> _documentServices;
        public BindingList<AdditionalServices> documentServices
        {
            get => _documentServices;
            set => _documentServices = value;
        }

        /// <summary>
        /// A plain List, unlike the BindingList collections above, so adding or removing notes
        /// raises no change event for data binding.
        /// </summary>
        private List<DocumentNote> _documentNoteList;
        public List<DocumentNote> documentNoteList
        {
            get => _documentNoteList;
            set => _documentNoteList = value;
        }

        /// <summary>
        /// Holds whatever list is assigned. The class never creates it, so callers must check for
        /// null before iterating.
        /// </summary>
        private List<PositionDocumentLink> _positionDocumentLinkList;
        public List<PositionDocumentLink> positionDocumentLinkList
        {
            get => _positionDocumentLinkList;
            set => _positionDocumentLinkList = value;
        }

        private List<DeliveryCarrierErrors> _deliveryCarrierErrors;
        public List<DeliveryCarrierErrors> deliveryCarrierErrors
        {
            get => _deliveryCarrierErrors;
            set => _deliveryCarrierErrors = value;
        }

        /// <summary>
        /// Has no access modifier, so it is private, like the other modifier-less fields. The
        /// property hands out the object reference, so changes made through it affect this header's
        /// delivery data.
        /// </summary>
        PickingHeadDelivery _picking_head_delivery;

        public PickingHeadDelivery picking_head_delivery
        {
            get => _picking_head_delivery;
            set => _picking_head_delivery = value;
        }
        
        private int? _id_delivery_carrier;
        public int? id_delivery_carrier
        {
            get => _id_delivery_carrier;
            set => _id_delivery_carrier = value;
        }

        /// <summary>
        /// Independent of closeDt and closeWorkerName further down. The class does not set any of
        /// them when another changes.
        /// </summary>
        private DateTime? _document_closing_time;

        public DateTime? document_closing_time
        {
            get => _document_closing_time;
            set => _document_closing_time = value;
        }

        private string _marked_exported_by;
        public string marked_exported_by
        {
            get => _marked_exported_by;
            set => _marked_exported_by = value;
        }

        private string _export_note;
        public string export_note
        {
            get => _export_note;

            set => _export_note = value;

        }
        /// <summary>
        /// The canceled and current courier package numbers are separate strings. Nothing here
        /// moves a number from one to the other when a package is canceled.
        /// </summary>
        private string _canceled_courier_package_number;
        public string canceled_courier_package_number
        {
            get => _canceled_courier_package_number;
            set => _canceled_courier_package_number = value;
        }

        private string _courier_package_number; 
        public string courier_package_number
        {
            get => _courier_package_number;
            set => _courier_package_number = value;
        }

        /// <summary>
        /// The full Location objects are stored next to the separate id, name and code fields
        /// declared earlier, and are not kept in step with them.
        /// </summary>
        Location _location_from;
        public Location location_from
        {
            get => _location_from;
            set => _location_from = value;
        }

        Location _location_to;
        public Location location_to
        {
            get => _location_to;
            set => _location_to = value;
        }

        /// <summary>
        /// The nullable insert and last-change timestamps are stored only. Nothing in the class
        /// updates lastChangeDt when other properties are set.
        /// </summary>
        private DateTime? _insertDt;
        public DateTime? insertDt
        {
            get => _insertDt;
            set => _insertDt = value;
        }
        private DateTime? _lastChangeDt;
        public DateTime? lastChangeDt
        {
            get => _lastChangeDt;
            set => _lastChangeDt = value;
        }

        private string _closeWorkerName;
        public string closeWorkerName
        {
            get => _closeWorkerName;
            set => _closeWorkerName = value;
        }

        private DateTime? _closeDt;
        public DateTime? closeDt
        {
            get => _closeDt;
            set => _closeDt = value;
        }

        private int? _number_of_packages;
        public int? number_of_packages
        {
            get => _number_of_packages;
            set => _number_of_packages = value;
        }

        private string _insertWorkerName;
        public string insertWorkerName
        {
            get => _insertWorkerName;
            set => _insertWorkerName = value;
        }

        /// <summary>
        /// Three states: null when the value is not known, then true or false.
        /// </summary>
        private Nullable<bool> _blocked_in_erp;
        public Nullable<bool> blocked_in_erp
        {
            get => _blocked_in_erp;
            set => _blocked_in_erp = value;
        }

        /// <summary>
        /// Stored apart from marked_exported_by and export_note. All three are set independently.
        /// </summary>
        private DateTime? _marked_exported_date;
        public DateTime? marked_exported_date
        {
            get => _marked_exported_date;
            set => _marked_exported_date = value;
        }

        private string _erp_document_type;
        public string erp_document_type
        {
            get => _erp_document_type;
            set => _erp_document_type = value;
        }
        private string _cost_center_id;
        public string cost_center_id
        {
            get => _cost_center_id;
            set => _cost_center_id = value;
        }
        private string _cost_unit_id;
        public string cost_unit_id
        {
            get => _cost_unit_id;
            set => _cost_unit_id = value;
        }

        private string _document_erp_setting_title;
        public string document_erp_setting_title
        {
            get => _document_erp_setting_title;

            set => _document_erp_setting_title = value;
        }

        /// <summary>
        /// The route plan id, name, truck, worker, dates and status below are stored as independent
        /// values. Changing id_route_plan does not refresh the names or dates that go with it.
        /// </summary>
        private int? _id_route_plan;
        public int? id_route_plan
        {
            get => _id_route_plan;

            set => _id_route_plan = value;
        }

        private string _route_plan_name;
        public string route_plan_name
        {
            get => _route_plan_name;

            set => _route_plan_name = value;
        }

        private int? _id_truck;
        public int? id_truck
        {
            get => _id_truck;

            set => _id_truck = value;
        }

        private string _truck_name;
        public string truck_name
        {
            get => _truck_name;

            set => _truck_name = value;
        }

        private string _truck_registry_number;
        public string truck_registry_number
        {
            get => _truck_registry_number;

            set => _truck_registry_number = value;
        }

        private int? _id_worker;
        public int? id_worker
        {
            get => _id_worker;

            set => _id_worker = value;
        }

        private string _worker_name;
        public string worker_name
        {
            get => _worker_name;

            set => _worker_name = value;
        }

        private DateTime? _route_date;
        public DateTime? route_date
        {
            get => _route_date;

            set => _route_date = value;
        }

        private DateTime? _preparation_date;
        public DateTime? preparation_date
        {
            get => _preparation_date;

            set => _preparation_date = value;
        }

        private string _route_plan_status;
        public string route_plan_status
        {
            get => _route_plan_status;

            set => _route_plan_status = value;
        }

        private bool _is_wms_order;
        public bool is_wms_order
        {
            get => _is_wms_order;

            set => _is_wms_order = value;
        }

        /// <summary>
        /// The backing field name differs from the property name. The JSON-ignored IsLinked alias
        /// below shares _isLinked, so either name reads and writes one value.
        /// </summary>
        private bool _isLinked;
        public bool is_linked
        {
            get => _isLinked;

            set => _isLinked = value;
        }
        /// <summary>
        /// The same flag under the name the order screen reads; not written to JSON twice.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsLinked { get => _isLinked; set => _isLinked = value; }
        private bool _status_change;
        public bool status_change
        {
            get => _status_change;

            set => _status_change = value;
        }
        /// <summary>
        /// Has no property. It is read and written only through the two IsHidden methods at the end
        /// of the class.
        /// </summary>
        private bool _isHidden;
        private int? _document_head_id;
        public int? document_head_id
        {
            get => _document_head_id;

            set => _document_head_id = value;
        }
        /// <summary>
        /// Stored separately from Custom_field_1 and Custom_field_date_1. Setting it does not
        /// affect those values.
        /// </summary>
        private string _custom_field_1_name;

        public string custom_field_1_name
        {
            get => _custom_field_1_name;

            set => _custom_field_1_name = value;
        }
        private string _custom_field_2_name;

        public string custom_field_2_name
        {
            get => _custom_field_2_name;

            set => _custom_field_2_name = value;

        }
        private int? _analytic_id;
        public int? analytic_id
        {
            get => _analytic_id;

            set => _analytic_id = value;
        }
        private string _contact_person;
        public string contact_person
        {
            get => _contact_person;

            set => _contact_person = value;
        }

        private string _contact_person_payer;
        public string contact_person_payer
        {
            get => _contact_person_payer;

            set => _contact_person_payer = value;
        }
        /// <summary>
        /// Nullable decimal, so "no amount" (null) is distinct from an amount of zero.
        /// </summary>
        private decimal? _payment_sum_amount;
        public decimal? payment_sum_amount
        {
            get => _payment_sum_amount;

            set => _payment_sum_amount = value;
        }

        /// <summary>
        /// A non-nullable int that reads 0 until set. It is not linked to erp_document_type.
        /// </summary>
        private int _id_document_type;
        public int id_document_type
        {
            get => _id_document_type;

            set => _id_document_type = value;
        }
        private DateTime? _return_by_date;

        public DateTime? return_by_date
        {
            get => _return_by_date;

            set => _return_by_date = value;
        }

        private DateTime? _confirmed_date;

        public DateTime? confirmed_date
        {
            get => _confirmed_date;

            set => _confirmed_date = value;

        }

        private string _contractor_name;

        public string contractor_name
        {
            get => _contractor_name;

            set => _contractor_name = value;
        }

        private string _contractor_address;

        public string contractor_address
        {
            get => _contractor_address;

            set => _contractor_address = value;
        }

        /// <summary>
        /// These editable, obligatory and date-selection flags are only stored. No member of this
        /// class checks them, so, for example, Custom_field_1 can be set to null while
        /// custom_field_1_obligatory is true.
        /// </summary>
        private bool _custom_field_1_editable;

        public bool custom_field_1_editable
        {
            get => _custom_field_1_editable;

            set => _custom_field_1_editable = value;
        }

        private bool _custom_field_1_obligatory;

        public bool custom_field_1_obligatory
        {
            get => _custom_field_1_obligatory;

            set => _custom_field_1_obligatory = value;
        }

        private bool _custom_field_1_date_selection;

        public bool custom_field_1_date_selection
        {
            get => _custom_field_1_date_selection;

            set => _custom_field_1_date_selection = value;
        }

        private bool _custom_field_1_obligatory_date_selection;

        public bool custom_field_1_obligatory_date_selection
        {
            get => _custom_field_1_obligatory_date_selection;

            set => _custom_field_1_obligatory_date_selection = value;
        }

        /// <summary>
        /// The same set of flags for the second custom field, equally unenforced here.
        /// </summary>
        private bool _custom_field_2_editable;

        public bool custom_field_2_editable
        {
            get => _custom_field_2_editable;

            set => _custom_field_2_editable = value;
        }

        private bool _custom_field_2_obligatory;

        public bool custom_field_2_obligatory
        {
            get => _custom_field_2_obligatory;

            set => _custom_field_2_obligatory = value;
        }

        private bool _custom_field_2_date_selection;

        public bool custom_field_2_date_selection
        {
            get => _custom_field_2_date_selection;

            set => _custom_field_2_date_selection = value;
        }

        private bool _custom_field_2_obligatory_date_selection;

        public bool custom_field_2_obligatory_date_selection
        {
            get => _custom_field_2_obligatory_date_selection;

            set => _custom_field_2_obligatory_date_selection = value;
        }
        /// <summary>
        /// A method overload pair stands in for a property. Because Newtonsoft.Json serializes
        /// public properties and fields, not methods, and _isHidden is private, this flag is left
        /// out of the JSON by default.
        /// </summary>
        public bool IsHidden()
        {
            return _isHidden;
        }

        /// <summary>
        /// The setter half of the pair. Calling IsHidden(true) stores the flag, and IsHidden() with
        /// no arguments reads it back.
        /// </summary>
        public void IsHidden(bool value)
        {
            _isHidden = value;
        }
    }
}
