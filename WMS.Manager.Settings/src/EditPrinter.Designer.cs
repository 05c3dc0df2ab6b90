namespace WMS.Manager.Settings
{
    partial class EditPrinter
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
            this.lciPrinter = new DevExpress.XtraEditors.LabelControl();
            this.cbPrinter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceDefault = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lciPrinter
            // 
            this.lciPrinter.Location = new System.Drawing.Point(12, 17);
            this.lciPrinter.Name = "lciPrinter";
            this.lciPrinter.Size = new System.Drawing.Size(142, 13);
            this.lciPrinter.TabIndex = 0;
            this.lciPrinter.Text = "lciPrinter";
            // 
            // cbPrinter
            // 
            this.cbPrinter.Location = new System.Drawing.Point(162, 14);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(266, 20);
            this.cbPrinter.TabIndex = 1;
            // 
            // ceDefault
            // 
            this.ceDefault.Location = new System.Drawing.Point(12, 44);
            this.ceDefault.Name = "ceDefault";
            this.ceDefault.Properties.Caption = "ceDefault";
            this.ceDefault.Size = new System.Drawing.Size(416, 20);
            this.ceDefault.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(338, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(242, 78);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 114);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ceDefault);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.lciPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPrinter";
            this.Text = "EditPrinter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lciPrinter;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrinter;
        private DevExpress.XtraEditors.CheckEdit ceDefault;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
