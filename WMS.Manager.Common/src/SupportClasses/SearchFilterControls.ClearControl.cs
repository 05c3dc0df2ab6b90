using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace WMS.Manager.Common.SupportClasses
{
    public partial class SearchFilterControls
    {
        /// <summary>
        /// Text boxes are emptied, radio groups go back to their first option and check boxes are
        /// unchecked; other controls are left as they are.
        /// </summary>
        private static void clearTextInControl(Control control)
        {
            if (isCompatibleTextControl(control))
                control.Text = "";
            else if (isCompatibleRadioGroupControl(control))
                ((RadioGroup)control).SelectedIndex = 0;
            else if (isCompatibleCheckBoxControl(control))
                ((CheckEdit)control).Checked = false;
        }
    }
}
