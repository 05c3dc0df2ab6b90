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
        private const string FormName = "EditTransferTable";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private TransferTablesData _transferData = null;

        public EditTransferTable(WmsSettings settings, TransferTablesData transferData)
        {
            _settings = settings;
            _transferData = transferData;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            LocaliseFormControls();

            teTransferId.Text = _transferData.Id.ToString();
            teOperationName.Text = _transferData.TransferType;
            teDocumentHead.Text = _transferData.DocumentHeadId.HasValue ? _transferData.DocumentHeadId.Value.ToString() : "";
            teTransferInsertDate.Text = _transferData.InsertDt.HasValue ? _transferData.InsertDt.Value.ToString() : "";
            meData.Text = _transferData.Xml;
            DialogResult = DialogResult.Cancel;
        }

        private void LocaliseFormControls()
        {
            Text = ls.GetString("EditTransferTable_FormTitle");
            lblTransferId.Text = ls.GetString("EditTransferTable_lblTransferId");
            lblOperationName.Text = ls.GetString("EditTransferTable_lblTransferType");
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
                saveFileDialog.FileName = FormName + "_" + _transferData.Id + ".xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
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
