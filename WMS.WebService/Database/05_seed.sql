-- The least data that a first Manager login and the lookup lists need. No licence count, key or
-- hash is seeded.

-- Document types (WMS.Domain.Enumerators.EnumDocumentType). An issue leaves from a location, a
-- receipt arrives at one, a move or transfer needs both.
INSERT INTO document_type (id, description, customer_required, location_from_required, location_to_required) VALUES
    (1, 'ISSUE', false, true, false),
    (2, 'RECEIVE', false, false, true),
    (3, 'WAREHOUSE_MOVE', false, true, true),
    (4, 'WAREHOUSE_INVENTORY', false, true, false),
    (5, 'STOCK_TRANSFER', false, true, true),
    (6, 'RECEIVE_FROM_PRODUCTION', false, false, true),
    (7, 'WEIGHING_SCALE', false, false, false),
    (11, 'ISSUE_PICKING', false, true, false),
    (12, 'RECEIVE_PICKING', false, false, true),
    (13, 'WAREHOUSE_MOVE_PICKING', false, true, true),
    (15, 'STOCK_TRANSFER_PICKING', false, true, true),
    (16, 'ISSUE_PICKING_BATCH', false, true, false),
    (17, 'RECEIVE_PICKING_BATCH', false, false, true),
    (18, 'CARGO_LIST_PICKING', false, true, false),
    (19, 'SHIPPING_LIST_PICKING', false, true, false),
    (20, 'ISSUE_PICKING_WORK_ORDER', false, true, false),
    (21, 'RECEIVE_PICKING_WORK_ORDER', false, false, true),
    (30, 'PICKING_ORDER', false, false, false),
    (31, 'PICKING_ORDER_ISSUE', false, false, false),
    (32, 'PICKING_ORDER_RECEIVE', false, false, false),
    (33, 'PICKING_ORDER_WAREHOUSE_MOVE', false, false, false),
    (34, 'PICKING_WORK_ORDER_ISSUE', false, false, false),
    (35, 'PICKING_WORK_ORDER_RECEIVE', false, false, false),
    (36, 'PICKING_WORK_ORDER', false, false, false),
    (50, 'SIMPLE_PRODUCTION_MATERIAL_CUTTING', false, true, true),
    (60, 'PROOF_OF_DELIVERY', false, false, false),
    (70, 'ROUTING_STRATEGY', false, false, false),
    (80, 'PICKING_SEARCH', false, false, false),
    (90, 'SIGNATURE', false, false, false),
    (100, 'REFUND', false, false, true);

-- Statuses (WMS.Domain.Enumerators.EnumStatus).
INSERT INTO status (id, name) VALUES
    (101, 'ACTIVE_DOCUMENT'), (105, 'IN_MAKING_DOCUMENT'), (108, 'REJECTED_DOCUMENT'),
    (109, 'CLOSED_DOCUMENT'), (110, 'HISTORY_DOCUMENT'), (112, 'ONHOLD_DOCUMENT'),
    (201, 'ACTIVE_POSITION'), (202, 'LOCKED_POSITION'),
    (301, 'ACTIVE_STOCK'), (302, 'LOCKED_STOCK'), (309, 'INACTIVE_STOCK'),
    (401, 'ACTIVE_BARCODE'), (409, 'INACTIVE_BARCODE'),
    (501, 'ACTIVE_CUSTOMER'), (509, 'INACTIVE_CUSTOMER'),
    (601, 'ENABLED_ERP_DOCUMENT'), (602, 'DISABLED_ERP_DOCUMENT'),
    (701, 'ACTIVE_PRODUCT'), (702, 'INACTIVE_PRODUCT'),
    (801, 'ACTIVE_LOCATION'), (809, 'INACTIVE_LOCATION'),
    (901, 'UNPROCESSED_LOG_EVENT'), (909, 'PROCESSED_LOG_EVENT'),
    (1001, 'POD_PACKAGES_ON_TRUCK'), (1002, 'POD_ROUTE_PREPARED'),
    (1008, 'POD_UNSIGNED_AND_UNDELIVERED'), (1009, 'POD_SIGNED_AND_FULLY_DELIVERED'),
    (1010, 'POD_SIGNED_AND_PARTIALLY_DELIVERED'), (1011, 'POD_SIGNED_AND_UNDELIVERED'),
    (1101, 'ACTIVE_ROUTE_PLAN'), (1102, 'PREPARED_ROUTE_PLAN'), (1105, 'IN_MAKING_ROUTE_PLAN'),
    (1109, 'CLOSED_ROUTE_PLAN'),
    (1201, 'ACTIVE_DELIVERY_METHOD'), (1209, 'INACTIVE_DELIVERY_METHOD'),
    (1301, 'SSCC_ACTIVE'), (1309, 'SSCC_INACTIVE');

