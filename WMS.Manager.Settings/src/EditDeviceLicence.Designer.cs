namespace WMS.Manager.Settings
{
    partial class EditDeviceLicence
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
            this.lblDeviceLicenceName = new DevExpress.XtraEditors.LabelControl();
            this.teDeviceLicenceName = new DevExpress.XtraEditors.TextEdit();
            this.lblDeviceId = new DevExpress.XtraEditors.LabelControl();
            this.teDeviceId = new DevExpress.XtraEditors.TextEdit();
            this.lblDeviceLicenceIsActive = new DevExpress.XtraEditors.LabelControl();
            this.ceDeviceLicenceIsActive = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDeviceLicenceName
            // 
            this.lblDeviceLicenceName.Location = new System.Drawing.Point(12, 17);
            this.lblDeviceLicenceName.Name = "lblDeviceLicenceName";
            this.lblDeviceLicenceName.Size = new System.Drawing.Size(142, 13);
            this.lblDeviceLicenceName.TabIndex = 0;
            this.lblDeviceLicenceName.Text = "lblDeviceLicenceName";
            // 
            // teDeviceLicenceName
            // 
            this.teDeviceLicenceName.Location = new System.Drawing.Point(162, 14);
            this.teDeviceLicenceName.Name = "teDeviceLicenceName";
            this.teDeviceLicenceName.Size = new System.Drawing.Size(266, 20);
            this.teDeviceLicenceName.TabIndex = 1;
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.Location = new System.Drawing.Point(12, 47);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new System.Drawing.Size(142, 13);
            this.lblDeviceId.TabIndex = 2;
            this.lblDeviceId.Text = "lblDeviceId";
            // 
            // teDeviceId
            // 
            this.teDeviceId.Location = new System.Drawing.Point(162, 44);
            this.teDeviceId.Name = "teDeviceId";
            this.teDeviceId.Properties.ReadOnly = true;
            this.teDeviceId.Size = new System.Drawing.Size(266, 20);
            this.teDeviceId.TabIndex = 3;
            // 
            // lblDeviceLicenceIsActive
            // 
            this.lblDeviceLicenceIsActive.Location = new System.Drawing.Point(12, 77);
            this.lblDeviceLicenceIsActive.Name = "lblDeviceLicenceIsActive";
            this.lblDeviceLicenceIsActive.Size = new System.Drawing.Size(142, 13);
            this.lblDeviceLicenceIsActive.TabIndex = 4;
            this.lblDeviceLicenceIsActive.Text = "lblDeviceLicenceIsActive";
            // 
            // ceDeviceLicenceIsActive
            // 
            this.ceDeviceLicenceIsActive.Location = new System.Drawing.Point(162, 74);
            this.ceDeviceLicenceIsActive.Name = "ceDeviceLicenceIsActive";
            this.ceDeviceLicenceIsActive.Properties.Caption = "ceDeviceLicenceIsActive";
            this.ceDeviceLicenceIsActive.Size = new System.Drawing.Size(266, 20);
            this.ceDeviceLicenceIsActive.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 108);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(146, 108);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 24);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // EditDeviceLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 144);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceDeviceLicenceIsActive);
            this.Controls.Add(this.lblDeviceLicenceIsActive);
            this.Controls.Add(this.teDeviceId);
            this.Controls.Add(this.lblDeviceId);
            this.Controls.Add(this.teDeviceLicenceName);
            this.Controls.Add(this.lblDeviceLicenceName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDeviceLicence";
            this.Text = "EditDeviceLicence";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDeviceLicenceName;
        private DevExpress.XtraEditors.TextEdit teDeviceLicenceName;
        private DevExpress.XtraEditors.LabelControl lblDeviceId;
        private DevExpress.XtraEditors.TextEdit teDeviceId;
        private DevExpress.XtraEditors.LabelControl lblDeviceLicenceIsActive;
        private DevExpress.XtraEditors.CheckEdit ceDeviceLicenceIsActive;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
    }
}
