using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;

namespace WMS.WebService.External
{
    /// <summary>
    /// The carrier integrations (labels, cancellations, close of day) and the Metakocka sales
    /// orders. Only the members its callers use are declared here. The carrier work is not
    /// written yet, so those members throw NotImplementedException; the document head's status
    /// and package numbers are read and written here already.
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

        public bool checkAndSendPackageLabels(string connectionString, int documentHeadId, int userId, List<string> ssccNotPrinted, int printQuantity)
        {
            throw new NotImplementedException();
        }

        public bool checkAndSendPackageLabelsBool(string connectionString, int documentHeadId, int userId)
        {
            throw new NotImplementedException();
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
            return value != null && value != DBNull.Value && !string.IsNullOrWhiteSpace(value.ToString());
        }

        public Task<string> CloseWorkDayByShipmentNumber(string connectionString, int deliveryCarrierSettingId, List<int> deliveryCustomDeliveryDataIdList, int userId)
        {
            throw new NotImplementedException();
        }

        public List<DeliveryCustomDeliveryData> getDeliveryCustomDeliveryData(SqlCommand command, string deliveryMethod, int deliveryCarrierSettingId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsDPD(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<List<GLSAvstrijaCancelParcelResponse>> cancelParcelsGLSAustria(int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsFanCourier(int documentHeadId, string parcelNumbers, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsPplCz(int documentHeadId, string parcelNumbers, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsDHL(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsAsendia(string parcelNumbers, int? deliveryMethodId, int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsPostaSlovenija(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsMelnenia(string parcelNumbers, int documentHeadId, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public Task<bool> cancelParcelsInPost(RequestCloseParcel cancelParcels, SqlCommand command, int userId)
        {
            throw new NotImplementedException();
        }

        public bool deleteCourierLabelsOlderThanNoDays_v2(int numberOfDays, int userId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Hands the PDF in destFile to the named printer: an IPP Print-Job (RFC 8010/8011) to the
        /// printer's queue on the print server that the PrintServerUrl setting names, at
        /// PrintServerUrl/printer name. A status other than successful throws.
        /// </summary>
        public void PrintToPdf(int documentHeadId, string destFile, Printer printer, SqlCommand command)
        {
            string printerUri = Properties.Settings.Default.PrintServerUrl.TrimEnd('/') + "/" + Uri.EscapeDataString(printer.Printer_name);
            var request = new System.IO.MemoryStream();
            // IPP 1.1, operation Print-Job (0x0002), request id 1, operation attributes
            request.Write(new byte[] { 1, 1, 0, 2, 0, 0, 0, 1, 1 }, 0, 9);
            foreach (var attribute in new[] { Tuple.Create(0x47, "attributes-charset", "utf-8"), Tuple.Create(0x48, "attributes-natural-language", "en"), Tuple.Create(0x45, "printer-uri", printerUri),
                Tuple.Create(0x42, "job-name", System.IO.Path.GetFileName(destFile)), Tuple.Create(0x49, "document-format", "application/pdf") })
            {
                byte[] name = System.Text.Encoding.UTF8.GetBytes(attribute.Item2), value = System.Text.Encoding.UTF8.GetBytes(attribute.Item3);
                request.WriteByte((byte)attribute.Item1);
                request.Write(new byte[] { (byte)(name.Length >> 8), (byte)name.Length }, 0, 2);
                request.Write(name, 0, name.Length);
                request.Write(new byte[] { (byte)(value.Length >> 8), (byte)value.Length }, 0, 2);
                request.Write(value, 0, value.Length);
            }
            request.WriteByte(3);
            byte[] pdf = System.IO.File.ReadAllBytes(destFile);
            request.Write(pdf, 0, pdf.Length);

            using (var client = new System.Net.WebClient())
            {
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/ipp";
                byte[] response = client.UploadData(printerUri, request.ToArray());
                int status = response.Length < 4 ? -1 : response[2] << 8 | response[3];
                if (status < 0 || status > 0xFF)
                    throw new Exception($"PrintToPdf -> DocumentHead ID: {documentHeadId}, printer {printer.Printer_name}: IPP status {status}");
            }
        }

        /// <summary>
        /// Writes the bytes to the given path, making its folder.
        /// </summary>
        public void SaveToFile(byte[] data, string fullFilePath)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullFilePath));
            System.IO.File.WriteAllBytes(fullFilePath, data);
        }

        public void createXMLToUpdateERPWithPackageNumbers(SqlCommand command, int documentHeadId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The status of the document head; an unknown head gives 0.
        /// </summary>
        public int getHeadStatus(SqlCommand command, int documentHeadId)
        {
            command.CommandText = "SELECT id_status FROM document_head WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", documentHeadId);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        public void updateHeadStatus(SqlCommand command, int documentHeadId, int status)
        {
            command.CommandText = "UPDATE document_head SET id_status = @id_status WHERE id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_status", status);
            command.Parameters.AddWithValue("@id", documentHeadId);
            command.ExecuteNonQuery();
        }

        public DeliveryCarrierSetting getDeliveryCarrierSetting(SqlCommand command, int? deliveryMethodId)
        {
            throw new NotImplementedException();
        }

        public string getMetakockaDocumentId(int documentHeadId, SqlCommand command)
        {
            throw new NotImplementedException();
        }

        public Task<MetakockaGetSalesOrderResponse> getSalesOrder(MetakockaGetSalesOrderRequest request, string url, int documentHeadId, SqlCommand command)
        {
            throw new NotImplementedException();
        }

        public Task<MetakockaUpdateSalesOrderResponse> updateSalesOrder(MetakockaUpdateSalesOrderRequest request, string url, int documentHeadId, SqlCommand command)
        {
            throw new NotImplementedException();
        }
    }
}
