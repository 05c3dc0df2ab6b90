namespace WMS.Manager.Settings
{
    partial class EditPaymentMethod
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
            this.lci_id = new DevExpress.XtraEditors.LabelControl();
            this.teId = new DevExpress.XtraEditors.TextEdit();
            this.lci_code = new DevExpress.XtraEditors.LabelControl();
            this.teCode = new DevExpress.XtraEditors.TextEdit();
            this.lci_name = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.ceCashOnDelivery = new DevExpress.XtraEditors.CheckEdit();
            this.lci_additionalServices = new DevExpress.XtraEditors.LabelControl();
            this.teAdditionalServices = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lci_id
            // 
            this.lci_id.Location = new System.Drawing.Point(12, 17);
            this.lci_id.Name = "lci_id";
            this.lci_id.Size = new System.Drawing.Size(142, 13);
            this.lci_id.TabIndex = 0;
            this.lci_id.Text = "lci_id";
            // 
            // teId
            // 
            this.teId.Location = new System.Drawing.Point(162, 14);
            this.teId.Name = "teId";
            this.teId.Properties.ReadOnly = true;
            this.teId.Size = new System.Drawing.Size(266, 20);
            this.teId.TabIndex = 1;
            // 
            // lci_code
            // 
            this.lci_code.Location = new System.Drawing.Point(12, 47);
            this.lci_code.Name = "lci_code";
            this.lci_code.Size = new System.Drawing.Size(142, 13);
            this.lci_code.TabIndex = 2;
            this.lci_code.Text = "lci_code";
            // 
            // teCode
            // 
            this.teCode.Location = new System.Drawing.Point(162, 44);
            this.teCode.Name = "teCode";
            this.teCode.Properties.ReadOnly = true;
            this.teCode.Size = new System.Drawing.Size(266, 20);
            this.teCode.TabIndex = 3;
            // 
            // lci_name
            // 
            this.lci_name.Location = new System.Drawing.Point(12, 77);
            this.lci_name.Name = "lci_name";
            this.lci_name.Size = new System.Drawing.Size(142, 13);
            this.lci_name.TabIndex = 4;
            this.lci_name.Text = "lci_name";
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(162, 74);
            this.teName.Name = "teName";
            this.teName.Properties.ReadOnly = true;
            this.teName.Size = new System.Drawing.Size(266, 20);
            this.teName.TabIndex = 5;
            // 
            // ceCashOnDelivery
            // 
            this.ceCashOnDelivery.Location = new System.Drawing.Point(12, 104);
            this.ceCashOnDelivery.Name = "ceCashOnDelivery";
            this.ceCashOnDelivery.Properties.Caption = "ceCashOnDelivery";
            this.ceCashOnDelivery.Size = new System.Drawing.Size(416, 20);
            this.ceCashOnDelivery.TabIndex = 6;
            // 
            // lci_additionalServices
            // 
            this.lci_additionalServices.Location = new System.Drawing.Point(12, 137);
            this.lci_additionalServices.Name = "lci_additionalServices";
            this.lci_additionalServices.Size = new System.Drawing.Size(142, 13);
            this.lci_additionalServices.TabIndex = 7;
            this.lci_additionalServices.Text = "lci_additionalServices";
            // 
            // teAdditionalServices
            // 
            this.teAdditionalServices.Location = new System.Drawing.Point(162, 134);
            this.teAdditionalServices.Name = "teAdditionalServices";
            this.teAdditionalServices.Size = new System.Drawing.Size(266, 20);
            this.teAdditionalServices.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 168);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditPaymentMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 204);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.teAdditionalServices);
            this.Controls.Add(this.lci_additionalServices);
            this.Controls.Add(this.ceCashOnDelivery);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lci_name);
            this.Controls.Add(this.teCode);
            this.Controls.Add(this.lci_code);
            this.Controls.Add(this.teId);
            this.Controls.Add(this.lci_id);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPaymentMethod";
            this.Text = "EditPaymentMethod";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lci_id;
        private DevExpress.XtraEditors.TextEdit teId;
        private DevExpress.XtraEditors.LabelControl lci_code;
        private DevExpress.XtraEditors.TextEdit teCode;
        private DevExpress.XtraEditors.LabelControl lci_name;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.CheckEdit ceCashOnDelivery;
        private DevExpress.XtraEditors.LabelControl lci_additionalServices;
        private DevExpress.XtraEditors.TextEdit teAdditionalServices;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
