namespace WMS.Manager.Warehouse
{
    partial class CloneWarehouse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneWarehouse));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcTargetLocations = new DevExpress.XtraGrid.GridControl();
            this.gvTargetLocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcSourceLocations = new DevExpress.XtraGrid.GridControl();
            this.gvSourceLocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ceSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblChooseSourceWarehouse = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblChooseTargetWarehouse = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTargetLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTargetLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSourceLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChooseSourceWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChooseTargetWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gcTargetLocations);
            this.layoutControl1.Controls.Add(this.btnConfirm);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.gcSourceLocations);
            this.layoutControl1.Controls.Add(this.ceSelectAll);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(535, 64, 624, 494);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1107, 773);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcTargetLocations
            // 
            this.gcTargetLocations.Location = new System.Drawing.Point(12, 387);
            this.gcTargetLocations.MainView = this.gvTargetLocations;
            this.gcTargetLocations.Name = "gcTargetLocations";
            this.gcTargetLocations.Size = new System.Drawing.Size(1083, 305);
            this.gcTargetLocations.TabIndex = 15;
            this.gcTargetLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTargetLocations});
            // 
            // gvTargetLocations
            // 
            this.gvTargetLocations.GridControl = this.gcTargetLocations;
            this.gvTargetLocations.Name = "gvTargetLocations";
            this.gvTargetLocations.OptionsBehavior.Editable = false;
            this.gvTargetLocations.OptionsBehavior.ReadOnly = true;
            this.gvTargetLocations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvTargetLocations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvTargetLocations.OptionsSelection.MultiSelect = true;
            this.gvTargetLocations.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvTargetLocations.OptionsView.ShowAutoFilterRow = true;
            this.gvTargetLocations.OptionsView.ShowGroupPanel = false;
            this.gvTargetLocations.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvTargetLocations_RowCellClick);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(555, 739);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(540, 22);
            this.btnConfirm.StyleController = this.layoutControl1;
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "Kloniraj";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 739);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(539, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gcSourceLocations
            // 
            this.gcSourceLocations.Location = new System.Drawing.Point(12, 29);
            this.gcSourceLocations.MainView = this.gvSourceLocations;
            this.gcSourceLocations.Name = "gcSourceLocations";
            this.gcSourceLocations.Size = new System.Drawing.Size(1083, 304);
            this.gcSourceLocations.TabIndex = 14;
            this.gcSourceLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSourceLocations});
            // 
            // gvSourceLocations
            // 
            this.gvSourceLocations.GridControl = this.gcSourceLocations;
            this.gvSourceLocations.Name = "gvSourceLocations";
            this.gvSourceLocations.OptionsBehavior.Editable = false;
            this.gvSourceLocations.OptionsBehavior.ReadOnly = true;
            this.gvSourceLocations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSourceLocations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSourceLocations.OptionsSelection.MultiSelect = true;
            this.gvSourceLocations.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSourceLocations.OptionsView.ShowAutoFilterRow = true;
            this.gvSourceLocations.OptionsView.ShowGroupPanel = false;
            this.gvSourceLocations.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvSourceLocations_RowCellClick);
            // 
            // ceSelectAll
            // 
            this.ceSelectAll.Location = new System.Drawing.Point(12, 696);
            this.ceSelectAll.Name = "ceSelectAll";
            this.ceSelectAll.Properties.Caption = "Izberi vse";
            this.ceSelectAll.Size = new System.Drawing.Size(1083, 19);
            this.ceSelectAll.StyleController = this.layoutControl1;
            this.ceSelectAll.TabIndex = 16;
            this.ceSelectAll.CheckedChanged += new System.EventHandler(this.ceSelectAll_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.lblChooseSourceWarehouse,
            this.lblChooseTargetWarehouse,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1107, 773);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 727);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(543, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gcSourceLocations;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1087, 308);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnConfirm;
            this.layoutControlItem2.Location = new System.Drawing.Point(543, 727);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(544, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gcTargetLocations;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 375);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1087, 309);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lblChooseSourceWarehouse
            // 
            this.lblChooseSourceWarehouse.AllowHotTrack = false;
            this.lblChooseSourceWarehouse.Location = new System.Drawing.Point(0, 0);
            this.lblChooseSourceWarehouse.Name = "lblChooseSourceWarehouse";
            this.lblChooseSourceWarehouse.Size = new System.Drawing.Size(1087, 17);
            this.lblChooseSourceWarehouse.Text = "Izberite skladišče, ki ga želite klonirati:";
            this.lblChooseSourceWarehouse.TextSize = new System.Drawing.Size(183, 13);
            // 
            // lblChooseTargetWarehouse
            // 
            this.lblChooseTargetWarehouse.AllowHotTrack = false;
            this.lblChooseTargetWarehouse.Location = new System.Drawing.Point(0, 358);
            this.lblChooseTargetWarehouse.Name = "lblChooseTargetWarehouse";
            this.lblChooseTargetWarehouse.Size = new System.Drawing.Size(1087, 17);
            this.lblChooseTargetWarehouse.Text = "Izberite ciljna skladišča:";
            this.lblChooseTargetWarehouse.TextSize = new System.Drawing.Size(183, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 325);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1087, 33);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ceSelectAll;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 684);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1087, 23);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 707);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(1087, 20);
            this.emptySpaceItem2.Text = "emptySpaceItem1";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CloneWarehouse
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1107, 773);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CloneWarehouse";
            this.Text = "EditLocation";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTargetLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTargetLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSourceLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSourceLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChooseSourceWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChooseTargetWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gcSourceLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSourceLocations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gcTargetLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTargetLocations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SimpleLabelItem lblChooseSourceWarehouse;
        private DevExpress.XtraLayout.SimpleLabelItem lblChooseTargetWarehouse;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit ceSelectAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
