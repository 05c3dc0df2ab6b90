using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// A message box that lists rows under its message: the products over the ordered amount, the
    /// serials under the customer's minimal date. A button without a caption is hidden, so a
    /// blocking message can only be closed.
    /// </summary>
    public partial class MessageBoxWithGrid : XtraForm
    {
        private List<string> _hiddenColumns = null;
        private Dictionary<string, string> _columnCaptions = null;

        public MessageBoxWithGrid(List<string> hiddenColumns, Dictionary<string, string> columnCaptions, string title, string caption, string btnCancelCaption, string btnConfirmCaption)
        {
            InitializeComponent();
            _hiddenColumns = hiddenColumns ?? new List<string>();
            _columnCaptions = columnCaptions ?? new Dictionary<string, string>();
            this.Text = title;
            lblCaption.Text = caption;
            btnCancel.Text = btnCancelCaption;
            btnConfirm.Text = btnConfirmCaption;
            btnCancel.Visible = !string.IsNullOrEmpty(btnCancelCaption);
            btnConfirm.Visible = !string.IsNullOrEmpty(btnConfirmCaption);
        }

        public void SetDataSourceForGrid(object dataSource)
        {
            gcItems.DataSource = dataSource;
            new GridLocalisation().RenameAndHideColumns(gvItems, _columnCaptions, _hiddenColumns, "MessageBoxWithGrid\\" + gvItems.Name + ".xml");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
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
