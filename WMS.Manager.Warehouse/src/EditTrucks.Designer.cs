namespace WMS.Manager.Warehouse
{
    partial class EditTrucks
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
            this.lciId = new DevExpress.XtraEditors.LabelControl();
            this.teId = new DevExpress.XtraEditors.TextEdit();
            this.lciName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.lciRegistryNumber = new DevExpress.XtraEditors.LabelControl();
            this.teRegistryNumber = new DevExpress.XtraEditors.TextEdit();
            this.lciMaximalWeight = new DevExpress.XtraEditors.LabelControl();
            this.seMaximalWeight = new DevExpress.XtraEditors.SpinEdit();
            this.lciMaximalVolume = new DevExpress.XtraEditors.LabelControl();
            this.seMaximalVolume = new DevExpress.XtraEditors.SpinEdit();
            this.lciDescription = new DevExpress.XtraEditors.LabelControl();
            this.meDescription = new DevExpress.XtraEditors.MemoEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lciId
            // 
            this.lciId.Location = new System.Drawing.Point(12, 17);
            this.lciId.Name = "lciId";
            this.lciId.Size = new System.Drawing.Size(142, 13);
            this.lciId.TabIndex = 0;
            this.lciId.Text = "lciId";
            // 
            // teId
            // 
            this.teId.Location = new System.Drawing.Point(162, 14);
            this.teId.Name = "teId";
            this.teId.Properties.ReadOnly = true;
            this.teId.Size = new System.Drawing.Size(266, 20);
            this.teId.TabIndex = 1;
            // 
            // lciName
            // 
            this.lciName.Location = new System.Drawing.Point(12, 47);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(142, 13);
            this.lciName.TabIndex = 2;
            this.lciName.Text = "lciName";
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(162, 44);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(266, 20);
            this.teName.TabIndex = 3;
            // 
            // lciRegistryNumber
            // 
            this.lciRegistryNumber.Location = new System.Drawing.Point(12, 77);
            this.lciRegistryNumber.Name = "lciRegistryNumber";
            this.lciRegistryNumber.Size = new System.Drawing.Size(142, 13);
            this.lciRegistryNumber.TabIndex = 4;
            this.lciRegistryNumber.Text = "lciRegistryNumber";
            // 
            // teRegistryNumber
            // 
            this.teRegistryNumber.Location = new System.Drawing.Point(162, 74);
            this.teRegistryNumber.Name = "teRegistryNumber";
            this.teRegistryNumber.Size = new System.Drawing.Size(266, 20);
            this.teRegistryNumber.TabIndex = 5;
            // 
            // lciMaximalWeight
            // 
            this.lciMaximalWeight.Location = new System.Drawing.Point(12, 107);
            this.lciMaximalWeight.Name = "lciMaximalWeight";
            this.lciMaximalWeight.Size = new System.Drawing.Size(142, 13);
            this.lciMaximalWeight.TabIndex = 6;
            this.lciMaximalWeight.Text = "lciMaximalWeight";
            // 
            // seMaximalWeight
            // 
            this.seMaximalWeight.Location = new System.Drawing.Point(162, 104);
            this.seMaximalWeight.Name = "seMaximalWeight";
            this.seMaximalWeight.Size = new System.Drawing.Size(266, 20);
            this.seMaximalWeight.TabIndex = 7;
            // 
            // lciMaximalVolume
            // 
            this.lciMaximalVolume.Location = new System.Drawing.Point(12, 137);
            this.lciMaximalVolume.Name = "lciMaximalVolume";
            this.lciMaximalVolume.Size = new System.Drawing.Size(142, 13);
            this.lciMaximalVolume.TabIndex = 8;
            this.lciMaximalVolume.Text = "lciMaximalVolume";
            // 
            // seMaximalVolume
            // 
            this.seMaximalVolume.Location = new System.Drawing.Point(162, 134);
            this.seMaximalVolume.Name = "seMaximalVolume";
            this.seMaximalVolume.Size = new System.Drawing.Size(266, 20);
            this.seMaximalVolume.TabIndex = 9;
            // 
            // lciDescription
            // 
            this.lciDescription.Location = new System.Drawing.Point(12, 167);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new System.Drawing.Size(142, 13);
            this.lciDescription.TabIndex = 10;
            this.lciDescription.Text = "lciDescription";
            // 
            // meDescription
            // 
            this.meDescription.Location = new System.Drawing.Point(162, 164);
            this.meDescription.Name = "meDescription";
            this.meDescription.Size = new System.Drawing.Size(266, 60);
            this.meDescription.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(242, 238);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 24);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "btnConfirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // EditTrucks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 274);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.meDescription);
            this.Controls.Add(this.lciDescription);
            this.Controls.Add(this.seMaximalVolume);
            this.Controls.Add(this.lciMaximalVolume);
            this.Controls.Add(this.seMaximalWeight);
            this.Controls.Add(this.lciMaximalWeight);
            this.Controls.Add(this.teRegistryNumber);
            this.Controls.Add(this.lciRegistryNumber);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lciName);
            this.Controls.Add(this.teId);
            this.Controls.Add(this.lciId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTrucks";
            this.Text = "EditTrucks";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lciId;
        private DevExpress.XtraEditors.TextEdit teId;
        private DevExpress.XtraEditors.LabelControl lciName;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.LabelControl lciRegistryNumber;
        private DevExpress.XtraEditors.TextEdit teRegistryNumber;
        private DevExpress.XtraEditors.LabelControl lciMaximalWeight;
        private DevExpress.XtraEditors.SpinEdit seMaximalWeight;
        private DevExpress.XtraEditors.LabelControl lciMaximalVolume;
        private DevExpress.XtraEditors.SpinEdit seMaximalVolume;
        private DevExpress.XtraEditors.LabelControl lciDescription;
        private DevExpress.XtraEditors.MemoEdit meDescription;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
    }
}
