// Stand-in for the command-handler interfaces and printing system of DevExpress.XtraPrinting and the
// report designer (DevExpress.XtraReports.UserDesigner) of the DevExpress WinForms suite, written from the
// calls in this project's files. Printing and report rendering are not done: a document keeps what it is
// given, and saving or exporting writes that to the file or stream. The print preview shows the document's
// PDF pages, rendered by poppler's pdftoppm (Debian's poppler-utils), and exports the document to PDF and a
// printed list's table (XtraPrinting.cs) to XLSX (ExportXl.cs) or CSV; each export command goes first to the
// registered command handlers that can handle it, and its own action (a save dialog) runs unless one of
// them handled it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Export.Xl;

namespace DevExpress.XtraPrinting
{
    public interface IPrintControl
    {
        PrintingSystemBase PrintingSystem { get; }
    }

    public interface ICommandHandler
    {
        bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl);
        void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled);
    }

    /// <summary>Holds a document's bytes; LoadDocument reads them, SaveDocument writes them.</summary>
    public partial class PrintingSystemBase
    {
        internal byte[] document = new byte[0];
        /// <summary>A printed list's column captions and rows (PrintableComponentLink.CreateDocument), or null.</summary>
        internal List<string[]> table;
        internal readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        public void LoadDocument(Stream stream) { var ms = new MemoryStream(); stream.CopyTo(ms); document = ms.ToArray(); }
        public void SaveDocument(Stream stream) { stream.Write(document, 0, document.Length); }
        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        internal void RemoveCommandHandler(ICommandHandler handler) { handlers.Remove(handler); }
        /// <summary>Hands the command to each handler that can handle it until one has; then its own action, unless handled.</summary>
        internal void Run(PrintingSystemCommand command, IPrintControl control, Action action)
        {
            bool handled = false;
            foreach (var handler in handlers.ToList())
                if (!handled && handler.CanHandleCommand(command, control)) handler.HandleCommand(command, new object[0], control, ref handled);
            if (!handled) action();
        }
    }

    public partial class PrintingSystem : PrintingSystemBase { }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A window with the printing system's document, one picture a page, below its export commands.</summary>
    public partial class PrintPreviewFormEx : IPrintControl
    {
        public PrintPreviewFormEx() { }
        public PrintingSystemBase PrintingSystem { get; set; } = new PrintingSystemBase();
        public void ShowDialog() { using (var form = Window()) form.ShowDialog(); }
        internal void Show() { Window().Show(); }
        Form Window()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "document.pdf"), PrintingSystem.document);
                using (var pdftoppm = Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 96 document.pdf page") { WorkingDirectory = folder, UseShellExecute = false, CreateNoWindow = true }))
                    pdftoppm.WaitForExit();
                var form = new Form { Text = "Print Preview", Width = 860, Height = 960, StartPosition = FormStartPosition.CenterParent };
                var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray };
                foreach (string page in Directory.GetFiles(folder, "page*.png").OrderBy(f => f))
                    pages.Controls.Add(new PictureBox { Image = new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(page)))), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(12) });
                var tools = new ToolStrip { Dock = DockStyle.Top };
                tools.Items.Add("Export to PDF", null, (s, e) => Export(PrintingSystemCommand.ExportPdf, "pdf", file => File.WriteAllBytes(file, PrintingSystem.document)));
                if (PrintingSystem.table != null)
                {
                    tools.Items.Add("Export to XLSX", null, (s, e) => Export(PrintingSystemCommand.ExportXlsx, "xlsx", WriteXlsx));
                    tools.Items.Add("Export to CSV", null, (s, e) => Export(PrintingSystemCommand.ExportCsv, "csv", file => File.WriteAllLines(file, PrintingSystem.table.Select(r => string.Join(",", r.Select(Csv))))));
                }
                form.Controls.Add(pages);
                form.Controls.Add(tools);
                return form;
            }
            finally { Directory.Delete(folder, true); }
        }
        /// <summary>The command goes through the handlers; its own action asks where to write the file.</summary>
        void Export(PrintingSystemCommand command, string extension, Action<string> write)
        {
            PrintingSystem.Run(command, this, () =>
            {
                using (var dialog = new SaveFileDialog { Filter = extension.ToUpperInvariant() + " files|*." + extension, FileName = "document." + extension })
                    if (dialog.ShowDialog() == DialogResult.OK) write(dialog.FileName);
            });
        }
        void WriteXlsx(string file)
        {
            using (var stream = File.Create(file))
            using (var document = XlExport.CreateExporter(XlDocumentFormat.Xlsx).CreateDocument(stream))
            using (var sheet = document.CreateSheet())
                foreach (var cells in PrintingSystem.table)
                    using (var row = sheet.CreateRow())
                        foreach (string text in cells)
                            using (var cell = row.CreateCell()) cell.Value = text;
        }
        static string Csv(string text) => text == null || text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }
}
