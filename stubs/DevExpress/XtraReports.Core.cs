// Stand-in for the report classes of DevExpress.XtraReports (XtraReport, ReportPrintTool and the report
// designer's controller), written from the calls in this project's files. Reports are not laid out: a
// report keeps its layout as given and round-trips it; CreateDocument writes the report's name and its data
// source's values (and those of the objects and lists it holds, two levels down) as lines of a PDF, which
// ExportToPdf and PrintingSystem.SaveDocument write out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : Component
    {
        byte[] layout = new byte[0];
        public XtraReport() { }
        public object DataSource { get; set; }
        internal string DataMember { get; set; }
        public string DisplayName { get; set; }
        internal string Name { get; set; }
        public PrintingSystemBase PrintingSystem { get; } = new PrintingSystem();
        public XRControlCollection<Band> Bands { get; } = new XRControlCollection<Band>();

        /// <summary>
        /// loadState is ignored and the stream's bytes are only kept, so the report comes back with
        /// no bands or controls, whereas DevExpress's FromStream rebuilds the report's bands and
        /// controls from the saved layout.
        /// </summary>
        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            var r = new XtraReport();
            r.LoadLayout(stream);
            return r;
        }
        internal void LoadLayout(Stream stream)
        {
            if (stream.CanSeek) stream.Position = 0;
            var ms = new MemoryStream(); stream.CopyTo(ms); layout = ms.ToArray();
        }
        /// <summary>
        /// Writes back the bytes exactly as loaded; DevExpress serializes the report's current
        /// bands and controls instead, so controls added to Bands here are not saved.
        /// </summary>
        public void SaveLayout(Stream stream) { stream.Write(layout, 0, layout.Length); }

        /// <summary>The lines the document shows: the report's name, then each value of the data.</summary>
        internal List<string> Lines()
        {
            var lines = new List<string> { DisplayName ?? Name ?? GetType().Name };
            foreach (var b in Bands) foreach (var c in b.Controls) if (!string.IsNullOrEmpty(c.Text)) lines.Add(c.Text);
            object data = DataSource is DevExpress.DataAccess.ObjectBinding.ObjectDataSource ods ? ods.DataSource : DataSource;
            if (data == null || data is Type) return lines;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(data))
            {
                object v; try { v = p.GetValue(data); } catch (Exception) { continue; }
                if (v is IEnumerable e && !(v is string)) lines.Add(p.Name + ": " + e.Cast<object>().Count() + " rows");
                else lines.Add(p.Name + ": " + v);
                Values(lines, p.Name, v, 2);
            }
            return lines;
        }
        /// <summary>
        /// The simple, non-empty properties of an object value as "Parent.Property: value", and in turn those of
        /// the objects it holds, down to depth levels; a list's items stand at the list's level as "List[i]".
        /// </summary>
        static void Values(List<string> lines, string parent, object value, int depth)
        {
            if (value == null || depth == 0 || Simple(value)) return;
            if (value is IEnumerable e) { int i = 0; foreach (var item in e) Values(lines, parent + "[" + i++ + "]", item, depth); return; }
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(value))
            {
                object v; try { v = p.GetValue(value); } catch (Exception) { continue; }
                if (v == null || v as string == "") continue;
                if (Simple(v)) lines.Add(parent + "." + p.Name + ": " + v);
                else Values(lines, parent + "." + p.Name, v, depth - 1);
            }
        }
        static bool Simple(object v) => v is string || v is decimal || v is DateTime || v.GetType().IsPrimitive || v.GetType().IsEnum;
        public void CreateDocument() { PrintingSystem.document = Pdf.Write(Lines()); }
        public void ExportToPdf(Stream stream)
        {
            if (PrintingSystem.document.Length == 0) CreateDocument();
            stream.Write(PrintingSystem.document, 0, PrintingSystem.document.Length);
        }
        public void ExportToPdf(string path) { using (var f = File.Create(path)) ExportToPdf(f); }
    }

    /// <summary>A report element: keeps its text and children.</summary>
    public partial class XRControl : Component
    {
        internal string Name { get; set; }
        public string Text { get; set; }
        public float HeightF { get; set; }
        internal float WidthF { get; set; }
        public XRControlCollection<XRControl> Controls { get; } = new XRControlCollection<XRControl>();
    }
    public partial class XRLabel : XRControl { }
    public partial class XRBarCode : XRControl
    {
        public object Symbology { get; set; }
    }
    public partial class Band : XRControl { }
    public partial class DetailBand : Band { }

    public partial class XRControlCollection<T> : List<T>
    {
        public void AddRange(T[] items) => base.AddRange(items);
    }

    /// <summary>Shows a report's document lines in a window.</summary>
    public partial class ReportPrintTool : IDisposable
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        internal void ShowPreviewDialog()
        {
            using (var f = new Form { Text = report.DisplayName, Width = 600, Height = 700 })
            {
                f.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Text = string.Join(Environment.NewLine, report.Lines()) });
                f.ShowDialog();
            }
        }
        public void ShowRibbonPreviewDialog() => ShowPreviewDialog();
        internal void ShowPreview() => ShowPreviewDialog();
        /// <summary>
        /// Does nothing, unlike DevExpress, whose Print sends the report's document to a printer.
        /// </summary>
        internal void Print() { }
        public void Dispose() { }
    }

    /// <summary>A PDF holding lines of text, 64 lines a page.</summary>
    internal static class Pdf
    {
        internal static byte[] Write(IEnumerable<string> lines)
        {
            var all = lines.ToList();
            var enc = Encoding.GetEncoding(1252);
            var objs = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            for (int start = 0; start == 0 || start < all.Count; start += 64)
            {
                var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 12 TL\n");
                foreach (var l in all.Skip(start).Take(64)) text.Append("(" + (l ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ") + ") '\n");
                text.Append("ET");
                var content = text.ToString();
                kids.Add((objs.Count + 1) + " 0 R");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents " + (objs.Count + 2) + " 0 R /Resources << /Font << /F1 3 0 R >> >> >>");
                objs.Add("<< /Length " + enc.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
            }
            objs[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var ms = new MemoryStream();
            Action<string> put = s => { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objs.Count; i++) { offsets.Add(ms.Position); put((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
            long xref = ms.Position;
            put("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) put(o.ToString("D10") + " 00000 n \n");
            put("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public partial class DesignerLoadedEventArgs : EventArgs { }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    /// <summary>Holds the report being designed and the command handlers; ExecCommand asks them in turn.</summary>
    public partial class XRDesignPanel : Control
    {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        public DevExpress.XtraReports.UI.XtraReport Report { get; internal set; }
        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        internal void RemoveCommandHandler(ICommandHandler handler) { handlers.Remove(handler); }
        /// <summary>
        /// If no handler handles the command, nothing else happens; DevExpress's design panel runs
        /// the command's own built-in action in that case.
        /// </summary>
        public void ExecCommand(ReportCommand command)
        {
            foreach (var h in handlers.AsEnumerable().Reverse())
            {
                bool next = true;
                if (h.CanHandleCommand(command, ref next)) h.HandleCommand(command, new object[0]);
                if (!next) break;
            }
        }
    }

    public partial class XRDesignMdiController : Component
    {
        public XRDesignMdiController() { }
        public XRDesignMdiController(IContainer container) { container?.Add(this); }
        public XRDesignPanel ActiveDesignPanel { get; private set; }
        public event DesignerLoadedEventHandler DesignPanelLoaded;
        /// <summary>Opens the report in a new design panel and raises DesignPanelLoaded for it.</summary>
        public void OpenReport(DevExpress.XtraReports.UI.XtraReport report)
        {
            ActiveDesignPanel = new XRDesignPanel { Report = report };
            DesignPanelLoaded?.Invoke(ActiveDesignPanel, new DesignerLoadedEventArgs());
        }
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>The data object (or its type) a report reads.</summary>
    public partial class ObjectDataSource : Component
    {
        public ObjectDataSource() { }
        internal ObjectDataSource(IContainer container) { container?.Add(this); }
        public object DataSource { get; set; }
        internal string DataMember { get; set; }
        public string Name { get; set; }
    }
}
