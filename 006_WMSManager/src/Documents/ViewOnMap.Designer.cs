namespace WMS.Manager.Documents
{
    partial class ViewOnMap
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
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnShowOnMap = new DevExpress.XtraEditors.SimpleButton();
            this.gcProofOfDelivery = new DevExpress.XtraGrid.GridControl();
            this.gvProofOfDelivery = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnShowOnMap);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 40);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnShowOnMap
            // 
            this.btnShowOnMap.Location = new System.Drawing.Point(541, 8);
            this.btnShowOnMap.Name = "btnShowOnMap";
            this.btnShowOnMap.Size = new System.Drawing.Size(150, 24);
            this.btnShowOnMap.TabIndex = 1;
            this.btnShowOnMap.Text = "btnShowOnMap";
            this.btnShowOnMap.Click += new System.EventHandler(this.btnShowOnMap_Click);
            // 
            // gcProofOfDelivery
            // 
            this.gcProofOfDelivery.MainView = this.gvProofOfDelivery;
            this.gcProofOfDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProofOfDelivery.Name = "gcProofOfDelivery";
            this.gcProofOfDelivery.TabIndex = 2;
            // 
            // gvProofOfDelivery
            // 
            this.gvProofOfDelivery.GridControl = this.gcProofOfDelivery;
            this.gvProofOfDelivery.Name = "gvProofOfDelivery";
            this.gvProofOfDelivery.OptionsBehavior.Editable = false;
            this.gvProofOfDelivery.OptionsView.ShowAutoFilterRow = true;
            this.gvProofOfDelivery.DoubleClick += new System.EventHandler(this.gv_DoubleClick);
            // 
            // ViewOnMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gcProofOfDelivery);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "ViewOnMap";
            this.Text = "ViewOnMap";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnShowOnMap;
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProofOfDelivery;
    }
}
