using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Documents
{
    public partial class WarehouseInventory : DevExpress.XtraEditors.XtraForm
    {
        private void gvLinkedInventories_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "ID_STATUS" && e.Value != null)
            {
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 101) e.DisplayText = ls.GetString("Status_ACTIVE_DOCUMENT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 105) e.DisplayText = ls.GetString("Status_IN_MAKING_DOCUMENT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 108) e.DisplayText = ls.GetString("Status_REJECTED_DOCUMENT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 109) e.DisplayText = ls.GetString("Status_CLOSED_DOCUMENT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 110) e.DisplayText = ls.GetString("Status_HISTORY_DOCUMENT");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == 112) e.DisplayText = ls.GetString("Status_ONHOLD_DOCUMENT");
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
