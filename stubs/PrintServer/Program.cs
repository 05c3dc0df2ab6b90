// Stand-in for the print server (CUPS, a Windows print server) that PackageDeliveryMethods.PrintToPdf
// reaches over IPP (RFC 8010/8011): it answers Print-Job requests posted to
// http://127.0.0.1:<port>/printers/<printer name> and, instead of printing, keeps each job's
// document as <folder>/<printer name>/<n>.pdf, n counting that printer's jobs.
// Usage: PrintServer.exe <port> <folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PrintServerStandIn
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/printers/");
            listener.Start();
            Console.WriteLine("print server on http://127.0.0.1:" + args[0] + "/printers/, jobs in " + Path.GetFullPath(args[1]));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    var body = new MemoryStream();
                    context.Request.InputStream.CopyTo(body);
                    byte[] request = body.ToArray();

                    // version, operation id, request id, then attribute groups up to the end tag 3;
                    // a tag below 0x10 opens a group, any other is an attribute: tag, name, value.
                    int operation = request[2] << 8 | request[3], i = 8;
                    while (i < request.Length && request[i] != 3)
                    {
                        if (request[i] < 0x10) { i++; continue; }
                        int nameLength = request[i + 1] << 8 | request[i + 2];
                        i += 5 + nameLength + (request[i + 3 + nameLength] << 8 | request[i + 4 + nameLength]);
                    }
                    // 0x0501 operation not supported, 0x0400 bad request, 0 successful
                    int status = operation != 2 ? 0x0501 : i >= request.Length ? 0x0400 : 0, job = 0;
                    if (status == 0)
                    {
                        string printer = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/printers/".Length));
                        string folder = Directory.CreateDirectory(Path.Combine(args[1], printer)).FullName;
                        job = Directory.GetFiles(folder).Length + 1;
                        File.WriteAllBytes(Path.Combine(folder, job + ".pdf"), request.Skip(i + 1).ToArray());
                        Console.WriteLine("job " + job + " for " + printer);
                    }

                    var response = new MemoryStream();
                    response.Write(new byte[] { 1, 1, (byte)(status >> 8), (byte)status, request[4], request[5], request[6], request[7], 1 }, 0, 9);
                    Attribute(response, 0x47, "attributes-charset", Encoding.ASCII.GetBytes("utf-8"));
                    Attribute(response, 0x48, "attributes-natural-language", Encoding.ASCII.GetBytes("en"));
                    if (status == 0)
                    {
                        response.WriteByte(2);
                        Attribute(response, 0x21, "job-id", BitConverter.GetBytes(IPAddress.HostToNetworkOrder(job)));
                        Attribute(response, 0x23, "job-state", BitConverter.GetBytes(IPAddress.HostToNetworkOrder(9)));
                    }
                    response.WriteByte(3);
                    context.Response.ContentType = "application/ipp";
                    context.Response.OutputStream.Write(response.ToArray(), 0, (int)response.Length);
                }
                catch (Exception e)
                {
                    Console.WriteLine("bad request: " + e.Message);
                    context.Response.StatusCode = 400;
                }
                context.Response.Close();
            }
        }

        private static void Attribute(Stream stream, int tag, string name, byte[] value)
        {
            byte[] nameBytes = Encoding.ASCII.GetBytes(name);
            stream.WriteByte((byte)tag);
            stream.Write(new byte[] { (byte)(nameBytes.Length >> 8), (byte)nameBytes.Length }, 0, 2);
            stream.Write(nameBytes, 0, nameBytes.Length);
            stream.Write(new byte[] { (byte)(value.Length >> 8), (byte)value.Length }, 0, 2);
            stream.Write(value, 0, value.Length);
        }
    }
}
