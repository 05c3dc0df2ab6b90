/*
 * Shows a small modal form with one date editor and Confirm and Cancel buttons. The constructor
 * fills the editor with the given date or today; Confirm copies the editor's date into
 * SelectedDateTime and closes with OK, while Cancel closes without touching it, so
 * SelectedDateTime keeps its starting value.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common
{
    /// <summary>
    /// Modal prompt for one date, opened with the current value (today when there is none); read
    /// SelectedDateTime after the dialog returns OK.
    /// </summary>
    public partial class CustomDatePicker : XtraForm
    {
        private const String FormName = "CustomDatePicker";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;

        public CustomDatePicker(WmsSettings settings, DateTime? selectedDateTime)
        {
            // InitializeComponent must run first, because it creates the controls that
            // LocaliseFormControls and the date assignment use.
            InitializeComponent();
            _settings = settings;
            // settings must not be null, as its CInfo is read here.
            ls = new LocalisedString(_settings.CInfo);
            LocaliseFormControls();
            SelectedDateTime = selectedDateTime ?? DateTime.Today;
            deDate.DateTime = SelectedDateTime;
            DialogResult = DialogResult.Cancel;
        }

        public DateTime SelectedDateTime { get; internal set; }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("CustomDatePicker_FormTitle");
            btnConfirm.Text = ls.GetString("CustomDatePicker_btnConfirm");
            btnCancel.Text = ls.GetString("CustomDatePicker_btnCancel");
        }

        /// <summary>
        /// Reached by a click or by Enter, since the designer makes this button the AcceptButton;
        /// this is the only path that changes SelectedDateTime after construction.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            SelectedDateTime = deDate.DateTime;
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
