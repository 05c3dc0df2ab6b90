namespace WMS.Manager.Settings
{
    partial class ReportEditor
    {
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        private System.Collections.Generic.List<WMS.Domain.Manager.Internal.PrintTemplateTypes> _templateTypes = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnNewReport = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuNewReport = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnLoadReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaveAll = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageReport = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.reportDesigner1 = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController(this.components);
            this.xrDesignDockManager1 = new DevExpress.XtraReports.UserDesigner.XRDesignDockManager(this.components);
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewReport,
            this.btnLoadReport,
            this.btnSaveReport,
            this.btnSaveAll});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageReport});
            this.ribbonControl1.Size = new System.Drawing.Size(1100, 143);
            // 
            // btnNewReport
            // 
            this.btnNewReport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnNewReport.Caption = "New";
            this.btnNewReport.DropDownControl = this.popupMenuNewReport;
            this.btnNewReport.Id = 1;
            this.btnNewReport.Name = "btnNewReport";
            this.btnNewReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewReport_ItemClick);
            // 
            // popupMenuNewReport
            // 
            this.popupMenuNewReport.Name = "popupMenuNewReport";
            this.popupMenuNewReport.Ribbon = this.ribbonControl1;
            // 
            // btnLoadReport
            // 
            this.btnLoadReport.Caption = "Open";
            this.btnLoadReport.Id = 2;
            this.btnLoadReport.Name = "btnLoadReport";
            this.btnLoadReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnSaveReport
            // 
            this.btnSaveReport.Caption = "Save";
            this.btnSaveReport.Id = 3;
            this.btnSaveReport.Name = "btnSaveReport";
            this.btnSaveReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveReport_ItemClick);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Caption = "Save all";
            this.btnSaveAll.Id = 4;
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // ribbonPageReport
            // 
            this.ribbonPageReport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupReport});
            this.ribbonPageReport.Name = "ribbonPageReport";
            this.ribbonPageReport.Text = "Report";
            // 
            // ribbonPageGroupReport
            // 
            this.ribbonPageGroupReport.ItemLinks.Add(this.btnNewReport);
            this.ribbonPageGroupReport.ItemLinks.Add(this.btnLoadReport);
            this.ribbonPageGroupReport.ItemLinks.Add(this.btnSaveReport);
            this.ribbonPageGroupReport.ItemLinks.Add(this.btnSaveAll);
            this.ribbonPageGroupReport.Name = "ribbonPageGroupReport";
            // 
            // reportDesigner1
            // 
            this.reportDesigner1.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.reportDesigner1_DesignPanelLoaded);
            // 
            // xrDesignDockManager1
            // 
            this.xrDesignDockManager1.Form = this;
            this.xrDesignDockManager1.XRDesignPanel = null;
            // 
            // ReportEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.ribbonControl1);
            this.IsMdiContainer = true;
            this.Name = "ReportEditor";
            this.Text = "ReportEditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportEditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem btnNewReport;
        private DevExpress.XtraBars.PopupMenu popupMenuNewReport;
        private DevExpress.XtraBars.BarButtonItem btnLoadReport;
        private DevExpress.XtraBars.BarButtonItem btnSaveReport;
        private DevExpress.XtraBars.BarButtonItem btnSaveAll;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageReport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupReport;
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController reportDesigner1;
        private DevExpress.XtraReports.UserDesigner.XRDesignDockManager xrDesignDockManager1;
    }
}
