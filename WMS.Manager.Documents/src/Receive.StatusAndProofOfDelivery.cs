/*
 * Handles the Receive form's status editor, its linked-position grid and its proof-of-delivery
 * grid. Choosing InShippingArea in the status lookup asks for confirmation, requests the close of
 * the current document head through the service client, and on a true answer fetches the head
 * again; cancelling puts the stored status back. Double-clicking a linked position opens an Order
 * form for that picking head, and bookmark edits on a position are posted to the document-setting
 * client. The proof-of-delivery grid gets a rebuilt row menu that opens a map of the selected rows
 * or one row's signature, plus status text and row colours keyed to the signature status.
 */
using DevExpress.Map;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraMap;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Android;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
    public partial class Receive : XtraForm {

        /// <summary>
        /// Three cases are told apart by comparing the editor's new value with the loaded head's
        /// status: a fresh move into InShippingArea asks to close, an unchanged InShippingArea
        /// locks the editor, and an unchanged Progress unlocks it. A null EditValue fails the (int)
        /// unboxing and is reported by the catch below.
        /// </summary>
        private async void lueStatus_EditValueChanged(object sender, EventArgs e) {
            try {
                if ((int)lueStatus.EditValue == (int)Status.InShippingArea && _documentHead != null && _documentHead.Status != (int)Status.InShippingArea) {
                    DialogResult documentCloseConfirmation = XtraMessageBox.Show(new XtraMessageBoxArgs(null, null, null, null, null, null, 0, DefaultBoolean.Default, default(MessageBeepSound)) { Caption = ls.GetString("Action_Close"), Text = ls.GetString("DocumentClose_confirmation_message"), Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel } });
                    if (documentCloseConfirmation == DialogResult.Yes) {
                        // The editor is locked before the await so the status cannot be changed
                        // again while the close request is running. It is only unlocked again
                        // through the Progress branch.
                        lueStatus.ReadOnly = true;
                        if (await closeDocumentHead(this._documentHead.document_head_id)) {
                            // The head is fetched again only when the service returns true. On
                            // false or on an error, the editor stays locked and keeps
                            // InShippingArea.
                            getDocumentHeadAsync(this._documentHead.document_head_id);
                        }
                    } else {
                        // Writing EditValue raises this handler again. The value now equals the
                        // head's status, so the first branch is skipped and, for a Progress head,
                        // the third branch unlocks the editor.
                        lueStatus.EditValue = this._documentHead.Status;
                    }
                } else if ((int)lueStatus.EditValue == (int)Status.InShippingArea && _documentHead != null && _documentHead.Status == (int)Status.InShippingArea) {
                    lueStatus.ReadOnly = true;
                } else if ((int)lueStatus.EditValue == (int)Status.Progress && _documentHead != null && _documentHead.Status == (int)Status.Progress) {
                    lueStatus.ReadOnly = false;
                }
            } catch (Exception exc) {
                XtraMessageBox.Show("Napaka: " + exc.Message);
            }
        }

        /// <summary>
        /// Returns the boolean the service sends back. Every other path returns false after showing
        /// a message: a non-success code shows the error code, and an exception shows the caught
        /// error detail. The cursor is reset to Default on each of these paths. With UserIdx 3 and
        /// documentId 120, the request path is "document_head/3/120".
        /// </summary>
        private async Task<bool> closeDocumentHead(int documentId) {
            this.Cursor = Cursors.AppStarting;
            try {
                string windowsUser = CommonFunctions.getWindowsUser();
                HttpResponseMessage response = await apiService.Client.GetAsync("document_head/" + _settings.UserIdx.ToString() + "/" + documentId.ToString());
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this.Cursor = Cursors.Default;
                    return JsonConvert.DeserializeObject<Boolean>(responseData);
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            } catch (Exception exc) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "closeDocument"));
            }
            return false;
        }

        #region Document Position Link

        private void gvPositionDocumentLink_DoubleClick(object sender, EventArgs e) {
            // The mouse position is in screen coordinates, so it is converted to the grid's client
            // space before hit-testing. Only a double-click on a data cell opens a form; headers
            // and empty space do not.
            Point pt = gcPositionDocumentLink.PointToClient(Control.MousePosition);
            GridHitInfo hInfo = gvPositionDocumentLink.CalcHitInfo(pt);
            if (hInfo.InRowCell) {
                int rowHandle = hInfo.RowHandle;
                if (rowHandle != GridControl.NewItemRowHandle) {
                    if (rowHandle != GridControl.NewItemRowHandle) {
                        PositionDocumentLink pdl = (PositionDocumentLink)gvPositionDocumentLink.GetRow(rowHandle);
                        // The Order form is opened as a sibling MDI child under the same parent.
                        // It is told which picking head to show through the row's ERP setting id
                        // and picking_head_id.
                        Order newOrderForm = new Order(_settings, _mainRibbonControl);
                        newOrderForm.showSpecificHeadId(pdl.id_document_erp_setting, pdl.picking_head_id);
                        newOrderForm.MdiParent = this.MdiParent;
                        newOrderForm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Each bookmark or note edit is written to the service once the cell takes it, not at each
        /// keystroke. The whole triple of id, bookmark and note is sent, so the note travels with a
        /// bookmark toggle and the flag travels with a note edit.
        /// </summary>
        private async void gvPositionDocumentLink_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            // Only non-negative handles are data rows. Group rows and the new-item row have
            // negative handles and are ignored.
            if (e.RowHandle >= 0) {
                PositionDocumentLink pdl = (gvPositionDocumentLink.GetRow(e.RowHandle)) as PositionDocumentLink;
                String fieldName = e.Column.FieldName;
                if (fieldName == "bookmark") {
                    // e.Value carries the cell's new value; copying it onto pdl keeps the row in step
                    // with what is sent.
                    Boolean cellValue = (Boolean)e.Value;
                    pdl.bookmark = cellValue; // set the new value to the actually edited property
                    PositionDocumentLink updateDocument = new PositionDocumentLink { document_position_id = pdl.document_position_id, bookmark = pdl.bookmark, bookmark_note = pdl.bookmark_note };
                    await UpdateDocumentPositionBookmarkAsync(updateDocument);
                } else if (fieldName == "bookmark_note") {
                    String cellValue = (String)e.Value;
                    pdl.bookmark_note = cellValue; // set the new value to the actually edited property
                    PositionDocumentLink updateDocument = new PositionDocumentLink { document_position_id = pdl.document_position_id, bookmark = pdl.bookmark, bookmark_note = pdl.bookmark_note };
                    await UpdateDocumentPositionBookmarkAsync(updateDocument);
                }
                // The view is refreshed after the awaited post so the grid shows the values copied
                // onto the row object.
                gvPositionDocumentLink.RefreshData();
            }
        }

        /// <summary>
        /// The update goes through apiServiceDocumentSetting, a different client from the one
        /// closeDocumentHead uses. A failure shows a message box and is not passed on to the
        /// caller.
        /// </summary>
        private async Task UpdateDocumentPositionBookmarkAsync(PositionDocumentLink document) {
            try {
                this.Cursor = Cursors.AppStarting;
                string test = JsonConvert.SerializeObject(document);
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.PostAsJsonAsync<PositionDocumentLink>("document_position/bookmark/update", document);
                if (response.IsSuccessStatusCode) {
                    try {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        int? success = JsonConvert.DeserializeObject<int?>(responseData);
                        this.Cursor = Cursors.Default;
                    } catch (Exception exc) {
                        XtraMessageBox.Show(exc.Message);
                    }
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            } catch (Exception exc) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "UpdateDocumentPositionBookmarkAsync"));
            }
        }

        #endregion Document Position Link

        #region Proof of delivery

        private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.MenuType == GridMenuType.Row) {
                GridViewMenu firstGridMenu = e.Menu;
                // Only row menus are rebuilt. Column and other menus keep their default items.
                firstGridMenu.Items.Clear(); // clear all items
                int[] selectedHandles = gvProofOfDelivery.GetSelectedRows();
                List<ResponseProofOfDelivery> selectedProofOfDelivery = new List<ResponseProofOfDelivery>();
                for (int i = 0; i < selectedHandles.Length; i++) {
                    selectedProofOfDelivery.Add((ResponseProofOfDelivery)gvProofOfDelivery.GetRow(selectedHandles[i]));
                }
                // Only the first selected row's coordinates are checked, but the whole selection
                // is handed to the map item.
                if (selectedProofOfDelivery != null && selectedProofOfDelivery.Count > 0 && !String.IsNullOrEmpty(selectedProofOfDelivery[0].Gps_latitude) && !String.IsNullOrEmpty(selectedProofOfDelivery[0].Gps_longitude)) {
                    firstGridMenu.Items.Add(CreateSubMenuGPSCoordinates(selectedProofOfDelivery));
                }
                if (selectedProofOfDelivery != null && selectedProofOfDelivery.Count == 1) { //is an single object selected?
                    // A null Receiver_signature counts as no signature, so no item is added for
                    // that row.
                    if (selectedProofOfDelivery[0].Receiver_signature != null && selectedProofOfDelivery[0].Receiver_signature.Length > 0) {
                        firstGridMenu.Items.Add(CreateSubMenuSignature(selectedProofOfDelivery[0]));
                    }
                }
            }
        }

        /// <summary>
        /// The selection travels to the click handler in the item's Tag, so the click handler does
        /// not read the grid's selection again.
        /// </summary>
        DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery) {
            DXMenuItem menuItem = new DXMenuItem(
                ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewProductHistory_Click))
            {
                Tag = selProofOfDelivery
            };
            return menuItem;
        }

        /// <summary>
        /// A single row is stored in Tag here, unlike the list used for the map item. The two click
        /// handlers cast Tag to these different types.
        /// </summary>
        DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery) {
            DXMenuItem menuItem = new DXMenuItem(
                ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click))
            {
                Tag = selProofOfDelivery
            };
            return menuItem;
        }

        /// <summary>
        /// Casts Tag back to the list built in the popup handler. It opens the map as an MDI child
        /// of the same parent as this form.
        /// </summary>
        private async void createNewProductHistory_Click(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseProofOfDelivery> proofOfDeliveryList = (List<ResponseProofOfDelivery>)item.Tag;
            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            viewOnMap.MdiParent = this.MdiParent;
            viewOnMap.Show();
        }

        /// <summary>
        /// MdiParent is not set, so the signature window opens as a separate top-level form rather
        /// than inside the MDI parent.
        /// </summary>
        private async void createNewSignature_Click(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)item.Tag;
            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            viewOnMap.Show();
        }

        /// <summary>
        /// The column name is compared in upper case, so any casing of signature_status matches. A
        /// null value, a non-int value or an int outside the five POD_STATUS cases shows as empty
        /// text. For example, a value equal to (int)POD_STATUS.UNSIGNED_AND_UNDELIVERED displays
        /// the localized Status_POD_UNSIGNED_AND_UNDELIVERED string.
        /// </summary>
        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS") {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)POD_STATUS.PACKAGES_ON_TRUCK) e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)POD_STATUS.UNSIGNED_AND_UNDELIVERED) e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)POD_STATUS.SINGED_AND_FULLY_DELIVERED) e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)POD_STATUS.SINGED_AND_PARTIALLY_DELIVERED) e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == (int)POD_STATUS.SIGNED_AND_UNDELIVERED) e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else e.DisplayText = "";
            }
        }

        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e) {
            try {
                GridView View = sender as GridView;
                // Selected rows are skipped so the grid's selection highlight stays visible.
                // Negative handles are not data rows, so they are skipped as well.
                if (e.RowHandle > -1) {
                    if (!View.IsRowSelected(e.RowHandle)) {
                        ResponseProofOfDelivery podObj = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);
                        // Fully delivered rows get one colour, partially delivered and
                        // signed-undelivered rows share a second, and unsigned-undelivered rows
                        // get a third. PACKAGES_ON_TRUCK rows keep the default background.
                        if (podObj.Signature_status == (int)POD_STATUS.SINGED_AND_FULLY_DELIVERED) e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                        if (podObj.Signature_status == (int)POD_STATUS.SINGED_AND_PARTIALLY_DELIVERED || podObj.Signature_status == (int)POD_STATUS.SIGNED_AND_UNDELIVERED) e.Appearance.BackColor = ColorTranslator.FromHtml("#FFF676");
                        if (podObj.Signature_status == (int)POD_STATUS.UNSIGNED_AND_UNDELIVERED) e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                        // HighPriority lets this row appearance win over column and cell
                        // appearances.
                        e.HighPriority = true;
                    }
                }
            } catch (Exception exc) {
                XtraMessageBox.Show(exc.Message);
            }
        }

        #endregion Proof of delivery

        /// <summary>
        /// Disposes the designer's components container first when disposing is true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
