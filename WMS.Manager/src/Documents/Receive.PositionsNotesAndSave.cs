/*
 * Manages the positions, notes, status and proof-of-delivery grids of a receive document on its
 * form. Grid layouts are stored as XML files under a "Receive" folder: captions and hidden columns
 * are applied per view, and filters are cleared before layouts are saved on closing. Edits go
 * through dialogs and then the API, and most successful changes end by reloading the shared
 * _documentHead through getDocumentHeadAsync so the grids show server state. Most actions require
 * _documentHead to be set and its Status to be ACTIVE_DOCUMENT, and closing a document always asks
 * for confirmation first. The busy cursor is set before a request and restored once its outcome is
 * handled.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
	public partial class Receive : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Fills hiddenColumns with the field names of the position grid that stay out of view.
		/// Adding a field name here hides that column.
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
			this.hiddenColumns.Add("RECEIVER_SIGNATURE");
			this.hiddenColumns.Add("ID_CUSTOMER");
		}

		/// <summary>
		/// Fills level1hiddenColumns, a separate list of detail-level field names, such as the
		/// source location and warehouse columns, that stay out of view.
		/// </summary>
		private void SetLevel1HiddenColumns()
		{
			this.level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
			this.level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
			this.level1hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
			this.level1hiddenColumns.Add("ID_LOCATION_FROM");
			this.level1hiddenColumns.Add("CODE_LOCATION_FROM");
			this.level1hiddenColumns.Add("NAME_LOCATION_FROM");
			this.level1hiddenColumns.Add("ID_WAREHOUSE_FROM");
			this.level1hiddenColumns.Add("CODE_WAREHOUSE_FROM");
			this.level1hiddenColumns.Add("NAME_WAREHOUSE_FROM");
			this.level1hiddenColumns.Add("IS_SAMPLE");
			this.level1hiddenColumns.Add("PRODUCTION_LINE");
		}

		/// <summary>
		/// The layout file name is built from the view's name, so each GridView keeps its own
		/// layout file. For example, a view named gvPosition uses Receive\gvPosition.xml, and
		/// renaming a view changes the file it uses.
		/// </summary>
		private void RenameAndHideColumns(DevExpress.XtraGrid.Views.Grid.GridView gridView, System.Collections.Generic.Dictionary<string, string> columnCaptionsDict, System.Collections.Generic.List<string> hiddenColumnsList)
		{
			string xmlFileName = "Receive\\" + gridView.Name + ".xml";
			new GridLocalisation().RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFileName);
		}

		/// <summary>
		/// Recomputes the ribbon's row count from gvPosition each time this form becomes active, so
		/// the shared ribbon shows this form's count after switching windows.
		/// </summary>
		private void Receive_Activated(object sender, System.EventArgs e)
		{
			MainRibbonFunctions.SetRowCount(this._mainRibbonControl, this.ls, this.gvPosition);
		}

		/// <summary>
		/// Each grid's filter is cleared before its layout is saved, so a filter set during this
		/// session is not stored with the layout.
		/// </summary>
		private void Receive_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.gvPosition.ClearColumnsFilter();
			new GridLocalisation().SaveGrid(this.gcPosition, "Receive", this.gcPosition.Name + ".xml");
			this.gvPositionDocumentLink.ClearColumnsFilter();
			new GridLocalisation().SaveGrid(this.gcPositionDocumentLink, "Receive", this.gcPositionDocumentLink.Name + ".xml");
			this.gvDeliveryCarrierServices.ClearColumnsFilter();
			new GridLocalisation().SaveGrid(this.gcDeliveryCarrierServices, "Receive", this.gcDeliveryCarrierServices.Name + ".xml");
			this.gvProofOfDelivery.ClearColumnsFilter();
			new GridLocalisation().SaveGrid(this.gcProofOfDelivery, "Receive", this.gcProofOfDelivery.Name + ".xml");
		}

		/// <summary>
		/// Looks up the current user's note by comparing id_worker with UserIdx. An existing note
		/// is edited as the same object; otherwise a new note is built for this head with the
		/// user's id and name.
		/// </summary>
		private void btnEditNote_Click(object sender, System.EventArgs e)
		{
			if (this._documentHead != null)
			{
				WMS.Domain.Manager.Internal.DocumentNote documentNote = this._documentHead.documentNoteList.Find((WMS.Domain.Manager.Internal.DocumentNote x) => x.id_worker == (int?)this._settings.UserIdx);
				DocumentNote note;
				if (documentNote == null)
				{
					note = new WMS.Domain.Manager.Internal.DocumentNote
					{
						id_document_head = this._documentHead.document_head_id,
						id_worker = this._settings.UserIdx,
						worker_full_name = this._settings.LastLoggedInUser
					};
				}
				else
				{
					note = documentNote;
				}
				// The dialog opens with the note's current message, which is null for a new note.
				// Only OK changes anything. An existing note is the object held in
				// documentNoteList, so its text and time change in the list before the server
				// answers.
				using (CustomTextInput customTextInput = new CustomTextInput(this._settings, note.message))
				{
					if (customTextInput.ShowDialog() == DialogResult.OK)
					{
						note.modify_datetime = new System.DateTime?(System.DateTime.Now);
						note.message = customTextInput.InputText;
						// MergeDocumentNote is async void, so the click handler returns before the
						// request completes.
						this.MergeDocumentNote(note);
					}
				}
			}
		}

		/// <summary>
		/// Serializes the note itself, and PostAsJsonAsync&lt;string&gt; then sends that JSON text
		/// as a JSON string to document/updateWorkerNote. A true answer updates the local list and
		/// redraws the notes. A false answer shows a localized message, an HTTP error shows its
		/// code, and an exception shows the caught detail. Nothing happens if no head is loaded.
		/// </summary>
		private async void MergeDocumentNote(DocumentNote note)
		{
			if (this._documentHead != null)
			{
				try
				{
					base.Cursor = Cursors.AppStarting;
					HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync<string>("document/updateWorkerNote", JsonConvert.SerializeObject(note));
					if (response.IsSuccessStatusCode)
					{
						string responseData = response.Content.ReadAsStringAsync().Result;
						bool success = JsonConvert.DeserializeObject<bool>(responseData);
						if (success)
						{
							// Removing all of this user's notes before adding keeps at most one
							// entry per user. For example, saving the text "ok" replaces an old
							// note with one new entry, while saving empty text leaves the user
							// with no note in the list.
							this._documentHead.documentNoteList.RemoveAll((WMS.Domain.Manager.Internal.DocumentNote x) => x.id_worker == (int?)this._settings.UserIdx);
							if (!string.IsNullOrEmpty(note.message))
							{
								this._documentHead.documentNoteList.Add(note);
							}
							this.FillDocumentNote();
						}
						else
						{
							XtraMessageBox.Show(this.ls.GetString("Receive_MergeDocumentNote_not_successful"));
						}
						base.Cursor = Cursors.Default;
					}
					else
					{
						CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
						XtraMessageBox.Show(errorDetail.eCode);
						base.Cursor = Cursors.Default;
					}
				}
				catch (System.Exception ex)
				{
					XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "MergeDocumentNote", new object[0]));
					base.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Copies the head's note and internal_note into the two memo editors and uses empty text
		/// for a null value. It reads _documentHead without a check, so callers must have a head
		/// loaded.
		/// </summary>
		private void FillDocumentNote()
		{
			if (this._documentHead.note != null)
			{
				this.meNote.Text = this._documentHead.note;
			}
			else
			{
				this.meNote.Text = "";
			}
			if (this._documentHead.internal_note != null)
			{
				this.meInternalNote.Text = this._documentHead.internal_note;
				return;
			}
			this.meInternalNote.Text = "";
		}

		/// <summary>
		/// On OK with a result, the created head becomes current. Its proof of delivery is loaded
		/// and awaited before getDocumentHeadByTypeAsync starts without being awaited. The new-item
		/// row is then moved to the top of gvPosition.
		/// </summary>
		private async void btnNewDocument_Click(object sender, System.EventArgs e)
		{
			using (NewDocument newDocument = new NewDocument(this._settings, this._mainRibbonControl, this._listDocType))
			{
				if (newDocument.ShowDialog() == DialogResult.OK && newDocument._result != null)
				{
					this._documentHead = newDocument._result.documentHead;
					await this.getProofOfDelivery(this._documentHead.document_head_id);
					this.getDocumentHeadByTypeAsync();
					this.gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
				}
			}
		}

		/// <summary>
		/// Converts the mouse position to a grid hit and acts only on row cells. The first special
		/// row handle opens the add dialog, and only when the view allows adding rows. The second
		/// special handle is ignored. Any other handle is treated as a data row whose
		/// DocumentPosition is opened for editing.
		/// </summary>
		private void gvPosition_DoubleClick(object sender, System.EventArgs e)
		{
			bool isGrid = true;
			if (isGrid)
			{
				// Control.MousePosition is in screen coordinates, while CalcHitInfo expects
				// coordinates relative to the grid control, so the point is converted first.
				System.Drawing.Point location = this.gcPosition.PointToClient(Control.MousePosition);
				DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.gvPosition.CalcHitInfo(location);
				if (gridHitInfo.InRowCell)
				{
					int rowHandle = gridHitInfo.RowHandle;
					if (rowHandle == -2147483647)
					{
						if (this.gvPosition.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
						{
							this.ShowAddPosition();
							return;
						}
					}
					else if (rowHandle != -2147483646)
					{
						WMS.Domain.Manager.Internal.DocumentPosition documentPosition = (WMS.Domain.Manager.Internal.DocumentPosition)this.gvPosition.GetRow(rowHandle);
						this.ShowEditPosition(documentPosition);
					}
				}
			}
		}

		/// <summary>
		/// Works only on an active document and after the user answers Yes. The selected positions
		/// are deleted one at a time, each with its own awaited request, so requests never overlap.
		/// The head is then reloaded without waiting, and the method returns true whatever each
		/// delete returned. It returns false when no head is loaded, the document is not active, or
		/// the user cancels.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> DeletePosition(GridView view)
		{
			if (this._documentHead != null && this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
			{
				DevExpress.XtraEditors.XtraMessageBoxArgs xtraMessageBoxArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs();
				xtraMessageBoxArgs.Caption = "";
				xtraMessageBoxArgs.Text = this.ls.GetString("Receive_MBRemovePositionsConfirmationMessage");
				xtraMessageBoxArgs.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
				if (DevExpress.XtraEditors.XtraMessageBox.Show(xtraMessageBoxArgs) == DialogResult.Yes)
				{
					int[] selectedRows = view.GetSelectedRows();
					for (int i = 0; i < selectedRows.Length; i++)
					{
						WMS.Domain.Manager.Internal.DocumentPosition documentPosition = view.GetRow(selectedRows[i]) as WMS.Domain.Manager.Internal.DocumentPosition;
						if (documentPosition != null)
						{
							System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
							foreach (WMS.Domain.Manager.Internal.DocumentPositionDetail documentPositionDetail in documentPosition.positionDetailsDataList)
							{
								// Every detail must carry an id here, because .Value throws on a
								// missing one. For example, a position with details 11, 12 and 15
								// sends the list [11, 12, 15].
								list.Add(documentPositionDetail.document_position_detail_id.Value);
							}
							await this.deletePositionDetail(documentPosition, list);
						}
					}
					this.getDocumentHeadAsync(this._documentHead.document_head_id);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sends the worker, head id and detail ids to
		/// picking_document_position_details/detail_id_list through apiServiceAndroidIssuePicking.
		/// It returns true only when the response is successful and its body deserializes to a
		/// non-null object. A null argument returns false without a request, but an empty id list
		/// is still sent.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> deletePositionDetail(WMS.Domain.Manager.Internal.DocumentPosition documentPosition, System.Collections.Generic.List<int> documentPositionDetailIds)
		{
			if (documentPositionDetailIds == null || documentPosition == null)
			{
				return false;
			}
			try
			{
				RequestDocumentPositionDetailIds requestDocumentPositionDetailIds = new RequestDocumentPositionDetailIds
				{
					id_worker = this._settings.UserIdx,
					id_document_head = new int?(documentPosition.id_document_head),
					documentPositionDetailIds = documentPositionDetailIds
				};
				base.Cursor = Cursors.AppStarting;
				HttpResponseMessage response = await this.apiServiceAndroidIssuePicking.Client.PostAsJsonAsync<RequestDocumentPositionDetailIds>("picking_document_position_details/detail_id_list", requestDocumentPositionDetailIds);
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					WMS.Domain.Manager.Response.ResponseDocumentPositionDetail documentPositionDetail = JsonConvert.DeserializeObject<WMS.Domain.Manager.Response.ResponseDocumentPositionDetail>(responseData);
					if (documentPositionDetail != null)
					{
						base.Cursor = Cursors.Default;
						return true;
					}
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					base.Cursor = Cursors.Default;
				}
			}
			catch (System.Exception ex)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "deletePositionDetail", new object[0]));
				base.Cursor = Cursors.Default;
			}
			base.Cursor = Cursors.Default;
			return false;
		}

		/// <summary>
		/// Requires a position with a details list; otherwise nothing is sent and false is
		/// returned. The request body is the whole current _documentHead serialized to a JSON
		/// string, not just the given position, and the result is the server's bool.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> updateDocumentPosition(WMS.Domain.Manager.Internal.DocumentPosition position)
		{
			bool success = false;
			try
			{
				if (((position != null) ? position.positionDetailsDataList : null) != null)
				{
					base.Cursor = Cursors.AppStarting;
					HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync<string>("documentPosition/update", JsonConvert.SerializeObject(this._documentHead));
					if (response.IsSuccessStatusCode)
					{
						string responseData = response.Content.ReadAsStringAsync().Result;
						success = JsonConvert.DeserializeObject<bool>(responseData);
						base.Cursor = Cursors.Default;
					}
					else
					{
						CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
						XtraMessageBox.Show(errorDetail.eCode);
						base.Cursor = Cursors.Default;
					}
				}
			}
			catch (System.Exception ex)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "updateDocumentHead", new object[0]));
				base.Cursor = Cursors.Default;
			}
			return success;
		}

		/// <summary>
		/// After the dialog closes, whatever its result, the head is reloaded and changesSaved is
		/// set to false. Nothing opens unless the document is active.
		/// </summary>
		private void ShowEditPosition(WMS.Domain.Manager.Internal.DocumentPosition documentPosition)
		{
			if (this._documentHead != null && this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
			{
				using (DocumentAddItem documentAddItem = new DocumentAddItem(this._settings, this._mainRibbonControl, documentPosition, this._documentHead))
				{
					documentAddItem.ShowDialog();
					this.getDocumentHeadAsync(this._documentHead.document_head_id);
					this.changesSaved = false;
				}
			}
		}

		/// <summary>
		/// Builds a new position with the head id and an empty details list and passes it to the
		/// dialog. A product set on this object after the dialog closes is taken to mean a position
		/// was added, and only then is the head reloaded and changesSaved cleared.
		/// </summary>
		private void ShowAddPosition()
		{
			if (this._documentHead != null && this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
			{
				WMS.Domain.Manager.Internal.DocumentPosition documentPosition = new WMS.Domain.Manager.Internal.DocumentPosition
				{
					id_document_head = this._documentHead.document_head_id,
					positionDetailsDataList = new BindingList<DocumentPositionDetail>()
				};
				using (DocumentAddItem documentAddItem = new DocumentAddItem(this._settings, this._mainRibbonControl, documentPosition, this._documentHead))
				{
					documentAddItem.ShowDialog();
					if (documentPosition != null && documentPosition.product != null)
					{
						this.getDocumentHeadAsync(this._documentHead.document_head_id);
						this.changesSaved = false;
					}
				}
			}
		}

		/// <summary>
		/// Insert on the focused view opens the add dialog when adding rows is allowed. Delete with
		/// at least one selected row starts DeletePosition without awaiting it. Both keys are
		/// marked handled, so the grid does not run its own handling for them.
		/// </summary>
		private void gcPosition_ProcessGridKey(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			DevExpress.XtraGrid.GridControl gridControl = sender as DevExpress.XtraGrid.GridControl;
			if (gridControl == null || gridControl.FocusedView == null)
			{
				return;
			}
			GridView gridView = gridControl.FocusedView as GridView;
			if (e.KeyData == System.Windows.Forms.Keys.Insert && gridView.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
			{
				this.ShowAddPosition();
				e.Handled = true;
				return;
			}
			if (e.KeyData == System.Windows.Forms.Keys.Delete && gridView.GetSelectedRows().Length != 0)
			{
				this.DeletePosition(gridView);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Saving is allowed only for an active document; otherwise a localized message is shown.
		/// _documentHead must be loaded before this handler runs.
		/// </summary>
		private async void btnSave_Click(object sender, System.EventArgs e)
		{
			if (this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
			{
				await this.updateDocumentHead();
			}
			else
			{
				XtraMessageBox.Show(this.ls.GetString("Receive_document_not_active_change_not_allowed"));
			}
		}

		/// <summary>
		/// Copies the grid's positions into the head, which requires the data source to be a
		/// BindingList of DocumentPosition, then applies the status chosen in lueStatus. A true
		/// answer from the server marks changes as saved and reloads the head.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> updateDocumentHead()
		{
			bool success = false;
			try
			{
				if (this.gcPosition.DataSource != null)
				{
					this._documentHead.documentPositionList = (BindingList<WMS.Domain.Manager.Internal.DocumentPosition>)this.gcPosition.DataSource;
				}
				int previousStatus = this._documentHead.Status;
				this._documentHead.Status = (int)this.lueStatus.EditValue;
				DevExpress.XtraEditors.XtraMessageBoxArgs xtraMessageBoxArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs();
				xtraMessageBoxArgs.Caption = "";
				xtraMessageBoxArgs.Text = this.ls.GetString("Receive_close_document_message");
				xtraMessageBoxArgs.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
				// Short-circuiting means the confirmation appears only for the closed status. An
				// active status is sent without a prompt. For example, if an active head is set to
				// closed and the user picks Cancel, the else branch restores the active status and
				// no request is made; any other status takes the same branch.
				if (this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT || (this._documentHead.Status == EnumStatus.CLOSED_DOCUMENT && XtraMessageBox.Show(xtraMessageBoxArgs) == DialogResult.Yes))
				{
					base.Cursor = Cursors.AppStarting;
					HttpResponseMessage response = await this.apiService.Client.PostAsJsonAsync<string>("document/update", JsonConvert.SerializeObject(this._documentHead));
					if (response.IsSuccessStatusCode)
					{
						string responseData = response.Content.ReadAsStringAsync().Result;
						success = JsonConvert.DeserializeObject<bool>(responseData);
						if (success)
						{
							this.changesSaved = true;
							this.getDocumentHeadAsync(this._documentHead.document_head_id);
						}
						base.Cursor = Cursors.Default;
					}
					else
					{
						CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
						XtraMessageBox.Show(errorDetail.eCode);
						base.Cursor = Cursors.Default;
					}
				}
				else
				{
					this._documentHead.Status = previousStatus;
				}
			}
			catch (System.Exception ex)
			{
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "updateDocumentHead", new object[0]));
				base.Cursor = Cursors.Default;
			}
			return success;
		}

		/// <summary>
		/// Choosing closed on a head that is not yet closed asks for confirmation. On Yes, the
		/// lookup is locked and closeDocumentHead is awaited. It stays locked if that returns
		/// false, and the head is reloaded only on true. On Cancel, the lookup reverts to the
		/// head's status, which raises this handler again with that value. Choosing closed on an
		/// already closed head only locks the lookup, and active on an active head unlocks it.
		/// </summary>
		private async void lueStatus_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if ((int)this.lueStatus.EditValue == EnumStatus.CLOSED_DOCUMENT && this._documentHead != null && this._documentHead.Status != EnumStatus.CLOSED_DOCUMENT)
				{
					DevExpress.XtraEditors.XtraMessageBoxArgs xtraMessageBoxArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs();
					xtraMessageBoxArgs.Caption = this.ls.GetString("Action_Close");
					xtraMessageBoxArgs.Text = this.ls.GetString("DocumentClose_confirmation_message");
					xtraMessageBoxArgs.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
					if (XtraMessageBox.Show(xtraMessageBoxArgs) == DialogResult.Yes)
					{
						this.lueStatus.ReadOnly = true;
						if (await this.closeDocumentHead(this._documentHead.document_head_id))
						{
							this.getDocumentHeadAsync(this._documentHead.document_head_id);
						}
					}
					else
					{
						this.lueStatus.EditValue = this._documentHead.Status;
					}
				}
				else if ((int)this.lueStatus.EditValue == EnumStatus.CLOSED_DOCUMENT && this._documentHead != null && this._documentHead.Status == EnumStatus.CLOSED_DOCUMENT)
				{
					this.lueStatus.ReadOnly = true;
				}
				else if ((int)this.lueStatus.EditValue == EnumStatus.ACTIVE_DOCUMENT && this._documentHead != null && this._documentHead.Status == EnumStatus.ACTIVE_DOCUMENT)
				{
					this.lueStatus.ReadOnly = false;
				}
			}
			catch (System.Exception ex)
			{
				XtraMessageBox.Show("Napaka: " + ex.Message);
			}
		}

		/// <summary>
		/// Closes the document with a GET whose path carries the user and document ids; for
		/// example, user 7 and document 120 give document_head/7/120. The response body
		/// deserialized as bool is the result. Any HTTP error or exception shows a message and
		/// returns false.
		/// </summary>
		private async System.Threading.Tasks.Task<bool> closeDocumentHead(int documentId)
		{
			base.Cursor = Cursors.AppStarting;
			try
			{
				string windowsUser = CommonFunctions.getWindowsUser();
				HttpResponseMessage response = await this.apiService.Client.GetAsync("document_head/" + this._settings.UserIdx.ToString() + "/" + documentId.ToString());
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
					base.Cursor = Cursors.Default;
					return JsonConvert.DeserializeObject<bool>(responseData);
				}
				CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
				XtraMessageBox.Show(errorDetail.eCode);
				base.Cursor = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				base.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex, null, "closeDocument", new object[0]));
			}
			return false;
		}

		/// <summary>
		/// A double-click on a row cell opens a new Order window as a child of the same MDI parent.
		/// The window shows the linked picking head, chosen by id_document_erp_setting and
		/// picking_head_id. Each double-click opens another window.
		/// </summary>
		private void gvPositionDocumentLink_DoubleClick(object sender, System.EventArgs e)
		{
			System.Drawing.Point location = this.gcPositionDocumentLink.PointToClient(Control.MousePosition);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = this.gvPositionDocumentLink.CalcHitInfo(location);
			if (gridHitInfo.InRowCell)
			{
				int rowHandle = gridHitInfo.RowHandle;
				if (rowHandle != -2147483646 && rowHandle != -2147483646)
				{
					WMS.Domain.Manager.Internal.PositionDocumentLink documentLink = (WMS.Domain.Manager.Internal.PositionDocumentLink)this.gvPositionDocumentLink.GetRow(rowHandle);
					Order order = new Order(this._settings, this._mainRibbonControl);
					order.showSpecificHeadId(documentLink.id_document_erp_setting, documentLink.picking_head_id);
					order.MdiParent = base.MdiParent;
					order.Show();
				}
			}
		}

		/// <summary>
		/// Only data rows, with a handle of 0 or more, are handled. Editing bookmark or
		/// bookmark_note first stores the value on the row and then sends a copy holding the
		/// position id and both current bookmark values, so neither value is lost. For example,
		/// ticking the box on position 55 sends id 55, true and the existing note. Other columns
		/// send nothing, but the view is refreshed either way.
		/// </summary>
		private async void gvPositionDocumentLink_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.RowHandle >= 0)
			{
				WMS.Domain.Manager.Internal.PositionDocumentLink pdl = this.gvPositionDocumentLink.GetRow(e.RowHandle) as WMS.Domain.Manager.Internal.PositionDocumentLink;
				string fieldName = e.Column.FieldName;
				if (fieldName == "bookmark")
				{
					bool cellValue = (bool)e.Value;
					pdl.bookmark = cellValue;
					WMS.Domain.Manager.Internal.PositionDocumentLink updateDocument = new WMS.Domain.Manager.Internal.PositionDocumentLink
					{
						document_position_id = pdl.document_position_id,
						bookmark = pdl.bookmark,
						bookmark_note = pdl.bookmark_note
					};
					await this.UpdateDocumentPositionBookmarkAsync(updateDocument);
				}
				else if (fieldName == "bookmark_note")
				{
					string cellValue = (string)e.Value;
					pdl.bookmark_note = cellValue;
					WMS.Domain.Manager.Internal.PositionDocumentLink updateDocument = new WMS.Domain.Manager.Internal.PositionDocumentLink
					{
						document_position_id = pdl.document_position_id,
						bookmark = pdl.bookmark,
						bookmark_note = pdl.bookmark_note
					};
					await this.UpdateDocumentPositionBookmarkAsync(updateDocument);
				}
				this.gvPositionDocumentLink.RefreshData();
			}
		}

		/// <summary>
		/// Posts the link to document_position/bookmark/update through apiServiceDocumentSetting. A
		/// successful response is only parsed as int?, and that value is not used further. A parse
		/// failure shows its message, and HTTP and request errors are shown like elsewhere.
		/// </summary>
		private async System.Threading.Tasks.Task UpdateDocumentPositionBookmarkAsync(WMS.Domain.Manager.Internal.PositionDocumentLink document)
		{
			try
			{
				base.Cursor = Cursors.AppStarting;
				string test = JsonConvert.SerializeObject(document);
				HttpResponseMessage response = await this.apiServiceDocumentSetting.Client.PostAsJsonAsync<WMS.Domain.Manager.Internal.PositionDocumentLink>("document_position/bookmark/update", document);
				if (response.IsSuccessStatusCode)
				{
					try
					{
						string responseData = response.Content.ReadAsStringAsync().Result;
						int? success = JsonConvert.DeserializeObject<int?>(responseData);
						base.Cursor = Cursors.Default;
					}
					catch (System.Exception ex)
					{
						XtraMessageBox.Show(ex.Message);
					}
				}
				else
				{
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(this.ls).getErrorDetail(response);
					XtraMessageBox.Show(errorDetail.eCode);
					base.Cursor = Cursors.Default;
				}
			}
			catch (System.Exception ex2)
			{
				base.Cursor = Cursors.Default;
				XtraMessageBox.Show(new ExceptionDeserializer(this.ls).getCatchErrorDetail(ex2, null, "UpdateDocumentPositionBookmarkAsync", new object[0]));
			}
		}

		/// <summary>
		/// For row menus, the default items are removed and replaced by this form's own items. A
		/// GPS submenu for the whole selection is added when the first selected row has both
		/// coordinates. A signature submenu is added only when exactly one row is selected and it
		/// has a non-empty signature. If neither applies, the menu is left empty.
		/// </summary>
		private void gvProofOfDelivery_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.MenuType == GridMenuType.Row)
			{
				GridViewMenu menu = e.Menu;
				menu.Items.Clear();
				int[] selectedRows = this.gvProofOfDelivery.GetSelectedRows();
				System.Collections.Generic.List<ResponseProofOfDelivery> selectedList = new System.Collections.Generic.List<ResponseProofOfDelivery>();
				for (int i = 0; i < selectedRows.Length; i++)
				{
					selectedList.Add((ResponseProofOfDelivery)this.gvProofOfDelivery.GetRow(selectedRows[i]));
				}
				if (selectedList != null && !string.IsNullOrEmpty(selectedList[0].Gps_latitude) && !string.IsNullOrEmpty(selectedList[0].Gps_longitude))
				{
					menu.Items.Add(this.CreateSubMenuGPSCoordinates(selectedList));
				}
				if (selectedList != null && selectedList.Count == 1 && selectedList[0].Receiver_signature != null && selectedList[0].Receiver_signature.Length != 0)
				{
					menu.Items.Add(this.CreateSubMenuSignature(selectedList[0]));
				}
			}
		}
	}
}
