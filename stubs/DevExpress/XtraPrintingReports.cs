// Stand-in for the command-handler interfaces and printing system of DevExpress.XtraPrinting and the
// report designer (DevExpress.XtraReports.UserDesigner) of the DevExpress WinForms suite, written from the
// calls in this project's files. Printing and report rendering are not done: a document keeps what it is
// given, and saving or exporting writes that to the file or stream. The print preview shows the document's
// PDF pages, rendered by poppler's pdftoppm (Debian's poppler-utils).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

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
        internal readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        public void LoadDocument(Stream stream) { var ms = new MemoryStream(); stream.CopyTo(ms); document = ms.ToArray(); }
        public void SaveDocument(Stream stream) { stream.Write(document, 0, document.Length); }
        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        internal void RemoveCommandHandler(ICommandHandler handler) { handlers.Remove(handler); }
    }

    public partial class PrintingSystem : PrintingSystemBase { }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A window with the printing system's document, one picture a page.</summary>
    public partial class PrintPreviewFormEx
    {
        public PrintPreviewFormEx() { }
        public PrintingSystemBase PrintingSystem { get; set; } = new PrintingSystemBase();
        public void ShowDialog()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "document.pdf"), PrintingSystem.document);
                using (var pdftoppm = Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 96 document.pdf page") { WorkingDirectory = folder, UseShellExecute = false, CreateNoWindow = true }))
                    pdftoppm.WaitForExit();
                using (var form = new Form { Text = "Print Preview", Width = 860, Height = 960, StartPosition = FormStartPosition.CenterParent })
                {
                    var pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray };
                    foreach (string page in Directory.GetFiles(folder, "page*.png").OrderBy(f => f))
                        pages.Controls.Add(new PictureBox { Image = new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(page)))), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(12) });
                    form.Controls.Add(pages);
                    form.ShowDialog();
                }
            }
            finally { Directory.Delete(folder, true); }
        }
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
