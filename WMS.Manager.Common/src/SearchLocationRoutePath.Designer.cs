namespace WMS.Manager.Common
{
    partial class SearchLocationRoutePath
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchLocationRoutePath));
            this.btnSelectSearchLocationRoutePath = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemCountSearchLocationRoutePath = new DevExpress.XtraEditors.LabelControl();
            this.gvSearchLocationRoutePath = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSearchLocationRoutePath = new DevExpress.XtraGrid.GridControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClearSearchLocationRoutePath = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportSearchLocationRoutePath = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterSearchLocationRoutePath = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterSearchLocationRoutePath = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtWarehouseSearchLocationRoutePath = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouseSearchLocationRoutePath = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchLocationRoutePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchLocationRoutePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseSearchLocationRoutePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectSearchLocationRoutePath
            // 
            this.btnSelectSearchLocationRoutePath.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelectSearchLocationRoutePath.Location = new System.Drawing.Point(795, 5);
            this.btnSelectSearchLocationRoutePath.Name = "btnSelectSearchLocationRoutePath";
            this.btnSelectSearchLocationRoutePath.Size = new System.Drawing.Size(90, 29);
            this.btnSelectSearchLocationRoutePath.TabIndex = 3;
            this.btnSelectSearchLocationRoutePath.Text = "Izberi";
            this.btnSelectSearchLocationRoutePath.Click += new System.EventHandler(this.btnSelectSearchLocationRoutePath_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCountSearchLocationRoutePath);
            this.panelControl1.Controls.Add(this.btnSelectSearchLocationRoutePath);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 529);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(890, 39);
            this.panelControl1.TabIndex = 30;
            // 
            // lblItemCountSearchLocationRoutePath
            // 
            this.lblItemCountSearchLocationRoutePath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCountSearchLocationRoutePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCountSearchLocationRoutePath.Location = new System.Drawing.Point(5, 5);
            this.lblItemCountSearchLocationRoutePath.Name = "lblItemCountSearchLocationRoutePath";
            this.lblItemCountSearchLocationRoutePath.Size = new System.Drawing.Size(790, 29);
            this.lblItemCountSearchLocationRoutePath.TabIndex = 4;
            this.lblItemCountSearchLocationRoutePath.Text = "Št. poti:";
            // 
            // gvSearchLocationRoutePath
            // 
            this.gvSearchLocationRoutePath.GridControl = this.gcSearchLocationRoutePath;
            this.gvSearchLocationRoutePath.Name = "gvSearchLocationRoutePath";
            this.gvSearchLocationRoutePath.OptionsBehavior.Editable = false;
            this.gvSearchLocationRoutePath.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchLocationRoutePath.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchLocationRoutePath.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchLocationRoutePath.OptionsView.ShowGroupPanel = false;
            this.gvSearchLocationRoutePath.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvSearchLocationRoutePath_CustomColumnDisplayText);
            this.gvSearchLocationRoutePath.DoubleClick += new System.EventHandler(this.gvSearchLocationRoutePath_DoubleClick);
            // 
            // gcSearchLocationRoutePath
            // 
            this.gcSearchLocationRoutePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchLocationRoutePath.Location = new System.Drawing.Point(0, 0);
            this.gcSearchLocationRoutePath.MainView = this.gvSearchLocationRoutePath;
            this.gcSearchLocationRoutePath.Name = "gcSearchLocationRoutePath";
            this.gcSearchLocationRoutePath.Size = new System.Drawing.Size(694, 529);
            this.gcSearchLocationRoutePath.TabIndex = 2;
            this.gcSearchLocationRoutePath.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchLocationRoutePath});
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClearSearchLocationRoutePath);
            this.panelControl4.Controls.Add(this.btnExportSearchLocationRoutePath);
            this.panelControl4.Controls.Add(this.btnFilterSearchLocationRoutePath);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(191, 96);
            this.panelControl4.TabIndex = 5;
            // 
            // btnClearSearchLocationRoutePath
            // 
            this.btnClearSearchLocationRoutePath.Appearance.Options.UseTextOptions = true;
            this.btnClearSearchLocationRoutePath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClearSearchLocationRoutePath.Location = new System.Drawing.Point(13, 53);
            this.btnClearSearchLocationRoutePath.Name = "btnClearSearchLocationRoutePath";
            this.btnClearSearchLocationRoutePath.Size = new System.Drawing.Size(81, 36);
            this.btnClearSearchLocationRoutePath.TabIndex = 3;
            this.btnClearSearchLocationRoutePath.Text = "Odstrani vse filtre";
            this.btnClearSearchLocationRoutePath.Click += new System.EventHandler(this.btnClearSearchLocationRoutePath_Click);
            // 
            // btnExportSearchLocationRoutePath
            // 
            this.btnExportSearchLocationRoutePath.Appearance.Options.UseTextOptions = true;
            this.btnExportSearchLocationRoutePath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportSearchLocationRoutePath.Location = new System.Drawing.Point(100, 53);
            this.btnExportSearchLocationRoutePath.Name = "btnExportSearchLocationRoutePath";
            this.btnExportSearchLocationRoutePath.Size = new System.Drawing.Size(81, 36);
            this.btnExportSearchLocationRoutePath.TabIndex = 2;
            this.btnExportSearchLocationRoutePath.Text = "Izvozi trenutni pogled";
            this.btnExportSearchLocationRoutePath.Click += new System.EventHandler(this.btnExportSearchLocationRoutePath_Click);
            // 
            // btnFilterSearchLocationRoutePath
            // 
            this.btnFilterSearchLocationRoutePath.Location = new System.Drawing.Point(13, 10);
            this.btnFilterSearchLocationRoutePath.Name = "btnFilterSearchLocationRoutePath";
            this.btnFilterSearchLocationRoutePath.Size = new System.Drawing.Size(168, 36);
            this.btnFilterSearchLocationRoutePath.TabIndex = 1;
            this.btnFilterSearchLocationRoutePath.Text = "Filtriraj rezultate";
            this.btnFilterSearchLocationRoutePath.Click += new System.EventHandler(this.btnFilterSearchLocationRoutePath_Click);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gcSearchLocationRoutePath);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(890, 529);
            this.splitContainerControl1.SplitterPosition = 191;
            this.splitContainerControl1.TabIndex = 31;
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterSearchLocationRoutePath;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterSearchLocationRoutePath});
            this.navBarFilter.Location = new System.Drawing.Point(0, 96);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 191;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(191, 433);
            this.navBarFilter.TabIndex = 4;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterSearchLocationRoutePath
            // 
            this.groupFilterSearchLocationRoutePath.Caption = "Filter poti";
            this.groupFilterSearchLocationRoutePath.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterSearchLocationRoutePath.Expanded = true;
            this.groupFilterSearchLocationRoutePath.GroupClientHeight = 55;
            this.groupFilterSearchLocationRoutePath.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterSearchLocationRoutePath.Name = "groupFilterSearchLocationRoutePath";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(183, 51);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtWarehouseSearchLocationRoutePath);
            this.panelControl2.Controls.Add(this.lblWarehouseSearchLocationRoutePath);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(183, 51);
            this.panelControl2.TabIndex = 0;
            // 
            // txtWarehouseSearchLocationRoutePath
            // 
            this.txtWarehouseSearchLocationRoutePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseSearchLocationRoutePath.Location = new System.Drawing.Point(2, 25);
            this.txtWarehouseSearchLocationRoutePath.Name = "txtWarehouseSearchLocationRoutePath";
            this.txtWarehouseSearchLocationRoutePath.Size = new System.Drawing.Size(179, 20);
            this.txtWarehouseSearchLocationRoutePath.TabIndex = 12;
            // 
            // lblWarehouseSearchLocationRoutePath
            // 
            this.lblWarehouseSearchLocationRoutePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseSearchLocationRoutePath.Location = new System.Drawing.Point(2, 2);
            this.lblWarehouseSearchLocationRoutePath.Name = "lblWarehouseSearchLocationRoutePath";
            this.lblWarehouseSearchLocationRoutePath.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseSearchLocationRoutePath.Size = new System.Drawing.Size(57, 23);
            this.lblWarehouseSearchLocationRoutePath.TabIndex = 11;
            this.lblWarehouseSearchLocationRoutePath.Text = "Skladišče:";
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Name = "navBarGroup4";
            // 
            // navBarGroup5
            // 
            this.navBarGroup5.Name = "navBarGroup5";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // SearchLocationRoutePath
            // 
            this.ClientSize = new System.Drawing.Size(890, 568);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchLocationRoutePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchLocationRoutePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseSearchLocationRoutePath.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnSelectSearchLocationRoutePath;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblItemCountSearchLocationRoutePath;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchLocationRoutePath;
        private DevExpress.XtraGrid.GridControl gcSearchLocationRoutePath;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClearSearchLocationRoutePath;
        private DevExpress.XtraEditors.SimpleButton btnExportSearchLocationRoutePath;
        private DevExpress.XtraEditors.SimpleButton btnFilterSearchLocationRoutePath;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterSearchLocationRoutePath;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtWarehouseSearchLocationRoutePath;
        private DevExpress.XtraEditors.LabelControl lblWarehouseSearchLocationRoutePath;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
    }
}
