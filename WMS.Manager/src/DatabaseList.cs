using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager
{
    /// <summary>
    /// The saved web service connections the Login form offers, kept in DatabaseList.xml in the
    /// program's data folder. The form edits the list; GetListFromFile reads it.
    /// </summary>
    public partial class DatabaseList : XtraForm
    {
        private const string FileName = "DatabaseList.xml";
        private WmsSettings _settings = null;
        private LocalisedString ls = null;
        private BindingList<DatabaseConnection> _databaseList = null;

        public DatabaseList()
        {
            InitializeComponent();
        }

        public DatabaseList(WmsSettings settings) : this()
        {
            _settings = settings;
            ls = new LocalisedString(_settings.CInfo);
            this.Text = ls.GetString("DatabaseList_FormTitle");
            btnOpenSource.Text = ls.GetString("DatabaseList_btnOpenSource");
            btnSave.Text = ls.GetString("EditWorker_btnSave");
            btnCancel.Text = ls.GetString("EditWorker_btnCancel");
            _databaseList = new BindingList<DatabaseConnection>(GetListFromFile() ?? new List<DatabaseConnection>());
            gcDatabaseList.DataSource = _databaseList;
        }

        private static string GetFilePath()
        {
            return Path.Combine(WmsSettings.getAppDataDir(""), FileName);
        }

        /// <summary>
        /// The saved connections, or null when no list has been saved yet.
        /// </summary>
        public List<DatabaseConnection> GetListFromFile()
        {
            string filePath = GetFilePath();
            if (!File.Exists(filePath))
                return null;
            using (FileStream stream = File.OpenRead(filePath))
            {
                return (List<DatabaseConnection>)new XmlSerializer(typeof(List<DatabaseConnection>)).Deserialize(stream);
            }
        }

        private void SaveListToFile(List<DatabaseConnection> list)
        {
            string folder = WmsSettings.getAppDataDir("");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            using (FileStream stream = File.Create(GetFilePath()))
            {
                new XmlSerializer(typeof(List<DatabaseConnection>)).Serialize(stream, list);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveListToFile(new List<DatabaseConnection>(_databaseList));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "btnSave_Click"));
            }
        }

        private void btnOpenSource_Click(object sender, EventArgs e)
        {
            var programAppDir = WmsSettings.getAppDataDir("");
            if (!Directory.Exists(programAppDir)) Directory.CreateDirectory(programAppDir);
            Process.Start(programAppDir);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
