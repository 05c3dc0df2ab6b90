namespace WMS.Manager.Settings
{
    partial class AdministrationTools
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnRebuildIndexes;
        private DevExpress.XtraEditors.LabelControl lblShrinkDb;
        private DevExpress.XtraEditors.SimpleButton btnShrinkDb;
        private DevExpress.XtraEditors.LabelControl lblRebuildIndexes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRebuildIndexes = new DevExpress.XtraEditors.SimpleButton();
            this.lblShrinkDb = new DevExpress.XtraEditors.LabelControl();
            this.btnShrinkDb = new DevExpress.XtraEditors.SimpleButton();
            this.lblRebuildIndexes = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(789, 541);
            this.panelControl1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnRebuildIndexes, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblShrinkDb, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnShrinkDb, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblRebuildIndexes, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.93805F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 61.06195F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(423, 314);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnRebuildIndexes
            // 
            this.btnRebuildIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRebuildIndexes.Location = new System.Drawing.Point(214, 59);
            this.btnRebuildIndexes.Name = "btnRebuildIndexes";
            this.btnRebuildIndexes.Size = new System.Drawing.Size(206, 83);
            this.btnRebuildIndexes.TabIndex = 3;
            this.btnRebuildIndexes.Text = "Rebuild vseh indeksov";
            this.btnRebuildIndexes.Click += new System.EventHandler(this.btnRebuildIndexes_Click);
            // 
            // lblShrinkDb
            // 
            this.lblShrinkDb.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblShrinkDb.Appearance.Options.UseFont = true;
            this.lblShrinkDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShrinkDb.Location = new System.Drawing.Point(3, 3);
            this.lblShrinkDb.Name = "lblShrinkDb";
            this.lblShrinkDb.Size = new System.Drawing.Size(205, 50);
            this.lblShrinkDb.TabIndex = 0;
            this.lblShrinkDb.Text = "Shrink DB";
            // 
            // btnShrinkDb
            // 
            this.btnShrinkDb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShrinkDb.Location = new System.Drawing.Point(3, 59);
            this.btnShrinkDb.Name = "btnShrinkDb";
            this.btnShrinkDb.Size = new System.Drawing.Size(205, 83);
            this.btnShrinkDb.TabIndex = 2;
            this.btnShrinkDb.Text = "Shrink DB";
            this.btnShrinkDb.Click += new System.EventHandler(this.btnShrinkDb_Click);
            // 
            // lblRebuildIndexes
            // 
            this.lblRebuildIndexes.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblRebuildIndexes.Appearance.Options.UseFont = true;
            this.lblRebuildIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRebuildIndexes.Location = new System.Drawing.Point(214, 3);
            this.lblRebuildIndexes.Name = "lblRebuildIndexes";
            this.lblRebuildIndexes.Size = new System.Drawing.Size(206, 50);
            this.lblRebuildIndexes.TabIndex = 4;
            this.lblRebuildIndexes.Text = "Rebuild vseh indeksov";
            // 
            // AdministrationTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 541);
            this.Controls.Add(this.panelControl1);
            this.Name = FormName;
            this.Text = "Administracija";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
