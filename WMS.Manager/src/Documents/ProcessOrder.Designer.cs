namespace WMS.Manager.Documents
{
    partial class ProcessOrder
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessOrder));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
            this.lueProcessOrderAs = new DevExpress.XtraEditors.LookUpEdit();
            this.glueFinalLocation = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.glueDestinationWh = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.glueSourceWh = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.teCustomer = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSourceWh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDestinationWh = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFinalLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProcessOrderAs = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProcessOrderAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueFinalLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueDestinationWh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueSourceWh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProcessOrderAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.lueProcessOrderAs);
            this.layoutControl1.Controls.Add(this.glueFinalLocation);
            this.layoutControl1.Controls.Add(this.glueDestinationWh);
            this.layoutControl1.Controls.Add(this.glueSourceWh);
            this.layoutControl1.Controls.Add(this.teCustomer);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(367, 262);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnProcess);
            this.panelControl1.Location = new System.Drawing.Point(7, 127);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(353, 128);
            this.panelControl1.TabIndex = 11;
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(235, 86);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(113, 37);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Obdelaj";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lueProcessOrderAs
            // 
            this.lueProcessOrderAs.Location = new System.Drawing.Point(119, 7);
            this.lueProcessOrderAs.Name = "lueProcessOrderAs";
            this.lueProcessOrderAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProcessOrderAs.Properties.NullText = "";
            this.lueProcessOrderAs.Size = new System.Drawing.Size(241, 20);
            this.lueProcessOrderAs.StyleController = this.layoutControl1;
            this.lueProcessOrderAs.TabIndex = 10;
            this.lueProcessOrderAs.EditValueChanged += new System.EventHandler(this.lueProcessOrderAs_EditValueChanged);
            // 
            // glueFinalLocation
            // 
            this.glueFinalLocation.Location = new System.Drawing.Point(119, 103);
            this.glueFinalLocation.Name = "glueFinalLocation";
            this.glueFinalLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueFinalLocation.Properties.NullText = "";
            this.glueFinalLocation.Properties.PopupView = this.gridView1;
            this.glueFinalLocation.Size = new System.Drawing.Size(241, 20);
            this.glueFinalLocation.StyleController = this.layoutControl1;
            this.glueFinalLocation.TabIndex = 9;
            this.glueFinalLocation.EditValueChanged += new System.EventHandler(this.glueFinalLocation_EditValueChanged);
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // glueDestinationWh
            // 
            this.glueDestinationWh.Location = new System.Drawing.Point(119, 79);
            this.glueDestinationWh.Name = "glueDestinationWh";
            this.glueDestinationWh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueDestinationWh.Properties.NullText = "";
            this.glueDestinationWh.Properties.PopupView = this.gridLookUpEdit2View;
            this.glueDestinationWh.Size = new System.Drawing.Size(241, 20);
            this.glueDestinationWh.StyleController = this.layoutControl1;
            this.glueDestinationWh.TabIndex = 8;
            this.glueDestinationWh.EditValueChanged += new System.EventHandler(this.glueDestinationWh_EditValueChanged);
            // 
            // gridLookUpEdit2View
            // 
            this.gridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit2View.Name = "gridLookUpEdit2View";
            this.gridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // glueSourceWh
            // 
            this.glueSourceWh.EditValue = "[EditValuep islp null]";
            this.glueSourceWh.Location = new System.Drawing.Point(119, 55);
            this.glueSourceWh.Name = "glueSourceWh";
            this.glueSourceWh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glueSourceWh.Properties.NullText = "";
            this.glueSourceWh.Properties.PopupView = this.gridLookUpEdit1View;
            this.glueSourceWh.Size = new System.Drawing.Size(241, 20);
            this.glueSourceWh.StyleController = this.layoutControl1;
            this.glueSourceWh.TabIndex = 7;
            this.glueSourceWh.EditValueChanged += new System.EventHandler(this.glueSourceWh_EditValueChanged);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // teCustomer
            // 
            this.teCustomer.Enabled = false;
            this.teCustomer.Location = new System.Drawing.Point(119, 31);
            this.teCustomer.Name = "teCustomer";
            this.teCustomer.Size = new System.Drawing.Size(241, 20);
            this.teCustomer.StyleController = this.layoutControl1;
            this.teCustomer.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomer,
            this.lciSourceWh,
            this.lciDestinationWh,
            this.lciFinalLocation,
            this.lciProcessOrderAs,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(367, 262);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciCustomer
            // 
            this.lciCustomer.Control = this.teCustomer;
            this.lciCustomer.Location = new System.Drawing.Point(0, 24);
            this.lciCustomer.Name = "lciCustomer";
            this.lciCustomer.Size = new System.Drawing.Size(357, 24);
            this.lciCustomer.Text = "Stranka";
            this.lciCustomer.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciSourceWh
            // 
            this.lciSourceWh.Control = this.glueSourceWh;
            this.lciSourceWh.Location = new System.Drawing.Point(0, 48);
            this.lciSourceWh.Name = "lciSourceWh";
            this.lciSourceWh.Size = new System.Drawing.Size(357, 24);
            this.lciSourceWh.Text = "Izdajno skladišče";
            this.lciSourceWh.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciDestinationWh
            // 
            this.lciDestinationWh.Control = this.glueDestinationWh;
            this.lciDestinationWh.Location = new System.Drawing.Point(0, 72);
            this.lciDestinationWh.Name = "lciDestinationWh";
            this.lciDestinationWh.Size = new System.Drawing.Size(357, 24);
            this.lciDestinationWh.Text = "Prevzemno skladišče";
            this.lciDestinationWh.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciFinalLocation
            // 
            this.lciFinalLocation.Control = this.glueFinalLocation;
            this.lciFinalLocation.Location = new System.Drawing.Point(0, 96);
            this.lciFinalLocation.Name = "lciFinalLocation";
            this.lciFinalLocation.Size = new System.Drawing.Size(357, 24);
            this.lciFinalLocation.Text = "Ciljna lokacija";
            this.lciFinalLocation.TextSize = new System.Drawing.Size(109, 13);
            // 
            // lciProcessOrderAs
            // 
            this.lciProcessOrderAs.Control = this.lueProcessOrderAs;
            this.lciProcessOrderAs.Location = new System.Drawing.Point(0, 0);
            this.lciProcessOrderAs.Name = "lciProcessOrderAs";
            this.lciProcessOrderAs.Size = new System.Drawing.Size(357, 24);
            this.lciProcessOrderAs.Text = "Obdelaj dokument kot:";
            this.lciProcessOrderAs.TextSize = new System.Drawing.Size(109, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(357, 132);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // ProcessOrder
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 262);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProcessOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProcessOrder";
            this.Load += new System.EventHandler(this.ProcessOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueProcessOrderAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueFinalLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueDestinationWh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glueSourceWh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSourceWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDestinationWh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFinalLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProcessOrderAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GridLookUpEdit glueFinalLocation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GridLookUpEdit glueDestinationWh;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit2View;
        private DevExpress.XtraEditors.GridLookUpEdit glueSourceWh;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.TextEdit teCustomer;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
        private DevExpress.XtraLayout.LayoutControlItem lciSourceWh;
        private DevExpress.XtraLayout.LayoutControlItem lciDestinationWh;
        private DevExpress.XtraLayout.LayoutControlItem lciFinalLocation;
        private DevExpress.XtraEditors.LookUpEdit lueProcessOrderAs;
        private DevExpress.XtraLayout.LayoutControlItem lciProcessOrderAs;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
