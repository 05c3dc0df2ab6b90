/*
 * Database helpers nested in DocumentHeadMethods.DatabaseAccess. All of them work on a SqlCommand
 * the caller supplies, and each overwrites CommandText and clears Parameters before use. Calls
 * must therefore run one after another, with any open reader closed before the next call. The
 * helpers cover split-document lookups, route membership checks, removal of delivery records and
 * route plans, the scale list, a fill check of order positions against an allowed deviation band,
 * worker document-type rights, adding service positions from linked orders, closing an order,
 * storing weight and volume, reading status and assembling document add info. Most of them catch,
 * log through Serilog and return a default. The internal ones, the status reader and
 * getDocumentAddInfo let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Response;
using Serilog;
using System.Threading.Tasks;
using WMS.WebService.SupportClasses;
using System.Data.SqlClient;
using WMS.Domain.Response;
//using WMS.Domain.Android.DataModel;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;
//using WMS.WebService.BusinessLogic.DatabaseClasses;
//using WMS.Domain.Enums;
using WMS.Domain.Android;
//using WMS.WebService.Android.WebService;
//using WMS.WebService.BusinessLogic;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
//using WMS.WebService.DatabaseClasses;
//using WMS.WebService.Android.DataAccess;
using WMS.Domain.Android.Request;
//using WMS.Domain.Android.WebService;
using ResponseDocumentHead = WMS.Domain.Android.Response.ResponseDocumentHead;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;

namespace WMS.WebService.Android.BusinessLogic
{
    #region - partial -
    public partial class DocumentHeadMethods
    {
        public partial class DatabaseAccess
        {
            /// <summary>
            /// Returns order heads linked to the document itself and to every document split from
            /// it. UNION removes duplicates when the same order is linked to both.
            /// </summary>
            public static List<int> getPickingHeadIdsFromDocumentHeadIdForDocumentSplit(SqlCommand command, int documentHeadId, int worker_id)
            {
                List<int> listReturn = new List<int>();

                try
                {
                    // The first branch finds orders linked to the document itself. The second
                    // finds orders linked to any document whose split_from_id_document_head is
                    // this id. Only one level of splitting is followed, so an order linked to a
                    // split of a split is not returned. ORDER BY 1 sorts by the single selected
                    // column.
                    command.CommandText = @"SELECT phl.id_picking_head
                                            FROM picking_head_link phl
                                            WHERE phl.id_document_head = @documentHeadId
                                            UNION
                                            SELECT phl.id_picking_head
                                            FROM picking_head_link phl
                                            INNER JOIN document_head dh ON dh.id = phl.id_document_head
                                            WHERE dh.split_from_id_document_head = @documentHeadId
                                            ORDER BY 1 ASC";

                    // The command is shared between calls, so parameters from the previous query
                    // are cleared first.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                    // The reader must be disposed before the shared command runs its next query.
                    // The using block guarantees this even when reading throws.
                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            listReturn.Add(DbCommHelper.GetIntFromReader(r, "id_picking_head"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // worker_id appears only in this log line. After an error, the ids collected
                    // before the failure are still returned, so the caller may receive a partial
                    // list.
                    string exceptions = CommonFunctions.getAllExceptions(ex);
                    Log.Fatal(string.Format("getPickingHeadIdsFromDocumentHeadIdForDocumentSplit -> User: {0}, error: {1}", worker_id, exceptions));
                }

                return listReturn;
            }

            /// <summary>
            /// Returns ids of documents split from the given one; the parent itself is not
            /// included. Errors yield an empty or partial list.
            /// </summary>
            public static List<string> getAllDocumentsFromDocumentSplit(SqlCommand command, int documentHeadId, int worker_id)
            {
                List<string> lReturn = new List<string>();

                try
                {
                    // Only direct children match, meaning rows whose split_from_id_document_head
                    // equals the given id. Documents split from one of those children are not
                    // included.
                    command.CommandText = @"SELECT id 
                                            FROM document_head 
                                            WHERE split_from_id_document_head = @documentHeadId";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // The ids are gathered as strings, unlike the int list that
                            // getPickingHeadIdsFromDocumentHeadIdForDocumentSplit returns.
                            lReturn.Add(DbCommHelper.GetStringFromReader(r, "id"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    string exceptions = CommonFunctions.getAllExceptions(ex);
                    Log.Fatal(string.Format("getAllDocumentsFromDocumentSplit -> User: {0}, error: {1}", worker_id, exceptions));
                }

                return lReturn;
            }

            /// <summary>
            /// Returns the route plan only while the delivery record is in one of the two given
            /// signature statuses; other statuses, no record or an error all give null.
            /// </summary>
            public static int? checkIfDocumentAlreadyOnRoute(SqlCommand command, int documentHeadId)
            {
                // Stays null unless the reader yields a row. The no-record case and the error case
                // therefore give the same result.
                int? routePlanId = null;

                try
                {
                    // A delivery record in any other signature status is ignored, even when it
                    // names a route plan. Such a document is reported as not on a route, and the
                    // caller sees null.
                    command.CommandText = @"SELECT id_route_plan
                                            FROM document_head_proof_of_delivery
                                            WHERE id_document_head = @documentHeadId AND (signature_status = @signature_status_packages_on_truck OR signature_status = @signature_status_route_prepared)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                    command.Parameters.AddWithValue("@signature_status_packages_on_truck", EnumStatus.POD_PACKAGES_ON_TRUCK);
                    command.Parameters.AddWithValue("@signature_status_route_prepared", EnumStatus.POD_ROUTE_PREPARED);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        // Only the first matching row is used if the document appears on more than
                        // one route.
                        if (r.Read())
                        {
                            // The query has no ORDER BY, so when several rows match, SQL Server
                            // does not fix which route plan comes first.
                            routePlanId = DbCommHelper.GetIntFromReader(r, "id_route_plan");
                        } 
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the split lookups, this log keeps only ex.Message. It carries neither
                    // the inner exception chain nor a worker id.
                    Log.Fatal("checkIfDocumentAlreadyOnRoute -> error: " + ex.Message);
                }

                return routePlanId;
            }

            /// <summary>
            /// True when the document or any order linked to it has a route plan in any status.
            /// Errors are logged and reported as false.
            /// </summary>
            public static bool checkIfDocumentOrOrderOnRoute(SqlCommand command, int documentHeadId)
            {
                try
                {
                    // The LEFT JOINs keep the document row even when it has no delivery record or
                    // no linked order. A row survives when either the document's own delivery
                    // record or any linked order's delivery record names a route plan. Signature
                    // status is not checked, unlike in checkIfDocumentAlreadyOnRoute. A document
                    // that checkIfDocumentAlreadyOnRoute reports as off the route can therefore
                    // still count as on one here.
                    command.CommandText = @"SELECT *
                                            FROM document_head
                                            LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_document_head = document_head.id
                                            LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
                                            LEFT JOIN picking_head_proof_of_delivery ON picking_head_proof_of_delivery.id_picking_head = picking_head_link.id_picking_head
                                            WHERE document_head.id = @documentHeadId 
                                            AND (document_head_proof_of_delivery.id_route_plan IS NOT NULL OR picking_head_proof_of_delivery.id_route_plan IS NOT NULL)";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        // One row is enough. Returning from inside the using still disposes the
                        // reader before the command is reused.
                        if (r.Read())
                        {
                            return true;
                        } 
                    }
                }
                catch (Exception ex)
                {
                    Log.Fatal("checkIfDocumentOrOrderOnRoute -> error: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Removes the document's delivery record for this route and the delivery records of
            /// its linked orders. Returns false after logging any error, possibly with the first
            /// delete already done.
            /// </summary>
            public static bool deleteDocumentHeadProofOfDelivery(SqlCommand command, int routePlanId, int documentHeadId, int userId)
            {                
                try
                {
                    // The first delete is limited to this route plan. The document's delivery
                    // records on other route plans remain.
                    command.CommandText = "DELETE FROM document_head_proof_of_delivery WHERE id_document_head = @documentHeadId AND id_route_plan = @routePlanId";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                    command.Parameters.AddWithValue("@routePlanId", routePlanId);

                    // The affected row count is not checked. A document with no delivery record on
                    // this route still goes on to the second delete and can return true.
                    command.ExecuteNonQuery();

                    // This second delete filters only by the document, not by the route plan.
                    command.CommandText = @"DELETE FROM picking_head_proof_of_delivery WHERE id_picking_head IN 
                                            (
                                                SELECT id_picking_head 
                                                FROM picking_head_link
                                                WHERE id_document_head = @documentHeadId
                                            )";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                    command.Parameters.AddWithValue("@Id_route_plan", routePlanId);

                    command.ExecuteNonQuery();

                    // The success line is written only after both deletes have run without an
                    // exception.
                    Log.Information(string.Format("deleteDocumentHeadProofOfDelivery -> Dokument je bil uspešno izbrisan - Document head ID: {0}, Route plan ID: {1}, User ID: {2}", documentHeadId, routePlanId, userId));

                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception from either delete lands here. Neither delete runs in its own
                    // transaction, so undoing the first one depends on the caller.
                    Log.Fatal("deleteDocumentHeadProofOfDelivery -> error: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Returns false after logging an error, true otherwise.
            /// </summary>
            public static bool deleteRoutePlan(SqlCommand command, int routePlanId)
            {
                try
                {
                    // Only the route_plan row is removed here; delivery records that reference it
                    // are not touched. An id that does not exist deletes nothing and still returns
                    // true.
                    command.CommandText = "DELETE FROM route_plan WHERE id = @routePlanId";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@routePlanId", routePlanId);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Log.Fatal("deleteRoutePlan -> error: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Errors are logged and an empty or partial list is returned.
            /// </summary>
            public static List<ResponseScaleDevice> GetScales(SqlCommand command)
            {
                List<ResponseScaleDevice> scales = new List<ResponseScaleDevice>();

                try
                {
                    command.CommandText = @"SELECT id, name
                                        FROM scale";
                    // Parameters are cleared even though this query has none. This keeps values
                    // left over from the previous call on the shared command from being sent.
                    command.Parameters.Clear();

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes one device with only its id and name. The list
                            // keeps the order in which the database returns rows, because the
                            // query has no ORDER BY.
                            var scaleDevice = new ResponseScaleDevice
                            {
                                id = DbCommHelper.GetIntFromReader(reader, "id"),
                                name = DbCommHelper.GetStringFromReader(reader, "name")
                            };
                            scales.Add(scaleDevice);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rows read before a failure stay in the list. A read error can therefore
                    // return part of the scale list.
                    Log.Error("GetScales -> napaka: " + ex.Message);
                }

                return scales;
            }

            /// <summary>
            /// Returns true unless some order position on the document falls outside its allowed
            /// quantity band; an empty document, or one whose query fails, therefore counts as
            /// filled.
            /// </summary>
            public static bool checkIfDocumentOneHundredPercentFilled(SqlCommand command, int document_head_id, DateTime? packageDate)
            {
                // The result starts true and becomes false only when the check query returns a
                // row. The ERP setting id and the document settings are read before the try block,
                // so an error in those two lookups reaches the caller instead of counting as
                // filled.
                bool result = true;

                // Pridobi id document_erp_setting
                int idDocumentErpSetting = DbCommDocumentHead.GetDocumentErpSettingId(command, document_head_id);

                // Pridobi nastavitve dokumenta
                List<DocumentSetting> settings = new DbCommDocumentSetting().getDocumentSettings(command, idDocumentErpSetting);

                // Pridobi se enable_over_delivery nastavitev 
                bool enableOverDelivery = false;
                // Over-delivery counts as enabled only when the setting exists with an int value
                // of exactly 1. A missing setting or any other value keeps the upper bound in
                // force.
                if (settings != null && settings.Count > 0)
                {
                    // Find takes the first setting of that type, so if several exist, only the
                    // first one's int_value counts. With no match, the null-conditional yields
                    // null, and null == 1 is false.
                    int? overDeliveryValue = settings.Find(s => s.id_setting_type == (int)DocumentSettingEnum.EnableOverDelivery)?.int_value;
                    enableOverDelivery = overDeliveryValue == 1;
                }

                try
                {
                    // checkIfRefund is waited on through .Result. Any exception it raises arrives
                    // wrapped in an AggregateException, which the catch below logs, and the
                    // document then counts as filled.
                    bool is_refund = DbCommPosition.checkIfRefund(document_head_id, command).Result;

                    // Rows are grouped per order position and product, so each HAVING test judges
                    // one position's totals. The ordered amount reads, per detail,
                    // available_amount and falls back to expected_amount. For a refund it is the
                    // sum over the position's details; otherwise it is the largest single detail.
                    // In both cases ABS makes it positive.
                    string groupSelect  = " picking_position.id, picking_position.id_product ";

                    // Za refunde spremenimo izbor pakiranega računanja
                    string issuedSql = is_refund
                        ? "ABS(SUM(COALESCE(picking_position_detail.available_amount, picking_position_detail.expected_amount)))"
                        : "ABS(MAX(COALESCE(picking_position_detail.available_amount, picking_position_detail.expected_amount)))";

                    // The booked amount is the sum of linked document detail amounts, with missing
                    // links counted as zero, so a position with nothing booked yet yields 0.
                    string minAmountOverDelivery = "ABS(SUM(COALESCE(document_position_detail.amount, 0)))";

                    // Izračun minimalne in maksimalne vrednosti z odstopanjem
                    string allowedQtyDeviationPercent = $@"
                                (CASE
                                    WHEN ( {issuedSql} - ( {issuedSql} * 
                                (CASE 
                                    WHEN MAX(product.allowed_qty_deviation) IS NULL THEN 0
                                    WHEN MAX(product.allowed_qty_deviation) < 0 THEN 0
                                    ELSE MAX(product.allowed_qty_deviation)
                                END) / 100.0 ) ) < 0
                                    THEN 0
                                    ELSE ( {issuedSql} - ( {issuedSql} * 
                                (CASE 
                                    WHEN MAX(product.allowed_qty_deviation) IS NULL THEN 0
                                    WHEN MAX(product.allowed_qty_deviation) < 0 THEN 0
                                    ELSE MAX(product.allowed_qty_deviation)
                                END) / 100.0 ) )
                                    END)";

                    // The upper bound is the ordered amount plus the deviation percent, so 10
                    // ordered with 5 percent allows up to 10.5. It is only applied when
                    // over-delivery is off.
                    string maxIssuedOverDelivery = $@"
                                ( {issuedSql} + ( {issuedSql} * 
                                (CASE 
                                    WHEN MAX(product.allowed_qty_deviation) IS NULL THEN 0
                                    WHEN MAX(product.allowed_qty_deviation) < 0 THEN 0
                                    ELSE MAX(product.allowed_qty_deviation)
                                END) / 100.0 ) )";

                    // Lists linked-order positions of this document whose booked sum is below the
                    // lower bound, or above the upper bound when over-delivery is off. A NULL or
                    // negative allowed_qty_deviation counts as 0. The lower bound is clamped at 0.
                    // Example: ordered 10 with a deviation of 5 gives a band of 9.5 to 10.5.
                    // Booked 9 fails and 10 passes. Booked 11 fails only while over-delivery is
                    // off. A deviation of 150 gives 10 − 15 = −5, which is clamped to 0, so any
                    // booked amount meets the lower bound.
                    command.CommandText = $@"SELECT 
                                {groupSelect},
                                {minAmountOverDelivery} AS sum_amount,
                                {issuedSql} AS ordered_amount
                                FROM picking_head 
                                LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id
                                LEFT JOIN product ON product.id = picking_position.id_product

                                LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id
                                LEFT JOIN document_position_detail ON document_position_detail.id_picking_position_detail = picking_position_detail.id
                                LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                LEFT JOIN document_head ON picking_head_link.id_document_head = document_head.id
                                WHERE document_head.id = @document_head_id
                                AND product.id_bookkeeping_type = @id_bookkeeping_type {(packageDate.HasValue ? @"AND (
                                                        picking_position.prepare_package_date_position IS NULL
                                                        OR picking_position.prepare_package_date_position <= @prepare_package_date_from
                                                    ) " : "")} GROUP BY {groupSelect}
                                HAVING
                                (
                                    -- issued must be within [max(0, ordered - ordered*dev%), ordered + ordered*dev%]
                                    {minAmountOverDelivery} < {allowedQtyDeviationPercent} {(enableOverDelivery ? "" : " OR " + minAmountOverDelivery + " > " + maxIssuedOverDelivery)} 
                                );";

                    // The filters in the WHERE clause on document_head.id and
                    // product.id_bookkeeping_type drop every row where the LEFT JOINs found
                    // nothing. Those joins therefore behave like inner joins for this check.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@document_head_id", document_head_id);
                    // Only products of this bookkeeping type are checked; positions of other
                    // products never make the document incomplete.
                    command.Parameters.AddWithValue("@id_bookkeeping_type", (int)KnjizbaTyp.BlagajniskaKnjiga);
                    // With a package date, positions whose prepare_package_date_position is later
                    // than the cutoff are left out of the check. Positions with no date are always
                    // checked. The parameter is added only in the same case that adds the SQL
                    // fragment using it.
                    if (packageDate.HasValue)
                    {
                        // Only the date part is passed, so any position dated on the same calendar
                        // day is included.
                        DateTime maxPackageDate = packageDate.Value.Date;
                        command.Parameters.AddWithValue("@prepare_package_date_from", maxPackageDate);
                    }

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        // The first returned row already marks the document as not fully filled.
                        // The remaining rows are never read.
                        if (r.Read())
                        {
                            result = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string exceptions = CommonFunctions.getAllExceptions(ex);
                    Log.Fatal("checkIfDocumentOneHundredPercentFilled -> napaka: " + exceptions);
                }

                return result;
            }

            /// <summary>
            /// True when the worker has at least one ERP setting of the given document type; errors
            /// give false.
            /// </summary>
            public static bool checkIfWorkerHasDocumentErpSetting(SqlCommand command, int workerId, int idDocumentType)
            {
                try
                {
                    // Because the WHERE clause tests document_erp_setting.id_document_type,
                    // worker_document rows whose setting is missing can never match, so the LEFT
                    // JOIN acts as an inner join. NOLOCK applies only to document_erp_setting.
                    command.CommandText = @"SELECT * 
                                            FROM worker_document 
                                            LEFT JOIN document_erp_setting WITH(NOLOCK) ON document_erp_setting.id = worker_document.id_document_erp_setting
                                            WHERE id_worker = @id_worker AND document_erp_setting.id_document_type = @id_document_type ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_worker", workerId);
                    command.Parameters.AddWithValue("@id_document_type", idDocumentType);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            // Returning from inside the using still disposes the reader. Having
                            // any matching row is enough, and how many there are does not matter.
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Fatal("checkIfWorkerHasDocumentErpSetting -> napaka: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Adds to the document a position for each service line of linked orders that is not
            /// yet on the document. Nothing here catches exceptions, so a failure reaches the
            /// caller inside the same transaction. Always returns true when it completes.
            /// </summary>
            internal static bool addServicePositionsFromLinkedPickingDocuments(SqlCommand command, long transactionId, int worker_id, int document_head_id)
            {
                // The head is read before the order query because both use the same command. Its
                // from and to locations are later copied into every new service position.
                ResponseDocumentHead documentHead = getDocumentHeadById(document_head_id, command);
                List<RequestDocumentPosition> listServices = new List<RequestDocumentPosition>();

                // NOT EXISTS with INTERSECT drops order positions already referenced by a document
                // position on this document; INTERSECT matches NULLs as equal, unlike a plain
                // equality test.
                command.CommandText = @"SELECT pp.id_product, ppd.id_picking_position, ppd.expected_amount, serial.serial, serial.serial_due_date FROM picking_head_link phl 
                                        LEFT JOIN picking_position pp ON phl.id_picking_head = pp.id_picking_head 
                                        LEFT JOIN picking_position_detail ppd ON pp.id = ppd.id_picking_position 
                                        LEFT JOIN product prod ON pp.id_product = prod.id 
                                        LEFT JOIN product_serial serial ON ppd.id_product_serial = serial.id 
                                        LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id 
                                        WHERE phl.id_document_head = @id_document_head AND prod.id_bookkeeping_type = @id_bookkeeping_type --samo storitve iz naročil
                                        AND NOT EXISTS (SELECT pp.id INTERSECT SELECT id_picking_position FROM document_position WHERE id_document_head = phl.id_document_head) --take poziciji, ki še niso povezane
                                        AND v_pp.expected_amount != @expected_amount AND (prod.visible_on_terminal = @visible_on_terminal OR prod.visible_on_terminal IS NULL)";

                // The query keeps only products of the StoritveNarocila bookkeeping type,
                // positions whose expected total in v_picking_position_expected_amount is not 0,
                // and products whose visible_on_terminal is 0 or NULL. A position with no row in
                // that view is also dropped, because NULL != 0 is not true.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", document_head_id);
                command.Parameters.AddWithValue("@id_bookkeeping_type", (int)KnjizbaTyp.StoritveNarocila);
                command.Parameters.AddWithValue("@expected_amount", 0);
                command.Parameters.AddWithValue("@visible_on_terminal", 0);

                // The reader is read to the end and closed before any insert runs, because the
                // inserts below issue their own statements on this same command.
                using (SqlDataReader r = command.ExecuteReader())
                {
                    while (r.Read())
                    {
                        RequestDocumentPosition rdp = new RequestDocumentPosition();

                        rdp.id_worker = worker_id;
                        // Both ids start as null, so the insert creates a new document position.
                        // The loop below replaces id when an earlier row of the same order
                        // position already produced one.
                        rdp.id = null;
                        rdp.document_position_detail_id = null;
                        // new_amount and expected_amount both take the detail's expected_amount.
                        // Each service is therefore booked in full, at the quantity expected on
                        // the order.
                        rdp.new_amount = DbCommHelper.GetDecimalFromReader(r, "expected_amount");
                        rdp.id_document_head = document_head_id;
                        rdp.id_product = DbCommHelper.GetIntFromReader(r, "id_product");
                        // Locations come from the document head, not from the order, so every
                        // added service uses the document's own from and to locations.
                        rdp.id_location_from = documentHead.location_from_id;
                        rdp.id_location_to = documentHead.location_to_id;
                        rdp.barcode = null;
                        rdp.id_picking_position = DbCommHelper.GetIntFromReader(r, "id_picking_position");
                        rdp.expected_amount = DbCommHelper.GetDecimalFromReader(r, "expected_amount");
                        rdp.serial = DbCommHelper.GetStringFromReader(r, "serial");
                        // The serial and its due date come from a LEFT JOIN. A detail without a
                        // product serial has NULL in both columns.
                        rdp.serial_due_date_dt = DbCommHelper.GetDateTimeNullableFromReader(r, "serial_due_date");

                        listServices.Add(rdp);
                    }
                }

                // listServices is never null at this point. The count test alone decides whether
                // there is anything to insert; otherwise the method returns true without
                // inserting.
                if (listServices != null && listServices.Count > 0)
                {
                    DbCommPosition dCP = new DbCommPosition();
                    // Several detail rows can belong to one order position. The first insert
                    // creates the document position and later rows of the same order position get
                    // its id, so they are added to it instead of creating another line.
                    Dictionary<int, int> servicesToPositionsDic = new Dictionary<int, int>();

                    foreach (RequestDocumentPosition rdp in listServices)
                    {
                        // Example: order position 7 has two detail rows. The first row goes in
                        // with id null, and its returned document position, say 40, is stored
                        // under key 7. The second row is then sent with id 40 instead of creating
                        // another line.
                        if (rdp.id_picking_position != null && servicesToPositionsDic.ContainsKey((int)rdp.id_picking_position))
                            rdp.id = servicesToPositionsDic[(int)rdp.id_picking_position];

                        // Exceptions from the insert are not caught. A failure stops the loop, and
                        // the rows inserted before it remain in the caller's transaction.
                        ResponseDocumentPositionDetail returnResponse = dCP.insertBookkeepingTypeServicePosition(command, transactionId, rdp);

                        // Only the first successful insert per order position is recorded; a null
                        // response leaves the key free, so the next row for that position tries to
                        // create a new one.
                        if (returnResponse != null && rdp.id_picking_position != null && !servicesToPositionsDic.ContainsKey((int)rdp.id_picking_position))
                            servicesToPositionsDic.Add((int)rdp.id_picking_position, returnResponse.id_document_position);
                    }
                }

                return true;
            }

            /// <summary>
            /// Sets the order to status 109 and stamps it with the transaction id. Exceptions reach
            /// the caller.
            /// </summary>
            internal static bool closePickingDocument(SqlCommand command, long transactionId, int picking_head_id)
            {
                // The affected row count is not checked. An unknown order id changes nothing and
                // the method still returns true.
                command.CommandText = "UPDATE picking_head SET id_status = @id_status, idt = @idt WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status", EnumPickingDocumentStatus.PICKING_DOCUMENT_CLOSED);
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@id", picking_head_id);

                command.ExecuteNonQuery();

                return true;
            }

            /// <summary>
            /// Stores the computed totals on the document. A null weight or volume is written as
            /// NULL, clearing any earlier value. Always returns true, even after a logged error.
            /// </summary>
            public static async Task<bool> calculateWeightAndVolume(SqlCommand command, int workerId, int documentHeadId)
            {
                try
                {
                    // Both the start of the calculation and any failure are logged. A caller can
                    // therefore match the two entries in the log by document and worker.
                    Log.Information(string.Format("calculateWeightAndVolume -> Document head ID: {0}, User ID: {1} - kalkulacija teže in volumna", documentHeadId, workerId));

                    // Weight and then volume are awaited in turn on the same command, and the
                    // update reuses that command after them. These steps must run strictly in
                    // order.
                    decimal? weight = await CommonFunctions.getDocumentHeadWeight(documentHeadId, command);

                    decimal? volume = await CommonFunctions.getDocumentHeadVolume(documentHeadId, command);

                    command.CommandText = @"UPDATE document_head SET weight = @weight, volume = @volume WHERE id = @id";

                    command.Parameters.Clear();
                    // The cast to object is needed because decimal? and DBNull have no common type
                    // for ??. A plain null passed to AddWithValue would leave the parameter
                    // without a value, and the update would then fail with a missing-parameter
                    // error.
                    command.Parameters.AddWithValue("@weight", weight ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@volume", volume ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@id", documentHeadId);

                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Log.Fatal("calculateWeightAndVolume -> napaka: " + ex.Message);
                }

                return true;
            }

            /// <summary>
            /// Returns null both when the document does not exist and when its status is NULL.
            /// </summary>
            public static int? getDocumentHeadStatus(SqlCommand command, int document_head_id)
            {
                command.CommandText = @"SELECT id_status FROM document_head WHERE id = @id";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", document_head_id);

                // Exceptions are not caught here; a query error reaches the caller. An unknown id
                // gives null from ExecuteScalar and a NULL status gives DBNull, and both fall
                // through to the final null.
                var scalarResult = command.ExecuteScalar();

                if (scalarResult != null && scalarResult != DBNull.Value)
                {
                    int statusId = Convert.ToInt32(scalarResult);

                    return statusId;
                }

                return null;
            }

            /// <summary>
            /// Assembles what is needed to add a document for an ERP setting. First the setting id
            /// may be replaced by a linked output setting. Next, one of two queries reads the
            /// document type's required flags and the default locations. It also reads a default
            /// customer when the CustomerRequired setting holds a string. After that, Izdajnica
            /// documents may be forced to require a customer, and custom fields are attached. No
            /// exception is caught anywhere in the method.
            /// </summary>
            public static ResponseDocumentAddInfo getDocumentAddInfo(SqlCommand command, int worker_id, int document_erp_setting_id)
            {
                // Stays null when the setting row is not found, and the custom fields and the
                // issue-note override below are then skipped.
                ResponseDocumentAddInfo returnData = null;

                // Preverim če obstaja povezava in če obstaja podmenim ID v output erp setting ID
                
                command.CommandText = @"SELECT output_id_document_erp_setting FROM picking_erp_setting_link
                                        WHERE id_document_erp_setting = @document_erp_setting_id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@document_erp_setting_id", document_erp_setting_id);

                // Example: setting 12 with a link row pointing to output 30 makes every later
                // query, and the returned document_erp_setting_id, use 30. With no link row, or a
                // NULL output value, 12 is kept. If several link rows exist, ExecuteScalar takes
                // the first row's value.
                var scalarResult = command.ExecuteScalar();

                if (scalarResult != null && scalarResult != DBNull.Value)
                {
                    document_erp_setting_id = Convert.ToInt32(scalarResult);
                }

                // Z id-jem nastavitve dobim vse potrebne podatke o dokumentu
                if (!string.IsNullOrEmpty(CommonFunctions.GetDocumentSetting(command, null, document_erp_setting_id, null, true, (int)DocumentSettingEnum.CustomerRequired)?.String_value))
                {
                    // Runs when the CustomerRequired setting holds a non-empty string. That string
                    // is matched against customer.erp_code to supply the default customer. A code
                    // with no matching customer gives NULL customer columns.
                    command.CommandText = @"SELECT id_document_type, document_type.customer_required, document_type.location_from_required, document_type.location_to_required,
                                            l1.id default_location_from_id, l1.name default_location_from_name, l1.code default_location_from_code, 
                                            l2.id default_location_to_id, l2.name default_location_to_name, l2.code default_location_to_code, ds3.int_value department_required,
                                            customer.id customer_id, customer.erp_code customer_erp_code, customer.name customer_name, customer.address customer_address,
                                            customer.city customer_city, customer.postal_code customer_postal_code
                                            FROM document_erp_setting 
                                            LEFT JOIN document_type ON document_erp_setting.id_document_type = document_type.id 
                                            LEFT JOIN document_setting ds1 ON ds1.id_document_erp_setting = document_erp_setting.id AND ds1.id_setting_type = @ds1_id_setting_type 
                                            LEFT JOIN document_setting ds2 ON ds2.id_document_erp_setting = document_erp_setting.id AND ds2.id_setting_type = @ds2_id_setting_type 
                                            LEFT JOIN document_setting ds3 ON ds3.id_document_erp_setting = document_erp_setting.id AND ds3.id_setting_type = @ds3_id_setting_type 
                                            LEFT JOIN document_setting ds4 ON ds4.id_document_erp_setting = document_erp_setting.id AND ds4.id_setting_type = @ds4_id_setting_type 
                                            LEFT JOIN location l1 ON ds1.int_value = l1.id 
                                            LEFT JOIN location l2 ON ds2.int_value = l2.id
                                            LEFT JOIN customer ON customer.erp_code = ds4.string_value
                                            WHERE document_erp_setting.id = @document_erp_setting_id ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@document_erp_setting_id", document_erp_setting_id);
                    // Each setting type is joined separately. The setting row is returned even
                    // when none of these settings exist, and the missing ones come back as NULL
                    // locations or department.
                    command.Parameters.AddWithValue("@ds1_id_setting_type", (int)DocumentSettingEnum.DefaultLocationFrom);
                    command.Parameters.AddWithValue("@ds2_id_setting_type", (int)DocumentSettingEnum.DefaultLocationTo);
                    command.Parameters.AddWithValue("@ds3_id_setting_type", (int)DocumentSettingEnum.DepartmentOnHeadRequired);
                    command.Parameters.AddWithValue("@ds4_id_setting_type", (int)DocumentSettingEnum.CustomerRequired);

                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        // Only the first row is read. If a setting type has several
                        // document_setting rows, the joins yield several rows and the first one is
                        // used.
                        if (r.Read())
                        {
                            returnData = new ResponseDocumentAddInfo();
                            returnData.document_erp_setting_id = document_erp_setting_id;
                            // These Convert calls read raw reader values and throw on DBNull. A
                            // setting with no matching document type therefore makes the whole
                            // method throw.
                            returnData.document_type_id = Convert.ToInt32(r["id_document_type"]);

                            returnData.customer_required = Convert.ToBoolean(r["customer_required"]);
                            returnData.location_from_required = Convert.ToBoolean(r["location_from_required"]);
                            returnData.location_to_required = Convert.ToBoolean(r["location_to_required"]);
                            // Department is required only when the setting's int value is exactly
                            // 1; a missing setting means not required.
                            returnData.department_required = (DbCommHelper.GetIntNullableFromReader(r, "department_required") == 1 ? true : false);
                            returnData.location_from_id = DbCommHelper.GetIntNullableFromReader(r, "default_location_from_id");
                            returnData.location_from_code = DbCommHelper.GetStringFromReader(r, "default_location_from_code");
                            returnData.location_from_name = DbCommHelper.GetStringFromReader(r, "default_location_from_name");
                            returnData.location_to_id = DbCommHelper.GetIntNullableFromReader(r, "default_location_to_id");
                            returnData.location_to_code = DbCommHelper.GetStringFromReader(r, "default_location_to_code");
                            returnData.location_to_name = DbCommHelper.GetStringFromReader(r, "default_location_to_name");
                            returnData.customer_id = DbCommHelper.GetIntNullableFromReader(r, "customer_id");
                            returnData.customer_code = DbCommHelper.GetStringFromReader(r, "customer_erp_code");
                            returnData.customer_name = DbCommHelper.GetStringFromReader(r, "customer_name");
                            returnData.customer_address = DbCommHelper.GetStringFromReader(r, "customer_address");
                            returnData.customer_postal_code = DbCommHelper.GetStringFromReader(r, "customer_postal_code");
                            returnData.customer_postal_code_city = DbCommHelper.GetStringFromReader(r, "customer_city");
                        }
                    }
                }
                else
                {
                    // Same query without the customer join. The result's customer fields are not
                    // set on this path.
                    command.CommandText = @"SELECT id_document_type, document_type.customer_required, document_type.location_from_required, document_type.location_to_required,
                                            l1.id default_location_from_id, l1.name default_location_from_name, l1.code default_location_from_code, 
                                            l2.id default_location_to_id, l2.name default_location_to_name, l2.code default_location_to_code, ds3.int_value department_required
                                            FROM document_erp_setting 
                                            LEFT JOIN document_type ON document_erp_setting.id_document_type = document_type.id 
                                            LEFT JOIN document_setting ds1 ON ds1.id_document_erp_setting = document_erp_setting.id AND ds1.id_setting_type = @ds1_id_setting_type 
                                            LEFT JOIN document_setting ds2 ON ds2.id_document_erp_setting = document_erp_setting.id AND ds2.id_setting_type = @ds2_id_setting_type 
                                            LEFT JOIN document_setting ds3 ON ds3.id_document_erp_setting = document_erp_setting.id AND ds3.id_setting_type = @ds3_id_setting_type 
                                            LEFT JOIN location l1 ON ds1.int_value = l1.id 
                                            LEFT JOIN location l2 ON ds2.int_value = l2.id
                                            WHERE document_erp_setting.id = @document_erp_setting_id ";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@document_erp_setting_id", document_erp_setting_id);
                    command.Parameters.AddWithValue("@ds1_id_setting_type", (int)DocumentSettingEnum.DefaultLocationFrom);
                    command.Parameters.AddWithValue("@ds2_id_setting_type", (int)DocumentSettingEnum.DefaultLocationTo);
                    command.Parameters.AddWithValue("@ds3_id_setting_type", (int)DocumentSettingEnum.DepartmentOnHeadRequired);


                    using (SqlDataReader r = command.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            returnData = new ResponseDocumentAddInfo();
                            returnData.document_erp_setting_id = document_erp_setting_id;
                            returnData.document_type_id = Convert.ToInt32(r["id_document_type"]);

                            returnData.customer_required = Convert.ToBoolean(r["customer_required"]);
                            returnData.location_from_required = Convert.ToBoolean(r["location_from_required"]);
                            returnData.location_to_required = Convert.ToBoolean(r["location_to_required"]);
                            // Department is required only when the setting's int value is exactly
                            // 1, as in the branch above.
                            returnData.department_required = (DbCommHelper.GetIntNullableFromReader(r, "department_required") == 1 ? true : false);
                            returnData.location_from_id = DbCommHelper.GetIntNullableFromReader(r, "default_location_from_id");
                            returnData.location_from_code = DbCommHelper.GetStringFromReader(r, "default_location_from_code");
                            returnData.location_from_name = DbCommHelper.GetStringFromReader(r, "default_location_from_name");
                            returnData.location_to_id = DbCommHelper.GetIntNullableFromReader(r, "default_location_to_id");
                            returnData.location_to_code = DbCommHelper.GetStringFromReader(r, "default_location_to_code");
                            returnData.location_to_name = DbCommHelper.GetStringFromReader(r, "default_location_to_name");
                        }
                    }
                }
                
                // Za tip dokument izdajnica dobim še dodatne nastavitve
                if (returnData != null && returnData.document_type_id == (int)DocumentTypeEnum.Izdajnica && CommonFunctions.GetDocumentSetting(command, null, document_erp_setting_id, null, true, (int)DocumentSettingEnum.AddItemFromCustomerItems)?.Int_value == 1)
                {
                    // Only the customer requirement is forced on; the default customer and the
                    // locations stay as read. Example: an Izdajnica setting whose type has
                    // customer_required false but whose AddItemFromCustomerItems int value is 1
                    // returns true. Any other value, or a missing setting, keeps the type's flag.
                    returnData.customer_required = true;
                }

                // Za dokument nastavim še vse dodatne nastavitve, če je slučajno na dokumentu vklopljena nastavitev
                if (returnData != null)
                {
                    var tmpClass = new DbCommDocumentSetting();
                    // Custom-field settings are read for the setting id after any link swap. The
                    // overload that takes that list then builds custom_field_list from it.
                    List<DocumentSetting> fullSettingsList = tmpClass.getDocumentCustomFieldSettings(command, document_erp_setting_id);
                    returnData.custom_field_list = tmpClass.getDocumentCustomFieldSettings(fullSettingsList);
                }

                // Null means no document_erp_setting row matched the id that was used after the
                // link lookup.
                return returnData;
            }
        }
    }
    #endregion - partial - 
}
