/*
 * Shows the header of a receive document on the form and decides what the user may edit.
 * FillControlsWithDocumentData copies the shared _documentHead into text boxes, date editors, tab
 * icons and three grids. It then calls ControlsReadOnly, which, like the Save button, depends on
 * whether Status is 101. The event handlers switch to another header, through the navigation
 * buttons, the search dialog or the ERP setting lookup, or create a reversal. They share
 * _currDocumentErpSetting and _currHeadId. LocaliseFormControls sets every caption from ls and
 * prepares the column settings the grids use.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
	public partial class Receive : XtraForm {
		/// <summary>
		/// Reads only _documentHead, so the caller must have stored the loaded header there first.
		/// A missing header is replaced with an empty DocumentHead that stays in the field, so
		/// every check below, ControlsReadOnly and the navigation handlers all see a non-null
		/// object.
		/// </summary>
		private void FillControlsWithDocumentData() {
			if (_documentHead == null)
				_documentHead = new DocumentHead();

			teDocumentHead.Text = _documentHead.wms_head_number ?? "";

			// customer payer
			if (_documentHead.customer_payer != null) {
				// Each null text is shown as an empty string, so a value from a previously shown
				// document never stays in the box.
				tePayerAddress.Text = _documentHead.customer_payer.address ?? "";
				tePayerCity.Text = _documentHead.customer_payer.city ?? "";
				tePayerCode.Text = _documentHead.customer_payer.erp_code ?? "";
				tePayerEmail.Text = _documentHead.customer_payer.email ?? "";
				tePayerName.Text = _documentHead.customer_payer.name ?? "";
				tePayerPost.Text = "";
				tePayerTax.Text = _documentHead.customer_payer.tax_number ?? "";
			} else {
				// With no payer, every payer box is blanked, including the phone box.
				tePayerAddress.Text = "";
				tePayerCity.Text = "";
				tePayerCode.Text = "";
				tePayerEmail.Text = "";
				tePayerName.Text = "";
				tePayerPost.Text = "";
				tePayerPhone.Text = "";
				tePayerTax.Text = "";
			}

			// customer receiver
			if (_documentHead.customer_receiver != null) {
				teReceiverAddress.Text = _documentHead.customer_receiver.address ?? "";
				teReceiverCity.Text = _documentHead.customer_receiver.city ?? "";
				teReceiverCode.Text = _documentHead.customer_receiver.erp_code ?? "";
				teReceiverEmail.Text = _documentHead.customer_receiver.email ?? "";
				teReceiverName.Text = _documentHead.customer_receiver.name ?? "";
				teReceiverPost.Text = "";
				teReceiverTax.Text = _documentHead.customer_receiver.tax_number ?? "";
			} else {
				teReceiverAddress.Text = "";
				teReceiverCity.Text = "";
				teReceiverCode.Text = "";
				teReceiverEmail.Text = "";
				teReceiverName.Text = "";
				teReceiverPost.Text = "";
				teReceiverPhone.Text = "";
				teReceiverTax.Text = "";
			}


			// location 
			if (_documentHead.location_to != null) {
				// The target location fills the warehouse boxes.
				teReceiveWarehouseCode.Text = _documentHead.location_to.code ?? "";
				teReceiveWarehouseName.Text = _documentHead.location_to.name ?? "";
			} else {
				teReceiveWarehouseCode.Text = "";
				teReceiveWarehouseName.Text = "";
			}

			// document head
			if (_documentHead.insertDt.HasValue) {
				// Dates go through EditValue so the editor formats them itself; a missing date
				// only clears the displayed text.
				dtCreationDate.EditValue = _documentHead.insertDt;
			} else {
				dtCreationDate.Text = "";
			}

			teCustomField1.Text = _documentHead.custom_field_1 ?? "";
			if (_documentHead.custom_field_1_date.HasValue) {
				dtCustomFieldDate1.EditValue = _documentHead.custom_field_1_date;
			} else {
				dtCustomFieldDate1.Text = "";
			}

			teCustomField2.Text = _documentHead.custom_field_2 ?? "";
			if (_documentHead.custom_field_2_date.HasValue) {
				dtCustomFieldDate2.EditValue = _documentHead.custom_field_2_date;
			} else {
				dtCustomFieldDate2.Text = "";
			}


			// Only a non-empty name from the header replaces the label; otherwise the label keeps
			// its current caption, such as the one LocaliseFormControls assigns.
			if (!string.IsNullOrEmpty(_documentHead.custom_field_1_name)) lciCustomField1.Text = _documentHead.custom_field_1_name;
			if (!string.IsNullOrEmpty(_documentHead.custom_field_2_name)) lciCustomField2.Text = _documentHead.custom_field_2_name;
			teErpNumber.Text = _documentHead.erp_head_number ?? "";
			tePaymentMethod.Text = _documentHead.payment_method ?? "";
			teDeliveryMethod.Text = _documentHead.delivery_method ?? "";
			// The nullable count is printed only when present, e.g. 3 becomes "3" and null becomes
			// an empty box.
			teNumberOfPackages.Text = _documentHead.number_of_packages.HasValue ? _documentHead.number_of_packages.ToString() : "";

			teCreatedBy.Text = _documentHead.insertWorkerName ?? "";
			// Closer and close date are shown only for status 108 or 109; for any other status
			// both are cleared even if the header carries them.
			if (_documentHead.Status == 108 ||
			    _documentHead.Status == 109) {
				teClosedBy.Text = _documentHead.closeWorkerName ?? "";
				if (_documentHead.closeDt.HasValue) {
					dtClosed.EditValue = _documentHead.closeDt;
				} else {
					dtClosed.Text = "";
				}
			} else {
				teClosedBy.Text = "";
				dtClosed.Text = "";
			}


			// marked exported
			if (_documentHead.marked_exported_by != null) {
				teMarkedExportBy.Text = _documentHead.marked_exported_by;
				// The background colour marks whether the export flag is set, so the marked and
				// unmarked states look different at a glance.
				teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#A2D6E8");
			} else {
				teMarkedExportBy.Text = "";
				teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#F5F5F7");
			}

			if (_documentHead.marked_exported_date.HasValue) {
				dtMarkedExport.EditValue = _documentHead.marked_exported_date;
				dtMarkedExport.BackColor = ColorTranslator.FromHtml("#A2D6E8");
			} else {
				dtMarkedExport.Text = "";
				dtMarkedExport.BackColor = ColorTranslator.FromHtml("#F5F5F7");
			}


			meExportNote.Text = _documentHead.export_note ?? "";

			// A non-empty export note puts the warning icon on the note tab so the user notices it
			// without opening the tab.
			if (!string.IsNullOrEmpty(_documentHead.export_note)) {
				xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
			} else {
				xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
			}


			// document erp setting
			_currDocumentErpSetting = _documentHead.document_erp_setting_id;
			// If this changes the lookup's value, the DevExpress EditValueChanged event can run
			// lueDocumentErpSetting_EditValueChanged, which starts another header load.
			lueDocumentErpSetting.EditValue = _currDocumentErpSetting;

			// status
			lueStatus.EditValue = _documentHead.Status;


			// courier_package_number
			meCourierPackageNumber.Text = _documentHead.courier_package_number ?? "";


			// delivery carrier errors
			if (_documentHead.deliveryCarrierErrors != null && _documentHead.deliveryCarrierErrors.Count > 0) {
				// The box is cleared first because each error is appended with +=. Two errors give
				// two lines of the form "EventDatetime - ErrorMessage", each ended by CRLF.
				meDeliveryCarrierErrors.Text = "";
				for (int i = 0; i < _documentHead.deliveryCarrierErrors.Count; i++) {
					meDeliveryCarrierErrors.Text +=
						_documentHead.deliveryCarrierErrors[i].EventDatetime.ToString() + " - " +
						_documentHead.deliveryCarrierErrors[i].ErrorMessage + "\r\n";
				}

				// The payment and delivery tab gets the warning icon only when at least one
				// carrier error exists.
				xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
			} else {
				meDeliveryCarrierErrors.Text = "";
				xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images[""];
			}

			FillDocumentNote();

			// Each grid follows the same order: bind the list, turn off automatic column width,
			// drop any old selection, then apply captions and hidden columns to the columns the
			// new binding created.
			gcPosition.DataSource = _documentHead.documentPositionList;
			gvPosition.OptionsView.ColumnAutoWidth = false;
			gvPosition.ClearSelection();
			RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns);

			gcPositionDocumentLink.DataSource = _documentHead.positionDocumentLinkList;
			gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
			gvPositionDocumentLink.ClearSelection();
			RenameAndHideColumns(gvPositionDocumentLink, columnCaptions, hiddenColumns);

			gcDeliveryCarrierServices.DataSource = _documentHead.documentServices;
			gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
			gvDeliveryCarrierServices.ClearSelection();
			RenameAndHideColumns(gvDeliveryCarrierServices, columnCaptions, hiddenColumns);

			// All three grids are refreshed after binding so they show the current contents of the
			// lists.
			gcPosition.RefreshDataSource();
			gcPositionDocumentLink.RefreshDataSource();
			gcDeliveryCarrierServices.RefreshDataSource();

			// Saving is allowed only in status 101, the same status in which ControlsReadOnly
			// unlocks the header fields.
			btnSave.Enabled = (_documentHead.Status == 101);

			ControlsReadOnly();

			// The row count shown in the ribbon is taken from gvPosition after it has been
			// rebound.
			MainRibbonFunctions.SetRowCount(_mainRibbonControl,ls,gvPosition);
		}

		/// <summary>
		/// Uses the same single status check as the Save button. Status 101 unlocks the header
		/// editors, shows a new item row at the top of the position grid and disables reversal. Any
		/// other status locks them, removes the new item row and enables reversal. teErpNumber
		/// stays read-only in both cases. Needs a non-null _documentHead.
		/// </summary>
		private void ControlsReadOnly() {
			if (_documentHead.Status == 101) {
				teDocumentHead.Properties.ReadOnly = false;
				tePayerAddress.Properties.ReadOnly = false;
				tePayerCity.Properties.ReadOnly = false;
				tePayerCode.Properties.ReadOnly = false;
				tePayerEmail.Properties.ReadOnly = false;
				tePayerName.Properties.ReadOnly = false;
				tePayerPost.Properties.ReadOnly = false;
				tePayerPhone.Properties.ReadOnly = false;
				tePayerTax.Properties.ReadOnly = false;
				teReceiverAddress.Properties.ReadOnly = false;
				teReceiverCity.Properties.ReadOnly = false;
				teReceiverCode.Properties.ReadOnly = false;
				teReceiverEmail.Properties.ReadOnly = false;
				teReceiverName.Properties.ReadOnly = false;
				teReceiverPost.Properties.ReadOnly = false;
				teReceiverPhone.Properties.ReadOnly = false;
				teReceiverTax.Properties.ReadOnly = false;
				teReceiveWarehouseCode.ReadOnly = false;
				teReceiveWarehouseName.ReadOnly = false;
				dtCreationDate.Properties.ReadOnly = false;
				btnReversal.Enabled = false;
				teCustomField1.ReadOnly = false;
				dtCustomFieldDate1.ReadOnly = false;
				teCustomField2.ReadOnly = false;
				dtCustomFieldDate2.ReadOnly = false;
				tePaymentMethod.ReadOnly = false;
				teDeliveryMethod.ReadOnly = false;
				teNumberOfPackages.ReadOnly = false;
				teCreatedBy.ReadOnly = false;
				teClosedBy.ReadOnly = false;
				dtClosed.ReadOnly = false;
				teMarkedExportBy.ReadOnly = false;
				dtMarkedExport.ReadOnly = false;
				teErpNumber.ReadOnly = true;
				gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
			} else {
				teDocumentHead.Properties.ReadOnly = true;
				tePayerAddress.Properties.ReadOnly = true;
				tePayerCity.Properties.ReadOnly = true;
				tePayerCode.Properties.ReadOnly = true;
				tePayerEmail.Properties.ReadOnly = true;
				tePayerName.Properties.ReadOnly = true;
				tePayerPost.Properties.ReadOnly = true;
				tePayerPhone.Properties.ReadOnly = true;
				tePayerTax.Properties.ReadOnly = true;
				teReceiverAddress.Properties.ReadOnly = true;
				teReceiverCity.Properties.ReadOnly = true;
				teReceiverCode.Properties.ReadOnly = true;
				teReceiverEmail.Properties.ReadOnly = true;
				teReceiverName.Properties.ReadOnly = true;
				teReceiverPost.Properties.ReadOnly = true;
				teReceiverPhone.Properties.ReadOnly = true;
				teReceiverTax.Properties.ReadOnly = true;
				teReceiveWarehouseCode.ReadOnly = true;
				teReceiveWarehouseName.ReadOnly = true;
				dtCreationDate.Properties.ReadOnly = true;
				btnReversal.Enabled = true;
				teCustomField1.ReadOnly = true;
				dtCustomFieldDate1.ReadOnly = true;
				teCustomField2.ReadOnly = true;
				dtCustomFieldDate2.ReadOnly = true;
				tePaymentMethod.ReadOnly = true;
				teDeliveryMethod.ReadOnly = true;
				teNumberOfPackages.ReadOnly = true;
				teCreatedBy.ReadOnly = true;
				teClosedBy.ReadOnly = true;
				dtClosed.ReadOnly = true;
				teMarkedExportBy.ReadOnly = true;
				dtMarkedExport.ReadOnly = true;
				teErpNumber.ReadOnly = true;
				gvPosition.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			}
		}

		/// <summary>
		/// Reloads the header whenever the ERP setting changes. With a selected setting, a pending
		/// _currHeadId is loaded once and then cleared, so later changes load by document type.
		/// With no selection, the setting becomes -1, which also makes the header search button do
		/// nothing.
		/// </summary>
		private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e) {
			if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null) {
				// The lookup value is converted to int. For example, a selected row with
				// erp_setting_id 4 sets _currDocumentErpSetting to 4.
				_currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));

				if (_currHeadId != null) {
					getDocumentHeadAsync(((int) _currHeadId));
					_currHeadId = null;
				} else {
					getDocumentHeadByTypeAsync();
				}
			} else {
				_currDocumentErpSetting = -1;
				getDocumentHeadByTypeAsync();
			}
		}

		/// <summary>
		/// Runs for each master row's relation. It sets the localised relation caption, then
		/// configures the detail view of that row, if it exists, before localising its columns.
		/// </summary>
		private void gvPosition_MasterRowGetRelationDisplayCaption(object sender,
			MasterRowGetRelationNameEventArgs e) {
			e.RelationName = ls.GetString("PositionDetail_RelationName");

			GridView detailView = (GridView) gvPosition.GetDetailView(e.RowHandle, e.RelationIndex);
			if (detailView != null) {
				detailView.OptionsView.ColumnAutoWidth = true;
				detailView.OptionsView.ShowAutoFilterRow = false;
				detailView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
				// The "g" format string is the general short date and short time pattern when the
				// column holds date values.
				detailView.Columns[_idtDocumentPositionDetail].DisplayFormat.FormatString = "g";
			}

			if (detailView == null) return;

			// The resource path comes from the detail view's name, e.g. a view named gvX gives
			// "Receive\gvX.xml".
			var resourceName = "Receive\\" + detailView.Name + ".xml";
			GridLocalisation gridLocalisation = new GridLocalisation();
			gridLocalisation.RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, resourceName);
		}

		/// <summary>
		/// All four navigation handlers pass the current head id and a selector to
		/// getDocumentHeadId, and do nothing when no header has been set.
		/// </summary>
		private void btnNextHead_Click(object sender, EventArgs e) {
			if (_documentHead != null) {
				getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.NEXT);
			}
		}

		private void btnLastHead_Click(object sender, EventArgs e) {
			if (_documentHead != null) {
				getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.LAST);
			}
		}

		private void btnPreviousHead_Click(object sender, EventArgs e) {
			if (_documentHead != null) {
				getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.PREVIOUS);
			}
		}

		private void btnFirstHead_Click(object sender, EventArgs e) {
			if (_documentHead != null) {
				getDocumentHeadId(_documentHead.document_head_id, DOCUMENT_SELECTOR.FIRST);
			}
		}

		/// <summary>
		/// Search works only after an ERP setting above zero has been chosen. The trimmed header
		/// text and that setting are passed to the dialog.
		/// </summary>
		private void teDocumentHead_ButtonClick(object sender,
			DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			if (_currDocumentErpSetting > 0) {
				using (SearchDocument sd = new SearchDocument(_settings, teDocumentHead.Text.Trim(),
					_currDocumentErpSetting)) {
					sd.Owner = this;
					// The dialog is modal, so _selectedDocument is read only after the user closes
					// it. A null selection means nothing is loaded. The using block disposes the
					// dialog after the read.
					sd.ShowDialog();

					ResponseDocument selectedDocument = sd._selectedDocument;
					if (selectedDocument != null) {
						getDocumentHeadAsync(selectedDocument.Document_head_id);
					}
				}
			}
		}

		/// <summary>
		/// The reversal is created only when the user answers Yes; Cancel or closing the box does
		/// nothing. The button is enabled only outside status 101.
		/// </summary>
		private void btnReversal_Click(object sender, EventArgs e) {
			XtraMessageBoxArgs args = new XtraMessageBoxArgs();
			args.Caption = ls.GetString("Action_Reversal");
			args.Text = ls.GetString("DocumentReversal_confirmation_message");
			args.Buttons = new DialogResult[] {DialogResult.Yes, DialogResult.Cancel};

			if (DevExpress.XtraEditors.XtraMessageBox.Show(args) == DialogResult.Yes) {
				// Uses the current user's index and the id of the header now on the form.
				createReversalDocument(_settings.UserIdx, _documentHead.document_head_id);
			}
		}

		/// <summary>
		/// Every caption comes from ls by key, and several containers share the form title key.
		/// layoutControlItem27 is assigned again further down, so its final caption is the one for
		/// Receive_layoutControlItem27.
		/// </summary>
		private void LocaliseFormControls() {
			Text = ls.GetString("Receive_FormTitle");
			layoutControlItem27.Text = ls.GetString("Receive_FormTitle");
			layoutControlItem2.Text = ls.GetString("Receive_layoutControlItem2");
			layoutControlItem3.Text = ls.GetString("Receive_layoutControlItem3");
			layoutControlItem4.Text = ls.GetString("Receive_layoutControlItem4");
			layoutControlItem5.Text = ls.GetString("Receive_layoutControlItem5");
			layoutControlItem6.Text = ls.GetString("Receive_layoutControlItem6");
			layoutControlItem7.Text = ls.GetString("Receive_FormTitle");
			layoutControlItem8.Text = ls.GetString("ReceivelayoutControlItem8");
			layoutControlItem9.Text = ls.GetString("Receive_layoutControlItem9");
			layoutControlItem10.Text = ls.GetString("Receive_layoutControlItem10");
			layoutControlItem11.Text = ls.GetString("Receive_layoutControlItem11");
			layoutControlItem12.Text = ls.GetString("Receive_layoutControlItem12");
			layoutControlItem13.Text = ls.GetString("Receive_FormTitle");
			layoutControlItem14.Text = ls.GetString("Receive_layoutControlItem14");
			layoutControlItem15.Text = ls.GetString("Receive_layoutControlItem15");
			layoutControlItem16.Text = ls.GetString("Receive_layoutControlItem16");
			layoutControlItem17.Text = ls.GetString("Receive_layoutControlItem17");
			lciExportNote.Text = ls.GetString("Receive_lciExportNote");

			layoutControlItem19.Text = ls.GetString("Receive_FormTitle");
			layoutControlItem19.Text = ls.GetString("Receive_FormTitle");
			layoutControlItem24.Text = ls.GetString("Receive_layoutControlItem24");
			layoutControlItem25.Text = ls.GetString("Receive_layoutControlItem25");
			layoutControlItem26.Text = ls.GetString("Receive_layoutControlItem26");
			layoutControlItem27.Text = ls.GetString("Receive_layoutControlItem27");
			lciStatus.Text = ls.GetString("Receive_Status");
			lciDocumentErpSetting.Text = ls.GetString("Receive_lciDocumentErpSetting");
			layoutControl2.Text = ls.GetString("Receive_FormTitle");
			layoutControl3.Text = ls.GetString("Receive_FormTitle");
			lcNote.Text = ls.GetString("Receive_FormTitle");

			btnReversal.ToolTip = ls.GetString("Action_Reversal");
			btnEditNote.ToolTip = ls.GetString("Action_EditNote");

			tpPosition.Text = ls.GetString("Receive_tpPosition");
			tpPositionDocumentLink.Text = ls.GetString("Receive_tpPositionDocumentLink");
			tpDeliveryCarrierServices.Text = ls.GetString("Receive_tpDeliveryCarrierServices");

			xtpReceiver.Text = ls.GetString("Receive_xtpReceiver");
			xtpPayer.Text = ls.GetString("Receive_xtpPayer");
			lciCustomField1.Text = ls.GetString("Receive_lciCustomField1");
			lciCustomField2.Text = ls.GetString("Receive_lciCustomField2");
			lciPaymentMethod.Text = ls.GetString("Receive_lciPaymentMethod");
			lciDeliveryMethod.Text = ls.GetString("Receive_lciDeliveryMethod");
			lciNumberOfPackages.Text = ls.GetString("Receive_lciNumberOfPackages");
			xtpBasicInfo.Text = ls.GetString("Receive_xtpOther");
			lciCreatedBy.Text = ls.GetString("Receive_lciCreatedBy");
			lciClosedBy.Text = ls.GetString("Receive_lciClosedBy");
			lciClosedDt.Text = ls.GetString("Receive_lciClosedDt");
			lciMarkedExportBy.Text = ls.GetString("Receive_lciMarkedExportBy");
			lciMarkedExportDt.Text = ls.GetString("Receive_lciMarkedExportDt");
			xtpPaymentAndDelivery.Text = ls.GetString("Receive_xtpPaymentAndDelivery");
			xtpNote.Text = ls.GetString("Receive_xtpNote");
			xtpWarehouse.Text = ls.GetString("Receive_xtpWarehouse");
			grpPnlWarehouse.Text = ls.GetString("Receive_grpPnlWarehouse");
			lciErpNumber.Text = ls.GetString("Receive_lciErpNumber");
			lciDeliveryCarrierErrors.Text = ls.GetString("Receive_xtpDeliveryServiceErrors");
			xtpProofOfDelivery.Text = ls.GetString("Receive_xtpProofOfDelivery");

			// Run after the control captions. columnCaptions, hiddenColumns and their level1
			// counterparts are what FillControlsWithDocumentData and the detail-view handler pass
			// to RenameAndHideColumns.
			SetColumnCaptions();
			SetHiddenColumns();

			SetLevel1ColumnCaptions();
			SetLevel1HiddenColumns();
		}
	}
}
