/*
 * Sets up the sale form's position detail grid, its change-amount context menu, head navigation,
 * search and reversal buttons, and the form's localised captions. When the grid asks for a
 * position's detail caption, the handler configures the detail view, remembers the owning position
 * and attaches a popup menu handler. For a super admin on a document that is not closed, that menu
 * offers one change-amount item. Its click reads a decimal from a dialog and posts it to the
 * master-data service, and the local detail and grid are updated only if the service answers true.
 * LocaliseFormControls sets control texts from ls.GetString by key and then fills the column
 * caption and hidden-column collections through four setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Enumerators;




namespace WMS.Manager.Documents
{
    public partial class Sale : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sets the detail tab caption on every call, but the view setup below needs the detail
        /// view to exist. That setup covers layout options, the format of the detail column, the
        /// owning position, the popup menu handler and column captions.
        /// </summary>
        private void gvPosition_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = ls.GetString("PositionDetail_RelationName");

            // GetDetailView returns null until the detail has been created for this row. In that
            // case only the caption is set and the rest of the handler is skipped.
            GridView detailView = gvPosition.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
            if (detailView == null) return;
            if (detailView != null)
            {
                // ColumnAutoWidth fits the columns to the view width instead of allowing
                // horizontal scrolling. The auto-filter row is hidden, and copying to the
                // clipboard includes the column headers.
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
                // The "g" standard format gives short date plus short time for a DateTime value,
                // or the general numeric form for a number, in the current culture.
                detailView.Columns[_idtDocumentPositionDetail].DisplayFormat.FormatString = "g";
            }

            // SourceRowHandle is the handle of the master row in gvPosition that owns this detail.
            // Reading that row from gvPosition yields the parent DocumentPosition, which is kept
            // in a form field so it outlives this handler.
            int sourceRowHandle2 = ((DevExpress.XtraGrid.Views.Base.BaseView)detailView).SourceRowHandle;
            _selectedDocumentPosition = (WMS.Domain.Manager.Internal.DocumentPosition)((DevExpress.XtraGrid.Views.Base.BaseView)gvPosition).GetRow(sourceRowHandle2);

            // The handler is detached before it is attached, so the same view keeps a single
            // subscription however often this event fires for it.
            detailView.PopupMenuShowing -= DetailView_PopupMenuShowing;
            detailView.PopupMenuShowing += DetailView_PopupMenuShowing;
            // Builds a per-view file name from the detail view's Name, so a view named gridView2
            // gives Sale\gridView2.xml. The doubled backslash in the literal is one backslash.
            string masterRelationName = "Sale\\" + (((DevExpress.XtraGrid.Views.Base.BaseView)detailView).Name) + ".xml";

            // Applies the level1 caption and hidden-column collections, not columnCaptions, to
            // this detail view, together with the file name built above.
            new Manager.Common.SupportClasses.GridLocalisation().RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, masterRelationName);
        }

        /// <summary>
        /// Rebuilds the detail grid's row context menu so it holds a single change-amount item. Any
        /// other menu type, a user without super admin, or a closed document leaves the menu
        /// untouched.
        /// </summary>
        private void DetailView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs eargs)
        {
            if (_settings.SuperAdminActivated && _documentHead.Status != EnumStatus.CLOSED_DOCUMENT)
            {
                if (eargs.MenuType == GridMenuType.Row)
                {
                    GridView view = (GridView)sender;

                    // The event's Menu is a DevExpress popup menu, which derives from
                    // DXSubMenuItem, so the cast gives access to its Items collection.
                    DevExpress.Utils.Menu.DXSubMenuItem subMenuDetails = (DevExpress.Utils.Menu.DXSubMenuItem)eargs.Menu;

                    // Clearing removes whatever the grid placed in the row menu, so change amount
                    // is the only item shown.
                    subMenuDetails.Items.Clear();


                    // HitInfo.RowHandle is the row the right-click landed on, so the menu acts on
                    // that detail even when another row has focus.
                    WMS.Domain.Manager.Internal.DocumentPositionDetail row = (WMS.Domain.Manager.Internal.DocumentPositionDetail)view.GetRow(eargs.HitInfo.RowHandle);
                    // [0] throws if no position in the head's list matches the detail. The value
                    // found here is passed on to the click handler.
                    WMS.Domain.Manager.Internal.DocumentPosition documentPosition = _documentHead.documentPositionList.Where(dps => dps.position_id == row.id_document_position).ToList()[0];

                    // The lambda captures the parent position so the click handler receives it as
                    // an extra argument. The detail row itself reaches the handler through the
                    // item's Tag.
                    DevExpress.Utils.Menu.DXMenuItem changeAmount = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("Receive_PopUpMenu_ChangeAmount"),
                                                                                                (s, e) => ChangeAmount_Click(s, e, documentPosition));
                    changeAmount.Tag = row;
                    // BeginGroup draws a separator above the item.
                    changeAmount.BeginGroup = true;
                    // The icon is set only when the image collection has that key; otherwise the
                    // item shows text alone.
                    if (navbarImageCollection.Images.Keys.Contains("Drafts_16x16.png")) changeAmount.Image = navbarImageCollection.Images["Drafts_16x16.png"];

                    subMenuDetails.Items.Add(changeAmount);
                }
            }

        }


        /// <summary>
        /// Deletes detail rows by id on the picking service and reports the outcome as a bool. It
        /// returns true only when the call succeeds and the body deserialises to a non-null
        /// ResponseDocumentPositionDetail. A null argument, an error status (after showing its
        /// code), a null body or an exception all give false.
        /// </summary>
        private async Task<bool> deletePositionDetail(WMS.Domain.Manager.Internal.DocumentPosition documentPosition, List<int> documentPositionDetailIds)
        {
            // Only null is rejected here; an empty id list is still sent to the service.
            if (documentPositionDetailIds == null || documentPosition == null) return false;
            try
            {
                // The request carries the current worker id, the head id taken from the position,
                // and the detail ids to delete.
                WMS.Domain.Manager.Request.RequestDocumentPositionDetailIds requestDocumentPositionDetailIds = new WMS.Domain.Manager.Request.RequestDocumentPositionDetailIds();
                requestDocumentPositionDetailIds.id_worker = _settings.UserIdx;
                requestDocumentPositionDetailIds.id_document_head = documentPosition.id_document_head;
                requestDocumentPositionDetailIds.documentPositionDetailIds = documentPositionDetailIds;

                // AppStarting shows the busy-but-responsive cursor while the await below lets the
                // UI thread keep running; each exit path sets it back to Default.
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceAndroidIssuePicking.Client.PostAsJsonAsync("picking_document_position_details/detail_id_list", requestDocumentPositionDetailIds);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    WMS.Domain.Manager.Response.ResponseDocumentPositionDetail documentPositionDetail = JsonConvert.DeserializeObject<WMS.Domain.Manager.Response.ResponseDocumentPositionDetail>(responseData);

                    if (documentPositionDetail != null)
                    {
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                }
                else
                {
                    // On a non-success status the error detail is extracted from the response and
                    // only its eCode is shown to the user.
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "deletePositionDetail", new object[] { }));
                this.Cursor = Cursors.Default;
            }

            // Reached on a success status whose body deserialises to null, and after the error and
            // exception branches. The cursor is reset again before returning false.
            this.Cursor = Cursors.Default;

            return false;
        }

        /// <summary>
        /// Handles the change-amount menu item. The detail row comes from the item's Tag and the
        /// parent position from the lambda in the popup handler.
        /// </summary>
        private void ChangeAmount_Click(object sender, EventArgs e, WMS.Domain.Manager.Internal.DocumentPosition documentPosition)
        {
            DevExpress.Utils.Menu.DXMenuItem menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            WMS.Domain.Manager.Internal.DocumentPositionDetail documentPositionDetail = (WMS.Domain.Manager.Internal.DocumentPositionDetail)menuItem.Tag;

            if (documentPositionDetail != null)
            {
                // The input dialog is pre-filled with the current amount; a null nullable amount
                // gives an empty string from ToString.
                using (Manager.Common.CustomTextInput customTextInput = new Manager.Common.CustomTextInput(_settings, documentPositionDetail.amount.ToString()))
                {
                    if (customTextInput.ShowDialog() == DialogResult.OK)
                    {
                        // TryParse uses the current culture, so under en-US "2.5" gives 2.5 while
                        // "2,5" is read with a thousands separator as 25. Text that does not parse
                        // shows a message and sends nothing; zero and negative values are not
                        // rejected here.
                        if (Decimal.TryParse(customTextInput.InputText, out decimal amount))
                            updateAmount(documentPosition, documentPositionDetail, amount);
                        else
                            XtraMessageBox.Show(ls.GetString("Receive_ChangeAmount_Not_Decimal"));
                    }
                }
            }
        }

        /// <summary>
        /// Sends the old and new amount of one detail row to the master-data service and applies
        /// the change locally only if the service returns JSON true. A false answer leaves the old
        /// amount shown with no message. Being async void, callers continue at once and any
        /// exception is handled inside.
        /// </summary>
        private async void updateAmount(WMS.Domain.Manager.Internal.DocumentPosition documentPosition, WMS.Domain.Manager.Internal.DocumentPositionDetail selectedDocumentDetail, decimal newAmount)
        {
            if (selectedDocumentDetail == null) return;
            try
            {
                WMS.Domain.Manager.Internal.DocumentChangedAmount documentChangedAmount = new WMS.Domain.Manager.Internal.DocumentChangedAmount();
                // Value on these nullable fields throws InvalidOperationException when empty; the
                // catch below turns that into a message box.
                documentChangedAmount.Document_position_detail_id = selectedDocumentDetail.document_position_detail_id.Value;
                documentChangedAmount.Product_code = documentPosition.Product_code;
                documentChangedAmount.New_Amount = newAmount;
                documentChangedAmount.Old_Amount = selectedDocumentDetail.amount.Value;

                this.Cursor = Cursors.AppStarting;
                // The product code comes from the parent position, not from the detail row.
                HttpResponseMessage response = await apiServiceMasterData.Client.PostAsJsonAsync($"product_amount/update_amount", documentChangedAmount);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);

                    if (success)
                    {
                        // The in-memory detail is changed first, then RefreshDataSource makes the
                        // grid re-read it so the new amount appears.
                        selectedDocumentDetail.amount = newAmount;
                        gcPosition.RefreshDataSource();
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updateSerialLot", new object[] { }));
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// The four navigation buttons work alike. Each passes the loaded head's id and a direction
        /// selector (NEXT, LAST, PREVIOUS or FIRST) to getDocumentHeadId, and does nothing while no
        /// document is loaded.
        /// </summary>
        private void btnNextHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, Domain.IFC.DOCUMENT_SELECTOR.NEXT);
            }
        }

        private void btnLastHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, Domain.IFC.DOCUMENT_SELECTOR.LAST);
            }
        }

        private void btnPreviousHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, Domain.IFC.DOCUMENT_SELECTOR.PREVIOUS);
            }
        }

        private void btnFirstHead_Click(object sender, EventArgs e)
        {
            if (_documentHead != null)
            {
                getDocumentHeadId(_documentHead.document_head_id, Domain.IFC.DOCUMENT_SELECTOR.FIRST);
            }
        }

        /// <summary>
        /// Opens the document search only when a document ERP setting is selected (greater than
        /// zero), seeding it with the trimmed head text.
        /// </summary>
        private void teDocumentHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (_currDocumentErpSetting > 0)
            {
                using (SearchDocument searchDocument = new SearchDocument(_settings, teDocumentHead.Text.Trim(), _currDocumentErpSetting))
                {
                    // Owner keeps the modal search window tied to this form.
                    searchDocument.Owner = this;
                    searchDocument.ShowDialog();

                    // _selectedDocument stays null when the dialog closes without a choice, and
                    // then no head is loaded.
                    WMS.Domain.Manager.Response.ResponseDocument doc = searchDocument._selectedDocument;
                    if (doc != null)
                    {
                        // The load is started without awaiting, so the dialog is disposed while
                        // loading may still be running.
                        getDocumentHeadAsync(doc.Document_head_id);
                    }
                }
            }
        }

        /// <summary>
        /// A reversal is created only after an explicit Yes, for a loaded document. Cancel or
        /// closing the box does nothing.
        /// </summary>
        private void btnReversal_Click(object sender, EventArgs e)
        {
            // The box offers only Yes and Cancel. It is built before the null check, but the &&
            // short-circuit means it is shown only when a head is loaded.
            DevExpress.XtraEditors.XtraMessageBoxArgs xtraMessageBoxArgs = new DevExpress.XtraEditors.XtraMessageBoxArgs();
            xtraMessageBoxArgs.Caption = ls.GetString("Action_Reversal");
            xtraMessageBoxArgs.Text = ls.GetString("DocumentReversal_confirmation_message");
            xtraMessageBoxArgs.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

            if (_documentHead != null && XtraMessageBox.Show(xtraMessageBoxArgs) == System.Windows.Forms.DialogResult.Yes)
            {
                createReversalDocument(_settings.UserIdx, _documentHead.document_head_id);
            }
        }

        /// <summary>
        /// Assigns localised texts to layout items, tabs, tooltips and groups by resource key.
        /// Several controls share a key, such as Sale_FormTitle, or the read-only and editable
        /// variants that use Sale_lciNumberOfPackages. The caption and hidden-column collections
        /// are filled last.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("Sale_FormTitle");

            layoutControlItem2.Text = ls.GetString("Sale_layoutControlItem2");
            layoutControlItem3.Text = ls.GetString("Sale_layoutControlItem3");
            layoutControlItem4.Text = ls.GetString("Sale_layoutControlItem4");
            layoutControlItem5.Text = ls.GetString("Sale_layoutControlItem5");
            layoutControlItem6.Text = ls.GetString("Sale_layoutControlItem6");
            layoutControlItem7.Text = ls.GetString("Sale_FormTitle");
            layoutControlItem8.Text = ls.GetString("Sale_layoutControlItem8");
            layoutControlItem9.Text = ls.GetString("Sale_layoutControlItem9");
            layoutControlItem10.Text = ls.GetString("Sale_layoutControlItem10");
            layoutControlItem11.Text = ls.GetString("Sale_layoutControlItem11");
            layoutControlItem12.Text = ls.GetString("Sale_layoutControlItem12");
            layoutControlItem13.Text = ls.GetString("Sale_FormTitle");

            layoutControlItem14.Text = ls.GetString("Sale_layoutControlItem14");
            layoutControlItem15.Text = ls.GetString("Sale_layoutControlItem15");
            layoutControlItem16.Text = ls.GetString("Sale_layoutControlItem16");
            layoutControlItem17.Text = ls.GetString("Sale_layoutControlItem17");

            lciExportNote.Text = ls.GetString("Sale_lciExportNote");

            layoutControlItem19.Text = ls.GetString("Sale_FormTitle");
            layoutControlItem19.Text = ls.GetString("Sale_FormTitle");
            layoutControlItem20.Text = ls.GetString("Sale_FormTitle");
            lciStatus.Text = ls.GetString("Sale_Status");
            layoutControlItem23.Text = ls.GetString("Sale_layoutControlItem23");
            lciNote.Text = ls.GetString("Sale_layoutControlItem24");
            layoutControlItem25.Text = ls.GetString("Sale_layoutControlItem25");
            layoutControlItem26.Text = ls.GetString("Sale_layoutControlItem26");

            // The read-only and editable courier package number items share one key, so whichever
            // is visible shows the same label.
            lciCourierPackageNumberReadOnly.Text = ls.GetString("Sale_layoutControlItem27");
            lciCourierPackageNumber.Text = ls.GetString("Sale_layoutControlItem27");

            lciDocumentErpSetting.Text = ls.GetString("Documents_lciDocumentErpSetting");
            lciCanceledCourierPackageNumber.Text = ls.GetString("Documents_lciCanceledCourierPackageNumber");
            lciInternalNote.Text = ls.GetString("Sale_lciInternalNote");

            layoutControl2.Text = ls.GetString("Sale_FormTitle");
            layoutControl3.Text = ls.GetString("Sale_FormTitle");

            btnReversal.ToolTip = ls.GetString("Action_Reversal");
            btnEditNote.ToolTip = ls.GetString("Action_EditNote");
            btnRecreateDeliveryLabel.ToolTip = ls.GetString("Action_RecreateDeliveryLabel");
            btnPrintLabel.ToolTip = ls.GetString("Action_btnPrintLabel");
            btnCancelParcel.ToolTip = ls.GetString("Action_btnCancelParcel");

            tpPosition.Text = ls.GetString("Sale_tpPosition");

            tpPositionDocumentLink.Text = ls.GetString("Sale_tpPositionDocumentLink");

            xtpReceiver.Text = ls.GetString("Sale_xtpReceiver");
            xtpPayer.Text = ls.GetString("Sale_xtpPayer");

            lciCustomField1.Text = ls.GetString("Sale_lciCustomField1");
            lciCustomField2.Text = ls.GetString("Sale_lciCustomField2");
            lciPaymentMethod.Text = ls.GetString("Sale_lciPaymentMethod");
            lciDeliveryMethod.Text = ls.GetString("Sale_lciDeliveryMethod");
            lciNumberOfPackages.Text = ls.GetString("Sale_lciNumberOfPackages");
            lciNumberOfPackagesReadOnly.Text = ls.GetString("Sale_lciNumberOfPackages");
            lciWeight.Text = ls.GetString("Sale_lciWeight");
            lciPackageType.Text = ls.GetString("Sale_lciPackageType");
            lciConsignmentPayer.Text = ls.GetString("Sale_lciConsignmentPayer");
            lciPackageServices.Text = ls.GetString("Sale_lciPackageServices");

            xtpBasicInfo.Text = ls.GetString("Sale_xtpOther");
            lciCreatedBy.Text = ls.GetString("Sale_lciCreatedBy");
            lciClosedBy.Text = ls.GetString("Sale_lciClosedBy");
            lciClosedDt.Text = ls.GetString("Sale_lciClosedDt");

            lciMarkedExportBy.Text = ls.GetString("Sale_lciMarkedExportBy");
            lciMarkedExportDt.Text = ls.GetString("Sale_lciMarkedExportDt");

            xtpPaymentAndDelivery.Text = ls.GetString("Sale_xtpPaymentAndDelivery");
            xtpNote.Text = ls.GetString("Sale_xtpNote");
            xtpWarehouse.Text = ls.GetString("Sale_xtpWarehouse");
            grpPnlWarehouse.Text = ls.GetString("Sale_grpPnlWarehouse");

            tpDeliveryCarrierServices.Text = ls.GetString("Sale_tpDeliveryCarrierServices");

            lciErpNumber.Text = ls.GetString("Sale_lciErpNumber");
            lciDeliveryCarrierErrors.Text = ls.GetString("Sale_xtpDeliveryServiceErrors");

            xtpDelivery.Text = ls.GetString("Sale_xtpDelivery");
            xtpProofOfDelivery.Text = ls.GetString("Sale_xtpProofOfDelivery");
            lcDeliveryName.Text = ls.GetString("Sale_lcDeliveryName");
            lcDeliveryAddress.Text = ls.GetString("Sale_lcDeliveryAddress");
            lcDeliveryPost.Text = ls.GetString("Sale_lcDeliveryPost");
            lcDeliveryCity.Text = ls.GetString("Sale_lcDeliveryCity");
            lcDeliveryCountry.Text = ls.GetString("Sale_lcDeliveryCountry");
            lcDeliveryPhone.Text = ls.GetString("Sale_lcDeliveryPhone");
            lcDeliveryEmail.Text = ls.GetString("Sale_lcDeliveryEmail");
            lcDeliveryContact.Text = ls.GetString("Sale_lcDeliveryContact");
            lcDeliveryCountryCode.Text = ls.GetString("Sale_lcDeliveryCountryCode");

            // These four calls fill the collections that RenameAndHideColumns later reads; the
            // level1 ones serve the detail view set up when a position is expanded.
            SetColumnCaptions();
            SetHiddenColumns();
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }

        /// <summary>
        /// Adds upper-case column keys, some dotted like PRODUCT.CODE, each paired with the text
        /// for its own resource key. Some keys share a text: PRODUCT and PRODUCT_NAME both use
        /// DocumentPosition_PRODUCT_NAME, and PRODUCT.CODE and PRODUCT_CODE both use
        /// DocumentPosition_PRODUCT_CODE.
        /// </summary>
        private void SetColumnCaptions()
        {

            columnCaptions.Add("SUM_AMOUNT", ls.GetString("DocumentPosition_SUM_AMOUNT"));
            columnCaptions.Add("ID_DOCUMENT_HEAD", ls.GetString("DocumentPosition_ID_DOCUMENT_HEAD"));
            columnCaptions.Add("PRODUCT", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("DocumentPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("DocumentPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT.PRODUCT_BARCODE_BARCODE", ls.GetString("DocumentPosition_PRODUCT_BARCODE_BARCODE"));
            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("Column_DOCUMENT_POSITION_ID"));
            columnCaptions.Add("IDDELIVERYCARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("SELECTEDPACKAGESFORPR", ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));
            columnCaptions.Add("UPN", ls.GetString("Column_UPN"));

            // From here the same collection also gets entries for detail, serial, link, carrier
            // service, status, route plan, worker, proof-of-delivery and customer columns, so one
            // collection serves several grids' column names.
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("DocumentPosition_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("DocumentPosition_PRODUCT_NAME"));
            columnCaptions.Add("AMOUNT", ls.GetString("DocumentPosition_AMOUNT"));
            columnCaptions.Add("WMS_HEAD_LINK", ls.GetString("DocumentPosition_WMS_HEAD_LINK"));
            columnCaptions.Add("ERP_HEAD_LINK", ls.GetString("DocumentPosition_ERP_HEAD_LINK"));
            columnCaptions.Add("SERIAL", ls.GetString("DocumentPosition_SERIAL"));
            columnCaptions.Add("SERIAL_LOT", ls.GetString("DocumentPosition_SERIAL_LOT"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("DocumentPosition_SERIAL_DUE_DATE"));
            columnCaptions.Add("POSITION_ID", ls.GetString("DocumentPosition_POSITION_ID"));
            columnCaptions.Add("NOTE", ls.GetString("DocumentPosition_POSITION_NOTE"));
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
            columnCaptions.Add("ROUTE_PLAN_DATE_TIME", ls.GetString("Column_ROUTE_PLAN_DATE_TIME"));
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
            columnCaptions.Add("ID_CUSTOMER", ls.GetString("Column_ID_CUSTOMER"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("Column_CUSTOMER_NAME"));
        }
    }
}
