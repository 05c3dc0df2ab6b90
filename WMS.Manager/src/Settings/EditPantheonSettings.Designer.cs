namespace WMS.Manager.Settings
{
    partial class EditPantheonSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPantheonSettings));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.nOrderAmountAllowedDeviationTe = new DevExpress.XtraEditors.TextEdit();
            this.cDocTypeForDuplicateLinkTe = new DevExpress.XtraEditors.TextEdit();
            this.cForceUseDocumentTe = new DevExpress.XtraEditors.TextEdit();
            this.cFillOrderStatusFinishedTe = new DevExpress.XtraEditors.TextEdit();
            this.cFillOrderStatusTe = new DevExpress.XtraEditors.TextEdit();
            this.cCreateDocOnLineErrorTe = new DevExpress.XtraEditors.TextEdit();
            this.cFillClerkMoveTe = new DevExpress.XtraEditors.TextEdit();
            this.cFillClerkOrderTe = new DevExpress.XtraEditors.TextEdit();
            this.cSortItemTe = new DevExpress.XtraEditors.TextEdit();
            this.cDocContTe = new DevExpress.XtraEditors.TextEdit();
            this.cFieldPayMethodTe = new DevExpress.XtraEditors.TextEdit();
            this.cCostDrvExpectTe = new DevExpress.XtraEditors.TextEdit();
            this.cFieldCostDrvTe = new DevExpress.XtraEditors.TextEdit();
            this.cHeadStatusMoveTe = new DevExpress.XtraEditors.TextEdit();
            this.cHeadStatusOrderTe = new DevExpress.XtraEditors.TextEdit();
            this.cIsNegStockTe = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cIsNegStockLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cHeadStatusOrderLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cHeadStatusMoveLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFieldCostDrvLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cCostDrvExpectLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFieldPayMethodLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cDocContLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cSortItemLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFillClerkOrderLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFillClerkMoveLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cCreateDocOnLineErrorLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFillOrderStatusLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cFillOrderStatusFinishedLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cForceUseDocumentLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.cDocTypeForDuplicateLinkLci = new DevExpress.XtraLayout.LayoutControlItem();
            this.nOrderAmountAllowedDeviationLci = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOrderAmountAllowedDeviationTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocTypeForDuplicateLinkTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cForceUseDocumentTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusFinishedTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCreateDocOnLineErrorTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkMoveTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkOrderTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSortItemTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocContTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldPayMethodTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCostDrvExpectTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldCostDrvTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusMoveTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusOrderTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cIsNegStockTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cIsNegStockLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusOrderLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusMoveLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldCostDrvLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCostDrvExpectLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldPayMethodLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocContLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSortItemLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkOrderLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkMoveLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCreateDocOnLineErrorLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusFinishedLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cForceUseDocumentLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocTypeForDuplicateLinkLci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOrderAmountAllowedDeviationLci)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nOrderAmountAllowedDeviationTe);
            this.layoutControl1.Controls.Add(this.cDocTypeForDuplicateLinkTe);
            this.layoutControl1.Controls.Add(this.cForceUseDocumentTe);
            this.layoutControl1.Controls.Add(this.cFillOrderStatusFinishedTe);
            this.layoutControl1.Controls.Add(this.cFillOrderStatusTe);
            this.layoutControl1.Controls.Add(this.cCreateDocOnLineErrorTe);
            this.layoutControl1.Controls.Add(this.cFillClerkMoveTe);
            this.layoutControl1.Controls.Add(this.cFillClerkOrderTe);
            this.layoutControl1.Controls.Add(this.cSortItemTe);
            this.layoutControl1.Controls.Add(this.cDocContTe);
            this.layoutControl1.Controls.Add(this.cFieldPayMethodTe);
            this.layoutControl1.Controls.Add(this.cCostDrvExpectTe);
            this.layoutControl1.Controls.Add(this.cFieldCostDrvTe);
            this.layoutControl1.Controls.Add(this.cHeadStatusMoveTe);
            this.layoutControl1.Controls.Add(this.cHeadStatusOrderTe);
            this.layoutControl1.Controls.Add(this.cIsNegStockTe);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(55, 147, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(807, 440);
            this.layoutControl1.TabIndex = 8;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // nOrderAmountAllowedDeviationTe
            // 
            this.nOrderAmountAllowedDeviationTe.Location = new System.Drawing.Point(168, 372);
            this.nOrderAmountAllowedDeviationTe.Name = "nOrderAmountAllowedDeviationTe";
            this.nOrderAmountAllowedDeviationTe.Size = new System.Drawing.Size(627, 20);
            this.nOrderAmountAllowedDeviationTe.StyleController = this.layoutControl1;
            this.nOrderAmountAllowedDeviationTe.TabIndex = 22;
            // 
            // cDocTypeForDuplicateLinkTe
            // 
            this.cDocTypeForDuplicateLinkTe.Location = new System.Drawing.Point(168, 348);
            this.cDocTypeForDuplicateLinkTe.Margin = new System.Windows.Forms.Padding(2);
            this.cDocTypeForDuplicateLinkTe.Name = "cDocTypeForDuplicateLinkTe";
            this.cDocTypeForDuplicateLinkTe.Size = new System.Drawing.Size(627, 20);
            this.cDocTypeForDuplicateLinkTe.StyleController = this.layoutControl1;
            this.cDocTypeForDuplicateLinkTe.TabIndex = 21;
            // 
            // cForceUseDocumentTe
            // 
            this.cForceUseDocumentTe.Location = new System.Drawing.Point(168, 324);
            this.cForceUseDocumentTe.Margin = new System.Windows.Forms.Padding(2);
            this.cForceUseDocumentTe.Name = "cForceUseDocumentTe";
            this.cForceUseDocumentTe.Size = new System.Drawing.Size(627, 20);
            this.cForceUseDocumentTe.StyleController = this.layoutControl1;
            this.cForceUseDocumentTe.TabIndex = 20;
            // 
            // cFillOrderStatusFinishedTe
            // 
            this.cFillOrderStatusFinishedTe.Location = new System.Drawing.Point(168, 300);
            this.cFillOrderStatusFinishedTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFillOrderStatusFinishedTe.Name = "cFillOrderStatusFinishedTe";
            this.cFillOrderStatusFinishedTe.Size = new System.Drawing.Size(627, 20);
            this.cFillOrderStatusFinishedTe.StyleController = this.layoutControl1;
            this.cFillOrderStatusFinishedTe.TabIndex = 19;
            // 
            // cFillOrderStatusTe
            // 
            this.cFillOrderStatusTe.Location = new System.Drawing.Point(168, 276);
            this.cFillOrderStatusTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFillOrderStatusTe.Name = "cFillOrderStatusTe";
            this.cFillOrderStatusTe.Size = new System.Drawing.Size(627, 20);
            this.cFillOrderStatusTe.StyleController = this.layoutControl1;
            this.cFillOrderStatusTe.TabIndex = 18;
            // 
            // cCreateDocOnLineErrorTe
            // 
            this.cCreateDocOnLineErrorTe.Location = new System.Drawing.Point(168, 252);
            this.cCreateDocOnLineErrorTe.Margin = new System.Windows.Forms.Padding(2);
            this.cCreateDocOnLineErrorTe.Name = "cCreateDocOnLineErrorTe";
            this.cCreateDocOnLineErrorTe.Size = new System.Drawing.Size(627, 20);
            this.cCreateDocOnLineErrorTe.StyleController = this.layoutControl1;
            this.cCreateDocOnLineErrorTe.TabIndex = 17;
            // 
            // cFillClerkMoveTe
            // 
            this.cFillClerkMoveTe.Location = new System.Drawing.Point(168, 228);
            this.cFillClerkMoveTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFillClerkMoveTe.Name = "cFillClerkMoveTe";
            this.cFillClerkMoveTe.Size = new System.Drawing.Size(627, 20);
            this.cFillClerkMoveTe.StyleController = this.layoutControl1;
            this.cFillClerkMoveTe.TabIndex = 16;
            // 
            // cFillClerkOrderTe
            // 
            this.cFillClerkOrderTe.Location = new System.Drawing.Point(168, 204);
            this.cFillClerkOrderTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFillClerkOrderTe.Name = "cFillClerkOrderTe";
            this.cFillClerkOrderTe.Size = new System.Drawing.Size(627, 20);
            this.cFillClerkOrderTe.StyleController = this.layoutControl1;
            this.cFillClerkOrderTe.TabIndex = 15;
            // 
            // cSortItemTe
            // 
            this.cSortItemTe.Location = new System.Drawing.Point(168, 180);
            this.cSortItemTe.Margin = new System.Windows.Forms.Padding(2);
            this.cSortItemTe.Name = "cSortItemTe";
            this.cSortItemTe.Size = new System.Drawing.Size(627, 20);
            this.cSortItemTe.StyleController = this.layoutControl1;
            this.cSortItemTe.TabIndex = 14;
            // 
            // cDocContTe
            // 
            this.cDocContTe.Location = new System.Drawing.Point(168, 156);
            this.cDocContTe.Margin = new System.Windows.Forms.Padding(2);
            this.cDocContTe.Name = "cDocContTe";
            this.cDocContTe.Size = new System.Drawing.Size(627, 20);
            this.cDocContTe.StyleController = this.layoutControl1;
            this.cDocContTe.TabIndex = 13;
            // 
            // cFieldPayMethodTe
            // 
            this.cFieldPayMethodTe.Location = new System.Drawing.Point(168, 132);
            this.cFieldPayMethodTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFieldPayMethodTe.Name = "cFieldPayMethodTe";
            this.cFieldPayMethodTe.Size = new System.Drawing.Size(627, 20);
            this.cFieldPayMethodTe.StyleController = this.layoutControl1;
            this.cFieldPayMethodTe.TabIndex = 12;
            // 
            // cCostDrvExpectTe
            // 
            this.cCostDrvExpectTe.Location = new System.Drawing.Point(168, 108);
            this.cCostDrvExpectTe.Margin = new System.Windows.Forms.Padding(2);
            this.cCostDrvExpectTe.Name = "cCostDrvExpectTe";
            this.cCostDrvExpectTe.Size = new System.Drawing.Size(627, 20);
            this.cCostDrvExpectTe.StyleController = this.layoutControl1;
            this.cCostDrvExpectTe.TabIndex = 11;
            // 
            // cFieldCostDrvTe
            // 
            this.cFieldCostDrvTe.Location = new System.Drawing.Point(168, 84);
            this.cFieldCostDrvTe.Margin = new System.Windows.Forms.Padding(2);
            this.cFieldCostDrvTe.Name = "cFieldCostDrvTe";
            this.cFieldCostDrvTe.Size = new System.Drawing.Size(627, 20);
            this.cFieldCostDrvTe.StyleController = this.layoutControl1;
            this.cFieldCostDrvTe.TabIndex = 10;
            // 
            // cHeadStatusMoveTe
            // 
            this.cHeadStatusMoveTe.Location = new System.Drawing.Point(168, 60);
            this.cHeadStatusMoveTe.Margin = new System.Windows.Forms.Padding(2);
            this.cHeadStatusMoveTe.Name = "cHeadStatusMoveTe";
            this.cHeadStatusMoveTe.Size = new System.Drawing.Size(627, 20);
            this.cHeadStatusMoveTe.StyleController = this.layoutControl1;
            this.cHeadStatusMoveTe.TabIndex = 9;
            // 
            // cHeadStatusOrderTe
            // 
            this.cHeadStatusOrderTe.Location = new System.Drawing.Point(168, 36);
            this.cHeadStatusOrderTe.Margin = new System.Windows.Forms.Padding(2);
            this.cHeadStatusOrderTe.Name = "cHeadStatusOrderTe";
            this.cHeadStatusOrderTe.Size = new System.Drawing.Size(627, 20);
            this.cHeadStatusOrderTe.StyleController = this.layoutControl1;
            this.cHeadStatusOrderTe.TabIndex = 8;
            // 
            // cIsNegStockTe
            // 
            this.cIsNegStockTe.EditValue = "";
            this.cIsNegStockTe.Location = new System.Drawing.Point(168, 12);
            this.cIsNegStockTe.Margin = new System.Windows.Forms.Padding(2);
            this.cIsNegStockTe.Name = "cIsNegStockTe";
            this.cIsNegStockTe.Size = new System.Drawing.Size(627, 20);
            this.cIsNegStockTe.StyleController = this.layoutControl1;
            this.cIsNegStockTe.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(386, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Prekliči";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(402, 406);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(393, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Shrani";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.emptySpaceItem1,
            this.cIsNegStockLci,
            this.cHeadStatusOrderLci,
            this.cHeadStatusMoveLci,
            this.cFieldCostDrvLci,
            this.cCostDrvExpectLci,
            this.cFieldPayMethodLci,
            this.cDocContLci,
            this.cSortItemLci,
            this.cFillClerkOrderLci,
            this.cFillClerkMoveLci,
            this.cCreateDocOnLineErrorLci,
            this.cFillOrderStatusLci,
            this.cFillOrderStatusFinishedLci,
            this.cForceUseDocumentLci,
            this.cDocTypeForDuplicateLinkLci,
            this.nOrderAmountAllowedDeviationLci});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(807, 440);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.btnCancel;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 394);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(390, 26);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnSave;
            this.layoutControlItem18.Location = new System.Drawing.Point(390, 394);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(397, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 384);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(787, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cIsNegStockLci
            // 
            this.cIsNegStockLci.Control = this.cIsNegStockTe;
            this.cIsNegStockLci.Location = new System.Drawing.Point(0, 0);
            this.cIsNegStockLci.Name = "cIsNegStockLci";
            this.cIsNegStockLci.Size = new System.Drawing.Size(787, 24);
            this.cIsNegStockLci.Text = "cIsNegStock";
            this.cIsNegStockLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cHeadStatusOrderLci
            // 
            this.cHeadStatusOrderLci.Control = this.cHeadStatusOrderTe;
            this.cHeadStatusOrderLci.Location = new System.Drawing.Point(0, 24);
            this.cHeadStatusOrderLci.Name = "cHeadStatusOrderLci";
            this.cHeadStatusOrderLci.Size = new System.Drawing.Size(787, 24);
            this.cHeadStatusOrderLci.Text = "cHeadStatusOrder";
            this.cHeadStatusOrderLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cHeadStatusMoveLci
            // 
            this.cHeadStatusMoveLci.Control = this.cHeadStatusMoveTe;
            this.cHeadStatusMoveLci.Location = new System.Drawing.Point(0, 48);
            this.cHeadStatusMoveLci.Name = "cHeadStatusMoveLci";
            this.cHeadStatusMoveLci.Size = new System.Drawing.Size(787, 24);
            this.cHeadStatusMoveLci.Text = "cHeadStatusMove";
            this.cHeadStatusMoveLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFieldCostDrvLci
            // 
            this.cFieldCostDrvLci.Control = this.cFieldCostDrvTe;
            this.cFieldCostDrvLci.Location = new System.Drawing.Point(0, 72);
            this.cFieldCostDrvLci.Name = "cFieldCostDrvLci";
            this.cFieldCostDrvLci.Size = new System.Drawing.Size(787, 24);
            this.cFieldCostDrvLci.Text = "cFieldCostDrv";
            this.cFieldCostDrvLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cCostDrvExpectLci
            // 
            this.cCostDrvExpectLci.Control = this.cCostDrvExpectTe;
            this.cCostDrvExpectLci.Location = new System.Drawing.Point(0, 96);
            this.cCostDrvExpectLci.Name = "cCostDrvExpectLci";
            this.cCostDrvExpectLci.Size = new System.Drawing.Size(787, 24);
            this.cCostDrvExpectLci.Text = "cCostDrvExpect";
            this.cCostDrvExpectLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFieldPayMethodLci
            // 
            this.cFieldPayMethodLci.Control = this.cFieldPayMethodTe;
            this.cFieldPayMethodLci.Location = new System.Drawing.Point(0, 120);
            this.cFieldPayMethodLci.Name = "cFieldPayMethodLci";
            this.cFieldPayMethodLci.Size = new System.Drawing.Size(787, 24);
            this.cFieldPayMethodLci.Text = "cFieldPayMethod";
            this.cFieldPayMethodLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cDocContLci
            // 
            this.cDocContLci.Control = this.cDocContTe;
            this.cDocContLci.Location = new System.Drawing.Point(0, 144);
            this.cDocContLci.Name = "cDocContLci";
            this.cDocContLci.Size = new System.Drawing.Size(787, 24);
            this.cDocContLci.Text = "cDocCont";
            this.cDocContLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cSortItemLci
            // 
            this.cSortItemLci.Control = this.cSortItemTe;
            this.cSortItemLci.Location = new System.Drawing.Point(0, 168);
            this.cSortItemLci.Name = "cSortItemLci";
            this.cSortItemLci.Size = new System.Drawing.Size(787, 24);
            this.cSortItemLci.Text = "cSortItem";
            this.cSortItemLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFillClerkOrderLci
            // 
            this.cFillClerkOrderLci.Control = this.cFillClerkOrderTe;
            this.cFillClerkOrderLci.Location = new System.Drawing.Point(0, 192);
            this.cFillClerkOrderLci.Name = "cFillClerkOrderLci";
            this.cFillClerkOrderLci.Size = new System.Drawing.Size(787, 24);
            this.cFillClerkOrderLci.Text = "cFillClerkOrder";
            this.cFillClerkOrderLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFillClerkMoveLci
            // 
            this.cFillClerkMoveLci.Control = this.cFillClerkMoveTe;
            this.cFillClerkMoveLci.Location = new System.Drawing.Point(0, 216);
            this.cFillClerkMoveLci.Name = "cFillClerkMoveLci";
            this.cFillClerkMoveLci.Size = new System.Drawing.Size(787, 24);
            this.cFillClerkMoveLci.Text = "cFillClerkMove";
            this.cFillClerkMoveLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cCreateDocOnLineErrorLci
            // 
            this.cCreateDocOnLineErrorLci.Control = this.cCreateDocOnLineErrorTe;
            this.cCreateDocOnLineErrorLci.Location = new System.Drawing.Point(0, 240);
            this.cCreateDocOnLineErrorLci.Name = "cCreateDocOnLineErrorLci";
            this.cCreateDocOnLineErrorLci.Size = new System.Drawing.Size(787, 24);
            this.cCreateDocOnLineErrorLci.Text = "cCreateDocOnLineError";
            this.cCreateDocOnLineErrorLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFillOrderStatusLci
            // 
            this.cFillOrderStatusLci.Control = this.cFillOrderStatusTe;
            this.cFillOrderStatusLci.Location = new System.Drawing.Point(0, 264);
            this.cFillOrderStatusLci.Name = "cFillOrderStatusLci";
            this.cFillOrderStatusLci.Size = new System.Drawing.Size(787, 24);
            this.cFillOrderStatusLci.Text = "cFillOrderStatus";
            this.cFillOrderStatusLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cFillOrderStatusFinishedLci
            // 
            this.cFillOrderStatusFinishedLci.Control = this.cFillOrderStatusFinishedTe;
            this.cFillOrderStatusFinishedLci.Location = new System.Drawing.Point(0, 288);
            this.cFillOrderStatusFinishedLci.Name = "cFillOrderStatusFinishedLci";
            this.cFillOrderStatusFinishedLci.Size = new System.Drawing.Size(787, 24);
            this.cFillOrderStatusFinishedLci.Text = "cFillOrderStatusFinished";
            this.cFillOrderStatusFinishedLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cForceUseDocumentLci
            // 
            this.cForceUseDocumentLci.Control = this.cForceUseDocumentTe;
            this.cForceUseDocumentLci.Location = new System.Drawing.Point(0, 312);
            this.cForceUseDocumentLci.Name = "cForceUseDocumentLci";
            this.cForceUseDocumentLci.Size = new System.Drawing.Size(787, 24);
            this.cForceUseDocumentLci.Text = "cForceUseDocument";
            this.cForceUseDocumentLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // cDocTypeForDuplicateLinkLci
            // 
            this.cDocTypeForDuplicateLinkLci.Control = this.cDocTypeForDuplicateLinkTe;
            this.cDocTypeForDuplicateLinkLci.Location = new System.Drawing.Point(0, 336);
            this.cDocTypeForDuplicateLinkLci.Name = "cDocTypeForDuplicateLinkLci";
            this.cDocTypeForDuplicateLinkLci.Size = new System.Drawing.Size(787, 24);
            this.cDocTypeForDuplicateLinkLci.Text = "cDocTypeForDuplicateLink";
            this.cDocTypeForDuplicateLinkLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // nOrderAmountAllowedDeviationLci
            // 
            this.nOrderAmountAllowedDeviationLci.Control = this.nOrderAmountAllowedDeviationTe;
            this.nOrderAmountAllowedDeviationLci.Location = new System.Drawing.Point(0, 360);
            this.nOrderAmountAllowedDeviationLci.Name = "nOrderAmountAllowedDeviationLci";
            this.nOrderAmountAllowedDeviationLci.Size = new System.Drawing.Size(787, 24);
            this.nOrderAmountAllowedDeviationLci.Text = "nOrderAmountAllowedDeviation";
            this.nOrderAmountAllowedDeviationLci.TextSize = new System.Drawing.Size(153, 13);
            // 
            // EditPantheonSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(807, 440);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPantheonSettings";
            this.Text = "Pantheon nastavitve";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nOrderAmountAllowedDeviationTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocTypeForDuplicateLinkTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cForceUseDocumentTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusFinishedTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCreateDocOnLineErrorTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkMoveTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkOrderTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSortItemTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocContTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldPayMethodTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCostDrvExpectTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldCostDrvTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusMoveTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusOrderTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cIsNegStockTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cIsNegStockLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusOrderLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cHeadStatusMoveLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldCostDrvLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCostDrvExpectLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFieldPayMethodLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocContLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSortItemLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkOrderLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillClerkMoveLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCreateDocOnLineErrorLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFillOrderStatusFinishedLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cForceUseDocumentLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDocTypeForDuplicateLinkLci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOrderAmountAllowedDeviationLci)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit cHeadStatusMoveTe;
        private DevExpress.XtraEditors.TextEdit cHeadStatusOrderTe;
        private DevExpress.XtraEditors.TextEdit cIsNegStockTe;
        private DevExpress.XtraLayout.LayoutControlItem cIsNegStockLci;
        private DevExpress.XtraLayout.LayoutControlItem cHeadStatusOrderLci;
        private DevExpress.XtraLayout.LayoutControlItem cHeadStatusMoveLci;
        private DevExpress.XtraEditors.TextEdit cCostDrvExpectTe;
        private DevExpress.XtraEditors.TextEdit cFieldCostDrvTe;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem cFieldCostDrvLci;
        private DevExpress.XtraLayout.LayoutControlItem cCostDrvExpectLci;
        private DevExpress.XtraEditors.TextEdit cDocTypeForDuplicateLinkTe;
        private DevExpress.XtraEditors.TextEdit cForceUseDocumentTe;
        private DevExpress.XtraEditors.TextEdit cFillOrderStatusFinishedTe;
        private DevExpress.XtraEditors.TextEdit cFillOrderStatusTe;
        private DevExpress.XtraEditors.TextEdit cCreateDocOnLineErrorTe;
        private DevExpress.XtraEditors.TextEdit cFillClerkMoveTe;
        private DevExpress.XtraEditors.TextEdit cFillClerkOrderTe;
        private DevExpress.XtraEditors.TextEdit cSortItemTe;
        private DevExpress.XtraEditors.TextEdit cDocContTe;
        private DevExpress.XtraEditors.TextEdit cFieldPayMethodTe;
        private DevExpress.XtraLayout.LayoutControlItem cFieldPayMethodLci;
        private DevExpress.XtraLayout.LayoutControlItem cDocContLci;
        private DevExpress.XtraLayout.LayoutControlItem cSortItemLci;
        private DevExpress.XtraLayout.LayoutControlItem cFillClerkOrderLci;
        private DevExpress.XtraLayout.LayoutControlItem cFillClerkMoveLci;
        private DevExpress.XtraLayout.LayoutControlItem cCreateDocOnLineErrorLci;
        private DevExpress.XtraLayout.LayoutControlItem cFillOrderStatusLci;
        private DevExpress.XtraLayout.LayoutControlItem cFillOrderStatusFinishedLci;
        private DevExpress.XtraLayout.LayoutControlItem cForceUseDocumentLci;
        private DevExpress.XtraLayout.LayoutControlItem cDocTypeForDuplicateLinkLci;
        private DevExpress.XtraEditors.TextEdit nOrderAmountAllowedDeviationTe;
        private DevExpress.XtraLayout.LayoutControlItem nOrderAmountAllowedDeviationLci;
    }
}
