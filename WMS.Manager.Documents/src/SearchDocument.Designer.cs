namespace WMS.Manager.Documents
{
    partial class SearchDocument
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDocument));
            this.teSearchDocumentHead = new DevExpress.XtraEditors.ButtonEdit();
            this.gcSearchDocument = new DevExpress.XtraGrid.GridControl();
            this.gvSearchDocument = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teSearchDocumentHead.Size = new System.Drawing.Size(721, 26);
            this.teSearchDocumentHead.TabIndex = 1;
            this.teSearchDocumentHead.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchDocumentHead_ButtonClick);
            this.teSearchDocumentHead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchDocumentHead_KeyPress);
            // 
            // gcSearchDocument
            // 
            this.gcSearchDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchDocument.Location = new System.Drawing.Point(0, 26);
            this.gcSearchDocument.MainView = this.gvSearchDocument;
            this.gcSearchDocument.Name = "gcSearchDocument";
            this.gcSearchDocument.Size = new System.Drawing.Size(721, 257);
            this.gcSearchDocument.TabIndex = 2;
            this.gcSearchDocument.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchDocument});
            // 
            // gvSearchDocument
            // 
            this.gvSearchDocument.GridControl = this.gcSearchDocument;
            this.gvSearchDocument.Name = "gvSearchDocument";
            this.gvSearchDocument.OptionsBehavior.Editable = false;
            this.gvSearchDocument.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchDocument.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchDocument.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchDocument.OptionsSelection.MultiSelect = true;
            this.gvSearchDocument.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvSearchDocument.DoubleClick += new System.EventHandler(this.gvSearchDocument_DoubleClick);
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
            // lblDocumentCount
            // 
            this.lblDocumentCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDocumentCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDocumentCount.Location = new System.Drawing.Point(5, 5);
            this.lblDocumentCount.Name = "lblDocumentCount";
            this.lblDocumentCount.Size = new System.Drawing.Size(621, 29);
            this.lblDocumentCount.TabIndex = 4;
            this.lblDocumentCount.Text = "Št. dokumentov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblDocumentCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // SearchDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchDocument);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.teSearchDocumentHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchDocument";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchDocument";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchDocument_FormClosing);
            this.Load += new System.EventHandler(this.SearchDocument_Load);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit teSearchDocumentHead;
        private DevExpress.XtraGrid.GridControl gcSearchDocument;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchDocument;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblDocumentCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
