using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common
{
    /// <summary>
    /// Modal prompt for one line of text, opened with the current value; read InputText after the
    /// dialog returns OK.
    /// </summary>
    public partial class CustomTextInput : XtraForm
    {
        private const String FormName = "CustomTextInput";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;

        public CustomTextInput(WmsSettings settings, string inputText)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            InputText = inputText;
            teInput.Text = inputText;
            teInput.SelectAll();
            // Closing the window any way other than the confirm button reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The text as the user left it; it keeps the value passed in until the dialog is confirmed.
        /// </summary>
        public string InputText { get; internal set; }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("CustomTextInput_FormTitle");
            btnConfirm.Text = ls.GetString("CustomDecimalInput_btnConfirm");
            btnCancel.Text = ls.GetString("CustomDecimalInput_btnCancel");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            InputText = teInput.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
