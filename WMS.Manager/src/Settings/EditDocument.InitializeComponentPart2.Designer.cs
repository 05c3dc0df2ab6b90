using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WMS.Domain.Manager.Internal;

namespace WMS.Manager.Settings
{
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// Every control field must already exist; this only sets properties and wires events.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.ceLocFrom.Properties.Caption = "Obvezna izvorna lokacija";
            this.ceLocFrom.Properties.ReadOnly = true;
            this.ceLocFrom.Size = new System.Drawing.Size(1171, 20);
            this.ceLocFrom.StyleController = this.layoutControl1;
            this.ceLocFrom.TabIndex = 10;
            // 
            // etWmsMask
            // 
            this.etWmsMask.Location = new System.Drawing.Point(289, 132);
            this.etWmsMask.Name = "etWmsMask";
            this.etWmsMask.Properties.ReadOnly = true;
            this.etWmsMask.Size = new System.Drawing.Size(894, 20);
            this.etWmsMask.StyleController = this.layoutControl1;
            this.etWmsMask.TabIndex = 9;
            // 
            // etTitle
            // 
            this.etTitle.Location = new System.Drawing.Point(289, 108);
            this.etTitle.Name = "etTitle";
            this.etTitle.Size = new System.Drawing.Size(894, 20);
            this.etTitle.StyleController = this.layoutControl1;
            this.etTitle.TabIndex = 8;
            // 
            // etLastWmsNum
            // 
            this.etLastWmsNum.Location = new System.Drawing.Point(289, 84);
            this.etLastWmsNum.Name = "etLastWmsNum";
            this.etLastWmsNum.Properties.ReadOnly = true;
            this.etLastWmsNum.Size = new System.Drawing.Size(894, 20);
            this.etLastWmsNum.StyleController = this.layoutControl1;
            this.etLastWmsNum.TabIndex = 7;
            // 
            // etLastErpNum
            // 
            this.etLastErpNum.Location = new System.Drawing.Point(289, 60);
            this.etLastErpNum.Name = "etLastErpNum";
            this.etLastErpNum.Properties.ReadOnly = true;
            this.etLastErpNum.Size = new System.Drawing.Size(894, 20);
            this.etLastErpNum.StyleController = this.layoutControl1;
            this.etLastErpNum.TabIndex = 6;
            // 
            // etErpDocType
            // 
            this.etErpDocType.Location = new System.Drawing.Point(289, 12);
            this.etErpDocType.Name = "etErpDocType";
            this.etErpDocType.Size = new System.Drawing.Size(894, 20);
            this.etErpDocType.StyleController = this.layoutControl1;
            this.etErpDocType.TabIndex = 4;
            // 
            // cbeUserLockDocument
            // 
            this.cbeUserLockDocument.EditValue = 0;
            this.cbeUserLockDocument.Location = new System.Drawing.Point(289, 348);
            this.cbeUserLockDocument.Name = "cbeUserLockDocument";
            this.cbeUserLockDocument.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeUserLockDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeUserLockDocument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeUserLockDocument.Size = new System.Drawing.Size(894, 20);
            this.cbeUserLockDocument.StyleController = this.layoutControl1;
            this.cbeUserLockDocument.TabIndex = 19;
            this.cbeUserLockDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeUserLockDocument_EditValueChanging);
            // 
            // cbeGenerateLabel
            // 
            this.cbeGenerateLabel.EditValue = 0;
            this.cbeGenerateLabel.Location = new System.Drawing.Point(289, 300);
            this.cbeGenerateLabel.Name = "cbeGenerateLabel";
            this.cbeGenerateLabel.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeGenerateLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeGenerateLabel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeGenerateLabel.Size = new System.Drawing.Size(894, 20);
            this.cbeGenerateLabel.StyleController = this.layoutControl1;
            this.cbeGenerateLabel.TabIndex = 19;
            this.cbeGenerateLabel.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeGenerateLabel_EditValueChanging);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.cErpDocType,
            this.cLastErpNum,
            this.cLastWmsNum,
            this.cTitle,
            this.cWmsMask,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.lciWMSTypes,
            this.layoutControlItem9,
            this.layoutControlItem20,
            this.layoutControlItem28,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.lciGenerateLabel,
            this.layoutControlItem36,
            this.layoutControlItem37});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1195, 530);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // cErpDocType
            // 
            this.cErpDocType.Control = this.etErpDocType;
            this.cErpDocType.Location = new System.Drawing.Point(0, 0);
            this.cErpDocType.Name = "cErpDocType";
            this.cErpDocType.Size = new System.Drawing.Size(1175, 24);
            this.cErpDocType.Text = "ERP tip";
            this.cErpDocType.TextSize = new System.Drawing.Size(265, 13);
            // 
            // cLastErpNum
            // 
            this.cLastErpNum.Control = this.etLastErpNum;
            this.cLastErpNum.Location = new System.Drawing.Point(0, 48);
            this.cLastErpNum.Name = "cLastErpNum";
            this.cLastErpNum.Size = new System.Drawing.Size(1175, 24);
            this.cLastErpNum.Text = "Zadnja ERP št.";
            this.cLastErpNum.TextSize = new System.Drawing.Size(265, 13);
            // 
            // cLastWmsNum
            // 
            this.cLastWmsNum.Control = this.etLastWmsNum;
            this.cLastWmsNum.Location = new System.Drawing.Point(0, 72);
            this.cLastWmsNum.Name = "cLastWmsNum";
            this.cLastWmsNum.Size = new System.Drawing.Size(1175, 24);
            this.cLastWmsNum.Text = "Zadnja WMS št.";
            this.cLastWmsNum.TextSize = new System.Drawing.Size(265, 13);
            // 
            // cTitle
            // 
            this.cTitle.Control = this.etTitle;
            this.cTitle.Location = new System.Drawing.Point(0, 96);
            this.cTitle.Name = "cTitle";
            this.cTitle.Size = new System.Drawing.Size(1175, 24);
            this.cTitle.Text = "Naziv";
            this.cTitle.TextSize = new System.Drawing.Size(265, 13);
            // 
            // cWmsMask
            // 
            this.cWmsMask.Control = this.etWmsMask;
            this.cWmsMask.Location = new System.Drawing.Point(0, 120);
            this.cWmsMask.Name = "cWmsMask";
            this.cWmsMask.Size = new System.Drawing.Size(1175, 24);
            this.cWmsMask.Text = "WMS maska";
            this.cWmsMask.TextSize = new System.Drawing.Size(265, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ceLocFrom;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ceLocTo;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceDepartment;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciWMSTypes
            // 
            this.lciWMSTypes.Control = this.lueWMSTypes;
            this.lciWMSTypes.Location = new System.Drawing.Point(0, 24);
            this.lciWMSTypes.Name = "lciWMSTypes";
            this.lciWMSTypes.Size = new System.Drawing.Size(1175, 24);
            this.lciWMSTypes.Text = "WMS tip";
            this.lciWMSTypes.TextSize = new System.Drawing.Size(265, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cbeCheckExpiredSerialDueDate;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem9.Text = "Preverjanje pretečenega roka uporabe";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(265, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.ceSetNumberOfPackages;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.ceFEFOIssueMandatory;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 360);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ceAllowIssueLotNotOnStock;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 384);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1175, 126);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbeUserLockDocument;
            this.layoutControlItem4.CustomizationFormText = "Preverjanje pretečenega roka uporabe";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 336);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem4.Text = "Opozorilo ob odpiranju dokumentov drugih uporabnikov";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(265, 13);
            // 
            // lciGenerateLabel
            // 
            this.lciGenerateLabel.Control = this.cbeGenerateLabel;
            this.lciGenerateLabel.CustomizationFormText = "Preverjanje pretečenega roka uporabe";
            this.lciGenerateLabel.Location = new System.Drawing.Point(0, 288);
            this.lciGenerateLabel.Name = "lciGenerateLabel";
            this.lciGenerateLabel.Size = new System.Drawing.Size(1175, 24);
            this.lciGenerateLabel.StartNewLine = true;
            this.lciGenerateLabel.Text = "Generiraj etiketo";
            this.lciGenerateLabel.TextSize = new System.Drawing.Size(265, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.ceWmsOrder;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.ceShowRoutePlanSearch;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(1175, 24);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // tabWarehouseSettings
            // 
            this.tabWarehouseSettings.Caption = "Skladišča";
            this.tabWarehouseSettings.Controls.Add(this.gcWarehouses);
            this.tabWarehouseSettings.Name = "tabWarehouseSettings";
            this.tabWarehouseSettings.Size = new System.Drawing.Size(1195, 582);
            // 
            // gcWarehouses
            // 
            this.gcWarehouses.DataSource = this.documentWarehousesBindingSource;
            this.gcWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWarehouses.Location = new System.Drawing.Point(0, 0);
            this.gcWarehouses.MainView = this.gvWarehouses;
            this.gcWarehouses.Name = "gcWarehouses";
            this.gcWarehouses.Size = new System.Drawing.Size(1195, 582);
            this.gcWarehouses.TabIndex = 0;
            this.gcWarehouses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWarehouses});
            // 
            // documentWarehousesBindingSource
            // 
            this.documentWarehousesBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.DocumentWarehouses);
            // 
            // gvWarehouses
            // 
            this.gvWarehouses.GridControl = this.gcWarehouses;
            this.gvWarehouses.Name = "gvWarehouses";
            this.gvWarehouses.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvWarehouses.OptionsView.ShowAutoFilterRow = true;
            this.gvWarehouses.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvWarehouses_PopupMenuShowing);
            this.gvWarehouses.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvWarehouses_CellValueChanging);
            // 
            // tabPicking
            // 
            this.tabPicking.Caption = "Komision";
            this.tabPicking.Controls.Add(this.pnlPicking);
            this.tabPicking.Name = "tabPicking";
            this.tabPicking.Size = new System.Drawing.Size(1195, 582);
            // 
            // pnlPicking
            // 
            this.pnlPicking.Controls.Add(this.cbeAllowSelectedLocationUsageTypes);
            this.pnlPicking.Controls.Add(this.lcAllowSelectedLocationUsageTypes);
            this.pnlPicking.Controls.Add(this.cbeNavigatedRouteType);
            this.pnlPicking.Controls.Add(this.lcNavigateRouteType);
            this.pnlPicking.Controls.Add(this.ceSerialNumberIsOptional);
            this.pnlPicking.Controls.Add(this.ceAllowConnectingMultipleDocuments);
            this.pnlPicking.Controls.Add(this.ceAutomaticallyConfirmAllLocationsOnDocument);
            this.pnlPicking.Controls.Add(this.ceDocumentAddInfoAutomaticConfirm);
            this.pnlPicking.Controls.Add(this.ceUseConfirmedColumn);
            this.pnlPicking.Controls.Add(this.ceBlockDocumentCloseIfNot100Completed);
            this.pnlPicking.Controls.Add(this.ceAllowMTOAInput);
            this.pnlPicking.Controls.Add(this.ceEnableAddPosition);
            this.pnlPicking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicking.Location = new System.Drawing.Point(0, 0);
            this.pnlPicking.Name = "pnlPicking";
            this.pnlPicking.Padding = new System.Windows.Forms.Padding(10);
            this.pnlPicking.Size = new System.Drawing.Size(1195, 582);
            this.pnlPicking.TabIndex = 14;
            // 
            // cbeAllowSelectedLocationUsageTypes
            // 
            this.cbeAllowSelectedLocationUsageTypes.Location = new System.Drawing.Point(122, 201);
            this.cbeAllowSelectedLocationUsageTypes.Name = "cbeAllowSelectedLocationUsageTypes";
            this.cbeAllowSelectedLocationUsageTypes.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeAllowSelectedLocationUsageTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeAllowSelectedLocationUsageTypes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeAllowSelectedLocationUsageTypes.Size = new System.Drawing.Size(161, 20);
            this.cbeAllowSelectedLocationUsageTypes.TabIndex = 16;
            this.cbeAllowSelectedLocationUsageTypes.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeAllowSelectedLocationUsageTypes_EditValueChanging);
            // 
            // lcAllowSelectedLocationUsageTypes
            // 
            this.lcAllowSelectedLocationUsageTypes.Location = new System.Drawing.Point(12, 204);
            this.lcAllowSelectedLocationUsageTypes.Name = "lcAllowSelectedLocationUsageTypes";
            this.lcAllowSelectedLocationUsageTypes.Size = new System.Drawing.Size(104, 13);
            this.lcAllowSelectedLocationUsageTypes.TabIndex = 17;
            this.lcAllowSelectedLocationUsageTypes.Text = "Dovoli uporabo lokacij";
            // 
            // cbeNavigatedRouteType
            // 
            this.cbeNavigatedRouteType.Location = new System.Drawing.Point(122, 175);
            this.cbeNavigatedRouteType.Name = "cbeNavigatedRouteType";
            this.cbeNavigatedRouteType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeNavigatedRouteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeNavigatedRouteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeNavigatedRouteType.Size = new System.Drawing.Size(161, 20);
            this.cbeNavigatedRouteType.TabIndex = 16;
            this.cbeNavigatedRouteType.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeNavigatedRouteType_EditValueChanging);
            // 
            // lcNavigateRouteType
            // 
            this.lcNavigateRouteType.Location = new System.Drawing.Point(12, 178);
            this.lcNavigateRouteType.Name = "lcNavigateRouteType";
            this.lcNavigateRouteType.Size = new System.Drawing.Size(92, 13);
            this.lcNavigateRouteType.TabIndex = 17;
            this.lcNavigateRouteType.Text = "Način obhodne poti";
            // 
            // ceSerialNumberIsOptional
            // 
            this.ceSerialNumberIsOptional.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceSerialNumberIsOptional.Location = new System.Drawing.Point(12, 152);
            this.ceSerialNumberIsOptional.Name = "ceSerialNumberIsOptional";
            this.ceSerialNumberIsOptional.Properties.Caption = "Predvidena serijska številka ni obvezna";
            this.ceSerialNumberIsOptional.Size = new System.Drawing.Size(1171, 20);
            this.ceSerialNumberIsOptional.StyleController = this.layoutControl1;
            this.ceSerialNumberIsOptional.TabIndex = 28;
            this.ceSerialNumberIsOptional.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSerialNumberIsOptional_EditValueChanging);
            // 
            // ceAllowConnectingMultipleDocuments
            // 
            this.ceAllowConnectingMultipleDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAllowConnectingMultipleDocuments.Location = new System.Drawing.Point(12, 132);
            this.ceAllowConnectingMultipleDocuments.Name = "ceAllowConnectingMultipleDocuments";
            this.ceAllowConnectingMultipleDocuments.Properties.Caption = "Dovoli povezavo več naročil hkrati";
            this.ceAllowConnectingMultipleDocuments.Size = new System.Drawing.Size(1171, 20);
            this.ceAllowConnectingMultipleDocuments.StyleController = this.layoutControl1;
            this.ceAllowConnectingMultipleDocuments.TabIndex = 24;
            this.ceAllowConnectingMultipleDocuments.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowConnectingMultipleDocuments_EditValueChanging_1);
            // 
            // ceAutomaticallyConfirmAllLocationsOnDocument
            // 
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Enabled = false;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Location = new System.Drawing.Point(12, 112);
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Name = "ceAutomaticallyConfirmAllLocationsOnDocument";
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Properties.Caption = "Samodejno potrdi vse lokacije na dokumentu";
            this.ceAutomaticallyConfirmAllLocationsOnDocument.Size = new System.Drawing.Size(1171, 20);
            this.ceAutomaticallyConfirmAllLocationsOnDocument.StyleController = this.layoutControl1;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.TabIndex = 18;
            this.ceAutomaticallyConfirmAllLocationsOnDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAutomaticallyConfirmAllLocationsOnDocument_EditValueChanging);
            // 
            // ceDocumentAddInfoAutomaticConfirm
            // 
            this.ceDocumentAddInfoAutomaticConfirm.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceDocumentAddInfoAutomaticConfirm.Location = new System.Drawing.Point(12, 92);
            this.ceDocumentAddInfoAutomaticConfirm.Name = "ceDocumentAddInfoAutomaticConfirm";
            this.ceDocumentAddInfoAutomaticConfirm.Properties.Caption = "Ob izbiri naročila preskoči urejanje glave dokumenta (samodejno potrjevanje stran" +
    "ke, skladišča,...)";
            this.ceDocumentAddInfoAutomaticConfirm.Size = new System.Drawing.Size(1171, 20);
            this.ceDocumentAddInfoAutomaticConfirm.StyleController = this.layoutControl1;
            this.ceDocumentAddInfoAutomaticConfirm.TabIndex = 15;
            this.ceDocumentAddInfoAutomaticConfirm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDocumentAddInfoAutomaticConfirm_EditValueChanging);
            // 
            // ceUseConfirmedColumn
            // 
            this.ceUseConfirmedColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceUseConfirmedColumn.Location = new System.Drawing.Point(12, 72);
            this.ceUseConfirmedColumn.Name = "ceUseConfirmedColumn";
            this.ceUseConfirmedColumn.Properties.Caption = "Upoštevaj stolpec \"Potrjeno\"";
            this.ceUseConfirmedColumn.Size = new System.Drawing.Size(1171, 20);
            this.ceUseConfirmedColumn.StyleController = this.layoutControl1;
            this.ceUseConfirmedColumn.TabIndex = 14;
            this.ceUseConfirmedColumn.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceUseConfirmedColumn_EditValueChanging);
            // 
            // ceBlockDocumentCloseIfNot100Completed
            // 
            this.ceBlockDocumentCloseIfNot100Completed.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceBlockDocumentCloseIfNot100Completed.Location = new System.Drawing.Point(12, 52);
            this.ceBlockDocumentCloseIfNot100Completed.Name = "ceBlockDocumentCloseIfNot100Completed";
            this.ceBlockDocumentCloseIfNot100Completed.Properties.Caption = "Blokiraj zaključevanje dokumenta, če ni 100% izpolnjeno";
            this.ceBlockDocumentCloseIfNot100Completed.Size = new System.Drawing.Size(1171, 20);
            this.ceBlockDocumentCloseIfNot100Completed.TabIndex = 25;
            this.ceBlockDocumentCloseIfNot100Completed.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceBlockDocumentCloseIfNot100Completed_EditValueChanging);
            // 
            // ceAllowMTOAInput
            // 
            this.ceAllowMTOAInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAllowMTOAInput.Location = new System.Drawing.Point(12, 32);
            this.ceAllowMTOAInput.Name = "ceAllowMTOAInput";
            this.ceAllowMTOAInput.Properties.Caption = "Dovoli skupno količino pozicije večjo od predvidene";
            this.ceAllowMTOAInput.Size = new System.Drawing.Size(1171, 20);
            this.ceAllowMTOAInput.StyleController = this.layoutControl1;
            this.ceAllowMTOAInput.TabIndex = 13;
            this.ceAllowMTOAInput.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAllowMTOAInput_EditValueChanging);
            // 
            // ceEnableAddPosition
            // 
            this.ceEnableAddPosition.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceEnableAddPosition.Location = new System.Drawing.Point(12, 12);
            this.ceEnableAddPosition.Name = "ceEnableAddPosition";
            this.ceEnableAddPosition.Properties.Caption = "Omogoči dodajanje pozicij";
            this.ceEnableAddPosition.Size = new System.Drawing.Size(1171, 20);
            this.ceEnableAddPosition.StyleController = this.layoutControl1;
            this.ceEnableAddPosition.TabIndex = 12;
            this.ceEnableAddPosition.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceEnableAddPosition_EditValueChanging);
            // 
            // tabPickingLink
            // 
            this.tabPickingLink.Caption = "Vezava naročil";
            this.tabPickingLink.Controls.Add(this.gcPickingLink);
            this.tabPickingLink.Name = "tabPickingLink";
            this.tabPickingLink.Size = new System.Drawing.Size(1195, 530);
            // 
            // gcPickingLink
            // 
            this.gcPickingLink.DataSource = this.pickingErpSettingLinkBindingSource;
            this.gcPickingLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPickingLink.Location = new System.Drawing.Point(0, 0);
            this.gcPickingLink.MainView = this.gvPickingLink;
            this.gcPickingLink.Name = "gcPickingLink";
            this.gcPickingLink.Size = new System.Drawing.Size(1195, 530);
            this.gcPickingLink.TabIndex = 1;
            this.gcPickingLink.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickingLink});
            // 
            // pickingErpSettingLinkBindingSource
            // 
            this.pickingErpSettingLinkBindingSource.DataSource = typeof(WMS.Domain.Manager.Internal.PickingErpSettingLink);
            // 
            // gvPickingLink
            // 
            this.gvPickingLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLinked,
            this.colIdPickingErpSetting,
            this.colErpDocumentType,
            this.colTitle,
            this.colOutputIdDocumentErpSetting});
            this.gvPickingLink.GridControl = this.gcPickingLink;
            this.gvPickingLink.Name = "gvPickingLink";
            this.gvPickingLink.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            this.gvPickingLink.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvPickingLink.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvPickingLink.OptionsSelection.MultiSelect = true;
            this.gvPickingLink.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPickingLink.OptionsView.ShowAutoFilterRow = true;
            this.gvPickingLink.OptionsView.ShowGroupPanel = false;
            this.gvPickingLink.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPickingLink_CellValueChanging);
            // 
            // colLinked
            // 
            this.colLinked.FieldName = "linked";
            this.colLinked.Name = "colLinked";
            this.colLinked.Visible = true;
            this.colLinked.VisibleIndex = 0;
            // 
            // colIdPickingErpSetting
            // 
            this.colIdPickingErpSetting.FieldName = "id_picking_erp_setting";
            this.colIdPickingErpSetting.Name = "colIdPickingErpSetting";
            this.colIdPickingErpSetting.OptionsColumn.AllowEdit = false;
            this.colIdPickingErpSetting.OptionsColumn.ReadOnly = true;
            this.colIdPickingErpSetting.Visible = true;
            this.colIdPickingErpSetting.VisibleIndex = 1;
            // 
            // colErpDocumentType
            // 
            this.colErpDocumentType.FieldName = "erp_document_type";
            this.colErpDocumentType.Name = "colErpDocumentType";
            this.colErpDocumentType.OptionsColumn.AllowEdit = false;
            this.colErpDocumentType.OptionsColumn.ReadOnly = true;
            this.colErpDocumentType.Visible = true;
            this.colErpDocumentType.VisibleIndex = 2;
            // 
            // colTitle
            // 
            this.colTitle.FieldName = "title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsColumn.ReadOnly = true;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 3;
            // 
            // colOutputIdDocumentErpSetting
            // 
            this.colOutputIdDocumentErpSetting.FieldName = "output_id_document_erp_setting";
            this.colOutputIdDocumentErpSetting.Name = "colOutputIdDocumentErpSetting";
            this.colOutputIdDocumentErpSetting.Visible = true;
            this.colOutputIdDocumentErpSetting.VisibleIndex = 4;
            // 
            // tabCargoList
            // 
            this.tabCargoList.Caption = "Tovorni list";
            this.tabCargoList.Controls.Add(this.layoutControl2);
            this.tabCargoList.Name = "tabCargoList";
            this.tabCargoList.PageText = "";
            this.tabCargoList.Size = new System.Drawing.Size(1195, 582);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.cbeCargoListCheckProductOvership);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(1195, 582);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // cbeCargoListCheckProductOvership
            // 
            this.cbeCargoListCheckProductOvership.EditValue = 0;
            this.cbeCargoListCheckProductOvership.Location = new System.Drawing.Point(364, 12);
            this.cbeCargoListCheckProductOvership.Name = "cbeCargoListCheckProductOvership";
            this.cbeCargoListCheckProductOvership.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeCargoListCheckProductOvership.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCargoListCheckProductOvership.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeCargoListCheckProductOvership.Size = new System.Drawing.Size(819, 20);
            this.cbeCargoListCheckProductOvership.StyleController = this.layoutControl2;
            this.cbeCargoListCheckProductOvership.TabIndex = 0;
            this.cbeCargoListCheckProductOvership.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeCargoListCheckProductOvership_EditValueChanging);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCheckExceededAmountsCargoList,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1195, 582);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciCheckExceededAmountsCargoList
            // 
            this.lciCheckExceededAmountsCargoList.Control = this.cbeCargoListCheckProductOvership;
            this.lciCheckExceededAmountsCargoList.Location = new System.Drawing.Point(0, 0);
            this.lciCheckExceededAmountsCargoList.Name = "lciCheckExceededAmountsCargoList";
            this.lciCheckExceededAmountsCargoList.Size = new System.Drawing.Size(1175, 24);
            this.lciCheckExceededAmountsCargoList.Text = "Preverjanje prekoračitve poslanih količin glede na naročila dobaviteljem";
            this.lciCheckExceededAmountsCargoList.TextSize = new System.Drawing.Size(340, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1175, 538);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabOrderImportExport
            // 
            this.tabOrderImportExport.Caption = "Uvoz / izvoz";
            this.tabOrderImportExport.Controls.Add(this.layoutControl3);
            this.tabOrderImportExport.Name = "tabOrderImportExport";
            this.tabOrderImportExport.Size = new System.Drawing.Size(1195, 582);
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.ceOverwriteSAOPDocumentWithPOD);
            this.layoutControl3.Controls.Add(this.teNextWarehouseMove);
            this.layoutControl3.Controls.Add(this.ceExportDocumentAsIssueWithConsignmentWarehouse);
            this.layoutControl3.Controls.Add(this.ceExportPositionNoteToSaopWorkOrder);
            this.layoutControl3.Controls.Add(this.panelControl3);
            this.layoutControl3.Controls.Add(this.ceChangeLinkedWorkOrderStatus);
            this.layoutControl3.Controls.Add(this.ceDisableAutomaticPostingInErp);
            this.layoutControl3.Controls.Add(this.ceCloseErpDocumentOnExport);
            this.layoutControl3.Controls.Add(this.ceBlockExport);
            this.layoutControl3.Controls.Add(this.ceDefaultOrderConfirmStatus);
            this.layoutControl3.Controls.Add(this.ceConvertReceiveToSaleOnExport);
            this.layoutControl3.Controls.Add(this.ceSaopShipping);
            this.layoutControl3.Controls.Add(this.ceImportEmptyDocument);
            this.layoutControl3.Controls.Add(this.ceExportDocumentNoteToSaopWorkOrder);
            this.layoutControl3.Controls.Add(this.teAddWarehouseReceipt);
            this.layoutControl3.Controls.Add(this.teDocumentTypeForAddDocument);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(1195, 582);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // ceOverwriteSAOPDocumentWithPOD
            // 
            this.ceOverwriteSAOPDocumentWithPOD.Location = new System.Drawing.Point(24, 354);
            this.ceOverwriteSAOPDocumentWithPOD.Name = "ceOverwriteSAOPDocumentWithPOD";
            this.ceOverwriteSAOPDocumentWithPOD.Properties.Caption = "SAOP: Povozi SAOP dokument s POD podpisanim dokumentom";
            this.ceOverwriteSAOPDocumentWithPOD.Size = new System.Drawing.Size(1147, 20);
            this.ceOverwriteSAOPDocumentWithPOD.StyleController = this.layoutControl3;
            this.ceOverwriteSAOPDocumentWithPOD.TabIndex = 34;
            this.ceOverwriteSAOPDocumentWithPOD.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceOverwriteSAOPDocumentWithPOD_EditValueChanging);
            // 
            // teNextWarehouseMove
            // 
            this.teNextWarehouseMove.Location = new System.Drawing.Point(327, 426);
            this.teNextWarehouseMove.Name = "teNextWarehouseMove";
            this.teNextWarehouseMove.Size = new System.Drawing.Size(844, 20);
            this.teNextWarehouseMove.StyleController = this.layoutControl3;
            this.teNextWarehouseMove.TabIndex = 33;
            this.teNextWarehouseMove.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teNextWarehouseMove_EditValueChanging);
            // 
            // ceExportDocumentAsIssueWithConsignmentWarehouse
            // 
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.Location = new System.Drawing.Point(24, 330);
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.Name = "ceExportDocumentAsIssueWithConsignmentWarehouse";
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.Properties.Caption = "SAOP: Izvozi kot izdajo s konsignacijskim skladiščem.";
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.Size = new System.Drawing.Size(1147, 20);
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.StyleController = this.layoutControl3;
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.TabIndex = 32;
            this.ceExportDocumentAsIssueWithConsignmentWarehouse.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceExportDocumentAsIssueWithConsignmentWarehouse_EditValueChanging);
            // 
            // ceExportPositionNoteToSaopWorkOrder
            // 
            this.ceExportPositionNoteToSaopWorkOrder.Location = new System.Drawing.Point(24, 282);
            this.ceExportPositionNoteToSaopWorkOrder.Name = "ceExportPositionNoteToSaopWorkOrder";
            this.ceExportPositionNoteToSaopWorkOrder.Properties.Caption = "SAOP: Izvozi opombo na poziciji v polje delovni nalog";
            this.ceExportPositionNoteToSaopWorkOrder.Size = new System.Drawing.Size(1147, 20);
            this.ceExportPositionNoteToSaopWorkOrder.StyleController = this.layoutControl3;
            this.ceExportPositionNoteToSaopWorkOrder.TabIndex = 30;
            this.ceExportPositionNoteToSaopWorkOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceExportPositionNoteToSaopWorkOrder_EditValueChanging);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.lblExportPositionOrder);
            this.panelControl3.Controls.Add(this.cbeExportPositionOrder);
            this.panelControl3.Location = new System.Drawing.Point(24, 450);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1147, 79);
            this.panelControl3.TabIndex = 29;
            // 
            // lblExportPositionOrder
            // 
            this.lblExportPositionOrder.Location = new System.Drawing.Point(222, 3);
            this.lblExportPositionOrder.Name = "lblExportPositionOrder";
            this.lblExportPositionOrder.Size = new System.Drawing.Size(111, 13);
            this.lblExportPositionOrder.TabIndex = 1;
            this.lblExportPositionOrder.Text = "Vrstni red izvoza pozicij";
            // 
            // cbeExportPositionOrder
            // 
            this.cbeExportPositionOrder.Location = new System.Drawing.Point(0, 0);
            this.cbeExportPositionOrder.Name = "cbeExportPositionOrder";
            this.cbeExportPositionOrder.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbeExportPositionOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeExportPositionOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeExportPositionOrder.Size = new System.Drawing.Size(216, 20);
            this.cbeExportPositionOrder.TabIndex = 0;
            this.cbeExportPositionOrder.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbeExportPositionOrder_EditValueChanging);
            // 
            // ceChangeLinkedWorkOrderStatus
            // 
            this.ceChangeLinkedWorkOrderStatus.Location = new System.Drawing.Point(24, 234);
            this.ceChangeLinkedWorkOrderStatus.Name = "ceChangeLinkedWorkOrderStatus";
            this.ceChangeLinkedWorkOrderStatus.Properties.Caption = "Spremeni status povezanim delovnim nalogom";
            this.ceChangeLinkedWorkOrderStatus.Size = new System.Drawing.Size(1147, 20);
            this.ceChangeLinkedWorkOrderStatus.StyleController = this.layoutControl3;
            this.ceChangeLinkedWorkOrderStatus.TabIndex = 25;
            this.ceChangeLinkedWorkOrderStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceChangeLinkedWorkOrderStatus_EditValueChanging);
            // 
            // ceDisableAutomaticPostingInErp
            // 
            this.ceDisableAutomaticPostingInErp.Location = new System.Drawing.Point(24, 210);
            this.ceDisableAutomaticPostingInErp.Name = "ceDisableAutomaticPostingInErp";
            this.ceDisableAutomaticPostingInErp.Properties.Caption = "Izklopi samodejno knjiženje zaloge v računovodskem programu";
            this.ceDisableAutomaticPostingInErp.Size = new System.Drawing.Size(1147, 20);
            this.ceDisableAutomaticPostingInErp.StyleController = this.layoutControl3;
            this.ceDisableAutomaticPostingInErp.TabIndex = 24;
            this.ceDisableAutomaticPostingInErp.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDisableAutomaticPostingInErp_EditValueChanging);
            // 
            // ceCloseErpDocumentOnExport
            // 
            this.ceCloseErpDocumentOnExport.Location = new System.Drawing.Point(24, 186);
            this.ceCloseErpDocumentOnExport.Name = "ceCloseErpDocumentOnExport";
            this.ceCloseErpDocumentOnExport.Properties.Caption = "Zaključi dokument v računovodskem programu";
            this.ceCloseErpDocumentOnExport.Size = new System.Drawing.Size(1147, 20);
            this.ceCloseErpDocumentOnExport.StyleController = this.layoutControl3;
            this.ceCloseErpDocumentOnExport.TabIndex = 23;
            this.ceCloseErpDocumentOnExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceCloseErpDocumentOnExport_EditValueChanging);
            // 
            // ceBlockExport
            // 
            this.ceBlockExport.Location = new System.Drawing.Point(24, 138);
            this.ceBlockExport.Name = "ceBlockExport";
            this.ceBlockExport.Properties.Caption = "Blokiraj izvoz v ERP";
            this.ceBlockExport.Size = new System.Drawing.Size(1147, 20);
            this.ceBlockExport.StyleController = this.layoutControl3;
            this.ceBlockExport.TabIndex = 22;
            this.ceBlockExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceBlockExport_EditValueChanging);
            // 
            // ceDefaultOrderConfirmStatus
            // 
            this.ceDefaultOrderConfirmStatus.EditValue = true;
            this.ceDefaultOrderConfirmStatus.Location = new System.Drawing.Point(24, 45);
            this.ceDefaultOrderConfirmStatus.Name = "ceDefaultOrderConfirmStatus";
            this.ceDefaultOrderConfirmStatus.Properties.Caption = "Naročila ob uvozu dobijo privzeto potrjen status";
            this.ceDefaultOrderConfirmStatus.Size = new System.Drawing.Size(1147, 20);
            this.ceDefaultOrderConfirmStatus.StyleController = this.layoutControl3;
            this.ceDefaultOrderConfirmStatus.TabIndex = 4;
            this.ceDefaultOrderConfirmStatus.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceDefaultOrderConfirmStatus_EditValueChanging);
            // 
            // ceConvertReceiveToSaleOnExport
            // 
            this.ceConvertReceiveToSaleOnExport.Location = new System.Drawing.Point(24, 162);
            this.ceConvertReceiveToSaleOnExport.Name = "ceConvertReceiveToSaleOnExport";
            this.ceConvertReceiveToSaleOnExport.Properties.Caption = "Izvozi prevzem kot izdajo / izdajo kot prevzem z negativnimi količinami (vračila)" +
    "";
            this.ceConvertReceiveToSaleOnExport.Size = new System.Drawing.Size(1147, 20);
            this.ceConvertReceiveToSaleOnExport.StyleController = this.layoutControl3;
            this.ceConvertReceiveToSaleOnExport.TabIndex = 5;
            this.ceConvertReceiveToSaleOnExport.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceConvertReceiveToSaleOnExport_EditValueChanging);
            // 
            // ceSaopShipping
            // 
            this.ceSaopShipping.Location = new System.Drawing.Point(24, 258);
            this.ceSaopShipping.Name = "ceSaopShipping";
            this.ceSaopShipping.Properties.Caption = "SAOP: samodejno kreiraj račun ob izvozu odpreme";
            this.ceSaopShipping.Size = new System.Drawing.Size(1147, 20);
            this.ceSaopShipping.StyleController = this.layoutControl3;
            this.ceSaopShipping.TabIndex = 26;
            this.ceSaopShipping.Visible = false;
            this.ceSaopShipping.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSaopShipping_EditValueChanging);
            // 
            // ceImportEmptyDocument
            // 
            this.ceImportEmptyDocument.Location = new System.Drawing.Point(24, 69);
            this.ceImportEmptyDocument.Name = "ceImportEmptyDocument";
            this.ceImportEmptyDocument.Properties.Caption = "Uvoz praznih dokumentov";
            this.ceImportEmptyDocument.Size = new System.Drawing.Size(1147, 20);
        }
    }
}
