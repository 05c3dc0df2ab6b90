using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Policy;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using WMS.Domain;
using WMS.Domain.Android;
//using WMS.Domain.Android.Base;
//using WMS.Domain.Android.License;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Response;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Response;
using WMS.WebService.External;
using WMS.WebService.Interfaces;
using WMS.WebService.Manager;
using WMS.WebService.Manager.BusinessLogic;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using static WMS.Domain.Manager.Internal.Document;
using static WMS.WebService.SupportClasses.CommonFunctions;
using ResponseLocationList = WMS.Domain.Manager.Response.ResponseLocationList;
using ResponsePackageType = WMS.Domain.Manager.Response.ResponsePackageType;
using ResponseStockOverviewList = WMS.Domain.Manager.Response.ResponseStockOverviewList;
using Worker = WMS.Domain.Manager.Internal.Worker;

namespace WMS.WebService
{
    /// <summary>
    /// Every method reads the caller's database connection and user id from the instance field
    /// header rather than from parameters, so a method that touches header.connectionString,
    /// header.user_id or header.device_id runs new AuthHeader(header) before doing so.
    /// </summary>
    public class ManagerApi : IManagerApi
    {
        /// <summary>
        /// Passed as the last argument to each CommonFunctions.LogException call in the class; it
        /// is public and writable, so whoever holds the instance can change it between calls.
        /// </summary>
        public bool ShowAllMessages = true;
        /// <summary>
        /// Starts as an empty AuthHeaderDomain; the AuthHeader constructor receives this object and
        /// its result is discarded, so whatever authorization makes available to the following
        /// lines has to come through this field.
        /// </summary>
        public WMS.Domain.AuthHeaderDomain header = new WMS.Domain.AuthHeaderDomain();

        /// <summary>
        /// Read once when the type is initialized, from the ManagerApiDevelopment entry in
        /// web.config; the ?. operator yields null instead of throwing when that entry is missing.
        /// </summary>
        public static string connectionString = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["ManagerApiDevelopment"]?.ConnectionString;
        /// <summary>
        /// Same pattern for the ManagerApiSaopWSTest entry: null when the configuration has no such
        /// connection string.
        /// </summary>
        public static string connectionStringSaopWSTEST = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["ManagerApiSaopWSTest"]?.ConnectionString;

// OPERATIONAL METHODS ----------------------------------------------------------------------------------START---
// Metode, ki vrnejo odgovor glede na izvedeno akcijo v WMS-u

        public DocumentHead SearchDocument(string head, string dateStart, string dateEnd)
        {
            return new DocumentHead();
        }

        /// <summary>
        /// Metoda, ki vrne celoten dokument za določeno id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PickingHead GetFullPickingData(string id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Convert.ToInt32 turns a null id into 0 and throws FormatException for
                // non-numeric text such as "abc" or OverflowException past Int32 range, so a bad
                // id fails before PickingHeadMethods is called and lands in the catch below.
                int _id = Convert.ToInt32(id);

