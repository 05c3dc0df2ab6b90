/*
 * Holds, nested in the WarehouseMove form, string keys as constants so the form's code shares one
 * spelling of each.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WMS.Domain.Manager;
using WMS.Manager.Common;

using Message = WMS.Manager.Common.Message;

namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        #region Constants
        /// <summary>
        /// Private, so only WarehouseMove's own code can use these keys.
        /// </summary>
        private class LueDocumentErpSetting { 
            public const string ERP_SETTING_ID = "erp_setting_id";  
            public const string ERP_DOCUMENT_TYPE = "erp_document_type";
            public const string TITLE = "title";
        }
        #endregion Constants
    }
}
