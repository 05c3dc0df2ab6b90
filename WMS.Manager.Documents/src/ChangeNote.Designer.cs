namespace WMS.Manager.Documents
{
    partial class ChangeNote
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

        private void InitializeComponent()
        {
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.lblInternalNote = new DevExpress.XtraEditors.LabelControl();
            this.meInternalNote = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInternalNote.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(88, 12);
            this.meNote.Name = "meNote";
            this.meNote.Size = new System.Drawing.Size(322, 89);
            this.meNote.TabIndex = 2;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(335, 202);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 5;
            this.btnChange.Text = "Spremeni";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, 202);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNote
            // 
            this.lblNote.Appearance.Options.UseTextOptions = true;
            this.lblNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNote.Location = new System.Drawing.Point(34, 14);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(44, 13);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Opomba:";
            // 
            // lblInternalNote
            // 
            this.lblInternalNote.Appearance.Options.UseTextOptions = true;
            this.lblInternalNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInternalNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInternalNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInternalNote.Location = new System.Drawing.Point(34, 109);
            this.lblInternalNote.Name = "lblInternalNote";
            this.lblInternalNote.Size = new System.Drawing.Size(44, 26);
            this.lblInternalNote.TabIndex = 3;
            this.lblInternalNote.Text = "Interna opomba:";
            // 
            // meInternalNote
            // 
            this.meInternalNote.Location = new System.Drawing.Point(88, 107);
            this.meInternalNote.Name = "meInternalNote";
            this.meInternalNote.Size = new System.Drawing.Size(322, 89);
            this.meInternalNote.TabIndex = 4;
            // 
            // ChangeNote
            // 
            this.AcceptButton = this.btnChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 242);
            this.Controls.Add(this.lblInternalNote);
            this.Controls.Add(this.meInternalNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.meNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ChangeNote";
            this.Text = "ChangeNote";
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInternalNote.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraEditors.SimpleButton btnChange;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.LabelControl lblInternalNote;
        private DevExpress.XtraEditors.MemoEdit meInternalNote;
    }
}
