namespace WMS.Manager.Settings
{
    partial class ViewEmailMessaging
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
            this.gcEmailMessaging = new DevExpress.XtraGrid.GridControl();
            this.gvEmailMessaging = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmailMessaging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmailMessaging)).BeginInit();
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
            this.sccContainer.Panel2.Controls.Add(this.gcEmailMessaging);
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
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
            // gcEmailMessaging
            // 
            this.gcEmailMessaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmailMessaging.Location = new System.Drawing.Point(0, 0);
            this.gcEmailMessaging.MainView = this.gvEmailMessaging;
            this.gcEmailMessaging.Name = "gcEmailMessaging";
            this.gcEmailMessaging.Size = new System.Drawing.Size(918, 686);
            this.gcEmailMessaging.TabIndex = 0;
            this.gcEmailMessaging.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmailMessaging});
            // 
            // gvEmailMessaging
            // 
            this.gvEmailMessaging.GridControl = this.gcEmailMessaging;
            this.gvEmailMessaging.Name = "gvEmailMessaging";
            this.gvEmailMessaging.OptionsBehavior.Editable = false;
            this.gvEmailMessaging.OptionsBehavior.ReadOnly = true;
            this.gvEmailMessaging.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvEmailMessaging.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvEmailMessaging.OptionsSelection.MultiSelect = true;
            this.gvEmailMessaging.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvEmailMessaging.OptionsView.ShowAutoFilterRow = true;
            this.gvEmailMessaging.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvEmailMessaging_CustomColumnDisplayText);
            this.gvEmailMessaging.DoubleClick += new System.EventHandler(this.gvEmailMessaging_DoubleClick);
            // 
            // ViewEmailMessaging
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 686);
            this.Controls.Add(this.sccContainer);
            this.Name = "ViewEmailMessaging";
            this.Text = "Email obveščanje";
            this.Activated += new System.EventHandler(this.ViewEmailMessaging_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewEmailMessaging_FormClosing);
            this.Load += new System.EventHandler(this.ViewEmailMessaging_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmailMessaging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmailMessaging)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcEmailMessaging;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmailMessaging;
    }
}
