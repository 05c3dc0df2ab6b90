// Stand-in for DevExpress.XtraReports (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraReports.UI
{
    public partial class ReportPrintTool
    {
        public ReportPrintTool(object report) { }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public partial class XRDesignDockManager
    {
        public XRDesignDockManager() { }
        public XRDesignDockManager(System.ComponentModel.IContainer container) { }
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

