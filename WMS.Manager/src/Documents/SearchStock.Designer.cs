namespace WMS.Manager.Documents
{
    partial class SearchStock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchStock));
            this.teSearchSerialNumber = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchStock = new DevExpress.XtraGrid.GridControl();
            this.gvSearchStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblSerialNumberCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchSerialNumber
            // 
            this.teSearchSerialNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchSerialNumber.Location = new System.Drawing.Point(0, 0);
            this.teSearchSerialNumber.Name = "teSearchSerialNumber";
            this.teSearchSerialNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchSerialNumber.Properties.Appearance.Options.UseFont = true;
            this.teSearchSerialNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.teSearchSerialNumber.Size = new System.Drawing.Size(721, 26);
            this.teSearchSerialNumber.TabIndex = 1;
            this.teSearchSerialNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchDocumentHead_ButtonClick);
            this.teSearchSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchSerialNumber_KeyPress);
            // 
            // gcSearchStock
            // 
            this.gcSearchStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchStock.Location = new System.Drawing.Point(0, 26);
            this.gcSearchStock.MainView = this.gvSearchStock;
            this.gcSearchStock.Name = "gcSearchStock";
            this.gcSearchStock.Size = new System.Drawing.Size(721, 257);
            this.gcSearchStock.TabIndex = 2;
            this.gcSearchStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchStock});
            // 
            // gvSearchStock
            // 
            this.gvSearchStock.GridControl = this.gcSearchStock;
            this.gvSearchStock.Name = "gvSearchStock";
            this.gvSearchStock.OptionsBehavior.Editable = false;
            this.gvSearchStock.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchStock.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchStock.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchStock.OptionsSelection.MultiSelect = true;
            this.gvSearchStock.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSearchStock.DoubleClick += new System.EventHandler(this.gvSearchSerialNumber_DoubleClick);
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
            // lblSerialNumberCount
            // 
            this.lblSerialNumberCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSerialNumberCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSerialNumberCount.Location = new System.Drawing.Point(5, 5);
            this.lblSerialNumberCount.Name = "lblSerialNumberCount";
            this.lblSerialNumberCount.Size = new System.Drawing.Size(621, 29);
            this.lblSerialNumberCount.TabIndex = 4;
            this.lblSerialNumberCount.Text = "Št. dokumentov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblSerialNumberCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchStock);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchSerialNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SearchStock.IconOptions.Icon")));
            this.Name = "SearchStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchSerialNumber";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchSerialNumber_FormClosing);
            this.Load += new System.EventHandler(this.SearchSerialNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit teSearchSerialNumber;
        private DevExpress.XtraGrid.GridControl gcSearchStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchStock;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblSerialNumberCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
