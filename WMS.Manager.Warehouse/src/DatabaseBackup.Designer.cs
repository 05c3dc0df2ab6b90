namespace WMS.Manager.Warehouse
{
    partial class DatabaseBackup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseBackup));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcDatabaseBackup = new DevExpress.XtraGrid.GridControl();
            this.gvDatabaseBackup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNewDatabaseBackup = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gcDatabaseBackup);
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1094, 598);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 484);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClear);
            this.panelControl4.Controls.Add(this.btnExport);
            this.panelControl4.Controls.Add(this.btnFilter);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(193, 102);
            this.panelControl4.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnClear.Location = new System.Drawing.Point(13, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(81, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnExport.Location = new System.Drawing.Point(100, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 36);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Izvozi trenutni pogled";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(168, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gcDatabaseBackup
            // 
            this.gcDatabaseBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDatabaseBackup.Location = new System.Drawing.Point(0, 46);
            this.gcDatabaseBackup.MainView = this.gvDatabaseBackup;
            this.gcDatabaseBackup.Name = "gcDatabaseBackup";
            this.gcDatabaseBackup.Size = new System.Drawing.Size(884, 540);
            this.gcDatabaseBackup.TabIndex = 4;
            this.gcDatabaseBackup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDatabaseBackup});
            // 
            // gvDatabaseBackup
            // 
            this.gvDatabaseBackup.GridControl = this.gcDatabaseBackup;
            this.gvDatabaseBackup.Name = "gvDatabaseBackup";
            this.gvDatabaseBackup.OptionsBehavior.Editable = false;
            this.gvDatabaseBackup.OptionsBehavior.ReadOnly = true;
            this.gvDatabaseBackup.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvDatabaseBackup.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvDatabaseBackup.OptionsSelection.MultiSelect = true;
            this.gvDatabaseBackup.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDatabaseBackup.OptionsView.ShowAutoFilterRow = true;
            this.gvDatabaseBackup.OptionsView.ShowGroupPanel = false;
            this.gvDatabaseBackup.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvDatabaseBackup_CustomColumnDisplayText);
            this.gvDatabaseBackup.DoubleClick += new System.EventHandler(this.gvDatabaseBackup_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNewDatabaseBackup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(884, 46);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnNewDatabaseBackup
            // 
            this.btnNewDatabaseBackup.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewDatabaseBackup.ImageOptions.Image")));
            this.btnNewDatabaseBackup.Location = new System.Drawing.Point(12, 12);
            this.btnNewDatabaseBackup.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnNewDatabaseBackup.Name = "btnNewDatabaseBackup";
            this.btnNewDatabaseBackup.Size = new System.Drawing.Size(222, 22);
            this.btnNewDatabaseBackup.StyleController = this.layoutControl1;
            this.btnNewDatabaseBackup.TabIndex = 1;
            this.btnNewDatabaseBackup.Text = "Nova varnostna kopija podatkovne baze";
            this.btnNewDatabaseBackup.Click += new System.EventHandler(this.btnNewDatabaseBackup_Click);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(884, 46);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnNewDatabaseBackup;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(226, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(226, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(638, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DatabaseBackup
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 598);
            this.Controls.Add(this.splitContainerControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseBackup";
            this.Text = "Varnostna kopija podatkovne baze";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDatabaseBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDatabaseBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewDatabaseBackup;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl gcDatabaseBackup;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDatabaseBackup;
    }
}
