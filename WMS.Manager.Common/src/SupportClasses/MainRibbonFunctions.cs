/*
 * An overload that passes a grid view's RowCount to the integer SetRowCount, using 0 when no view
 * is given.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common.SupportClasses
{
    public partial class MainRibbonFunctions
    {
        public static void SetRowCount(RibbonControl mainRibbonControl, LocalisedString ls, GridView gridView)
        {
            SetRowCount(mainRibbonControl, ls, gridView != null ? gridView.RowCount : 0);
        }
    }
}
