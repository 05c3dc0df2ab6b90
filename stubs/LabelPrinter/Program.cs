// Stand-in for a network label printer printing raw over a TCP socket (the "port 9100" way), as
// CommonFunctions.printDocumentLabels sends to it: it listens on 127.0.0.1:<port> and, instead of
// printing, keeps what each connection sends as <folder>/<n>.prn, n counting the jobs.
// Usage: LabelPrinter.exe <port> <folder>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace LabelPrinterStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            string folder = Directory.CreateDirectory(args[1]).FullName;
            Console.WriteLine("label printer on 127.0.0.1:" + args[0] + ", jobs in " + folder);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    var received = new MemoryStream();
                    client.GetStream().CopyTo(received);
                    string file = Path.Combine(folder, (Directory.GetFiles(folder).Length + 1) + ".prn");
                    File.WriteAllBytes(file, received.ToArray());
                    Console.WriteLine("job " + file);
                }
            }
        }
    }
}
