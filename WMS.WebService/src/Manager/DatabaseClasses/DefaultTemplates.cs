using DevExpress.XtraReports.UI;

namespace WMS.Domain.Manager.Print.DefaultTemplates
{
    // The built-in report layouts, used when a site has stored no layout of its own in
    // print_template. No design of theirs is held here, so each is a blank report of its
    // kind.

    public class Document : XtraReport
    {
    }

    public class ProofOfDelivery : XtraReport
    {
    }

    public class Inventory : XtraReport
    {
    }

    public class Label_57x32 : XtraReport
    {
    }

    public class Label_100x150 : XtraReport
    {
    }
}
