namespace WMS.Manager.Settings
{
    partial class EditDeliveryMethod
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
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.teCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lblDeliveryCarrierSetting = new DevExpress.XtraEditors.LabelControl();
            this.lueDeliveryCarrierSetting = new DevExpress.XtraEditors.LookUpEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 17);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(142, 13);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "lblCode";
            // 
            // teCode
            // 
            this.teCode.Location = new System.Drawing.Point(162, 14);
            this.teCode.Name = "teCode";
            this.teCode.Properties.ReadOnly = true;
            this.teCode.Size = new System.Drawing.Size(266, 20);
            this.teCode.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 47);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(142, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "lblName";
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(162, 44);
            this.teName.Name = "teName";
            this.teName.Properties.ReadOnly = true;
            this.teName.Size = new System.Drawing.Size(266, 20);
            this.teName.TabIndex = 3;
            // 
            // lblDeliveryCarrierSetting
            // 
            this.lblDeliveryCarrierSetting.Location = new System.Drawing.Point(12, 77);
            this.lblDeliveryCarrierSetting.Name = "lblDeliveryCarrierSetting";
            this.lblDeliveryCarrierSetting.Size = new System.Drawing.Size(142, 13);
            this.lblDeliveryCarrierSetting.TabIndex = 4;
            this.lblDeliveryCarrierSetting.Text = "lblDeliveryCarrierSetting";
            // 
            // lueDeliveryCarrierSetting
            // 
            this.lueDeliveryCarrierSetting.Location = new System.Drawing.Point(162, 74);
            this.lueDeliveryCarrierSetting.Name = "lueDeliveryCarrierSetting";
            this.lueDeliveryCarrierSetting.Size = new System.Drawing.Size(266, 20);
            this.lueDeliveryCarrierSetting.TabIndex = 5;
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
            // EditDeliveryMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 144);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lueDeliveryCarrierSetting);
            this.Controls.Add(this.lblDeliveryCarrierSetting);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.teCode);
            this.Controls.Add(this.lblCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDeliveryMethod";
            this.Text = "EditDeliveryMethod";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit teCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lblDeliveryCarrierSetting;
        private DevExpress.XtraEditors.LookUpEdit lueDeliveryCarrierSetting;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
