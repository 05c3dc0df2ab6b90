namespace WMS.Manager.Documents
{
    partial class SearchTruck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTruck));
            this.teSearchTruck = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchTruck = new DevExpress.XtraGrid.GridControl();
            this.gvSearchTruck = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchTruck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchTruck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchTruck
            // 
            this.teSearchTruck.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchTruck.Location = new System.Drawing.Point(0, 0);
            this.teSearchTruck.Name = "teSearchTruck";
            this.teSearchTruck.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchTruck.Properties.Appearance.Options.UseFont = true;
            this.teSearchTruck.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.teSearchTruck.Size = new System.Drawing.Size(721, 26);
            this.teSearchTruck.TabIndex = 1;
            this.teSearchTruck.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchTruckHead_ButtonClick);
            this.teSearchTruck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchTruckHead_KeyPress);
            // 
            // gcSearchTruck
            // 
            this.gcSearchTruck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchTruck.Location = new System.Drawing.Point(0, 26);
            this.gcSearchTruck.MainView = this.gvSearchTruck;
            this.gcSearchTruck.Name = "gcSearchTruck";
            this.gcSearchTruck.Size = new System.Drawing.Size(721, 257);
            this.gcSearchTruck.TabIndex = 2;
            this.gcSearchTruck.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchTruck});
            this.gcSearchTruck.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchTruck_ProcessGridKey);
            // 
            // gvSearchTruck
            // 
            this.gvSearchTruck.GridControl = this.gcSearchTruck;
            this.gvSearchTruck.Name = "gvSearchTruck";
            this.gvSearchTruck.OptionsBehavior.Editable = false;
            this.gvSearchTruck.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchTruck.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchTruck.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchTruck.OptionsView.ShowGroupPanel = false;
            this.gvSearchTruck.DoubleClick += new System.EventHandler(this.gvSearchTruck_DoubleClick);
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
            this.lblItemCount.Text = "Št. prevoznih sredstev:";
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
            // SearchTruck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchTruck);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchTruck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchTruck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči artikel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchTruck_FormClosing);
            this.Load += new System.EventHandler(this.SearchTruck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchTruck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchTruck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit teSearchTruck;
        private DevExpress.XtraGrid.GridControl gcSearchTruck;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchTruck;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
