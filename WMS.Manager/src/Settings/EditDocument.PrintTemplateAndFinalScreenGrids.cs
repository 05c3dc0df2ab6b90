/*
 * Loads a document's print templates and final-screen settings from the API into the form's grids,
 * using the document's erp_setting_id in each request path. The two fill methods skip a null
 * document and await the fetch helpers. Print templates are bound inside their helper.
 * Final-screen settings come back as lists, are kept in two form fields, and are then bound to the
 * unlinked and linked grids. Each helper sets the busy cursor before its request and shows
 * failures in a message box instead of throwing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    /// <summary>
    /// The two fill methods the 006 EditDocument calls and neither copy holds, written as
    /// FillGridWithWarehouses and GetWarehousesAsync fill the warehouse grid.
    /// </summary>
    public partial class EditDocument : XtraForm
    {
        /// <summary>
        /// As async void, this returns to the caller before the grid is filled, and the caller
        /// cannot await it.
        /// </summary>
        private async void FillGridWithPrintTemplates(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                await GetPrintTemplatesAsync(document);
            }
        }

        private async void FillGridWithFinalScreenSettings(Domain.Manager.Internal.Document document)
        {
            if (document != null)
            {
                // The unlinked list is fetched before the linked one. If a fetch fails, the helper
                // returns null, and ?? keeps the previous list, so the grid keeps its old rows
                // instead of emptying.
                _unlinkedFinalScreenSettingList = await GetFinalScreenSettingsAsync($"final-screen-setting/get/not-linked-settings/{document.erp_setting_id}") ?? _unlinkedFinalScreenSettingList;
                _linkedFinalScreenSettingList = await GetFinalScreenSettingsAsync($"final-screen-setting/get/linked-settings/{document.erp_setting_id}") ?? _linkedFinalScreenSettingList;
                // Binding waits until both fetches are done, so the two grids are bound together.
                gcFinalScreenSettings.DataSource = _unlinkedFinalScreenSettingList;
                gcFinalScreenSettingsLinkedToDocument.DataSource = _linkedFinalScreenSettingList;
                // The layout file path comes from the view's Name, for example
                // "EditDocument\gvFinalScreenSettings.xml", so each grid gets its own file. The
                // linked grid uses its own hidden-column list.
                RenameAndHideColumns(gvFinalScreenSettings, columnCaptions, hiddenColumnsUnlinkedFinalScreenSettings, $"EditDocument\\{gvFinalScreenSettings.Name}.xml");
                RenameAndHideColumns(gvFinalScreenSettingsLinkedToDocument, columnCaptions, hiddenColumnsLinkedFinalScreenSettings, $"EditDocument\\{gvFinalScreenSettingsLinkedToDocument.Name}.xml");
            }
        }

        /// <summary>
        /// Get print templates
        /// </summary>
        private async Task GetPrintTemplatesAsync(Domain.Manager.Internal.Document document)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                // The path is relative to the client's base address; an erp_setting_id of 12 gives
                // "print-template/document/12".
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync($"print-template/document/{document.erp_setting_id}");
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var responseData = response.Content.ReadAsStringAsync().Result;
                        gcPrintTemplate.DataSource = JsonConvert.DeserializeObject<List<DocumentPrintTemplates>>(responseData);
                        // The designer binds this grid to the warehouses' binding source: its
                        // columns are made again for the templates.
                        gvPrintTemplate.PopulateColumns();

                        // Only the default and optional flags are edited here.
                        foreach (GridColumn column in gvPrintTemplate.Columns)
                        {
                            // Every column except these two fields becomes read-only, so only the
                            // template flags can be changed in the grid.
                            if (!column.FieldName.Equals("default_print_template") && !column.FieldName.Equals("optional_print_template"))
                            {
                                column.OptionsColumn.AllowEdit = false;
                            }
                        }
                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // On a non-success status, only the error code taken from the response body is
                    // shown, and the grid keeps its previous data source.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Get final-screen settings (linked to the document or not)
        /// </summary>
        private async Task<List<FinalScreenSetting>> GetFinalScreenSettingsAsync(string path)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(path);
                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    Cursor = Cursors.Default;
                    // The deserialized list is returned to the caller, which binds it.
                    return JsonConvert.DeserializeObject<List<FinalScreenSetting>>(responseData);
                }
                // A non-success status falls through to the shared ending below, so the caller
                // receives null.
                var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                XtraMessageBox.Show(errorDetail.eCode);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
            // Reached after a failed status or an exception. Returning null tells the caller to
            // keep the list it already holds.
            Cursor = Cursors.Default;
            return null;
        }
    }
}
