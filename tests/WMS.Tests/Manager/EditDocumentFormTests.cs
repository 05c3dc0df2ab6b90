using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Settings;
using Xunit;
using static WMS.Tests.Manager.ManagerWebService;

namespace WMS.Tests.Manager
{
    // The host on a database of its own for the document settings form.
    public class EditDocumentFormWebService : ManagerWebService
    {
        public EditDocumentFormWebService() : base("wms_manager_edit_document_test") { }

    }

    [Collection("Manager forms")]
    public class EditDocumentFormTests : IClassFixture<EditDocumentFormWebService>
    {
        private readonly EditDocumentFormWebService service;
        public EditDocumentFormTests(EditDocumentFormWebService service) { this.service = service; service.Settings.UserIdx = 1; }

        // A click on a grid's cell, as the user's mouse gives it.
        private static void ClickCell(GridControl grid, int row, string fieldName)
        {
            var view = grid.Controls.OfType<DataGridView>().First();
            int column = view.Columns.Cast<DataGridViewColumn>().First(c => (c.Tag as GridColumn)?.FieldName == fieldName).Index;
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        // An order search type opened from Document settings: its final-screen tab offers the sixteen
        // settings; the note and the internal note ticked and moved onto the document are stored as
        // its links, in order and not mandatory.
        [Fact]
        public void EditDocument_TwoFinalScreenSettingsMovedOntoTheDocument_AreStoredAsItsLinks()
        {
            service.Scalar("INSERT INTO document_erp_setting (erp_document_type, id_document_type, id_status, last_used_erp_num, last_used_wms_num, title, wms_mask) VALUES ('ISK', 80, 601, 0, 0, 'Iskanje narocil', 'ISKXXXX')");
            Document document = null;
            ManagerWebService.Run(() => new DocumentSettings(service.Settings, new RibbonControl()),
                f => (document = (Field<GridControl>(f, "gcDocuments").DataSource as IEnumerable<Document>)?.FirstOrDefault()) != null, f => f.ShowDialog());

            int offered = 0;
            ManagerWebService.Run(() => new EditDocument(document, service.Settings), f => Field<List<FinalScreenSetting>>(f, "_linkedFinalScreenSettingList").Count == 2, f =>
            {
                var timer = new Timer { Interval = 500 };
                timer.Tick += (s, e) =>
                {
                    // An error's message box is answered, so that a failed save ends the test.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x != f).ToList()) box.Close();
                    var offer = Field<List<FinalScreenSetting>>(f, "_unlinkedFinalScreenSettingList");
                    if (offer.Count == 0 || offered > 0) return;
                    offered = offer.Count;
                    Field<TabPane>(f, "tpDocumentSettings").SelectedPage = Field<TabNavigationPage>(f, "tabFinalScreenSetting");
                    foreach (int id in new[] { 3, 4 })
                        ClickCell(Field<GridControl>(f, "gcFinalScreenSettings"), offer.FindIndex(x => x.id_final_screen_setting == id), "is_selected");
                    Field<SimpleButton>(f, "btnMoveSettingToDocument").PerformClick();
                };
                timer.Start();
                f.ShowDialog();
                timer.Dispose();
            });

            Assert.Equal(16, offered);
            Assert.Equal("3,4 1:false,2:false", service.Scalar(
                "SELECT string_agg('' || id_final_screen_setting, ',' ORDER BY id_final_screen_setting) || ' ' || string_agg(display_order || ':' || is_mandatory, ',' ORDER BY display_order) FROM document_erp_setting_final_screen_setting_link"));
        }

        // A new document type as Document settings' New opens the form: a WMS type, an ERP type and
        // a title, the document note option "note" picked with the serial-or-date position note left
        // off, then Save. The new type's setting 1039 holds the picked option.
        [Fact]
        public void EditDocument_NewTypeWithADocumentNoteOptionPicked_StoresThatOption()
        {
            bool saved = false;
            ManagerWebService.Run(() => new EditDocument(null, service.Settings), f =>
            {
                var types = Field<LookUpEdit>(f, "lueWMSTypes");
                if (!saved && types.Properties.DataSource != null)
                {
                    saved = true;
                    types.EditValue = 2;
                    Field<TextEdit>(f, "etErpDocType").Text = "NOV";
                    Field<TextEdit>(f, "etTitle").Text = "Nov prevzem";
                    Field<CheckEdit>(f, "ceSetPositionNoteIfSerialOrDateNotAsExpected").Checked = false;
                    Field<ComboBoxEdit>(f, "cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists").SelectedIndex = 2;
                    f.BeginInvoke((Action)(() => Field<SimpleButton>(f, "btnSave").PerformClick()));
                }
                return saved && Convert.ToInt32(service.Scalar("SELECT COUNT(*) FROM document_erp_setting WHERE erp_document_type = 'NOV'")) > 0;
            }, f => f.ShowDialog());

            Assert.Equal(2, service.Scalar("SELECT s.int_value FROM document_setting s JOIN document_erp_setting d ON d.id = s.id_document_erp_setting WHERE d.erp_document_type = 'NOV' AND s.id_setting_type = 1039"));
        }

        // A receive type from Document settings' list whose two warehouses are both optional
        // sources: the default destination ticked on the first warehouse row is stored for that
        // warehouse, and no warehouse setting without a warehouse is stored.
        [Fact]
        public void EditDocument_DefaultDestinationTicked_StoresNoWarehouseSettingWithoutAWarehouse()
        {
            service.Scalar(@"INSERT INTO location (id, hierarchy, code, name, barcode, id_location_type, id_status, blockade, id_location_root) VALUES (70, '/70/', 'W70', 'Skladisce 70', 'W70', 1, 801, false, 70);
                INSERT INTO document_erp_setting (id, erp_document_type, id_document_type, id_status, last_used_erp_num, last_used_wms_num, title, wms_mask) VALUES (70, 'PRS', 2, 601, 0, 0, 'Prevzem S', 'PRSXXXXXXXX');
                INSERT INTO document_setting (id_document_erp_setting, id_setting_type, int_value) VALUES (70, 1003, 1), (70, 1003, 70)");
            Document document = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Document>>(
                new WMS.Manager.Common.ApiService(service.Settings, "/ManagerDocumentSettingApi.svc/").Client.GetStringAsync("documents/list").Result).Single(d => d.erp_setting_id == 70);

            int ticked = -1;
            ManagerWebService.Run(() => new EditDocument(document, service.Settings), f =>
            {
                var grid = Field<GridControl>(f, "gcWarehouses");
                var rows = grid.DataSource as List<DocumentWarehouses>;
                if (ticked < 0 && rows?.Count == 2 && rows.All(w => w.optional_source_wh))
                {
                    ticked = rows[0].location.location_id;
                    var g = grid.Controls.OfType<DataGridView>().First();
                    // A click on the check box, as Mono's grid gives it: the cell's edit takes the tick, then the content click.
                    f.BeginInvoke((Action)(() =>
                    {
                        g.CurrentCell = g[g.Columns.Cast<DataGridViewColumn>().First(c => (c.Tag as GridColumn)?.FieldName == "default_destination_wh").Index, 0];
                        g.BeginEdit(false);
                        ((DataGridViewCheckBoxCell)g.CurrentCell).EditingCellFormattedValue = true;
                        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(g, new object[] { new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, 0) });
                    }));
                }
                return ticked > 0 && service.Scalar("SELECT int_value FROM document_setting WHERE id_document_erp_setting = 70 AND id_setting_type = 1002") != null;
            }, f => f.ShowDialog());

            Assert.Equal(ticked, service.Scalar("SELECT int_value FROM document_setting WHERE id_document_erp_setting = 70 AND id_setting_type = 1002"));
            Assert.Equal(0L, Convert.ToInt64(service.Scalar("SELECT COUNT(*) FROM document_setting WHERE id_document_erp_setting = 70 AND int_value IS NULL")));
        }
    }
}
