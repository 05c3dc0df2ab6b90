/*
 * Shows one transfer record read-only and lets the user write its data text to a file. The public
 * constructor flattens a TransferTablesData into strings and passes them to the protected one,
 * which other forms can call with their own form name and operation label key. That form name and
 * the record id also make the default file name on save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Warehouse
{
    /// <summary>
    /// Shows one transfer record with its XML, which can be saved to a file.
    /// </summary>
    public partial class EditTransferTable : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set before InitializeComponent runs, because the designer code assigns it to the form's
        /// Name.
        /// </summary>
        private readonly string _formName;
        private readonly int _transferId;
        private WmsSettings _settings = null;
        private LocalisedString ls = null;

        /// <summary>
        /// A missing DocumentHeadId or InsertDt is shown as an empty field.
        /// </summary>
        public EditTransferTable(WmsSettings settings, TransferTablesData transferData)
            : this(settings, "EditTransferTable", "EditTransferTable_lblTransferType", transferData.Id, transferData.TransferType,
                  transferData.DocumentHeadId.HasValue ? transferData.DocumentHeadId.Value.ToString() : "",
                  transferData.InsertDt.HasValue ? transferData.InsertDt.Value.ToString() : "", transferData.Xml)
        {
        }

        /// <summary>
        /// One record of either transfer tab: its id, operation, document, insert time and data.
        /// </summary>
        protected EditTransferTable(WmsSettings settings, string formName, string operationLabelKey, int transferId, string operationName, string documentHead, string insertDate, string data)
        {
            _settings = settings;
            _formName = formName;
            _transferId = transferId;
            ls = new LocalisedString(_settings.CInfo);

            // _formName and ls must already be set here, since InitializeComponent reads _formName
            // and LocaliseFormControls uses ls.
            InitializeComponent();
            LocaliseFormControls();
            // Runs after LocaliseFormControls so the caller's label key sets this label's text.
            lblOperationName.Text = ls.GetString(operationLabelKey);

            teTransferId.Text = transferId.ToString();
            teOperationName.Text = operationName;
            teDocumentHead.Text = documentHead;
            teTransferInsertDate.Text = insertDate;
            meData.Text = data;
            // The form never sets any other result, so closing it always reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("EditTransferTable_FormTitle");
            lblTransferId.Text = ls.GetString("EditTransferTable_lblTransferId");
            lblDocumentHead.Text = ls.GetString("EditTransferTable_lblDocumentHead");
            lblTransferInsertDate.Text = ls.GetString("EditTransferTable_lblTransferInsertDate");
            btnSaveAs.Text = ls.GetString("EditTransferTable_btnSaveAs");
            btnCancel.Text = ls.GetString("EditTransferTable_btnCancel");
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "XML (*.xml)|*.xml|All files (*.*)|*.*";
                // For example, form name "EditTransferTable" and id 42 give
                // "EditTransferTable_42.xml".
                saveFileDialog.FileName = _formName + "_" + _transferId + ".xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A write error is shown to the user and the form stays open.
                        File.WriteAllText(saveFileDialog.FileName, meData.Text ?? "");
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
