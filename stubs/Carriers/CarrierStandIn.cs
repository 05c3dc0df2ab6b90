// Carrier stand-in: NO carrier's real protocol, and no carrier's code. The web service holds names,
// label folders and settings for DPD, Posta Slovenije (and Moj paket), DHL, Asendia, FAN Courier, InPost,
// GLS Austria, PPL CZ, Melnenia, Interna dostava and the other carriers without a GLS Slovenija proxy, and
// Metakocka's field names, but none of their requests, addresses or replies. This class is compiled into
// the web service (like the SqlClient stand-in) in place of each of those carriers' client and service,
// and does their part in the running web service's memory: it gives parcel numbers (or takes the ones the
// web service numbered) and a label PDF per parcel made from the shipment it is handed, cancels parcels
// it gave, closes the day with a PDF list of the parcels closed, and keeps Metakocka sales orders by id.
// A shipment or call it cannot serve throws CarrierException with the reason.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Serilog;
using static WMS.WebService.External.PackageDeliveryMethods;

namespace CarrierStandIn
{
    public class CarrierException : Exception
    {
        public CarrierException(string message) : base(message) { }
    }

    /// <summary>What a carrier is handed for one shipment.</summary>
    public class Shipment
    {
        public string Carrier, Account, Reference, Sender, Note;
        public string Name, Street, City, PostalCode, Country, Contact, Phone, Email;
        public int Packages;
        public decimal? Weight;
        public decimal CodAmount;
        public List<string> Services = new List<string>();
        /// <summary>The numbers the web service gave its packages itself; null when the carrier numbers them.</summary>
        public List<string> PackageNumbers;
    }

    public static class CarrierClient
    {
        class Parcel { public string Carrier, Account, State, Consignee; }

        static readonly object gate = new object();
        static readonly Dictionary<string, Parcel> parcels = new Dictionary<string, Parcel>();
        static readonly Dictionary<string, MetakockaUpdateSalesOrderRequest> salesOrders = new Dictionary<string, MetakockaUpdateSalesOrderRequest>();
        // Parcel numbers go on from the start time, so a restarted web service gives no number twice.
        static long lastParcel = long.Parse(DateTime.Now.ToString("yyMMddHHmmss")) * 100;

        /// <summary>The parcels of the shipment, each with its label PDF.</summary>
        public static List<KeyValuePair<string, byte[]>> Labels(Shipment shipment)
        {
            if (string.IsNullOrEmpty(shipment.Account))
                throw new CarrierException(shipment.Carrier + ": the carrier setting has no username");
            if (new[] { shipment.Name, shipment.Street, shipment.City, shipment.PostalCode, shipment.Country }.Any(string.IsNullOrWhiteSpace))
                throw new CarrierException(shipment.Carrier + ": the consignee's name, street, city, postal code and country are required");
            lock (gate)
            {
                List<string> numbers = shipment.PackageNumbers ?? Enumerable.Range(0, shipment.Packages).Select(i => (++lastParcel).ToString(CultureInfo.InvariantCulture)).ToList();
                string taken = numbers.FirstOrDefault(parcels.ContainsKey);
                if (taken != null)
                    throw new CarrierException(shipment.Carrier + ": parcel " + taken + " is already registered");
                var labels = new List<KeyValuePair<string, byte[]>>();
                for (int i = 0; i < numbers.Count; i++)
                {
                    parcels[numbers[i]] = new Parcel { Carrier = shipment.Carrier, Account = shipment.Account, State = "OPEN", Consignee = shipment.Name + ", " + shipment.City };
                    labels.Add(new KeyValuePair<string, byte[]>(numbers[i], LabelPdf.Write(new[] { new[]
                    {
                        shipment.Carrier + " (carrier stand-in label)",
                        "Parcel " + numbers[i] + "  (" + (i + 1) + "/" + numbers.Count + ")",
                        "From: " + shipment.Sender,
                        "To: " + shipment.Name,
                        shipment.Street + ", " + shipment.PostalCode + " " + shipment.City + ", " + shipment.Country,
                        "Contact: " + shipment.Contact + " " + shipment.Phone + " " + shipment.Email,
                        "Reference: " + shipment.Reference,
                        "Weight: " + shipment.Weight + "   COD: " + shipment.CodAmount,
                        "Services: " + string.Join(", ", shipment.Services),
                        "Note: " + shipment.Note
                    } })));
                }
                Log.Information("Carrier stand-in: {Carrier} {Account} labels {Parcels}", shipment.Carrier, shipment.Account, string.Join(",", numbers));
                return labels;
            }
        }

