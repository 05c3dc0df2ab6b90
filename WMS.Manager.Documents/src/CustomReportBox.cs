using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// The outcome of an import: what went in and what did not, one message a line.
    /// </summary>
    public partial class CustomReportBox : XtraForm
    {
        public CustomReportBox(string title, string caption, string successTitle, string failedTitle, List<string> successList, List<string> failedList)
        {
            InitializeComponent();
            this.Text = title;
            lblCaption.Text = caption;
            lblSuccess.Text = successTitle;
            lblFailed.Text = failedTitle;
            meSuccess.Text = successList != null ? string.Join(Environment.NewLine, successList) : "";
            meFailed.Text = failedList != null ? string.Join(Environment.NewLine, failedList) : "";
            btnClose.Text = "OK";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
