using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using WMS.Manager.Common.Settings;

namespace WMS.Manager.Common.SupportClasses
{
    public partial class MainRibbonFunctions
    {
        /// <summary>
        /// Shows the count in the main window's status bar item textRowCount, e.g. "Number of
        /// rows: 12". A form opened without the main ribbon (null) shows nothing.
        /// </summary>
        public static void SetRowCount(RibbonControl mainRibbonControl, LocalisedString ls, int rowCount)
        {
            if (mainRibbonControl == null)
                return;
            foreach (BarItem item in mainRibbonControl.Items)
            {
                if (item.Name == "textRowCount")
                    item.Caption = ls.GetString("MainForm_textRowCount") + " " + rowCount;
            }
        }
    }
}
