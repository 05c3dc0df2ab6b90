/*
 * Creates shipping labels for warehouse document heads at a carrier, stores the parcel numbers on
 * document_head, and saves the label PDFs and sends them to a printer over IPP. It also cancels
 * parcels, closes a carrier's work day and reads and updates sales orders. Each public entry
 * either opens its own connection with a single SqlCommand or gets a command from its caller, and
 * every helper overwrites that command's CommandText and clears its Parameters, so helpers must
 * run one after another, never in between another helper's query and its execution. carrierFolder
 * turns a carrier id into a label folder, and that folder also chooses between the SOAP proxy and
 * CarrierClient. numbersItself marks the carriers whose parcel numbers come from the range on
 * delivery_carrier_setting; their shipments are recorded in delivery_custom_delivery_data, which
 * the close of day reads back.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.glsApiSlovenija_v2;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.Properties;
using WMS.WebService.SupportClasses;
using static WMS.Domain.IFC;
using CarrierStandIn;

namespace WMS.WebService.External
{
    /// <summary>
    /// The carrier integrations (labels, cancellations, close of day) and the Metakocka sales
    /// orders. Only the members its callers use are declared here. GLS Slovenija is reached
    /// through its SOAP proxy (glsApiSlovenija_v2), the other carriers and Metakocka through the
    /// carrier stand-in (stubs/Carriers), as their protocols are not held here.
    /// </summary>
    public class PackageDeliveryMethods
    {
        public class SiCarteJsonV2Feedback
        {
        }

        public class MetakockaPartnerContact
        {
            public string name { get; set; }
            public string phone { get; set; }
            public string gsm { get; set; }
            public string email { get; set; }
        }

        /// <summary>
        /// Receiver or partner record used by both the get response and the update request, so an
        /// address read by getSalesOrder has the same shape that updateSalesOrder sends.
        /// </summary>
        public class MetakockaPartner
        {
            public string mk_id { get; set; }
            public string mk_address_id { get; set; }
            public string customer { get; set; }
            public string street { get; set; }
            public string place { get; set; }
            public string post_number { get; set; }
            public string country_iso_2 { get; set; }
            public MetakockaPartnerContact partner_contact { get; set; }
        }

        /// <summary>
        /// Handed to CarrierClient.GetSalesOrder, together with the url, by getSalesOrder.
        /// </summary>
        public class MetakockaGetSalesOrderRequest
        {
            public string doc_id { get; set; }
            public string secret_key { get; set; }
            public string company_id { get; set; }
            public string doc_type { get; set; }
        }

        public class MetakockaGetSalesOrderResponse
        {
            public MetakockaPartner receiver { get; set; }
            public MetakockaPartner partner { get; set; }
        }

        /// <summary>
        /// Handed to CarrierClient.UpdateSalesOrder by updateSalesOrder; receiver and partner use
        /// the same MetakockaPartner shape as the get response.
        /// </summary>
        public class MetakockaUpdateSalesOrderRequest
        {
            public string mk_id { get; set; }
            public string secret_key { get; set; }
            public string company_id { get; set; }
            public string doc_type { get; set; }
            public MetakockaPartner receiver { get; set; }
            public MetakockaPartner partner { get; set; }
        }

        public class MetakockaUpdateSalesOrderResponse
        {
            public string opr_code { get; set; }
        }

        /// <summary>
        /// Asks the carrier of the document's delivery method for its labels, unless the document
        /// already has package numbers; the labels are printed printQuantity times.
        /// </summary>
        public bool checkAndSendPackageLabels(string connectionString, int documentHeadId, int userId, List<string> ssccNotPrinted, int printQuantity)
        {
            // The connection and command live only for this call, and both helpers below share the
            // command.
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                connection.Open();
                // A document that already has package numbers gets no new labels and is not
                // printed again, yet it still answers true. Only a blank or whitespace-only
                // courier_package_number reaches sendPackageLabels.
                if (checkIfDocumentHasPackageNumbers(command, documentHeadId))
                    return true;
                return sendPackageLabels(command, documentHeadId, userId, printQuantity);
            }
        }

        /// <summary>
        /// Recreates the document's labels: the existing parcels are cancelled at the carrier and
        /// on the document first.
        /// </summary>
        public bool checkAndSendPackageLabelsBool(string connectionString, int documentHeadId, int userId)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                connection.Open();
                // The head is read again here, and sendPackageLabels reads it once more after the
                // cancel, so the new labels use the current state of the document.
                DocumentHead documentHead = new DbCommDocumentHead().GetDocumentHead(command, documentHeadId);
                // A document with no package numbers skips the cancel and gets new labels
                // directly.
                if (!string.IsNullOrEmpty(documentHead.courier_package_number))
                {
                    // The stored numbers are joined by ';', and here they are passed on joined by
                    // ','. For example "111;112" becomes "111,112". cancelAtCarrier splits on both
                    // characters.
                    string parcelNumbers = documentHead.courier_package_number.Replace(";", ",");
                    // Two cases stop here before the document is changed, and the old numbers stay
                    // on it: the carrier fails, so cancelAtCarrier gives null and ?? false makes
                    // the test fail, or any parcel comes back in a state other than CANCELLED.
                    if (!(cancelAtCarrier(command, documentHeadId, documentHead.delivery_method_id, parcelNumbers)?.All(p => p.Value == "CANCELLED") ?? false))
                        return false;
                    // The parcels are taken off the document only after the carrier has confirmed
                    // every cancel.
                    if (!new DbCommOther().UpdateCanceledLabels(parcelNumbers, documentHeadId, userId, command))
                        return false;
                }
                // A recreated label is printed exactly once.
                return sendPackageLabels(command, documentHeadId, userId, 1);
            }
        }

        /// <summary>
        /// The labels of one shipment: the parcel numbers on the document joined by ';', then each
        /// label saved as LabelToFilePath/carrier/printer/parcel.pdf and printed. A failure is
        /// logged in delivery_carrier_errors_log and answers false.
        /// </summary>
        private bool sendPackageLabels(SqlCommand command, int documentHeadId, int userId, int printQuantity)
        {
            // Every failure below, from the database, the carrier, the file system or the printer,
            // ends in the catch. It is logged there and the answer is false.
            try
            {
                DocumentHead documentHead = new DbCommDocumentHead().GetDocumentHead(command, documentHeadId);
                // A delivery method without a carrier setting gives a null setting, and so a null
                // folder. A carrier id that carrierFolder does not list also gives a null folder.
                DeliveryCarrierSetting setting = getDeliveryCarrierSetting(command, documentHead.delivery_method_id);
                string folder = setting == null ? null : carrierFolder(setting.Id_delivery_carrier);
                if (folder == null)
                {
                    Log.Warning($"sendPackageLabels -> DocumentHead ID: {documentHeadId} nima prevoznika z nalepkami");
                    return false;
                }
                // The printer name becomes part of the label path, so files are grouped by
                // printer.
                Printer printer = new DbCommOther().getWorkersPrinter(command, documentHeadId, userId);

                // The order's delivery address, else the customer's.
                PickingHeadDelivery delivery = documentHead.picking_head_delivery;
                Customer customer = documentHead.customer_receiver ?? new Customer();
                // The delivery address is used only when its Name is non-empty; otherwise every
                // field comes from the customer, which is an empty Customer when the head has
                // none.
                bool toDelivery = !string.IsNullOrEmpty(delivery?.Name);
                // The index order is fixed: 0 name, 1 street, 2 city, 3 postal code, 4 country, 5
                // contact, 6 phone, 7 email. The SOAP call, the Shipment object, the delivery data
                // insert and the region test all read it by position. The country code is
                // preferred over the country name.
                string[] consignee = toDelivery
                    ? new[] { delivery.Name, delivery.Address, delivery.City, delivery.Postal_code, delivery.Country_code ?? delivery.Country, delivery.Contact, delivery.Phone, delivery.Email }
                    : new[] { customer.name, customer.address, customer.city, customer.postal_code, customer.country_code ?? customer.country, customer.contact, customer.phone, customer.email };
                // A null, zero or negative number_of_packages counts as one package. For example,
                // null > 0 is false, so packages is 1.
                int packages = documentHead.number_of_packages > 0 ? documentHead.number_of_packages.Value : 1;
                // The ERP number is preferred as the reference, and the WMS number is used when
                // the ERP number is empty.
                string reference = string.IsNullOrEmpty(documentHead.erp_head_number) ? documentHead.wms_head_number : documentHead.erp_head_number;
                // The cash-on-delivery amount is the summed payment of the linked orders, and it
                // is 0 when the document is not cash on delivery.
                decimal codAmount = documentHead.cash_on_delivery ? getCashOnDeliveryAmount(command, documentHeadId) : 0;
                List<string> services = new DbCommDocumentHead().GetDocumentServices(command, documentHeadId).Select(s => s.ServiceId).ToList();

                // Each entry pairs a parcel number (the key) with its label PDF (the value). The
                // keys become the stored numbers, the file names and the print set.
                List<KeyValuePair<string, byte[]>> labels = new List<KeyValuePair<string, byte[]>>();
                // Every carrier id that carrierFolder maps to "GLS" goes through the SOAP proxy;
                // all the other folders go to CarrierClient.
                if (folder == "GLS")
                {
                    printlabel_result result;
                    // The client is disposed as soon as printlabel returns.
                    using (ApplicationServicesPortTypeClient client = glsClient(setting))
                        result = client.printlabel(setting.Username, setting.Password, setting.SenderId, setting.SenderName, setting.Address, setting.City, setting.Postal_code, setting.Country, setting.Contact, setting.Phone, setting.Email,
                            consignee[0], consignee[1], consignee[2], consignee[3], consignee[4], consignee[5], consignee[6], consignee[7], packages, DateTime.Now.ToString("yyyy-MM-dd"), documentHead.note, reference,
                            codAmount, reference, services.Select(s => new svcData { code = s }).ToArray(), null, false, DateTime.Now.ToString("yyyyMMddHHmmss"), null, false, false);
                    // An unsuccessful reply becomes an exception, so the catch logs the carrier's
                    // error code and description for the document.
                    if (!result.successfull)
                        throw new Exception($"GLS: {result.errcode} {result.errdesc}");
                    byte[] pdf = Convert.FromBase64String(result.pdfdata);
                    // The SOAP reply holds one PDF for all parcels. Every parcel number in pcls is
                    // paired with the same byte array. For example, parcels A and B both point to
                    // one array, which matters for the printing below.
                    labels.AddRange(result.pcls.Select(p => new KeyValuePair<string, byte[]>(p, pdf)));
                }
                else
                {
                    // For the carriers picked by numbersItself, the package numbers are taken from
                    // the setting's range before the call and sent with the shipment; for the
                    // other carriers PackageNumbers is null.
                    labels.AddRange(CarrierClient.Labels(new Shipment
                    {
                        Carrier = folder, Account = setting.Username, Reference = reference, Note = documentHead.note,
                        Sender = string.Join(", ", setting.SenderName, setting.Address, setting.Postal_code + " " + setting.City, setting.Country),
                        Name = consignee[0], Street = consignee[1], City = consignee[2], PostalCode = consignee[3], Country = consignee[4], Contact = consignee[5], Phone = consignee[6], Email = consignee[7],
                        Packages = packages, Weight = documentHead.delivery_weight, CodAmount = codAmount, Services = services,
                        PackageNumbers = numbersItself(setting.Id_delivery_carrier) ? nextPackageNumbers(command, setting, packages) : null
                    }));
                }

                // The whole column is overwritten with the new numbers joined by ';'. For example,
                // labels A and B store "A;B", and this replaces whatever was there before.
                command.CommandText = "UPDATE document_head SET courier_package_number = @courier_package_number WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@courier_package_number", string.Join(";", labels.Select(l => l.Key)));
                command.Parameters.AddWithValue("@id", documentHeadId);
                command.ExecuteNonQuery();
                Log.Information($"sendPackageLabels -> DocumentHead ID: {documentHeadId}, uporabnik: {userId}, paketi: {string.Join(";", labels.Select(l => l.Key))}");

                // Only carriers numbered here get a delivery_custom_delivery_data row, and that
                // row is what the close of day collects parcels from.
                if (numbersItself(setting.Id_delivery_carrier))
                {
                    // The row that reprint copies and the close of day lists.
                    command.CommandText = @"INSERT INTO delivery_custom_delivery_data (id_document_head, id_delivery_carrier_setting, pack_number, weight, sender_name, sender_street, sender_zipcode, sender_city,
                                            sender_country, sender_phone, sender_email, recipient_name, recipient_street, recipient_city, recipient_zipcode, recipient_country, recipient_contact, recipient_phone,
                                            recipient_email, services, note, customer_reference, cod, cod_amount, number_of_packages, reprint)
                                            VALUES (@id_document_head, @id_delivery_carrier_setting, @pack_number, @weight, @sender_name, @sender_street, @sender_zipcode, @sender_city,
                                            @sender_country, @sender_phone, @sender_email, @recipient_name, @recipient_street, @recipient_city, @recipient_zipcode, @recipient_country, @recipient_contact, @recipient_phone,
                                            @recipient_email, @services, @note, @customer_reference, @cod, @cod_amount, @number_of_packages, @reprint)";
                    command.Parameters.Clear();
                    // values and names below are matched by index, so a column added to the insert
                    // must go into both arrays at the same position. cod is true exactly when the
                    // amount is above 0, and reprint is always true.
                    object[] values = { documentHeadId, setting.Id, string.Join(";", labels.Select(l => l.Key)), documentHead.delivery_weight, setting.SenderName, setting.Address, setting.Postal_code, setting.City,
                        setting.Country, setting.Phone, setting.Email, consignee[0], consignee[1], consignee[2], consignee[3], consignee[4], consignee[5], consignee[6],
                        consignee[7], string.Join(",", services), documentHead.note, reference, codAmount > 0, codAmount, packages, true };
                    string[] names = { "id_document_head", "id_delivery_carrier_setting", "pack_number", "weight", "sender_name", "sender_street", "sender_zipcode", "sender_city",
                        "sender_country", "sender_phone", "sender_email", "recipient_name", "recipient_street", "recipient_city", "recipient_zipcode", "recipient_country", "recipient_contact", "recipient_phone",
                        "recipient_email", "services", "note", "customer_reference", "cod", "cod_amount", "number_of_packages", "reprint" };
                    for (int i = 0; i < names.Length; i++)
                        command.Parameters.AddWithValue("@" + names[i], values[i] ?? DBNull.Value);
                    command.ExecuteNonQuery();
                }

                // This runs after the UPDATE above, so the ERP message carries the parcel numbers
                // just stored.
                createXMLToUpdateERPWithPackageNumbers(command, documentHeadId);

                // Posta Slovenije's labels lie one folder deeper, by the consignee's country.
                string region = folder.StartsWith("PostaSlovenije") ? (consignee[4] == "SI" ? "Slovenija" : "Tujina") : "";
                // The file path is LabelToFilePath, then the folder, the printer name, the
                // optional region and finally the parcel number with ".pdf".
                Func<string, string> labelFile = parcel => Path.Combine(Settings.Default.LabelToFilePath, folder, printer.Printer_name, region, parcel + ".pdf");
                // Every parcel gets its own file, even when several parcels share one PDF.
                foreach (var label in labels)
                    SaveToFile(label.Value, labelFile(label.Key));
                // A carrier that gives one PDF for all parcels has it saved once per parcel and printed once.
                foreach (var label in labels.GroupBy(l => l.Value).Select(g => g.First()))
                    for (int i = 0; i < printQuantity; i++)
                        PrintToPdf(documentHeadId, labelFile(label.Key), printer, command);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"sendPackageLabels -> DocumentHead ID: {documentHeadId} napaka: {ex}");
                // The inner exception's message is preferred, because a failure reported through a
                // wrapping exception keeps its cause there.
                logCarrierError(command, documentHeadId, (ex.InnerException ?? ex).Message);
            }
            return false;
        }

        /// <summary>
        /// Cancels the parcels at the carrier of the delivery method (else the document's); answers
        /// each parcel's state, CANCELLED when it is cancelled, or null when the carrier fails. A
        /// failure or a parcel left uncancelled is logged for the document.
        /// </summary>
        private Dictionary<string, string> cancelAtCarrier(SqlCommand command, int documentHeadId, int? deliveryMethodId, string parcelNumbers)
        {
            // The states are keyed by parcel number. The SOAP branch fills this dictionary, while
            // the other branch replaces it with CarrierClient's answer.
            Dictionary<string, string> states = new Dictionary<string, string>();
            try
            {
                // A caller without a delivery method falls back to the method stored on the
                // document head.
                if (deliveryMethodId == null)
                {
                    command.CommandText = "SELECT id_delivery_method FROM document_head WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", documentHeadId);
                    // as int? gives null when the column is NULL or not an int, and
                    // getDeliveryCarrierSetting then finds no setting.
                    deliveryMethodId = command.ExecuteScalar() as int?;
                }
                DeliveryCarrierSetting setting = getDeliveryCarrierSetting(command, deliveryMethodId);
                // Both separators are accepted and empty entries are dropped. For example,
                // "A;;B,C" gives A, B and C. A null or empty string gives no parcels, so the
                // states stay empty and callers that test All on them get true.
                string[] parcels = (parcelNumbers ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                // The folder decides the protocol, just as it does in sendPackageLabels.
                if (carrierFolder(setting.Id_delivery_carrier) == "GLS")
                {
                    printlabel_result result;
                    using (ApplicationServicesPortTypeClient client = glsClient(setting))
                        result = client.deletelabels(setting.Username, setting.Password, setting.SenderId, parcels);
                    if (!result.successfull)
                        throw new Exception($"GLS: {result.errcode} {result.errdesc}");
                    // A successful delete counts for every parcel sent, because the SOAP reply is
                    // not itemised.
                    foreach (string parcel in parcels)
                        states[parcel] = "CANCELLED";
                }
                else
                {
                    // CarrierClient reports a state for each parcel, and any state other than
                    // CANCELLED counts as a failure.
                    states = CarrierClient.Cancel(carrierFolder(setting.Id_delivery_carrier), setting.Username, parcels);
                }
                Log.Information($"cancelAtCarrier -> DocumentHead ID: {documentHeadId}, paketi: {string.Join(", ", states.Select(p => p.Key + " " + p.Value))}");
                // Parcels left uncancelled are recorded for the document, but the states are still
                // returned, so each caller decides what a partial cancel means.
                if (states.Any(p => p.Value != "CANCELLED"))
                    logCarrierError(command, documentHeadId, "Not cancelled: " + string.Join(", ", states.Where(p => p.Value != "CANCELLED").Select(p => p.Key + " " + p.Value)));
                return states;
            }
            catch (Exception ex)
            {
                Log.Error($"cancelAtCarrier -> DocumentHead ID: {documentHeadId} napaka: {ex}");
                logCarrierError(command, documentHeadId, (ex.InnerException ?? ex).Message);
            }
            // Only an exception leads here; null tells callers that the carrier could not be asked
            // at all, which is different from an answer in which some parcels are not cancelled.
            return null;
        }

        /// <summary>
        /// Cancels at the carrier; true when every parcel is cancelled.
        /// </summary>
        private Task<bool> cancelled(SqlCommand command, int documentHeadId, int? deliveryMethodId, string parcelNumbers)
        {
            // The cancel runs synchronously, and the Task is already complete when it is returned.
            // A null answer becomes false.
            return Task.FromResult(cancelAtCarrier(command, documentHeadId, deliveryMethodId, parcelNumbers)?.All(p => p.Value == "CANCELLED") ?? false);
        }

        /// <summary>
        /// PPL CZ, Melnenia and Interna dostava: the web service numbers their packages itself.
        /// </summary>
        private static bool numbersItself(int idDeliveryCarrier)
        {
            // These three carriers take their parcel numbers from nextPackageNumbers, and they are
            // the ones recorded in delivery_custom_delivery_data and listed by the close of day.
            return idDeliveryCarrier == (int)DELIVERY_CARRIER.PPL_CZ || idDeliveryCarrier == (int)DELIVERY_CARRIER.MELNENIA || idDeliveryCarrier == (int)DELIVERY_CARRIER.INTERNA_DOSTAVA;
        }

        /// <summary>
        /// The next package numbers after the setting's current_package_number, within its
        /// min_package_number..max_package_number; the last one becomes the current one.
        /// </summary>
        private List<string> nextPackageNumbers(SqlCommand command, DeliveryCarrierSetting setting, int count)
        {
            long min, max, current;
            // A missing or non-numeric minimum or maximum stops the label with an exception before
            // anything is written.
            if (!long.TryParse(setting.Min_package_number, out min) || !long.TryParse(setting.Max_package_number, out max))
                throw new Exception($"{setting.Name}: the carrier setting has no package number range");
            // A missing current number, or one below the minimum, restarts just before the range.
            // For example, with min 1000, current becomes 999, so the first number handed out is
            // 1000.
            if (!long.TryParse(setting.Current_package_number, out current) || current < min)
                current = min - 1;
            // For example, with max 1999, current 1998 and count 2, 2000 is above 1999 and the
            // call throws.
            if (current + count > max)
                throw new Exception($"{setting.Name}: the package numbers {min}..{max} are used up");
            command.CommandText = "UPDATE delivery_carrier_setting SET current_package_number = @current_package_number WHERE id = @id";
            command.Parameters.Clear();
            // The last number handed out is stored as the new current one. For example, with
            // current 1005 and count 3 the stored value is "1008".
            command.Parameters.AddWithValue("@current_package_number", (current + count).ToString());
            command.Parameters.AddWithValue("@id", setting.Id);
            command.ExecuteNonQuery();
            // In the same example this returns "1006", "1007" and "1008", one number per package
            // in order.
            return Enumerable.Range(1, count).Select(i => (current + i).ToString()).ToList();
        }

        /// <summary>
        /// The GLS Slovenija client at the carrier setting's URL, else at the ApplicationServicesPort endpoint of the configuration.
        /// </summary>
        private static ApplicationServicesPortTypeClient glsClient(DeliveryCarrierSetting setting)
        {
            // Both constructors use the "ApplicationServicesPort" endpoint configuration; the
            // second one replaces only its address with the setting's Url.
            return string.IsNullOrEmpty(setting.Url) ? new ApplicationServicesPortTypeClient("ApplicationServicesPort") : new ApplicationServicesPortTypeClient("ApplicationServicesPort", setting.Url);
        }

        /// <summary>
        /// The label folder of a carrier under LabelToFilePath, as reprint and the label PDFs look for it; null for a carrier without labels.
        /// </summary>
        private static string carrierFolder(int idDeliveryCarrier)
        {
            // Many carrier ids share the "GLS" folder, and that shared folder also sends them
            // through the SOAP proxy. Renaming a folder here moves where labels are saved, printed
            // from and deleted.
            switch ((DELIVERY_CARRIER)idDeliveryCarrier)
            {
                case DELIVERY_CARRIER.GLS_SLOVENIJA:
                case DELIVERY_CARRIER.GLS_upo:
                case DELIVERY_CARRIER.GLS_gdcup:
                case DELIVERY_CARRIER.GLS_UPO_IKEA:
                case DELIVERY_CARRIER.GLS_gdcup_IKEA:
                case DELIVERY_CARRIER.GLS_upo_WOO:
                case DELIVERY_CARRIER.DPD_SLO_GLS:
                case DELIVERY_CARRIER.TNT_GLS:
                case DELIVERY_CARRIER.MELNENIA_GLS:
                case DELIVERY_CARRIER.MONDIAL_GLS:
                case DELIVERY_CARRIER.ASENDIA_GLS:
                    return "GLS";
                case DELIVERY_CARRIER.GLS_POLAND:
                    return "GLS Poljska";
                case DELIVERY_CARRIER.GLS_AUSTRIA:
                    return "GLS Avstrija";
                case DELIVERY_CARRIER.GLS_SPAIN:
                    return "GLS Španija";
                case DELIVERY_CARRIER.MYGLS:
                    return "MyGLS";
                case DELIVERY_CARRIER.POSTA_SLOVENIJA:
                    return "PostaSlovenije";
                case DELIVERY_CARRIER.POSTA_SLOVENIJA_MOJPAKET:
                    return "PostaSlovenije_MojPaket";
                case DELIVERY_CARRIER.DPD:
                    return "DPD";
                case DELIVERY_CARRIER.TNT:
                    return "TNT";
                case DELIVERY_CARRIER.PPL_CZ:
                    return "PPLCZ";
                case DELIVERY_CARRIER.DHL:
                    return "DHL";
                case DELIVERY_CARRIER.INTERNA_DOSTAVA:
                    return "InternaDostava";
                case DELIVERY_CARRIER.MELNENIA:
                    return "Melnenia";
                case DELIVERY_CARRIER.ASENDIA:
                    return "Asendia";
                case DELIVERY_CARRIER.MONDIAL:
                    return "Mondial";
                case DELIVERY_CARRIER.FAN_COURIER:
                    return "FAN courier";
                case DELIVERY_CARRIER.METAKOCKA:
                    return "Metakocka";
                case DELIVERY_CARRIER.INPOST:
                    return "InPost";
            }
            // Any carrier id not listed above has no folder, so sendPackageLabels refuses it and
            // the cleanup skips it.
            return null;
        }

        private decimal getCashOnDeliveryAmount(SqlCommand command, int documentHeadId)
        {
            // The amount is summed over all orders linked to the document.
            command.CommandText = @"SELECT SUM(picking_head.payment_sum_amount) FROM picking_head_link
                                    LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                    WHERE picking_head_link.id_document_head = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            object amount = command.ExecuteScalar();
            // No linked orders makes SUM return NULL, which arrives as DBNull.Value and becomes 0.
            return amount == null || amount == DBNull.Value ? 0 : Convert.ToDecimal(amount);
        }

        private void logCarrierError(SqlCommand command, int documentHeadId, string message)
        {
            try
            {
                // The level is always "ERROR", and the time is taken by the database.
                command.CommandText = @"INSERT INTO delivery_carrier_errors_log (id_document_head, error_message, level, event_datetime)
                                        VALUES (@id_document_head, @error_message, @level, GETDATE())";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                command.Parameters.AddWithValue("@error_message", message);
                command.Parameters.AddWithValue("@level", "ERROR");
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failure to log is only written to the log and never thrown, so it cannot hide
                // the error that is being recorded. The command's text and parameters are still
                // overwritten either way.
                Log.Error($"logCarrierError -> DocumentHead ID: {documentHeadId} napaka: {ex.Message}");
            }
        }

        /// <summary>
        /// True when the document head holds courier package numbers.
        /// </summary>
        public bool checkIfDocumentHasPackageNumbers(SqlCommand command, int documentHeadId)
        {
            command.CommandText = "SELECT courier_package_number FROM document_head WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            object value = command.ExecuteScalar();
            // A missing row, NULL, or a value made only of whitespace all count as having no
            // package numbers.
            return value != null && value != DBNull.Value && !string.IsNullOrWhiteSpace(value.ToString());
        }

        /// <summary>
        /// Closes the work day at the setting's carrier: for the carriers numbered here, the chosen
        /// delivery data rows (else all since the last close), for the others all its open parcels.
        /// The carrier's list is saved in LabelToFilePath/setting name/Popis, where the print
        /// history reads it; answers the message the close-of-day screen shows.
        /// </summary>
        public Task<string> CloseWorkDayByShipmentNumber(string connectionString, int deliveryCarrierSettingId, List<int> deliveryCustomDeliveryDataIdList, int userId)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", connection))
            {
                connection.Open();
                // First throws an InvalidOperationException when no setting has this id, and the
                // connection is disposed as the exception passes through the using block.
                DeliveryCarrierSetting setting = new DbCommOther().GetDeliveryCarriersSettings(command).First(s => s.Id == deliveryCarrierSettingId);
                List<string> parcels = null;
                // For carriers not numbered here, parcels stays null, and CarrierClient.CloseDay
                // gets no list to close.
                if (numbersItself(setting.Id_delivery_carrier))
                    parcels = getDeliveryCustomDeliveryData(command, null, deliveryCarrierSettingId)
                        .Where(d => deliveryCustomDeliveryDataIdList == null || deliveryCustomDeliveryDataIdList.Count == 0 || deliveryCustomDeliveryDataIdList.Contains(d.Id))
                        .SelectMany(d => (d.Pack_number ?? "").Split(';')).ToList();

                byte[] list;
                List<string> closed = CarrierClient.CloseDay(carrierFolder(setting.Id_delivery_carrier), setting.Username, parcels, out list);
                DateTime now = DateTime.Now;
                // The same now value names the file and becomes the new close time. For example, a
                // close at 14:05:09 writes Popis_<date>_140509.pdf under the setting's name.
                string file = Path.Combine(Settings.Default.LabelToFilePath, setting.Name, "Popis", "Popis_" + now.ToString("yyyyMMdd_HHmmss") + ".pdf");
                SaveToFile(list, file);

                command.CommandText = "UPDATE delivery_carrier_setting SET close_work_day = @close_work_day WHERE id = @id";
                command.Parameters.Clear();
                // It is stored as text in this format, which getDeliveryCustomDeliveryData parses
                // back to decide which rows are still open.
                command.Parameters.AddWithValue("@close_work_day", now.ToString("yyyy-MM-dd HH:mm:ss"));
                command.Parameters.AddWithValue("@id", deliveryCarrierSettingId);
                command.ExecuteNonQuery();
                Log.Information($"CloseWorkDayByShipmentNumber -> nastavitev: {setting.Name}, uporabnik: {userId}, paketi: {string.Join(",", closed)}");
                // The count is of the parcels CarrierClient reports as closed, and the file name
                // is given without its folder.
                return Task.FromResult($"Zaključenih paketov: {closed.Count}. Popis: {Path.GetFileName(file)}");
            }
        }

        /// <summary>
        /// The setting's delivery data rows since its last close of work day; with a delivery
        /// method id, only the rows of documents with that delivery method.
        /// </summary>
        public List<DeliveryCustomDeliveryData> getDeliveryCustomDeliveryData(SqlCommand command, string deliveryMethod, int deliveryCarrierSettingId)
        {
            command.CommandText = "SELECT close_work_day FROM delivery_carrier_setting WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", deliveryCarrierSettingId);
            DateTime closeWorkDay;
            // A NULL close time, or a value that is not a string or does not parse, leaves
            // closeWorkDay at DateTime.MinValue.
            DateTime.TryParse(command.ExecuteScalar() as string, out closeWorkDay);

            // Only rows inserted after the last close are returned, in id order. The join to
            // document_head is needed only for the optional delivery method filter.
            command.CommandText = @"SELECT delivery_custom_delivery_data.id, delivery_custom_delivery_data.id_document_head, pack_number, recipient_name, delivery_custom_delivery_data.insert_date
                                    FROM delivery_custom_delivery_data
                                    LEFT JOIN document_head ON document_head.id = delivery_custom_delivery_data.id_document_head
                                    WHERE id_delivery_carrier_setting = @id AND delivery_custom_delivery_data.insert_date > @close_work_day"
                                    + (string.IsNullOrEmpty(deliveryMethod) ? "" : " AND document_head.id_delivery_method = @id_delivery_method")
                                    + " ORDER BY delivery_custom_delivery_data.id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", deliveryCarrierSettingId);
            command.Parameters.AddWithValue("@close_work_day", closeWorkDay);
            if (!string.IsNullOrEmpty(deliveryMethod))
                command.Parameters.AddWithValue("@id_delivery_method", Convert.ToInt32(deliveryMethod));
            List<DeliveryCustomDeliveryData> result = new List<DeliveryCustomDeliveryData>();
            // The reader is disposed before the method returns, because the shared connection
            // cannot run the caller's next command while a reader is still open.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add(new DeliveryCustomDeliveryData
                    {
                        Id = DbCommHelper.GetIntFromReader(reader, "id"),
                        Id_document_head = DbCommHelper.GetIntFromReader(reader, "id_document_head"),
                        Pack_number = DbCommHelper.GetStringFromReader(reader, "pack_number"),
                        Recipient_name = DbCommHelper.GetStringFromReader(reader, "recipient_name"),
                        Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date")
                    });
                }
            }
            return result;
        }

        public Task<bool> cancelParcelsDPD(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            // The delivery method is taken from the document head.
            return cancelled(command, documentHeadId, null, parcelNumbers);
        }

        /// <summary>
        /// Cancels the document's parcels; answers each one's result in their order, null when the carrier fails.
        /// </summary>
        public Task<List<GLSAvstrijaCancelParcelResponse>> cancelParcelsGLSAustria(int documentHeadId, SqlCommand command, int userId)
        {
            command.CommandText = "SELECT courier_package_number FROM document_head WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            // The package numbers are read first, as the argument, before cancelAtCarrier reuses
            // the command. A null state map gives a null list rather than an empty one.
            Dictionary<string, string> states = cancelAtCarrier(command, documentHeadId, null, command.ExecuteScalar() as string);
            return Task.FromResult(states?.Select(p => new GLSAvstrijaCancelParcelResponse { TrackID = p.Key, result = p.Value }).ToList());
        }

        /// <summary>
        /// Its caller does not update the document, so the cancelled parcels are taken off it here.
        /// </summary>
        public Task<bool> cancelParcelsFanCourier(int documentHeadId, string parcelNumbers, SqlCommand command, int userId)
        {
            // && skips UpdateCanceledLabels unless every parcel was cancelled, so a partial cancel
            // leaves the document's numbers unchanged.
            return Task.FromResult(cancelled(command, documentHeadId, null, parcelNumbers).Result && new DbCommOther().UpdateCanceledLabels(parcelNumbers, documentHeadId, userId, command));
        }

        /// <summary>
        /// Its caller does not update the document, so the cancelled parcels are taken off it here.
        /// </summary>
        public Task<bool> cancelParcelsPplCz(int documentHeadId, string parcelNumbers, SqlCommand command, int userId)
        {
            // The same short-circuit applies: the document is updated only after a complete
            // cancel.
            return Task.FromResult(cancelled(command, documentHeadId, null, parcelNumbers).Result && new DbCommOther().UpdateCanceledLabels(parcelNumbers, documentHeadId, userId, command));
        }

        public Task<bool> cancelParcelsDHL(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            return cancelled(command, documentHeadId, null, parcelNumbers);
        }

        public Task<bool> cancelParcelsAsendia(string parcelNumbers, int? deliveryMethodId, int documentHeadId, SqlCommand command, int userId)
        {
            return cancelled(command, documentHeadId, deliveryMethodId, parcelNumbers);
        }

        public Task<bool> cancelParcelsPostaSlovenija(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            return cancelled(command, documentHeadId, null, parcelNumbers);
        }

        public Task<bool> cancelParcelsMelnenia(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            return cancelled(command, documentHeadId, null, parcelNumbers);
        }

        public Task<bool> cancelParcelsInPost(RequestCloseParcel cancelParcels, SqlCommand command, int userId)
        {
            // The document, the delivery method and the parcels all come from the request.
            return cancelled(command, cancelParcels.document_head_id, cancelParcels.deliveryMethodId, cancelParcels.parcelNumbers);
        }

        /// <summary>
        /// Deletes the label files in the carriers' label folders that were last written more than
        /// numberOfDays days ago.
        /// </summary>
        public bool deleteCourierLabelsOlderThanNoDays_v2(int numberOfDays, int userId)
        {
            try
            {
                // For example, numberOfDays 7 deletes files last written more than a week ago. 0
                // takes nearly every file, and a negative value also takes files written up to
                // that many days ahead.
                DateTime before = DateTime.Now.AddDays(-numberOfDays);
                int deleted = 0;
                // Every enum value is mapped to its folder, and Distinct visits each folder only
                // once, even the "GLS" folder that many ids share.
                foreach (string folder in Enum.GetValues(typeof(DELIVERY_CARRIER)).Cast<int>().Select(carrierFolder).Where(f => f != null).Distinct())
                {
                    string path = Path.Combine(Settings.Default.LabelToFilePath, folder);
                    if (!Directory.Exists(path))
                        continue;
                    // AllDirectories also reaches the printer and region subfolders that
                    // sendPackageLabels creates.
                    foreach (string file in Directory.GetFiles(path, "*.pdf", SearchOption.AllDirectories).Where(f => File.GetLastWriteTime(f) < before))
                    {
                        // The first IO failure ends the whole cleanup with false, and files
                        // already deleted stay deleted.
                        File.Delete(file);
                        deleted++;
                    }
                }
                Log.Information($"deleteCourierLabelsOlderThanNoDays_v2 -> uporabnik: {userId}, starejše od {numberOfDays} dni, izbrisanih: {deleted}");
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"deleteCourierLabelsOlderThanNoDays_v2 -> napaka: {ex}");
            }
            return false;
        }

        /// <summary>
        /// Hands the PDF in destFile to the named printer: an IPP Print-Job (RFC 8010/8011) to the
        /// printer's queue on the print server that the PrintServerUrl setting names, at
        /// PrintServerUrl/printer name. A status other than successful throws.
        /// </summary>
        public void PrintToPdf(int documentHeadId, string destFile, Printer printer, SqlCommand command)
        {
            // Trailing '/' characters are dropped from the setting, so exactly one '/' separates
            // it from the printer name. Uri.EscapeDataString turns a space in that name into %20.
            string printerUri = Properties.Settings.Default.PrintServerUrl.TrimEnd('/') + "/" + Uri.EscapeDataString(printer.Printer_name);
            var request = new System.IO.MemoryStream();
            // IPP 1.1, operation Print-Job (0x0002), request id 1, operation attributes
            request.Write(new byte[] { 1, 1, 0, 2, 0, 0, 0, 1, 1 }, 0, 9);
            // Each tuple holds a value tag, an attribute name and its value. The job name is the
            // label file's name, for example "A.pdf".
            foreach (var attribute in new[] { Tuple.Create(0x47, "attributes-charset", "utf-8"), Tuple.Create(0x48, "attributes-natural-language", "en"), Tuple.Create(0x45, "printer-uri", printerUri),
                Tuple.Create(0x42, "job-name", System.IO.Path.GetFileName(destFile)), Tuple.Create(0x49, "document-format", "application/pdf") })
            {
                // The lengths are UTF-8 byte counts, not character counts.
                byte[] name = System.Text.Encoding.UTF8.GetBytes(attribute.Item2), value = System.Text.Encoding.UTF8.GetBytes(attribute.Item3);
                request.WriteByte((byte)attribute.Item1);
                // Every length is written as two big-endian bytes before its name or value. For
                // example, "job-name" is 8 bytes long, so 0x00 0x08 comes first.
                request.Write(new byte[] { (byte)(name.Length >> 8), (byte)name.Length }, 0, 2);
                request.Write(name, 0, name.Length);
                request.Write(new byte[] { (byte)(value.Length >> 8), (byte)value.Length }, 0, 2);
                request.Write(value, 0, value.Length);
            }
            // This byte follows the last attribute, and after it the PDF bytes come unchanged up
            // to the end of the body.
            request.WriteByte(3);
            // The whole label is read into memory and appended to the request.
            byte[] pdf = System.IO.File.ReadAllBytes(destFile);
            request.Write(pdf, 0, pdf.Length);

            using (var client = new System.Net.WebClient())
            {
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/ipp";
                // UploadData sends the request body with POST to the same URI that the printer-uri
                // attribute holds.
                byte[] response = client.UploadData(printerUri, request.ToArray());
                // The status is read from bytes 2 and 3 of the reply in big-endian order. A reply
                // shorter than four bytes gives -1.
                int status = response.Length < 4 ? -1 : response[2] << 8 | response[3];
                // For example, a reply starting 01 01 00 00 gives status 0 and passes, while 01 01
                // 04 00 gives 1024 and throws.
                if (status < 0 || status > 0xFF)
                    throw new Exception($"PrintToPdf -> DocumentHead ID: {documentHeadId}, printer {printer.Printer_name}: IPP status {status}");
            }
        }

        /// <summary>
        /// Writes the bytes to the given path, making its folder.
        /// </summary>
        public void SaveToFile(byte[] data, string fullFilePath)
        {
            // CreateDirectory does nothing when the folder already exists, so the whole path to
            // the label is created on the first save.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullFilePath));
            // An existing file with the same name is overwritten, so labels made again for the
            // same parcel replace the old file.
            System.IO.File.WriteAllBytes(fullFilePath, data);
        }

        /// <summary>
        /// Queues for the ERP the document's current and cancelled package numbers.
        /// </summary>
        public void createXMLToUpdateERPWithPackageNumbers(SqlCommand command, int documentHeadId)
        {
            // When the head row is missing, only document_head_id is set, and that object is still
            // serialized and queued.
            ErpPackageNumber erpPackageNumber = new ErpPackageNumber { document_head_id = documentHeadId };
            command.CommandText = "SELECT erp_head_number, courier_package_number, canceled_courier_package_number, gls_spain_codexp, gls_spain_uid FROM document_head WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            // The reader is closed before insertToTransferOut, which needs the same command and
            // connection.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    erpPackageNumber.erp_head_number = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                    erpPackageNumber.courier_package_number = DbCommHelper.GetStringFromReader(reader, "courier_package_number");
                    // Stored as ',' + each cancel's numbers, as GetDocumentHead reads it.
                    erpPackageNumber.canceled_courier_package_number = DbCommHelper.GetStringFromReader(reader, "canceled_courier_package_number")?.TrimStart(',');
                    erpPackageNumber.gls_spain_codexp = DbCommHelper.GetStringFromReader(reader, "gls_spain_codexp");
                    erpPackageNumber.gls_spain_uid = DbCommHelper.GetStringFromReader(reader, "gls_spain_uid");
                }
            }
            // The ERP object is serialized to XML and queued in the outgoing transfer with the
            // document id.
            new Komunikator.ExportDocument().insertToTransferOut(command, LoginMethods.serializeToXml(erpPackageNumber), documentHeadId);
        }

        /// <summary>
        /// The status of the document head; an unknown head gives 0.
        /// </summary>
        public int getHeadStatus(SqlCommand command, int documentHeadId)
        {
            command.CommandText = "SELECT id_status FROM document_head WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            // Convert.ToInt32 of the null from a missing row gives 0.
            return Convert.ToInt32(command.ExecuteScalar());
        }

        public void updateHeadStatus(SqlCommand command, int documentHeadId, int status)
        {
            // The UPDATE is sent without checking how many rows it changed, so an unknown id is
            // silently ignored.
            command.CommandText = "UPDATE document_head SET id_status = @id_status WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", status);
            command.Parameters.AddWithValue("@id", documentHeadId);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// The carrier setting of the delivery method; null when it has none.
        /// </summary>
        public DeliveryCarrierSetting getDeliveryCarrierSetting(SqlCommand command, int? deliveryMethodId)
        {
            command.CommandText = "SELECT id_delivery_carrier_setting FROM delivery_method WHERE id = @id";
            command.Parameters.Clear();
            // A null method id is sent as DBNull, which matches no row with = NULL, so
            // ExecuteScalar gives null and the answer is null.
            command.Parameters.AddWithValue("@id", deliveryMethodId ?? (object)DBNull.Value);
            object settingId = command.ExecuteScalar();
            // All settings are loaded and filtered in memory, and FirstOrDefault gives null when
            // the id is missing or matches none of them.
            return new DbCommOther().GetDeliveryCarriersSettings(command).FirstOrDefault(s => settingId != null && settingId != DBNull.Value && s.Id == Convert.ToInt32(settingId));
        }

        /// <summary>
        /// The document's Metakocka document id, else the one of its order.
        /// </summary>
        public string getMetakockaDocumentId(int documentHeadId, SqlCommand command)
        {
            // COALESCE prefers the document's own id. When several orders are linked,
            // ExecuteScalar uses the first row the query returns, which the query does not order.
            command.CommandText = @"SELECT COALESCE(document_head.metakocka_document_id, picking_head.metakocka_document_id)
                                    FROM document_head
                                    LEFT JOIN picking_head_link ON picking_head_link.id_document_head = document_head.id
                                    LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                    WHERE document_head.id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            // A missing row, NULL, or a non-string value gives null.
            return command.ExecuteScalar() as string;
        }

        /// <summary>
        /// The sales order at Metakocka; a failure is logged for the document and thrown.
        /// </summary>
        public Task<MetakockaGetSalesOrderResponse> getSalesOrder(MetakockaGetSalesOrderRequest request, string url, int documentHeadId, SqlCommand command)
        {
            try
            {
                // The call runs synchronously, so on failure the exception leaves this method
                // directly instead of as a faulted Task.
                return Task.FromResult(CarrierClient.GetSalesOrder(url, request));
            }
            catch (Exception ex)
            {
                Log.Error($"getSalesOrder -> DocumentHead ID: {documentHeadId} napaka: {ex.Message}");
                logCarrierError(command, documentHeadId, ex.Message);
                // A bare throw keeps the original stack trace after the error has been recorded
                // for the document.
                throw;
            }
        }

        /// <summary>
        /// Updates the sales order at Metakocka; a failure is logged for the document and thrown.
        /// </summary>
        public Task<MetakockaUpdateSalesOrderResponse> updateSalesOrder(MetakockaUpdateSalesOrderRequest request, string url, int documentHeadId, SqlCommand command)
        {
            try
            {
                // The call runs synchronously like getSalesOrder, and a failure is recorded for
                // the document and then thrown again.
                return Task.FromResult(CarrierClient.UpdateSalesOrder(url, request));
            }
            catch (Exception ex)
            {
                Log.Error($"updateSalesOrder -> DocumentHead ID: {documentHeadId} napaka: {ex.Message}");
                logCarrierError(command, documentHeadId, ex.Message);
                throw;
            }
        }
    }
}
