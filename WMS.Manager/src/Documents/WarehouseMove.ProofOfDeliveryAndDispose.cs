/*
 * Adds display and behavior handlers to the WarehouseMove form for its proof-of-delivery grid, its
 * positions grid and two toolbar buttons, plus the form's disposal. The delivery grid turns
 * integer signature status codes into localized text. It tints unselected rows green when fully
 * delivered, yellow when signed but only partly or not delivered, and red when unsigned. A
 * right-click on a position row offers to open the product view for that position's product code.
 * Refresh reloads the current document by its head id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.MasterData;
using WMS.Domain.Enumerators;
namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : XtraForm
    {
        void gvProofOfDelivery_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Only the SIGNATURE_STATUS column is rewritten, matched regardless of case; every
            // other column keeps its default text.
            if (e.Column.FieldName.ToUpper() == "SIGNATURE_STATUS")
            {

                // Each branch needs a boxed int, so a null, a value of another numeric type or any
                // status not listed falls through to the final else and shows an empty cell
                // instead of the raw number.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_PACKAGES_ON_TRUCK)
                {
                    e.DisplayText = ls.GetString("Status_POD_PACKAGES_ON_TRUCK");
                }
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                {
                    e.DisplayText = ls.GetString("Status_POD_UNSIGNED_AND_UNDELIVERED");
                }
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                {
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_FULLY_DELIVERED");
                }
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED)
                {
                    e.DisplayText = ls.GetString("Status_POD_SINGED_AND_PARTIALLY_DELIVERED");
                }
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                {
                    e.DisplayText = ls.GetString("Status_POD_SIGNED_AND_UNDELIVERED");
                }
                else
                {
                    e.DisplayText = "";
                }
            }
        }
        private void gvProofOfDelivery_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                // Selected rows keep the grid's selection colors, and negative handles (group or
                // new-item rows) are skipped because they have no ResponseProofOfDelivery behind
                // them.
                if (e.RowHandle >= 0 && !View.IsRowSelected(e.RowHandle))
                {
                    ResponseProofOfDelivery row = (ResponseProofOfDelivery)View.GetRow(e.RowHandle);
                    if(row.Signature_status == EnumStatus.POD_SIGNED_AND_FULLY_DELIVERED)
                    {
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCFFCC");
                    }
                    // These checks are separate ifs, but a row has one status, so at most one
                    // color is applied; any other status leaves the default background.
                    if (row.Signature_status == EnumStatus.POD_SIGNED_AND_PARTIALLY_DELIVERED || row.Signature_status == EnumStatus.POD_SIGNED_AND_UNDELIVERED)
                    {
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#F3F68A");
                    }
                    if (row.Signature_status == EnumStatus.POD_UNSIGNED_AND_UNDELIVERED)
                    {
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                    }
                    // Set for every styled row, even when no color was chosen, so the assigned
                    // color takes precedence over the view's default row appearances.
                    e.HighPriority = true;
                }
            }
            catch (Exception Ex)
            {
                // Any failure while styling, such as a row that is not a ResponseProofOfDelivery,
                // is shown in a message box instead of propagating.
                XtraMessageBox.Show(Ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads using the id of the head currently held by the form; the handler does not
            // await the call, so the click returns before new data arrives.
            this.getDocumentHeadAsync(_documentHead.document_head_id);
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            btnPrintLabel.ShowDropDown();
        }

        private void gvPosition_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // The mouse position is converted to grid coordinates to find the cell that was
                // right-clicked; the item is added only over a data cell with a valid row handle.
                Point pt = gcPosition.PointToClient(System.Windows.Forms.Control.MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvPosition.CalcHitInfo(pt);
                if (info.InRowCell)
                {
                    int rowhandle = info.RowHandle;
                    if (rowhandle != GridControl.InvalidRowHandle)
                    {
                        // The position is captured when the menu opens, so the click opens the
                        // product of the row that was right-clicked, whatever row is focused
                        // later.
                        var selectedDocumentPosition = (DocumentPosition)gvPosition.GetRow(rowhandle);

                        DXMenuItem dashItem = new DXMenuItem(ls.GetString("Sale_OPEN_ARTICLE"));
                        dashItem.Click += (object o, EventArgs args) =>
                        {
                            ViewProducts xp = new ViewProducts(this._settings, this._mainRibbonControl, selectedDocumentPosition.Product_code);
                            xp.MdiParent = this.MdiParent;
                            xp.Show();
                        };
                        ((DXSubMenuItem)e.Menu).Items.Add(dashItem);
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, while the base cleanup
            // runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
