/*
 * Sends a document setting to the server's merge endpoint and returns the integer the server
 * replies with, which may be null. Before sending, the setting takes the edited document's ERP
 * document type. The wait cursor is shown during the call and reset in the finally block. Every
 * failure shows a message box and ends in -1.
 */
namespace WMS.Manager.Settings
{
    public partial class EditDocument : DevExpress.XtraEditors.XtraForm
    {
        private async System.Threading.Tasks.Task<int?> MergeDocumentSettingAsync(WMS.Domain.Manager.Internal.DocumentSetting ds)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            try
            {
                // This changes the caller's object, so its ERP type is overwritten by _document's.
                ds.erp_document_type = _document.erp_document_type;
                System.Net.Http.HttpResponseMessage response = await System.Net.Http.HttpClientExtensions.PostAsJsonAsync<WMS.Domain.Manager.Internal.DocumentSetting>(this.apiService.Client, "merge_document_setting", ds);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        // If reading or parsing the body throws, the inner catch shows the message
                        // and the method returns -1.
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<int?>(responseData);
                    }
                    catch (System.Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // On a non-success status, only the error code from the response body is
                    // shown.
                    WMS.Manager.Common.SupportClasses.CustomHTTPErrorDetail errorDetail = new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new WMS.Manager.Common.SupportClasses.ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "MergeDocumentSettingAsync"));
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // Reached only after a handled failure.
            return -1;
        }
    }
}