                return PickingHeadMethods.GetFullPickingData(_id, header.connectionString);
            }
            catch (Exception ex)
            {
                // The tag "ManagerApi->GetFullPickingData" is how this failure is found in the
                // log; the same exception object is then thrown on to the service caller.
                CommonFunctions.LogException(ex, "ManagerApi->GetFullPickingData", header, ShowAllMessages);
                throw ex;
            }

        }
         /// <summary>
         /// Both ids stay strings here, so parsing and validation of idDocumentErpSetting and
         /// idSettingType are left to PickingHeadMethods.GetGeneralSettingForPickingDocument, whose
         /// boolean goes straight back to the caller.
         /// </summary>
         public bool GetGeneralSettingForPickingDocument(string idDocumentErpSetting, string idSettingType)
        {
            try
            {
                new AuthHeader(header);
                return PickingHeadMethods.GetGeneralSettingForPickingDocument(idDocumentErpSetting, idSettingType, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetGeneralSettingForPickingDocument", header, ShowAllMessages);
                throw ex;
            }

        }
        /// <summary>
        /// Metoda, ki vrne celoten dokument za določeno id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DocumentHead GetFullDocumentData(string id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // A null id becomes 0 and malformed text throws before any query; unlike
                // GetFullPickingData, this loads a document head through DocumentHeadMethods
                // rather than a picking head.
                int _id = Convert.ToInt32(id);

                return DocumentHeadMethods.GetFullDocumentHead(_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetFullDocumentData", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Method, ki vrne pregled skladiscnega stanja na lokaciji oz. na skladiscu
        /// </summary>
        /// <param name="warehouse_id"></param>
        /// <param name="location_id"></param>
        /// <param name="product_id"></param>
        /// <param name="customer_id"></param>
        /// <returns></returns>
		public ResponseStockOverviewList GetStockOverview(string warehouse_id, string location_id, string product_id, string customer_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // One scratch variable serves all four TryParse calls; each parsed value is copied
                // into its own nullable before the next parse overwrites id, so reusing it is
                // harmless.
                int id;

                // Text that does not parse becomes null instead of throwing, so an empty or
                // missing filter is passed on as null rather than failing the request; for
                // warehouse_id "12", location_id "" and product_id null the call receives 12, null
                // and null.
                int? warehouseIdParam = (int.TryParse(warehouse_id, out id) ? (int?)id : null);
                int? locationIdParam = (int.TryParse(location_id, out id) ? (int?)id : null);
                int? productIdParam = (int.TryParse(product_id, out id) ? (int?)id : null);
                int? customerIdParam = (int.TryParse(customer_id, out id) ? (int?)id : null);

                return WarehouseInventoryMethods.GetStockOverview(warehouseIdParam, locationIdParam, productIdParam, customerIdParam, header.connectionString);

            }
            catch (Exception ex)
            {
                // Logged under the plain tag GetStockOverview, without the "ManagerApi->" prefix
                // used by most other methods here.
                CommonFunctions.LogException(ex, "GetStockOverview", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki vrne dodatne storitve dokumenta
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BindingList<AdditionalServices> GetDocumentServices(string id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Null id gives 0 and malformed text throws FormatException; the additional
                // services come back as a BindingList exactly as DocumentHeadMethods builds it.
                int _id = Convert.ToInt32(id);

                return DocumentHeadMethods.GetDocumentServices(_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentServices", header, ShowAllMessages);
                throw ex;
            }
        }
        /// <summary>
        /// Metoda, ki vrne ssccje dokumenta
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BindingList<Sscc> GetDocumentSsccList(string id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                // Same conversion rule as the other id lookups: null becomes 0, non-numeric text
                // throws before the SSCC list is queried.
                int _id = Convert.ToInt32(id);
                return DocumentHeadMethods.GetDocumentSsccList(_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentSsccList", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdateDocumentHeadDeliveryMethod(string documentHeadDeliveryMethodUpdateString)
        {
            try
            {
                // Authorization runs before parsing here, so a request whose header is rejected
                // never reaches the JSON parser; a body of "null" deserializes to null and is
                // passed on unchanged.
                new AuthHeader(header);
                DocumentHeadDeliveryMethodUpdate  documentHeadDeliveryMethodUpdate = JsonConvert.DeserializeObject<DocumentHeadDeliveryMethodUpdate>(documentHeadDeliveryMethodUpdateString);
                // header.user_id travels with the delivery-method change, next to the connection
                // string.
                return DocumentHeadMethods.UpdateDocumentHeadDeliveryMethod(documentHeadDeliveryMethodUpdate,header.user_id, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDocumentHeadDeliveryMethod", header, ShowAllMessages);
                throw ex;
            }
        }
        /// <summary>
        /// Metoda, ki vrne celoten dokument za določeno id
        /// </summary>
        /// <param name="type"></param>
        /// /// <param name="order"></param>
        /// <returns></returns>
        public DocumentHead GetFullDocumentDataByType(string type, string order)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Both arguments are converted before the call, so a FormatException on either one
                // means nothing is queried; null for either becomes 0.
                int _type = Convert.ToInt32(type);
                int _order = Convert.ToInt32(order);

                // Type and order are passed in that order to GetFullDocumentHeadByType; the order
                // value is an integer code interpreted by DocumentHeadMethods.
                return DocumentHeadMethods.GetFullDocumentHeadByType(_type, _order, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetFullDocumentDataByType", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne celoten dokument za določeno id
        /// </summary>
        /// <param name="type"></param>
        /// /// <param name="order"></param>
        /// <returns></returns>
        public PickingHead GetFullPickingDataByType(string type, string order)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Picking twin of GetFullDocumentDataByType: the same two conversions, then
                // PickingHeadMethods.GetFullPickingHeadByType with type before order.
                int _type = Convert.ToInt32(type);
                int _order = Convert.ToInt32(order);

                return PickingHeadMethods.GetFullPickingHeadByType(_type, _order, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetFullPickingDataByType", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne id dokumenta glede na smer
        /// </summary>
        /// <param name="id"></param>
        /// <param name="move"></param>
        /// <returns></returns>
        public int GetHeadIdSelector(string id, string move)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // move is an integer code whose meaning is decided inside
                // GetSelectorDocumentHeadId; id and move must each be numeric text or null, where
                // null becomes 0.
                int _id = Convert.ToInt32(id);
                int _move = Convert.ToInt32(move);

                return DocumentHeadMethods.GetSelectorDocumentHeadId(_id, _move, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetHeadIdSelector", header, ShowAllMessages);
                throw ex;
            }

        }
		
		/// <summary>
        /// Metoda, ki vrne seznam tipov paketov
        /// </summary>
        /// <returns></returns>
        public List<ResponsePackageType> GetPackageTypes(string document_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // document_head_id is forwarded as the raw string, so getPackageTypes decides how
                // to treat empty or non-numeric values.
                return DocumentHeadMethods.getPackageTypes(document_head_id, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPackageTypes", header, ShowAllMessages);
                throw ex;
            }

        }
        /// <summary>
        /// Metoda, ki vrne id dokumenta glede na smer
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <param name="move"></param>
        /// <returns></returns>
        public int GetHeadIdSelectorByType(string id, string type, string move)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The call below passes move before type, which differs from this method's own
                // (id, type, move) order; keep the two in step if either signature changes,
                // because swapped ints compile without complaint.
                int _id = Convert.ToInt32(id);
                int _move = Convert.ToInt32(move);
                int _type = Convert.ToInt32(type);

                return DocumentHeadMethods.GetSelectorDocumentHeadIdByType(_id, _move, _type, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetHeadIdSelectorByType", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne id dokumenta glede na smer
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <param name="move"></param>
        /// <returns></returns>
        public int GetPickingHeadIdSelectorByType(string id, string type, string move)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                int _id = Convert.ToInt32(id);
                int _move = Convert.ToInt32(move);
                int _type = Convert.ToInt32(type);

                // Same argument reordering as GetHeadIdSelectorByType: id, move, type go to
                // PickingHeadMethods.GetPickingHeadIdSelectorByType.
                return PickingHeadMethods.GetPickingHeadIdSelectorByType(_id, _move, _type, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingHeadIdSelectorByType", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne uporabnika
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pin"></param>
        /// <returns></returns>
        public Worker GetLoginWorker(string name, string pin)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // name and pin are handed to WorkerAuthorizationMethods.GetWorker unchanged; since
                // AuthHeader runs first, a worker login still needs a request header that passes
                // authorization.
                return WorkerAuthorizationMethods.GetWorker(name, pin, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetLoginWorker", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki vrne uporabnika
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public Worker PostLoginWorker(Domain.Manager.Internal.User user)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Takes a whole User object instead of name and pin strings and forwards it to
                // PostWorker with the connection string.
                return WorkerAuthorizationMethods.PostWorker(user, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->PostLoginWorker", header, ShowAllMessages);
                throw ex;
            }
        }
        public Worker GetDomainLoginWorker(string user)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The user string is forwarded unchanged to GetDomainWorker; any parsing of a
                // domain-style name happens there.
                return WorkerAuthorizationMethods.GetDomainWorker(user, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDomainLoginWorker", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<Worker> GetWorkers(string searchText, string useWorkerGroupPermission20String, string showOnlyActiveWorkersString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                // A null flag means false; any other value must be "true" or "false" in any letter
                // case, since bool.Parse throws FormatException on "1" or "yes".
                bool _useWorkerGroupPermission20 = useWorkerGroupPermission20String != null ? bool.Parse(useWorkerGroupPermission20String) : false;
                // Same rule for the active-only flag: null gives false, "True" gives true, "1"
                // throws and is logged under ManagerApi->GetWorkers.
                bool _showOnlyActiveWorkers = showOnlyActiveWorkersString != null ? bool.Parse(showOnlyActiveWorkersString) : false;
                // searchText is passed unchanged, including null, together with the two parsed
                // flags in the order the helper expects.
                return WorkerAuthorizationMethods.GetWorkers(searchText, _useWorkerGroupPermission20,_showOnlyActiveWorkers, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWorkers", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WorkerGroup> GetWorkerGroups()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // No arguments besides the connection string; the group list is returned as
                // WorkerAuthorizationMethods builds it.
                return WorkerAuthorizationMethods.GetWorkerGroups(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWorkerGroups", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWorkerGroup(WorkerGroup workerGroup)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // The WorkerGroup object is forwarded whole; which of its fields are written is
                // decided by UpdateWorkerGroup.
                return WorkerAuthorizationMethods.UpdateWorkerGroup(workerGroup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateWorkerGroup", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WorkerGroupPermissions> GetPermissionTypes()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Lists permission types from the connection in header; nothing here filters them
                // by the calling user.
                return WorkerAuthorizationMethods.GetPermissionTypes(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPermissionTypes", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<WorkerGroupPermissions> GetWorkerGroupPermissions(string workerGroupId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // workerGroupId stays a string and is parsed, if at all, inside
                // GetWorkerGroupPermissions.
                return WorkerAuthorizationMethods.GetWorkerGroupPermissions(workerGroupId,header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWorkerGroupPermissions", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertPermissionIntoWorkerGroup(List<WorkerGroupPermissions> workerGroupPermissions)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // The whole list goes to InsertPermissionIntoWorkerGroup in one call; an empty
                // list is passed on rather than rejected here.
                return WorkerAuthorizationMethods.InsertPermissionIntoWorkerGroup(workerGroupPermissions, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertPermissionIntoWorkerGroup", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdateWorkerGroupPermissions(WorkerGroup workerGroup)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Differs from UpdateWorkerGroup only in the helper called; both take a
                // WorkerGroup and return its boolean result.
                return WorkerAuthorizationMethods.UpdateWorkerGroupPermissions(workerGroup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateWorkerGroupPermissions", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertWorkerGroup(WorkerGroup workerGroup)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Inserts a new group from the given object; the returned flag comes directly from
                // the helper.
                return WorkerAuthorizationMethods.InsertWorkerGroup(workerGroup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertWorkerGroup", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteWorkerGroup(WorkerGroup workerGroup)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Deletion is keyed by whatever fields of the WorkerGroup the helper reads;
                // nothing is checked here first.
                return WorkerAuthorizationMethods.DeleteWorkerGroup(workerGroup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeleteWorkerGroup", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWorker(string worker)
        {
            try
            {
                // The worker JSON is parsed before authorization, so malformed JSON raises a
                // Json.NET exception even for a request whose header would be rejected.
                Worker _worker = JsonConvert.DeserializeObject<Worker>(worker);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                return WorkerAuthorizationMethods.UpdateWorker(_worker, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateWorker", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CloseDocumentHead(string worker_id, string document_head_id)
        {
            try
            {
                // Closing is done by the Android business-logic DocumentHeadMethods, not the
                // manager one used elsewhere; both ids are converted inline, so non-numeric text
                // throws before anything is closed and null ids become 0.
                new AuthHeader(header);

                // rb carries the close result; everything in the following block depends on it
                // being non-null with boolVal true.
                WMS.Domain.Android.Response.ResponseBoolean rb = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods.CloseDocumentHead(Convert.ToInt32(worker_id), Convert.ToInt32(document_head_id), header.user_id, header.connectionString);

                // če je potrebno generirat labele
                if (rb != null && rb.boolVal == true)
                {
                    // One PackageDeliveryMethods instance serves both the label step just below
                    // and the automatic printing at the end of this block.
                    var pdm = new PackageDeliveryMethods();

                    // The label step is skipped for documents that GenerateLabelCheck rejects; the
                    // trailing null and 0 are passed as they are to checkAndSendPackageLabels.
                    if (CommonFunctions.GenerateLabelCheck(header.connectionString, document_head_id))
                    {
                        // preveri če je klicem za generiranje labele že bil poslan
                        pdm.checkAndSendPackageLabels(header.connectionString, Convert.ToInt32(document_head_id), header.user_id, null, 0);
                    }

                    // Holds -1 until GetDocumentType fills it from the database on a short-lived
                    // connection opened just for that lookup.
                    int document_type = -1;

					// The worker's note is saved before the document type lookup and before the
					// export decision, using the worker_id string as received.
					new DbCommOther().SaveNoteToDocumentHeadNote(header.connectionString, document_head_id, worker_id);

					// Each database step in this method opens and disposes its own SqlConnection,
					// so no connection stays open while export or printing work is started.
					using (SqlConnection con = new SqlConnection(header.connectionString))
                    {
                        con.Open();

                        using (SqlCommand cmd = new SqlCommand("", con))
                        {
                            document_type = WMS.WebService.Android.BusinessLogic.DocumentHeadMethods.GetDocumentType(cmd, Convert.ToInt32(document_head_id));
                        }
                    }

					// opcijsko, ko se dokument zapre se kliče export dokumenta v erp
					var documentSettingExportOnCloseDoc = CommonFunctions.GetDocumentSetting(null, header.connectionString, null, Convert.ToInt32(document_head_id), false,  (int)DocumentSettings.ExportOnDocumentClose);

                    // The export path is taken when the document has no ExportOnDocumentClose
                    // setting or its Int_value is anything other than 1; an Int_value of exactly 1
                    // goes to the else branch further down, which only stores an export note and
                    // logs.
                    if (documentSettingExportOnCloseDoc == null || documentSettingExportOnCloseDoc.Int_value != 1)
                    {
                        // This ExportDocument instance is captured by the background task started
                        // below and keeps being used after this method has returned.
                        var export = new WMS.WebService.Komunikator.ExportDocument();

                        // Both hidden settings start as empty objects and are replaced by the
                        // lookups on the connection opened next.
                        WMS.Domain.Manager.Response.ResponseGeneralSettingHidden generalASNAlertOnCloseDoc = new WMS.Domain.Manager.Response.ResponseGeneralSettingHidden();
                        WMS.Domain.Manager.Response.ResponseGeneralSettingHidden generalChangeProductCode = new WMS.Domain.Manager.Response.ResponseGeneralSettingHidden();

                        using (SqlConnection con = new SqlConnection(header.connectionString))
                        {
                            con.Open();

                            using (SqlCommand cmd = new SqlCommand("", con))
                            {
                                // The two hidden general settings are read on one connection,
                                // before the ERP setting lookup; their Int_value fields feed the
                                // export condition below.
                                generalASNAlertOnCloseDoc = CommonFunctions.GetGeneralSettingHiddenEntry(cmd, "RENTATO_SEND_DOCUMENT_TO_OPAL");
                                generalChangeProductCode = CommonFunctions.GetGeneralSettingHiddenEntry(cmd, "RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE");


                            }
                        }

                        // Finds the ERP setting behind this document's picking, then reads
                        // DoNotSendPickingListToCourier for that ERP setting rather than for the
                        // document itself.
                        var id_erp_setting = export.getPickingErpSetting(header.connectionString, null, Convert.ToInt32(document_head_id));

                        var documentSetting = CommonFunctions.GetDocumentSetting(null, header.connectionString, id_erp_setting, null, false, (int)DocumentSettings.DoNotSendPickingListToCourier);

						// Export starts when the ERP document setting and the first hidden setting
						// are both 1, or when the second hidden setting is 1 on its own. Example:
						// document setting 1, first hidden 0, second hidden 1 exports; document
						// setting 1, first hidden 1, second 0 exports; document setting null with
						// second 0 writes the note instead.
						if ((documentSetting != null && documentSetting.Int_value == 1 && generalASNAlertOnCloseDoc.Int_value == 1) || generalChangeProductCode.Int_value == 1)
                        {
                            // Verbose level, so this marker only appears when the Serilog minimum
                            // level is lowered to Verbose.
                            Log.Verbose("CloseDocumentHead -> tik pred klicem za exportDocument");

                            // Task.Run starts the export on a thread-pool thread and this method
                            // does not wait: the caller gets its answer before the export
                            // finishes, and an exception inside the task never reaches this catch
                            // block or its LogException call.
                            Task task = Task.Run(() =>
                            {
                                export.exportDocument(header.connectionString, Convert.ToInt32(document_head_id), Convert.ToInt32(worker_id));
                            });
                        }
                        else
                        {
                            // When export is not started, the reason is stored as a document
                            // export note on its own connection, then logged at Information level
                            // with the document id.
                            using (SqlConnection con = new SqlConnection(header.connectionString))
                            {
                                con.Open();

                                using (SqlCommand cmd = new SqlCommand("", con))
                                {
                                    export.insertToDocumentExportNote(cmd, Convert.ToInt32(document_head_id), "Naročilo ni izvoženo zaradi vezave na WMS Naročilo");
                                }
                            }

                            Log.Information("CloseDocumentHead -> Vklopljena je blokada dokumenta. Dokument " + document_head_id + " ne bo izvožen v ERP");
                        }
                    }
                    else
                    {
                        // Reached when ExportOnDocumentClose has Int_value 1; a different note
                        // text is stored here, so the two no-export reasons can be told apart in
                        // the notes.
                        var export = new WMS.WebService.Komunikator.ExportDocument();

                        using (SqlConnection con = new SqlConnection(header.connectionString))
                        {
                            con.Open();

                            using (SqlCommand cmd = new SqlCommand("", con))
                            {
                                export.insertToDocumentExportNote(cmd, Convert.ToInt32(document_head_id), "Naročilo ni izvoženo zaradi blokade izvoza v ERP");
                            }
                        }

                        Log.Information("CloseDocumentHead -> Za dokument " + document_head_id + " je vklopljena blokada izvoza v ERP. Dokument ne bo izvožen.");
                    }

                    // Read only after the export step, so printing is considered once the export
                    // has been dispatched or the note written; the task returned by
                    // automaticPrinting is not waited on here, unlike in AutomaticPrinting below,
                    // which blocks on its Result.
                    var v_print_when_document_close = CommonFunctions.GetDocumentSetting(null, header.connectionString, null, Convert.ToInt32(document_head_id), false, (int)DocumentSettings.AutoPrintAtDocumentClose);

                    // samodejno izpisovanje po zaprtju dokumenta
                    if (v_print_when_document_close != null && v_print_when_document_close.Int_value == 1)
                        CommonFunctions.automaticPrinting(pdm, Convert.ToInt32(document_head_id), Convert.ToInt32(worker_id), header.connectionString);
                }

                // Returned for both outcomes of the close; when boolVal is false the block above
                // was skipped, so labels, the note, export and printing are all left out for that
                // document.
                return rb.boolVal;
            }
            catch (Exception ex)
            {
                // Logged under CloseDocumentHead without the "ManagerApi->" prefix.
                CommonFunctions.LogException(ex, "CloseDocumentHead", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertWorker(string worker)
        {
            try
            {
                // Same order as UpdateWorker: the JSON is parsed first, then authorization runs,
                // then InsertWorker receives the parsed Worker.
                Worker _worker = JsonConvert.DeserializeObject<Worker>(worker);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                return WorkerAuthorizationMethods.InsertWorker(_worker, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertWorker", header, ShowAllMessages);
                throw ex;
            }
        }
		
		public ConnectionTestResponse SettingsConnectionTest()
        {
            // ret is created before the try so both the normal path and the catch can fill and
            // return the same response; this method reports failure inside the response instead of
            // rethrowing.
            var ret = new ConnectionTestResponse();

            try
            {
                //A u t h o r i z a t i o n
                new AuthHeader(header);

				// Set only after the AuthHeader constructor returned without throwing, so a true
				// value means the request got past authorization.
				ret.Ws_conn_success = true;
                // A null or empty connection string skips the database test and reports failure
                // with a fixed message; otherwise DbCommConnectionTest fills the database fields
                // and the object it returns replaces ret.
                if (!string.IsNullOrEmpty(header.connectionString))
                {
                    ret = DbCommConnectionTest.SettingsConnectionTest(header.connectionString, ret);
                }
                else
                {
					ret.Db_conn_response_success = false;
                    ret.Db_conn_response_text = "Za vpisno ime in geslo ne obstaja povezave do podatkovne baze.";
                }

                return ret;

            }
            catch (Exception ex)
            {
                new WebFaultException<string>("SettingsConnectionTest->napaka",
                    HttpStatusCode.NotAcceptable);

                // Any exception, including one from authorization, produces a response with
                // Ws_conn_success false and the exception message in Ws_response_text; no
                // LogException call is made on this path.
                ret.Ws_conn_success = false;
                ret.Ws_response_text = ex.Message;

                return ret;
            }
        }
		
		public bool SaveWebserviceData(WebserviceData data)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The WebserviceData object goes to SettingsMethods.SaveWebserviceData whole; the
                // boolean comes straight back.
                return SettingsMethods.SaveWebserviceData(data, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SaveWebserviceData", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateGeneralSetting(string generalSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed after authorization, unlike the worker updates; the parsed
                // GeneralSettingUpdate is the only data SettingsMethods receives besides the
                // connection string.
                GeneralSettingUpdate generalSetting = JsonConvert.DeserializeObject<GeneralSettingUpdate>(generalSettingString);

                return SettingsMethods.UpdateGeneralSetting(generalSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateGeneralSetting", header, ShowAllMessages);
                throw ex;
            }
        }
        /// <summary>
        /// Metoda, ki vrne seznam dokumentov glede na tip
        /// </summary>
        /// <param name="type"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public ResponseDocumentList GetResponseDocumentList(string type, string searchText)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // type must be numeric text or null (giving 0); searchText is passed unchanged and
                // may be null.
                int _type = Convert.ToInt32(type);

                return DocumentHeadMethods.GetResponseDocumentList(_type, searchText, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponseDocumentList", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Method, ki vrne seznam dokumentov za mešalko
        /// </summary>
        /// <param name="dateCreated"></param>
        /// <param name="wmsNumber"></param>
        /// <param name="numberOfRows"></param>
        /// <returns></returns>
        public List<SimpleProductionDocumentHead> GetResponseSimpleProductionList(string dateCreated, string wmsNumber, string numberOfRows)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // All three filters stay strings, so parsing dateCreated and numberOfRows, and
                // handling empty values, are left to DocumentHeadMethods.
                return DocumentHeadMethods.GetResponseSimpleProductionList(dateCreated, wmsNumber, numberOfRows, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponseSimpleProductionList", header, ShowAllMessages);
                throw ex;
            }
        }
		
		/// <summary>
        /// Metoda, ki vrne dokumente, ki so povezani z mešalnim ukazom
        /// </summary>
        /// <param name="documentHeadId"></param>
        /// <param name="productionType"></param>
        /// <returns></returns>
        public List<SimpleProductionDocumentHead> GetLinkedDocumentsForSimpleProductionDocument(string documentHeadId, string productionType)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Both ids go through as strings; the link lookup between the production document
                // and its related documents happens in DocumentHeadMethods.
                return DocumentHeadMethods.GetLinkedDocumentsForSimpleProductionDocument(documentHeadId, productionType, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetLinkedDocumentsForSimpleProductionDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Method, ki vrne seznam dokumentov
        /// </summary>
        /// <param name="dateCreated"></param>
        /// <returns></returns>
        public List<DocumentHead> GetResponseViewDocumentList(string customerCode, string customerName, string documentType, string dateCreated, string dateTo, 
            string productCode, string productName, string productSerialOrLot, string productBarcode, string productType, string productCategory1, string productCategory2, 
            string warehouseCode, string warehouseName, string courierPackageNumber, string createdBy, string closedBy, string numberOfRows, string wmsNumber, string erpNumber, 
            string productStatus,  string documentMarkedAsExported, string deliveryErrorOnly,  string customField1, string customField2, string deliveryMethod)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Twenty-six filter strings are passed positionally, followed by the connection
                // string; their order must match DocumentHeadMethods.GetResponseViewDocumentList
                // exactly, because neighbouring string parameters such as customField1 and
                // customField2 would swap silently if misordered.
                return DocumentHeadMethods.GetResponseViewDocumentList(customerCode, customerName, documentType, dateCreated, dateTo, productCode, productName, productSerialOrLot, productBarcode, productType, productCategory1, productCategory2,
                    warehouseCode, warehouseName, courierPackageNumber, createdBy, closedBy, numberOfRows, wmsNumber, erpNumber, productStatus, documentMarkedAsExported,
                    deliveryErrorOnly, customField1, customField2, deliveryMethod, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponseViewDocumentList", header, ShowAllMessages);
                throw ex;
            }
        }
		
		/// <summary>
        /// Metoda, ki vrne pozicije dokumenta
        /// </summary>
        /// <param name="documentHeadId"></param>
        /// <returns></returns>
        public List<DocumentPosition> GetResponsePositionsForDocument(string documentHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // documentHeadId is forwarded as text; an unknown or non-numeric id is handled by
                // the helper, not here.
                return DocumentHeadMethods.GetResponsePositionsForDocument(documentHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponsePositionsForDocument", header, ShowAllMessages);
                throw ex;
            }
        }
		
		/// <summary>
        /// Metoda, ki vrne zgodovino artikla
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="warehouseId"></param>
        /// <param name="serial"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="numberOfRows"></param>
        /// <returns></returns>
        public List<ResponseProductHistory> GetResponseViewProductHistory(string productCode, string warehouseId, string serial, 
            string dateFrom, string dateTo, string numberOfRows, string includeTransferStockRowsString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                // Null means false; "true" or "false" in any case parse, anything else throws and
                // is logged under ManagerApi->GetResponseViewProductHistory.
                bool _includeTransferStockRows = includeTransferStockRowsString != null ? bool.Parse(includeTransferStockRowsString) : false;
                // The parsed flag is slotted between numberOfRows and the connection string,
                // matching the helper's parameter order.
                return DocumentHeadMethods.GetResponseViewProductHistory(productCode, warehouseId, serial, dateFrom, dateTo, numberOfRows, _includeTransferStockRows, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponseViewProductHistory", header, ShowAllMessages);
                throw ex;
            }
        }


		/// <summary>
        /// Metoda, ki vrne seznam dokumentov
        /// </summary>
        /// <param name="pickingHeadId"></param>
        /// <param name="status"></param>
        /// <param name="documentType"></param>
        /// <param name="pickingErpHead"></param>
        /// <param name="insertDtFrom"></param>
        /// <param name="insertDtTo"></param>
        /// <param name="customerCodeOrName"></param>
        /// <param name="warehouseCodeOrName"></param>
        /// <param name="analyticsCodeOrName"></param>
        /// <param name="documentErpSettingsId"></param>
        /// <param name="searchText"></param>
        /// <param name="numberOfRows"></param>
        /// <returns></returns>
        public List<ResponseDocumentFull> GetResponsePickingDocumentList(string pickingHeadId, string status, string documentType, string pickingErpHead,
            string insertDtFrom, string insertDtTo, string customerCodeOrName, string warehouseCodeOrName, string analyticsCodeOrName,
            string documentErpSettingsId, string searchText, string numberOfRows, string forRoutePlan, string customField1, string customField2, 
            string productCode, string productName, string productSerialOrLot, string productBarcode, string productType, string orderType)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Twenty-one filter strings are passed positionally with the connection string
                // last; as with the document list, an argument added or removed on either side has
                // to be mirrored in the same position.
                return PickingHeadMethods.GetResponsePickingDocumentList(pickingHeadId, status, documentType, pickingErpHead, insertDtFrom, insertDtTo,
                    customerCodeOrName, warehouseCodeOrName, analyticsCodeOrName, documentErpSettingsId, searchText, numberOfRows, forRoutePlan, customField1,
                    customField2, productCode, productName, productSerialOrLot, productBarcode, productType, orderType, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponsePickingDocumentList", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne pozicije dokumenta
        /// </summary>
        /// <param name="pickingHeadId"></param>
        /// <returns></returns>
        public BindingList<PickingPosition> GetResponsePickingPositionsForDocument(string pickingHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Positions of a picking document, returned as a BindingList; the id text is
                // parsed by PickingHeadMethods.
                return PickingHeadMethods.GetResponsePickingPositionsForDocument(pickingHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponsePickingPositionsForDocument", header, ShowAllMessages);
                throw ex;
            }
        }
        public BindingList<PickingPosition> GetResponsePickingPositionsForOrder(string pickingHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Takes the same id as GetResponsePickingPositionsForDocument but calls
                // GetResponsePickingPositionsForOrder, so the two can return different position
                // sets for one picking head.
                return PickingHeadMethods.GetResponsePickingPositionsForOrder(pickingHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponsePickingPositionsForOrder", header, ShowAllMessages);
                throw ex;
            }
        }
        /// <summary>
        /// Metoda, ki vrne povezane dokumente na nalog
        /// </summary>
        /// <param name="pickingHeadId"></param>
        /// <returns></returns>
        public BindingList<DocumentPickingLink> GetResponsePickingLinkToDocument(string pickingHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Direction: from a picking head to the documents linked to it.
                return PickingHeadMethods.GetResponsePickingLinkToDocument(pickingHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponsePickingLinkToDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki vrne povezane nalog na dokument
        /// </summary>
        /// <param name="documentHeadId"></param>
        /// <returns></returns>
        public BindingList<DocumentPickingLink> GetResponseDocumentLinkToPicking(string documentHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Reverse direction of GetResponsePickingLinkToDocument: from a document head to
                // the picking heads linked to it.
                return PickingHeadMethods.GetResponseDocumentLinkToPicking(documentHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetResponseDocumentLinkToPicking", header, ShowAllMessages);
                throw ex;
            }
        }
		
		/// <summary>
        /// Metoda, ki vrne seznam delavcev dodeljenih nalogu
        /// </summary>
        /// <param name="pickingHeadId"></param>
        /// <returns></returns>
        public BindingList<WMS.Domain.Manager.Internal.Worker> getWorkersDelegationForPickingDocumentLink(string pickingHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Returns the workers delegated to the given picking document as a BindingList of
                // Worker.
                return PickingHeadMethods.getWorkersDelegationForPickingDocumentLink(pickingHeadId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->getWorkersDelegationForPickingDocumentLink", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki vrne seznam tipov naloga odpiranja enot
        /// </summary>
        /// <returns></returns>
        public List<ResponsePickingOrderType> GetPickingOrderType()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Passes header.user_id after the connection string, so the caller's user id
                // reaches GetPickingOrderType.
                return PickingHeadMethods.GetPickingOrderType(header.connectionString, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingOrderType", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki vrne seznam nalogov odpiranja enot
        /// </summary>
        /// <param name="id_warehouse"></param>
        /// <param name="documentErpSettingsId"></param>
        /// <param name="id_department"></param>
        /// <param name="returnUnconfirmed"></param>
        /// <returns></returns>
        public List<ResponseDocumentFull> GetPickingOrdersForAvailableStock(string id_warehouse, string documentErpSettingsId, string id_department, string returnUnconfirmed)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // All four filters stay strings; header.user_id is passed before the connection
                // string.
                return PickingOrdersAvailableStockMethods.GetPickingOrdersForAvailableStock(id_warehouse, documentErpSettingsId, id_department, returnUnconfirmed, header.user_id, header.connectionString);


            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingOrdersForAvailableStock", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePickingOrdersWithAvailableStock(string pickingHeadListJson)
        {
            try
            {
                // The list is parsed before authorization; a body of "null" yields a null list
                // that is passed on unchanged.
                List<PickingHead> pickingHeadList = JsonConvert.DeserializeObject<List<PickingHead>>(pickingHeadListJson);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The two integer flags after the list are 0 and 0 here; the Save variant below
                // passes 0 and 1, the Reset variant 1 and 0, and otherwise the three methods are
                // identical.
                return PickingOrdersAvailableStockMethods.UpdatePickingOrdersWithAvailableStock(pickingHeadList, 0, 0, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                // All three update variants log under the
                // ManagerApi->GetPickingOrdersForAvailableStock tag, so a log entry with that tag
                // can come from any of them.
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingOrdersForAvailableStock", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdatePickingOrdersWithAvailableStockSave(string pickingHeadListJson)
        {
            try
            {
                List<PickingHead> pickingHeadList = JsonConvert.DeserializeObject<List<PickingHead>>(pickingHeadListJson);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Second flag set to 1; the list and user id are handled exactly as in
                // UpdatePickingOrdersWithAvailableStock.
                return PickingOrdersAvailableStockMethods.UpdatePickingOrdersWithAvailableStock(pickingHeadList, 0, 1, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingOrdersForAvailableStock", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdatePickingOrdersWithAvailableStockReset(string pickingHeadListJson)
        {
            try
            {
                List<PickingHead> pickingHeadList = JsonConvert.DeserializeObject<List<PickingHead>>(pickingHeadListJson);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // First flag set to 1; the list and user id are handled exactly as in
                // UpdatePickingOrdersWithAvailableStock.
                return PickingOrdersAvailableStockMethods.UpdatePickingOrdersWithAvailableStock(pickingHeadList, 1, 0, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingOrdersForAvailableStock", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdatePickingDocumentNote(PickingDocumentNote document)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The note object, the caller's user id and the connection string go to
                // PickingHeadMethods in that order.
                return PickingHeadMethods.UpdatePickingDocumentNote( document, header.user_id, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingDocumentNote", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDocumentWorkerNote(string documentNoteString)
        {
            try
            {
                // Parsed before authorization; failures are logged under MergeDocumentNote, the
                // name of the business call rather than of this method.
                DocumentNote  document = JsonConvert.DeserializeObject<DocumentNote>(documentNoteString);
                new AuthHeader(header);
                // Only the connection string accompanies the note, no user id.
                return DocumentHeadMethods.MergeDocumentNote(document, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "MergeDocumentNote", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePickingWorkerNote(string documentNoteString)
        {
            try
            {
                // Same shape as UpdateDocumentWorkerNote but the note is stored through
                // PickingHeadMethods.UpdatePickingNote; the log tag is UpdatePickingWorkerNote
                // without a prefix.
                DocumentNote document = JsonConvert.DeserializeObject<DocumentNote>(documentNoteString);
                new AuthHeader(header);
                return PickingHeadMethods.UpdatePickingNote(document, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "UpdatePickingWorkerNote", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ChangeDocumentHeadCustomer( DocumentHead documentHead)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The whole DocumentHead is forwarded; which customer fields are read from it is
                // up to ChangeDocumentHeadCustomer.
                return DocumentHeadMethods.ChangeDocumentHeadCustomer(documentHead, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ChangeDocumentHeadCustomer", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseDocumentList GetRejectedDocumentList()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Returns the full list; GetRejectedDocumentCount below returns only a number.
                return DocumentHeadMethods.GetRejectedDocumentList(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetRejectedDocumentList", header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetRejectedDocumentCount()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Counts through DocumentHeadMethods, whereas GetRejectedDocumentsCount further
                // down asks OtherMethods; the two are separate code paths.
                return DocumentHeadMethods.GetRejectedDocumentCount(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetRejectedDocumentCount", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool IsAllowedToExportDocument(int documentId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same first test as CloseDocumentHead: a missing ExportOnDocumentClose setting or
                // an Int_value other than 1 leads on to the export check.
                var documentSettingExportOnCloseDoc = CommonFunctions.GetDocumentSetting(null, header.connectionString, null, documentId, false, (int)DocumentSettings.ExportOnDocumentClose);

                if (documentSettingExportOnCloseDoc == null || documentSettingExportOnCloseDoc.Int_value != 1)
                {
                    var export = new WMS.WebService.Komunikator.ExportDocument();

                    var id_erp_setting = export.getPickingErpSetting(header.connectionString, null, documentId);

                    // Only DoNotSendPickingListToCourier for the document's ERP setting is checked
                    // here; the two hidden general settings used in CloseDocumentHead and
                    // ExportDocument play no part. Example: Int_value 1 starts the export, null or
                    // 0 writes the note.
                    var documentSetting = CommonFunctions.GetDocumentSetting(null, header.connectionString, id_erp_setting, null, false, (int)DocumentSettings.DoNotSendPickingListToCourier);

					if (documentSetting != null && documentSetting.Int_value == 1)
                    {
                        Log.Verbose("IsAllowedToExportDocument -> tik pred klicem za exportDocument");

                        // The export runs on the thread pool with header.user_id as the worker id,
                        // and the method moves on to return true without waiting for it.
                        Task task = Task.Run(() =>
                        {
                            export.exportDocument(header.connectionString, documentId, header.user_id);
                        });
                    }
                    else
                    {
                        using (SqlConnection con = new SqlConnection(header.connectionString))
                        {
                            con.Open();

                            using (SqlCommand cmd = new SqlCommand("", con))
                            {
                                // Records why nothing was exported, on a connection of its own,
                                // before logging at Information level.
                                export.insertToDocumentExportNote(cmd, documentId, "Naročilo ni izvoženo zaradi vezave na WMS Naročilo");
                            }
                        }

                        Log.Information($"IsAllowedToExportDocument -> Vklopljena je blokada dokumenta. Dokument {documentId} ne bo izvožen v ERP");
                    }
                }
                else
                {
                    var export = new WMS.WebService.Komunikator.ExportDocument();

                    using (SqlConnection con = new SqlConnection(header.connectionString))
                    {
                        con.Open();

                        using (SqlCommand cmd = new SqlCommand("", con))
                        {
                            // Blocked branch: a different note text from the one above, stored
                            // against the same documentId.
                            export.insertToDocumentExportNote(cmd, documentId, "Naročilo ni izvoženo zaradi blokade izvoza v ERP");
                        }
                    }

                    Log.Information($"IsAllowedToExportDocument -> Vklopljena je blokada dokumenta. Dokument {documentId} ne bo izvožen v ERP");
                }
                // Returned on every path that does not throw, whether the export was started or a
                // note was stored instead, so the caller cannot tell from the result which one
                // happened.
                return true;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->IsAllowedToExportDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ExportDocument(int documentId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same export decision as CloseDocumentHead, but starting from a document id that
                // is already an int and using header.user_id as the worker.
                var documentSettingExportOnCloseDoc = CommonFunctions.GetDocumentSetting(null, header.connectionString, null, documentId, false, (int)DocumentSettings.ExportOnDocumentClose);

                if (documentSettingExportOnCloseDoc == null || documentSettingExportOnCloseDoc.Int_value != 1)
                {
                    var export = new WMS.WebService.Komunikator.ExportDocument();


                    WMS.Domain.Manager.Response.ResponseGeneralSettingHidden generalASNAlertOnCloseDoc = new WMS.Domain.Manager.Response.ResponseGeneralSettingHidden();
                    WMS.Domain.Manager.Response.ResponseGeneralSettingHidden generalChangeProductCode = new WMS.Domain.Manager.Response.ResponseGeneralSettingHidden();

                    using (SqlConnection con = new SqlConnection(header.connectionString))
                    {
                        con.Open();

                        using (SqlCommand cmd = new SqlCommand("", con))
                        {
                            // The two hidden settings are read on one short-lived connection
                            // before the ERP setting lookup, as in CloseDocumentHead.
                            generalASNAlertOnCloseDoc = CommonFunctions.GetGeneralSettingHiddenEntry(cmd, "RENTATO_SEND_DOCUMENT_TO_OPAL");
                            generalChangeProductCode = CommonFunctions.GetGeneralSettingHiddenEntry(cmd, "RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE");

                        }
                    }

                    var id_erp_setting = export.getPickingErpSetting(header.connectionString, null, documentId);

                    var documentSetting = CommonFunctions.GetDocumentSetting(null, header.connectionString, id_erp_setting, null, false, (int)DocumentSettings.DoNotSendPickingListToCourier);

                    // Same condition as in CloseDocumentHead: (ERP setting 1 and first hidden 1)
                    // or second hidden 1.
                    if ((documentSetting != null && documentSetting.Int_value == 1 && generalASNAlertOnCloseDoc.Int_value == 1) || generalChangeProductCode.Int_value == 1)
                    {
                        Log.Verbose("ExportDocument -> tik pred klicem za exportDocument");

                        // exportDocumentRetry is started here instead of exportDocument; it runs
                        // on the thread pool and its outcome never reaches this method.
                        Task task = Task.Run(() =>
                        {
                            export.exportDocumentRetry(header.connectionString, documentId, header.user_id);
                        });
                    }
                    else
                    {
                        using (SqlConnection con = new SqlConnection(header.connectionString))
                        {
                            con.Open();

                            using (SqlCommand cmd = new SqlCommand("", con))
                            {
                                // No export: the reason is written as a document export note and
                                // logged with the document id.
                                export.insertToDocumentExportNote(cmd, documentId, "Naročilo ni izvoženo zaradi vezave na WMS Naročilo");
                            }
                        }

                        Log.Information($"ExportDocument -> Vklopljena je blokada dokumenta. Dokument {documentId} ne bo izvožen v ERP");
                    }
                }
                else
                {
                    var export = new WMS.WebService.Komunikator.ExportDocument();

                    using (SqlConnection con = new SqlConnection(header.connectionString))
                    {
                        con.Open();

                        using (SqlCommand cmd = new SqlCommand("", con))
                        {
                            // Export blocked by the document setting: a note is written and the
                            // same log text as the branch above is used.
                            export.insertToDocumentExportNote(cmd, documentId, "Naročilo ni izvoženo zaradi blokade izvoza v ERP");
                        }
                    }

                    Log.Information($"ExportDocument -> Vklopljena je blokada dokumenta. Dokument {documentId} ne bo izvožen v ERP");
                }

                // Returns true on every non-throwing path, including the two where nothing is
                // exported.
                return true;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ExportDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CloseDocument(int documentId, string windowsUser, string markExported)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // windowsUser and markExported stay strings; the caller's user id from header is
                // passed as well.
                return DocumentHeadMethods.CloseDocument(documentId, windowsUser, markExported, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CloseDocument", header, ShowAllMessages);
                throw ex;
            }
        }
        
		public bool MoveDocumentToWaitingQueue(int documentId, string windowsUser)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Like CloseDocument, but without the markExported argument.
                return DocumentHeadMethods.MoveDocumentToWaitingQueue(documentId, windowsUser, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MoveDocumentToWaitingQueue", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool IsExportDocumentAllowed(int documentId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Unlike IsAllowedToExportDocument, this asks DocumentHeadMethods and its boolean
                // result carries the answer.
                return DocumentHeadMethods.IsExportDocumentAllowed(documentId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->IsExportDocumentAllowed", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool OpenDocument(int documentId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Reopens the document with the caller's user id; the boolean comes straight from
                // DocumentHeadMethods.
                return DocumentHeadMethods.OpenDocument(documentId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->OpenDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ClosePickingDocument(int documentId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Closes a picking document, not a document head; the document-head close with
                // labels and export is CloseDocumentHead.
                return PickingHeadMethods.ClosePickingDocument(documentId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ClosePickingDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CancelPickingDocument(int pickingDocumentId, string elapsedTime)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Argument order here is id, connection string, user id, elapsedTime, different
                // from most helpers where user id comes before the connection string.
                return PickingHeadMethods.CancelPickingDocument(pickingDocumentId,header.connectionString, header.user_id, elapsedTime);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CancelPickingDocument", header, ShowAllMessages);
                throw ex;
            }
        }
        public BindingList<ResponseWorkerDocuments> GetWorkerDocuments(int worker, bool showOrders)
        {
            try
            {
                new AuthHeader(header);

                // worker and showOrders are typed parameters already, so no conversion happens
                // here; the connection string comes first in this helper's signature.
                return WorkerAuthorizationMethods.GetWorkerDocuments(header.connectionString, worker, showOrders);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetWorkerDocuments", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool SetWorkerAssignedDocument(int workerId, int documentId, bool assigned)
        {
            try
            {
                new AuthHeader(header);
                // assigned chooses between assigning the document to the worker and removing it,
                // as decided by the helper.
                return WorkerAuthorizationMethods.SetWorkerAssignedDocument(workerId, documentId, assigned, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SetWorkerAssignedDocument", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool ChangePickingHeadSortOrder(int pickingDoc1Id, int pickingDoc1SortOrder, int pickingDoc2Id, int pickingDoc2SortOrder)
        {
            try
            {
                new AuthHeader(header);

                // Both picking documents and their sort orders are passed together so the helper
                // can exchange them in one call.
                return PickingHeadMethods.ChangePickingHeadSortOrder(pickingDoc1Id, pickingDoc1SortOrder, pickingDoc2Id, pickingDoc2SortOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ChangePickingHeadSortOrder", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool MovePickingHeadSortOrderOnTop(int pickingDocId, int pickingDocSortOrder)
        {
            try
            {
                new AuthHeader(header);

                // The current sort order is sent along with the id; moving to the top is worked
                // out by PickingHeadMethods.
                return PickingHeadMethods.MovePickingHeadSortOrderOnTop(pickingDocId, pickingDocSortOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MovePickingHeadSortOrderOnTop", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool MovePickingHeadSortOrderOnBottom(int pickingDocId, int pickingDocSortOrder)
        {
            try
            {
                new AuthHeader(header);

                // Mirror of MovePickingHeadSortOrderOnTop for the bottom of the list.
                return PickingHeadMethods.MovePickingHeadSortOrderOnBottom(pickingDocId, pickingDocSortOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MovePickingHeadSortOrderOnBottom", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SetPickingDocumentsOrder(ObjectSortOrderList newOrderTable)
        {
            try
            {
                new AuthHeader(header);
                // Takes a whole new order table at once instead of pairwise swaps.
                return PickingHeadMethods.SetPickingDocumentsOrder(newOrderTable, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SetPickingDocumentsOrder", header, ShowAllMessages);
                throw ex;
            }

        }

        public bool UpdatePickingHeadDelivery(string document_head_string)
        {
            try
            {
                new AuthHeader(header);
                // The body is parsed into a DocumentHead, not a PickingHead, even though a picking
                // head delivery is updated; the JSON must follow the DocumentHead shape.
                DocumentHead document_head = JsonConvert.DeserializeObject<DocumentHead>(document_head_string);
                return PickingHeadMethods.UpdatePickingHeadDelivery( document_head, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingHeadDelivery", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseLocationList GetAllWarehouses()
        {
            try
            {
                new AuthHeader(header);
                // Every filter argument of GetFilteredLocationsList is null here, with only the
                // connection string set.
                return WarehouseLocationMethods.GetFilteredLocationsList(null, null, null, null, null, null, null, null, null, null, null, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetAllWarehouses", header, ShowAllMessages);
                throw ex;
            }

        }

        public ResponseLocationList GetFloorLocations(string parentId)
        {
            try
            {
                new AuthHeader(header);
                // parentId is forwarded as text; the floor locations under it are selected by the
                // helper.
                return WarehouseLocationMethods.GetFilteredFloorLocationsList(parentId, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetFloorLocations", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki vrne Wms dokumente ki so povezani z nalogom
        /// </summary>
        /// <param name="pickingHeadId"></param>
        /// <returns>List of Documents</returns>
        public List<Document> GetErpDocumentsForOrderDocument(string pickingHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Looks up documents for an order through DocumentSettingMethods rather than
                // PickingHeadMethods.
                return DocumentSettingMethods.GetDocumentsForOrderDocument(pickingHeadId, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetErpDocumentsForOrderDocument", header, ShowAllMessages);
                throw ex;
            }
        }


        public CustomError ProcessOrderAutomatically(RequestDocumentHead request)
        {
            try
            {
                new AuthHeader(header);
                // OrderMethods receives the whole header object in addition to its connection
                // string.
                return OrderMethods.ProcessOrderAutomatically(request, header.connectionString, header);
            }
            catch (Exception ex)
            {
                // this.header is the same field as header elsewhere; the qualifier changes
                // nothing.
                CommonFunctions.LogException(ex, "ManagerApi->ProcessOrderAutomatically", this.header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetRejectedDocumentsCount()
        {
            try
            {
                new AuthHeader(header);
                // Separate path from GetRejectedDocumentCount above, which counts through
                // DocumentHeadMethods.
                return OtherMethods.GetRejectedDocumentsCount(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetRejectedDocumentsCount", header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetUnprocessedEventLogCount()
        {
            try
            {
                new AuthHeader(header);
                // Count only; the unprocessed entries themselves are fetched through
                // GetEventLogList.
                return OtherMethods.GetUnprocessedEventLogCount(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetUnprocessedEventLogCount", header, ShowAllMessages);
                throw ex;
            }

        }

        public int GetUnreadEventLogCount(int lastReadEventId)
        {
            try
            {
                new AuthHeader(header);
                // lastReadEventId is the client's last seen event id; the count of newer entries
                // is computed by OtherMethods.
                return OtherMethods.GetUnreadEventLogCount(lastReadEventId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetUnreadEventLogCount", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseEventLog> GetEventLogList(int statusUnprocessed, int statusProcessed, int typeIncomplete, string rowCount)
        {
            try
            {
                new AuthHeader(header);
                // The three integer status and type filters are passed as given; rowCount stays a
                // string.
                return OtherMethods.GetEventLogList(statusUnprocessed, statusProcessed, typeIncomplete, rowCount, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEventLogList", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ProcessEventLogs(List<int> eventLogIdlist)
        {
            try
            {
                new AuthHeader(header);
                // Marks the given event log ids in one call; an empty list is passed through as
                // is.
                return OtherMethods.ProcessEventLogs(eventLogIdlist, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ProcessEventLogs", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseEventLog> GetEventLogListFromId(int lastShownEventLogId)
        {
            try
            {
                new AuthHeader(header);
                // Returns entries after lastShownEventLogId, letting a client page forward from
                // what it already shows.
                return OtherMethods.GetEventLogListFromId(lastShownEventLogId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEventLogListFromId", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseTransferLog> GetTransferLogList(int transferIn, int transferOut, string fromDt, string toDt, string srch, string rowCount)
        {
            try
            {
                new AuthHeader(header);
                // transferIn and transferOut are integer switches; the dates, search text and row
                // count stay strings for the helper to parse.
                return OtherMethods.GetTransferLogList(transferIn, transferOut, fromDt, toDt, srch, rowCount, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetTransferLogList", header, ShowAllMessages);
                throw ex;
            }
        }

        // OPERATIONAL METHODS ----------------------------------------------------------------------------------END---

        public ResponseUpdateDbVersion UpdateDatabase()
        {
            try
            {
                new AuthHeader(header);
                // A new UpdateMethods instance is created per call and asked to update the
                // database behind header.connectionString.
                return new UpdateMethods().UpdateDatabase(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDatabase", header, ShowAllMessages);
                throw ex;
            }
        }
        public string getGeneralSetting(string setting)
        {
            try
            {
                new AuthHeader(header);
                // Reads through the Android LoginMethods helper; the null third argument is passed
                // as it is.
                return WMS.WebService.Android.BusinessLogic.LoginMethods.getGeneralSetting(setting, header.connectionString, null);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "getGeneralSetting", header, ShowAllMessages);
                throw ex;
            }
        }


        public bool checkIfAnyDocumentOlderThanSevenDays()
        {
            try
            {
                new AuthHeader(header);
                // The seven-day threshold lives inside DocumentHeadMethods; this method only
                // forwards the connection string.
                return DocumentHeadMethods.checkIfAnyDocumentOlderThanSevenDays(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "checkIfAnyDocumentOlderThanSevenDays", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<SsccHistoryDetail> getSsccHistoryDetails(string id_sscc, string id_document_head)
        {
            try
            {
                new AuthHeader(header);
                // Both ids are strings and are forwarded in the order id_sscc, id_document_head.
                return DocumentHeadMethods.getSsccHistoryDetails(id_sscc, id_document_head, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "getSsccHistoryDetails", header, ShowAllMessages);
                throw ex;
            }
        }

        public GeneralSettings GetGeneralSettings()
        {
            try
            {
                new AuthHeader(header);
                // Returns the full settings object; UpdateGeneralSettings below writes it back.
                return SettingsMethods.GetGeneralSettings(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetGeneralSettings", header, ShowAllMessages);
                throw ex;
            }
        }

        public string GetCompanyName()
        {
            try
            {
                new AuthHeader(header);
                // Single string read through SettingsMethods from the caller's database.
                return SettingsMethods.GetCompanyName(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetCompanyName", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateGeneralSettings(GeneralSettings generalSettings)
        {
            try
            {
                new AuthHeader(header);
                // Writes through MergeGeneralSettings, yet failures are logged under the
                // ManagerApi->GetGeneralSettings tag.
                return SettingsMethods.MergeGeneralSettings(generalSettings, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetGeneralSettings", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateGeneralSettingsLicenceCount(GeneralSettings generalSettings)
        {
            try
            {
                new AuthHeader(header);
                // Updates only through the licence-count routine, separate from the full merge in
                // UpdateGeneralSettings.
                return SettingsMethods.UpdateGeneralSettingsLicenceCount(generalSettings, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateGeneralSettingsLicenceCount", header, ShowAllMessages);
                throw ex;
            }
        }

        public ConnectorSetting GetConnectorSetting()
        {
            try
            {
                new AuthHeader(header);
                // Pairs with MergeConnectorSetting below, which writes the same type back.
                return SettingsMethods.GetConnectorSetting(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetConnectorSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool MergeConnectorSetting(ConnectorSetting setting)
        {
            try
            {
                new AuthHeader(header);
                // The setting is merged as given; no user id is passed.
                return SettingsMethods.MergeConnectorSetting(setting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MergeConnectorSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public CompanyGuid GetGuidAndHash()
        {
            try
            {
                new AuthHeader(header);
                // Returns the CompanyGuid object built by SettingsMethods from the caller's
                // database.
                return SettingsMethods.GetGuidAndHash(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetGuidAndHash", header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetEnvironment()
        {
            try
            {
                new AuthHeader(header);
                // Integer environment code read from the database; its values are defined in
                // SettingsMethods.
                return SettingsMethods.GetEnvironment(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEnvironment", header, ShowAllMessages);
                throw ex;
            }
        }

        public int GetTerminalLicenseCount()
        {
            try
            {
                new AuthHeader(header);
                // Count of terminal licences as read by SettingsMethods.
                return SettingsMethods.GetTerminalLicenseCount(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetTerminalLicenseCount", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseLicense> GetAllLicenses()
        {
            try
            {
                new AuthHeader(header);
                // Failures here are logged under the ManagerApi->GetEnvironment tag, not one of
                // their own.
                return SettingsMethods.GetAllLicenses(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEnvironment", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteHash(string hash)
        {
            try
            {
                new AuthHeader(header);
                // The hash string is forwarded unchanged for deletion.
                return SettingsMethods.DeleteHash(hash, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeleteHash", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertHash(string hash)
        {
            try
            {
                new AuthHeader(header);
                // Failures are logged under ManagerApi->SetHash, not InsertHash.
                return SettingsMethods.InsertHash(hash, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SetHash", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<Printer> GetPrinters()
        {
            try
            {
                new AuthHeader(header);
                // Printer list from OtherMethods; UpdatePrinter and InsertPrinter below write to
                // it.
                return OtherMethods.GetPrinters(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrinters", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PrintingHistory> GetPrintingHistory(string dateCreated, string dateTo, string erpNumber, string productCode, string productName, string productSerial)
        {
            try
            {
                new AuthHeader(header);
                // All six filters stay strings, passed in the same order as the parameters.
                return OtherMethods.GetPrintingHistory(dateCreated, dateTo, erpNumber, productCode, productName, productSerial,  header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrintingHistory", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePrinter(Printer printer)
        {
            try
            {
                new AuthHeader(header);
                // Saves changes to an existing printer; new ones go through InsertPrinter.
                return OtherMethods.UpdatePrinter(printer, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdatePrinter", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertPrinter(Printer printer)
        {
            try
            {
                new AuthHeader(header);
                // Inserts the printer object as given and returns the helper's flag.
                return OtherMethods.InsertPrinter(printer, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertPrinter", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool PrintLabels(List<PrintLabel> printLabelList)
        {
            try
            {
                new AuthHeader(header);
                // The whole label list and the caller's user id go to OtherMethods.PrintLabels in
                // one call.
                return OtherMethods.PrintLabels(printLabelList, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->PrintLabels", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateWorkerDocumentDelegation(WMS.Domain.Manager.Internal.PickingDocumentsWorkerDelegation pickingDocumentsWorkerDelegation)
        {
            try
            {
                new AuthHeader(header);
                // Delegation changes carry the caller's user id; failures are logged under the
                // ManagerApi->InsertPrinter tag.
                return DocumentHeadMethods.UpdateWorkerDocumentDelegation(pickingDocumentsWorkerDelegation, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertPrinter", header, ShowAllMessages);
                throw ex;
            }
        }
        #region INVENTORY METHODS

        public InventoryHead GetInventoryHead(int inventoryHeadId)
        {
            try
            {
                new AuthHeader(header);

                // The caller's user id is passed with the inventory head id when reading the head.
                return WarehouseInventoryMethods.GetInventoryHead(inventoryHeadId, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetInventoryHead", header, ShowAllMessages);
                throw ex;
            }
        }
		public bool UpdateErpHeadNumber(string wmsHeadNumber)
        {
            try
            {
                new AuthHeader(header);

                // wmsHeadNumber is passed as text together with the user id.
                return WarehouseInventoryMethods.UpdateErpHeadNumber(wmsHeadNumber, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateErpHeadNumber", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<InventoryHead> GetInventoryHeadListForWarehouseOrderByStatus(string id_status, string wms_head_number)
        {
            try
            {
                new AuthHeader(header);

                // Both filters stay strings; ordering by status is done in
                // WarehouseInventoryMethods.
                return WarehouseInventoryMethods.GetInventoryHeadListForWarehouseOrderByStatus(id_status, wms_head_number, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetInventoryHeadListForWarehouseOrderByStatus", header, ShowAllMessages);
                throw ex;
            }
        }

		public List<DocumentHead> GetLinkedDocuments(string inventory_head_id)
        {
            try
            {
                new AuthHeader(header);

                // Documents linked to one inventory head, keyed by the id text.
                return WarehouseInventoryMethods.GetLinkedDocuments(inventory_head_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetLinkedDocuments", header, ShowAllMessages);
                throw ex;
            }
        }

		public bool RemoveLinkedDocument(string linkJsonString)
        {
            try
            {
                new AuthHeader(header);
				// Parsed after authorization; the same request type is used for linking and
				// unlinking.
				RequestLinkDocumentsToInventoryDocument link = JsonConvert.DeserializeObject<RequestLinkDocumentsToInventoryDocument>(linkJsonString);
				
                return WarehouseInventoryMethods.RemoveLinkedDocument(link, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->RemoveLinkedDocument", header, ShowAllMessages);
                throw ex;
            }
        }
		
		public bool LinkDocumentsToInventoryDocument(string linkJsonString)
        {
            try
            {
                new AuthHeader(header);
				// Uses the same RequestLinkDocumentsToInventoryDocument shape as
				// RemoveLinkedDocument, so one JSON form serves both.
				RequestLinkDocumentsToInventoryDocument link = JsonConvert.DeserializeObject<RequestLinkDocumentsToInventoryDocument>(linkJsonString);
				
                return WarehouseInventoryMethods.LinkDocumentsToInventoryDocument(link, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->LinkDocumentsToInventoryDocument", header, ShowAllMessages);
                throw ex;
            }
        }
		
        public List<InventoryHead> GetInventoryHeadListForWarehouse(string id_location, string search_text)
        {
            try
            {
                new AuthHeader(header);

                // id_location and search_text stay strings for the helper.
                return WarehouseInventoryMethods.GetInventoryHeadListForWarehouse(id_location, search_text, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetInventoryHeadListForWarehouse", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<SearchInventoryHead> GetInventoryHeadList(string id_inventory_head, string rowCount, string searchText, string action, string idLocation)
        {
            try
            {
                new AuthHeader(header);

                // Five string filters in the order id, row count, search text, action, location.
                return WarehouseInventoryMethods.GetInventoryHeadList(id_inventory_head, rowCount, searchText, action, idLocation, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetInventoryHeadList", header, ShowAllMessages);
                throw ex;
            }
        }

        public InventoryHead InsertInventoryHead(RequestInsertInventoryHead insertInventoryHead)
        {
            try
            {
                new AuthHeader(header);

                // Returns the created InventoryHead rather than a flag.
                return WarehouseInventoryMethods.InsertInventoryHead(insertInventoryHead, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertInventoryHead", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool MergeMultipleInventoryHeads(string mergeInventoryHeadJson)
        {
            try
            {
                new AuthHeader(header);

                // The merge request is parsed after authorization and sent with the caller's user
                // id.
                RequestMergeInventoryHead mergeInventoryHead = JsonConvert.DeserializeObject<RequestMergeInventoryHead>(mergeInventoryHeadJson);

                return WarehouseInventoryMethods.MergeMultipleInventoryHeads(mergeInventoryHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MergeMultipleInventoryHeads", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UnmergeMultipleInventoryHeads(string unmergeInventoryHeadJson)
        {
            try
            {
                new AuthHeader(header);

                // Unmerge reuses RequestMergeInventoryHead as its input shape.
                RequestMergeInventoryHead unmergeInventoryHead = JsonConvert.DeserializeObject<RequestMergeInventoryHead>(unmergeInventoryHeadJson);

                return WarehouseInventoryMethods.UnmergeMultipleInventoryHeads(unmergeInventoryHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UnmergeMultipleInventoryHeads", header, ShowAllMessages);
                throw ex;
            }
        }

        public InventoryHead StartNextInventoryCycle(string inventory_head_id)
        {
            try
            {
                new AuthHeader(header);

                // Returns the head for the next cycle as produced by WarehouseInventoryMethods.
                return WarehouseInventoryMethods.StartNextInventoryCycle(inventory_head_id, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->StartNextInventoryCycle", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ModifyInventoryHead(string inventoryHead)
        {
            try
            {
                // Parsed before authorization, unlike the merge methods above; the update itself
                // goes through UpdateInventoryHead with the user id.
                InventoryHead _inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(inventoryHead);

                new AuthHeader(header);


                return WarehouseInventoryMethods.UpdateInventoryHead(_inventoryHead, header.user_id ,header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ModifyInventoryHead", header, ShowAllMessages);
                throw ex;
            }
        }
		
		
		
		  public List<ResponseInventoryLog> GetInventoryLog(string fromDt, string toDt, string search, string rowCount, string evenType, string wmsNumber)
        {
            try
            {
                new AuthHeader(header);
                // Six string filters, in this order: dates, search, row count, event type, WMS
                // number.
                return WarehouseInventoryMethods.GetInventoryLog(fromDt, toDt, search, rowCount, evenType, wmsNumber, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetInventoryLog", header, ShowAllMessages);
                throw ex;
            }
        }
		
		  public List<ResponseStockTransferLog> GetStockTransferLog(string productCode, string productName, string productSerial, string locationFrom, string locationTo, string fromDt, string toDt, string rowCount, string moveType)
        {
            try
            {
                new AuthHeader(header);
                // Nine string filters passed positionally to WarehouseStockMethods; keep their
                // order in step with the helper.
                return WarehouseStockMethods.GetStockTransferLog(productCode, productName, productSerial, locationFrom, locationTo, fromDt, toDt, rowCount, moveType, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetStockTransferLog", header, ShowAllMessages);
                throw ex;
            }
        }
		
        #endregion

        #region PICKING METHODS
        public PickingHead InsertPickingHead(RequestInsertPickingHead insertPickingHead)
        {
            try
            {
                new AuthHeader(header);
                // Returns the new PickingHead built from the request object.
                return PickingHeadMethods.InsertPickingHead(insertPickingHead, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertPickingHead", header, ShowAllMessages);
                throw ex;
            }

        }

        /// <summary>
        /// Metoda, ki posodobi status dokumenta
        /// </summary>
        /// <param name="updatePickingHead"></param>
        /// <returns></returns>
        public bool UpdatePickingHeadStatus(RequestUpdatePickingHeadStatus updatePickingHead)
        {
                try
                {
                    //A u t h o r i z a t i o n 
                    new AuthHeader(header);
                    // Status update with connection string before user id, the reverse of most
                    // PickingHeadMethods calls.
                    return PickingHeadMethods.UpdatePickingHeadStatus(updatePickingHead, header.connectionString, header.user_id);
                }
                catch (Exception ex)
                {
                    CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingHeadStatus", header, ShowAllMessages);
                    throw ex;
                }
        }

        /// <summary>
        /// Method, ki prične snemanje poziicj naloga
        /// </summary>
        /// <param name="updatePickingHead"></param>
        /// <returns></returns>
        public bool UpdatePickingHead(string updatePickingHead)
        {
                try
                {
                    // Parsed before authorization; the resulting PickingHead and the caller's user
                    // id go to UpdatePickingHead.
                    PickingHead _pickingHead = JsonConvert.DeserializeObject<PickingHead>(updatePickingHead);

                    //A u t h o r i z a t i o n 
                    new AuthHeader(header);

                    return PickingHeadMethods.UpdatePickingHead(_pickingHead, header.user_id, header.connectionString);
                }
                catch (Exception ex)
                {
                    CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingHead", header, ShowAllMessages);
                    throw ex;
                }
        }

        /// <summary>
        /// Method, ki preveri ali je dokument že povezan z drugim dokumentom
        /// </summary>
        /// <param name="id_picking_head"></param>
        /// <returns></returns>
        public bool CheckPickingDocumentLinked(string id_picking_head)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Non-numeric id text throws before the check; null becomes 0 through
                // Convert.ToInt32.
                return PickingHeadMethods.CheckPickingDocumentLinked(Convert.ToInt32(id_picking_head), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CheckPickingDocumentLinked", header, ShowAllMessages);
                throw ex;
            }
        }


        /// <summary>
        /// Method, ki spremeni dostavno metodo
        /// </summary>
        /// <param name="updatePickingHead"></param>
        /// <returns></returns>
        public bool UpdatePickingHeadDeliveryMethod(string updatePickingHead)
        {
                try
                {
                    // Same parsing and order as UpdatePickingHead, but only the delivery method
                    // path is called.
                    PickingHead _pickingHead = JsonConvert.DeserializeObject<PickingHead>(updatePickingHead);

                    //A u t h o r i z a t i o n 
                    new AuthHeader(header);

                    return PickingHeadMethods.UpdatePickingHeadDeliveryMethod(_pickingHead, header.user_id, header.connectionString);
                }
                catch (Exception ex)
                {
                    CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingHeadDeliveryMethod", header, ShowAllMessages);
                    throw ex;
                }
        }

        /// <summary>
        /// Metoda, ki posodobi naročilo pri spreminjanju lote leta, SSCC,....
        /// </summary>
        /// <param name="updatePickingHead"></param>
        /// <returns></returns>
        public bool UpdatePickingPosition(string updatePickingHead)
        {
                try
                {
                    // The body must be a full PickingHead in JSON; position changes are read from
                    // it by the helper.
                    PickingHead _pickingHead = JsonConvert.DeserializeObject<PickingHead>(updatePickingHead);

                    //A u t h o r i z a t i o n 
                    new AuthHeader(header);

                    return PickingHeadMethods.UpdatePickingPosition(_pickingHead, header.user_id, header.connectionString);
                }
                catch (Exception ex)
                {
                    CommonFunctions.LogException(ex, "ManagerApi->UpdatePickingPosition", header, ShowAllMessages);
                    throw ex;
                }
        }

        /// <summary>
        /// Metoda, ki posodobi document pri spreminjanju lote leta, SSCC,....
        /// </summary>
        /// <param name="updateDocumentHead"></param>
        /// <returns></returns>
        public bool UpdateDocumentHead(string updateDocumentHead)
        {
            try
            {
                // Parsed before authorization into a DocumentHead, then passed with the user id.
                DocumentHead _documentHead = JsonConvert.DeserializeObject<DocumentHead>(updateDocumentHead);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                return DocumentHeadMethods.UpdateDocumentHead(_documentHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDocumentHead", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki posodobi document position pri vneselju vrste embalaže
        /// </summary>
        /// <param name="updateDocumentPosition"></param>
        /// <returns></returns>
        public bool UpdateDocumentPosition(string updateDocumentPosition)
        {
            try
            {
                // Position updates also arrive as a whole DocumentHead; the helper reads the
                // positions from it.
                DocumentHead _documentHead = JsonConvert.DeserializeObject<DocumentHead>(updateDocumentPosition);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                return DocumentHeadMethods.UpdateDocumentPosition(_documentHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDocumentPosition", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki uvozi naročilo
        /// </summary>
        /// <param name="importPickingHead"></param>
        /// <returns></returns>
        public int ImportPickingHead(string importPickingHead)
        {
            try
            {
                // Returns an int from ImportPickingHead; the _v2 variant below returns an
                // ImpExchangeProduct instead.
                PickingHead _pickingHead = JsonConvert.DeserializeObject<PickingHead>(importPickingHead);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                return PickingHeadMethods.ImportPickingHead(_pickingHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ImportPickingHead", header, ShowAllMessages);
                throw ex;
            }
        }

        /// <summary>
        /// Metoda, ki uvozi naročilo
        /// </summary>
        /// <param name="importPickingHead"></param>
        /// <returns></returns>
        public ImpExchangeProduct ImportPickingHead_v2(string importPickingHead)
        {
            try
            {
                PickingHead _pickingHead = JsonConvert.DeserializeObject<PickingHead>(importPickingHead);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same input as ImportPickingHead, but failures are logged under the
                // ManagerApi->ImportPickingHead tag as well.
                return PickingHeadMethods.ImportPickingHead_v2(_pickingHead, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ImportPickingHead", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion

        #region DOCUMENT REVERSAL


        public int CreateDocumentReversal(string workerId, string documentHeadId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The only call in this class that passes header.device_id, alongside
                // header.user_id.
                return DocumentReversalMethods.CreateDocumentReversal(Convert.ToInt32(workerId), Convert.ToInt32(documentHeadId), header.user_id, header.device_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CreateDocumentReversal", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion

        #region 31.7.23
        public ResponseCargoListProductOvership GetPickingCargolistOvership(string id_picking_head)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // id_picking_head is converted inline; null gives 0 and malformed text throws.
                return PickingHeadMethods.GetCargoListProductOvership(Convert.ToInt32(id_picking_head), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingCargolistOvership", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion

        #region 25.8.23 Prenos za vsak primer
        public bool TransferInventoryDocumentToActiveStock(string inventory_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Uses the Android InventoryHeadMethods; the id is converted inline before the
                // transfer.
                return WMS.WebService.Android.BusinessLogic.InventoryHeadMethods.TransferInventoryDocumentToActiveStock(Convert.ToInt32(inventory_head_id), header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->TransferInventoryDocumentToActiveStock", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CloseInventoryDocument(string inventory_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Close and open share OpenCloseInventoryDocument; the InventoryHead.Status value
                // cast to int decides which way the document goes.
                return WMS.WebService.Android.BusinessLogic.InventoryHeadMethods.OpenCloseInventoryDocument(Convert.ToInt32(inventory_head_id), header.user_id, (int)InventoryHead.Status.Closed, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CloseInventoryDocument", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool OpenInventoryDocument(string inventory_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same call as CloseInventoryDocument with Status.Open instead of Status.Closed.
                return WMS.WebService.Android.BusinessLogic.InventoryHeadMethods.OpenCloseInventoryDocument(Convert.ToInt32(inventory_head_id), header.user_id, (int)InventoryHead.Status.Open, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->OpenInventoryDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ExportInventoryToErp(string inventory_head_id)
        {
            try
            {

                // A null, empty or whitespace-only id returns true straight away, without
                // authorization and without any export.
                if (!string.IsNullOrWhiteSpace(inventory_head_id))
                {
                    //A u t h o r i z a t i o n 
                    new AuthHeader(header);

                    return WMS.WebService.Android.BusinessLogic.InventoryHeadMethods.ExportInventoryToErp(inventory_head_id, header.user_id, header.connectionString);
                }
                else
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Failures are logged under the ManagerApi->CloseInventoryDocument tag.
                CommonFunctions.LogException(ex, "ManagerApi->CloseInventoryDocument", header, ShowAllMessages);
                throw ex;
            }
        }

		// 27.2.2024 - dodana metoda delivery carriers za zaprtje dneva - nova metoda glede na parametre izvede zaprtje dneva
        public string ExecuteCloseWorkDay(string deliveryCarrierSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed after authorization; a body of "null" leaves deliveryCarrierSetting null,
                // and the next line then throws NullReferenceException, which is logged and
                // rethrown.
                DeliveryCarrierSetting deliveryCarrierSetting = JsonConvert.DeserializeObject<DeliveryCarrierSetting>(deliveryCarrierSettingString);

                // Only Id and Delivery_custom_delivery_data_id_list are taken from the parsed
                // setting; the returned string comes straight from OtherMethods.
                return OtherMethods.ExecuteCloseWorkDay(header.connectionString, deliveryCarrierSetting.Id, deliveryCarrierSetting.Delivery_custom_delivery_data_id_list, header.user_id);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ExecuteCloseWorkDay", header, ShowAllMessages);
                throw ex;
            }
        }
		
        public bool NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(string delivery_carrier_setting_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);



                // The carrier setting id stays a string; the connection string is the first
                // argument here.
                return OtherMethods.NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier(header.connectionString, delivery_carrier_setting_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->NoPackagesWereSentSinceLastCloseWorkForSelectedDeliveryCarrier", header, ShowAllMessages);
                throw ex;
            }
        }

        public DocumentDeliveryServices getCheckedDeliveryServices(string document_head_id)
        {
            try
            {
                new AuthHeader(header);

                // Returns the checked delivery services for one document id given as text.
                return DocumentHeadMethods.getCheckedDeliveryServices(document_head_id, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "getCheckedDeliveryServices", header, ShowAllMessages);
                throw ex;
            }

        }


        public List<string> getSupportedServices(string package_type, string id_carrier_service)
        {
            try
            {
                new AuthHeader(header);

                // id_carrier_service is converted inline, so null gives 0 and non-numeric text
                // throws before the lookup.
                return DocumentHeadMethods.getSupportedServices(package_type, Convert.ToInt32(id_carrier_service), header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "getSupportedServices", header, ShowAllMessages);
                throw ex;
            }

        }

       
        public bool updateDocumentDeliveryServices(string document_delivery_services_string)
        {
            try
            {
                new AuthHeader(header);
                // Parsed after authorization into DocumentDeliveryServices, then saved with the
                // connection string only.
                DocumentDeliveryServices document_delivery_services = JsonConvert.DeserializeObject<DocumentDeliveryServices>(document_delivery_services_string);


                return DocumentHeadMethods.updateDocumentDeliveryServices(document_delivery_services, header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "updateDocumentDeliveryServices", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CheckAndSendPackageLabels(string document_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                var pdm = new PackageDeliveryMethods();

                // Uses the boolean variant checkAndSendPackageLabelsBool, whose result becomes
                // this method's answer.
                return pdm.checkAndSendPackageLabelsBool(header.connectionString, Convert.ToInt32(document_head_id), header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CheckAndSendPackageLabels", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool AutomaticPrinting(string document_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                var pdm = new PackageDeliveryMethods();


                // .Result blocks this request until the printing task finishes; an exception
                // inside it arrives wrapped in an AggregateException, which is what gets logged
                // and rethrown.
                return CommonFunctions.automaticPrinting(pdm, Convert.ToInt32(document_head_id), header.user_id, header.connectionString).Result;
            }
            catch (Exception ex)
            {
                // Failures are logged under the ManagerApi->CheckAndSendPackageLabels tag.
                CommonFunctions.LogException(ex, "ManagerApi->CheckAndSendPackageLabels", header, ShowAllMessages);
                throw ex;
            }
        }

		public string GetPdfReport(GetPdfReportData getPdfReportData)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Blocks on Result as well; the returned string is whatever the report task
                // produces.
                return CommonFunctions.getPdfReport(getPdfReportData, header.user_id, header.connectionString).Result;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPdfReport", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ReprintLabels(string document_head_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                var pdm = new PackageDeliveryMethods();

                // The document id is converted inline and passed after the user id.
                return OtherMethods.ReprintLabels(header.connectionString, header.user_id, Convert.ToInt32(document_head_id));
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ReprintLabels", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CancelParcels( string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

				//A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The cancel methods below share this order: the JSON is parsed into
                // RequestCloseParcel before authorization, then the carrier-specific OtherMethods
                // routine is called with connection string, request and user id.
                return OtherMethods.CancelParcels(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CancelParcels", header, ShowAllMessages);
                throw ex;
            }
        }
        // DPD
        public bool CancelParcelsDPD(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                 RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same pattern as CancelParcels, routed to the carrier routine named in this
                // method.
                return OtherMethods.CancelParcelsDPD(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CancelParcelsDPD", header, ShowAllMessages);
                throw ex;
            }
        }

        // GLS AT
        public List<GLSAvstrijaCancelParcelResponse> cancelParcelsGLSAustria(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The only cancel method here that returns a list of per-parcel responses instead
                // of a single boolean.
                return OtherMethods.cancelParcelsGLSAustria(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsGLSAustria", header, ShowAllMessages);
                throw ex;
            }
        }

        // FanCourier
        public bool cancelParcelsFanCourier(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Boolean result from the carrier-specific routine; the request shape is the
                // common RequestCloseParcel.
                return OtherMethods.cancelParcelsFanCourier(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsFanCourier", header, ShowAllMessages);
                throw ex;
            }
        }

        // PPL CZ
        public bool cancelParcelsPplCz(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same parsing and argument order as the other cancel methods.
                return OtherMethods.cancelParcelsPplCz(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsPplCz", header, ShowAllMessages);
                throw ex;
            }
        }

        // DHL
        public bool cancelParcelsDHL(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Forwards to the carrier routine named in the method, with the caller's user id
                // last.
                return OtherMethods.cancelParcelsDHL(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsDHL", header, ShowAllMessages);
                throw ex;
            }
        }

        // Asendia
        public bool cancelParcelsAsendia(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same shared RequestCloseParcel input and boolean result.
                return OtherMethods.cancelParcelsAsendia(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsAsendia", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool cancelParcelsPostaSlovenija(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Carrier-specific cancel with the same argument order as the others.
                return OtherMethods.cancelParcelsPostaSlovenija(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsPostaSlovenija", header, ShowAllMessages);
                throw ex;
            }
        }


        public bool cancelParcelsMelnenia(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same pattern; failures are logged under this method's own tag.
                return OtherMethods.cancelParcelsMelnenia(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsMelnenia", header, ShowAllMessages);
                throw ex;
            }
        }
        
		public bool cancelParcelsInpost(string cancelParcelsString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                RequestCloseParcel requestCloseParcel = JsonConvert.DeserializeObject<RequestCloseParcel>(cancelParcelsString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Last of the cancel variants, identical in shape to the others.
                return OtherMethods.cancelParcelsInpost(header.connectionString, requestCloseParcel, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->cancelParcelsInpost", header, ShowAllMessages);
                throw ex;
            }
        }

		/// <summary>
        /// Method, ki vrne seznam delivery carriers 
        /// </summary>
        /// <returns></returns>
        public List<KeyValuePair<int,string>> GetDeliveryCarriers()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Key-value pairs of carrier id and name as built by OtherMethods.
                return OtherMethods.GetDeliveryCarriers(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryCarriers", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<DeliveryCarrierSetting> GetDeliveryCarriersSettings()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Full setting objects, in contrast to the id-name pairs of GetDeliveryCarriers.
                return OtherMethods.GetDeliveryCarriersSettings(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryCarriersSettings", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<DeliveryCarrierSetting> GetDeliveryCarriersSettingsForCloseWorkDay()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // A separate selection of carrier settings used by the close-work-day flow.
                return OtherMethods.GetDeliveryCarriersSettingsForCloseWorkDay( header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryCarriersSettingsForCloseWorkDay", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<AdditionalServices> GetAdditionalServices(string id_delivery_carrier)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // id_delivery_carrier stays a string and is parsed by the helper.
                return OtherMethods.GetAdditionalServices(id_delivery_carrier, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetAdditionalServices", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PackageTypes> GetPackageTypesPostaSlovenije(string idDeliveryCarrierSetting, string useOnlyEnabledPackageTypesString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Only "1" gives true; "0" or "2" give false, while null throws
                // ArgumentNullException and non-numeric text such as "true" throws
                // FormatException.
                var useOnlyEnabledPackageTypes = int.Parse(useOnlyEnabledPackageTypesString) == 1 ? true : false;
                return OtherMethods.GetPackageTypesPostaSlovenije(idDeliveryCarrierSetting, useOnlyEnabledPackageTypes, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPackageTypesPostaSlovenije", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<PackageTypes> GetActivePackageTypesPostaSlovenije(string idDeliveryCarrierSetting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Active package types only, without the flag taken by
                // GetPackageTypesPostaSlovenije.
                return OtherMethods.GetActivePackageTypesPostaSlovenije(idDeliveryCarrierSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetActivePackageTypesPostaSlovenije", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PackageTypes> GetPackageTypesPPLCZ()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Takes no carrier setting id, unlike the other package-type getters.
                return OtherMethods.GetPackageTypesPPLCZ(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPackageTypesPPLCZ", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PackageTypes> GetPackageTypesDPD(string id_delivery_carrier_setting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The carrier setting id is forwarded as text.
                return OtherMethods.GetPackageTypesDPD(id_delivery_carrier_setting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPackageTypesDPD", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PackageTypes> GetPackageTypesMelnenia(string id_delivery_carrier_setting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same shape as GetPackageTypesDPD for a different carrier.
                return OtherMethods.GetPackageTypesMelnenia(id_delivery_carrier_setting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPackageTypesMelnenia", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SaveService(AdditionalServices serviceData)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Saves one additional service object and returns the helper's flag.
                return OtherMethods.SaveService(serviceData, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SaveService", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SavePackageType(PackageTypes typeData)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Saves one package type object as given.
                return OtherMethods.SavePackageType(typeData, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SavePackageType", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates an existing carrier setting; new ones go through
                // InsertDeliveryCarrierSetting.
                return OtherMethods.UpdateDeliveryCarrierSetting(deliveryCarrierSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDeliveryCarrierSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Inserts the carrier setting object as given.
                return OtherMethods.InsertDeliveryCarrierSetting(deliveryCarrierSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertDeliveryCarrierSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<DeliveryMethod> GetDeliveryMethods()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Returns the delivery methods list; UpdateDeliveryMethod writes entries back.
                return OtherMethods.GetDeliveryMethods(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryMethods", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDeliveryMethod(DeliveryMethod deliveryMethod)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one delivery method with no user id attached.
                return OtherMethods.UpdateDeliveryMethod(deliveryMethod, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDeliveryMethod", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<KeyValuePair<int,string>> GetDeliveryCarrierSettings()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Id-name pairs of carrier settings, separate from GetDeliveryCarriersSettings,
                // which returns full objects.
                return OtherMethods.GetDeliveryCarrierSettings(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryCarrierSettings", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PaymentMethod> GetPaymentMethods()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Payment methods list; UpdatePaymentMethod writes entries back.
                return OtherMethods.GetPaymentMethods(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPaymentMethods", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePaymentMethod(PaymentMethod paymentMethod)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one payment method as given.
                return OtherMethods.UpdatePaymentMethod(paymentMethod, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdatePaymentMethod", header, ShowAllMessages);
                throw ex;
            }
        }
        

        public List<DatabaseSpaceData> GetDatabaseSpaceUsed()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Reads space usage data for the database behind header.connectionString.
                return OtherMethods.GetDatabaseSpaceUsed(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDatabaseSpaceUsed", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<MandatoryVersion> GetMandatoryVersion()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Mandatory version entries as stored in the caller's database.
                return OtherMethods.GetMandatoryVersion(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetMandatoryVersion", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<KomunikatorLog> GetKomunikatorVersion()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Reads the log list that OtherMethods returns under the version name.
                return OtherMethods.GetKomunikatorVersion(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetKomunikatorVersion", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<DeviceLicence> GetDeviceLicences(string licenseStatus)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // licenseStatus is a string filter passed unparsed.
                return OtherMethods.GetDeviceLicences(licenseStatus,header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeviceLicences", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDeviceLicence(DeviceLicence deviceLicence)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one device licence; deletion below also passes the user id.
                return OtherMethods.UpdateDeviceLicence(deviceLicence, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDeviceLicence", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteDeviceLicence(DeviceLicence deviceLicence)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Unlike UpdateDeviceLicence, the caller's user id is passed with the deletion.
                return OtherMethods.DeleteDeviceLicence(deviceLicence, header.connectionString, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeleteDeviceLicence", header, ShowAllMessages);
                throw ex;
            }
        }
        public string GetNextWorkOrder(string documentErpSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

               
                // The ERP setting id is converted inline; null gives 0 and malformed text throws
                // before the number is generated.
                return DocumentHeadMethods.GetNextWorkOrderNumber(Convert.ToInt32(documentErpSettingId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetNextWorkOrder", header, ShowAllMessages);
                throw ex;
            }
        }

        public string GetNextSerialForWorkOrder(string documentErpSettingId, string productId, string workOrder)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Two ids are converted inline while workOrder stays a string.
                return DocumentHeadMethods.GetNextSerialForWorkOrder(Convert.ToInt32(documentErpSettingId), Convert.ToInt32(productId), workOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetNextSerialForWorkOrder", header, ShowAllMessages);
                throw ex;
            }
        }

        public Product GetProductForWorkOrder(string documentErpSettingId, string workOrder)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Calls the helper as it is spelled, GetProuctForWorkOrder, with the converted ERP
                // setting id and the work order text.
                return DocumentHeadMethods.GetProuctForWorkOrder(Convert.ToInt32(documentErpSettingId), workOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetProductForWorkOrder", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<string> GetDocumentHeadsForWorkOrder(string documentErpSettingId, string workOrder)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // Returns the document head identifiers for the work order as strings.
                return DocumentHeadMethods.GetDocumentHeadsForWorkOrder(Convert.ToInt32(documentErpSettingId), workOrder, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentHeadsForWorkOrder", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SetDefaultLocationForProduct(string inventoryHeadString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed after authorization; the head id and user id are logged before any
                // location is changed.
                InventoryHead _inventoryHead = JsonConvert.DeserializeObject<InventoryHead>(inventoryHeadString);

                Log.Information($"SetDefaultLocationForProduct - Inventory head ID: {_inventoryHead.Id}, Worker ID: {header.user_id}, Nastavljanje privzetih lokacij");

                // A null position list skips all work and leads to the false return below.
                if (_inventoryHead.InventoryPositionList != null)
                {

                    foreach (InventoryPosition position in _inventoryHead.InventoryPositionList)
                    {
                        // One call per position, each with its own product, location and inventory
                        // head id from the position rather than from the head.
                        WMS.WebService.Android.BusinessLogic.LocationMethods.SetDefaultLocationForProduct(position.Product_id, position.Location_id, position.Id_inventory_head, header.user_id, header.connectionString);

                    }

                    // One log entry is written for the inventory head of the first position; an
                    // empty list passes the null check but throws ArgumentOutOfRangeException on
                    // [0], which is logged and rethrown.
                    CommonFunctions.InventoryHeadLog(header.connectionString, null, _inventoryHead.InventoryPositionList[0].Id_inventory_head, (int)CommonFunctions.AndroidLogInventoryHeadActions.OnDocumentHeadPositionScrolled, header.user_id, "SetDefaultLocationForProduct -> konec nastavljanja privzete lokacije", 1);
                    return true;
                }

                // Returned only when the position list is null.
                return false;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "SetDefaultLocationForProduct", header, ShowAllMessages);
                throw ex;
            }
        }


        public PickingImportSetting GetPickingImportSetting(string picking_import_setting_id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                return OrderMethods.GetPickingImportSetting(Convert.ToInt32(picking_import_setting_id), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPickingImportSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public int MergePickingImportSetting(RequestPickingImportSetting rpis)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                // Uses rpis.workerId from the request body, not header.user_id, as the worker for
                // the merge.
                return OrderMethods.MergePickingImportSetting(rpis.workerId, rpis.pickingImportSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MergePickingImportSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponsePickingImportSettingSearch> SearchPickingImportSetting(string offset, string limit, string documentTypeId, string searchText)
        {
            try
            {
                new AuthHeader(header);
                // offset and limit stay strings, so paging values are parsed by OrderMethods.
                return OrderMethods.SearchPickingImportSetting(offset, limit, documentTypeId, searchText, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SearchPickingImportSetting", header, ShowAllMessages);
                throw ex;
            }
        }
        // Nastavitve menu -> izbrani zavihek -> GET zadnji čas modifikacija in timer delay 
        public WMS.Domain.Internal.ApiLastModifyAndTimerDelay GetApiLastModifyAndTimerDelay()
        {
            try
            {
                new AuthHeader(header);
                // Reads the last modification time and timer delay through OtherMethods.
                return OtherMethods.GetApiLastModifyAndTimerDelay( header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetApiLastModifyAndTimerDelay", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool MergeApiLastModifyAndTimerDelay(WMS.Domain.Internal.ApiLastModifyAndTimerDelay lastModify)
        {
            try
            {
                new AuthHeader(header);
                // Saves the object with the caller's user id; connection string comes first here.
                return OtherMethods.MergeApiLastModifyAndTimerDelay(header.connectionString, lastModify, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->MergeApiLastModifyAndTimerDelay", header, ShowAllMessages);
                throw ex;
            }
        }


        public bool ShrinkDatabase()
       {
            try
            {
                new AuthHeader(header);

                // Runs the shrink through DatabaseAdministration with the caller's user id.
                return DatabaseAdministration.ShrinkDatabase(header.connectionString, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ShrinkDatabase", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool RebuildIndexesInDatabase()
        {
            try
            {
                new AuthHeader(header);

                // Index rebuild through DatabaseAdministration, with the same arguments as
                // ShrinkDatabase.
                return DatabaseAdministration.RebuildIndexesInDatabase(header.connectionString, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->RebuildIndexesInDatabase", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ProcedureData> GetProceduresList()
        {
            try
            {
                new AuthHeader(header);

                // The procedure list is read with the caller's user id passed along.
                return OtherMethods.GetProceduresList(header.connectionString, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetProceduresList", header, ShowAllMessages);
                throw ex;
            }
        }


        public string ExecuteProcedure(string requestExecuteProcedureJson)
        {
            try
            {
                new AuthHeader(header);

                // Parsed after authorization; a body of "null" gives a null request.
                RequestExecuteProcedure requestExecuteProcedure =  JsonConvert.DeserializeObject<RequestExecuteProcedure>(requestExecuteProcedureJson);
                // The ?. operators let a null request reach ExecuteProcedure as two null arguments
                // instead of throwing here.
                var requestExecuteProcedureResult = OtherMethods.ExecuteProcedure(header.connectionString, requestExecuteProcedure?.ParamsList, requestExecuteProcedure?.ProcedureName);
                    
                // The result is serialized to JSON, encoded as UTF-8 and returned as Base64, so
                // callers must Base64-decode before parsing; a result serialized as [] comes back
                // as "W10=".
                string jsonString = JsonConvert.SerializeObject(requestExecuteProcedureResult);
                byte[] bytes = Encoding.UTF8.GetBytes(jsonString);
                return Convert.ToBase64String(bytes);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->ExecuteProcedure", header, ShowAllMessages);
                throw ex;
            }
        }
        public Stream ExecuteDapperDashboard(string procName)
        {
            try
            {
                new AuthHeader(header);

                // Reads the query string of the current WCF web request, so this only works inside
                // a WebOperationContext; without one, Current is null and the catch below answers
                // with an error body.
                NameValueCollection queryParameters = WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters;
                Dictionary<string, string> keyval = new Dictionary<string, string>();
                foreach (var key in queryParameters.AllKeys)
                {
                    // The procName parameter itself is left out, compared case-insensitively, so
                    // "ProcName" is skipped too; every other key becomes a procedure parameter.
                    if (!String.Equals(key, "procName", StringComparison.OrdinalIgnoreCase))
                    {
                        // For a repeated key such as a=1&a=2 the NameValueCollection indexer
                        // returns the values joined by commas, so the procedure receives "1,2".
                        keyval[key] = queryParameters[key];
                    }
                }

                // The DataTable from DapperProcedureHelper is serialized by Json.NET into an array
                // of row objects.
                DataTable requestExecuteProcedureResult = WMS.Domain.Manager.Internal.DapperProcedureHelper.ExecuteProcedure(header.connectionString, keyval, procName);
                string jsonString = JsonConvert.SerializeObject(requestExecuteProcedureResult);
                byte[] bytes = Encoding.UTF8.GetBytes(jsonString);

                WebOperationContext.Current.OutgoingResponse.ContentType = "application/json";

                // The JSON bytes are returned as a stream, so WCF writes them unchanged instead of
                // serializing a string.
                return new MemoryStream(bytes);
            }
            catch (Exception ex)
            {
                // Failures, including from authorization, go back to the caller as a JSON body
                // with error and innerError, where innerError is null without an inner exception;
                // nothing is logged or rethrown here.
                string jsonStringException =  JsonConvert.SerializeObject(new { error = ex.Message, innerError = ex.InnerException?.Message});
                byte[] bytesException = Encoding.UTF8.GetBytes(jsonStringException);
                
                return new MemoryStream(bytesException);
            }
        }

        public bool SendEmail(SendEmailData sendEmailData)
        {
            try
            {
                new AuthHeader(header);
                // A new Email instance is created per call and sends with the caller's connection
                // string.
                var emailclass = new WMS.WebService.External.Email();
                return emailclass.SendEmail(sendEmailData, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SendEmail", header, ShowAllMessages);
                throw ex;
            }
        }

        public string GetEmailForDocument(string documentId)
        {
            try
            {
                new AuthHeader(header);
                var emailclass = new WMS.WebService.External.Email();
                // Three sources are appended in order: POD receiver, customer, picking delivery;
                // no separator is added here, so any delimiter between addresses must come from
                // the helpers.
                string emailList = emailclass.getReceiverEmailFromPOD(header.connectionString, documentId);
                emailList+= emailclass.getCustomerEmail(header.connectionString, documentId);
                emailList+= emailclass.getPickingDeliveryEmail(header.connectionString, documentId);
                return emailList;
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailForDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<Scale> GetScales()
        {
            try
            {
                new AuthHeader(header);
                // Scale list from OtherMethods; UpdateScales writes entries back.
                return OtherMethods.GetScales( header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetScales", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ScaleType> GetScaleTypes()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Scale types as a separate list from the scales themselves.
                return OtherMethods.GetScaleTypes(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetScaleTypes", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateScales(Scale scale)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one scale object as given.
                return OtherMethods.UpdateScales(scale, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateScales", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ConversionWeightToProduct> GetConvertWeightToProduct(string scaleId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // scaleId stays a string; the conversions for that scale are read by OtherMethods.
                return OtherMethods.GetConvertWeightToProduct(scaleId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetConvertWeightToProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateConvertWeightToProduct(ConversionWeightToProduct conversionWeightToProduct)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one weight-to-product conversion entry.
                return OtherMethods.UpdateConvertWeightToProduct(conversionWeightToProduct, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateConvertWeightToProduct", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<EmailEventSetting> GetEmailEventSetting()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Email event settings list; UpdateEmailEventSetting writes them back.
                return OtherMethods.GetEmailEventSetting(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<EmailProcedureSetting> GetEmailProcedureSetting()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Failures here are logged under the ManagerApi->GetEmailEventSetting tag, as are
                // the next three procedure-setting methods.
                return OtherMethods.GetEmailProcedureSetting(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateEmailProcedureSetting(string emailProcedureSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Deserializacija ne deluje Reference loop handling
                EmailProcedureSetting emailprocedureSetting = JsonConvert.DeserializeObject<EmailProcedureSetting>(emailProcedureSettingString);
                
                // Parsed after authorization, then saved with the connection string first.
                return OtherMethods.UpdateEmailProcedureSetting(header.connectionString, emailprocedureSetting );
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

		public bool DeleteEmailProcedureSetting(string id)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);


                // id stays a string and goes to the helper after the connection string.
                return OtherMethods.DeleteEmailProcedureSetting(header.connectionString, id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool ExecuteEmailProcedureSettings(string emailProcedureSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Int32.Parse throws on null, unlike Convert.ToInt32 used elsewhere, so a missing
                // id fails here with ArgumentNullException.
                return OtherMethods.ExecuteEmailProcedureSettings(header.connectionString, Int32.Parse(emailProcedureSettingId));
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateEmailEventSetting(string emailEventSettingString)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                EmailEventSetting emailEventSetting = JsonConvert.DeserializeObject<EmailEventSetting>(emailEventSettingString);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed before authorization, then saved with the connection string last.
                return OtherMethods.UpdateEmailEventSetting(emailEventSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateEmailEventSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseDatabaseBackup> GetDatabaseBackupList()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Backup setting list; the update and create methods below take a
                // ResponseDatabaseBackup in JSON.
                return OtherMethods.GetDatabaseBackupList(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDatabaseBackupList", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDatabaseBackupSetting(string responseDatabaseBackup)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                ResponseDatabaseBackup responseDataBackup = JsonConvert.DeserializeObject<ResponseDatabaseBackup>(responseDatabaseBackup);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Same JSON type as CreateDatabaseBackup, but this call only updates the setting.
                return OtherMethods.UpdateDatabaseBackupSetting(responseDataBackup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDatabaseBackupSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseDatabaseBackupLog> GetDatabaseBackupLog(string id_database_backup_setting)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Log entries for one backup setting id given as text.
                return OtherMethods.GetDatabaseBackupLog(id_database_backup_setting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDatabaseBackupLog", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool CreateDatabaseBackup(string responseDatabaseBackup)
        {
            try
            {
                // Deserializacija ne deluje Reference loop handling
                ResponseDatabaseBackup responseDataBackup = JsonConvert.DeserializeObject<ResponseDatabaseBackup>(responseDatabaseBackup);

                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed before authorization, then the backup is requested through OtherMethods.
                return OtherMethods.CreateDatabaseBackup(responseDataBackup, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CreateDatabaseBackup", header, ShowAllMessages);
                throw ex;
            }
        }

		public bool CreateDatabaseBackupKomunikator(string database_backup_id)
        {
            try
            {  
			    //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Takes just the backup id as text, not a full backup object.
                return OtherMethods.CreateDatabaseBackupKomunikator(database_backup_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CreateDatabaseBackupKomunikator", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseProofOfDelivery> GetProofOfDeliveryData(string routePlan, string wmsNumber, string erpNumber, string workerAssignee, string routeDateFrom, string routeDateTo,
            string deliveryDateFrom, string deliveryDateTo, string signatureStatus)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Nine string filters passed positionally to OtherMethods, connection string last.
                return OtherMethods.GetProofOfDeliveryData(routePlan, wmsNumber, erpNumber, workerAssignee, routeDateFrom, routeDateTo, 
                    deliveryDateFrom, deliveryDateTo, signatureStatus, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetProofOfDeliveryData", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseProofOfDelivery> GetProofOfDeliveryDataListForDocumentHead(string idDocumentHead)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Proof-of-delivery records for a single document head id given as text.
                return OtherMethods.GetProofOfDeliveryDataListForDocumentHead(idDocumentHead, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetProofOfDeliveryDataListForDocumentHead", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<PrintTemplateTypes> GetPrintTemplateTypes()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // List of template types; GetPrintTemplateType below reads one by id.
                return OtherMethods.GetPrintTemplateTypes(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrintTemplateTypes", header, ShowAllMessages);
                throw ex;
            }
        }

        public PrintTemplateTypes GetPrintTemplateType(string printTemplateTypeId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Int32.Parse: null throws ArgumentNullException and text like "x" throws
                // FormatException before the lookup.
                return OtherMethods.GetPrintTemplateType(Int32.Parse(printTemplateTypeId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrintTemplateType", header, ShowAllMessages);
                throw ex;
            }
        }

        public PrintTemplate GetDefaultPrintTemplate(string printTemplateTypeId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The default template for a type id, parsed the same strict way.
                return OtherMethods.GetDefaultPrintTemplate( Int32.Parse(printTemplateTypeId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDefaultPrinteTemplate", header, ShowAllMessages);
                throw ex;
            }
        }


        public PrintTemplate GetPrintTemplate(string printTemplateId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // One template by its own id, not by type.
                return OtherMethods.GetPrintTemplate(Int32.Parse(printTemplateId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrintTemplate", header, ShowAllMessages);
                throw ex;
            }
        }

        public string GetGeneratedReport(string documentHeadId, string printTemplateId, string printTemplateTypeId, string linkedInventory)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // All four arguments use Int32.Parse, so none may be null; only linkedInventory
                // "1" gives true, any other integer gives false.
                return OtherMethods.GetGeneratedReport(Int32.Parse(documentHeadId), Int32.Parse(printTemplateId), Int32.Parse(printTemplateTypeId), Int32.Parse(linkedInventory)==1 ? true : false, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetGeneratedReport", header, ShowAllMessages);
                throw ex;
            }
        }

        public PrintTemplate SavePrintTemplate(string requestSaveReportTemplateString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                RequestSaveReportTemplate requestSaveReportTemplate = new RequestSaveReportTemplate();
                requestSaveReportTemplate = JsonConvert.DeserializeObject<RequestSaveReportTemplate>(requestSaveReportTemplateString);
                // Both worker ids are overwritten with the caller's user id, so any worker ids
                // sent in the JSON are replaced; a request without PrintTemplate throws
                // NullReferenceException here.
                requestSaveReportTemplate.PrintTemplate.insert_worker_id = header.user_id;
                requestSaveReportTemplate.PrintTemplate.change_worker_id = header.user_id;

                return OtherMethods.SavePrintTemplate(requestSaveReportTemplate.PrintTemplate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SavePrintTemplate", header, ShowAllMessages);
                throw ex;
            }
        }
        // 23.1.24 v izuzetnih primerih je dopuščeno da se doda več predlog za dokument
        public List<DocumentPrintTemplates> GetPrintTemplateForDocument(string documentErpSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Returns a list, so more than one template can be linked to a document ERP
                // setting.
                return OtherMethods.GetPrintTemplateForDocument(documentErpSettingId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPrintTemplateForDocument", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDocumentPrintTemplates( DocumentPrintTemplates documentPrintTemplate)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Updates one document-template link as given.
                return OtherMethods.UpdateDocumentPrintTemplates(documentPrintTemplate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDocumentPrintTemplates", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool InsertDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Inserts all given links in one call.
                return OtherMethods.InsertDocumentPrintTemplates(documentPrintTemplateList, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertDocumentPrintTemplates", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteDocumentPrintTemplates(List<DocumentPrintTemplates> documentPrintTemplateList)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Deletes all given links in one call.
                return OtherMethods.DeleteDocumentPrintTemplates(documentPrintTemplateList, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeleteDocumentPrintTemplates", header, ShowAllMessages);
                throw ex;
            }
        }

        public DashboardTemplate SaveDashboardTemplate(string requestSaveReportTemplateString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                RequestSaveDashboardTemplate requestSaveReportTemplate = new RequestSaveDashboardTemplate();
                requestSaveReportTemplate = JsonConvert.DeserializeObject<RequestSaveDashboardTemplate>(requestSaveReportTemplateString);
                // Same handling as SavePrintTemplate: both worker ids on DashboardTemplate are set
                // to the caller's user id, and a missing DashboardTemplate throws.
                requestSaveReportTemplate.DashboardTemplate.insert_worker_id = header.user_id;
                requestSaveReportTemplate.DashboardTemplate.change_worker_id = header.user_id;

                return OtherMethods.SaveDashboardTemplate(requestSaveReportTemplate.DashboardTemplate, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SaveDashboardTemplate", header, ShowAllMessages);
                throw ex;
            }
        }

        public DashboardTemplate GetDashboardTemplate(string dashboardTemplateId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Strict Int32.Parse of the id, so null or non-numeric text throws.
                return OtherMethods.GetDashboardTemplate(Int32.Parse(dashboardTemplateId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDashboardTemplate", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<DashboardTemplate> GetDashboardList()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                // All dashboard templates from the caller's database.
                return OtherMethods.GetDashboardList(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDashboardList", header, ShowAllMessages);
                throw ex;
            }
        }
		
        public List<DashboardTemplateLink> GetDashboardTemplateLinks()
        {
            try
            {
                new AuthHeader(header);
                // Template links as stored; SaveDashboardTemplateLinks writes the list back.
                return OtherMethods.GetDashboardTemplateLinks(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDashboardTemplateLinks", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool SaveDashboardTemplateLinks(string jsonLinks)
        {
            try
            {

                new AuthHeader(header);
                List<DashboardTemplateLink> linksList;

                // Parsed after authorization; a body of "null" gives a null list passed on as is.
                linksList = JsonConvert.DeserializeObject<List<DashboardTemplateLink>>(jsonLinks);
                return OtherMethods.SaveDashboardTemplateLinks(linksList, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->SaveDashboardTemplateLinks", header, ShowAllMessages);
                // A bare throw rethrows while keeping the original stack trace.
                throw;
            }
        }

        public BarcodeParser GetBarcodeParser(string barcodeParserId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // barcodeParserId stays a string for the helper.
                return OtherMethods.GetBarcodeParser(barcodeParserId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetBarcodeParser", header, ShowAllMessages);
                throw ex;
            }
        }


        public List<HardReservations> GetHardReservations(string productCode, string warehouseId, string numberOfRows)
        {
            try
            {
                new AuthHeader(header);

                // Three string filters for hard reservations; numberOfRows is parsed in
                // WarehouseStockMethods.
                return WarehouseStockMethods.GetHardReservations(productCode, warehouseId, numberOfRows, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetHardReservations", header, ShowAllMessages);
                throw ex;
            }
        }

        #region POST PROCESS SETTING
        public List<FinalScreenSetting> GetUnlinkedFinalScreenSettings(string documentErpSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Final screen settings not yet linked to the given ERP setting; the linked ones
                // come from the next method.
                return DocumentSettingMethods.GetUnlinkedFinalScreenSettings(documentErpSettingId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetUnlinkedFinalScreenSettings", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<FinalScreenSetting> GetLinkedFinalScreenSettings(string documentErpSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Counterpart of GetUnlinkedFinalScreenSettings for settings already linked.
                return DocumentSettingMethods.GetLinkedFinalScreenSettings(documentErpSettingId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetLinkedFinalScreenSettings", header, ShowAllMessages);
                throw ex;
            }
        }

        public int InsertIntoDocumentErpSettingFinalScreenSettingLink(string finalScreenSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Deserializacija ne deluje Reference loop handling
                FinalScreenSetting finalScreenSetting = JsonConvert.DeserializeObject<FinalScreenSetting>(finalScreenSettingString);

                // Returns an int from the insert, not a flag.
                return DocumentSettingMethods.InsertIntoDocumentErpSettingFinalScreenSettingLink(finalScreenSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertIntoDocumentErpSettingFinalScreenSettingLink", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeleteFromDocumentErpSettingFinalScreenSettingLink(string finalScreenSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Deserializacija ne deluje Reference loop handling
                FinalScreenSetting finalScreenSetting = JsonConvert.DeserializeObject<FinalScreenSetting>(finalScreenSettingString);

                // Removes the link described by the parsed setting.
                return DocumentSettingMethods.DeleteFromDocumentErpSettingFinalScreenSettingLink(finalScreenSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeleteFromDocumentErpSettingFinalScreenSettingLink", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdateDocumentErpSettingFinalScreenSettingLink(string finalScreenSettingListString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Deserializacija ne deluje Reference loop handling
                List<FinalScreenSetting> finalScreenSettingList = JsonConvert.DeserializeObject<List<FinalScreenSetting>>(finalScreenSettingListString);

                // Updates a whole list of links in one call.
                return DocumentSettingMethods.UpdateDocumentErpSettingFinalScreenSettingLink(finalScreenSettingList, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateDocumentErpSettingFinalScreenSettingLink", header, ShowAllMessages);
                throw ex;
            }
        }
        #endregion

        public bool DeleteCourierLabelsOlderThanNoDays(int numberOfDays)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);
                var pdm = new PackageDeliveryMethods();

                // Only the day count and user id are passed; no connection string from header
                // reaches deleteCourierLabelsOlderThanNoDays_v2, and failures are logged under the
                // ManagerApi->CheckAndSendPackageLabels tag.
                return pdm.deleteCourierLabelsOlderThanNoDays_v2(numberOfDays, header.user_id);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->CheckAndSendPackageLabels", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<FilterSetting> GetFilterSettings(string documentErpSettingId)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Filter settings for one ERP setting id given as text.
                return DocumentSettingMethods.getFilterSettings(documentErpSettingId, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetFilterSettings", header, ShowAllMessages);
                throw ex;
            }
        }
        public bool UpdateFilterSetting(string filterSettingString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Parsed after authorization, then saved with the connection string only.
                FilterSetting filterSetting = JsonConvert.DeserializeObject<FilterSetting>(filterSettingString);

                return DocumentSettingMethods.updateFilterSetting(filterSetting, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdateFilterSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponsePresetTitle> GetPresetTitleData()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Preset titles are read for the calling user, whose id comes from header.
                return DocumentSettingMethods.getPresetTitleData(header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetPresetTitleData", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool InsertPresetTitle(string presetTitleString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                ResponsePresetTitle presetTitle = JsonConvert.DeserializeObject<ResponsePresetTitle>(presetTitleString);

                // Inserts the parsed title with the caller's user id.
                return DocumentSettingMethods.insertPresetTitle(presetTitle, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->InsertPresetTitle", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool UpdatePresetTitle(string presetTitleString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                ResponsePresetTitle presetTitle = JsonConvert.DeserializeObject<ResponsePresetTitle>(presetTitleString);

                // Updates the parsed title with the caller's user id.
                return DocumentSettingMethods.updatePresetTitle(presetTitle, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->UpdatePresetTitle", header, ShowAllMessages);
                throw ex;
            }
        }

        public bool DeletePresetTitle(string presetTitleString)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                List<ResponsePresetTitle> presetTitleList = JsonConvert.DeserializeObject<List<ResponsePresetTitle>>(presetTitleString);

                // Deletion takes a list, so several titles can be removed in one call.
                return DocumentSettingMethods.deletePresetTitle(presetTitleList, header.user_id, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->DeletePresetTitle", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<DocumentSignature> GetDocumentSignature(int idDocumentHead)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // idDocumentHead is already an int, so no conversion can fail here.
                return OtherMethods.GetDocumentSignatureForDocumentHead(idDocumentHead, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentSignature", header, ShowAllMessages);
                throw ex;
            }
        }
        public List<PackageImage> GetPackageImage(int idDocumentHead)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Package images for a document; failures are logged under the
                // ManagerApi->GetDocumentSignature tag.
                return OtherMethods.GetPackageImage(idDocumentHead, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDocumentSignature", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<DeliveryCustomDeliveryData> GetDeliveryCustomDeliveryDataForDeliveryCarrierSetting(string deliveryCarrierSettingId, string useDepartments)
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // The carrier setting id is parsed strictly, so null throws; useDepartments null
                // gives false and otherwise must be "true" or "false".
                return OtherMethods.GetDeliveryCustomDeliveryDataForDeliveryCarrierSetting( Int32.Parse(deliveryCarrierSettingId), useDepartments != null ?  bool.Parse(useDepartments) : false, header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetDeliveryCustomDeliveryDataForDeliveryCarrierSetting", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<EventType> GetEventTypesList()
        {
            try
            {
                //A u t h o r i z a t i o n 
                new AuthHeader(header);

                // Event types list from the caller's database, with no filters.
                return OtherMethods.GetEventTypesList(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ManagerApi->GetEventTypesList", header, ShowAllMessages);
                throw ex;
            }
        }
    }
    #endregion
}
