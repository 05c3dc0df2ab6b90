// Stand-in for the Opal ERP's web API, the part that OpalApiService and OpalConnection call, for runs and
// tests here (connector_setting.api_url points at it):
//   POST token (form username, password): a bearer token for the one user it was started with, valid
//     one hour; a wrong user or password gets 401.
//   POST bk/createdocuments/customerorders (header company, the bearer token, CustomerOrders JSON): each
//     document of Package.Body.Documents is checked item by item; one it takes gets the next document
//     number and is kept as <folder>/<number>.json, one it can't take gets its errors. The answer is
//     {"result":[...]}, one entry (Result, SenderId, DocumentNumber, Messages) per document. An unknown or
//     expired token gets 403, a missing company header or a body with no documents 400.
// An item it can't take: one with no Ident, an Ident missing from the item list it was started with (if
// any), or a LeossKol quantity that is not a number or is zero (a reversal's lines come negative).
// Usage: mono OpalStandIn.exe <port> <username> <password> [<folder, default orders>] [<ident,ident,...>]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OpalStandIn
{
    internal class Program
    {
        static string user, password, folder;
        static HashSet<string> idents;
        static readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        static int lastNumber;

        private static void Main(string[] args)
        {
            user = args[1];
            password = args[2];
            folder = Directory.CreateDirectory(args.Length > 3 ? args[3] : "orders").FullName;
            idents = args.Length > 4 ? new HashSet<string>(args[4].Split(',')) : null;
            lastNumber = Directory.GetFiles(folder, "*.json").Length;

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Opal stand-in on http://127.0.0.1:" + args[0] + "/, orders in " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string path = context.Request.Url.AbsolutePath;
                    if (context.Request.HttpMethod == "POST" && path.EndsWith("/token"))
                        Token(context, body);
                    else if (context.Request.HttpMethod == "POST" && path.EndsWith("/bk/createdocuments/customerorders"))
                        CustomerOrders(context, body);
                    else
                        Answer(context, 404, "{\"message\":\"no such call\"}");
                }
                catch (Exception ex)
                {
                    Answer(context, 500, JsonConvert.SerializeObject(new { message = ex.Message }));
                }
            }
        }

        static void Token(HttpListenerContext context, string body)
        {
            NameValueCollection form = HttpUtility.ParseQueryString(body);
            if (form["username"] != user || form["password"] != password)
            {
                Answer(context, 401, "{\"message\":\"wrong username or password\"}");
                return;
            }
            DateTime issued = DateTime.Now, expires = issued.AddHours(1);
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = expires;
            long iat = new DateTimeOffset(issued).ToUnixTimeSeconds(), exp = new DateTimeOffset(expires).ToUnixTimeSeconds();
            Answer(context, 200, JsonConvert.SerializeObject(new
            {
                Token = token,
                IsVerified = true,
                UserName = user,
                Roles = "",
                Expiration = expires.ToString("s", CultureInfo.InvariantCulture),
                IssuedAt = issued.ToString("s", CultureInfo.InvariantCulture),
                Claims = new { Roles = "", Iat = iat, Exp = exp, Duration = exp - iat, UserName = user, Iss = "OpalStandIn" }
            }));
        }

        static void CustomerOrders(HttpListenerContext context, string body)
        {
            string auth = context.Request.Headers["Authorization"] ?? "";
            DateTime expires;
            if (!auth.StartsWith("Bearer ") || !tokens.TryGetValue(auth.Substring(7), out expires) || expires < DateTime.Now)
            {
                Answer(context, 403, "{\"message\":\"no valid token\"}");
                return;
            }
            string company = context.Request.Headers["company"];
            JArray documents = Field(Field(JObject.Parse(body), "Package"), "Body")?.GetValue("Documents", StringComparison.OrdinalIgnoreCase) as JArray;
            if (string.IsNullOrEmpty(company) || documents == null || documents.Count == 0)
            {
                Answer(context, 400, "{\"message\":\"a company header and at least one document are needed\"}");
                return;
            }

            var results = new List<object>();
            foreach (JObject document in documents.OfType<JObject>())
            {
                var errors = new List<object>();
                var items = document.GetValue("Items", StringComparison.OrdinalIgnoreCase) as JArray ?? new JArray();
                if (items.Count == 0)
                    errors.Add(new { Code = "E001", Message = "Dokument nima postavk." });
                int line = 0;
                foreach (JObject item in items.OfType<JObject>())
                {
                    line++;
                    string ident = (string)item.GetValue("Ident", StringComparison.OrdinalIgnoreCase);
                    decimal quantity;
                    if (string.IsNullOrEmpty(ident))
                        errors.Add(new { Code = "E002", Message = "Postavka " + line + " nima identa." });
                    else if (idents != null && !idents.Contains(ident))
                        errors.Add(new { Code = "E003", Message = "Ident " + ident + " ne obstaja." });
                    if (!decimal.TryParse((string)item.GetValue("LeossKol", StringComparison.OrdinalIgnoreCase), NumberStyles.Number, CultureInfo.InvariantCulture, out quantity) || quantity == 0)
                        errors.Add(new { Code = "E004", Message = "Postavka " + line + " (" + ident + ") nima količine." });
                }

                string number = null;
                if (errors.Count == 0)
                {
                    number = DateTime.Now.Year + "-" + (++lastNumber).ToString("D6");
                    File.WriteAllText(Path.Combine(folder, number + ".json"),
                        JsonConvert.SerializeObject(new { DocumentNumber = number, Company = company, User = user, Received = DateTime.Now, Document = document }, Formatting.Indented));
                }
                results.Add(new
                {
                    Result = errors.Count == 0 ? "OK" : "ERROR",
                    SenderId = (string)document.GetValue("SenderID", StringComparison.OrdinalIgnoreCase),
                    DocumentNumber = number,
                    Messages = new { Errors = errors, Warnings = new object[0], Infos = new string[0] },
                    NumAttachments = "0",
                    Attachments = new object[0]
                });
                Console.WriteLine((number ?? "refused") + ": " + document.GetValue("SenderDocumentNumber", StringComparison.OrdinalIgnoreCase) + ", " + errors.Count + " error(s)");
            }
            Answer(context, 200, JsonConvert.SerializeObject(new { result = results }));
        }

        static JObject Field(JObject o, string name) => o?.GetValue(name, StringComparison.OrdinalIgnoreCase) as JObject;

        static void Answer(HttpListenerContext context, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
