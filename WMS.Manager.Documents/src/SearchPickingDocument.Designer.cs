namespace WMS.Manager.Documents
{
    partial class SearchPickingDocument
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
            this.lblSearchText = new DevExpress.XtraEditors.LabelControl();
            this.teSearchText = new DevExpress.XtraEditors.TextEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.gcPickingDocuments = new DevExpress.XtraGrid.GridControl();
            this.gvPickingDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlFilter.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblSearchText);
            this.pnlFilter.Controls.Add(this.teSearchText);
            this.pnlFilter.Controls.Add(this.lblShowNumberOfRows);
            this.pnlFilter.Controls.Add(this.cbShowNumberOfRows);
            this.pnlFilter.Controls.Add(this.btnFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(700, 40);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblSearchText
            // 
            this.lblSearchText.Location = new System.Drawing.Point(12, 13);
            this.lblSearchText.Name = "lblSearchText";
            this.lblSearchText.Size = new System.Drawing.Size(100, 13);
            this.lblSearchText.TabIndex = 1;
            this.lblSearchText.Text = "lblSearchText";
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
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 40);
            this.pnlButtons.TabIndex = 6;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(591, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(85, 24);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gcPickingDocuments
            // 
            this.gcPickingDocuments.MainView = this.gvPickingDocuments;
            this.gcPickingDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingDocuments.Name = "gcPickingDocuments";
            this.gcPickingDocuments.TabIndex = 8;
            // 
            // gvPickingDocuments
            // 
            this.gvPickingDocuments.GridControl = this.gcPickingDocuments;
            this.gvPickingDocuments.Name = "gvPickingDocuments";
            this.gvPickingDocuments.OptionsBehavior.Editable = false;
            this.gvPickingDocuments.OptionsView.ShowAutoFilterRow = true;
            this.gvPickingDocuments.DoubleClick += new System.EventHandler(this.gv_DoubleClick);
            // 
            // SearchPickingDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gcPickingDocuments);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "SearchPickingDocument";
            this.Text = "SearchPickingDocument";
            this.pnlFilter.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlFilter;
        private DevExpress.XtraEditors.LabelControl lblSearchText;
        private DevExpress.XtraEditors.TextEdit teSearchText;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraGrid.GridControl gcPickingDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingDocuments;
    }
}
