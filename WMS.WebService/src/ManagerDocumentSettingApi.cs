/*
 * Exposes the manager-side service calls for document setup: document lists, per-document
 * warehouses and position links, ERP document settings and picking links, document types, GS1
 * parser AI settings and refund documents. Every public method has the same shape. It builds an
 * AuthHeader from the shared header field, converts string arguments to numbers where needed, and
 * hands the work to the matching static method of DocumentSettingMethods, passing
 * header.connectionString and, for some calls, header.user_id. Failures are logged through
 * CommonFunctions.LogException with a method tag and the ShowAllMessages flag, then thrown again
 * to the caller. The header field must therefore be filled before any call, and all calls on one
 * instance use whatever credentials it holds at that moment.
 */
using System;
using System.Collections.Generic;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Interfaces;

namespace WMS.WebService
{
    using Domain;
    using Domain.Enumerators;
    using Manager.BusinessLogic;
    using SupportClasses;
    using System.ComponentModel;

    /// <summary>
    /// Implements IManagerDocumentSettingApi as a thin layer: apart from the two public fields it
    /// keeps no data between calls, and each result comes straight from DocumentSettingMethods.
    /// </summary>
    public class ManagerDocumentSettingApi : IManagerDocumentSettingApi
    {
        /// <summary>
        /// Passed unchanged as the last argument of every CommonFunctions.LogException call in this
        /// class; it starts as true and whoever holds the instance can change it.
        /// </summary>
        public bool ShowAllMessages = true;

        /// <summary>
        /// Shared by all methods. connectionString selects the database for every call, and user_id
        /// is forwarded by UpdateDocumentWarehouses, MergeDocumentSetting,
        /// UpdateWmsDocumentSetting, CreateNewWmsDocument and DeleteDocumentErpSetting. It starts
        /// as a freshly constructed AuthHeaderDomain, so the caller must fill it before invoking
        /// any method.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();

        #region Document
        /// <summary>
        /// Metoda za ucitavanje svih dokumenta u tabelu
        /// </summary>
        /// <returns>Lista dokumenta</returns>
        public List<Document> GetDocuments()
        {
            // A null id and a null selector leave both parsed numbers at 0, so the result depends
            // on which selector case, if any, has the value 0; with no match, the final call
            // passes a null type list. The picking-order flag travels as the text "False" rather
            // than as a bool.
            return GetDocumentsBySearch(null, null, null, "False");
        }

