/*
 * A modal DevExpress prompt that collects one value in a text box. The caller sets the title, the
 * button caption and whether the input is masked, shows the form, then reads DialogResult and
 * EditValue. EditValue is filled only when the confirm button is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WMS.Manager.Common
{
    public class SimpleInputDialog : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit txtValue;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        /// <summary>
        /// Stays null unless the user confirmed. It holds the editor's raw EditValue, which is not
        /// necessarily a string.
        /// </summary>
        public object EditValue = null;
        private System.ComponentModel.IContainer components = null;

        public SimpleInputDialog(string title, string button, bool passwordInput)
        {
            InitializeComponent();
            this.Text = title;
            this.btnConfirm.Text = button;
            this.txtValue.Properties.UseSystemPasswordChar = passwordInput;
            // Defaults to Cancel, so a dialog closed any way other than the confirm button reports
            // no confirmation.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Pressing Enter also reaches this handler, because the button is the form's
            // AcceptButton.
            DialogResult = DialogResult.OK;
            EditValue = this.txtValue.EditValue;
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleInputDialog));
            this.txtValue = new DevExpress.XtraEditors.TextEdit();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtValue.Location = new System.Drawing.Point(20, 20);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtValue.Properties.Appearance.Options.UseFont = true;
            this.txtValue.Size = new System.Drawing.Size(198, 22);
            this.txtValue.TabIndex = 1;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnConfirm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.ImageOptions.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(20, 49);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(198, 44);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.TabStop = false;
            this.btnConfirm.Text = "Potrdi";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // SimpleInputDialog
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 113);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SimpleInputDialog";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Text = "SimpleInputDialog";
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
