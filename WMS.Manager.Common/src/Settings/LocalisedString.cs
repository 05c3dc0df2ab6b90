/*
 * Looks up UI text in the shared Language resources for one culture fixed at construction, and
 * turns coded strings of the form key;arg1;arg2 into formatted text. GetStringList and
 * SplitAndFormatString build on GetStringFormated and GetString, so every lookup uses the stored
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WMS.Manager.Common.Languages;

namespace WMS.Manager.Common.Settings
{
    public class LocalisedString
    {
        CultureInfo cInfo = null;
        public LocalisedString(CultureInfo _cInfo)
        {
            cInfo = _cInfo;
            // Some callers spell a key in another case than the resource (e.g. COLUMN_Customer_ADDRESS
            // for Column_CUSTOMER_ADDRESS); a resource file cannot hold both spellings.
            Language.ResourceManager.IgnoreCase = true;
        } 
        /// <summary>
        /// ResourceManager.GetString returns null when the key is missing, so callers get null
        /// rather than an exception.
        /// </summary>
        public string GetString(string stringKey)
        {
            return Language.ResourceManager.GetString(stringKey, cInfo);
        }
        public void GetHelp(object sender, DevExpress.XtraEditors.LabelControl helpLabel)
        {
            if (sender != null)
            {
                Control control = sender as Control;
                if (control.Tag != null && !string.IsNullOrEmpty(control.Tag.ToString()))
                {
                    // The help key is "HelpCaption_" plus the control's Tag, and the label keeps
                    // its old text when no resource is found.
                    string s = GetString("HelpCaption_" + control.Tag.ToString());
                    if (!string.IsNullOrEmpty(s)) helpLabel.Text = s;
                }
            }
        }
        public string GetStringFormated(string stringKey,CultureInfo cInfo, params object[] values)
        {
            return string.Format(GetString(stringKey),values);
        }
        public string SplitAndFormatString(string line)
        {          
            // Example: "Qty_Msg;5;kg" becomes key "Qty_Msg" with format arguments "5" and "kg". A
            // line with no semicolon is a plain key lookup.
            List<string> l= line.Split(';').ToList();
            if (l.Count > 1)
            {
                string resourceString = l[0];
                l.RemoveAt(0);
                return GetStringFormated(resourceString, cInfo, l.ToArray());
            }
            else if (l.Count == 1)
                return GetString(l[0]);
            return null;
        }
        public List<string> GetStringList(List<string> codedStrings)
        {
            List<string> listOut = new List<string>();
            foreach(string codedString in codedStrings) {
                string s = SplitAndFormatString(codedString);
                // Entries that resolve to null are dropped, so the output can be shorter than the
                // input.
                if (s!=null) listOut.Add(s);
            }
            return listOut;
        }
    }
}
