/*
 * Reads picking and document data from SQL Server rows into domain objects for the partial
 * DbCommPickingHead class. The two public methods run their own queries on a command the caller
 * passes in, then return the linked records in both directions: documents linked to a picking
 * head, and picking heads linked to a document. The private helpers run no queries. Each one maps
 * the current row of a reader the caller has already opened and advanced. They map a document
 * head, a picking head with its customers and route, a picking position with its product, and the
 * two kinds of position detail.
 */
using System.ComponentModel;
using System.Data.SqlClient;
//using WMS.Domain.EmailService.Models;
using WMS.Domain.Manager.Internal;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public partial class DbCommPickingHead 
    {
        /// <summary>
        /// Returns every document head linked to the given picking head through picking_head_link,
        /// as one DocumentPickingLink per result row. The caller owns the SqlCommand and whatever
        /// connection or transaction it carries. This method only replaces the command's text and
        /// parameters and runs one reader on it. If no rows match, the result is an empty list
        /// rather than null.
        /// </summary>
        public BindingList<DocumentPickingLink> GetResponsePickingLinkToDocument(string pickingHeadId, SqlCommand command)
        {
            var response = new BindingList<DocumentPickingLink>();

            // The command is shared and may still hold parameters from an earlier query. Clearing
            // them first stops a stale or duplicate @id_picking_head from being sent with this
            // statement.
            command.Parameters.Clear();

            // The WHERE condition on picking_head_link keeps only documents with a matching link
            // row, even though the joins are written as LEFT JOIN. A document linked twice to the
            // same picking head comes back twice. Creation date comes from the transaction named
            // by insert_idt, and last change date from the transaction named by idt. For example,
            // insert_idt 10 and idt 15 give the event times of transactions 10 and 15. If no
            // transaction row matches idt, the scalar subquery yields NULL.
            command.CommandText = @"SELECT document_head.id id_document_head, document_head.id_document_erp_setting erp_setting, document_head.wms_head_number wms_document_number, 
                                    document_head.erp_head_number erp_document_number, document_erp_setting.id_document_type document_type, sys_transaction.event_time creation_date, 
                                    (SELECT event_time FROM sys_transaction WHERE id = document_head.idt) last_change_date
                                    FROM document_head
                                    LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id 
                                    LEFT JOIN sys_transaction ON sys_transaction.id = document_head.insert_idt 
                                    LEFT JOIN document_erp_setting ON document_head.id_document_erp_setting = document_erp_setting.id 
                                    WHERE picking_head_link.id_picking_head = @id_picking_head";


            // AddWithValue infers the SQL type from the .NET string, so the id is sent as text and
            // SQL Server converts it when comparing it with the column.
            command.Parameters.AddWithValue("@id_picking_head", pickingHeadId);
            // The using block disposes the reader before the method returns. That matters because
            // the same command, and usually the same connection, is reused for the next query. A
            // reader left open would block it.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Each column name read here must match an alias in the SELECT above. Renaming
                    // an alias in only one of the two places breaks the mapping. Both dates are
                    // read as strings, not DateTime values.
                    var DocumentPickingLink = new DocumentPickingLink
                    {
                        Head_id = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                        Type_id = DbCommHelper.GetIntFromReader(reader, "document_type"),
                        Erp_setting_id = DbCommHelper.GetIntFromReader(reader, "erp_setting"),
                        Erp_document_number = DbCommHelper.GetStringFromReader(reader, "erp_document_number"),
                        Wms_document_number = DbCommHelper.GetStringFromReader(reader, "wms_document_number"),
                        Creation_date = DbCommHelper.GetStringFromReader(reader, "creation_date"),
                        Last_change_date = DbCommHelper.GetStringFromReader(reader, "last_change_date")
                    };

                    response.Add(DocumentPickingLink);
                }
            }
            // The list keeps database row order. The query has no ORDER BY, so that order is not
            // guaranteed.
            return response;

        }


        /// <summary>
        /// This is the reverse of GetResponsePickingLinkToDocument: it returns the picking heads
        /// linked to one document head. It follows the same pattern on the caller's command, and an
        /// empty list means no link rows were found.
        /// </summary>
        public BindingList<DocumentPickingLink> GetResponseDocumentLinkToPicking(string documentHeadId, SqlCommand command)
        {
            var response = new BindingList<DocumentPickingLink>();

            // Clearing the parameters here has the same purpose as in the method above. Without
            // it, a parameter left by a previous call would stay on the shared command.
            command.Parameters.Clear();

            // Creation date comes straight from picking_head.insert_date here, with no transaction
            // join. Last change date is still looked up through idt in sys_transaction, and is
            // NULL when that transaction row is missing. The filter on picking_head_link again
            // keeps only linked picking heads.
            command.CommandText = @"SELECT picking_head.id, picking_head.erp_head erp_document_number, picking_head.insert_date creation_date, 
                                    (SELECT event_time FROM sys_transaction WHERE id = picking_head.idt) last_change_date, picking_head.id_document_erp_setting 
                                    FROM picking_head 
                                    LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id 
                                    WHERE picking_head_link.id_document_head = @id_document_head";


            // The document id arrives as a string and is bound as text, matching how the other
            // link query binds its id.
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                  // Type_id and Wms_document_number are not assigned here, so they keep whatever
                  // DocumentPickingLink initializes them to. Head_id holds the picking head id in
                  // this direction, not a document head id.
                  var  DocumentPickingLink = new DocumentPickingLink
                  {
                      Erp_document_number = DbCommHelper.GetStringFromReader(reader, "erp_document_number"),
                      Creation_date = DbCommHelper.GetStringFromReader(reader, "creation_date"),
                      Last_change_date = DbCommHelper.GetStringFromReader(reader, "last_change_date"),
                      Head_id = DbCommHelper.GetIntFromReader(reader, "id"),
                      Erp_setting_id = DbCommHelper.GetIntFromReader(reader, "id_document_erp_setting")
                    };

                    response.Add(DocumentPickingLink);
                }
            }
            return response;

        }



        /// <summary>
        /// Maps the current row into a DocumentHead. The reader must already be positioned on a
        /// row, meaning Read has returned true, and the row must carry these prefixed aliases.
        /// </summary>
        private DocumentHead GetDocumentHeadFromReader(SqlDataReader reader)
        {
            var head = new DocumentHead();
            head.wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number");
            head.erp_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_erp_head_number");
            head.document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id");
            head.document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "document_head_id_document_erp_setting");
            // The document type is read from a column aliased with the erp settings prefix. So the
            // calling query has to join the ERP setting row and alias its type id this way.
            head.document_type_id = DbCommHelper.GetIntFromReader(reader, "document_head_erp_settings_id_document_type");
            head.Status = DbCommHelper.GetIntFromReader(reader, "document_head_id_status");
            return head;
        }

        /// <summary>
        /// Maps one reader row into a PickingHead, including nested customers, route plan data and
        /// custom fields. It reads only the current row and never advances the reader. The calling
        /// query must supply every alias used below, because the mapping depends on those exact
        /// names.
        /// </summary>
        private PickingHead GetPickingHeadFromReader(SqlDataReader reader)
        {
            var pickingHead = new PickingHead();
            pickingHead.picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id");
            // The document head id comes from the unprefixed id_document_head column, while most
            // other head fields use the picking_head_ prefix.
            pickingHead.document_head_id = DbCommHelper.GetIntFromReader(reader, "id_document_head");
            pickingHead.erp_head = DbCommHelper.GetStringFromReader(reader, "picking_head_erp_head");
            pickingHead.erp_insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_head_erp_insert_date");
            pickingHead.insert_date = DbCommHelper.GetDateTimeFromReader(reader, "picking_head_insert_date");

            // The delivery method id and name come from separate columns: the id from the picking
            // head alias, and the name from the joined delivery method.
            pickingHead.id_delivery_method = DbCommHelper.GetIntFromReader(reader, "picking_head_id_delivery_method");
            pickingHead.delivery_method = DbCommHelper.GetStringFromReader(reader, "delivery_method_name");
            pickingHead.payment_method = DbCommHelper.GetStringFromReader(reader, "payment_method_name");
            pickingHead.location_from_name = DbCommHelper.GetStringFromReader(reader, "picking_head_lFrom_name");
            pickingHead.location_to_name = DbCommHelper.GetStringFromReader(reader, "picking_head_lTo_name");
            pickingHead.location_from_code = DbCommHelper.GetStringFromReader(reader, "picking_head_locFrom_code");
            pickingHead.location_to_code = DbCommHelper.GetStringFromReader(reader, "picking_head_locTo_code");
            // Location ids use the nullable reader, so a picking head without a from or to
            // location keeps null instead of a number.
            pickingHead.location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "picking_head_lFrom_id");
            pickingHead.location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "picking_head_lTo_id");
            // Each customer object is built only when its id column is not null. Otherwise the
            // property stays null, so code reading customer_payer must handle null.
            pickingHead.customer_payer = !DbCommHelper.IsNull(reader, "customer_payer_id")
                                         ? new Customer
                                         {
                                             customer_id = DbCommHelper.GetIntFromReader(reader, "customer_payer_id"),
                                             erp_code = DbCommHelper.GetStringFromReader(reader, "customer_payer_erp_code"),
                                             name = DbCommHelper.GetStringFromReader(reader, "customer_payer_name"),
                                             address = DbCommHelper.GetStringFromReader(reader, "customer_payer_address"),
                                             city = DbCommHelper.GetStringFromReader(reader, "customer_payer_city"),
                                             country = DbCommHelper.GetStringFromReader(reader, "customer_payer_country"),
                                             email = DbCommHelper.GetStringFromReader(reader, "customer_payer_email"),
                                             tax_number = DbCommHelper.GetStringFromReader(reader, "customer_payer_tax_number"),
                                             region = DbCommHelper.GetStringFromReader(reader, "customer_payer_region")
                                         }
                                         : null;

            // The receiver's id comes from the picking head's own id_customer column. Its other
            // fields come from customer_receiver_ aliases.
            pickingHead.customer_receiver = !DbCommHelper.IsNull(reader, "picking_head_id_customer")
                                         ? new Customer
                                         {
                                             customer_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id_customer"),
                                             erp_code = DbCommHelper.GetStringFromReader(reader, "customer_receiver_erp_code"),
                                             name = DbCommHelper.GetStringFromReader(reader, "customer_receiver_name"),
                                             address = DbCommHelper.GetStringFromReader(reader, "customer_receiver_address"),
                                             city = DbCommHelper.GetStringFromReader(reader, "customer_receiver_city"),
                                             country = DbCommHelper.GetStringFromReader(reader, "customer_receiver_country"),
                                             email = DbCommHelper.GetStringFromReader(reader, "customer_receiver_email"),
                                             tax_number = DbCommHelper.GetStringFromReader(reader, "customer_receiver_tax_number"),
                                             region = DbCommHelper.GetStringFromReader(reader, "customer_receiver_region")
                                         }
                                         : null;
            // The department's erp_code and name are read from department_ aliases. Its address,
            // city, country, email, tax number and region are read from customer_department_
            // aliases. Both sets must be present in the row.
            pickingHead.customer_department = !DbCommHelper.IsNull(reader, "department_id")
                                         ? new Customer
                                         {
                                             customer_id = DbCommHelper.GetIntFromReader(reader, "department_id"),
                                             erp_code = DbCommHelper.GetStringFromReader(reader, "department_erp_code"),
                                             name = DbCommHelper.GetStringFromReader(reader, "department_name"),
                                             address = DbCommHelper.GetStringFromReader(reader, "customer_department_address"),
                                             city = DbCommHelper.GetStringFromReader(reader, "customer_department_city"),
                                             country = DbCommHelper.GetStringFromReader(reader, "customer_department_country"),
                                             email = DbCommHelper.GetStringFromReader(reader, "customer_department_email"),
                                             tax_number = DbCommHelper.GetStringFromReader(reader, "customer_department_tax_number"),
                                             region = DbCommHelper.GetStringFromReader(reader, "customer_department_region")
                                         }
                                         : null;

            pickingHead.note = DbCommHelper.GetStringFromReader(reader, "picking_head_note");
            pickingHead.internal_note = DbCommHelper.GetStringFromReader(reader, "picking_head_internal_note");
            pickingHead.sort_order = DbCommHelper.GetIntFromReader(reader, "picking_head_sort_order");
            // This read returns a nullable bool, and .Value unwraps it. The call passes true as
            // its third argument, unlike the confirmed read below. If the result were null, .Value
            // would throw InvalidOperationException.
            pickingHead.allow_partial = DbCommHelper.GetBooleanFromReader(reader, "picking_head_allow_partial", true).Value;
            // The confirmed flag is assigned without unwrapping, so it keeps the nullable result.
            pickingHead.confirmed = DbCommHelper.GetBooleanFromReader(reader, "picking_head_confirmed");
            pickingHead.id_status = DbCommHelper.GetIntFromReader(reader, "picking_head_id_status");
            pickingHead.document_wms_head_number = DbCommHelper.GetStringFromReader(reader, "document_head_wms_head_number");
            pickingHead.Expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date");
            pickingHead.Prepare_package_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "prepare_package_date");
            pickingHead.cargo_erp_order_link_type = DbCommHelper.GetIntNullableFromReader(reader, "cargo_erp_order_link_type");
            pickingHead.analytic_code = DbCommHelper.GetStringFromReader(reader, "analytic_code");
            pickingHead.analytic_name = DbCommHelper.GetStringFromReader(reader, "analytic_name");
            // The position list starts empty rather than null. Positions are not read here, so it
            // is left to code elsewhere to fill.
            pickingHead.documentPositionList = new BindingList<PickingPosition>();
            pickingHead.Id_document_erp_setting = DbCommHelper.GetIntFromReader(reader, "picking_id_document_erp_setting");
            // The column is first read as a nullable int only to test for null. A null value
            // leaves blocked_in_erp null. Any other value is read a second time as a boolean and
            // cast to bool?.
            pickingHead.blocked_in_erp = DbCommHelper.GetIntNullableFromReader(reader, "blocked_in_erp") == null ? null : (bool?)DbCommHelper.GetBooleanFromReader(reader, "blocked_in_erp");
            pickingHead.erp_document_type = DbCommHelper.GetStringFromReader(reader, "erp_document_type");

            // Route plan, truck and worker fields are all nullable or string reads, so a picking
            // head with no route plan simply gets nulls here.
            pickingHead.id_route_plan = DbCommHelper.GetIntNullableFromReader(reader, "route_id");
            pickingHead.route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_name");
            pickingHead.id_truck = DbCommHelper.GetIntNullableFromReader(reader, "id_truck");
            pickingHead.truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name");
            pickingHead.truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number");
            pickingHead.id_worker = DbCommHelper.GetIntNullableFromReader(reader, "route_plan_worker_id");
            pickingHead.worker_name = DbCommHelper.GetStringFromReader(reader, "route_plan_worker_name");
            pickingHead.route_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date");
            pickingHead.preparation_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "preparation_date");
            pickingHead.route_plan_status = DbCommHelper.GetStringFromReader(reader, "route_plan_status");
            pickingHead.cost_center_id = DbCommHelper.GetStringFromReader(reader, "cost_center_id");
            pickingHead.cost_unit_id = DbCommHelper.GetStringFromReader(reader, "cost_unit_id");
            pickingHead.return_by_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "return_by_date");
            pickingHead.contractor_name = DbCommHelper.GetStringFromReader(reader, "contractor_name");
            pickingHead.contractor_address = DbCommHelper.GetStringFromReader(reader, "contractor_address");
            pickingHead.confirmed_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "confirmed_date");
            // The two custom text fields and their dates are independent columns. A date can be
            // present without its text, and the reverse.
            pickingHead.Custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1");
            pickingHead.Custom_field_date_1 = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_1_date");
            pickingHead.Custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2");
            pickingHead.Custom_field_date_2 = DbCommHelper.GetDateTimeNullableFromReader(reader, "custom_field_2_date");


            return pickingHead;
        }

        /// <summary>
        /// Maps the current row into a PickingPosition, or returns null when the row has no
        /// position. Callers that add the result to a list must check for null first.
        /// </summary>
        private PickingPosition GetPickingPositionFromReader(SqlDataReader reader)
        {
            // The position id column decides the case. For example, a row where
            // picking_position_id is NULL, such as a head with no positions, returns null, and
            // none of the other columns are read.
            if (!DbCommHelper.IsNull(reader, "picking_position_id"))
            {
                // The Product is always built once a position exists, so its id, type and
                // bookkeeping type are read with the non-nullable int reader. Weight and volume
                // use the nullable decimal reader.
                return new PickingPosition
                {
                    Erp_document_number = DbCommHelper.GetStringFromReader(reader, "erp_document_number"),
                    Erp_position_number = DbCommHelper.GetIntNullableFromReader(reader, "erp_position_number"),
                    Id_picking_position = DbCommHelper.GetIntFromReader(reader, "picking_position_id"),
                    Product = new Product
                    {
                        product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                        name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                        description = DbCommHelper.GetStringFromReader(reader, "product_description"),
                        amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack"),
                        amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(reader, "amount_in_pack_2"),
                        unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "unit_of_measure_short_code"),
                        unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(reader, "unit_of_measure_allow_decimal"),
                        product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                        product_type_short_code = DbCommHelper.GetStringFromReader(reader, "product_type_short_code"),
                        product_barcode_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        do_not_print_by_default = DbCommHelper.GetBooleanFromReader(reader, "do_not_print_by_default"),
                        weight = DbCommHelper.GetDecimalNullableFromReader(reader, "weight"),
                        volume = DbCommHelper.GetDecimalNullableFromReader(reader, "volume"),
                        id_bookkeeping_type = DbCommHelper.GetIntFromReader(reader, "product_id_bookkeeping_type"),
                        comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code"),
                    },
                    Expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "position_expected_amount"),
                    Import_code = DbCommHelper.GetStringFromReader(reader, "position_import_code"),
                    Allow_partial = DbCommHelper.GetBooleanFromReader(reader, "picking_position_allow_partial", true).Value,
                    Confirmed = DbCommHelper.GetBooleanFromReader(reader, "picking_position_confirmed"),
                    Note = DbCommHelper.GetStringFromReader(reader, "picking_position_note"),
                    Internal_note = DbCommHelper.GetStringFromReader(reader, "picking_position_internal_note"),
                    Location_from_id = DbCommHelper.GetIntNullableFromReader(reader, "location_from_position_id"),
                    Location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                    Location_to_id = DbCommHelper.GetIntNullableFromReader(reader, "location_to_position_id"),
                    Location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                    Id_picking_head = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                    Prepare_package_date_position = DbCommHelper.GetDateTimeNullableFromReader(reader, "prepare_package_date_position")
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Maps the current row into a PickingPositionDetail carrying the serial, amounts,
        /// warehouses and SSCC. It is static because it uses only the reader and DbCommHelper.
        /// </summary>
        private static PickingPositionDetail GetPickingPositionDetail(SqlDataReader reader)
        {
            // Expected_amount uses the non-nullable decimal reader, while the available, processed
            // and ordered amounts may be null. The source warehouse comes from
            // locWarehouseStockFrom_ aliases, but the target warehouse comes from location_to_
            // aliases.
            PickingPositionDetail pickingPositionDetail = new PickingPositionDetail
                                                   {
                                                       Expected_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_expected_amount"),
                                                       Id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "picking_position_detail_id"),
                                                       Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                                       Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                                                       Available_amount=DbCommHelper.GetDecimalNullableFromReader(reader, "detail_available_amount"),
                                                       Processed_amount=DbCommHelper.GetDecimalNullableFromReader(reader,"detail_processed_amount"),
                                                       Ordered_amount=DbCommHelper.GetDecimalNullableFromReader(reader,"detail_ordered_amount"),
                                                       id_warehouse_from =DbCommHelper.GetIntNullableFromReader(reader, "locWarehouseStockFrom_id"),
                                                       code_warehouse_from=DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_code"),
                                                       name_warehouse_from=DbCommHelper.GetStringFromReader(reader, "locWarehouseStockFrom_name"),
                                                       id_warehouse_to=DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"),
                                                       code_warehouse_to=DbCommHelper.GetStringFromReader(reader, "location_to_code"),
                                                       name_warehouse_to=DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                                                       hard_reservation=DbCommHelper.GetDecimalNullableFromReader(reader,"hard_reservation"),
                                                       Sscc = DbCommHelper.GetStringFromReader(reader, "sscc"),
                                                       id_sscc = DbCommHelper.GetIntNullableFromReader(reader, "id_sscc"),
                                                   };
            // The detail is returned as built. Nothing here links it to its position, so that is
            // left to the caller.
            return pickingPositionDetail;
        }

        /// <summary>
        /// Builds the same kind of detail as GetPickingPositionDetail but from a different column
        /// set. Both warehouses come from location_from_ and location_to_ aliases here.
        /// </summary>
        private static Domain.Manager.Internal.PickingPositionDetail GetOrderPositionDetail(SqlDataReader reader)
        {
            // Available, processed, ordered and hard reservation amounts and the SSCC fields are
            // not assigned here. They keep the type's defaults, so a caller cannot tell them apart
            // from values missing in the database.
            Domain.Manager.Internal.PickingPositionDetail pickingPositionDetail = new Domain.Manager.Internal.PickingPositionDetail
                                                   {
                                                       Expected_amount = DbCommHelper.GetDecimalFromReader(reader, "detail_expected_amount"),
                                                       Id_picking_position_detail = DbCommHelper.GetIntFromReader(reader, "picking_position_detail_id"),
                                                      Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                                      Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                                                       id_warehouse_from = DbCommHelper.GetIntNullableFromReader(reader, "location_from_id"),
                                                       code_warehouse_from = DbCommHelper.GetStringFromReader(reader, "location_from_code"),
                                                       name_warehouse_from = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                                                       id_warehouse_to = DbCommHelper.GetIntNullableFromReader(reader, "location_to_id"),
                                                       code_warehouse_to = DbCommHelper.GetStringFromReader(reader, "location_to_code"),
                                                       name_warehouse_to = DbCommHelper.GetStringFromReader(reader, "location_to_name")
                                                   };
            // The detail is returned with only the fields listed above set.
            return pickingPositionDetail;
        }
    }
}
