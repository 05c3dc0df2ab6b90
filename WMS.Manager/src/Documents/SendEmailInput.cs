/*
 * A dialog that collects email addresses and asks the manager API to email a document. Any
 * semicolon-separated addresses passed to the constructor are put into the memo one per line. Send
 * joins the memo lines into a semicolon-terminated list, awaits sendEmail, then returns
 * DialogResult.Yes and closes. Cancel returns DialogResult.Cancel. sendEmail POSTs the head id,
 * addresses, event type and user id to email/send and returns the server's string, or "" on
 * failure.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    public partial class SendEmailInput : DevExpress.XtraEditors.XtraForm
    {
        const string FormName = "SendEmailInput";
        #region Private fields
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        private String _email;
        private List<ResponseProofOfDelivery> _proofOfDeliveryList = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        LocalisedString ls = null;
        private int _documentHeadId;
        private string _event_type;
        #endregion
        #region Public fields

        /// <summary>
        /// Built by btnSend_Click with ';' after every memo line, so lines "a@x" and "b@y" give
        /// "a@x;b@y;". An empty line adds a lone ';'.
        /// </summary>
        public String _emailList { get; set; }
        #endregion
        public SendEmailInput(WmsSettings settings, String email, int documentHeadId, string event_type)
        {



            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _email = email;
            _documentHeadId = documentHeadId;
            _event_type = event_type;
            // The memo fill and localisation below need the controls this creates.
            InitializeComponent();
            apiService = new ApiService(_settings, @"/ManagerApi.svc/");
            // A null, empty or whitespace-only address string leaves the memo blank.
            if (_email != null && _email.Trim() != "")
            {
                fillMemoWithPredefinedEmails();
            }
            LocaliseFormControls();

            _event_type = event_type;

        }

        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("SendEmailInput_FormTitle");
            btnSend.Text = ls.GetString("btnSend");
            btnCancel.Text = ls.GetString("btnCancel");
            lcEnterEmailInstruction.Text = ls.GetString("SendEmailInput_lcEnterEmailInstruction");
            lcSendToEmails.Text = ls.GetString("SendEmailInput_lcSendToEmails");
            


        }

        /// <summary>
        /// Closes with DialogResult.Yes after sendEmail completes, even when it failed and returned
        /// "".
        /// </summary>
        private async void btnSend_Click(object sender, EventArgs e)
        {
            foreach (string email in meEmailList.Lines)
            {
                this._emailList += email + ';';
            }
            await sendEmail();
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Appends each segment followed by a newline. For example, ";a;b" becomes "a" and "b" on
        /// separate lines, and a trailing ';' yields a final blank line.
        /// </summary>
        private void fillMemoWithPredefinedEmails()
        {
            //remove rogue ; from start of string if it exists
            this._email = _email.TrimStart(new char[] { ';' });
            //split email addresses at the ; and loop thourgh them to add items to memoedit
            string[] emailArray = this._email.Split(';');
            foreach (var item in emailArray)
            {
                this.meEmailList.Text = this.meEmailList.Text.Insert(this.meEmailList.Text.Length, item + System.Environment.NewLine);
            }
            
        }

        public async System.Threading.Tasks.Task<string> sendEmail()
        {
            Cursor = System.Windows.Forms.Cursors.AppStarting;
            string email = "";

            SendEmailData data = new SendEmailData();
            // The head id is sent as a string.
            data.HeadId = _documentHeadId.ToString();
            data.EmailList = _emailList;
            data.EventType = _event_type;
            data.IsSentFromManager = true;
            data.UserId = _settings.UserIdx;
            
            try
            {





                // Serializes data as JSON in the request body.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("email/send", data);
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    // The response body is read as a JSON string value.
                    email = JsonConvert.DeserializeObject<string>(responseData);
                    Cursor = System.Windows.Forms.Cursors.Default;
                    return email;

                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = System.Windows.Forms.Cursors.Default;

                }

            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "sendEmail"));

            }
           // Reached after an HTTP error or an exception, both already reported to the user.
           return "";
        }
        }
    }
