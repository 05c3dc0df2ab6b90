/*
 * Dialog that lets the user choose how an import file is split (tab, a typed separator, or
 * fixed-width fields) and from which line reading starts. The constructor fills the controls from
 * a saved PickingImportSetting. btnConfirm_Click checks the input, copies the choice into the
 * public properties and closes with DialogResult.OK, so the properties are meant to be read after
 * an OK result. Entering a text box selects its matching radio option or ticks the start-line
 * checkbox.
 */
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using System.Windows.Forms;

namespace WMS.Manager.Documents.CustomControls
{
    public partial class SelectFileDelimiter : XtraForm
    {
        #region Public fields
        /// <summary>
        /// Set by the checkbox handler and on confirm; stays 0 if the checkbox never changes state
        /// and is never ticked.
        /// </summary>
        public int _startWithRow { get; set; }
        public string _delimiter { get; set; }
        public string _fixedFieldMask { get; set; }
        #endregion

        #region Constructor
        #endregion
        public SelectFileDelimiter(PickingImportSetting importSettings)
        {
            InitializeComponent();

            if (importSettings != null)
            {
                // A saved start line above 1 is put in teStartAtLine before the checkbox is set,
                // so the checkbox handler reads it; otherwise the box keeps its designer value of "1".
                if (importSettings.startWithRow > 1)
                    teStartAtLine.Text = importSettings.startWithRow.ToString();
                // CheckedChanged fires only on a real change, so a saved start of 5 ticks the box
                // and sets _startWithRow to 5, while a start of 1 leaves it untouched.
                ceStartWithRow.Checked = (importSettings.startWithRow > 1) ? true : false;

                if (!string.IsNullOrEmpty(importSettings.delimiter))
                {
                    // A saved delimiter wins over a saved mask: the mask is restored only when the
                    // delimiter is empty.
                    if (importSettings.delimiter.Equals("\t"))
                        rgCsvSeparator.EditValue = VALUE.TAB;
                    else
                    {
                        rgCsvSeparator.EditValue = VALUE.CHAR;
                        teCsvSeparator.Text = importSettings.delimiter;
                    }
                }
                else if (!string.IsNullOrEmpty(importSettings.fixedFieldMask))
                {
                    rgCsvSeparator.EditValue = VALUE.FIXED;
                    teFixedFieldMask.Text = importSettings.fixedFieldMask;
                }
            }
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // Blank separator or mask input only moves focus back to that box; the dialog stays
            // open with no message.
            if ((string)rgCsvSeparator.EditValue == VALUE.CHAR && teCsvSeparator.Text.Trim() == "")
                teCsvSeparator.Focus();
            else if ((string)rgCsvSeparator.EditValue == VALUE.FIXED && string.IsNullOrEmpty(teFixedFieldMask.Text.Trim()))
                teFixedFieldMask.Focus();
            else
            {
                if ((string)rgCsvSeparator.EditValue == VALUE.TAB)
                    _delimiter = "\t";
                else if ((string)rgCsvSeparator.EditValue == VALUE.CHAR)
                    _delimiter = teCsvSeparator.Text.Trim();
                else if ((string)rgCsvSeparator.EditValue == VALUE.FIXED)
                {
                    // Fixed-width mode reports an empty delimiter, so the mask (for example
                    // "10,10") is what marks this mode.
                    _delimiter = "";
                    _fixedFieldMask = teFixedFieldMask.Text.Trim();
                }

                // The designer mask limits teStartAtLine to at most six digits, so the conversion
                // stays within int range.
                if (ceStartWithRow.Checked && !string.IsNullOrEmpty(teStartAtLine.Text))
                    _startWithRow = System.Convert.ToInt32(teStartAtLine.Text);

                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #region Events
        private void ceIgnoreHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking, or ticking with an empty box, resets the line to 1, so the parse below
            // always gets digits.
            if (!ceStartWithRow.Checked || string.IsNullOrEmpty(teStartAtLine.Text))
            {
                teStartAtLine.Text = "1";
            }
            _startWithRow = System.Convert.ToInt32(teStartAtLine.Text);
        }

        #endregion
        #region Private members

        private void LocaliseFormControls()
        {
        }

        private void SelectFileDelimiter_Load(object sender, System.EventArgs e)
        {
        }
        private void teCsvSeparator_Enter(object sender, System.EventArgs e)
        {
            rgCsvSeparator.EditValue = VALUE.CHAR;
        }
        private void teFixedFieldMask_Enter(object sender, System.EventArgs e)
        {
            rgCsvSeparator.EditValue = VALUE.FIXED;
        }
        private void teStartAtLine_Enter(object sender, System.EventArgs e)
        {
            ceStartWithRow.Checked = true;
        }
        #endregion
    }
    /// <summary>
    /// These strings must match the item values given to rgCsvSeparator in the designer, since
    /// EditValue is compared against them.
    /// </summary>
    internal class VALUE
    {
        public const string TAB = "tab";
        public const string CHAR = "char";
        public const string FIXED = "fixed";
    }
}
