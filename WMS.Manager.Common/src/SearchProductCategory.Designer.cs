namespace WMS.Manager.Common
{
    partial class SearchProductCategory
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.ButtonEdit te_SearchProductCategory;
        private DevExpress.XtraGrid.GridControl gcSearchProductCategory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchProductCategory;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchProductCategory));
            this.te_SearchProductCategory = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchProductCategory = new DevExpress.XtraGrid.GridControl();
            this.gvSearchProductCategory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.te_SearchProductCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProductCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProductCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // te_SearchProductCategory
            // 
            this.te_SearchProductCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.te_SearchProductCategory.Location = new System.Drawing.Point(0, 0);
            this.te_SearchProductCategory.Name = "teSearchProductCategory";
            this.te_SearchProductCategory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.te_SearchProductCategory.Properties.Appearance.Options.UseFont = true;
            this.te_SearchProductCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.te_SearchProductCategory.Size = new System.Drawing.Size(721, 26);
            this.te_SearchProductCategory.TabIndex = 1;
            this.te_SearchProductCategory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.te_SearchProductCategory_ButtonClick);
            this.te_SearchProductCategory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.te_SearchProductCategory_KeyPress);
            // 
            // gcSearchProductCategory
            // 
            this.gcSearchProductCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchProductCategory.Location = new System.Drawing.Point(0, 26);
            this.gcSearchProductCategory.MainView = this.gvSearchProductCategory;
            this.gcSearchProductCategory.Name = "gcSearchProductCategory";
            this.gcSearchProductCategory.Size = new System.Drawing.Size(721, 257);
            this.gcSearchProductCategory.TabIndex = 2;
            this.gcSearchProductCategory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchProductCategory});
            this.gcSearchProductCategory.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchProductCategory_ProcessGridKey);
            // 
            // gvSearchProductCategory
            // 
            this.gvSearchProductCategory.GridControl = this.gcSearchProductCategory;
            this.gvSearchProductCategory.Name = "gvSearchProductCategory";
            this.gvSearchProductCategory.OptionsBehavior.Editable = false;
            this.gvSearchProductCategory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchProductCategory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchProductCategory.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchProductCategory.OptionsView.ShowGroupPanel = false;
            this.gvSearchProductCategory.DoubleClick += new System.EventHandler(this.gvSearchProductCategory_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(626, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(621, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Število kategorij:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchProductCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchProductCategory);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.te_SearchProductCategory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = FormName;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči lokacijo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchProductCategory_FormClosing);
            this.Load += new System.EventHandler(this.SearchProductCategory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.te_SearchProductCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProductCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProductCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
