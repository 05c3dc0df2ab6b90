namespace WMS.Manager.Settings
    {
    partial class ConvertWeightToProduct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertWeightToProduct));
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcConversion = new DevExpress.XtraGrid.GridControl();
            this.gvConversion = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddConversion = new DevExpress.XtraEditors.SimpleButton();
            this.lueScale = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgSettingsToolbar = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciScale = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            // 
            // sccContainer.Panel1
            // 
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            // 
            // sccContainer.Panel2
            // 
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
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gcConversion);
            this.layoutControl1.Controls.Add(this.btnAddConversion);
            this.layoutControl1.Controls.Add(this.lueScale);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.lcgSettingsToolbar;
            this.layoutControl1.Size = new System.Drawing.Size(918, 686);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcConversion
            // 
            this.gcConversion.Location = new System.Drawing.Point(12, 62);
            this.gcConversion.MainView = this.gvConversion;
            this.gcConversion.Name = "gcConversion";
            this.gcConversion.Size = new System.Drawing.Size(894, 612);
            this.gcConversion.TabIndex = 5;
            this.gcConversion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvConversion});
            // 
            // gvConversion
            // 
            this.gvConversion.GridControl = this.gcConversion;
            this.gvConversion.Name = "gvConversion";
            this.gvConversion.OptionsBehavior.Editable = false;
            this.gvConversion.OptionsBehavior.ReadOnly = true;
            this.gvConversion.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvConversion.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvConversion.OptionsCustomization.AllowFilter = false;
            this.gvConversion.OptionsSelection.MultiSelect = true;
            this.gvConversion.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvConversion.DoubleClick += new System.EventHandler(this.gvConversion_DoubleClick);
            // 
            // btnAddConversion
            // 
            this.btnAddConversion.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddConversion.ImageOptions.Image")));
            this.btnAddConversion.Location = new System.Drawing.Point(12, 12);
            this.btnAddConversion.MinimumSize = new System.Drawing.Size(100, 0);
            this.btnAddConversion.Name = "btnAddConversion";
            this.btnAddConversion.Size = new System.Drawing.Size(134, 22);
            this.btnAddConversion.StyleController = this.layoutControl1;
            this.btnAddConversion.TabIndex = 1;
            this.btnAddConversion.Text = "Dodaj novo pretvorbo";
            this.btnAddConversion.Click += new System.EventHandler(this.btnAddConvertWeightToProduct_Click);
            // 
            // lueScale
            // 
            this.lueScale.Location = new System.Drawing.Point(60, 38);
            this.lueScale.Name = "lueScale";
            this.lueScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueScale.Size = new System.Drawing.Size(397, 20);
            this.lueScale.StyleController = this.layoutControl1;
            this.lueScale.TabIndex = 6;
            this.lueScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lueScale_EditValueChanging);
            // 
            // lcgSettingsToolbar
            // 
            this.lcgSettingsToolbar.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgSettingsToolbar.GroupBordersVisible = false;
            this.lcgSettingsToolbar.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.lciScale,
            this.emptySpaceItem2,
            this.layoutControlItem2});
            this.lcgSettingsToolbar.Name = "Root";
            this.lcgSettingsToolbar.Size = new System.Drawing.Size(918, 686);
            this.lcgSettingsToolbar.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnAddConversion;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(138, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(138, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(760, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciScale
            // 
            this.lciScale.Control = this.lueScale;
            this.lciScale.Location = new System.Drawing.Point(0, 26);
            this.lciScale.Name = "lciScale";
            this.lciScale.Size = new System.Drawing.Size(449, 24);
            this.lciScale.Text = "Tehtnica:";
            this.lciScale.TextSize = new System.Drawing.Size(45, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(449, 26);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(449, 24);
            this.emptySpaceItem2.Text = "emptySpaceItem1";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcConversion;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(898, 616);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ConvertWeightToProduct
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 686);
            this.Controls.Add(this.sccContainer);
            this.Name = FormName;
            this.Text = "Pretvorba teže v izdelek";
            this.Activated += new System.EventHandler(this.ViewConvertWeightToProduct_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewConvertWeightToProduct_FormClosing);
            this.Load += new System.EventHandler(this.ViewConvertWeightToProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSettingsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

            }

        #endregion
        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnAddConversion;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSettingsToolbar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl gcConversion;
        private DevExpress.XtraGrid.Views.Grid.GridView gvConversion;
        private DevExpress.XtraLayout.LayoutControlItem lciScale;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LookUpEdit lueScale;
        }
    }
