// Stand-in for DevExpress.XtraReports that this project's files use but whose work they do not
// depend on: each keeps what the code sets and gives it back. GENERATED-FROM-CALLERS
#pragma warning disable CS0067

namespace DevExpress.XtraReports.UI
{
    public partial class ReportPrintTool
    {
        public ReportPrintTool(object a0) { }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public partial class XRDesignDockManager
    {
        public XRDesignDockManager() { }
        public XRDesignDockManager(System.ComponentModel.IContainer a0) { }
        public void ForceInitialize() { }
        public object Form { get; set; }
        public object XRDesignPanel { get; set; }
    }

    public partial class XRDesignForm
    {
        public DevExpress.XtraReports.UserDesigner.XRDesignMdiController DesignMdiController { get; set; } = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
    }

    public partial class XRDesignPanel
    {
        public DevExpress.XtraReports.UserDesigner.ReportState ReportState { get; set; }
    }
}

