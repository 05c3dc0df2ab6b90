using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using WMS.WebService.SupportClasses;
using Serilog;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain;
using WMS.Domain.Manager.Request;
using WMS.WebService.Komunikator;
using WMS.Domain.Manager.Response;
using Newtonsoft.Json;
//using WMS.Domain.Extensions;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.Android;
using WMS.Domain.Manager;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Android.Response;
using ResponseRoutePlan = WMS.Domain.Android.Response.ResponseRoutePlan;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// The class has no fields, so an instance carries no state between calls. Everything shared
    /// between methods travels through the SqlCommand argument, whose connection is opened and
    /// owned by the caller. Instance methods call one another with that same command, for example
    /// editRoute calling updateExpectedDeliveryTime and getPickingRoutePlan calling
    /// getRoutePlanPickingDocuments, so each inner call replaces the command text that the outer
    /// method set before it.
    /// </summary>
    public class DbCommRoutePlan
    {
        /// <summary>
        /// Inserts a route plan under the transaction id idt and returns the same object with its
        /// id and defaulted fields filled in. Exceptions are only logged, so on failure the route
        /// comes back with its id unchanged.
        /// </summary>
        public Domain.Manager.Internal.Route addRoute(Domain.Manager.Internal.Route route, long idt, SqlCommand command)
        {
            // name starts as the route's own name, so the insert below uses it unchanged when no
            // template is present. route.name must not be null, because Contains is called on it;
            // a null name throws, the catch logs it, and the route comes back without a new id.
            String name = route.name;
            try
            {
                // A name containing "###" acts as a template. The first three characters are cut
                // off, and the id expected for the new row, which is the current highest id plus
                // one, is appended. Example: "###Ljubljana" with a highest id of 41 gives
                // "Ljubljana 42". On an empty table no row is read and the name is kept unchanged.
                if (route.name.Contains("###"))
                {
                    command.CommandText = "SELECT TOP 1 id FROM route_plan ORDER BY id DESC";
                    // Clearing is needed because the caller's command may still hold parameters
                    // from an earlier statement. Every query in this class clears first and then
                    // adds its own values.
                    command.Parameters.Clear();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Substring(3) removes the first three characters, which are the
                            // marker only when the name starts with it. With the marker elsewhere
                            // in the name, the first three letters are removed instead and the
                            // marker stays in the text.
                            name = string.Format(
                                "{0} {1}",
                                route.name.Substring(3),
                                DbCommHelper.GetIntFromReader(reader, "id") + 1
                                );
                        }
                    }
                    // This branch is the only place route.name is changed, so the caller's object
                    // ends up with the same generated name as the inserted row.
                    route.name = name;
                }
                
                // DateTime.MinValue stands for an unset route date. Both dates default to the
                // current time, and the defaults are written back onto the route so the caller
                // sees the stored values.
                DateTime route_date;
                // route_date is a non-nullable DateTime, so an unset value shows up as its
                // default, DateTime.MinValue, which is the value tested here.
                if (route.route_date != DateTime.MinValue)
                    route_date = route.route_date;
                else
                {
                    // DateTime.Now is the server's local time, so both defaults follow the server
                    // clock and its time zone rather than UTC.
                    route_date = DateTime.Now;
                    route.route_date = route_date;
                }

                DateTime preparation_date;
                // preparation_date is nullable, so here null rather than MinValue marks the unset
                // case, and it gets the same current-time default.
                if (route.preparation_date != null)
                    preparation_date = (DateTime)route.preparation_date;
                else
                {
                    preparation_date = DateTime.Now;
                    route.preparation_date = preparation_date;
                }

                // The id column is not listed, so the database assigns it. idt stores the
                // transaction id the caller passed in.
                command.CommandText = @"INSERT INTO route_plan (id_truck, id_worker, name, route_date, preparation_date, idt)
                                        VALUES (@id_truck, @id_worker, @name, @route_date, @preparation_date, @idt) ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_truck", route.id_truck);
                command.Parameters.AddWithValue("@id_worker", route.id_worker);
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@route_date", route_date);
                command.Parameters.AddWithValue("@preparation_date", preparation_date);
                command.Parameters.AddWithValue("@idt", idt);
                // Only this statement writes the row. If it throws, the catch logs the message and
                // the route comes back with its original id and no stored row.
                command.ExecuteNonQuery();

                // The new id is read back as the highest id in the table, not from the insert
                // itself.
                command.CommandText = "SELECT TOP 1 id FROM route_plan ORDER BY id desc";
                command.Parameters.Clear();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // route.id changes only when the read returns a row, which it does after a
                        // successful insert because the table is then not empty.
                        route.id = DbCommHelper.GetIntFromReader(reader, "id");
                    }
                }

                // The log uses route.name, which already holds the generated name when the
                // template was applied.
                Log.Information(string.Format("addRoute -> Ustvarjena ruta {0}, ID: {1}, datum rute: {2}, dostavljalec: {3}, vozilo: {4}", route.name, route.id, route.route_date, route.id_worker, route.id_truck));
            }
            catch (Exception ex)
            {
                // Only the message is logged, so callers detect a failure by comparing the
                // returned id with the id they sent.
                Log.Fatal("addRoute - exception: " + ex.Message);
            }
            // The object passed in is the one returned, with its id, name and both dates possibly
            // changed.
            return route;
        }

        /// <summary>
        /// Returns "" on success, otherwise the exception message. The same convention applies to
        /// the other string-returning methods.
        /// </summary>
        public String editRoute(Domain.Manager.Internal.Route route, SqlCommand command)
        {
            try
            {
                // Every column is written from the route object as it stands. Unlike addRoute, no
                // defaults are applied, so the caller must supply route_date and any preparation
                // date it wants to keep.
                command.CommandText = @"UPDATE route_plan SET id_truck = @id_truck, id_worker = @id_worker, name = @name, route_date = @route_date, preparation_date = @preparation_date
                                        WHERE id = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_truck", route.id_truck);
                command.Parameters.AddWithValue("@id_worker", route.id_worker);
                command.Parameters.AddWithValue("@name", route.name);
                command.Parameters.AddWithValue("@route_date", route.route_date);
                // DBNull.Value is passed for a missing preparation date because SqlClient treats a
                // parameter whose value is a plain null as not supplied, and the statement would
                // then fail.
                if (route.preparation_date != null)
                    command.Parameters.AddWithValue("@preparation_date", route.preparation_date);
                else
                    command.Parameters.AddWithValue("@preparation_date", DBNull.Value);
                // The WHERE matches on route.id. An id with no row updates nothing, does not
                // throw, and the method continues to the order updates.
                command.Parameters.AddWithValue("@id", route.id);
                command.ExecuteNonQuery();

                // Reassigns every order on the route to the route's worker so they follow the new
                // driver.
                command.CommandText = @"UPDATE picking_head_proof_of_delivery SET id_worker_assignee = @id_worker
                                        WHERE id_route_plan = @id ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", route.id_worker);
                command.Parameters.AddWithValue("@id", route.id);
                // If the route update above throws, the catch returns before this statement runs,
                // so orders are reassigned only after the route row itself was written.
                command.ExecuteNonQuery();

                // This is logged before the expected times are shifted, so the line appears even
                // when that shift fails.
                Log.Information(string.Format("editRoute -> Urejanje rute {0}, ID: {1}, datum rute: {2}, dostavljalec: {3}, vozilo: {4}", route.name, route.id, route.route_date, route.id_worker, route.id_truck));
                // Runs after the route update so the expected times pick up the route date that
                // was just saved.
                updateExpectedDeliveryTime(route, command);
            }
            catch (Exception ex)
            {
                Log.Fatal("editRoute - exception: " + ex.Message);
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Moves every stored expected delivery time on the route to route.route_date and keeps
        /// each time of day. It reads all times first through getExpectedDeliveryTimesForRoute and
        /// only then updates, because that reader and the updates share one command, and the reader
        /// must be closed before an update can run. It returns "" or the exception message, and
        /// rows updated before a failure stay changed.
        /// </summary>
        public String updateExpectedDeliveryTime(Domain.Manager.Internal.Route route, SqlCommand command)
        {
            try
            {
                // A read error inside getExpectedDeliveryTimesForRoute is logged there and gives
                // an empty or partial map, so this method can return "" after updating only some
                // of the orders or none.
                var expectedDeliveryTimes = this.getExpectedDeliveryTimesForRoute(route, command);

                // With an empty map the loop does nothing and the method returns "".
                foreach (var entry in expectedDeliveryTimes)
                {
                    // Only the time of day is kept from each stored expected time, and it is moved
                    // onto the route's current date. Example: route date 2024-05-07 and stored
                    // 2024-05-06 10:30 give 2024-05-07 10:30.
                    DateTime expectedDeliveryTime = route.route_date.Date + entry.Value.TimeOfDay;

                    // Each order gets its own UPDATE, matched on both the route and the order id,
                    // so the same order linked to another route keeps its time there. entry.Key is
                    // the order id read as text, and it is sent back as a string parameter.
                    command.CommandText = @"UPDATE picking_head_proof_of_delivery SET expected_delivery_time = @expected_delivery_time
                                            WHERE id_route_plan = @id_route_plan AND id_picking_head = @id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@expected_delivery_time", expectedDeliveryTime);
                    command.Parameters.AddWithValue("@id_route_plan", route.id);
                    command.Parameters.AddWithValue("@id_picking_head", entry.Key);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("updateExpectedDeliveryTime - exception: " + ex.Message);
                return ex.Message;
            }
            return "";
        }
        
        /// <summary>
        /// Maps each order id on the route to its stored expected delivery time. It returns an
        /// empty or partial map on error.
        /// </summary>
        public Dictionary<String, DateTime> getExpectedDeliveryTimesForRoute(Domain.Manager.Internal.Route route, SqlCommand command)
        {
            // The map is created before the try, so the caller gets it even when the query fails.
            Dictionary<String, DateTime> routeExpectedDeliveryTimes = new Dictionary<String, DateTime>();
            try
            {
                command.CommandText = @"SELECT id_picking_head, expected_delivery_time
                                        FROM picking_head_proof_of_delivery
                                        WHERE id_route_plan = @id_route_plan ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_route_plan", route.id);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The order id is read as a string to serve as the dictionary key, and
                        // updateExpectedDeliveryTime passes it straight back as a query parameter.
                        String id_picking_head = DbCommHelper.GetStringFromReader(reader, "id_picking_head");
                        DateTime expected_delivery_time = DbCommHelper.GetDateTimeFromReader(reader, "expected_delivery_time");
                        // Dictionary.Add throws on a duplicate order id. The catch then returns
                        // whatever had been collected up to that point.
                        routeExpectedDeliveryTimes.Add(id_picking_head, expected_delivery_time);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Callers get an empty map either way and cannot tell
                // a route without orders from a failed read.
                Log.Fatal("getExpectedDeliveryTimesForRoute - exception: " + ex.Message);
            }

            return routeExpectedDeliveryTimes;
        }

        /// <summary>
        /// Adds each order to its route and, where a document exists, also adds the document. Rows
        /// inserted before a failure stay inserted unless the caller's transaction rolls them back.
        /// </summary>
        public String insertToPickingProofOfDelivery(List<Domain.Manager.Internal.PickingProofOfDelivery> pickingProofOfDeliveryList, int userId, SqlCommand command)
        {
            try
            {
                // The start and end log lines bracket the loop. The end line is written only when
                // every order succeeded, because a failure returns from the catch first.
                Log.Information(string.Format("insertToPickingProofOfDelivery -> userId: {0}, začetek", userId));

                // An empty list inserts nothing and returns "". A null list throws when it is
                // enumerated, and its message is returned.
                foreach(Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery in pickingProofOfDeliveryList)
                {
                    // delivery_order is not set on the order row here.
                    // updatePickingProofOfDelivery writes it, together with the assignee and the
                    // expected time.
                    command.CommandText = @"INSERT INTO picking_head_proof_of_delivery (id_route_plan, id_picking_head, id_worker_assignee, id_worker_create, created_date_time,
                                            expected_delivery_time) VALUES (@Id_route_plan, @Id_picking_head, @Id_worker_assignee, @Id_worker_create, @Created_date_time, 
                                            @Expected_delivery_time)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Id_route_plan", pickingProofOfDelivery.Id_route_plan);
                    command.Parameters.AddWithValue("@Id_picking_head", pickingProofOfDelivery.Id_picking_head);
                    command.Parameters.AddWithValue("@Id_worker_assignee", pickingProofOfDelivery.Id_worker_assignee);
                    command.Parameters.AddWithValue("@Id_worker_create", pickingProofOfDelivery.Id_worker_create);
                    // Created_date_time comes from the object, while the document row below is
                    // stamped with the current time instead.
                    command.Parameters.AddWithValue("@Created_date_time", pickingProofOfDelivery.Created_date_time);
                    // The cast to object lets ?? swap a null nullable time for DBNull.Value,
                    // because SqlClient treats a plain null value as a missing parameter.
                    command.Parameters.AddWithValue("@Expected_delivery_time", (object)pickingProofOfDelivery.Expected_delivery_time ?? DBNull.Value);
                    command.ExecuteNonQuery();
                    Log.Information(string.Format("insertToPickingProofOfDelivery -> Naročilo je bilo uspešno dodano na ruto - Picking head ID: {0}, Route plan ID: {1}, User ID: {2}", pickingProofOfDelivery.Id_picking_head, pickingProofOfDelivery.Id_route_plan, userId));

                    // The document link is added only for orders that have a positive document id.
                    if (pickingProofOfDelivery != null && pickingProofOfDelivery.Id_document_head != null && pickingProofOfDelivery.Id_document_head > 0)
                    {
                        // The next delivery_order is computed inside the insert as one more than
                        // the highest on the route, starting at 1: with documents at 1, 2 and 3,
                        // the new one gets 4. COALESCE covers a route with no documents yet, where
                        // MAX returns NULL. @routePlanId is used twice, once for the new row and
                        // once in the subquery.
                        command.CommandText = @"INSERT INTO document_head_proof_of_delivery (id_route_plan, id_document_head, id_worker_assignee, id_worker_create, created_date_time, delivery_order)
                                                VALUES (@routePlanId, @documentHeadId, @deliveryWorkerId, @createWorkerId, @createDate, (SELECT COALESCE(MAX(delivery_order), 0 ) + 1 as deliveryOrder 
                                                FROM document_head_proof_of_delivery WHERE id_route_plan = @routePlanId))";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@routePlanId", pickingProofOfDelivery.Id_route_plan);
                        command.Parameters.AddWithValue("@documentHeadId", pickingProofOfDelivery.Id_document_head);
                        command.Parameters.AddWithValue("@deliveryWorkerId", pickingProofOfDelivery.Id_worker_assignee);
                        command.Parameters.AddWithValue("@createWorkerId", pickingProofOfDelivery.Id_worker_create);
                        command.Parameters.AddWithValue("@createDate", DateTime.Now);
                        // This runs inside the loop, so a failure here stops the remaining orders.
                        // The order row inserted just above is not undone by this method.
                        command.ExecuteNonQuery();
                        Log.Information(string.Format("insertToPickingProofOfDelivery -> Dokument je bilo uspešno dodan na ruto - Document head ID: {0}, Route plan ID: {1}, User ID: {2}", pickingProofOfDelivery.Id_document_head, pickingProofOfDelivery.Id_route_plan, userId));
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the user id and the message are logged, and the message goes back to the
                // caller as the result.
                Log.Fatal(string.Format("insertToPickingProofOfDelivery - userId: {0}, exception: {1}", userId, ex.Message));
                return ex.Message;
            }

            Log.Information(string.Format("insertToPickingProofOfDelivery -> userId: {0}, konec", userId));
            return "";
        }

        /// <summary>
        /// Writes the assignee, order and expected time of each order on the route. When the
        /// AddInfoToRoute setting is on, it also stamps the order's internal note with the route
        /// details.
        /// </summary>
        public String updatePickingProofOfDelivery(RouteData routeData, SqlCommand command)
        {
            try
            {
                // routeData and its order list must not be null. A null list throws on enumeration
                // and the message is returned.
                foreach (Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery in routeData.picking_head_proof_of_delivery_list)
                {
                    // The row is matched on both the route and the order, so each list entry
                    // changes only that one link. A pair with no row changes nothing and raises no
                    // error.
                    command.CommandText = @"UPDATE picking_head_proof_of_delivery SET id_worker_assignee = @Id_worker_assignee, delivery_order = @Delivery_order, 
                                            expected_delivery_time = @Expected_delivery_time WHERE id_route_plan = @Id_route_plan AND id_picking_head = @Id_picking_head";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Id_route_plan", pickingProofOfDelivery.Id_route_plan);
                    command.Parameters.AddWithValue("@Id_picking_head", pickingProofOfDelivery.Id_picking_head);
                    command.Parameters.AddWithValue("@Id_worker_assignee", pickingProofOfDelivery.Id_worker_assignee);
                    command.Parameters.AddWithValue("@Delivery_order", pickingProofOfDelivery.Delivery_order);
                    // As in the insert, a null expected time is sent as DBNull.Value and clears
                    // the stored value.
                    command.Parameters.AddWithValue("@Expected_delivery_time", (object)pickingProofOfDelivery.Expected_delivery_time ?? DBNull.Value);
                    command.ExecuteNonQuery();

                    // Settings are read again for every order because each query replaces the
                    // shared command's text and parameters.
                    var generalSettings = new DbCommSettings().GetGeneralSettings(command);
                    // routeData.route, truck and worker are read only in this branch, so they must
                    // be set when AddInfoToRoute is on. If one of them is null, the loop stops at
                    // that order and the exception message is returned.
                    if (generalSettings.AddInfoToRoute)
                    {
                        // The tagged note holds the route id, the truck name, the registration
                        // number and the driver, and it replaces any existing internal note on the
                        // order.
                        string internalNote = string.Format(@"[ID rute]{0}[/ID rute]
[NazivVozila]{1}[/NazivVozila]
[RegistrskaSt]{2}[/RegistrskaSt]
[Dostavljalec]{3}[/Dostavljalec]",
                        routeData.route.id,
                        routeData.truck.name,
                        routeData.truck.registry_number,
                        routeData.worker.full_name);

                        // The note goes onto the order's own picking_head row, not onto its route
                        // link row, so it stays with the order wherever it is listed.
                        command.CommandText = @"UPDATE picking_head SET internal_note = @internalNote WHERE id = @Id_picking_head";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@Id_picking_head", pickingProofOfDelivery.Id_picking_head);
                        command.Parameters.AddWithValue("@internalNote", internalNote);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("updatePickingProofOfDelivery - exception: " + ex.Message);
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Removes each order and its linked document from the route, then reprocesses the status
        /// of all removed orders in a single background call.
        /// </summary>
        public String deleteFromPickingProofOfDelivery(List<Domain.Manager.Internal.PickingProofOfDelivery> pickingProofOfDeliveryList, int userId, SqlCommand command)
        {
            try
            {
                Log.Information(string.Format("deleteFromPickingProofOfDelivery -> userId: {0}, začetek", userId));

                // Ids are collected across the loop so that one background call handles all
                // removed orders after every delete has run.
                List<int> pickingHeadIdList = new List<int>();

                foreach(Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery in pickingProofOfDeliveryList)
                {
                    // Matching on both ids removes only this route's link. Any links the order has
                    // to other routes remain.
                    command.CommandText = @"DELETE FROM picking_head_proof_of_delivery WHERE id_picking_head = @Id_picking_head AND id_route_plan = @Id_route_plan";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Id_picking_head", pickingProofOfDelivery.Id_picking_head);
                    command.Parameters.AddWithValue("@Id_route_plan", pickingProofOfDelivery.Id_route_plan);
                    command.ExecuteNonQuery();

                    // The document rows are found through the order's links, and every document
                    // linked to the order is removed from the route.
                    command.CommandText = @"DELETE FROM document_head_proof_of_delivery WHERE id_route_plan = @Id_route_plan AND id_document_head IN 
                                            (
                                                SELECT id_document_head
                                                FROM picking_head_link
                                                WHERE id_picking_head = @Id_picking_head
                                            )";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Id_picking_head", pickingProofOfDelivery.Id_picking_head);
                    command.Parameters.AddWithValue("@Id_route_plan", pickingProofOfDelivery.Id_route_plan);
                    // The documents are found through picking_head_link, not through the link row
                    // removed above, so this delete still finds them after the order row is gone.
                    command.ExecuteNonQuery();

                    // An order is added to the list only after both of its deletes succeed.
                    pickingHeadIdList.Add(pickingProofOfDelivery.Id_picking_head);
                    Log.Information(string.Format("deleteFromPickingProofOfDelivery -> Naročilo je bilo uspešno izbrisano - Picking head ID: {0}, Route plan ID: {1}, User ID: {2}", pickingProofOfDelivery.Id_picking_head, pickingProofOfDelivery.Id_route_plan, userId));

                }

                // The picking status update runs in the background with the default connection
                // string. The method does not wait for it, and a failure there does not change the
                // returned value.
                AuthHeaderDomain header = new AuthHeaderDomain();
                AuthHeader auth = new AuthHeader(header);
                // The lambda captures pickingHeadIdList, which is not changed after this point, so
                // the background call sees every removed id. If a delete throws earlier, the catch
                // runs instead, and no status processing starts for the orders already removed.
                Task taskA = Task.Run(() =>
                {
                    ExportDocument mOut = new ExportDocument();
                    // -1 is passed as the document id for this batch call.
                    mOut.processPickingStatus(header.connectionString, -1, pickingHeadIdList, false);
                });
            }
            catch (Exception ex)
            {
                Log.Fatal(string.Format("deleteFromPickingProofOfDelivery -  userId: {0}, exception: {1}", userId, ex.Message));
                return ex.Message;
            }

            Log.Information(string.Format("deleteFromPickingProofOfDelivery -> userId: {0}, konec", userId));
            return "";
        }

        /// <summary>
        /// Writes routePlan.status into id_status for the route with routePlan.id. closeRoute
        /// passes logInformation as false because it writes its own line per route. An id with no
        /// row changes nothing and still returns "".
        /// </summary>
        public string updateRoutePlanStatus(Domain.Manager.Internal.Route routePlan, SqlCommand command, bool logInformation = true)
        {
            try
            {
                command.CommandText = "UPDATE route_plan SET id_status = @status WHERE id = @id";
                command.Parameters.Clear();
                // The status is sent exactly as it is stored on the object. This method does not
                // check it against any list of statuses.
                command.Parameters.AddWithValue("@status", routePlan.status);
                command.Parameters.AddWithValue("@id", routePlan.id);
                command.ExecuteNonQuery();
                if (logInformation)
                    Log.Information(string.Format("updateRoutePlanStatus -> Spreminjanje statusa rute ID: {0} na status: {1}", routePlan.id, routePlan.status));
            }
            catch(Exception ex)
            {
                // The failure log includes the route id, so a batch caller's log shows which route
                // failed.
                Log.Fatal(string.Format("updateRoutePlanStatus - ID rute: {0}, exception: {1}", routePlan.id, ex.Message));
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Returns false as soon as the query yields a row, meaning at least one order on the route
        /// still has the active status. It returns true when no such row is found, which also
        /// covers an unknown route id and a route with no orders.
        /// </summary>
        public Boolean checkIfAllPickingHeadsForRoutePlanAreClosed(int routePlanId, SqlCommand command)
        {
            try
            {
                // Looks for any order on the route whose picking status is 101. Finding one means
                // the route is not fully closed.
                command.CommandText = @"SELECT route_plan.id
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN picking_head On picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN route_plan On route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        WHERE route_plan.id = @id AND picking_head.id_status = @status";
                // The WHERE conditions on route_plan.id and picking_head.id_status make these LEFT
                // JOINs act like inner joins, because rows without a matching route or order fail
                // those conditions.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", routePlanId);
                command.Parameters.AddWithValue("@status", EnumStatus.ACTIVE_DOCUMENT);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Returning inside the using block still disposes the reader before the
                        // method exits, leaving the command free.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("checkIfAllPickingHeadsForRoutePlanAreClosed - exception: " + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Every filter is optional, and empty or null strings are skipped. Results are ordered by
        /// route date, newest first.
        /// </summary>
        public List<Domain.Manager.Internal.Route> getFilteredRoutePlanList(string idRoutePlan, string searchText, string routeUser, string meansOfTransportName, string dateFromRoutePlan, string dateToRoutePlan, string dateFromPreparationOfGoods, string dateToPreparationOfGoods, string status, SqlCommand command)
        {
            // The list is created before the try, so a failed query returns it empty.
            List<Domain.Manager.Internal.Route> routePlanList = new List<Domain.Manager.Internal.Route>();
            string whereClause = "";
            List<string> whereClauseList = new List<string>();

            // Parameters are cleared outside the try because the filters below add them while the
            // WHERE fragments are built. The command text is set only once all fragments are
            // known.
            command.Parameters.Clear();
            try
            {
                if (!String.IsNullOrEmpty(idRoutePlan))
                {
                    whereClauseList.Add(" route_plan.id = @idRoutePlan ");
                    // The id is sent as text and compared with route_plan.id by SQL Server. A
                    // value it cannot convert makes the query fail, and the catch turns that into
                    // an empty list.
                    command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                }

                if (!String.IsNullOrEmpty(searchText))
                {
                    whereClauseList.Add(" route_plan.name LIKE @search_text ");
                    // The % on both sides makes this a substring match, and any % or _ the user
                    // types keeps its LIKE meaning. For example, "Lj" matches both "Ljubljana 42"
                    // and "Center-Lj".
                    command.Parameters.AddWithValue("@search_text", String.Format("%{0}%", searchText));
                }

                if (!String.IsNullOrEmpty(routeUser))
                {
                    whereClauseList.Add(" worker.full_name LIKE @routeUser ");
                    // worker.full_name comes from a LEFT JOIN, so a route without a worker has
                    // NULL there and is left out whenever this filter is set.
                    command.Parameters.AddWithValue("@routeUser", String.Format("%{0}%", routeUser));
                }

                if (!String.IsNullOrEmpty(meansOfTransportName))
                {
                    whereClauseList.Add(" truck.name LIKE @meansOfTransportName ");
                    // As with the worker name, a route without a truck is left out whenever the
                    // truck-name filter is set.
                    command.Parameters.AddWithValue("@meansOfTransportName", String.Format("%{0}%", meansOfTransportName));
                }

                if (!String.IsNullOrEmpty(dateFromRoutePlan))
                {
                    whereClauseList.Add(" route_plan.route_date >= @dateFromRoutePlan ");
                    // The date bounds here are inclusive at both ends, unlike the exclusive
                    // insert-date bounds in getPickingDocumentsForRoutePlan. The text is sent as
                    // given and converted by SQL Server.
                    command.Parameters.AddWithValue("@dateFromRoutePlan", dateFromRoutePlan);
                }

                if (!String.IsNullOrEmpty(dateToRoutePlan))
                {
                    whereClauseList.Add(" route_plan.route_date <= @dateToRoutePlan ");
                    // If route_date carries a time of day, a to-date such as "2024-05-07" means
                    // midnight, so routes later that day fall outside the range.
                    command.Parameters.AddWithValue("@dateToRoutePlan", dateToRoutePlan);
                }

                if (!String.IsNullOrEmpty(dateFromPreparationOfGoods))
                {
                    // The preparation-date filters compare preparation_date and require it to be
                    // set.
                    whereClauseList.Add(" route_plan.preparation_date >= @dateFromPreparationOfGoods AND route_plan.preparation_date IS NOT NULL ");
                    command.Parameters.AddWithValue("@dateFromPreparationOfGoods", dateFromPreparationOfGoods);
                }

                if (!String.IsNullOrEmpty(dateToPreparationOfGoods))
                {
                    whereClauseList.Add(" route_plan.preparation_date <= @dateToPreparationOfGoods AND route_plan.preparation_date IS NOT NULL ");
                    command.Parameters.AddWithValue("@dateToPreparationOfGoods", dateToPreparationOfGoods);
                }

                if (!String.IsNullOrEmpty(status))
                {
                    whereClauseList.Add(" route_plan.id_status = @id_status ");
                    // The status is compared exactly as given. No value means "all" here, unlike
                    // -1 in getRoutePlanCalendarData.
                    command.Parameters.AddWithValue("@id_status", status);
                }

                // The fragments are joined with AND, so every filter that is set must match. With
                // no filters there is no WHERE and every route is returned.
                if (whereClauseList.Count > 0)
                    whereClause = " WHERE " + String.Join(" AND ", whereClauseList);

                // The WHERE part is built only from fixed fragments, and all user values go in as
                // parameters.
                command.CommandText = @"SELECT route_plan.id, route_plan.id_truck, route_plan.id_worker, route_plan.name, route_plan.route_date, worker.full_name worker_name, 
                                        truck.name truck_name, route_plan.id_status, route_plan.preparation_date
                                        FROM route_plan
                                        LEFT JOIN worker ON worker.id = route_plan.id_worker
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck" + whereClause + " ORDER BY route_plan.route_date DESC";

                // The using block closes the reader before the method returns, leaving the command
                // free for the caller.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Worker and truck names can be NULL because of the LEFT JOINs. Their
                        // substitute values come from DbCommHelper.
                        Domain.Manager.Internal.Route tmpRoutePlan = new Domain.Manager.Internal.Route
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            name = DbCommHelper.GetStringFromReader(reader, "name"),
                            route_date = DbCommHelper.GetDateTimeFromReader(reader, "route_date"),
                            status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            preparation_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "preparation_date")
                        };
                        routePlanList.Add(tmpRoutePlan);
                    }
                }
            }

            catch (Exception ex)
            {
                Log.Fatal("getFilteredRoutePlanList - exception: " + ex.Message);
            }
            return routePlanList;
        }

        /// <summary>
        /// Queues for the ERP one entry per order and linked document on the route. Each entry
        /// carries the expected delivery time, the route's preparation date, the source and target
        /// location codes and the order's internal note, flagged with delete = false. The method
        /// returns "" on success, including when the route has no orders, or the exception message.
        /// </summary>
        public String sendExpectedDeliveryDateToErp(String idRoutePlan, SqlCommand command)
        {
            String exceptionMsg = "";

            List<ErpPODExpectedDeliveryTime> erpPODExpectedDeliveryTimeList = new List<ErpPODExpectedDeliveryTime>();
            try
            {
                // The LEFT JOIN to picking_head_link gives one row per linked document, and an
                // order with no link still gives one row without a document.
                command.CommandText = @"SELECT picking_head.id picking_head_id, picking_head.erp_head, picking_head_proof_of_delivery.expected_delivery_time, 
                                        document_head.id document_head_id, route_plan.preparation_date, locationFrom.code locationFromCode, locationTo.code locationToCode,
                                        picking_head.internal_note
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                        LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head
                                        LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        LEFT JOIN location locationFrom ON locationFrom.id = picking_head.id_location_from
                                        LEFT JOIN location locationTo ON locationTo.id = picking_head.id_location_to
                                        WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan";
                command.Parameters.Clear();
                // idRoutePlan is sent as text and also parsed with Int32.Parse for each row. A
                // non-numeric value fails either in SQL or in the parse, and both end in the
                // catch.
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // An order linked to several documents yields one row per document.
                        ErpPODExpectedDeliveryTime tmpErpPODExpectedDeliveryTime = new Domain.Manager.Internal.ErpPODExpectedDeliveryTime
                        {
                            route_plan_id = Int32.Parse(idRoutePlan),
                            picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                            erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            expected_delivery_time = DbCommHelper.GetDateTimeFromReader(reader, "expected_delivery_time"),
                            expected_preparation_time = DbCommHelper.GetDateTimeFromReader(reader, "preparation_date"),
                            warehouse_from = DbCommHelper.GetStringFromReader(reader, "locationFromCode"),
                            warehouse_to = DbCommHelper.GetStringFromReader(reader, "locationToCode"),
                            internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                            delete = false
                        };
                        erpPODExpectedDeliveryTimeList.Add(tmpErpPODExpectedDeliveryTime);
                    }
                }

                // Nothing is queued for the ERP when the route has no orders.
                if (erpPODExpectedDeliveryTimeList != null && erpPODExpectedDeliveryTimeList.Count > 0)
                {
                    ExportDocument export = new ExportDocument();
                    // The whole list becomes one XML document, so a single serialized record is
                    // passed to insertToTransferOut for the entire route, not one per order.
                    export.insertToTransferOut(command, serializeToXml(erpPODExpectedDeliveryTimeList), null);
                }

                // This line is logged even when nothing was queued because the route had no
                // orders.
                Log.Information("sendExpectedDeliveryDateToErp - Proizvodnja za ruto z ID " + idRoutePlan + " potrjena. Ruta še ni zaključena.");
            }
            catch(Exception ex)
            {
                Log.Fatal("sendExpectedDeliveryDateToErp - exception: " + ex.Message);
                // exceptionMsg stays "" unless the catch runs, so it also serves as the success
                // value.
                exceptionMsg = ex.Message;
            }
            return exceptionMsg;
        }

        /// <summary>
        /// Reads the same rows as sendExpectedDeliveryDateToErp and queues them flagged for
        /// deletion. Unlike that method, it writes no information log line. It returns "" or the
        /// exception message.
        /// </summary>
        public string deleteExpectedDeliveryDateFromErp(String idRoutePlan, SqlCommand command)
        {
            String exceptionMsg = "";

            List<ErpPODExpectedDeliveryTime> erpPODExpectedDeliveryTimeList = new List<ErpPODExpectedDeliveryTime>();
            try
            {
                command.CommandText = @"SELECT picking_head.id picking_head_id, picking_head.erp_head, picking_head_proof_of_delivery.expected_delivery_time, 
                                        document_head.id document_head_id, route_plan.preparation_date, locationFrom.code locationFromCode, locationTo.code locationToCode,
                                        picking_head.internal_note
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                        LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head
                                        LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        LEFT JOIN location locationFrom ON locationFrom.id = picking_head.id_location_from
                                        LEFT JOIN location locationTo ON locationTo.id = picking_head.id_location_to
                                        WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Same rows as sendExpectedDeliveryDateToErp, but each entry is flagged
                        // delete = true so the ERP removes the dates.
                        ErpPODExpectedDeliveryTime tmpErpPODExpectedDeliveryTime = new Domain.Manager.Internal.ErpPODExpectedDeliveryTime
                        {
                            route_plan_id = Int32.Parse(idRoutePlan),
                            picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id"),
                            erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            expected_delivery_time = DbCommHelper.GetDateTimeFromReader(reader, "expected_delivery_time"),
                            expected_preparation_time = DbCommHelper.GetDateTimeFromReader(reader, "preparation_date"),
                            warehouse_from = DbCommHelper.GetStringFromReader(reader, "locationFromCode"),
                            warehouse_to = DbCommHelper.GetStringFromReader(reader, "locationToCode"),
                            internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                            delete = true
                        };
                        erpPODExpectedDeliveryTimeList.Add(tmpErpPODExpectedDeliveryTime);
                    }
                }

                // As in the send method, a route without orders queues nothing and the method
                // returns "".
                if (erpPODExpectedDeliveryTimeList != null && erpPODExpectedDeliveryTimeList.Count > 0)
                {
                    ExportDocument export = new ExportDocument();
                    export.insertToTransferOut(command, serializeToXml(erpPODExpectedDeliveryTimeList), null);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("deleteExpectedDeliveryDateFromErp - exception: " + ex.Message);
                exceptionMsg = ex.Message;
            }
            return exceptionMsg;
        }

        /// <summary>
        /// Passes every order and document pair on the route to
        /// ExportDocument.processPickingStatus, together with the lock flag. It returns "" or the
        /// exception message, and pairs processed before a failure stay processed.
        /// </summary>
        public string lockDocumentInErp(String idRoutePlan, String locked, String connectionString, SqlCommand command)
        {
            String exceptionMsg = "";
            // Only "1" means locked. Any other number means unlocked, and a non-numeric value
            // throws outside the try block.
            Boolean isLocked = Int32.Parse(locked) == 1 ? true : false;
            try
            {
                // Only the ids and the expected time are selected, and just the two ids are passed
                // on for each row.
                command.CommandText = @"SELECT picking_head.id picking_head_id, picking_head.erp_head, picking_head_proof_of_delivery.expected_delivery_time, document_head.id document_head_id
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id
                                        LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head
                                        WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Int32 picking_head_id = DbCommHelper.GetIntFromReader(reader, "picking_head_id");
                        Int32 document_head_id = DbCommHelper.GetIntFromReader(reader, "document_head_id");
                        // Each order and document pair is sent separately to processPickingStatus
                        // while the reader is still open.
                        ExportDocument export = new ExportDocument();
                        // The export gets connectionString instead of the shared command, which is
                        // busy with the open reader for the whole loop. A new ExportDocument is
                        // created for each row.
                        export.processPickingStatus(connectionString, document_head_id, picking_head_id, isLocked);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("lockDocumentInErp - exception: " + ex.Message);
                exceptionMsg = ex.Message;
            }
            return exceptionMsg;
        }


        /// <summary>
        /// Serializes the source object with XmlSerializer, using its declared type T, and returns
        /// the UTF-8 bytes. For a List&lt;ErpPODExpectedDeliveryTime&gt;, the root element is
        /// ArrayOfErpPODExpectedDeliveryTime, which is how XmlSerializer names lists. Errors are
        /// not caught here and reach the caller.
        /// </summary>
        public byte[] serializeToXml<T>(T source)
        {
            var settings = new XmlWriterSettings();
            // UTF-8 without a byte-order mark, with an XML declaration, so the bytes start
            // directly with "<?xml".
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = false;

            using (var memoryStream = new System.IO.MemoryStream())
            {
                using (var xmlWriter = XmlWriter.Create(memoryStream, settings))
                {
                    // The serializer is built from T, not from source.GetType(), so the declared
                    // type decides the element names.
                    var ser = new XmlSerializer(typeof(T));
                    ser.Serialize(xmlWriter, source);
                    xmlWriter.Flush();
                    // Close is followed by the Dispose of the using block, which does nothing more
                    // on a writer that is already closed.
                    xmlWriter.Close();
                    // The writer is flushed and closed before ToArray so the stream holds the
                    // whole document.
                    return memoryStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Loads the route with its truck, worker and orders. Route, truck and worker stay unset
        /// when the id matches no row.
        /// </summary>
        public RouteData getPickingRoutePlan(String idRoutePlan, SqlCommand command)
        {
            // RouteData starts empty, so a missing route leaves route, truck and worker unset
            // while the order list is still filled below.
            RouteData routeData = new RouteData();
            try
            {
                // Route, truck and worker all come from one row. The LEFT JOINs keep the route
                // even when its worker or truck row is missing.
                command.CommandText = @"SELECT route_plan.id, route_plan.id_truck, route_plan.id_worker, route_plan.name, route_plan.route_date, route_plan.preparation_date, 
                                        worker.full_name worker_name, truck.name truck_name, truck.registry_number, truck.description, truck.maximal_volume, truck.maximal_weight, 
                                        worker.erp_id, worker.id_worker_group, worker.domain_name, worker.id_printer, worker.is_disabled, worker.id_scale, route_plan.id_status,
                                        worker.working_hours_start, worker.working_hours_end, worker.address, route_plan.expected_worker_return_time
                                        FROM route_plan
                                        LEFT JOIN worker ON worker.id = route_plan.id_worker
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck
                                        WHERE route_plan.id = @idRoutePlan";
                command.Parameters.Clear();
                // idRoutePlan is text and is compared with route_plan.id by SQL Server.
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        routeData.route = new Route
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            name = DbCommHelper.GetStringFromReader(reader, "name"),
                            route_date = DbCommHelper.GetDateTimeFromReader(reader, "route_date"),
                            status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            preparation_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "preparation_date"),
                            expected_worker_return_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_worker_return_time")
                        };

                        // The truck object is built even when the route has no truck. Its values
                        // then come from DbCommHelper's handling of NULL columns.
                        routeData.truck = new Truck
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                            description = DbCommHelper.GetStringFromReader(reader, "description"),
                            maximal_volume = DbCommHelper.GetDecimalFromReader(reader, "maximal_volume"),
                            maximal_weight = DbCommHelper.GetDecimalFromReader(reader, "maximal_weight")
                        };

                        // The working hours get today's date plus the stored time. The zero
                        // TimeSpan given to the helper, which is midnight, is the fallback. Only
                        // the time of day matters to optimizeRoutePlan, which moves it onto the
                        // route date.
                        routeData.worker = new Worker
                        {

                            worker_id = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            full_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                            id_worker_group = DbCommHelper.GetIntFromReader(reader, "id_worker_group"),
                            domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                            id_printer = DbCommHelper.GetIntFromReader(reader, "id_printer"),
                            is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled"),
                            id_scale = DbCommHelper.GetIntFromReader(reader, "id_scale"),
                            working_hours_start = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_start", new TimeSpan(0, 0, 0))),
                            working_hours_end = DateTime.Today.Add(DbCommHelper.GetTimeSpanFromReader(reader, "working_hours_end", new TimeSpan(0, 0, 0))),
                            address = DbCommHelper.GetStringFromReader(reader, "address")
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("getPickingRoutePlan - exception: " + ex.Message);
            }
            // Runs even when the header query failed, so the returned object may have orders but
            // no route, truck or worker.
            routeData.picking_head_proof_of_delivery_list = getRoutePlanPickingDocuments(idRoutePlan, command);

            // getRoutePlanPickingDocuments catches its own errors, so a failure there leaves the
            // list empty or partial and does not reach the caller.
            return routeData;
        }

        /// <summary>
        /// Computes an optimised stop order and arrival times through the routing service and
        /// stores them on the route's orders and on the route itself. Unlike most methods here, it
        /// throws BusinessLogicException when a setting or the worker's data is missing, when the
        /// start is in the past, or when there are zero or more than 25 stops. SQL and HTTP
        /// failures propagate to the caller.
        /// </summary>
        public async Task<Boolean> optimizeRoutePlan(RequestRoutePlan requestRoutePlan, SqlCommand command)
        {
            // Both settings come from the first general_setting row. With no row, the delay stays
            // 0 and the key stays empty, which leads to the missing-key error below.
            int deliveryDelay = 0;
            command.CommandText = "SELECT proof_of_delivery_delivery_delay FROM general_setting";
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    deliveryDelay = DbCommHelper.GetIntFromReader(reader, "proof_of_delivery_delivery_delay");
                }
            }
            
            string googleApiKey = "";
            // The key is read with its own query, in the same way as the delay.
            command.CommandText = "SELECT google_api_key FROM general_setting";
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    googleApiKey = DbCommHelper.GetStringFromReader(reader, "google_api_key");
                }
            }
            
            if (string.IsNullOrEmpty(googleApiKey))
            {
                // Nothing has been written yet at this point, so a missing key leaves the route
                // unchanged.
                throw new BusinessLogicException(EnumErrorMsg.MISSING_GOOGLE_API_KEY, null);
            }

            // Every later step reads routeData: the route date, the worker's start time and
            // address, and the order list with its customer and delivery addresses.
            RouteData routeData = this.getPickingRoutePlan(requestRoutePlan.idRoutePlan.ToString(), command);

            // There is one stop per distinct pair of customer and delivery address. Orders that
            // share a customer and a delivery address therefore share a single waypoint and get
            // the same arrival time. Rows with neither a customer address nor a delivery address
            // are left out of the request.
            var deliveryLocationList = routeData.picking_head_proof_of_delivery_list
                                            .Where(x => x.Customer_address != null || x.Delivery_customer_address != null)
                                            .GroupBy(x => new { x.Id_customer, x.Delivery_customer_address })
                                            .Select(g => g.First())
                                            .ToList();

            // full_addresses keeps the order of deliveryLocationList, and that order is sent as
            // the intermediates, so index i in the routing answer points to entry i here. Street
            // and city are each taken through CommonFunctions.getValueByPriority, with the
            // delivery value first and the customer value second, and joined with a comma, as in
            // "Main Street 5, Celje".
            var full_addresses = deliveryLocationList
                                .Select(x => new
                                {
                                    id_customer = x.Id_customer,
                                    delivery_customer_address = x.Delivery_customer_address,
                                    full_address = CommonFunctions.getValueByPriority(x.Delivery_customer_address, x.Customer_address) +
                                                    ", " +
                                                    CommonFunctions.getValueByPriority(x.Delivery_customer_city, x.Customer_city)
                                })
                                .ToList();

            // The worker checks run after the address list is built but before any request, so the
            // route stays untouched when they fail.
            if (!routeData.worker.working_hours_start.HasValue)
            {
                throw new BusinessLogicException(EnumErrorMsg.MISSING_WORKER_WORKING_HOURS_START, null);
            }
   
            if (string.IsNullOrEmpty(routeData.worker.address))
            {
                throw new BusinessLogicException(EnumErrorMsg.MISSING_WORKER_ADDRESS, null);
            }
            
            // The departure is the route's calendar day combined with the worker's start-of-day
            // time. Both the past-date check and every arrival time are based on this value.
            DateTime startTime = routeData.route.route_date.Date + routeData.worker.working_hours_start.Value.TimeOfDay;
            // currentTime starts at the departure and is moved forward leg by leg below.
            DateTime currentTime = startTime;
            // Both sides are local times. For example, a route dated today with a 06:00 start is
            // rejected once the server clock passes 06:00.
            if (startTime < DateTime.Now)
            {
                throw new BusinessLogicException(EnumErrorMsg.OPTIMIZE_ROUTE_ROUTE_DATE_IN_THE_PAST, null);
            }
            // The departure time is sent in UTC, in the RFC 3339 form the routing request expects,
            // for example "2024-05-06T06:00:00.000Z".
            string rfc3339 = startTime.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffK");

            // The past-date check runs first, so a route that is both in the past and without
            // addresses reports the past-date error.
            if (full_addresses == null || full_addresses.Count == 0)
            {
                throw new BusinessLogicException(EnumErrorMsg.OPTIMIZE_ROUTE_NO_ADDRESSES, null);
            }

            // The request is capped at 25 intermediate stops. Routes with more distinct addresses
            // are rejected before any call is made.
            if (full_addresses.Count > 25)
            {
                throw new BusinessLogicException(EnumErrorMsg.OPTIMIZE_ROUTE_OVER_ADDRESS_LIMIT, null);
            }

            // The routing service's address is the hidden setting GOOGLE_ROUTES_API_URL, else Google's.
            string url = CommonFunctions.GetGeneralSettingHiddenEntry(command, "GOOGLE_ROUTES_API_URL")?.String_value;
            if (string.IsNullOrEmpty(url))
                url = "https://routes.googleapis.com/directions/v2:computeRoutes";

            // A new HttpClient is created for each call and disposed when the block ends.
            using (var client = new System.Net.Http.HttpClient())
            {
                // Both headers are set on this client, so they go with the single POST below.
                client.DefaultRequestHeaders.Add("X-Goog-Api-Key", googleApiKey);
                // The field mask limits the response to duration, distance, polyline, optimized
                // waypoint order and legs. The parsing below reads only these fields.
                client.DefaultRequestHeaders.Add("X-Goog-FieldMask", "routes.duration,routes.distanceMeters,routes.polyline.encodedPolyline,routes.optimized_intermediate_waypoint_index,routes.legs");
                // Origin and destination are both the worker's address, so the route is a loop.
                // With three stops the answer has four legs: three end at stops and the last
                // returns to the worker.
                var request = new
                {
                    origin = new 
                    { 
                        address = routeData.worker.address
                    },
                    destination = new
                    { 
                        address = routeData.worker.address
                    },
                    intermediates = full_addresses
                        .Select(x => new { address = x.full_address })
                        .ToList(),
                    optimizeWaypointOrder = true,
                    routingPreference = "TRAFFIC_AWARE",
                    departureTime = rfc3339
                };
                // Indented formatting only adds whitespace to the body, so the routing service
                // reads it the same way as compact JSON.
                string json = JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.Indented);
                // The HTTP status code is not inspected. Success or failure is judged only from
                // the body text below.
                var response = await client.PostAsync(url, new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json"));
                string responseContent = await response.Content.ReadAsStringAsync();

                // Any response body containing the text "error" is treated as a failure, and the
                // raw body is thrown as the exception message.
                if (responseContent.Contains("error"))
                {
                    throw new Exception(responseContent);
                }

                // GRoot holds only the fields named in the field mask. An answer without routes
                // leaves results empty, and the later First() for the return entry then throws.
                GRoot responseData = JsonConvert.DeserializeObject<GRoot>(responseContent);
                var results = new List<GLegSummary>();
                
                // The flag is declared outside both loops, so only the very first leg of the whole
                // answer skips the delivery delay.
                bool firstDelivery = true;
                for (int r = 0; r < responseData.Routes.Count; r++)
                {
                    var route = responseData.Routes[r];
                    // Entry l of this list gives the position, in the request's intermediates, of
                    // the stop reached at the end of leg l. For example, [2, 0, 1] means the first
                    // leg ends at the third address, the second at the first and the third at the
                    // second.
                    var optimized = route.OptimizedIntermediateWaypointIndex;

                    for (int l = 0; l < route.Legs.Count; l++)
                    {
                        var leg = route.Legs[l];
                        int seconds = 0;
                        // Durations arrive as strings of whole seconds with an "s" suffix, such as
                        // "1234s". The traffic-aware duration is preferred and the static one is
                        // the fallback. If neither parses, seconds stays 0 and the leg adds no
                        // travel time.
                        if (!string.IsNullOrEmpty(leg.Duration) && leg.Duration.EndsWith("s"))
                        {
                            // TryParse leaves seconds at 0 when the text before "s" is not a whole
                            // number, such as "12.5s".
                            int.TryParse(leg.Duration.TrimEnd('s'), out seconds);
                        }
                        else if (!string.IsNullOrEmpty(leg.StaticDuration) && leg.StaticDuration.EndsWith("s"))
                        {
                            int.TryParse(leg.StaticDuration.TrimEnd('s'), out seconds);
                        }
                        
                        TimeSpan duration = TimeSpan.FromSeconds(seconds);
                        // The first leg is the drive from the worker's address to the first stop,
                        // so no delivery delay is added before it. Each later leg adds the
                        // configured delay in minutes, which stands for the time spent at the
                        // previous stop. Example: start 08:00, legs of 1200 s, 900 s and 600 s,
                        // delay 10: arrivals are 08:20, 08:45 and 09:05.
                        if (firstDelivery)
                        {
                            firstDelivery = false;
                            currentTime = currentTime.Add(duration);
                        }
                        else
                            currentTime = currentTime.Add(duration).AddMinutes(deliveryDelay);

                        int? optimizedIdx = null;
                        // Only legs before the last one get a waypoint index. The final leg runs
                        // from the last stop back to the worker's address, so it keeps a null
                        // index and, later, a null customer id.
                        if (optimized != null && l < optimized.Count && l < route.Legs.Count - 1)
                        {
                            optimizedIdx = optimized[l];
                        }

                        // RouteId and LegId are stored one-based, while the loops count from zero.
                        results.Add(new GLegSummary
                        {
                            RouteId = r + 1,
                            LegId = l + 1,
                            DistanceMeters = leg.DistanceMeters,
                            DurationRaw = leg.Duration  ?? leg.StaticDuration,
                            Duration = duration,
                            ArrivalTime = currentTime,
                            StartLat = leg.StartLocation?.LatLng?.Latitude ?? 0,
                            StartLng = leg.StartLocation?.LatLng?.Longitude ?? 0,
                            EndLat = leg.EndLocation?.LatLng?.Latitude ?? 0,
                            EndLng = leg.EndLocation?.LatLng?.Longitude ?? 0,
                            OptimizedWaypointIndex = optimizedIdx,
                        });
                    }
                }

                // Each entry pairs an arrival time with the stop's customer and delivery address,
                // or with no customer for the closing leg back to the worker.
                List<OptimizedDeliveryTime> intermediateOptimizedDeliveryTimeList = new List<OptimizedDeliveryTime>();

                foreach (var result in results)
                {
                    if(result != null && result.ArrivalTime != null)
                    {
                        OptimizedDeliveryTime optimizedDeliveryTime = new OptimizedDeliveryTime();
                        if(result.OptimizedWaypointIndex != null)
                        {
                            // A returned waypoint index of -1 is mapped to the first address, so
                            // the lookup into full_addresses never uses a negative index. Any
                            // other value must be below full_addresses.Count, which holds because
                            // the request sent exactly those addresses as intermediates in this
                            // order.
                            optimizedDeliveryTime._id_customer = full_addresses[result.OptimizedWaypointIndex.Value == -1 ? 0 : result.OptimizedWaypointIndex.Value].id_customer;
                            optimizedDeliveryTime._picking_head_delivery_address = full_addresses[result.OptimizedWaypointIndex.Value == -1 ? 0 : result.OptimizedWaypointIndex.Value].delivery_customer_address;
                        }
                        optimizedDeliveryTime._arrival_time = result.ArrivalTime;
                        // deliveryLocationList has as many entries as full_addresses, which the
                        // earlier check keeps above zero, so First() finds an entry here.
                        optimizedDeliveryTime._id_route_plan = deliveryLocationList.First().Id_route_plan;
                        intermediateOptimizedDeliveryTimeList.Add(optimizedDeliveryTime);
                    }
                }

                List<OptimizedDeliveryTime> optimizedDeliveryTimeList = new List<OptimizedDeliveryTime>();
                // Every order on the route is visited, including those left out of the request
                // because they had no address.
                foreach (var picking_head in routeData.picking_head_proof_of_delivery_list)
                {
                    OptimizedDeliveryTime optimizedDeliveryTime = new OptimizedDeliveryTime();
                    // Each order is matched back to its stop by the same customer and
                    // delivery-address pair that was used for grouping. An order with no matching
                    // stop is left without an arrival time and is skipped by the update below.
                    OptimizedDeliveryTime intermediateTime = intermediateOptimizedDeliveryTimeList
                                                                                    .Where(x => x._id_customer == picking_head.Id_customer && x._picking_head_delivery_address == picking_head.Delivery_customer_address)
                                                                                    .FirstOrDefault();
                    // The order id goes into _id_picking_head_proof_of_delivery, which the UPDATE
                    // below uses as id_picking_head.
                    optimizedDeliveryTime._id_picking_head_proof_of_delivery = picking_head.Id_picking_head;
                    optimizedDeliveryTime._id_route_plan = picking_head.Id_route_plan;
                    optimizedDeliveryTime._id_customer = picking_head.Id_customer;
                    if (intermediateTime != null)
                    {
                        optimizedDeliveryTime._arrival_time = intermediateTime._arrival_time;
                    }
                    optimizedDeliveryTimeList.Add(optimizedDeliveryTime);
                }

                foreach(var optimizedDeliveryTime in optimizedDeliveryTimeList)
                {
                    // Only orders that matched a stop get an UPDATE. The other orders keep
                    // whatever optimized time they already had.
                    if(optimizedDeliveryTime._arrival_time != null && optimizedDeliveryTime._id_picking_head_proof_of_delivery != null)
                    {
                        // The result is written only to expected_delivery_time_optimized.
                        // useOptimizedRoutePlan is the step that copies it into
                        // expected_delivery_time.
                        command.CommandText = @"
                                UPDATE picking_head_proof_of_delivery 
                                SET expected_delivery_time_optimized = @delivery_time
                                WHERE id_route_plan = @id_route_plan AND id_picking_head = @id_picking_head
                            ";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@delivery_time", optimizedDeliveryTime._arrival_time);
                        command.Parameters.AddWithValue("@id_route_plan", optimizedDeliveryTime._id_route_plan);
                        command.Parameters.AddWithValue("@id_picking_head", optimizedDeliveryTime._id_picking_head_proof_of_delivery);
                        int rows = command.ExecuteNonQuery();
                    }
                }
                // The return-to-base entry is the one result with no customer id, the closing leg.
                // Its arrival time becomes the worker's expected return time. First() requires at
                // least one such entry to exist.
                var returnTime = intermediateOptimizedDeliveryTimeList
                                    .Where(x => x._id_customer == null)
                                    .First();
                if (returnTime != null)
                {
                    command.CommandText = @"
                                UPDATE route_plan 
                                SET expected_worker_return_time = @expected_worker_return_time
                                WHERE id = @id_route_plan
                            ";
                    command.Parameters.Clear();
                    // The return time is written to route_plan directly. Unlike the per-order
                    // times, it does not wait for useOptimizedRoutePlan.
                    command.Parameters.AddWithValue("@expected_worker_return_time", returnTime._arrival_time);
                    command.Parameters.AddWithValue("@id_route_plan", returnTime._id_route_plan);
                    int rows = command.ExecuteNonQuery();
                }

                // The polyline object gathers the route id and name, the encoded path and one pin
                // per leg end. It is stored as JSON for getRoutePlanPolyline.
                ResponseOptimizeRoutePolyline optimizeRoutePolyline = new ResponseOptimizeRoutePolyline();
                optimizeRoutePolyline.locationsList = new List<ResponseOptimizeRoutePolyline.LocationPin>();
                optimizeRoutePolyline.idRoute = routeData.route.id;
                optimizeRoutePolyline.RouteName = routeData.route.name;
                // Only the first returned route's polyline is stored. The pins come from the leg
                // ends, and the final pin is the worker's address.
                optimizeRoutePolyline.encodedPolyline = responseData.Routes[0].Polyline.EncodedPolyline;
                foreach(var result in results)
                {
                    if (result != null && result.ArrivalTime != null)
                    {
                        ResponseOptimizeRoutePolyline.LocationPin locationPin = new ResponseOptimizeRoutePolyline.LocationPin();
                        if (result.OptimizedWaypointIndex != null)
                        {
                            // Pins use the same index mapping as the time entries, so each pin's
                            // address is the full address string that was sent for that stop.
                            locationPin.address = full_addresses[result.OptimizedWaypointIndex.Value == -1 ? 0 : result.OptimizedWaypointIndex.Value].full_address;
                        }
                        else
                        {
                            locationPin.address = routeData.worker.address;
                        }
                        // Each pin takes the end point of its leg, so the first pin is the first
                        // stop and the last pin is back at the worker. A coordinate missing from
                        // the answer is 0.
                        locationPin.lat = result.EndLat;
                        locationPin.lng = result.EndLng;

                        optimizeRoutePolyline.locationsList.Add(locationPin);
                    }
                }

                if (optimizeRoutePolyline != null)
                {
                    command.CommandText = @"
                                    UPDATE route_plan 
                                    SET encoded_polyline_object = @encoded_polyline_object
                                    WHERE id = @id_route_plan
                                ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_route_plan", optimizeRoutePolyline.idRoute);
                    // The whole object is serialized with Newtonsoft.Json, and
                    // getRoutePlanPolyline reads the same type back.
                    command.Parameters.AddWithValue("@encoded_polyline_object", JsonConvert.SerializeObject(optimizeRoutePolyline));
                    command.ExecuteNonQuery();
                }
            }

            // routeData.route is read for this log line only after every write has succeeded.
            Log.Information(string.Format("optimizeRoutePlan -> User ID: {0}, AI izračun rute ID rute: {1}, ime: {2}", requestRoutePlan.workerId, routeData.route.id, routeData.route.name));
            // Every completed run returns true. Failures reach the caller as exceptions instead of
            // false.
            return true;
        }

        /// <summary>
        /// Returns false for a missing or non-positive route id and on any SQL failure, and true
        /// otherwise, even when no rows were changed.
        /// </summary>
        public Boolean useOptimizedRoutePlan(RequestRoutePlan requestRoutePlan, SqlCommand command)
        {
            try
            {
                // A null request or a non-positive id returns false without touching the command.
                if(requestRoutePlan == null || requestRoutePlan.idRoutePlan <= 0)
                {
                    return false;
                }

                // Overwrites every order's expected time on the route with the optimised value,
                // including null when no optimisation was stored for that order.
                command.CommandText = @"
                    UPDATE picking_head_proof_of_delivery 
                    SET expected_delivery_time = expected_delivery_time_optimized
                    WHERE id_route_plan = @id_route_plan
                ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_route_plan", requestRoutePlan.idRoutePlan);
                // The statement runs even when the route has no order rows, and the method then
                // still returns true.
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Log.Fatal("useOptimizedRoutePlan - exception: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the stored polyline object, or null for a non-positive id, an empty column or
        /// any error.
        /// </summary>
        public ResponseOptimizeRoutePolyline getRoutePlanPolyline(int idRoutePlan, SqlCommand command)
        {
            if (idRoutePlan <= 0)
            {
                return null;
            }

            try
            {
                command.CommandText = @"
                    SELECT encoded_polyline_object
                    FROM route_plan
                    WHERE id = @id_route_plan
                ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_route_plan", idRoutePlan);
                // A null column comes back as DBNull, which cannot be cast to string.
                string encoded_polyline_object = (string)command.ExecuteScalar();
                if (!string.IsNullOrEmpty(encoded_polyline_object))
                {
                    // Invalid JSON throws inside the try and ends as null, the same result as an
                    // empty column.
                    return JsonConvert.DeserializeObject<ResponseOptimizeRoutePolyline>(encoded_polyline_object);
                }

            }
            catch (Exception ex)
            {
                Log.Fatal("useOptimizedRoutePlan - exception: " + ex.Message);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Lists orders for route planning with optional filters. A null argument means that filter
        /// is off.
        /// </summary>
        public BindingList<Domain.Manager.Internal.PickingProofOfDelivery> getPickingDocumentsForRoutePlan(String pickingHeadId, String status, String documentType, String pickingErpHead, String insertDtFrom, String insertDtTo, 
                                                                                                        String customerCodeOrName, String warehouseCodeOrName, String analyticsCodeOrName, String documentErpSettingsId, String searchText, 
                                                                                                        String numberOfRows, String forRoutePlan, SqlCommand command)
        {
            // The list is a BindingList, and weights are filled in by index after the query.
            BindingList<Domain.Manager.Internal.PickingProofOfDelivery> pickingProofOfDeliveryList = new BindingList<Domain.Manager.Internal.PickingProofOfDelivery>();
            string whereClause = "";
            List<string> whereClauseList = new List<string>();
            string limitClause = "";

            // Every filter below is built before the try. A non-numeric status or type id, an
            // unparseable date, or a forRoutePlan other than true or false therefore throws to the
            // caller instead of being logged.
            command.Parameters.Clear();

            #region SEARCH FILTERS

            if (status != null)
            {
                // -1 means that no status filter is applied.
                if (Int32.Parse(status) != -1)
                {
                    whereClauseList.Add(" picking_head.id_status = @picking_head_id_status ");
                    command.Parameters.AddWithValue("@picking_head_id_status", status);
                }
            }

            if (documentType != null)
            {
                // A comma-separated list is expanded to one parameter per type id, and -1 entries
                // are skipped. If every entry is -1, the list is empty and "IN ()" is not valid
                // SQL.
                if (documentType.Contains(","))
                {
                    // Izračunajmo vsako šifro posebej
                    List<string> documentTypeStrArray = documentType.Split(',').ToList();
                    List<string> documentTypeParamList = new List<string>();

                    for (int i = 0; i < documentTypeStrArray.Count; i++)
                    {
                        if (Int32.Parse(documentTypeStrArray[i]) != -1)
                        {
                            // Parameter names use the entry's position in the split list, so
                            // skipped -1 entries leave gaps: "3,-1,7" gives
                            // @picking_head_document_type_id_0 and
                            // @picking_head_document_type_id_2.
                            string param = string.Format("@picking_head_document_type_id_{0}", i);
                            documentTypeParamList.Add(param);
                            command.Parameters.AddWithValue(param, documentTypeStrArray[i]);
                        }
                    }

                    // Sestavimo Sql pogojni stavek
                    string sqlParamIds = string.Join(", ", documentTypeParamList);
                    whereClauseList.Add(" picking_head_document_type.id IN (" + sqlParamIds + ") ");

                    command.Parameters.AddWithValue("@picking_head_document_type_id", documentType);
                }
                else
                {
                    // A single value works like one list entry: -1 adds no filter, and any other
                    // value must equal the type id.
                    if (Int32.Parse(documentType) != -1)
                    {
                        whereClauseList.Add(" picking_head_document_type.id = @picking_head_document_type_id ");
                        command.Parameters.AddWithValue("@picking_head_document_type_id", documentType);
                    }
                }
            }

            if (!String.IsNullOrEmpty(pickingErpHead))
            {
                whereClauseList.Add(" picking_head.erp_head LIKE @picking_head_erp_head ");
                command.Parameters.AddWithValue("@picking_head_erp_head", String.Format("%{0}%", pickingErpHead));
            }

            // A date equal to DateTime.MinValue means no bound. The bounds are exclusive at both
            // ends.
            if (insertDtFrom != null && DateTime.Parse(insertDtFrom) != DateTime.MinValue)
            {
                whereClauseList.Add(" picking_head.insert_date > @picking_head_insert_date_from ");
                // The string is parsed here only to test it against MinValue. The original text is
                // sent as the parameter, so SQL Server parses it again by its own rules.
                command.Parameters.AddWithValue("@picking_head_insert_date_from", insertDtFrom);
            }
            if (insertDtTo != null && DateTime.Parse(insertDtTo) != DateTime.MinValue)
            {
                whereClauseList.Add(" picking_head.insert_date < @picking_head_insert_date_to ");
                command.Parameters.AddWithValue("@picking_head_insert_date_to", insertDtTo);
            }

            if (!String.IsNullOrEmpty(customerCodeOrName))
            {
                // One parameter is matched against the code and the name of both the receiver and
                // the payer, so a hit on any of the four keeps the row.
                whereClauseList.Add(" ((receiver.erp_code LIKE @customer_code_or_name OR receiver.name LIKE @customer_code_or_name) OR (payer.erp_code LIKE @customer_code_or_name OR payer.name LIKE @customer_code_or_name)) ");
                command.Parameters.AddWithValue("@customer_code_or_name", String.Format("%{0}%", customerCodeOrName));
            }

            if (!String.IsNullOrEmpty(warehouseCodeOrName))
            {
                // Matches either the source or the target location, by barcode or by name.
                whereClauseList.Add(" (locFrom.barcode LIKE @warehouse_code_or_name OR locFrom.name LIKE @warehouse_code_or_name " +
                    " OR locTo.barcode LIKE @warehouse_code_or_name OR locTo.name LIKE @warehouse_code_or_name) ");
                command.Parameters.AddWithValue("@warehouse_code_or_name", String.Format("%{0}%", warehouseCodeOrName));
            }

            if (!String.IsNullOrEmpty(analyticsCodeOrName))
            {
                whereClauseList.Add(" (analytic.name LIKE @analytic_code_or_name OR analytic.code LIKE @analytic_code_or_name) ");
                command.Parameters.AddWithValue("@analytic_code_or_name", String.Format("%{0}%", analyticsCodeOrName));
            }

            if (documentErpSettingsId != null)
            {
                // Only null turns this filter off. An empty string still adds the condition.
                whereClauseList.Add(" picking_head.id_document_erp_setting = @id_document_erp_setting ");
                command.Parameters.AddWithValue("@id_document_erp_setting", documentErpSettingsId);
            }

            // Text made only of whitespace is ignored, but other text is used untrimmed in the
            // patterns.
            if (searchText != null && searchText.Trim().Length > 0)
            {
                whereClauseList.Add(@"( picking_head.erp_head LIKE @search_erp_head 
                                    OR picking_head.id LIKE @search_picking_id 
                                    OR receiver.erp_code LIKE @search_customer_erp_code 
                                    OR payer.erp_code LIKE @search_customer_erp_code 
                                    OR receiver.name LIKE @search_customer_name 
                                    OR payer.name LIKE @search_customer_name
                                    )");
                // Quick search matches only prefixes, for example "123" finds "1234" but not
                // "0123".
                command.Parameters.AddWithValue("@search_erp_head", $"{searchText}%");
                // picking_head.id is compared with LIKE, so SQL Server turns the number into text
                // first: "12" matches ids 12, 120 and 1203.
                command.Parameters.AddWithValue("@search_picking_id", $"{searchText}%");
                command.Parameters.AddWithValue("@search_customer_erp_code", $"{searchText}%");
                command.Parameters.AddWithValue("@search_customer_name", $"{searchText}%");
            }

            if (pickingHeadId != null)
            {
                whereClauseList.Add(" picking_head.id = @picking_head_id ");
                command.Parameters.AddWithValue("@picking_head_id", pickingHeadId);
            }

            // TOP with a parameter limits the rows before weights are computed.
            if (numberOfRows != null)
            {
                // The query has no ORDER BY, so the SQL does not fix which rows TOP keeps.
                limitClause = " TOP (@number_of_rows) ";
                command.Parameters.AddWithValue("@number_of_rows", numberOfRows);
            }

            // When forRoutePlan is true, only orders not yet on any route are listed. The string
            // must parse as a bool.
            if (bool.Parse(forRoutePlan))
            {
                // picking_head_proof_of_delivery is joined with a LEFT JOIN, so an order with no
                // link row has NULL there and passes this condition.
                whereClauseList.Add(" picking_head_proof_of_delivery.id_route_plan IS NULL ");
            }

            #endregion

            if (whereClauseList != null && whereClauseList.Count > 0)
            {
                if (String.IsNullOrEmpty(whereClause))
                {
                    // whereClause is still empty at this point, so the WHERE keyword goes in front
                    // of the joined conditions.
                    whereClause = " WHERE " + String.Join(" AND ", whereClauseList);
                }
                else
                {
                    whereClause = whereClause + " AND " + String.Join(" AND ", whereClauseList);
                }
            }
            
            try
            {
                // Documents are joined through picking_head_link and routes through
                // picking_head_proof_of_delivery, so an order with several documents or several
                // route links appears once for each combination.
                command.CommandText = @"SELECT " + limitClause + @" route_plan.id route_plan_id, route_plan.name route_plan_name, route_plan.route_date route_plane_date, picking_head.id picking_head_id,
                                        picking_head.erp_head, assignee.id assignee_id, assignee.full_name assignee_name, creator.id creator_id, creator.full_name creator_name,
                                        picking_head_proof_of_delivery.created_date_time, closer.id closer_id, closer.full_name closer_name, picking_head_proof_of_delivery.closed_date_time, 
                                        customer.id customer_id, customer.name customer_name, customer.address customer_address, customer.city customer_city, customer.phone customer_phone,
                                        customer.email customer_email, customer.region customer_region, picking_head_proof_of_delivery.delivery_order, picking_head_proof_of_delivery.expected_delivery_time,
                                        analytic.code analytic_code, analytic.name analytic_name, picking_head.custom_field_1, picking_head.custom_field_1_date, picking_head.custom_field_2,
                                        picking_head.custom_field_2_date, picking_head.payment_sum_amount, picking_head_delivery.id_picking_head delivery_id_picking_head, picking_head_delivery.name delivery_name, 
                                        picking_head_delivery.address delivery_address, picking_head_delivery.city delivery_city, picking_head_delivery.phone delivery_phone, picking_head_delivery.email delivery_email,
                                        document_head.id_status document_status, picking_head.id_status picking_status, document_head.id document_head_id, picking_head.insert_date, picking_head.expected_delivery_date
                                        FROM picking_head
                                        LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                        LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head.id
                                        LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                        LEFT JOIN document_erp_setting picking_head_erp_settings ON picking_head_erp_settings.id = picking_head.id_document_erp_setting 
                                        LEFT JOIN document_type picking_head_document_type ON picking_head_document_type.id = picking_head_erp_settings.id_document_type 
                                        LEFT JOIN picking_head_proof_of_delivery ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        LEFT JOIN worker assignee ON assignee.id = picking_head_proof_of_delivery.id_worker_assignee
                                        LEFT JOIN worker creator ON creator.id = picking_head_proof_of_delivery.id_worker_create
                                        LEFT JOIN worker closer ON closer.id = picking_head_proof_of_delivery.id_worker_close
                                        LEFT JOIN customer ON customer.id = picking_head.id_customer
                                        LEFT JOIN analytic ON analytic.code = picking_head.analytic_id
                                        " + whereClause;

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Expected_delivery_date and Expected_delivery_time are both filled from
                        // the link's expected_delivery_time column, while
                        // Picking_head_expected_delivery_date holds the order's own
                        // expected_delivery_date.
                        Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery = new Domain.Manager.Internal.PickingProofOfDelivery
                        {
                            Id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            Route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            Route_plan_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_plane_date"),
                            Id_picking_head = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            Erp_number = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            Id_worker_assignee = DbCommHelper.GetIntFromReader(reader, "assignee_id"),
                            Worker_assignee_name = DbCommHelper.GetStringFromReader(reader, "assignee_name"),
                            Id_worker_create = DbCommHelper.GetIntFromReader(reader, "creator_id"),
                            Worker_create_name = DbCommHelper.GetStringFromReader(reader, "creator_name"),
                            Created_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "created_date_time"),
                            Id_worker_close = DbCommHelper.GetIntFromReader(reader, "closer_id"),
                            Worker_close_name = DbCommHelper.GetStringFromReader(reader, "closer_name"),
                            Closed_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "closed_date_time"),
                            Id_customer = DbCommHelper.GetIntFromReader(reader, "customer_id"),
                            Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                            Customer_address = DbCommHelper.GetStringFromReader(reader, "customer_address"),
                            Customer_city = DbCommHelper.GetStringFromReader(reader, "customer_city"),
                            Customer_email = DbCommHelper.GetStringFromReader(reader, "customer_email"),
                            Customer_phone = DbCommHelper.GetStringFromReader(reader, "customer_phone"),
                            Customer_region = DbCommHelper.GetStringFromReader(reader, "customer_region"),
                            Delivery_customer_name = DbCommHelper.GetStringFromReader(reader, "delivery_name"),
                            Delivery_customer_address = DbCommHelper.GetStringFromReader(reader, "delivery_address"),
                            Delivery_customer_city = DbCommHelper.GetStringFromReader(reader, "delivery_city"),
                            Delivery_customer_phone = DbCommHelper.GetStringFromReader(reader, "delivery_phone"),
                            Delivery_customer_email = DbCommHelper.GetStringFromReader(reader, "delivery_email"),
                            Delivery_order = DbCommHelper.GetIntFromReader(reader, "delivery_order"),
                            Expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time"),
                            Picking_head_expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date"),
                            Expected_delivery_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time"),
                            Analytic_code = DbCommHelper.GetStringFromReader(reader, "analytic_code"),
                            Analytic_name = DbCommHelper.GetStringFromReader(reader, "analytic_name"),
                            Custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
                            Custom_field_1_date = DbCommHelper.GetStringFromReader(reader, "custom_field_1_date"),
                            Custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
                            Custom_field_2_date = DbCommHelper.GetStringFromReader(reader, "custom_field_2_date"),
                            Payment_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "payment_sum_amount"),
                            Picking_head_status = DbCommHelper.GetIntFromReader(reader, "picking_status"),
                            Document_head_status = DbCommHelper.GetIntNullableFromReader(reader, "document_status"),
                            Id_document_head = DbCommHelper.GetIntNullableFromReader(reader, "document_head_id"),
                            Picking_head_insert_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date"),
                            
                        };
                        pickingProofOfDeliveryList.Add(pickingProofOfDelivery);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed query leaves the list empty or partial, and the weight loop below still
                // runs on whatever was read.
                Log.Fatal("getPickingDocumentsForRoutePlan - exception: " + ex.Message);
            }

            // Weight and volume are added afterwards with one extra query per order, reusing the
            // same command.
            for (int i = 0; i < pickingProofOfDeliveryList.Count; i++)
            {
                // Repeated rows for the same order each get the same totals, because each call
                // queries by the order id alone.
                pickingProofOfDeliveryList[i] = getWeightAndVolumeForPickingDocument(pickingProofOfDeliveryList[i], command);
            }

            return pickingProofOfDeliveryList;
        }

        /// <summary>
        /// Builds the calendar view: one entry per route with totals, a stock warning flag and its
        /// orders.
        /// </summary>
        public List<RouteData> getRoutePlanCalendarData(string routePlanName, string status, string dateFrom, string dateTo, string deliveryManName, string truckName, 
                                                                                                        string erpHead, string wmsHead, SqlCommand command)
        {
            List<RouteData> routeCalendarData = new List<RouteData>();
            string whereClause = "";
            List<string> whereClauseList = new List<string>();
            string stockCondition = "";

            // This read happens before the try, so an error while reading the setting reaches the
            // caller.
            Domain.Manager.Response.ResponseGeneralSettingHidden hiddenEntry = CommonFunctions.GetGeneralSettingHiddenEntry(
                command,
                "ROUTE_CALENDAR_FILTER_STOCK_BY_ERP_BOOKKEEPING_TYPE");

            // The hidden setting supplies a raw list that is pasted directly into the SQL, and
            // only when its Int_value is 1.
            if (hiddenEntry.Int_value == 1 && !string.IsNullOrWhiteSpace(hiddenEntry.String_value))
            {
                stockCondition = " AND p.bookkeeping_type_erp IN (" + hiddenEntry.String_value + ")";
            }

            try
            {
                command.Parameters.Clear();

                #region SEARCH FILTERS

                if (!String.IsNullOrEmpty(routePlanName))
                {
                    whereClauseList.Add(" route_plan.name LIKE @route_plan_name ");
                    command.Parameters.AddWithValue("@route_plan_name", String.Format("%{0}%", routePlanName));
                }

                // Unlike getFilteredRoutePlanList, -1 here turns the status filter off.
                if (status != null && Int32.Parse(status) != -1)
                {
                    whereClauseList.Add(" route_plan.id_status = @route_plan_id_status ");
                    command.Parameters.AddWithValue("@route_plan_id_status", status);
                }

                if (dateFrom != null && DateTime.Parse(dateFrom) != DateTime.MinValue)
                {
                    whereClauseList.Add(" route_plan.route_date >= @route_plan_route_date_from ");
                    // Both date bounds are inclusive. As elsewhere, the text is sent as given and
                    // SQL Server converts it.
                    command.Parameters.AddWithValue("@route_plan_route_date_from", dateFrom);
                }
                if (dateTo != null && DateTime.Parse(dateTo) != DateTime.MinValue)
                {
                    whereClauseList.Add(" route_plan.route_date <= @route_plan_route_date_to ");
                    command.Parameters.AddWithValue("@route_plan_route_date_to", dateTo);
                }

                if (!String.IsNullOrEmpty(deliveryManName))
                {
                    whereClauseList.Add(" worker.full_name LIKE @worker_name ");
                    command.Parameters.AddWithValue("@worker_name", String.Format("%{0}%", deliveryManName));
                }

                if (!String.IsNullOrEmpty(truckName))
                {
                    whereClauseList.Add(" truck.name LIKE @truck_name ");
                    command.Parameters.AddWithValue("@truck_name", String.Format("%{0}%", truckName));
                }

                if (!String.IsNullOrEmpty(erpHead))
                {
                    whereClauseList.Add(" picking_head.erp_head LIKE @picking_head_erp_head_number ");
                    // The ERP-number filter narrows the joined order rows. A route then appears
                    // only with its matching orders, and the weight and volume totals below cover
                    // only those orders.
                    command.Parameters.AddWithValue("@picking_head_erp_head_number", String.Format("%{0}%", erpHead));
                }

                if (!String.IsNullOrEmpty(wmsHead))
                {
                    // The order's documents are looked up here rather than joined, so an order issued in
                    // several documents counts its weight and volume once.
                    whereClauseList.Add(" EXISTS (SELECT 1 FROM picking_head_link JOIN document_head ON document_head.id = picking_head_link.id_document_head WHERE picking_head_link.id_picking_head = picking_head.id AND document_head.wms_head_number LIKE @document_head_wms_head_number) ");
                    command.Parameters.AddWithValue("@document_head_wms_head_number", String.Format("%{0}%", wmsHead));
                }
                // @activeOrder is always added because the stock subquery uses it whether or not
                // other filters are set.
                command.Parameters.AddWithValue("@activeOrder", EnumStatus.ACTIVE_DOCUMENT);

                #endregion

                if (whereClauseList != null && whereClauseList.Count > 0)
                {
                    whereClause = " WHERE " + String.Join(" AND ", whereClauseList);
                }

                // The weight and volume APPLYs run once per joined order row and sum weight or
                // volume times expected amount, skipping amounts that are not positive; the outer
                // SUM then adds these per route. The stock check sums the expected amount for each
                // product and source location among the route's active orders and compares it with
                // stock in locations whose root is that source. Example: two orders need 6 and 5
                // of a product from a warehouse holding 10; 11 > 10, so stock_status becomes 1.
                // Without a shortage, COALESCE gives 0.
                command.CommandText = @"SELECT route_plan.id, route_plan.id_truck, route_plan.id_worker, route_plan.name, route_plan.route_date, route_plan.preparation_date, 
                                        worker.full_name worker_name, truck.name truck_name, truck.registry_number, truck.description, truck.maximal_volume, truck.maximal_weight, 
                                        worker.erp_id, worker.id_worker_group, worker.domain_name, worker.id_printer, worker.is_disabled, worker.id_scale, route_plan.id_status,
                                        SUM(total_weight.weightcol) AS total_weight, SUM(total_volume.weightcol) AS total_volume, 
                                        COALESCE(stock_check.stock_status, 0) AS stock_status 
                                        FROM route_plan
                                        LEFT JOIN worker ON worker.id = route_plan.id_worker
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck
                                        LEFT JOIN picking_head_proof_of_delivery ON picking_head_proof_of_delivery.id_route_plan = route_plan.id
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        OUTER APPLY (
	                                        SELECT SUM((COALESCE(product.weight, 0) * COALESCE(ppd.expected_amount, 0))) as weightcol
	                                        FROM picking_head ph
	                                        LEFT JOIN picking_position pp On pp.id_picking_head = ph.id
	                                        LEFT JOIN product ON product.id = pp.id_product
	                                        LEFT JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id
	                                        WHERE ph.id = picking_head_proof_of_delivery.id_picking_head AND ppd.expected_amount > 0
                                        )  AS total_weight
                                        OUTER APPLY (
	                                        SELECT SUM((COALESCE(product.volume, 0) * COALESCE(ppd.expected_amount, 0))) as weightcol
	                                        FROM picking_head ph
	                                        LEFT JOIN picking_position pp On pp.id_picking_head = ph.id
	                                        LEFT JOIN product ON product.id = pp.id_product
	                                        LEFT JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id
	                                        WHERE ph.id = picking_head_proof_of_delivery.id_picking_head AND ppd.expected_amount > 0
                                        )  AS total_volume
                                        OUTER APPLY (
                                            SELECT TOP 1 1 as stock_status FROM (
											                                SELECT 
												                                p.id AS product_id,
												                                ph.id_location_from, -- Include location in the select list
												                                SUM(ppd.expected_amount) AS total_expected,
												                                (SELECT SUM(s.amount)
													                                FROM stock s
													                                JOIN location l ON l.id = s.id_location
													                                WHERE s.id_product = p.id
													                                AND l.id_location_root = ph.id_location_from -- Use the correct location
												                                ) AS total_in_stock
											                                FROM picking_head ph
											                                LEFT JOIN picking_position pp ON pp.id_picking_head = ph.id
											                                LEFT JOIN product p ON p.id = pp.id_product
											                                LEFT JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id
											                                WHERE ph.id IN (
												                                SELECT picking_head_proof_of_delivery.id_picking_head
												                                FROM picking_head_proof_of_delivery
												                                WHERE picking_head_proof_of_delivery.id_route_plan = route_plan.id
				                                                            ) and ph.id_status = @activeOrder " + stockCondition + @" GROUP BY p.id, ph.id_location_from 
	                                            ) as stock_subquery
                                            GROUP BY product_id, id_location_from, total_expected, total_in_stock
											                                HAVING COALESCE(total_expected, 0) > COALESCE(total_in_stock, 0)
                                            ) as stock_check " + whereClause + @" GROUP BY route_plan.id, route_plan.id_truck, route_plan.id_worker, route_plan.name, route_plan.route_date, route_plan.preparation_date, 
                                        worker.full_name, truck.name, truck.registry_number, truck.description, truck.maximal_volume, truck.maximal_weight, 
                                        worker.erp_id, worker.id_worker_group, worker.domain_name, worker.id_printer, worker.is_disabled, worker.id_scale, route_plan.id_status, stock_check.stock_status";
                // The stock check depends only on route_plan.id. Unlike the totals, it is not
                // narrowed by the filters and looks at all of the route's active orders.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        RouteData routeData = new RouteData();
                        // Unlike getPickingRoutePlan, this does not read the worker's working
                        // hours, the worker's address or the route's expected return time.
                        routeData.route = new Route
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id"),
                            id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            name = DbCommHelper.GetStringFromReader(reader, "name"),
                            route_date = DbCommHelper.GetDateTimeFromReader(reader, "route_date"),
                            status = DbCommHelper.GetIntFromReader(reader, "id_status"),
                            preparation_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "preparation_date"),
                            total_weight = DbCommHelper.GetDecimalFromReader(reader, "total_weight"),
                            total_volume = DbCommHelper.GetDecimalFromReader(reader, "total_volume"),
                            stock_status = DbCommHelper.GetIntFromReader(reader, "stock_status")
                        };

                        routeData.truck = new Truck
                        {
                            id = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                            description = DbCommHelper.GetStringFromReader(reader, "description"),
                            maximal_volume = DbCommHelper.GetDecimalFromReader(reader, "maximal_volume"),
                            maximal_weight = DbCommHelper.GetDecimalFromReader(reader, "maximal_weight")
                        };

                        routeData.worker = new Worker
                        {
                            worker_id = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            full_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            erp_id = DbCommHelper.GetStringFromReader(reader, "erp_id"),
                            id_worker_group = DbCommHelper.GetIntFromReader(reader, "id_worker_group"),
                            domain_name = DbCommHelper.GetStringFromReader(reader, "domain_name"),
                            id_printer = DbCommHelper.GetIntFromReader(reader, "id_printer"),
                            is_disabled = DbCommHelper.GetIntFromReader(reader, "is_disabled"),
                            id_scale = DbCommHelper.GetIntFromReader(reader, "id_scale"),
                        };

                        routeCalendarData.Add(routeData);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("getRoutePlanCalendarData - exception: " + ex.Message);
                // The full SQL is logged as well because the text is assembled at runtime.
                Log.Fatal("getRoutePlanCalendarData: " + command.CommandText);
            }

            // Orders are loaded per route after the reader is closed, since the command is shared.
            foreach (RouteData tmpRoute in routeCalendarData)
            {
                // Each route costs one query for its orders plus one query per order for weight
                // and volume, so load time grows with the number of orders shown. If the main
                // query failed, the list is empty and no further queries run.
                tmpRoute.picking_head_proof_of_delivery_list = getRoutePlanPickingDocuments(tmpRoute.route.id.ToString(), command);
            }

            return routeCalendarData;
        }

        /// <summary>
        /// Returns true after updating only the route date. Stored expected delivery times are not
        /// shifted here.
        /// </summary>
        public Boolean updateRouteDate(Domain.Manager.Internal.Route route, int userId, SqlCommand command)
        {
            try
            {
                command.CommandText = "SELECT route_date FROM route_plan WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", route.id);
                // old_route_date stays "" when the id has no row. The update below then changes
                // nothing, and the method still returns true.
                string old_route_date = "";
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The old date is read as a string only for the log line.
                        old_route_date = DbCommHelper.GetStringFromReader(reader, "route_date");
                    }
                }
                Log.Information(string.Format("updateRouteDate - User ID: {0}, Route plan ID: {1}, Star datum: {2}, Nov datum: {3}",
                    userId,
                    route.id,
                    old_route_date,
                    route.route_date));

                command.CommandText = "UPDATE route_plan SET route_date = @route_date WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@route_date", route.route_date);
                command.Parameters.AddWithValue("@id", route.id);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("updateRouteDate - exception: " + ex.Message);
            }
            return false;
        }

        public Boolean closeRoute(List<Domain.Manager.Internal.Route> routeList, int userId, SqlCommand command)
        {
            try
            {
                // An empty list closes nothing and returns true. A null list throws on enumeration
                // and the method returns false.
                foreach(Domain.Manager.Internal.Route route in routeList)
                {
                    // 1109 is the status every listed route receives here. The change is logged
                    // once per route below rather than inside updateRoutePlanStatus.
                    route.status = EnumStatus.CLOSED_ROUTE_PLAN;
                    // The status is set on the caller's objects, so they show the closed status
                    // afterwards whatever the database update returned.
                    this.updateRoutePlanStatus(route, command, false);
                    Log.Information(string.Format("closeRoute - User ID: {0}, Route plan ID: {1} - uspešno zaprto", userId, route.id));
                }
                // updateRoutePlanStatus returns its error as a string and does not throw, so this
                // returns true even if individual updates failed.
                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("closeRoute - exception: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Loads every order on a route together with its weight and volume. The result is empty or
        /// partial on error.
        /// </summary>
        public BindingList<Domain.Manager.Internal.PickingProofOfDelivery> getRoutePlanPickingDocuments(String idRoutePlan, SqlCommand command)
        {
            BindingList<Domain.Manager.Internal.PickingProofOfDelivery> pickingProofOfDeliveryList = new BindingList<Domain.Manager.Internal.PickingProofOfDelivery>();
            try
            {
                // GROUP BY lists every selected column, so it works like DISTINCT: rows that are
                // the same in all columns collapse into one, such as repeats from several
                // picking_head_delivery rows holding identical values.
                command.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.name route_plan_name, route_plan.route_date route_plane_date, picking_head.id picking_head_id,
                                        picking_head.erp_head, assignee.id assignee_id, assignee.full_name assignee_name, creator.id creator_id, creator.full_name creator_name,
                                        picking_head_proof_of_delivery.created_date_time, closer.id closer_id, closer.full_name closer_name, picking_head_proof_of_delivery.closed_date_time, 
                                        customer.id customer_id, customer.name customer_name, customer.address customer_address, customer.city customer_city, customer.phone customer_phone,
                                        customer.email customer_email, picking_head_proof_of_delivery.delivery_order, picking_head_proof_of_delivery.expected_delivery_time, 
                                        analytic.code analytic_code, analytic.name analytic_name, picking_head.custom_field_1, picking_head.custom_field_1_date, picking_head.custom_field_2,
                                        picking_head.custom_field_2_date, picking_head.payment_sum_amount, picking_head_delivery.id_picking_head delivery_id_picking_head, picking_head_delivery.name delivery_name, 
                                        picking_head_delivery.address delivery_address, picking_head_delivery.city delivery_city, picking_head_delivery.phone delivery_phone, picking_head_delivery.email delivery_email,
                                        picking_head.id_status picking_head_status, picking_head.insert_date, picking_head.expected_delivery_date, picking_head_proof_of_delivery.expected_delivery_time_optimized
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN picking_head_delivery ON picking_head_delivery.id_picking_head = picking_head.id
                                        LEFT JOIN worker assignee ON assignee.id = picking_head_proof_of_delivery.id_worker_assignee
                                        LEFT JOIN worker creator ON creator.id = picking_head_proof_of_delivery.id_worker_create
                                        LEFT JOIN worker closer ON closer.id = picking_head_proof_of_delivery.id_worker_close
                                        LEFT JOIN customer ON customer.id = picking_head.id_customer
                                        LEFT JOIN analytic ON analytic.code = picking_head.analytic_id
                                        WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan
                                        GROUP BY route_plan.id, route_plan.name, route_plan.route_date, picking_head.id, picking_head.erp_head, assignee.id, assignee.full_name, 
                                        creator.id, creator.full_name, picking_head_proof_of_delivery.created_date_time, closer.id, closer.full_name, picking_head.payment_sum_amount,
                                        picking_head_proof_of_delivery.closed_date_time, customer.id, customer.name, customer.address, customer.city, customer.phone,
                                        customer.email, picking_head_proof_of_delivery.delivery_order, picking_head_proof_of_delivery.expected_delivery_time, analytic.code, analytic.name,
                                        picking_head.custom_field_1, picking_head.custom_field_1_date, picking_head.custom_field_2, picking_head.custom_field_2_date, picking_head_delivery.id_picking_head, 
                                        picking_head_delivery.name, picking_head_delivery.address, picking_head_delivery.city, picking_head_delivery.phone, picking_head_delivery.email, 
                                        picking_head.id_status, picking_head.insert_date, picking_head.expected_delivery_date, picking_head_proof_of_delivery.expected_delivery_time_optimized";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Compared with getPickingDocumentsForRoutePlan, this mapping adds
                        // Expected_delivery_time_optimized but has no region, document id or
                        // document status.
                        Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery = new Domain.Manager.Internal.PickingProofOfDelivery
                        {
                            Id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            Route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            Route_plan_date_time = DbCommHelper.GetDateTimeFromReader(reader, "route_plane_date"),
                            Id_picking_head = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            Erp_number = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            Id_worker_assignee = DbCommHelper.GetIntFromReader(reader, "assignee_id"),
                            Worker_assignee_name = DbCommHelper.GetStringFromReader(reader, "assignee_name"),
                            Id_worker_create = DbCommHelper.GetIntFromReader(reader, "creator_id"),
                            Worker_create_name = DbCommHelper.GetStringFromReader(reader, "creator_name"),
                            Created_date_time = DbCommHelper.GetDateTimeFromReader(reader, "created_date_time"),
                            Id_worker_close = DbCommHelper.GetIntFromReader(reader, "closer_id"),
                            Worker_close_name = DbCommHelper.GetStringFromReader(reader, "closer_name"),
                            Closed_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "closed_date_time"),
                            Id_customer = DbCommHelper.GetIntFromReader(reader, "customer_id"),
                            Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                            Customer_address = DbCommHelper.GetStringFromReader(reader, "customer_address"),
                            Customer_city = DbCommHelper.GetStringFromReader(reader, "customer_city"),
                            Customer_email = DbCommHelper.GetStringFromReader(reader, "customer_email"),
                            Customer_phone = DbCommHelper.GetStringFromReader(reader, "customer_phone"),
                            Delivery_customer_name = DbCommHelper.GetStringFromReader(reader, "delivery_name"),
                            Delivery_customer_address = DbCommHelper.GetStringFromReader(reader, "delivery_address"),
                            Delivery_customer_city = DbCommHelper.GetStringFromReader(reader, "delivery_city"),
                            Delivery_customer_phone = DbCommHelper.GetStringFromReader(reader, "delivery_phone"),
                            Delivery_customer_email = DbCommHelper.GetStringFromReader(reader, "delivery_email"),
                            Delivery_order = DbCommHelper.GetIntFromReader(reader, "delivery_order"),
                            Expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time"),
                            Picking_head_expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date"),
                            Expected_delivery_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time"),
                            Expected_delivery_time_optimized = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time_optimized"),
                            Analytic_code = DbCommHelper.GetStringFromReader(reader, "analytic_code"),
                            Analytic_name = DbCommHelper.GetStringFromReader(reader, "analytic_name"),
                            Custom_field_1 = DbCommHelper.GetStringFromReader(reader, "custom_field_1"),
                            Custom_field_1_date = DbCommHelper.GetStringFromReader(reader, "custom_field_1_date"),
                            Custom_field_2 = DbCommHelper.GetStringFromReader(reader, "custom_field_2"),
                            Custom_field_2_date = DbCommHelper.GetStringFromReader(reader, "custom_field_2_date"),
                            Payment_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "payment_sum_amount"),
                            Picking_head_status = DbCommHelper.GetIntFromReader(reader, "picking_head_status"),
                            Picking_head_insert_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "insert_date")
                        };
                        pickingProofOfDeliveryList.Add(pickingProofOfDelivery);
                    }
                }

                // The weights are read after the reader is closed.
                // getWeightAndVolumeForPickingDocument catches its own errors, so a failure for
                // one order does not stop the loop.
                for (int i = 0; i < pickingProofOfDeliveryList.Count; i++)
                {
                    pickingProofOfDeliveryList[i] = this.getWeightAndVolumeForPickingDocument(pickingProofOfDeliveryList[i], command);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("getRoutePlanPickingDocuments - exception: " + ex.Message);
            }
            return pickingProofOfDeliveryList;
        }

        /// <summary>
        /// Sums the product weight and volume times the expected amount over every position detail
        /// of the order, and writes the results onto the passed object.
        /// </summary>
        public Domain.Manager.Internal.PickingProofOfDelivery getWeightAndVolumeForPickingDocument(Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery, SqlCommand command)
        {
            try
            {
                // The LEFT JOINs return one row per position detail, or one row of NULLs for an
                // order without positions. COALESCE counts a missing product weight or volume as
                // 0.
                command.CommandText = @"SELECT COALESCE(product.weight, 0) weight, COALESCE(product.volume, 0) volume, picking_position_detail.expected_amount expected_amount
                                        FROM picking_head
                                        LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id
                                        LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id
                                        LEFT JOIN product ON product.id = picking_position.id_product
                                        WHERE picking_head.id = @pickingHeadId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@pickingHeadId", pickingProofOfDelivery.Id_picking_head);
                decimal weight = 0;
                decimal volume = 0;
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        decimal expected_amount = DbCommHelper.GetDecimalFromReader(reader, "expected_amount");
                        // A negative or zero expected amount adds nothing. Example: weight 2.5 and
                        // amount 4 add 10.
                        weight += DbCommHelper.GetDecimalFromReader(reader, "weight") * (expected_amount > 0 ? expected_amount : 0);
                        volume += DbCommHelper.GetDecimalFromReader(reader, "volume") * (expected_amount > 0 ? expected_amount : 0);
                    }
                }
                // The totals are written onto the object passed in, which is also the return
                // value. On an error, Weight and Volume keep their earlier values.
                pickingProofOfDelivery.Weight = weight;
                pickingProofOfDelivery.Volume = volume;
            }
            catch (Exception ex)
            {
                Log.Fatal("getWeightAndVolumeForPickingDocument - exception: " + ex.Message);
            }
            return pickingProofOfDelivery;
        }

        /// <summary>
        /// Returns an empty object when the route and order pair is not found.
        /// </summary>
        public Domain.Manager.Internal.PickingProofOfDelivery getRoutePlanPickingDocument(int idRoutePlan, int pickingHeadId, SqlCommand command)
        {
            // The empty object is replaced only when a row is read, so callers see default ids
            // when the pair is unknown or the query fails.
            Domain.Manager.Internal.PickingProofOfDelivery pickingProofOfDelivery = new Domain.Manager.Internal.PickingProofOfDelivery();
            try
            {
                // Both ids must match, so an order linked to a different route is not returned.
                command.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.name route_plan_name, route_plan.route_date route_plane_date, picking_head.id picking_head_id,
                                        picking_head.erp_head, assignee.id assignee_id, assignee.full_name assignee_name, creator.id creator_id, creator.full_name creator_name,
                                        picking_head_proof_of_delivery.created_date_time, closer.id closer_id, closer.full_name closer_name,
                                        picking_head_proof_of_delivery.closed_date_time, customer.id customer_id, customer.name customer_name,
                                        picking_head_proof_of_delivery.delivery_order, picking_head_proof_of_delivery.expected_delivery_time, truck.maximal_volume, truck.maximal_weight
                                        FROM picking_head_proof_of_delivery
                                        LEFT JOIN route_plan ON route_plan.id = picking_head_proof_of_delivery.id_route_plan
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_proof_of_delivery.id_picking_head
                                        LEFT JOIN worker assignee ON assignee.id = picking_head_proof_of_delivery.id_worker_assignee
                                        LEFT JOIN worker creator ON creator.id = picking_head_proof_of_delivery.id_worker_create
                                        LEFT JOIN worker closer ON closer.id = picking_head_proof_of_delivery.id_worker_close
                                        LEFT JOIN customer ON customer.id = picking_head.id_customer
                                        WHERE picking_head_proof_of_delivery.id_route_plan = @idRoutePlan AND picking_head_proof_of_delivery.id_picking_head = @pickingHeadId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@idRoutePlan", idRoutePlan);
                command.Parameters.AddWithValue("@pickingHeadId", pickingHeadId);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        pickingProofOfDelivery = new Domain.Manager.Internal.PickingProofOfDelivery
                        {
                            Id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            Route_plan_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            Route_plan_date_time = DbCommHelper.GetDateTimeFromReader(reader, "route_plane_date"),
                            Id_picking_head = DbCommHelper.GetIntFromReader(reader, "picking_head_id"),
                            Erp_number = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                            Id_worker_assignee = DbCommHelper.GetIntFromReader(reader, "assignee_id"),
                            Worker_assignee_name = DbCommHelper.GetStringFromReader(reader, "assignee_name"),
                            Id_worker_create = DbCommHelper.GetIntFromReader(reader, "creator_id"),
                            Worker_create_name = DbCommHelper.GetStringFromReader(reader, "creator_name"),
                            Created_date_time = DbCommHelper.GetDateTimeFromReader(reader, "created_date_time"),
                            Id_worker_close = DbCommHelper.GetIntFromReader(reader, "closer_id"),
                            Worker_close_name = DbCommHelper.GetStringFromReader(reader, "closer_name"),
                            Closed_date_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "closed_date_time"),
                            Id_customer = DbCommHelper.GetIntFromReader(reader, "customer_id"),
                            Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name"),
                            Delivery_order = DbCommHelper.GetIntFromReader(reader, "delivery_order"),
                            Expected_delivery_time = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_time")
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("getRoutePlanPickingDocument - exception: " + ex.Message);
            }
            return pickingProofOfDelivery;
        }


        //Androidova funkcionalnost

        public static List<ResponseRoutePlan> GetAllRoutePlans(String offset, String limit, string content, String routeStatus, string connectionString)
        {
            // Opens its own connection from connectionString and closes it when the using blocks
            // end. Errors are logged with the stack trace and give an empty or partial list.
            List<ResponseRoutePlan> response = new List<ResponseRoutePlan>();
            
            // The SQL is built in a StringBuilder because the WHERE, OFFSET and optional FETCH
            // parts are added in steps.
            StringBuilder command = new StringBuilder();
            string whereClause = "";
            List<string> whereClauseList = new List<string>();
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand("", connection))
                {
                    connection.Open();
                    cmd.Parameters.Clear();
                    if (!String.IsNullOrEmpty(routeStatus))
                    {
                        whereClauseList.Add(" route_plan.id_status = @status ");
                        // routeStatus is sent as text and compared with id_status as given.
                        cmd.Parameters.AddWithValue("@status", routeStatus);
                    }
                    if (!String.IsNullOrEmpty(content))
                    {
                        // One parameter is matched against the route name, the truck registration,
                        // the truck name and the worker name, so a hit in any of them keeps the
                        // route.
                        whereClauseList.Add(" (route_plan.name LIKE @content OR truck.registry_number LIKE @content OR truck.name LIKE @content OR worker.full_name LIKE @content) ");
                        cmd.Parameters.AddWithValue("@content", String.Format("%{0}%", content));
                    }
                    
                    if (whereClauseList.Count > 0)
                        whereClause += " WHERE " + String.Join(" AND ", whereClauseList);
                    
                    // number_of_packages is the sum of the route's documents' packages, 0 without any.
                    command.Append(@"SELECT route_plan.id route_plan_id, route_plan.id_status route_plan_id_status, route_plan.id_truck, route_plan.name route_plan_name, 
                                        route_plan.route_date, truck.name truck_name, truck.registry_number, route_plan.id_worker, ISNULL(SUM(document_head.number_of_packages), 0) number_of_packages, 
                                        COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, worker.full_name worker_name
                                        FROM route_plan
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck
                                        LEFT JOIN worker ON worker.id = route_plan.id_worker
                                        LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                        LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head" + whereClause);


                    // Grouping by the route's own columns turns the document joins into per-route
                    // package and document totals.
                    command.Append(" GROUP BY route_plan.id, route_plan.id_status, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker,"
                                    + " worker.full_name ");

                    // OFFSET needs an ORDER BY. An empty or missing offset starts at 0.
                    command.Append(" ORDER BY route_plan.route_date ASC OFFSET @offset ROWS ");
                    cmd.Parameters.AddWithValue("@offset", String.IsNullOrEmpty(offset) ? 0 : Convert.ToInt32(offset));

                    // Without a limit, all rows from the offset onward are returned. An empty
                    // limit becomes 0.
                    if (limit != null)
                    {
                        command.Append(" FETCH NEXT @limit ROWS ONLY ");
                        // Example: offset "20" and limit "10" return rows 21 to 30 in route-date
                        // order. A non-numeric value throws in Convert.ToInt32 before the query
                        // runs, and the catch returns an empty list.
                        cmd.Parameters.AddWithValue("@limit", String.IsNullOrEmpty(limit) ? 0 : Convert.ToInt32(limit));
                    }

                    cmd.CommandText = command.ToString();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // is_empty is true when no document_head_proof_of_delivery row links
                            // to the route, even if orders are linked to it through
                            // picking_head_proof_of_delivery.
                            ResponseRoutePlan routePlan = new ResponseRoutePlan
                            {
                                id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                                route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                                route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                                id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                                worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                                id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                                truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                                truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                                number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages"),
                                is_empty = DbCommHelper.GetIntFromReader(reader, "number_of_documents_on_route") == 0 ? true : false,
                                id_status = DbCommHelper.GetIntFromReader(reader, "route_plan_id_status")
                            };
                            response.Add(routePlan);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetAllRoutePlans - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return response;
        }

        public static ResponseRoutePlan GetRoutePlan(string routePlanId, string connectionString)
        {
            ResponseRoutePlan response = new ResponseRoutePlan();
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand("", connection))
                {
                    connection.Open();
                    // Uses its own connection and delegates to the command overload.
                    response = GetRoutePlan(routePlanId, cmd);
                }
            }
            catch (Exception ex)
            {
                // Connection errors land here. Query errors are already caught in the command
                // overload, which returns its empty response instead.
                Log.Fatal("GetRoutePlan - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return response;
        }

        public static ResponseRoutePlan GetRoutePlan(string routePlanId, SqlCommand command)
        {
            // The response starts empty, so an unknown id gives an object with default fields
            // rather than null.
            ResponseRoutePlan response = new ResponseRoutePlan();
            try
            {
                // Uses the same columns and totals as GetAllRoutePlans, narrowed to one route, so
                // the grouping yields at most one row.
                command.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.id_truck, route_plan.name route_plan_name, route_plan.route_date, truck.name truck_name,
                                                truck.registry_number, route_plan.id_worker, ISNULL(SUM(document_head.number_of_packages), 0) number_of_packages, 
                                                COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, worker.full_name worker_name, route_plan.id_status
                                                FROM route_plan
                                                LEFT JOIN truck ON truck.id = route_plan.id_truck
                                                LEFT JOIN worker ON worker.id = route_plan.id_worker
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                                LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head
                                                WHERE route_plan.id = @routePlanId
                                                GROUP BY route_plan.id, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker,
                                                worker.full_name, route_plan.id_status";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@routePlanId", routePlanId);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        response = new ResponseRoutePlan
                        {
                            id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                            number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages"),
                            is_empty = DbCommHelper.GetIntFromReader(reader, "number_of_documents_on_route") == 0 ? true : false,
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetRoutePlan - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return response;
        }
        /// <summary>
        /// Finds the route that carries the given document. Without a match, an empty response is
        /// returned.
        /// </summary>
        public static ResponseRoutePlan GetRoutePlanFromDocumentHeadId(int documentHeadId, SqlCommand command)
        {
            ResponseRoutePlan response = new ResponseRoutePlan();
            try
            {
                // The WHERE keeps only this document's link rows before grouping, so the counts
                // cover those rows rather than every document on the route. If the document is
                // linked to several routes, only the first row read is used.
                command.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.id_truck, route_plan.name route_plan_name, route_plan.route_date, truck.name truck_name,
                                        truck.registry_number, route_plan.id_worker, COUNT(document_head.number_of_packages) number_of_packages, 
                                        COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, worker.full_name worker_name, route_plan.id_status
                                        FROM route_plan
                                        LEFT JOIN truck ON truck.id = route_plan.id_truck
                                        LEFT JOIN worker ON worker.id = route_plan.id_worker
                                        LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                        LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head
                                        WHERE document_head_proof_of_delivery.id_document_head = @documentHeadId
                                        GROUP BY route_plan.id, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker,
                                        worker.full_name, route_plan.id_status";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        response = new ResponseRoutePlan
                        {
                            id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                            route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                            route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                            id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            worker_name = DbCommHelper.GetStringFromReader(reader, "worker_name"),
                            id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                            truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                            truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number"),
                            number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages"),
                            is_empty = DbCommHelper.GetIntFromReader(reader, "number_of_documents_on_route") == 0 ? true : false,
                            id_status = DbCommHelper.GetIntFromReader(reader, "id_status")
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetRoutePlanFromDocumentHeadId - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return response;
        }

        public static ResponseRoutePlanList GetRoutePlans(string connectionString)
        {
            ResponseRoutePlanList response = new ResponseRoutePlanList();
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand("", connection))
                {
                    connection.Open();
                    // DATEADD(DAY, 0, ...) applied to today's date is the start of today, so
                    // routes dated from midnight today onward are listed, newest id first.
                    cmd.CommandText = @"SELECT route_plan.id route_plan_id, route_plan.id_truck, route_plan.name route_plan_name, route_plan.route_date, truck.name truck_name,
                                                truck.registry_number, route_plan.id_worker, SUM(document_head.number_of_packages) number_of_packages, 
                                                COUNT(document_head_proof_of_delivery.id_route_plan) number_of_documents_on_route, route_plan.id_status,
                                                worker.full_name
                                                FROM route_plan
                                                LEFT JOIN truck ON truck.id = route_plan.id_truck
                                                LEFT JOIN document_head_proof_of_delivery ON document_head_proof_of_delivery.id_route_plan = route_plan.id
                                                LEFT JOIN document_head ON document_head.id = document_head_proof_of_delivery.id_document_head
                                                LEFT JOIN worker ON worker.id = route_plan.id_worker
                                                WHERE route_date >= DATEADD(DAY, 0, CAST(GETDATE() AS DATE))
                                                GROUP BY route_plan.id, route_plan.id_truck, route_plan.name, route_plan.route_date, truck.name, truck.registry_number, route_plan.id_worker, 
                                                route_plan.id_status, worker.full_name
                                                ORDER BY route_plan.id DESC";
                    cmd.Parameters.Clear();
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ResponseRoutePlan routePlan = new ResponseRoutePlan
                            {
                                id_route_plan = DbCommHelper.GetIntFromReader(reader, "route_plan_id"),
                                route_name = DbCommHelper.GetStringFromReader(reader, "route_plan_name"),
                                route_date_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "route_date"),
                                id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                                id_truck = DbCommHelper.GetIntFromReader(reader, "id_truck"),
                                truck_name = DbCommHelper.GetStringFromReader(reader, "truck_name"),
                                truck_registry_number = DbCommHelper.GetStringFromReader(reader, "registry_number")
                            };
                            // Package counts are summed. -1 from the
                            // reader is shown as 0.
                            routePlan.number_of_packages = DbCommHelper.GetIntFromReader(reader, "number_of_packages") == -1 ? 0 : DbCommHelper.GetIntFromReader(reader, "number_of_packages");
                            routePlan.is_empty = DbCommHelper.GetIntFromReader(reader, "number_of_documents_on_route") == 0 ? true : false;
                            routePlan.id_status = DbCommHelper.GetIntFromReader(reader, "id_status");
                            // The worker name column has no alias in this query, so it is read as
                            // full_name.
                            routePlan.worker_name = DbCommHelper.GetStringFromReader(reader, "full_name");
                            response.routePlanList.Add(routePlan);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("GetRoutePlans - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return response;
        }

        public static ResponseBoolean CloseRoutePlan(string workerId, string routePlanId, string connectionString)
        {
            // success stays false unless the status update completes.
            Boolean success = false;
            try
            {
                using (var connection = new SqlConnection(connectionString))
                using (var cmd = new SqlCommand("", connection))
                {
                    connection.Open();
                    
                    //generacija idt in transakcije za neprekinjeno delo pri prenosu določenega dokumenta v prenosu ter hkratnim zaključevanjem skenerja
                    long idt = CommonFunctions.GetTransactionId(Int32.Parse(workerId), cmd);

                    //sprememba statusa rute na zaključeno
                    cmd.CommandText = @"UPDATE route_plan SET id_status = @status, idt = @idt WHERE id = @id";
                    cmd.Parameters.Clear();
                    // 1102 is the status written when a scanner closes the route.
                    cmd.Parameters.AddWithValue("@status", 1102);
                    // The idt written here is the one GetTransactionId returned for workerId. A
                    // non-numeric workerId throws in Int32.Parse before any update, so the result
                    // stays false.
                    cmd.Parameters.AddWithValue("@idt", idt);
                    cmd.Parameters.AddWithValue("@id", routePlanId);
                    cmd.ExecuteNonQuery();
                    // Success is set before the SSCC export, whose errors are logged inside
                    // SendSsccToErp and do not change the result.
                    success = true;

                    //ali želite zaključeno rutoi poslati SSCC v erp
                    bool pod_post_sscc = bool.Parse(LoginMethods.getGeneralSetting("pod_allow_adding_sscc_as_package_number", null, cmd));
                    // The setting text was parsed with bool.Parse, which accepts only "true" or
                    // "false" in any letter case. Any other value throws, and the catch logs it
                    // while success is already true.
                    if (pod_post_sscc)
                    {
                        // SendSsccToErp runs on the same command after the status update, so its
                        // export is queued only for a route that was just closed. Its errors are
                        // logged inside it.
                        SendSsccToErp(routePlanId, cmd);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("CloseRoutePlan - exception: " + ex.Message + ", stackTrace: " + ex.StackTrace);
            }

            return new ResponseBoolean() { boolVal = success };
        }

        /// <summary>
        /// Queues for the ERP the SSCC codes of the route's documents. Errors are only logged.
        /// </summary>
        public static void SendSsccToErp(string routePlanId, SqlCommand command)
        {
            try
            {
                // data collects the route name, the close time and one entry per document.
                RoutePlanDocumentData data = new RoutePlanDocumentData();

                // The tuple key groups rows by document, and each entry gathers that document's
                // SSCC codes.
                Dictionary<(string ErpDocumentHead, string WmsDocumentHead), SsccExport> documentDict = new Dictionary<(string, string), SsccExport>();
                // The LIKE keeps only rows whose SSCC code appears inside the link's
                // courier_package_number, for example codes A1 and B2 inside "A1;B2". Rows without
                // an SSCC make the condition unknown and drop out.
                command.CommandText = @"SELECT dh.erp_head_number, dh.wms_head_number, customer.erp_code customer_code, sscc.code sscc_code, route_plan.name route_plan_name, dhpod.created_date_time
                                        FROM document_head_proof_of_delivery dhpod
                                        LEFT JOIN document_head dh ON dh.id = dhpod.id_document_head
                                        LEFT JOIN document_position dp ON dp.id_document_head = dh.id
                                        LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id
                                        LEFT JOIN stock ON stock.id = COALESCE(dpd.id_stock_from, dpd.id_stock_to)
                                        LEFT JOIN sscc ON sscc.id = stock.id_sscc
                                        LEFT JOIN route_plan ON route_plan.id = dhpod.id_route_plan
                                        LEFT JOIN customer ON customer.id = dh.id_customer
                                        WHERE dhpod.id_route_plan = @id_route_plan AND dhpod.courier_package_number LIKE '%' + sscc.code + '%'";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_route_plan", routePlanId);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The name is taken from the first row. If the route name is empty, this
                        // check repeats on later rows and the close time is set again.
                        if (string.IsNullOrEmpty(data.Name))
                        {
                            data.Name = DbCommHelper.GetStringFromReader(reader, "route_plan_name");
                            // The close time is the moment of export, set once from the first row.
                            data.RoutePlanClosedDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        var erpDocumentHead = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                        var wmsDocumentHead = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                        var customerCode = DbCommHelper.GetStringFromReader(reader, "customer_code");
                        var ssccCode = DbCommHelper.GetStringFromReader(reader, "sscc_code");

                        // Rows are grouped per document pair of ERP and WMS number, and each SSCC
                        // found is added to that document's list.
                        var key = (erpDocumentHead, wmsDocumentHead);

                        if (!documentDict.TryGetValue(key, out var documentExport))
                        {
                            // The loading time is the document link's created_date_time from the
                            // first row seen for that document.
                            documentExport = new SsccExport
                            {
                                ErpDocumentHead = erpDocumentHead,
                                WmsDocumentHead = wmsDocumentHead,
                                CustomerCode = customerCode,
                                RouteLoadingDateTime = DbCommHelper.GetDateTimeFromReader(reader, "created_date_time").ToString("yyyy-MM-dd HH:mm:ss"),
                                SsccCodeList = new List<string>()
                            };
                            documentDict[key] = documentExport;
                        }

                        // Several positions holding the same SSCC add the code more than once,
                        // because the list does not remove repeats.
                        if (!string.IsNullOrEmpty(ssccCode))
                            documentExport.SsccCodeList.Add(ssccCode);
                    }
                }

                // Nothing is queued when no document matched.
                if (documentDict.Count > 0)
                {
                    data.DocumentList = documentDict.Values.ToList();
                    ExportDocument export = new ExportDocument();
                    // This uses LoginMethods.serializeToXml, not the serializeToXml defined in
                    // this class.
                    export.insertToTransferOut(command, LoginMethods.serializeToXml(data), null);
                }

            }
            catch (Exception ex)
            {
                // The combined text from CommonFunctions.getAllExceptions is logged, and the
                // caller gets no error signal from this method.
                string messages = CommonFunctions.getAllExceptions(ex);
                Log.Fatal("SendSsccToErp - exception: " + messages + ", stackTrace: " + ex.StackTrace);
            }
        }
    }
}
