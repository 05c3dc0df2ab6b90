namespace WMS.Manager.Warehouse
{
    partial class EditLocationRoute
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
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.teTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblWeightStep = new DevExpress.XtraEditors.LabelControl();
            this.seWeightStep = new DevExpress.XtraEditors.SpinEdit();
            this.ceActive = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(12, 17);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(142, 13);
            this.lblWarehouse.TabIndex = 0;
            this.lblWarehouse.Text = "lblWarehouse";
            // 
            // beWarehouse
            // 
            this.beWarehouse.Location = new System.Drawing.Point(162, 14);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Size = new System.Drawing.Size(266, 20);
            this.beWarehouse.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 47);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(142, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "lblTitle";
            // 
            // teTitle
            // 
            this.teTitle.Location = new System.Drawing.Point(162, 44);
            this.teTitle.Name = "teTitle";
            this.teTitle.Size = new System.Drawing.Size(266, 20);
            this.teTitle.TabIndex = 3;
            // 
            // lblWeightStep
            // 
            this.lblWeightStep.Location = new System.Drawing.Point(12, 77);
            this.lblWeightStep.Name = "lblWeightStep";
            this.lblWeightStep.Size = new System.Drawing.Size(142, 13);
            this.lblWeightStep.TabIndex = 4;
            this.lblWeightStep.Text = "lblWeightStep";
            // 
            // seWeightStep
            // 
            this.seWeightStep.Location = new System.Drawing.Point(162, 74);
            this.seWeightStep.Name = "seWeightStep";
            this.seWeightStep.Size = new System.Drawing.Size(266, 20);
            this.seWeightStep.TabIndex = 5;
            // 
            // ceActive
            // 
            this.ceActive.Location = new System.Drawing.Point(12, 104);
            this.ceActive.Name = "ceActive";
            this.ceActive.Properties.Caption = "ceActive";
            this.ceActive.Size = new System.Drawing.Size(416, 20);
            this.ceActive.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 138);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditLocationRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 174);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceActive);
            this.Controls.Add(this.seWeightStep);
            this.Controls.Add(this.lblWeightStep);
            this.Controls.Add(this.teTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.beWarehouse);
            this.Controls.Add(this.lblWarehouse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditLocationRoute";
            this.Text = "EditLocationRoute";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.ButtonEdit beWarehouse;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.TextEdit teTitle;
        private DevExpress.XtraEditors.LabelControl lblWeightStep;
        private DevExpress.XtraEditors.SpinEdit seWeightStep;
        private DevExpress.XtraEditors.CheckEdit ceActive;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
