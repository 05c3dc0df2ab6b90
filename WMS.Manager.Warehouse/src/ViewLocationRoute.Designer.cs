namespace WMS.Manager.Warehouse {
    partial class ViewLocationRoute {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewLocationRoute));
            this.groupFilterProduct = new DevExpress.XtraNavBar.NavBarGroup();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupLocationRouteFilterLocation = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtRouteWeightTo = new DevExpress.XtraEditors.TextEdit();
            this.lblRouteWeightTo = new DevExpress.XtraEditors.LabelControl();
            this.txtRouteWeightFrom = new DevExpress.XtraEditors.TextEdit();
            this.lblRouteWeightFrom = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ceLocationRouteShowUnfinishedRoutes = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClearLocationRoute = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportLocationRoute = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterLocationRoute = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcLocationRouteViewLocations = new DevExpress.XtraGrid.GridControl();
            this.gvLocationRouteViewLocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcToolbar = new DevExpress.XtraEditors.GroupControl();
            this.beRouteTitle = new DevExpress.XtraEditors.ButtonEdit();
            this.btnNewPickingRoute = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditPickingRoute = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteWeightTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteWeightFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationRouteShowUnfinishedRoutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLocationRouteViewLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocationRouteViewLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).BeginInit();
            this.gcToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beRouteTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl1);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(1272, 822);
            this.splitContainerControl.SplitterPosition = 225;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupLocationRouteFilterLocation;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupLocationRouteFilterLocation});
            this.navBarFilter.Location = new System.Drawing.Point(0, 156);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 12);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 225;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.navBarFilter.Size = new System.Drawing.Size(225, 652);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupLocationRouteFilterLocation
            // 
            this.groupLocationRouteFilterLocation.Caption = "Filter lokacij";
            this.groupLocationRouteFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupLocationRouteFilterLocation.Expanded = true;
            this.groupLocationRouteFilterLocation.GroupClientHeight = 127;
            this.groupLocationRouteFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupLocationRouteFilterLocation.Name = "groupLocationRouteFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(215, 122);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txtRouteWeightTo);
            this.panelControl2.Controls.Add(this.lblRouteWeightTo);
            this.panelControl2.Controls.Add(this.txtRouteWeightFrom);
            this.panelControl2.Controls.Add(this.lblRouteWeightFrom);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(215, 122);
            this.panelControl2.TabIndex = 0;
            // 
            // txtRouteWeightTo
            // 
            this.txtRouteWeightTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteWeightTo.Location = new System.Drawing.Point(2, 80);
            this.txtRouteWeightTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRouteWeightTo.Name = "txtRouteWeightTo";
            this.txtRouteWeightTo.Size = new System.Drawing.Size(211, 22);
            this.txtRouteWeightTo.TabIndex = 1;
            // 
            // lblRouteWeightTo
            // 
            this.lblRouteWeightTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteWeightTo.Location = new System.Drawing.Point(2, 52);
            this.lblRouteWeightTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRouteWeightTo.Name = "lblRouteWeightTo";
            this.lblRouteWeightTo.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblRouteWeightTo.Size = new System.Drawing.Size(70, 28);
            this.lblRouteWeightTo.TabIndex = 2;
            this.lblRouteWeightTo.Text = "Utež (do):";
            // 
            // txtRouteWeightFrom
            // 
            this.txtRouteWeightFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteWeightFrom.Location = new System.Drawing.Point(2, 30);
            this.txtRouteWeightFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRouteWeightFrom.Name = "txtRouteWeightFrom";
            this.txtRouteWeightFrom.Size = new System.Drawing.Size(211, 22);
            this.txtRouteWeightFrom.TabIndex = 0;
            // 
            // lblRouteWeightFrom
            // 
            this.lblRouteWeightFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteWeightFrom.Location = new System.Drawing.Point(2, 2);
            this.lblRouteWeightFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRouteWeightFrom.Name = "lblRouteWeightFrom";
            this.lblRouteWeightFrom.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.lblRouteWeightFrom.Size = new System.Drawing.Size(70, 28);
            this.lblRouteWeightFrom.TabIndex = 0;
            this.lblRouteWeightFrom.Text = "Utež (od):";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ceLocationRouteShowUnfinishedRoutes);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 118);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(225, 38);
            this.panelControl1.TabIndex = 4;
            // 
            // ceLocationRouteShowUnfinishedRoutes
            // 
            this.ceLocationRouteShowUnfinishedRoutes.Location = new System.Drawing.Point(7, 7);
            this.ceLocationRouteShowUnfinishedRoutes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ceLocationRouteShowUnfinishedRoutes.Name = "ceLocationRouteShowUnfinishedRoutes";
            this.ceLocationRouteShowUnfinishedRoutes.Properties.Caption = "Prikaži nedokončane poti";
            this.ceLocationRouteShowUnfinishedRoutes.Size = new System.Drawing.Size(204, 20);
            this.ceLocationRouteShowUnfinishedRoutes.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClearLocationRoute);
            this.panelControl4.Controls.Add(this.btnExportLocationRoute);
            this.panelControl4.Controls.Add(this.btnFilterLocationRoute);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(225, 118);
            this.panelControl4.TabIndex = 2;
            // 
            // btnClearLocationRoute
            // 
            this.btnClearLocationRoute.Appearance.Options.UseTextOptions = true;
            this.btnClearLocationRoute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClearLocationRoute.Location = new System.Drawing.Point(15, 65);
            this.btnClearLocationRoute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClearLocationRoute.Name = "btnClearLocationRoute";
            this.btnClearLocationRoute.Size = new System.Drawing.Size(94, 44);
            this.btnClearLocationRoute.TabIndex = 3;
            this.btnClearLocationRoute.Text = "Odstrani vse filtre";
            this.btnClearLocationRoute.Click += new System.EventHandler(this.btnClearLocationRoute_Click);
            // 
            // btnExportLocationRoute
            // 
            this.btnExportLocationRoute.Appearance.Options.UseTextOptions = true;
            this.btnExportLocationRoute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportLocationRoute.Location = new System.Drawing.Point(117, 65);
            this.btnExportLocationRoute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportLocationRoute.Name = "btnExportLocationRoute";
            this.btnExportLocationRoute.Size = new System.Drawing.Size(94, 44);
            this.btnExportLocationRoute.TabIndex = 2;
            this.btnExportLocationRoute.Text = "Izvozi trenutni pogled";
            this.btnExportLocationRoute.Click += new System.EventHandler(this.btnExportLocationRoute_Click);
            // 
            // btnFilterLocationRoute
            // 
            this.btnFilterLocationRoute.Location = new System.Drawing.Point(15, 12);
            this.btnFilterLocationRoute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFilterLocationRoute.Name = "btnFilterLocationRoute";
            this.btnFilterLocationRoute.Size = new System.Drawing.Size(196, 44);
            this.btnFilterLocationRoute.TabIndex = 1;
            this.btnFilterLocationRoute.Text = "Filtriraj rezultate";
            this.btnFilterLocationRoute.Click += new System.EventHandler(this.btnLocationRouteFilter_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gcLocationRouteViewLocations);
            this.layoutControl1.Controls.Add(this.gcToolbar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1027, 808);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcLocationRouteViewLocations
            // 
            this.gcLocationRouteViewLocations.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcLocationRouteViewLocations.Location = new System.Drawing.Point(2, 61);
            this.gcLocationRouteViewLocations.MainView = this.gvLocationRouteViewLocations;
            this.gcLocationRouteViewLocations.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcLocationRouteViewLocations.Name = "gcLocationRouteViewLocations";
            this.gcLocationRouteViewLocations.Size = new System.Drawing.Size(1023, 745);
            this.gcLocationRouteViewLocations.TabIndex = 5;
            this.gcLocationRouteViewLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLocationRouteViewLocations});
            // 
            // gvLocationRouteViewLocations
            // 
            this.gvLocationRouteViewLocations.DetailHeight = 431;
            this.gvLocationRouteViewLocations.GridControl = this.gcLocationRouteViewLocations;
            this.gvLocationRouteViewLocations.Name = "gvLocationRouteViewLocations";
            this.gvLocationRouteViewLocations.OptionsBehavior.Editable = false;
            this.gvLocationRouteViewLocations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvLocationRouteViewLocations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvLocationRouteViewLocations.OptionsSelection.MultiSelect = true;
            this.gvLocationRouteViewLocations.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvLocationRouteViewLocations.OptionsView.ShowAutoFilterRow = true;
            this.gvLocationRouteViewLocations.OptionsView.ShowGroupPanel = false;
            this.gvLocationRouteViewLocations.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvLocationRouteViewLocations_RowCellStyle);
            this.gvLocationRouteViewLocations.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvLocationRouteViewLocations_CustomColumnDisplayText);
            this.gvLocationRouteViewLocations.DoubleClick += new System.EventHandler(this.gvLocationRouteViewLocations_DoubleClick);
            // 
            // gcToolbar
            // 
            this.gcToolbar.Controls.Add(this.beRouteTitle);
            this.gcToolbar.Controls.Add(this.btnNewPickingRoute);
            this.gcToolbar.Controls.Add(this.btnEditPickingRoute);
            this.gcToolbar.Location = new System.Drawing.Point(2, 2);
            this.gcToolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcToolbar.MaximumSize = new System.Drawing.Size(0, 59);
            this.gcToolbar.Name = "gcToolbar";
            this.gcToolbar.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcToolbar.ShowCaption = false;
            this.gcToolbar.Size = new System.Drawing.Size(1023, 55);
            this.gcToolbar.TabIndex = 6;
            this.gcToolbar.Text = "groupControl6";
            // 
            // beRouteTitle
            // 
            this.beRouteTitle.Location = new System.Drawing.Point(6, 6);
            this.beRouteTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.beRouteTitle.Name = "beRouteTitle";
            this.beRouteTitle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.beRouteTitle.Properties.Appearance.Options.UseFont = true;
            this.beRouteTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beRouteTitle.Size = new System.Drawing.Size(352, 34);
            this.beRouteTitle.TabIndex = 0;
            this.beRouteTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beRouteTitle_ButtonClick);
            // 
            // btnNewPickingRoute
            // 
            this.btnNewPickingRoute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewPickingRoute.ImageOptions.Image")));
            this.btnNewPickingRoute.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnNewPickingRoute.Location = new System.Drawing.Point(365, 4);
            this.btnNewPickingRoute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNewPickingRoute.Name = "btnNewPickingRoute";
            this.btnNewPickingRoute.Size = new System.Drawing.Size(47, 47);
            this.btnNewPickingRoute.TabIndex = 8;
            this.btnNewPickingRoute.Click += new System.EventHandler(this.btnNewPickingRoute_Click);
            // 
            // btnEditPickingRoute
            // 
            this.btnEditPickingRoute.Enabled = false;
            this.btnEditPickingRoute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPickingRoute.ImageOptions.Image")));
            this.btnEditPickingRoute.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnEditPickingRoute.Location = new System.Drawing.Point(419, 4);
            this.btnEditPickingRoute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditPickingRoute.Name = "btnEditPickingRoute";
            this.btnEditPickingRoute.Size = new System.Drawing.Size(47, 47);
            this.btnEditPickingRoute.TabIndex = 9;
            this.btnEditPickingRoute.Click += new System.EventHandler(this.btnEditPickingRoute_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1027, 808);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcToolbar;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1027, 59);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcLocationRouteViewLocations;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 59);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1027, 749);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ViewLocationRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 822);
            this.Controls.Add(this.splitContainerControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ViewLocationRoute";
            this.Text = "ViewLocationRoute";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteWeightTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRouteWeightFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationRouteShowUnfinishedRoutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLocationRouteViewLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocationRouteViewLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcToolbar)).EndInit();
            this.gcToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beRouteTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupLocationRouteFilterLocation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtRouteWeightTo;
        private DevExpress.XtraEditors.LabelControl lblRouteWeightTo;
        private DevExpress.XtraEditors.TextEdit txtRouteWeightFrom;
        private DevExpress.XtraEditors.LabelControl lblRouteWeightFrom;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ceLocationRouteShowUnfinishedRoutes;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClearLocationRoute;
        private DevExpress.XtraEditors.SimpleButton btnExportLocationRoute;
        private DevExpress.XtraEditors.SimpleButton btnFilterLocationRoute;
        private DevExpress.XtraGrid.GridControl gcLocationRouteViewLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLocationRouteViewLocations;
        private DevExpress.XtraEditors.GroupControl gcToolbar;
        private DevExpress.XtraEditors.SimpleButton btnNewPickingRoute;
        private DevExpress.XtraEditors.ButtonEdit beRouteTitle;
        private DevExpress.XtraEditors.SimpleButton btnEditPickingRoute;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