        /// <summary>
        /// Metoda za prikaz dokumenata po pretrazi
        /// </summary>
        /// <param name="documentTypeId">id dokumenta</param>
        /// <param name="searchText">unos texta</param>
        /// <returns>Lista dokumenata</returns>
        public List<Document> GetDocumentsBySearch(string documentTypeId, string documentTypeSelector, string searchText, string showOnlyPickingOrders)
        {
            // Document types are resolved in priority order: a numeric documentTypeId wins over
            // the selector, a known selector picks a predefined list of types, and anything else
            // passes a null type list. searchText and showOnlyPickingOrders are forwarded
            // unchanged in every branch.
            try
            {
                #region Authentification
                // The AuthHeader built from header is never read afterwards, so anything it
                // contributes happens inside its constructor, before any database work; an
                // exception thrown there goes to the catch block like any other.
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                int documentTypeIdNumeric = 0;
                // TryParse sets the out value to 0 on failure, so an id such as "abc" does not
                // stop the search; it is simply ignored and the selector decides. Example:
                // documentTypeId "7" yields the one-item list {7}, and the selector is never
                // consulted even if it is also given.
                if (!string.IsNullOrEmpty(documentTypeId) && int.TryParse(documentTypeId, out documentTypeIdNumeric))
                {
                    return DocumentSettingMethods.GetDocuments(header.connectionString,new List<int>() { documentTypeIdNumeric}, searchText, showOnlyPickingOrders);
                }

                int documentTypeSelectorNumeric = 0;
                // The return value of TryParse is not checked; a failed parse leaves 0, the same
                // as a missing selector.
                if (!string.IsNullOrEmpty(documentTypeSelector))
                {
                  int.TryParse(documentTypeSelector, out documentTypeSelectorNumeric);
                }
        

                // Each case maps one EnumDocumentTypeSelector constant to its matching predefined
                // list of document types; case labels must be constants, so these members are
                // compile-time int values. Example: if the selector string parses to the value of
                // ISSUE, the call receives DOCUMENT_TYPES_ISSUE. A value that matches no case
                // leaves the switch and reaches the call after it.
                switch (documentTypeSelectorNumeric)
                {
                    case EnumDocumentTypeSelector.ALL_DOCUMENTS:
                        {
                            // ALL_DOCUMENTS passes null for the type list, the same call the
                            // method makes after the switch for unmatched selectors.
                            return DocumentSettingMethods.GetDocuments(header.connectionString, null, searchText, showOnlyPickingOrders); ;
                        }
                    case EnumDocumentTypeSelector.RECEIVE:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE, searchText, showOnlyPickingOrders); ;
                        }
                    case EnumDocumentTypeSelector.ISSUE:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.WAREHOUSE_MOVE:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.WAREHOUSE_INVENTORY:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_INVENTORY, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.STOCK_TRANSFER:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_STOCK_TRANSFER, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.CARGO_LIST:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_CARGO_LIST, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.SHIPPING_LIST:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_SHIPPING_LIST, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.RECEIVE_FROM_PRODUCTION:
                        {
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION, searchText, showOnlyPickingOrders);
                        }
                    case EnumDocumentTypeSelector.PICKING_ORDER:
                        {
                            // The type list and the showOnlyPickingOrders flag are both sent, so
                            // selecting PICKING_ORDER does not change the flag the caller
                            // supplied.
                            return DocumentSettingMethods.GetDocuments(header.connectionString, EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDERS, searchText, showOnlyPickingOrders);
                        }
                }

