/*
 * Fills a master-detail picking grid from a REST API and opens linked documents from it. The grid
 * is told that every picking head has two child relations, and each child list is fetched only
 * when the grid first asks for it. Each fetch handed to the grid follows the same path: set the
 * busy cursor and show the loading panel, call the API, deserialize the JSON, and on failure show
 * an error code and return null. Results are added to lists the grid already holds, posted through
 * BeginInvoke. Double-clicking a linked-document row opens the matching document form in the same
 * MDI parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net.Http;
using System.Net.Http.Headers;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common;
using Newtonsoft.Json;
using WMS.Domain;
using WMS.Manager.Common.Settings;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Enumerators = WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        #region Picking (pickingDocuments)

        /// <summary>
        /// Loads the printer list into the printerList field. The method is async void, so callers
        /// cannot await it, and printerList stays unchanged when the request fails. The cursor is
        /// reset on each of the three paths: success, error response and exception.
        /// </summary>
        async void getPrintersAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The relative path "printer/list" is resolved against the base address of the
                // shared apiService client.
                HttpResponseMessage response = await apiService.Client.GetAsync("printer/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, ExceptionDeserializer (built with ls) turns the
                    // response into an error detail, and only its eCode is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // The method name is passed so the exception message can say which call failed.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrintersAsync"));
            }
        }

        /// <summary>
        /// Returns the position rows of one picking head, or null if the response is not a success
        /// or an exception is thrown. The master grid's loading panel is hidden on every path, so
        /// each ShowLoadingPanel here is matched by a hide.
        /// </summary>
        private async Task<BindingList<PickingPosition>> getPositionListForDocument(int picking_head_id)
        {
            this.Cursor = Cursors.AppStarting;
            gvPickingDocuments.ShowLoadingPanel();
            BindingList<PickingPosition> pickingPositions = null;
            try
            {
                // The head id goes into the query string; for example, 42 gives
                // "pickingdocuments/positions?pickingHeadId=42".
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/positions?pickingHeadId={0}", picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<BindingList<PickingPosition>>(responseData);
                    gvPickingDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPickingDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPickingDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPositionListForDocument"));
            }
            // Stays null on both failure paths, and callers take null as "nothing to add".
            return pickingPositions;
        }

        /// <summary>
        /// Same pattern as the positions fetch, but against the documentLink endpoint. Returns null
        /// on failure, and the exception message is tagged "getPickingDocumentsLink".
        /// </summary>
        private async Task<BindingList<DocumentPickingLink>> getPickingListForDocument(int picking_head_id)
        {
            this.Cursor = Cursors.AppStarting;
            gvPickingDocuments.ShowLoadingPanel();
            BindingList<DocumentPickingLink> pickingPositions = null;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/documentLink?pickingHeadId={0}", picking_head_id));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<BindingList<DocumentPickingLink>>(responseData);
                    gvPickingDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPickingDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPickingDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }
            return pickingPositions;
        }

        /// <summary>
        /// With background true, the cursor and loading panel are left alone and exceptions are
        /// swallowed without a message, so the method returns null silently. A non-success response
        /// still shows its error code in either mode.
        /// </summary>
        private async Task<BindingList<Worker>> getPickingListForWorkers(int picking_head_id, Boolean background)
        {
            if (!background)
            {
                this.Cursor = Cursors.AppStarting;
                gvPickingDocuments.ShowLoadingPanel();
            }
            BindingList<Worker> pickingWorkers = null;
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/workers?pickingHeadId={0}", picking_head_id));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingWorkers = JsonConvert.DeserializeObject<BindingList<Worker>>(responseData);
                    if (!background)
                    {
                        gvPickingDocuments.HideLoadingPanel();
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // This branch does not check the background flag before showing the message,
                    // so error responses are reported even in background mode.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    if (!background)
                    {
                        this.Cursor = Cursors.Default;
                        gvPickingDocuments.HideLoadingPanel();
                    }
                }
            }
            catch (Exception ex)
            {
                // When background is true, nothing reports the exception, and the caller only sees
                // a null result.
                if (!background)
                {
                    this.Cursor = Cursors.Default;
                    gvPickingDocuments.HideLoadingPanel();
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingListForWorkers"));
                }
            }
            return pickingWorkers;
        }

        /// <summary>
        /// Every master row is reported as having children, so the expand button appears before
        /// anything is loaded; the real data is fetched lazily in MasterRowGetChildList.
        /// </summary>
        private void gvPickingDocuments_MasterRowEmpty(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventArgs e)
        {
            e.IsEmpty = false;
        }

        /// <summary>
        /// The grid reads e.ChildList as soon as this async void handler reaches its first await.
        /// The child list must therefore be assigned before awaiting, and the fetched items are
        /// added to that same BindingList afterwards, so the grid sees them through list-change
        /// notifications.
        /// </summary>
        private async void gvPickingDocuments_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e)
        {
            // Negative row handles, such as group rows, carry no PickingHead and are skipped.
            if (e.RowHandle >= 0)
            {
                object obj = (sender as GridView).GetRow(e.RowHandle);
                if (obj != null)
                {
                    // This cast relies on the master view being bound to PickingHead objects.
                    PickingHead head = (PickingHead)obj;
                    //Load the child content
                    if (e.RelationIndex == 0 && head.documentPositionList != null && head.documentPositionList.Count > 0)
                        e.ChildList = head.documentPositionList;
                    else if (e.RelationIndex == 0)
                    {
                        // A list that is missing or empty is (re)fetched, so a head whose
                        // positions came back empty triggers a new request each time relation 0 is
                        // asked for.
                        if (head.documentPositionList == null)
                            head.documentPositionList = new BindingList<PickingPosition>();
                        e.ChildList = head.documentPositionList;
                        BindingList<PickingPosition> tempList = await getPositionListForDocument(head.picking_head_id);
                        // The additions are posted to the grid control's UI thread, and each Add
                        // updates the detail view already bound to head.documentPositionList.
                        gcViewPickingDocuments.BeginInvoke(new MethodInvoker(() =>
                        {
                            if (tempList != null)
                            {
                                foreach (var item in tempList)
                                {
                                    head.documentPositionList.Add(item);
                                }
                            }
                        }));
                    }
                    // Linked documents belong to the second relation and are loaded when the grid
                    // asks for that relation. The list is handed to the grid before the await.
                    if (e.RelationIndex == 1 && head.documentPickingLink != null && head.documentPickingLink.Count > 0)
                        e.ChildList = head.documentPickingLink;
                    else if (e.RelationIndex == 1)
                    {
                        // Same rule as for positions: a cached, non-empty list is reused, and an
                        // empty one is fetched again.
                        if (head.documentPickingLink == null)
                            head.documentPickingLink = new BindingList<DocumentPickingLink>();
                        e.ChildList = head.documentPickingLink;
                        BindingList<DocumentPickingLink> tempList = await getPickingListForDocument(head.picking_head_id);
                        gcViewPickingDocuments.BeginInvoke(new MethodInvoker(() =>
                        {
                            if (tempList != null)
                            {
                                foreach (var item in tempList)
                                {
                                    head.documentPickingLink.Add(item);
                                }
                            }
                        }));
                    }
                    // The workers load with background false, so the loading panel and cursor are
                    // shown and error messages are raised in the usual way. They load only with
                    // the first relation.
                    if (e.RelationIndex == 0)
                        await AddWorkerDelegationToHead(head, false);
                }
            }
        }

        /// <summary>
        /// Fetches the workers only when head.WorkerDelegationList is null or empty. It always
        /// returns true, whether or not the fetch succeeded. Because the items are added through
        /// BeginInvoke, the list may still be empty when the returned task completes.
        /// WorkerDelegationList is a plain List, so no change notification comes from filling it.
        /// </summary>
        private async Task<Boolean> AddWorkerDelegationToHead(PickingHead head, Boolean background)
        {
            if (head.WorkerDelegationList == null || head.WorkerDelegationList.Count == 0)
            {
                if (head.WorkerDelegationList == null)
                    head.WorkerDelegationList = new List<Worker>();
                BindingList<Worker> tempList = await getPickingListForWorkers(head.picking_head_id, background);
                // The additions are queued on the grid's UI thread so that they run alongside
                // other UI work on the head.
                gcViewPickingDocuments.BeginInvoke(new MethodInvoker(() =>
                {
                    if (tempList != null)
                    {
                        foreach (var item in tempList)
                        {
                            head.WorkerDelegationList.Add(item);
                        }
                    }
                }));
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Handles double-clicks on detail views; the handler is attached in MasterRowExpanded. It
        /// acts only when a data cell of a DocumentPickingLink row is hit, so position rows and
        /// header clicks are ignored.
        /// </summary>
        private void gvPositions_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs ex = e as DevExpress.Utils.DXMouseEventArgs;
            GridView view = sender as GridView;
            // The DevExpress grid raises DoubleClick with DXMouseEventArgs, which carries the
            // location used for hit testing.
            GridHitInfo info = view.CalcHitInfo(ex.Location);

            // Column headers and empty space are filtered out by the hit-test name. The row type
            // is then matched by its class name string, which lets this one handler sit on both
            // relations' views.
            if (!info.HitTest.ToString().Equals("Column") && !info.HitTest.ToString().Equals("None") && (sender as GridView).GetRow(info.RowHandle) != null && (sender as GridView).GetRow(info.RowHandle).GetType().Name.Equals("DocumentPickingLink"))
            {
                // When Info contains valid Column and Row Index, you can proceed with your code.
                if (info.InRowCell)
                {
                    int rowHandle = info.RowHandle;
                    if (rowHandle != GridControl.InvalidRowHandle)
                    {
                        DocumentPickingLink documentPickingLink = (DocumentPickingLink)view.GetRow(rowHandle);
                        // Only the three fields that showDocumentDetails reads are copied from the
                        // link row.
                        DocumentHead document = new DocumentHead();
                        document.document_type_id = documentPickingLink.Type_id;
                        document.document_erp_setting_id = documentPickingLink.Erp_setting_id;
                        document.document_head_id = documentPickingLink.Head_id;
                        showDocumentDetails(document);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses which document form to open by checking which EnumDocumentTypeSelector set
        /// contains document_type_id. The sets are tested in order: issue, receive, warehouse move,
        /// then receive from production. A null document, or a type in none of these sets, opens
        /// nothing.
        /// </summary>
        private void showDocumentDetails(DocumentHead document)
        {
            if (document != null)
            {
                //depending on doc type, call the underlying form
                if (Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    Sale f = new Sale(_settings, _mainRibbonControl);
                    // The form loads its own data by ERP setting id and head id before it is
                    // shown.
                    f.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    // The new form becomes a sibling of this one inside the same MDI parent, and
                    // it shares _settings and the main ribbon.
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id)
                    || Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    Receive f = new Receive(_settings, _mainRibbonControl);
                    f.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WarehouseMove f = new WarehouseMove(_settings, _mainRibbonControl);
                    f.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (Enumerators.EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    ReceiveFromProduction f = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    f.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
            }
        }

        /// <summary>
        /// Sets up a detail view each time its master row is expanded. GetDetailView returns null
        /// if the view is not created, and in that case nothing is done.
        /// </summary>
        private void gvPickingDocuments_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            GridView view = (GridView)gvPickingDocuments.GetDetailView(e.RowHandle, e.RelationIndex);

            // Allow auto-populate the Positions
            if (view != null)
            {
                view.OptionsView.ColumnAutoWidth = true;
                view.OptionsView.ShowAutoFilterRow = false;
                view.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
                //Simple fix to include child level column details
                string fileName = @"Picking\" + view.Name + ".xml";
                // The same level1 captions and hidden-column lists are applied to both relations'
                // views.
                new GridLocalisation().RenameAndHideColumns(view, level1ColumnCaptions, level1hiddenColumns,fileName);
                // The handler is removed before it is added again, so expanding a row several
                // times never attaches it more than once; removing a handler that is not attached
                // does nothing.
                view.MasterRowGetRelationDisplayCaption -= new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                view.MasterRowGetRelationDisplayCaption += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                view.DoubleClick -= new EventHandler(this.gvPositions_DoubleClick);
                view.DoubleClick += new EventHandler(this.gvPositions_DoubleClick);
            }

        }

        /// <summary>
        /// Relation 0 holds the positions (with the workers loaded alongside), and relation 1 holds
        /// the linked documents; MasterRowGetChildList branches on these two indexes.
        /// </summary>
        private void gvPickingDocuments_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 2; //2 Child grids
        }

        /// <summary>
        /// On disposing, the components container is disposed, and then the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
