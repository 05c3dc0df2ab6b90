/*
 * Sends a document of WMS type 11 to a remote order API as a customer order and records the
 * outcome on the document. sendDocumentToOpal checks a hidden setting, loads the connection
 * settings and builds the API service once per instance, then blocks on opalCall, which builds the
 * payload with fillCustomerOrder, posts it as JSON and folds the reply's warnings and errors into
 * one message. A non-empty message or any exception is stored through mergeDocumentExportNote and
 * the document is marked rejected; an empty message is logged as success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Serilog;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.WebService.Komunikator
{
    public class OpalConnection
    {
        /// <summary>
        /// Loaded from the database on first use, and again whenever AreSettingsValid reports them
        /// incomplete.
        /// </summary>
        private readonly OpalConnectionSettings _connectionSettings = new OpalConnectionSettings();
        /// <summary>
        /// Created on the first send and reused by later calls on the same instance.
        /// </summary>
        private OpalApiService opalApiService;

        /// <summary>
        /// Passed unchanged as ReturnPDF and ReturnESLog16 in every request's parameters.
        /// </summary>
        private string returnPDF = "0";
        private string returnESlog16 = "0";
        /// <summary>
        /// Copied into every document as its cost centre and project.
        /// </summary>
        private string costCenter = "00006";
        private string project = "20001";

        /// <summary>
        /// Pošlje dokument v OPAL, če je pošiljanje vklopljeno in je dokument ustreznega tipa.
        /// </summary>
        /// <param name="document">Dokument za izvoz.</param>
        /// <param name="documentHeadId">Ključ glave dokumenta.</param>
        /// <param name="workerId">Ključ uporabnika.</param>
        /// <param name="hiddenSetting">Skrita nastavitev, ki vklopi pošiljanje.</param>
        /// <param name="exportRetry">Ponovni poskus izvoza.</param>
        /// <param name="command">SqlCommand.</param>
        public void sendDocumentToOpal(Document document, int documentHeadId, int workerId, ResponseGeneralSettingHidden hiddenSetting, bool exportRetry, SqlCommand command)
        {
            try
            {
                // Both conditions must hold; otherwise the method returns without logging or
                // writing anything.
                if (hiddenSetting.Int_value == 1 && document.head.wms_document_type == 11)
                {
                    Log.Information($"sendDocumentToOpal - pošiljanje v OPAL, documentHeadId: {documentHeadId}, workerId: {workerId}");

                    if (exportRetry)
                        Log.Information($"sendDocumentToOpal - export retry for documentHeadId: {documentHeadId}, workerId: {workerId}");

                    if (!_connectionSettings.AreSettingsValid())
                    {
                        _connectionSettings.Load(command);
                    }

                    if (opalApiService == null)
                        opalApiService = new OpalApiService(_connectionSettings.ApiUrl, _connectionSettings.ApiUsername, _connectionSettings.ApiPassword, _connectionSettings.ApiOrganisationId, true);

                    // Blocking on Result runs the async call synchronously on this thread; an
                    // exception from it surfaces here and is handled by the catch below.
                    string resultMessage = opalCall(document, documentHeadId, workerId, command).Result;

                    // Any warning alone is enough to reject the document, because the returned
                    // message is non-empty whether it holds warnings, errors or the API's error
                    // text.
                    if (!string.IsNullOrEmpty(resultMessage))
                    {
                        mergeDocumentExportNote(command, documentHeadId, resultMessage);
                        new ExportDocument().updateDocumentStatus(command, documentHeadId, EnumStatus.REJECTED_DOCUMENT);
                    }
                    else
                    {
                        DbCommEventLog.WriteToTransferLog(command, $"Document head with id {documentHeadId} successfully sent to OPAL.", "sendDocumentToOpal", DbCommEventLog.Level.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while building, sending or reading the order also stores the error
                // text and rejects the document. mergeDocumentExportNote reports its own failures
                // only by returning false, which is not checked here.
                string errors = CommonFunctions.getAllExceptions(ex);
                Log.Fatal($"exportDocument -> sendDocumentToOpal - DocumentHeadId: {documentHeadId}, workerId: {workerId}, error: {errors}");
                mergeDocumentExportNote(command, documentHeadId, errors);
                new ExportDocument().updateDocumentStatus(command, documentHeadId, EnumStatus.REJECTED_DOCUMENT);
            }
        }

        /// <summary>
        /// Pošlje naročilo kupca v OPAL in vrne opozorila oziroma napake.
        /// </summary>
        private async Task<string> opalCall(Document document, int documentHeadId, int workerId, SqlCommand command)
        {
            // An empty result means the call succeeded and the reply held no warnings or errors.
            string result = "";

            try
            {
                CustomerOrders customerOrders = fillCustomerOrder(document, documentHeadId, workerId, command);

                Log.Debug($"opalCall -> Document head ID: {documentHeadId}, worker ID: {workerId}, poslani podatki: {JsonConvert.SerializeObject(customerOrders)}");

                // Null properties are left out of the JSON, so empty Ident and
                // SenderDocumentNumber values are not sent at all.
                ApiResponse response = await opalApiService.RequestActionAsync("bk/createdocuments/customerorders",
                    JsonConvert.SerializeObject(customerOrders, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));

                if (response.Success)
                {
                    List<CustomerOrdersResponse> responseList = new List<CustomerOrdersResponse>();
                    // The reply is cut before parsing: the first 10 characters and the last one
                    // are dropped, so a 50-character response leaves 39 characters starting at
                    // index 10.
                    string responseJson = response.Response.Substring(10, response.Response.Length - 11);
                    responseList = JsonConvert.DeserializeObject<List<CustomerOrdersResponse>>(responseJson);

                    // Only the first element's messages are read.
                    if (responseList?.Count > 0)
                    {
                        Messages messages = responseList[0].Messages;

                        if (messages?.Warnings?.Count > 0)
                        {
                            result = "Opozorila:";
                            foreach (Warning warning in messages.Warnings)
                            {
                                result = result + " (" + warning.Code + ") " + warning.Message + ";";
                            }
                        }

                        // Errors are appended after any warnings with no separator, giving for
                        // example "Opozorila: (c1) m1;Napake: (c2) m2;".
                        if (messages?.Errors?.Count > 0)
                        {
                            result += "Napake:";
                            foreach (Error error in messages.Errors)
                            {
                                result = result + " (" + error.Code + ") " + error.Message + ";";
                            }
                        }
                    }
                }
                else
                {
                    // On an unsuccessful call the API's error text becomes the message that
                    // rejects the document.
                    result = response.Error;
                }

                return result;
            }
            catch (Exception ex)
            {
                string errors = CommonFunctions.getAllExceptions(ex);
                Log.Error($"exportDocument -> opalCall - DocumentHeadId: {documentHeadId}, workerId: {workerId}, error: {errors}");
                // The exception is logged here and rethrown so that sendDocumentToOpal records it
                // on the document.
                throw ex;
            }
        }

        /// <summary>
        /// Pripravi naročilo kupca iz dokumenta.
        /// </summary>
        private CustomerOrders fillCustomerOrder(Document document, int documentHeadId, int workerId, SqlCommand command)
        {
            CustomerOrders customerOrders = new CustomerOrders();

            // On an exception the error is logged and rethrown, so nothing is sent.
            try
            {
                Head head = new Head();
                Parameters parameters = new Parameters { ReturnPDF = returnPDF, ReturnESLog16 = returnESlog16 };

                // One item per product code. Quantity is the number of positions in the group, and
                // LeossKol is their summed detail_amount rounded by Convert.ToInt32 to the nearest
                // whole number, with halves going to the even one: amounts 2.5 and 1 give Quantity
                // "2" and LeossKol "4", while a single 2.5 gives "2". Non-empty notes are joined,
                // so "a", "" and "b" give "a; b".
                List<Item> items = document.positionList
                    .GroupBy(position => position.product_code)
                    .Select(group =>
                    {
                        int positionCount = group.Count();
                        decimal? totalAmount = group.Sum(p => p.detail_amount);

                        return new Item
                        {
                            Ident = string.IsNullOrEmpty(group.Key) ? null : group.Key,
                            Remarks = string.Join("; ", group.Select(p => p.position_note).Where(note => !string.IsNullOrEmpty(note))),
                            Quantity = positionCount.ToString(),
                            LeossKol = Convert.ToInt32(totalAmount).ToString()
                        };
                    })
                    .ToList();

                List<OpalDocument> documents = new List<OpalDocument>();

                // The same date is used for both the document date and the sender document date.
                DateTime documentDate = document.head.custom_field_1_date ?? document.head.created_datetime ?? DateTime.Now;

                // Referent, Partner and Warehouse are fixed literals; the head is left empty.
                OpalDocument opalDocument = new OpalDocument
                {
                    DocumentDate = documentDate.ToString("yyyy-MM-dd"),
                    Costcenter = costCenter,
                    Project = project,
                    Items = items,
                    Referent = "00001",
                    Partner = "0841",
                    Warehouse = "03",
                    SenderDocumentNumber = string.IsNullOrEmpty(document.head.wms_head_number) ? null : document.head.wms_head_number,
                    SenderDocumentDate = documentDate.ToString("yyyy-MM-dd")
                };
                documents.Add(opalDocument);

                Body body = new Body { Documents = documents };
                Package package = new Package { Head = head, Parameters = parameters, Body = body };
                customerOrders = new CustomerOrders { Package = package };
            }
            catch (Exception ex)
            {
                string errors = CommonFunctions.getAllExceptions(ex);
                Log.Error($"fillCustomerOrder - documentHeadId: {documentHeadId}, workerId: {workerId}, error: {errors}");
                // The original exception is rethrown unchanged, so opalCall's catch logs it again
                // before passing it on.
                throw;
            }

            return customerOrders;
        }

        /// <summary>
        /// Zapiše ali posodobi opombo izvoza dokumenta.
        /// </summary>
        private bool mergeDocumentExportNote(SqlCommand command, int documentHeadId, string message)
        {
            // Column sizes keyed by upper-case column name, filled from the table schema before
            // each write.
            Dictionary<string, int> dictLength = new Dictionary<string, int>();

            void loadColumnLengths(SqlCommand schemaCommand, string tableName)
            {
                // The schema is read even when the table has no rows. The reader is closed before
                // the MERGE runs on the same command, because a connection cannot run another
                // command while a reader is still open on it.
                schemaCommand.CommandText = "SELECT TOP 1 * FROM " + tableName + ";";
                using (SqlDataReader reader = schemaCommand.ExecuteReader(CommandBehavior.KeyInfo))
                using (DataTable schemaTable = reader.GetSchemaTable())
                {
                    foreach (DataRow row in schemaTable.Rows)
                    {
                        dictLength[row["ColumnName"].ToString().ToUpper()] = (int)row["ColumnSize"];
                    }
                }
            }

            string cutToColumnLength(string value, string colName)
            {
                if (value == null)
                    return null;

                colName = colName.ToUpper();
                // A too-long value is cut to size minus one character. For example, with size 500
                // a 600-character message keeps 499 characters. A (max) column's size is
                // 2147483647, so its value is left whole.
                if (dictLength.ContainsKey(colName) && value.Length > dictLength[colName])
                    value = value.Substring(0, dictLength[colName] - 1);

                return value;
            }

            try
            {
                loadColumnLengths(command, "document_export_note");

                // Keeps one note per document head: an existing row gets the new message and a
                // fresh modify_datetime, otherwise a row is inserted.
                command.CommandText = @"MERGE document_export_note AS target 
                                    USING (VALUES (@id_document_head, @message)) 
                                      AS source (id_document_head, message) 
                                    ON target.id_document_head = source.id_document_head 
                                    WHEN MATCHED THEN 
                                      UPDATE SET modify_datetime = GETDATE(), message = source.message 
                                    WHEN NOT MATCHED THEN 
                                      INSERT (id_document_head, message) 
                                      VALUES (source.id_document_head, source.message); ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);
                // A null message is stored as NULL.
                command.Parameters.AddWithValue("@message", (object)cutToColumnLength(message, "message") ?? DBNull.Value);

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported only through the false return value, so the
                // caller's own flow goes on.
                string errors = CommonFunctions.getAllExceptions(ex);
                Log.Error($"OpalConnections -> mergeDocumentExportNote - DocumentHeadId: {documentHeadId}, error: {errors}");
            }

            return false;
        }
    }
}
