namespace WMS.Manager.Documents
{
    partial class CargoList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CargoList));
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIdPickingPositionDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpectedAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCargoList = new DevExpress.XtraGrid.GridControl();
            this.gvPosition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.documentPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gpcDocument = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lueDocumentErpSetting = new DevExpress.XtraEditors.LookUpEdit();
            this.dtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.teDocumentHead = new DevExpress.XtraEditors.ButtonEdit();
            this.lueStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCargoErpOrderLinkType = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciCreationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDocumentErpSetting = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCargoErpOrderLinkType = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gpcSupplier = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.lueSupplierCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierName = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierCity = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierPost = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierTax = new DevExpress.XtraEditors.ButtonEdit();
            this.lueSupplierEmail = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSupplierPost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupplierCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupplierName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupplierAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupplierTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSupplierEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gpcDepartment = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.lueDepartmentCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentName = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentCity = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentPost = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentTax = new DevExpress.XtraEditors.ButtonEdit();
            this.lueDepartmentEmail = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDepartmentPost = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDepartmentCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDepartmentName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDepartmentAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDepartmentTax = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDepartmentEmail = new DevExpress.XtraLayout.LayoutControlItem();
            this.gpcNote = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.meInternalNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInternalNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.gpcWarehouse = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.lueWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lueWarehouseName = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciWarehouseCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWarehouseName = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCargoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcDocument)).BeginInit();
            this.gpcDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCargoErpOrderLinkType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCargoErpOrderLinkType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcSupplier)).BeginInit();
            this.gpcSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpcDepartment)).BeginInit();
            this.gpcDepartment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentTax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcNote)).BeginInit();
            this.gpcNote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInternalNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInternalNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcWarehouse)).BeginInit();
            this.gpcWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseName)).BeginInit();
            this.SuspendLayout();
            // 
            // gvDetails
            // 
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIdPickingPositionDetail,
            this.colExpectedAmount,
            this.colSerial});
            this.gvDetails.GridControl = this.gcCargoList;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            // 
            // colIdPickingPositionDetail
            // 
            this.colIdPickingPositionDetail.Caption = "#";
            this.colIdPickingPositionDetail.FieldName = "Id_picking_position_detail";
            this.colIdPickingPositionDetail.Name = "colIdPickingPositionDetail";
            this.colIdPickingPositionDetail.OptionsColumn.ShowInCustomizationForm = false;
            this.colIdPickingPositionDetail.OptionsColumn.ShowInExpressionEditor = false;
            this.colIdPickingPositionDetail.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colExpectedAmount
            // 
            this.colExpectedAmount.Caption = "Pričakovana količina";
            this.colExpectedAmount.FieldName = "Expected_amount";
            this.colExpectedAmount.Name = "colExpectedAmount";
            this.colExpectedAmount.Visible = true;
            this.colExpectedAmount.VisibleIndex = 0;
            // 
            // colSerial
            // 
            this.colSerial.Caption = "Serijska";
            this.colSerial.FieldName = "Serial";
            this.colSerial.Name = "colSerial";
            this.colSerial.Visible = true;
            this.colSerial.VisibleIndex = 1;
            // 
            // gcCargoList
            // 
            this.gcCargoList.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvDetails;
            gridLevelNode1.RelationName = "gvDetails";
            this.gcCargoList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcCargoList.Location = new System.Drawing.Point(0, 231);
            this.gcCargoList.MainView = this.gvPosition;
            this.gcCargoList.Name = "gcCargoList";
            this.gcCargoList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.gcCargoList.Size = new System.Drawing.Size(1151, 469);
            this.gcCargoList.TabIndex = 2;
            this.gcCargoList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPosition,
            this.gvDetails});
            this.gcCargoList.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcCargoList_ProcessGridKey);
            // 
            // gvPosition
            // 
            this.gvPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gvPosition.CustomizationFormBounds = new System.Drawing.Rectangle(2734, 535, 210, 172);
            this.gvPosition.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPosition.GridControl = this.gcCargoList;
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.OptionsBehavior.Editable = false;
            this.gvPosition.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPosition.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPosition.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvPosition.OptionsDetail.ShowDetailTabs = false;
            this.gvPosition.OptionsSelection.MultiSelect = true;
            this.gvPosition.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPosition.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvPosition.OptionsView.ShowAutoFilterRow = true;
            this.gvPosition.OptionsView.ShowGroupPanel = false;
            this.gvPosition.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvPosition_RowStyle);
            this.gvPosition.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gvPosition_MasterRowExpanded);
            this.gvPosition.DoubleClick += new System.EventHandler(this.gvPosition_DoubleClick);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // documentPositionBindingSource
            // 
            this.documentPositionBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.DocumentPosition);
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.Product);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.splitContainerControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1151, 231);
            this.panelControl1.TabIndex = 1;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gpcDocument);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1147, 227);
            this.splitContainerControl1.SplitterPosition = 302;
            this.splitContainerControl1.TabIndex = 7;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gpcDocument
            // 
            this.gpcDocument.AppearanceCaption.Options.UseTextOptions = true;
            this.gpcDocument.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpcDocument.Controls.Add(this.layoutControl1);
            this.gpcDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpcDocument.Location = new System.Drawing.Point(0, 0);
            this.gpcDocument.Name = "gpcDocument";
            this.gpcDocument.Size = new System.Drawing.Size(302, 227);
            this.gpcDocument.TabIndex = 0;
            this.gpcDocument.Text = "Dokument";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnImport);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControl1.Controls.Add(this.btnCreateDocument);
            this.layoutControl1.Controls.Add(this.lueDocumentErpSetting);
            this.layoutControl1.Controls.Add(this.dtCreationDate);
            this.layoutControl1.Controls.Add(this.teDocumentHead);
            this.layoutControl1.Controls.Add(this.lueStatus);
            this.layoutControl1.Controls.Add(this.lueCargoErpOrderLinkType);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 20);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(298, 205);
            this.layoutControl1.TabIndex = 6;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(7, 175);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(284, 22);
            this.btnImport.StyleController = this.layoutControl1;
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "Uvoz iz datoteke";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(251, 85);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 38);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 10;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new System.Drawing.Point(7, 85);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 38);
            this.btnDelete.StyleController = this.layoutControl1;
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCreateDocument
            // 
            this.btnCreateDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateDocument.ImageOptions.Image")));
            this.btnCreateDocument.Location = new System.Drawing.Point(207, 85);
            this.btnCreateDocument.Name = "btnCreateDocument";
            this.btnCreateDocument.Size = new System.Drawing.Size(40, 38);
            this.btnCreateDocument.StyleController = this.layoutControl1;
            this.btnCreateDocument.TabIndex = 8;
            this.btnCreateDocument.Click += new System.EventHandler(this.btnCreateDocument_Click);
            // 
            // lueDocumentErpSetting
            // 
            this.lueDocumentErpSetting.Location = new System.Drawing.Point(106, 31);
            this.lueDocumentErpSetting.Name = "lueDocumentErpSetting";
            this.lueDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDocumentErpSetting.Properties.NullText = "";
            this.lueDocumentErpSetting.Size = new System.Drawing.Size(185, 20);
            this.lueDocumentErpSetting.StyleController = this.layoutControl1;
            this.lueDocumentErpSetting.TabIndex = 7;
            this.lueDocumentErpSetting.EditValueChanged += new System.EventHandler(this.lueDocumentErpSetting_EditValueChanged);
            // 
            // dtCreationDate
            // 
            this.dtCreationDate.EditValue = null;
            this.dtCreationDate.Location = new System.Drawing.Point(106, 127);
            this.dtCreationDate.Name = "dtCreationDate";
            this.dtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCreationDate.Properties.ReadOnly = true;
            this.dtCreationDate.Size = new System.Drawing.Size(185, 20);
            this.dtCreationDate.StyleController = this.layoutControl1;
            this.dtCreationDate.TabIndex = 5;
            // 
            // teDocumentHead
            // 
            this.teDocumentHead.EditValue = "";
            this.teDocumentHead.Location = new System.Drawing.Point(7, 55);
            this.teDocumentHead.Name = "teDocumentHead";
            this.teDocumentHead.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.teDocumentHead.Properties.Appearance.Options.UseFont = true;
            this.teDocumentHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.teDocumentHead.Size = new System.Drawing.Size(284, 26);
            this.teDocumentHead.StyleController = this.layoutControl1;
            this.teDocumentHead.TabIndex = 0;
            this.teDocumentHead.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.teDocumentHead_ButtonClick);
            // 
            // lueStatus
            // 
            this.lueStatus.Location = new System.Drawing.Point(106, 7);
            this.lueStatus.Name = "lueStatus";
            this.lueStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueStatus.Properties.DisplayFormat.FormatString = "d";
            this.lueStatus.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.lueStatus.Properties.DisplayMember = "Value";
            this.lueStatus.Properties.EditFormat.FormatString = "d";
            this.lueStatus.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.lueStatus.Properties.NullText = "";
            this.lueStatus.Properties.PopupSizeable = false;
            this.lueStatus.Properties.ValueMember = "Key";
            this.lueStatus.Size = new System.Drawing.Size(185, 20);
            this.lueStatus.StyleController = this.layoutControl1;
            this.lueStatus.TabIndex = 6;
            this.lueStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lueStatus_EditValueChanging);
            // 
            // lueCargoErpOrderLinkType
            // 
            this.lueCargoErpOrderLinkType.Location = new System.Drawing.Point(106, 151);
            this.lueCargoErpOrderLinkType.Name = "lueCargoErpOrderLinkType";
            this.lueCargoErpOrderLinkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCargoErpOrderLinkType.Properties.NullText = "";
            this.lueCargoErpOrderLinkType.Properties.PopupSizeable = false;
            this.lueCargoErpOrderLinkType.Size = new System.Drawing.Size(185, 20);
            this.lueCargoErpOrderLinkType.StyleController = this.layoutControl1;
            this.lueCargoErpOrderLinkType.TabIndex = 12;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.lciCreationDate,
            this.lciDocumentErpSetting,
            this.lciStatus,
            this.layoutControlItem29,
            this.layoutControlItem28,
            this.layoutControlItem27,
            this.layoutControlItem2,
            this.lciCargoErpOrderLinkType});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(298, 205);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.teDocumentHead;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(288, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(44, 78);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(156, 42);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciCreationDate
            // 
            this.lciCreationDate.Control = this.dtCreationDate;
            this.lciCreationDate.Location = new System.Drawing.Point(0, 120);
            this.lciCreationDate.Name = "lciCreationDate";
            this.lciCreationDate.Size = new System.Drawing.Size(288, 24);
            this.lciCreationDate.Text = "Datum izdelave";
            this.lciCreationDate.TextSize = new System.Drawing.Size(96, 13);
            // 
            // lciDocumentErpSetting
            // 
            this.lciDocumentErpSetting.Control = this.lueDocumentErpSetting;
            this.lciDocumentErpSetting.Location = new System.Drawing.Point(0, 24);
            this.lciDocumentErpSetting.Name = "lciDocumentErpSetting";
            this.lciDocumentErpSetting.Size = new System.Drawing.Size(288, 24);
            this.lciDocumentErpSetting.Text = "Dokument";
            this.lciDocumentErpSetting.TextSize = new System.Drawing.Size(96, 13);
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lueStatus;
            this.lciStatus.Location = new System.Drawing.Point(0, 0);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Size = new System.Drawing.Size(288, 24);
            this.lciStatus.Text = "Status";
            this.lciStatus.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.btnDelete;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(44, 42);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.btnSave;
            this.layoutControlItem28.Location = new System.Drawing.Point(244, 78);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(44, 42);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.btnCreateDocument;
            this.layoutControlItem27.Location = new System.Drawing.Point(200, 78);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(44, 42);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(44, 42);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnImport;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(288, 27);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciCargoErpOrderLinkType
            // 
            this.lciCargoErpOrderLinkType.Control = this.lueCargoErpOrderLinkType;
            this.lciCargoErpOrderLinkType.Location = new System.Drawing.Point(0, 144);
            this.lciCargoErpOrderLinkType.Name = "lciCargoErpOrderLinkType";
            this.lciCargoErpOrderLinkType.Size = new System.Drawing.Size(288, 24);
            this.lciCargoErpOrderLinkType.Text = "Tip vezave z naročili";
            this.lciCargoErpOrderLinkType.TextSize = new System.Drawing.Size(96, 13);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.gpcSupplier);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(840, 227);
            this.splitContainerControl2.SplitterPosition = 281;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // gpcSupplier
            // 
            this.gpcSupplier.AppearanceCaption.Options.UseTextOptions = true;
            this.gpcSupplier.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpcSupplier.Controls.Add(this.layoutControl2);
            this.gpcSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpcSupplier.Location = new System.Drawing.Point(0, 0);
            this.gpcSupplier.Name = "gpcSupplier";
            this.gpcSupplier.Size = new System.Drawing.Size(281, 227);
            this.gpcSupplier.TabIndex = 1;
            this.gpcSupplier.Text = "Dobavitelj";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.lueSupplierCode);
            this.layoutControl2.Controls.Add(this.lueSupplierName);
            this.layoutControl2.Controls.Add(this.lueSupplierAddress);
            this.layoutControl2.Controls.Add(this.lueSupplierCity);
            this.layoutControl2.Controls.Add(this.lueSupplierPost);
            this.layoutControl2.Controls.Add(this.lueSupplierTax);
            this.layoutControl2.Controls.Add(this.lueSupplierEmail);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(2, 20);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(277, 205);
            this.layoutControl2.TabIndex = 5;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // lueSupplierCode
            // 
            this.lueSupplierCode.Location = new System.Drawing.Point(58, 7);
            this.lueSupplierCode.Name = "lueSupplierCode";
            this.lueSupplierCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueSupplierCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueSupplierCode.Size = new System.Drawing.Size(212, 20);
            this.lueSupplierCode.StyleController = this.layoutControl2;
            this.lueSupplierCode.TabIndex = 5;
            this.lueSupplierCode.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SupplierSearch_ButtonPressed);
            // 
            // lueSupplierName
            // 
            this.lueSupplierName.Location = new System.Drawing.Point(58, 31);
            this.lueSupplierName.Name = "lueSupplierName";
            this.lueSupplierName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueSupplierName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueSupplierName.Size = new System.Drawing.Size(212, 20);
            this.lueSupplierName.StyleController = this.layoutControl2;
            this.lueSupplierName.TabIndex = 6;
            this.lueSupplierName.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SupplierSearch_ButtonPressed);
            // 
            // lueSupplierAddress
            // 
            this.lueSupplierAddress.Location = new System.Drawing.Point(58, 55);
            this.lueSupplierAddress.Name = "lueSupplierAddress";
            this.lueSupplierAddress.Properties.ReadOnly = true;
            this.lueSupplierAddress.Size = new System.Drawing.Size(212, 20);
            this.lueSupplierAddress.StyleController = this.layoutControl2;
            this.lueSupplierAddress.TabIndex = 7;
            // 
            // lueSupplierCity
            // 
            this.lueSupplierCity.Location = new System.Drawing.Point(141, 79);
            this.lueSupplierCity.Name = "lueSupplierCity";
            this.lueSupplierCity.Properties.ReadOnly = true;
            this.lueSupplierCity.Size = new System.Drawing.Size(129, 20);
            this.lueSupplierCity.StyleController = this.layoutControl2;
            this.lueSupplierCity.TabIndex = 9;
            // 
            // lueSupplierPost
            // 
            this.lueSupplierPost.Location = new System.Drawing.Point(58, 79);
            this.lueSupplierPost.Name = "lueSupplierPost";
            this.lueSupplierPost.Properties.ReadOnly = true;
            this.lueSupplierPost.Size = new System.Drawing.Size(79, 20);
            this.lueSupplierPost.StyleController = this.layoutControl2;
            this.lueSupplierPost.TabIndex = 4;
            // 
            // lueSupplierTax
            // 
            this.lueSupplierTax.Location = new System.Drawing.Point(58, 103);
            this.lueSupplierTax.Name = "lueSupplierTax";
            this.lueSupplierTax.Properties.ReadOnly = true;
            this.lueSupplierTax.Size = new System.Drawing.Size(212, 20);
            this.lueSupplierTax.StyleController = this.layoutControl2;
            this.lueSupplierTax.TabIndex = 10;
            // 
            // lueSupplierEmail
            // 
            this.lueSupplierEmail.Location = new System.Drawing.Point(58, 127);
            this.lueSupplierEmail.Name = "lueSupplierEmail";
            this.lueSupplierEmail.Properties.ReadOnly = true;
            this.lueSupplierEmail.Size = new System.Drawing.Size(212, 20);
            this.lueSupplierEmail.StyleController = this.layoutControl2;
            this.lueSupplierEmail.TabIndex = 12;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSupplierPost,
            this.lciSupplierCode,
            this.lciSupplierName,
            this.lciSupplierAddress,
            this.layoutControlItem7,
            this.lciSupplierTax,
            this.lciSupplierEmail});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(277, 205);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciSupplierPost
            // 
            this.lciSupplierPost.Control = this.lueSupplierPost;
            this.lciSupplierPost.Location = new System.Drawing.Point(0, 72);
            this.lciSupplierPost.Name = "lciSupplierPost";
            this.lciSupplierPost.Size = new System.Drawing.Size(134, 24);
            this.lciSupplierPost.Text = "Pošta";
            this.lciSupplierPost.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciSupplierCode
            // 
            this.lciSupplierCode.Control = this.lueSupplierCode;
            this.lciSupplierCode.Location = new System.Drawing.Point(0, 0);
            this.lciSupplierCode.Name = "lciSupplierCode";
            this.lciSupplierCode.Size = new System.Drawing.Size(267, 24);
            this.lciSupplierCode.Text = "Šifra";
            this.lciSupplierCode.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciSupplierName
            // 
            this.lciSupplierName.Control = this.lueSupplierName;
            this.lciSupplierName.Location = new System.Drawing.Point(0, 24);
            this.lciSupplierName.Name = "lciSupplierName";
            this.lciSupplierName.Size = new System.Drawing.Size(267, 24);
            this.lciSupplierName.Text = "Naziv";
            this.lciSupplierName.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciSupplierAddress
            // 
            this.lciSupplierAddress.Control = this.lueSupplierAddress;
            this.lciSupplierAddress.Location = new System.Drawing.Point(0, 48);
            this.lciSupplierAddress.Name = "lciSupplierAddress";
            this.lciSupplierAddress.Size = new System.Drawing.Size(267, 24);
            this.lciSupplierAddress.Text = "Naslov";
            this.lciSupplierAddress.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lueSupplierCity;
            this.layoutControlItem7.Location = new System.Drawing.Point(134, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(133, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciSupplierTax
            // 
            this.lciSupplierTax.Control = this.lueSupplierTax;
            this.lciSupplierTax.Location = new System.Drawing.Point(0, 96);
            this.lciSupplierTax.Name = "lciSupplierTax";
            this.lciSupplierTax.Size = new System.Drawing.Size(267, 24);
            this.lciSupplierTax.Text = "ID za DDV";
            this.lciSupplierTax.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciSupplierEmail
            // 
            this.lciSupplierEmail.Control = this.lueSupplierEmail;
            this.lciSupplierEmail.Location = new System.Drawing.Point(0, 120);
            this.lciSupplierEmail.Name = "lciSupplierEmail";
            this.lciSupplierEmail.Size = new System.Drawing.Size(267, 75);
            this.lciSupplierEmail.Text = "Email";
            this.lciSupplierEmail.TextSize = new System.Drawing.Size(48, 13);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.gpcDepartment);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.Controls.Add(this.gpcNote);
            this.splitContainerControl3.Panel2.Controls.Add(this.gpcWarehouse);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(554, 227);
            this.splitContainerControl3.SplitterPosition = 281;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // gpcDepartment
            // 
            this.gpcDepartment.AppearanceCaption.Options.UseTextOptions = true;
            this.gpcDepartment.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpcDepartment.Controls.Add(this.layoutControl3);
            this.gpcDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpcDepartment.Location = new System.Drawing.Point(0, 0);
            this.gpcDepartment.Name = "gpcDepartment";
            this.gpcDepartment.Size = new System.Drawing.Size(281, 227);
            this.gpcDepartment.TabIndex = 2;
            this.gpcDepartment.Text = "Oddelek";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.lueDepartmentCode);
            this.layoutControl3.Controls.Add(this.lueDepartmentName);
            this.layoutControl3.Controls.Add(this.lueDepartmentAddress);
            this.layoutControl3.Controls.Add(this.lueDepartmentCity);
            this.layoutControl3.Controls.Add(this.lueDepartmentPost);
            this.layoutControl3.Controls.Add(this.lueDepartmentTax);
            this.layoutControl3.Controls.Add(this.lueDepartmentEmail);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(2, 20);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(277, 205);
            this.layoutControl3.TabIndex = 5;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // lueDepartmentCode
            // 
            this.lueDepartmentCode.Location = new System.Drawing.Point(58, 7);
            this.lueDepartmentCode.Name = "lueDepartmentCode";
            this.lueDepartmentCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueDepartmentCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentCode.Size = new System.Drawing.Size(212, 20);
            this.lueDepartmentCode.StyleController = this.layoutControl3;
            this.lueDepartmentCode.TabIndex = 5;
            this.lueDepartmentCode.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DepartmentSearch_ButtonPressed);
            // 
            // lueDepartmentName
            // 
            this.lueDepartmentName.Location = new System.Drawing.Point(58, 31);
            this.lueDepartmentName.Name = "lueDepartmentName";
            this.lueDepartmentName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueDepartmentName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentName.Size = new System.Drawing.Size(212, 20);
            this.lueDepartmentName.StyleController = this.layoutControl3;
            this.lueDepartmentName.TabIndex = 6;
            this.lueDepartmentName.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DepartmentSearch_ButtonPressed);
            // 
            // lueDepartmentAddress
            // 
            this.lueDepartmentAddress.Location = new System.Drawing.Point(58, 55);
            this.lueDepartmentAddress.Name = "lueDepartmentAddress";
            this.lueDepartmentAddress.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentAddress.Size = new System.Drawing.Size(212, 20);
            this.lueDepartmentAddress.StyleController = this.layoutControl3;
            this.lueDepartmentAddress.TabIndex = 7;
            // 
            // lueDepartmentCity
            // 
            this.lueDepartmentCity.Location = new System.Drawing.Point(141, 79);
            this.lueDepartmentCity.Name = "lueDepartmentCity";
            this.lueDepartmentCity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentCity.Size = new System.Drawing.Size(129, 20);
            this.lueDepartmentCity.StyleController = this.layoutControl3;
            this.lueDepartmentCity.TabIndex = 9;
            // 
            // lueDepartmentPost
            // 
            this.lueDepartmentPost.Location = new System.Drawing.Point(58, 79);
            this.lueDepartmentPost.Name = "lueDepartmentPost";
            this.lueDepartmentPost.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentPost.Size = new System.Drawing.Size(79, 20);
            this.lueDepartmentPost.StyleController = this.layoutControl3;
            this.lueDepartmentPost.TabIndex = 4;
            // 
            // lueDepartmentTax
            // 
            this.lueDepartmentTax.Location = new System.Drawing.Point(58, 103);
            this.lueDepartmentTax.Name = "lueDepartmentTax";
            this.lueDepartmentTax.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentTax.Size = new System.Drawing.Size(212, 20);
            this.lueDepartmentTax.StyleController = this.layoutControl3;
            this.lueDepartmentTax.TabIndex = 10;
            // 
            // lueDepartmentEmail
            // 
            this.lueDepartmentEmail.Location = new System.Drawing.Point(58, 127);
            this.lueDepartmentEmail.Name = "lueDepartmentEmail";
            this.lueDepartmentEmail.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueDepartmentEmail.Size = new System.Drawing.Size(212, 20);
            this.lueDepartmentEmail.StyleController = this.layoutControl3;
            this.lueDepartmentEmail.TabIndex = 12;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDepartmentPost,
            this.lciDepartmentCode,
            this.lciDepartmentName,
            this.lciDepartmentAddress,
            this.layoutControlItem13,
            this.lciDepartmentTax,
            this.lciDepartmentEmail});
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(277, 205);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // lciDepartmentPost
            // 
            this.lciDepartmentPost.Control = this.lueDepartmentPost;
            this.lciDepartmentPost.Location = new System.Drawing.Point(0, 72);
            this.lciDepartmentPost.Name = "lciDepartmentPost";
            this.lciDepartmentPost.Size = new System.Drawing.Size(134, 24);
            this.lciDepartmentPost.Text = "Pošta";
            this.lciDepartmentPost.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciDepartmentCode
            // 
            this.lciDepartmentCode.Control = this.lueDepartmentCode;
            this.lciDepartmentCode.Location = new System.Drawing.Point(0, 0);
            this.lciDepartmentCode.Name = "lciDepartmentCode";
            this.lciDepartmentCode.Size = new System.Drawing.Size(267, 24);
            this.lciDepartmentCode.Text = "Šifra";
            this.lciDepartmentCode.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciDepartmentName
            // 
            this.lciDepartmentName.Control = this.lueDepartmentName;
            this.lciDepartmentName.Location = new System.Drawing.Point(0, 24);
            this.lciDepartmentName.Name = "lciDepartmentName";
            this.lciDepartmentName.Size = new System.Drawing.Size(267, 24);
            this.lciDepartmentName.Text = "Naziv";
            this.lciDepartmentName.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciDepartmentAddress
            // 
            this.lciDepartmentAddress.Control = this.lueDepartmentAddress;
            this.lciDepartmentAddress.Location = new System.Drawing.Point(0, 48);
            this.lciDepartmentAddress.Name = "lciDepartmentAddress";
            this.lciDepartmentAddress.Size = new System.Drawing.Size(267, 24);
            this.lciDepartmentAddress.Text = "Naslov";
            this.lciDepartmentAddress.TextSize = new System.Drawing.Size(48, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lueDepartmentCity;
            this.layoutControlItem13.Location = new System.Drawing.Point(134, 72);
            this.layoutControlItem13.Name = "layoutControlItem7";
            this.layoutControlItem13.Size = new System.Drawing.Size(133, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // lciDepartmentTax
            // 
            this.lciDepartmentTax.Control = this.lueDepartmentTax;
            this.lciDepartmentTax.Location = new System.Drawing.Point(0, 96);
            this.lciDepartmentTax.Name = "lciDepartmentTax";
            this.lciDepartmentTax.Size = new System.Drawing.Size(267, 24);
            this.lciDepartmentTax.Text = "ID za DDV";
            this.lciDepartmentTax.TextSize = new System.Drawing.Size(48, 13);
            // 
            // lciDepartmentEmail
            // 
            this.lciDepartmentEmail.Control = this.lueDepartmentEmail;
            this.lciDepartmentEmail.Location = new System.Drawing.Point(0, 120);
            this.lciDepartmentEmail.Name = "lciDepartmentEmail";
            this.lciDepartmentEmail.Size = new System.Drawing.Size(267, 75);
            this.lciDepartmentEmail.Text = "Email";
            this.lciDepartmentEmail.TextSize = new System.Drawing.Size(48, 13);
            // 
            // gpcNote
            // 
            this.gpcNote.AppearanceCaption.Options.UseTextOptions = true;
            this.gpcNote.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpcNote.Controls.Add(this.layoutControl4);
            this.gpcNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpcNote.Location = new System.Drawing.Point(0, 102);
            this.gpcNote.Name = "gpcNote";
            this.gpcNote.Size = new System.Drawing.Size(268, 125);
            this.gpcNote.TabIndex = 5;
            this.gpcNote.Text = "Dodatno";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.meNote);
            this.layoutControl4.Controls.Add(this.meInternalNote);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(2, 20);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(264, 103);
            this.layoutControl4.TabIndex = 6;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // meNote
            // 
            this.meNote.Location = new System.Drawing.Point(87, 7);
            this.meNote.Name = "meNote";
            this.meNote.Size = new System.Drawing.Size(170, 43);
            this.meNote.StyleController = this.layoutControl4;
            this.meNote.TabIndex = 4;
            // 
            // meInternalNote
            // 
            this.meInternalNote.Location = new System.Drawing.Point(87, 54);
            this.meInternalNote.Name = "meInternalNote";
            this.meInternalNote.Size = new System.Drawing.Size(170, 42);
            this.meInternalNote.StyleController = this.layoutControl4;
            this.meInternalNote.TabIndex = 4;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNote,
            this.lciInternalNote});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup4.Size = new System.Drawing.Size(264, 103);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lciNote
            // 
            this.lciNote.Control = this.meNote;
            this.lciNote.Location = new System.Drawing.Point(0, 0);
            this.lciNote.Name = "lciNote";
            this.lciNote.Size = new System.Drawing.Size(254, 47);
            this.lciNote.Text = "Opomba";
            this.lciNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // lciInternalNote
            // 
            this.lciInternalNote.Control = this.meInternalNote;
            this.lciInternalNote.CustomizationFormText = "Opomba";
            this.lciInternalNote.Location = new System.Drawing.Point(0, 47);
            this.lciInternalNote.Name = "lciInternalNote";
            this.lciInternalNote.Size = new System.Drawing.Size(254, 46);
            this.lciInternalNote.Text = "Interna opomba";
            this.lciInternalNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // gpcWarehouse
            // 
            this.gpcWarehouse.AppearanceCaption.Options.UseTextOptions = true;
            this.gpcWarehouse.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gpcWarehouse.Controls.Add(this.layoutControl5);
            this.gpcWarehouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpcWarehouse.Location = new System.Drawing.Point(0, 0);
            this.gpcWarehouse.Name = "gpcWarehouse";
            this.gpcWarehouse.Size = new System.Drawing.Size(268, 79);
            this.gpcWarehouse.TabIndex = 4;
            this.gpcWarehouse.Text = "Prevzemno skladišče";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.lueWarehouseCode);
            this.layoutControl5.Controls.Add(this.lueWarehouseName);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 20);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(264, 57);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // lueWarehouseCode
            // 
            this.lueWarehouseCode.Location = new System.Drawing.Point(36, 3);
            this.lueWarehouseCode.Name = "lueWarehouseCode";
            this.lueWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueWarehouseCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueWarehouseCode.Size = new System.Drawing.Size(221, 20);
            this.lueWarehouseCode.StyleController = this.layoutControl5;
            this.lueWarehouseCode.TabIndex = 4;
            this.lueWarehouseCode.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.WarehouseSearch_ButtonPressed);
            // 
            // lueWarehouseName
            // 
            this.lueWarehouseName.Location = new System.Drawing.Point(36, 27);
            this.lueWarehouseName.Name = "lueWarehouseName";
            this.lueWarehouseName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search)});
            this.lueWarehouseName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.lueWarehouseName.Size = new System.Drawing.Size(221, 20);
            this.lueWarehouseName.StyleController = this.layoutControl5;
            this.lueWarehouseName.TabIndex = 5;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWarehouseCode,
            this.lciWarehouseName});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(264, 57);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // lciWarehouseCode
            // 
            this.lciWarehouseCode.Control = this.lueWarehouseCode;
            this.lciWarehouseCode.Location = new System.Drawing.Point(0, 0);
            this.lciWarehouseCode.Name = "lciWarehouseCode";
            this.lciWarehouseCode.Size = new System.Drawing.Size(254, 24);
            this.lciWarehouseCode.Text = "Šifra";
            this.lciWarehouseCode.TextSize = new System.Drawing.Size(26, 13);
            // 
            // lciWarehouseName
            // 
            this.lciWarehouseName.Control = this.lueWarehouseName;
            this.lciWarehouseName.Location = new System.Drawing.Point(0, 24);
            this.lciWarehouseName.Name = "lciWarehouseName";
            this.lciWarehouseName.Size = new System.Drawing.Size(254, 31);
            this.lciWarehouseName.Text = "Naziv";
            this.lciWarehouseName.TextSize = new System.Drawing.Size(26, 13);
            // 
            // CargoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 700);
            this.Controls.Add(this.gcCargoList);
            this.Controls.Add(this.panelControl1);
            this.Name = "CargoList";
            this.Text = "CargoList";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CargoList_FormClosing);
            this.Load += new System.EventHandler(this.CargoList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCargoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpcDocument)).EndInit();
            this.gpcDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueDocumentErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocumentHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCargoErpOrderLinkType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDocumentErpSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCargoErpOrderLinkType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpcSupplier)).EndInit();
            this.gpcSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSupplierEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSupplierEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gpcDepartment)).EndInit();
            this.gpcDepartment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepartmentEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentTax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDepartmentEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcNote)).EndInit();
            this.gpcNote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInternalNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInternalNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpcWarehouse)).EndInit();
            this.gpcWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWarehouseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWarehouseName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl gpcDocument;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit lueDocumentErpSetting;
        private DevExpress.XtraEditors.DateEdit dtCreationDate;
        private DevExpress.XtraEditors.ButtonEdit teDocumentHead;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciCreationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentErpSetting;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl gpcSupplier;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierPost;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierCode;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierName;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierTax;
        private DevExpress.XtraLayout.LayoutControlItem lciSupplierEmail;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraEditors.GroupControl gpcNote;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
        private DevExpress.XtraGrid.GridControl gcCargoList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPosition;
        private DevExpress.XtraEditors.GroupControl gpcWarehouse;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lciWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlItem lciWarehouseName;
        private DevExpress.XtraEditors.GroupControl gpcDepartment;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentPost;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentCode;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentName;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentTax;
        private DevExpress.XtraLayout.LayoutControlItem lciDepartmentEmail;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnCreateDocument;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource productBindingSource;
        private System.Windows.Forms.BindingSource documentPositionBindingSource;
        private DevExpress.XtraEditors.LookUpEdit lueStatus;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.MemoEdit meInternalNote;
        private DevExpress.XtraLayout.LayoutControlItem lciInternalNote;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierCode;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierName;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierAddress;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierCity;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierPost;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierTax;
        private DevExpress.XtraEditors.ButtonEdit lueSupplierEmail;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentCode;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentName;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentAddress;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentCity;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentPost;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentTax;
        private DevExpress.XtraEditors.ButtonEdit lueDepartmentEmail;
        private DevExpress.XtraEditors.ButtonEdit lueWarehouseCode;
        private DevExpress.XtraEditors.ButtonEdit lueWarehouseName;
        private DevExpress.XtraLayout.LayoutControlItem lciCargoErpOrderLinkType;
        private DevExpress.XtraEditors.LookUpEdit lueCargoErpOrderLinkType;
    }
}
