namespace WMS.Manager.Warehouse
{
    partial class ViewLocations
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
            DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewLocations));
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.cbLocationStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLocationStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationName = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationName = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationCodeTo = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationCodeTo = new DevExpress.XtraEditors.LabelControl();
            this.txtLocationCodeFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationCodeFrom = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceExpandLocations = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.treeListLocations = new DevExpress.XtraTreeList.TreeList();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnImportLocations = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewLocation = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceExpandLocations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem8.Location = new System.Drawing.Point(116, 0);
            emptySpaceItem8.Name = "emptySpaceItem2";
            emptySpaceItem8.Size = new System.Drawing.Size(645, 26);
            emptySpaceItem8.Text = "emptySpaceItem1";
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.treeListLocations);
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1094, 598);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 1;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilterLocation;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilterLocation});
            this.navBarFilter.Location = new System.Drawing.Point(0, 127);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 459);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.Expanded = true;
            this.groupFilterLocation.GroupClientHeight = 231;
            this.groupFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(193, 231);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cbLocationStatus);
            this.panelControl2.Controls.Add(this.lblLocationStatus);
            this.panelControl2.Controls.Add(this.txtLocationName);
            this.panelControl2.Controls.Add(this.lblLocationName);
            this.panelControl2.Controls.Add(this.txtLocationCodeTo);
            this.panelControl2.Controls.Add(this.lblLocationCodeTo);
            this.panelControl2.Controls.Add(this.txtLocationCodeFrom);
            this.panelControl2.Controls.Add(this.lblLocationCodeFrom);
            this.panelControl2.Controls.Add(this.txtWarehouseCode);
            this.panelControl2.Controls.Add(this.lblWarehouseCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 231);
            this.panelControl2.TabIndex = 0;
            // 
            // cbLocationStatus
            // 
            this.cbLocationStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLocationStatus.Location = new System.Drawing.Point(2, 197);
            this.cbLocationStatus.Name = "cbLocationStatus";
            this.cbLocationStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLocationStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLocationStatus.Size = new System.Drawing.Size(189, 20);
            this.cbLocationStatus.TabIndex = 24;
            // 
            // lblLocationStatus
            // 
            this.lblLocationStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationStatus.Location = new System.Drawing.Point(2, 174);
            this.lblLocationStatus.Name = "lblLocationStatus";
            this.lblLocationStatus.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationStatus.Size = new System.Drawing.Size(83, 23);
            this.lblLocationStatus.TabIndex = 5;
            this.lblLocationStatus.Text = "Status lokacije:";
            // 
            // txtLocationName
            // 
            this.txtLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationName.Location = new System.Drawing.Point(2, 154);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(189, 20);
            this.txtLocationName.TabIndex = 2;
            // 
            // lblLocationName
            // 
            this.lblLocationName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationName.Location = new System.Drawing.Point(2, 131);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationName.Size = new System.Drawing.Size(78, 23);
            this.lblLocationName.TabIndex = 4;
            this.lblLocationName.Text = "Naziv lokacije:";
            // 
            // txtLocationCodeTo
            // 
            this.txtLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationCodeTo.Location = new System.Drawing.Point(2, 111);
            this.txtLocationCodeTo.Name = "txtLocationCodeTo";
            this.txtLocationCodeTo.Size = new System.Drawing.Size(189, 20);
            this.txtLocationCodeTo.TabIndex = 1;
            // 
            // lblLocationCodeTo
            // 
            this.lblLocationCodeTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationCodeTo.Location = new System.Drawing.Point(2, 88);
            this.lblLocationCodeTo.Name = "lblLocationCodeTo";
            this.lblLocationCodeTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationCodeTo.Size = new System.Drawing.Size(97, 23);
            this.lblLocationCodeTo.TabIndex = 2;
            this.lblLocationCodeTo.Text = "Šifra lokacije (do):";
            // 
            // txtLocationCodeFrom
            // 
            this.txtLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationCodeFrom.Location = new System.Drawing.Point(2, 68);
            this.txtLocationCodeFrom.Name = "txtLocationCodeFrom";
            this.txtLocationCodeFrom.Size = new System.Drawing.Size(189, 20);
            this.txtLocationCodeFrom.TabIndex = 0;
            // 
            // lblLocationCodeFrom
            // 
            this.lblLocationCodeFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocationCodeFrom.Location = new System.Drawing.Point(2, 45);
            this.lblLocationCodeFrom.Name = "lblLocationCodeFrom";
            this.lblLocationCodeFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblLocationCodeFrom.Size = new System.Drawing.Size(97, 23);
            this.lblLocationCodeFrom.TabIndex = 0;
            this.lblLocationCodeFrom.Text = "Šifra lokacije (od):";
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 25);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtWarehouseCode.Size = new System.Drawing.Size(189, 20);
            this.txtWarehouseCode.TabIndex = 25;
            this.txtWarehouseCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouseCode_ButtonClick);
            this.txtWarehouseCode.EditValueChanged += new System.EventHandler(this.txtWarehouseCode_EditValueChanged);
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 2);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(57, 23);
            this.lblWarehouseCode.TabIndex = 26;
            this.lblWarehouseCode.Text = "Skladišče:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ceExpandLocations);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 31);
            this.panelControl1.TabIndex = 4;
            // 
            // ceExpandLocations
            // 
            this.ceExpandLocations.Location = new System.Drawing.Point(6, 6);
            this.ceExpandLocations.Name = "ceExpandLocations";
            this.ceExpandLocations.Properties.Caption = "Razširi lokacije";
            this.ceExpandLocations.Size = new System.Drawing.Size(175, 20);
            this.ceExpandLocations.TabIndex = 0;
            this.ceExpandLocations.EditValueChanged += new System.EventHandler(this.ceExpandLocations_EditValueChanged);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClear);
            this.panelControl4.Controls.Add(this.btnExport);
            this.panelControl4.Controls.Add(this.btnFilter);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(193, 96);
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
            // treeListLocations
            // 
            this.treeListLocations.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListLocations.Location = new System.Drawing.Point(0, 46);
            this.treeListLocations.Name = "treeListLocations";
            this.treeListLocations.OptionsBehavior.Editable = false;
            this.treeListLocations.OptionsBehavior.PopulateServiceColumns = true;
            this.treeListLocations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListLocations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.treeListLocations.OptionsSelection.MultiSelect = true;
            this.treeListLocations.OptionsSelection.MultiSelectMode = DevExpress.XtraTreeList.TreeListMultiSelectMode.CellSelect;
            this.treeListLocations.OptionsView.ShowAutoFilterRow = true;
            this.treeListLocations.Size = new System.Drawing.Size(879, 540);
            this.treeListLocations.TabIndex = 0;
            this.treeListLocations.CustomColumnDisplayText += new DevExpress.XtraTreeList.CustomColumnDisplayTextEventHandler(this.treeListLocations_CustomColumnDisplayText);
            this.treeListLocations.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeListLocations_PopupMenuShowing);
            this.treeListLocations.DoubleClick += new System.EventHandler(this.treeListLocations_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnImportLocations);
            this.layoutControl1.Controls.Add(this.btnNewLocation);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(879, 46);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnImportLocations
            // 
            this.btnImportLocations.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportLocations.ImageOptions.Image")));
            this.btnImportLocations.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnImportLocations.Location = new System.Drawing.Point(773, 12);
            this.btnImportLocations.Name = "btnImportLocations";
            this.btnImportLocations.Size = new System.Drawing.Size(94, 22);
            this.btnImportLocations.StyleController = this.layoutControl1;
            this.btnImportLocations.TabIndex = 4;
            this.btnImportLocations.Text = "Uvozi lokacije";
            this.btnImportLocations.Click += new System.EventHandler(this.btnImportLocations_Click);
            // 
            // btnNewLocation
            // 
            this.btnNewLocation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewLocation.ImageOptions.Image")));
            this.btnNewLocation.Location = new System.Drawing.Point(12, 12);
            this.btnNewLocation.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnNewLocation.Name = "btnNewLocation";
            this.btnNewLocation.Size = new System.Drawing.Size(100, 22);
            this.btnNewLocation.StyleController = this.layoutControl1;
            this.btnNewLocation.TabIndex = 1;
            this.btnNewLocation.Text = "Nova lokacija";
            this.btnNewLocation.Click += new System.EventHandler(this.btnNewLocation_Click);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            emptySpaceItem8,
            this.layoutControlItem2});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(879, 46);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnNewLocation;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(104, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnImportLocations;
            this.layoutControlItem2.Location = new System.Drawing.Point(761, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(98, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ViewLocations
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 598);
            this.Controls.Add(this.splitContainerControl);
            this.Name = "ViewLocations";
            this.Text = "Lokacije";
            this.Activated += new System.EventHandler(this.ViewLocations_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewLocations_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocationStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationCodeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceExpandLocations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtLocationName;
        private DevExpress.XtraEditors.LabelControl lblLocationName;
        private DevExpress.XtraEditors.TextEdit txtLocationCodeTo;
        private DevExpress.XtraEditors.LabelControl lblLocationCodeTo;
        private DevExpress.XtraEditors.TextEdit txtLocationCodeFrom;
        private DevExpress.XtraEditors.LabelControl lblLocationCodeFrom;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterLocation;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraTreeList.TreeList treeListLocations;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnNewLocation;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton btnImportLocations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit ceExpandLocations;
        private DevExpress.XtraEditors.LabelControl lblLocationStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cbLocationStatus;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
    }
}
