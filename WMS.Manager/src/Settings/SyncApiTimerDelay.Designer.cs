namespace WMS.Manager.Settings {
    public partial class SyncApiTimerDelay : DevExpress.XtraEditors.XtraForm {

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncApiTimerDelay));
            this.btnItemSerialReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnPaymentMethodReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeliveryMethodReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocPurchaseOrderReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocOrderReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnStockReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnWarehouseReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnItemReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubjectReset = new DevExpress.XtraEditors.SimpleButton();
            this.lblSimpleLog = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnItemSerial = new DevExpress.XtraEditors.SimpleButton();
            this.btnPaymentMethod = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeliveryMethod = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocPurchaseOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnStock = new DevExpress.XtraEditors.SimpleButton();
            this.btnWarehouse = new DevExpress.XtraEditors.SimpleButton();
            this.btnItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnSubject = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocPurchaseOrder = new DevExpress.XtraEditors.LabelControl();
            this.deDocPurchaseOrder = new DevExpress.XtraEditors.DateEdit();
            this.lblItemSerial = new DevExpress.XtraEditors.LabelControl();
            this.deItemSerial = new DevExpress.XtraEditors.DateEdit();
            this.lblPaymentMethod = new DevExpress.XtraEditors.LabelControl();
            this.dePaymentMethod = new DevExpress.XtraEditors.DateEdit();
            this.lblDeliveryMethod = new DevExpress.XtraEditors.LabelControl();
            this.deDeliveryMethod = new DevExpress.XtraEditors.DateEdit();
            this.lblDocOrder = new DevExpress.XtraEditors.LabelControl();
            this.deDocOrder = new DevExpress.XtraEditors.DateEdit();
            this.lblStock = new DevExpress.XtraEditors.LabelControl();
            this.deStock = new DevExpress.XtraEditors.DateEdit();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.deWarehouse = new DevExpress.XtraEditors.DateEdit();
            this.lblItem = new DevExpress.XtraEditors.LabelControl();
            this.deItem = new DevExpress.XtraEditors.DateEdit();
            this.lblSubject = new DevExpress.XtraEditors.LabelControl();
            this.deSubject = new DevExpress.XtraEditors.DateEdit();
            this.btnItemActiveOnlyReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnItemActiveOnly = new DevExpress.XtraEditors.SimpleButton();
            this.lblItemActiveOnly = new DevExpress.XtraEditors.LabelControl();
            this.deItemActiveOnly = new DevExpress.XtraEditors.DateEdit();
            this.teSubjectDelay = new DevExpress.XtraEditors.TextEdit();
            this.teItemDelay = new DevExpress.XtraEditors.TextEdit();
            this.teItemActiveOnlyDelay = new DevExpress.XtraEditors.TextEdit();
            this.teItemSerialDelay = new DevExpress.XtraEditors.TextEdit();
            this.teWarehouseDelay = new DevExpress.XtraEditors.TextEdit();
            this.teStockDelay = new DevExpress.XtraEditors.TextEdit();
            this.teDocOrderDelay = new DevExpress.XtraEditors.TextEdit();
            this.teDocPurchaseOrderDelay = new DevExpress.XtraEditors.TextEdit();
            this.teDeliveryMethodDelay = new DevExpress.XtraEditors.TextEdit();
            this.tePaymentMethodDelay = new DevExpress.XtraEditors.TextEdit();
            this.lblIntervalTitle = new DevExpress.XtraEditors.LabelControl();
            this.teProjectWorkOrderDelay = new DevExpress.XtraEditors.TextEdit();
            this.btnProjectWorkOrderReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnProjectWorkOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lblProjectWorkOrder = new DevExpress.XtraEditors.LabelControl();
            this.deProjectWorkOrder = new DevExpress.XtraEditors.DateEdit();
            this.teAnalyticDelay = new DevExpress.XtraEditors.TextEdit();
            this.btnAnalyticReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnalytic = new DevExpress.XtraEditors.SimpleButton();
            this.lblAnalytic = new DevExpress.XtraEditors.LabelControl();
            this.deAnalytic = new DevExpress.XtraEditors.DateEdit();
            this.teMeasurementUnit = new DevExpress.XtraEditors.TextEdit();
            this.btnMeasurementUnitReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnMeasurementUnit = new DevExpress.XtraEditors.SimpleButton();
            this.lblMeasurementUnit = new DevExpress.XtraEditors.LabelControl();
            this.deMeasurementUnit = new DevExpress.XtraEditors.DateEdit();
            this.teCustomerContact = new DevExpress.XtraEditors.TextEdit();
            this.btnCustomerContactReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerContact = new DevExpress.XtraEditors.SimpleButton();
            this.lblCustomerContact = new DevExpress.XtraEditors.LabelControl();
            this.deCustomerContact = new DevExpress.XtraEditors.DateEdit();
            this.teWorkOrder = new DevExpress.XtraEditors.TextEdit();
            this.btnWorkOrderReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnWorkeOrder = new DevExpress.XtraEditors.SimpleButton();
            this.lblWorkOrder = new DevExpress.XtraEditors.LabelControl();
            this.deWorkOrder = new DevExpress.XtraEditors.DateEdit();
            this.teCostCenter = new DevExpress.XtraEditors.TextEdit();
            this.teCostUnit = new DevExpress.XtraEditors.TextEdit();
            this.btnCostCenterReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnCostUnitReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnCostCenter = new DevExpress.XtraEditors.SimpleButton();
            this.btnCostUnit = new DevExpress.XtraEditors.SimpleButton();
            this.lblCostCenter = new DevExpress.XtraEditors.LabelControl();
            this.deCostCenter = new DevExpress.XtraEditors.DateEdit();
            this.lblCostUnit = new DevExpress.XtraEditors.LabelControl();
            this.deCostUnit = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocPurchaseOrder.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocPurchaseOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemSerial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePaymentMethod.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePaymentMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDeliveryMethod.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDeliveryMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocOrder.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStock.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWarehouse.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItem.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSubject.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemActiveOnly.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemActiveOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSubjectDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemActiveOnlyDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemSerialDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouseDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStockDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocOrderDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocPurchaseOrderDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryMethodDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentMethodDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProjectWorkOrderDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deProjectWorkOrder.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deProjectWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAnalyticDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deAnalytic.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deAnalytic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMeasurementUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMeasurementUnit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMeasurementUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCustomerContact.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCustomerContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWorkOrder.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWorkOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCostCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCostUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostCenter.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostUnit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostUnit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnItemSerialReset
            // 
            this.btnItemSerialReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItemSerialReset.Appearance.Options.UseFont = true;
            this.btnItemSerialReset.Appearance.Options.UseTextOptions = true;
            this.btnItemSerialReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItemSerialReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItemSerialReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSerialReset.ImageOptions.Image")));
            this.btnItemSerialReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItemSerialReset.Location = new System.Drawing.Point(479, 309);
            this.btnItemSerialReset.Name = "btnItemSerialReset";
            this.btnItemSerialReset.Size = new System.Drawing.Size(20, 20);
            this.btnItemSerialReset.TabIndex = 149;
            this.btnItemSerialReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnPaymentMethodReset
            // 
            this.btnPaymentMethodReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnPaymentMethodReset.Appearance.Options.UseFont = true;
            this.btnPaymentMethodReset.Appearance.Options.UseTextOptions = true;
            this.btnPaymentMethodReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPaymentMethodReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPaymentMethodReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaymentMethodReset.ImageOptions.Image")));
            this.btnPaymentMethodReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPaymentMethodReset.Location = new System.Drawing.Point(479, 204);
            this.btnPaymentMethodReset.Name = "btnPaymentMethodReset";
            this.btnPaymentMethodReset.Size = new System.Drawing.Size(20, 20);
            this.btnPaymentMethodReset.TabIndex = 148;
            this.btnPaymentMethodReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnDeliveryMethodReset
            // 
            this.btnDeliveryMethodReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDeliveryMethodReset.Appearance.Options.UseFont = true;
            this.btnDeliveryMethodReset.Appearance.Options.UseTextOptions = true;
            this.btnDeliveryMethodReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDeliveryMethodReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeliveryMethodReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliveryMethodReset.ImageOptions.Image")));
            this.btnDeliveryMethodReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeliveryMethodReset.Location = new System.Drawing.Point(479, 438);
            this.btnDeliveryMethodReset.Name = "btnDeliveryMethodReset";
            this.btnDeliveryMethodReset.Size = new System.Drawing.Size(20, 20);
            this.btnDeliveryMethodReset.TabIndex = 147;
            this.btnDeliveryMethodReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnDocPurchaseOrderReset
            // 
            this.btnDocPurchaseOrderReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDocPurchaseOrderReset.Appearance.Options.UseFont = true;
            this.btnDocPurchaseOrderReset.Appearance.Options.UseTextOptions = true;
            this.btnDocPurchaseOrderReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDocPurchaseOrderReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDocPurchaseOrderReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocPurchaseOrderReset.ImageOptions.Image")));
            this.btnDocPurchaseOrderReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocPurchaseOrderReset.Location = new System.Drawing.Point(479, 231);
            this.btnDocPurchaseOrderReset.Name = "btnDocPurchaseOrderReset";
            this.btnDocPurchaseOrderReset.Size = new System.Drawing.Size(20, 20);
            this.btnDocPurchaseOrderReset.TabIndex = 146;
            this.btnDocPurchaseOrderReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnDocOrderReset
            // 
            this.btnDocOrderReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDocOrderReset.Appearance.Options.UseFont = true;
            this.btnDocOrderReset.Appearance.Options.UseTextOptions = true;
            this.btnDocOrderReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDocOrderReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDocOrderReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocOrderReset.ImageOptions.Image")));
            this.btnDocOrderReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocOrderReset.Location = new System.Drawing.Point(479, 257);
            this.btnDocOrderReset.Name = "btnDocOrderReset";
            this.btnDocOrderReset.Size = new System.Drawing.Size(20, 20);
            this.btnDocOrderReset.TabIndex = 145;
            this.btnDocOrderReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnStockReset
            // 
            this.btnStockReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnStockReset.Appearance.Options.UseFont = true;
            this.btnStockReset.Appearance.Options.UseTextOptions = true;
            this.btnStockReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnStockReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnStockReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStockReset.ImageOptions.Image")));
            this.btnStockReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnStockReset.Location = new System.Drawing.Point(479, 465);
            this.btnStockReset.Name = "btnStockReset";
            this.btnStockReset.Size = new System.Drawing.Size(20, 20);
            this.btnStockReset.TabIndex = 144;
            this.btnStockReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnWarehouseReset
            // 
            this.btnWarehouseReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnWarehouseReset.Appearance.Options.UseFont = true;
            this.btnWarehouseReset.Appearance.Options.UseTextOptions = true;
            this.btnWarehouseReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWarehouseReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnWarehouseReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWarehouseReset.ImageOptions.Image")));
            this.btnWarehouseReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWarehouseReset.Location = new System.Drawing.Point(479, 335);
            this.btnWarehouseReset.Name = "btnWarehouseReset";
            this.btnWarehouseReset.Size = new System.Drawing.Size(20, 20);
            this.btnWarehouseReset.TabIndex = 143;
            this.btnWarehouseReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnItemReset
            // 
            this.btnItemReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItemReset.Appearance.Options.UseFont = true;
            this.btnItemReset.Appearance.Options.UseTextOptions = true;
            this.btnItemReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItemReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItemReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemReset.ImageOptions.Image")));
            this.btnItemReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItemReset.Location = new System.Drawing.Point(479, 75);
            this.btnItemReset.Name = "btnItemReset";
            this.btnItemReset.Size = new System.Drawing.Size(20, 20);
            this.btnItemReset.TabIndex = 142;
            this.btnItemReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnSubjectReset
            // 
            this.btnSubjectReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSubjectReset.Appearance.Options.UseFont = true;
            this.btnSubjectReset.Appearance.Options.UseTextOptions = true;
            this.btnSubjectReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSubjectReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSubjectReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSubjectReset.ImageOptions.Image")));
            this.btnSubjectReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSubjectReset.Location = new System.Drawing.Point(479, 361);
            this.btnSubjectReset.Name = "btnSubjectReset";
            this.btnSubjectReset.Size = new System.Drawing.Size(20, 20);
            this.btnSubjectReset.TabIndex = 141;
            this.btnSubjectReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // lblSimpleLog
            // 
            this.lblSimpleLog.Appearance.Options.UseTextOptions = true;
            this.lblSimpleLog.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblSimpleLog.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSimpleLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSimpleLog.Location = new System.Drawing.Point(0, 489);
            this.lblSimpleLog.Name = "lblSimpleLog";
            this.lblSimpleLog.Size = new System.Drawing.Size(509, 19);
            this.lblSimpleLog.TabIndex = 140;
            this.lblSimpleLog.Text = "< zadnja sprememba >";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Appearance.Options.UseTextOptions = true;
            this.btnRefresh.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRefresh.Location = new System.Drawing.Point(112, 23);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(20, 20);
            this.btnRefresh.TabIndex = 139;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnItemSerial
            // 
            this.btnItemSerial.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItemSerial.Appearance.Options.UseFont = true;
            this.btnItemSerial.Appearance.Options.UseTextOptions = true;
            this.btnItemSerial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItemSerial.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItemSerial.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSerial.ImageOptions.Image")));
            this.btnItemSerial.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItemSerial.Location = new System.Drawing.Point(454, 309);
            this.btnItemSerial.Name = "btnItemSerial";
            this.btnItemSerial.Size = new System.Drawing.Size(20, 20);
            this.btnItemSerial.TabIndex = 135;
            this.btnItemSerial.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnPaymentMethod
            // 
            this.btnPaymentMethod.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnPaymentMethod.Appearance.Options.UseFont = true;
            this.btnPaymentMethod.Appearance.Options.UseTextOptions = true;
            this.btnPaymentMethod.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPaymentMethod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnPaymentMethod.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPaymentMethod.ImageOptions.Image")));
            this.btnPaymentMethod.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnPaymentMethod.Location = new System.Drawing.Point(454, 204);
            this.btnPaymentMethod.Name = "btnPaymentMethod";
            this.btnPaymentMethod.Size = new System.Drawing.Size(20, 20);
            this.btnPaymentMethod.TabIndex = 134;
            this.btnPaymentMethod.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnDeliveryMethod
            // 
            this.btnDeliveryMethod.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDeliveryMethod.Appearance.Options.UseFont = true;
            this.btnDeliveryMethod.Appearance.Options.UseTextOptions = true;
            this.btnDeliveryMethod.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDeliveryMethod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeliveryMethod.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliveryMethod.ImageOptions.Image")));
            this.btnDeliveryMethod.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeliveryMethod.Location = new System.Drawing.Point(454, 438);
            this.btnDeliveryMethod.Name = "btnDeliveryMethod";
            this.btnDeliveryMethod.Size = new System.Drawing.Size(20, 20);
            this.btnDeliveryMethod.TabIndex = 133;
            this.btnDeliveryMethod.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnDocPurchaseOrder
            // 
            this.btnDocPurchaseOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDocPurchaseOrder.Appearance.Options.UseFont = true;
            this.btnDocPurchaseOrder.Appearance.Options.UseTextOptions = true;
            this.btnDocPurchaseOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDocPurchaseOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDocPurchaseOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocPurchaseOrder.ImageOptions.Image")));
            this.btnDocPurchaseOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocPurchaseOrder.Location = new System.Drawing.Point(454, 231);
            this.btnDocPurchaseOrder.Name = "btnDocPurchaseOrder";
            this.btnDocPurchaseOrder.Size = new System.Drawing.Size(20, 20);
            this.btnDocPurchaseOrder.TabIndex = 132;
            this.btnDocPurchaseOrder.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnDocOrder
            // 
            this.btnDocOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnDocOrder.Appearance.Options.UseFont = true;
            this.btnDocOrder.Appearance.Options.UseTextOptions = true;
            this.btnDocOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDocOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDocOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDocOrder.ImageOptions.Image")));
            this.btnDocOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDocOrder.Location = new System.Drawing.Point(454, 257);
            this.btnDocOrder.Name = "btnDocOrder";
            this.btnDocOrder.Size = new System.Drawing.Size(20, 20);
            this.btnDocOrder.TabIndex = 131;
            this.btnDocOrder.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnStock
            // 
            this.btnStock.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnStock.Appearance.Options.UseFont = true;
            this.btnStock.Appearance.Options.UseTextOptions = true;
            this.btnStock.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnStock.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnStock.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnStock.ImageOptions.Image")));
            this.btnStock.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnStock.Location = new System.Drawing.Point(454, 465);
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new System.Drawing.Size(20, 20);
            this.btnStock.TabIndex = 130;
            this.btnStock.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnWarehouse
            // 
            this.btnWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnWarehouse.Appearance.Options.UseFont = true;
            this.btnWarehouse.Appearance.Options.UseTextOptions = true;
            this.btnWarehouse.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWarehouse.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnWarehouse.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWarehouse.ImageOptions.Image")));
            this.btnWarehouse.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWarehouse.Location = new System.Drawing.Point(454, 335);
            this.btnWarehouse.Name = "btnWarehouse";
            this.btnWarehouse.Size = new System.Drawing.Size(20, 20);
            this.btnWarehouse.TabIndex = 129;
            this.btnWarehouse.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnItem
            // 
            this.btnItem.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItem.Appearance.Options.UseFont = true;
            this.btnItem.Appearance.Options.UseTextOptions = true;
            this.btnItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItem.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItem.ImageOptions.Image")));
            this.btnItem.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItem.Location = new System.Drawing.Point(454, 75);
            this.btnItem.Name = "btnItem";
            this.btnItem.Size = new System.Drawing.Size(20, 20);
            this.btnItem.TabIndex = 128;
            this.btnItem.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnSubject
            // 
            this.btnSubject.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnSubject.Appearance.Options.UseFont = true;
            this.btnSubject.Appearance.Options.UseTextOptions = true;
            this.btnSubject.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSubject.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSubject.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSubject.ImageOptions.Image")));
            this.btnSubject.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSubject.Location = new System.Drawing.Point(454, 361);
            this.btnSubject.Name = "btnSubject";
            this.btnSubject.Size = new System.Drawing.Size(20, 20);
            this.btnSubject.TabIndex = 127;
            this.btnSubject.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblDocPurchaseOrder
            // 
            this.lblDocPurchaseOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDocPurchaseOrder.Appearance.Options.UseFont = true;
            this.lblDocPurchaseOrder.Appearance.Options.UseTextOptions = true;
            this.lblDocPurchaseOrder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDocPurchaseOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDocPurchaseOrder.Location = new System.Drawing.Point(12, 234);
            this.lblDocPurchaseOrder.Name = "lblDocPurchaseOrder";
            this.lblDocPurchaseOrder.Size = new System.Drawing.Size(120, 14);
            this.lblDocPurchaseOrder.TabIndex = 126;
            this.lblDocPurchaseOrder.Text = "Naročila dobaviteljem:";
            // 
            // deDocPurchaseOrder
            // 
            this.deDocPurchaseOrder.EditValue = null;
            this.deDocPurchaseOrder.Location = new System.Drawing.Point(138, 231);
            this.deDocPurchaseOrder.Name = "deDocPurchaseOrder";
            this.deDocPurchaseOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDocPurchaseOrder.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDocPurchaseOrder.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDocPurchaseOrder.Properties.DisplayFormat.FormatString = "";
            this.deDocPurchaseOrder.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDocPurchaseOrder.Properties.EditFormat.FormatString = "";
            this.deDocPurchaseOrder.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDocPurchaseOrder.Properties.Mask.EditMask = "g";
            this.deDocPurchaseOrder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deDocPurchaseOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deDocPurchaseOrder.Size = new System.Drawing.Size(240, 20);
            this.deDocPurchaseOrder.TabIndex = 125;
            // 
            // lblItemSerial
            // 
            this.lblItemSerial.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblItemSerial.Appearance.Options.UseFont = true;
            this.lblItemSerial.Appearance.Options.UseTextOptions = true;
            this.lblItemSerial.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemSerial.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemSerial.Location = new System.Drawing.Point(12, 311);
            this.lblItemSerial.Name = "lblItemSerial";
            this.lblItemSerial.Size = new System.Drawing.Size(120, 14);
            this.lblItemSerial.TabIndex = 124;
            this.lblItemSerial.Text = "Serije artiklov:";
            // 
            // deItemSerial
            // 
            this.deItemSerial.EditValue = null;
            this.deItemSerial.Location = new System.Drawing.Point(138, 309);
            this.deItemSerial.Name = "deItemSerial";
            this.deItemSerial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItemSerial.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deItemSerial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItemSerial.Properties.DisplayFormat.FormatString = "";
            this.deItemSerial.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItemSerial.Properties.EditFormat.FormatString = "";
            this.deItemSerial.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItemSerial.Properties.Mask.EditMask = "g";
            this.deItemSerial.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deItemSerial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deItemSerial.Size = new System.Drawing.Size(240, 20);
            this.deItemSerial.TabIndex = 123;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblPaymentMethod.Appearance.Options.UseFont = true;
            this.lblPaymentMethod.Appearance.Options.UseTextOptions = true;
            this.lblPaymentMethod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPaymentMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPaymentMethod.Location = new System.Drawing.Point(12, 207);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(120, 14);
            this.lblPaymentMethod.TabIndex = 122;
            this.lblPaymentMethod.Text = "Način plačila:";
            // 
            // dePaymentMethod
            // 
            this.dePaymentMethod.EditValue = null;
            this.dePaymentMethod.Location = new System.Drawing.Point(138, 205);
            this.dePaymentMethod.Name = "dePaymentMethod";
            this.dePaymentMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePaymentMethod.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dePaymentMethod.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePaymentMethod.Properties.DisplayFormat.FormatString = "";
            this.dePaymentMethod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dePaymentMethod.Properties.EditFormat.FormatString = "";
            this.dePaymentMethod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dePaymentMethod.Properties.Mask.EditMask = "g";
            this.dePaymentMethod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.dePaymentMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dePaymentMethod.Size = new System.Drawing.Size(240, 20);
            this.dePaymentMethod.TabIndex = 121;
            // 
            // lblDeliveryMethod
            // 
            this.lblDeliveryMethod.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDeliveryMethod.Appearance.Options.UseFont = true;
            this.lblDeliveryMethod.Appearance.Options.UseTextOptions = true;
            this.lblDeliveryMethod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeliveryMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeliveryMethod.Location = new System.Drawing.Point(12, 441);
            this.lblDeliveryMethod.Name = "lblDeliveryMethod";
            this.lblDeliveryMethod.Size = new System.Drawing.Size(120, 14);
            this.lblDeliveryMethod.TabIndex = 120;
            this.lblDeliveryMethod.Text = "Vrsta dostave:";
            // 
            // deDeliveryMethod
            // 
            this.deDeliveryMethod.EditValue = null;
            this.deDeliveryMethod.Location = new System.Drawing.Point(138, 439);
            this.deDeliveryMethod.Name = "deDeliveryMethod";
            this.deDeliveryMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDeliveryMethod.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDeliveryMethod.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDeliveryMethod.Properties.DisplayFormat.FormatString = "";
            this.deDeliveryMethod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDeliveryMethod.Properties.EditFormat.FormatString = "";
            this.deDeliveryMethod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDeliveryMethod.Properties.Mask.EditMask = "g";
            this.deDeliveryMethod.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deDeliveryMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deDeliveryMethod.Size = new System.Drawing.Size(240, 20);
            this.deDeliveryMethod.TabIndex = 119;
            // 
            // lblDocOrder
            // 
            this.lblDocOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDocOrder.Appearance.Options.UseFont = true;
            this.lblDocOrder.Appearance.Options.UseTextOptions = true;
            this.lblDocOrder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDocOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDocOrder.Location = new System.Drawing.Point(12, 259);
            this.lblDocOrder.Name = "lblDocOrder";
            this.lblDocOrder.Size = new System.Drawing.Size(120, 14);
            this.lblDocOrder.TabIndex = 118;
            this.lblDocOrder.Text = "Naročila kupcem:";
            // 
            // deDocOrder
            // 
            this.deDocOrder.EditValue = null;
            this.deDocOrder.Location = new System.Drawing.Point(138, 257);
            this.deDocOrder.Name = "deDocOrder";
            this.deDocOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDocOrder.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deDocOrder.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDocOrder.Properties.DisplayFormat.FormatString = "";
            this.deDocOrder.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDocOrder.Properties.EditFormat.FormatString = "";
            this.deDocOrder.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDocOrder.Properties.Mask.EditMask = "g";
            this.deDocOrder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deDocOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deDocOrder.Size = new System.Drawing.Size(240, 20);
            this.deDocOrder.TabIndex = 117;
            // 
            // lblStock
            // 
            this.lblStock.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblStock.Appearance.Options.UseFont = true;
            this.lblStock.Appearance.Options.UseTextOptions = true;
            this.lblStock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStock.Location = new System.Drawing.Point(12, 467);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(120, 14);
            this.lblStock.TabIndex = 116;
            this.lblStock.Text = "Zaloga:";
            // 
            // deStock
            // 
            this.deStock.EditValue = null;
            this.deStock.Location = new System.Drawing.Point(138, 465);
            this.deStock.Name = "deStock";
            this.deStock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStock.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deStock.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStock.Properties.DisplayFormat.FormatString = "";
            this.deStock.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStock.Properties.EditFormat.FormatString = "";
            this.deStock.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deStock.Properties.Mask.EditMask = "g";
            this.deStock.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deStock.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deStock.Size = new System.Drawing.Size(240, 20);
            this.deStock.TabIndex = 115;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWarehouse.Appearance.Options.UseFont = true;
            this.lblWarehouse.Appearance.Options.UseTextOptions = true;
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWarehouse.Location = new System.Drawing.Point(12, 337);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(120, 14);
            this.lblWarehouse.TabIndex = 114;
            this.lblWarehouse.Text = "Skladišča:";
            // 
            // deWarehouse
            // 
            this.deWarehouse.EditValue = null;
            this.deWarehouse.Location = new System.Drawing.Point(138, 335);
            this.deWarehouse.Name = "deWarehouse";
            this.deWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deWarehouse.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deWarehouse.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deWarehouse.Properties.DisplayFormat.FormatString = "";
            this.deWarehouse.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deWarehouse.Properties.EditFormat.FormatString = "";
            this.deWarehouse.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deWarehouse.Properties.Mask.EditMask = "g";
            this.deWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deWarehouse.Size = new System.Drawing.Size(240, 20);
            this.deWarehouse.TabIndex = 113;
            // 
            // lblItem
            // 
            this.lblItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblItem.Appearance.Options.UseFont = true;
            this.lblItem.Appearance.Options.UseTextOptions = true;
            this.lblItem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItem.Location = new System.Drawing.Point(12, 77);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(120, 14);
            this.lblItem.TabIndex = 112;
            this.lblItem.Text = "Artikli:";
            // 
            // deItem
            // 
            this.deItem.EditValue = null;
            this.deItem.Location = new System.Drawing.Point(138, 76);
            this.deItem.Name = "deItem";
            this.deItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItem.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deItem.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItem.Properties.DisplayFormat.FormatString = "";
            this.deItem.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItem.Properties.EditFormat.FormatString = "";
            this.deItem.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItem.Properties.Mask.EditMask = "g";
            this.deItem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deItem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deItem.Size = new System.Drawing.Size(240, 20);
            this.deItem.TabIndex = 111;
            // 
            // lblSubject
            // 
            this.lblSubject.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSubject.Appearance.Options.UseFont = true;
            this.lblSubject.Appearance.Options.UseTextOptions = true;
            this.lblSubject.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSubject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSubject.Location = new System.Drawing.Point(12, 363);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(120, 14);
            this.lblSubject.TabIndex = 110;
            this.lblSubject.Text = "Stranke:";
            // 
            // deSubject
            // 
            this.deSubject.EditValue = null;
            this.deSubject.Location = new System.Drawing.Point(138, 361);
            this.deSubject.Name = "deSubject";
            this.deSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deSubject.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deSubject.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deSubject.Properties.DisplayFormat.FormatString = "";
            this.deSubject.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deSubject.Properties.EditFormat.FormatString = "";
            this.deSubject.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deSubject.Properties.Mask.EditMask = "g";
            this.deSubject.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deSubject.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deSubject.Size = new System.Drawing.Size(240, 20);
            this.deSubject.TabIndex = 109;
            // 
            // btnItemActiveOnlyReset
            // 
            this.btnItemActiveOnlyReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItemActiveOnlyReset.Appearance.Options.UseFont = true;
            this.btnItemActiveOnlyReset.Appearance.Options.UseTextOptions = true;
            this.btnItemActiveOnlyReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItemActiveOnlyReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItemActiveOnlyReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemActiveOnlyReset.ImageOptions.Image")));
            this.btnItemActiveOnlyReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItemActiveOnlyReset.Location = new System.Drawing.Point(479, 101);
            this.btnItemActiveOnlyReset.Name = "btnItemActiveOnlyReset";
            this.btnItemActiveOnlyReset.Size = new System.Drawing.Size(20, 20);
            this.btnItemActiveOnlyReset.TabIndex = 154;
            this.btnItemActiveOnlyReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnItemActiveOnly
            // 
            this.btnItemActiveOnly.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnItemActiveOnly.Appearance.Options.UseFont = true;
            this.btnItemActiveOnly.Appearance.Options.UseTextOptions = true;
            this.btnItemActiveOnly.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnItemActiveOnly.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnItemActiveOnly.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnItemActiveOnly.ImageOptions.Image")));
            this.btnItemActiveOnly.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnItemActiveOnly.Location = new System.Drawing.Point(454, 101);
            this.btnItemActiveOnly.Name = "btnItemActiveOnly";
            this.btnItemActiveOnly.Size = new System.Drawing.Size(20, 20);
            this.btnItemActiveOnly.TabIndex = 153;
            this.btnItemActiveOnly.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblItemActiveOnly
            // 
            this.lblItemActiveOnly.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblItemActiveOnly.Appearance.Options.UseFont = true;
            this.lblItemActiveOnly.Appearance.Options.UseTextOptions = true;
            this.lblItemActiveOnly.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemActiveOnly.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblItemActiveOnly.Location = new System.Drawing.Point(12, 103);
            this.lblItemActiveOnly.Name = "lblItemActiveOnly";
            this.lblItemActiveOnly.Size = new System.Drawing.Size(120, 14);
            this.lblItemActiveOnly.TabIndex = 152;
            this.lblItemActiveOnly.Text = "Artikli (samo aktivni):";
            // 
            // deItemActiveOnly
            // 
            this.deItemActiveOnly.EditValue = null;
            this.deItemActiveOnly.Location = new System.Drawing.Point(138, 101);
            this.deItemActiveOnly.Name = "deItemActiveOnly";
            this.deItemActiveOnly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItemActiveOnly.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deItemActiveOnly.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deItemActiveOnly.Properties.DisplayFormat.FormatString = "";
            this.deItemActiveOnly.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItemActiveOnly.Properties.EditFormat.FormatString = "";
            this.deItemActiveOnly.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deItemActiveOnly.Properties.Mask.EditMask = "g";
            this.deItemActiveOnly.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deItemActiveOnly.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deItemActiveOnly.Size = new System.Drawing.Size(240, 20);
            this.deItemActiveOnly.TabIndex = 151;
            // 
            // teSubjectDelay
            // 
            this.teSubjectDelay.Location = new System.Drawing.Point(384, 361);
            this.teSubjectDelay.Name = "teSubjectDelay";
            this.teSubjectDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teSubjectDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teSubjectDelay.Size = new System.Drawing.Size(64, 20);
            this.teSubjectDelay.TabIndex = 155;
            // 
            // teItemDelay
            // 
            this.teItemDelay.Location = new System.Drawing.Point(384, 76);
            this.teItemDelay.Name = "teItemDelay";
            this.teItemDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teItemDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teItemDelay.Size = new System.Drawing.Size(64, 20);
            this.teItemDelay.TabIndex = 156;
            // 
            // teItemActiveOnlyDelay
            // 
            this.teItemActiveOnlyDelay.Location = new System.Drawing.Point(384, 102);
            this.teItemActiveOnlyDelay.Name = "teItemActiveOnlyDelay";
            this.teItemActiveOnlyDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teItemActiveOnlyDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teItemActiveOnlyDelay.Size = new System.Drawing.Size(64, 20);
            this.teItemActiveOnlyDelay.TabIndex = 157;
            // 
            // teItemSerialDelay
            // 
            this.teItemSerialDelay.Location = new System.Drawing.Point(384, 310);
            this.teItemSerialDelay.Name = "teItemSerialDelay";
            this.teItemSerialDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teItemSerialDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teItemSerialDelay.Size = new System.Drawing.Size(64, 20);
            this.teItemSerialDelay.TabIndex = 158;
            // 
            // teWarehouseDelay
            // 
            this.teWarehouseDelay.Location = new System.Drawing.Point(384, 336);
            this.teWarehouseDelay.Name = "teWarehouseDelay";
            this.teWarehouseDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teWarehouseDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teWarehouseDelay.Size = new System.Drawing.Size(64, 20);
            this.teWarehouseDelay.TabIndex = 159;
            // 
            // teStockDelay
            // 
            this.teStockDelay.Location = new System.Drawing.Point(384, 466);
            this.teStockDelay.Name = "teStockDelay";
            this.teStockDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teStockDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teStockDelay.Size = new System.Drawing.Size(64, 20);
            this.teStockDelay.TabIndex = 160;
            // 
            // teDocOrderDelay
            // 
            this.teDocOrderDelay.Location = new System.Drawing.Point(384, 258);
            this.teDocOrderDelay.Name = "teDocOrderDelay";
            this.teDocOrderDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teDocOrderDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teDocOrderDelay.Size = new System.Drawing.Size(64, 20);
            this.teDocOrderDelay.TabIndex = 161;
            // 
            // teDocPurchaseOrderDelay
            // 
            this.teDocPurchaseOrderDelay.Location = new System.Drawing.Point(384, 231);
            this.teDocPurchaseOrderDelay.Name = "teDocPurchaseOrderDelay";
            this.teDocPurchaseOrderDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teDocPurchaseOrderDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teDocPurchaseOrderDelay.Size = new System.Drawing.Size(64, 20);
            this.teDocPurchaseOrderDelay.TabIndex = 162;
            // 
            // teDeliveryMethodDelay
            // 
            this.teDeliveryMethodDelay.Location = new System.Drawing.Point(384, 439);
            this.teDeliveryMethodDelay.Name = "teDeliveryMethodDelay";
            this.teDeliveryMethodDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teDeliveryMethodDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teDeliveryMethodDelay.Size = new System.Drawing.Size(64, 20);
            this.teDeliveryMethodDelay.TabIndex = 163;
            // 
            // tePaymentMethodDelay
            // 
            this.tePaymentMethodDelay.Location = new System.Drawing.Point(384, 205);
            this.tePaymentMethodDelay.Name = "tePaymentMethodDelay";
            this.tePaymentMethodDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.tePaymentMethodDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.tePaymentMethodDelay.Size = new System.Drawing.Size(64, 20);
            this.tePaymentMethodDelay.TabIndex = 164;
            // 
            // lblIntervalTitle
            // 
            this.lblIntervalTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblIntervalTitle.Appearance.Options.UseFont = true;
            this.lblIntervalTitle.Appearance.Options.UseTextOptions = true;
            this.lblIntervalTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIntervalTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblIntervalTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblIntervalTitle.Location = new System.Drawing.Point(370, 9);
            this.lblIntervalTitle.Name = "lblIntervalTitle";
            this.lblIntervalTitle.Size = new System.Drawing.Size(95, 34);
            this.lblIntervalTitle.TabIndex = 165;
            this.lblIntervalTitle.Text = "Pridobivanje na interval (s):";
            // 
            // teProjectWorkOrderDelay
            // 
            this.teProjectWorkOrderDelay.Location = new System.Drawing.Point(384, 283);
            this.teProjectWorkOrderDelay.Name = "teProjectWorkOrderDelay";
            this.teProjectWorkOrderDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teProjectWorkOrderDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teProjectWorkOrderDelay.Size = new System.Drawing.Size(64, 20);
            this.teProjectWorkOrderDelay.TabIndex = 170;
            // 
            // btnProjectWorkOrderReset
            // 
            this.btnProjectWorkOrderReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnProjectWorkOrderReset.Appearance.Options.UseFont = true;
            this.btnProjectWorkOrderReset.Appearance.Options.UseTextOptions = true;
            this.btnProjectWorkOrderReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnProjectWorkOrderReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProjectWorkOrderReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectWorkOrderReset.ImageOptions.Image")));
            this.btnProjectWorkOrderReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnProjectWorkOrderReset.Location = new System.Drawing.Point(479, 283);
            this.btnProjectWorkOrderReset.Name = "btnProjectWorkOrderReset";
            this.btnProjectWorkOrderReset.Size = new System.Drawing.Size(20, 20);
            this.btnProjectWorkOrderReset.TabIndex = 169;
            this.btnProjectWorkOrderReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnProjectWorkOrder
            // 
            this.btnProjectWorkOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnProjectWorkOrder.Appearance.Options.UseFont = true;
            this.btnProjectWorkOrder.Appearance.Options.UseTextOptions = true;
            this.btnProjectWorkOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnProjectWorkOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnProjectWorkOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnProjectWorkOrder.ImageOptions.Image")));
            this.btnProjectWorkOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnProjectWorkOrder.Location = new System.Drawing.Point(454, 283);
            this.btnProjectWorkOrder.Name = "btnProjectWorkOrder";
            this.btnProjectWorkOrder.Size = new System.Drawing.Size(20, 20);
            this.btnProjectWorkOrder.TabIndex = 168;
            this.btnProjectWorkOrder.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblProjectWorkOrder
            // 
            this.lblProjectWorkOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblProjectWorkOrder.Appearance.Options.UseFont = true;
            this.lblProjectWorkOrder.Appearance.Options.UseTextOptions = true;
            this.lblProjectWorkOrder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProjectWorkOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblProjectWorkOrder.Location = new System.Drawing.Point(0, 286);
            this.lblProjectWorkOrder.Name = "lblProjectWorkOrder";
            this.lblProjectWorkOrder.Size = new System.Drawing.Size(132, 14);
            this.lblProjectWorkOrder.TabIndex = 167;
            this.lblProjectWorkOrder.Text = "Projektni delovni nalogi:";
            // 
            // deProjectWorkOrder
            // 
            this.deProjectWorkOrder.EditValue = null;
            this.deProjectWorkOrder.Location = new System.Drawing.Point(138, 283);
            this.deProjectWorkOrder.Name = "deProjectWorkOrder";
            this.deProjectWorkOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deProjectWorkOrder.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deProjectWorkOrder.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deProjectWorkOrder.Properties.DisplayFormat.FormatString = "";
            this.deProjectWorkOrder.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deProjectWorkOrder.Properties.EditFormat.FormatString = "";
            this.deProjectWorkOrder.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deProjectWorkOrder.Properties.Mask.EditMask = "g";
            this.deProjectWorkOrder.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deProjectWorkOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deProjectWorkOrder.Size = new System.Drawing.Size(240, 20);
            this.deProjectWorkOrder.TabIndex = 166;
            // 
            // teAnalyticDelay
            // 
            this.teAnalyticDelay.Location = new System.Drawing.Point(384, 49);
            this.teAnalyticDelay.Name = "teAnalyticDelay";
            this.teAnalyticDelay.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teAnalyticDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teAnalyticDelay.Size = new System.Drawing.Size(64, 20);
            this.teAnalyticDelay.TabIndex = 175;
            // 
            // btnAnalyticReset
            // 
            this.btnAnalyticReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnAnalyticReset.Appearance.Options.UseFont = true;
            this.btnAnalyticReset.Appearance.Options.UseTextOptions = true;
            this.btnAnalyticReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAnalyticReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAnalyticReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalyticReset.ImageOptions.Image")));
            this.btnAnalyticReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAnalyticReset.Location = new System.Drawing.Point(479, 48);
            this.btnAnalyticReset.Name = "btnAnalyticReset";
            this.btnAnalyticReset.Size = new System.Drawing.Size(20, 20);
            this.btnAnalyticReset.TabIndex = 174;
            this.btnAnalyticReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnAnalytic
            // 
            this.btnAnalytic.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnAnalytic.Appearance.Options.UseFont = true;
            this.btnAnalytic.Appearance.Options.UseTextOptions = true;
            this.btnAnalytic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAnalytic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnAnalytic.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalytic.ImageOptions.Image")));
            this.btnAnalytic.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAnalytic.Location = new System.Drawing.Point(454, 48);
            this.btnAnalytic.Name = "btnAnalytic";
            this.btnAnalytic.Size = new System.Drawing.Size(20, 20);
            this.btnAnalytic.TabIndex = 173;
            this.btnAnalytic.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblAnalytic
            // 
            this.lblAnalytic.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAnalytic.Appearance.Options.UseFont = true;
            this.lblAnalytic.Appearance.Options.UseTextOptions = true;
            this.lblAnalytic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAnalytic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAnalytic.Location = new System.Drawing.Point(12, 51);
            this.lblAnalytic.Name = "lblAnalytic";
            this.lblAnalytic.Size = new System.Drawing.Size(120, 14);
            this.lblAnalytic.TabIndex = 172;
            this.lblAnalytic.Text = "Analitika:";
            // 
            // deAnalytic
            // 
            this.deAnalytic.EditValue = null;
            this.deAnalytic.Location = new System.Drawing.Point(138, 49);
            this.deAnalytic.Name = "deAnalytic";
            this.deAnalytic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deAnalytic.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deAnalytic.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deAnalytic.Properties.DisplayFormat.FormatString = "";
            this.deAnalytic.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deAnalytic.Properties.EditFormat.FormatString = "";
            this.deAnalytic.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deAnalytic.Properties.Mask.EditMask = "g";
            this.deAnalytic.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deAnalytic.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deAnalytic.Size = new System.Drawing.Size(240, 20);
            this.deAnalytic.TabIndex = 171;
            // 
            // teMeasurementUnit
            // 
            this.teMeasurementUnit.Location = new System.Drawing.Point(384, 179);
            this.teMeasurementUnit.Name = "teMeasurementUnit";
            this.teMeasurementUnit.Properties.Mask.EditMask = "([1-9][0-9]*)";
            this.teMeasurementUnit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teMeasurementUnit.Size = new System.Drawing.Size(64, 20);
            this.teMeasurementUnit.TabIndex = 180;
            // 
            // btnMeasurementUnitReset
            // 
            this.btnMeasurementUnitReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnMeasurementUnitReset.Appearance.Options.UseFont = true;
            this.btnMeasurementUnitReset.Appearance.Options.UseTextOptions = true;
            this.btnMeasurementUnitReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMeasurementUnitReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMeasurementUnitReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasurementUnitReset.ImageOptions.Image")));
            this.btnMeasurementUnitReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMeasurementUnitReset.Location = new System.Drawing.Point(479, 178);
            this.btnMeasurementUnitReset.Name = "btnMeasurementUnitReset";
            this.btnMeasurementUnitReset.Size = new System.Drawing.Size(20, 20);
            this.btnMeasurementUnitReset.TabIndex = 179;
            this.btnMeasurementUnitReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnMeasurementUnit
            // 
            this.btnMeasurementUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnMeasurementUnit.Appearance.Options.UseFont = true;
            this.btnMeasurementUnit.Appearance.Options.UseTextOptions = true;
            this.btnMeasurementUnit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnMeasurementUnit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMeasurementUnit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasurementUnit.ImageOptions.Image")));
            this.btnMeasurementUnit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnMeasurementUnit.Location = new System.Drawing.Point(454, 178);
            this.btnMeasurementUnit.Name = "btnMeasurementUnit";
            this.btnMeasurementUnit.Size = new System.Drawing.Size(20, 20);
            this.btnMeasurementUnit.TabIndex = 178;
            this.btnMeasurementUnit.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblMeasurementUnit
            // 
            this.lblMeasurementUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMeasurementUnit.Appearance.Options.UseFont = true;
            this.lblMeasurementUnit.Appearance.Options.UseTextOptions = true;
            this.lblMeasurementUnit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblMeasurementUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMeasurementUnit.Location = new System.Drawing.Point(12, 181);
            this.lblMeasurementUnit.Name = "lblMeasurementUnit";
            this.lblMeasurementUnit.Size = new System.Drawing.Size(120, 14);
            this.lblMeasurementUnit.TabIndex = 177;
            this.lblMeasurementUnit.Text = "Merske enote:";
            // 
            // deMeasurementUnit
            // 
            this.deMeasurementUnit.EditValue = null;
            this.deMeasurementUnit.Location = new System.Drawing.Point(138, 179);
            this.deMeasurementUnit.Name = "deMeasurementUnit";
            this.deMeasurementUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMeasurementUnit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deMeasurementUnit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMeasurementUnit.Properties.DisplayFormat.FormatString = "";
            this.deMeasurementUnit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deMeasurementUnit.Properties.EditFormat.FormatString = "";
            this.deMeasurementUnit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deMeasurementUnit.Properties.Mask.EditMask = "g";
            this.deMeasurementUnit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.deMeasurementUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deMeasurementUnit.Size = new System.Drawing.Size(240, 20);
            this.deMeasurementUnit.TabIndex = 176;
            // 
            // teCustomerContact
            // 
            this.teCustomerContact.Location = new System.Drawing.Point(384, 153);
            this.teCustomerContact.Name = "teCustomerContact";
            this.teCustomerContact.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teCustomerContact.Properties.MaskSettings.Set("allowBlankInput", true);
            this.teCustomerContact.Properties.MaskSettings.Set("mask", "([1-9][0-9]*)");
            this.teCustomerContact.Size = new System.Drawing.Size(64, 20);
            this.teCustomerContact.TabIndex = 185;
            // 
            // btnCustomerContactReset
            // 
            this.btnCustomerContactReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCustomerContactReset.Appearance.Options.UseFont = true;
            this.btnCustomerContactReset.Appearance.Options.UseTextOptions = true;
            this.btnCustomerContactReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCustomerContactReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCustomerContactReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerContactReset.ImageOptions.Image")));
            this.btnCustomerContactReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCustomerContactReset.Location = new System.Drawing.Point(479, 152);
            this.btnCustomerContactReset.Name = "btnCustomerContactReset";
            this.btnCustomerContactReset.Size = new System.Drawing.Size(20, 20);
            this.btnCustomerContactReset.TabIndex = 184;
            this.btnCustomerContactReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnCustomerContact
            // 
            this.btnCustomerContact.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCustomerContact.Appearance.Options.UseFont = true;
            this.btnCustomerContact.Appearance.Options.UseTextOptions = true;
            this.btnCustomerContact.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCustomerContact.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCustomerContact.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerContact.ImageOptions.Image")));
            this.btnCustomerContact.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCustomerContact.Location = new System.Drawing.Point(454, 152);
            this.btnCustomerContact.Name = "btnCustomerContact";
            this.btnCustomerContact.Size = new System.Drawing.Size(20, 20);
            this.btnCustomerContact.TabIndex = 183;
            this.btnCustomerContact.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblCustomerContact
            // 
            this.lblCustomerContact.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCustomerContact.Appearance.Options.UseFont = true;
            this.lblCustomerContact.Appearance.Options.UseTextOptions = true;
            this.lblCustomerContact.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomerContact.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCustomerContact.Location = new System.Drawing.Point(12, 155);
            this.lblCustomerContact.Name = "lblCustomerContact";
            this.lblCustomerContact.Size = new System.Drawing.Size(120, 14);
            this.lblCustomerContact.TabIndex = 182;
            this.lblCustomerContact.Text = "Kontakti strank:";
            // 
            // deCustomerContact
            // 
            this.deCustomerContact.EditValue = null;
            this.deCustomerContact.Location = new System.Drawing.Point(138, 153);
            this.deCustomerContact.Name = "deCustomerContact";
            this.deCustomerContact.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCustomerContact.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deCustomerContact.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCustomerContact.Properties.DisplayFormat.FormatString = "";
            this.deCustomerContact.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCustomerContact.Properties.EditFormat.FormatString = "";
            this.deCustomerContact.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCustomerContact.Properties.MaskSettings.Set("mask", "g");
            this.deCustomerContact.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deCustomerContact.Size = new System.Drawing.Size(240, 20);
            this.deCustomerContact.TabIndex = 181;
            // 
            // teWorkOrder
            // 
            this.teWorkOrder.Location = new System.Drawing.Point(384, 127);
            this.teWorkOrder.Name = "teWorkOrder";
            this.teWorkOrder.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teWorkOrder.Properties.MaskSettings.Set("allowBlankInput", true);
            this.teWorkOrder.Properties.MaskSettings.Set("mask", "([1-9][0-9]*)");
            this.teWorkOrder.Size = new System.Drawing.Size(64, 20);
            this.teWorkOrder.TabIndex = 190;
            // 
            // btnWorkOrderReset
            // 
            this.btnWorkOrderReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnWorkOrderReset.Appearance.Options.UseFont = true;
            this.btnWorkOrderReset.Appearance.Options.UseTextOptions = true;
            this.btnWorkOrderReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWorkOrderReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnWorkOrderReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkOrderReset.ImageOptions.Image")));
            this.btnWorkOrderReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWorkOrderReset.Location = new System.Drawing.Point(479, 127);
            this.btnWorkOrderReset.Name = "btnWorkOrderReset";
            this.btnWorkOrderReset.Size = new System.Drawing.Size(20, 20);
            this.btnWorkOrderReset.TabIndex = 189;
            this.btnWorkOrderReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnWorkeOrder
            // 
            this.btnWorkeOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnWorkeOrder.Appearance.Options.UseFont = true;
            this.btnWorkeOrder.Appearance.Options.UseTextOptions = true;
            this.btnWorkeOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnWorkeOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnWorkeOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnWorkeOrder.ImageOptions.Image")));
            this.btnWorkeOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWorkeOrder.Location = new System.Drawing.Point(454, 127);
            this.btnWorkeOrder.Name = "btnWorkeOrder";
            this.btnWorkeOrder.Size = new System.Drawing.Size(20, 20);
            this.btnWorkeOrder.TabIndex = 188;
            this.btnWorkeOrder.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblWorkOrder
            // 
            this.lblWorkOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblWorkOrder.Appearance.Options.UseFont = true;
            this.lblWorkOrder.Appearance.Options.UseTextOptions = true;
            this.lblWorkOrder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWorkOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWorkOrder.Location = new System.Drawing.Point(12, 130);
            this.lblWorkOrder.Name = "lblWorkOrder";
            this.lblWorkOrder.Size = new System.Drawing.Size(120, 14);
            this.lblWorkOrder.TabIndex = 187;
            this.lblWorkOrder.Text = "Delovni nalogi:";
            // 
            // deWorkOrder
            // 
            this.deWorkOrder.EditValue = null;
            this.deWorkOrder.Location = new System.Drawing.Point(138, 127);
            this.deWorkOrder.Name = "deWorkOrder";
            this.deWorkOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deWorkOrder.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deWorkOrder.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deWorkOrder.Properties.DisplayFormat.FormatString = "";
            this.deWorkOrder.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deWorkOrder.Properties.EditFormat.FormatString = "";
            this.deWorkOrder.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deWorkOrder.Properties.MaskSettings.Set("mask", "g");
            this.deWorkOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deWorkOrder.Size = new System.Drawing.Size(240, 20);
            this.deWorkOrder.TabIndex = 186;
            // 
            // teCostCenter
            // 
            this.teCostCenter.Location = new System.Drawing.Point(384, 387);
            this.teCostCenter.Name = "teCostCenter";
            this.teCostCenter.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teCostCenter.Properties.MaskSettings.Set("allowBlankInput", true);
            this.teCostCenter.Properties.MaskSettings.Set("mask", "([1-9][0-9]*)");
            this.teCostCenter.Size = new System.Drawing.Size(64, 20);
            this.teCostCenter.TabIndex = 200;
            // 
            // teCostUnit
            // 
            this.teCostUnit.Location = new System.Drawing.Point(384, 414);
            this.teCostUnit.Name = "teCostUnit";
            this.teCostUnit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.teCostUnit.Properties.MaskSettings.Set("allowBlankInput", true);
            this.teCostUnit.Properties.MaskSettings.Set("mask", "([1-9][0-9]*)");
            this.teCostUnit.Size = new System.Drawing.Size(64, 20);
            this.teCostUnit.TabIndex = 199;
            // 
            // btnCostCenterReset
            // 
            this.btnCostCenterReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCostCenterReset.Appearance.Options.UseFont = true;
            this.btnCostCenterReset.Appearance.Options.UseTextOptions = true;
            this.btnCostCenterReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCostCenterReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCostCenterReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCostCenterReset.ImageOptions.Image")));
            this.btnCostCenterReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCostCenterReset.Location = new System.Drawing.Point(479, 386);
            this.btnCostCenterReset.Name = "btnCostCenterReset";
            this.btnCostCenterReset.Size = new System.Drawing.Size(20, 20);
            this.btnCostCenterReset.TabIndex = 198;
            this.btnCostCenterReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnCostUnitReset
            // 
            this.btnCostUnitReset.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCostUnitReset.Appearance.Options.UseFont = true;
            this.btnCostUnitReset.Appearance.Options.UseTextOptions = true;
            this.btnCostUnitReset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCostUnitReset.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCostUnitReset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCostUnitReset.ImageOptions.Image")));
            this.btnCostUnitReset.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCostUnitReset.Location = new System.Drawing.Point(479, 413);
            this.btnCostUnitReset.Name = "btnCostUnitReset";
            this.btnCostUnitReset.Size = new System.Drawing.Size(20, 20);
            this.btnCostUnitReset.TabIndex = 197;
            this.btnCostUnitReset.Click += new System.EventHandler(this.btnDateEditReset_Click);
            // 
            // btnCostCenter
            // 
            this.btnCostCenter.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCostCenter.Appearance.Options.UseFont = true;
            this.btnCostCenter.Appearance.Options.UseTextOptions = true;
            this.btnCostCenter.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCostCenter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCostCenter.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCostCenter.ImageOptions.Image")));
            this.btnCostCenter.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCostCenter.Location = new System.Drawing.Point(454, 386);
            this.btnCostCenter.Name = "btnCostCenter";
            this.btnCostCenter.Size = new System.Drawing.Size(20, 20);
            this.btnCostCenter.TabIndex = 196;
            this.btnCostCenter.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // btnCostUnit
            // 
            this.btnCostUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.btnCostUnit.Appearance.Options.UseFont = true;
            this.btnCostUnit.Appearance.Options.UseTextOptions = true;
            this.btnCostUnit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCostUnit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCostUnit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCostUnit.ImageOptions.Image")));
            this.btnCostUnit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnCostUnit.Location = new System.Drawing.Point(454, 413);
            this.btnCostUnit.Name = "btnCostUnit";
            this.btnCostUnit.Size = new System.Drawing.Size(20, 20);
            this.btnCostUnit.TabIndex = 195;
            this.btnCostUnit.Click += new System.EventHandler(this.btnSetTimer_Click);
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCostCenter.Appearance.Options.UseFont = true;
            this.lblCostCenter.Appearance.Options.UseTextOptions = true;
            this.lblCostCenter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCostCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCostCenter.Location = new System.Drawing.Point(12, 389);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(120, 14);
            this.lblCostCenter.TabIndex = 194;
            this.lblCostCenter.Text = "Stroškovno mesto:";
            // 
            // deCostCenter
            // 
            this.deCostCenter.EditValue = null;
            this.deCostCenter.Location = new System.Drawing.Point(138, 387);
            this.deCostCenter.Name = "deCostCenter";
            this.deCostCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCostCenter.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deCostCenter.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCostCenter.Properties.DisplayFormat.FormatString = "";
            this.deCostCenter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCostCenter.Properties.EditFormat.FormatString = "";
            this.deCostCenter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCostCenter.Properties.MaskSettings.Set("mask", "g");
            this.deCostCenter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deCostCenter.Size = new System.Drawing.Size(240, 20);
            this.deCostCenter.TabIndex = 193;
            // 
            // lblCostUnit
            // 
            this.lblCostUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblCostUnit.Appearance.Options.UseFont = true;
            this.lblCostUnit.Appearance.Options.UseTextOptions = true;
            this.lblCostUnit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCostUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblCostUnit.Location = new System.Drawing.Point(12, 415);
            this.lblCostUnit.Name = "lblCostUnit";
            this.lblCostUnit.Size = new System.Drawing.Size(120, 14);
            this.lblCostUnit.TabIndex = 192;
            this.lblCostUnit.Text = "Stroškovni nosilec:";
            // 
            // deCostUnit
            // 
            this.deCostUnit.EditValue = null;
            this.deCostUnit.Location = new System.Drawing.Point(138, 413);
            this.deCostUnit.Name = "deCostUnit";
            this.deCostUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCostUnit.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.deCostUnit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deCostUnit.Properties.DisplayFormat.FormatString = "";
            this.deCostUnit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCostUnit.Properties.EditFormat.FormatString = "";
            this.deCostUnit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deCostUnit.Properties.MaskSettings.Set("mask", "g");
            this.deCostUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.deCostUnit.Size = new System.Drawing.Size(240, 20);
            this.deCostUnit.TabIndex = 191;
            // 
            // SyncApiTimerDelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 508);
            this.Controls.Add(this.teCostCenter);
            this.Controls.Add(this.teCostUnit);
            this.Controls.Add(this.btnCostCenterReset);
            this.Controls.Add(this.btnCostUnitReset);
            this.Controls.Add(this.btnCostCenter);
            this.Controls.Add(this.btnCostUnit);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.deCostCenter);
            this.Controls.Add(this.lblCostUnit);
            this.Controls.Add(this.deCostUnit);
            this.Controls.Add(this.teWorkOrder);
            this.Controls.Add(this.btnWorkOrderReset);
            this.Controls.Add(this.btnWorkeOrder);
            this.Controls.Add(this.lblWorkOrder);
            this.Controls.Add(this.deWorkOrder);
            this.Controls.Add(this.teCustomerContact);
            this.Controls.Add(this.btnCustomerContactReset);
            this.Controls.Add(this.btnCustomerContact);
            this.Controls.Add(this.lblCustomerContact);
            this.Controls.Add(this.deCustomerContact);
            this.Controls.Add(this.teMeasurementUnit);
            this.Controls.Add(this.btnMeasurementUnitReset);
            this.Controls.Add(this.btnMeasurementUnit);
            this.Controls.Add(this.lblMeasurementUnit);
            this.Controls.Add(this.deMeasurementUnit);
            this.Controls.Add(this.teAnalyticDelay);
            this.Controls.Add(this.btnAnalyticReset);
            this.Controls.Add(this.btnAnalytic);
            this.Controls.Add(this.lblAnalytic);
            this.Controls.Add(this.deAnalytic);
            this.Controls.Add(this.teProjectWorkOrderDelay);
            this.Controls.Add(this.btnProjectWorkOrderReset);
            this.Controls.Add(this.btnProjectWorkOrder);
            this.Controls.Add(this.lblProjectWorkOrder);
            this.Controls.Add(this.deProjectWorkOrder);
            this.Controls.Add(this.lblIntervalTitle);
            this.Controls.Add(this.tePaymentMethodDelay);
            this.Controls.Add(this.teDeliveryMethodDelay);
            this.Controls.Add(this.teDocPurchaseOrderDelay);
            this.Controls.Add(this.teDocOrderDelay);
            this.Controls.Add(this.teStockDelay);
            this.Controls.Add(this.teWarehouseDelay);
            this.Controls.Add(this.teItemSerialDelay);
            this.Controls.Add(this.teItemActiveOnlyDelay);
            this.Controls.Add(this.teItemDelay);
            this.Controls.Add(this.teSubjectDelay);
            this.Controls.Add(this.btnItemActiveOnlyReset);
            this.Controls.Add(this.btnItemActiveOnly);
            this.Controls.Add(this.lblItemActiveOnly);
            this.Controls.Add(this.deItemActiveOnly);
            this.Controls.Add(this.btnItemSerialReset);
            this.Controls.Add(this.btnPaymentMethodReset);
            this.Controls.Add(this.btnDeliveryMethodReset);
            this.Controls.Add(this.btnDocPurchaseOrderReset);
            this.Controls.Add(this.btnDocOrderReset);
            this.Controls.Add(this.btnStockReset);
            this.Controls.Add(this.btnWarehouseReset);
            this.Controls.Add(this.btnItemReset);
            this.Controls.Add(this.btnSubjectReset);
            this.Controls.Add(this.lblSimpleLog);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnItemSerial);
            this.Controls.Add(this.btnPaymentMethod);
            this.Controls.Add(this.btnDeliveryMethod);
            this.Controls.Add(this.btnDocPurchaseOrder);
            this.Controls.Add(this.btnDocOrder);
            this.Controls.Add(this.btnStock);
            this.Controls.Add(this.btnWarehouse);
            this.Controls.Add(this.btnItem);
            this.Controls.Add(this.btnSubject);
            this.Controls.Add(this.lblDocPurchaseOrder);
            this.Controls.Add(this.deDocPurchaseOrder);
            this.Controls.Add(this.lblItemSerial);
            this.Controls.Add(this.deItemSerial);
            this.Controls.Add(this.lblPaymentMethod);
            this.Controls.Add(this.dePaymentMethod);
            this.Controls.Add(this.lblDeliveryMethod);
            this.Controls.Add(this.deDeliveryMethod);
            this.Controls.Add(this.lblDocOrder);
            this.Controls.Add(this.deDocOrder);
            this.Controls.Add(this.lblStock);
            this.Controls.Add(this.deStock);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.deWarehouse);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.deItem);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.deSubject);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SyncApiTimerDelay.IconOptions.Icon")));
            this.Name = "SyncApiTimerDelay";
            this.Text = "SyncTimerDelay";
            ((System.ComponentModel.ISupportInitialize)(this.deDocPurchaseOrder.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocPurchaseOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemSerial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePaymentMethod.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePaymentMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDeliveryMethod.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDeliveryMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocOrder.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDocOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStock.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWarehouse.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItem.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSubject.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemActiveOnly.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deItemActiveOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSubjectDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemActiveOnlyDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teItemSerialDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWarehouseDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStockDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocOrderDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDocPurchaseOrderDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDeliveryMethodDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePaymentMethodDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teProjectWorkOrderDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deProjectWorkOrder.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deProjectWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAnalyticDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deAnalytic.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deAnalytic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMeasurementUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMeasurementUnit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMeasurementUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomerContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCustomerContact.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCustomerContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWorkOrder.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deWorkOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCostCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCostUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostCenter.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostUnit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCostUnit.Properties)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
