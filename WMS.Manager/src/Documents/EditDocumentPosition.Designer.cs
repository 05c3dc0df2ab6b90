namespace WMS.Manager.Documents
{
    partial class EditDocumentPosition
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDocumentPosition));
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.lcPosition = new DevExpress.XtraLayout.LayoutControl();
            this.txtBtnCode = new DevExpress.XtraEditors.ButtonEdit();
            this.txtBtnName = new DevExpress.XtraEditors.ButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSerialCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupPositionDetail = new DevExpress.XtraEditors.GroupControl();
            this.gcPositionDetail = new DevExpress.XtraGrid.GridControl();
            this.gvPositionDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.lcPosition)).BeginInit();
            this.lcPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerialCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPositionDetail)).BeginInit();
            this.groupPositionDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lcPosition
            // 
            this.lcPosition.Controls.Add(this.txtBtnCode);
            this.lcPosition.Controls.Add(this.txtBtnName);
            this.lcPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcPosition.Location = new System.Drawing.Point(0, 0);
            this.lcPosition.Name = "lcPosition";
            this.lcPosition.Root = this.Root;
            this.lcPosition.Size = new System.Drawing.Size(635, 120);
            this.lcPosition.TabIndex = 0;
            this.lcPosition.Text = "layoutControl1";
            // 
            // txtBtnCode
            // 
            this.txtBtnCode.Location = new System.Drawing.Point(50, 12);
            this.txtBtnCode.Name = "txtBtnCode";
            this.txtBtnCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnCode.Size = new System.Drawing.Size(573, 20);
            this.txtBtnCode.StyleController = this.lcPosition;
            this.txtBtnCode.TabIndex = 4;
            this.txtBtnCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnCode_ButtonClick);
            this.txtBtnCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // txtBtnName
            // 
            this.txtBtnName.Location = new System.Drawing.Point(50, 36);
            this.txtBtnName.Name = "txtBtnName";
            this.txtBtnName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.txtBtnName.Size = new System.Drawing.Size(573, 20);
            this.txtBtnName.StyleController = this.lcPosition;
            this.txtBtnName.TabIndex = 5;
            this.txtBtnName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtBtnName_ButtonClick);
            this.txtBtnName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchOnEnterKey);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSerialCode,
            this.lciName});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(635, 120);
            this.Root.TextVisible = false;
            // 
            // lciSerialCode
            // 
            this.lciSerialCode.Control = this.txtBtnCode;
            this.lciSerialCode.Location = new System.Drawing.Point(0, 0);
            this.lciSerialCode.Name = "lciSerialCode";
            this.lciSerialCode.Size = new System.Drawing.Size(615, 24);
            this.lciSerialCode.Text = "Šifra";
            this.lciSerialCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciName
            // 
            this.lciName.Control = this.txtBtnName;
            this.lciName.Location = new System.Drawing.Point(0, 24);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(615, 76);
            this.lciName.Text = "Naziv";
            this.lciName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // groupControl1
            // 
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 120);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(576, 327);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // groupPositionDetail
            // 
            this.groupPositionDetail.Controls.Add(this.gcPositionDetail);
            this.groupPositionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPositionDetail.Location = new System.Drawing.Point(0, 120);
            this.groupPositionDetail.Name = "groupPositionDetail";
            this.groupPositionDetail.Size = new System.Drawing.Size(635, 327);
            this.groupPositionDetail.TabIndex = 1;
            this.groupPositionDetail.Text = "Serijske/lot";
            // 
            // gcPositionDetail
            // 
            this.gcPositionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPositionDetail.Location = new System.Drawing.Point(2, 23);
            this.gcPositionDetail.MainView = this.gvPositionDetail;
            this.gcPositionDetail.Name = "gcPositionDetail";
            this.gcPositionDetail.Size = new System.Drawing.Size(631, 302);
            this.gcPositionDetail.TabIndex = 0;
            this.gcPositionDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPositionDetail});
            this.gcPositionDetail.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcPositionDetail_ProcessGridKey);
            // 
            // gvPositionDetail
            // 
            this.gvPositionDetail.GridControl = this.gcPositionDetail;
            this.gvPositionDetail.Name = "gvPositionDetail";
            this.gvPositionDetail.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPositionDetail.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPositionDetail.OptionsSelection.MultiSelect = true;
            this.gvPositionDetail.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPositionDetail.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvPositionDetail_ShowingEditor);
            this.gvPositionDetail.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPositionDetail_CellValueChanged);
            this.gvPositionDetail.DoubleClick += new System.EventHandler(this.gvPositionDetail_DoubleClick);
            // 
            // EditDocumentPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(635, 447);
            this.Controls.Add(this.groupPositionDetail);
            this.Controls.Add(this.lcPosition);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EditDocumentPosition.IconOptions.Icon")));
            this.Name = "EditDocumentPosition";
            this.Text = "EditDocumentPosition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditDocumentPosition_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcPosition)).EndInit();
            this.lcPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBtnName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSerialCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPositionDetail)).EndInit();
            this.groupPositionDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcPositionDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPositionDetail)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraLayout.LayoutControl lcPosition;
        private DevExpress.XtraEditors.ButtonEdit txtBtnCode;
        private DevExpress.XtraEditors.ButtonEdit txtBtnName;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lciSerialCode;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupPositionDetail;
        private DevExpress.XtraGrid.GridControl gcPositionDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionDetail;
    }
}
