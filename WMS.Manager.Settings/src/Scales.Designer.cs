namespace WMS.Manager.Settings
{
    partial class Scales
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scales));
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcScales = new DevExpress.XtraGrid.GridControl();
            this.gvScales = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnAddScale = new DevExpress.XtraEditors.SimpleButton();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcScales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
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
            this.sccContainer.Panel2.Controls.Add(this.gcScales);
            this.sccContainer.Panel2.Controls.Add(this.layoutControl1);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(1123, 686);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 8;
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
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gcScales
            // 
            this.gcScales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcScales.Location = new System.Drawing.Point(0, 46);
            this.gcScales.MainView = this.gvScales;
            this.gcScales.Name = "gcScales";
            this.gcScales.Size = new System.Drawing.Size(918, 640);
            this.gcScales.TabIndex = 0;
            this.gcScales.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvScales});
            // 
            // gvScales
            // 
            this.gvScales.GridControl = this.gcScales;
            this.gvScales.Name = "gvScales";
            this.gvScales.OptionsBehavior.Editable = false;
            this.gvScales.OptionsBehavior.ReadOnly = true;
            this.gvScales.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvScales.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvScales.OptionsSelection.MultiSelect = true;
            this.gvScales.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvScales.OptionsView.ShowAutoFilterRow = true;
            this.gvScales.DoubleClick += new System.EventHandler(this.gvScales_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnAddScale);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(918, 46);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnAddScale
            // 
            this.btnAddScale.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddScale.ImageOptions.Image")));
            this.btnAddScale.Location = new System.Drawing.Point(12, 12);
            this.btnAddScale.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnAddScale.Name = "btnAddScale";
            this.btnAddScale.Size = new System.Drawing.Size(142, 22);
            this.btnAddScale.StyleController = this.layoutControl1;
            this.btnAddScale.TabIndex = 1;
            this.btnAddScale.Text = "Nova tehtnica";
            this.btnAddScale.Click += new System.EventHandler(this.btnAddScale_Click);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.lcgSettingsToolbar.Name = "lcgSettingsToolbar";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(918, 46);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnAddScale;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(146, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(146, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(752, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Scales
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 686);
            this.Controls.Add(this.sccContainer);
            this.Name = "Scales";
            this.Text = "Tehtnice";
            this.Activated += new System.EventHandler(this.ViewScales_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewScales_FormClosing);
            this.Load += new System.EventHandler(this.ViewScales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvScales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcScales;
        private DevExpress.XtraGrid.Views.Grid.GridView gvScales;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnAddScale;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
