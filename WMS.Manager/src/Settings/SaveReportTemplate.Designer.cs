namespace WMS.Manager.Settings
{
    partial class SaveReportTemplate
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
            this.lciPrinterTemplateName = new DevExpress.XtraEditors.LabelControl();
            this.tePrinterTemplateName = new DevExpress.XtraEditors.TextEdit();
            this.lblPrinterTemplate = new DevExpress.XtraEditors.LabelControl();
            this.cbPrinterTemplate = new DevExpress.XtraEditors.LookUpEdit();
            this.ceDefault = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lciPrinterTemplateName
            // 
            this.lciPrinterTemplateName.Location = new System.Drawing.Point(12, 17);
            this.lciPrinterTemplateName.Name = "lciPrinterTemplateName";
            this.lciPrinterTemplateName.Size = new System.Drawing.Size(142, 13);
            this.lciPrinterTemplateName.TabIndex = 0;
            this.lciPrinterTemplateName.Text = "lciPrinterTemplateName";
            // 
            // tePrinterTemplateName
            // 
            this.tePrinterTemplateName.Location = new System.Drawing.Point(162, 14);
            this.tePrinterTemplateName.Name = "tePrinterTemplateName";
            this.tePrinterTemplateName.Size = new System.Drawing.Size(266, 20);
            this.tePrinterTemplateName.TabIndex = 1;
            // 
            // lblPrinterTemplate
            // 
            this.lblPrinterTemplate.Location = new System.Drawing.Point(12, 47);
            this.lblPrinterTemplate.Name = "lblPrinterTemplate";
            this.lblPrinterTemplate.Size = new System.Drawing.Size(142, 13);
            this.lblPrinterTemplate.TabIndex = 2;
            this.lblPrinterTemplate.Text = "lblPrinterTemplate";
            // 
            // cbPrinterTemplate
            // 
            this.cbPrinterTemplate.Location = new System.Drawing.Point(162, 44);
            this.cbPrinterTemplate.Name = "cbPrinterTemplate";
            this.cbPrinterTemplate.Size = new System.Drawing.Size(266, 20);
            this.cbPrinterTemplate.TabIndex = 3;
            // 
            // ceDefault
            // 
            this.ceDefault.Location = new System.Drawing.Point(12, 74);
            this.ceDefault.Name = "ceDefault";
            this.ceDefault.Properties.Caption = "ceDefault";
            this.ceDefault.Size = new System.Drawing.Size(416, 20);
            this.ceDefault.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 108);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SaveReportTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 144);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceDefault);
            this.Controls.Add(this.cbPrinterTemplate);
            this.Controls.Add(this.lblPrinterTemplate);
            this.Controls.Add(this.tePrinterTemplateName);
            this.Controls.Add(this.lciPrinterTemplateName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveReportTemplate";
            this.Text = "SaveReportTemplate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lciPrinterTemplateName;
        private DevExpress.XtraEditors.TextEdit tePrinterTemplateName;
        private DevExpress.XtraEditors.LabelControl lblPrinterTemplate;
        private DevExpress.XtraEditors.LookUpEdit cbPrinterTemplate;
        private DevExpress.XtraEditors.CheckEdit ceDefault;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
