namespace WMS.Manager.Warehouse
{
    partial class ViewUpcomingEditModeLocations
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
            this.gcUpcomingLocations = new DevExpress.XtraGrid.GridControl();
            this.gvUpcomingLocations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // gcUpcomingLocations
            // 
            this.gcUpcomingLocations.MainView = this.gvUpcomingLocations;
            this.gcUpcomingLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUpcomingLocations.Name = "gcUpcomingLocations";
            this.gcUpcomingLocations.TabIndex = 0;
            // 
            // gvUpcomingLocations
            // 
            this.gvUpcomingLocations.GridControl = this.gcUpcomingLocations;
            this.gvUpcomingLocations.Name = "gvUpcomingLocations";
            this.gvUpcomingLocations.OptionsBehavior.Editable = false;
            this.gvUpcomingLocations.OptionsView.ShowAutoFilterRow = true;
            // 
            // ViewUpcomingEditModeLocations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 500);
            this.Controls.Add(this.gcUpcomingLocations);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "ViewUpcomingEditModeLocations";
            this.Text = "ViewUpcomingEditModeLocations";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraGrid.GridControl gcUpcomingLocations;
        public DevExpress.XtraGrid.Views.Grid.GridView gvUpcomingLocations;
    }
}
