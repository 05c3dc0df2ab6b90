namespace WMS.Manager.Settings
{
    partial class EditCloseWorkDay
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
            this.lblDeliveryService = new DevExpress.XtraEditors.LabelControl();
            this.teDeliveryService = new DevExpress.XtraEditors.TextEdit();
            this.lblDeliverySetting = new DevExpress.XtraEditors.LabelControl();
            this.teDeliverySetting = new DevExpress.XtraEditors.TextEdit();
            this.lblCloseWorkDay = new DevExpress.XtraEditors.LabelControl();
            this.teCloseWorkDay = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCloseWorkDay = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDeliveryService
            // 
            this.lblDeliveryService.Location = new System.Drawing.Point(12, 17);
            this.lblDeliveryService.Name = "lblDeliveryService";
            this.lblDeliveryService.Size = new System.Drawing.Size(142, 13);
            this.lblDeliveryService.TabIndex = 0;
            this.lblDeliveryService.Text = "lblDeliveryService";
            // 
            // teDeliveryService
            // 
            this.teDeliveryService.Location = new System.Drawing.Point(162, 14);
            this.teDeliveryService.Name = "teDeliveryService";
            this.teDeliveryService.Properties.ReadOnly = true;
            this.teDeliveryService.Size = new System.Drawing.Size(266, 20);
            this.teDeliveryService.TabIndex = 1;
            // 
            // lblDeliverySetting
            // 
            this.lblDeliverySetting.Location = new System.Drawing.Point(12, 47);
            this.lblDeliverySetting.Name = "lblDeliverySetting";
            this.lblDeliverySetting.Size = new System.Drawing.Size(142, 13);
            this.lblDeliverySetting.TabIndex = 2;
            this.lblDeliverySetting.Text = "lblDeliverySetting";
            // 
            // teDeliverySetting
            // 
            this.teDeliverySetting.Location = new System.Drawing.Point(162, 44);
            this.teDeliverySetting.Name = "teDeliverySetting";
            this.teDeliverySetting.Properties.ReadOnly = true;
            this.teDeliverySetting.Size = new System.Drawing.Size(266, 20);
            this.teDeliverySetting.TabIndex = 3;
            // 
            // lblCloseWorkDay
            // 
            this.lblCloseWorkDay.Location = new System.Drawing.Point(12, 77);
            this.lblCloseWorkDay.Name = "lblCloseWorkDay";
            this.lblCloseWorkDay.Size = new System.Drawing.Size(142, 13);
            this.lblCloseWorkDay.TabIndex = 4;
            this.lblCloseWorkDay.Text = "lblCloseWorkDay";
            // 
            // teCloseWorkDay
            // 
            this.teCloseWorkDay.Location = new System.Drawing.Point(162, 74);
            this.teCloseWorkDay.Name = "teCloseWorkDay";
            this.teCloseWorkDay.Properties.ReadOnly = true;
            this.teCloseWorkDay.Size = new System.Drawing.Size(266, 20);
            this.teCloseWorkDay.TabIndex = 5;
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
            // btnCloseWorkDay
            // 
            this.btnCloseWorkDay.Location = new System.Drawing.Point(242, 108);
            this.btnCloseWorkDay.Name = "btnCloseWorkDay";
            this.btnCloseWorkDay.Size = new System.Drawing.Size(85, 24);
            this.btnCloseWorkDay.TabIndex = 7;
            this.btnCloseWorkDay.Text = "btnCloseWorkDay";
            this.btnCloseWorkDay.Click += new System.EventHandler(this.btnCloseWorkDay_Click);
            // 
            // EditCloseWorkDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 144);
            this.Controls.Add(this.btnCloseWorkDay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.teCloseWorkDay);
            this.Controls.Add(this.lblCloseWorkDay);
            this.Controls.Add(this.teDeliverySetting);
            this.Controls.Add(this.lblDeliverySetting);
            this.Controls.Add(this.teDeliveryService);
            this.Controls.Add(this.lblDeliveryService);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCloseWorkDay";
            this.Text = "EditCloseWorkDay";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDeliveryService;
        private DevExpress.XtraEditors.TextEdit teDeliveryService;
        private DevExpress.XtraEditors.LabelControl lblDeliverySetting;
        private DevExpress.XtraEditors.TextEdit teDeliverySetting;
        private DevExpress.XtraEditors.LabelControl lblCloseWorkDay;
        private DevExpress.XtraEditors.TextEdit teCloseWorkDay;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCloseWorkDay;
    }
}
