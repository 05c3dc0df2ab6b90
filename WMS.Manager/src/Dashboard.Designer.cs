namespace WMS.Manager
{
    partial class Dashboard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange1 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
            DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange2 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
            DevExpress.XtraGauges.Core.Model.ArcScaleRange arcScaleRange3 = new DevExpress.XtraGauges.Core.Model.ArcScaleRange();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            this.chartDashboardDaily = new DevExpress.XtraCharts.ChartControl();
            this.chartDashboardYearly = new DevExpress.XtraCharts.ChartControl();
            this.chartDashboardMonthly = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlDashboard = new DevExpress.XtraLayout.LayoutControl();
            this.dataLayoutControlDashboard = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.panelControlDocumentInformation = new DevExpress.XtraEditors.PanelControl();
            this.panelControlTopDocumentInformation = new DevExpress.XtraEditors.PanelControl();
            this.labelTitleDocumentsWaiting = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNumberOfDocumentsWaiting = new DevExpress.XtraEditors.LabelControl();
            this.panelControlOpenOrders = new DevExpress.XtraEditors.PanelControl();
            this.labelControlOpenOrders = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNumberOpenOrders = new DevExpress.XtraEditors.LabelControl();
            this.panelControlInProgress = new DevExpress.XtraEditors.PanelControl();
            this.labelControlOrdersInProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNumberOrdersInProgress = new DevExpress.XtraEditors.LabelControl();
            this.panelControlFreeDocuments = new DevExpress.XtraEditors.PanelControl();
            this.labelControlFreeOpenDocuments = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNumberFreeOpenDocuments = new DevExpress.XtraEditors.LabelControl();
            this.panelControlClosedDocuments = new DevExpress.XtraEditors.PanelControl();
            this.labelControlClosedDocuments = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNumberClosedDocuments = new DevExpress.XtraEditors.LabelControl();
            this.chartBarMostSoldDashboard = new DevExpress.XtraCharts.ChartControl();
            this.chartPieDashboard = new DevExpress.XtraCharts.ChartControl();
            this.panelControl4444 = new DevExpress.XtraEditors.PanelControl();
            this.gaugeControlDashboard = new DevExpress.XtraGauges.Win.GaugeControl();
            this.labelControlGaugeEmptyNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGaugeFullNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGaugeEmpty = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGaugeFull = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGaugeTitle = new DevExpress.XtraEditors.LabelControl();
            this.circularGaugeControlDashboard = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleBackgroundLayerComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.chartLineDashboard = new DevExpress.XtraCharts.ChartControl();
            this.panelControlIntervalSideBarCharts = new DevExpress.XtraEditors.PanelControl();
            this.panelControl8888 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroupDashboard = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlPieChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlLineChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGaugeControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSideGraph = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemIntervalSideBarCharts = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDocumentInformation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4444 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8888 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardDaily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardYearly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardMonthly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDashboard)).BeginInit();
            this.layoutControlDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlDashboard)).BeginInit();
            this.dataLayoutControlDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDocumentInformation)).BeginInit();
            this.panelControlDocumentInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTopDocumentInformation)).BeginInit();
            this.panelControlTopDocumentInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOpenOrders)).BeginInit();
            this.panelControlOpenOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInProgress)).BeginInit();
            this.panelControlInProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFreeDocuments)).BeginInit();
            this.panelControlFreeDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlClosedDocuments)).BeginInit();
            this.panelControlClosedDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarMostSoldDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPieDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4444)).BeginInit();
            this.gaugeControlDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularGaugeControlDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleBackgroundLayerComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLineDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlIntervalSideBarCharts)).BeginInit();
            this.panelControlIntervalSideBarCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8888)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDashboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPieChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGaugeControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSideGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalSideBarCharts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocumentInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4444)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8888)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // chartDashboardDaily
            // 
            this.chartDashboardDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDashboardDaily.AutoLayout = false;
            this.chartDashboardDaily.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            this.chartDashboardDaily.Legend.Name = "Default Legend";
            this.chartDashboardDaily.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartDashboardDaily.Location = new System.Drawing.Point(0, 0);
            this.chartDashboardDaily.Margin = new System.Windows.Forms.Padding(4);
            this.chartDashboardDaily.Name = "chartDashboardDaily";
            this.chartDashboardDaily.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartDashboardDaily.Size = new System.Drawing.Size(459, 225);
            this.chartDashboardDaily.TabIndex = 0;
            // 
            // chartDashboardYearly
            // 
            this.chartDashboardYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDashboardYearly.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            this.chartDashboardYearly.Legend.Name = "Default Legend";
            this.chartDashboardYearly.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartDashboardYearly.Location = new System.Drawing.Point(0, 336);
            this.chartDashboardYearly.MinimumSize = new System.Drawing.Size(200, 108);
            this.chartDashboardYearly.Name = "chartDashboardYearly";
            this.chartDashboardYearly.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartDashboardYearly.Size = new System.Drawing.Size(459, 108);
            this.chartDashboardYearly.TabIndex = 2;
            this.chartDashboardYearly.Click += new System.EventHandler(this.chartDashboardYearly_Click);
            // 
            // chartDashboardMonthly
            // 
            this.chartDashboardMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDashboardMonthly.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            this.chartDashboardMonthly.Legend.Name = "Default Legend";
            this.chartDashboardMonthly.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartDashboardMonthly.Location = new System.Drawing.Point(0, 227);
            this.chartDashboardMonthly.MinimumSize = new System.Drawing.Size(200, 108);
            this.chartDashboardMonthly.Name = "chartDashboardMonthly";
            this.chartDashboardMonthly.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartDashboardMonthly.Size = new System.Drawing.Size(459, 108);
            this.chartDashboardMonthly.TabIndex = 1;
            // 
            // layoutControlDashboard
            // 
            this.layoutControlDashboard.Controls.Add(this.dataLayoutControlDashboard);
            this.layoutControlDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlDashboard.Location = new System.Drawing.Point(0, 0);
            this.layoutControlDashboard.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControlDashboard.Name = "layoutControlDashboard";
            this.layoutControlDashboard.Root = this.Root;
            this.layoutControlDashboard.Size = new System.Drawing.Size(1876, 922);
            this.layoutControlDashboard.TabIndex = 0;
            this.layoutControlDashboard.Text = "layoutControl1";
            // 
            // dataLayoutControlDashboard
            // 
            this.dataLayoutControlDashboard.Controls.Add(this.panelControlDocumentInformation);
            this.dataLayoutControlDashboard.Controls.Add(this.chartBarMostSoldDashboard);
            this.dataLayoutControlDashboard.Controls.Add(this.chartPieDashboard);
            this.dataLayoutControlDashboard.Controls.Add(this.panelControl4444);
            this.dataLayoutControlDashboard.Controls.Add(this.gaugeControlDashboard);
            this.dataLayoutControlDashboard.Controls.Add(this.chartLineDashboard);
            this.dataLayoutControlDashboard.Controls.Add(this.panelControlIntervalSideBarCharts);
            this.dataLayoutControlDashboard.Controls.Add(this.panelControl8888);
            this.dataLayoutControlDashboard.Location = new System.Drawing.Point(12, 12);
            this.dataLayoutControlDashboard.Margin = new System.Windows.Forms.Padding(0);
            this.dataLayoutControlDashboard.MinimumSize = new System.Drawing.Size(1800, 800);
            this.dataLayoutControlDashboard.Name = "dataLayoutControlDashboard";
            this.dataLayoutControlDashboard.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(832, 288, 650, 400);
            this.dataLayoutControlDashboard.Root = this.layoutControlGroupDashboard;
            this.dataLayoutControlDashboard.Size = new System.Drawing.Size(1852, 898);
            this.dataLayoutControlDashboard.TabIndex = 4;
            this.dataLayoutControlDashboard.Text = "dataLayoutControl1";
            // 
            // panelControlDocumentInformation
            // 
            this.panelControlDocumentInformation.Controls.Add(this.panelControlTopDocumentInformation);
            this.panelControlDocumentInformation.Controls.Add(this.panelControlOpenOrders);
            this.panelControlDocumentInformation.Controls.Add(this.panelControlInProgress);
            this.panelControlDocumentInformation.Controls.Add(this.panelControlFreeDocuments);
            this.panelControlDocumentInformation.Controls.Add(this.panelControlClosedDocuments);
            this.panelControlDocumentInformation.Location = new System.Drawing.Point(2, 2);
            this.panelControlDocumentInformation.MinimumSize = new System.Drawing.Size(400, 400);
            this.panelControlDocumentInformation.Name = "panelControlDocumentInformation";
            this.panelControlDocumentInformation.Size = new System.Drawing.Size(459, 445);
            this.panelControlDocumentInformation.TabIndex = 26;
            // 
            // panelControlTopDocumentInformation
            // 
            this.panelControlTopDocumentInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlTopDocumentInformation.Controls.Add(this.labelTitleDocumentsWaiting);
            this.panelControlTopDocumentInformation.Controls.Add(this.labelControlNumberOfDocumentsWaiting);
            this.panelControlTopDocumentInformation.Location = new System.Drawing.Point(0, 0);
            this.panelControlTopDocumentInformation.MinimumSize = new System.Drawing.Size(400, 0);
            this.panelControlTopDocumentInformation.Name = "panelControlTopDocumentInformation";
            this.panelControlTopDocumentInformation.Size = new System.Drawing.Size(459, 185);
            this.panelControlTopDocumentInformation.TabIndex = 11;
            // 
            // labelTitleDocumentsWaiting
            // 
            this.labelTitleDocumentsWaiting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitleDocumentsWaiting.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTitleDocumentsWaiting.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelTitleDocumentsWaiting.Appearance.Options.UseFont = true;
            this.labelTitleDocumentsWaiting.Appearance.Options.UseForeColor = true;
            this.labelTitleDocumentsWaiting.Appearance.Options.UseTextOptions = true;
            this.labelTitleDocumentsWaiting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelTitleDocumentsWaiting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelTitleDocumentsWaiting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelTitleDocumentsWaiting.Location = new System.Drawing.Point(2, 2);
            this.labelTitleDocumentsWaiting.Name = "labelTitleDocumentsWaiting";
            this.labelTitleDocumentsWaiting.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelTitleDocumentsWaiting.Size = new System.Drawing.Size(459, 41);
            this.labelTitleDocumentsWaiting.TabIndex = 9;
            this.labelTitleDocumentsWaiting.Text = "Number of Documents Waiting:";
            this.labelTitleDocumentsWaiting.Click += new System.EventHandler(this.labelTitleDocumentsWaiting_Click);
            // 
            // labelControlNumberOfDocumentsWaiting
            // 
            this.labelControlNumberOfDocumentsWaiting.Appearance.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlNumberOfDocumentsWaiting.Appearance.Options.UseFont = true;
            this.labelControlNumberOfDocumentsWaiting.Appearance.Options.UseTextOptions = true;
            this.labelControlNumberOfDocumentsWaiting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNumberOfDocumentsWaiting.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlNumberOfDocumentsWaiting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNumberOfDocumentsWaiting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlNumberOfDocumentsWaiting.Location = new System.Drawing.Point(2, 2);
            this.labelControlNumberOfDocumentsWaiting.Name = "labelControlNumberOfDocumentsWaiting";
            this.labelControlNumberOfDocumentsWaiting.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.labelControlNumberOfDocumentsWaiting.Size = new System.Drawing.Size(455, 181);
            this.labelControlNumberOfDocumentsWaiting.TabIndex = 10;
            this.labelControlNumberOfDocumentsWaiting.Text = "0";
            // 
            // panelControlOpenOrders
            // 
            this.panelControlOpenOrders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlOpenOrders.Controls.Add(this.labelControlOpenOrders);
            this.panelControlOpenOrders.Controls.Add(this.labelControlNumberOpenOrders);
            this.panelControlOpenOrders.Location = new System.Drawing.Point(0, 186);
            this.panelControlOpenOrders.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelControlOpenOrders.Name = "panelControlOpenOrders";
            this.panelControlOpenOrders.Size = new System.Drawing.Size(228, 129);
            this.panelControlOpenOrders.TabIndex = 18;
            // 
            // labelControlOpenOrders
            // 
            this.labelControlOpenOrders.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlOpenOrders.Appearance.Options.UseFont = true;
            this.labelControlOpenOrders.Appearance.Options.UseTextOptions = true;
            this.labelControlOpenOrders.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlOpenOrders.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlOpenOrders.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOpenOrders.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlOpenOrders.Location = new System.Drawing.Point(2, 2);
            this.labelControlOpenOrders.Name = "labelControlOpenOrders";
            this.labelControlOpenOrders.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlOpenOrders.Size = new System.Drawing.Size(224, 41);
            this.labelControlOpenOrders.TabIndex = 8;
            this.labelControlOpenOrders.Text = "Open Orders:";
            // 
            // labelControlNumberOpenOrders
            // 
            this.labelControlNumberOpenOrders.Appearance.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlNumberOpenOrders.Appearance.Options.UseFont = true;
            this.labelControlNumberOpenOrders.Appearance.Options.UseTextOptions = true;
            this.labelControlNumberOpenOrders.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNumberOpenOrders.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlNumberOpenOrders.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNumberOpenOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlNumberOpenOrders.Location = new System.Drawing.Point(2, 2);
            this.labelControlNumberOpenOrders.Name = "labelControlNumberOpenOrders";
            this.labelControlNumberOpenOrders.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlNumberOpenOrders.Size = new System.Drawing.Size(224, 125);
            this.labelControlNumberOpenOrders.TabIndex = 9;
            this.labelControlNumberOpenOrders.Text = "312";
            // 
            // panelControlInProgress
            // 
            this.panelControlInProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlInProgress.Controls.Add(this.labelControlOrdersInProgress);
            this.panelControlInProgress.Controls.Add(this.labelControlNumberOrdersInProgress);
            this.panelControlInProgress.Location = new System.Drawing.Point(230, 186);
            this.panelControlInProgress.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelControlInProgress.Name = "panelControlInProgress";
            this.panelControlInProgress.Size = new System.Drawing.Size(229, 129);
            this.panelControlInProgress.TabIndex = 19;
            // 
            // labelControlOrdersInProgress
            // 
            this.labelControlOrdersInProgress.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlOrdersInProgress.Appearance.Options.UseFont = true;
            this.labelControlOrdersInProgress.Appearance.Options.UseTextOptions = true;
            this.labelControlOrdersInProgress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlOrdersInProgress.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlOrdersInProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOrdersInProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlOrdersInProgress.Location = new System.Drawing.Point(2, 2);
            this.labelControlOrdersInProgress.Name = "labelControlOrdersInProgress";
            this.labelControlOrdersInProgress.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlOrdersInProgress.Size = new System.Drawing.Size(225, 41);
            this.labelControlOrdersInProgress.TabIndex = 12;
            this.labelControlOrdersInProgress.Text = "In Progress:";
            // 
            // labelControlNumberOrdersInProgress
            // 
            this.labelControlNumberOrdersInProgress.Appearance.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlNumberOrdersInProgress.Appearance.Options.UseFont = true;
            this.labelControlNumberOrdersInProgress.Appearance.Options.UseTextOptions = true;
            this.labelControlNumberOrdersInProgress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNumberOrdersInProgress.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlNumberOrdersInProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNumberOrdersInProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlNumberOrdersInProgress.Location = new System.Drawing.Point(2, 2);
            this.labelControlNumberOrdersInProgress.Name = "labelControlNumberOrdersInProgress";
            this.labelControlNumberOrdersInProgress.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlNumberOrdersInProgress.Size = new System.Drawing.Size(225, 125);
            this.labelControlNumberOrdersInProgress.TabIndex = 13;
            this.labelControlNumberOrdersInProgress.Text = "213";
            // 
            // panelControlFreeDocuments
            // 
            this.panelControlFreeDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlFreeDocuments.Controls.Add(this.labelControlFreeOpenDocuments);
            this.panelControlFreeDocuments.Controls.Add(this.labelControlNumberFreeOpenDocuments);
            this.panelControlFreeDocuments.Location = new System.Drawing.Point(0, 316);
            this.panelControlFreeDocuments.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelControlFreeDocuments.Name = "panelControlFreeDocuments";
            this.panelControlFreeDocuments.Size = new System.Drawing.Size(228, 129);
            this.panelControlFreeDocuments.TabIndex = 20;
            // 
            // labelControlFreeOpenDocuments
            // 
            this.labelControlFreeOpenDocuments.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlFreeOpenDocuments.Appearance.Options.UseFont = true;
            this.labelControlFreeOpenDocuments.Appearance.Options.UseTextOptions = true;
            this.labelControlFreeOpenDocuments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlFreeOpenDocuments.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlFreeOpenDocuments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFreeOpenDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlFreeOpenDocuments.Location = new System.Drawing.Point(2, 2);
            this.labelControlFreeOpenDocuments.Name = "labelControlFreeOpenDocuments";
            this.labelControlFreeOpenDocuments.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlFreeOpenDocuments.Size = new System.Drawing.Size(224, 41);
            this.labelControlFreeOpenDocuments.TabIndex = 14;
            this.labelControlFreeOpenDocuments.Text = "Free Documents:";
            // 
            // labelControlNumberFreeOpenDocuments
            // 
            this.labelControlNumberFreeOpenDocuments.Appearance.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlNumberFreeOpenDocuments.Appearance.Options.UseFont = true;
            this.labelControlNumberFreeOpenDocuments.Appearance.Options.UseTextOptions = true;
            this.labelControlNumberFreeOpenDocuments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNumberFreeOpenDocuments.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlNumberFreeOpenDocuments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNumberFreeOpenDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlNumberFreeOpenDocuments.Location = new System.Drawing.Point(2, 2);
            this.labelControlNumberFreeOpenDocuments.Name = "labelControlNumberFreeOpenDocuments";
            this.labelControlNumberFreeOpenDocuments.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlNumberFreeOpenDocuments.Size = new System.Drawing.Size(224, 125);
            this.labelControlNumberFreeOpenDocuments.TabIndex = 16;
            this.labelControlNumberFreeOpenDocuments.Text = "123";
            // 
            // panelControlClosedDocuments
            // 
            this.panelControlClosedDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlClosedDocuments.Controls.Add(this.labelControlClosedDocuments);
            this.panelControlClosedDocuments.Controls.Add(this.labelControlNumberClosedDocuments);
            this.panelControlClosedDocuments.Location = new System.Drawing.Point(230, 316);
            this.panelControlClosedDocuments.MinimumSize = new System.Drawing.Size(200, 0);
            this.panelControlClosedDocuments.Name = "panelControlClosedDocuments";
            this.panelControlClosedDocuments.Size = new System.Drawing.Size(229, 129);
            this.panelControlClosedDocuments.TabIndex = 21;
            // 
            // labelControlClosedDocuments
            // 
            this.labelControlClosedDocuments.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlClosedDocuments.Appearance.Options.UseFont = true;
            this.labelControlClosedDocuments.Appearance.Options.UseTextOptions = true;
            this.labelControlClosedDocuments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlClosedDocuments.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlClosedDocuments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlClosedDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlClosedDocuments.Location = new System.Drawing.Point(2, 2);
            this.labelControlClosedDocuments.Name = "labelControlClosedDocuments";
            this.labelControlClosedDocuments.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlClosedDocuments.Size = new System.Drawing.Size(225, 41);
            this.labelControlClosedDocuments.TabIndex = 15;
            this.labelControlClosedDocuments.Text = "Closed Orders:";
            // 
            // labelControlNumberClosedDocuments
            // 
            this.labelControlNumberClosedDocuments.Appearance.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlNumberClosedDocuments.Appearance.Options.UseFont = true;
            this.labelControlNumberClosedDocuments.Appearance.Options.UseTextOptions = true;
            this.labelControlNumberClosedDocuments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlNumberClosedDocuments.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlNumberClosedDocuments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNumberClosedDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlNumberClosedDocuments.Location = new System.Drawing.Point(2, 2);
            this.labelControlNumberClosedDocuments.Name = "labelControlNumberClosedDocuments";
            this.labelControlNumberClosedDocuments.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.labelControlNumberClosedDocuments.Size = new System.Drawing.Size(225, 125);
            this.labelControlNumberClosedDocuments.TabIndex = 17;
            this.labelControlNumberClosedDocuments.Text = "321";
            this.labelControlNumberClosedDocuments.Click += new System.EventHandler(this.labelControlNumberClosedDocuments_Click);
            // 
            // chartBarMostSoldDashboard
            // 
            xyDiagram1.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.PaneLayout.Direction = DevExpress.XtraCharts.PaneLayoutDirection.Horizontal;
            xyDiagram1.Rotated = true;
            this.chartBarMostSoldDashboard.Diagram = xyDiagram1;
            this.chartBarMostSoldDashboard.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.chartBarMostSoldDashboard.Legend.Name = "Default Legend";
            this.chartBarMostSoldDashboard.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartBarMostSoldDashboard.Location = new System.Drawing.Point(465, 2);
            this.chartBarMostSoldDashboard.Name = "chartBarMostSoldDashboard";
            series1.Name = "Series 1";
            this.chartBarMostSoldDashboard.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartBarMostSoldDashboard.Size = new System.Drawing.Size(459, 445);
            this.chartBarMostSoldDashboard.TabIndex = 24;
            this.chartBarMostSoldDashboard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartBarMostSoldDashboard_MouseClick);
            // 
            // chartPieDashboard
            // 
            this.chartPieDashboard.Legend.Name = "Default Legend";
            this.chartPieDashboard.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartPieDashboard.Location = new System.Drawing.Point(928, 2);
            this.chartPieDashboard.Name = "chartPieDashboard";
            this.chartPieDashboard.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartPieDashboard.Size = new System.Drawing.Size(459, 445);
            this.chartPieDashboard.TabIndex = 6;
            this.chartPieDashboard.Click += new System.EventHandler(this.chartPieDashboard_Click);
            this.chartPieDashboard.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartPieDashboard_MouseClick);
            // 
            // panelControl4444
            // 
            this.panelControl4444.Location = new System.Drawing.Point(1391, 2);
            this.panelControl4444.Name = "panelControl4444";
            this.panelControl4444.Size = new System.Drawing.Size(459, 445);
            this.panelControl4444.TabIndex = 27;
            // 
            // gaugeControlDashboard
            // 
            this.gaugeControlDashboard.AutoLayout = false;
            this.gaugeControlDashboard.BackColor = System.Drawing.Color.Transparent;
            this.gaugeControlDashboard.Controls.Add(this.labelControlGaugeEmptyNumber);
            this.gaugeControlDashboard.Controls.Add(this.labelControlGaugeFullNumber);
            this.gaugeControlDashboard.Controls.Add(this.labelControlGaugeEmpty);
            this.gaugeControlDashboard.Controls.Add(this.labelControlGaugeFull);
            this.gaugeControlDashboard.Controls.Add(this.labelControlGaugeTitle);
            this.gaugeControlDashboard.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this.circularGaugeControlDashboard});
            this.gaugeControlDashboard.Location = new System.Drawing.Point(2, 451);
            this.gaugeControlDashboard.Name = "gaugeControlDashboard";
            this.gaugeControlDashboard.Size = new System.Drawing.Size(459, 445);
            this.gaugeControlDashboard.TabIndex = 23;
            this.gaugeControlDashboard.Tag = "";
            // 
            // labelControlGaugeEmptyNumber
            // 
            this.labelControlGaugeEmptyNumber.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlGaugeEmptyNumber.Appearance.Options.UseFont = true;
            this.labelControlGaugeEmptyNumber.Location = new System.Drawing.Point(342, 319);
            this.labelControlGaugeEmptyNumber.Name = "labelControlGaugeEmptyNumber";
            this.labelControlGaugeEmptyNumber.Size = new System.Drawing.Size(13, 25);
            this.labelControlGaugeEmptyNumber.TabIndex = 3;
            this.labelControlGaugeEmptyNumber.Text = "0";
            // 
            // labelControlGaugeFullNumber
            // 
            this.labelControlGaugeFullNumber.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlGaugeFullNumber.Appearance.Options.UseFont = true;
            this.labelControlGaugeFullNumber.Location = new System.Drawing.Point(342, 360);
            this.labelControlGaugeFullNumber.Name = "labelControlGaugeFullNumber";
            this.labelControlGaugeFullNumber.Size = new System.Drawing.Size(13, 25);
            this.labelControlGaugeFullNumber.TabIndex = 4;
            this.labelControlGaugeFullNumber.Text = "0";
            // 
            // labelControlGaugeEmpty
            // 
            this.labelControlGaugeEmpty.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlGaugeEmpty.Appearance.Options.UseFont = true;
            this.labelControlGaugeEmpty.Location = new System.Drawing.Point(27, 319);
            this.labelControlGaugeEmpty.Name = "labelControlGaugeEmpty";
            this.labelControlGaugeEmpty.Size = new System.Drawing.Size(309, 25);
            this.labelControlGaugeEmpty.TabIndex = 2;
            this.labelControlGaugeEmpty.Text = "Empty Locations Warehouse:";
            // 
            // labelControlGaugeFull
            // 
            this.labelControlGaugeFull.Appearance.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControlGaugeFull.Appearance.Options.UseFont = true;
            this.labelControlGaugeFull.Location = new System.Drawing.Point(27, 360);
            this.labelControlGaugeFull.Name = "labelControlGaugeFull";
            this.labelControlGaugeFull.Size = new System.Drawing.Size(280, 25);
            this.labelControlGaugeFull.TabIndex = 1;
            this.labelControlGaugeFull.Text = "Full Locations Warehouse:";
            // 
            // labelControlGaugeTitle
            // 
            this.labelControlGaugeTitle.Appearance.Font = new System.Drawing.Font("Verdana", 16F);
            this.labelControlGaugeTitle.Appearance.Options.UseFont = true;
            this.labelControlGaugeTitle.Location = new System.Drawing.Point(108, 5);
            this.labelControlGaugeTitle.Name = "labelControlGaugeTitle";
            this.labelControlGaugeTitle.Size = new System.Drawing.Size(240, 25);
            this.labelControlGaugeTitle.TabIndex = 0;
            this.labelControlGaugeTitle.Text = "Warehouse Occupancy";
            // 
            // circularGaugeControlDashboard
            // 
            this.circularGaugeControlDashboard.AutoSize = DevExpress.Utils.DefaultBoolean.False;
            this.circularGaugeControlDashboard.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent[] {
            this.arcScaleBackgroundLayerComponent1});
            this.circularGaugeControlDashboard.Bounds = new System.Drawing.Rectangle(6, 5, 447, 415);
            this.circularGaugeControlDashboard.Name = "circularGaugeControlDashboard";
            this.circularGaugeControlDashboard.Needles.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent[] {
            this.arcScaleNeedleComponent1});
            this.circularGaugeControlDashboard.Scales.AddRange(new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent[] {
            this.arcScaleComponent1});
            // 
            // arcScaleBackgroundLayerComponent1
            // 
            this.arcScaleBackgroundLayerComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleBackgroundLayerComponent1.Name = "bg";
            this.arcScaleBackgroundLayerComponent1.ScaleCenterPos = new DevExpress.XtraGauges.Core.Base.PointF2D(0.5F, 0.99F);
            this.arcScaleBackgroundLayerComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.BackgroundLayerShapeType.CircularHalf_Style28;
            this.arcScaleBackgroundLayerComponent1.Size = new System.Drawing.SizeF(200F, 102F);
            this.arcScaleBackgroundLayerComponent1.ZOrder = 1000;
            // 
            // arcScaleComponent1
            // 
            this.arcScaleComponent1.AppearanceMajorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMajorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.BorderBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceMinorTickmark.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:White");
            this.arcScaleComponent1.AppearanceTickmarkText.Font = new System.Drawing.Font("Tahoma", 10F);
            this.arcScaleComponent1.AppearanceTickmarkText.TextBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#999999");
            this.arcScaleComponent1.Center = new DevExpress.XtraGauges.Core.Base.PointF2D(125F, 159F);
            this.arcScaleComponent1.EndAngle = 0F;
            this.arcScaleComponent1.MajorTickCount = 6;
            this.arcScaleComponent1.MajorTickmark.AllowTickOverlap = true;
            this.arcScaleComponent1.MajorTickmark.FormatString = "{0:F0}";
            this.arcScaleComponent1.MajorTickmark.ShapeOffset = -2F;
            this.arcScaleComponent1.MajorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Circular_Style28_1;
            this.arcScaleComponent1.MajorTickmark.TextOffset = 18F;
            this.arcScaleComponent1.MajorTickmark.TextOrientation = DevExpress.XtraGauges.Core.Model.LabelOrientation.LeftToRight;
            this.arcScaleComponent1.MaxValue = 100F;
            this.arcScaleComponent1.MinorTickCount = 4;
            this.arcScaleComponent1.MinorTickmark.ShapeOffset = 4F;
            this.arcScaleComponent1.MinorTickmark.ShapeType = DevExpress.XtraGauges.Core.Model.TickmarkShapeType.Circular_Style28_1;
            this.arcScaleComponent1.MinorTickmark.ShowTick = false;
            this.arcScaleComponent1.Name = "scale1";
            this.arcScaleComponent1.RadiusX = 101F;
            this.arcScaleComponent1.RadiusY = 101F;
            arcScaleRange1.AppearanceRange.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#9BBB59");
            arcScaleRange1.EndThickness = 22F;
            arcScaleRange1.EndValue = 33F;
            arcScaleRange1.Name = "Range0";
            arcScaleRange1.ShapeOffset = -4F;
            arcScaleRange1.StartThickness = 22F;
            arcScaleRange1.StartValue = -0.3F;
            arcScaleRange2.AppearanceRange.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#F4F56B");
            arcScaleRange2.EndThickness = 22F;
            arcScaleRange2.EndValue = 66F;
            arcScaleRange2.Name = "Range1";
            arcScaleRange2.ShapeOffset = -4F;
            arcScaleRange2.StartThickness = 22F;
            arcScaleRange2.StartValue = 33F;
            arcScaleRange3.AppearanceRange.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#E73141");
            arcScaleRange3.EndThickness = 22F;
            arcScaleRange3.EndValue = 100.3F;
            arcScaleRange3.Name = "Range2";
            arcScaleRange3.ShapeOffset = -4F;
            arcScaleRange3.StartThickness = 22F;
            arcScaleRange3.StartValue = 66F;
            this.arcScaleComponent1.Ranges.AddRange(new DevExpress.XtraGauges.Core.Model.IRange[] {
            arcScaleRange1,
            arcScaleRange2,
            arcScaleRange3});
            this.arcScaleComponent1.StartAngle = -180F;
            this.arcScaleComponent1.Value = 80F;
            // 
            // arcScaleNeedleComponent1
            // 
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleNeedleComponent1.EndOffset = 8F;
            this.arcScaleNeedleComponent1.Name = "needle";
            this.arcScaleNeedleComponent1.ShapeType = DevExpress.XtraGauges.Core.Model.NeedleShapeType.CircularFull_Style28;
            this.arcScaleNeedleComponent1.StartOffset = -6F;
            this.arcScaleNeedleComponent1.ZOrder = -50;
            // 
            // chartLineDashboard
            // 
            this.chartLineDashboard.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.chartLineDashboard.Legend.Name = "Default Legend";
            this.chartLineDashboard.Location = new System.Drawing.Point(465, 451);
            this.chartLineDashboard.Name = "chartLineDashboard";
            this.chartLineDashboard.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartLineDashboard.Size = new System.Drawing.Size(459, 445);
            this.chartLineDashboard.TabIndex = 7;
            // 
            // panelControlIntervalSideBarCharts
            // 
            this.panelControlIntervalSideBarCharts.Controls.Add(this.chartDashboardDaily);
            this.panelControlIntervalSideBarCharts.Controls.Add(this.chartDashboardMonthly);
            this.panelControlIntervalSideBarCharts.Controls.Add(this.chartDashboardYearly);
            this.panelControlIntervalSideBarCharts.Location = new System.Drawing.Point(928, 451);
            this.panelControlIntervalSideBarCharts.Name = "panelControlIntervalSideBarCharts";
            this.panelControlIntervalSideBarCharts.Size = new System.Drawing.Size(459, 445);
            this.panelControlIntervalSideBarCharts.TabIndex = 25;
            // 
            // panelControl8888
            // 
            this.panelControl8888.Location = new System.Drawing.Point(1391, 451);
            this.panelControl8888.Name = "panelControl8888";
            this.panelControl8888.Size = new System.Drawing.Size(459, 445);
            this.panelControl8888.TabIndex = 28;
            // 
            // layoutControlGroupDashboard
            // 
            this.layoutControlGroupDashboard.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupDashboard.GroupBordersVisible = false;
            this.layoutControlGroupDashboard.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlPieChart,
            this.layoutControlLineChart,
            this.layoutControlItemGaugeControl,
            this.layoutControlItemSideGraph,
            this.layoutControlItemIntervalSideBarCharts,
            this.layoutControlItemDocumentInformation,
            this.layoutControlItem4444,
            this.layoutControlItem8888});
            this.layoutControlGroupDashboard.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupDashboard.Name = "layoutControlGroupDashboard";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 25D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 25D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 25D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 25D;
            this.layoutControlGroupDashboard.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 50D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            this.layoutControlGroupDashboard.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this.layoutControlGroupDashboard.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDashboard.Size = new System.Drawing.Size(1852, 898);
            this.layoutControlGroupDashboard.TextVisible = false;
            // 
            // layoutControlPieChart
            // 
            this.layoutControlPieChart.Control = this.chartPieDashboard;
            this.layoutControlPieChart.Location = new System.Drawing.Point(926, 0);
            this.layoutControlPieChart.Name = "layoutControlPieChart";
            this.layoutControlPieChart.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlPieChart.Size = new System.Drawing.Size(463, 449);
            this.layoutControlPieChart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlPieChart.TextVisible = false;
            // 
            // layoutControlLineChart
            // 
            this.layoutControlLineChart.Control = this.chartLineDashboard;
            this.layoutControlLineChart.Location = new System.Drawing.Point(463, 449);
            this.layoutControlLineChart.Name = "layoutControlLineChart";
            this.layoutControlLineChart.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlLineChart.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlLineChart.Size = new System.Drawing.Size(463, 449);
            this.layoutControlLineChart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlLineChart.TextVisible = false;
            // 
            // layoutControlItemGaugeControl
            // 
            this.layoutControlItemGaugeControl.Control = this.gaugeControlDashboard;
            this.layoutControlItemGaugeControl.Location = new System.Drawing.Point(0, 449);
            this.layoutControlItemGaugeControl.Name = "layoutControlItemGaugeControl";
            this.layoutControlItemGaugeControl.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemGaugeControl.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItemGaugeControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGaugeControl.TextVisible = false;
            // 
            // layoutControlItemSideGraph
            // 
            this.layoutControlItemSideGraph.Control = this.chartBarMostSoldDashboard;
            this.layoutControlItemSideGraph.Location = new System.Drawing.Point(463, 0);
            this.layoutControlItemSideGraph.Name = "layoutControlItemSideGraph";
            this.layoutControlItemSideGraph.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemSideGraph.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItemSideGraph.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSideGraph.TextVisible = false;
            // 
            // layoutControlItemIntervalSideBarCharts
            // 
            this.layoutControlItemIntervalSideBarCharts.Control = this.panelControlIntervalSideBarCharts;
            this.layoutControlItemIntervalSideBarCharts.Location = new System.Drawing.Point(926, 449);
            this.layoutControlItemIntervalSideBarCharts.Name = "layoutControlItemIntervalSideBarCharts";
            this.layoutControlItemIntervalSideBarCharts.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemIntervalSideBarCharts.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemIntervalSideBarCharts.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItemIntervalSideBarCharts.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemIntervalSideBarCharts.TextVisible = false;
            // 
            // layoutControlItemDocumentInformation
            // 
            this.layoutControlItemDocumentInformation.Control = this.panelControlDocumentInformation;
            this.layoutControlItemDocumentInformation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDocumentInformation.Name = "layoutControlItemDocumentInformation";
            this.layoutControlItemDocumentInformation.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItemDocumentInformation.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDocumentInformation.TextVisible = false;
            // 
            // layoutControlItem4444
            // 
            this.layoutControlItem4444.Control = this.panelControl4444;
            this.layoutControlItem4444.Location = new System.Drawing.Point(1389, 0);
            this.layoutControlItem4444.Name = "layoutControlItem4444";
            this.layoutControlItem4444.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItem4444.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItem4444.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4444.TextVisible = false;
            // 
            // layoutControlItem8888
            // 
            this.layoutControlItem8888.Control = this.panelControl8888;
            this.layoutControlItem8888.Location = new System.Drawing.Point(1389, 449);
            this.layoutControlItem8888.Name = "layoutControlItem8888";
            this.layoutControlItem8888.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItem8888.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem8888.Size = new System.Drawing.Size(463, 449);
            this.layoutControlItem8888.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8888.TextVisible = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1876, 922);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataLayoutControlDashboard;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1856, 902);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1876, 922);
            this.Controls.Add(this.layoutControlDashboard);
            this.Name = "Dashboard";
            this.Text = "Dashboard";
            this.Load += new System.EventHandler(this.Dashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardDaily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardYearly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardMonthly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlDashboard)).EndInit();
            this.layoutControlDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlDashboard)).EndInit();
            this.dataLayoutControlDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDocumentInformation)).EndInit();
            this.panelControlDocumentInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlTopDocumentInformation)).EndInit();
            this.panelControlTopDocumentInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOpenOrders)).EndInit();
            this.panelControlOpenOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlInProgress)).EndInit();
            this.panelControlInProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFreeDocuments)).EndInit();
            this.panelControlFreeDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlClosedDocuments)).EndInit();
            this.panelControlClosedDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBarMostSoldDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPieDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4444)).EndInit();
            this.gaugeControlDashboard.ResumeLayout(false);
            this.gaugeControlDashboard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.circularGaugeControlDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleBackgroundLayerComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arcScaleNeedleComponent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLineDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlIntervalSideBarCharts)).EndInit();
            this.panelControlIntervalSideBarCharts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8888)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDashboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPieChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlLineChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGaugeControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSideGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalSideBarCharts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocumentInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4444)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8888)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartDashboardDaily;
        private DevExpress.XtraCharts.ChartControl chartDashboardYearly;
        private DevExpress.XtraCharts.ChartControl chartDashboardMonthly;
        private DevExpress.XtraLayout.LayoutControl layoutControlDashboard;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControlDashboard;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDashboard;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraCharts.ChartControl chartLineDashboard;
        private DevExpress.XtraCharts.ChartControl chartPieDashboard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlPieChart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlLineChart;
        private DevExpress.XtraEditors.LabelControl labelControlOpenOrders;
        private DevExpress.XtraEditors.LabelControl labelControlOrdersInProgress;
        private DevExpress.XtraEditors.LabelControl labelControlNumberOrdersInProgress;
        private DevExpress.XtraEditors.LabelControl labelControlNumberClosedDocuments;
        private DevExpress.XtraEditors.LabelControl labelControlNumberFreeOpenDocuments;
        private DevExpress.XtraEditors.LabelControl labelControlClosedDocuments;
        private DevExpress.XtraEditors.LabelControl labelControlFreeOpenDocuments;
        private System.DirectoryServices.DirectoryEntry directoryEntry1;
        private DevExpress.XtraEditors.PanelControl panelControlInProgress;
        private DevExpress.XtraEditors.PanelControl panelControlOpenOrders;
        private DevExpress.XtraEditors.PanelControl panelControlClosedDocuments;
        private DevExpress.XtraEditors.PanelControl panelControlFreeDocuments;
        private DevExpress.XtraEditors.LabelControl labelControlNumberOfDocumentsWaiting;
        private DevExpress.XtraEditors.LabelControl labelTitleDocumentsWaiting;
        private DevExpress.XtraEditors.LabelControl labelControlNumberOpenOrders;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControlDashboard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGaugeControl;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGaugeControlDashboard;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private DevExpress.XtraEditors.LabelControl labelControlGaugeTitle;
        private DevExpress.XtraEditors.LabelControl labelControlGaugeEmpty;
        private DevExpress.XtraEditors.LabelControl labelControlGaugeFull;
        private DevExpress.XtraEditors.LabelControl labelControlGaugeEmptyNumber;
        private DevExpress.XtraEditors.LabelControl labelControlGaugeFullNumber;
        private DevExpress.XtraCharts.ChartControl chartBarMostSoldDashboard;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSideGraph;
        private DevExpress.XtraEditors.PanelControl panelControlIntervalSideBarCharts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIntervalSideBarCharts;
        private DevExpress.XtraEditors.PanelControl panelControlDocumentInformation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDocumentInformation;
        private DevExpress.XtraEditors.PanelControl panelControl4444;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4444;
        private DevExpress.XtraEditors.PanelControl panelControl8888;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8888;
        private DevExpress.XtraEditors.PanelControl panelControlTopDocumentInformation;
    }
}