                // Reached when the selector is 0 with no case of that value, unparsable, or any
                // number not listed above, such as "99" when no case has that value; the type list
                // is null, as for ALL_DOCUMENTS.
                return DocumentSettingMethods.GetDocuments(header.connectionString, null, searchText, showOnlyPickingOrders);
            }
            catch (Exception e)
            {
                // The exception is logged under the tag ManagerApi->GetDocumentsBySearch and then
                // thrown again, so callers still see the failure; nothing is returned on error.
                CommonFunctions.LogException(e, "ManagerApi->GetDocumentsBySearch", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za dohvatanje dokumenta za otpremu na osnovu pretrage
        /// </summary>
        /// <param name="documentTypeId">id dokumenta</param>
        /// <param name="searchText">tekst pretrage</param>
        /// <returns>Lista dokumenata</returns>
        public List<Document> GetPickingBySearch(string documentTypeId, string documentTypeSelectorString, string searchText)
        {
            // documentTypeId is not used here; the types come only from
            // documentTypeSelectorString, and the picking-order flag is fixed at "True".
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // The selector string is read as a JSON array of ints, so "[3,5]" becomes the list
                // {3, 5} and is passed directly as the type list, unlike GetDocumentsBySearch,
                // which maps one selector to a predefined list. The JSON literal null yields a
                // null list. Text that is not a JSON int array makes Json.NET throw, and the
                // exception is logged and thrown again below.
                var selectors = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(documentTypeSelectorString);
                return DocumentSettingMethods.GetDocuments(header.connectionString, selectors, searchText, "True");
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->GetPickingBySearch", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za pruzanje dostupne magacine za dokument
        /// </summary>
        /// <param name="documentId">id dokumenta</param>
        /// <returns>Lista dokumenata</returns>
        public List<DocumentWarehouses> GetWarehousesForDocument(string documentId)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Convert.ToInt16 returns 0 for a null id, throws FormatException for non-numeric
                // text and OverflowException above 32767, so document ids beyond the short range
                // cannot be queried through this call.
                return DocumentSettingMethods.GetWarehousesForDocument(Convert.ToInt16(documentId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->GetWarehousesForDocument", header, ShowAllMessages);
                throw e;
            }

        }

        /// <summary>
        /// Metoda za update i insert document-a u dokumentu
        /// </summary>
        /// <param name="documentWarehouses">Dokument warehouses za izmenu/insert</param>
        /// <returns>true/false</returns>
        public bool UpdateDocumentWarehouses(DocumentWarehouses documentWarehouses)
        {
            // header.user_id is sent along with the change, unlike the position-link call and the
            // bulk insert and delete calls below, which send only the connection string.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.UpdateDocumentWarehouses(documentWarehouses, header.connectionString, header.user_id);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->UpdateDocumentWarehouses", header, ShowAllMessages);
                throw e;
            }
        }
        /// <summary>
        /// Metoda za update i insert veze pozicije i dokumenta
        /// </summary>
        /// <param name="documentWarehouses">Veza pozicije i dokumenta za izmenu/insert</param>
        /// <returns>int?</returns>
        public int? UpdateDocumentPositionBookmarkAsync(PositionDocumentLink documentWarehouses)
        {
            // Despite the Async suffix, this method returns the int? from DocumentSettingMethods
            // directly rather than a task, so the caller waits until the update finishes.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.UpdateDocumentPositionBookmarkAsync(documentWarehouses, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->UpdateDocumentPositionBookmarkAsync", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za update i insert svih dokumenta u dokumentu (Ukoliko pritisne Expand)
        /// </summary>
        /// <param name="filteredList">Lista</param>
        /// <returns>true/false</returns>
        public bool InsertAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList)
        {
            // The whole filtered list is passed in one call, so the caller decides which warehouse
            // rows are included; this method neither filters nor checks the list.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.InsertAllOptionalDocumentWarehouses(filteredList, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->InsertAllOptionalDocumentWarehouses", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za Delete svih dokumenta u dokumentu (Ukoliko pritisne Collapse)
        /// </summary>
        /// <param name="filteredList">Lista</param>
        /// <returns>true/false</returns>
        public bool DeleteAllOptionalDocumentWarehouses(List<DocumentWarehouses> filteredList)
        {
            // Mirrors the insert call above: the same kind of list goes to the delete method,
            // again with only the connection string and no user id.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.DeleteAllOptionalDocumentWarehouses(filteredList, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->DeleteAllOptionalDocumentWarehouses", header, ShowAllMessages);
                throw e;
            }
        }
        #endregion

        #region DocumentSetting
        /// <summary>
        /// Metoda za dohvatanje document setting-a
        /// </summary>
        /// <param name="documentErpSettingId">id document erp setting-a</param>
        /// <returns>List<DocumentSetting></returns>
        public List<DocumentSetting> GetDocumentSettings(string documentErpSettingId)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Convert.ToInt32 turns a null id into 0 and throws FormatException for text that
                // is not a number; that exception is logged and thrown again.
                return DocumentSettingMethods.GetDocumentSettings(Convert.ToInt32(documentErpSettingId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->GetDocumentSettings", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za Merge WMS DokumentSetting-a
        /// </summary>
        /// <param name="documentSetting">document setting</param>
        /// <returns>int?</returns>
        public int? MergeDocumentSetting(DocumentSetting documentSetting)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // The ERP document type is read from the setting itself and sent as a separate
                // argument. A null documentSetting throws NullReferenceException here, before the
                // business call, and is logged like any other failure.
                return DocumentSettingMethods.MergeDocumentSetting(documentSetting, header.connectionString, header.user_id, documentSetting.erp_document_type);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->MergeDocumentSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za test Merge WMS DokumentSetting-a
        /// </summary>
        /// <param name="documentSetting">document setting</param>
        /// <returns>int?</returns>
        public int? MergeDocumentSettingEspressoTest(DocumentSetting documentSetting)
        {
            // Unlike MergeDocumentSetting, this variant sends neither user_id nor
            // erp_document_type, only the setting and the connection string.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.MergeDocumentSettingEspressoTest(documentSetting, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->MergeDocumentSettingEspressoTest", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za test Merge liste WMS DokumentSetting-a
        /// </summary>
        /// <param name="documentSettingList">lista document setting-a</param>
        /// <returns>int?</returns>
        public int? MergeDocumentSettingListEspressoTest(List<DocumentSetting> documentSettingList)
        {
            // The whole list goes in one call and a single int? comes back for it, not one result
            // per item.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.MergeDocumentSettingListEspressoTest(documentSettingList, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->MergeDocumentSettingListEspressoTest", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za test Merge celog WMS dokumenta sa setting-ima
        /// </summary>
        /// <param name="document">document</param>
        /// <returns>int?</returns>
        public int? MergeWholeDocumentSettingEspressoTest(Document document)
        {
            // Takes a full Document rather than a setting list; as with the other test merges,
            // only the connection string is added from header.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.MergeWholeDocumentSettingEspressoTest(document, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->MergeWholeDocumentSettingEspressoTest", header, ShowAllMessages);
                throw e;
            }
        }
        #endregion

        #region DocumentSetting
        /// <summary>
        /// Metoda za dohvatanje picking link-ova document setting-a
        /// </summary>
        /// <param name="documentErpSettingId">id document erp setting-a</param>
        /// <returns>List<PickingErpSettingLink></returns>
        public List<PickingErpSettingLink> GetDocumentPickingLink(string documentErpSettingId)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Uses the same id conversion as GetDocumentSettings: null becomes 0 and
                // non-numeric text throws.
                return DocumentSettingMethods.GetDocumentPickingLink(Convert.ToInt32(documentErpSettingId), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->GetDocumentPickingLink", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za Merge picking link-a
        /// </summary>
        /// <param name="pickingErpSettingLink">picking link</param>
        /// <returns>List<PickingErpSettingLink></returns>
        public List<PickingErpSettingLink> MergeDocumentPickingLink(PickingErpSettingLink pickingErpSettingLink)
        {
            // Returns a list of links rather than only the merged link; what the list holds is
            // decided by DocumentSettingMethods.MergeDocumentPickingLink.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.MergeDocumentPickingLink(pickingErpSettingLink, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->MergeDocumentPickingLink", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za update document setting-a
        /// </summary>
        /// <param name="document">document</param>
        /// <returns>true/false</returns>
        public bool UpdateWmsDocumentSetting(Document document)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // The argument order differs from MergeDocumentSetting: the user id and ERP type
                // come before the connection string here. A null document throws when
                // erp_document_type is read.
                return DocumentSettingMethods.UpdateWmsDocumentSetting(document, header.user_id, document.erp_document_type, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->UpdateWmsDocumentSetting", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za dohvatanje svih document type koji su ImportFromERP
        /// </summary>
        /// <returns>List<DocumentType></returns>
        public List<DocumentType> GetDocumentTypes()
        {
            // Needs no input besides header; the list of types comes straight from the business
            // layer.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.GetDocumentTypes(header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->GetDocumentTypes", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za dodavanje novog dokumenta
        /// </summary>
        /// <param name="document">document </param>
        /// <returns>Document</returns>
        public Document CreateNewWmsDocument(Document document)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Uses the same argument order as UpdateWmsDocumentSetting, and the Document
                // returned by the business layer is passed back as is.
                return DocumentSettingMethods.CreateNewWmsDocument(document, header.user_id, document.erp_document_type, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->CreateNewWmsDocument", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Metoda za brisanje document erp setting-a
        /// </summary>
        /// <param name="erp_setting_id">id erp setting-a</param>
        /// <returns>true/false</returns>
        public bool DeleteDocumentErpSetting(string erp_setting_id)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // The id is converted to a short, so values above 32767 throw OverflowException
                // and a null id becomes 0; header.user_id is sent with the delete.
                return DocumentSettingMethods.DeleteDocumentErpSetting(Convert.ToInt16(erp_setting_id), header.user_id, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->DeleteDocumentErpSetting", header, ShowAllMessages);
                throw e;
            }
        }


        /// <summary>
        /// Metoda za proveru da li je dozvoljeno brisanje document erp setting-a
        /// </summary>
        /// <param name="erp_setting_id">id erp setting-a</param>
        /// <returns>true/false</returns>
        public bool IsAllowedToDeleteOrderDocumentErpSetting(string erp_setting_id)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Uses the same short conversion as DeleteDocumentErpSetting, so a caller can
                // check and then delete with the same id string.
                return DocumentSettingMethods.IsAllowedToDeleteOrderDocumentErpSetting(Convert.ToInt16(erp_setting_id), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerApi->IsAllowedToDeleteOrderDocumentErpSetting", header, ShowAllMessages);
                throw e;
            }
        }

        #endregion

        #region GS1 Parser AI Settings

        /// <summary>
        /// Metoda za preuzimanje svih GS1 Parser AI podešavanja
        /// </summary>
        /// <returns>BindingList<GS1ParserAiSetting></returns>
        public BindingList<GS1ParserAiSetting> GetGS1ParserAiList()
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.GetGS1ParserAiList(header.connectionString);
            }
            catch (Exception e)
            {
                // Log entries from this region and the refund region carry the
                // ManagerMasterDataApi prefix, so failures here appear under that tag rather than
                // ManagerApi.
                CommonFunctions.LogException(e, "ManagerMasterDataApi->GetGS1ParserAiList", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Updateovanje jednog GS1ParserAi slog
        /// </summary>
        /// <param name="gs1ParserAi">GS1 Parser AI Settings</param>
        /// <returns>true/false</returns>
        public bool UpdateGS1ParserAi(GS1ParserAiSetting gs1ParserAi)
        {
            // Sends one setting and returns the boolean from UpdateGS1ParserAi unchanged.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.UpdateGS1ParserAi(gs1ParserAi, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerMasterDataApi->UpdateGS1ParserAi", header, ShowAllMessages);
                throw e;
            }
        }
        #endregion

        #region Refund

        /// <summary>
        /// Metoda za dohvatanje svih dokumenata za refund
        /// </summary>
        /// <param name="idDocumentErpSetting"></param>
        /// <returns>Lista DocumentForRefunda</returns>
        public BindingList<DocumentForRefund> GetDocumentsForRefund(string idDocumentErpSetting)
        {
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                // Unlike the Convert calls above, int.Parse throws ArgumentNullException for a
                // null id instead of using 0, and FormatException for non-numeric text.
                return DocumentSettingMethods.GetDocumentsForRefund(int.Parse(idDocumentErpSetting), header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerMasterDataApi->GetDocumentsForRefund", header, ShowAllMessages);
                throw e;
            }
        }

        /// <summary>
        /// Snimanje svih dokumenata za refund
        /// </summary>
        /// <param name="documentsForRefundList"></param>
        /// <returns>true/false</returns>
        public bool SaveDocumentsForRefund(List<DocumentForRefund> documentsForRefundList)
        {
            // The full list is saved in one call, and the boolean returned by
            // SaveDocumentsForRefund is passed back unchanged.
            try
            {
                #region Authentification
                AuthHeader auth_header = new AuthHeader(header);

                #endregion
                return DocumentSettingMethods.SaveDocumentsForRefund(documentsForRefundList, header.connectionString);
            }
            catch (Exception e)
            {
                CommonFunctions.LogException(e, "ManagerMasterDataApi->SaveDocumentsForRefund", header, ShowAllMessages);
                throw e;
            }
        }



        #endregion

    }
}
