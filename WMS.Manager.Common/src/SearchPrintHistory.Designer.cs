namespace WMS.Manager.Common
{
    partial class SearchPrintHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchPrintHistory));
            this.teSearchPrintingHistory = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchPrintingHistory = new DevExpress.XtraGrid.GridControl();
            this.gvSearchPrintingHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchPrintingHistory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchPrintingHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchPrintingHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchPrintingHistory
            // 
            this.teSearchPrintingHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchPrintingHistory.Location = new System.Drawing.Point(0, 0);
            this.teSearchPrintingHistory.Name = "teSearchPrintingHistory";
            this.teSearchPrintingHistory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchPrintingHistory.Properties.Appearance.Options.UseFont = true;
            this.teSearchPrintingHistory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.teSearchPrintingHistory.Size = new System.Drawing.Size(721, 26);
            this.teSearchPrintingHistory.TabIndex = 1;
            this.teSearchPrintingHistory.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchCustomerHead_ButtonClick);
            this.teSearchPrintingHistory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchCustomerHead_KeyPress);
            // 
            // gcSearchPrintingHistory
            // 
            this.gcSearchPrintingHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchPrintingHistory.Location = new System.Drawing.Point(0, 26);
            this.gcSearchPrintingHistory.MainView = this.gvSearchPrintingHistory;
            this.gcSearchPrintingHistory.Name = "gcSearchPrintingHistory";
            this.gcSearchPrintingHistory.Size = new System.Drawing.Size(721, 257);
            this.gcSearchPrintingHistory.TabIndex = 2;
            this.gcSearchPrintingHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchPrintingHistory});
            this.gcSearchPrintingHistory.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchCustomer_ProcessGridKey);
            // 
            // gvSearchPrintingHistory
            // 
            this.gvSearchPrintingHistory.GridControl = this.gcSearchPrintingHistory;
            this.gvSearchPrintingHistory.Name = "gvSearchPrintingHistory";
            this.gvSearchPrintingHistory.OptionsBehavior.Editable = false;
            this.gvSearchPrintingHistory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchPrintingHistory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchPrintingHistory.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchPrintingHistory.OptionsView.ShowGroupPanel = false;
            this.gvSearchPrintingHistory.DoubleClick += new System.EventHandler(this.gvSearchCustomer_DoubleClick);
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
            this.lblItemCount.Text = "Št. rezultatov:";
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
            // SearchPrintHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchPrintingHistory);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchPrintingHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchPrintHistory.IconOptions.Icon")));
            this.Name = FormName;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchCustomer_FormClosing);
            this.Load += new System.EventHandler(this.SearchCustomer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchPrintingHistory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchPrintingHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchPrintingHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ButtonEdit teSearchPrintingHistory;
        private DevExpress.XtraGrid.GridControl gcSearchPrintingHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchPrintingHistory;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
