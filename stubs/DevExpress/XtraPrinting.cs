// Stand-in for DevExpress.XtraPrinting (DevExpress WinForms suite): the types and members this
// project's files use whose work the screens do not rest on. Each keeps what the code sets and gives it
// back; a method does nothing or returns an empty value. Members listed from the callers.
// PrintableComponentLink prints a list: CreateDocument lays its grid's or tree list's visible column
// captions and rows (a tree's nodes in tree order, as shown) out as PDF pages with PdfPig, and ShowPreview
// shows them in the print preview window (XtraPrintingReports.cs), which exports them to PDF, XLSX or CSV.
// The page header and footer are kept, not printed.
#pragma warning disable CS0067
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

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
        readonly DevExpress.XtraPrinting.PrintingSystem ps;
        public PrintableComponentLink() : this(new DevExpress.XtraPrinting.PrintingSystem()) { }
        public PrintableComponentLink(DevExpress.XtraPrinting.PrintingSystem printingSystem) { ps = printingSystem; }
        /// <summary>The component's column captions and rows, as shown, become the printing system's table and its PDF pages.</summary>
        public void CreateDocument()
        {
            ps.table = Component is DevExpress.XtraGrid.GridControl g ? g.Table() : Component is DevExpress.XtraTreeList.TreeList t ? t.Table() : new List<string[]>();
            ps.document = Pdf(ps.table);
        }
        public void RestorePageHeaderFooterFromXml(string fileName) { }
        public void SavePageHeaderFooterToXml(string fileName) { }
        public void ShowPreview() { new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx { PrintingSystem = ps }.Show(); }
        public System.ComponentModel.IComponent Component { get; set; }
        public object PageHeaderFooter { get; set; } = new DevExpress.XtraPrinting.PageHeaderFooter();

        /// <summary>
        /// The captions in bold on each page above as many rows as fit, each column as wide as its longest
        /// text (40 letters at most), on A4 turned to landscape when the columns need it, in a smaller font
        /// (down to 5 points) for many columns and cut to fit where even that is too wide. The
        /// standard Helvetica font has no letters such as Č, so each letter's accent is dropped.
        /// </summary>
        static byte[] Pdf(List<string[]> table)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            var bold = builder.AddStandard14Font(Standard14Font.HelveticaBold);
            int[] letters = Enumerable.Range(0, table.Count == 0 ? 0 : table[0].Length).Select(c => Math.Min(40, table.Max(r => (r[c] ?? "").Length)) + 2).ToArray();
            bool portrait = letters.Sum() <= 110;
            double height = portrait ? 842 : 595, width = (portrait ? 595 : 842) - 60, size = Math.Max(5, Math.Min(8, width / Math.Max(1, letters.Sum()) / 0.5));
            double letter = Math.Min(size * 0.5, width / Math.Max(1, letters.Sum()));
            int perPage = (int)((height - 80) / (size * 1.5));
            for (int first = 1; first == 1 || first < table.Count; first += perPage)
            {
                var page = builder.AddPage(PageSize.A4, portrait);
                double y = height - 40;
                foreach (var row in table.Take(1).Concat(table.Skip(first).Take(perPage)))
                {
                    double x = 30;
                    for (int c = 0; c < letters.Length; x += letters[c++] * letter)
                    {
                        string text = Plain(row[c]);
                        int fit = Math.Max(1, (int)(letters[c] * letter / (size * 0.6)));
                        if (text.Length > 0) page.AddText(text.Length > fit ? text.Substring(0, fit) : text, size, new PdfPoint(x, y), row == table[0] ? bold : font);
                    }
                    y -= size * 1.5;
                }
            }
            return builder.Build();
        }

        static string Plain(string text)
        {
            var letters = (text ?? "").Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .Select(c => c < 32 || c > 126 ? '?' : c);
            return new string(letters.ToArray());
        }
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

