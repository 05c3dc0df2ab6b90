/*
 * Bundles two integer ids, a document ERP setting id and a picking head id, into one object that
 * its constructor fills.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Manager.Common;
using System.Data.Common;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Formatting;

namespace WMS.Manager.Documents
{
    public class ReturnResult
    {
        public int documentErpSettingId;
        public int pickingHeadId;

        /// <summary>
        /// Both values are stored as given, with no range or zero check, and the public fields can
        /// be reassigned afterward.
        /// </summary>
        public ReturnResult(int documentErpSettingId, int pickingHeadId)
        {
            this.documentErpSettingId = documentErpSettingId;
            this.pickingHeadId = pickingHeadId;
        }
    }
}
