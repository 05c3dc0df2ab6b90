namespace WMS.Manager.Warehouse
{
    partial class EditWarehouseLayout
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
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.beFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseGroup = new DevExpress.XtraEditors.LabelControl();
            this.beWarehouseGroup = new DevExpress.XtraEditors.ButtonEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 17);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(142, 13);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "lblFile";
            // 
            // beFile
            // 
            this.beFile.Location = new System.Drawing.Point(162, 14);
            this.beFile.Name = "beFile";
            this.beFile.Size = new System.Drawing.Size(306, 20);
            this.beFile.TabIndex = 1;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(12, 47);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(142, 13);
            this.lblWarehouse.TabIndex = 2;
            this.lblWarehouse.Text = "lblWarehouse";
            // 
            // beWarehouse
            // 
            this.beWarehouse.Location = new System.Drawing.Point(162, 44);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Size = new System.Drawing.Size(306, 20);
            this.beWarehouse.TabIndex = 3;
            // 
            // lblWarehouseGroup
            // 
            this.lblWarehouseGroup.Location = new System.Drawing.Point(12, 77);
            this.lblWarehouseGroup.Name = "lblWarehouseGroup";
            this.lblWarehouseGroup.Size = new System.Drawing.Size(142, 13);
            this.lblWarehouseGroup.TabIndex = 4;
            this.lblWarehouseGroup.Text = "lblWarehouseGroup";
            // 
            // beWarehouseGroup
            // 
            this.beWarehouseGroup.Location = new System.Drawing.Point(162, 74);
            this.beWarehouseGroup.Name = "beWarehouseGroup";
            this.beWarehouseGroup.Size = new System.Drawing.Size(306, 20);
            this.beWarehouseGroup.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(378, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(282, 108);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 24);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "btnConfirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // EditWarehouseLayout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 144);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.beWarehouseGroup);
            this.Controls.Add(this.lblWarehouseGroup);
            this.Controls.Add(this.beWarehouse);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.beFile);
            this.Controls.Add(this.lblFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditWarehouseLayout";
            this.Text = "EditWarehouseLayout";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ButtonEdit beFile;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.ButtonEdit beWarehouse;
        private DevExpress.XtraEditors.LabelControl lblWarehouseGroup;
        private DevExpress.XtraEditors.ButtonEdit beWarehouseGroup;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
    }
}
