// Stand-in for the command-handler interfaces and printing system of DevExpress.XtraPrinting and the
// report designer (DevExpress.XtraReports.UserDesigner) of the DevExpress WinForms suite, written from the
// calls in this project's files. Printing and report rendering are not done: a document keeps what it is
// given, and saving or exporting writes that to the file or stream.
using System;
using System.Collections.Generic;
using System.IO;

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

namespace DevExpress.XtraReports.UserDesigner
{
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }
}
