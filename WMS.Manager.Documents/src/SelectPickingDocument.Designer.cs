namespace WMS.Manager.Documents
{
    partial class SelectPickingDocument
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
            this.pnlFilter = new DevExpress.XtraEditors.PanelControl();
            this.lblDocumentType = new DevExpress.XtraEditors.LabelControl();
            this.teSearchText = new DevExpress.XtraEditors.TextEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentCount = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectPositionRows = new DevExpress.XtraEditors.SimpleButton();
            this.gcPickingDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvPickingDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlFilter.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblDocumentType);
            this.pnlFilter.Controls.Add(this.teSearchText);
            this.pnlFilter.Controls.Add(this.lblShowNumberOfRows);
            this.pnlFilter.Controls.Add(this.cbShowNumberOfRows);
            this.pnlFilter.Controls.Add(this.btnFilter);
            this.pnlFilter.Controls.Add(this.lblDocumentCount);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(700, 40);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Location = new System.Drawing.Point(12, 13);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(100, 13);
            this.lblDocumentType.TabIndex = 1;
            this.lblDocumentType.Text = "lblDocumentType";
            // 
            // teSearchText
            // 
            this.teSearchText.Location = new System.Drawing.Point(118, 10);
            this.teSearchText.Name = "teSearchText";
            this.teSearchText.Size = new System.Drawing.Size(160, 20);
            this.teSearchText.TabIndex = 2;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(290, 13);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(110, 13);
            this.lblShowNumberOfRows.TabIndex = 3;
            this.lblShowNumberOfRows.Text = "lblShowNumberOfRows";
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(406, 10);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(80, 20);
            this.cbShowNumberOfRows.TabIndex = 4;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(500, 8);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(85, 24);
            this.btnFilter.TabIndex = 5;
            this.btnFilter.Text = "btnFilter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // lblDocumentCount
            // 
            this.lblDocumentCount.Location = new System.Drawing.Point(600, 13);
            this.lblDocumentCount.Name = "lblDocumentCount";
            this.lblDocumentCount.Size = new System.Drawing.Size(90, 13);
            this.lblDocumentCount.TabIndex = 6;
            this.lblDocumentCount.Text = "lblDocumentCount";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnSelectPositionRows);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 40);
            this.pnlButtons.TabIndex = 7;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(440, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(85, 24);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSelectPositionRows
            // 
            this.btnSelectPositionRows.Location = new System.Drawing.Point(531, 8);
            this.btnSelectPositionRows.Name = "btnSelectPositionRows";
            this.btnSelectPositionRows.Size = new System.Drawing.Size(160, 24);
            this.btnSelectPositionRows.TabIndex = 9;
            this.btnSelectPositionRows.Text = "btnSelectPositionRows";
            this.btnSelectPositionRows.Click += new System.EventHandler(this.btnSelectPositionRows_Click);
            // 
            // gcPickingDocuments
            // 
            this.gcPickingDocuments.MainView = this.gvPickingDocuments;
            this.gcPickingDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingDocuments.Name = "gcPickingDocuments";
            this.gcPickingDocuments.TabIndex = 10;
            // 
            // gvPickingDocuments
            // 
            this.gvPickingDocuments.GridControl = this.gcPickingDocuments;
            this.gvPickingDocuments.Name = "gvPickingDocuments";
            this.gvPickingDocuments.OptionsBehavior.Editable = false;
            this.gvPickingDocuments.OptionsView.ShowAutoFilterRow = true;
            this.gvPickingDocuments.DoubleClick += new System.EventHandler(this.gv_DoubleClick);
            // 
            // SelectPickingDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gcPickingDocuments);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "SelectPickingDocument";
            this.Text = "SelectPickingDocument";
            this.pnlFilter.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlFilter;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraEditors.TextEdit teSearchText;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.LabelControl lblDocumentCount;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnSelectPositionRows;
        private DevExpress.XtraGrid.GridControl gcPickingDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingDocuments;
    }
}
