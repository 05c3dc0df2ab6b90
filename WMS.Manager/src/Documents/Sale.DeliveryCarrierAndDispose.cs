/*
 * These are event handlers for the sale document form. Double-clicking the receiver or payer code
 * opens the customer view with that code as a sibling MDI window. The position grid's row context
 * menu gets an item that opens the product view for the clicked row. The print-label button opens
 * its dropdown. Changing the delivery carrier posts the new delivery method to the API, then
 * reloads the document head, refreshes package types and shows the delivery tab.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Ports;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    public partial class Sale : DevExpress.XtraEditors.XtraForm
    {

        private void teReceiverCode_DoubleClick(object sender, EventArgs e)
        {
            // EditValue is turned into a string; an empty editor gives an empty string.
            var editor = (TextEdit)sender;

            var document = new WMS.Manager.MasterData.ViewCustomers(
                _settings,
                _mainRibbonControl,
                Convert.ToString(editor.EditValue)
                );

            // Taking this form's MdiParent makes the customer view a sibling child window in the
            // same MDI container.
            document.MdiParent = this.MdiParent;
            document.Show();
        }

        /// <summary>
        /// Mirrors the receiver handler, passing the payer code instead.
        /// </summary>
        private void tePayerCode_DoubleClick(object sender, EventArgs e)
        {
            var editor = (TextEdit)sender;

            var document = new WMS.Manager.MasterData.ViewCustomers(
                _settings,
                _mainRibbonControl,
                Convert.ToString(editor.EditValue)
                );

            document.MdiParent = this.MdiParent;
            document.Show();
        }

        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            btnPrintLabel.ShowDropDown();
        }

        private void gvPosition_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // Cursor.Position is in screen coordinates, and CalcHitInfo expects gcPosition
                // client coordinates, so this conversion is required despite the variable's name.
                Point screenPoint = this.gcPosition.PointToClient(Cursor.Position);
                GridHitInfo hitInfo = gvPosition.CalcHitInfo(screenPoint);
                
                // Only right-clicks on a data cell add the item, so row menus opened elsewhere
                // stay unchanged.
                if (hitInfo.InRowCell)
                {
                    int rowHandle = hitInfo.RowHandle;
                    if (rowHandle != GridControl.InvalidRowHandle)
                    {
                        // The position is captured now, so the click handler opens the product of
                        // the row under the cursor when the menu appeared, not whichever row is
                        // focused later.
                        var selectedDocumentPosition = (WMS.Domain.Manager.Internal.DocumentPosition)gvPosition.GetRow(rowHandle);

                        // Create your custom menu item
                        DXMenuItem customMenuItem = new DXMenuItem(ls.GetString("Sale_OPEN_ARTICLE"));

                        customMenuItem.Click += (o, args) =>
                        {
                                var document = new WMS.Manager.MasterData.ViewProducts(
                                    this._settings, this._mainRibbonControl, selectedDocumentPosition.Product_code
                                    );

                            document.MdiParent = this.MdiParent;
                            document.Show();
                        };

                        // Add your custom menu item to the row context menu
                        ((DXSubMenuItem)e.Menu).Items.Add(customMenuItem);

                    }
                }
            }
        }

        /// <summary>
        /// While preloadDeliveryCarrier is true, selection changes are ignored and nothing is
        /// posted.
        /// </summary>
        private async void cbeDeliveryCarrier_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!preloadDeliveryCarrier)
            {
                // The update is awaited before the head reload starts, and the reload runs even if
                // the update showed an error.
                await updateDocumentHeadDeliveryMethod();
                getDocumentHeadAsync(_documentHead.document_head_id);
                setPackageTypeValues();
                xtpDelivery.Show();
            }
        }

        /// <summary>
        /// Failures are only shown in message boxes and never rethrown, so the caller always
        /// continues.
        /// </summary>
        private async Task updateDocumentHeadDeliveryMethod()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                DocumentHeadDeliveryMethodUpdate documentHeadDeliveryMethodUpdate = new DocumentHeadDeliveryMethodUpdate();
                documentHeadDeliveryMethodUpdate.documentHead = _documentHead;
                // The selected item is cast to ProductStatus, and its Id is the new delivery
                // method id; a null selection throws into the outer catch.
                documentHeadDeliveryMethodUpdate.id_delivery_method_new = ((ProductStatus)cbeDeliveryCarrier.SelectedItem).Id;

                var jsonData = JsonConvert.SerializeObject(documentHeadDeliveryMethodUpdate);

                // jsonData is already a JSON string, and PostAsJsonAsync serializes it again, so
                // the request body is a JSON string literal that contains the serialized object.
                var response = await apiService.Client.PostAsJsonAsync("document/delivery-method/update", jsonData);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        // The body must parse as a boolean; any other content throws and is shown
                        // by the inner catch.
                        var success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);

                        this.Cursor = Cursors.Default;
                        
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // For a non-success status code, the error detail is read from the response
                    // and only its eCode is displayed.
                    var errorDetail = new ExceptionDeserializer(ls)
                                .getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    this.Cursor = Cursors.Default;
                }


            }
            catch (Exception ex)
            {
                // Network, cast or serialization exceptions restore the cursor and show a
                // formatted error that names this method.
                this.Cursor = Cursors.Default;

                XtraMessageBox.Show(new ExceptionDeserializer(ls)
                .getCatchErrorDetail(ex, 
                null,
                methodName: $"{nameof(updateDocumentHeadDeliveryMethod)}"
                ));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created container and may be null when the designer
            // added none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
