/*
 * Handles the proof-of-delivery part of the Receive form: context menu items, grid display and row
 * colouring, and windows opened from code boxes and the position grid. The menu builders put the
 * selected deliveries into each item's Tag, and the matching click handlers cast the Tag back to
 * open a map or signature window. The display-text and row-style handlers map the integer
 * signature status to a localized label and a background colour. Other handlers reload the
 * document head, open customers or products in the same MDI parent, and release designer
 * components on dispose.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Request;
using WMS.Manager.Common.Settings;

using WMS.Manager.MasterData;

using WMS.Domain.Manager.Internal;
using CefSharp.WinForms;
using CefSharp;
using WMS.Domain;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraMap;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;
using DevExpress.XtraReports;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.Parameters;
using WMS.Domain.Android;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraPivotGrid.Printing;
using DevExpress.XtraPivotGrid;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Receive : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Builds the map menu item for a whole list of deliveries; the list travels in Tag, so
        /// createNewProductHistory_Click must cast it back to exactly
        /// List&lt;ResponseProofOfDelivery&gt; or the cast throws InvalidCastException.
        /// </summary>
        private DXMenuItem CreateSubMenuGPSCoordinates(List<ResponseProofOfDelivery> selProofOfDelivery)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuGPSCoordinates"), new EventHandler(createNewProductHistory_Click));
            item.Tag = selProofOfDelivery;
            return item;
        }

        /// <summary>
        /// Unlike the map item, Tag here holds a single delivery record, which
        /// createNewSignature_Click casts back to ResponseProofOfDelivery.
        /// </summary>
        private DXMenuItem CreateSubMenuSignature(ResponseProofOfDelivery selProofOfDelivery)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewProofOfDelivery_createSubMenuSignature"), new EventHandler(createNewSignature_Click));
            item.Tag = selProofOfDelivery;
            return item;
        }

        private async void createNewProductHistory_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            // The list comes only from the Tag set in CreateSubMenuGPSCoordinates, so all the
            // deliveries chosen there are shown on one map.
            List<ResponseProofOfDelivery> proofOfDeliveryList = (List <ResponseProofOfDelivery>) item.Tag;

            ViewOnMap viewOnMap = new ViewOnMap(_settings, _mainRibbonControl, proofOfDeliveryList);
            // Sharing this form's MdiParent opens the map as a sibling child window inside the
            // main shell.
            viewOnMap.MdiParent = this.MdiParent;                
            viewOnMap.Show();

        }

        private async void createNewSignature_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;          
            ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)item.Tag;

            ViewSignature viewOnMap = new ViewSignature(_settings, _mainRibbonControl, proofOfDelivery);
            // No MdiParent is set, so the signature view opens as a separate top-level window
            // rather than inside the shell.
            viewOnMap.Show();

        }


        private void gvProofOfDelivery_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // ToUpper makes the field-name match case-insensitive, so "Signature_status" and
            // "SIGNATURE_STATUS" both hit this branch.
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
            {
                // Each branch needs a boxed int; a null value, another numeric type or an unlisted
                // status falls through to the empty text, so no raw number is ever shown in this
                // column.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_PACKAGES_ON_TRUCK)
                    e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
               else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                    e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                else
                    e.DisplayText = "";
            }
        }


        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;

                // Negative handles belong to group and special rows, which have no delivery
                // object; selected rows are skipped so the selection highlight is not overpainted.
                if (e.RowHandle > -1 && !View.IsRowSelected(e.RowHandle))
                {
                    ResponseProofOfDelivery proofOfDelivery = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);
                    // Fully delivered rows turn light green, signed but partial or undelivered
                    // rows turn yellow, and unsigned undelivered rows turn light red; any other
                    // status keeps the default background.
                    if (proofOfDelivery.Signature_status == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCFFCC");
                    if (proofOfDelivery.Signature_status == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED || proofOfDelivery.Signature_status == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#F3F68A");
                    if (proofOfDelivery.Signature_status == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");


                    // HighPriority lets these colours override the grid's other appearance
                    // settings; it is set even when no status matched.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while styling, for example a row object of another type, is reported
                // in a message box instead of breaking painting.
                XtraMessageBox.Show(ex.Message);
            }
        }



        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads by the id of the head currently shown; the call is not awaited, so the
            // handler returns before the data arrives.
            getDocumentHeadAsync(_documentHead.document_head_id);
        }

       

        /// <summary>
        /// Opens the customer with the code shown in the box. An empty box with a null EditValue
        /// does nothing.
        /// </summary>
        private void teReceiverCode_DoubleClick(object sender, EventArgs e)
        {
            TextEdit te = (TextEdit)sender;
            if (te.EditValue == null) return;
            ViewCustomers viewCustomers = new ViewCustomers(_settings, _mainRibbonControl, te.EditValue.ToString());
            viewCustomers.MdiParent = this.MdiParent;
            viewCustomers.Show();
        }

        /// <summary>
        /// Mirrors the receiver handler for the payer code box, with the same early return on a
        /// null value.
        /// </summary>
        private void tePayerCode_DoubleClick(object sender, EventArgs e)
        {
            TextEdit te = (TextEdit)sender;
            if (te.EditValue == null) return;
            ViewCustomers viewCustomers = new ViewCustomers(_settings, _mainRibbonControl, te.EditValue.ToString());
            viewCustomers.MdiParent = this.MdiParent;
            viewCustomers.Show();
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            // Clicking the button itself only opens its dropdown, so a label is printed only
            // through one of the dropdown items.
            btnPrintLabel.ShowDropDown();
        }

       

        private void gvPosition_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Row)
            {
                // MousePosition is in screen coordinates and must be converted to the grid's
                // client coordinates before hit testing.
                Point pt = gcPosition.PointToClient(MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = gvPosition.CalcHitInfo(pt);

                // Only a click on a data cell adds the item; headers, indicators and empty space
                // leave the menu unchanged.
                if (hi.InRowCell)
                {
                    int parentRowHandle = hi.RowHandle;
                    // The auto-filter row has no DocumentPosition behind it, so it is excluded
                    // before the row is cast.
                    if (parentRowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                    {
                        //Document Position
                        DocumentPosition selectedDocumentPosition = (DocumentPosition)gvPosition.GetRow(parentRowHandle);

                        var menuitem = new DXMenuItem(ls.GetString("Sale_OPEN_ARTICLE"));
                        {
                            // The lambda captures the position under the cursor when the menu
                            // opened, so the product shown stays tied to that row even if the
                            // focus moves.
                            menuitem.Click += (o, args) => {
                                ViewProducts viewProduct = new ViewProducts(_settings, _mainRibbonControl, selectedDocumentPosition.Product_code);
                                viewProduct.MdiParent = this.MdiParent;
                                viewProduct.Show();
                            };
                        }
                        ((DXSubMenuItem)(e.Menu)).Items.Add(menuitem);

                    }
                }
            }
        }

       
        /// <summary>
        /// Releases the designer-created components first, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
