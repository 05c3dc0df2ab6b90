/*
 * Queues incoming XML payloads by writing them as byte rows into transfer_in, and routes edited
 * payloads to either transfer_in or transfer_out. Each public import method opens its own
 * connection, rejects a null or empty payload with a log entry and a returned message, then hands
 * the bytes to a private insert helper. The string variants decode Base64 first, and V2 also
 * returns the new row's identity. InsertToTransferInOrOut works instead on a command the caller
 * has already opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Komunikator
{
    public class ImportDocument
    {
        /// <summary>
        /// Funkcija zapisa dokument v tabelo TransferIn
        /// </summary>
        /// <param name="xmlDocument">Xml dokument.</param>
        /// <returns>Uspešnost izločanja podatkov</returns>
        public string ImportXmlDocumentToKomunikator(string connectionString, byte[] xmlDocument)
        {
            // The connection is opened before validation so that a rejected payload can still be
            // written to the transfer log through this command.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                if (xmlDocument == null)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument is null", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument is null";
                }

                if (xmlDocument.Length == 0)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument length is 0", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument length is 0";
                }
                // Success is signalled by the empty string returned below; database errors from
                // the insert are not caught and reach the caller.
                insertToTransferIn(xmlDocument, command);
            }
            return "";
        }

        /// <summary>
        /// Funkcija zapisa dokument v tabelo TransferIn
        /// </summary>
        /// <param name="xmlDocument">Xml dokument.</param>
        /// <returns>Uspešnost izločanja podatkov</returns>
        public string ImportStrXmlDocumentToKomunikator(string connectionString, string xmlDocument)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                if (xmlDocument == null)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument is null", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument is null";
                }

                if (xmlDocument.Length == 0)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument length is 0", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument length is 0";
                }

                // Convert.FromBase64String throws FormatException on text that is not valid
                // Base64, and that exception is not caught here.
                var xmlDocumentToByteArray = Convert.FromBase64String(xmlDocument);

                insertToTransferIn(xmlDocumentToByteArray, command);
            }
            return "";
        }

        private void insertToTransferIn(byte[] xmlDocument, SqlCommand command)
        {
            // The new row gets the next priority after the current highest, so rows queue in
            // insert order: with a highest priority of 7 the row gets 8, and on an empty table
            // COALESCE(NULL, 0) + 1 gives 1.
            command.CommandText = $@"INSERT INTO transfer_in (priority, xmldata) 
                            SELECT COALESCE(MAX(priority), 0) + 1, @xmldata FROM transfer_in ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@xmldata", xmlDocument);
            command.ExecuteNonQuery();

        }

        /// <summary>
        /// Funkcija zapisa dokument v tabelo TransferIn V2
        /// </summary>
        /// <param name="xmlDocument">Xml dokument.</param>
        /// <returns>Uspešnost izločanja podatkov</returns>
        public string ImportStrXmlDocumentToKomunikatorV2(string connectionString, string xmlDocument)
        {
            string result = "";

            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("", conn))
            {
                conn.Open();

                if (xmlDocument == null)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument is null", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument is null";
                }

                if (xmlDocument.Length == 0)
                {
                    DbCommEventLog.WriteToTransferLog(command, $"XmlDocument length is 0", "ImportXmlDocumentToKomunikator", DbCommEventLog.Level.Error);
                    return "XmlDocument length is 0";
                }

                var xmlDocumentToByteArray = Convert.FromBase64String(xmlDocument);

                // The identity is returned as its decimal text, for example "42", which the caller
                // tells apart from the validation messages above by content.
                result = insertToTransferInV2(xmlDocumentToByteArray, command).ToString();
            }
            return result;
        }

        private int insertToTransferInV2(byte[] xmlDocument, SqlCommand command)
        {
            // Uses the same highest-priority-plus-one rule as insertToTransferIn.
            command.CommandText = $@"INSERT INTO transfer_in (priority, xmldata) 
                                    SELECT COALESCE(MAX(priority), 0) + 1, @xmldata FROM transfer_in;
                                    SELECT CAST(SCOPE_IDENTITY() AS int);";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@xmldata", xmlDocument);

            // Returns the transfer_id generated by this insert, read in the same batch.
            int transerInRecordId = (int)command.ExecuteScalar();

            return transerInRecordId;
        }


        /// <summary>
        /// Writes one payload on the caller's command and returns true only when exactly one row
        /// was inserted, or when the out case is skipped below. A null edit, a blank TransferType
        /// or an empty Xml returns false without touching the database.
        /// </summary>
        internal bool InsertToTransferInOrOut(TransferTablesData edit, SqlCommand command)
        {
            if (edit == null || string.IsNullOrWhiteSpace(edit.TransferType) || string.IsNullOrEmpty(edit.Xml))
                return false;

            command.Parameters.Clear();
            // The XML text is stored as its UTF-8 bytes, like the byte payloads of the other
            // inserts.
            byte[] xmlBytes = System.Text.Encoding.UTF8.GetBytes(edit.Xml);
            command.Parameters.AddWithValue("xmldata", xmlBytes);

            // TransferType is trimmed and compared without case, so " in " selects transfer_in;
            // any other value goes to transfer_out.
            if (edit.TransferType.Trim().Equals("IN", StringComparison.OrdinalIgnoreCase))
            {
                command.CommandText = @"INSERT INTO transfer_in (priority, xmldata)
                                        SELECT COALESCE(MAX(priority), 0) + 1, @xmldata FROM transfer_in;";
            }
            else
            {
                // The settings are read on this same command before the insert text is set.
                GeneralSettings generalSettings = new DbCommSettings().GetGeneralSettings(command);

                // With an Erp setting of 5 and no document head, nothing is written and the call
                // still reports success.
                if (generalSettings.Erp == 5 && edit.DocumentHeadId == null)
                {
                    return true;
                }

                command.CommandText = @"INSERT INTO transfer_out (xmldata, id_document_head)
                                        VALUES (@xmldata, @id_document_head);";

                // A missing head id is stored as NULL.
                command.Parameters.AddWithValue("@id_document_head", edit.DocumentHeadId ?? (object)DBNull.Value);

            }

            return command.ExecuteNonQuery() == 1;
        }

    }
}
