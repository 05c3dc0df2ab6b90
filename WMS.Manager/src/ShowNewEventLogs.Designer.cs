namespace WMS.Manager
{
    partial class ShowNewEventLogs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowNewEventLogs));
            this.gcNewEventLogs = new DevExpress.XtraGrid.GridControl();
            this.gvNewEventLogs = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcNewEventLogs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNewEventLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // gcNewEventLogs
            // 
            this.gcNewEventLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNewEventLogs.Location = new System.Drawing.Point(0, 0);
            this.gcNewEventLogs.MainView = this.gvNewEventLogs;
            this.gcNewEventLogs.Name = "gcNewEventLogs";
            this.gcNewEventLogs.Size = new System.Drawing.Size(411, 262);
            this.gcNewEventLogs.TabIndex = 0;
            this.gcNewEventLogs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNewEventLogs});
            // 
            // gvNewEventLogs
            // 
            this.gvNewEventLogs.GridControl = this.gcNewEventLogs;
            this.gvNewEventLogs.Name = "gvNewEventLogs";
            this.gvNewEventLogs.OptionsBehavior.Editable = false;
            this.gvNewEventLogs.OptionsBehavior.ReadOnly = true;
            this.gvNewEventLogs.OptionsView.ShowGroupPanel = false;
            // 
            // ShowNewEventLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 262);
            this.Controls.Add(this.gcNewEventLogs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowNewEventLogs";
            this.Text = "ShowNewEventLogs";
            ((System.ComponentModel.ISupportInitialize)(this.gcNewEventLogs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNewEventLogs)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcNewEventLogs;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNewEventLogs;
    }
}
