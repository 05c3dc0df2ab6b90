/*
 * Reads open picking orders and pallet (SSCC) rows for the Android service, and updates pallet
 * flags for a document. Every method works through a SqlCommand passed in by the caller. Each one
 * sets its own command text, clears the parameters and adds the ones its text uses, so nothing
 * from an earlier call is relied on. getOrderDocumentList assembles its WHERE clause from general
 * settings, a hidden department setting and an optional order id, then maps each row into a
 * ResponsePickingDocument. The three pallet readers map rows into RequestSsccData; on an error
 * they log it and return whatever rows they have. updateSsccStatusForDocument first calls
 * checkIfDocumentHasSscc on the same command, and only then replaces the text and parameters with
 * its UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WMS.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Enum;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
//using WMS.Domain.Responses;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using ResponseGeneralSettingHidden = WMS.Domain.Manager.Response.ResponseGeneralSettingHidden;
using ResponseLocation = WMS.Domain.Android.Response.ResponseLocation;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Android.BusinessLogic {
    public partial class DocumentHeadMethods {
        public partial class DatabaseAccess {

            /// <summary>
            /// Lists open (MAKING) picking orders for one document ERP setting, newest transaction
            /// first, limited by the worker rules and, when the hidden setting is on, by the
            /// worker's departments. The command is reused and its text and parameters are
            /// replaced.
            /// </summary>
            public static ResponsePickingDocumentList getOrderDocumentList(int workerId, int idDocumentErpSetting, int? pickingHeadId, SqlCommand command) {
                // General settings are read through the same command before its text is replaced
                // below, so this call has to come first. Only ShowOnlyWokerAssignedDocuments is
                // used from the result here.
                GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);
                // Filled row by row from the reader below. When the query finds no order, it is
                // returned with nothing added.
                ResponsePickingDocumentList responseOpenDocumentList = new ResponsePickingDocumentList();
                // Stays empty unless the hidden setting is on. The second parameter loop iterates
                // over this same list, so an empty list adds no department parameters there.
                List<string> departments = new List<string>();
                // Stays empty when the hidden setting is off, so nothing is appended to the WHERE
                // clause and every department passes.
                string department_string = "";

                // A missing entry counts as off, because the null-conditional comparison is then
                // false and no department filter is added.
                ResponseGeneralSettingHidden rEntry = CommonFunctions.GetGeneralSettingHiddenEntry(command, "DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS");
                // Int_value must be exactly 1. Any other number, such as 0 or 2, leaves the
                // department filter off just like a missing entry.
                if (rEntry?.Int_value == 1) {
                    // These codes are compared with erp_code of the customer row that the query
                    // joins as department through ph.id_customer_department.
                    departments = CommonFunctions.getDepartmentsForWorker(workerId, command);
                    // Each department gets its own numbered parameter, so the values never go into
                    // the SQL text. With two departments the filter is "AND ( erp_code =
                    // @departments_for_worker0 OR erp_code = @departments_for_worker1 OR erp_code
                    // IS NULL)".
                    if (departments.Count > 0) {
                        // The opening bracket keeps the ORs from mixing with the earlier AND
                        // conditions. With one department the result is " AND (
                        // department.erp_code = @departments_for_worker0  OR department.erp_code
                        // IS NULL) ".
                        department_string += " AND (";
                        for (int index = 0; index < departments.Count; index++) {
                            department_string += string.Format(" department.erp_code = @departments_for_worker{0} ", index);
                            // OR is placed only between entries and never after the last one,
                            // because the closing "OR department.erp_code IS NULL" is appended
                            // after the loop.
                            if (index < departments.Count - 1) {
                                department_string += " OR ";
                            }
                            // These parameters are removed by the Parameters.Clear below, so only
                            // the second loop's values reach the query. Both loops must use the
                            // same names and order as the text built here.
                            command.Parameters.AddWithValue(string.Format("@departments_for_worker{0}", index), departments[index]);
                        }
                        // Orders with no department stay visible to every worker.
                        department_string += " OR department.erp_code IS NULL) ";
                    } else {
                        // A worker with no linked departments sees only orders whose department is
                        // not linked to any worker, plus orders with no department.
                        department_string += " AND (department.erp_code NOT IN (SELECT DISTINCT department FROM _worker_department_link) OR department.erp_code IS NULL) ";
                    }
                }


                // Insert and close worker are both joined through ph.idt. When only assigned
                // documents are shown, the insert worker must equal this worker. Otherwise, orders
                // with no insert worker also pass, through the COALESCE.
                command.CommandText =
                                          @"SELECT ph.idt, ph.id, ph.id_document_erp_setting, ph.id_customer, customer.name, customer.erp_code, customer.address, customer.city, customer.postal_code, customer.country, customer.country_code,
                                        ph.id_customer_payer, customer_payer.name payer_name, customer_payer.erp_code payer_code, customer_payer.address payer_address, customer_payer.city payer_city, customer_payer.postal_code payer_postal_code, customer_payer.country payer_country, 
                                        customer_payer.country_code payer_country_code, ph.id_location_from, ph.id_location_to,ph.id_delivery_method, create_worker.full_name AS insert_worker_name, close_worker.full_name AS close_worker_name, 
                                        ph.id_customer_department, ph.erp_head, ph.predetermined_document_erp_head, payment_method.name payment_method_name, ph.insert_date, department.erp_code department_erp_code, department.name department_name, department.address department_address,
                                        location_to.blockade location_to_blockade, location_from.blockade location_from_blockade,ph.note, ph.internal_note, ph.custom_field_1, ph.custom_field_2, document_erp_setting.id_document_type, ph.custom_field_1_date, 
                                        ph.custom_field_2_date, phd.name delivery_customer_name, phd.city delivery_customer_city, phd.postal_code delivery_customer_postal_code, phd.country delivery_customer_country, location_from.barcode location_from_barcode,
                                        phd.country_code delivery_customer_country_code, phd.delivery_note, phd.address delivery_customer_address, ph.id_status, location_to.barcode location_to_barcode, location_to.name location_to_name, location_from.name location_from_name,
                                        ISNULL(pickingPositionCount.count, 0) AS picking_position_count, department.postal_code department_postal_code, department.city department_city, delivery_method.code delivery_method_code, ph.expected_delivery_date,
                                        ph.erp_head_reference, ph.erp_head_color, COALESCE(locationToDescendantCount.locationToDescendantCount, 0) AS locationToDescendantCount, COALESCE(locationFromDescendantCount.locationFromDescendantCount, 0) AS locationFromDescendantCount
                                        FROM picking_head ph WITH (NOLOCK)
                                        LEFT JOIN customer WITH (NOLOCK) ON customer.id = ph.id_customer 
                                        LEFT JOIN document_erp_setting WITH (NOLOCK) ON document_erp_setting.id = ph.id_document_erp_setting
                                        LEFT JOIN sys_transaction stIdt  WITH (NOLOCK) ON ph.idt = stIdt.id 
                                        LEFT JOIN sys_transaction stInsert  WITH (NOLOCK) ON ph.idt = stInsert.id 
                                        LEFT JOIN worker create_worker on create_worker.id = stInsert.id_worker 
                                        LEFT JOIN worker close_worker on close_worker.id = stIdt.id_worker
                                        LEFT JOIN location location_to on location_to.id = ph.id_location_to 
                                        LEFT JOIN location location_from on location_from.id = ph.id_location_from 
                                        LEFT JOIN picking_head_delivery phd ON phd.id_picking_head = ph.id
                                        LEFT JOIN customer customer_payer WITH (NOLOCK) ON customer_payer.id = ph.id_customer_payer  
                                        LEFT JOIN customer department ON department.id = ph.id_customer_department
                                        LEFT JOIN payment_method on ph.id_payment_method = payment_method.id
                                        LEFT JOIN delivery_method ON delivery_method.id = ph.id_delivery_method
                                        LEFT JOIN (
                                            SELECT id_picking_head, COUNT(id) AS count
                                            FROM picking_position 
                                            GROUP BY id_picking_head
                                        ) AS pickingPositionCount ON pickingPositionCount.id_picking_head = ph.id
                                        LEFT JOIN (
                                            SELECT id_location_root, COUNT(id) AS locationToDescendantCount
                                            FROM location 
                                            GROUP BY id_location_root
                                        ) AS locationToDescendantCount ON locationToDescendantCount.id_location_root = location_to.id
                                        LEFT JOIN (
                                            SELECT id_location_root, COUNT(id) AS locationFromDescendantCount
                                            FROM location 
                                            GROUP BY id_location_root
                                        ) AS locationFromDescendantCount ON locationFromDescendantCount.id_location_root = location_from.id
                                        WHERE ph.id_status = @status_in_making AND document_erp_setting.id = @id_document_erp_setting "
                                        + (pickingHeadId == null || pickingHeadId == 0 ? "" : " AND ph.id = @picking_head_id")
                                        + (generalSettings.ShowOnlyWokerAssignedDocuments == true ? " AND create_worker.id = @id_worker" : " AND COALESCE(create_worker.id, @id_worker) = @id_worker")
                                        + department_string
                                        + " ORDER BY ph.idt DESC ";

                // Clearing here drops everything added while building the department filter, so
                // all parameters the final text uses must be added after this line.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@status_in_making", DocumentStatusEnum.MAKING);
                // One parameter serves both uses of @id_worker in the COALESCE filter. For
                // workerId 7 and an order with no insert worker, COALESCE(NULL, 7) = 7 holds, so
                // the order passes. An order inserted by worker 5 gives 5 = 7 and is dropped.
                command.Parameters.AddWithValue("@id_worker", workerId);
                // Because document_erp_setting is LEFT JOINed but then compared in WHERE, orders
                // whose setting row is missing are dropped as well.
                command.Parameters.AddWithValue("@id_document_erp_setting", idDocumentErpSetting);
                // Null and 0 both mean "all orders". The condition must match the one that adds
                // "AND ph.id = @picking_head_id" to the text, or the query will reference a
                // missing parameter.
                if (pickingHeadId != null && pickingHeadId != 0) {
                    // For example, pickingHeadId 42 binds @picking_head_id = 42, so the list holds
                    // at most that one order, and only if it also passes the status, worker and
                    // department conditions.
                    command.Parameters.AddWithValue("@picking_head_id", pickingHeadId);
                }
                // This re-adds the department parameters that the Clear removed. It must stay
                // under the same condition as the filter text built above.
                if (rEntry?.Int_value == 1) {
                    // departments is still the list read above. Index i therefore yields the same
                    // name and value pairs as the first loop, e.g. @departments_for_worker0 gets
                    // departments[0] again.
                    for (int i = 0; i < departments.Count; i++) {
                        command.Parameters.AddWithValue(string.Format("@departments_for_worker{0}", i), departments[i]);
                    }
                }
                // Exceptions from this query are not caught in this method and reach the caller,
                // unlike the pallet methods below. The using block disposes the reader before the
                // response is returned.
                using (SqlDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        // A missing source or target location, or a missing department, is
                        // returned as id -1, not null. has_descendants and has_positions are 1
                        // when the matching count is above zero. For example, 3 locations rooted
                        // at location_to give has_descendants = 1.
                        var d = new ResponsePickingDocument {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            predetermined_document_erp_head = DbCommHelper.GetStringFromReader(reader, "predetermined_document_erp_head"),
                            location_from = new ResponseLocation {
                                id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from") ?? -1,
                                name = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                                barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode"),
                                has_descendants = DbCommHelper.GetIntFromReader(reader, "locationFromDescendantCount") > 0 ? 1 : 0
                            },
                            location_to = new ResponseLocation {
                                id = DbCommHelper.GetIntNullableFromReader(reader, "id_location_to") ?? -1,
                                name = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                                barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode"),
                                has_descendants = DbCommHelper.GetIntFromReader(reader, "locationToDescendantCount") > 0 ? 1 : 0
                            },
                            customer_id = DbCommHelper.GetIntFromReader(reader, "id_customer"),
                            customer_name = DbCommHelper.GetStringFromReader(reader, "name"),
                            customer_code = DbCommHelper.GetStringFromReader(reader, "erp_code"),
                            customer_address = DbCommHelper.GetStringFromReader(reader, "address"),
                            customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "city"),
                            customer_postal_code = DbCommHelper.GetStringFromReader(reader, "postal_code"),
                            customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_payer"),
                            customer_payer_name = DbCommHelper.GetStringFromReader(reader, "payer_name"),
                            customer_payer_code = DbCommHelper.GetStringFromReader(reader, "payer_code"),
                            customer_payer_address = DbCommHelper.GetStringFromReader(reader, "payer_address"),
                            customer_payer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "payer_city"),
                            customer_payer_postal_code = DbCommHelper.GetStringFromReader(reader, "payer_postal_code"),
                            department = new ResponseCustomer {
                                customer_id = DbCommHelper.GetIntNullableFromReader(reader, "id_customer_department") ?? -1,
                                customer_erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                customer_name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                customer_address = DbCommHelper.GetStringFromReader(reader, "department_address"),
                                customer_postal_code = DbCommHelper.GetStringFromReader(reader, "department_postal_code"),
                                customer_postal_code_city = DbCommHelper.GetStringFromReader(reader, "department_city")
                            },
                            insert_date = DbCommHelper.GetStringFromReader(reader, "insert_date"),
                            insert_worker_name = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                            delivery_method_code = DbCommHelper.GetStringFromReader(reader, "delivery_method_code"),
                            expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date"),
                            note = DbCommHelper.GetStringFromReader(reader, "note"),
                            internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
                            custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
                            payment_method_name = DbCommHelper.GetStringFromReader(reader, "payment_method_name"),
                            document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting"),
                            document_type_id = DbCommHelper.GetIntFromReader(reader, "id_document_type"),
                            erp_head_reference = DbCommHelper.GetStringFromReader(reader, "erp_head_reference"),
                            erp_head_color = DbCommHelper.GetIntFromReader(reader, "erp_head_color"),
                            has_positions = DbCommHelper.GetIntFromReader(reader, "picking_position_count") > 0 ? 1 : 0
                        };
                        // The query has no grouping, so every joined row becomes one entry. For
                        // example, two picking_head_delivery rows for one order give two entries
                        // with the same id.
                        responseOpenDocumentList.responsePickingDocumentList.Add(d);
                    }
                }
                return responseOpenDocumentList;
            }

            /// <summary>
            /// Returns the pallets touched by a document's positions. Each nullable argument adds
            /// its filter only when it has a value, so passing all nulls returns every pallet of
            /// the document. Any error is logged, and the rows read so far are returned, possibly
            /// none.
            /// </summary>
            public static List<RequestSsccData> getSsccList(SqlCommand command, int document_head_id, int? sscc_status_id, bool? editable, bool? breakdown) {
                // Created before the try so the catch path can still return it. Rows added before
                // a failure stay in it.
                List<RequestSsccData> responses = new List<RequestSsccData>();
                try {
                    // Each filter is fixed text with a named parameter. No argument value is ever
                    // written into the SQL itself.
                    List<string> filters = new List<string>();

                    // Only null skips the filter. A status of 0 is a real value: it adds the
                    // filter and matches only pallets whose status is 0.
                    if (sscc_status_id != null) filters.Add("sscc.id_status = @id_status");
                    // false still filters, selecting only non-editable pallets. Only null leaves
                    // the flag unrestricted, and the same holds for breakdown on the next line.
                    if (editable != null) filters.Add("sscc.editable = @editable");
                    if (breakdown != null) filters.Add("sscc.breakdown = @breakdown");

                    // The fixed WHERE already has conditions, so the extra filters begin with
                    // "AND". For example, status and editable give "AND sscc.id_status =
                    // @id_status AND sscc.editable = @editable".
                    string whereClause = filters.Count > 0 ? "AND " + string.Join(" AND ", filters) : "";

                    // The stock row is the source stock when set, otherwise the target stock.
                    // DISTINCT removes exact duplicate rows only. One pallet still appears once
                    // per position detail.
                    command.CommandText = @"
                        SELECT DISTINCT 
		                        sscc.id
		                        ,sscc.code
		                        ,sscc.id_status
		                        ,sscc.editable
		                        ,sscc.breakdown
		                        ,sscc.insert_date
		                        ,document_position_detail.id id_document_position_detail
		                        ,stock.amount
		                        ,document_position.id_product
		                        ,product_serial.serial
		                        ,document_position.id id_document_position
		                        ,location.id id_location
		                        ,document_position_detail.amount detail_amount
		                        ,product.id_product_type
                                ,document_position_detail.id_product_serial
                        FROM document_position with (nolock)
                        LEFT JOIN document_position_detail with (nolock) ON document_position_detail.id_document_position = document_position.id
                        LEFT JOIN stock ON stock.id = COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to)
                        LEFT JOIN sscc on sscc.id = stock.id_sscc
                        LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial
                        LEFT JOIN product ON product.id = document_position.id_product
                        LEFT JOIN location ON location.id = stock.id_location
	                        WHERE document_position.id_document_head = @id_document_head 
	                        AND sscc.id is not null 
	                        " + whereClause + @"
                    ";

                    // Clearing drops any parameters left on the shared command by an earlier call
                    // before this query's own are bound.
                    command.Parameters.Clear();
                    // Always bound, because the fixed part of the WHERE clause always uses
                    // @id_document_head.
                    command.Parameters.AddWithValue("@id_document_head", document_head_id);
                    // Parameters are added under the same null checks as the filters, so the text
                    // and the parameters stay in step.
                    if (sscc_status_id != null) command.Parameters.AddWithValue("@id_status", sscc_status_id);
                    if (editable != null) command.Parameters.AddWithValue("@editable", editable);
                    if (breakdown != null) command.Parameters.AddWithValue("@breakdown", breakdown);

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        // The query has no ORDER BY, so the rows come back in no defined order.
                        while (reader.Read()) {
                            // Because of "sscc.id is not null", every row has a detail, a stock
                            // row and a pallet, so those columns are filled. Serial, location and
                            // product columns can still be empty.
                            RequestSsccData ssccData = new RequestSsccData { 
                                Id = DbCommHelper.GetIntFromReader(reader, "id"),
                                Code = DbCommHelper.GetStringFromReader(reader, "code"),
                                Id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                                Editable = DbCommHelper.GetBooleanFromReader(reader, "editable"),
                                Breakdown = DbCommHelper.GetBooleanFromReader(reader, "breakdown"),
                                Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
                                Id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail"),
                                Id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position"),
                                Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                                Detail_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_amount"),
                                Id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                                Serial_or_lot = DbCommHelper.GetStringFromReader(reader, "serial"),
                                Id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                                Product_type_id = DbCommHelper.GetIntFromReader(reader, "id_product_type"),
                                Product_serial_id = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial")
                            };
                            // Amount is the pallet stock row's amount, while Detail_amount is that
                            // position detail's own amount, so the two can differ on the same row.
                            responses.Add(ssccData);
                        }
                    }
                }
                catch (Exception ex) {
                    // Only the top exception message is logged, and the exception is not rethrown.
                    // A caller cannot tell a failure from a document with no matching pallets.
                    Serilog.Log.Fatal("getSsccList -> error: " + ex.Message);
                }
                return responses;
            }

            /// <summary>
            /// Per pallet in one stock count, sums the amounts of details marked changed. For
            /// example, details of 3 and 2 on one pallet give Detail_amount 5. Details without a
            /// pallet are excluded. Errors are logged and give a partial or empty list.
            /// </summary>
            public static List<RequestSsccData> getSsccInventoryList(SqlCommand command, int inventory_head_id) {
                // Returned unchanged when the query fails. An error and an inventory with no
                // changed pallet details therefore both give an empty list.
                List<RequestSsccData> responses = new List<RequestSsccData>();
                try {
                    // The sscc.id IS NOT NULL test drops rows whose detail is missing or has no
                    // pallet. Grouping by id and code then yields one row per pallet.
                    command.CommandText = @"
                                    SELECT
                                        sscc.id,
                                        sscc.code,
                                        SUM(inventory_position_detail.amount) AS total_detail_amount
                                    FROM inventory_position WITH (NOLOCK)
                                    LEFT JOIN inventory_position_detail WITH (NOLOCK)
                                        ON inventory_position_detail.id_inventory_position = inventory_position.id
                                    LEFT JOIN sscc WITH (NOLOCK)
                                        ON sscc.id = inventory_position_detail.id_sscc
                                    WHERE
                                        inventory_position.id_inventory_head = @id_inventory_head
                                        AND sscc.id IS NOT NULL
                                        AND changed = @changed
                                    GROUP BY
                                        sscc.id,
                                        sscc.code;
                    ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_inventory_head", inventory_head_id);
                    // Only changed detail rows count toward the sum.
                    command.Parameters.AddWithValue("@changed", 1);

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            // Only Id, Code and Detail_amount come from the row, and the SUM lands
                            // in Detail_amount. Fields not set here keep their defaults, and
                            // Insert_date is set to null explicitly.
                            RequestSsccData ssccData = new RequestSsccData {
                                Id = DbCommHelper.GetIntFromReader(reader, "id"),
                                Code = DbCommHelper.GetStringFromReader(reader, "code"),
                                Detail_amount = DbCommHelper.GetDecimalFromReader(reader, "total_detail_amount"),
                                Insert_date = null
                            };
                            responses.Add(ssccData);
                        }
                    }
                }
                catch (Exception ex) {
                    // As in getSsccList, the error is logged and swallowed. Rows read before the
                    // failure are still returned.
                    Serilog.Log.Fatal("getSsccInventoryList -> error: " + ex.Message);
                }
                return responses;
            }

            /// <summary>
            /// Finds pallets by code with an exact status, editable flag and breakdown flag,
            /// holding only stock with a positive amount. The code is matched with LIKE, so
            /// wildcards in sscc_code are honoured. Errors are logged and give a partial or empty
            /// list.
            /// </summary>
            public static List<RequestSsccData> getSsccData(SqlCommand command, string sscc_code, int sscc_status_id, bool editable, bool breakdown) {
                // Unlike getSsccList, all three flag filters are required here, and no document id
                // limits the search.
                List<RequestSsccData> responses = new List<RequestSsccData>();
                try {
                    // No document id appears in the WHERE, so matching pallets are found across
                    // all documents. The "stock.amount > 0" test also drops rows that have no
                    // stock row. DISTINCT still leaves one row per position detail.
                    command.CommandText = @"
                        SELECT DISTINCT 
		                        sscc.id
		                        ,sscc.code
		                        ,sscc.id_status
		                        ,sscc.editable
		                        ,sscc.breakdown
		                        ,sscc.insert_date
		                        ,document_position_detail.id id_document_position_detail
		                        ,stock.amount
		                        ,document_position.id_product
		                        ,product_serial.serial
		                        ,document_position.id id_document_position
		                        ,location.id id_location
		                        ,document_position_detail.amount detail_amount
		                        ,product.id_product_type
                                ,document_position_detail.id_product_serial
                        FROM document_position with (nolock)
                        LEFT JOIN document_position_detail with (nolock) ON document_position_detail.id_document_position = document_position.id
                        LEFT JOIN stock ON stock.id = COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to)
                        LEFT JOIN sscc on sscc.id = stock.id_sscc
                        LEFT JOIN product_serial ON product_serial.id = document_position_detail.id_product_serial
                        LEFT JOIN product ON product.id = document_position.id_product
                        LEFT JOIN location ON location.id = stock.id_location
                            WHERE sscc.code LIKE @sscc_code
                            AND sscc.id is not null 
                            AND (sscc.id_status = @id_status AND sscc.editable = @editable AND sscc.breakdown = @breakdown)
                            AND stock.amount > 0
                    ";

                    command.Parameters.Clear();
                    // The code is bound unchanged. Without wildcards, LIKE acts as an exact match,
                    // returning only that pallet's rows. A trailing % returns every pallet whose
                    // code starts with the given text.
                    command.Parameters.AddWithValue("@sscc_code", sscc_code);
                    command.Parameters.AddWithValue("@id_status", sscc_status_id);
                    // The bool arguments are sent as bit, so true matches 1 and false matches 0 in
                    // the sscc columns.
                    command.Parameters.AddWithValue("@editable", editable);
                    command.Parameters.AddWithValue("@breakdown", breakdown);

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            // The columns and their mapping are the same as in getSsccList, so
                            // rows from both methods can be handled alike. Keep the two in step
                            // when adding a column.
                            RequestSsccData ssccData = new RequestSsccData { 
                                Id = DbCommHelper.GetIntFromReader(reader, "id"),
                                Code = DbCommHelper.GetStringFromReader(reader, "code"),
                                Id_status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                                Editable = DbCommHelper.GetBooleanFromReader(reader, "editable"),
                                Breakdown = DbCommHelper.GetBooleanFromReader(reader, "breakdown"),
                                Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
                                Id_document_position_detail = DbCommHelper.GetIntFromReader(reader, "id_document_position_detail"),
                                Id_document_position = DbCommHelper.GetIntFromReader(reader, "id_document_position"),
                                Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                                Detail_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_amount"),
                                Id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                                Serial_or_lot = DbCommHelper.GetStringFromReader(reader, "serial"),
                                Id_location = DbCommHelper.GetIntFromReader(reader, "id_location"),
                                Product_type_id = DbCommHelper.GetIntFromReader(reader, "id_product_type"),
                                Product_serial_id = DbCommHelper.GetIntNullableFromReader(reader, "id_product_serial")
                            };
                            responses.Add(ssccData);
                        }
                    }
                }
                catch (Exception ex) {
                    // Logged and swallowed. The caller sees only the rows read before the error.
                    Serilog.Log.Fatal("getSsccData -> error: " + ex.Message);
                }
                return responses;
            }

            /// <summary>
            /// Sets the editable flag, and the status when ssccStatus is not -1, on the pallets of
            /// a document. It returns false when the document has no pallets or when the update
            /// fails, and returns true even if no row changed. Breakdown pallets are never touched.
            /// </summary>
            public static bool updateSsccStatusForDocument(int documentHeadId, bool editable, int workerId, SqlCommand command, int ssccStatus = -1) {
                // The check and the update run one after the other on the same command. The check
                // leaves its own text and parameter behind, which is why both are replaced below.
                try {
                    // A failed check also returns false here, so the update is skipped.
                    if (checkIfDocumentHasSscc(documentHeadId, command) == false) {
                        // Returning here skips both the log line and the update, so a document
                        // without pallets changes nothing.
                        return false;
                    }

                    // Written before the update runs, so this entry appears even when the update
                    // then fails.
                    Serilog.Log.Information($"updateSsccStatusForDocument -> Document ID: {documentHeadId}, Worker ID: {workerId}, sprememba SSCC editable na: {editable}, SSCC status: {ssccStatus}");

                    // Making pallets editable applies to every pallet of the document. Making them
                    // non-editable applies only to pallets not used by any document in ACTIVE
                    // status, and that check includes this document itself. For example, a pallet
                    // shared with an active document keeps editable = 1 when editable is false.
                    command.CommandText = @"WITH relevant_ssccs AS (
                                                SELECT DISTINCT stock.id_sscc
                                                FROM document_position_detail
                                                LEFT JOIN document_position ON document_position.id = document_position_detail.id_document_position
                                                LEFT JOIN stock ON COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to) = stock.id
                                                WHERE document_position.id_document_head = @id_document_head
                                            ),
                                            ssccs_without_active_docs AS (
                                                SELECT r.id_sscc
                                                FROM relevant_ssccs r
                                                WHERE NOT EXISTS (
                                                    SELECT 1
                                                    FROM stock s
                                                    JOIN document_position_detail d ON d.id_stock_from = s.id OR d.id_stock_to = s.id
                                                    JOIN document_position dp ON dp.id = d.id_document_position
                                                    JOIN document_head dh ON dh.id = dp.id_document_head
                                                    WHERE s.id_sscc = r.id_sscc AND dh.id_status = @document_active
                                                )
                                            )
                                            UPDATE sscc
                                            SET editable = @editable
                                            " + (ssccStatus != -1 ? ", id_status = @sscc_status" : "") + @"
                                            WHERE id IN (
                                                SELECT id_sscc FROM relevant_ssccs
                                                WHERE 
                                                    " + (editable == true ? " 1 = 1 " : " 0 = 1 ") + @"
                                                    OR id_sscc IN (SELECT id_sscc FROM ssccs_without_active_docs)
                                            ) AND breakdown != @id_status_break_down";

                    // Removes the @id_document_head parameter left by checkIfDocumentHasSscc, so
                    // the update starts with only the parameters it adds itself.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                    // The same flag sets the column and, in C#, picks the " 1 = 1 " or " 0 = 1 "
                    // text. With true, every relevant pallet is selected. With false, only pallets
                    // in ssccs_without_active_docs are selected.
                    command.Parameters.AddWithValue("@editable", editable);
                    // breakdown is compared as a bit, so this excludes every pallet marked as
                    // broken down.
                    command.Parameters.AddWithValue("@id_status_break_down", true);
                    // In the NOT EXISTS test, a detail reaches a pallet through either stock
                    // column, while relevant_ssccs follows only the first non-null one via
                    // COALESCE. For example, a detail whose source stock sits on pallet A and
                    // target stock on pallet B makes only A relevant. Yet either pallet can count
                    // as used by an active document.
                    command.Parameters.AddWithValue("@document_active", DocumentStatusEnum.ACTIVE);
                    // Under the default of -1 the status column is neither in the SQL nor in the
                    // parameters.
                    if (ssccStatus != -1) {
                        command.Parameters.AddWithValue("@sscc_status", ssccStatus); 
                    }

                    command.ExecuteNonQuery();
                    return true;
                } catch (Exception e) {
                    // getAllExceptions builds the logged text here, together with the document and
                    // worker ids, so a failure can be traced to its call.
                    string fullMsg = CommonFunctions.getAllExceptions(e);
                    Serilog.Log.Fatal($"updateSsccStatusForDocument -> Document ID: {documentHeadId}, Worker ID: {workerId}, error: {fullMsg}");
                }
                // Reached only after an exception. Every other path returns inside the try.
                return false;
            }

            /// <summary>
            /// True as soon as one position detail of the document leads, through its stock row, to
            /// a pallet. A document with no positions, or an error, gives false.
            /// </summary>
            public static bool checkIfDocumentHasSscc(int documentHeadId, SqlCommand command) {
                try {
                    // TOP 1 stops at the first match. The selected id is never read; only whether
                    // a row exists matters.
                    command.CommandText = @"SELECT TOP 1 sscc.id
                                            FROM document_position WITH (nolock)
                                            LEFT JOIN document_position_detail WITH (nolock) ON document_position_detail.id_document_position = document_position.id
                                            LEFT JOIN stock WITH (nolock) ON stock.id = COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to)
                                            LEFT JOIN sscc WITH (nolock) ON sscc.id = stock.id_sscc
                                            WHERE document_position.id_document_head = @id_document_head 
                                            AND sscc.id is not null";

                    // This text and parameter stay on the command after the method returns, and
                    // updateSsccStatusForDocument replaces both.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                    // Returning from inside the using still disposes the reader, so the command
                    // can run its next statement.
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        if (reader.Read()) {
                            return true;
                        }
                    }
                } catch (Exception e) {
                    string fullMsg = CommonFunctions.getAllExceptions(e);
                    // The exception is logged with the document id and not rethrown, so callers
                    // only see false.
                    Serilog.Log.Fatal($"checkIfDocumentHasSscc -> Document ID: {documentHeadId}, error: {fullMsg}");
                }
                // Reached when the reader finds no row, or after an error has been logged.
                return false;
            }
        }
    }
}
