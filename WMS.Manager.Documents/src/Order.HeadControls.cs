/*
 * The header side of the order form: it fills the header controls, decides which of them can be
 * edited, reacts to the choice of ERP setting and steps through or searches for picking documents.
 * The handlers share form fields: _pickingHead is the loaded document, _currDocumentErpSetting and
 * _currDocumentTypeId hold the current selection, _currHeadId is a head to open once, and
 * _wmsOrder and _newOrder are flags. A change of the ERP setting loads a head through
 * getPickingHeadAsync or getPickingHeadByTypeAsync and then reshapes the payer, receiver and
 * warehouse tabs by document type. ControlsReadOnly and LocaliseFormControls only set control
 * properties from that state.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class Order : XtraForm
    {
        /// <summary>
        /// Copies the loaded head's note into the note editor and expects _pickingHead to be set
        /// already.
        /// </summary>
        private void FillDocumentNote()
        {
            // A null note becomes an empty string, so the editor never keeps the note of the
            // previously shown document.
            if (_pickingHead.note != null)
            {
                meNote.Text = _pickingHead.note;
            }
            else
            {
                meNote.Text = "";
            }
        }

        /// <summary>
        /// Sets the editability of every header control and the enabled state of the three action
        /// buttons from the loaded head and the form flags. The four branches set the same
        /// controls, so whichever branch runs replaces all of the previous state.
        /// </summary>
        private void ControlsReadOnly()
        {
            // The branches are tested in order, so a WMS order that is new or still in making
            // lands here and never reaches the third branch. For example, _wmsOrder true with a
            // closed status skips this branch and takes the next one.
            if ((_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT || _newOrder) && _wmsOrder)
            {
                tePickingHead.Properties.ReadOnly = true;
                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                // Only the code lookup fields can be edited here; the name, address and tax fields
                // next to them stay read-only.
                bePayerCode.Properties.ReadOnly = false;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;
                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                beReceiverCode.Properties.ReadOnly = false;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;
                beIssueWarehouseCode.ReadOnly = false;
                teIssueWarehouseName.ReadOnly = true;
                beReceiveWarehouseCode.ReadOnly = false;
                teReceiveWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                // Besides the code lookups, only the note, the custom fields and the payment and
                // delivery methods stay editable.
                meNote.Properties.ReadOnly = false;
                teCustomField1.ReadOnly = false;
                dtCustomFieldDate1.ReadOnly = false;
                teCustomField2.ReadOnly = false;
                dtCustomFieldDate2.ReadOnly = false;
                bePaymentMethod.ReadOnly = false;
                beDeliveryMethod.ReadOnly = false;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;
                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;
                teErpNumber.ReadOnly = true;
                // The delivery tab is hidden in all four branches.
                xtpDelivery.PageVisible = false;

                // This is the only branch that enables filling from other orders.
                btnFillFromOtherOrders.Enabled = true;
                btnSave.Enabled = true;
                btnNewDocument.Enabled = true;
            }
            else if (_wmsOrder)
            {
                // A WMS order past the making stage is fully read-only.
                tePickingHead.Properties.ReadOnly = true;
                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                bePayerCode.Properties.ReadOnly = true;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;
                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                beReceiverCode.Properties.ReadOnly = true;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;
                beIssueWarehouseCode.ReadOnly = true;
                teIssueWarehouseName.ReadOnly = true;
                beReceiveWarehouseCode.ReadOnly = true;
                teReceiveWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                meNote.Properties.ReadOnly = true;
                teCustomField1.ReadOnly = true;
                dtCustomFieldDate1.ReadOnly = true;
                teCustomField2.ReadOnly = true;
                dtCustomFieldDate2.ReadOnly = true;
                bePaymentMethod.ReadOnly = true;
                beDeliveryMethod.ReadOnly = true;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;
                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;
                teErpNumber.ReadOnly = true;
                xtpDelivery.PageVisible = false;

                // New document stays enabled, so another order can still be started from a
                // read-only one.
                btnFillFromOtherOrders.Enabled = false;
                btnSave.Enabled = false;
                btnNewDocument.Enabled = true;
            }
            else if (_pickingHead.id_status == WMS.Domain.Enumerators.EnumIssueStatus.IN_MAKING_DOCUMENT)
            {
                // Reached for a document that is not a WMS order and is still in making.
                tePickingHead.Properties.ReadOnly = true;
                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                bePayerCode.Properties.ReadOnly = true;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;
                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                beReceiverCode.Properties.ReadOnly = true;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;
                // Only the issue and receive warehouse codes can be changed in this state.
                beIssueWarehouseCode.ReadOnly = false;
                teIssueWarehouseName.ReadOnly = true;
                beReceiveWarehouseCode.ReadOnly = false;
                teReceiveWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                meNote.Properties.ReadOnly = true;
                teCustomField1.ReadOnly = true;
                dtCustomFieldDate1.ReadOnly = true;
                teCustomField2.ReadOnly = true;
                dtCustomFieldDate2.ReadOnly = true;
                bePaymentMethod.ReadOnly = true;
                beDeliveryMethod.ReadOnly = true;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;
                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;
                teErpNumber.ReadOnly = true;
                xtpDelivery.PageVisible = false;

                btnFillFromOtherOrders.Enabled = false;
                // Save stays on so the warehouse change can be stored, while new document and
                // fill-from-other-orders are off.
                btnSave.Enabled = true;
                btnNewDocument.Enabled = false;
            }
            else
            {
                // Any other state is view-only: every field is read-only and all three buttons are
                // disabled.
                tePickingHead.Properties.ReadOnly = true;
                tePayerAddress.Properties.ReadOnly = true;
                tePayerCity.Properties.ReadOnly = true;
                bePayerCode.Properties.ReadOnly = true;
                tePayerEmail.Properties.ReadOnly = true;
                tePayerName.Properties.ReadOnly = true;
                tePayerPost.Properties.ReadOnly = true;
                tePayerPhone.Properties.ReadOnly = true;
                tePayerTax.Properties.ReadOnly = true;
                teReceiverAddress.Properties.ReadOnly = true;
                teReceiverCity.Properties.ReadOnly = true;
                beReceiverCode.Properties.ReadOnly = true;
                teReceiverEmail.Properties.ReadOnly = true;
                teReceiverName.Properties.ReadOnly = true;
                teReceiverPost.Properties.ReadOnly = true;
                teReceiverPhone.Properties.ReadOnly = true;
                teReceiverTax.Properties.ReadOnly = true;
                beIssueWarehouseCode.ReadOnly = true;
                teIssueWarehouseName.ReadOnly = true;
                beReceiveWarehouseCode.ReadOnly = true;
                teReceiveWarehouseName.ReadOnly = true;
                dtCreationDate.Properties.ReadOnly = true;
                meNote.Properties.ReadOnly = true;
                teCustomField1.ReadOnly = true;
                dtCustomFieldDate1.ReadOnly = true;
                teCustomField2.ReadOnly = true;
                dtCustomFieldDate2.ReadOnly = true;
                bePaymentMethod.ReadOnly = true;
                beDeliveryMethod.ReadOnly = true;
                teCreatedBy.ReadOnly = true;
                teClosedBy.ReadOnly = true;
                dtClosed.ReadOnly = true;
                teMarkedExportBy.ReadOnly = true;
                dtMarkedExport.ReadOnly = true;
                teErpNumber.ReadOnly = true;
                xtpDelivery.PageVisible = false;

                btnFillFromOtherOrders.Enabled = false;
                btnSave.Enabled = false;
                btnNewDocument.Enabled = false;
            }
        }

        /// <summary>
        /// Runs whenever the ERP setting lookup changes. It records the chosen setting and document
        /// type, loads a matching head, and then shows or hides the payer and receiver tabs and the
        /// warehouse groups for that document type.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e)
        {
            // Reads from the lookup's selected row, so a cleared selection takes the else branch.
            if (lueDocumentErpSetting != null && lueDocumentErpSetting.GetColumnValue("erp_setting_id") != null)
            {
                // Both ids come from columns of the selected row; Convert.ToInt32 throws if either
                // holds a value that is not numeric.
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));
                _currDocumentTypeId = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("document_type_id"));

                // _currHeadId is a head id handed to the form to open once; it takes priority over
                // loading by type.
                if (_currHeadId != null)
                {
                    getPickingHeadAsync((int)_currHeadId);
                    _currHeadId = null; //Ez csak első alkalommal kell
                }
                else
                {
                    getPickingHeadByTypeAsync();
                }
            }
            else
            {
                // -1 marks "no ERP setting", which also blocks the search dialog in
                // tePickingHead_ButtonClick. _currDocumentTypeId is not changed here, so the
                // layout below uses the last type that was chosen.
                _currDocumentErpSetting = -1;
                getPickingHeadByTypeAsync(); //Azért kell mert ilyenkor van töltve a Combobox
            }

            // Type ids 11, 34 and 31 show only the receiver tab and the issue warehouse group, and
            // they set the captions to their receiver forms.
            if (_currDocumentTypeId == 11 || _currDocumentTypeId == 34 ||
                _currDocumentTypeId == 31)
            {
                xtpPayer.PageVisible = false;
                xtpReceiver.PageVisible = true;

                lciWarehouseIssue.Visibility = LayoutVisibility.Always;
                lciWarehouseReceive.Visibility = LayoutVisibility.Never;
                grpPnlWarehouseIssue.Text = ls.GetString("Order_grpPnlWarehouseIssue");
                xtpReceiver.Text = ls.GetString("Order_xtpReceiver");
            }
            else if (_currDocumentTypeId == 32 || _currDocumentTypeId == 35)
            {
                // Types 32 and 35 show only the payer tab and the receive warehouse group, and
                // they leave the existing captions as they are.
                xtpPayer.PageVisible = true;
                xtpReceiver.PageVisible = false;

                lciWarehouseIssue.Visibility = LayoutVisibility.Never;
                lciWarehouseReceive.Visibility = LayoutVisibility.Always;
            }
            else if (_currDocumentTypeId == WMS.Domain.Manager.Document_Type.Id.PICKING_ORDER_WAREHOUSE_MOVE)
            {
                // A warehouse move shows both warehouse groups and uses its own receiver tab
                // caption.
                xtpReceiver.PageVisible = true;
                xtpPayer.PageVisible = false;

                lciWarehouseIssue.Visibility = LayoutVisibility.Always;
                lciWarehouseReceive.Visibility = LayoutVisibility.Always;
                grpPnlWarehouseIssue.Text = ls.GetString("Order_grpPnlWarehouseIssue");
                xtpReceiver.Text = ls.GetString("Order_xtpReceiver_PICKING_ORDER_WAREHOUSE_MOVE");
            }
            else //Vagyis akkor mint ahogy volt eddig
            {
                // Every other type shows both tabs and only the issue warehouse group, with the
                // generic warehouse caption.
                xtpReceiver.PageVisible = true;
                xtpPayer.PageVisible = true;

                lciWarehouseIssue.Visibility = LayoutVisibility.Always;
                lciWarehouseReceive.Visibility = LayoutVisibility.Never;
                grpPnlWarehouseIssue.Text = ls.GetString("Order_grpPnlWarehouse");
                xtpReceiver.Text = ls.GetString("Order_xtpReceiver");
            }
        }

        /// <summary>
        /// Sets the caption of the position grid's detail relation and, when the detail view
        /// exists, sets its options, localised column captions and hidden columns.
        /// </summary>
        private void gvPosition_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = ls.GetString("PositionDetail_RelationName");
            // The detail view is fetched by the row and relation of the event and can be null when
            // no detail view exists for that row.
            GridView detailView = (GridView)gvPosition.GetDetailView(e.RowHandle, e.RelationIndex);

            // Display options are set before localisation: auto width, no filter row, and
            // clipboard copies without headers.
            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            }

            // The null check comes after the options block, so nothing below runs for a missing
            // view.
            if (detailView == null)
                return;

            // The settings file name comes from the detail view's name; a view named gvDetail
            // gives "Order\gvDetail.xml".
            string docName = "Order" + @"\" + detailView.Name + ".xml";

            // Applies the level-one column captions and hidden columns to the detail view under
            // that file name.
            new GridLocalisation().RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, docName);
        }

        /// <summary>
        /// The four navigation handlers pass the current head id with a direction to
        /// getPickingHeadId, and each does nothing while no head is loaded.
        /// </summary>
        private void btnNextHead_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null)
                getPickingHeadId(_pickingHead.picking_head_id, DOCUMENT_SELECTOR.NEXT);
        }

        private void btnLastHead_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null)
                getPickingHeadId(_pickingHead.picking_head_id, DOCUMENT_SELECTOR.LAST);
        }

        private void btnPreviousHead_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null)
                getPickingHeadId(_pickingHead.picking_head_id, DOCUMENT_SELECTOR.PREVIOUS);
        }

        private void btnFirstHead_Click(object sender, EventArgs e)
        {
            if (_pickingHead != null)
                getPickingHeadId(_pickingHead.picking_head_id, DOCUMENT_SELECTOR.FIRST);
        }

        /// <summary>
        /// Opens the picking document search for the current ERP setting with the trimmed head text
        /// as its input, and loads the document picked there.
        /// </summary>
        private void tePickingHead_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a positive setting id opens the search, so the -1 set when no setting is chosen
            // disables it.
            if (_currDocumentErpSetting > 0)
            {
                // The using block disposes the dialog after its selection has been read.
                using (SearchPickingDocument searchPickingDocument = new SearchPickingDocument(_settings, tePickingHead.Text.Trim(), _currDocumentErpSetting))
                {
                    searchPickingDocument.Owner = this;
                    // The dialog is modal, so the selection is read only after it closes.
                    searchPickingDocument.ShowDialog();
                    PickingHead selectedPickingHead = searchPickingDocument._selectedPickingDocument;

                    // Closing the dialog without a selection leaves the currently loaded head
                    // unchanged.
                    if (selectedPickingHead != null)
                    {
                        getPickingHeadAsync(selectedPickingHead.picking_head_id); //Akkor frissítem a headet
                    }
                }
            }
        }

        /// <summary>
        /// Sets the form title, tab, group and field captions from localised strings, and then
        /// column captions and hidden columns.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("Order_FormTitle");

            lciPayerPost.Text = ls.GetString("Order_lciPayerPost");
            lciPayerCode.Text = ls.GetString("Order_lciPayerCode");
            lciPayerName.Text = ls.GetString("Order_lciPayerName");
            lciPayerAddress.Text = ls.GetString("Order_lciPayerAddress");
            lciPayerTax.Text = ls.GetString("Order_lciPayerTax");
            lciPayerPhone.Text = ls.GetString("Order_lciPayerPhone");

            lciReceiverPost.Text = ls.GetString("Order_lciReceiverPost");
            lciReceiverCode.Text = ls.GetString("Order_lciReceiverCode");
            lciReceiverName.Text = ls.GetString("Order_lciReceiverName");
            lciReceiverAddress.Text = ls.GetString("Order_lciReceiverAddress");
            lciReceiverTax.Text = ls.GetString("Order_lciReceiverTax");
            lciReceiverPhone.Text = ls.GetString("Order_lciReceiverPhone");
            lciReceiverEmail.Text = ls.GetString("Order_lciReceiverEmail");
            lciPayerEmail.Text = ls.GetString("Order_lciPayerEmail");

            lciExportNote.Text = ls.GetString("Order_lciExportNote");

            lciStatus.Text = ls.GetString("Order_Status");

            lciNote.Text = ls.GetString("Order_lciNote");
            lciIssueWarehouseCode.Text = ls.GetString("Order_lciSaleWarehouseCode");
            lciIssueWarehouseName.Text = ls.GetString("Order_lciSaleWarehouseName");
            lciDocumentErpSetting.Text = ls.GetString("Documents_lciDocumentErpSetting");

            tpPosition.Text = ls.GetString("Order_tpPosition");
            tpPositionDocumentLink.Text = ls.GetString("Order_tpPositionDocumentLink");

            // The receiver tab caption depends on the current type, the same way as in
            // lueDocumentErpSetting_EditValueChanged.
            if (_currDocumentTypeId == WMS.Domain.Manager.Document_Type.Id.PICKING_ORDER_WAREHOUSE_MOVE)
            {
                xtpReceiver.Text = ls.GetString("Order_xtpReceiver_PICKING_ORDER_WAREHOUSE_MOVE");
            }
            else
            {
                xtpReceiver.Text = ls.GetString("Order_xtpReceiver");
            }
            xtpPayer.Text = ls.GetString("Order_xtpPayer");
            lciPaymentMethod.Text = ls.GetString("Order_lciPaymentMethod");
            lciDeliveryMethod.Text = ls.GetString("Order_lciDeliveryMethod");
            xtpBasicInfo.Text = ls.GetString("Order_xtpOther");
            lciCreatedBy.Text = ls.GetString("Order_lciCreatedBy");
            lciClosedBy.Text = ls.GetString("Order_lciClosedBy");
            lciMarkedExportBy.Text = ls.GetString("Order_lciMarkedExportBy");

            xtpPaymentAndDelivery.Text = ls.GetString("Order_xtpPaymentAndDelivery");
            xtpNote.Text = ls.GetString("Order_xtpNote");
            xtpWarehouse.Text = ls.GetString("Order_xtpWarehouse");
            // The generic warehouse caption set here is overwritten when
            // lueDocumentErpSetting_EditValueChanged runs for type 11, 34, 31 or a warehouse move.
            grpPnlWarehouseIssue.Text = ls.GetString("Order_grpPnlWarehouse");
            grpPnlWarehouseReceive.Text = ls.GetString("Order_grpPnlWarehouseReceive");

            lciErpNumber.Text = ls.GetString("Order_lciErpNumber");

            xtpDelivery.Text = ls.GetString("Order_xtpDelivery");
            lcDeliveryName.Text = ls.GetString("Order_lcDeliveryName");
            lcDeliveryAddress.Text = ls.GetString("Order_lcDeliveryAddress");
            lcDeliveryPost.Text = ls.GetString("Order_lcDeliveryPost");
            lcDeliveryCountry.Text = ls.GetString("Order_lcDeliveryCountry");
            lcDeliveryPhone.Text = ls.GetString("Order_lcDeliveryPhone");
            lcDeliveryEmail.Text = ls.GetString("Order_lcDeliveryEmail");
            lcDeliveryContact.Text = ls.GetString("Order_lcDeliveryContact");
            lcDeliveryCountryCode.Text = ls.GetString("Order_lcDeliveryCountryCode");
            btnFillFromOtherOrders.Text = ls.GetString("Order_btnFillFromOtherOrders");

            // These two calls run last, after all control captions are set.
            SetColumnCaptions();
            SetHiddenColumns();
        }
    }
}
