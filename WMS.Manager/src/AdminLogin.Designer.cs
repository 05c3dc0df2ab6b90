using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WMS.Manager
{
    partial class AdminLogin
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
            this.teAdminPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnAdminLogin = new DevExpress.XtraEditors.SimpleButton();
            this.lblAdminPassword = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teAdminPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdminLogin
            // 
            this.btnAdminLogin.Location = new System.Drawing.Point(270, 38);
            this.btnAdminLogin.Name = "btnAdminLogin";
            this.btnAdminLogin.Size = new System.Drawing.Size(90, 23);
            this.btnAdminLogin.TabIndex = 0;
            this.btnAdminLogin.Text = "Prijava";
            this.btnAdminLogin.Click += new System.EventHandler(this.btnAdminLogin_Click);
            // 
            // lblAdminPassword
            // 
            this.lblAdminPassword.Appearance.Font = new Font("Tahoma", 8.5F);
            this.lblAdminPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAdminPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAdminPassword.Location = new System.Drawing.Point(12, 15);
            this.lblAdminPassword.Name = "lblAdminPassword";
            this.lblAdminPassword.Size = new System.Drawing.Size(107, 13);
            this.lblAdminPassword.TabIndex = 1;
            this.lblAdminPassword.Text = "Geslo:";
            // 
            // teAdminPassword
            // 
            this.teAdminPassword.Location = new System.Drawing.Point(125, 12);
            this.teAdminPassword.Name = "teAdminPassword";
            this.teAdminPassword.Properties.PasswordChar = '*';
            this.teAdminPassword.Size = new System.Drawing.Size(235, 20);
            this.teAdminPassword.TabIndex = 2;
            this.teAdminPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teAdminPassword_KeyDown);
            // 
            // AdminLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 73);
            this.Controls.Add(this.teAdminPassword);
            this.Controls.Add(this.lblAdminPassword);
            this.Controls.Add(this.btnAdminLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AdminLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AdminLogin";
            ((System.ComponentModel.ISupportInitialize)(this.teAdminPassword.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnAdminLogin;
        private LabelControl lblAdminPassword;
        private TextEdit teAdminPassword;
    }
}
