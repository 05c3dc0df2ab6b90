/*
 * Dialog for editing the public and internal note of the first picking document in a list and
 * saving them to the server. The constructor creates the API client, localises the labels and
 * copies the document's current notes into the two memo editors. Change trims the editor text,
 * writes it back into that same document object and posts it to "document/updatenote". The form
 * closes only when the server answers true; Cancel closes it without sending anything.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class ChangeNote : XtraForm
    {
        ApiService apiService = null;
        WmsSettings _settings = null;
        LocalisedString ls = null;

        /// <summary>
        /// Only index 0 is ever read or written, so an empty list makes FillNote throw during
        /// construction.
        /// </summary>
        List<PickingHead> _selectedDocument = null;
        public ChangeNote(WmsSettings settings, List<PickingHead> selectedDocument)
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            // Must run after InitializeComponent, which creates the controls and sets their
            // designer texts that this call replaces.
            LocaliseFormControls();
            _selectedDocument = selectedDocument;
            FillNote();
        }

        private void FillNote()
        {
            meNote.Text = _selectedDocument[0].note;
            meInternalNote.Text = _selectedDocument[0].internal_note;
        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ChangeNote_FormTitle");
            lblNote.Text = ls.GetString("ChangeNote_lblNote");
            lblInternalNote.Text = ls.GetString("ChangeNote_lblInternalNote");
            btnChange.Text = ls.GetString("ChangeNote_btnChange");
            btnCancel.Text = ls.GetString("ChangeNote_btnCancel");
        }


        private void btnChange_Click(object sender, EventArgs e)
        {
            // The caller's list entry changes here, before the request, so it keeps the trimmed
            // text even if the save fails.
            _selectedDocument[0].note = meNote.Text.Trim();
            _selectedDocument[0].internal_note = meInternalNote.Text.Trim();
            changeDocumentNote();
        }

        private async void changeDocumentNote()
        {
            this.Cursor = Cursors.AppStarting;
            var success = false;
            PickingDocumentNote documentNote = new PickingDocumentNote() { document_id = _selectedDocument[0].picking_head_id, note = _selectedDocument[0].note, internal_note = _selectedDocument[0].internal_note };
            try
            {
                var response = await apiService.Client.PostAsJsonAsync("document/updatenote", documentNote);

                if (response.IsSuccessStatusCode)
                {
                    // The response body is parsed as a single JSON boolean, for example "true",
                    // which decides whether the form closes.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    success = JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
                    if (!success)
                    {
                        XtraMessageBox.Show(ls.GetString("ChangeNote_updateNoteUnsuccessful"));
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    // On a non-success status the error code is shown and the form stays open for
                    // another attempt.
                    var error_handler = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = error_handler.getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Network or parsing failures land here; the cursor is restored and the dialog
                // stays open.
                this.Cursor = Cursors.Default;
                var errorDetail = new ExceptionDeserializer(ls)
                    .getCatchErrorDetail(ex, null, "changeDocumentNote");
                XtraMessageBox.Show(errorDetail);
                return;
            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
