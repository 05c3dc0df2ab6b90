// Stand-in for namespaces of the DevExpress WinForms suite that this project's files name in using
// directives but take nothing from. Each holds one internal marker so that the namespace exists;
// it adds no type to the public surface.

namespace DevExpress.Data.ChartDataSources { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Json { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Sql { internal static class NamespaceMarker { } }
namespace DevExpress.Map { internal static class NamespaceMarker { } }
namespace DevExpress.Printing.Core { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Controls { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Alerter { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.MdiTabbedForm { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Popup { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Registrator { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraExport { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGauges.Win.Gauges.Linear { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Controls { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Export { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraLayout.Frames { internal static class NamespaceMarker { } }
namespace DevExpress.XtraMap.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraMap.ViewController { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPivotGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPivotGrid.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrintingLinks { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Native.Data { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Serialization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Service { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.UI.PivotGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraScheduler.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraScheduler.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraScheduler.UI { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMarker { } }
