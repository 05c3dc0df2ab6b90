// Stand-in for GLS Slovenija's label web service (SOAP, the ApplicationServicesPortType of the web
// service's proxy in WMS.WebService/src/glsApiSlovenija_v2), no GLS code: written from that proxy and
// from the calls the web service makes. It answers printlabel and deletelabels as the proxy sends and
// reads them under Mono: printlabel gives pcount new parcel numbers and a label PDF made from the
// request (one page per parcel), deletelabels deletes labels it gave; a call it cannot serve answers
// successfull=false with errcode and errdesc. Start: mono GlsSlovenija.exe <port>; it listens on
// http://127.0.0.1:<port>/ until it is ended, and keeps its parcels in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using CarrierStandIn;

namespace GlsSlovenijaStandIn
{
    internal static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Wrapper = "encoded", Result = "glsobject";
        static readonly HashSet<string> parcels = new HashSet<string>();
        // Parcel numbers go on from the start time, so a restarted stand-in gives no number twice.
        static long lastParcel = long.Parse(DateTime.Now.ToString("yyMMddHHmmss"));

        private static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("GLS Slovenija stand-in at http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XElement call;
                using (var reader = new StreamReader(context.Request.InputStream))
                    call = XDocument.Load(reader).Descendants(Soap + "Body").Elements().First();
                Func<string, string> arg = name => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
                string error = string.IsNullOrEmpty(arg("username")) || string.IsNullOrEmpty(arg("password")) ? "1 Username and password are required" : null;
                var result = new List<XElement>();
                if (error == null && call.Name.LocalName == "printlabel")
                    error = PrintLabel(call, arg, result);
                else if (error == null && call.Name.LocalName == "deletelabels")
                    error = DeleteLabels(call.Elements().First(e => e.Name.LocalName == "pclids").Elements().Select(e => e.Value).ToList());
                else if (error == null)
                    error = "9 Unknown call " + call.Name.LocalName;
                Console.WriteLine(call.Name.LocalName + ": " + (error ?? "ok " + string.Join(",", result.Where(e => e.Name.LocalName == "pcls").Elements().Select(e => e.Value))));

                result.Add(new XElement(Result + "successfull", error == null ? "true" : "false"));
                result.Add(new XElement(Result + "errcode", error == null ? "0" : error.Split(' ')[0]));
                result.Add(new XElement(Result + "errdesc", error == null ? "" : error.Substring(error.IndexOf(' ') + 1)));
                var answer = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Wrapper + (call.Name.LocalName + "Response"), new XElement(Wrapper + "return", result)))));
                byte[] body = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string PrintLabel(XElement call, Func<string, string> arg, List<XElement> result)
        {
            int count;
            if (!int.TryParse(arg("pcount"), out count) || count < 1)
                return "2 pcount must be 1 or more";
            if (new[] { "consig_name", "consig_address", "consig_city", "consig_zipcode", "consig_country" }.Any(n => string.IsNullOrWhiteSpace(arg(n))))
                return "3 The consignee's name, address, city, zip code and country are required";

            var numbers = Enumerable.Range(0, count).Select(i => (++lastParcel).ToString(CultureInfo.InvariantCulture)).ToList();
            string services = string.Join(", ", call.Descendants().Where(e => e.Name.LocalName == "code").Select(e => e.Value));
            var pages = numbers.Select((number, i) => new[]
            {
                "GLS Slovenija (stand-in label)",
                "Parcel " + number + "  (" + (i + 1) + "/" + count + ")",
                "From: " + arg("sender_name"),
                arg("sender_address") + ", " + arg("sender_zipcode") + " " + arg("sender_city") + ", " + arg("sender_country"),
                "To: " + arg("consig_name"),
                arg("consig_address") + ", " + arg("consig_zipcode") + " " + arg("consig_city") + ", " + arg("consig_country"),
                "Contact: " + arg("consig_contact") + " " + arg("consig_phone") + " " + arg("consig_email"),
                "Reference: " + arg("clientref") + "   Pickup: " + arg("pickupdate"),
                "COD: " + arg("codamount") + " " + arg("codref"),
                "Services: " + services,
                "Content: " + arg("content")
            });
            numbers.ForEach(n => parcels.Add(n));
            result.Add(new XElement(Result + "pcls", numbers.Select(n => new XElement(Result + "string", n))));
            result.Add(new XElement(Result + "pdfdata", Convert.ToBase64String(LabelPdf.Write(pages))));
            return null;
        }

        static string DeleteLabels(List<string> numbers)
        {
            string unknown = numbers.FirstOrDefault(n => !parcels.Contains(n));
            if (numbers.Count == 0 || unknown != null)
                return "4 Unknown parcel " + unknown;
            numbers.ForEach(n => parcels.Remove(n));
            return null;
        }
    }
}
