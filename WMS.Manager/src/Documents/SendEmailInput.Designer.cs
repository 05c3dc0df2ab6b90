namespace WMS.Manager.Documents
{
    partial class SendEmailInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lcEnterEmailInstruction = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.meEmailList = new DevExpress.XtraEditors.MemoEdit();
            this.lcSendToEmails = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.meEmailList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lcEnterEmailInstruction
            // 
            this.lcEnterEmailInstruction.AutoSize = true;
            this.lcEnterEmailInstruction.Location = new System.Drawing.Point(12, 128);
            this.lcEnterEmailInstruction.Name = "lcEnterEmailInstruction";
            this.lcEnterEmailInstruction.Size = new System.Drawing.Size(232, 13);
            this.lcEnterEmailInstruction.TabIndex = 5;
            this.lcEnterEmailInstruction.Text = "Vsak naslov za pošiljanje mora bit v svoji vrstici";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(333, 152);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Pošlji";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // meEmailList
            // 
            this.meEmailList.Location = new System.Drawing.Point(12, 31);
            this.meEmailList.Name = "meEmailList";
            this.meEmailList.Size = new System.Drawing.Size(396, 94);
            this.meEmailList.TabIndex = 8;
            // 
            // lcSendToEmails
            // 
            this.lcSendToEmails.Location = new System.Drawing.Point(12, 12);
            this.lcSendToEmails.Name = "lcSendToEmails";
            this.lcSendToEmails.Size = new System.Drawing.Size(182, 13);
            this.lcSendToEmails.TabIndex = 9;
            this.lcSendToEmails.Text = "Pošlji dokument na naslednje naslove:";
            // 
            // SendEmailInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 187);
            this.Controls.Add(this.lcEnterEmailInstruction);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.meEmailList);
            this.Controls.Add(this.lcSendToEmails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.ShowIcon = false;
            this.Name = "SendEmailInput";
            this.Text = "Pošlji email";
            ((System.ComponentModel.ISupportInitialize)(this.meEmailList.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lcEnterEmailInstruction;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.MemoEdit meEmailList;
        private DevExpress.XtraEditors.LabelControl lcSendToEmails;
    }
}
