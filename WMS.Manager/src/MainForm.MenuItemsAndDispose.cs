/*
 * Ribbon button handlers open feature windows from the main form, and the form releases its
 * designer components when it is disposed. Each handler builds its window with the shared
 * _settings. Every handler except the report designer also passes the ribbon and attaches the
 * window as a modeless MDI child. The report designer instead runs as a modal dialog owned by this
 * form.
 */
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using WMS.Manager.MasterData;
using WMS.Manager.Settings;
using WMS.Manager.Warehouse;

namespace WMS.Manager
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void btnReportDesigner_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes the editor once the dialog returns.
            using (ReportEditor reportEditor = new ReportEditor(_settings, null))
            {
                // Owner must be set before ShowDialog so that CenterParent centers the editor over
                // this form.
                reportEditor.Owner = this;
                reportEditor.StartPosition = FormStartPosition.CenterParent;
                reportEditor.ShowDialog();
            }
        }

        private void btnHardReservations_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new instance is created on every click, so repeated clicks open several windows.
            // Modeless MDI children are disposed by WinForms when closed, so no using block is
            // needed here.
            ViewHardReservations page_documents = new ViewHardReservations(_settings, ribbon);
            page_documents.MdiParent = this;
            page_documents.Show();
        }

        private void btnWifiIndicator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LocationWifiStatus locationWifiStatus = new LocationWifiStatus(_settings, ribbon);
            locationWifiStatus.MdiParent = this;
            locationWifiStatus.Show();
        }

        private void btnRoutePlanCalendar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RoutePlanCalendar routePlanCalendar = new RoutePlanCalendar(_settings, ribbon);
            routePlanCalendar.MdiParent = this;
            routePlanCalendar.Show();
        }

        private void btnWifiIndicatorLocationPicker_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LocationWifiStatusPicker locationWifiStatusPicker = new LocationWifiStatusPicker(_settings, ribbon);
            locationWifiStatusPicker.MdiParent = this;
            locationWifiStatusPicker.Show();
        }

        private void warehouseVizualization_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ViewWarehouseVisualization page_warehouseVizualization = new ViewWarehouseVisualization(_settings, ribbon, null, null);
            page_warehouseVizualization.MdiParent = this;
            page_warehouseVizualization.Show();
        }

        private void btnInventoryHeadLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InventoryLog inventoryHeadLog = new InventoryLog(_settings, ribbon);
            inventoryHeadLog.MdiParent = this;
            inventoryHeadLog.Show();
        }

        private void btnPresetTitle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ViewPresetTitle presetTitle = new ViewPresetTitle(_settings, ribbon);
            presetTitle.MdiParent = this;
            presetTitle.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, while base.Dispose runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
