namespace WMS.Manager.Warehouse
{
    partial class ViewLocationRoute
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(6);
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
            this.splitContainerControl.Size = new System.Drawing.Size(1090, 668);
            this.splitContainerControl.SplitterPosition = 193;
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
            this.navBarFilter.Location = new System.Drawing.Point(0, 127);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(193, 529);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupLocationRouteFilterLocation
            // 
            this.groupLocationRouteFilterLocation.Caption = "Filter lokacij";
            this.groupLocationRouteFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupLocationRouteFilterLocation.Expanded = true;
            this.groupLocationRouteFilterLocation.GroupClientHeight = 99;
            this.groupLocationRouteFilterLocation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupLocationRouteFilterLocation.Name = "groupLocationRouteFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(193, 99);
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
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(193, 99);
            this.panelControl2.TabIndex = 0;
            // 
            // txtRouteWeightTo
            // 
            this.txtRouteWeightTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteWeightTo.Location = new System.Drawing.Point(2, 68);
            this.txtRouteWeightTo.Name = "txtRouteWeightTo";
            this.txtRouteWeightTo.Size = new System.Drawing.Size(189, 20);
            this.txtRouteWeightTo.TabIndex = 1;
            // 
            // lblRouteWeightTo
            // 
            this.lblRouteWeightTo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteWeightTo.Location = new System.Drawing.Point(2, 45);
            this.lblRouteWeightTo.Name = "lblRouteWeightTo";
            this.lblRouteWeightTo.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteWeightTo.Size = new System.Drawing.Size(59, 23);
            this.lblRouteWeightTo.TabIndex = 2;
            this.lblRouteWeightTo.Text = "Utež (do):";
            // 
            // txtRouteWeightFrom
            // 
            this.txtRouteWeightFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRouteWeightFrom.Location = new System.Drawing.Point(2, 25);
            this.txtRouteWeightFrom.Name = "txtRouteWeightFrom";
            this.txtRouteWeightFrom.Size = new System.Drawing.Size(189, 20);
            this.txtRouteWeightFrom.TabIndex = 0;
            // 
            // lblRouteWeightFrom
            // 
            this.lblRouteWeightFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRouteWeightFrom.Location = new System.Drawing.Point(2, 2);
            this.lblRouteWeightFrom.Name = "lblRouteWeightFrom";
            this.lblRouteWeightFrom.Padding = new System.Windows.Forms.Padding(5);
            this.lblRouteWeightFrom.Size = new System.Drawing.Size(59, 23);
            this.lblRouteWeightFrom.TabIndex = 0;
            this.lblRouteWeightFrom.Text = "Utež (od):";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.ceLocationRouteShowUnfinishedRoutes);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(193, 31);
            this.panelControl1.TabIndex = 4;
            // 
            // ceLocationRouteShowUnfinishedRoutes
            // 
            this.ceLocationRouteShowUnfinishedRoutes.Location = new System.Drawing.Point(6, 6);
            this.ceLocationRouteShowUnfinishedRoutes.Name = "ceLocationRouteShowUnfinishedRoutes";
            this.ceLocationRouteShowUnfinishedRoutes.Properties.Caption = "Prikaži nedokončane poti";
            this.ceLocationRouteShowUnfinishedRoutes.Size = new System.Drawing.Size(175, 20);
            this.ceLocationRouteShowUnfinishedRoutes.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClearLocationRoute);
            this.panelControl4.Controls.Add(this.btnExportLocationRoute);
            this.panelControl4.Controls.Add(this.btnFilterLocationRoute);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(193, 96);
            this.panelControl4.TabIndex = 2;
            // 
            // btnClearLocationRoute
            // 
            this.btnClearLocationRoute.Appearance.Options.UseTextOptions = true;
            this.btnClearLocationRoute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClearLocationRoute.Location = new System.Drawing.Point(13, 53);
            this.btnClearLocationRoute.Name = "btnClearLocationRoute";
            this.btnClearLocationRoute.Size = new System.Drawing.Size(81, 36);
            this.btnClearLocationRoute.TabIndex = 3;
            this.btnClearLocationRoute.Text = "Odstrani vse filtre";
            this.btnClearLocationRoute.Click += new System.EventHandler(this.btnClearLocationRoute_Click);
            // 
            // btnExportLocationRoute
            // 
            this.btnExportLocationRoute.Appearance.Options.UseTextOptions = true;
            this.btnExportLocationRoute.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportLocationRoute.Location = new System.Drawing.Point(100, 53);
            this.btnExportLocationRoute.Name = "btnExportLocationRoute";
            this.btnExportLocationRoute.Size = new System.Drawing.Size(81, 36);
            this.btnExportLocationRoute.TabIndex = 2;
            this.btnExportLocationRoute.Text = "Izvozi trenutni pogled";
            this.btnExportLocationRoute.Click += new System.EventHandler(this.btnExportLocationRoute_Click);
            // 
            // btnFilterLocationRoute
            // 
            this.btnFilterLocationRoute.Location = new System.Drawing.Point(13, 10);
            this.btnFilterLocationRoute.Name = "btnFilterLocationRoute";
            this.btnFilterLocationRoute.Size = new System.Drawing.Size(168, 36);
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
            this.layoutControl1.Size = new System.Drawing.Size(875, 656);
            this.layoutControl1.TabIndex = 7;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcLocationRouteViewLocations
            // 
            this.gcLocationRouteViewLocations.Location = new System.Drawing.Point(2, 50);
            this.gcLocationRouteViewLocations.MainView = this.gvLocationRouteViewLocations;
            this.gcLocationRouteViewLocations.Name = "gcLocationRouteViewLocations";
            this.gcLocationRouteViewLocations.Size = new System.Drawing.Size(871, 604);
            this.gcLocationRouteViewLocations.TabIndex = 5;
            this.gcLocationRouteViewLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLocationRouteViewLocations});
            // 
            // gvLocationRouteViewLocations
            // 
            this.gvLocationRouteViewLocations.GridControl = this.gcLocationRouteViewLocations;
            this.gvLocationRouteViewLocations.Name = "gvLocationRouteViewLocations";
            this.gvLocationRouteViewLocations.OptionsBehavior.Editable = false;
            this.gvLocationRouteViewLocations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            this.gvLocationRouteViewLocations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.True;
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
            this.gcToolbar.MaximumSize = new System.Drawing.Size(0, 48);
            this.gcToolbar.Name = "gcToolbar";
            this.gcToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.gcToolbar.ShowCaption = false;
            this.gcToolbar.Size = new System.Drawing.Size(871, 44);
            this.gcToolbar.TabIndex = 6;
            this.gcToolbar.Text = "groupControl6";
            // 
            // beRouteTitle
            // 
            this.beRouteTitle.Location = new System.Drawing.Point(5, 5);
            this.beRouteTitle.Name = "beRouteTitle";
            this.beRouteTitle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.beRouteTitle.Properties.Appearance.Options.UseFont = true;
            this.beRouteTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beRouteTitle.Size = new System.Drawing.Size(302, 30);
            this.beRouteTitle.TabIndex = 0;
            this.beRouteTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beRouteTitle_ButtonClick);
            // 
            // btnNewPickingRoute
            // 
            this.btnNewPickingRoute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewPickingRoute.ImageOptions.Image")));
            this.btnNewPickingRoute.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnNewPickingRoute.Location = new System.Drawing.Point(313, 3);
            this.btnNewPickingRoute.Name = "btnNewPickingRoute";
            this.btnNewPickingRoute.Size = new System.Drawing.Size(40, 38);
            this.btnNewPickingRoute.TabIndex = 8;
            this.btnNewPickingRoute.Click += new System.EventHandler(this.btnNewPickingRoute_Click);
            // 
            // btnEditPickingRoute
            // 
            this.btnEditPickingRoute.Enabled = false;
            this.btnEditPickingRoute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPickingRoute.ImageOptions.Image")));
            this.btnEditPickingRoute.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnEditPickingRoute.Location = new System.Drawing.Point(359, 3);
            this.btnEditPickingRoute.Name = "btnEditPickingRoute";
            this.btnEditPickingRoute.Size = new System.Drawing.Size(40, 38);
            this.btnEditPickingRoute.TabIndex = 9;
            this.btnEditPickingRoute.Click += new System.EventHandler(this.btnEditPickingRoute_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(875, 656);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcToolbar;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(875, 48);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcLocationRouteViewLocations;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(875, 608);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ViewLocationRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 668);
            this.Controls.Add(this.splitContainerControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ViewLocationRoute.IconOptions.Icon")));
            this.Name = "ViewLocationRoute";
            this.Text = "ViewLocationRoute";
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
    }
}
