namespace WMS.Manager.Documents
{
    partial class CustomReportBox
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
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblSuccess = new DevExpress.XtraEditors.LabelControl();
            this.meSuccess = new DevExpress.XtraEditors.MemoEdit();
            this.lblFailed = new DevExpress.XtraEditors.LabelControl();
            this.meFailed = new DevExpress.XtraEditors.MemoEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCaption.Size = new System.Drawing.Size(560, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "lblCaption";
            // 
            // lblSuccess
            // 
            this.lblSuccess.Location = new System.Drawing.Point(12, 38);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(560, 13);
            this.lblSuccess.TabIndex = 1;
            this.lblSuccess.Text = "lblSuccess";
            // 
            // meSuccess
            // 
            this.meSuccess.Location = new System.Drawing.Point(12, 56);
            this.meSuccess.Name = "meSuccess";
            this.meSuccess.Properties.ReadOnly = true;
            this.meSuccess.Size = new System.Drawing.Size(560, 120);
            this.meSuccess.TabIndex = 2;
            // 
            // lblFailed
            // 
            this.lblFailed.Location = new System.Drawing.Point(12, 186);
            this.lblFailed.Name = "lblFailed";
            this.lblFailed.Size = new System.Drawing.Size(560, 13);
            this.lblFailed.TabIndex = 3;
            this.lblFailed.Text = "lblFailed";
            // 
            // meFailed
            // 
            this.meFailed.Location = new System.Drawing.Point(12, 204);
            this.meFailed.Name = "meFailed";
            this.meFailed.Properties.ReadOnly = true;
            this.meFailed.Size = new System.Drawing.Size(560, 120);
            this.meFailed.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(487, 334);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // CustomReportBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 370);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.meFailed);
            this.Controls.Add(this.lblFailed);
            this.Controls.Add(this.meSuccess);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomReportBox";
            this.Text = "CustomReportBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.LabelControl lblSuccess;
        private DevExpress.XtraEditors.MemoEdit meSuccess;
        private DevExpress.XtraEditors.LabelControl lblFailed;
        private DevExpress.XtraEditors.MemoEdit meFailed;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
