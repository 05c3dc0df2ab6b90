/*
 * Handles the position, linked-order and proof-of-delivery grids of the warehouse move form, and
 * saves changes through HTTP posts to a document API. Work on positions is gated on the document
 * head status: adding, editing and removing only proceed when it is 101. After a successful save
 * or a position dialog, the form starts getDocumentHeadAsync with the head id so the grids show
 * server data; changesSaved becomes true after a successful head save and false after a position
 * dialog. Bookmark edits on linked positions are posted one row at a time. Proof-of-delivery rows
 * get their context menu, status text and background color from the row's signature status.
 */
using System;
using System.Windows.Forms;
using WMS.Manager.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using System.Data;
using WMS.Manager.Common.Settings;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraEditors.Popup;
using System.Drawing;
using DevExpress.XtraBars.FluentDesignSystem;
using Newtonsoft.Json;

using DevExpress.XtraGrid.Menu;
using WMS.Domain.Manager.Response;
using WMS.Domain.Enumerators;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using System.Net.Http.Formatting;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        #region Task methods

        /// <summary>
        /// Copies the grid's position list and the selected status into _documentHead, then posts
        /// the head only when the status is 101, or when it is 109 and the user answers Yes.
        /// Returns false when nothing is posted, when the request fails or when the server answers
        /// false. For example, with status 109 and Cancel pressed, no request is made and the
        /// result is false.
        /// </summary>
        private async Task<bool> updateDocumentHead()
        {
            bool success = false;
            try
            {
                // Without a grid data source the head keeps its existing position list; a data
                // source of any other type fails the cast and ends in the catch below.
                if (gcPosition.DataSource != null)
                {
                    _documentHead.documentPositionList = (BindingList<DocumentPosition>)gcPosition.DataSource;
                }

                // Unboxing EditValue requires an int; an empty status throws, and the catch
                // reports it.
                _documentHead.Status = (int)lueStatus.EditValue;

                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_close_document_message");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

                // The && short-circuits, so the confirmation box is shown only for status 109;
                // status 101 posts without asking.
                if (_documentHead.Status == 101 ||
                   (_documentHead.Status == 109 
                            && DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes))
                {
                    this.Cursor = Cursors.AppStarting;
                    // The head is serialized to a JSON string first, and PostAsJsonAsync then
                    // encodes that string as the request body.
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/update", JsonConvert.SerializeObject(_documentHead));
                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        // The response body must be a JSON boolean; anything else throws and is
                        // reported by the catch.
                        success = JsonConvert.DeserializeObject<Boolean>(responseData);

                        if (success)
                        {
                            changesSaved = true;
                            // The reload is started but not awaited, so this method returns before
                            // the controls are refilled.
                            getDocumentHeadAsync(_documentHead.document_head_id);
                        }

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        // On a non-success status, only the error code from the deserialized error
                        // detail is shown to the user.
                        var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                // Network, cast and parse exceptions all end here; the cursor is reset so it does
                // not stay in the busy state.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                this.Cursor = Cursors.Default;
            }

            return success;
        }

        #endregion

        #region Buttons

        /// <summary>
        /// On OK with a result, the new document replaces the current head, its proof of delivery
        /// is loaded, the controls are refilled and the new-item row moves to the top so positions
        /// can be entered.
        /// </summary>
        private void btnNewDocument_Click(object sender, EventArgs e)
        {
            using (NewDocument newDocument = new NewDocument(_settings, _mainRibbonControl, _listDocType))
            {
                if (newDocument.ShowDialog() == DialogResult.OK && newDocument._result != null)
                {
                    _documentHead = newDocument._result.documentHead;
                    getProofOfDelivery(_documentHead.document_head_id);
                    FillControlsWithDocumentData();
                    gvPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
                }
            }
        }

        #endregion

        #region ComboBox

        private void lueStatus_EditValueChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Document Position Functions

        /// <summary>
        /// Hit-tests the mouse position: the new-item row opens the add dialog when adding rows is
        /// allowed, the auto-filter row is ignored, and any other data cell opens the edit dialog
        /// for its row.
        /// </summary>
        private void gvPosition_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcPosition.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPosition.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int selRowHandle = info.RowHandle;
                if (selRowHandle == GridControl.NewItemRowHandle)
                {
                    if (gvPosition.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
                    {
                        ShowAddPosition();
                    }
                }
                else if (selRowHandle != GridControl.AutoFilterRowHandle)
                {
                    DocumentPosition selPosition = (DocumentPosition)this.gvPosition.GetRow(selRowHandle);
                    ShowEditPosition(selPosition);
                }
            }
        }

        /// <summary>
        /// Insert opens the add dialog when adding rows is allowed, and Delete removes the selected
        /// rows; either key is marked handled so the grid does not process it too.
        /// </summary>
        private void gcPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;

            var view = grid.FocusedView as GridView;
            if (e.KeyData == Keys.Insert)
            {
                if (view.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
                {
                    ShowAddPosition();
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length > 0)
            {
                // DeletePosition is started without awaiting, so the key is marked handled before
                // the confirmation or the updates finish.
                DeletePosition(view);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Removes positions by zeroing their amounts rather than deleting them: each detail amount
        /// and the sum are set to 0, posted, and the head is reloaded. Only runs for status 101
        /// after a Yes confirmation; it then returns true whatever the individual updates return.
        /// </summary>
        private async Task<bool> DeletePosition(GridView view)
        {
            if (_documentHead != null && _documentHead.Status == 101)
            {
                DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("Receive_MBRemovePositionsConfirmationMessage");
                args.Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel };

                if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // The selection is read from the view on each pass, while rows are fetched
                    // from gvPosition by those handles.
                    for (int i = 0; i < view.GetSelectedRows().Length; i++)
                    {
                        DocumentPosition position = (DocumentPosition)this.gvPosition.GetRow(view.GetSelectedRows()[i]);
                        if (position != null)
                        {
                            foreach (DocumentPositionDetail positionDetail in position.positionDetailsDataList)
                            {
                                positionDetail.amount = 0;
                            }
                            position.sum_amount = 0;

                            await updateDocumentPosition(position);
                            getDocumentHeadAsync(_documentHead.document_head_id);
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Builds an empty position tied to the current head id, for the add dialog to fill in.
        /// </summary>
        private void ShowAddPosition()
        {
            if (_documentHead != null && _documentHead.Status == 101)
            {
                DocumentPosition pos = new DocumentPosition
                {
                    id_document_head = _documentHead.document_head_id,
                    positionDetailsDataList = new BindingList<DocumentPositionDetail>()
                };

                using (DocumentAddItem addItem = new DocumentAddItem(_settings, _mainRibbonControl, pos, _documentHead))
                {
                    addItem.ShowDialog();

                    // A product set on the position is taken as the sign that the dialog added it;
                    // otherwise nothing is reloaded and changesSaved stays as it was.
                    if (pos != null && pos.product != null)
                    {
                        getDocumentHeadAsync(_documentHead.document_head_id);
                        changesSaved = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the same dialog on an existing position; the head is reloaded and changesSaved
        /// cleared whatever the dialog returned.
        /// </summary>
        private void ShowEditPosition(DocumentPosition documentPosition)
        {
            if (_documentHead != null && _documentHead.Status == 101)
            {
                using (DocumentAddItem addItem = new DocumentAddItem(_settings, _mainRibbonControl, documentPosition, _documentHead))
                {
                    addItem.ShowDialog();
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    changesSaved = false;
                }
            }
        }

        /// <summary>
        /// Posts only when the position has a detail list; otherwise it returns false without any
        /// request. The body sent is the serialized _documentHead, and the server's JSON boolean
        /// becomes the result.
        /// </summary>
        private async Task<bool> updateDocumentPosition(DocumentPosition position)
        {
            bool success = false;
            try
            {
                if (position?.positionDetailsDataList != null)
                {
                    this.Cursor = Cursors.AppStarting;
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("documentPosition/update", JsonConvert.SerializeObject(_documentHead));
                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<Boolean>(responseData);

                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                this.Cursor = Cursors.Default;
            }

            return success;
        }

        #endregion

        #region DocumentPosition-Link Orders
        /// <summary>
        /// Opens the Order form for the linked picking head of the double-clicked row, as a child
        /// of this form's MDI parent; the auto-filter row is skipped.
        /// </summary>
        private void gvPositionDocumentLink_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcPositionDocumentLink.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPositionDocumentLink.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int selRowHandle = info.RowHandle;
                if (selRowHandle != GridControl.AutoFilterRowHandle)
                {
                    PositionDocumentLink position = (PositionDocumentLink)this.gvPositionDocumentLink.GetRow(selRowHandle);
                    Order order = new Order(_settings, _mainRibbonControl);
                    order.showSpecificHeadId(position.id_document_erp_setting, position.picking_head_id);
                    order.MdiParent = this.MdiParent;
                    order.Show();
                }
            }
           
        }

        private async void gvPositionDocumentLink_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles, such as the new-item and auto-filter rows, are not posted.
            if (e.RowHandle >= 0)
            {
                var row = gvPositionDocumentLink.GetRow(e.RowHandle);
                PositionDocumentLink pdl = row as PositionDocumentLink;
                var fieldName = e.Column.FieldName;
                if (fieldName == "bookmark")
                {
                    // The edited value is written to the row before posting, so the row and the
                    // request agree.
                    bool myBool = (bool)e.Value;
                    pdl.bookmark = myBool;
                    // A new object holding only the id and the two bookmark fields is sent, so
                    // other row data is not part of the request.
                    PositionDocumentLink updateDocument = new PositionDocumentLink
                    {
                        document_position_id = pdl.document_position_id,
                        bookmark = pdl.bookmark,
                        bookmark_note = pdl.bookmark_note
                    };
                    await UpdateDocumentPositionBookmarkAsync(updateDocument);
                }
                else if (fieldName == "bookmark_note")
                {
                    String myString = (String)e.Value;
                    pdl.bookmark_note = myString;
                    PositionDocumentLink updateDocument = new PositionDocumentLink
                    {
                        document_position_id = pdl.document_position_id,
                        bookmark = pdl.bookmark,
                        bookmark_note = pdl.bookmark_note
                    };
                    await UpdateDocumentPositionBookmarkAsync(updateDocument);
                }
                // Refreshes the grid so it shows the values now stored on the row.
                gvPositionDocumentLink.RefreshData();
            }
        }

        /// <summary>
        /// Posts the bookmark fields through apiServiceDocumentSetting rather than apiService. The
        /// response body must parse as a nullable int; a parse failure is shown by the inner catch,
        /// and request failures by the outer one.
        /// </summary>
        private async System.Threading.Tasks.Task UpdateDocumentPositionBookmarkAsync(PositionDocumentLink document)
        {
            try
            {              
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.PostAsJsonAsync("document_position/bookmark/update", document);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        int? success = JsonConvert.DeserializeObject<int?>(responseData);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }

                }
                else
                {
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "UpdateDocumentPositionBookmarkAsync"));
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Replaces the row context menu. The GPS item appears when the first selected row has both
        /// coordinates, and it passes every selected row to the map. The signature item needs
        /// exactly one selected row with signature bytes. Example: three rows selected, the first
        /// with coordinates, gives only the GPS item, carrying all three rows.
        /// </summary>
        private void gvProofOfDelivery_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items.Clear();
                int[] myRowHandles = gvProofOfDelivery.GetSelectedRows();
                List<ResponseProofOfDelivery> selProofOfDelivery = new List<ResponseProofOfDelivery>();
                for (int i = 0; i < myRowHandles.Length; i++)
                {
                    selProofOfDelivery.Add((ResponseProofOfDelivery)this.gvProofOfDelivery.GetRow(myRowHandles[i]));
                }

                if (selProofOfDelivery != null && selProofOfDelivery.Count > 0 && !string.IsNullOrEmpty(selProofOfDelivery[0].Gps_latitude) && !string.IsNullOrEmpty(selProofOfDelivery[0].Gps_longitude))
                {
                    menu.Items.Add(CreateSubMenuGPSCoordinates(selProofOfDelivery));
                }

                if (selProofOfDelivery != null && selProofOfDelivery.Count == 1 && selProofOfDelivery[0].Receiver_signature != null && selProofOfDelivery[0].Receiver_signature.Length > 0)
                {
                    menu.Items.Add(CreateSubMenuSignature(selProofOfDelivery[0]));
                }
            }
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            // The selected rows travel in Tag, and the click handler reads them back from there.
            DevExpress.Utils.Menu.DXMenuItem itemGPS = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewProductHistory_Click));
            itemGPS.Tag = selProofOfDelivery;
            return itemGPS;
        }

        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            DevExpress.Utils.Menu.DXMenuItem itemSignature = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click));
            itemSignature.Tag = selProofOfDelivery;
            return itemSignature;
        }

        /// <summary>
        /// Opens the map view for the rows stored in the menu item's Tag, as a child of this form's
        /// MDI parent.
        /// </summary>
        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            List<ResponseProofOfDelivery> proofOfDeliveryList = (List<ResponseProofOfDelivery>)item.Tag;
            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        /// <summary>
        /// Opens the signature view for the single row in Tag; unlike the map view, it is shown
        /// without an MDI parent.
        /// </summary>
        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)item.Tag;
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }

        /// <summary>
        /// Maps integer signature status codes to localized texts; any other value, including null
        /// or a non-int, shows blank. Example: a value of 1010 displays the text for
        /// Status_POD_SINGED_AND_PARTIALLY_DELIVERED.
        /// </summary>
        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1001)
                    e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1008)
                    e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1009)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1010)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 1011)
                    e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else
                    e.DisplayText = "";
        }

        /// <summary>
        /// Colors unselected data rows by signature status: 1009 gets one color, 1010 and 1011
        /// share a second, and 1008 gets a third. Selected rows are skipped so the selection
        /// highlight stays visible.
        /// </summary>
        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                if (e.RowHandle > -1 && !View.IsRowSelected(e.RowHandle))
                {
                    ResponseProofOfDelivery selProof = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);
                    if (selProof.Signature_status == 1009)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                    if (selProof.Signature_status == 1010 || selProof.Signature_status == 1011)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFF676");
                    if (selProof.Signature_status == 1008)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    // HighPriority makes this appearance win over the view's other row appearance
                    // settings.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form
        /// dispose itself.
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
