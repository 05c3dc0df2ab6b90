namespace WMS.Manager.Common
{
    partial class SearchProductSerials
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchProductSerials));
            this.gcSearchProductSerials = new DevExpress.XtraGrid.GridControl();
            this.gvSearchProductSerials = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teSearchProductSerial = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ceSerialsOnStock = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProductSerials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProductSerials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchProductSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSerialsOnStock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSearchProductSerials
            // 
            this.gcSearchProductSerials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSearchProductSerials.Location = new System.Drawing.Point(0, 53);
            this.gcSearchProductSerials.MainView = this.gvSearchProductSerials;
            this.gcSearchProductSerials.Name = "gcSearchProductSerials";
            this.gcSearchProductSerials.Size = new System.Drawing.Size(721, 230);
            this.gcSearchProductSerials.TabIndex = 2;
            this.gcSearchProductSerials.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSearchProductSerials});
            this.gcSearchProductSerials.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcSearchProductSerials_ProcessGridKey);
            // 
            // gvSearchProductSerials
            //             
            this.gvSearchProductSerials.GridControl = this.gcSearchProductSerials;
            this.gvSearchProductSerials.Name = "gvSearchProductSerials";
            this.gvSearchProductSerials.OptionsBehavior.Editable = false;
            this.gvSearchProductSerials.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvSearchProductSerials.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvSearchProductSerials.OptionsDetail.EnableMasterViewMode = false;
            this.gvSearchProductSerials.OptionsView.ShowGroupPanel = false;
            this.gvSearchProductSerials.DoubleClick += new System.EventHandler(this.gvSearchProductSerials_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelect.Location = new System.Drawing.Point(626, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 29);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Izberi";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(621, 29);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "Št. rezultatov:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblItemCount);
            this.panelControl1.Controls.Add(this.btnSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 283);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(3);
            this.panelControl1.Size = new System.Drawing.Size(721, 39);
            this.panelControl1.TabIndex = 5;
            // 
            // teSearchProductSerial
            // 
            this.teSearchProductSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.teSearchProductSerial.Location = new System.Drawing.Point(0, 0);
            this.teSearchProductSerial.Name = "teSearchProductSerial";
            this.teSearchProductSerial.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teSearchProductSerial.Properties.Appearance.Options.UseFont = true;
            this.teSearchProductSerial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.teSearchProductSerial.Size = new System.Drawing.Size(721, 26);
            this.teSearchProductSerial.TabIndex = 6;
            this.teSearchProductSerial.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teSearchProductSerial_ButtonClick);
            this.teSearchProductSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teSearchProductSerial_KeyPress);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.ceSerialsOnStock);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 26);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(721, 27);
            this.panelControl2.TabIndex = 7;
            // 
            // ceSerialsOnStock
            // 
            this.ceSerialsOnStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ceSerialsOnStock.Location = new System.Drawing.Point(2, 2);
            this.ceSerialsOnStock.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ceSerialsOnStock.Name = "ceSerialsOnStock";
            this.ceSerialsOnStock.Properties.Caption = "Prikaži serijske brez zaloge";
            this.ceSerialsOnStock.Size = new System.Drawing.Size(717, 23);
            this.ceSerialsOnStock.TabIndex = 0;
            this.ceSerialsOnStock.CheckedChanged += new System.EventHandler(this.checkEditSearchProductSerial_CheckedChanged);
            // 
            // SearchProductSerials
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 322);
            this.Controls.Add(this.gcSearchProductSerials);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.teSearchProductSerial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchProductSerials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Išči ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchProductSerials_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcSearchProductSerials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearchProductSerials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teSearchProductSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceSerialsOnStock.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSearchProductSerials;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSearchProductSerials;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ButtonEdit teSearchProductSerial;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ceSerialsOnStock;
    }
}
