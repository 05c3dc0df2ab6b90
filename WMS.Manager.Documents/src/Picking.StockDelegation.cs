/*
 * Runs the stock-delegation mode of the Picking form and the grid handlers used to confirm picking
 * orders and adjust their available amounts. Checking the stock-delegation button disables the
 * normal filter controls and clears the grid. The user then picks a warehouse, outgoing-order
 * document settings and a department through search dialogs. The calculate button fetches matching
 * picking orders from the API into _responsePickingDocumentList and binds their heads to
 * gvPickingDocuments. The click and double-click handlers toggle confirmed flags and available
 * amounts on heads, positions and details. The rows in the view are then posted to the
 * updateavailablestock endpoints (plain, save or reset), and row-style handlers colour cells by
 * how far available stock covers expected amounts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;

using WMS.Manager.Common;

using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Drawing.Printing;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using Newtonsoft.Json.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Searches _responsePickingDocumentList from the start and returns the first entry whose
        /// head's wms_head_number equals the argument. Entries with a null Head are skipped. It
        /// returns null when the list was never loaded or nothing matches, so with duplicate
        /// numbers the earliest entry wins.
        /// </summary>
        ResponseDocumentFull GetResponseDocumentFullForWmsHeadNumber(string document_wms_head_number)
        {
            if (_responsePickingDocumentList == null) return null;
            for (int i = 0; i < _responsePickingDocumentList.Count; i++)
            {
                DocumentHead head = _responsePickingDocumentList[i].Head;
                if (head != null && head.wms_head_number == document_wms_head_number)
                    return _responsePickingDocumentList[i];
            }
            return null;
        }

        /// <summary>
        /// Picks a detail form by testing document_type_id against the issue, receive and
        /// warehouse-move type sets in that order, so a type found in several sets opens the first
        /// matching form. A null document or head, or a type in none of the sets, opens nothing.
        /// Each form is new, shown non-modally and made a child of this form's MdiParent, and is
        /// told to load the document through its ERP setting id and head id.
        /// </summary>
        private void showDocumentDetails(ResponseDocumentFull document)
        {
            if (document != null && document.Head != null)
            {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.Head.document_type_id)) // Issue document
                {
                    Sale sale = new Sale(_settings, _mainRibbonControl);
                    sale.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    sale.MdiParent = MdiParent;
                    sale.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.Head.document_type_id)) // Receive document
                {
                    Receive receive = new Receive(_settings, _mainRibbonControl);
                    receive.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    receive.MdiParent = MdiParent;
                    receive.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.Head.document_type_id)) // Warehouse move document
                {
                    WarehouseMove warehouseMove = new WarehouseMove(_settings, _mainRibbonControl);
                    warehouseMove.showSpecificHeadId(document.Head.document_erp_setting_id, document.Head.document_head_id);
                    warehouseMove.MdiParent = MdiParent;
                    warehouseMove.Show();
                }
            }
        }
        #region StockDelegation
        /// <summary>
        /// Entering delegation mode turns on the delegation panel and turns off the filter nav bar,
        /// filter buttons and panelControl4, so a normal filter cannot reload the grid meanwhile.
        /// The empty binding list removes the previously filtered documents, so only rows fetched
        /// by the calculate button are later collected by getCurrentViewDocuments.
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
        /// Leaving delegation mode asks first. On Yes, the rows still in the view are posted to
        /// updateavailablestock before the grid is cleared. On Cancel nothing is posted, but the
        /// mode is still left. In both cases the filter controls are re-enabled and the normal
        /// filter runs again, by calling its click handler directly with null event args.
        /// </summary>
        private async void gcStockDelegation_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("Picking_gcStockDelegation_Unchecked");
            args.Buttons = new DialogResult[] { DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };
            if (XtraMessageBox.Show(args) == DialogResult.Yes)
            {
                // Awaited so that the rows are read from the grid before the data source is
                // replaced with an empty list below.
                await UpdateAvailableStock(getCurrentViewDocuments());
            }

            pnlStockDelegation.Enabled = false;
            navBarFilter.Enabled = true;
            pnlFilterButtons.Enabled = true;
            panelControl4.Enabled = true;
            gcViewPickingDocuments.DataSource = new BindingList<PickingHead>();

            btnFilterPickingDocuments_Click(btnFilterPickingDocuments, null);
        }

        /// <summary>
        /// The chosen Location object is kept in Tag, and btnCalculateStockDelegation_Click reads
        /// it from Tag and not from the text. The current text is the initial search term. Closing
        /// the dialog without OK leaves the previous Tag and text in place.
        /// </summary>
        private void txtWarehouse_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, txtDelegationWarehouse.Text, true))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK)
                {
                    txtDelegationWarehouse.Text = searchLocation._selectedLocation.name;
                    txtDelegationWarehouse.Tag = searchLocation._selectedLocation;
                }
            }
        }

        /// <summary>
        /// The search is limited to the OUTGOING_GOODS_ORDER document type. Tag receives the whole
        /// selected List&lt;Document&gt;, and the text joins their erp_document_type values with ";
        /// ", so selections "A" and "B" display as "A; B".
        /// </summary>
        private void txtDelegationDocument_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchDocumentErpSetting documentList = new SearchDocumentErpSetting(_settings, "", 0, (int)EnumDocumentTypes.OUTGOING_GOODS_ORDER, true))
            {
                if (documentList.ShowDialog(this) == DialogResult.OK)
                {
                    txtDelegationDocument.Tag = documentList._selectedDocumentList;
                    txtDelegationDocument.Text = string.Join("; ", documentList._selectedDocumentList.Select(doc => doc.erp_document_type));
                }
            }
        }

        /// <summary>
        /// Lists customers of the DEPARTMENTS group only, searching with the button edit's current
        /// text. The selected Customer goes into Tag for the calculate step.
        /// </summary>
        private void txtDelegationDepartment_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SearchCustomer searchCustomer = new SearchCustomer(_settings, ((ButtonEdit)sender).Text, (int)EnumCustomerGroup.DEPARTMENTS))
            {
                if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    txtDelegationDepartment.Tag = searchCustomer._selectedCustomer;
                    txtDelegationDepartment.Text = searchCustomer._selectedCustomer.name;
                }
            }
        }

        /// <summary>
        /// All three Tags must be set, or only a message is shown. Because the department Tag has
        /// already been checked for null, the null branch of the ternary below is not taken here
        /// and departmentId is always the customer's customer_id.
        /// </summary>
        private async void btnCalculateStockDelegation_Click(object sender, EventArgs e)
        {
            if (txtDelegationWarehouse.Tag != null &&
                txtDelegationDocument.Tag != null &&
                txtDelegationDepartment.Tag != null)
            {
                int? departmentId = txtDelegationDepartment.Tag == null ? (int?) null : ((Customer)txtDelegationDepartment.Tag).customer_id;

                // The checkbox state is sent as the returnUnconfirmed query value, and the
                // document list goes as a JSON array string.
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
        /// Serializes each selected document's erp_setting_id into a JSON array, for example ids 3
        /// and 7 become "[3,7]", and an empty selection becomes "[]". The string is inserted into
        /// the query as it is, without URL encoding.
        /// </summary>
        private string GetDelegationDocumentList(List<Document> delegationDocumentList)
        {
            return JsonConvert.SerializeObject(new List<int>(delegationDocumentList.Select(doc => doc.erp_setting_id).ToList()));
        }

        /// <summary>
        /// Builds the GET query with String.Format. A null idDepartment or returnUnconfirmed
        /// formats as an empty string, giving for example "id_department=" with no value. The wait
        /// cursor is set here and reset on the success, error and exception paths.
        /// </summary>
        private async Task GetPickingOrdersForAvailableStock(int idWarehouse, string idDocumentErpSetting, int? idDepartment, bool? returnUnconfirmed)
        {
            Cursor = Cursors.AppStarting;

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync(String.Format("pickingdocuments/foravailablestock?id_warehouse={0}&documentErpSettingsId={1}&id_department={2}&returnUnconfirmed={3}", idWarehouse, idDocumentErpSetting, idDepartment, returnUnconfirmed));
                
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // Replaces the shared list that GetResponseDocumentFullForWmsHeadNumber
                    // searches. A body of "null" deserializes to null and is turned into an empty
                    // list, so later code never meets a null list from this call.
                    _responsePickingDocumentList = JsonConvert.DeserializeObject<List<ResponseDocumentFull>>(responseData);
                    if (_responsePickingDocumentList == null)
                        _responsePickingDocumentList = new List<ResponseDocumentFull>();
                    BindingList<PickingHead> pickingHeadList = new BindingList<PickingHead>();
                    
                    // Only entries with a non-null pickingHead become grid rows, so the grid can
                    // have fewer rows than _responsePickingDocumentList has entries.
                    foreach (ResponseDocumentFull pickingHead in _responsePickingDocumentList) 
                    {
                        if (pickingHead.pickingHead != null) 
                        {
                            pickingHeadList.Add(pickingHead.pickingHead);
                        }
                    }

                    // The result is bound only if delegation mode is still on. If the button was
                    // unchecked while the request was pending, the list is still stored but the
                    // grid keeps what the unchecked handler put there.
                    if (pnlStockDelegation.Enabled)
                    {
                        gcViewPickingDocuments.DataSource = pickingHeadList;
                        gvPickingDocuments.ClearSorting();

                        // The row count shown on the main ribbon is refreshed from the newly bound
                        // view.
                        MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPickingDocuments);

                        // Captions and hidden columns come from the columnCaptions and
                        // hiddenColumns fields. Layout is applied through an XML path built from
                        // the grid view's name under "Picking\".
                        string xmlFilePath = "Picking\\" + gvPickingDocuments.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvPickingDocuments, columnCaptions, hiddenColumns, xmlFilePath);
                    }

                    Cursor = Cursors.Default;
                }
                else 
                {
                    // On a non-success status, the error body is deserialized and only its eCode
                    // is shown.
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

        /// <summary>
        /// Posts every row in the view to the save endpoint right away, with no confirmation
        /// prompt, unlike the reset button and leaving the mode.
        /// </summary>
        private async void btnConfirmStockDelegation_Click(object sender, EventArgs e)
        {
            await SaveAvailableStock(getCurrentViewDocuments());
        }

        /// <summary>
        /// After a Yes, each head row in the view is reset locally. The head and each of its
        /// positions become unconfirmed, and every detail's Available_amount is set to null. The
        /// head is then added to the list posted to the reset endpoint. These local changes stay in
        /// the grid whatever the server answers. Rows that are not PickingHead are skipped and not
        /// posted.
        /// </summary>
        private async void btnResetToUnconfirmed_Click(object sender, EventArgs e)
        {
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = "Resetiraj prikazane?";
            args.Text = "Naročila iz seznama se spremenijo v nepotrjena.";
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            if (XtraMessageBox.Show(args) == DialogResult.Yes)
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
                            // Iterates over ToList copies of the positions and of each position's
                            // details, and assigns properties on the same objects.
                            currHead.documentPositionList.ToList().ForEach(p =>
                            {
                                p.Confirmed = false;
                                p.PositionDetailsDataList.ToList().ForEach(d => d.Available_amount = null);
                            });
                        }
                        currentViewDocuments.Add(currHead);
                        // RefreshRow redraws the head row, and ResetBindings on its position list
                        // makes an expanded detail grid show the cleared flags and amounts.
                        gvPickingDocuments.RefreshRow(i);
                        currHead.documentPositionList?.ResetBindings();
                    }
                }

                await ResetAvailableStock(currentViewDocuments);
            }
        }
        /// <summary>
        /// Row handles 0 to DataRowCount-1 cover the data rows that pass the view's current filter,
        /// in display order, so rows hidden by the filter are not collected or posted. Each row is
        /// cast with as and added as it is.
        /// </summary>
        private BindingList<PickingHead> getCurrentViewDocuments()
        {
            BindingList<PickingHead> currentViewDocuments = new BindingList<PickingHead>();
            for (int i = 0; i < gvPickingDocuments.DataRowCount; i++)
            {
                currentViewDocuments.Add(gvPickingDocuments.GetRow(i) as PickingHead);
            }
            return currentViewDocuments;

        }
        /// <summary>
        /// Does nothing for an empty list, so no request is made and the cursor is unchanged. The
        /// list is serialized to a JSON string first, and PostAsJsonAsync then serializes that
        /// string again, so the request body is a JSON string literal that contains the document
        /// JSON.
        /// </summary>
        private async Task UpdateAvailableStock(BindingList<PickingHead> currentViewDocuments)
        {                           
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body is read as a JSON boolean, and true or false selects which of
                        // the two fixed messages is shown.
                        bool success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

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
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));
                    Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Follows the same request and reply handling as UpdateAvailableStock but posts to the
        /// save endpoint. An empty list sends nothing.
        /// </summary>
        private async Task SaveAvailableStock(BindingList<WMS.Domain.Manager.Internal.PickingHead> currentViewDocuments)
        {
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock/save", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Follows the same request and reply handling as UpdateAvailableStock but posts to the
        /// reset endpoint. It is called only after btnResetToUnconfirmed_Click has already cleared
        /// the confirmed flags and amounts in the grid.
        /// </summary>
        private async Task ResetAvailableStock(BindingList<WMS.Domain.Manager.Internal.PickingHead> currentViewDocuments)
        {
            if (currentViewDocuments.Count > 0)
            {
                try
                {
                    this.Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("pickingdocuments/updateavailablestock/reset", JsonConvert.SerializeObject(currentViewDocuments));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        var success = JsonConvert.DeserializeObject<bool>(responseData);

                        if (success)
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila je bilo uspešno!");
                        }
                        else
                        {
                            XtraMessageBox.Show("Dodeljevanje zaloge na naročila ni uspelo");
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        var errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);

                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));

                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion
        /// <summary>
        /// Handles clicks in the positions detail grid. A click on the CONFIRMED cell of a
        /// PickingPosition row toggles that position if the worker group has the matching
        /// permission bit. The change is refused when the parent head is confirmed and has a
        /// non-empty positionsWorkerName. Confirming copies each detail's Expected_amount into
        /// Available_amount (expected 5 gives available 5), and unconfirming sets every
        /// Available_amount to null.
        /// </summary>
        private void gvPositions_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.RowHandle != GridControl.InvalidRowHandle)
            {
                // The row's type is checked by its class name, so rows of any other type in this
                // view are ignored.
                if (((GridView)sender).GetRow(e.RowHandle).GetType().Name.Equals("PickingPosition"))
                {
                    PickingPosition pickingPosition = (PickingPosition)((GridView)sender).GetRow(e.RowHandle);
                    // In a master-detail view, SourceRow is the master row, here the picking head
                    // that owns the position.
                    PickingHead head = (PickingHead)((GridView)sender).SourceRow;
                    if (e.Column.FieldName.ToUpper() == "CONFIRMED")
                    {
                        // The permissions list is indexed by the enum value cast to int, and
                        // Bit_value.Value reads the nullable flag directly.
                        if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermissions.PICKING_POSITION_CHANGE_CONFIRMED_STATUS].Bit_value.Value)
                        {
                            if (head.confirmed && !string.IsNullOrEmpty(head.positionsWorkerName)) {
                                XtraMessageBox.Show("Dokument je že v izdelavi in zato ni dovoljeno spreminjanje");
                            }
                            else { 
                                pickingPosition.Confirmed = !pickingPosition.Confirmed;
                                if (pickingPosition.Confirmed)
                                {
                                    for (int i = 0; i < pickingPosition.PositionDetailsDataList.Count; i++)
                                    {
                                        pickingPosition.PositionDetailsDataList[i].Available_amount = pickingPosition.PositionDetailsDataList[i].Expected_amount;
                                    }

                                    pickingPosition.PositionDetailsDataList.ResetBindings();
                                }
                                else
                                {
                                    for (int i = 0; i < pickingPosition.PositionDetailsDataList.Count; i++)
                                    {
                                        pickingPosition.PositionDetailsDataList[i].Available_amount = null;
                                    }

                                    pickingPosition.PositionDetailsDataList.ResetBindings();
                                }

                                ((GridView)sender).RefreshRowCell(e.RowHandle, e.Column);
                            }
                        }
                        else
                        {
                            XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_POSITION_CHANGE_CONFIRMED_STATUS"));
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Records the clicked row in documentListIndex and toggles a head's confirmed flag from
        /// its CONFIRMED cell, after the same permission and worker-name checks used for positions.
        /// Cancel changes nothing. No flips only the head. Yes also cascades the new state to the
        /// head's positions and their details, as described below.
        /// </summary>
        private void gvPickingDocuments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.RowHandle != GridControl.InvalidRowHandle)
            {
                documentListIndex = e.RowHandle;
                if (e.Column.FieldName.ToUpper() == "CONFIRMED")
                {
                    if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermissions.PICKING_HEAD_CHANGE_CONFIRMED_STATUS].Bit_value.Value)
                    {
                        PickingHead documentHead = (PickingHead)((GridView)sender).GetRow(e.RowHandle);
                        if (documentHead.confirmed && !string.IsNullOrEmpty(documentHead.positionsWorkerName))
                        {
                            XtraMessageBox.Show("Dokument je že v izdelavi in zato ni dovoljeno spreminjanje");
                        }
                        else
                        {
                            DialogResult result = XtraMessageBox.Show(ls.GetString("Picking_HeadConfirmChangedQuestion"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                            if (result != DialogResult.Cancel)
                            {
                                documentHead.confirmed = !documentHead.confirmed;

                                if (result == DialogResult.Yes)
                                {
                                    // When the head becomes confirmed, only positions not yet
                                    // confirmed are confirmed and filled with Available_amount =
                                    // Expected_amount. Positions that were already confirmed keep
                                    // amounts that were entered by hand.
                                    if (documentHead.confirmed)
                                    {
                                        for (int i = 0; i < documentHead.documentPositionList.Count; i++)
                                        {
                                            if (documentHead.documentPositionList[i].Confirmed != documentHead.confirmed)
                                            {
                                                documentHead.documentPositionList[i].Confirmed = documentHead.confirmed;

                                                for (int j = 0; j < documentHead.documentPositionList[i].PositionDetailsDataList.Count; j++)
                                                {
                                                    documentHead.documentPositionList[i].PositionDetailsDataList[j].Available_amount = documentHead.documentPositionList[i].PositionDetailsDataList[j].Expected_amount;
                                                }
                                            }
                                        }
                                        documentHead.documentPositionList.ResetBindings();
                                    }
                                    else
                                    {
                                        for (int i = 0; i < documentHead.documentPositionList.Count; i++)
                                        {
                                            documentHead.documentPositionList[i].Confirmed = documentHead.confirmed;
                                            for (int j = 0; j < documentHead.documentPositionList[i].PositionDetailsDataList.Count; j++)
                                            {
                                                documentHead.documentPositionList[i].PositionDetailsDataList[j].Available_amount = null;
                                            }
                                        }
                                        documentHead.documentPositionList.ResetBindings();
                                    }
                                }

                                ((GridView)sender).RefreshRowCell(e.RowHandle, e.Column);
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_HEAD_CHANGE_CONFIRMED_STATUS"));
                    }
                }
            }
        }

        /// <summary>
        /// DoubleClick carries no cell, so the cell is found by hit-testing the current mouse
        /// position within the grid control. Only the AVAILABLE_AMOUNT column reacts. Without the
        /// permission a message is shown. With the permission, the amount can be edited only when
        /// the parent position has Allow_partial set, and otherwise nothing happens.
        /// </summary>
        private void gvPositionDetails_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            Point pt = view.GridControl.PointToClient(MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);
            if ((info.InRow || info.InRowCell) && info.Column != null)
            {
                if (info.Column.FieldName.ToUpper() == "AVAILABLE_AMOUNT")
                {
                    if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermissions.PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT].Bit_value.Value)
                    {
                        if (((GridView)sender).SourceRow != null && ((PickingPosition)((GridView)sender).SourceRow).Allow_partial)
                        {
                            PickingPositionDetail positionDetail = (PickingPositionDetail)((GridView)sender).GetRow(info.RowHandle);
                            // The input dialog opens with the detail's current Available_amount
                            // and its Expected_amount. Only an OK result writes SelectedDecimal
                            // back to the detail.
                            using (CustomDecimalInput cdi = new CustomDecimalInput(_settings, positionDetail.Available_amount, positionDetail.Expected_amount))
                            {
                                if (cdi.ShowDialog() == DialogResult.OK)
                                {
                                    positionDetail.Available_amount = cdi.SelectedDecimal;
                                }
                            }
                        }
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("workerGroupPermissions_PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT"));
                    }
                }
            }
        }

        /// <summary>
        /// Colours head cells. A non-blank worker name gets #CCFFCC. A true CONFIRMED cell gets
        /// #FFCC66 if any position is unconfirmed or any detail expects more than is available, and
        /// #CCFFCC otherwise. A prepare-package date after today gets #FFCC66. Any exception during
        /// styling is shown in a message box.
        /// </summary>
        private void gvPickingDocuments_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper() == "POSITIONSWORKERNAME" && e.CellValue != null && !string.IsNullOrWhiteSpace(e.CellValue.ToString()))
                {
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
                else if (e.Column.FieldName.ToUpper() == "CONFIRMED" && e.CellValue != null && (bool)e.CellValue == true)
                {
                    PickingHead head = ((GridView)sender).GetRow(e.RowHandle) as PickingHead;
                    if (head != null)
                    {
                        if (head.documentPositionList.Count(x => x.Confirmed == false) > 0)
                            e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                        else
                        {
                            bool notAvailable = false;
                            for (int i = 0; i < head.documentPositionList.Count; i++)
                            {
                                // Null amounts count as zero. Expected 4 with available null gives
                                // 4 > 0 and marks the head as short, while expected null with
                                // available 2 gives 0 > 2, which is false.
                                if (head.documentPositionList[i].PositionDetailsDataList.Count(x => x.Expected_amount.GetValueOrDefault() > x.Available_amount.GetValueOrDefault()) > 0)
                                {
                                    notAvailable = true;
                                    break;
                                }
                            }

                            if (notAvailable)
                                e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                            else
                                e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                        }
                    }
                }
                else if (e.Column.FieldName.ToUpper() == "PREPARE_PACKAGE_DATE" && e.CellValue != null && Convert.ToDateTime(e.CellValue).Date.CompareTo(DateTime.Now.Date) == 1)
                {
                    // Only the date parts are compared, and CompareTo returning 1 means the
                    // package date is strictly after today's date, so today itself is not
                    // highlighted.
                    e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A position's confirmed cell gets #FFCC66 if any of its details has Expected_amount above
        /// Available_amount (nulls as zero), and #CCFFCC otherwise. Unconfirmed cells keep the
        /// default look.
        /// </summary>
        private void gvPickingPositions_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper() == "CONFIRMED" && e.CellValue != null && (bool)e.CellValue == true)
                {
                    PickingPosition head = ((GridView)sender).GetRow(e.RowHandle) as PickingPosition;
                    if (head.PositionDetailsDataList.Count(x => x.Expected_amount.GetValueOrDefault() > x.Available_amount.GetValueOrDefault()) > 0)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCC66");
                    else
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// When the form loads, the handler starts getPrintersAsync and does not await it.
        /// </summary>
        private void Picking_Load(object sender, EventArgs e)
        {
            getPrintersAsync();
        }
    }
}
