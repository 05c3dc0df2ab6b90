/*
 * Extends the Picking form with lazy loading of a picking head's delegated workers, setup of the
 * detail views under the picking documents grid, navigation from a linked document row to its own
 * form, and disposal of designer components. When a master row is expanded, its detail view is
 * configured and given a double-click handler. Double-clicking a linked document row builds a
 * minimal DocumentHead from that row. showDocumentDetails then opens the form for the document's
 * type as an MDI child of this form's parent.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading.Tasks;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.LookAndFeel;
using WMS.Manager.Common.SupportClasses;
using System.Linq;
using DevExpress.XtraPrinting;
using WMS.Manager.Common.Settings;
using DevExpress.Export;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Scrolling;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fetches workers only when the list is null or empty and always returns true. The items
        /// are added through BeginInvoke, which queues the work on the UI thread and does not wait,
        /// so the list may still be empty when this method returns.
        /// </summary>
        private async Task<bool> AddWorkerDelegationToHead(PickingHead head, bool background)
        {
            if (head.WorkerDelegationList == null || head.WorkerDelegationList.Count == 0)
            {
                // The list is created before the await, so the head holds a non-null list even
                // while the fetch is pending.
                if (head.WorkerDelegationList == null)
                    head.WorkerDelegationList = new List<Worker>();

                var tempList = await getPickingListForWorkers(head.picking_head_id, background);

                //invoke funkcji na formatce w celu bezpieczenstwa wątku
                gcViewPickingDocuments.BeginInvoke(new MethodInvoker(() =>
                {
                    // A null result leaves the list empty, so a later call will fetch again.
                    if (tempList != null)
                    {
                        foreach (Worker item in tempList)
                        {
                            head.WorkerDelegationList.Add(item);
                        }
                    }
                }));
            }

            return true;
        }

        /// <summary>
        /// Handles double-clicks attached to detail views in gvPickingDocuments_MasterRowExpanded.
        /// It opens the document behind the clicked link row.
        /// </summary>
        private void gvPositions_DoubleClick(object sender, EventArgs e)
        {
            DXMouseEventArgs ex = e as DXMouseEventArgs;
            GridView view = sender as GridView;

            GridHitInfo info;
            info = view.CalcHitInfo(ex.Location);

            // Exits on column header or empty-area hits, on handles with no row, and on rows whose
            // runtime type name is not exactly DocumentPickingLink. A subclass would not match
            // this name check.
            if (info.HitTest.ToString().Equals("Column") || info.HitTest.ToString().Equals("None") || view.GetRow(info.RowHandle) == null || !view.GetRow(info.RowHandle).GetType().Name.Equals("DocumentPickingLink"))
                return;

            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;

                // The auto-filter row is a cell hit but has no document behind it.
                if (rowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) return;

                DocumentPickingLink row = (DocumentPickingLink)view.GetRow(rowHandle);
                // Only type, ERP setting and head id are set, because those are the only fields
                // showDocumentDetails reads.
                DocumentHead document = new DocumentHead();
                document.document_type_id = row.Type_id;
                document.document_erp_setting_id = row.Erp_setting_id;
                document.document_head_id = row.Head_id;

                showDocumentDetails(document);
            }
        }

        /// <summary>
        /// Picks the form by the first type set that contains the document type id. Ids in none of
        /// the sets, and a null document, open nothing. Each call creates a new window, parented to
        /// the same MDI container as this form.
        /// </summary>
        private void showDocumentDetails(DocumentHead document)
        {
            if (document != null)
            {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    Sale sale = new Sale(_settings, _mainRibbonControl);
                    sale.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    sale.MdiParent = this.MdiParent;
                    sale.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    Receive receive = new Receive(_settings, _mainRibbonControl);
                    receive.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receive.MdiParent = this.MdiParent;
                    receive.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WarehouseMove warehouseMove = new WarehouseMove(_settings, _mainRibbonControl);
                    warehouseMove.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    warehouseMove.MdiParent = this.MdiParent;
                    warehouseMove.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    ReceiveFromProduction receiveFP = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    receiveFP.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    receiveFP.MdiParent = this.MdiParent;
                    receiveFP.Show();
                }
 
            }
        }

        /// <summary>
        /// GetDetailView returns null when the detail view for this row and relation has not been
        /// created, so configuration is skipped then.
        /// </summary>
        private void gvPickingDocuments_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)gvPickingDocuments.GetDetailView(e.RowHandle, e.RelationIndex);
            if (view != null)
            {
                view.OptionsView.ColumnAutoWidth = true;
                view.OptionsView.ShowAutoFilterRow = false;
                view.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.True;

                // The layout file is keyed by the detail view's name, so each detail view keeps
                // its own captions and hidden columns.
                string fileName = "Picking\\" + view.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(view, level1ColumnCaptions, level1hiddenColumns, fileName);

                // Removing each handler before adding it keeps repeated expansions from
                // subscribing twice. Otherwise, one double-click would open the same document
                // twice.
                view.MasterRowGetRelationDisplayCaption -= gvPositions_MasterRowGetRelationDisplayCaption;
                view.MasterRowGetRelationDisplayCaption += gvPositions_MasterRowGetRelationDisplayCaption;
                view.DoubleClick -= gvPositions_DoubleClick;
                view.DoubleClick += gvPositions_DoubleClick;
            }
        }

        private void gvPickingDocuments_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // Every master row reports two relations, whatever its data.
            e.RelationCount = 2;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created objects and is null when the designer added none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
