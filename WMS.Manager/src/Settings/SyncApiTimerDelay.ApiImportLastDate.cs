/*
 * Declares a private enumeration of twenty categories nested in the SyncApiTimerDelay form. The
 * categories cover master data, documents, stock and cost records. Nothing in this part of the
 * class reads it.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraReports.UI;
using System.Net.Http;
using Newtonsoft.Json;
using WMS.Manager.Common.Settings;
using DevExpress.Utils;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using DevExpress.XtraScheduler;

namespace WMS.Manager.Settings
{
    public partial class SyncApiTimerDelay : DevExpress.XtraEditors.XtraForm
    {
        private enum ApiImportLastDate
        {
            /// <summary>
            /// The members get implicit values 0 to 19 in declaration order, so SUBJECT is 0 and
            /// COST_UNIT is 19. Inserting or reordering members shifts the number of every later
            /// member.
            /// </summary>
            SUBJECT, ITEM_TYPE, ITEM, WAREHOUSE, STOCK, DOC_TYPE, DOC_ORDER,
            DOC_PURCHASE_ORDER, DELIVERY_METHOD, PAYMENT_METHOD, PRICE, CUSTOMER_CONTACT, ITEM_SERIAL,
            ITEM_ACTIVE_ONLY, PROJECT_WORK_ORDER, ANALYTICS, MEASUREMENT_UNITS, WORK_ORDER, COST_CENTER, COST_UNIT
        };
    }
}
