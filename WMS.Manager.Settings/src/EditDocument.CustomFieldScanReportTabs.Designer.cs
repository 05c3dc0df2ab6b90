using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;

namespace WMS.Manager.Settings
{
    public partial class EditDocument
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDocument));
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(970, 76);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabCustomFields
            // 
            this.tabCustomFields.Caption = "Prosta polja";
            this.tabCustomFields.Controls.Add(this.layoutControl4);
            this.tabCustomFields.Name = "tabCustomFields";
            this.tabCustomFields.Size = new System.Drawing.Size(990, 435);
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.ceCF2DateSelectionObligatory);
            this.layoutControl4.Controls.Add(this.ceCF1DateSelectionObligatory);
            this.layoutControl4.Controls.Add(this.ceCF2DateSelection);
            this.layoutControl4.Controls.Add(this.ceCF1DateSelection);
            this.layoutControl4.Controls.Add(this.ceCF2Obligatory);
            this.layoutControl4.Controls.Add(this.ceCF2Editable);
            this.layoutControl4.Controls.Add(this.ceCF2Visible);
            this.layoutControl4.Controls.Add(this.etCF2Name);
            this.layoutControl4.Controls.Add(this.ceCF1Editable);
            this.layoutControl4.Controls.Add(this.ceCF1Obligatory);
            this.layoutControl4.Controls.Add(this.ceCF1Visible);
            this.layoutControl4.Controls.Add(this.etCF1Name);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(990, 435);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // ceCF2DateSelectionObligatory
            // 
            this.ceCF2DateSelectionObligatory.Location = new System.Drawing.Point(830, 35);
            this.ceCF2DateSelectionObligatory.Name = "ceCF2DateSelectionObligatory";
            this.ceCF2DateSelectionObligatory.Properties.Caption = "Obvezen datum";
            this.ceCF2DateSelectionObligatory.Size = new System.Drawing.Size(148, 19);
            this.ceCF2DateSelectionObligatory.StyleController = this.layoutControl4;
            this.ceCF2DateSelectionObligatory.TabIndex = 11;
            // 
            // ceCF1DateSelectionObligatory
            // 
            this.ceCF1DateSelectionObligatory.Location = new System.Drawing.Point(830, 12);
            this.ceCF1DateSelectionObligatory.Name = "ceCF1DateSelectionObligatory";
            this.ceCF1DateSelectionObligatory.Properties.Caption = "Obvezen datum";
            this.ceCF1DateSelectionObligatory.Size = new System.Drawing.Size(148, 19);
            this.ceCF1DateSelectionObligatory.StyleController = this.layoutControl4;
            this.ceCF1DateSelectionObligatory.TabIndex = 10;
            // 
            // ceCF2DateSelection
            // 
            this.ceCF2DateSelection.Location = new System.Drawing.Point(693, 35);
            this.ceCF2DateSelection.Name = "ceCF2DateSelection";
            this.ceCF2DateSelection.Properties.Caption = "Izbira datuma";
            this.ceCF2DateSelection.Size = new System.Drawing.Size(133, 19);
            this.ceCF2DateSelection.StyleController = this.layoutControl4;
            this.ceCF2DateSelection.TabIndex = 9;
            this.ceCF2DateSelection.CheckedChanged += new System.EventHandler(this.ceCF2DateSelection_CheckedChanged);
            // 
            // ceCF1DateSelection
            // 
            this.ceCF1DateSelection.Location = new System.Drawing.Point(693, 12);
            this.ceCF1DateSelection.Name = "ceCF1DateSelection";
            this.ceCF1DateSelection.Properties.Caption = "Izbira datuma";
            this.ceCF1DateSelection.Size = new System.Drawing.Size(133, 19);
            this.ceCF1DateSelection.StyleController = this.layoutControl4;
            this.ceCF1DateSelection.TabIndex = 4;
            this.ceCF1DateSelection.CheckedChanged += new System.EventHandler(this.ceCF1DateSelection_CheckedChanged);
            // 
            // ceCF2Obligatory
            // 
            this.ceCF2Obligatory.Location = new System.Drawing.Point(591, 35);
            this.ceCF2Obligatory.Name = "ceCF2Obligatory";
            this.ceCF2Obligatory.Properties.Caption = "Obvezno";
            this.ceCF2Obligatory.Size = new System.Drawing.Size(98, 19);
            this.ceCF2Obligatory.StyleController = this.layoutControl4;
            this.ceCF2Obligatory.TabIndex = 8;
            // 
            // ceCF2Editable
            // 
            this.ceCF2Editable.Location = new System.Drawing.Point(491, 35);
            this.ceCF2Editable.Name = "ceCF2Editable";
            this.ceCF2Editable.Properties.Caption = "Urejanje";
            this.ceCF2Editable.Size = new System.Drawing.Size(96, 19);
            this.ceCF2Editable.StyleController = this.layoutControl4;
            this.ceCF2Editable.TabIndex = 7;
            this.ceCF2Editable.CheckedChanged += new System.EventHandler(this.ceCF2Editable_CheckedChanged);
            // 
            // ceCF2Visible
            // 
            this.ceCF2Visible.Location = new System.Drawing.Point(414, 35);
            this.ceCF2Visible.Name = "ceCF2Visible";
            this.ceCF2Visible.Properties.Caption = "Vidno";
            this.ceCF2Visible.Size = new System.Drawing.Size(73, 19);
            this.ceCF2Visible.StyleController = this.layoutControl4;
            this.ceCF2Visible.TabIndex = 6;
            // 
            // etCF2Name
            // 
            this.etCF2Name.Location = new System.Drawing.Point(76, 36);
            this.etCF2Name.Name = "etCF2Name";
            this.etCF2Name.Size = new System.Drawing.Size(334, 20);
            this.etCF2Name.StyleController = this.layoutControl4;
            this.etCF2Name.TabIndex = 5;
            // 
            // ceCF1Editable
            // 
            this.ceCF1Editable.Location = new System.Drawing.Point(491, 12);
            this.ceCF1Editable.Name = "ceCF1Editable";
            this.ceCF1Editable.Properties.Caption = "Urejanje";
            this.ceCF1Editable.Size = new System.Drawing.Size(96, 19);
            this.ceCF1Editable.StyleController = this.layoutControl4;
            this.ceCF1Editable.TabIndex = 2;
            this.ceCF1Editable.CheckedChanged += new System.EventHandler(this.ceCF1Editable_CheckedChanged);
            // 
            // ceCF1Obligatory
            // 
            this.ceCF1Obligatory.Location = new System.Drawing.Point(591, 12);
            this.ceCF1Obligatory.Name = "ceCF1Obligatory";
            this.ceCF1Obligatory.Properties.Caption = "Obvezno";
            this.ceCF1Obligatory.Size = new System.Drawing.Size(98, 19);
            this.ceCF1Obligatory.StyleController = this.layoutControl4;
            this.ceCF1Obligatory.TabIndex = 3;
            // 
            // ceCF1Visible
            // 
            this.ceCF1Visible.Location = new System.Drawing.Point(414, 12);
            this.ceCF1Visible.Name = "ceCF1Visible";
            this.ceCF1Visible.Properties.Caption = "Vidno";
            this.ceCF1Visible.Size = new System.Drawing.Size(73, 19);
            this.ceCF1Visible.StyleController = this.layoutControl4;
            this.ceCF1Visible.TabIndex = 1;
            // 
            // etCF1Name
            // 
            this.etCF1Name.Location = new System.Drawing.Point(76, 12);
            this.etCF1Name.Name = "etCF1Name";
            this.etCF1Name.Size = new System.Drawing.Size(334, 20);
            this.etCF1Name.StyleController = this.layoutControl4;
            this.etCF1Name.TabIndex = 0;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCustomField1Name,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.lciCustomField2Name,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem18,
            this.layoutControlItem19});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(990, 435);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // lciCustomField1Name
            // 
            this.lciCustomField1Name.Control = this.etCF1Name;
            this.lciCustomField1Name.Location = new System.Drawing.Point(0, 0);
            this.lciCustomField1Name.Name = "lciCustomField1Name";
            this.lciCustomField1Name.Size = new System.Drawing.Size(402, 24);
            this.lciCustomField1Name.Text = "Naziv polja 1";
            this.lciCustomField1Name.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ceCF1Visible;
            this.layoutControlItem11.Location = new System.Drawing.Point(402, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(77, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ceCF1Obligatory;
            this.layoutControlItem13.Location = new System.Drawing.Point(579, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(102, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ceCF1Editable;
            this.layoutControlItem14.Location = new System.Drawing.Point(479, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(100, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // lciCustomField2Name
            // 
            this.lciCustomField2Name.Control = this.etCF2Name;
            this.lciCustomField2Name.Location = new System.Drawing.Point(0, 24);
            this.lciCustomField2Name.Name = "lciCustomField2Name";
            this.lciCustomField2Name.Size = new System.Drawing.Size(402, 391);
            this.lciCustomField2Name.Text = "Naziv polja 2";
            this.lciCustomField2Name.TextSize = new System.Drawing.Size(61, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ceCF2Visible;
            this.layoutControlItem15.Location = new System.Drawing.Point(402, 23);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(77, 392);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.ceCF2Editable;
            this.layoutControlItem16.Location = new System.Drawing.Point(479, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(100, 392);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.ceCF2Obligatory;
            this.layoutControlItem17.Location = new System.Drawing.Point(579, 23);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(102, 392);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ceCF1DateSelection;
            this.layoutControlItem10.Location = new System.Drawing.Point(681, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(137, 23);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.ceCF2DateSelection;
            this.layoutControlItem12.Location = new System.Drawing.Point(681, 23);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(137, 392);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.ceCF1DateSelectionObligatory;
            this.layoutControlItem18.Location = new System.Drawing.Point(818, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(152, 23);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.ceCF2DateSelectionObligatory;
            this.layoutControlItem19.Location = new System.Drawing.Point(818, 23);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(152, 392);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // tabCustomView
            // 
            this.tabCustomView.Caption = "Prikaz po meri";
            this.tabCustomView.Controls.Add(this.gcCustomViewProduct);
            this.tabCustomView.Name = "tabCustomView";
            this.tabCustomView.Size = new System.Drawing.Size(990, 435);
            // 
            // gcCustomViewProduct
            // 
            this.gcCustomViewProduct.Controls.Add(this.layoutControl6);
            this.gcCustomViewProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCustomViewProduct.Location = new System.Drawing.Point(0, 0);
            this.gcCustomViewProduct.Name = "gcCustomViewProduct";
            this.gcCustomViewProduct.Size = new System.Drawing.Size(990, 435);
            this.gcCustomViewProduct.TabIndex = 1;
            this.gcCustomViewProduct.Text = "Izdelek";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Controls.Add(this.ceProductCustomField3Enabled);
            this.layoutControl6.Controls.Add(this.ceProductCustomField2Enabled);
            this.layoutControl6.Controls.Add(this.ceProductCustomField1Enabled);
            this.layoutControl6.Controls.Add(this.cbProductCustomField1);
            this.layoutControl6.Controls.Add(this.cbProductCustomField2);
            this.layoutControl6.Controls.Add(this.cbProductCustomField3);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(2, 20);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.layoutControlGroup5;
            this.layoutControl6.Size = new System.Drawing.Size(986, 413);
            this.layoutControl6.TabIndex = 9;
            this.layoutControl6.Text = "layoutControl6";
            // 
            // ceProductCustomField3Enabled
            // 
            this.ceProductCustomField3Enabled.Location = new System.Drawing.Point(2, 50);
            this.ceProductCustomField3Enabled.Name = "ceProductCustomField3Enabled";
            this.ceProductCustomField3Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField3Enabled.Size = new System.Drawing.Size(142, 19);
            this.ceProductCustomField3Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField3Enabled.TabIndex = 10;
            this.ceProductCustomField3Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField3Enabled_CheckedChanged);
            // 
            // ceProductCustomField2Enabled
            // 
            this.ceProductCustomField2Enabled.Location = new System.Drawing.Point(2, 26);
            this.ceProductCustomField2Enabled.Name = "ceProductCustomField2Enabled";
            this.ceProductCustomField2Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField2Enabled.Size = new System.Drawing.Size(142, 19);
            this.ceProductCustomField2Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField2Enabled.TabIndex = 9;
            this.ceProductCustomField2Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField2Enabled_CheckedChanged);
            // 
            // ceProductCustomField1Enabled
            // 
            this.ceProductCustomField1Enabled.Location = new System.Drawing.Point(2, 2);
            this.ceProductCustomField1Enabled.Name = "ceProductCustomField1Enabled";
            this.ceProductCustomField1Enabled.Properties.Caption = "Prikaži";
            this.ceProductCustomField1Enabled.Size = new System.Drawing.Size(142, 19);
            this.ceProductCustomField1Enabled.StyleController = this.layoutControl6;
            this.ceProductCustomField1Enabled.TabIndex = 8;
            this.ceProductCustomField1Enabled.CheckedChanged += new System.EventHandler(this.CeProductCustomField1Enabled_CheckedChanged);
            // 
            // cbProductCustomField1
            // 
            this.cbProductCustomField1.Location = new System.Drawing.Point(223, 2);
            this.cbProductCustomField1.Name = "cbProductCustomField1";
            this.cbProductCustomField1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField1.Size = new System.Drawing.Size(761, 20);
            this.cbProductCustomField1.StyleController = this.layoutControl6;
            this.cbProductCustomField1.TabIndex = 4;
            this.cbProductCustomField1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField1_EditValueChanging);
            // 
            // cbProductCustomField2
            // 
            this.cbProductCustomField2.Location = new System.Drawing.Point(223, 26);
            this.cbProductCustomField2.Name = "cbProductCustomField2";
            this.cbProductCustomField2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField2.Size = new System.Drawing.Size(761, 20);
            this.cbProductCustomField2.StyleController = this.layoutControl6;
            this.cbProductCustomField2.TabIndex = 5;
            this.cbProductCustomField2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField2_EditValueChanging);
            // 
            // cbProductCustomField3
            // 
            this.cbProductCustomField3.Location = new System.Drawing.Point(223, 50);
            this.cbProductCustomField3.Name = "cbProductCustomField3";
            this.cbProductCustomField3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbProductCustomField3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbProductCustomField3.Size = new System.Drawing.Size(761, 20);
            this.cbProductCustomField3.StyleController = this.layoutControl6;
            this.cbProductCustomField3.TabIndex = 6;
            this.cbProductCustomField3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CbProductCustomField3_EditValueChanging);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21,
            this.emptySpaceItem2,
            this.lciProductCustomField1,
            this.layoutControlItem22,
            this.lciProductCustomField2,
            this.layoutControlItem23,
            this.lciProductCustomField3});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(986, 413);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.ceProductCustomField1Enabled;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(146, 24);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(986, 341);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciProductCustomField1
            // 
            this.lciProductCustomField1.Control = this.cbProductCustomField1;
            this.lciProductCustomField1.CustomizationFormText = "Zgornje polje";
            this.lciProductCustomField1.Location = new System.Drawing.Point(146, 0);
            this.lciProductCustomField1.Name = "lciProductCustomField1";
            this.lciProductCustomField1.Size = new System.Drawing.Size(840, 24);
            this.lciProductCustomField1.Text = "Zgornje polje";
            this.lciProductCustomField1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.ceProductCustomField2Enabled;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(146, 24);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // lciProductCustomField2
            // 
            this.lciProductCustomField2.Control = this.cbProductCustomField2;
            this.lciProductCustomField2.CustomizationFormText = "Sredinsko polje";
            this.lciProductCustomField2.Location = new System.Drawing.Point(146, 24);
            this.lciProductCustomField2.Name = "lciProductCustomField2";
            this.lciProductCustomField2.Size = new System.Drawing.Size(840, 24);
            this.lciProductCustomField2.Text = "Sredinsko polje";
            this.lciProductCustomField2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.ceProductCustomField3Enabled;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(146, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // lciProductCustomField3
            // 
            this.lciProductCustomField3.Control = this.cbProductCustomField3;
            this.lciProductCustomField3.CustomizationFormText = "Spodnje polje";
            this.lciProductCustomField3.Location = new System.Drawing.Point(146, 48);
            this.lciProductCustomField3.Name = "lciProductCustomField3";
            this.lciProductCustomField3.Size = new System.Drawing.Size(840, 24);
            this.lciProductCustomField3.Text = "Spodnje polje";
            this.lciProductCustomField3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // tabScanSettings_obsolete
            // 
            this.tabScanSettings_obsolete.Caption = "Skeniranje (staro)";
            this.tabScanSettings_obsolete.Controls.Add(this.pcScanning);
            this.tabScanSettings_obsolete.Name = "tabScanSettings_obsolete";
            this.tabScanSettings_obsolete.Size = new System.Drawing.Size(990, 435);
            // 
            // pcScanning
            // 
            this.pcScanning.Controls.Add(this.gcWhenScannedAddAmount);
            this.pcScanning.Controls.Add(this.gcScannedCodeReflection);
            this.pcScanning.Controls.Add(this.ceAddPackAmountToPosition);
            this.pcScanning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcScanning.Location = new System.Drawing.Point(0, 0);
            this.pcScanning.Name = "pcScanning";
            this.pcScanning.Size = new System.Drawing.Size(990, 135);
            this.pcScanning.TabIndex = 0;
            // 
            // gcWhenScannedAddAmount
            // 
            this.gcWhenScannedAddAmount.Controls.Add(this.ceAddAmountInPackingWhenScannedObsolete);
            this.gcWhenScannedAddAmount.Controls.Add(this.ceAddAmountInGs1WhenScannedObsolete);
            this.gcWhenScannedAddAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWhenScannedAddAmount.Location = new System.Drawing.Point(408, 2);
            this.gcWhenScannedAddAmount.Name = "gcWhenScannedAddAmount";
            this.gcWhenScannedAddAmount.Size = new System.Drawing.Size(580, 112);
            this.gcWhenScannedAddAmount.TabIndex = 4;
            this.gcWhenScannedAddAmount.Text = "Prištej količino iz";
            // 
            // ceAddAmountInPackingWhenScannedObsolete
            // 
            this.ceAddAmountInPackingWhenScannedObsolete.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAddAmountInPackingWhenScannedObsolete.Location = new System.Drawing.Point(2, 39);
            this.ceAddAmountInPackingWhenScannedObsolete.Name = "ceAddAmountInPackingWhenScannedObsolete";
            this.ceAddAmountInPackingWhenScannedObsolete.Properties.Caption = "Pakiranju";
            this.ceAddAmountInPackingWhenScannedObsolete.Size = new System.Drawing.Size(576, 19);
            this.ceAddAmountInPackingWhenScannedObsolete.TabIndex = 2;
            this.ceAddAmountInPackingWhenScannedObsolete.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInPackingWhenScannedObsolete_EditValueChanging);
            // 
            // ceAddAmountInGs1WhenScannedObsolete
            // 
            this.ceAddAmountInGs1WhenScannedObsolete.Dock = System.Windows.Forms.DockStyle.Top;
            this.ceAddAmountInGs1WhenScannedObsolete.Location = new System.Drawing.Point(2, 20);
            this.ceAddAmountInGs1WhenScannedObsolete.Name = "ceAddAmountInGs1WhenScannedObsolete";
            this.ceAddAmountInGs1WhenScannedObsolete.Properties.Caption = "GS1";
            this.ceAddAmountInGs1WhenScannedObsolete.Size = new System.Drawing.Size(576, 19);
            this.ceAddAmountInGs1WhenScannedObsolete.TabIndex = 1;
            this.ceAddAmountInGs1WhenScannedObsolete.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInGs1WhenScannedObsolete_EditValueChanging);
            // 
            // gcScannedCodeReflection
            // 
            this.gcScannedCodeReflection.Controls.Add(this.rgScannedCodeReflection);
            this.gcScannedCodeReflection.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcScannedCodeReflection.Location = new System.Drawing.Point(2, 2);
            this.gcScannedCodeReflection.Name = "gcScannedCodeReflection";
            this.gcScannedCodeReflection.Size = new System.Drawing.Size(406, 112);
            this.gcScannedCodeReflection.TabIndex = 3;
            this.gcScannedCodeReflection.Text = "Skeniranje kode";
            // 
            // rgScannedCodeReflection
            // 
            this.rgScannedCodeReflection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgScannedCodeReflection.Location = new System.Drawing.Point(2, 20);
            this.rgScannedCodeReflection.Name = "rgScannedCodeReflection";
            this.rgScannedCodeReflection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgScannedCodeReflection.Properties.Appearance.Options.UseBackColor = true;
            this.rgScannedCodeReflection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgScannedCodeReflection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ADD_1_SCAN_IS_1_PIECE", "1 sken je 1 kos", true, "ADD_1_SCAN_IS_1_PIECE"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("USE_ONLY_FOR_ITEM_IDENTIFICATION", "Za identifikacijo artikla", true, "USE_ONLY_FOR_ITEM_IDENTIFICATION"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FILL_THE_QUANTITY_WITH_THE_EXPECTED_QUANTITY", "Napolni s pričakovano količino", true, "FILL_THE_QUANTITY_WITH_THE_EXPECTED_QUANTITY")});
            this.rgScannedCodeReflection.Size = new System.Drawing.Size(402, 90);
            this.rgScannedCodeReflection.TabIndex = 0;
            this.rgScannedCodeReflection.EditValueChanged += new System.EventHandler(this.rgScannedCodeReflection_EditValueChanged);
            // 
            // ceAddPackAmountToPosition
            // 
            this.ceAddPackAmountToPosition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ceAddPackAmountToPosition.Location = new System.Drawing.Point(2, 114);
            this.ceAddPackAmountToPosition.Name = "ceAddPackAmountToPosition";
            this.ceAddPackAmountToPosition.Properties.Caption = "Upoštevaj količino pakiranja ";
            this.ceAddPackAmountToPosition.Size = new System.Drawing.Size(986, 19);
            this.ceAddPackAmountToPosition.StyleController = this.layoutControl1;
            this.ceAddPackAmountToPosition.TabIndex = 19;
            this.ceAddPackAmountToPosition.Visible = false;
            this.ceAddPackAmountToPosition.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddPackAmountToPosition_EditValueChanging);
            // 
            // tabScanSettings
            // 
            this.tabScanSettings.Caption = "Skeniranje";
            this.tabScanSettings.Controls.Add(this.pcScanTab1);
            this.tabScanSettings.Controls.Add(this.panelControl1);
            this.tabScanSettings.Name = "tabScanSettings";
            this.tabScanSettings.Size = new System.Drawing.Size(990, 435);
            // 
            // pcScanTab1
            // 
            this.pcScanTab1.Controls.Add(this.cbLimitAmountByPackages);
            this.pcScanTab1.Controls.Add(this.lcLimitAmountByPackages);
            this.pcScanTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcScanTab1.Location = new System.Drawing.Point(0, 132);
            this.pcScanTab1.Name = "pcScanTab1";
            this.pcScanTab1.Size = new System.Drawing.Size(990, 303);
            this.pcScanTab1.TabIndex = 2;
            // 
            // cbLimitAmountByPackages
            // 
            this.cbLimitAmountByPackages.Location = new System.Drawing.Point(5, 6);
            this.cbLimitAmountByPackages.Name = "cbLimitAmountByPackages";
            this.cbLimitAmountByPackages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLimitAmountByPackages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLimitAmountByPackages.Size = new System.Drawing.Size(217, 20);
            this.cbLimitAmountByPackages.TabIndex = 1;
            this.cbLimitAmountByPackages.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbLimitAmountByPackages_EditValueChanging);
            // 
            // lcLimitAmountByPackages
            // 
            this.lcLimitAmountByPackages.Location = new System.Drawing.Point(228, 9);
            this.lcLimitAmountByPackages.Name = "lcLimitAmountByPackages";
            this.lcLimitAmountByPackages.Size = new System.Drawing.Size(165, 13);
            this.lcLimitAmountByPackages.TabIndex = 0;
            this.lcLimitAmountByPackages.Text = "Omejitev vnosa količine po paketih";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcScanCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(990, 132);
            this.panelControl1.TabIndex = 1;
            // 
            // gcScanCode
            // 
            this.gcScanCode.Controls.Add(this.ceAddOnePiece);
            this.gcScanCode.Controls.Add(this.ceAddAmountInPackingWhenScanned);
            this.gcScanCode.Controls.Add(this.ceAddAmountInGs1WhenScanned);
            this.gcScanCode.Controls.Add(this.ceFillToTheExpectedQuantity);
            this.gcScanCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcScanCode.Location = new System.Drawing.Point(2, 2);
            this.gcScanCode.Name = "gcScanCode";
            this.gcScanCode.Size = new System.Drawing.Size(986, 128);
            this.gcScanCode.TabIndex = 3;
            this.gcScanCode.Text = "Skeniranje kode";
            // 
            // ceAddOnePiece
            // 
            this.ceAddOnePiece.Location = new System.Drawing.Point(5, 98);
            this.ceAddOnePiece.Name = "ceAddOnePiece";
            this.ceAddOnePiece.Properties.Caption = "prištej +1 h količini";
            this.ceAddOnePiece.Size = new System.Drawing.Size(318, 19);
            this.ceAddOnePiece.TabIndex = 3;
            this.ceAddOnePiece.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddOnePiece_EditValueChanging);
            // 
            // ceAddAmountInPackingWhenScanned
            // 
            this.ceAddAmountInPackingWhenScanned.Location = new System.Drawing.Point(5, 73);
            this.ceAddAmountInPackingWhenScanned.Name = "ceAddAmountInPackingWhenScanned";
            this.ceAddAmountInPackingWhenScanned.Properties.Caption = "napolni s količino iz količine pakiranja";
            this.ceAddAmountInPackingWhenScanned.Size = new System.Drawing.Size(318, 19);
            this.ceAddAmountInPackingWhenScanned.TabIndex = 2;
            this.ceAddAmountInPackingWhenScanned.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInPackingWhenScanned_EditValueChanging);
            // 
            // ceAddAmountInGs1WhenScanned
            // 
            this.ceAddAmountInGs1WhenScanned.Location = new System.Drawing.Point(5, 48);
            this.ceAddAmountInGs1WhenScanned.Name = "ceAddAmountInGs1WhenScanned";
            this.ceAddAmountInGs1WhenScanned.Properties.Caption = "napolni s količino iz GS1";
            this.ceAddAmountInGs1WhenScanned.Size = new System.Drawing.Size(318, 19);
            this.ceAddAmountInGs1WhenScanned.TabIndex = 1;
            this.ceAddAmountInGs1WhenScanned.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceAddAmountInGs1WhenScanned_EditValueChanging);
            // 
            // ceFillToTheExpectedQuantity
            // 
            this.ceFillToTheExpectedQuantity.Location = new System.Drawing.Point(5, 23);
            this.ceFillToTheExpectedQuantity.Name = "ceFillToTheExpectedQuantity";
            this.ceFillToTheExpectedQuantity.Properties.Caption = "napolni količino do količine komisiona";
            this.ceFillToTheExpectedQuantity.Size = new System.Drawing.Size(318, 19);
            this.ceFillToTheExpectedQuantity.TabIndex = 0;
            this.ceFillToTheExpectedQuantity.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceFillToTheExpectedQuantity_EditValueChanging);
            // 
            // tabReports
            // 
            this.tabReports.Caption = "Tiskanje";
            this.tabReports.Controls.Add(this.panelControl2);
            this.tabReports.Name = "tabReports";
            this.tabReports.Size = new System.Drawing.Size(990, 435);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gcPrintFromSAOP);
            this.panelControl2.Controls.Add(this.gcPrintPostLabels);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(990, 435);
            this.panelControl2.TabIndex = 15;
            // 
            // gcPrintFromSAOP
            // 
            this.gcPrintFromSAOP.Controls.Add(this.teSaopReportId);
            this.gcPrintFromSAOP.Controls.Add(this.ceSaopGetPdf);
            this.gcPrintFromSAOP.Controls.Add(this.lcSaopReportId);
            this.gcPrintFromSAOP.Controls.Add(this.lblNumberOfCopies);
            this.gcPrintFromSAOP.Controls.Add(this.teNumberOfCopies);
            this.gcPrintFromSAOP.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPrintFromSAOP.Location = new System.Drawing.Point(2, 90);
            this.gcPrintFromSAOP.Name = "gcPrintFromSAOP";
            this.gcPrintFromSAOP.Size = new System.Drawing.Size(986, 130);
            this.gcPrintFromSAOP.TabIndex = 23;
            this.gcPrintFromSAOP.Text = "Samodejni tisk dobavnice iz SAOP";
            // 
            // teSaopReportId
            // 
            this.teSaopReportId.Location = new System.Drawing.Point(5, 54);
            this.teSaopReportId.Name = "teSaopReportId";
            this.teSaopReportId.Properties.Mask.EditMask = "\\d+";
            this.teSaopReportId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teSaopReportId.Size = new System.Drawing.Size(100, 20);
            this.teSaopReportId.TabIndex = 13;
            this.teSaopReportId.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teSaopReportId_EditValueChanging);
            // 
            // ceSaopGetPdf
            // 
            this.ceSaopGetPdf.Location = new System.Drawing.Point(5, 29);
            this.ceSaopGetPdf.Name = "ceSaopGetPdf";
            this.ceSaopGetPdf.Properties.Caption = "Vklopi";
            this.ceSaopGetPdf.Size = new System.Drawing.Size(966, 19);
            this.ceSaopGetPdf.StyleController = this.layoutControl1;
            this.ceSaopGetPdf.TabIndex = 12;
            this.ceSaopGetPdf.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceSaopGetPdf_EditValueChanging);
            // 
            // lcSaopReportId
            // 
            this.lcSaopReportId.Location = new System.Drawing.Point(111, 57);
            this.lcSaopReportId.Name = "lcSaopReportId";
            this.lcSaopReportId.Size = new System.Drawing.Size(56, 13);
            this.lcSaopReportId.TabIndex = 14;
            this.lcSaopReportId.Text = "ID predloge";
            // 
            // lblNumberOfCopies
            // 
            this.lblNumberOfCopies.Location = new System.Drawing.Point(5, 77);
            this.lblNumberOfCopies.Name = "lblNumberOfCopies";
            this.lblNumberOfCopies.Size = new System.Drawing.Size(63, 13);
            this.lblNumberOfCopies.TabIndex = 18;
            this.lblNumberOfCopies.Text = "Število tiskov";
            // 
            // teNumberOfCopies
            // 
            this.teNumberOfCopies.Location = new System.Drawing.Point(5, 96);
            this.teNumberOfCopies.Name = "teNumberOfCopies";
            this.teNumberOfCopies.Properties.Mask.EditMask = "d";
            this.teNumberOfCopies.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teNumberOfCopies.Size = new System.Drawing.Size(100, 20);
            this.teNumberOfCopies.TabIndex = 17;
            this.teNumberOfCopies.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.teNumberOfCopies_EditValueChanging);
            // 
            // gcPrintPostLabels
            // 
            this.gcPrintPostLabels.Controls.Add(this.lcPrinterOnDocument);
            this.gcPrintPostLabels.Controls.Add(this.cbePrinterOnDocument);
            this.gcPrintPostLabels.Controls.Add(this.btnClearPrinterOnDocument);
            this.gcPrintPostLabels.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcPrintPostLabels.Location = new System.Drawing.Point(2, 2);
            this.gcPrintPostLabels.Name = "gcPrintPostLabels";
            this.gcPrintPostLabels.Size = new System.Drawing.Size(986, 88);
            this.gcPrintPostLabels.TabIndex = 22;
            this.gcPrintPostLabels.Text = "Tiskanje poštnih spremnic";
            // 
            // lcPrinterOnDocument
            // 
            this.lcPrinterOnDocument.Location = new System.Drawing.Point(5, 32);
            this.lcPrinterOnDocument.Name = "lcPrinterOnDocument";
            this.lcPrinterOnDocument.Size = new System.Drawing.Size(110, 13);
            this.lcPrinterOnDocument.TabIndex = 20;
            this.lcPrinterOnDocument.Text = "Tiskalnik na dokumentu";
            // 
            // cbePrinterOnDocument
            // 
            this.cbePrinterOnDocument.Location = new System.Drawing.Point(5, 51);
            this.cbePrinterOnDocument.Name = "cbePrinterOnDocument";
            this.cbePrinterOnDocument.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePrinterOnDocument.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbePrinterOnDocument.Size = new System.Drawing.Size(180, 20);
            this.cbePrinterOnDocument.TabIndex = 19;
            this.cbePrinterOnDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbePrinterOnDocument_EditValueChanging);
            // 
            // btnClearPrinterOnDocument
            // 
            this.btnClearPrinterOnDocument.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClearPrinterOnDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClearPrinterOnDocument.ImageOptions.Image")));
            this.btnClearPrinterOnDocument.Location = new System.Drawing.Point(191, 49);
            this.btnClearPrinterOnDocument.Name = "btnClearPrinterOnDocument";
            this.btnClearPrinterOnDocument.Size = new System.Drawing.Size(20, 23);
            this.btnClearPrinterOnDocument.TabIndex = 21;
            this.btnClearPrinterOnDocument.Click += new System.EventHandler(this.btnClearPrinterOnDocument_Click);
            // 
            // tabMiscellaneous
            // 
            this.tabMiscellaneous.Caption = "Razno";
            this.tabMiscellaneous.Controls.Add(this.pcMiscellaneous);
            this.tabMiscellaneous.Name = "tabMiscellaneous";
            this.tabMiscellaneous.Size = new System.Drawing.Size(990, 435);
            // 
            // pcMiscellaneous
            // 
            this.pcMiscellaneous.Controls.Add(this.gcOther);
            this.pcMiscellaneous.Controls.Add(this.gcNotes);
            this.pcMiscellaneous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMiscellaneous.Location = new System.Drawing.Point(0, 0);
            this.pcMiscellaneous.Name = "pcMiscellaneous";
            this.pcMiscellaneous.Size = new System.Drawing.Size(990, 435);
            this.pcMiscellaneous.TabIndex = 0;
            // 
            // gcOther
            // 
            this.gcOther.Controls.Add(this.ceJungheinrichAPIEnabled);
            this.gcOther.Controls.Add(this.cePricerEnabled);
            this.gcOther.Controls.Add(this.ceAllowNegativeAmountOnPosition);
            this.gcOther.Controls.Add(this.ceAutomaticProductConfirm);
            this.gcOther.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcOther.Location = new System.Drawing.Point(544, 2);
            this.gcOther.Name = "gcOther";
            this.gcOther.Size = new System.Drawing.Size(444, 431);
            this.gcOther.TabIndex = 28;
            this.gcOther.Text = "Ostalo";
            // 
            // ceJungheinrichAPIEnabled
            // 
            this.ceJungheinrichAPIEnabled.Location = new System.Drawing.Point(10, 98);
            this.ceJungheinrichAPIEnabled.Name = "ceJungheinrichAPIEnabled";
            this.ceJungheinrichAPIEnabled.Properties.Caption = "Vklopi povezavo z Jungheinrich API";
            this.ceJungheinrichAPIEnabled.Size = new System.Drawing.Size(424, 19);
            this.ceJungheinrichAPIEnabled.TabIndex = 30;
        }
    }
}