-- Location types (WMS.Domain.Enumerators.EnumLocationType).
INSERT INTO location_type (id, description) VALUES (1, 'COMMON_LOCATION'), (2, 'FLOOR_LOCATION');

-- Product types: the ids and short codes that EditProduct offers (1 N, 2 K, 3 S, 4 E; the
-- Manager captions them as ProductType_<short code>).
INSERT INTO product_type (id, short_code) VALUES (1, 'N'), (2, 'K'), (3, 'S'), (4, 'E');

-- Event types (WMS.Domain.Enumerators.EnumEventType).
INSERT INTO event_type (id, name) VALUES
    (1, 'SYSTEM_EXCEPTION'), (2, 'BUSSINESS_LOGIC_EXCEPTION'), (3, 'AUDIT'), (4, 'SQL_EXCEPTION'),
    (5, 'TRANSFER_IN'), (6, 'TRANSFER_OUT'), (7, 'INCOMPLETE_PICKING_DOCUMENT'), (9, 'UPGRADE_MESSAGE'),
    (10, 'PRINT_PDF_REPORT'), (11, 'INVENTORY_CREATE_DOCUMENT'), (12, 'INVENTORY_LOCK_DOCUMENT'),
    (13, 'INVENTORY_UNLOCK_DOCUMENT'), (14, 'INVENTORY_SEND_TO_ERP'),
    (15, 'INVENTORY_TRANSFER_INVENTORY_TO_STOCK'), (16, 'INVENTORY_START_NEXT_CYCLE'),
    (17, 'INVENTORY_NEXT_TIME_SEND_AS_A_NEW_DOCUMENT'), (18, 'INVENTORY_MERGE_INVENTORIES'),
    (19, 'INVENTORY_UNMERGE_INVENTORIES'), (20, 'INVENTORY_SET_DEFAULT_LOCATION'),
    (21, 'INVENTORY_ERP_ERROR'), (22, 'INVENTORY_UPDATE_INVENTORY_HEAD');

-- The worker groups that DbCommWorker.GetWorkerGroups creates on demand, and the first worker.
INSERT INTO worker_group (id, name) VALUES (1, 'Admin'), (2, 'Moderator'), (3, 'Other');
INSERT INTO worker (id, full_name, pin, id_worker_group, is_disabled) VALUES (1, 'Admin', '1234', 1, 0);

-- One warehouse: a root location (level 1 of the location tree), its own root.
SELECT leoss_get_tid(1);
INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root, idt)
VALUES (1, '/1/', 'W1', 'Warehouse', 'W1', 1, 801, false, 1, 1);

-- Hidden settings that the code reads through CommonFunctions.GetGeneralSettingHiddenEntry (off).
INSERT INTO general_setting_hidden (name, int_value) VALUES
    ('ROUTE_CALENDAR_FILTER_STOCK_BY_ERP_BOOKKEEPING_TYPE', 0), ('PRICER_FLASH_LED', 0), ('PRICER_FLASH_TYPE_VALUE', 0),
    ('RENTATO_SEND_DOCUMENT_TO_OPAL', 0), ('RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE', 0),
    ('EMAIL_SECURE_SOCKET_OPTIONS', 0), ('SEND_TO_ERP_SCANNED_BARCODE_FULL', 0), ('USE_RECEIVE_AS_INVENTORY', 0),
    ('USE_STOCK_ID_FOR_FIFO', 0), ('INVOICING_METHOD_PREVENTS_CREATION_OF_RECEIPT', 0),
    ('PRONET_ALLOW_ONLY_CONNECTED_DEPARTMENTS', 0), ('DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS', 0),
    ('PROCESS_PICKING_HEAD_IS_ENABLED', 0), ('CARGO_LIST_ADD_ITEM', 0),
    ('USE_SERVICE_PRODUCT_TYPE_FOR_PICKING_AVAILABLE_STOCK_DELEGATION', 0),
    ('SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED', 0), ('VELMERIA_MELNENIA_MULTIPLE_DEPARTMENTS', 0);

