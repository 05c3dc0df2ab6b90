using DevExpress.XtraEditors;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Manager.Common;
using WMS.Manager.Common.DialogboxesManager;
using WMS.Domain.Entity;
using System.Data.Common;
using System.Data.SqlClient;
using WMS.Manager.Common.BhEdProductDetail;
using WMS.ModuleConfiguration;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Formatting;
using WMS.Manager.Common.ReportManager;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Carries two identifiers together so one call can return both the document setting used and
    /// the picking header created.
    /// </summary>
    public class ReturnResult
    {
        public int documentErpSettingId;
        public int pickingHeadId;

        /// <summary>
        /// Stores both values unchanged, with no check on zero or negative ids.
        /// </summary>
        public ReturnResult(int documentErpSettingId, int pickingHeadId)
        {
            this.documentErpSettingId = documentErpSettingId;
            this.pickingHeadId = pickingHeadId;
        }
    }
}
