namespace WMS.Manager.Settings
{
    partial class EditWorkerGroup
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
            this.lciWorkerGroupId = new DevExpress.XtraEditors.LabelControl();
            this.teWorkerGroupId = new DevExpress.XtraEditors.TextEdit();
            this.lciWorkerGroupName = new DevExpress.XtraEditors.LabelControl();
            this.teWorkerGroupName = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lciWorkerGroupId
            // 
            this.lciWorkerGroupId.Location = new System.Drawing.Point(12, 17);
            this.lciWorkerGroupId.Name = "lciWorkerGroupId";
            this.lciWorkerGroupId.Size = new System.Drawing.Size(142, 13);
            this.lciWorkerGroupId.TabIndex = 0;
            this.lciWorkerGroupId.Text = "lciWorkerGroupId";
            // 
            // teWorkerGroupId
            // 
            this.teWorkerGroupId.Location = new System.Drawing.Point(162, 14);
            this.teWorkerGroupId.Name = "teWorkerGroupId";
            this.teWorkerGroupId.Properties.ReadOnly = true;
            this.teWorkerGroupId.Size = new System.Drawing.Size(266, 20);
            this.teWorkerGroupId.TabIndex = 1;
            // 
            // lciWorkerGroupName
            // 
            this.lciWorkerGroupName.Location = new System.Drawing.Point(12, 47);
            this.lciWorkerGroupName.Name = "lciWorkerGroupName";
            this.lciWorkerGroupName.Size = new System.Drawing.Size(142, 13);
            this.lciWorkerGroupName.TabIndex = 2;
            this.lciWorkerGroupName.Text = "lciWorkerGroupName";
            // 
            // teWorkerGroupName
            // 
            this.teWorkerGroupName.Location = new System.Drawing.Point(162, 44);
            this.teWorkerGroupName.Name = "teWorkerGroupName";
            this.teWorkerGroupName.Size = new System.Drawing.Size(266, 20);
            this.teWorkerGroupName.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditWorkerGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 114);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.teWorkerGroupName);
            this.Controls.Add(this.lciWorkerGroupName);
            this.Controls.Add(this.teWorkerGroupId);
            this.Controls.Add(this.lciWorkerGroupId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditWorkerGroup";
            this.Text = "EditWorkerGroup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lciWorkerGroupId;
        private DevExpress.XtraEditors.TextEdit teWorkerGroupId;
        private DevExpress.XtraEditors.LabelControl lciWorkerGroupName;
        private DevExpress.XtraEditors.TextEdit teWorkerGroupName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
