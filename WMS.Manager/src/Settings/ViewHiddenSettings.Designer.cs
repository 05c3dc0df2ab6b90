namespace WMS.Manager.Settings
{
    partial class ViewHiddenSettings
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewHiddenSettings));
            this.gcViewHiddenSettings = new DevExpress.XtraGrid.GridControl();
            this.gvViewHiddenSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterHiddenSettings = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNewHiddenSetting = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewHiddenSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewHiddenSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcViewHiddenSettings
            // 
            this.gcViewHiddenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewHiddenSettings.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5);
            this.gcViewHiddenSettings.Location = new System.Drawing.Point(0, 81);
            this.gcViewHiddenSettings.MainView = this.gvViewHiddenSettings;
            this.gcViewHiddenSettings.Margin = new System.Windows.Forms.Padding(5);
            this.gcViewHiddenSettings.Name = "gcViewHiddenSettings";
            this.gcViewHiddenSettings.Size = new System.Drawing.Size(1435, 1134);
            this.gcViewHiddenSettings.TabIndex = 0;
            this.gcViewHiddenSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewHiddenSettings});
            // 
            // gvViewHiddenSettings
            // 
            this.gvViewHiddenSettings.DetailHeight = 619;
            this.gvViewHiddenSettings.FixedLineWidth = 4;
            this.gvViewHiddenSettings.GridControl = this.gcViewHiddenSettings;
            this.gvViewHiddenSettings.Name = "gvViewHiddenSettings";
            this.gvViewHiddenSettings.OptionsBehavior.Editable = false;
            this.gvViewHiddenSettings.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewHiddenSettings.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewHiddenSettings.OptionsSelection.MultiSelect = true;
            this.gvViewHiddenSettings.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewHiddenSettings.DoubleClick += new System.EventHandler(this.gvViewHiddenSettings_DoubleClick);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Margin = new System.Windows.Forms.Padding(5);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarControl1);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewHiddenSettings);
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1787, 1237);
            this.splitContainerControl.SplitterPosition = 322;
            this.splitContainerControl.TabIndex = 5;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarControl1
            // 
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Location = new System.Drawing.Point(0, 99);
            this.navBarControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 18);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 322;
            this.navBarControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 18);
            this.navBarControl1.Size = new System.Drawing.Size(322, 1116);
            this.navBarControl1.TabIndex = 4;
            this.navBarControl1.Text = "navBarControl2";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnFilterHiddenSettings);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(5);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(322, 99);
            this.panelControl3.TabIndex = 5;
            // 
            // btnFilterHiddenSettings
            // 
            this.btnFilterHiddenSettings.Location = new System.Drawing.Point(22, 18);
            this.btnFilterHiddenSettings.Margin = new System.Windows.Forms.Padding(5);
            this.btnFilterHiddenSettings.Name = "btnFilterHiddenSettings";
            this.btnFilterHiddenSettings.Size = new System.Drawing.Size(280, 64);
            this.btnFilterHiddenSettings.TabIndex = 1;
            this.btnFilterHiddenSettings.Text = "Osveži";
            this.btnFilterHiddenSettings.Click += new System.EventHandler(this.btnFilterHiddenSettings_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNewHiddenSetting);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(1435, 81);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnNewHiddenSetting
            // 
            this.btnNewHiddenSetting.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewHiddenSetting.ImageOptions.Image")));
            this.btnNewHiddenSetting.Location = new System.Drawing.Point(12, 12);
            this.btnNewHiddenSetting.Margin = new System.Windows.Forms.Padding(5);
            this.btnNewHiddenSetting.MinimumSize = new System.Drawing.Size(167, 0);
            this.btnNewHiddenSetting.Name = "btnNewHiddenSetting";
            this.btnNewHiddenSetting.Size = new System.Drawing.Size(226, 39);
            this.btnNewHiddenSetting.StyleController = this.layoutControl1;
            this.btnNewHiddenSetting.TabIndex = 1;
            this.btnNewHiddenSetting.Text = "Nova skrita nastavitev";
            this.btnNewHiddenSetting.Click += new System.EventHandler(this.btnNewHiddenSetting_Click);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(1435, 81);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnNewHiddenSetting;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(230, 61);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(230, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1185, 61);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ViewHiddenSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1787, 1237);
            this.Controls.Add(this.splitContainerControl);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ViewHiddenSettings";
            this.Text = "Hidden settings";
            this.Activated += new System.EventHandler(this.ViewHiddenSettings_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewHiddenSettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewHiddenSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewHiddenSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gcViewHiddenSettings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewHiddenSettings;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnFilterHiddenSettings;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewHiddenSetting;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
