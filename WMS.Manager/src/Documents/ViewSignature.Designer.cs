namespace WMS.Manager.Documents
{
    partial class ViewSignature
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
            this.lblReceiver = new DevExpress.XtraEditors.LabelControl();
            this.lblDelivered = new DevExpress.XtraEditors.LabelControl();
            this.peSignature = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            // 
            // lblReceiver
            // 
            this.lblReceiver.Location = new System.Drawing.Point(12, 12);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReceiver.Size = new System.Drawing.Size(476, 13);
            this.lblReceiver.TabIndex = 0;
            this.lblReceiver.Text = "lblReceiver";
            // 
            // lblDelivered
            // 
            this.lblDelivered.Location = new System.Drawing.Point(12, 32);
            this.lblDelivered.Name = "lblDelivered";
            this.lblDelivered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDelivered.Size = new System.Drawing.Size(476, 13);
            this.lblDelivered.TabIndex = 1;
            this.lblDelivered.Text = "lblDelivered";
            // 
            // peSignature
            // 
            this.peSignature.Location = new System.Drawing.Point(12, 54);
            this.peSignature.Name = "peSignature";
            this.peSignature.Properties.ReadOnly = true;
            this.peSignature.Size = new System.Drawing.Size(476, 240);
            this.peSignature.TabIndex = 2;
            // 
            // ViewSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 306);
            this.Controls.Add(this.peSignature);
            this.Controls.Add(this.lblDelivered);
            this.Controls.Add(this.lblReceiver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "ViewSignature";
            this.Text = "ViewSignature";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblReceiver;
        private DevExpress.XtraEditors.LabelControl lblDelivered;
        private DevExpress.XtraEditors.PictureEdit peSignature;
    }
}
