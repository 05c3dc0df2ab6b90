namespace WMS.Manager.Documents
{
    partial class SearchItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchItem));
            this.teSearchItem = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchItem = new DevExpress.XtraGrid.GridControl();
            this.gvSearchItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // teSearchItem
            // 
            this.teSearchItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchItem.Location = new System.Drawing.Point(0, 0);
            this.teSearchItem.Name = "teSearchItem";
            this.teSearchItem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchItem.Properties.Appearance.Options.UseFont = true;
            this.teSearchItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo)});
            this.teSearchItem.Size = new System.Drawing.Size(721, 26);
            this.teSearchItem.TabIndex = 1;
            this.teSearchItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchItemHead_ButtonClick);
            this.teSearchItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchItemHead_KeyPress);
            // 
            // gcSearchItem
            // 
            this.gcSearchItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchItem.Location = new System.Drawing.Point(0, 26);
            this.gcSearchItem.MainView = this.gvSearchItem;
            this.gcSearchItem.Name = "gcSearchItem";
            this.gcSearchItem.Size = new System.Drawing.Size(721, 257);
            this.gcSearchItem.TabIndex = 2;
            this.gcSearchItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchItem});
            this.gcSearchItem.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchItem_ProcessGridKey);
            // 
            // gvSearchItem
            // 
            this.gvSearchItem.GridControl = this.gcSearchItem;
            this.gvSearchItem.Name = "gvSearchItem";
            this.gvSearchItem.OptionsBehavior.Editable = false;
            this.gvSearchItem.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchItem.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchItem.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchItem.OptionsView.ShowGroupPanel = false;
            this.gvSearchItem.DoubleClick += new System.EventHandler(this.gvSearchItem_DoubleClick);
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
            this.lblItemCount.Text = "Št. artiklov:";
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
            // SearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchItem);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči artikel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchItem_FormClosing);
            this.Load += new System.EventHandler(this.SearchItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit teSearchItem;
        private DevExpress.XtraGrid.GridControl gcSearchItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchItem;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
