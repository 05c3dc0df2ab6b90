/*
 * Handles the picking-document screen's row context menu, the actions it launches, manual row
 * reordering and a few form-level events. The popup builder gathers the selected PickingHead rows
 * into a BindingList, and each click handler reads that list back from the clicked item's Tag.
 * Actions open modal dialogs or call the REST API (route plans, proof of delivery, sort order),
 * then reload the grid through getPickingDocuments with the current filter. The Up, Down, Top and
 * Bottom buttons reorder the grid's bound BindingList in place. btnSaveSortOrder_Click then posts
 * that list order to the server as numbered positions.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using DevExpress.XtraEditors.Repository;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using DevExpress.Map;
using DevExpress.XtraMap;
using WMS.Domain.Manager;
using DevExpress.Utils.Internal;
using static WMS.Domain.IFC;
using DocumentStatusEnum = WMS.Domain.Enumerators.DocumentStatusEnum;

namespace WMS.Manager.Documents
{
    public partial class Picking : XtraForm
    {
        /// <summary>
        /// Only runs when the worker group has the create-receive-document permission;
        /// WorkerGroupPermissions is indexed by the cast enum value, so the list must hold an entry
        /// at that position. Without the permission a localized message is shown and nothing else
        /// happens. The selected heads come from the menu item's Tag, which is cast directly to
        /// BindingList&lt;PickingHead&gt;.
        /// </summary>
        private async void ProcessOrderItem_Click(System.Object sender, System.EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)WmsSettings.WorkerGroupPermissionsLocal.CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;

                using (ProcessOrder changeWindow = new ProcessOrder(_settings, ((BindingList<PickingHead>)item.Tag).ToList<PickingHead>()))
                {
                    changeWindow.StartPosition = FormStartPosition.CenterParent;
                    changeWindow.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    changeWindow.ShowDialog();
                    // The reload runs after the modal dialog closes, whatever its result, so the
                    // grid reflects any documents the dialog changed.
                    await getPickingDocuments(ParseFilterQueryForUrl());
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN"));
            }
        }

        private async void ChangeNoteItem_Click(System.Object sender, System.EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            using (ChangeNote changeWindow = new ChangeNote(_settings, ((BindingList<PickingHead>)item.Tag).ToList<PickingHead>()))
            {
                // Manual start position lets the Location below take effect, so the note dialog
                // opens at the mouse cursor.
                changeWindow.StartPosition = FormStartPosition.Manual;
                changeWindow.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                changeWindow.ShowDialog();
            }
            // The grid is reloaded after the dialog is disposed, on every close, even if the note
            // was not changed.
            await getPickingDocuments(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Lets the user pick one route plan and appends every selected picking document to it as
        /// proof-of-delivery rows. Nothing is sent if the dialog is cancelled or returns no route.
        /// </summary>
        private async void AddToRoutePlanItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;

            try
            {
                using (var searchRoutePlan = new SearchRoutePlan(_settings, "", ROW_SELECTION_MODE.SINGLE_ROW))
                {
                    searchRoutePlan.ShowDialog();
                    if (searchRoutePlan.DialogResult == DialogResult.OK && searchRoutePlan.Route != null && searchRoutePlan.Route.Count > 0)
                    {
                        // Loads the full route from the server. On an HTTP error getRouteData
                        // shows the code and returns a new, empty RouteData.
                        RouteData routeData = await getRouteData(searchRoutePlan.Route[0]);
                        List<PickingProofOfDelivery> pickingProofOfDeliveryList = new List<PickingProofOfDelivery>();
                        // Delivery_order is numbered from 1 in the order the rows were selected.
                        // For three selected heads the values are 1, 2 and 3.
                        int counter = 1;
                        foreach (var head in ((BindingList<PickingHead>)item.Tag).ToList())
                        {
                            DateTime routeDate = routeData.route.route_date;
                            // The route's worker fills both the assignee and the creator. The
                            // expected delivery time is the route date truncated to midnight.
                            PickingProofOfDelivery pickingProofOfDelivery = new PickingProofOfDelivery { Id_route_plan = routeData.route.id, Id_picking_head = head.picking_head_id, Id_worker_assignee = routeData.route.id_worker, Id_worker_create = routeData.route.id_worker, Delivery_order = counter++, Expected_delivery_time = routeDate.Date, Created_date_time = DateTime.Now };
                            // Only closed documents carry their document head id. Open ones leave
                            // Id_document_head at its default.
                            if (head.id_status == DocumentStatusEnum.CLOSED_DOCUMENT) pickingProofOfDelivery.Id_document_head = head.document_head_id;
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

        private async Task<RouteData> getRouteData(Route route)
        {
            try
            {
                // GETs the route plan by id. A success body is deserialized straight into
                // RouteData.
                var response = await apiServiceMaster.Client.GetAsync(String.Format("route-plan/picking/get/{0}", route.id));
                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks until the body is read. The awaited GetAsync has already
                    // completed the response, so this only waits on reading the content.
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<RouteData>(responseData);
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
            // Reached after a non-success status or an exception. The caller then gets a RouteData
            // whose members keep their default values.
            return new RouteData();
        }

        private async Task<bool> insertIntoPickingHeadProofOfDelivery(List<PickingProofOfDelivery> pickingProofOfDeliveryList)
        {
            try
            {
                // The list is serialized to a JSON string first, and that string is what
                // PostAsJsonAsync sends as the body.
                string pickingProofOfDeliveryListJson = JsonConvert.SerializeObject(pickingProofOfDeliveryList);
                var response = await apiServiceMaster.Client.PostAsJsonAsync(String.Format("route-plan/proof-of-delivery/picking/insert"), pickingProofOfDeliveryListJson);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The server replies with a JSON string. A null or empty string means
                        // success; any other text is an error message shown after the localized
                        // failure prefix.
                        string error = JsonConvert.DeserializeObject<String>(responseData);

                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(error))
                        {
                            XtraMessageBox.Show(ls.GetString("ViewRoutes_insert_failure") + " " + error);
                        }
                        else
                        {
                            // Only on success is the document list reloaded, so the route columns
                            // show the new assignment.
                            await getPickingDocuments(ParseFilterQueryForUrl());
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

            // The cursor is reset on every path. This matters because the catch blocks above do
            // not reset it themselves.
            Cursor = Cursors.Default;
            return false;
        }

        /// <summary>
        /// Builds one delete request row per selected head, then asks for confirmation before
        /// posting.
        /// </summary>
        private async void RemoveFromRoutePlanItem_Click(object sender, EventArgs e)
        {
            var item = sender as DevExpress.Utils.Menu.DXMenuItem;
            try
            {
                List<PickingProofOfDelivery> pickingProofOfDeliveryList = new List<PickingProofOfDelivery>();
                foreach (var head in ((BindingList<PickingHead>)item.Tag).ToList())
                {
                    // id_route_plan.Value throws InvalidOperationException for a head that is not
                    // on a route plan. The outer catch then shows the error before any question is
                    // asked.
                    PickingProofOfDelivery pickingProofOfDelivery = new PickingProofOfDelivery { Id_route_plan = head.id_route_plan.Value, Id_picking_head = head.picking_head_id };
                    pickingProofOfDeliveryList.Add(pickingProofOfDelivery);
                }
                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("RoutePlan_RemoveFromRoutePlan_question");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                // Only an explicit Yes sends the delete. No closes the box without changes.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes)
                {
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
        /// Mirrors insertIntoPickingHeadProofOfDelivery but posts to the delete endpoint, with the
        /// same reply rule: an empty string means success and triggers a reload.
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
                            await getPickingDocuments(ParseFilterQueryForUrl());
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
        /// Requires the assign-users permission, checked the same way as in ProcessOrderItem_Click.
        /// The handler fills each selected head's worker list before opening the delegation dialog
        /// on those same PickingHead objects.
        /// </summary>
        private async void OpenWorkerDelegationDialog(object sender, EventArgs e)
        {

            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)WmsSettings.WorkerGroupPermissionsLocal.ASSIGN_USERS_TO_ORDER].Bit_value.Value)
            {
                DXMenuItem item = sender as DXMenuItem;
                // AppStarting shows a busy cursor while worker lists are fetched for each head.
                this.Cursor = Cursors.AppStarting;
                try
                {
                    foreach (PickingHead head in ((BindingList<PickingHead>)item.Tag).ToList<PickingHead>())
                    {
                        // Heads that already hold a WorkerDelegationList are not fetched again.
                        // The list stored on the PickingHead object acts as a cache for as long as
                        // the grid keeps that object.
                        if (head.WorkerDelegationList == null)
                        {
                            if (head.WorkerDelegationList == null)
                                head.WorkerDelegationList = new List<Worker>();
                            var workersList = await getPickingListForWorkers(head.picking_head_id,false);

                            var tempList = workersList;
                            // The fetched workers are added through BeginInvoke on the grid
                            // control. That posts the additions to the UI thread's message queue
                            // instead of running them inline.
                            this.gcViewPickingDocuments.BeginInvoke(new MethodInvoker(() =>
                            {
                                if (tempList != null)
                                {
                                    foreach (Worker w in tempList)
                                    {
                                        head.WorkerDelegationList.Add(w);
                                    }
                                }
                            }));
                        }                       
                    }

                    this.Cursor = Cursors.Default;
                    // The dialog receives the same PickingHead instances that are bound to the
                    // grid, so edits it makes to them reach the grid data directly.
                    using (PickingDelegation pickingDelegation = new PickingDelegation(_settings, ((BindingList<PickingHead>)item.Tag).ToList<PickingHead>()))
                    {
                        pickingDelegation.StartPosition = FormStartPosition.CenterParent;
                        pickingDelegation.Location = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                        pickingDelegation.ShowDialog();
                        // RefreshDataSource redraws the grid from those objects after the dialog
                        // closes.
                        gcViewPickingDocuments.RefreshDataSource();
                    }

                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;

                    ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                    XtraMessageBox.Show(ed.getCatchErrorDetail(ex, null, "OpenWorkerDelegationDialog"));
                }
            }
            else
            {

                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_ASSIGN_USERS_TO_ORDER"));

            }


        }
        /// <summary>
        /// Posts the sort list to the setpickingdocumentsorder endpoint on apiService, not
        /// apiServiceMaster. The deserialized bool reply is stored in _sort_order_change_success.
        /// </summary>
        private async Task SaveDocumentSortOrder(ObjectSortOrderList table)
        {
            this.Cursor = Cursors.AppStarting;
            try
            {
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(string.Format("setpickingdocumentsorder"), table);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _sort_order_change_success = JsonConvert.DeserializeObject<bool>(responseData);

                    // On success the documents are reloaded, so the grid shows the order as the
                    // server now has it. The cursor is reset only after that reload finishes.
                    await getPickingDocuments(ParseFilterQueryForUrl());
                    this.Cursor = Cursors.Default;

                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "SaveDocumentSortOrder"));
            };
        }

        /// <summary>
        /// Numbers the rows in the bound BindingList's own order, starting at 1, not in the grid's
        /// on-screen sort. This is why the move buttons change the list itself. For a list of
        /// documents A, B, C the request carries A=1, B=2, C=3.
        /// </summary>
        private async void btnSaveSortOrder_Click(object sender, EventArgs e)
        {
            ObjectSortOrderList slist = new ObjectSortOrderList();
            ObjectSortOrder sortOrder = new ObjectSortOrder();
            slist.objectList = new List<ObjectSortOrder>();
            int sort = 1;
            foreach (PickingHead doc in gvPickingDocuments.DataSource as BindingList<PickingHead>)
            {
                sortOrder = new ObjectSortOrder { objectId = doc.picking_head_id, sortOrder = (sort++) };
                slist.objectList.Add(sortOrder);
            }

            if(slist != null)
            {
                await SaveDocumentSortOrder(slist);
            }
            
        }

        /// <summary>
        /// Moves every selected row one place up in the bound list. Sorting is cleared first and
        /// a row handle is mapped to the row's index in the BindingList. Without that, RemoveAt and
        /// Insert would move the wrong items.
        /// </summary>
        private void btnDocumentUp_Click(object sender, EventArgs e)
        {
            // Focusing the grid first makes the selection and focus changes below apply to a
            // visible, active view.
            GridView gv = this.gvPickingDocuments;
            gv.GridControl.Focus();
            // Sorting is cleared so that the order shown on screen follows the list order being
            // changed.
            gv.ClearSorting();
            int id = -1;
            List<int> selected = new List<int>();
            if (gv.GetSelectedRows().Count() > 0)
            {
                List<ObjectSortOrder> slist = new List<ObjectSortOrder>();
                ObjectSortOrder sortOrder = new ObjectSortOrder();
                foreach (int row in gv.GetSelectedRows())
                {
                    // id records the focus target from the first selected row: one row above it,
                    // or 0 if that row is already at the top.
                    if (id == -1)
                    {
                        if (row > 0)
                        {
                            id = row - 1;
                        }
                        else
                        {
                            id = 0;
                        }
                    }

                    // A row at handle 0 cannot move up and is skipped, so it keeps its place.
                    // Example: a single selected row at handle 2 is removed from its list index
                    // and inserted at the index of handle 1, and handle 1 is recorded for
                    // re-selection.
                    if (row > 0)
                    {
                        gv.FocusedRowHandle = row;
                        var list = gv.DataSource as BindingList<PickingHead>;
                        int sourceIndex = gv.GetDataSourceRowIndex(row);
                        int insertIndex = gv.GetDataSourceRowIndex(row - 1);
                        var movEntity = list.ElementAt(sourceIndex);
                        list.RemoveAt(sourceIndex);
                        list.Insert(insertIndex, movEntity);
                        selected.Add(row - 1);
                    }
                }
                // All data rows are unselected, the view is refreshed, and then only the moved
                // rows are selected at their new handles. Selection therefore follows the
                // documents, not the old positions.
                GridSelectionInfo svi = new GridSelectionInfo(gvPickingDocuments);
                for (var i = 0; i < gvPickingDocuments.DataRowCount; i++)
                {
                    svi.View.UnselectRow(i);
                }
                gv.RefreshData();
                foreach (var s in selected)
                {
                    svi.View.SelectRow(s);
                }
                gv.FocusedRowHandle = id;
            }
            else
            {
            }
        }

        /// <summary>
        /// Moves every selected row one place down. Sorting is cleared and row handles are mapped
        /// to list indexes.
        /// </summary>
        private void btnDocumentDown_Click(object sender, EventArgs e)
        {
            GridView gv = this.gvPickingDocuments;
            gv.GridControl.Focus();
            gv.ClearSorting();
            int id = -1;
            List<int> selected = new List<int>();
            if (gv.GetSelectedRows().Count() > 0)
            {
                List<ObjectSortOrder> slist = new List<ObjectSortOrder>();
                ObjectSortOrder sortOrder = new ObjectSortOrder();
                // Rows are visited bottom-up, so moving a lower row never shifts the index of a
                // selected row above it that has not been handled yet.
                foreach (int row in gv.GetSelectedRows().Reverse())
                {
                    if (id == -1)
                    {
                        // id becomes the row below the bottom-most selected row, or 0 when that
                        // row is handle 0.
                        if (row > 0)
                        {
                            id = row + 1;
                        }
                        else
                        {
                            id = 0;
                        }
                    }

                    if (row >= 0)
                    {
                        // The last data row cannot move down and is skipped. Example: selected
                        // handles 3 and 4 in a 10-row grid are moved as 4 to 5, then 3 to 4, and
                        // both new handles are re-selected.
                        if (row < (gv.DataRowCount - 1))
                        {
                            gv.FocusedRowHandle = row;
                            var list = gv.DataSource as BindingList<PickingHead>;
                            int sourceIndex = gv.GetDataSourceRowIndex(row);
                            int insertIndex = gv.GetDataSourceRowIndex(row + 1);
                            var movEntity = list.ElementAt(sourceIndex);
                            list.RemoveAt(sourceIndex);
                            list.Insert(insertIndex, movEntity);
                            // FocusedRowHandle was just set to row, so this records row + 1, the
                            // row's new handle.
                            selected.Add(gv.FocusedRowHandle + 1);
                        }
                    }
                }
                GridSelectionInfo svi = new GridSelectionInfo(gvPickingDocuments);
                for (var i = 0; i < gvPickingDocuments.DataRowCount; i++)
                {
                    svi.View.UnselectRow(i);
                }
                gv.RefreshData();
                foreach (var s in selected)
                {
                    svi.View.SelectRow(s);
                }
                gv.FocusedRowHandle = id;

            }
            else
            {
            }

        }

        /// <summary>
        /// Moves all selected rows to the top while keeping their relative order.
        /// </summary>
        private void btnDocumentTop_Click(object sender, EventArgs e)
        {
            GridView gv = this.gvPickingDocuments;
            gv.GridControl.Focus();
            gv.ClearSorting();
            int id = -1;
            // focusId is the next free slot at the top. It starts at 0 and grows by one for each
            // row moved.
            int focusId = 0;
            List<int> selected = new List<int>();
            if (gv.GetSelectedRows().Count() > 0)
            {
                List<ObjectSortOrder> slist = new List<ObjectSortOrder>();
                ObjectSortOrder sortOrder = new ObjectSortOrder();
                foreach (int row in gv.GetSelectedRows())
                {
                    if (id == -1)
                    {
                        if (row > 0)
                        {
                            id = row - 1;
                        }
                        else
                        {
                            id = 0;
                        }
                    }

                    // Only rows that are not already at handle 0 are moved, and focusId advances
                    // only for those rows. Example: selected handles 3 and 5 end up at list
                    // indexes 0 and 1, in that order.
                    if (row > 0)
                    {
                        gv.FocusedRowHandle = row;
                        var list = gv.DataSource as BindingList<PickingHead>;
                        // The data-source index is read before RemoveAt, and the same handle is
                        // mapped again for the removal.
                        var movEntity = list.ElementAt(gv.GetDataSourceRowIndex(row));
                        list.RemoveAt(gv.GetDataSourceRowIndex(row));
                        list.Insert(focusId, movEntity);
                        selected.Add(focusId);
                        focusId++;
                    }
                }
                GridSelectionInfo svi = new GridSelectionInfo(gvPickingDocuments);
                for (var i = 0; i < gvPickingDocuments.DataRowCount; i++)
                {
                    svi.View.UnselectRow(i);
                }
                gv.RefreshData();
                foreach (var s in selected)
                {
                    svi.View.SelectRow(s);
                }
                // Focus always lands on the first row after the move.
                gv.FocusedRowHandle = 0;

            }
            else
            {
            }
        }

        /// <summary>
        /// Moves all selected rows to the bottom. Rows are visited from last to first, so the
        /// bottom-most selected row takes the last slot and the rows keep their relative order.
        /// </summary>
        private void btnDocumentBottom_Click(object sender, EventArgs e)
        {
            GridView gv = this.gvPickingDocuments;
            gv.GridControl.Focus();
            gv.ClearSorting();
            int id = -1;
            // focusId starts at the last visible row handle and goes down by one for each row
            // moved.
            int focusId = gv.DataRowCount - 1;
            List<int> selected = new List<int>();
            if (gv.GetSelectedRows().Count() > 0)
            {
                List<ObjectSortOrder> slist = new List<ObjectSortOrder>();
                ObjectSortOrder sortOrder = new ObjectSortOrder();
                foreach (int row in gv.GetSelectedRows().Reverse())
                {
                    if (id == -1)
                    {
                        if (row > 0)
                        {
                            id = row + 1;
                        }
                        else
                        {
                            id = 0;
                        }
                    }

                    // A row already at the last handle is skipped and does not use up a slot.
                    if (row < (gv.DataRowCount - 1))
                    {
                        gv.FocusedRowHandle = row;
                        var list = gv.DataSource as BindingList<PickingHead>;
                        int sourceIndex = gv.GetDataSourceRowIndex(gv.FocusedRowHandle);
                        // The offset list.Count - DataRowCount turns a visible position into a
                        // list index. With no hidden rows it is 0. Example: 10 rows with handles 2
                        // and 4 selected: handle 4 goes to index 9, then handle 2 to index 8.
                        int insertIndex = list.Count - gv.DataRowCount + focusId;
                        var movEntity = list.ElementAt(sourceIndex);
                        list.RemoveAt(sourceIndex);
                        list.Insert(insertIndex, movEntity);
                        selected.Add(focusId);
                        focusId--;
                    }
                }
                GridSelectionInfo svi = new GridSelectionInfo(gvPickingDocuments);
                for (var i = 0; i < gvPickingDocuments.DataRowCount; i++)
                {
                    svi.View.UnselectRow(i);
                }
                gv.RefreshData();
                foreach (var s in selected)
                {
                    svi.View.SelectRow(s);
                }
                // Focus always lands on the last row after the move.
                gv.FocusedRowHandle = gv.DataRowCount - 1;

            }
            else
            {
            }

        }
        private void Picking_Activated(object sender, EventArgs e)
        {
            // Refreshes the row count shown on the main ribbon each time this form becomes active,
            // so it matches this grid rather than another open form's grid.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPickingDocuments);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // More than 1000 rows triggers a confirmation. Both No and Cancel abort the export;
            // only Yes continues to the preview.
            if (gvPickingDocuments.DataRowCount > 1000)
            {
                DialogResult challenge = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (challenge != DialogResult.Yes)
                {
                    return;
                }
            }
            var ge = new GridExporter();
            ge.ShowPreview(gcViewPickingDocuments, gvPickingDocuments, this.Name);
        }

        private void Picking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before the layout is saved, so the stored layout opens
            // unfiltered the next time.
            gvPickingDocuments.ClearColumnsFilter();
            var gl = new GridLocalisation();
            // The layout file is named after the grid control plus ".xml" and stored under
            // FormName.
            gl.SaveGrid(gcViewPickingDocuments, FormName, gcViewPickingDocuments.Name + ".xml");
        }

        #region Popup Menu
        /// <summary>
        /// Replaces the default row menu with a menu built for the current selection. The selected
        /// rows are copied into a BindingList, and the click handlers in this file cast their
        /// item's Tag back to that type. Other menu types, such as column headers, keep the grid's
        /// default menu.
        /// </summary>
        private async void gvPickingDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                // The grid's default row items are removed, so only the items added below appear.
                menu.Items.Clear();

                int[] selectedRows = gvPickingDocuments.GetSelectedRows();

                BindingList<PickingHead> selDocumentsList = new BindingList<PickingHead>();

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    selDocumentsList.Add((PickingHead)gvPickingDocuments.GetRow(selectedRows[i]));
                }

                // A single selection gets the full menu. Note, mark-as-closed, process order and
                // worker delegation are disabled for a closed document, while cancel and print
                // history stay enabled.
                if (selDocumentsList.Count == 1)
                {
                    DXMenuItem subMenuChangeNote = CreateSubMenuChangeNote(selDocumentsList);
                    DXMenuItem subMenuMarkDocumentAsClosed = CreateSubMenuMarkDocumentAsClosed(selDocumentsList);
                    DXMenuItem subMenuProcessOrder = CreateSubMenuProcessOrder(selDocumentsList);

                    // Preveri, če je potrjen. Če je, ne dovoli izvajanja funkcij, ki so možne samo na nepotrjenih dokumentih.
                    if (selDocumentsList[0] != null && selDocumentsList[0].id_status == DocumentStatusEnum.CLOSED_DOCUMENT)
                    {
                        subMenuChangeNote.Enabled = false;
                        subMenuMarkDocumentAsClosed.Enabled = false;
                        subMenuProcessOrder.Enabled = false;
                    }

                    menu.Items.Add(subMenuChangeNote);
                    menu.Items.Add(subMenuMarkDocumentAsClosed);
                    menu.Items.Add(subMenuProcessOrder);
                    menu.Items.Add(CreateSubMenuCancelDocument(selDocumentsList));
                    DXMenuItem subMenuWorkerDelegation = CreateSubMenuWorkerDelegation(selDocumentsList);
                    if (selDocumentsList[0] != null && selDocumentsList[0].id_status == DocumentStatusEnum.CLOSED_DOCUMENT)
                    {
                        subMenuWorkerDelegation.Enabled = false;
                    }
                    menu.Items.Add(subMenuWorkerDelegation);
                    menu.Items.Add(CreateSubMenuPrintHistory(selDocumentsList));
                }
                else if (selDocumentsList.Count > 1)
                {
                    menu.Items.Add(CreateSubMenuMarkDocumentAsClosed(selDocumentsList));
                    menu.Items.Add(CreateSubMenuWorkerDelegation(selDocumentsList));
                    menu.Items.Add(CreateSubMenuCancelDocument(selDocumentsList));
                }

                // Change delivery is enabled only when no selected document is closed or linked.
                // The loop stops at the first document that disables it.
                var canChangeDelivery = true;
                foreach (var document in selDocumentsList)
                {
                    if (!canChangeDelivery)
                        break;

                    // Preveri, če je potrjen. Če je, ne dovoli izvajanja funkcij, ki so možne samo na nepotrjenih dokumentih.
                    if (document != null && document.id_status == DocumentStatusEnum.CLOSED_DOCUMENT)
                        canChangeDelivery = false;

                    if (document != null && document.IsLinked)
                        canChangeDelivery = false;
                }
                
                // The common items are appended for every selection size, after the
                // selection-specific ones.
                DXMenuItem subMenuChangeDelivery = CreateSubMenuChangeDelivery(selDocumentsList, selectedRows);
                subMenuChangeDelivery.Enabled = canChangeDelivery;

                menu.Items.Add(subMenuChangeDelivery);
                menu.Items.Add(CreateSubMenuPrintDocuments(selDocumentsList));
                menu.Items.Add(CreateSubMenuPrintProducts(selDocumentsList));
                menu.Items.Add(CreateSubMenuAddToRoutePlan(selDocumentsList));
                menu.Items.Add(CreateSubMenuRemoveFromRoutePlan(selDocumentsList));

                e.Menu = menu;
            }
        }


        private void gvPickingDocuments_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
            }

            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Resolves the localized caption for a first-level detail relation and sets up the detail
        /// view. The resource key is built from the relation name with spaces turned into
        /// underscores and the text upper-cased: "Picking Positions" looks up
        /// PickingRelationName_PICKING_POSITIONS.
        /// </summary>
        private void gvPickingDocuments_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            var detailViewCaption = ls.GetString("PickingRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());

            // GetDetailView returns a view only when the detail is expanded, so the setup below is
            // skipped otherwise.
            var detailView = this.gvPickingDocuments.GetDetailView(e.RowHandle, e.RelationIndex) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                var fileName = FormName + "\\" + detailView.Name + ".xml";
                var gl = new GridLocalisation();
                // Applies the level-1 captions and hidden columns, and uses a layout file per
                // detail view under FormName.
                gl.RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, fileName);


                // Each handler is removed before it is added. The event can fire many times for
                // the same detail view, and this keeps exactly one subscription instead of
                // stacking duplicates.
                detailView.MasterRowGetRelationDisplayCaption -= new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                detailView.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                detailView.RowCellClick -= new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(gvPositions_RowCellClick);
                detailView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(gvPositions_RowCellClick);
                detailView.RowCellStyle -= new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvPickingPositions_RowCellStyle);
                detailView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gvPickingPositions_RowCellStyle);


            }
            // The relation name is replaced only when a caption was found. Otherwise the grid's
            // own relation name stays.
            if (!(detailViewCaption == null)) e.RelationName = detailViewCaption;
        }

        /// <summary>
        /// Second-level counterpart of the handler above. It always sets the localized
        /// position-detail caption, applies the level-2 captions and hidden columns, and wires
        /// double-click once on each expanded detail view.
        /// </summary>
        private void gvPositions_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = ls.GetString("PositionDetail_RelationName");
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;



            var detailView = view.GetDetailView(e.RowHandle, e.RelationIndex) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                var fileName = FormName + "\\" + detailView.Name + ".xml";
                var gl = new GridLocalisation();
                gl.RenameAndHideColumns(detailView, level2ColumnCaptions, level2hiddenColumns, fileName);
                // Removing the handler before adding it prevents duplicate double-click handlers
                // when the detail is expanded again.
                detailView.DoubleClick -= new System.EventHandler(gvPositionDetails_DoubleClick);
                detailView.DoubleClick += new System.EventHandler(gvPositionDetails_DoubleClick);
            }
        }

        /// <summary>
        /// Double-click opens details for the clicked row. The hit test uses the current mouse
        /// position converted to grid client coordinates, so only clicks on a data cell act.
        /// </summary>
        private void gvPickingDocuments_DoubleClick(object sender, System.EventArgs e)
        {
            var ptGridPosition = this.gcViewPickingDocuments.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hiHitta = gvPickingDocuments.CalcHitInfo(ptGridPosition);

            if (hiHitta.InRowCell)
            {
                var rowHandle = hiHitta.RowHandle;

                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    // The WMS head number column opens that document's details. A blank or
                    // whitespace value does nothing.
                    if (hiHitta.Column.FieldName == "document_wms_head_number") //link for document items
                    {
                        string value = (string)gvPickingDocuments.GetRowCellValue(rowHandle, hiHitta.Column);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            showDocumentDetails(GetResponseDocumentFullForWmsHeadNumber(value));
                        }
                    }
                    else
                    {
                        if (rowHandle != GridControl.AutoFilterRowHandle)
                        {
                            // Any other cell opens an Order form as an MDI child of this form's
                            // parent, positioned on the clicked head through its ERP setting id
                            // and picking head id.
                            PickingHead head = (PickingHead)gvPickingDocuments.GetRow(rowHandle);
                            Order order = new Order(this._settings, this._mainRibbonControl);
                            order.showSpecificHeadId(head.Id_document_erp_setting, head.picking_head_id);
                            order.MdiParent = MdiParent;
                            order.Show();

                        }
                    }
                }
            }
        }
        #endregion
    }

}
