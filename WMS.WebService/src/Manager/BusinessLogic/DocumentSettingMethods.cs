/*
 * Serves document configuration: document lists, warehouse links, ERP settings, picking links,
 * final screen links, GS1 parser AIs, refund documents, filters and preset titles. Almost every
 * method opens its own SqlConnection, binds a command with empty text to it, passes the command to
 * a new DbCommDocumentSetting and returns that result unchanged. The using blocks close the
 * connection even when the data call throws. UpdateDocumentWarehouses and DeleteDocumentErpSetting
 * instead pass the connection string on and open nothing here. None of the methods starts a SQL
 * transaction.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Manager.Response;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    ///     Metode za nastavitve dokumentov
    /// </summary>
    public class DocumentSettingMethods
    {
        /// <summary>
        ///     Pridobivanje glave dokumenta po filtru.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="filterByDocumentTypes"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public static List<Document> GetDocuments(string connectionString, List<int> filterByDocumentTypes, string searchText, string showOnlyPickingOrders)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // A null flag becomes "False". bool.Parse ignores case, so "true" or "TRUE" gives
                // true. Text such as "1" or "yes" throws FormatException after the connection is
                // already open, and the query never runs.
                return new DbCommDocumentSetting().GetDocuments_v2(myCommand, filterByDocumentTypes, searchText, bool.Parse(showOnlyPickingOrders ?? "False"));
            }
        }

        /// <summary>
        /// Metoda služi za pridobivanje glav vseh dokumentov, ki so povezani preko pogleda IDX_PICKING_ERP_SETTING. 
        /// To prevzemajo predvsem dokumenti, ki so generirani iz JSON ImportOrder podatkov.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<Document> GetDocumentsForOrderDocument(string pickingErpSettingId, string connectionString)
        {
            List<Document> documents = null;
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // The picking ERP setting id is passed on as a string exactly as received, with no
                // parsing or validation here.
                documents = new DbCommDocumentSetting().GetDocumentsForOrderDocument(pickingErpSettingId, myCommand);
            }

            // The list is kept in a local variable and returned after the using block has closed
            // the connection.
            return documents;
        }

        public static List<DocumentWarehouses> GetWarehousesForDocument(int documentId, string connectionString)
        {
            List<DocumentWarehouses> documentWarehouses = null;
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                documentWarehouses = new DbCommDocumentSetting().GetWarehousesForDocument(documentId, myCommand);
            }

            return documentWarehouses;
        }

        public static bool UpdateDocumentWarehouses(DocumentWarehouses documentWarehouses, string connectionString, int UserId)
        {
            // No connection is opened here. The data class gets the connection string and the user
            // id, so it handles its own connection.
            var retVal = new DbCommDocumentSetting()
                .UpdateDocumentWarehouses(documentWarehouses, connectionString, UserId);
            return retVal;
        }

        public static int? UpdateDocumentPositionBookmarkAsync(PositionDocumentLink documentWarehouses, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // Passes on the nullable int from the data class, including null, without any
                // check.
                return new DbCommDocumentSetting().UpdateDocumentPositionBookmarkAsync(documentWarehouses, myCommand);
            }
        }


        public static bool InsertAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // The data class receives the open connection as well as the command bound to it.
                return new DbCommDocumentSetting().insertAllOptionalDocumentWarehouses(myCommand, conn, filteredList);
            }
        }

        public static bool DeleteAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // Mirrors InsertAllOptionalDocumentWarehouses and uses the same
                // command-plus-connection handoff.
                return new DbCommDocumentSetting().deleteAllOptionalDocumentWarehouses(myCommand, conn, filteredList);
            }
        }

        public static List<DocumentSetting> GetDocumentSettings(int documentErpSettingId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                return new DbCommDocumentSetting().getDocumentSettings(myCommand, documentErpSettingId);
            }
        }

        public static int? MergeDocumentSetting(DocumentSetting documentSetting, string connectionString, int userId, string erpId)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                // userId and erpId are forwarded unchanged. The three Espresso test merges below
                // take no user id.
                return new DbCommDocumentSetting().mergeDocumentSetting(myCommand, documentSetting, userId, erpId);
            }
        }

        public static int? MergeDocumentSettingEspressoTest(DocumentSetting documentSetting, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                return new DbCommDocumentSetting().mergeDocumentSettingEspressoTest(myCommand, documentSetting);
            }
        }

        public static int? MergeDocumentSettingListEspressoTest(List<DocumentSetting> documentSettingList, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                // The whole list goes to the data class in a single call on one connection.
                return new DbCommDocumentSetting().mergeDocumentSettingListEspressoTest(myCommand, documentSettingList);
            }
        }

        /// <summary>
        /// Metoda služi za Espresso test shranjevanja celotnega dokumenta
        /// </summary>
        /// <param name="document"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static int? MergeWholeDocumentSettingEspressoTest(Document document, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                return new DbCommDocumentSetting().mergeWholeDocumentSettingEspressoTest(myCommand, document);
            }
        }

        public static List<PickingErpSettingLink> GetDocumentPickingLink(int documentErpSettingId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                return new DbCommDocumentSetting().getDocumentPickingLink(myCommand, documentErpSettingId);
            }
        }

        /// <summary>
        /// Metoda služi za dodajanje/posodabljanje vezave naročila
        /// </summary>
        /// <param name="pickingErpSettingLink"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<PickingErpSettingLink> MergeDocumentPickingLink(PickingErpSettingLink pickingErpSettingLink, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                var documentSettingDb = new DbCommDocumentSetting();
                // A null link skips both steps and reaches the null return below. Otherwise the
                // link is merged, and then all links for its id_document_erp_setting are read
                // again on the same connection. The caller therefore gets the refreshed list, with
                // the merged row, instead of just a status. Because no transaction is opened, the
                // merge stays in place even if the re-read fails.
                if (pickingErpSettingLink != null)
                {
                    documentSettingDb.mergeDocumentPickingLink(myCommand, pickingErpSettingLink);
                    return documentSettingDb.getDocumentPickingLink(myCommand, pickingErpSettingLink.id_document_erp_setting);
                }
            }
            return null;
        }

        public static bool UpdateWmsDocumentSetting(Document document, int userId, string erpType, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                // The ERP type string is forwarded unchanged to the data class.
                return new DbCommDocumentSetting().updateWmsDocumentSetting(myCommand, document, userId, erpType);
            }
        }

        public static List<DocumentType> GetDocumentTypes(string connectionString)
        {
            List<DocumentType> documentTypes = null;
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                documentTypes = new DbCommDocumentSetting().GetDocumentTypes(myCommand);
            }

            return documentTypes;
        }

        public static Document CreateNewWmsDocument(Document document, int userId, string erpType, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = conn.CreateCommand())
            {
                conn.Open();
                // Returns the Document that the data class produces, not the one passed in.
                return new DbCommDocumentSetting().CreateNewWmsDocument(myCommand, document, userId, erpType);
            }
        }

        public static bool DeleteDocumentErpSetting(int erp_setting_id, int user_id, string connectionString)
        {
            // Opens no connection here. This path does not call
            // IsAllowedToDeleteOrderDocumentErpSetting, so a caller that needs that check must run
            // it first.
            return new DbCommDocumentSetting().DeleteDocumentErpSetting(connectionString, erp_setting_id, user_id);
        }

        public static bool IsAllowedToDeleteOrderDocumentErpSetting(int erp_setting_id, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString)) {
                using (var myCommand = conn.CreateCommand()) {
                    conn.Open();
                    // Runs as a separate query with its own connection, apart from the delete
                    // itself.
                    return new DbCommDocumentSetting().IsAllowedToDeleteOrderDocumentErpSetting(myCommand, erp_setting_id);
                }
            }            
        }

        #region FinalScreenSetting
        public static List<FinalScreenSetting> GetUnlinkedFinalScreenSettings(string documentErpSettingId, string connectionString)
        {
            List<FinalScreenSetting> finalScreenSettingList = null;

            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // The document ERP setting id stays a string here, as in
                // GetLinkedFinalScreenSettings.
                finalScreenSettingList = new DbCommDocumentSetting().GetUnlinkedFinalScreenSettings(documentErpSettingId, myCommand);
            }

            return finalScreenSettingList;
        }

        public static int InsertIntoDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // Returns the int from the data class insert as it is.
                return new DbCommDocumentSetting().InsertIntoDocumentErpSettingFinalScreenSettingLink(finalScreenSetting, myCommand);
            }
        }

        public static bool DeleteFromDocumentErpSettingFinalScreenSettingLink(FinalScreenSetting finalScreenSetting, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommDocumentSetting().DeleteFromDocumentErpSettingFinalScreenSettingLink(finalScreenSetting, myCommand);
            }
        }

        public static bool UpdateDocumentErpSettingFinalScreenSettingLink(List<FinalScreenSetting> finalScreenSettingList, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // All entries of the list are updated in one call on a single connection, with no
                // transaction opened here.
                return new DbCommDocumentSetting().UpdateDocumentErpSettingFinalScreenSettingLink(finalScreenSettingList, myCommand);
            }
        }

        public static List<FinalScreenSetting> GetLinkedFinalScreenSettings(string documentErpSettingId, string connectionString)
        {
            List<FinalScreenSetting> finalScreenSettingList = null;

            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                finalScreenSettingList = new DbCommDocumentSetting().GetLinkedFinalScreenSettings(documentErpSettingId, myCommand);
            }

            return finalScreenSettingList;
        }
        #endregion
        public static BindingList<GS1ParserAiSetting> GetGS1ParserAiList(string connectionString)
        {
            BindingList<GS1ParserAiSetting> gs1ParserAiList = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                gs1ParserAiList = new DbCommDocumentSetting().getGS1ParserAi(myCommand);
                // A null from the data class is replaced with an empty BindingList, so this method
                // never returns null.
                if (gs1ParserAiList == null) gs1ParserAiList = new BindingList<GS1ParserAiSetting>();
            }
            return gs1ParserAiList;
        }

        public static bool UpdateGS1ParserAi(GS1ParserAiSetting gs1ParserAi, string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommDocumentSetting().updateGS1ParserAi(gs1ParserAi, myCommand);
            }
        }

        public static BindingList<DocumentForRefund> GetDocumentsForRefund(int idDocumentErpSetting, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // Unlike GetGS1ParserAiList, this method does no null replacement, so whatever the
                // data class returns is passed through.
                return new DbCommDocumentSetting().getDocumentsForRefund(idDocumentErpSetting, myCommand);
            }
        }

        public static bool SaveDocumentsForRefund(List<DocumentForRefund> documentsForRefundList, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // The whole list is saved in one data call on this connection.
                return new DbCommDocumentSetting().saveDocumentsForRefund(documentsForRefundList, myCommand);
            }
        }

        public static List<FilterSetting> getFilterSettings(string documentErpSettingId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // The id stays a string, as in the final screen methods.
                return new DbCommDocumentSetting().getFilterSettings(documentErpSettingId, myCommand);
            }
        }

        public static bool updateFilterSetting(FilterSetting filterSetting, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommDocumentSetting().updateFilterSetting(filterSetting, myCommand);
            }
        }

        public static List<ResponsePresetTitle> getPresetTitleData(int workerId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // workerId is forwarded with each preset-title call, including insert, update and
                // delete.
                return new DbCommDocumentSetting().getPresetTitleData(workerId, myCommand);
            }
        }

        public static bool insertPresetTitle(ResponsePresetTitle responsePresetTitle, int workerId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommDocumentSetting().insertPresetTitle(responsePresetTitle, workerId, myCommand);
            }
        }

        public static bool updatePresetTitle(ResponsePresetTitle responsePresetTitle, int workerId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                return new DbCommDocumentSetting().updatePresetTitle(responsePresetTitle, workerId, myCommand);
            }
        }

        public static bool deletePresetTitle(List<ResponsePresetTitle> responsePresetTitleList, int workerId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            using (var myCommand = new SqlCommand("", conn))
            {
                conn.Open();
                // Delete takes a whole list of titles, while insert and update each take one
                // title.
                return new DbCommDocumentSetting().deletePresetTitle(responsePresetTitleList, workerId, myCommand);
            }
        }
    }
}
