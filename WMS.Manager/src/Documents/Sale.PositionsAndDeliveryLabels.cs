/*
 * Handles the positions grid, worker notes, document saving and courier label actions of the Sale
 * form. Caption dictionaries and hidden-column lists are filled here and passed to
 * GridLocalisation, which also stores the grid layouts when the form closes. Adding, editing or
 * deleting positions goes through modal dialogs or API calls, and each is followed by
 * getDocumentHeadAsync to reload the head. Note, head and label actions post to the API through
 * apiService and read a Boolean result. They share _documentHead, _settings, ls and changesSaved,
 * set the AppStarting cursor while waiting, and reset it on success, error-status and exception
 * paths.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
namespace WMS.Manager.Documents
{
    public partial class Sale : XtraForm
    {
        /// <summary>
        /// Fills the first-level column caption map, where each grid field name is paired with a
        /// localized caption from ls. Later, RenameAndHideColumns hands this map to
        /// GridLocalisation. Some entries reuse resource keys from the DocumentPosition, Level2 and
        /// Detail groups, so those captions match the same fields shown in other grids.
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            this.level1ColumnCaptions.Add("AMOUNT", ls.GetString("DocumentPositionLevel1_AMOUNT"));
            this.level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            this.level1ColumnCaptions.Add("SERIAL", ls.GetString("DocumentPositionLevel1_SERIAL"));
            this.level1ColumnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPositionLevel1_SERIAL_LOT"));
            this.level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            this.level1ColumnCaptions.Add("WORKER", ls.GetString("DocumentPositionLevel1_WORKER"));
            this.level1ColumnCaptions.Add("STOCK_FROM", ls.GetString("DocumentPositionLevel1_STOCK_FROM"));
            this.level1ColumnCaptions.Add("STOCK_TO", ls.GetString("DocumentPositionLevel1_STOCK_TO"));

            // This detail id gets a caption here, but it is also listed in the first-level hidden
            // columns, so the caption only appears if that column is shown again.
            this.level1ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));

            this.level1ColumnCaptions.Add("ID_DOCUMENT_POSITION", ls.GetString("DocumentPosition_ID_DOCUMENT_POSITION"));
            this.level1ColumnCaptions.Add("ID_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            this.level1ColumnCaptions.Add("CODE_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            this.level1ColumnCaptions.Add("NAME_LOCATION_FROM", ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            this.level1ColumnCaptions.Add("ID_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            this.level1ColumnCaptions.Add("CODE_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            this.level1ColumnCaptions.Add("NAME_WAREHOUSE_FROM", ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            this.level1ColumnCaptions.Add("IS_SAMPLE", ls.GetString("DocumentPositionDetail_IS_SAMPLE"));
            this.level1ColumnCaptions.Add("PRODUCTION_LINE", ls.GetString("DocumentPositionDetail_PRODUCTION_LINE"));
            this.level1ColumnCaptions.Add("LAST_CHANGE", ls.GetString("DocumentPositionDetail_LAST_CHANGE"));
            this.level1ColumnCaptions.Add("IDT_DOCUMENT_POSITION_DETAIL", ls.GetString("DocumentPositionDetail_IDT_DOCUMENT_POSITION_DETAIL"));
            this.level1ColumnCaptions.Add("LOT_NOTE", ls.GetString("DocumentPositionDetail_LOT_NOTE"));
            this.level1ColumnCaptions.Add("LOT_DATE_NOTE", ls.GetString("DocumentPositionDetail_LOT_DATE_NOTE"));
            this.level1ColumnCaptions.Add("SCANNED_PRODUCT_CODE", ls.GetString("Column_SCANNED_PRODUCT_CODE")); 
            this.level1ColumnCaptions.Add("SCANNED_BARCODE_FULL", ls.GetString("Column_SCANNED_BARCODE_FULL"));
        }

        /// <summary>
        /// Lists the top-level grid fields that are passed as the hidden list. The entries are
        /// mostly internal ids, worker and customer references and the receiver signature.
        /// ID_DOCUMENT_HEAD is added twice, and a List keeps both entries.
        /// </summary>
        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("POSITION_ID");
            this.hiddenColumns.Add("ID_DOCUMENT_HEAD");
            this.hiddenColumns.Add("ID_PICKING_POSITION");
            this.hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            this.hiddenColumns.Add("PICKING_HEAD_ID");
            this.hiddenColumns.Add("ID_DOCUMENT_ERP_SETTING");
            this.hiddenColumns.Add("ID_ROUTE_PLAN");
            this.hiddenColumns.Add("ID_DOCUMENT_HEAD");
            this.hiddenColumns.Add("ID_WORKER_ASSIGNEE");
            this.hiddenColumns.Add("ID_WORKER_CREATE");
            this.hiddenColumns.Add("ID_WORKER_CLOSE");
            this.hiddenColumns.Add("CLOSED_DATE_TIME");
            this.hiddenColumns.Add("WORKER_ASSIGNEE_NAME");
            hiddenColumns.Add("RECEIVER_SIGNATURE");
            hiddenColumns.Add("ID_CUSTOMER");
        }

        /// <summary>
        /// Lists the first-level columns to hide; DOCUMENT_POSITION_DETAIL_ID appears twice because
        /// a List keeps duplicates.
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level1hiddenColumns.Add("ID_LOCATION_FROM");
            level1hiddenColumns.Add("ID_WAREHOUSE_FROM");
            level1hiddenColumns.Add("IS_SAMPLE");
            level1hiddenColumns.Add("PRODUCTION_LINE");
        }

        /// <summary>
        /// Applies captions and hidden columns to a view through GridLocalisation, which also
        /// receives a layout file name built from the form and view names. For example, a FormName
        /// of Sale and a view named gvPosition give Sale\gvPosition.xml. SaveGrid on closing is
        /// given the same FormName and view-name file.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList)
        {
            string xmlFileName = FormName + "\\" + gridView.Name + ".xml";

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFileName);
        }

        /// <summary>
        /// Each time the form becomes active, the ribbon row count is recalculated from gvPosition,
        /// so the count matches this form after switching windows.
        /// </summary>
        private void Sale_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(this._mainRibbonControl, ls, gvPosition);
        }

        /// <summary>
        /// Clears the column filters of each of the four grids before SaveGrid, so every layout is
        /// saved with no column filter active. Each grid is saved under FormName with its control
        /// name plus .xml.
        /// </summary>
        private void Sale_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.gvPosition.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcPosition, FormName, this.gcPosition.Name + ".xml");

            this.gvPositionDocumentLink.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcPositionDocumentLink, FormName, this.gcPositionDocumentLink.Name + ".xml");
            
            this.gvDeliveryCarrierServices.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcDeliveryCarrierServices, FormName, this.gcDeliveryCarrierServices.Name + ".xml");
            
            this.gvProofOfDelivery.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcProofOfDelivery, FormName, this.gcProofOfDelivery.Name + ".xml");
        }
 

        /// <summary>
        /// Only the current worker's note is edited: it is found by worker id, or a new unattached
        /// note is built with the head id and the logged-in user. An existing note is a reference
        /// into documentNoteList, so a confirmed dialog changes that list entry before the server
        /// replies. Cancelling the dialog leaves everything unchanged.
        /// </summary>
        private void btnEditNote_Click(object sender, EventArgs e)
        {
             
            if (this._documentHead != null)
            {
                DocumentNote note = _documentHead.documentNoteList.Find(x => x.id_worker == _settings.UserIdx);
                if (note == null)
                {
                    note = new DocumentNote()
                    {
                        id_document_head = _documentHead.document_head_id,
                        id_worker = _settings.UserIdx,
                        worker_full_name = _settings.LastLoggedInUser
                    };
                }
                // The current message pre-fills the input dialog; for a new note this is the
                // default value of message.
                using (CustomTextInput ctInput = new CustomTextInput(_settings,note.message))
                {
                    if (ctInput.ShowDialog() == DialogResult.OK)
                    {
                        note.modify_datetime = DateTime.Now;
                        note.message = ctInput.InputText;

                        // MergeDocumentNote is async void, so this handler returns before the
                        // server responds.
                        MergeDocumentNote(note);
                    }
                }
            }
        }

        /// <summary>
        /// Posts the worker note to document/updateWorkerNote. The note is serialized to JSON text
        /// first, and PostAsJsonAsync then sends that text as a JSON string. Local state changes
        /// only when the server returns true.
        /// </summary>
        private async void MergeDocumentNote(DocumentNote note)
        {
            if (_documentHead == null) return;

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/updateWorkerNote", JsonConvert.SerializeObject(note));

                if (response.IsSuccessStatusCode)
                {
                    // The content is read with .Result inside an async method, which blocks the UI
                    // thread until the body has been read.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<Boolean>(responseData);

                    if (success)
                    {
                        // Every note of the current worker is removed, and the edited note is
                        // added back only if its message is not empty. Saving an empty text
                        // therefore deletes the worker's note from the local list, and
                        // FillDocumentNote redraws it.
                        _documentHead.documentNoteList.RemoveAll(x => x.id_worker == _settings.UserIdx);
                        if (!String.IsNullOrEmpty(note.message)) _documentHead.documentNoteList.Add(note);
                        FillDocumentNote();
                    } else
                    {
                        XtraMessageBox.Show("Posodobitev ni bila uspešna");
                    }

                    Cursor = Cursors.Default;

                }
                else {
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



        /// <summary>
        /// Saving is allowed only while the loaded head has status WMSNalozVKosu. Otherwise a
        /// localized message is shown and nothing is sent. The Boolean result of updateDocumentHead
        /// is not used here.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_documentHead.Status == EnumDocumentStatus.WMSNalozVKosu)
            {
                var result = await updateDocumentHead();
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("Receive_document_not_active_change_not_allowed"));
            }
        }

        /// <summary>
        /// Sends the whole head, with its positions, to document/update and returns the server's
        /// Boolean, or false when nothing was sent or the call failed. The current grid list
        /// replaces the head's position list first, so edits made in the grid go out with the head.
        /// </summary>
        private async Task<bool> updateDocumentHead()
        {
            var success = false;

            try
            {
                if (this.gcPosition.DataSource != null)
                    _documentHead.documentPositionList =
                        (BindingList<DocumentPosition>)this.gcPosition.DataSource;

                // The status chosen in the lookup is written into the head before the check below,
                // and the previous status is restored when nothing is sent.
                var previousStatus = _documentHead.Status;
                // The lookup value is cast straight to int, so an empty lookup (null EditValue)
                // throws and ends in the catch below.
                _documentHead.Status = (int)this.lueStatus.EditValue;

                XtraMessageBoxArgs args = new XtraMessageBoxArgs
                {
                    Caption = "",
                    Text = ls.GetString("Receive_close_document_message"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                };

                // Sending happens only when the chosen status is WMSNalozVKosu, or when it is
                // Delivered and the user confirms the close prompt with Yes. For example, choosing
                // Delivered and pressing Cancel restores the earlier status and returns false. The
                // prompt is built every time but shown only for Delivered, because the || and &&
                // short-circuit.
                if (_documentHead.Status == EnumDocumentStatus.WMSNalozVKosu|| (_documentHead.Status == EnumDocumentStatus.Delivered && XtraMessageBox.Show(args) == DialogResult.Yes))
                {
                    Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("document/update",
                   JsonConvert.SerializeObject(_documentHead));

                    if (response.IsSuccessStatusCode)
                    {
  
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<Boolean>(responseData);
                        if (success)
                        {
                            // On success the form is marked as saved and the head is reloaded from
                            // the server. The reload is not awaited, so this method returns before
                            // the refreshed data arrives.
                            changesSaved = true;
                            getDocumentHeadAsync(_documentHead.document_head_id);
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
                else
                {
                    _documentHead.Status = previousStatus;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                Cursor = Cursors.Default;
            }
            return success;
        }

 

        /// <summary>
        /// Opens the new-document dialog. If it returns OK with a result, the created head replaces
        /// the current one. Proof of delivery and delivery methods are awaited in that order before
        /// FillControlsWithDocumentData, so the controls are filled after both loads finish.
        /// </summary>
        private async void btnNewDocument_Click(object sender, EventArgs e)
        {
            using (NewDocument newDocument = new NewDocument(_settings, _mainRibbonControl,_listDocType))
            {
                if (newDocument.ShowDialog() == DialogResult.OK)
                {
                    if (newDocument._result != null)
                    {
                        _documentHead = newDocument._result.documentHead;
 
                        await getProofOfDelivery(_documentHead.document_head_id);

                        await getDeliveryMethodsAsync(_documentHead.document_head_id);

                        FillControlsWithDocumentData();
                        // The new-item row moves to the top of the positions grid, so the row that
                        // triggers adding a position is visible first.
                        this.gvPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
                    }
                }
            }
        }

        private void lueStatus_EditValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Double-click opens a position dialog for the clicked cell. Super admins get
        /// EditDocumentPosition, which is blocked once the head is Delivered. Other users get the
        /// DocumentAddItem dialogs, which require status WMSNalozVKosu. In both branches, the
        /// new-item row adds a position only when AllowAddRows is not False, and the auto-filter
        /// row is ignored.
        /// </summary>
        private void gvPosition_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcPosition.PointToClient(Control.MousePosition);
            GridHitInfo info = gvPosition.CalcHitInfo(pt);
            if (_settings.SuperAdminActivated)
            {
                if (info.InRowCell)
                {
                    if (this._documentHead.Status != EnumDocumentStatus.Delivered)
                    {
                        int rowHandle = info.RowHandle;
                        if (rowHandle == GridControl.NewItemRowHandle)
                        {

                            if (gvPosition.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
                            {

                                ShowAddPosition();
                            }
                        }
                        else if (rowHandle != GridControl.AutoFilterRowHandle)
                        {
                            DocumentPosition position = (DocumentPosition)gvPosition.GetRow(rowHandle);
                            this.ShowEditPosition(position);
                        }
                    }
                }
            }
            else
            {
                if (info.InRowCell)
                {
                     int rowHandle = info.RowHandle;
                    if (rowHandle == GridControl.NewItemRowHandle)
                    {

                        if (gvPosition.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
                        {

                            ShowAddPositionTehtnica();
                        }
                    }
                    else if (rowHandle != GridControl.AutoFilterRowHandle)
                    {
                        DocumentPosition position = (DocumentPosition)gvPosition.GetRow(rowHandle);
                        this.ShowEditPositionTehtnica(position);
                    }
                }
            }
        }
         /// <summary>
         /// Insert opens the DocumentAddItem add dialog (not the super-admin one) when adding rows
         /// is allowed. Delete with at least one selected row starts DeletePosition without
         /// awaiting it. Setting Handled stops the grid's own handling of the key in both cases.
         /// </summary>
         private void gcPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {
            GridControl grid = sender as GridControl;
            if (grid == null || grid.FocusedView == null) return;
            GridView view = grid.FocusedView as GridView;
            if (e.KeyData == Keys.Insert )
            {
                if (view.OptionsBehavior.AllowAddRows != DefaultBoolean.False)
                {
                    ShowAddPositionTehtnica();
                    e.Handled = true;
                    return;
                }
            }
            if (e.KeyData == Keys.Delete)
            {
                if (view.GetSelectedRows().Length > 0)
                {
                    DeletePosition(view);
                    e.Handled = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Deletes the selected positions only while the head has status WMSNalozVKosu and the user
        /// confirms. For each position, all of its detail ids are collected and passed to
        /// deletePositionDetail. Returns true whenever the user confirmed, even if a deletion
        /// fails, and false when the status blocks deletion or the user cancels.
        /// </summary>
        private async Task<bool> DeletePosition(GridView view)
        {

            if (_documentHead != null && _documentHead.Status == EnumDocumentStatus.WMSNalozVKosu)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs
                {
                    Caption = "",
                    Text = ls.GetString("Receive_MBRemovePositionsConfirmationMessage"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                };

                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // Selected positions are collected before the loop, and the
                    // head is reloaded after each deletion.
                    List<DocumentPosition> selectedPositions = new List<DocumentPosition>();
                    // The position objects are kept instead of row handles, because each reload
                    // inside the loop can rebind the grid and move the handles.
                    foreach (int rowHandle in view.GetSelectedRows())
                        selectedPositions.Add(view.GetRow(rowHandle) as DocumentPosition);
                    for (int i = 0; i < selectedPositions.Count; i++)
                    {
                        DocumentPosition position = selectedPositions[i];
                        if (position != null)
                        {
                            List<int> documentPositionDetailIds = new List<int>();

                            foreach (DocumentPositionDetail positionDetail in position.positionDetailsDataList)
                            {
                                // A position with an empty detail list still causes a call, with
                                // an empty id list.
                                documentPositionDetailIds.Add((int)positionDetail.document_position_detail_id);
                            }

                            await deletePositionDetail(position, documentPositionDetailIds);
                            getDocumentHeadAsync(_documentHead.document_head_id);
                        }
                    }
                return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Builds an empty position tied to the current head, with a detail list ready for entries,
        /// and opens the editor modally. No status check is made here; the caller has already
        /// excluded Delivered heads.
        /// </summary>
        private void ShowAddPosition()
        {
            DocumentPosition position = new DocumentPosition()
            {
                id_document_head = _documentHead.document_head_id,
                positionDetailsDataList = new BindingList<DocumentPositionDetail>()
            };

            EditDocumentPosition editDocumentPosition = new EditDocumentPosition(this._settings, this._documentHead, position);
            // The head is reloaded when the editor closes, whatever the user did in it.
            editDocumentPosition.FormClosing += editDocumentPosition_FormClosing;
            editDocumentPosition.StartPosition = FormStartPosition.CenterParent;
            editDocumentPosition.ShowDialog();
        }
        /// <summary>
        /// Editing is refused silently when there is no head or the head has status
        /// WMSNalozNaVozilo.
        /// </summary>
        private void ShowEditPosition(DocumentPosition documentPosition)
        {
            if (this._documentHead != null && this._documentHead.Status != EnumDocumentStatus.WMSNalozNaVozilo)
            {
                EditDocumentPosition editDocumentPosition = new EditDocumentPosition(this._settings, this._documentHead, documentPosition);
                editDocumentPosition.FormClosing += editDocumentPosition_FormClosing;
                editDocumentPosition.StartPosition = FormStartPosition.CenterParent;
                editDocumentPosition.ShowDialog();
            }
        }

        /// <summary>
        /// This handler runs for both add and edit editors and always reloads the current head, so
        /// the grid shows whatever the editor saved.
        /// </summary>
        private void editDocumentPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            getDocumentHeadAsync(_documentHead.document_head_id);
        }
        /// <summary>
        /// Adds a position through DocumentAddItem, only while the head has status WMSNalozVKosu.
        /// The dialog fills the passed position object. If a product was set on it after closing,
        /// the head is reloaded and changesSaved is cleared to mark unsaved work. A dialog closed
        /// without choosing a product leaves everything as it was.
        /// </summary>
        private void ShowAddPositionTehtnica()
        {
            if (this._documentHead != null && this._documentHead.Status == EnumDocumentStatus.WMSNalozVKosu)
            {
                DocumentPosition position = new DocumentPosition()
                {
                    id_document_head = _documentHead.document_head_id,
                    positionDetailsDataList = new BindingList<DocumentPositionDetail>(),
                    
                };

                using (DocumentAddItem documentAddItem = new DocumentAddItem(this._settings, this._mainRibbonControl, position,this._documentHead))
                {

                    documentAddItem.ShowDialog();
                    if (position!=null && position.product!=null)
                    {
                        getDocumentHeadAsync(_documentHead.document_head_id);
                        changesSaved = false;
                    }



                }
            }
        }
        /// <summary>
        /// Opens the same dialog for an existing position under the same status rule. It always
        /// reloads the head and clears changesSaved after closing, even when nothing was changed.
        /// </summary>
        private void ShowEditPositionTehtnica(DocumentPosition documentPosition)
        {
            if (this._documentHead != null && this._documentHead.Status == EnumDocumentStatus.WMSNalozVKosu)
            {
                using (DocumentAddItem documentAddItem = new DocumentAddItem(this._settings, this._mainRibbonControl, documentPosition, this._documentHead))
                {

                    documentAddItem.ShowDialog();
                    getDocumentHeadAsync(_documentHead.document_head_id);
                    changesSaved = false;
                }
            }
        }
        /// <summary>
        /// The position argument only gates the call: it must exist and have a detail list. The
        /// request body sent to documentPosition/update is the serialized document head. Returns
        /// the server's Boolean, and false when the call is skipped or fails.
        /// </summary>
        private async Task<bool> updateDocumentPosition(DocumentPosition position)
        {
            var success = false;

            try
            {
                if (position?.positionDetailsDataList != null)
                {
                    Cursor = Cursors.AppStarting;

                    HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("documentPosition/update",
                      JsonConvert.SerializeObject(_documentHead));

                    if (response.IsSuccessStatusCode)
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        success = JsonConvert.DeserializeObject<Boolean>(responseData);
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                        XtraMessageBox.Show(errorDetail.eCode);
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateDocumentHead"));
                Cursor = Cursors.Default;
            }
            return success;
        }
        /// <summary>
        /// Recreating a label requires the worker-group permission entry at position 11 to be set.
        /// The Count &gt; 11 test makes sure that index exists, and .Value throws if that bit is
        /// null. A label is requested only when the head has no courier package number yet;
        /// otherwise a localized message is shown instead.
        /// </summary>
        private void btnRecreateDeliveryLabel_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 11 && _settings.WorkerGroupPermissions[11].Bit_value.Value)
            {
                if (String.IsNullOrEmpty(_documentHead.courier_package_number))
                {
                    // The returned task is not awaited, so the click handler ends at once and any
                    // messages come later from recreateDeliveryLabel.
                    recreateDeliveryLabel(_documentHead.document_head_id);
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("recreateDeliveryLabel_label_already_exists"));
                }
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES_recreate_label"));
            }
        }
        /// <summary>
        /// Asks the server to check and send package labels for the document id and returns its
        /// Boolean. The head is reloaded on both true and false, so any partial result is shown,
        /// and each outcome gets its own localized message.
        /// </summary>
        private async Task<bool> recreateDeliveryLabel(int documentHeadId)
        {
            var success = false;

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/check-and-send-package-labels", JsonConvert.SerializeObject(documentHeadId));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    success = JsonConvert.DeserializeObject<Boolean>(responseData);
                    if (success)
                    {
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("recreateDeliveryLabel_label_created_successfully"));
                    }
                    else
                    {
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("recreateDeliveryLabel_label_created_unsuccessfully"));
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "recreateDeliveryLabel"));
                Cursor = Cursors.Default;
            }

            return success;
        }
        /// <summary>
        /// Sends a reprint request for the document's labels. A reply of true reloads the head and
        /// confirms the print job; false shows an error text without reloading.
        /// </summary>
        private async void reprintDeliveryLabel(int documentHeadId)
        {

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/reprint-labels", JsonConvert.SerializeObject(documentHeadId));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<Boolean>(responseData);
                    if (success)
                    {
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("reprintDeliveryLabel_label_sent_to_print"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("reprintDeliveryLabel_label_sent_to_print_error"));
                    }
                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // A missing default printer is recognised by its error code and shown as a
                    // localized message; every other code is shown raw.
                    if (errorDetail.eCode.Equals(EnumErrorMsg.DEFAULT_PRINTER_MISSING_ERROR))
                    {
                        XtraMessageBox.Show(ls.GetString("BLX_94"));
                    }
                    else
                    {
                        XtraMessageBox.Show(errorDetail.eCode);
                    }
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "reprintDeliveryLabel"));
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Cancels the parcels listed in the read-only courier package number box. Semicolons
        /// become commas before sending, so A;B becomes A,B in the request. The request is posted
        /// to the DPD cancel endpoint; on true the head is reloaded, so the package number box
        /// shows the updated value.
        /// </summary>
        private async void cancelParcelsDPD(int documentHeadId)
        {
            var parcelNumbers = this.meCourierPackageNumberReadOnly.Text.Replace(";", ",");

            RequestCloseParcel cancelParcels = new RequestCloseParcel
            {
                document_head_id = documentHeadId,
                parcelNumbers = parcelNumbers
            };

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("package-delivery-methods/DPD/cancel-parcels", JsonConvert.SerializeObject(cancelParcels));

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var success = JsonConvert.DeserializeObject<Boolean>(responseData);
                    if (success)
                    {
                        getDocumentHeadAsync(documentHeadId);
                        XtraMessageBox.Show(ls.GetString("cancelParcelsDPD_parcel_has_been_canceled"));
                    }
                    else
                    {
                        XtraMessageBox.Show(ls.GetString("cancelParcelsDPD_parcel_was_not_canceled"));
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "cancelParcelsDPD"));
                Cursor = Cursors.Default;
            }
        }

 
    }
}
