/*
 * A static layer that turns web-service requests about document heads into database calls. Each
 * method opens its own SqlConnection from the connection string it is given and binds a SqlCommand
 * with empty text to it. It then hands the command, and in some cases the connection too, to a
 * DbCommDocumentHead or DbCommDocumentHead-like DbCommOther instance and returns what that call
 * gives back. Nothing is shared between calls, so every request gets a fresh connection that the
 * using blocks dispose even when the callee throws. A few methods first turn string inputs into
 * typed values, and the two update methods fetch a transaction id on the same command before
 * updating.
 */
using WMS.WebService.SupportClasses;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Data.SqlClient;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.Manager.BusinessLogic
{
    /// <summary>
    /// Has no fields or instance state, and every member is static, so callers never construct it
    /// and concurrent calls do not interfere with one another.
    /// </summary>
    public class DocumentHeadMethods
    {
        
        /// <summary>
        /// Returns the document head built by GetDocumentHeadWithPositions for the given id. The
        /// local starts as null and is replaced by the callee's result, so whatever that call
        /// returns for an unknown id, null included, is passed straight to the caller.
        /// </summary>
        public static DocumentHead GetFullDocumentHead(int document_head_id, string connectionString) {
            DocumentHead document = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                // The command is created with empty text and bound to conn, so the only query that
                // runs is the one the callee puts into it.
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    // The connection is opened after the command is built but before the callee
                    // uses it; a command on a closed connection cannot execute, so this call must
                    // stay ahead of the callee.
                    conn.Open();                 
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    document = documentHeadMethods.GetDocumentHeadWithPositions(cmd, document_head_id);                   
                }
            }
            return document;
        }
        
        /// <summary>
        /// Loads the additional services recorded for one document head and returns the callee's
        /// BindingList unchanged, or null if the callee yields null.
        /// </summary>
        public static BindingList<AdditionalServices> GetDocumentServices(int document_head_id, string connectionString) {
            BindingList<AdditionalServices> additionalServicesList = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    additionalServicesList = documentHeadMethods.GetDocumentServices(cmd, document_head_id);
                }
            }
            return additionalServicesList;
        }
        
        /// <summary>
        /// Loads the SSCC entries linked to one document head and returns them as the callee's
        /// BindingList, or null when the callee gives null.
        /// </summary>
        public static BindingList<Sscc> GetDocumentSsccList(int document_head_id, string connectionString) {
            BindingList<Sscc> ssccList = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    ssccList = documentHeadMethods.GetDocumentSsccList(cmd, document_head_id);
                }
            }
            return ssccList;
        }
        
        /// <summary>
        /// Returns the callee's success flag straight from inside both using blocks; the command
        /// and the connection are still disposed on the way out.
        /// </summary>
        public static bool UpdateDocumentHeadDeliveryMethod(DocumentHeadDeliveryMethodUpdate documentHeadDeliveryMethodUpdate, int userId, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.UpdateDocumentHeadDeliveryMethod(cmd, documentHeadDeliveryMethodUpdate, userId);
                }
            }
        }
        
        /// <summary>
        /// Looks up a single document head by document type and the order value, both passed
        /// through without checks, and returns null when the callee returns null.
        /// </summary>
        public static DocumentHead GetFullDocumentHeadByType(int document_type, int order, string connectionString) {
            DocumentHead document = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    document = documentHeadMethods.GetDocumentHeadByType(cmd, document_type, order);
                }
            }
            return document;
        }
        
        /// <summary>
        /// Returns the callee's document head id for the given document head and move, with no
        /// conversion or checking on this side.
        /// </summary>
        public static int GetSelectorDocumentHeadId(int document_head_id, int move_id, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.GetDocumentHeadIdForSelector(cmd, document_head_id, move_id);
                }
            }
        }
        
        /// <summary>
        /// Takes the document head id as a string and passes it on unconverted. Here the connection
        /// is opened before the command is created, which works the same as the opposite order used
        /// elsewhere.
        /// </summary>
        public static List<ResponsePackageType> getPackageTypes(string document_head_id, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.getPackageTypes(cmd, document_head_id);
                }
            }
        }
        
        /// <summary>
        /// The callee takes document_type before move_id, which is the reverse of this method's own
        /// parameter order. The arguments at the call must stay in that order, or the type and the
        /// move id would be swapped.
        /// </summary>
        public static int GetSelectorDocumentHeadIdByType(int document_head_id, int move_id, int document_type, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.GetDocumentHeadIdByTypeForSelector(cmd, document_head_id, document_type, move_id);
                }
            }
        }
        
        /// <summary>
        /// Searches documents of one type by free text and wraps the list in a
        /// ResponseDocumentList.
        /// </summary>
        public static ResponseDocumentList GetResponseDocumentList(int document_type, string searchText, string connectionString) {
            ResponseDocumentList responseDocumentList = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    List<ResponseDocument> documentList = documentHeadMethods.GetResponseDocumentList(cmd, document_type, searchText);
                    // The wrapper is created only for a non-null list, so a null result from the
                    // callee makes this method return null. An empty list still gives a wrapper
                    // holding an empty DocumentList.
                    if (documentList != null) {
                        responseDocumentList = new ResponseDocumentList();
                        responseDocumentList.DocumentList = documentList;
                    }
                }
            }
            return responseDocumentList;
        }
        
        /// <summary>
        /// The date, number and row-count filters arrive as strings and go to the callee as they
        /// are. The result is the callee's list, or null when it returns null.
        /// </summary>
        public static List<SimpleProductionDocumentHead> GetResponseSimpleProductionList(string dateCreated, string wmsNumber, string numberOfRows, string connectionString) {
            List<SimpleProductionDocumentHead> responseDocumentList = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    // This callee takes its filters first and then the command and the connection,
                    // the reverse of the argument order most other calls in this class use.
                    List<SimpleProductionDocumentHead> documentList = documentHeadMethods.GetResponseSimpleProductionList(
                       dateCreated,
                       wmsNumber,
                       numberOfRows,
                       cmd,
                       conn);
                    if (documentList != null) {
                        responseDocumentList = documentList;
                    }
                }
            }
            return responseDocumentList;
        }

        /// <summary>
        /// Lists the documents linked to one simple-production document. Both the id and the
        /// production type stay strings, and the callee receives the command and the open
        /// connection.
        /// </summary>
        public static List<SimpleProductionDocumentHead> GetLinkedDocumentsForSimpleProductionDocument(string documentHeadId,
            string productionType, string connectionString)
        {
            List<SimpleProductionDocumentHead> responseDocumentList = null;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("", conn))
                {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    List<SimpleProductionDocumentHead> documentList = documentHeadMethods.GetLinkedDocumentsForSimpleProductionDocument(
                        documentHeadId, productionType, cmd, conn);
                    if (documentList != null)
                    {
                        responseDocumentList = documentList;
                    }
                }
            }
            return responseDocumentList;
        }

        /// <summary>
        /// Gathers about two dozen string filters from the request into a DocumentFilterParameters
        /// object, converting the date, numeric and flag filters on the way. The callee then runs
        /// the view query with that object and returns its list, or null when it gives null.
        /// </summary>
        public static List<DocumentHead> GetResponseViewDocumentList(string customerCode, string customerName, string documentType, string dateCreated, string dateTo, string productCode, string productName,
            string productSerialOrLot, string productBarcode, string productType, string productCategory1, string productCategory2, string warehouseCode,
            string warehouseName, string courierPackageNumber, string createdBy, string closedBy, string numberOfRows, string wmsNumber, string erpNumber, string productStatus,
            string documentMarkedAsExported, string deliveryErrorOnly, string customField1, string customField2, string deliveryMethod, string connectionString) {
            List<DocumentHead> documentHeads = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead.DocumentFilterParameters filterParameters = new DbCommDocumentHead.DocumentFilterParameters();
                    filterParameters.customerCode = customerCode;
                    filterParameters.customerName = customerName;
                    filterParameters.documentType = documentType;
                    // The lower date bound is given DateTime.MinValue and the upper bound
                    // DateTime.MaxValue, the widest values the type allows, alongside the raw
                    // request strings.
                    filterParameters.dateCreated = DbCommDocumentHead.DocumentFilterParameters.getDateTimeValue(dateCreated, DateTime.MinValue);
                    filterParameters.dateTo = DbCommDocumentHead.DocumentFilterParameters.getDateTimeValue(dateTo, DateTime.MaxValue);
                    filterParameters.productCode = productCode;
                    filterParameters.productName = productName;
                    filterParameters.productSerialOrLot = productSerialOrLot;
                    // ProductBarcode and DeliveryErrorOnly keep their capitalised names here while
                    // the other filter members are lower case, so the member names must be copied
                    // exactly when new filters are added.
                    filterParameters.ProductBarcode = productBarcode;
                    // The product type, the row count and the exported marker are turned into
                    // nullable ints, each given null as its second argument. The delivery-error
                    // flag is given false instead.
                    filterParameters.productType = DbCommDocumentHead.DocumentFilterParameters.getIntNullableValue(productType, null);
                    filterParameters.productCategory1 = productCategory1;
                    filterParameters.productCategory2 = productCategory2;
                    filterParameters.warehouseCode = warehouseCode;
                    filterParameters.warehouseName = warehouseName;
                    filterParameters.courierPackageNumber = courierPackageNumber;
                    filterParameters.createdBy = createdBy;
                    filterParameters.closedBy = closedBy;
                    filterParameters.numberOfRows = DbCommDocumentHead.DocumentFilterParameters.getIntNullableValue(numberOfRows, null);
                    filterParameters.wmsNumber = wmsNumber;
                    filterParameters.erpNumber = erpNumber;
                    filterParameters.productStatus = productStatus;
                    filterParameters.documentMarkedAsExported = DbCommDocumentHead.DocumentFilterParameters.getIntNullableValue(documentMarkedAsExported, null);
                    filterParameters.DeliveryErrorOnly = DbCommDocumentHead.DocumentFilterParameters.getBoolValue(deliveryErrorOnly, false);
                    filterParameters.customField1 = customField1;
                    filterParameters.customField2 = customField2;
                    filterParameters.deliveryMethod = deliveryMethod;
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    // The filled filter object goes to the callee together with the command and
                    // the connection that is already open.
                    List<DocumentHead> documentList = documentHeadMethods.GetResponseViewDocumentList(filterParameters, cmd, conn);
                    if (documentList != null) {
                        documentHeads = documentList;
                    }
                }
            }
            return documentHeads;
        }
        
        /// <summary>
        /// Returns the positions of one document, with the id kept as a string, as the callee's
        /// list, or null when the callee gives null.
        /// </summary>
        public static List<DocumentPosition> GetResponsePositionsForDocument(string documentHeadId, string connectionString) {
            List<DocumentPosition> documentPositions = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    List<DocumentPosition> documentList = documentHeadMethods.GetResponseDocumentPosition(documentHeadId, cmd, conn);
                    if (documentList != null) {
                        documentPositions = documentList;
                    }
                }
            }
            return documentPositions;
        }
        
        /// <summary>
        /// Returns the movement history of one product. All filters except includeTransferStockRows
        /// stay strings and are passed through unparsed, so any parsing and validation of dates and
        /// counts happens in the callee.
        /// </summary>
        public static List<ResponseProductHistory> GetResponseViewProductHistory(string productCode, string warehouseId, string serial, string dateFrom,
            string dateTo, string numberOfRows, bool includeTransferStockRows, string connectionString) {
            List<ResponseProductHistory> documentHistory = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    documentHistory = documentHeadMethods.GetResponseViewProductHistory(productCode, warehouseId, serial, dateFrom, dateTo, numberOfRows, includeTransferStockRows, cmd, conn);
                }
            }
            return documentHistory;
        }
        
        /// <summary>
        /// Unlike GetResponseDocumentList, the rejected documents go into DocumentFullList of the
        /// wrapper. A null list from the callee still leads to a null return.
        /// </summary>
        public static ResponseDocumentList GetRejectedDocumentList(string connectionString) {
            ResponseDocumentList responseDocumentList = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    List<ResponseDocumentFull> documentList = documentHeadMethods.GetRejectedDocumentList(cmd);
                    if (documentList != null) {
                        responseDocumentList = new ResponseDocumentList();
                        responseDocumentList.DocumentFullList = documentList;
                    }
                }
            }
            return responseDocumentList;
        }
        
        /// <summary>
        /// Returns the callee's count of rejected documents directly.
        /// </summary>
        public static int GetRejectedDocumentCount(string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.GetRejectedDocumentCount(cmd);
                }
            }
        }
        
        /// <summary>
        /// Closes a document on behalf of both a Windows user name and a numeric user id, after
        /// turning the markExported text into an int.
        /// </summary>
        public static bool CloseDocument(int documentId, string windowsUser, string markExported, int userId, string connectionString) {
            bool result;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    // A null or whitespace-only markExported keeps the value 0 and skips parsing.
                    // Non-numeric text also ends as 0, because int.TryParse writes 0 to its out
                    // argument when it fails. For example "1" gives 1, " 2 " gives 2 since
                    // surrounding spaces are allowed, and "yes" gives 0.
                    int markExportedInt = 0;
                    if (!string.IsNullOrWhiteSpace(markExported))
                        int.TryParse(markExported, out markExportedInt);
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.CloseDocument(documentId, windowsUser, markExportedInt, userId, cmd);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Passes the document id, the Windows user name and the user id to the callee and returns
        /// its flag.
        /// </summary>
        public static bool MoveDocumentToWaitingQueue(int documentId, string windowsUser, int userId, string connectionString) {
            bool result;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.MoveDocumentToWaitingQueue(documentId, windowsUser, userId, cmd);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Asks the callee whether the given document may be exported and returns that answer
        /// unchanged.
        /// </summary>
        public static bool IsExportDocumentAllowed(int documentId, string connectionString) {
            bool result;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.IsExportDocumentAllowed(documentId, cmd);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Opens a document for the given user id through the callee and returns the callee's flag.
        /// </summary>
        public static bool OpenDocument(int documentId, int userId, string connectionString) {
            bool result;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.OpenDocument(documentId, userId, cmd);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Saves the worker delegation for picking documents. The callee receives both the command
        /// and the open connection besides the delegation data and the user id.
        /// </summary>
        public static bool UpdateWorkerDocumentDelegation(PickingDocumentsWorkerDelegation documentWorkerDelegation, int userId, string connectionString) {
            bool result;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.UpdateWorkerDocumentDelegation(documentWorkerDelegation, userId, cmd, conn);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Merges a document note through mergeDocumentNote and returns the callee's flag from
        /// inside the using blocks.
        /// </summary>
        public static bool MergeDocumentNote(DocumentNote documentNote, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.mergeDocumentNote(cmd, documentNote);
                }
            }
        }
        
        /// <summary>
        /// Changes the customer on a document head by handing the whole DocumentHead object to
        /// changeDocumentHeadCustomer.
        /// </summary>
        public static bool ChangeDocumentHeadCustomer(DocumentHead documentHead, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    return documentHeadMethods.changeDocumentHeadCustomer(cmd, documentHead);
                }
            }
        }
        
        /// <summary>
        /// Updates a document head inside a tracked transaction. The connection is opened first,
        /// because GetTransactionId runs on the same command before the update.
        /// </summary>
        internal static bool UpdateDocumentHead(DocumentHead updateDocumentHead, int user_id, string connectionString) {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    // The transaction id for this user has to be fetched before the update, since
                    // it is an argument of the update call. The callee also receives the
                    // connection string next to the open command.
                    long transactionId = CommonFunctions.GetTransactionId(user_id, cmd);
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.UpdateDocumentHead(cmd, connectionString, transactionId, updateDocumentHead, user_id);
                    if (result) {
                        return result;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Follows the same steps as UpdateDocumentHead, but calls UpdateDocumentPosition on the
        /// same DocumentHead input to update its positions.
        /// </summary>
        internal static bool UpdateDocumentPosition(DocumentHead updateDocumentHead, int user_id, string connectionString) {
            bool result = false;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    // Obtains the transaction id on the shared command before the position update,
                    // which takes the id as an argument.
                    long transactionId = CommonFunctions.GetTransactionId(user_id, cmd);
                    DbCommDocumentHead documentHeadMethods = new DbCommDocumentHead();
                    result = documentHeadMethods.UpdateDocumentPosition(cmd, connectionString, transactionId, updateDocumentHead, user_id);
                    if (result) {
                        return result;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the next work-order number from DbCommOther for one document ERP setting. It
        /// starts as an empty string and is replaced by whatever the callee returns.
        /// </summary>
        internal static string GetNextWorkOrderNumber(int documentErpSettingId, string connectionString) {
            string workOrderNumber = "";
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommOther dbComm = new DbCommOther();
                    workOrderNumber = dbComm.GetNextWorkOrderNumber(documentErpSettingId, cmd);
                }
            }
            return workOrderNumber;
        }
        
        /// <summary>
        /// Returns the next serial for a product within a work order from DbCommOther, replacing
        /// the empty-string default with the callee's value.
        /// </summary>
        internal static string GetNextSerialForWorkOrder(int documentErpSettingId, int productId, string workOrder, string connectionString) {
            string nextSerial = "";
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommOther dbComm = new DbCommOther();
                    nextSerial = dbComm.GetNextSerialForWorkOrder(documentErpSettingId, productId, workOrder, cmd);
                }
            }
            return nextSerial;
        }
        
        /// <summary>
        /// Returns the product tied to a work order, which comes from
        /// DbCommOther.GetProductForWorkOrder. The method's own name is spelled
        /// GetProuctForWorkOrder, so callers must use that spelling.
        /// </summary>
        internal static Product GetProuctForWorkOrder(int documentErpSettingId, string workOrder, string connectionString) {
            Product product = null;
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommOther dbComm = new DbCommOther();
                    product = dbComm.GetProductForWorkOrder(documentErpSettingId, workOrder, cmd);
                }
            }
            return product;
        }
        
        /// <summary>
        /// Collects the document head ids for a work order as strings. The empty list created first
        /// is replaced by the callee's list, so the result is whatever the callee returns.
        /// </summary>
        internal static List<string> GetDocumentHeadsForWorkOrder(int documentErpSettingId, string workOrder, string connectionString) {
            List<string> ids = new List<string>();
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommOther dbComm = new DbCommOther();
                    ids = dbComm.GetDocumentHeadsForWorkOrder(documentErpSettingId, workOrder, cmd);
                }
            }
            return ids;
        }
        
        /// <summary>
        /// Returns the delivery services marked for one document head. The new
        /// DocumentDeliveryServices made first is overwritten by the callee's result.
        /// </summary>
        internal static DocumentDeliveryServices getCheckedDeliveryServices(string document_head_id, string connectionString) {
            DocumentDeliveryServices supportedServices = new DocumentDeliveryServices();
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn)) {
                    DbCommOther dbComm = new DbCommOther();
                    supportedServices = dbComm.GetCheckedDeliveryServices(command, document_head_id);
                }
            }
            return supportedServices;
        }
        
        /// <summary>
        /// Lists the services supported for a package type and a delivery carrier id. The list
        /// created first is replaced by the callee's result.
        /// </summary>
        internal static List<string> getSupportedServices(string package_type, int id_delivery_carrier, string connectionString) {
            List<string> supportedServices = new List<string>();
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand command = new SqlCommand("", conn)) {
                    DbCommOther dbComm = new DbCommOther();
                    supportedServices = dbComm.GetSupportedServices(command, package_type, id_delivery_carrier);
                }
            }
            return supportedServices;
        }
        
        /// <summary>
        /// Saves the delivery services of a document through DbCommOther and returns its flag. The
        /// connection is opened before the command is built.
        /// </summary>
        public static bool updateDocumentDeliveryServices(DocumentDeliveryServices document_delivery_services, string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    DbCommOther dbComm = new DbCommOther();
                    return dbComm.UpdateDocumentDeliveryServices(cmd, document_delivery_services);
                }
            }
        }
        
        /// <summary>
        /// Returns the callee's answer to whether any document is older than seven days; the age
        /// rule itself lives in the callee.
        /// </summary>
        public static bool checkIfAnyDocumentOlderThanSevenDays(string connectionString) {
            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand cmd = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead methods = new DbCommDocumentHead();
                    return methods.CheckIfAnyDocumentOlderThanSevenDays(cmd);
                }
            }
        }
        
        /// <summary>
        /// Both ids arrive as strings and are converted before any connection is opened, so bad
        /// input fails without touching the database.
        /// </summary>
        public static List<SsccHistoryDetail> getSsccHistoryDetails(string id_sscc, string id_document_head, string connectionString) {
            int ssccId;
            int documentHeadId;
            // Convert.ToInt32 maps null to 0, turns "15" into 15, and throws FormatException for
            // text such as "abc" and OverflowException for numbers outside the int range.
            ssccId = Convert.ToInt32(id_sscc);
            documentHeadId = Convert.ToInt32(id_document_head);

            using (SqlConnection conn = new SqlConnection(connectionString)) {
                using (SqlCommand command = new SqlCommand("", conn)) {
                    conn.Open();
                    DbCommDocumentHead dbMethods = new DbCommDocumentHead();
                    return dbMethods.GetSsccHistoryDetails(command, ssccId, documentHeadId);
                }
            }
        }
    }
}
