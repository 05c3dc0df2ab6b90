/*
 * Manages the picking-document grid: it moves selected documents to the bottom of the bound list,
 * builds the row context menu from the selected documents' status and linking, sets up detail
 * views as they open, and opens related document windows on double-click. It also runs a
 * stock-delegation mode. Checking the delegation button disables the filter panels and empties the
 * grid. The three pickers store their selections in the editors' Tag, and the calculate button
 * sends those selections to the server and fills the grid from the response. That response is kept
 * in _responsePickingDocumentList, which the double-click lookup later searches by WMS head
 * number.
 */
#region Imports
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Filter;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Android;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
#endregion 

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Moves the selected documents to the end of the grid's BindingList, then reselects them
        /// at their new handles. Example with 10 unfiltered rows and rows 2 and 5 selected: row 5
        /// goes to index 9 (i = 9), then row 2 goes to index 8 (i = 8), and handles 9 and 8 are
        /// selected again.
        /// </summary>
        private void btnDocumentBottom_Click(object sender, EventArgs e)
        {
            GridView gridView = ((GridView)gvPickingDocuments);
            gridView.GridControl.Focus();
            gridView.ClearSorting();
            int firstRowHandle = -1;
            // i is the visible target position for the next moved row. It starts at the last
            // visible row and drops by one for each row actually moved.
            int i = gridView.DataRowCount - 1;
            List<Int32> selRows = new List<Int32>();
            if (gridView.GetSelectedRows().Count() > 0)
            {
                List<ObjectSortOrder> newOrder = new List<ObjectSortOrder>();
                ObjectSortOrder tempSortOrder = new ObjectSortOrder();

                // Reverse processes the handles in the opposite order to GetSelectedRows. When
                // that order is ascending, each removal happens above the rows still waiting, so
                // their list indexes stay valid.
                foreach (int rowToMove in gridView.GetSelectedRows().Reverse())
                {
                    if (firstRowHandle == -1)
                    {
                        if (rowToMove > 0)
                        {
                            firstRowHandle = rowToMove + 1;
                        }
                        else
                        {
                            firstRowHandle = 0;
                        }
                    }

                    // A row already in the last visible position is left in place and does not use
                    // up a target slot, so i is not decremented for it.
                    if (rowToMove < gridView.DataRowCount - 1)
                    {
                        gridView.FocusedRowHandle = rowToMove;
                        BindingList<PickingHead> bl = gridView.DataSource as BindingList<PickingHead>;
                        // Row handles are mapped to list indexes here, so a column filter does not
                        // shift the positions. Sorting was cleared above so the list order is shown.
                        int sourceIndex = gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle);
                        // Offsets i by the number of list items hidden by a filter. With 12 list
                        // items, 10 visible rows and i = 9, the row is inserted at list index 11.
                        int insertIndex = bl.Count - gridView.DataRowCount + i;
                        PickingHead selectedOrder = bl.ElementAt(sourceIndex);
                        bl.RemoveAt(sourceIndex);
                        bl.Insert(insertIndex, selectedOrder);
                        // Records the visible position where the row ends up, so it can be
                        // selected again once RefreshData has rebuilt the handles.
                        selRows.Add(i);
                        i--;
                    }
                }

                GridSelectionInfo gsi = new GridSelectionInfo(gvPickingDocuments);
                // Every visible handle is unselected first, because after the moves the old
                // handles point at different documents.
                for (int y = 0; y < gvPickingDocuments.DataRowCount; y++)
                {
                    gsi.View.UnselectRow(y);
                }

                gridView.RefreshData();

                foreach (int curSelRow in selRows)
                {
                    gsi.View.SelectRow(curSelRow);
                }

                gridView.FocusedRowHandle = gridView.DataRowCount - 1;
            }
        }

        /// <summary>
        /// Updates the ribbon's row count each time this form becomes active, so the count reflects
        /// this grid rather than the previously active form.
        /// </summary>
        private void Picking_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPickingDocuments);
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
            // Above 1000 visible rows the user must answer Yes to continue; No and Cancel both
            // abandon the preview.
            if (gvPickingDocuments.DataRowCount > 1000)
            {
                DialogResult dialog = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialog != DialogResult.Yes) return;
            }
            new GridExporter().ShowPreview(gcViewPickingDocuments, gvPickingDocuments, this.Name);
        }

        private void Picking_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before the layout is written, so the saved XML is
            // produced while no column filter is active.
            gvPickingDocuments.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcViewPickingDocuments, FormName, this.gcViewPickingDocuments.Name + ".xml");
        }

        /// <summary>
        /// Replaces the default row menu with document actions. For one selected document, the
        /// note, close, process and worker-delegation items are disabled when its status id is 109.
        /// For several documents, only close, worker delegation and cancel are added, all enabled.
        /// Menus for other grid areas are left as they are.
        /// </summary>
        private async void gvPickingDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();

                int[] selectedRows = gvPickingDocuments.GetSelectedRows();

                BindingList<PickingHead> selDocumentsList = new BindingList<PickingHead>();

                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // GetRow can return null for a handle that is not a data row; the null checks
                    // that follow allow for such entries.
                    selDocumentsList.Add((PickingHead)gvPickingDocuments.GetRow(selectedRows[i]));
                }

                if (selDocumentsList.Count == 1)
                {
                    DXMenuItem subMenuChangeNote = CreateSubMenuChangeNote(selDocumentsList);
                    DXMenuItem subMenuMarkDocumentAsClosed = CreateSubMenuMarkDocumentAsClosed(selDocumentsList);
                    DXMenuItem subMenuProcessOrder = CreateSubMenuProcessOrder(selDocumentsList);

                    // Preveri, če je potrjen. Če je, ne dovoli izvajanja funkcij, ki so možne samo na nepotrjenih dokumentih.
                    if (selDocumentsList[0] != null && selDocumentsList[0].id_status == 109)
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
                    if (selDocumentsList[0] != null && selDocumentsList[0].id_status == 109)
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

                // The item starts enabled and is switched off at the first document with status
                // 109 or IsLinked set. The test at the top of the loop stops scanning after that.
                // With no selected rows, the item stays enabled.
                var canChangeDelivery = true;
                foreach (var document in selDocumentsList)
                {
                    if (!canChangeDelivery)
                        break;

                    // Preveri, če je potrjen. Če je, ne dovoli izvajanja funkcij, ki so možne samo na nepotrjenih dokumentih.
                    if (document != null && document.id_status == 109)
                        canChangeDelivery = false;

                    if (document != null && document.IsLinked)
                        canChangeDelivery = false;
                }
                
                // The selected row handles are passed along with the documents, unlike the other
                // menu builders, which receive only the list.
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

        private void gvPickingDocuments_RowStyle_1(object sender, RowStyleEventArgs e)
        {
            
            try
            {
            }
            catch (Exception eCatch)
            {
                XtraMessageBox.Show(eCatch.Message);
            }
        }

        /// <summary>
        /// Builds a resource key from the relation name by replacing spaces with underscores and
        /// upper-casing it; for example, "Picking positions" looks up
        /// "PickingRelationName_PICKING_POSITIONS".
        /// </summary>
        private void gvPickingDocuments_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            string cxpGridCaption = ls.GetString("PickingRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());
            
            // The detail view exists only once it has been created for this row and relation; when
            // it is null, only the caption below is set.
            GridView detailView = (GridView)gvPickingDocuments.GetDetailView(e.RowHandle, e.RelationIndex);
            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;

                string gridName = "Picking\\" + detailView.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, gridName);
                // Each handler is removed before it is added. Because this event fires again when
                // a detail view is reopened, adding it directly would attach the same handler more
                // than once.
                detailView.MasterRowGetRelationDisplayCaption -= new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                detailView.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
                detailView.RowCellClick -= new RowCellClickEventHandler(gvPositions_RowCellClick);
                detailView.RowCellClick += new RowCellClickEventHandler(gvPositions_RowCellClick);
                detailView.RowCellStyle -= new RowCellStyleEventHandler(this.gvPickingPositions_RowCellStyle);
                detailView.RowCellStyle += new RowCellStyleEventHandler(this.gvPickingPositions_RowCellStyle);
            }
            // When the lookup returns null, the grid keeps the relation's own name as its caption.
            if (cxpGridCaption != null) e.RelationName = cxpGridCaption;
        }

        /// <summary>
        /// Second level of the master-detail chain. It uses one fixed caption resource for every
        /// relation, applies the level-2 captions and hidden columns, and attaches the
        /// position-detail double-click handler with the same remove-then-add pattern.
        /// </summary>
        private void gvPositions_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            GridView parent = (GridView)sender;
            e.RelationName = ls.GetString("PositionDetail_RelationName");
            GridView detailView = (GridView)parent.GetDetailView(e.RowHandle, e.RelationIndex);

            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
                string gridName = "Picking\\" + detailView.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(detailView, level2ColumnCaptions, level2hiddenColumns, gridName);
                detailView.DoubleClick -= new EventHandler(gvPositionDetails_DoubleClick);
                detailView.DoubleClick += new EventHandler(gvPositionDetails_DoubleClick);
            }
        }

        /// <summary>
        /// Acts only on double-clicks that land on a data cell outside the auto-filter row; the hit
        /// point is the mouse position converted to the grid's client coordinates. A click on the
        /// WMS head number column opens the linked document; any other cell opens an Order window
        /// for the row's ERP setting and picking head id.
        /// </summary>
        private void gvPickingDocuments_DoubleClick(object sender, EventArgs e)
        {
            Point p = gcViewPickingDocuments.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gvPickingDocuments.CalcHitInfo(p);
            if (hitInfo.InRowCell)
            {
                int selectedHandle = hitInfo.RowHandle;
                if (selectedHandle != GridControl.AutoFilterRowHandle)
                {
                    if (hitInfo.Column.FieldName == "document_wms_head_number")
                    {
                        string document_wms_head_number = (string)gvPickingDocuments.GetRowCellValue(selectedHandle, hitInfo.Column);
                        if (!String.IsNullOrWhiteSpace(document_wms_head_number))
                        {
                            // Nothing opens when no response has been cached or no head carries
                            // this number, because the lookup then returns null and
                            // showDocumentDetails ignores null.
                            showDocumentDetails(GetResponseDocumentFullForWmsHeadNumber(document_wms_head_number));
                        }
                    }
                    else if (selectedHandle != GridControl.AutoFilterRowHandle)
                    {
                        PickingHead selPH = (PickingHead)gvPickingDocuments.GetRow(selectedHandle);

                        Order newForm = new Order(_settings, _mainRibbonControl);
                        newForm.showSpecificHeadId(selPH.Id_document_erp_setting, selPH.picking_head_id);
                        // The new window is made a child of this form's MDI parent, so it opens
                        // alongside this form rather than inside it.
                        newForm.MdiParent = this.MdiParent;
                        newForm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Searches the most recent delegation response in list order and returns the first entry
        /// whose head has the given WMS head number. It returns null when no response is loaded or
        /// nothing matches.
        /// </summary>
        private ResponseDocumentFull GetResponseDocumentFullForWmsHeadNumber(string document_wms_head_number)
        {
            if (_responsePickingDocumentList == null)
                return null;

            for (int i = 0; i < _responsePickingDocumentList.Count; i++)
            {
                DocumentHead head = _responsePickingDocumentList[i].Head;
                if (head != null && head.wms_head_number == document_wms_head_number)
                    return _responsePickingDocumentList[i];
            }

            return null;
        }

        /// <summary>
        /// Chooses the window by which type set contains the head's type id, tested in this order:
        /// issue, receive, warehouse move. A type id found in none of the sets opens nothing.
        /// </summary>
        private void showDocumentDetails(ResponseDocumentFull document) 
        {
            if (document != null && document.Head != null) 
            {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.Head.document_type_id))
                {
                    Sale salesWindow = new Sale(_settings, _mainRibbonControl);
                    salesWindow.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    salesWindow.MdiParent = this.MdiParent;
                    salesWindow.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.Head.document_type_id))
                {
                    Receive purchaseWindow = new Receive(_settings, _mainRibbonControl);
                    purchaseWindow.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    purchaseWindow.MdiParent = this.MdiParent;
                    purchaseWindow.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.Head.document_type_id))
                {
                    WarehouseMove warehouseMoveWindow = new WarehouseMove(_settings, _mainRibbonControl);
                    warehouseMoveWindow.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    warehouseMoveWindow.MdiParent = this.MdiParent;
                    warehouseMoveWindow.Show();
                }
            }
        }

        /// <summary>
        /// Enters delegation mode. It enables the delegation panel, disables the filter panels, and
        /// shows an empty list until a calculation fills it.
        /// </summary>
        private void gcStockDelegation_CustomButtonChecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            pnlStockDelegation.Enabled = true;
            navBarFilter.Enabled = false;
            pnlFilterButtons.Enabled = false;
            panelControl4.Enabled = false;
            gcViewPickingDocuments.DataSource = new BindingList<PickingHead>();
        }

        /// <summary>
        /// Leaves delegation mode. Yes sends the currently visible documents to
        /// UpdateAvailableStock and waits for it; Cancel skips that step. In both cases the panels
        /// are restored and the normal list is reloaded by calling the filter button handler with
        /// null event args.
        /// </summary>
        private async void gcStockDelegation_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("Picking_gcStockDelegation_Unchecked");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                await UpdateAvailableStock(getCurrentViewDocuments());
            }

            pnlStockDelegation.Enabled = false;
            navBarFilter.Enabled = true;
            pnlFilterButtons.Enabled = true;
            panelControl4.Enabled = true;
            gcViewPickingDocuments.DataSource = new BindingList<PickingHead>();
            btnFilterPickingDocuments_Click(btnFilterPickingDocuments, null);
        }

        private void txtWarehouse_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The chosen location object goes into Tag, which the calculate handler casts to
            // Location; Text is only for display. Closing the dialog without OK leaves both
            // unchanged.
            using (SearchLocation locationList = new SearchLocation(_settings, txtDelegationWarehouse.Text, true, null, null))
            {
                if (locationList.ShowDialog(this) == DialogResult.OK)
                {
                    txtDelegationWarehouse.Text = locationList._selectedLocation.name;
                    txtDelegationWarehouse.Tag = locationList._selectedLocation;
                }
            }
        }

        private void txtDelegationDocument_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Restricts the choice to outgoing goods order settings. Tag keeps the selected
            // Document list, and Text joins their ERP document types with "; ".
            using (SearchDocumentErpSetting documentList = new SearchDocumentErpSetting(_settings, "", 0, (int)EnumDocumentTypes.OUTGOING_GOODS_ORDER, true))
            {
                if (documentList.ShowDialog(this) == DialogResult.OK)
                {
                    txtDelegationDocument.Tag = documentList._selectedDocumentList;
                    txtDelegationDocument.Text = string.Join("; ", documentList._selectedDocumentList.Select(doc => doc.erp_document_type));
                }
            }
        }

        private void txtDelegationDepartment_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit edit = (ButtonEdit)sender;
            using (SearchCustomer customerList = new SearchCustomer(_settings, edit.Text, 3))
            {
                if (customerList.ShowDialog(this) == DialogResult.OK)
                {
                    // The Customer stored here provides customer_id, which is sent as the
                    // department id in the calculation request.
                    txtDelegationDepartment.Tag = customerList._selectedCustomer;
                    txtDelegationDepartment.Text = customerList._selectedCustomer.name;
                }
            }
        }

        private async void btnCalculateStockDelegation_Click(object sender, EventArgs e)
        {
            // All three pickers must have a selection in Tag; otherwise a message from the
            // resources is shown and no request is sent.
            if (txtDelegationWarehouse.Tag != null &&
                txtDelegationDocument.Tag != null &&
                txtDelegationDepartment.Tag != null)
            {
                int? departmentId = txtDelegationDepartment.Tag == null ? (int?) null : ((Customer)txtDelegationDepartment.Tag).customer_id;

                await GetPickingOrdersForAvailableStock(
                    ((Location)txtDelegationWarehouse.Tag).location_id,
                    GetDelegationDocumentList((List<Document>)txtDelegationDocument.Tag),
                    departmentId,
                    ceReturnUnconfirmed.Checked);
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("Picking_btnCalculateStockDelegation_Click"));
            }
        }

        /// <summary>
        /// Serializes the selected settings' erp_setting_id values as a JSON array; for example,
        /// ids 4 and 7 become "[4,7]", which is placed directly in the query string.
        /// </summary>
        private string GetDelegationDocumentList(List<Document> delegationDocumentList)
        {
            return JsonConvert.SerializeObject(new List<int>(delegationDocumentList.Select(doc => doc.erp_setting_id).ToList()));
        }

        /// <summary>
        /// Loads the picking orders for the chosen warehouse, ERP settings, department and
        /// confirmation flag. On success it stores the full response in
        /// _responsePickingDocumentList, or an empty list when the body deserializes to null, and
        /// collects the non-null picking heads. The cursor is reset on every path.
        /// </summary>
        private async Task GetPickingOrdersForAvailableStock(int idWarehouse, string idDocumentErpSetting, int? idDepartment, bool? returnUnconfirmed)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                // String.Format writes a null department or flag as empty text, so a missing
                // department is sent as "id_department=&".
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/foravailablestock?id_warehouse={0}&documentErpSettingsId={1}&id_department={2}&returnUnconfirmed={3}", idWarehouse, idDocumentErpSetting, idDepartment, returnUnconfirmed));
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    _responsePickingDocumentList = JsonConvert.DeserializeObject<List<ResponseDocumentFull>>(responseData);
                    if (_responsePickingDocumentList == null)
                        _responsePickingDocumentList = new List<ResponseDocumentFull>();
                    BindingList<PickingHead> pickingHeadList = new BindingList<PickingHead>();
                    
                    foreach (ResponseDocumentFull pickingHead in _responsePickingDocumentList) 
                    {
                        if (pickingHead.pickingHead != null) 
                        {
                            pickingHeadList.Add(pickingHead.pickingHead);
                        }
                    }

                    // The grid is filled only while the delegation panel is still enabled, so a
                    // response that arrives after the user has left the mode does not replace the
                    // normal list.
                    if (pnlStockDelegation.Enabled)
                    {
                        gcViewPickingDocuments.DataSource = pickingHeadList;
                        // Sorting is cleared so the rows appear in the order the server returned
                        // them.
                        gvPickingDocuments.ClearSorting();

                        MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPickingDocuments);

                        string xmlFilePath = "Picking\\" + gvPickingDocuments.Name + ".xml";
                        // Captions and hidden columns are applied again after the data source is
                        // replaced, using the same layout file as the main grid.
                        new GridLocalisation().RenameAndHideColumns(gvPickingDocuments, columnCaptions, hiddenColumns, xmlFilePath);
                    }

                    Cursor = Cursors.Default;
                }
                else 
                {
                    // A failed status shows only the error code taken from the response, and the
                    // grid keeps its current contents.
                    CustomHTTPErrorDetail data = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(data.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
            }            
        }

        private async void btnConfirmStockDelegation_Click(object sender, EventArgs e)
        {
            // Saves only the documents visible in the grid; rows hidden by a filter are not sent,
            // because getCurrentViewDocuments reads visible handles only.
            await SaveAvailableStock(getCurrentViewDocuments());
        }

        /// <summary>
        /// After confirmation, marks each visible head and all of its positions as unconfirmed and
        /// clears every position detail's available amount. It then sends the same heads to
        /// ResetAvailableStock. Cancel leaves everything unchanged.
        /// </summary>
        private async void btnResetToUnconfirmed_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = "Resetiraj prikazane?";
            args.Text = "Naročila iz seznama se spremenijo v nepotrjena.";
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            DialogResult result = XtraMessageBox.Show(args);
            if (result == DialogResult.Yes)
            {
                BindingList<PickingHead> currentViewDocuments = new BindingList<PickingHead>();
                for (int i = 0; i < gvPickingDocuments.DataRowCount; i++)
                {
                    PickingHead currHead = gvPickingDocuments.GetRow(i) as PickingHead;
                    if (currHead != null)
                    {
                        currHead.confirmed = false;
                        if (currHead.documentPositionList != null)
                        {
                            currHead.documentPositionList.ToList().ForEach(p =>
                            {
                                p.Confirmed = false;
                                // Setting Available_amount to null, rather than 0, keeps no amount
                                // on the detail until stock is calculated again.
                                p.PositionDetailsDataList.ToList().ForEach(d => d.Available_amount = null);
                            });
                        }
                        currentViewDocuments.Add(currHead);
                        // RefreshRow and ResetBindings make the master row and its position list
                        // redraw the changed values without reloading data from the server.
                        gvPickingDocuments.RefreshRow(i);
                        currHead.documentPositionList?.ResetBindings();
                    }
                }

                await ResetAvailableStock(currentViewDocuments);
            }
        }

        /// <summary>
        /// Collects the rows for handles 0 to DataRowCount - 1, which are the rows that pass the
        /// current filter, in display order. A row that is not a PickingHead becomes a null entry.
        /// </summary>
        private BindingList<PickingHead> getCurrentViewDocuments()
        {
            BindingList<PickingHead> customDataSource = new BindingList<PickingHead>();

            for (int i = 0; i < gvPickingDocuments.DataRowCount; i++)
            {
                customDataSource.Add(gvPickingDocuments.GetRow(i) as PickingHead);
            }

            return customDataSource;
        }
    }
}
