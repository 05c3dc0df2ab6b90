namespace WMS.Manager.SystemSettings
{
    partial class GS1ParserAi
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GS1ParserAi));
            this.gcGS1ParserAi = new DevExpress.XtraGrid.GridControl();
            this.gvGS1ParserAi = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcGS1ParserAi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGS1ParserAi)).BeginInit();
            this.SuspendLayout();
            // 
            // gcGS1ParserAi
            // 
            this.gcGS1ParserAi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGS1ParserAi.Location = new System.Drawing.Point(0, 0);
            this.gcGS1ParserAi.MainView = this.gvGS1ParserAi;
            this.gcGS1ParserAi.Name = "gcGS1ParserAi";
            this.gcGS1ParserAi.Size = new System.Drawing.Size(570, 456);
            this.gcGS1ParserAi.TabIndex = 0;
            this.gcGS1ParserAi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGS1ParserAi});
            // 
            // gvGS1ParserAi
            // 
            this.gvGS1ParserAi.GridControl = this.gcGS1ParserAi;
            this.gvGS1ParserAi.Name = "gvGS1ParserAi";
            this.gvGS1ParserAi.OptionsView.ShowGroupPanel = false;
            this.gvGS1ParserAi.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvGS1ParserAi_CellValueChanged);
            this.gvGS1ParserAi.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvGS1ParserAi_CellValueChanging);
            // 
            // GS1ParserAi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 456);
            this.Controls.Add(this.gcGS1ParserAi);
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("GS1ParserAi.IconOptions.Image")));
            this.Name = "GS1ParserAi";
            this.Text = "GS1ParserAi";
            ((System.ComponentModel.ISupportInitialize)(this.gcGS1ParserAi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGS1ParserAi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcGS1ParserAi;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGS1ParserAi;
    }
}
