namespace WMS.Manager.Settings
{
    partial class EditScales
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
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.lueType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblIp = new DevExpress.XtraEditors.LabelControl();
            this.teIp = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.tePort = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "lblName";
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(162, 14);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(266, 20);
            this.teName.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 47);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(142, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "lblType";
            // 
            // lueType
            // 
            this.lueType.Location = new System.Drawing.Point(162, 44);
            this.lueType.Name = "lueType";
            this.lueType.Size = new System.Drawing.Size(266, 20);
            this.lueType.TabIndex = 3;
            // 
            // lblIp
            // 
            this.lblIp.Location = new System.Drawing.Point(12, 77);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(142, 13);
            this.lblIp.TabIndex = 4;
            this.lblIp.Text = "lblIp";
            // 
            // teIp
            // 
            this.teIp.Location = new System.Drawing.Point(162, 74);
            this.teIp.Name = "teIp";
            this.teIp.Size = new System.Drawing.Size(266, 20);
            this.teIp.TabIndex = 5;
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(12, 107);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(142, 13);
            this.lblPort.TabIndex = 6;
            this.lblPort.Text = "lblPort";
            // 
            // tePort
            // 
            this.tePort.Location = new System.Drawing.Point(162, 104);
            this.tePort.Name = "tePort";
            this.tePort.Size = new System.Drawing.Size(266, 20);
            this.tePort.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditScales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 174);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tePort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.teIp);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.lueType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditScales";
            this.Text = "EditScales";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.LookUpEdit lueType;
        private DevExpress.XtraEditors.LabelControl lblIp;
        private DevExpress.XtraEditors.TextEdit teIp;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.TextEdit tePort;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