-- Print template types (WMS.Domain.IFC.TEMPLATE_TYPE): the document screens build their print
-- menu from the DOCUMENT and PROOF_OF_DELIVERY types.
INSERT INTO print_template_type (id, description) VALUES
    (1, 'PROOF_OF_DELIVERY'), (2, 'DOCUMENT'), (3, 'INVENTORY'), (4, 'LABEL');

-- The final screen's fields (IFC.FINAL_SCREEN), titled as EditDocument's final-screen grids
-- translate them. A field may be made mandatory (allow_mandatory 1) where the terminal asks for
-- a value: not the group name, the order information or the print actions.
INSERT INTO final_screen_setting (id, title, allow_mandatory) VALUES
    (1, 'Group name', 0), (2, 'Basic order information', 0), (3, 'Note', 1), (4, 'Internal note', 1),
    (5, 'Number of packages', 1), (6, 'Delivery method', 1), (7, 'Custom field 1', 1), (8, 'Custom field 1 date', 1),
    (9, 'Custom field 2', 1), (10, 'Custom field 2 date', 1), (11, 'Signature', 1), (12, 'Weight of package', 1),
    (13, 'Delivery address', 1), (14, 'Print from WMS', 0), (15, 'Print from ERP', 0), (16, 'Print declaration label', 0);

-- The single general-settings row (id 0, as MergeGeneralSettings keys it) with the document
-- lists' default start date (0: today), which the list screens parse as a number, and the values
-- the Manager's General settings save writes for the columns the code converts without a null
-- check (off; SSCCs reusable at once).
INSERT INTO general_setting (id, default_date_start, issue_picking_use_hard_reservations, send_empty_document,
                             dont_block_order_in_erp, pod_allow_adding_sscc_as_package_number, sscc_reuse_time_period)
VALUES (0, 0, false, false, false, false, 0);

-- Permission types (WMS.Domain.IFC.PERMISSION_TYPE), the rows WorkerGroupPermissionsView lists
-- and gives each worker group.
INSERT INTO permission_type (id, description, allow_bit) VALUES
    (1, 'DISPLAY_SETTINGS_TAB', true), (2, 'DISPLAY_SYSTEM_SETTINGS_TAB', true), (3, 'CHANGE_WORKER_GROUP', true),
    (4, 'MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL', true), (5, 'MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM', true),
    (6, 'UNLOCK_ORDER_IN_ERP', true), (7, 'CHANGE_DUE_DATE_FOR_LOT', true), (8, 'ASSIGN_USERS_TO_ORDER', true),
    (9, 'CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN', true), (10, 'MAKE_CHANGES_ON_INVENTORY_SCREEN', true),
    (11, 'MAKE_CHANGES_ON_CARGO_LIST_SCREEN', true), (12, 'RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES', true),
    (13, 'CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK', true), (14, 'PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT', true),
    (15, 'PICKING_HEAD_CHANGE_CONFIRMED_STATUS', true), (16, 'PICKING_POSITION_CHANGE_CONFIRMED_STATUS', true),
    (17, 'CHANGE_SERIAL_NUMBER_LOT', true), (18, 'CHANGE_WAITING_DOCUMENTS', true), (19, 'CHANGE_LOCATION_STATUS', true),
    (20, 'ALLOW_USERS_TO_BE_ADDED_AS_DELIVERY_MAN_TO_ROUTE', true), (26, 'ALLOW_PRODUUCT_EDIT', true),
    (27, 'ACCESS_LOCATION_REGISTRY', true), (28, 'PREFILL_THE_PRODUCT_ON_ANDROID_PRODUCT_SEARCH', true),
    (29, 'ALLOW_EDIT_OF_LOT_INFORMATION', true), (30, 'BLOCK_MANUAL_LOCATION_SELECT', true), (31, 'ALLOW_SSCC_BREAKDOWN', true);
-- The Admin group holds a row of every permission type (the Manager reads them by position), with
-- the values every permission insert writes (0, '', 0), and is allowed all but the one that
-- restricts (30, BLOCK_MANUAL_LOCATION_SELECT).
INSERT INTO worker_group_permission (id_worker_group, id_permission_type, int_value, string_value, decimal_value, bit_value)
SELECT 1, id, 0, '', 0, id <> 30 FROM permission_type ORDER BY id;

-- Scale types, as ExternalDevices.GetScaleWeight tells them apart: 2 is read over Modbus TCP, any
-- other type with the text protocol (READ/ST).
INSERT INTO scale_type (id, name) VALUES (1, 'READ/ST'), (2, 'Modbus TCP');

