/*
 * Shows an admin password prompt whose outcome the caller reads from success after the form
 * closes. Pressing Enter or clicking the button hashes the typed text to lowercase hex MD5 and
 * compares it with a protected setting. On a match the form closes with success true. Form
 * captions are localised from the settings' culture.
 */
using DevExpress.XtraEditors;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;

namespace WMS.Manager {
    public partial class AdminLogin : DevExpress.XtraEditors.XtraForm {
		LocalisedString ls = null;
		WmsSettings _settings = null;

		/// <summary>
		/// Starts false in the constructor and becomes true only on a matching password.
		/// </summary>
		public bool success { get; internal set; }

        public AdminLogin(WmsSettings settings)
        {
            InitializeComponent();
			_settings = settings;
			// Must be created before LocaliseFormControls, which reads every caption through it.
			ls = new LocalisedString(_settings.CInfo);
			LocaliseFormControls();

			this.ActiveControl = teAdminPassword;
            success = false;

        }

        private void btnAdminLogin_Click(object sender, EventArgs e)
        {
            // The admin password's MD5 is the setting AdminPasswordMD5 of Settings.config.
            if(textToMD5Hash(teAdminPassword.Text) == _settings.GetProtectedSetting("AdminPasswordMD5"))
            {
                // A wrong password leaves the form open and success false, with no message.
                this.success = true;
                this.Close();
            }
        }

        private void teAdminPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Enter runs the same check as the button; that handler never reads the null
                // arguments.
                btnAdminLogin_Click(null, null);
            }
        }

        public string textToMD5Hash(string text)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            //compute hash from the bytes of text
            md5.ComputeHash(Encoding.ASCII.GetBytes(text));

            //get hash result after compute it
            byte[] result = md5.Hash;

            StringBuilder str = new StringBuilder();
            // Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives 32 characters,
            // e.g. byte 10 gives "0a". The string comparison is case-sensitive.
            for (int i = 0; i < result.Length; i++)
            {
                //change it into 2 hexadecimal digits
                //for each byte
                str.Append(result[i].ToString("x2"));
            }

            return str.ToString();

        }

        private void LocaliseFormControls() {
			this.Text = this.ls.GetString("AdminLogin_FormTitle");
			this.btnAdminLogin.Text = this.ls.GetString("AdminLogin_btnAdminLogin");
			this.lblAdminPassword.Text = this.ls.GetString("AdminLogin_lblAdminPassword");
		}
	}
}
