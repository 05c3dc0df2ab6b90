namespace WMS.Manager.Documents
{
    partial class ViewDocumentsLinkToInventory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDocumentsLinkToInventory));
            this.teSearchDocumentHead = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchInventory = new DevExpress.XtraGrid.GridControl();
            this.gvSearchInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchInventory)).BeginInit();
            this.SuspendLayout();
            // 
            // teSearchDocumentHead
            // 
            this.teSearchDocumentHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchDocumentHead.Location = new System.Drawing.Point(0, 0);
            this.teSearchDocumentHead.Name = "teSearchDocumentHead";
            this.teSearchDocumentHead.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchDocumentHead.Properties.Appearance.Options.UseFont = true;
            this.teSearchDocumentHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.teSearchDocumentHead.Size = new System.Drawing.Size(884, 26);
            this.teSearchDocumentHead.TabIndex = 1;
            this.teSearchDocumentHead.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchDocumentHead_ButtonClick);
            this.teSearchDocumentHead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchDocumentHead_KeyPress);
            // 
            // gcSearchInventory
            // 
            this.gcSearchInventory.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcSearchInventory.Location = new System.Drawing.Point(0, 26);
            this.gcSearchInventory.MainView = this.gvSearchInventory;
            this.gcSearchInventory.Name = "gcSearchInventory";
            this.gcSearchInventory.Size = new System.Drawing.Size(884, 299);
            this.gcSearchInventory.TabIndex = 2;
            this.gcSearchInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchInventory});
            // 
            // gvSearchInventory
            // 
            this.gvSearchInventory.GridControl = this.gcSearchInventory;
            this.gvSearchInventory.Name = "gvSearchInventory";
            this.gvSearchInventory.OptionsBehavior.Editable = false;
            this.gvSearchInventory.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchInventory.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchInventory.OptionsView.ShowDetailButtons = false;
            this.gvSearchInventory.OptionsView.ShowGroupPanel = false;
            this.gvSearchInventory.DoubleClick += new System.EventHandler(this.gvSearchDocument_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(782, 336);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblDocumentCount
            // 
            this.lblDocumentCount.Location = new System.Drawing.Point(12, 341);
            this.lblDocumentCount.Name = "lblDocumentCount";
            this.lblDocumentCount.Size = new System.Drawing.Size(61, 13);
            this.lblDocumentCount.TabIndex = 4;
            this.lblDocumentCount.Text = "Št. inventur:";
            // 
            // ViewDocumentsLinkToInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 366);
            this.Controls.Add(this.lblDocumentCount);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.gcSearchInventory);
            this.Controls.Add(this.teSearchDocumentHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ViewDocumentsLinkToInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchInventory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchInventory_FormClosing);
            this.Load += new System.EventHandler(this.SearchInventory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchInventory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.ButtonEdit teSearchDocumentHead;
        private DevExpress.XtraGrid.GridControl gcSearchInventory;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchInventory;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblDocumentCount;
    }
}
