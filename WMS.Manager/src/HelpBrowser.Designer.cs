namespace WMS.Manager {
    partial class HelpBrowser {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.chromiumWebBrowser1 = new CefSharp.WinForms.ChromiumWebBrowser();
            this.pnlLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(935, 478);
            this.webBrowser1.TabIndex = 0;
            // 
            // chromiumWebBrowser1
            // 
            this.chromiumWebBrowser1.ActivateBrowserOnCreation = false;
            this.chromiumWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chromiumWebBrowser1.Location = new System.Drawing.Point(0, 0);
            this.chromiumWebBrowser1.Name = "chromiumWebBrowser1";
            this.chromiumWebBrowser1.Size = new System.Drawing.Size(935, 478);
            this.chromiumWebBrowser1.TabIndex = 1;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoading.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoading.Appearance.Options.UseBackColor = true;
            this.pnlLoading.BarAnimationElementThickness = 2;
            this.pnlLoading.Caption = "";
            this.pnlLoading.Location = new System.Drawing.Point(830, 12);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.ShowCaption = false;
            this.pnlLoading.ShowDescription = false;
            this.pnlLoading.Size = new System.Drawing.Size(58, 59);
            this.pnlLoading.TabIndex = 2;
            // 
            // HelpBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 478);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.chromiumWebBrowser1);
            this.Controls.Add(this.webBrowser1);
            this.Name = FormName;
            this.Text = FormName;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private CefSharp.WinForms.ChromiumWebBrowser chromiumWebBrowser1;
        private DevExpress.XtraWaitForm.ProgressPanel pnlLoading;
    }
}