        /// <summary>Cancels the parcels; answers each one's state: CANCELLED, or CLOSED once its day is closed.</summary>
        public static Dictionary<string, string> Cancel(string carrier, string account, IEnumerable<string> numbers)
        {
            lock (gate)
            {
                var states = new Dictionary<string, string>();
                foreach (string number in numbers)
                {
                    Parcel parcel;
                    if (!parcels.TryGetValue(number, out parcel) || parcel.Carrier != carrier || parcel.Account != account)
                        throw new CarrierException(carrier + ": unknown parcel " + number);
                    if (parcel.State == "OPEN")
                        parcel.State = "CANCELLED";
                    states[number] = parcel.State;
                }
                Log.Information("Carrier stand-in: {Carrier} {Account} cancel {States}", carrier, account, string.Join(",", states.Select(s => s.Key + " " + s.Value)));
                return states;
            }
        }

        /// <summary>Closes the day for the given parcels (null: all the account's open ones); answers the closed
        /// parcels and their list as a PDF.</summary>
        public static List<string> CloseDay(string carrier, string account, IEnumerable<string> numbers, out byte[] list)
        {
            lock (gate)
            {
                List<string> closed = (numbers ?? parcels.Keys.ToList())
                    .Where(n => parcels.ContainsKey(n) && parcels[n].Carrier == carrier && parcels[n].Account == account && parcels[n].State == "OPEN").ToList();
                closed.ForEach(n => parcels[n].State = "CLOSED");
                var lines = new List<string> { carrier + " close of day " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "Account: " + account, "Parcels: " + closed.Count };
                lines.AddRange(closed.Select(n => n + "  " + parcels[n].Consignee));
                list = LabelPdf.Write(Enumerable.Range(0, (lines.Count + 27) / 28).Select(page => lines.Skip(page * 28).Take(28)));
                Log.Information("Carrier stand-in: {Carrier} {Account} close of day {Parcels}", carrier, account, string.Join(",", closed));
                return closed;
            }
        }

        /// <summary>Metakocka: the sales order kept under the company and document id; an unknown one has no partner.</summary>
        public static MetakockaGetSalesOrderResponse GetSalesOrder(string url, MetakockaGetSalesOrderRequest request)
        {
            if (string.IsNullOrEmpty(request.company_id) || string.IsNullOrEmpty(request.secret_key) || string.IsNullOrEmpty(request.doc_id))
                throw new CarrierException("Metakocka: company id, secret key and document id are required");
            lock (gate)
            {
                MetakockaUpdateSalesOrderRequest order;
                salesOrders.TryGetValue(url + "|" + request.company_id + "|" + request.doc_id, out order);
                Log.Information("Carrier stand-in: Metakocka {Url} get sales order {Id}", url, request.doc_id);
                return new MetakockaGetSalesOrderResponse { receiver = order?.receiver, partner = order?.partner };
            }
        }

        /// <summary>Metakocka: keeps the sales order's receiver and partner; opr_code 0 answers success.</summary>
        public static MetakockaUpdateSalesOrderResponse UpdateSalesOrder(string url, MetakockaUpdateSalesOrderRequest request)
        {
            if (string.IsNullOrEmpty(request.company_id) || string.IsNullOrEmpty(request.secret_key) || string.IsNullOrEmpty(request.mk_id))
                throw new CarrierException("Metakocka: company id, secret key and document id are required");
            lock (gate)
            {
                salesOrders[url + "|" + request.company_id + "|" + request.mk_id] = request;
                Log.Information("Carrier stand-in: Metakocka {Url} update sales order {Id}: {Receiver}, {Street}, {Place}", url, request.mk_id, request.receiver?.customer, request.receiver?.street, request.receiver?.place);
                return new MetakockaUpdateSalesOrderResponse { opr_code = "0" };
            }
        }
    }
}
