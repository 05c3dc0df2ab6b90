/*
 * Sets up and drives part of the Receive form that edits one document head. It fills caption and
 * hidden-column tables that GridLocalisation applies to grid views, and it saves the grid layouts
 * when the form closes. The current user's note is edited in a text dialog, posted to the document
 * API and, on a true reply, merged into the head's note list and redrawn in meNote. Positions are
 * added, edited or zeroed through double-click, Insert and Delete on gvPosition, and these actions
 * end by reloading the head with getDocumentHeadAsync. Saving posts the whole _documentHead with
 * the status from lueStatus, and changesSaved turns false after a position dialog and true after a
 * successful save.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class Receive : DevExpress.XtraEditors.XtraForm
    {
        #region columnCaptions

        /// <summary>
        /// Maps grid field names to captions read through ls by resource key; some keys are dotted
        /// paths such as PRODUCT.CODE. One table holds fields of the position grid and of the other
        /// grids on the form, and entries are only added here, never removed or replaced.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            // PRODUCT and PRODUCT_NAME further down both read the DocumentPosition_PRODUCT_NAME
            // resource, so both columns show the same caption.
            columnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));

            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));
            columnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("SELECTEDPACKAGESFORPR", ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));
            columnCaptions.Add("UPN", ls.GetString("Column_UPN"));
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));
            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));
            // NOTE takes the DocumentPosition_POSITION_NOTE resource, not a resource named after
            // the key.
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));

            columnCaptions.Add("SERVICEID", ls.GetString("Column_SERVICEID"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("Column_DESCRIPTION"));
            columnCaptions.Add("ISENABLED", ls.GetString("Column_ISENABLED"));
            columnCaptions.Add("ISDEFAULT", ls.GetString("Column_ISDEFAULT"));
            columnCaptions.Add("DELIVERYCARRIERNAME", ls.GetString("Column_DELIVERYCARRIERNAME"));
            columnCaptions.Add("ID_STATUS", ls.GetString("Column_ID_STATUS"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("Column_ID_PICKING_HEAD"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("Column_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("BOOKMARK", ls.GetString("Column_BOOKMARK"));
            columnCaptions.Add("BOOKMARK_NOTE", ls.GetString("Column_BOOKMARK_NOTE"));

            columnCaptions.Add("ID_ROUTE_PLAN", ls.GetString("Column_ID_ROUTE_PLAN"));
            columnCaptions.Add("ROUTE_PLAN_NAME", ls.GetString("Column_ROUTE_PLAN_NAME"));
            columnCaptions.Add("WMS_NUMBER", ls.GetString("Column_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_NUMBER", ls.GetString("Column_ERP_HEAD_NUMBER"));
            columnCaptions.Add("ID_WORKER_ASSIGNEE", ls.GetString("Column_ID_WORKER_ASSIGNEE"));
            columnCaptions.Add("WORKER_ASSIGNEE_NAME", ls.GetString("Column_WORKER_ASSIGNEE_NAME"));
            columnCaptions.Add("ID_WORKER_CREATE", ls.GetString("Column_ID_WORKER_CREATE"));
            columnCaptions.Add("WORKER_CREATE_NAME", ls.GetString("Column_WORKER_CREATE_NAME"));
            columnCaptions.Add("CREATED_DATE_TIME", ls.GetString("Column_CREATED_DATE_TIME"));
            columnCaptions.Add("ID_WORKER_CLOSE", ls.GetString("Column_ID_WORKER_CLOSE"));
            columnCaptions.Add("WORKER_CLOSE_NAME", ls.GetString("Column_WORKER_CLOSE_NAME"));
            columnCaptions.Add("CLOSED_DATE_TIME", ls.GetString("Column_CLOSED_DATE_TIME"));




            columnCaptions.Add("RECEIVER_NAME", ls.GetString("Column_RECEIVER_NAME"));
            columnCaptions.Add("RECEIVER_SIGNATURE", ls.GetString("Column_RECEIVER_SIGNATURE"));
            columnCaptions.Add("DELIVERED_DATE_TIME", ls.GetString("Column_DELIVERED_DATE_TIME"));
            columnCaptions.Add("GPS_LATITUDE", ls.GetString("Column_GPS_LATITUDE"));
            columnCaptions.Add("GPS_LONGITUDE", ls.GetString("Column_GPS_LONGITUDE"));
            columnCaptions.Add("DELIVERY_NOTE", ls.GetString("Column_DELIVERY_NOTE"));
            columnCaptions.Add("SIGNATURE_STATUS", ls.GetString("Column_SIGNATURE_STATUS"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("Column_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("NUMBER_OF_CONFIRMED_PACKAGES", ls.GetString("Column_NUMBER_OF_CONFIRMED_PACKAGES"));
            columnCaptions.Add("ROUTE_PLAN_DATE_TIME", ls.GetString("Column_ROUTE_PLAN_DATE_TIME"));
            columnCaptions.Add("ID_CUSTOMER", ls.GetString("Column_ID_CUSTOMER"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("Column_CUSTOMER_NAME"));


        }

        /// <summary>
        /// Caption table for the level-1 view. AMOUNT, EXPECTED_AMOUNT and the serial keys appear
        /// here with DocumentPositionLevel1_ resources, so the same field name can carry a
        /// different caption than it has in columnCaptions.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPositionLevel1_SERIAL_LOT"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel1_WORKER"));
            level1ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel1_STOCK_FROM"));
            level1ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel1_STOCK_TO"));

            level1ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            level1ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPosition_ID_DOCUMENT_POSITION"));

            // These location and warehouse keys read DocumentPositionLevel2_ resources although
            // they go into the level-1 table.
            level1ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level1ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level1ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level1ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            level1ColumnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
            level1ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentPositionDetail_LAST_CHANGE"));
            level1ColumnCaptions.Add("IDT_DOCUMENT_POSITION_DETAIL", ls.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL"));

            level1ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionDetail_LOT_NOTE"));
            level1ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionDetail_LOT_DATE_NOTE"));
        }

        /// <summary>
        /// Field names whose columns are hidden: mostly ID fields, plus some value fields such as
        /// CLOSED_DATE_TIME, WORKER_ASSIGNEE_NAME and RECEIVER_SIGNATURE that keep a caption in
        /// columnCaptions but are not shown.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_POSITION");
            hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            hiddenColumns.Add("PICKING_HEAD_ID");
            hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");


            hiddenColumns.Add("ID_ROUTE_PLAN");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_WORKER_ASSIGNEE");
            hiddenColumns.Add("ID_WORKER_CREATE");
            hiddenColumns.Add("ID_WORKER_CLOSE");
            hiddenColumns.Add("CLOSED_DATE_TIME");
            hiddenColumns.Add("WORKER_ASSIGNEE_NAME");

            hiddenColumns.Add("RECEIVER_SIGNATURE");
            hiddenColumns.Add("ID_CUSTOMER");
        }


        /// <summary>
        /// Hidden fields for the level-1 view: the two position ID keys, every location and
        /// warehouse key that SetLevel1ColumnCaptions gives a caption, plus IS_SAMPLE and
        /// PRODUCTION_LINE.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_LOCATION_FROM");
            level1hiddenColumns.Add("CODE_LOCATION_FROM");
            level1hiddenColumns.Add("NAME_LOCATION_FROM");
            level1hiddenColumns.Add("ID_WAREHOUSE_FROM");
            level1hiddenColumns.Add("CODE_WAREHOUSE_FROM");
            level1hiddenColumns.Add("NAME_WAREHOUSE_FROM");
            level1hiddenColumns.Add("IS_SAMPLE");
            level1hiddenColumns.Add("PRODUCTION_LINE");
        }

        /// <summary>
        /// Applies one caption table and one hidden list to one view through a new
        /// GridLocalisation, passing a layout path built from FormName and the view's Name; for
        /// FormName Receive and view gvPosition the path is Receive\gvPosition.xml. The same method
        /// serves any view, so the caller decides which tables go with which view.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string path = FormName + "\\" + gridView.Name + ".xml";
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, path);
        }

        #endregion columnCaptions

        #region Events

        /// <summary>
        /// Refreshes the ribbon's row count from gvPosition each time this form becomes active, so
        /// the shown count follows the active form.
        /// </summary>
        private void Receive_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }

        /// <summary>
        /// Saves the layout of the four grids when the form closes; each view's column filter is
        /// cleared just before its grid is saved, so no active filter is present at save time.
        /// </summary>
        private void Receive_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Save Grid
            gvPosition.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            // Layout files are named after the GridControl, e.g. gcPosition.xml, and SaveGrid
            // receives FormName as a separate argument.
            gridLocalisation.SaveGrid(gcPosition, FormName, gcPosition.Name + ".xml");
            gvPositionDocumentLink.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");
            gvDeliveryCarrierServices.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcDeliveryCarrierServices, FormName, gcDeliveryCarrierServices.Name + ".xml");
            gvProofOfDelivery.ClearColumnsFilter();
            gridLocalisation.SaveGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
        }

        #endregion Events

        #region DocumentNote

        /// <summary>
        /// Edits only the current user's note: the list is searched for id_worker equal to UserIdx.
        /// Without a loaded head the click does nothing.
        /// </summary>
        private void btnEditNote_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                DocumentNote myNote = _documentHead.documentNoteList.Find(x => x.id_worker == this._settings.UserIdx);
                //Insert New Row to the Table
                if (myNote == null)
                {
                    // A new note is not put into documentNoteList here; MergeDocumentNote adds it
                    // only after the server accepts it.
                    myNote = new DocumentNote()
                    {
                        id_document_head = _documentHead.document_head_id,
                        id_worker = this._settings.UserIdx,
                        worker_full_name = this._settings.LastLoggedInUser
                    };
                }
                // The dialog starts with the note's current message, which is null for a new note.
                using (CustomTextInput inpText = new CustomTextInput(this._settings, myNote.message))
                {
                    DialogResult result = inpText.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // An existing note is the same object as the entry in documentNoteList, so
                        // these assignments change that entry before the server replies.
                        // MergeDocumentNote is async void and not awaited, so the click handler
                        // returns while the post is still pending.
                        myNote.modify_datetime = DateTime.Now;
                        myNote.message = inpText.InputText;
                        MergeDocumentNote(myNote);
                    }
                }
            }
        }

        /// <summary>
        /// Posts one note to document/updateWorkerNote and, on a true reply, replaces this user's
        /// notes in the head's list with it. A false reply, an HTTP error or an exception only
        /// shows a message box and does not change the list here.
        /// </summary>
        async private void MergeDocumentNote(DocumentNote note)
        {
            if (_documentHead == null)
                return;
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The note is first turned into a JSON string, so PostAsJsonAsync sends that
                // string as a JSON string value.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/updateWorkerNote", JsonConvert.SerializeObject(note));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success)
                    {
                        // Every note of this worker is removed, then the new one is added back
                        // only when its message is not empty; saving an empty text drops the
                        // user's note, e.g. a list of two notes, one of them this user's, becomes
                        // a list of one.
                        _documentHead.documentNoteList.RemoveAll(x => x.id_worker == this._settings.UserIdx);
                        if (note.message != null && note.message != string.Empty)
                            _documentHead.documentNoteList.Add(note);
                        FillDocumentNote();
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("Receive_MergeDocumentNote_not_successful"));
                    }
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentNote"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds meNote from documentNoteList, one line per note in the form name (id) :
        /// message; worker_full_name X, id_worker 7 and message Done give X (7) : Done followed by
        /// CR LF. _documentHead must be non-null, and a null list just clears the box.
        /// </summary>
        private void FillDocumentNote()
        {
            if (_documentHead.documentNoteList != null)
            {
                this.meNote.Text = "";
                foreach (var note in _documentHead.documentNoteList)
                {
                    this.meNote.Text = this.meNote.Text + note.worker_full_name + " (" + note.id_worker.ToString() + ") : " + note.message + "\r\n";
                }
            }
            else
            {
                this.meNote.Text = "";
            }
        }

        #endregion DocumentNote

        #region GridView

        /// <summary>
        /// Opens the new-document dialog. On OK with a result, the returned head becomes the form's
        /// head, its proof-of-delivery data is requested, getDocumentHeadByTypeAsync is started and
        /// gvPosition shows its new-item row at the top.
        /// </summary>
        private void btnNewDocument_Click(object sender, EventArgs e)
        {
            using (NewDocument frm = new NewDocument(this._settings, this._mainRibbonControl, this._listDocType))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (frm._result != null)
                    {
                        _documentHead = frm._result.documentHead;
                        getProofOfDelivery(_documentHead.document_head_id);
                        getDocumentHeadByTypeAsync();
                        gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
                    }
                }
            }
        }

        /// <summary>
        /// Double-click on a row cell: the new-item row opens the add dialog, the auto-filter row
        /// is ignored, and any other row opens the edit dialog. editOnDoubleClick is a local set to
        /// true, so its branch always runs.
        /// </summary>
        private void gvPosition_DoubleClick(object sender, EventArgs e)
        {
            bool editOnDoubleClick = true;
            if (editOnDoubleClick)
            {
                // Control.MousePosition is in screen coordinates; it is converted to gcPosition
                // client coordinates before hit-testing.
                Point pt = gcPosition.PointToClient(Control.MousePosition);
                GridHitInfo info = gvPosition.CalcHitInfo(pt);
                if (info.InRowCell)
                {
                    int rowHandle = info.RowHandle;
                    if (rowHandle == GridControl.NewItemRowHandle)
                    {
                        // Only an explicit False blocks adding; Default and True both let the add
                        // dialog open.
                        if(this.gvPosition.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
                        {
                            ShowAddPosition();
                        }
                    }
                    else if (rowHandle == GridControl.AutoFilterRowHandle)
                    {
                        return;
                    }
                    else
                    {
                        // The cast expects every gvPosition data row to be a DocumentPosition.
                        DocumentPosition position = (DocumentPosition)this.gvPosition.GetRow(rowHandle);
                        ShowEditPosition(position);
                    }
                }
            }
        }

        /// <summary>
        /// Zeroes the selected positions rather than removing rows: each detail amount and the
        /// position's sum_amount are set to 0 and then posted. Returns false when there is no head,
        /// the head is not Active or the user cancels; after Yes it returns true whatever the posts
        /// return.
        /// </summary>
        private async Task<bool> DeletePosition(GridView view)
        {
            if (_documentHead != null && _documentHead.Status == (int)DocumentHeadStatus.Active)
            {
                System.Windows.Forms.DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(new DevExpress.XtraEditors.XtraMessageBoxArgs()
                {
                    Caption = "",
                    Text = ls.GetString("Receive_MBRemovePositionsConfirmationMessage"),
                    Buttons = new DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel }
                });
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // The selected positions are taken from the given view once, before the first
                    // update, so the loop works on that snapshot of the selection.
                    List<DocumentPosition> selectedPositions = new List<DocumentPosition>();
                    foreach (int rowHandle in view.GetSelectedRows())
                        selectedPositions.Add(view.GetRow(rowHandle) as DocumentPosition);
                    for (int i = 0; i < selectedPositions.Count; i++)
                    {
                        DocumentPosition position = selectedPositions[i];
                        if (position != null)
                        {

                            foreach (DocumentPositionDetail positionDetail in position.positionDetailsDataList)
                            {
                                positionDetail.amount = 0;
                            }
                            position.sum_amount = 0;
                            // Posts are awaited one at a time, so they go out in selection order
                            // and never overlap.
                            await updateDocumentPosition(position);
                        }
                    }
                    // The head is reloaded once after all selected positions are zeroed.
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Sends the whole _documentHead to documentPosition/update; the position argument only
        /// gates the call, which is skipped when the position or its details list is null. Returns
        /// the server's bool, or false for a skipped call, an HTTP error or an exception.
        /// </summary>
        async Task<bool> updateDocumentPosition(DocumentPosition position)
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
                        success = JsonConvert.DeserializeObject<bool>(responseData);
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

        /// <summary>
        /// Opens the item dialog on an existing position of an active head. The dialog result is
        /// not checked: the head is reloaded and changesSaved set to false after both OK and
        /// cancel.
        /// </summary>
        private void ShowEditPosition(DocumentPosition documentPosition)
        {
            if (_documentHead != null && _documentHead.Status == (int)DocumentHeadStatus.Active)
            {
                using (DocumentAddItem frm = new DocumentAddItem(this._settings, this._mainRibbonControl, documentPosition, _documentHead))
                {
                    frm.ShowDialog();
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    changesSaved = false;
                }
            }
        }

        private void ShowAddPosition()
        {
            if (_documentHead != null && _documentHead.Status == (int)DocumentHeadStatus.Active)
            {
                // A blank position tied to the head, with an empty details list for the dialog to
                // fill.
                DocumentPosition documentPosition = new DocumentPosition()
                {
                    id_document_head = _documentHead.document_head_id,
                    positionDetailsDataList = new BindingList<DocumentPositionDetail>()
                };
                using (DocumentAddItem frm = new DocumentAddItem(this._settings, this._mainRibbonControl, documentPosition, _documentHead))
                {
                    frm.ShowDialog();
                    // The head is reloaded only when the dialog left a product on the position;
                    // documentPosition itself is never null at this point.
                    if (documentPosition != null && documentPosition.product != null)
                    {

                        getDocumentHeadAsync(_documentHead.document_head_id);
                        changesSaved = false;
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard handler on gcPosition: Insert opens the add dialog when adding is allowed,
        /// Delete zeroes the selected rows, and both set Handled so the grid does not also act on
        /// the key. KeyData includes modifiers, so Shift+Delete or Ctrl+Insert do not match.
        /// </summary>
        private void gcPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;
            GridView view = grid.FocusedView as GridView;
            if (e.KeyData == Keys.Insert)
            {
                if (view.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
                {
                    ShowAddPosition();
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyData == Keys.Delete)
            {
                if (view.GetSelectedRows().Length > 0)
                {
                    // DeletePosition is not awaited: its confirmation runs before its first await,
                    // but the posts continue after this handler returns and its bool result is
                    // dropped.
                    DeletePosition(view);
                    e.Handled = true;
                    return;
                }
            }
        }

        #endregion GridView

        /// <summary>
        /// Saves only an active head; a head with any other status only shows a message.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_documentHead == null)
                return;
            if (_documentHead.Status == (int)DocumentHeadStatus.Active)
            {
                await updateDocumentHead();
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("Receive_document_not_active_change_not_allowed"));
            }
        }

        /// <summary>
        /// Collects the grid's positions and the chosen status into _documentHead and posts it to
        /// document/update. Active is sent directly, Closed only after the user confirms; any other
        /// status or a cancelled confirmation restores the previous status and sends nothing. On a
        /// true reply changesSaved becomes true and the head is reloaded.
        /// </summary>
        async Task<bool> updateDocumentHead()
        {
            bool success = false;
            try
            {
                // The grid's BindingList becomes the head's position list, so edits made in the
                // grid travel with the posted head.
                if (gcPosition.DataSource != null)
                    _documentHead.documentPositionList = (BindingList<DocumentPosition>)gcPosition.DataSource;

                // The status from the lookup is written into the head before the confirmation; if
                // the head is not sent, its previous status is put back.
                var previousStatus = _documentHead.Status;
                _documentHead.Status = (int)lueStatus.EditValue;

                DevExpress.XtraEditors.XtraMessageBoxArgs closeArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs()
                {
                    Caption = "",
                    Text = ls.GetString("Receive_close_document_message"),
                    Buttons = new DialogResult[] { System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.Cancel }
                };
                // Because the condition short-circuits, the close confirmation is shown only when
                // Closed was chosen in lueStatus.
                if (_documentHead.Status == (int)DocumentHeadStatus.Active || (_documentHead.Status == (int)DocumentHeadStatus.Closed && DevExpress.XtraEditors.XtraMessageBox.Show(closeArgs) == System.Windows.Forms.DialogResult.Yes))
                {
                    this.Cursor = Cursors.AppStarting;
                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/update", JsonConvert.SerializeObject(_documentHead));
                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            changesSaved = true;
                            getDocumentHeadAsync(_documentHead.document_head_id);
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        // On an HTTP error the status from lueStatus stays in the head, as it also
                        // does after an exception.
                        var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    _documentHead.Status = previousStatus;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                this.Cursor = Cursors.Default;
            }
            return success;
        }
    }
}
