namespace WMS.Manager
{
    partial class RS232Settings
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
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.cbPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBaudRate = new DevExpress.XtraEditors.LabelControl();
            this.cbBaudRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblProductionLine = new DevExpress.XtraEditors.LabelControl();
            this.teProductionLine = new DevExpress.XtraEditors.TextEdit();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 17);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(122, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "lblPort";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(142, 14);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(226, 20);
            this.cbPort.TabIndex = 1;
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(12, 47);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(122, 13);
            this.lblBaudRate.TabIndex = 2;
            this.lblBaudRate.Text = "lblBaudRate";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.Location = new System.Drawing.Point(142, 44);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(226, 20);
            this.cbBaudRate.TabIndex = 3;
            // 
            // lblProductionLine
            // 
            this.lblProductionLine.Location = new System.Drawing.Point(12, 77);
            this.lblProductionLine.Name = "lblProductionLine";
            this.lblProductionLine.Size = new System.Drawing.Size(122, 13);
            this.lblProductionLine.TabIndex = 4;
            this.lblProductionLine.Text = "lblProductionLine";
            // 
            // teProductionLine
            // 
            this.teProductionLine.Location = new System.Drawing.Point(142, 74);
            this.teProductionLine.Name = "teProductionLine";
            this.teProductionLine.Size = new System.Drawing.Size(226, 20);
            this.teProductionLine.TabIndex = 5;
            // 
            // ceEnabled
            // 
            this.ceEnabled.Location = new System.Drawing.Point(12, 104);
            this.ceEnabled.Name = "ceEnabled";
            this.ceEnabled.Properties.Caption = "ceEnabled";
            this.ceEnabled.Size = new System.Drawing.Size(356, 20);
            this.ceEnabled.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(278, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(182, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RS232Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 174);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceEnabled);
            this.Controls.Add(this.teProductionLine);
            this.Controls.Add(this.lblProductionLine);
            this.Controls.Add(this.cbBaudRate);
            this.Controls.Add(this.lblBaudRate);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RS232Settings";
            this.Text = "RS232Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.ComboBoxEdit cbPort;
        private DevExpress.XtraEditors.LabelControl lblBaudRate;
        private DevExpress.XtraEditors.ComboBoxEdit cbBaudRate;
        private DevExpress.XtraEditors.LabelControl lblProductionLine;
        private DevExpress.XtraEditors.TextEdit teProductionLine;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
