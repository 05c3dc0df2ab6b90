/*
 * Copies a document head held in _documentHead into the header editors and grids of this
 * warehouse-move form, then sets which editors can be changed. FillControlsWithDocumentData turns
 * every null text into an empty string, binds the position, link and service grids, and ends by
 * calling ControlsReadOnly, so field editability always follows the status just loaded. The
 * ERP-setting lookup, the navigation buttons and the search dialog only choose which head to load
 * next, passing the current head id or a selected id to the loading methods. The reversal button
 * asks for confirmation before it passes the current head id on.
 */
using System;
using System.Windows.Forms;

namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fill all controls with document head data.
        /// </summary>
        private void FillControlsWithDocumentData()
        {
            // Substituting an empty head lets every read below go ahead without null checks, so
            // the form shows blank fields instead of failing when no document is loaded.
            if (_documentHead == null)
                _documentHead = new WMS.Domain.Manager.Internal.DocumentHead();

            // Each text editor is set to an empty string when its source value is null, so no text
            // from a previously shown document stays behind.
            teDocumentHead.Text = _documentHead.wms_head_number != null ? _documentHead.wms_head_number : "";

            // The payer block reads from customer_payer only when it exists; otherwise every payer
            // editor is blanked in the else branch.
            if (_documentHead.customer_payer != null)
            {
                tePayerAddress.Text = _documentHead.customer_payer.address != null ? _documentHead.customer_payer.address : "";
                tePayerCity.Text = _documentHead.customer_payer.city != null ? _documentHead.customer_payer.city : "";
                tePayerCode.Text = _documentHead.customer_payer.erp_code != null ? _documentHead.customer_payer.erp_code : "";
                tePayerEmail.Text = _documentHead.customer_payer.email != null ? _documentHead.customer_payer.email : "";
                tePayerName.Text = _documentHead.customer_payer.name != null ? _documentHead.customer_payer.name : "";
                // The post editor is set to an empty string here and not read from the customer,
                // in the same way as the receiver post editor below.
                tePayerPost.Text = "";
                tePayerTax.Text = _documentHead.customer_payer.tax_number != null ? _documentHead.customer_payer.tax_number : "";
            }
            else
            {
                tePayerAddress.Text = "";
                tePayerCity.Text = "";
                tePayerCode.Text = "";
                tePayerEmail.Text = "";
                tePayerName.Text = "";
                tePayerPost.Text = "";
                tePayerPhone.Text = "";
                tePayerTax.Text = "";
            }

            // The receiver block uses the same null-to-empty pattern as the payer block, but reads
            // from customer_receiver.
            if (_documentHead.customer_receiver != null)
            {
                teReceiverAddress.Text = _documentHead.customer_receiver.address != null ? _documentHead.customer_receiver.address : "";
                teReceiverCity.Text = _documentHead.customer_receiver.city != null ? _documentHead.customer_receiver.city : "";
                teReceiverCode.Text = _documentHead.customer_receiver.erp_code != null ? _documentHead.customer_receiver.erp_code : "";
                teReceiverEmail.Text = _documentHead.customer_receiver.email != null ? _documentHead.customer_receiver.email : "";
                teReceiverName.Text = _documentHead.customer_receiver.name != null ? _documentHead.customer_receiver.name : "";
                teReceiverPost.Text = "";
                teReceiverTax.Text = _documentHead.customer_receiver.tax_number != null ? _documentHead.customer_receiver.tax_number : "";
            }
            else
            {
                teReceiverAddress.Text = "";
                teReceiverCity.Text = "";
                teReceiverCode.Text = "";
                teReceiverEmail.Text = "";
                teReceiverName.Text = "";
                teReceiverPost.Text = "";
                teReceiverPhone.Text = "";
                teReceiverTax.Text = "";
            }

            // location_from feeds the receive-warehouse editors and location_to feeds the
            // picking-warehouse editors.
            if (_documentHead.location_from != null)
            {
                teReceiveWarehouseCode.Text = _documentHead.location_from.code != null ? _documentHead.location_from.code : "";
                teReceiveWarehouseName.Text = _documentHead.location_from.name != null ? _documentHead.location_from.name : "";
            }
            else
            {
                teReceiveWarehouseCode.Text = "";
                teReceiveWarehouseName.Text = "";
            }

            if (_documentHead.location_to != null)
            {
                tePickingWarehouseCode.Text = _documentHead.location_to.code != null ? _documentHead.location_to.code : "";
                tePickingWarehouseName.Text = _documentHead.location_to.name != null ? _documentHead.location_to.name : "";
            }
            else {
                tePickingWarehouseCode.Text = "";
                tePickingWarehouseName.Text = "";
            }

            // Date editors get EditValue only when the nullable value is present; otherwise
            // clearing Text leaves the editor empty rather than showing a default date.
            if (_documentHead.insertDt.HasValue)
                dtCreationDate.EditValue = _documentHead.insertDt;
            else 
                dtCreationDate.Text = "";



            teCustomField1.Text = _documentHead.custom_field_1 != null ? _documentHead.custom_field_1 : "";

            if (_documentHead.custom_field_1_date.HasValue)
                dtCustomFieldDate1.EditValue = _documentHead.custom_field_1_date;
            else 
                dtCustomFieldDate1.Text = "";

            teCustomField2.Text = _documentHead.custom_field_2 != null ? _documentHead.custom_field_2 : "";
            if (_documentHead.custom_field_2_date.HasValue)
                dtCustomFieldDate2.EditValue = _documentHead.custom_field_2_date;
            else 
                dtCustomFieldDate2.Text = "";

            // The layout captions for the two custom fields change only when the head supplies a
            // non-empty name; otherwise the caption already on the layout item stays.
            if (!string.IsNullOrEmpty(_documentHead.custom_field_1_name))
                lciCustomField1.Text = _documentHead.custom_field_1_name;
            if (!string.IsNullOrEmpty(_documentHead.custom_field_2_name))
                lciCustomField2.Text = _documentHead.custom_field_2_name;

            teErpNumber.Text = _documentHead.erp_head_number != null ? _documentHead.erp_head_number : "";

            tePaymentMethod.Text = _documentHead.payment_method != null ? _documentHead.payment_method : "";

            teDeliveryMethod.Text = _documentHead.delivery_method != null ? _documentHead.delivery_method : "";

            // number_of_packages is compared with null before ToString, so a head without a count
            // shows an empty editor instead of a number.
            teNumberOfPackages.Text = _documentHead.number_of_packages != null ? _documentHead.number_of_packages.ToString() : "";

            teCreatedBy.Text = _documentHead.insertWorkerName != null ? _documentHead.insertWorkerName : "";

            // The closing worker and closing date are shown only for status 108 or 109; for any
            // other status both are cleared even when the head carries values.
            if (_documentHead.Status == 108 || _documentHead.Status == 109)
            {
                teClosedBy.Text = _documentHead.closeWorkerName != null ?  _documentHead.closeWorkerName : "";

                if (_documentHead.closeDt.HasValue)
                    dtClosed.EditValue = _documentHead.closeDt;
                else 
                    dtClosed.Text = "";
            }
            else 
            {
                teClosedBy.Text = "";
                dtClosed.Text = "";
            }

            // The background colour of the marked-export editors shows at a glance whether the
            // document has been marked as exported, apart from the text they hold.
            if (_documentHead.marked_exported_by != null)
            {
                teMarkedExportBy.Text = _documentHead.marked_exported_by;
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
            }
            else 
            {
                teMarkedExportBy.Text = "";
                teMarkedExportBy.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");
            }

            if (_documentHead.marked_exported_date.HasValue)
            {
                dtMarkedExport.EditValue = _documentHead.marked_exported_date;
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                dtMarkedExport.Text = "";
                dtMarkedExport.BackColor = System.Drawing.ColorTranslator.FromHtml("#F5F5F7");
            }
            // The export note text is always copied, and a non-empty note also puts the warning
            // icon on the note tab so it is seen without opening the tab.
            meExportNote.Text = _documentHead.export_note != null ? _documentHead.export_note : "";

            if (!string.IsNullOrEmpty(_documentHead.export_note))
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            // The status lookup reflects the head but is locked on every fill, so status is never
            // edited through this control.
            lueStatus.EditValue = _documentHead.Status;
            lueStatus.ReadOnly = true;

            meCourierPackageNumber.Text = _documentHead.courier_package_number != null ? _documentHead.courier_package_number : "";

            // Carrier errors are built into one text block, one line per error in the form
            // "EventDatetime - ErrorMessage". For example, two errors give two lines, each ending
            // in CRLF.
            if (_documentHead.deliveryCarrierErrors != null && _documentHead.deliveryCarrierErrors.Count > 0)
            {
                // The text is cleared before the loop because the loop appends with +=, and
                // without this the errors would be added after the previous text.
                meDeliveryCarrierErrors.Text = "";

                for (int i = 0; i < _documentHead.deliveryCarrierErrors.Count; i++)
                {
                    meDeliveryCarrierErrors.Text += _documentHead.deliveryCarrierErrors[i].EventDatetime.ToString() + " - " + _documentHead.deliveryCarrierErrors[i].ErrorMessage + "\r\n";
                }

                // The warning icon on the payment and delivery tab is set only when at least one
                // carrier error exists; an empty or null list clears the icon.
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                meDeliveryCarrierErrors.Text = "";
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            // The document note is filled before the grids are bound, so it is done whatever the
            // grid setup does.
            FillDocumentNote();

            //First level
            gcPosition.DataSource = _documentHead.documentPositionList;
            // For each of the three grids, auto width is turned off so column widths are kept, any
            // selection left from the previous document is cleared, and the shared caption and
            // hidden-column maps are applied.
            gvPosition.OptionsView.ColumnAutoWidth = false;
            gvPosition.ClearSelection();
            RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns);

            //PositionDocumentLink
            gcPositionDocumentLink.DataSource = _documentHead.positionDocumentLinkList;
            gvPositionDocumentLink.OptionsView.ColumnAutoWidth = false;
            gvPositionDocumentLink.ClearSelection();
            RenameAndHideColumns(gvPositionDocumentLink, columnCaptions, hiddenColumns);

            //DeliveryCarrierServices
            gcDeliveryCarrierServices.DataSource = _documentHead.documentServices;
            gvDeliveryCarrierServices.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierServices.ClearSelection();
            RenameAndHideColumns(gvDeliveryCarrierServices, columnCaptions, hiddenColumns);

            // refresh data sources
            gcPosition.RefreshDataSource();
            // All three grids are refreshed only after every data source has been assigned, so
            // each one shows the lists of the head that was just loaded.
            gcPositionDocumentLink.RefreshDataSource();
            gcDeliveryCarrierServices.RefreshDataSource();

            // ControlsReadOnly must run after the head is assigned, because it reads
            // _documentHead.Status to decide which editors may be changed.
            ControlsReadOnly();

            // The ribbon row count is taken from the position view, so it counts document
            // positions and not links or services.
            WMS.Manager.Common.SupportClasses.MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);
        }


        /// <summary>
        /// Change controls to read only depending on document status 
        /// </summary>
        private void ControlsReadOnly()
        {
            
            // Only status 101 unlocks the header editors, and in that state reversal is disabled.
            // Every other status locks them and enables reversal.
            if (_documentHead.Status == 101)
            {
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
                tePickingWarehouseCode.ReadOnly = false;
                tePickingWarehouseName.ReadOnly = false;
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
                // The ERP number editor is read-only in both branches, so it is never editable
                // from this form.
                teErpNumber.ReadOnly = true;
            }
            else
            {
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
                tePickingWarehouseCode.ReadOnly = true;
                tePickingWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                // Reversal is offered only when the editors are locked, which means the document
                // is not in status 101.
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
            }
        }

        /// <summary>
        /// Document setting changed in lookup. Changing current head id to null.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e)
        {
            // The setting id is read from the selected lookup row. If no row is selected, the id
            // is set to -1, and that value later blocks the search dialog in
            // teDocumentHead_ButtonClick.
            if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null)
            {
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));

                // A pending _currHeadId is loaded once and then cleared, so later changes of the
                // setting load by document type instead of reopening that same head.
                if (_currHeadId.HasValue)
                {
                    getDocumentHeadAsync((int)_currHeadId.Value);
                    _currHeadId = null;
                }
                else 
                {
                    getDocumentHeadByTypeAsync();
                }
            }
            else 
            {
                _currDocumentErpSetting = -1;
                getDocumentHeadByTypeAsync();
            }
        }

        private void gvPosition_MasterRowGetRelationDisplayCaption(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            // The relation caption comes from the localisation resource, not from the data
            // relation name.
            e.RelationName = ls.GetString("PositionDetail_RelationName");

            // GetDetailView can return null for a row whose detail is not yet created; such a row
            // is left unconfigured and no layout is applied to it.
            DevExpress.XtraGrid.Views.Grid.GridView detailView = (DevExpress.XtraGrid.Views.Grid.GridView)(gvPosition.GetDetailView(e.RowHandle, e.RelationIndex));

            if (detailView != null)
            {
                // Detail views get auto width and no filter row, and their clipboard copies
                // include column headers. The column keyed by _idtDocumentPositionDetail uses the
                // standard "g" format string.
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
                detailView.Columns[_idtDocumentPositionDetail].DisplayFormat.FormatString = "g";
            }

            if (detailView == null)
                return;

            // The saved layout path is built from the detail view name; for example, a view named
            // gvDetail gives WarehouseMove\gvDetail.xml.
            string gridLayoutFileName = @"WarehouseMove\" + detailView.Name + ".xml";

            WMS.Manager.Common.SupportClasses.GridLocalisation gridLocalisation = new WMS.Manager.Common.SupportClasses.GridLocalisation();

            // Detail rows use the level1 caption and hidden-column maps, kept apart from those
            // used for the three top-level grids.
            gridLocalisation.RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, gridLayoutFileName);
        }

        private void btnNextHead_Click(object sender, EventArgs e)
        {
            // Navigation sends the current head id together with a selector and does nothing while
            // _documentHead is null. After a fill with no head, the empty head created there
            // passes this check.
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.NEXT);
            }
        }

        /// <summary>
        /// This handler follows the same pattern as the next-head button, with the LAST selector.
        /// </summary>
        private void btnLastHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.LAST);
            }
        }

        /// <summary>
        /// This handler follows the same pattern as the next-head button, with the PREVIOUS
        /// selector.
        /// </summary>
        private void btnPreviousHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.PREVIOUS);
            }
        }

        /// <summary>
        /// This handler follows the same pattern as the next-head button, with the FIRST selector.
        /// </summary>
        private void btnFirstHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.FIRST);
            }
        }

        private void teDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search runs only when a positive ERP setting id is set, so it is skipped while
            // the id is -1 after the lookup has been cleared.
            if (_currDocumentErpSetting > 0)
            {
                // The trimmed text of the head editor is passed to the dialog along with the
                // setting. The using block disposes the dialog after its result has been read.
                using (SearchDocument sd = new SearchDocument(_settings, teDocumentHead.Text.Trim(), _currDocumentErpSetting))
                {
                    sd.Owner = this;
                    sd.ShowDialog();

                    WMS.Domain.Manager.Response.ResponseDocument selected = sd._selectedDocument;

                    // A head is loaded only when the user actually picked a document; closing the
                    // dialog without a choice leaves the current head as it is.
                    if (selected != null)
                    {
                        getDocumentHeadAsync(selected.Document_head_id);
                    }
                }
            }
        }

        private void btnReversal_Click(object sender, EventArgs e)
        {
            // The confirmation box offers only Yes and Cancel, and only Yes goes on to create the
            // reversal document.
            DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
            args.Caption = ls.GetString("Action_Reversal");
            args.Text = ls.GetString("DocumentReversal_confirmation_message");
            args.Buttons = new System.Windows.Forms.DialogResult[] {
                System.Windows.Forms.DialogResult.Yes,
                System.Windows.Forms.DialogResult.Cancel};

            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(args);

            if (result == DialogResult.Yes)
            {
                // The reversal is created for the current user index and the id of the head shown
                // on the form.
                createReversalDocument(_settings.UserIdx, _documentHead.document_head_id);
            }
        }

    }
}
