/*
 * Adds the picking-document screen's handlers for the row context menu, the route-plan actions,
 * worker delegation and manual document ordering. Each menu handler reads the selected PickingHead
 * rows from the clicked menu item's Tag, which is a BindingList. It then opens a modal dialog or
 * calls the backend, and reloads the grid through getPickingDocuments with the current filter
 * query. Route-plan insert and delete send proof-of-delivery records, and the backend answers with
 * a JSON string that is empty on success and holds an error text otherwise. The up, down and top
 * buttons move rows inside the grid's BindingList, and btnSaveSortOrder sends the list order to
 * the server as the new sort order.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    partial class Picking
    {
        /// <summary>
        /// Opens the process-order dialog for the selected heads only when permission entry 8 of
        /// the worker group is set; otherwise it shows the permission message. The document list is
        /// reloaded after the dialog closes, whatever the dialog result.
        /// </summary>
        private async void ProcessOrderItem_Click(object sender, EventArgs e)
        {
            // The checks run left to right, so a null settings object or an empty permission list
            // is refused before the list is indexed. A list with fewer than nine entries would
            // still throw on index 8, and a null Bit_value would throw on .Value.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[8].Bit_value.Value)
            {
                var item = sender as DevExpress.Utils.Menu.DXMenuItem;

                // The Tag BindingList is copied with ToList, so the dialog works on a snapshot
                // list of the same PickingHead objects.
                using (var changeWindow = new ProcessOrder(_settings, ((BindingList<PickingHead>)item.Tag).ToList()))
                {

                    changeWindow.StartPosition = FormStartPosition.CenterParent;
                    changeWindow.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                    changeWindow.ShowDialog();
                    await getPickingDocuments(ParseDocumentFilterQueryForUrl());
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN"));
            }
        }

        /// <summary>
        /// Opens the note editor for the selected heads near the mouse pointer, then reloads the
        /// grid so that any changed notes appear. No permission check is made here.
        /// </summary>
        private async void ChangeNoteItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;

            using (var changeWindow = new ChangeNote(_settings, ((BindingList<PickingHead>)item.Tag).ToList()))
            {
                // Manual start position is needed for the Location set on the next line to take
                // effect.
                changeWindow.StartPosition = FormStartPosition.Manual;
                changeWindow.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                changeWindow.ShowDialog();
            }

            await getPickingDocuments(ParseDocumentFilterQueryForUrl());
        }

        /// <summary>
        /// Lets the user pick one route plan, then builds one proof-of-delivery record per selected
        /// head and sends them to the backend for insertion.
        /// </summary>
        private async void AddToRoutePlanItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;

            try
            {
                using (var searchRoutePlan = new SearchRoutePlan(_settings, "", ROW_SELECTION_MODE.SINGLE_ROW))
                {
                    searchRoutePlan.ShowDialog();
                    // Cancelling the search, or confirming with no route chosen, does nothing; in
                    // SINGLE_ROW mode only Route[0] is used.
                    if (searchRoutePlan.DialogResult == DialogResult.OK && searchRoutePlan.Route != null && searchRoutePlan.Route.Count > 0)
                    {
                        RouteData routeData = await getRouteData(searchRoutePlan.Route[0]);
                        List<PickingProofOfDelivery> pickingProofOfDeliveryList = new List<PickingProofOfDelivery>();
                        // Delivery order follows the order of the selected list, starting at 1.
                        // For example, three selected heads get the values 1, 2 and 3.
                        int counter = 1;
                        foreach (var head in ((BindingList<PickingHead>)item.Tag).ToList())
                        {
                            DateTime routeDate = routeData.route.route_date;
                            // The assignee and the creator are both taken from the route's worker,
                            // and the expected delivery time is the route date truncated to
                            // midnight.
                            PickingProofOfDelivery pickingProofOfDelivery = new PickingProofOfDelivery { Id_route_plan = routeData.route.id, Id_picking_head = head.picking_head_id, Id_worker_assignee = routeData.route.id_worker, Id_worker_create = routeData.route.id_worker, Delivery_order = counter++, Expected_delivery_time = routeDate.Date, Created_date_time = DateTime.Now };
                            // The document head id is attached only for heads whose status id is
                            // 109; other heads are sent without it.
                            if (head.id_status == 109) pickingProofOfDelivery.Id_document_head = head.document_head_id;
                            pickingProofOfDeliveryList.Add(pickingProofOfDelivery);
                        }
                        insertIntoPickingHeadProofOfDelivery(pickingProofOfDeliveryList);
                    }
                }

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Fetches the route-plan details for one route by id. On an HTTP error or an exception it
        /// shows a message and returns a new, empty RouteData instead of null, so callers must not
        /// assume that its route is filled in.
        /// </summary>
        private async Task<RouteData> getRouteData(Route route)
        {
            try
            {
                var response = await apiServiceMaster.Client.GetAsync(String.Format("route-plan/picking/get/{0}", route.id));
                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks on the read, but the response has already been awaited, so
                    // the read completes from the received content.
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    RouteData routeData = JsonConvert.DeserializeObject<RouteData>(responseData);
                    return routeData;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            return new RouteData();
        }

        /// <summary>
        /// Posts the proof-of-delivery list to the insert endpoint, shows any error and reloads the
        /// grid on success. It returns false on every path, so the return value carries no success
        /// information.
        /// </summary>
        private async Task<bool> insertIntoPickingHeadProofOfDelivery(List<PickingProofOfDelivery> pickingProofOfDeliveryList)
        {
            try
            {
                // The list is serialized to a string before PostAsJsonAsync serializes it again,
                // so the request body is a JSON string literal that contains the list's JSON, not
                // a JSON array.
                string pickingProofOfDeliveryListJson = JsonConvert.SerializeObject(pickingProofOfDeliveryList);
                var response = await apiServiceMaster.Client.PostAsJsonAsync(String.Format("route-plan/proof-of-delivery/picking/insert"), pickingProofOfDeliveryListJson);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The server replies with a JSON string: null or empty means success, and
                        // any other text is the failure reason appended to the localized message.
                        string error = JsonConvert.DeserializeObject<String>(responseData);

                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(error))
                        {
                            XtraMessageBox.Show(ls.GetString("ViewRoutes_insert_failure") + " " + error);
                        }
                        else
                        {
                            await getPickingDocuments(ParseDocumentFilterQueryForUrl());
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }

            Cursor = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Builds delete records, each holding just the head's current route plan id and picking
        /// head id, then asks for confirmation before removing them.
        /// </summary>
        private async void RemoveFromRoutePlanItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;
            try
            {
                List<PickingProofOfDelivery> pickingProofOfDeliveryList = new List<PickingProofOfDelivery>();
                foreach (var head in ((BindingList<PickingHead>)item.Tag).ToList())
                {
                    // id_route_plan.Value throws for a head that is not on a route plan. That
                    // exception is caught below and shown, and nothing is sent.
                    PickingProofOfDelivery pickingProofOfDelivery = new PickingProofOfDelivery { Id_route_plan = head.id_route_plan.Value, Id_picking_head = head.picking_head_id };
                    pickingProofOfDeliveryList.Add(pickingProofOfDelivery);
                }
                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("RoutePlan_RemoveFromRoutePlan_question");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // Runs only on Yes; the list was built before the question, so a failure while
                    // building it means the question never appears.
                    removeFromPickingHeadProofOfDelivery(pickingProofOfDeliveryList);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Posts the delete list using the same double-serialized body and the same
        /// empty-string-means-success reply as the insert. On success the grid is reloaded.
        /// </summary>
        private async void removeFromPickingHeadProofOfDelivery(List<PickingProofOfDelivery> pickingProofOfDeliveryList)
        {
            try
            {
                string pickingProofOfDeliveryListJson = JsonConvert.SerializeObject(pickingProofOfDeliveryList);
                var response = await apiServiceMaster.Client.PostAsJsonAsync(String.Format("route-plan/proof-of-delivery/picking/delete"), pickingProofOfDeliveryListJson);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        string error = JsonConvert.DeserializeObject<String>(responseData);

                        if (!string.IsNullOrEmpty(error))
                        {
                            XtraMessageBox.Show(ls.GetString("ViewRoutes_delete_failure") + " " + error);
                        }
                        else
                        {
                            await getPickingDocuments(ParseDocumentFilterQueryForUrl());
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Opens the delegation dialog only when permission entry 7 is set. Before opening it, each
        /// selected head that has no WorkerDelegationList yet has its assigned workers loaded.
        /// </summary>
        private async void OpenWorkerDelegationDialog(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[7].Bit_value.Value)
            {
                var item = sender as DevExpress.Utils.Menu.DXMenuItem;

                // AppStarting shows a busy cursor while the worker lists load; both the success
                // path and the catch block reset it.
                Cursor = Cursors.AppStarting;

                try
                {
                    foreach (var head in ((BindingList<PickingHead>)item.Tag).ToList())
                    {
                        // A head whose list is non-null, even if empty, is not fetched again.
                        // Assigning the empty list before the await marks the head as loaded.
                        if (head.WorkerDelegationList == null)
                        {
                            if (head.WorkerDelegationList == null) head.WorkerDelegationList = new List<Worker>();
                            var tempList = await getPickingListForWorkers(head.picking_head_id, false);
                            // The workers are added through BeginInvoke on the grid control. The
                            // additions are therefore queued to the control's thread rather than
                            // run inline.
                            gcViewPickingDocuments.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate
                            {
                                if (tempList != null)
                                {
                                    foreach (var worker in tempList)
                                    {
                                        head.WorkerDelegationList.Add(worker);
                                    }
                                }
                            });
                        }
                    }

                    Cursor = Cursors.Default;

                    // The dialog gets a snapshot list of the same head objects, so changes it
                    // makes to their worker lists show up after RefreshDataSource.
                    using (var pickingDelegation = new PickingDelegation(_settings, ((BindingList<PickingHead>)item.Tag).ToList()))
                    {
                        pickingDelegation.StartPosition = FormStartPosition.CenterParent;
                        pickingDelegation.Location = new System.Drawing.Point(Control.MousePosition.X, Control.MousePosition.Y);
                        pickingDelegation.ShowDialog();

                        gcViewPickingDocuments.RefreshDataSource();
                    }
                }
                catch (Exception ex)
                {
                    Cursor = Cursors.Default;
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_ASSIGN_USERS_TO_ORDER"));
            }
        }

        /// <summary>
        /// Sends the new document order to the server through apiService, not apiServiceMaster. The
        /// server's boolean reply is stored in _sort_order_change_success, and the documents are
        /// reloaded.
        /// </summary>
        private async Task SaveDocumentSortOrder(ObjectSortOrderList table)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                var response = await apiService.Client.PostAsJsonAsync(String.Format("setpickingdocumentsorder"), table);
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    // The flag keeps the server's answer even when it is false; the reload still
                    // runs in both cases.
                    _sort_order_change_success = JsonConvert.DeserializeObject<Boolean>(responseData);
                    await getPickingDocuments(ParseDocumentFilterQueryForUrl());
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Numbers the documents from 1 in the order of the BindingList behind the grid, not the
        /// grid's displayed sort order, and saves that order. For example, a list of A, B and C
        /// sends A=1, B=2 and C=3.
        /// </summary>
        private async void btnSaveSortOrder_Click(object sender, EventArgs e)
        {
            var table = new ObjectSortOrderList();
            var item = new ObjectSortOrder();
            table.objectList = new List<ObjectSortOrder>();

            var i = 1;
            // The up, down and top buttons reorder this same list, so their moves are what this
            // numbering captures.
            foreach (var doc in gvPickingDocuments.DataSource as BindingList<PickingHead>)
            {
                item = new ObjectSortOrder()
                {
                    objectId = doc.picking_head_id,
                    sortOrder = i++
                };

                table.objectList.Add(item);
            }

            if (table != null)
            {
                await SaveDocumentSortOrder(table);
            }
        }

        /// <summary>
        /// Moves each selected row up by one in the underlying BindingList. Sorting is cleared
        /// first and row handles are mapped to list indexes; the focus then goes to the row above
        /// the first selected row.
        /// </summary>
        private void btnDocumentUp_Click(object sender, EventArgs e)
        {
            var gv = gvPickingDocuments;
            gv.GridControl.Focus();
            // Sorting is cleared so that row handles line up with list positions; otherwise a
            // sorted column would map handles to unrelated list indexes.
            gv.ClearSorting();

            int newFocusRowHandle = -1;
            List<int> selectRows = new List<int>();

            if (gv.GetSelectedRows().Count() > 0)
            {
                foreach (int i in gv.GetSelectedRows())
                {
                    if (newFocusRowHandle == -1)
                    {
                        if (i > 0)
                        {
                            newFocusRowHandle = i - 1;
                        }
                        else
                        {
                            newFocusRowHandle = 0;
                        }
                    }

                    // A selected row at handle 0 is already first and is left in place.
                    if (i > 0)
                    {
                        gv.FocusedRowHandle = i;

                        var source = gvPickingDocuments.DataSource as BindingList<PickingHead>;

                        // Both indexes are taken before the list changes. With ascending handles,
                        // the selected rows 2 and 3 become 1 and 2 in turn, which keeps their
                        // relative order.
                        int sourceIndex = gv.GetDataSourceRowIndex(i);
                        int insertIndex = gv.GetDataSourceRowIndex(i - 1);
                        var curItem = (source as BindingList<PickingHead>).ElementAt(sourceIndex);
                        source.RemoveAt(sourceIndex);
                        source.Insert(insertIndex, curItem);
                        // i - 1 is where the item was placed, so the moved row is reselected
                        // afterwards. The focused handle is not used here, as the grid's focus
                        // follows the list's changes.
                        selectRows.Add(i - 1);
                    }
                }

                var selectionInfo = new GridSelectionInfo(gvPickingDocuments);
                // All selection is cleared and the data refreshed before the moved positions are
                // reselected, so the old handles do not stay selected on rows that moved.
                for (int k = 0; k < gvPickingDocuments.DataRowCount; k++) selectionInfo.View.UnselectRow(k);
                gv.RefreshData();
                foreach (var r in selectRows) selectionInfo.View.SelectRow(r);

                gv.FocusedRowHandle = newFocusRowHandle;
            }
        }

        /// <summary>
        /// Moves each selected row down by one in the underlying BindingList. The last row stays in
        /// place. Focus goes to the row below the first row handled, or to row 0 when that row is
        /// at handle 0.
        /// </summary>
        private void btnDocumentDown_Click(object sender, EventArgs e)
        {
            var gv = gvPickingDocuments;
            gv.GridControl.Focus();
            gv.ClearSorting();

            int newFocusRowHandle = -1;
            List<int> selectRows = new List<int>();

            if (gv.GetSelectedRows().Count() > 0)
            {
                // The rows are processed from the bottom up. With rows 1 and 2 selected out of 4,
                // row 2 moves to 3 and then row 1 moves to 2. Top-down order would first swap row
                // 1 with the selected row 2, and then push that same item down a second time.
                foreach (int i in gv.GetSelectedRows().Reverse())
                {
                    if (newFocusRowHandle == -1)
                    {
                        if (i > 0)
                        {
                            newFocusRowHandle = i + 1;
                        }
                        else
                        {
                            newFocusRowHandle = 0;
                        }
                    }

                    if (i >= 0)
                    {
                        // The last data row cannot move further down and is skipped, with no
                        // reselection entry.
                        if (i < gvPickingDocuments.DataRowCount - 1)
                        {
                            gv.FocusedRowHandle = i;

                            var source = gvPickingDocuments.DataSource as BindingList<PickingHead>;

                            int sourceIndex = gv.GetDataSourceRowIndex(i);
                            int insertIndex = gv.GetDataSourceRowIndex(i + 1);
                            var curItem = (source as BindingList<PickingHead>).ElementAt(sourceIndex);
                            source.RemoveAt(sourceIndex);
                            source.Insert(insertIndex, curItem);
                            // The row is reselected at the focused handle plus one, the handle set
                            // just above before the move.
                            selectRows.Add(gv.FocusedRowHandle + 1);
                        }
                    }
                }

                var selectionInfo = new GridSelectionInfo(gvPickingDocuments);
                for (int k = 0; k < gvPickingDocuments.DataRowCount; k++) selectionInfo.View.UnselectRow(k);
                gv.RefreshData();
                foreach (var r in selectRows) selectionInfo.View.SelectRow(r);

                gv.FocusedRowHandle = newFocusRowHandle;
            }
        }

        /// <summary>
        /// Moves the selected rows to the top of the list. They keep their relative order and fill
        /// positions 0, 1, 2 and so on, and focus goes to row 0 afterwards.
        /// </summary>
        private void btnDocumentTop_Click(object sender, EventArgs e)
        {
            var gv = gvPickingDocuments;
            gv.GridControl.Focus();
            gv.ClearSorting();

            int newFocusRowHandle = -1;
            // counter is the next free position at the top. It only advances when a row is
            // actually moved.
            int counter = 0;
            List<int> selectRows = new List<int>();

            if (gv.GetSelectedRows().Count() > 0)
            {
                foreach (int i in gv.GetSelectedRows())
                {
                    if (newFocusRowHandle == -1)
                    {
                        if (i > 0)
                        {
                            newFocusRowHandle = i - 1;
                        }
                        else
                        {
                            newFocusRowHandle = 0;
                        }
                    }

                    // A selected row at handle 0 is skipped without advancing counter. With rows 0
                    // and 3 selected, row 3 is therefore inserted at position 0, above the former
                    // first row.
                    if (i > 0)
                    {
                        gv.FocusedRowHandle = i;

                        var source = gvPickingDocuments.DataSource as BindingList<PickingHead>;

                        var curItem = (source as BindingList<PickingHead>).ElementAt(gv.GetDataSourceRowIndex(i));
                        // Each move takes a row from below counter's position and inserts it at
                        // counter. Rows further down keep their indexes, so later selected handles
                        // still point at their rows.
                        source.RemoveAt(gv.GetDataSourceRowIndex(i));
                        source.Insert(counter, curItem);
                        selectRows.Add(counter);
                        counter++;
                    }
                }

                var selectionInfo = new GridSelectionInfo(gvPickingDocuments);
                for (int k = 0; k < gvPickingDocuments.DataRowCount; k++) selectionInfo.View.UnselectRow(k);
                gv.RefreshData();
                foreach (var r in selectRows) selectionInfo.View.SelectRow(r);

                // Focus always returns to the first row; the newFocusRowHandle computed above is
                // not used here.
                gv.FocusedRowHandle = 0;
            }
        }

    }
}
