using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common
{
    /// <summary>
    /// Modal prompt for one decimal amount, opened with the current value. With a maximum given,
    /// a larger amount is refused; read SelectedDecimal after the dialog returns OK.
    /// </summary>
    public partial class CustomDecimalInput : XtraForm
    {
        private const String FormName = "CustomDecimalInput";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private decimal? _maxValue = null;

        public CustomDecimalInput(WmsSettings settings, decimal? value, decimal? maxValue = null)
        {
            InitializeComponent();
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            _maxValue = maxValue;
            LocaliseFormControls();
            SelectedDecimal = value ?? 0;
            // The amount is shown and parsed in the current culture, e.g. "1,5" in sl-SI.
            teAmount.Text = value.HasValue ? value.Value.ToString() : "";
            teAmount.SelectAll();
            DialogResult = DialogResult.Cancel;
        }

        public decimal SelectedDecimal { get; internal set; }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("CustomDecimalInput_FormTitle");
            btnConfirm.Text = ls.GetString("CustomDecimalInput_btnConfirm");
            btnCancel.Text = ls.GetString("CustomDecimalInput_btnCancel");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (!decimal.TryParse(teAmount.Text, out amount))
            {
                XtraMessageBox.Show(ls.GetString("Receive_ChangeAmount_Not_Decimal"));
                return;
            }
            if (_maxValue.HasValue && amount > _maxValue.Value)
            {
                // The dialog stays open so the user can enter a smaller amount.
                XtraMessageBox.Show(string.Format(ls.GetString("CustomDecimalInput_AmountTooBig"), _maxValue.Value));
                return;
            }
            SelectedDecimal = amount;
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
