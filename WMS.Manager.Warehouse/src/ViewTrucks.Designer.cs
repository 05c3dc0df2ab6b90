namespace WMS.Manager.Warehouse
{
    partial class ViewTrucks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTrucks));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterTruck = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtRegistryNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblRegistryNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtTruckName = new DevExpress.XtraEditors.TextEdit();
            this.lblTruckName = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcTrucks = new DevExpress.XtraGrid.GridControl();
            this.gvTrucks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnNewTruck = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTrucks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrucks)).BeginInit();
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
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcTrucks);
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1094, 598);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterTruck;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterTruck});
            this.navBarFilter.Location = new System.Drawing.Point(0, 102);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 484);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterTruck
            // 
            this.groupFilterTruck.Caption = "Filter tovornjakov";
            this.groupFilterTruck.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterTruck.Expanded = true;
            this.groupFilterTruck.GroupClientHeight = 99;
            this.groupFilterTruck.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterTruck.Name = "groupFilterTruck";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(185, 95);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtRegistryNumber);
            this.panelControl2.Controls.Add(this.lblRegistryNumber);
            this.panelControl2.Controls.Add(this.txtTruckName);
            this.panelControl2.Controls.Add(this.lblTruckName);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(185, 95);
            this.panelControl2.TabIndex = 0;
            // 
            // txtRegistryNumber
            // 
            this.txtRegistryNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRegistryNumber.Location = new System.Drawing.Point(2, 68);
            this.txtRegistryNumber.Name = "txtRegistryNumber";
            this.txtRegistryNumber.Size = new System.Drawing.Size(181, 20);
            this.txtRegistryNumber.TabIndex = 28;
            // 
            // lblRegistryNumber
            // 
            this.lblRegistryNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRegistryNumber.Location = new System.Drawing.Point(2, 45);
            this.lblRegistryNumber.Name = "lblRegistryNumber";
            this.lblRegistryNumber.Padding = new System.Windows.Forms.Padding(5);
            this.lblRegistryNumber.Size = new System.Drawing.Size(103, 23);
            this.lblRegistryNumber.TabIndex = 27;
            this.lblRegistryNumber.Text = "Registrska številka:";
            // 
            // txtTruckName
            // 
            this.txtTruckName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTruckName.Location = new System.Drawing.Point(2, 25);
            this.txtTruckName.Name = "txtTruckName";
            this.txtTruckName.Size = new System.Drawing.Size(181, 20);
            this.txtTruckName.TabIndex = 25;
            // 
            // lblTruckName
            // 
            this.lblTruckName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTruckName.Location = new System.Drawing.Point(2, 2);
            this.lblTruckName.Name = "lblTruckName";
            this.lblTruckName.Padding = new System.Windows.Forms.Padding(5);
            this.lblTruckName.Size = new System.Drawing.Size(95, 23);
            this.lblTruckName.TabIndex = 26;
            this.lblTruckName.Text = "Naziv tovornjaka:";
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
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            // gcTrucks
            // 
            this.gcTrucks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTrucks.Location = new System.Drawing.Point(0, 46);
            this.gcTrucks.MainView = this.gvTrucks;
            this.gcTrucks.Name = "gcTrucks";
            this.gcTrucks.Size = new System.Drawing.Size(884, 540);
            this.gcTrucks.TabIndex = 4;
            this.gcTrucks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrucks});
            this.gcTrucks.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcTrucks_ProcessGridKey);
            // 
            // gvTrucks
            // 
            this.gvTrucks.GridControl = this.gcTrucks;
            this.gvTrucks.Name = "gvTrucks";
            this.gvTrucks.OptionsBehavior.Editable = false;
            this.gvTrucks.OptionsBehavior.ReadOnly = true;
            this.gvTrucks.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvTrucks.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvTrucks.OptionsSelection.MultiSelect = true;
            this.gvTrucks.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvTrucks.OptionsView.ShowAutoFilterRow = true;
            this.gvTrucks.OptionsView.ShowGroupPanel = false;
            this.gvTrucks.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvLocationGroups_PopupMenuShowing);
            this.gvTrucks.DoubleClick += new System.EventHandler(this.gvLocationGroups_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnNewTruck);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(884, 46);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnNewTruck
            // 
            this.btnNewTruck.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTruck.ImageOptions.Image")));
            this.btnNewTruck.Location = new System.Drawing.Point(12, 12);
            this.btnNewTruck.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnNewTruck.Name = "btnNewTruck";
            this.btnNewTruck.Size = new System.Drawing.Size(102, 22);
            this.btnNewTruck.StyleController = this.layoutControl1;
            this.btnNewTruck.TabIndex = 1;
            this.btnNewTruck.Text = "Nov tovornjak";
            this.btnNewTruck.Click += new System.EventHandler(this.btnNewLocation_Click);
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
            this.layoutControlItem1.Control = this.btnNewTruck;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(106, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(758, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ViewTrucks
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 598);
            this.Controls.Add(this.splitContainerControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            this.Text = "Lokacije";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTruckName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTrucks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrucks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterTruck;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewTruck;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit txtTruckName;
        private DevExpress.XtraEditors.LabelControl lblTruckName;
        private DevExpress.XtraGrid.GridControl gcTrucks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrucks;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit txtRegistryNumber;
        private DevExpress.XtraEditors.LabelControl lblRegistryNumber;
    }
}
