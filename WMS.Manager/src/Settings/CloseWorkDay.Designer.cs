namespace WMS.Manager.Settings
{
    partial class CloseWorkDay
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
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcDeliveryCarrierSetting = new DevExpress.XtraGrid.GridControl();
            this.gvDeliveryCarrierSetting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel1)).BeginInit();
            this.sccContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel2)).BeginInit();
            this.sccContainer.Panel2.SuspendLayout();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDeliveryCarrierSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeliveryCarrierSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            this.sccContainer.Panel2.Controls.Add(this.gcDeliveryCarrierSetting);
            this.sccContainer.Panel2.Controls.Add(this.layoutControl1);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(921, 395);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 7;
            this.sccContainer.Text = "splitContainerControl1";
            // 
            // pc1
            // 
            this.pc1.Controls.Add(this.btnFilterClear);
            this.pc1.Controls.Add(this.btnExportView);
            this.pc1.Controls.Add(this.btnFilter);
            this.pc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc1.Location = new System.Drawing.Point(0, 0);
            this.pc1.Name = "pc1";
            this.pc1.Size = new System.Drawing.Size(200, 102);
            this.pc1.TabIndex = 8;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 2;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExportView.Location = new System.Drawing.Point(107, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 3;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gcDeliveryCarrierSetting
            // 
            this.gcDeliveryCarrierSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeliveryCarrierSetting.Location = new System.Drawing.Point(0, 46);
            this.gcDeliveryCarrierSetting.MainView = this.gvDeliveryCarrierSetting;
            this.gcDeliveryCarrierSetting.Name = "gcDeliveryCarrierSetting";
            this.gcDeliveryCarrierSetting.Size = new System.Drawing.Size(711, 349);
            this.gcDeliveryCarrierSetting.TabIndex = 0;
            this.gcDeliveryCarrierSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDeliveryCarrierSetting});
            // 
            // gvDeliveryCarrierSetting
            // 
            this.gvDeliveryCarrierSetting.GridControl = this.gcDeliveryCarrierSetting;
            this.gvDeliveryCarrierSetting.Name = "gvDeliveryCarrierSetting";
            this.gvDeliveryCarrierSetting.OptionsBehavior.Editable = false;
            this.gvDeliveryCarrierSetting.OptionsBehavior.ReadOnly = true;
            this.gvDeliveryCarrierSetting.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvDeliveryCarrierSetting.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvDeliveryCarrierSetting.OptionsSelection.MultiSelect = true;
            this.gvDeliveryCarrierSetting.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDeliveryCarrierSetting.OptionsView.ShowAutoFilterRow = true;
            this.gvDeliveryCarrierSetting.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvDeliveryCarrierSetting_PopupMenuShowing);
            this.gvDeliveryCarrierSetting.DoubleClick += new System.EventHandler(this.gvDeliveryCarrierSetting_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(711, 46);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(711, 46);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(691, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CloseWorkDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(921, 395);
            this.Controls.Add(this.sccContainer);
            this.Name = "CloseWorkDay";
            this.Text = "DeliveryCarrierSetting";
            this.Activated += new System.EventHandler(this.DeliveryCarrierSetting_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeliveryCarrierSetting_FormClosing);
            this.Load += new System.EventHandler(this.DeliveryCarrierSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel1)).EndInit();
            this.sccContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer.Panel2)).EndInit();
            this.sccContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDeliveryCarrierSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDeliveryCarrierSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcDeliveryCarrierSetting;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeliveryCarrierSetting;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
