/*
 * Serves document and picking positions, print labels, printers and inventory comparison rows to
 * Android clients, and links a finished cargo document's positions to open orders. Each public
 * entry point opens its own SQL connection and creates one command with empty text. It hands that
 * command to DbCommPosition, the nested DatabaseAccess helpers or other classes, which set the
 * SQL, and the connection closes when the using block ends. LinkFinishedCargoDocumentToOrders is
 * different: it works on a command and transaction id supplied by the caller. DatabaseAccess holds
 * the raw SQL. That covers the label inserts, a paged inventory comparison query built from
 * optional filters, and the FIFO allocation that splits cargo amounts across order positions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
//using WMS.Domain.Android.Query;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using static WMS.Domain.IFC;
using WMS.WebService.Android.DatabaseClasses;
using Serilog;
using WMS.WebService.SupportClasses;
using System.Text;
using WMS.Domain.Android.Internal;
using System.Linq;
namespace WMS.WebService.Android.BusinessLogic
{
    /// <summary>
    /// Holds only static methods and keeps no fields, so calls are independent and each gets a
    /// fresh connection.
    /// </summary>
    public class DocumentPositionMethods
    {
        /// <summary>
        /// Returns the positions of one document head together with the client's query string. The
        /// string goes unchanged to getPositionList, which decides how it is applied. The command
        /// starts with empty text because the data class fills it in.
        /// </summary>
        public static ResponseDocumentPositionList GetDocumentPositionList(int document_head_id, string query, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                // The connection must be open before the command runs. Disposal at the end of the
                // using block closes it after the list has been fully read into the response.
                connection.Open();
                var objDb = new DbCommPosition();

                response.documentPositionList = objDb.getPositionList(myCommand, document_head_id, query);
            }
            return response;
        }

        /// <summary>
        /// Same steps as GetDocumentPositionList, but narrows the positions by product. productId
        /// may be null, and getPositionListByProductId decides what a null means.
        /// </summary>
        public static ResponseDocumentPositionList GetDocumentPositionListByProductId(int document_head_id, int? productId, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.documentPositionList = objDb.getPositionListByProductId(myCommand, document_head_id, productId);
            }
            return response;
        }

        /// <summary>
        /// Works on a picking head rather than a document head and fills pickingPositionList
        /// instead of documentPositionList.
        /// </summary>
        public static ResponsePickingPositionList GetOrderPositionListByProductId(int pickingHeadId, int? productId, string connectionString)
        {
            var response = new ResponsePickingPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.pickingPositionList = objDb.getOrderPositionListByProductId(myCommand, pickingHeadId, productId);
            }
            return response;
        }

        /// <summary>
        /// Like GetDocumentPositionListByProductId, but asks the data class for the activity
        /// history of the positions.
        /// </summary>
        public static ResponseDocumentPositionList GetDocumentPositionListActivityHistoryByProductId(int document_head_id, int? productId, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.documentPositionList = objDb.getPositionListActivityHistoryByProductId(myCommand, document_head_id, productId);
            }
            return response;
        }

        /// <summary>
        /// getPickingPositionListReceive takes its arguments in a different order from this
        /// method's parameters: product_id first, then merge_by_product, then document_head_id.
        /// Keep that order when changing the call.
        /// </summary>
        public static ResponseDocumentPositionList GetReceivePickingDocumentPositionList(int document_head_id, bool merge_by_product, int? product_id, bool show_receive_history_only, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.documentPositionList = objDb.getPickingPositionListReceive(myCommand, product_id, merge_by_product, document_head_id, show_receive_history_only);
            }
            return response;
        }

        /// <summary>
        /// History variant of the receive picking list. It has no show_receive_history_only switch,
        /// and its argument order matches the call in GetReceivePickingDocumentPositionList.
        /// </summary>
        public static ResponseDocumentPositionList GetReceivePickingDocumentPositionActivityHistoryList(int document_head_id, bool merge_by_product, int? product_id, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.documentPositionList = objDb.getPickingPositionListReceiveActivityHistory(myCommand, product_id, merge_by_product, document_head_id);
            }
            return response;
        }

        /// <summary>
        /// The document type and optional package date are passed through untouched to
        /// getPickingPositionListIssue. merge_by_product goes after docType in that call.
        /// </summary>
        public static ResponseDocumentPositionList GetIssuePickingDocumentPositionList(int document_head_id, bool merge_by_product, int? product_id, EnumDocumentType docType, DateTime? package_date, string connectionString)
        {
            var response = new ResponseDocumentPositionList();

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                response.documentPositionList = objDb.getPickingPositionListIssue(myCommand, product_id, document_head_id, docType, merge_by_product, package_date);
            }
            return response;
        }

        /// <summary>
        /// Returns the list directly without a response wrapper and has no merge_by_product flag.
        /// Returning inside the using blocks still disposes the command and connection.
        /// </summary>
        public static List<DocumentPositionViewLine> GetIssuePickingDocumentPositionListRefactored(int document_head_id, int? product_id, EnumDocumentType docType, DateTime? package_date, string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                return objDb.getPickingPositionsIssueRefactored(myCommand, product_id, document_head_id, docType, package_date);
            }
        }

        /// <summary>
        /// Moves from one position of a head by move_by steps and returns the full position found
        /// there. When getNavigatedPositionId finds none, it returns a position with id -1.
        /// </summary>
        public static ResponseDocumentPosition GetNavigatedDocumentPosition(int head_id, int document_position_id, int move_by,
            string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();

                //just in case client send -1, get the max document_position_id from the picking list
                if (document_position_id == -1)
                {
                    // Runs only for -1. MAX(id) over the head's positions replaces it, so
                    // navigation starts from the highest id. Example: positions 11, 12 and 15 give
                    // 15.
                    myCommand.CommandText = @"SELECT 
                                                MAX(id)
                                            FROM 
                                                document_position 
                                            WHERE 
                                                id_document_head = @head_id";

                    // The same command object, with this parameter still attached, is later passed
                    // to getNavigatedPositionId and getPosition.
                    myCommand.Parameters.AddWithValue("@head_id", head_id);
                    object currMaxId = myCommand.ExecuteScalar();
                    // MAX over no rows yields NULL, which ExecuteScalar returns as DBNull. An
                    // empty head therefore leaves document_position_id at -1.
                    if (currMaxId != null && currMaxId != DBNull.Value)
                        document_position_id = Convert.ToInt32(currMaxId);
                }

                int? nextPosId = objDb.getNavigatedPositionId(myCommand, head_id, document_position_id, move_by);

                // A null id means there is no position in that direction. The caller then receives
                // a sentinel with id -1 rather than an exception.
                if (nextPosId != null)
                {
                    // getPosition loads the full record for the id that navigation returned.
                    ResponseDocumentPosition resp = objDb.getPosition(myCommand, nextPosId);
                    // Positions of inactive products are refused. The product code goes into the
                    // inner exception's message.
                    if (resp.product_id_status == (int)EnumCommonStatus.INACTIVE)
                        throw new BusinessLogicException(EnumErrorMsg.PRODUCT_INACTIVE, new Exception(resp.product_code));
                    return resp;
                }
                else
                    return new ResponseDocumentPosition { id = -1 };

            }

        }

        /// <summary>
        /// Reads the stored labels of one head and product through
        /// DatabaseAccess.getPrintLabelList.
        /// </summary>
        public static List<ResponsePrintLabel> GetPrintLabelList(int id_document_head, int id_product, string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                return DatabaseAccess.getPrintLabelList(myCommand, id_document_head, id_product);
            }
        }

        /// <summary>
        /// Lists every printer by id and name, with no filter.
        /// </summary>
        public static List<ResponsePrinter> GetPrinterList(string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                return DatabaseAccess.getPrinterList(myCommand);
            }
        }

        /// <summary>
        /// Null labels skip the transaction id lookup and fall through to a false result. Otherwise
        /// a transaction id is drawn for labels.workerId on the same open connection and stamped on
        /// every inserted label row.
        /// </summary>
        public static ResponseBoolean MergePrintLabelList(RequestPrintLabelList labels, string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                if (labels != null)
                {
                    // GetTransactionId runs before any insert, so all rows written for this
                    // request share one idt.
                    long idt = CommonFunctions.GetTransactionId(labels.workerId, myCommand);
                    return DatabaseAccess.mergePrintLabelList(myCommand, labels, idt);
                }
            }
            // Reached only when labels is null, since the non-null branch always returns.
            return new ResponseBoolean { boolVal = false };
        }

        /// <summary>
        /// Paged inventory comparison for one inventory head. All filters are optional and pass
        /// unchanged to DatabaseAccess.getInventoryComparisonPositions, which builds the SQL.
        /// </summary>
        internal static List<ResponseInventoryComparisonPosition> GetInventoryComparisonPositions(int id_inventory_head, int offset, int limit, int? locationId, int? productId, int? serialId, int? statusId, bool changedOnly,
            bool groupbByProduct, bool groupByLocation, string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                return DatabaseAccess.getInventoryComparisonPositions(myCommand, id_inventory_head, offset, limit, locationId, productId, serialId, statusId,
                    changedOnly, groupbByProduct, groupByLocation);
            }
        }


        /// <summary>
        /// Reads the head's document type first and hands it to
        /// getNavigatedReceivePickingPositionBasicInfo, which returns only navigation data. The
        /// full position is then loaded by that id and enriched with the navigation fields.
        /// </summary>
        public static ResponseDocumentPosition GetNavigatedReceivePickingDocumentPosition(int head_id, int document_position_id, int move_by, int worker_id,
          string connectionString)
        {

            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                int doc_type = DocumentHeadMethods.GetDocumentType(myCommand, head_id);
                NavigatedPositionBasicInfo navigatedPosition = objDb.getNavigatedReceivePickingPositionBasicInfo(myCommand, head_id, document_position_id, move_by, worker_id, doc_type);

                if (navigatedPosition != null)
                {
                    // getPosition returns the plain position. The four navigation values therefore
                    // have to be copied onto it from the basic info before it is returned.
                    ResponseDocumentPosition resp = objDb.getPosition(myCommand, navigatedPosition.id);
                    resp.id_location_navigated = navigatedPosition.id_location_navigated;
                    resp.navigated_location_weight = navigatedPosition.navigated_location_weight;
                    resp.id_location_navigated_to = navigatedPosition.id_location_navigated_to;
                    resp.orders_product_sum_expected_amount = navigatedPosition.orders_product_sum_expected_amount;
                    // As in GetNavigatedDocumentPosition, a position of an inactive product
                    // throws, with the product code as the inner message.
                    if (resp.product_id_status == (int)EnumCommonStatus.INACTIVE)
                        throw new BusinessLogicException(EnumErrorMsg.PRODUCT_INACTIVE, new Exception(resp.product_code));
                    return resp;
                }
                else
                    return new ResponseDocumentPosition { id = -1 };

            }
        }


        /// <summary>
        /// The client's cursor is four values: location, product, picking position and document
        /// position. This method returns the basic info object itself, without loading the full
        /// position or checking product status.
        /// </summary>
        public static ResponseDocumentPosition GetNavigatedIssuePickingDocumentPosition(int head_id, int last_navigated_location_id, int last_navigated_product_id,
            int last_navigated_picking_position_id, int last_navigated_document_position_id, int move_by, int worker_id, DateTime? packageDate,
            string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                // The document type is read on the same command before navigation and passed along
                // with the cursor.
                int doc_type = DocumentHeadMethods.GetDocumentType(myCommand, head_id);

                ResponseDocumentPosition response = objDb.getNavigatedIssuePickingPositionBasicInfo(myCommand,
                    head_id, last_navigated_location_id, last_navigated_product_id, last_navigated_picking_position_id,
                    last_navigated_document_position_id, move_by, worker_id, doc_type, packageDate);

                // When nothing is found, an empty response with id_location_navigated set to -1 is
                // returned instead of null.
                if (response == null)
                {
                    response = new ResponseDocumentPosition();
                    response.id_location_navigated = -1;
                }

                return response;
            }
        }

        /// <summary>
        /// Takes the same navigation inputs as GetNavigatedIssuePickingDocumentPosition but returns
        /// a DocumentPositionViewLine.
        /// </summary>
        public static DocumentPositionViewLine GetNavigatedIssuePickingDocumentPositionRefactored(int head_id, int last_navigated_location_id, int last_navigated_product_id,
           int last_navigated_picking_position_id, int last_navigated_document_position_id, int move_by, int worker_id, DateTime? packageDate,
           string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                int doc_type = DocumentHeadMethods.GetDocumentType(myCommand, head_id);

                var response = objDb.getNavigatedIssuePickingPositionBasicInfoRefactored(myCommand,
                    head_id, last_navigated_location_id, last_navigated_product_id, last_navigated_picking_position_id,
                    last_navigated_document_position_id, move_by, worker_id, doc_type, packageDate);

                // A default-constructed view line replaces null. The caller never receives null,
                // but must tell an empty line from a real one by its field values.
                if (response == null)
                {
                    response = new DocumentPositionViewLine();
                }

                return response;
            }
        }

        /// <summary>
        /// Loads a single position by id through getPosition, with no product status check.
        /// </summary>
        public static ResponseDocumentPosition GetDocumentPosition(int document_position_id, string connectionString)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(connectionString))
            using (var myCommand = new System.Data.SqlClient.SqlCommand("", connection))
            {
                connection.Open();
                var objDb = new DbCommPosition();
                return objDb.getPosition(myCommand, document_position_id);
            }
        }

        /// <summary>
        /// Opens no connection of its own. It uses the caller's command and transaction id, so its
        /// writes share whatever connection and transaction that command already carries.
        /// </summary>
        public static bool LinkFinishedCargoDocumentToOrders(SqlCommand command, long idt, int cargo_document_head_id, int worker_id)
        {
            return DatabaseAccess.linkFinishedCargoDocumentToOrders(cargo_document_head_id, worker_id, idt, command);
        }

        /// <summary>
        /// SQL for labels, printers, inventory comparison and cargo-to-order linking. Each method
        /// here that sets its own SQL clears the parameters first, so values from an earlier
        /// statement on the shared command cannot leak in.
        /// </summary>
        public class DatabaseAccess
        {
            /// <summary>
            /// Returns id, serial and printed flag for each label row of the head and product. The
            /// list is empty when none exist.
            /// </summary>
            public static List<ResponsePrintLabel> getPrintLabelList(SqlCommand command, int id_document_head, int id_product)
            {
                var output = new List<ResponsePrintLabel>();
                command.CommandText = @"SELECT id, serial, is_printed  FROM print_label "
                                    + @" WHERE id_document_head = @id_document_head AND id_product = @id_product ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                command.Parameters.AddWithValue("@id_product", id_product);

                using (var dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var row = new ResponsePrintLabel();
                        row.id = DbCommHelper.GetIntFromReader(dr, "id");
                        row.serial = DbCommHelper.GetStringFromReader(dr, "serial");
                        row.is_printed = DbCommHelper.GetBooleanFromReader(dr, "is_printed");
                        output.Add(row);
                    }
                }

                return output;
            }

            public static List<ResponsePrinter> getPrinterList(SqlCommand command)
            {
                var output = new List<ResponsePrinter>();
                command.CommandText = @"SELECT id, name  FROM printer";
                // Clearing matters even for a query without parameters, because the command may
                // still carry those of an earlier statement.
                command.Parameters.Clear();

                using (var dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var row = new ResponsePrinter();
                        row.id = DbCommHelper.GetIntFromReader(dr, "id");
                        row.name = DbCommHelper.GetStringFromReader(dr, "name");
                        output.Add(row);
                    }
                }

                return output;
            }

            /// <summary>
            /// Returns false without writing when labels is null or its barcode is empty. With a
            /// non-empty labelList it inserts one row per entry, each with its own serial, due
            /// date, pack amount and label count. Otherwise it inserts a single row with the
            /// request's pack amount and a label count of 1. Example: three entries give three rows
            /// that share head, product, name, barcode, printer and idt.
            /// </summary>
            public static ResponseBoolean mergePrintLabelList(SqlCommand command, RequestPrintLabelList labels, long idt)
            {
                if (labels != null && !string.IsNullOrEmpty(labels.barcode))
                {
                    if (labels.labelList != null && labels.labelList.Count > 0)
                    {
                        foreach (var lbl in labels.labelList)
                        {
                            // The printer id is looked up by name inside the insert. If no printer
                            // has that name, or printer_name is NULL, the scalar subquery yields
                            // no value and id_printer is stored as NULL.
                            command.CommandText = @"INSERT INTO print_label (id_document_head, id_product, name, barcode, serial, serial_due_date, amount_in_pack, label_amount, is_printed, idt, id_printer, is_sscc) 
                                                    VALUES (@id_document_head, @id_product, @name, @barcode, @serial, @serial_due_date, @amount_in_pack, @label_amount, @is_printed, @idt, 
                                                    (SELECT COALESCE(id, null) FROM printer WHERE name = @printer_name), @is_sscc) ";
                            // Parameters are rebuilt on every pass because the same command runs
                            // once per label entry.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@id_document_head", labels.headId ?? (object)DBNull.Value);
                            command.Parameters.AddWithValue("@id_product", labels.productId ?? (object)DBNull.Value);
                            command.Parameters.AddWithValue("@name", (object)labels.name ?? DBNull.Value);
                            command.Parameters.AddWithValue("@barcode", labels.barcode);
                            // The object cast lets ?? choose between the value and DBNull.Value. A
                            // null becomes SQL NULL instead of a parameter with no value, which
                            // SqlClient would reject as not supplied.
                            command.Parameters.AddWithValue("@serial", (object)lbl.serial ?? DBNull.Value);
                            command.Parameters.AddWithValue("@serial_due_date", lbl.serial_due_date_dt ?? (object)DBNull.Value);
                            command.Parameters.AddWithValue("@amount_in_pack", lbl.amount ?? (object)DBNull.Value);
                            command.Parameters.AddWithValue("@label_amount", lbl.label_amount);
                            // New labels always start as not printed.
                            command.Parameters.AddWithValue("@is_printed", 0);
                            command.Parameters.AddWithValue("@idt", idt);
                            command.Parameters.AddWithValue("@printer_name", (object)labels.printerName ?? DBNull.Value);
                            // The request's bool is stored as 1 or 0.
                            command.Parameters.AddWithValue("@is_sscc", labels.isSscc ? 1 : 0);

                            command.ExecuteNonQuery();
                        }

                        return new ResponseBoolean { boolVal = true };
                    }
                    else
                    {
                        // Without a label list, this insert does not set serial or serial_due_date
                        // at all.
                        command.CommandText = @"INSERT INTO print_label (id_document_head, id_product, name, barcode, amount_in_pack, label_amount, is_printed, idt, id_printer, is_sscc) 
                                                VALUES (@id_document_head, @id_product, @name, @barcode, @amount_in_pack, @label_amount, @is_printed, @idt, 
                                                (SELECT COALESCE(id, null) FROM printer WHERE name = @printer_name), @is_sscc) ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@id_document_head", labels.headId ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_product", labels.productId ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@name", (object)labels.name ?? DBNull.Value);
                        command.Parameters.AddWithValue("@barcode", labels.barcode);
                        // In this branch the pack amount comes from the request itself
                        // (amountInPack), not from a label entry.
                        command.Parameters.AddWithValue("@amount_in_pack", labels.amountInPack ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@label_amount", 1);
                        command.Parameters.AddWithValue("@is_printed", 0);
                        command.Parameters.AddWithValue("@idt", idt);
                        command.Parameters.AddWithValue("@printer_name", (object)labels.printerName ?? DBNull.Value);
                        command.Parameters.AddWithValue("@is_sscc", labels.isSscc ? 1 : 0);

                        command.ExecuteNonQuery();

                        return new ResponseBoolean { boolVal = true };
                    }
                }

                // Reached only for null labels or an empty barcode.
                return new ResponseBoolean { boolVal = false };
            }

            /// <summary>
            /// FIFO linking of a finished cargo document. Each cargo detail row's amount is spent
            /// across the open order positions for its product, in the order getOrdersForProduct
            /// returns them. Every share creates new position and detail rows under the cargo head,
            /// and the original detail is deleted when fully spent or reduced to what remains.
            /// Order heads that received any share are linked at the end. Shortages without
            /// overship permission, and any delete or update that reports failure, throw
            /// BusinessLogicException.
            /// </summary>
            private static bool linkFinishedCargoDocumentToOrdersFifo(int cargo_document_head_id, int workerId, long idt, SqlCommand command)
            {
                // Gathered once per call: all cargo positions with their details, the root
                // locations used to look up orders, and whether amounts beyond the orders are
                // allowed.
                DbCommPosition objDb = new DbCommPosition();
                List<CargoDocumentDetails> resp = objDb.getCargoDocumentPositionsWithDetails(command, cargo_document_head_id);
                CargoRootLocations rl = objDb.getDocumentRootLocationId(command, cargo_document_head_id);
                bool overship_allowed = objDb.isOvershipForLinkedCargoListAllowed(command, cargo_document_head_id);

                // -1 makes the first row load its orders. Later rows reload only when the product
                // id changes.
                int last_product_id_for_orders = -1;
                // Records the order position that last received a new cargo position for types K
                // and S, so consecutive shares for it reuse new_position_id. It is not reset
                // between rows or products.
                int last_header_position_id = -1;
                int new_position_id = -1;
                // Kept across rows of the same product, so expected amounts reduced by one row
                // stay reduced for the next and two rows cannot claim the same order quantity. A
                // product change reloads the list from the database.
                List<ProductOnOrderItem> products_on_orders = new List<ProductOnOrderItem>();
                // A set, so each order head is linked once however many shares it received.
                HashSet<int> cargoOrderLink = new HashSet<int>();

                foreach (CargoDocumentDetails row in resp)
                {
                    // Saved so the code can tell later whether any of this row's amount was
                    // allocated.
                    decimal rowAmountAtStart = row.amount;

                    if (last_product_id_for_orders != row.id_product)
                    {
                        // A row with a stock-from id is matched against picking orders. A row with
                        // a stock-to id is matched against receipt orders.
                        if (row.id_stock_from != null)
                        {
                            products_on_orders = objDb.getOrdersForProduct(command, cargo_document_head_id, row.id_product, rl, (int)EnumDocumentType.PICKING);
                        }
                        else if (row.id_stock_to != null)
                        {
                            products_on_orders = objDb.getOrdersForProduct(command, cargo_document_head_id, row.id_product, rl, (int)EnumDocumentType.RECEIPT);
                        }

                        last_product_id_for_orders = row.id_product;
                    }

                    // With no candidate orders and overship forbidden, the whole call fails. The
                    // inner message names the product code when the product has one, otherwise the
                    // product id, plus position, detail and amount. This check runs before covered
                    // orders are dropped, so a list holding only zero-expected orders passes it.
                    if (products_on_orders.Count == 0 && !overship_allowed)
                    {
                        var msg = "id_product: " + row.id_product.ToString() + " id_position:" + row.position_id.ToString() + " id_detail:" + row.detail_id.ToString() + " amount:" + row.amount.ToString();
                        var product = MasterData.getProductByProductId(command, row.id_product);
                        if (product != null && !string.IsNullOrEmpty(product.code))
                        {
                            msg = "product_code: " + product.code + " id_position:" + row.position_id.ToString() + " id_detail:" + row.detail_id.ToString() + " amount:" + row.amount.ToString();
                        }
                        throw new BusinessLogicException(EnumErrorMsg.OVERSHIP_NOT_ALLOWED_FOR_DOCUMENT, new Exception(msg));
                    }

                    //Orders that are already fully covered are dropped
                    List<ProductOnOrderItem> poo_remove = new List<ProductOnOrderItem>();
                    // Covered orders are collected first and removed afterwards, because removing
                    // from a List while a foreach enumerates it throws InvalidOperationException.
                    foreach (var row_poo in products_on_orders)
                    {
                        if (row_poo.expected_amount == 0)
                            poo_remove.Add(row_poo);
                    }

                    if (poo_remove.Count > 0)
                    {
                        foreach (var poo in poo_remove)
                        {
                            products_on_orders.Remove(poo);
                        }
                    }

                    // Fixed-amount products get a new position and a new detail for every share,
                    // with no grouping by order position. Example: a row of 10 against orders
                    // expecting 4 and 8 writes 4, then 6. That leaves the second order at 2 for
                    // the next row of this product and deletes the original detail once the row
                    // reaches 0.
                    if (row.id_product_type == (int)EnumProductType.FIXED_AMOUNT)
                    {
                        /*
                         * Check all ProductOnOrders and eat the value.
                         * When we have eaten all the original amount or there are no order left, end.
                         * Applies to Product types: 1.

                         */
                        bool zeroed = false;
                        foreach (var row_poo in products_on_orders)
                        {
                            // The share is the smaller of what the row still holds and what the
                            // order still expects.
                            decimal amount_to_write = row.amount > row_poo.expected_amount ? row_poo.expected_amount : row.amount;

                            new_position_id = objDb.generateNewPositionForProductOfTypeN(command, cargo_document_head_id, row, row_poo, idt);
                            int new_detail_id = objDb.generateNewPositionDetailForProductOfTypeN(command,row, row_poo.picking_position_detail_id, new_position_id, amount_to_write, workerId, idt);
                            // Both sides are reduced so the same quantity is never allocated
                            // twice, within this row or in later rows of the product.
                            row.amount -= amount_to_write;
                            row_poo.expected_amount -= amount_to_write;

                            cargoOrderLink.Add(row_poo.picking_head_id);

                            // At exactly zero the row is finished: its original detail is deleted
                            // and the remaining orders are left for the next row.
                            if (row.amount == 0)
                            {
                                // The TypeN delete takes both position and detail ids. The TypeK
                                // and TypeS paths instead delete the detail by id and the position
                                // separately after the loop.
                                bool deleted = objDb.deleteOriginalCargoPositionDetailForTypeN(command, row.position_id, row.detail_id);
                                if (!deleted)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_CANNOT_BE_REMOVED, new Exception("TIP N: id_position:" + row.position_id.ToString()));
                                zeroed = true;
                                break;
                            }
                        }

                        // The row was not fully spent, because its orders ran out or none were
                        // left after covered ones were dropped.
                        if (!zeroed)
                        {
                            // Leftover cargo without overship permission is an error. The message
                            // names product id, position, detail and the amount still unallocated.
                            if (!overship_allowed)
                            {
                                
                                throw new BusinessLogicException(EnumErrorMsg.CARGO_RECEIVE_DOCUMENT_ORDER_NOT_FOUND, new Exception("id_product: " + row.id_product.ToString() + " id_position:" + row.position_id.ToString() + " id_detail:" + row.detail_id.ToString() + " amount:" + row.amount.ToString()));
                            }
                            // With overship allowed, the original detail keeps only the leftover.
                            // Example: 10 against orders totalling 7 leaves 3 on the detail. If
                            // nothing was allocated, the detail is left untouched.
                            if (row.amount != rowAmountAtStart)
                            {
                                //if the original amount was not zeroed we need to update it in the original cargo position
                                bool updated = objDb.updateOriginalCargoPositionDetailForTypeN(command, row.detail_id, row.amount);
                                if (!updated)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_CANNOT_BE_UPDATED, new Exception("id_position:" + row.position_id.ToString() + " id_position_detail:" + row.detail_id.ToString()));
                            }
                        }
                    }
                    else if (row.id_product_type == (int)EnumProductType.VARIABLE_AMOUNT_BUT_EXACT)
                    {
                        /*Check all ProductOnOrders and eat the value.
                         * When we have eaten all the original amount, end.
                         * Applies to Product types: 2.
                         */
                        foreach (var row_poo in products_on_orders)
                        {
                            // Same share rule as for fixed amounts: the smaller of the row's
                            // remaining amount and the order's remaining expectation.
                            decimal amount_to_write = row.amount > row_poo.expected_amount ? row_poo.expected_amount : row.amount;
                            // A new cargo position is created only when the order position differs
                            // from the one used last. Further shares for the same order position
                            // add details under new_position_id.
                            if (last_header_position_id != row_poo.picking_position_id)
                            {
                                new_position_id = objDb.generateNewPositionForProductOfTypeK(command, cargo_document_head_id, row, row_poo, idt);
                                last_header_position_id = row_poo.picking_position_id;
                            }

                            // id_product_serial must hold a value here, because casting a null
                            // int? throws InvalidOperationException.
                            int new_detail_id = objDb.generateNewPositionDetailForProductOfTypeK(command,row, row_poo.picking_position_detail_id, new_position_id, amount_to_write, (int)row.id_product_serial, workerId, idt);
                            row.amount -= amount_to_write;
                            row_poo.expected_amount -= amount_to_write;

                            cargoOrderLink.Add(row_poo.picking_head_id);

                            // Fully spent: the original detail is deleted and the loop stops.
                            // Otherwise the detail is rewritten with the remainder after every
                            // share, so it holds what is still unallocated.
                            if (row.amount == 0)
                            {
                                bool deleted = objDb.deleteOriginalCargoPositionDetailForTypeK(command, row.detail_id);
                                if (!deleted)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_REMOVED, new Exception("id_position:" + row.position_id.ToString() + "id_position_detail:" + row.detail_id.ToString()));

                                break;
                            }
                            else
                            {
                                bool updated = objDb.updateOriginalCargoPositionDetailForTypeK(command, row.amount, row.detail_id);
                                if (!updated)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_UPDATED, new Exception("id_position:" + row.position_id.ToString() + "id_position_detail:" + row.detail_id.ToString()));
                            }
                        }

                        // After the order loop the original cargo position is removed whatever
                        // amount is left on its detail. A failed removal aborts with the position
                        // id.
                        if (!objDb.deleteOriginalCargoPositionForTypeK(command, row.position_id))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_CANNOT_BE_REMOVED, new Exception("TIP K: id_position:" + row.position_id.ToString()));
                        }

                    }
                    else if (row.id_product_type == (int)EnumProductType.VARIABLE_AMOUNT_WITH_PACK_SUPPORT || row.id_product_type == (int)EnumProductType.IMPORT_EXPORT)
                    {
                        /*Check all ProductOnOrders and eat the value.
                         * When we have eaten all the original amount, end.
                         * Applies to Product types: 3, 4.
                        */
                        foreach (var row_poo in products_on_orders)
                        {
                            // Pack-supporting and import/export products follow the same steps as
                            // type K but use the TypeS methods. The same share rule applies.
                            decimal amount_to_write = row.amount > row_poo.expected_amount ? row_poo.expected_amount : row.amount;
                            if (last_header_position_id != row_poo.picking_position_id)
                            {
                                new_position_id = objDb.generateNewPositionForProductOfTypeS(command, cargo_document_head_id, row, row_poo, idt);
                                last_header_position_id = row_poo.picking_position_id;
                            }

                            // As for type K, id_product_serial must not be null at this cast.
                            int new_detail_id = objDb.generateNewPositionDetailForProductOfTypeS(command, row, row_poo.picking_position_detail_id, new_position_id, amount_to_write, (int)row.id_product_serial, workerId, idt);
                            row.amount -= amount_to_write;
                            row_poo.expected_amount -= amount_to_write;

                            cargoOrderLink.Add(row_poo.picking_head_id);

                            if (row.amount == 0)
                            {
                                // Deletes the spent detail by detail id only. The position itself
                                // is removed after the loop.
                                bool deleted = objDb.deleteOriginalCargoPositionDetailForTypeS(command, row.detail_id);
                                if (!deleted)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_REMOVED, new Exception("id_position:" + row.position_id.ToString() + "id_position_detail:" + row.detail_id.ToString()));

                                break;
                            }
                            else
                            {
                                bool updated = objDb.updateOriginalCargoPositionDetailForTypeS(command, row.amount, row.detail_id);
                                if (!updated)
                                    throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_DETAIL_CANNOT_BE_UPDATED, new Exception("id_position:" + row.position_id.ToString() + "id_position_detail:" + row.detail_id.ToString()));
                            }
                        }

                        // As for type K, the original position is removed once allocation ends,
                        // and a failure aborts with the position id.
                        if (!objDb.deleteOriginalCargoPositionForTypeS(command, row.position_id))
                        {
                            throw new BusinessLogicException(EnumErrorMsg.ORIGINAL_CARGO_POSITION_CANNOT_BE_REMOVED, new Exception("TIP S: id_position:" + row.position_id.ToString()));
                        }
                    }
                }

                // Each order head that got a share is linked to the cargo head once, with true
                // passed unchanged to updateDocumentHeadLink.
                if (cargoOrderLink != null)
                {
                    cargoOrderLink.ToList().ForEach(pHeadId => MasterData.updateDocumentHeadLink(command, cargo_document_head_id, pHeadId, true));
                }

                // Returns true whenever it finishes. Failures surface only as exceptions.
                return true;
            }

            /// <summary>
            /// Links cargo positions to fixed order positions. The detail list has one row per
            /// detail, so a set of position ids makes linkCargoWithOrderPosition run once per cargo
            /// position, and that call fills cargoOrderLink. The order heads collected there are
            /// then linked to the cargo head. A null detail list links nothing and still returns
            /// true.
            /// </summary>
            private static bool linkFinishedCargoDocumentToOrdersFixedOrderPosition(int cargo_document_head_id, int workerId, long idt, SqlCommand command)
            {
                DbCommPosition objDb = new DbCommPosition();
                List<CargoDocumentDetails> resp = objDb.getCargoDocumentPositionsWithDetails(command, cargo_document_head_id);
                HashSet<int> processed_positions = new HashSet<int>();
                HashSet<int> cargoOrderLink = new HashSet<int>();
                #region Create HashSet of cargo_position_id
                //CargoDocumentDetails has one row for every detail
                //we will have to create HashSet of processed ids so we don't process each cargo_document_position more then once
                if (resp != null)
                {
                    foreach (CargoDocumentDetails row in resp)
                    {
                        // Later details of an already handled position are skipped.
                        if (!processed_positions.Contains(row.position_id))
                        //we have not yet processed this position
                        {
                            processed_positions.Add(row.position_id);
                            objDb.linkCargoWithOrderPosition(command, row, cargoOrderLink);
                        }
                    }

                    if (cargoOrderLink != null)
                    {
                        cargoOrderLink.ToList().ForEach(pHeadId => MasterData.updateDocumentHeadLink(command, cargo_document_head_id, pHeadId, true));
                    }
                }
                
                #endregion

                return true;

            }

            /// <summary>
            /// Picks the linking method from the link type configured for the cargo document. FIFO
            /// runs the allocation above. FIXED_ORDER_POSITION returns true without any work in
            /// this method, and any other value returns false.
            /// </summary>
            public static bool linkFinishedCargoDocumentToOrders(int cargo_document_head_id, int workerId, long idt, SqlCommand command)
            {
                CARGO_ERP_ORDER_LINK_TYPE cargo_erp_order_type = CommonFunctions.getCargoErpOrderLinkTypeForDocument(command, cargo_document_head_id);
                switch (cargo_erp_order_type)
                {
                    case CARGO_ERP_ORDER_LINK_TYPE.FIFO:
                        return linkFinishedCargoDocumentToOrdersFifo(cargo_document_head_id, workerId, idt, command);
                    case CARGO_ERP_ORDER_LINK_TYPE.FIXED_ORDER_POSITION:
                        return true;
                    default:
                        return false;


                }
            }

            /// <summary>
            /// Builds one of three paged queries over the inventory head's details: grouped by
            /// location, grouped by product, or one row per detail. groupByLocation is checked
            /// first and wins when both flags are set. Only details whose location root equals the
            /// inventory head's location are returned, and each optional filter adds its condition
            /// and its parameter under the same test.
            /// </summary>
            internal static List<ResponseInventoryComparisonPosition> getInventoryComparisonPositions(SqlCommand command, int inventoryHeadId, int offset
                                                                , int limit, int? locationId, int? productId, int? serialId, int? statusId, bool changedOnly
                                                                , bool groupByProduct, bool groupByLocation)
            {
                var output = new List<ResponseInventoryComparisonPosition>();

                var filter = new StringBuilder();

                // Empty means no status condition. A statusId that matches no case also leaves it
                // empty.
                var statusIdFilter = "";

                if (statusId != null)
                {
                    // Grouped rows need a HAVING clause on the summed amounts, because WHERE
                    // cannot test aggregates.
                    if (groupByProduct)
                    {
                        switch (statusId)
                        {
                            // A product group matches when its sums agree or when any of its
                            // details has an accepted amount. Example: 5+3 against 4+4 matches by
                            // sums, and 7 against 8 still matches if one detail is accepted.
                            // Adding 0 turns the bit into an int, since MAX does not accept bit
                            // columns.
                            case (int)EnumInventoryIndicationType.Matches:
                                statusIdFilter =
                                @" 	HAVING SUM(COALESCE(inventory_position_detail.amount,0)) = SUM(COALESCE(inventory_position_detail.expected_amount,0)) 
                                                        OR (MAX(inventory_position_detail.is_amount_accepted+0) = 1) ";
                                break;
                            case (int)EnumInventoryIndicationType.Greater:
                                statusIdFilter =
                                @" 	HAVING SUM(COALESCE(inventory_position_detail.amount,0)) >  SUM(COALESCE(inventory_position_detail.expected_amount,0)) ";
                                break;
                            case (int)EnumInventoryIndicationType.Lesser:
                                statusIdFilter =
                                @" 	HAVING SUM(COALESCE(inventory_position_detail.amount,0)) <  SUM(COALESCE(inventory_position_detail.expected_amount,0)) ";
                                break;
                            // Exact opposite of the grouped Matches case: the sums differ and no
                            // detail is accepted.
                            case (int)EnumInventoryIndicationType.Unmatches:
                                statusIdFilter =
                                @" 	HAVING SUM(COALESCE(inventory_position_detail.amount,0)) !=  SUM(COALESCE(inventory_position_detail.expected_amount,0)) 
                                                        AND (MAX(inventory_position_detail.is_amount_accepted+0) = 0) ";
                                break;
                        }
                    }
                    else
                    {
                        // Per-detail conditions go into WHERE and compare a detail's amount with
                        // its own expected amount. Missing values count as 0, and the accepted
                        // flag is not considered here.
                        switch (statusId)
                        {
                            case (int)EnumInventoryIndicationType.Matches:
                                statusIdFilter =
                                @" 	AND COALESCE(inventory_position_detail.amount, 0) =  COALESCE(inventory_position_detail.expected_amount, 0) ";
                                break;
                            case (int)EnumInventoryIndicationType.Greater:
                                statusIdFilter =
                                @" 	AND COALESCE(inventory_position_detail.amount, 0) >  COALESCE(inventory_position_detail.expected_amount, 0) ";
                                break;
                            case (int)EnumInventoryIndicationType.Lesser:
                                statusIdFilter =
                                @" 	AND COALESCE(inventory_position_detail.amount, 0) <  COALESCE(inventory_position_detail.expected_amount, 0) ";
                                break;
                            case (int)EnumInventoryIndicationType.Unmatches:
                                statusIdFilter =
                                @" 	AND COALESCE(inventory_position_detail.amount, 0) !=  COALESCE(inventory_position_detail.expected_amount, 0) ";
                                break;

                        }
                    }

                }

                // Sums amount and expected amount per location and inventory position, ordered by
                // location id. statusIdFilter is not appended in this branch, so statusId does not
                // narrow location-grouped results.
                if (groupByLocation)
                {
                    filter.Append(
                    @"SELECT      inventory_position_detail.id_inventory_position
						,location.barcode
						,product.id
						,product.code
						,product.name
						,product.id_product_type
						,product_type.short_code
						,product_default_barcode.barcode AS product_default_barcode
						,product_category.name product_category_1_name
						,product_category_2.name product_category_2_name
						,SUM(inventory_position_detail.amount) amount
						,SUM(inventory_position_detail.expected_amount) expected_amount	 
                        , MAX(CAST(inventory_position_detail.is_amount_accepted AS INT)) is_amount_accepted
                FROM inventory_position_detail
                JOIN inventory_position ON inventory_position_detail.id_inventory_position = inventory_position.id
                JOIN inventory_head ON inventory_position.id_inventory_head = inventory_head.id
                JOIN product ON inventory_position.id_product = product.id
                JOIN product_type ON product.id_product_type = product_type.id
                LEFT JOIN product_serial ON inventory_position_detail.id_product_serial = product_serial.id
                JOIN location ON inventory_position_detail.id_location = location.id
                LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id
	                AND product_default_barcode.is_default = @is_default
                LEFT JOIN product_category ON product_category.id = product.id_product_category_1
                LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
                WHERE inventory_head.id = @id_inventory_head
			    AND location.id_location_root = inventory_head.id_location "
                    + (locationId != null ? " 	AND inventory_position_detail.id_location = @id_location " : "")
                    + (productId != null ? " 	AND inventory_position.id_product = @id_product " : "")
                    + (serialId != null ? " 	AND inventory_position_detail.id_product_serial = @id_product_serial " : "")
                    + (changedOnly ? " AND inventory_position_detail.changed = @changed" : "")
                    + @" GROUP BY 
							location.id, location.barcode, product.code, product.id, product.name, product.id_product_type, product_type.short_code
							,product_default_barcode.barcode ,product_category.name, product_category_2.name, inventory_head.id, inventory_position_detail.id_inventory_position
                        ORDER BY location.id OFFSET @offset ROWS "
                    + (limit > 0 ? " FETCH NEXT @limit ROWS ONLY " : ""));
                }
                else if (groupByProduct)
                {
                    // One row per product, ordered by product code. The HAVING status filter sits
                    // after GROUP BY and before ORDER BY, where SQL requires it.
                    filter.Append(
                    @"SELECT   
						product.id
						,product.code
						,product.name
						,product.id_product_type
						,product_type.short_code
						,product_default_barcode.barcode AS product_default_barcode
						,product_category.name product_category_1_name
						,product_category_2.name product_category_2_name
						,SUM(inventory_position_detail.amount) amount
						,SUM(inventory_position_detail.expected_amount) expected_amount	 
                        , MAX(CAST(inventory_position_detail.is_amount_accepted AS INT)) is_amount_accepted
                FROM inventory_position_detail
                JOIN inventory_position ON inventory_position_detail.id_inventory_position = inventory_position.id
                JOIN inventory_head ON inventory_position.id_inventory_head = inventory_head.id
                JOIN product ON inventory_position.id_product = product.id
                JOIN product_type ON product.id_product_type = product_type.id
                LEFT JOIN product_serial ON inventory_position_detail.id_product_serial = product_serial.id
                JOIN location ON inventory_position_detail.id_location = location.id
                LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id
	                AND product_default_barcode.is_default = @is_default
                LEFT JOIN product_category ON product_category.id = product.id_product_category_1
                LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
                WHERE inventory_head.id = @id_inventory_head
					  AND location.id_location_root = inventory_head.id_location "
                    + (locationId != null ? " 	AND inventory_position_detail.id_location = @id_location " : "")
                    + (productId != null ? " 	AND inventory_position.id_product = @id_product " : "")
                    + (serialId != null ? " 	AND inventory_position_detail.id_product_serial = @id_product_serial " : "")
                    + (changedOnly ? " AND inventory_position_detail.changed = @changed" : "")
                    + @" GROUP BY 
							product.id, product.code, product.name, product.id_product_type,product_type.short_code
							,product_default_barcode.barcode, product_category.name, product_category_2.name, inventory_head.id "
                    + statusIdFilter
                    + @" ORDER BY product.code "
                    + @" OFFSET @offset ROWS "
                    + (limit > 0 ? " FETCH NEXT @limit ROWS ONLY " : ""));
                }
                else
                {
                    // One row per detail, including its serial. The status filter is a plain AND
                    // in WHERE ahead of the optional changed condition, and the order of position
                    // id then detail id gives a fixed sequence for paging.
                    filter.Append(
                    @" SELECT inventory_position_detail.id_inventory_position, 
                            product.id, 
                            product.code, 
                            product_serial.serial, 
                            product.name, 
                            product.id_product_type, 
                            product_type.short_code, 
                            inventory_position_detail.amount, 
                            inventory_position_detail.expected_amount, 
                            inventory_position_detail.is_amount_accepted, 
                            location.barcode,    
                            product_default_barcode.barcode as product_default_barcode, 
                            product_category.name product_category_1_name,
                            product_category_2.name product_category_2_name
                    FROM inventory_position_detail
                    JOIN inventory_position ON inventory_position_detail.id_inventory_position = inventory_position.id
                    JOIN inventory_head ON inventory_position.id_inventory_head = inventory_head.id
                    JOIN product ON inventory_position.id_product = product.id
                    JOIN product_type ON product.id_product_type = product_type.id
                    LEFT JOIN product_serial ON inventory_position_detail.id_product_serial = product_serial.id
                    JOIN location ON inventory_position_detail.id_location = location.id
                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id
	                    AND product_default_barcode.is_default = @is_default
                    LEFT JOIN product_category ON product_category.id = product.id_product_category_1
                    LEFT JOIN product_category product_category_2 ON product_category_2.id = product.id_product_category_2
                    WHERE inventory_head.id = @id_inventory_head
					AND location.id_location_root = inventory_head.id_location "
                    + (locationId != null ? " 	AND inventory_position_detail.id_location = @id_location " : "")
                    + (productId != null ? " 	AND inventory_position.id_product = @id_product " : "")
                    + (serialId != null ? " 	AND inventory_position_detail.id_product_serial = @id_product_serial " : "")
                    + statusIdFilter
                    + (changedOnly ? " AND inventory_position_detail.changed = @changed" : "")
                    + @" ORDER BY inventory_position.id, 
                            inventory_position_detail.id 
                        OFFSET @offset ROWS "
                    + (limit > 0 ? " FETCH NEXT @limit ROWS ONLY " : ""));
                }

                // Parameters are cleared before the new set because the command may come from
                // earlier statements.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_inventory_head", inventoryHeadId);
                command.Parameters.AddWithValue("@offset", offset);
                // OFFSET requires ORDER BY in SQL Server, which every shape has. FETCH NEXT
                // appears only for a positive limit, so offset 20 with limit 0 skips 20 rows and
                // returns all the rest. @limit is added either way.
                command.Parameters.AddWithValue("@limit", limit);
                // Only default barcodes are joined, so a product without one gets NULL in
                // product_default_barcode from the LEFT JOIN.
                command.Parameters.AddWithValue("@is_default", 1);
                if (locationId != null)
                {
                    command.Parameters.AddWithValue("@id_location", locationId);
                }
                if (productId != null)
                {
                    command.Parameters.AddWithValue("@id_product", productId);
                }
                if (serialId != null)
                {
                    command.Parameters.AddWithValue("@id_product_serial", serialId);
                }
                // Added only when changedOnly is true, so the value here is always 1 and only
                // details marked as changed are kept.
                if (changedOnly)
                {
                    command.Parameters.AddWithValue("@changed", changedOnly ? 1 : 0);
                }

                // The text is set after the parameters. Both must agree before ExecuteReader runs,
                // or a referenced parameter would be missing.
                command.CommandText = filter.ToString();
                using (var dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var item = new ResponseInventoryComparisonPosition();

                        // Product-grouped rows have no position or location columns, so those are
                        // read only for the other shapes. The location-grouped shape also has no
                        // serial column.
                        if (!groupByProduct)
                        {
                            item.position_id = DbCommHelper.GetIntFromReader(dr, "id_inventory_position");
                            if (!groupByLocation)
                            {
                                item.product_serial = DbCommHelper.GetStringFromReader(dr, "serial");
                            }
                            item.location_barcode = DbCommHelper.GetStringFromReader(dr, "barcode");
                        }
                        // In grouped shapes this is the MAX of the cast flag, so it is true when
                        // any detail in the group was accepted.
                        item.is_amount_accepted = DbCommHelper.GetBooleanFromReader(dr, "is_amount_accepted");
                        item.product_id = DbCommHelper.GetIntFromReader(dr, "id");
                        item.product_code = DbCommHelper.GetStringFromReader(dr, "code");
                        item.product_name = DbCommHelper.GetStringFromReader(dr, "name");
                        item.product_default_barcode = DbCommHelper.GetStringFromReader(dr, "product_default_barcode");
                        item.product_category_1_name = DbCommHelper.GetStringFromReader(dr, "product_category_1_name");
                        item.product_category_2_name = DbCommHelper.GetStringFromReader(dr, "product_category_2_name");
                        item.product_type_id = DbCommHelper.GetIntFromReader(dr, "id_product_type");
                        item.product_type_short_code = DbCommHelper.GetStringFromReader(dr, "short_code");
                        // In grouped shapes these are sums over the group's details. In the
                        // per-detail shape they are the detail's own values.
                        item.amount = DbCommHelper.GetDecimalFromReader(dr, "amount");
                        item.expected_amount = DbCommHelper.GetDecimalFromReader(dr, "expected_amount");

                        output.Add(item);
                    }
                }

                return output;
            }
        }
    }
}