-- The e-mail rules (IFC.EmailEventSetting), off until set on the e-mail rules screen, which only
-- updates them.
INSERT INTO email_event_setting (id, event, enabled, email, delay, subject, subject_number_type) VALUES
    (1, 'NEW_DOCUMENT_IN_WAITING_QUEUE', false, '', 0, '', 0), (2, 'POD_NOTIFY_CONTACT', false, '', 0, '', 0),
    (3, 'DOCUMENT_SIGNATURE_NOTIFY', false, '', 0, '', 0);

-- Delivery carriers (IFC.DELIVERY_CARRIER; EXTERN, 0, has no row).
INSERT INTO delivery_carrier (id, name) VALUES
    (1, 'GLS_SLOVENIJA'), (2, 'DPD'), (3, 'POSTA_SLOVENIJA'), (4, 'GLS_ROMANIA'), (5, 'GLS_CZECH'), (6, 'GLS_SLOVAKIA'),
    (8, 'GLS_ITALY'), (9, 'OVERSEAS_EXPRESS'), (10, 'GLS_FRANCE'), (11, 'MYGLS'), (12, 'GLS_POLAND'), (13, 'TNT'),
    (14, 'GLS_AUSTRIA'), (15, 'PPL_CZ'), (16, 'GLS_SPAIN'), (17, 'DHL'), (18, 'INTERNA_DOSTAVA'), (19, 'MELNENIA'),
    (20, 'POSTA_SLOVENIJA_MOJPAKET'), (21, 'ASENDIA'), (22, 'MONDIAL'), (23, 'FAN_COURIER'), (24, 'METAKOCKA'),
    (25, 'INPOST'), (26, 'GLS_upo'), (27, 'GLS_gdcup'), (28, 'GLS_UPO_IKEA'), (29, 'GLS_gdcup_IKEA'), (30, 'GLS_upo_WOO'),
    (31, 'DPD_SLO_GLS'), (32, 'TNT_GLS'), (33, 'MELNENIA_GLS'), (34, 'MONDIAL_GLS'), (35, 'ASENDIA_GLS');

-- Bookkeeping types (IFC.BOOKKEEPING_TYPE): product and service.
INSERT INTO bookkeeping_type (id) VALUES (1), (2);

-- The routing row: web-service user admin, password admin (the Manager sends the lowercase hex MD5
-- of the password), leading to this database (create.sh sets dbname).
INSERT INTO masterroutingdb.routingtable (username, passwordhash, connectionstring)
VALUES ('admin', '21232f297a57a5a743894a0e4a801fc3', 'Server=127.0.0.1;Database=' || :'dbname' || ';Uid=postgres;Pwd=postgres');

-- Rows above carry explicit ids: move each identity past them.
DO $$
DECLARE
    t record;
BEGIN
    FOR t IN SELECT table_schema, table_name, column_name FROM information_schema.columns
             WHERE is_identity = 'YES' AND table_schema IN ('public', 'masterroutingdb') LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), GREATEST(COALESCE((SELECT MAX(%I) FROM %I.%I), 0), 1), (SELECT MAX(%I) FROM %I.%I) IS NOT NULL)',
                       t.table_schema || '.' || t.table_name, t.column_name,
                       t.column_name, t.table_schema, t.table_name, t.column_name, t.table_schema, t.table_name);
    END LOOP;
END
$$;

-- The devices the scanner's trigger reaches (ExternalSystemsRequestsHandler): each one's address and
-- login, empty until a site sets them, and the Pricer's flash duration in seconds (IFC.PRICER.FLASHING_DURATION);
-- the route optimisation's address (DbCommRoutePlan: Google's when it is empty), empty as well.
INSERT INTO general_setting_hidden (name, int_value, string_value) VALUES
    ('PRICER_FLASHING_DURATION', 0, '4'), ('PRICER_URL', 0, NULL), ('PRICER_USERNAME', 0, NULL), ('PRICER_PASSWORD', 0, NULL),
    ('PICKTOLIGHT_URL', 0, NULL), ('JUNGHEINRICH_URL', 0, NULL), ('GOOGLE_ROUTES_API_URL', 0, NULL);

-- The Manager's system log filtered by a carrier (DbCommSettings.getSystemLogs): the carrier's
-- '|'-separated LIKE patterns of the log's messages, here its name.
UPDATE delivery_carrier SET sys_log_search = '%' || name || '%';
