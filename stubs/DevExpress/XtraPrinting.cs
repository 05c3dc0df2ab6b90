// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
#pragma warning disable CS0067

namespace DevExpress.XtraPrinting
{
    public partial class PageHeaderFooter
    {
        public DevExpress.XtraPrinting.PageHeaderFooterFooter Footer { get; } = new DevExpress.XtraPrinting.PageHeaderFooterFooter();
        public DevExpress.XtraPrinting.PageHeaderFooterHeader Header { get; } = new DevExpress.XtraPrinting.PageHeaderFooterHeader();
    }

    public partial class PageHeaderFooterFooter
    {
        public System.Collections.Generic.List<object> Content { get; } = new System.Collections.Generic.List<object>();
    }

    public partial class PageHeaderFooterHeader
    {
        public System.Collections.Generic.List<object> Content { get; } = new System.Collections.Generic.List<object>();
    }

    public partial class PrintableComponentLink
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(DevExpress.XtraPrinting.PrintingSystem a0) { }
        public void CreateDocument() { }
        public void RestorePageHeaderFooterFromXml(string a0) { }
        public void SavePageHeaderFooterToXml(string a0) { }
        public void ShowPreview() { }
        public System.ComponentModel.IComponent Component { get; set; }
        public object PageHeaderFooter { get; set; }
    }

    public partial class PrintingSystem
    {
        public System.Collections.Generic.List<DevExpress.XtraPrinting.PrintableComponentLink> Links { get; } = new System.Collections.Generic.List<DevExpress.XtraPrinting.PrintableComponentLink>();
        public DevExpress.XtraPrinting.PrintingSystemPreviewFormEx PreviewFormEx { get; } = new DevExpress.XtraPrinting.PrintingSystemPreviewFormEx();
    }

    public partial class PrintingSystemPreviewFormEx
    {
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public partial class Code128Generator
    {
        public Code128Generator() { }
        public DevExpress.XtraPrinting.BarCode.Code128Charset CharacterSet { get; set; }
    }

    public partial class EAN128Generator { }

    public partial class QRCodeGenerator
    {
        public QRCodeGenerator() { }
        public DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode CompactionMode { get; set; }
        public DevExpress.XtraPrinting.BarCode.QRCodeVersion Version { get; set; }
    }
}

