/*
 * Shows the warehouse move document held in _documentHead and lets a super admin correct the
 * stored quantity and serial or lot values of position details. FillControlsWithDocumentData
 * copies the head into the header editors and binds its lists to three grids. It then calls
 * ControlsReadOnly, which uses the status to choose whether the header can be edited. When a
 * position row is expanded, its detail view gets a custom right-click menu. Each menu item opens
 * an input dialog, posts the change to a service, and updates the in-memory detail only when the
 * service returns true.
 */
using CefSharp;
using CefSharp.WinForms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler.UI;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Resources;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;


namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : XtraForm
    {
        /// <summary>
        /// Fills every header editor, tab icon and grid from _documentHead, then applies
        /// status-based locking. Each field is written in both branches of its null check, so
        /// loading a different document never leaves values from the previous one.
        /// </summary>
        private void FillControlsWithDocumentData()
        {
            if (_documentHead == null)
            {
                // With no head loaded, an empty DocumentHead is created so the rest of the method
                // can dereference _documentHead. All fields then come out blank and the status
                // stays at its default.
                _documentHead = new DocumentHead();
            }

            teDocumentHead.Text = _documentHead.wms_head_number ?? "";

            // Post and phone fields are cleared in both branches, because the customer object
            // supplies no value for them here. The receiver block below follows the same pattern.
            if (_documentHead.customer_payer != null)
            {
                tePayerAddress.Text = _documentHead.customer_payer.address ?? "";
                tePayerCity.Text = _documentHead.customer_payer.city ?? "";
                tePayerCode.Text = _documentHead.customer_payer.erp_code ?? "";
                tePayerEmail.Text = _documentHead.customer_payer.email ?? "";
                tePayerName.Text = _documentHead.customer_payer.name ?? "";
                tePayerPost.Text = "";
                tePayerPhone.Text = "";
                tePayerTax.Text = _documentHead.customer_payer.tax_number ?? "";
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

            if (_documentHead.customer_receiver != null)
            {
                teReceiverAddress.Text = _documentHead.customer_receiver.address ?? "";
                teReceiverCity.Text = _documentHead.customer_receiver.city ?? "";
                teReceiverCode.Text = _documentHead.customer_receiver.erp_code ?? "";
                teReceiverEmail.Text = _documentHead.customer_receiver.email ?? "";
                teReceiverName.Text = _documentHead.customer_receiver.name ?? "";
                teReceiverPost.Text = "";
                teReceiverPhone.Text = "";
                teReceiverTax.Text = _documentHead.customer_receiver.tax_number ?? "";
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

            // location_from feeds the ReceiveWarehouse editors and location_to feeds the
            // PickingWarehouse editors.
            if (_documentHead.location_from != null)
            {
                teReceiveWarehouseCode.Text = _documentHead.location_from.code ?? "";
                teReceiveWarehouseName.Text = _documentHead.location_from.name ?? "";
            }
            else
            {
                teReceiveWarehouseCode.Text = "";
                teReceiveWarehouseName.Text = "";
            }

            if (_documentHead.location_to != null)
            {
                tePickingWarehouseCode.Text = _documentHead.location_to.code ?? "";
                tePickingWarehouseName.Text = _documentHead.location_to.name ?? "";
            }
            else
            {
                tePickingWarehouseCode.Text = "";
                tePickingWarehouseName.Text = "";
            }

            // When a date is present it is set through EditValue so the editor formats it. When it
            // is absent, clearing Text empties the editor. The custom dates below work the same
            // way.
            if (_documentHead.insertDt != null)
            {
                dtCreationDate.EditValue = _documentHead.insertDt;
            }
            else
            {
                dtCreationDate.Text = "";
            }

            teCustomField1.Text = _documentHead.custom_field_1 ?? "";

            if (_documentHead.custom_field_1_date != null)
            {
                dtCustomFieldDate1.EditValue = _documentHead.custom_field_1_date;
            }
            else
            {
                dtCustomFieldDate1.Text = "";
            }

            teCustomField2.Text = _documentHead.custom_field_2 ?? "";

            if (_documentHead.custom_field_2_date != null)
            {
                dtCustomFieldDate2.EditValue = _documentHead.custom_field_2_date;
            }
            else
            {
                dtCustomFieldDate2.Text = "";
            }



            // A layout caption is replaced only when the head carries a non-empty name. Otherwise
            // the item keeps whatever caption it already shows.
            if (!String.IsNullOrEmpty(_documentHead.custom_field_1_name))
            {
                lciCustomField1.Text = _documentHead.custom_field_1_name;
            }

            if (!String.IsNullOrEmpty(_documentHead.custom_field_2_name))
            {
                lciCustomField2.Text = _documentHead.custom_field_2_name;
            }

            teErpNumber.Text = _documentHead.erp_head_number ?? "";

            tePaymentMethod.Text = _documentHead.payment_method ?? "";
            teDeliveryMethod.Text = _documentHead.delivery_method ?? "";
            teNumberOfPackages.Text = _documentHead.number_of_packages != null ? _documentHead.number_of_packages.ToString() : "";
            teCreatedBy.Text = _documentHead.insertWorkerName ?? "";

            // Closer name and close date are shown only for Exported or Reversed documents. For
            // any other status both are cleared even if the head holds values.
            if (_documentHead.Status == (int)StatusEnum.Exported || _documentHead.Status == (int)StatusEnum.Reversed)
            {
                teClosedBy.Text = _documentHead.closeWorkerName ?? "";

                if (_documentHead.closeDt != null)
                {
                    dtClosed.EditValue = _documentHead.closeDt;
                }
                else
                {
                    dtClosed.Text = "";
                }
            }
            else
            {
                teClosedBy.Text = "";
                dtClosed.Text = "";
            }

            // The marked-export editors get one background colour when a value is present and
            // another when it is absent, so a marked document stands out at a glance.
            if (_documentHead.marked_exported_by != null)
            {
                teMarkedExportBy.Text = _documentHead.marked_exported_by;
                teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                teMarkedExportBy.Text = "";
                teMarkedExportBy.BackColor = ColorTranslator.FromHtml("#F5F5F7");
            }

            if (_documentHead.marked_exported_date != null)
            {
                dtMarkedExport.EditValue = _documentHead.marked_exported_date;
                dtMarkedExport.BackColor = ColorTranslator.FromHtml("#A2D6E8");
            }
            else
            {
                dtMarkedExport.Text = "";
                dtMarkedExport.BackColor = ColorTranslator.FromHtml("#F5F5F7");
            }

            meExportNote.Text = _documentHead.export_note ?? "";

            // The note tab shows the warning icon only when an export note exists.
            if(!String.IsNullOrEmpty(_documentHead.export_note)) {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                xtpNote.ImageOptions.Image = navbarImageCollection.Images[""];
            }


            lueStatus.EditValue = _documentHead.Status;

            // The status lookup is locked after every load, whatever the status.
            lueStatus.ReadOnly = true;

            meCourierPackageNumber.Text = _documentHead.courier_package_number ?? "";


            // Carrier errors are listed one per line, and the tab gets a warning icon when there
            // are any.
            if (_documentHead.deliveryCarrierErrors != null && _documentHead.deliveryCarrierErrors.Count > 0)
            {
                // Text is reset first because the loop appends to it. For two errors this yields
                // "time1 - msg1\r\ntime2 - msg2\r\n".
                meDeliveryCarrierErrors.Text = "";
                for (int i = 0; i < _documentHead.deliveryCarrierErrors.Count; i++)
                {
                    meDeliveryCarrierErrors.Text += _documentHead.deliveryCarrierErrors[i].EventDatetime.ToString() + " - " + _documentHead.deliveryCarrierErrors[i].ErrorMessage + "\r\n";
                }

                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images["warning_16x16.png"];
            }
            else
            {
                meDeliveryCarrierErrors.Text = "";
                xtpPaymentAndDelivery.ImageOptions.Image = navbarImageCollection.Images[""];
            }

            FillDocumentNote();



            // The three grids get the same treatment: bind the list, turn off auto column width,
            // drop the selection, and apply the shared caption and hidden-column tables.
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

            // Each grid is refreshed explicitly so it redraws even when the bound list is the same
            // instance as before.
            gcPosition.RefreshDataSource();
            gcPositionDocumentLink.RefreshDataSource();
            gcDeliveryCarrierServices.RefreshDataSource();

            // Save is enabled only when the status equals EnumStatus.ACTIVE_DOCUMENT.
            btnSave.Enabled = _documentHead.Status == EnumStatus.ACTIVE_DOCUMENT;

            // Runs after the status is known, because the lock state depends on it.
            ControlsReadOnly();

            // The ribbon row counter is taken from the positions grid, not from the other two
            // grids.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPosition);

            loadNewReportMenu();
        }

        /// <summary>
        /// Locks or unlocks the header editors in one step. A New document gets editable fields and
        /// reversal disabled. Any other status locks them all and enables reversal.
        /// </summary>
        private void ControlsReadOnly()
        {
            if (_documentHead.Status == (int)StatusEnum.New)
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
                // The ERP number stays read-only in both branches.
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
        /// Reacts to the ERP setting lookup. It stores the chosen erp_setting_id, or -1 when
        /// nothing is selected, and then reloads the document.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e)
        {
            if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null)
            {
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));

                // A pending head id is loaded once and then cleared. Later changes of the setting
                // therefore load by document type instead of reopening that same head.
                if (_currHeadId != null)
                {
                    getDocumentHeadAsync(_currHeadId.Value);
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

        /// <summary>
        /// Runs when the positions grid asks for a relation caption. It sets the localized caption,
        /// configures the expanded detail view, and records the owning position in
        /// _selectedDocumentPosition.
        /// </summary>
        private void gvPosition_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = ls.GetString("PositionDetail_RelationName");

            GridView detailView = (GridView)gvPosition.GetDetailView(e.RowHandle, e.RelationIndex);
            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;

                // The "g" standard format shows the date with a short time.
                detailView.Columns[_idtDocumentPositionDetail].DisplayFormat.FormatString = "g";
            }

            // Without a detail view there is no source row to resolve, so the method stops here.
            if (detailView == null)
                return;

            // SourceRowHandle maps the detail view back to its master row, so the position taken
            // from gvPosition is the one that owns this detail.
            int sourceRowHandle = detailView.SourceRowHandle;

            _selectedDocumentPosition = (WMS.Domain.Manager.Internal.DocumentPosition)gvPosition.GetRow(sourceRowHandle);

            // The handler is detached before it is attached, so the same view keeps a single
            // subscription however often the caption is requested.
            detailView.PopupMenuShowing -= DetailView_PopupMenuShowing;
            detailView.PopupMenuShowing += DetailView_PopupMenuShowing;

            // Layout and localisation for the detail view are keyed by a per-view path, for
            // example "WarehouseMove\" plus the view name plus ".xml".
            string gridControlPath = "WarehouseMove\\" + detailView.Name + ".xml";
            WMS.Manager.Common.SupportClasses.GridLocalisation gridLocalisation = new Common.SupportClasses.GridLocalisation();
            gridLocalisation.RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, gridControlPath);
        }

        /// <summary>
        /// Replaces the detail view's row menu with correction actions. For users who are not super
        /// admins, and for reversed documents, the default menu is left unchanged.
        /// </summary>
        private void DetailView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs eargs)
		{
            if (_settings.SuperAdminActivated && _documentHead.Status != (int)StatusEnum.Reversed)
            {
                if (eargs.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                    GridViewMenu menu = (GridViewMenu)eargs.Menu;
                    // Default row items are removed so only the correction actions remain.
                    menu.Items.Clear();
                    // The clicked detail row is taken from the hit position rather than from the
                    // focused row.
                    DocumentPositionDetail dt_row = (DocumentPositionDetail)view.GetRow(eargs.HitInfo.RowHandle);
                    //takto dostanem focusedObject DocumentPosition v detaile
                    DocumentPosition dp_row = _documentHead.documentPositionList.Where(dps => dps.position_id == dt_row.id_document_position).ToList()[0];
                    // The amount handler receives dp_row, the position that owns the clicked
                    // detail row. The clicked detail row travels through the item's Tag, which
                    // ChangeAmount_Click reads back.
                    DevExpress.Utils.Menu.DXMenuItem btChangeAmount = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("Receive_PopUpMenu_ChangeAmount"), (s, e) => ChangeAmount_Click(s, e, dp_row));
                    btChangeAmount.Tag = dt_row;
                    btChangeAmount.BeginGroup = true;
                    // The icon is set only when the image collection has that key. Without it the
                    // item still appears, just without an image.
                    if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png"))
                        btChangeAmount.Image = navbarImageCollection.Images["Drafts_16x16.png"];
                    menu.Items.Add(btChangeAmount);

                    //ak je typ produktu 2(serial), 3(serial+datum) alebo 4(batch number) tak povolim pridat moznost zmenit serial number
                    if (dp_row.product.product_type_id == (int)DocumentPosition.ProductType.serial ||
                        dp_row.product.product_type_id == (int)DocumentPosition.ProductType.serialAndDate ||
                        dp_row.product.product_type_id == (int)DocumentPosition.ProductType.lot)
                    {
                        // Like the amount item, this gets the owning position through the closure
                        // and the detail row through Tag.
                        DevExpress.Utils.Menu.DXMenuItem btChangeSerial = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("ViewStock_PopUpMenu_ChangeSerial"), (s, e) => ChangeSerialNumber_Click(s, e, dp_row));
                        btChangeSerial.Tag = dt_row;
                        btChangeSerial.BeginGroup = true;
                        if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png"))
                            btChangeSerial.Image = navbarImageCollection.Images["Drafts_16x16.png"];
                        menu.Items.Add(btChangeSerial);
                    }
                }
            }
		}

        /// <summary>
        /// Opens a text dialog prefilled with the detail's current serial. Only OK sends the
        /// entered text on. Cancel, or a menu item without a detail in Tag, does nothing.
        /// </summary>
        private void ChangeSerialNumber_Click(object sender, EventArgs e, DocumentPosition selectedDocumentPosition)
        {
            DevExpress.Utils.Menu.DXMenuItem cm = sender as DevExpress.Utils.Menu.DXMenuItem;
            DocumentPositionDetail selectedDocumentDetail = (DocumentPositionDetail)cm.Tag;

            if (selectedDocumentDetail != null)
            {
                using (CustomTextInput inputForm = new CustomTextInput(_settings, selectedDocumentDetail.serial))
                {
                    if (inputForm.ShowDialog() == DialogResult.OK)
                    {
                        updateSerialLot(selectedDocumentPosition, selectedDocumentDetail, inputForm.InputText);
                    }
                }
            }
        }
        /// <summary>
        /// Sends the old and new serial for one position detail to the warehouse service. The local
        /// serial changes only when the service body deserializes to true. A false result leaves it
        /// as it was and shows no message.
        /// </summary>
        private async void updateSerialLot(DocumentPosition documentPosition, DocumentPositionDetail documentPositionDetail, String serialNum)
        {
            // A null detail exits before the cursor changes, so no busy cursor is left behind.
            if (documentPositionDetail == null)
                return;
            try
            {
                // Reading .Value on a null detail id throws inside the try. The catch below then
                // shows the error message.
                DocumentPositionDetailChangedSerial dpdcs = new DocumentPositionDetailChangedSerial()
                {
                    Document_Position_Detail_Id = documentPositionDetail.document_position_detail_id.Value,
                    Old_serial = documentPositionDetail.serial,
                    New_serial = serialNum
                };

                // There is no finally block, so each branch below restores the default cursor
                // itself.
                this.Cursor = Cursors.AppStarting;
                var response = await apiServiceWarehouse.Client.PostAsJsonAsync("document-position-detail/serial-number/update", JsonConvert.SerializeObject(dpdcs));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    Boolean success = JsonConvert.DeserializeObject<Boolean>(responseData);

                    if (success)
                    {
                        documentPositionDetail.serial = serialNum;
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success status shows only the error code taken from the response.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a text dialog prefilled with the detail's current amount and parses the reply as a
        /// decimal in the current culture. For example, "15" calls updateAmount with 15. Text that
        /// does not parse, such as "abc", shows a localized message and nothing is sent.
        /// </summary>
        private void ChangeAmount_Click(object sender, EventArgs e, DocumentPosition documentPosition)
        {
            DevExpress.Utils.Menu.DXMenuItem cm = sender as DevExpress.Utils.Menu.DXMenuItem;
            DocumentPositionDetail selectedDocumentDetail = (DocumentPositionDetail)cm.Tag;

            if (selectedDocumentDetail != null)
            {
                using (CustomTextInput inputForm = new CustomTextInput(_settings, selectedDocumentDetail.amount.ToString()))
                {
                    if (inputForm.ShowDialog() == DialogResult.OK)
                    {
                        decimal decAmount;
                        if (decimal.TryParse(inputForm.InputText, out decAmount))
                            updateAmount(documentPosition, selectedDocumentDetail, decAmount);
                        else
                            XtraMessageBox.Show(ls.GetString("Receive_ChangeAmount_Not_Decimal"));
                    }
                }
            }
        }
        /// <summary>
        /// Posts the new and old amount for one detail, together with the product code of the
        /// owning position, to the master data service. A true reply updates the amount in memory
        /// and refreshes the positions grid.
        /// </summary>
        private async void updateAmount(DocumentPosition documentPosition, DocumentPositionDetail selectedDocumentDetail, decimal newAmount)
        {
            // A null detail exits before any request or cursor change.
            if (selectedDocumentDetail == null)
                return;
            try
            {
                // If the detail id or current amount is null, .Value throws. The catch then
                // reports the error.
                DocumentChangedAmount documentChangedAmount = new DocumentChangedAmount()
                {
                    Document_position_detail_id = selectedDocumentDetail.document_position_detail_id.Value,
                    Product_code = documentPosition.Product_code,
                    New_Amount = newAmount,
                    Old_Amount = selectedDocumentDetail.amount.Value

                };

                this.Cursor = Cursors.AppStarting;
                var response = await apiServiceMasterData.Client.PostAsJsonAsync("product_amount/update_amount", documentChangedAmount);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    Boolean success = JsonConvert.DeserializeObject<Boolean>(responseData);

                    // The grid is refreshed only after the local amount changes, so the expanded
                    // detail shows the new value. A false reply leaves both the amount and the
                    // grid unchanged.
                    if (success)
                    {
                        selectedDocumentDetail.amount = newAmount;
                        gcPosition.RefreshDataSource();
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // A failed HTTP status shows the error code from the response, and the
                    // in-memory amount stays as it was.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Requests the head that follows the current one, using the NEXT selector. It does nothing
        /// when no head is loaded.
        /// </summary>
        private void btnNextHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.NEXT);
        }

        /// <summary>
        /// Same as the next-head button, but it passes the PREVIEW selector with the current head
        /// id.
        /// </summary>
        private void btnLastHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
                getDocumentHeadId(_documentHead.document_head_id, WMS.Domain.IFC.DOCUMENT_SELECTOR.PREVIEW);

        }
    }
}
