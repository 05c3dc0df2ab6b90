/*
 * Shared static helpers for the web service, for SQL Server work and for small conversions. Most
 * methods take a caller-owned SqlCommand, overwrite its CommandText and Parameters, and run one
 * statement, so a caller must set its own text and parameters again after any call. The rest open
 * and dispose their own connection from a connection string. Documents are numbered in a fixed
 * order: a transaction id, the next WMS head number, the insert, then the counter update, all on
 * one command. Many methods log failures through Serilog and return a default value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Xml.Schema;
using Newtonsoft.Json;
using WMS.Domain;
using WMS.Domain.Android.Internal;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Response;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.Contracts;
using WMS.WebService.Manager.DatabaseClasses;

namespace WMS.WebService.SupportClasses
{
    public static partial class CommonFunctions
    {
        #region ENUM

        /// <summary>
        /// Maps each public static member of the type to its constant value through reflection. For
        /// an enum with A = 1 and B = 2 it returns {"A": 1, "B": 2}. Every member found is cast to
        /// FieldInfo, so the type may expose only constant fields. Any other public static member,
        /// such as a property or method, fails the cast, and the catch rethrows the failure as a
        /// plain Exception.
        /// </summary>
        public static Dictionary<string, int> GetEnumMembersAndValues(Type targetClass)
        {

            Dictionary<string, int> enums = new Dictionary<string, int>();

            try
            {

                // Static|Public leaves out instance members, so an enum's hidden instance field
                // value__ is not picked up, while each declared enum value, being a public static
                // literal field, is.
                MemberInfo[] members = targetClass.GetMembers(BindingFlags.Static | BindingFlags.Public);

                for (int i = 0; i < members.Length; i++)
                {
                    // GetRawConstantValue returns the underlying value without boxing it as the
                    // enum type. Convert.ToInt32 throws OverflowException for a constant outside
                    // the int range, such as 3000000000 in a long-based enum, and the catch below
                    // rewraps that too.
                    enums.Add(members[i].Name, Convert.ToInt32(((FieldInfo)members[i]).GetRawConstantValue()));
                }

                return enums;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack trace are not
                // passed on.
                throw new Exception("Exception in GetEnumMembersAndValues: " + ex.Message);
            }

        }

        #endregion

        #region PARSING

        /// <summary>
        /// Function parses JSON string to object
        /// </summary>
        /// <typeparam name="T">Object to which to parse JSON to</typeparam>
        /// <param name="json">JSON string</param>
        /// <returns></returns>
        public static T JSONDeserialize<T>(string json)
        {
            // Activator.CreateInstance needs T to be a value type or to have a public
            // parameterless constructor. The instance only supplies the runtime type for the
            // serializer and is then replaced by the deserialized object.
            T obj = Activator.CreateInstance<T>();
            // DataContractJsonSerializer reads from a stream, so the text is turned into UTF-8
            // bytes first. A null json throws ArgumentNullException here.
            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            // The serializer is built for the runtime type of the temporary instance, which for a
            // non-null T equals typeof(T). That type must follow data contract rules.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            // Malformed JSON or a shape mismatch throws out of this method, since nothing here
            // catches it.
            obj = (T)serializer.ReadObject(ms);
            ms.Close();


            return obj;
        }

        /// <summary>
        /// Funkcija ki zamenja default encoding (od Windowsa) v UTF8
        /// </summary>
        /// <param name="value">Vhodna vrednost s katero se izvaja UTF8 Default concersion</param>
        /// <returns></returns>
        public static string ConvertToUTF8EncodingString(string value)
        {
            // Encodes the string with the default code page, then decodes those bytes as UTF-8.
            // This reverses text whose UTF-8 bytes were decoded with the default code page, for
            // example two single-byte characters that together form the UTF-8 bytes of "š" become
            // "š" again. It works only if the code page maps each of those bytes. When
            // Encoding.Default is the same object as Encoding.UTF8, or the value is null, the
            // input is returned as is.
            if (value != null && Encoding.Default != Encoding.UTF8)
                return Encoding.UTF8.GetString(Encoding.Default.GetBytes(value));
            return value;

        }

        /// <summary>
        /// Funkcija ki slike encoding (UTF8) v default (od Windowsa)
        /// </summary>
        /// <param name="value">Vhodna vrednost s katero se izvaja UTF8 Default concersion</param>
        /// <returns></returns>
        public static string ConvertToDefaultEncodingString(string value)
        {
            // The inverse of ConvertToUTF8EncodingString: encodes as UTF-8 and decodes with the
            // default code page, so "š" becomes two single-byte characters. Passing that result
            // through ConvertToUTF8EncodingString restores the input only when the code page maps
            // every byte produced.
            if (value != null && Encoding.Default != Encoding.UTF8)
                return Encoding.Default.GetString(Encoding.UTF8.GetBytes(value));
            return value;

        }

        #endregion

        #region VAŠA DOCUMENTS

        /// <summary>
        /// Funcion to get the next transaction
        /// it is used when inserting new records in the database
        /// </summary>
        /// <returns></returns>
        public static long GetTransactionId(int userId, SqlCommand command)
        {
            // Runs a stored procedure with the worker id and takes column 0 of its first row as
            // the new transaction id. Callers pass that id to inserts on the same command.
            command.CommandText = "leoss_get_tid";
            command.CommandType = System.Data.CommandType.StoredProcedure;

            // Parameters are cleared because the command is shared, and leftover parameters from
            // the caller's last statement would be sent to the procedure.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@Worker", userId);
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Switches the shared command back to Text while the reader is still open. Without
                // this, the next plain SQL a caller sets would be run as a procedure name.
                command.CommandType = System.Data.CommandType.Text;
                if (reader.Read())
                    return Convert.ToInt64(reader[0]);
                // An empty result gives no usable id, so the method throws instead of returning 0.
                throw new Exception("CommonFunctions->GenerateNewTransactionId: Failed to get transaction ID.");
            }
        }

        /// <summary>
        /// Builds the next WMS document number from the setting's counter and mask, but does not
        /// store it. The caller must call updateLastWmsHeadNumber afterwards on the same command.
        /// Otherwise the next request reads the same counter and gets the same number. Returns null
        /// when no setting row has the given id.
        /// </summary>
        public static string getNextWmsHeadNumber(int document_erp_setting_id, SqlCommand command)
        {
            string newWmsHeadNumber = null;
            // UPDLOCK takes an update lock on the setting row that lasts until the surrounding
            // transaction ends. Inside a transaction, a second caller's read of the same row waits
            // until the first caller has updated the counter and committed. Outside a transaction
            // the lock ends with the statement.
            command.CommandText = " SELECT last_used_wms_num, wms_mask FROM document_erp_setting WITH (updlock) " +
                                  " LEFT JOIN document_type ON document_type.id = document_erp_setting.id_document_type " +
                                  " WHERE document_erp_setting.id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_erp_setting_id);

            using (SqlDataReader dr = command.ExecuteReader())
            {
                if (dr.Read())
                {
                    // A NULL last_used_wms_num makes Convert.ToInt32 throw InvalidCastException.
                    int next_wms_num = Convert.ToInt32(dr["last_used_wms_num"]) + 1;
                    // The mask is uppercased so lowercase x placeholders count as well. This also
                    // uppercases the letters of the prefix. A NULL mask becomes an empty string.
                    string wms_mask = dr["wms_mask"].ToString().ToUpper();
                    // The number of X characters sets the minimum digit count. Zero X characters
                    // gives the "D0" format, which writes the number without padding.
                    int X_count = wms_mask.Count(f => f == 'X');
                    // Worked example: mask "ab-XXXXX" and last_used_wms_num 41 give "AB-XXXXX", 5
                    // X characters, prefix "AB-" and 42 formatted "D5", so "AB-00042". Every X is
                    // removed wherever it stands, and the number is always appended at the end. A
                    // number longer than the padding keeps all its digits, so 123456 gives
                    // "AB-123456".
                    newWmsHeadNumber = wms_mask.Replace("X", "") + next_wms_num.ToString("D" + X_count);
                }
            }

            return newWmsHeadNumber;
        }

        public static void updateLastWmsHeadNumber(int document_erp_setting_id, SqlCommand command)
        {
            // Increments in SQL rather than writing the value computed in getNextWmsHeadNumber.
            // The stored value still matches that number because the UPDLOCK from the read held
            // the row in the same transaction. An unknown id updates zero rows and raises no
            // error.
            command.CommandText = " UPDATE document_erp_setting SET last_used_wms_num = last_used_wms_num + 1 WHERE id = @id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", document_erp_setting_id);

            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the product type id of a product and throws when the product does not exist or
        /// has no type.
        /// </summary>
        public static int GetProductType(int product_id, SqlCommand command)
        {
            // With an inner JOIN, a product without a type yields no row, so ExecuteScalar returns
            // null. NOLOCK lets this read see uncommitted rows rather than wait on locks.
            command.CommandText = "SELECT pt.id \r\n                                    FROM product_type pt WITH (NOLOCK)\r\n                                    JOIN product p WITH (NOLOCK) ON p.id_product_type = pt.id \r\n                                    WHERE p.id = @product_id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_id", product_id);
            object result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
                return Convert.ToInt32(result);
            throw new Exception("CommonFunctions->GetProductType: Failed to get Product type.");
        }

        /// <summary>
        /// Metoda, ki vrne Bookkeeping type izdelka.
        /// </summary>
        /// <param name="command">SQL command</param>
        /// <param name="product_id">ProductId</param>
        /// <returns></returns>
        public static int GetBookkeepingType(SqlCommand command, int product_id)
        {
            // Same shape as GetProductType, but without NOLOCK hints, so this read waits on locked
            // rows. It takes the command as its first argument.
            command.CommandText = "SELECT bt.id FROM bookkeeping_type bt " +
                " JOIN product p ON p.id_bookkeeping_type = bt.id " +
                " WHERE p.id = @product_id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_id", product_id);
            object result = command.ExecuteScalar();
            if (result != null && result != DBNull.Value)
                return Convert.ToInt32(result);

            throw new Exception("CommonFunctions->GetBookkeepingType: Failed to get Bookkeeping type.");
        }

        /// <summary>
        /// Writes the exception to the event log every time, then decides whether to end the
        /// request. A BusinessLogicException, a SqlException, or any exception when showAllMessages
        /// is true is turned into an HTTP 500 fault. Any other exception returns normally after
        /// logging, and the caller continues. A BusinessLogicException only wrapped as the inner
        /// exception triggers the fault only when showAllMessages is true.
        /// </summary>
        public static void LogException(Exception exNapaka, string location, AuthHeaderDomain authHeader, bool showAllMessages)
        {
            WebService.Android.DatabaseClasses.DbCommEventLog.WriteToLog(location, exNapaka, authHeader);

            if (exNapaka is BusinessLogicException || exNapaka is SqlException || showAllMessages)
            {
                // The two arguments to CustomHTTPErrorDetail are chosen by exception kind. For SQL
                // errors the first error's message from the Errors collection is paired with the
                // full exception message. For a wrapped business error, the inner message is
                // paired with the outer one.
                CustomHTTPErrorDetail detail;
                if (exNapaka is SqlException)                                          // neposredna napaka baze
                    detail = new CustomHTTPErrorDetail(((SqlException)exNapaka).Errors[0].Message, exNapaka.Message);
                else if (exNapaka.InnerException is BusinessLogicException)            // uporaba biznis napake
                    detail = new CustomHTTPErrorDetail(exNapaka.InnerException.Message, exNapaka.Message);
                else                                                                   // uporaba inner napake, sicer outer napake
                    detail = new CustomHTTPErrorDetail(exNapaka.Message, exNapaka.InnerException != null ? exNapaka.InnerException.Message : null);

                // WebFaultException makes the WCF REST layer send the detail object as the
                // response body with status 500, instead of a generic service fault.
                throw new System.ServiceModel.Web.WebFaultException<CustomHTTPErrorDetail>(detail, System.Net.HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Reads the "CloudEntryPoint" connection string from the application's Web.config. It
        /// checks for the entry's presence first, so a missing entry leads to the exception below
        /// rather than to a null reference.
        /// </summary>
        public static string GetMasterRoutingDBConnectionString()
        {
            System.Configuration.Configuration webConfigApp = WebConfigurationManager.OpenWebConfiguration("~/");
            System.Configuration.ConnectionStringsSection connStringsSection = (System.Configuration.ConnectionStringsSection)webConfigApp.GetSection("connectionStrings");
            string masterDB = "";
            bool exist = false;
            for (int i = 0; i < connStringsSection.ConnectionStrings.Count; i++)
            {
                // The presence test compares uppercased names, so any casing of the entry name
                // counts as present.
                if (connStringsSection.ConnectionStrings[i].Name.ToUpper() == "CLOUDENTRYPOINT")
                {
                    exist = true;
                    break;
                }
            }
            if (exist)
            {

                // UnprotectSection decrypts only this in-memory configuration object. Nothing here
                // calls Save, so the file on disk stays as it is.
                if (connStringsSection.SectionInformation.IsProtected)
                {
                    connStringsSection.SectionInformation.UnprotectSection();
                    masterDB = connStringsSection.ConnectionStrings["CloudEntryPoint"].ConnectionString; //READ DATABASE CONNECTION STRING (UNPROTECTED)
                }
                else
                {
                    masterDB = connStringsSection.ConnectionStrings["CloudEntryPoint"].ConnectionString;
                }
            }

            // A missing entry and an entry whose connection string is empty both end in the
            // exception below.
            if (masterDB != "")
                return masterDB;
            else
                throw new Exception("Routing table connection string not found in Web.Config!");
        }

        /// <summary>
        /// Returns null (if it is null) or trimed string (if it is not empty otherwise return null)
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns></returns>
        public static string getStringOrNullIfEmpty(string value)
        {
            // Examples: null gives null, "   " gives null, and "  abc " gives "abc".
            if (value == null)
                return null;
            return !String.IsNullOrEmpty(value.Trim()) ? value.Trim() : null;
        }

        /// <summary>
        /// Returns DateTime parsed/conerted from string in yyyy-MM-dd format or null if value is null
        /// </summary>
        /// <param name="value">String value of date in yyyy-MM-dd format</param>
        /// <returns></returns>
        public static DateTime? getDateTimeOrNullIfEmpty(string value)
        {
            // Only null maps to null. An empty or whitespace string reaches ParseExact and throws
            // FormatException. The text must match yyyy-MM-dd exactly, with two-digit month and
            // day. The null provider makes ParseExact use the current culture.
            if (value == null)
                return null;
            return DateTime.ParseExact(value, "yyyy-MM-dd", null);
        }

        /// <summary>
        /// Returns Boolean value from string value (true if string is "true" nonCaseSensitive, otherwise false)
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns></returns>
        public static bool getBoolean(string value)
        {
            // Examples: " True " and "TRUE" give true; "1", "yes" and null give false.
            if (value == null)
                return false;
            return value.Trim().ToUpper() == "TRUE";
        }

        /// <summary>
        /// Method for sorting data table
        /// </summary>
        /// <param name="dt">Src data table</param>
        /// <param name="colName">Column (colName)</param>
        /// <param name="direction">Sort direction (ASC/DESC)</param>
        /// <returns></returns>
        public static System.Data.DataTable resort(System.Data.DataTable dt, string colName, string direction)
        {
            // The column name and direction are joined into a DataView sort expression, so
            // "amount" and "DESC" give "amount DESC". An empty direction sorts ascending, and an
            // unknown column throws. ToTable copies the rows into a new table in sorted order. The
            // Sort setting stays on the input table's DefaultView.
            dt.DefaultView.Sort = colName + " " + direction;
            dt = dt.DefaultView.ToTable();
            return dt;
        }

        /// <summary>
        /// Lists products whose amount on a cargo-list picking head exceeds the amount ordered on
        /// matching finished orders. The check runs only when the cargo list's document setting
        /// turns it on. The method reads the document type and ERP order link type, looks up the
        /// root locations, and picks one of two matching queries. Each row it returns names a
        /// product whose cargo amount is larger than its matched ordered amount.
        /// </summary>
        public static ResponseCargoListProductOvership GetCargoListProductOvership(SqlCommand command, int cargoListPickingHeadId)
        {
            ResponseCargoListProductOvership responseCargoListProductOvership = new ResponseCargoListProductOvership();

            int id_document_type = 0;
            CARGO_ERP_ORDER_LINK_TYPE cargo_erp_order_link_type = CARGO_ERP_ORDER_LINK_TYPE.READ_FROM_SETTINGS;

            // The WHERE clause filters on document_setting columns, so a picking head without that
            // setting yields no row, and ExecuteScalar returns null.
            command.CommandText = " SELECT document_setting.int_value FROM picking_head " +
                                     " LEFT JOIN document_setting ON document_setting.id_document_erp_setting = picking_head.id_document_erp_setting " +
                                     " WHERE picking_head.id = @picking_head_id AND document_setting.id_setting_type = @id_setting_type";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", cargoListPickingHeadId);
            command.Parameters.AddWithValue("@id_setting_type", (int)GeneralSettingTypesWithEnum.CHECK_CARGOLIST_PRODUCT_OVERSHIP);

            object INeedCargolistProductOvership = command.ExecuteScalar();
            // The (int) unbox needs int_value to come back as an SQL int. A null, a missing row,
            // or 0 all mean the check is off.
            if (INeedCargolistProductOvership == null || INeedCargolistProductOvership == DBNull.Value || (int)INeedCargolistProductOvership == 0)
            {
                responseCargoListProductOvership.checkCargolistProductOvership = 0;
                // When the check is off or not set, callers receive null rather than a response
                // object.
                return null;
            }

            responseCargoListProductOvership.checkCargolistProductOvership = (int)INeedCargolistProductOvership;
            

            // The inner JOIN drops a picking head without an ERP setting. The defaults then stay:
            // document type 0 and the READ_FROM_SETTINGS link type. COALESCE turns a NULL link
            // type into 0.
            command.CommandText = "SELECT document_erp_setting.id_document_type, COALESCE(picking_head.cargo_erp_order_link_type, 0) cargo_erp_order_link_type FROM picking_head \r\n" +
                                     " JOIN document_erp_setting ON picking_head.id_document_erp_setting = document_erp_setting.id \r\n" +
                                     " WHERE picking_head.id = @picking_head_id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", cargoListPickingHeadId);
            using (SqlDataReader dr = command.ExecuteReader())
            {
                if (dr.Read())
                {
                    id_document_type = DbCommHelper.GetIntFromReader(dr, "id_document_type");
                    CARGO_ERP_ORDER_LINK_TYPE dbCargoLinkTypeErpOrder = (CARGO_ERP_ORDER_LINK_TYPE)DbCommHelper.GetIntFromReader(dr, "cargo_erp_order_link_type");
                    // A stored value that is not a defined enum member, for example 99, is
                    // ignored, and the READ_FROM_SETTINGS default is kept.
                    if (Enum.IsDefined(typeof(CARGO_ERP_ORDER_LINK_TYPE), dbCargoLinkTypeErpOrder))
                        cargo_erp_order_link_type = dbCargoLinkTypeErpOrder;
                }
            }

            
            DbCommPosition dbPos = new DbCommPosition();

            // The lookup receives the shared command, so it runs before the overship query text
            // and parameters are set below.
            CargoRootLocations cargoRootLocations = dbPos.getPickingDocumentRootLocationId(command, cargoListPickingHeadId);
            // NO_MATCH_OVERSIP_CONTROL skips the check and returns without overship rows, and any
            // enum value not listed here keeps the previous SELECT, so ExecuteReader below runs
            // with whatever text is current.
            switch (cargo_erp_order_link_type)
            {
                // Sums expected amounts per product on this cargo list and on finished orders of
                // the same customer. Those orders must have the chosen document type, must not
                // already be linked to a document, and must sit at the same root location. Rows
                // are kept only where the cargo sum is larger. Example: cargo 10 and orders 8
                // gives a row; 8 and 8 gives none; a product with no order counts 0 ordered, so
                // any positive cargo amount is reported.
                case CARGO_ERP_ORDER_LINK_TYPE.READ_FROM_SETTINGS:
                    // Picking cargo lists are matched to orders by source location
                    // (id_location_from), and all other types by target location (id_location_to).
                    // This follows the same test on id_document_type as the parameters below.
                    command.CommandText = "SELECT CargoList.id_product, product.name, product.code, COALESCE(CargoList.Amount, 0) CargoListAmount, COALESCE(Ordered.Amount, 0) OrderedAmount FROM\r\n" +
                                    "( \r\n" +
                                    "   SELECT picking_position.id_product, SUM(COALESCE(picking_position_detail.expected_amount, 0)) as Amount FROM picking_head \r\n" +
                                    "   LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id \r\n" +
                                    "   LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id \r\n" +
                                    "   WHERE picking_head.id = @picking_head_id \r\n" +
                                    "   GROUP BY id_product \r\n" +
                                    ") AS CargoList \r\n" +
                                    "LEFT JOIN  \r\n" +
                                    "( \r\n" +
                                    "   SELECT picking_position.id_product, SUM(COALESCE(picking_position_detail.expected_amount, 0)) AS Amount FROM picking_head  \r\n" +
                                    "   LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id \r\n" +
	                                "   LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id \r\n" +
                                    "   LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_head.id_document_erp_setting \r\n" +
	                                "   LEFT JOIN picking_head_link ON picking_head_link.id_picking_head = picking_head.id \r\n" +
                                    "   WHERE id_customer = (SELECT id_customer FROM picking_head where id = @picking_head_id) \r\n" +
                                    "         AND picking_head_link.id is NULL\r\n" +
                                    "         AND picking_head.id <> @picking_head_id \r\n" +
                                    "         AND document_erp_setting.id_document_type = @id_document_type \r\n" +
                                    "         AND picking_head.id_status = @id_status \r\n" +
                                                  (id_document_type == (int)DocumentTypes.DOCUMENT_PICKING ? " AND picking_head.id_location_from = @id_root_location " : " AND picking_head.id_location_to = @id_root_location ") +
                                    "   GROUP BY id_product \r\n" +
                                    ") AS Ordered ON CargoList.id_product = Ordered.id_product \r\n" +
                                    "LEFT JOIN product ON product.id = CargoList.id_product \r\n" +
                                    "WHERE COALESCE(CargoList.Amount, 0) > COALESCE(Ordered.Amount, 0)";
                    break;
                case CARGO_ERP_ORDER_LINK_TYPE.NO_MATCH_OVERSIP_CONTROL:
                    command.CommandText = "";
                    return responseCargoListProductOvership;
                // Matches at position level instead of per product. Each cargo position's ERP
                // document number must equal an order head's erp_head, and positions pair by ERP
                // position number. Sums are grouped per position, so the same product on two
                // positions is compared twice, once per position. A position without a matching
                // order counts as 0 ordered.
                case CARGO_ERP_ORDER_LINK_TYPE.LINK_POSITION:
                    command.CommandText = "\r\n" +
                            "SELECT CargoList.id_product, product.name, product.code, CargoList.erp_position_number, CargoList.erp_document_number, COALESCE(CargoList.Amount, 0) CargoListAmount, COALESCE(Ordered.Amount, 0) OrderedAmount FROM \r\n" +
                            "(  \r\n" +
                            "   SELECT picking_position.id_product, SUM(COALESCE(picking_position_detail.expected_amount, 0)) as Amount, picking_position.erp_position_number, picking_position.erp_document_number FROM picking_head  \r\n" +
                            "   LEFT JOIN picking_position ON picking_position.id_picking_head = picking_head.id  \r\n" +
                            "   LEFT JOIN picking_position_detail ON picking_position_detail.id_picking_position = picking_position.id  \r\n" +
                            "   WHERE picking_head.id = @picking_head_id  \r\n" +
                            "   GROUP BY id_product, picking_position.id, erp_position_number, erp_document_number  \r\n" +
                            ") AS CargoList  \r\n" +
                            "LEFT JOIN   \r\n" +
                            "(  \r\n" +
                            "   SELECT OrderPosition.id_product, SUM(COALESCE(OrderDetail.expected_amount, 0)) AS Amount, OrderPosition.erp_position_number, OrderHead.erp_head OrderErpHead FROM picking_position CargoPosition   \r\n" +
                            "   LEFT JOIN picking_head OrderHead ON OrderHead.erp_head = CargoPosition.erp_document_number \r\n" +
                            "   LEFT JOIN picking_position OrderPosition ON OrderPosition.id_picking_head = OrderHead.id AND OrderPosition.erp_position_number = CargoPosition.erp_position_number  \r\n" +
                            "   LEFT JOIN picking_position_detail OrderDetail ON OrderDetail.id_picking_position = OrderPosition.id  \r\n" +
                            "   LEFT JOIN document_erp_setting ON document_erp_setting.id = OrderHead.id_document_erp_setting  \r\n" +
                            "   WHERE id_customer = (SELECT id_customer FROM picking_head where id = @picking_head_id)  \r\n" +
                            "         AND CargoPosition.id_picking_head = @picking_head_id  \r\n" +
                            "         AND document_erp_setting.id_document_type = @id_document_type  \r\n" +
                            "         AND OrderHead.id_status = @id_status  \r\n" +
                                           (id_document_type == (int)DocumentTypes.DOCUMENT_PICKING ? " AND OrderHead.id_location_from = @id_root_location " : " AND OrderHead.id_location_to = @id_root_location ") +
                            "   GROUP BY OrderPosition.id_product, OrderPosition.id, OrderPosition.erp_position_number, OrderHead.erp_head  \r\n" +
                            ") AS Ordered ON CargoList.id_product = Ordered.id_product AND CargoList.erp_position_number = Ordered.erp_position_number AND CargoList.erp_document_number = Ordered.OrderErpHead\r\n" +
                            "LEFT JOIN product ON product.id = CargoList.id_product \r\n" +
                            "WHERE COALESCE(CargoList.Amount, 0) > COALESCE(Ordered.Amount, 0)";

                    break;
            }

            // Parameters are set after the switch because both query texts use the same four
            // names.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", cargoListPickingHeadId);
            // The order document type is chosen from the cargo list's own type: one fixed id for
            // picking cargo lists and the other for all other types. The root location follows the
            // same rule: source for picking, target otherwise.
            command.Parameters.AddWithValue("@id_document_type", (id_document_type == (int)DocumentTypes.DOCUMENT_PICKING ? 31 : 32));
            command.Parameters.AddWithValue("@id_root_location", (id_document_type == (int)DocumentTypes.DOCUMENT_PICKING ? cargoRootLocations.id_root_location_from : cargoRootLocations.id_root_location_to));
            command.Parameters.AddWithValue("@id_status", DocumentStatusEnum.WB_STATUS_FINISHED);

            // For a link type that has no case in the switch, this runs whatever text the command
            // last held.
            using (SqlDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    // The list is created on the first row only, so an enabled check with no
                    // overship returns a response whose list is null, not empty.
                    if (responseCargoListProductOvership.cargoListProductOvership == null)
                        responseCargoListProductOvership.cargoListProductOvership = new List<CargoListProductOvership>();

                    // Only product id, code, name and the two amounts are copied. The ERP number
                    // columns of the position query are not read.
                    responseCargoListProductOvership.cargoListProductOvership.Add(new CargoListProductOvership()
                    { 
                         id_product = DbCommHelper.GetIntFromReader(dr, "id_product"),
                         product_code = DbCommHelper.GetStringFromReader(dr, "code"),
                         product_name = DbCommHelper.GetStringFromReader(dr, "name"), 
                         cargo_list_amount = DbCommHelper.GetDecimalFromReader(dr, "CargoListAmount"),
                         ordered_amount = DbCommHelper.GetDecimalFromReader(dr, "OrderedAmount")
                    });

                }
            }

            return responseCargoListProductOvership;
        }

        /// <summary>
        /// Returns the first general_setting_hidden row with the given name, or null when there is
        /// none. With duplicate names, which row comes first is not fixed, because there is no
        /// ORDER BY.
        /// </summary>
        public static ResponseGeneralSettingHidden GetGeneralSettingHiddenEntry(SqlCommand command, string settingName)
        {
            command.CommandText = " SELECT name, int_value, string_value, decimal_value FROM general_setting_hidden " +
                                    " WHERE name = @name ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@name", settingName);

            // The loop returns on its first row, so it acts as a single Read.
            using (SqlDataReader dr = command.ExecuteReader())
            {
                while (dr.Read())
                {
                    return new ResponseGeneralSettingHidden
                    {
                        Name = DbCommHelper.GetStringFromReader(dr, "name"), 
                        Int_value = DbCommHelper.GetIntFromReader(dr, "int_value"), 
                        String_value = DbCommHelper.GetStringFromReader(dr, "string_value"),
                        Decimal_value = DbCommHelper.GetDecimalFromReader(dr, "decimal_value")
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Reads one document setting of the given type in one of two modes. When command is null
        /// and connectionString is set, it opens and disposes its own connection. When command is
        /// set, it runs on the caller's command and overwrites its text. With both null it returns
        /// null without any query. A document head id takes priority over an ERP setting id.
        /// Passing neither id, with a command or connection, leaves an empty query text, and
        /// ExecuteReader rejects it with InvalidOperationException.
        /// </summary>
        public static ResponseDocumentSetting GetDocumentSetting(SqlCommand command, string connectionString, int? id_document_erp_setting = null, int? id_document_head = null, bool inventory = false, int id_setting_type = 0)
        {
            Serilog.Log.Verbose($"GetDocumentSetting -> id_document_head {id_document_head}, id_document_erp_setting {id_document_erp_setting}, id_setting_type {id_setting_type}");

            if (command == null && connectionString != null)
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();

                    // Assigning to the parameter affects only this method's copy; the caller's
                    // variable is untouched.
                    using (command = new SqlCommand("", conn))
                    {
                        PrepareSqlCommandForDocumentSetting(command, id_document_head, id_document_erp_setting, inventory, id_setting_type);

                        using (SqlDataReader dr = command.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                return new ResponseDocumentSetting
                                {
                                    Id_document_erp_setting = DbCommHelper.GetIntFromReader(dr, "id_document_erp_setting"),
                                    Id_setting_type = DbCommHelper.GetIntFromReader(dr, "id_setting_type"),
                                    Int_value = DbCommHelper.GetIntNullableFromReader(dr, "int_value"),
                                    String_value = DbCommHelper.GetStringFromReader(dr, "string_value"),
                                    Decimal_value = DbCommHelper.GetDecimalFromReader(dr, "decimal_value")
                                };
                            }
                        }
                        // No matching row gives null; callers use ?.Int_value to treat that as
                        // "not set".
                        return null;
                    }
                }
            }
            else if (command != null)
            {
                PrepareSqlCommandForDocumentSetting(command, id_document_head, id_document_erp_setting, inventory, id_setting_type);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        return new ResponseDocumentSetting
                        {
                            Id_document_erp_setting = DbCommHelper.GetIntFromReader(dr, "id_document_erp_setting"),
                            Id_setting_type = DbCommHelper.GetIntFromReader(dr, "id_setting_type"),
                            Int_value = DbCommHelper.GetIntNullableFromReader(dr, "int_value"),
                            String_value = DbCommHelper.GetStringFromReader(dr, "string_value"),
                            Decimal_value = DbCommHelper.GetDecimalFromReader(dr, "decimal_value")
                        };
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Writes the query text for GetDocumentSetting into the command. With a head id it
        /// resolves the setting through the head's ERP setting. With only an ERP setting id it
        /// filters document_setting directly. With neither it clears the text and parameters.
        /// </summary>
        private static void PrepareSqlCommandForDocumentSetting(SqlCommand command, int? id_document_head, int? id_document_erp_setting, bool inventory, int id_setting_type)
        {
            if (id_document_head != null)
            {
                // The head table comes from the inventory flag only, never from input, so there
                // are two fixed texts. With inventory true it joins inventory_head and filters
                // inventory_head.id; otherwise it uses document_head. The WHERE clause on the head
                // id removes rows that the LEFT JOINs left unmatched.
                command.CommandText = "SELECT document_setting.id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value \r\n" +
                                        $"FROM document_setting WITH (NOLOCK)\r\n" +
                                        "LEFT JOIN document_erp_setting WITH (NOLOCK) ON document_setting.id_document_erp_setting = document_erp_setting.id\r\n" +
                                        $"LEFT JOIN " + (inventory ? "inventory_head WITH (NOLOCK) ON inventory_head.id_document_erp_setting " : "document_head WITH (NOLOCK) ON document_head.id_document_erp_setting ") + " = document_erp_setting.id \r\n" +
                                        $"WHERE " + (inventory ? " inventory_head.id " : " document_head.id ") + " = @id_document_head AND id_setting_type = @id_setting_type";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                command.Parameters.AddWithValue("@id_setting_type", id_setting_type);
            }
            else if (id_document_erp_setting != null)
            {
                command.CommandText = "SELECT id_document_erp_setting, id_setting_type, int_value, string_value, decimal_value \r\n" +
                                        $"FROM document_setting WITH (NOLOCK)\r\n" +
                                        $"WHERE id_document_erp_setting = @id_document_erp_setting AND id_setting_type = @id_setting_type ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_erp_setting", id_document_erp_setting);
                command.Parameters.AddWithValue("@id_setting_type", id_setting_type);
            }
            else
            {
                command.CommandText = "";
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Returns the ERP order link type of the picking head linked to a document head. It gives
        /// READ_FROM_SETTINGS when no link or no picking head exists. Unlike
        /// GetCargoListProductOvership, it does not check the stored value against the enum, so an
        /// undefined number is returned as that enum value.
        /// </summary>
        public static CARGO_ERP_ORDER_LINK_TYPE getCargoErpOrderLinkTypeForDocument(SqlCommand command, int id_document_head)
        {
            CARGO_ERP_ORDER_LINK_TYPE eCargoErpOrderLink = CARGO_ERP_ORDER_LINK_TYPE.READ_FROM_SETTINGS;

            command.CommandText = "SELECT picking_head.id FROM picking_head_link \r\n" +
                                    "LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head \r\n" +
                                    "WHERE \r\n" +
                                    "id_document_head = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);

            // With several links, ExecuteScalar takes the first row's column, and the order is not
            // fixed. A link whose picking head is gone yields DBNull and takes the early return.
            object result = command.ExecuteScalar();
            if (result == null || result == DBNull.Value)
            {
                return eCargoErpOrderLink;
            }

            // COALESCE maps a NULL link type to 0 before the cast.
            command.CommandText = "SELECT COALESCE(picking_head.cargo_erp_order_link_type, 0) cargo_erp_order_link_type FROM picking_head \r\n" +
                                    " WHERE picking_head.id = @picking_head_id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@picking_head_id", result);

            using (SqlDataReader dr = command.ExecuteReader())
            {
                if (dr.Read())
                {
                    eCargoErpOrderLink = (CARGO_ERP_ORDER_LINK_TYPE)DbCommHelper.GetIntFromReader(dr, "cargo_erp_order_link_type");
                }
            }
            
            return eCargoErpOrderLink;
        }

        /// <summary>
        /// Decides whether a label is generated for a document from its GENERATE_LABEL_CHECK
        /// setting. Value 1 means yes. Value 2 means yes only when the customer has an invoicing
        /// method and the related hidden setting is on. Any other value, or no setting row, means
        /// no. The head id arrives as a string and is sent as a text parameter, so SQL Server
        /// converts it when comparing. A non-numeric id makes that conversion fail and throws.
        /// </summary>
        public static bool GenerateLabelCheck(string connectionString, string document_head_id)
        {
            int int_value = -1;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("", connection))
                {
                    command.CommandText = "SELECT int_value\r\n" +
                                        $"FROM document_head\r\n" +
                                        $"LEFT JOIN document_setting ON document_setting.id_document_erp_setting = document_head.id_document_erp_setting\r\n" +
                                        $"WHERE document_head.id = @document_head_id AND id_setting_type = @id_setting_type";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@document_head_id", document_head_id);
                    command.Parameters.AddWithValue("@id_setting_type", (int)GeneralSettingTypesWithEnum.GENERATE_LABEL_CHECK);

                    using (SqlDataReader dr = command.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            int_value = DbCommHelper.GetIntFromReader(dr, "int_value");
                        }
                    }
                }
            }

            if (int_value == 1)
            {
                return true;
            }
            else if (int_value == 2)
            {
                // Opens a second connection of its own; the first one is already closed here.
                if (CheckIfCustomerHasInvoicingMethod(connectionString, document_head_id))
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the picking head's CHECK_NEGATIVE_AMOUNT_ON_POSITION setting is
        /// 1. A missing setting, any other value, or any error gives false; errors are logged, not
        /// thrown.
        /// </summary>
        public static bool CheckIfNegativeAmountAllowedOnPosition(SqlCommand command, string picking_head_id)
        {
            try
            {
                int int_value = -1;

                command.CommandText = "SELECT int_value\r\n" +
                                    $"FROM picking_head\r\n" +
                                    $"LEFT JOIN document_setting ON document_setting.id_document_erp_setting = picking_head.id_document_erp_setting\r\n" +
                                    $"WHERE picking_head.id = @picking_head_id AND id_setting_type = @id_setting_type";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@picking_head_id", picking_head_id);
                command.Parameters.AddWithValue("@id_setting_type", (int)GeneralSettingTypesWithEnum.CHECK_NEGATIVE_AMOUNT_ON_POSITION);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        int_value = DbCommHelper.GetIntFromReader(dr, "int_value");
                    }
                }

                if (int_value == 1)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("CheckIfNegativeAmountAllowedOnPosition - napaka:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// True only when the hidden setting INVOICING_METHOD_PREVENTS_CREATION_OF_RECEIPT has int
        /// value 1 and the document's customer has a non-empty invoicing method. Both lookups share
        /// one connection.
        /// </summary>
        public static bool CheckIfCustomerHasInvoicingMethod(string connectionString, string document_head_id)
        {
            string invoicing_method = "";
            // This object is replaced by the lookup result, which can be null. The ?. test below
            // treats a missing setting as off.
            ResponseGeneralSettingHidden invoicing_method_prevent = new ResponseGeneralSettingHidden();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand("", connection))
                {
                    command.CommandText = $"SELECT customer.invoicing_method\r\n" +
                                        $"FROM document_head\r\n" +
                                        $"LEFT JOIN customer ON customer.id = document_head.id_customer\r\n" +
                                        $"WHERE document_head.id = @document_head_id";

                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@document_head_id", document_head_id);

                    using (SqlDataReader dr = command.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            invoicing_method = DbCommHelper.GetStringFromReader(dr, "invoicing_method");
                        }
                    }

                    // Reuses the command after the first reader is disposed; a reader still open
                    // would block a second statement on the same connection.
                    invoicing_method_prevent = GetGeneralSettingHiddenEntry(command, "INVOICING_METHOD_PREVENTS_CREATION_OF_RECEIPT");
                }
            }

            if (invoicing_method_prevent?.Int_value == 1 && !string.IsNullOrEmpty(invoicing_method))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps a document type id to the name of the product column that holds the expiration
        /// length to check. One group of ids maps to the receiving column and another to the
        /// issuing column. A null or unlisted id, such as 0, returns an empty string.
        /// </summary>
        public static string getObservedProductExpirationColumn(int? documentTypeId)
        {
            switch (documentTypeId)
            {
                case 2:
                case 12:
                case 17:
                case 18:
                case 32:
                    return "due_date_expiration_length_receive";
                case 1:
                case 3:
                case 11:
                case 13:
                case 16:
                case 19:
                case 31:
                    return "due_date_expiration_length_issue";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Appends one inventory_head_log row with the server's GETDATE() as time. It returns true
        /// only when the insert ran. A non-positive head id returns false with no write. It prefers
        /// the caller's command, which keeps the insert in the caller's transaction, over a fresh
        /// connection. Insert errors are logged and give false.
        /// </summary>
        public static bool InventoryHeadLog(string connectionString, SqlCommand command, int idInventoryHead, int idEventType, int idWorker, string message, int? customerMessage = null)
        {
            if (idInventoryHead <= 0)
            {
                return false;
            }

            if(command != null)
            {
                try
                {
                    command.CommandText = "INSERT INTO inventory_head_log (id_inventory_head, id_event_type, date_time, id_worker, message, customer_message)\r\n" +
                                            "VALUES (@id_inventory_head, @id_event_type, GETDATE(), @id_worker, @message, @customer_message)";

                    command.Parameters.Clear();

                    command.Parameters.AddWithValue("@id_inventory_head", idInventoryHead);
                    command.Parameters.AddWithValue("@id_event_type", idEventType);
                    command.Parameters.AddWithValue("@id_worker", idWorker);
                    command.Parameters.AddWithValue("@message", message);
                    // AddWithValue with a null value leaves the parameter unsent, and SQL Server
                    // then reports it as missing. A null message is therefore passed as
                    // DBNull.Value.
                    command.Parameters.AddWithValue("@customer_message", customerMessage != null ? customerMessage : (object)DBNull.Value);

                    command.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("InventoryHeadLog - command - napaka:" + ex.Message);
                }
            }
            else if (connectionString != null)
            {
                // The fallback path owns its connection and command, and the using blocks close
                // them on every exit.
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand simpleCommand = new SqlCommand("", connection))
                    {
                        // Open is outside the try, so a failure to connect throws to the caller
                        // instead of returning false.
                        connection.Open();

                        try
                        {
                            simpleCommand.CommandText = "INSERT INTO inventory_head_log (id_inventory_head, id_event_type, date_time, id_worker, message, customer_message)\r\n" +
                                                            "VALUES (@id_inventory_head, @id_event_type, GETDATE(), @id_worker, @message, @customer_message)";

                            simpleCommand.Parameters.Clear();

                            simpleCommand.Parameters.AddWithValue("@id_inventory_head", idInventoryHead);
                            simpleCommand.Parameters.AddWithValue("@id_event_type", idEventType);
                            simpleCommand.Parameters.AddWithValue("@id_worker", idWorker);
                            simpleCommand.Parameters.AddWithValue("@message", message);
                            simpleCommand.Parameters.AddWithValue("@customer_message", customerMessage != null ? customerMessage : (object)DBNull.Value);

                            simpleCommand.ExecuteNonQuery();
                            return true;
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error("InventoryHeadLog - connectionString - napaka:" + ex.Message);
                        }
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Appends one location_move_log row with GETDATE() as move date and returns true once it
        /// is written. A non-positive product id returns false with no write. The caller's command
        /// is preferred over a fresh connection, and insert errors are logged and give false.
        /// </summary>
        public static bool LocationMoveLog(string connectionString, SqlCommand command, int idProduct, string idProductSerial, decimal amount, int idLocationFrom, int idLocationTo, int idWorker, int idMoveType)
        {
            if (idProduct <= 0)
            {
                return false;
            }

            if (command != null)
            {
                try
                {

                    command.CommandText = "INSERT INTO location_move_log (id_product, product_serial, amount, id_location_from, id_location_to, id_worker, move_date, id_move_type)\r\n" +
                                            "VALUES (@id_product, @product_serial, @amount, @id_location_from, @id_location_to, @id_worker, GETDATE(), @id_move_type)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", idProduct);
                    // A null serial is sent as DBNull.Value, because a null parameter value would
                    // count as not supplied.
                    command.Parameters.AddWithValue("@product_serial", idProductSerial == null ? DBNull.Value : (object)idProductSerial);
                    command.Parameters.AddWithValue("@amount", amount);
                    command.Parameters.AddWithValue("@id_location_from", idLocationFrom);
                    command.Parameters.AddWithValue("@id_location_to", idLocationTo);
                    command.Parameters.AddWithValue("@id_worker", idWorker);
                    command.Parameters.AddWithValue("@id_move_type", idMoveType);

                    command.ExecuteNonQuery();

                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error("LocationMoveLog - command - napaka:" + ex.Message);
                }
            }
            else if (connectionString != null)
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand simpleCommand = new SqlCommand("", connection))
                    {
                        // Open is outside the try, so a connection failure propagates instead of
                        // returning false.
                        connection.Open();

                        try
                        {

                            simpleCommand.CommandText = "INSERT INTO location_move_log (id_product, product_serial, amount, id_location_from, id_location_to, id_worker, move_date, id_move_type)\r\n" +
                                                    "VALUES (@id_product, @product_serial, @amount, @id_location_from, @id_location_to, @id_worker, GETDATE(), @id_move_type)";
                            simpleCommand.Parameters.Clear();
                            simpleCommand.Parameters.AddWithValue("@id_product", idProduct);
                            simpleCommand.Parameters.AddWithValue("@product_serial", idProductSerial == null ? DBNull.Value : (object)idProductSerial);
                            simpleCommand.Parameters.AddWithValue("@amount", amount);
                            simpleCommand.Parameters.AddWithValue("@id_location_from", idLocationFrom);
                            simpleCommand.Parameters.AddWithValue("@id_location_to", idLocationTo);
                            simpleCommand.Parameters.AddWithValue("@id_worker", idWorker);
                            simpleCommand.Parameters.AddWithValue("@id_move_type", idMoveType);

                            simpleCommand.ExecuteNonQuery();

                            return true;
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error("LocationMoveLog - connectionString - napaka:" + ex.Message);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Total weight of a document: product weight times detail amount, summed over details with
        /// a positive amount. Example: 2.5 × 4 plus a NULL weight × 3 gives 10. The method has no
        /// await, so it runs synchronously and returns a task that is already complete. Errors are
        /// logged and give null.
        /// </summary>
        public static async Task<decimal?> getDocumentHeadWeight(int documentHeadId, SqlCommand command)
        {
            try
            {
                // The amount filter in the WHERE clause drops heads without details, since a NULL
                // amount fails "> 0". SUM over no rows still returns one row with NULL.
                command.CommandText = "SELECT SUM((COALESCE(product.weight, 0) * COALESCE(dpd.amount, 0))) total_weight\r\n" +
                                        "FROM document_head dh WITH(NOLOCK) \r\n" +
                                        "LEFT JOIN document_position dp WITH(NOLOCK) ON dp.id_document_head = dh.id\r\n" +
                                        "LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id\r\n" +
                                        "LEFT JOIN product WITH(NOLOCK) ON product.id = dp.id_product\r\n" +
                                        "WHERE dh.id = @documentHeadId AND dpd.amount > 0";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return DbCommHelper.GetDecimalFromReader(reader, "total_weight");
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("getDocumentHeadWeight - napaka: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Same calculation as getDocumentHeadWeight with product volume. Here only the product
        /// table is read with NOLOCK, so locked document rows block the read.
        /// </summary>
        public static async Task<decimal?> getDocumentHeadVolume(int documentHeadId, SqlCommand command)
        {
            try
            {
                command.CommandText = "SELECT SUM((COALESCE(product.volume, 0) * COALESCE(dpd.amount, 0))) total_volume\r\n" +
                                        "FROM document_head dh\r\n" +
                                        "LEFT JOIN document_position dp ON dp.id_document_head = dh.id\r\n" +
                                        "LEFT JOIN document_position_detail dpd ON dpd.id_document_position = dp.id\r\n" +
                                        "LEFT JOIN product WITH(NOLOCK) ON product.id = dp.id_product\r\n" +
                                        "WHERE dh.id = @documentHeadId AND dpd.amount > 0";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        return DbCommHelper.GetDecimalFromReader(reader, "total_volume");
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("getDocumentHeadVolume - napaka: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Prints a document automatically when the document allows WMS printing. It takes the
        /// template id from the document setting and a printer from getWorkerPrinter, then renders
        /// the PDF as base64, saves it under a folder per title and printer, and prints the set
        /// number of copies. It returns true only after printing. It returns false when printing is
        /// off, no printer or template is found, or any step throws; errors are logged as Fatal,
        /// not rethrown.
        /// </summary>
        public static async Task<bool> automaticPrinting(WMS.WebService.External.PackageDeliveryMethods packageDelivery, int documentHeadId, int workerId, string connectionString)
        {
            try
            {
                if (printFromWms(connectionString, documentHeadId))
                {
                    // Called without a command, so GetDocumentSetting opens and closes its own
                    // connection before this method opens its own.
                    int? templateId = GetDocumentSetting(null, connectionString, null, documentHeadId, false, (int)GeneralSettingTypesWithEnum.WMS_AUTOMATIC_PRINTING_FOR_DOCUMENT_TEMPLATE)?.Int_value;

                    using (SqlConnection connection = new SqlConnection(connectionString))
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            connection.Open();

                            // getWorkerPrinter completes synchronously because it has no await.
                            // Reading .Result therefore does not block on pending work.
                            string printerName = getWorkerPrinter(command, documentHeadId).Result;

                            if (!string.IsNullOrEmpty(printerName))
                            {
                                Printer printer = new Printer { Printer_name = printerName };

                                if (templateId != null)
                                {
                                    string pdfTemplate = new DbCommOther().GetGeneratedReportPDF(documentHeadId, (int)templateId, 2, workerId, command).Result;

                                    command.CommandText = "SELECT document_erp_setting.erp_document_type, document_erp_setting.title, document_head.wms_head_number, document_head.erp_head_number\r\n" +
                                                            "FROM document_head\r\n" +
                                                            "LEFT JOIN document_erp_setting ON document_erp_setting.id = document_head.id_document_erp_setting\r\n" +
                                                            "WHERE document_head.id = @document_head_id";
                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@document_head_id", documentHeadId);

                                    string erpType = "";
                                    string title = "";
                                    string erpHead = "";
                                    string wmsHead = "";

                                    using (SqlDataReader reader = command.ExecuteReader())
                                    {
                                        if (reader.Read())
                                        {
                                            erpType = DbCommHelper.GetStringFromReader(reader, "erp_document_type");
                                            title = DbCommHelper.GetStringFromReader(reader, "title");
                                            erpHead = DbCommHelper.GetStringFromReader(reader, "erp_head_number");
                                            wmsHead = DbCommHelper.GetStringFromReader(reader, "wms_head_number");
                                        }
                                    }

                                    // The title falls back to the ERP document type, and the file
                                    // name falls back from the ERP head number to the WMS head
                                    // number.
                                    if (string.IsNullOrEmpty(title))
                                    {
                                        title = erpType;
                                    }
                                    if (string.IsNullOrEmpty(erpHead))
                                    {
                                        erpHead = wmsHead;
                                    }

                                    // Worked example: base folder "labels", title "Delivery",
                                    // printer "P1" and head "12/34 A" give
                                    // labels/Delivery/P1/12_34_A.pdf, with the platform's
                                    // separator.
                                    string fullFilePath = Path.Combine(Properties.Settings.Default.LabelToFilePath, title) + Path.DirectorySeparatorChar;

                                    if (printer != null && !string.IsNullOrEmpty(printer.Printer_name))
                                    {
                                        fullFilePath = fullFilePath + printer.Printer_name + Path.DirectorySeparatorChar;
                                    }

                                    // File.Exists is false for a directory path, so
                                    // CreateDirectory runs each time. It does nothing when the
                                    // folder already exists.
                                    if (!File.Exists(fullFilePath))
                                    {
                                        Directory.CreateDirectory(fullFilePath);
                                    }

                                    // Only double quotes, spaces and slashes are replaced with
                                    // underscores; other characters stay in the file name.
                                    erpHead = erpHead.Replace("\"", "_").Replace(" ", "_").Replace("/", "_");

                                    fullFilePath = fullFilePath + erpHead + ".pdf"; 

                                    Serilog.Log.Information($"automaticPrinting -> DocumentHead ID: {documentHeadId}, shranjeno v {fullFilePath}");

                                    // The report comes back as base64, so it is decoded to bytes
                                    // before saving. The same file is printed for each copy.
                                    packageDelivery.SaveToFile(Convert.FromBase64String(pdfTemplate), fullFilePath);

                                    // Read on this method's command, so the earlier query text is
                                    // overwritten. A missing or negative count becomes 1. A count
                                    // of 0 prints nothing but still returns true.
                                    int? numberOfCopies = GetDocumentSetting(command, null, null, documentHeadId, false, (int)GeneralSettingTypesWithEnum.WMS_DOCUMENT_AUTOMATIC_PRINTING_NUMBER_OF_COPIES)?.Int_value;
                                    if (numberOfCopies == null || numberOfCopies < 0)
                                    {
                                        numberOfCopies = 1; //default
                                    }
                                    for (int i = 0; i < numberOfCopies; i++)
                                    {
                                        packageDelivery.PrintToPdf(documentHeadId, fullFilePath, printer, command);
                                    }

                                    return true;
                                }
                                else
                                {
                                    Serilog.Log.Information($"automaticPrinting -> WMS_GET_PDF_FOR_DOCUMENT_TEMPLATE - DocumentHead ID: {documentHeadId}, template ni nastavljen za avtomatsko tiskanje dobavnic.");
                                }
                            }
                            else
                            {
                                Serilog.Log.Information($"automaticPrinting -> WMS_GET_PDF_FOR_DOCUMENT_PRINTER - DocumentHead ID: {documentHeadId}, tiskalnik ni nastavljen za avtomatsko tiskanje dobavnic.");
                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal($"automaticPrinting -> DocumentHead ID: {documentHeadId}, napaka: {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Picks a printer name for a document. Priority goes to the printer of the worker who
        /// created the document through its transaction. Next comes the document-setting printer,
        /// only when the allow flag is 1. Last comes a printer marked as default. It returns an
        /// empty string when none is found or on error.
        /// </summary>
        public static async Task<string> getWorkerPrinter(SqlCommand command, int documentHeadId)
        {
            //WMS_PRINTER_FOR_DOCUMENT

            try
            {
                command.CommandText = "SELECT worker_printer.name worker_printer, printer_default.name default_printer, document_printer.name document_printer, document_setting_allow_document_printer.int_value allow_document_printer\r\n" +
                                        "FROM document_head\r\n" +
                                        "LEFT JOIN document_setting document_setting_printer ON document_setting_printer.id_document_erp_setting = document_head.id_document_erp_setting \r\n" +
                                        "    AND document_setting_printer.id_setting_type = @id_setting_type_printer_for_document\r\n" +
                                        "LEFT JOIN document_setting document_setting_allow_document_printer ON document_setting_allow_document_printer.id_document_erp_setting = document_head.id_document_erp_setting \r\n" +
                                        "    AND document_setting_allow_document_printer.id_setting_type = @id_setting_type_allow_document_printer\r\n" +
                                        "LEFT JOIN sys_transaction ON sys_transaction.id = document_head.idt\r\n" +
                                        "LEFT JOIN worker ON worker.id = sys_transaction.id_worker\r\n" +
                                        "LEFT JOIN printer document_printer ON document_printer.id = document_setting_printer.int_value\r\n" +
                                        "LEFT JOIN printer worker_printer ON worker_printer.id = worker.id_printer\r\n" +
                                        "LEFT JOIN printer printer_default ON printer_default.is_default = @is_default\r\n" +
                                        "WHERE document_head.id = @id_document_head ";
                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_setting_type_printer_for_document", (int)GeneralSettingTypesWithEnum.WMS_PRINTER_FOR_DOCUMENT);
                // The allow flag is read from document_setting using the id of a hidden-setting
                // enum member.
                command.Parameters.AddWithValue("@id_setting_type_allow_document_printer", (int)GeneralSettingTypesHiddenWithEnum.WMS_PRINTER_FOR_DOCUMENT_ENABLED);
                command.Parameters.AddWithValue("@is_default", 1);
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        string workerPrinter = DbCommHelper.GetStringFromReader(reader, "worker_printer");
                        string documentPrinter = DbCommHelper.GetStringFromReader(reader, "document_printer");
                        string defaultPrinter = DbCommHelper.GetStringFromReader(reader, "default_printer");
                        int allowDocumentPrinter = DbCommHelper.GetIntFromReader(reader, "allow_document_printer");

                        if (!String.IsNullOrWhiteSpace(workerPrinter))
                            return workerPrinter;
                        else if (allowDocumentPrinter == 1 && !String.IsNullOrWhiteSpace(documentPrinter))
                            return documentPrinter;
                        else if (!String.IsNullOrWhiteSpace(defaultPrinter))
                            return defaultPrinter;
                    }
                }
            }
            catch (Exception ex)
            {
                string error = getAllExceptions(ex);
                Serilog.Log.Fatal("getWorkerPrinter - error: " + error);
            }



            return "";
        }

        /// <summary>
        /// Decides whether WMS prints a document. The document's print_wms column wins when set,
        /// and only the value 1 means yes. When it is NULL, the document setting decides the same
        /// way. A missing document or any error gives false, with a log entry.
        /// </summary>
        public static bool printFromWms(string connectionString, int documentHeadId)
        {
            //WMS_GET_PDF_FOR_DOCUMENT
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();

                        command.CommandText = "SELECT print_wms FROM document_head WHERE id = @documentHeadId";

                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                int? printWms = DbCommHelper.GetIntNullableFromReader(reader, "print_wms");

                                if (printWms == null)
                                {
                                    // GetDocumentSetting opens a second connection here while this
                                    // connection's reader is still open.
                                    int? WMS_GET_PDF_FOR_DOCUMENT = GetDocumentSetting(null, connectionString, null, documentHeadId, false, (int)GeneralSettingTypesHiddenWithEnum.WMS_PRINTER_FOR_DOCUMENT_ENABLED)?.Int_value;
                                    if (!(WMS_GET_PDF_FOR_DOCUMENT == 1))
                                        Serilog.Log.Information($"printFromWms -> DocumentHead ID: {documentHeadId}, nastavitev WMS_GET_PDF_FOR_DOCUMENT na dokumentu ni vklopljena.");
                                    return WMS_GET_PDF_FOR_DOCUMENT == 1 ? true : false;
                                }
                                else
                                {
                                    if (printWms != 1)
                                        Serilog.Log.Information($"printFromWms -> DocumentHead ID: {documentHeadId}, print_wms na dokumentu za tisk WMS dokumenta ni 1.");
                                    return printWms == 1 ? true : false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal($"printFromWms -> DocumentHead ID: {documentHeadId}, error: {ex.Message}");
            }

            return false;
        }

        /// <summary>
        /// Returns a base64 PDF of the document, rendered with the default print template found by
        /// getPrintTemplateId. It returns an empty string when anything fails; the error is logged,
        /// not thrown.
        /// </summary>
        public static async Task<string> getPdfReport(GetPdfReportData getPdfReportData, int workerId, string connectionString)
        {
            string report = "";

            try
            {
                // When no default template exists, -1 is passed on to the report generator
                // unchanged.
                int printTemplateId = await getPrintTemplateId(getPdfReportData.DocumentHeadId, workerId, connectionString);

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();

                        DbCommOther dbCommOther = new DbCommOther();

                        report = dbCommOther.GetGeneratedReportPDF(getPdfReportData.DocumentHeadId, printTemplateId, 2, workerId, command).Result;

                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal($"getPdfReport -> DocumentHead ID: {getPdfReportData.DocumentHeadId}, worker ID : {workerId}, napaka: {ex.Message}");
            }

            return report;
        }

        /// <summary>
        /// Returns the id of the first print template with is_default = 1 and a fixed template type
        /// id, or -1 when there is none or on error. The document head and worker ids appear only
        /// in the log message.
        /// </summary>
        public static async Task<int> getPrintTemplateId(int documentHeadId, int workerId, string connectionString)
        {
            int printTemplateId = -1;

            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        connection.Open();

                        command.CommandText = "SELECT id\r\n" +
                                                "FROM print_template\r\n" +
                                                "WHERE is_default = @is_default AND print_template_type_id = @print_template_type_id";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@is_default", 1);
                        command.Parameters.AddWithValue("@print_template_type_id", 2);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                printTemplateId = DbCommHelper.GetIntFromReader(reader, "id");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal($"getPrintTemplateId -> DocumentHead ID: {documentHeadId}, worker ID : {workerId}, napaka: {ex.Message}");
            }

            return printTemplateId;
        }

        /// <summary>
        /// Returns the department names linked to a worker, in no fixed order. On error the names
        /// read so far are returned and the error is logged.
        /// </summary>
        public static List<string> getDepartmentsForWorker(int workerId, SqlCommand command)
        {
            List<string> departmentsForWorker = new List<string>();
            try
            {
                command.CommandText = "SELECT department \r\n" +
                                        "FROM _worker_department_link \r\n" +
                                        "WHERE id_worker = @id_worker";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_worker", workerId);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        departmentsForWorker.Add(DbCommHelper.GetStringFromReader(dr, "department"));
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("getDepartmentsForWorker -> napaka: " + ex.Message);
            }

            return departmentsForWorker;
        }

        /// <summary>
        /// Joins the messages of the inner exceptions, not the outer one, each prefixed with "; ".
        /// Example: outer "A", inner "B", innermost "C" give "; B; C". It stops at the first inner
        /// exception with an empty message, and after 10 levels.
        /// </summary>
        public static string getInnerExceptions(Exception ex)
        {
            string retVal = "";
            try
            {
                int inner_exceptions_limit = 10;
                int inner_exceptions_count = 0;
                while (ex.InnerException != null && !String.IsNullOrEmpty(ex.InnerException.Message) && inner_exceptions_count < inner_exceptions_limit)
                {
                    ex = ex.InnerException;
                    retVal += "; " + ex.Message;
                    inner_exceptions_count += 1;
                }
            }
            catch (Exception exInner)
            {
                Serilog.Log.Error("getInnerExceptions -> napaka: " + exInner.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Like getInnerExceptions but starts with the outer message, so the same chain gives "A;
        /// B; C". A null exception throws NullReferenceException before the try is reached.
        /// </summary>
        public static string getAllExceptions(Exception ex)
        {
            string retVal = ex.Message;
            try
            {
                int inner_exceptions_limit = 10;
                int inner_exceptions_count = 0;
                while (ex.InnerException != null && !String.IsNullOrEmpty(ex.InnerException.Message) && inner_exceptions_count < inner_exceptions_limit)
                {
                    ex = ex.InnerException;
                    retVal += "; " + ex.Message;
                    inner_exceptions_count += 1;
                }
            }
            catch (Exception exInner)
            {
                Serilog.Log.Error("getAllExceptions -> napaka: " + exInner.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Writes one inventory_position_log row with GETDATE() as time. If either input is null,
        /// nothing is written and no error is raised. SQL errors are logged with the full exception
        /// chain and not rethrown.
        /// </summary>
        public static void inventoryPositionLog(WMS.Domain.Android.Response.ResponseInventoryPositionDetail inventoryPositionDetail, WMS.Domain.Android.Request.RequestInventoryPosition requestPosition, int workerId, SqlCommand command)
        {
            try
            {
                if(inventoryPositionDetail != null && requestPosition != null)
                {
                    command.CommandText = "INSERT INTO inventory_position_log (id_inventory_position, id_product, id_product_serial, id_location, amount_change, sum_amount, id_worker, date_time)\r\n" +
                                            "VALUES (@id_inventory_position, @id_product, @id_product_serial, @id_location, @amount_change, @sum_amount, @id_worker, GETDATE())";
                    command.Parameters.Clear();
                    // A detail id of 0 or less falls back to the request's id, then to DB NULL.
                    // Example: detail id 0 and request id 15 store 15; detail id 7 stores 7.
                    command.Parameters.AddWithValue("@id_inventory_position", inventoryPositionDetail.id_inventory_position <= 0 ? requestPosition.id != null ? requestPosition.id : (object)DBNull.Value : inventoryPositionDetail.id_inventory_position);
                    command.Parameters.AddWithValue("@id_product", requestPosition.id_product);
                    command.Parameters.AddWithValue("@id_product_serial", inventoryPositionDetail.id_product_serial != null ? inventoryPositionDetail.id_product_serial : (object)DBNull.Value);
                    // The location falls back from the detail to the request, and a missing sum
                    // amount is stored as 0.
                    command.Parameters.AddWithValue("@id_location", inventoryPositionDetail.id_location != null ? inventoryPositionDetail.id_location : requestPosition.id_location);
                    command.Parameters.AddWithValue("@amount_change", requestPosition.change_amount);
                    command.Parameters.AddWithValue("@sum_amount", inventoryPositionDetail.position_sum_amount != null ? inventoryPositionDetail.position_sum_amount : 0);
                    command.Parameters.AddWithValue("@id_worker", workerId);

                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                string error = getAllExceptions(ex);
                Serilog.Log.Error("inventoryPositionLog -> napaka: " + error);
            }
        }

        /// <summary>
        /// Runs the custom procedure after a document is created, on the caller's command and so
        /// inside any transaction it holds. It returns false after logging when the procedure
        /// fails.
        /// </summary>
        public static bool callCustomProcedureAfterCreateDocument(SqlCommand command, int documentHeadId)
        {
            try
            {
                command.CommandText = "EXEC leoss_custom_AfterCreateDocument @id_document_head";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal("callCustomProcedureAfterCreateDocument - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Same pattern, running the custom procedure after picking head links are created, with
        /// the document head id as its only parameter.
        /// </summary>
        public static bool callCustomProcedureAfterCreatePickingHeadLink(SqlCommand command, int documentHeadId)
        {
            try
            {
                command.CommandText = "EXEC leoss_custom_AfterCreatePickingHeadLink @id_document_head";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", documentHeadId);

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal("leoss_custom_AfterCreatePickingLink - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns the first argument that is not null, empty or whitespace, else "". Example: ("",
        /// "  ", "B", "C") gives "B". An explicit null array throws ArgumentNullException from
        /// ToArray.
        /// </summary>
        public static string getValueByPriority(params string[] stringValues)
        {
            foreach (string value in stringValues.ToArray())
            {
                if (!String.IsNullOrWhiteSpace(value))
                    return value;
            }

            return "";
        }

        /// <summary>
        /// Inclusive band of percentTolerance percent around the expected amount. Example: expected
        /// 200 and 5 give tolerance 10 and range 190 to 210, so 210 passes and 210.01 fails. A
        /// tolerance of 0 accepts only the exact amount.
        /// </summary>
        public static bool isQuantityWithinAllowedDeviation(decimal expectedAmount, decimal newAmount, int percentTolerance)
        {
            decimal tolerance = (expectedAmount * percentTolerance) / 100;
            decimal lowerLimit = expectedAmount - tolerance;
            decimal upperLimit = expectedAmount + tolerance;
            return newAmount >= lowerLimit && newAmount <= upperLimit;
        }

        /// <summary>
        /// Splits a document that covers several picking heads. The first id in the list stays with
        /// the current document. For each remaining picking head, it creates a new open document
        /// from the original's and the picking head's header data and moves that picking head's
        /// link and positions to it. It changes both pickingHeadIdList and
        /// documentHead.documentPositionList in place, and returns the new document ids as strings.
        /// Errors are logged and rethrown, so a surrounding transaction can be rolled back.
        /// </summary>
        public static List<string> createLinkedDocuments(int documentHeadId, SqlCommand command, List<int> pickingHeadIdList, int workerId, DocumentHead documentHead, string defaultNumberOfPackages)
        {
            List<string> linkedDocuments = new List<string>();
            List<string> allPickingHeads = new List<string>();
            WMS.WebService.External.PackageDeliveryMethods packageDelivery = new WMS.WebService.External.PackageDeliveryMethods();
            try
            {
                // Checked once before the loop, so the same package-number rule applies to every
                // new document.
                bool checkIfDocumentHasPackageNumbers = packageDelivery.checkIfDocumentHasPackageNumbers(command, documentHeadId);

                //prvi vnos v picking_head_link se uporabi za update trenutnega document_head
                pickingHeadIdList.RemoveAt(0);
                // An empty list makes RemoveAt(0) throw ArgumentOutOfRangeException, which is
                // logged and rethrown.
                foreach (int pickingHeadId in pickingHeadIdList)
                {
                    PickingHead pickingHead = new DbCommPickingHead().GetPickingHead(command, pickingHeadId);

                    RequestDocumentHead requestDocumentHead = new RequestDocumentHead();
                    requestDocumentHead.picking_head_id = pickingHeadId;
                    requestDocumentHead.worker_id = workerId;
                    requestDocumentHead.document_erp_setting_id = documentHead.document_erp_setting_id;
                    requestDocumentHead.id_location_from = documentHead.location_from?.location_id;
                    requestDocumentHead.id_location_to = documentHead.location_to?.location_id;
                    requestDocumentHead.customer_department_id = pickingHead.customer_department?.customer_id;
                    requestDocumentHead.customer_id = pickingHead.customer_receiver?.customer_id;
                    requestDocumentHead.customer_payer_id = pickingHead.customer_payer?.customer_id;
                    requestDocumentHead.id_delivery_method = documentHead.delivery_method_id;

                    // Example: no package numbers and a default of "3" give 3 packages. A default
                    // of "0" or "abc", or a document that already has package numbers, copies the
                    // original's count.
                    if (!checkIfDocumentHasPackageNumbers && int.TryParse(defaultNumberOfPackages,out int defaultNumberOfPackagesConvertedValue) && defaultNumberOfPackagesConvertedValue > 0) //za primere kjer se direkt ustvari nov dokument koncne dobavnice
                        requestDocumentHead.number_of_packages = defaultNumberOfPackagesConvertedValue;
                    else
                        requestDocumentHead.number_of_packages = documentHead.number_of_packages;


                    requestDocumentHead.id_status = DocumentStatusEnum.WB_STATUS_OPENED;
                    requestDocumentHead.id_device_licence = documentHead.id_device_licence;
                    requestDocumentHead.print_wms = documentHead.print_wms;
                    requestDocumentHead.print_erp = documentHead.print_erp;
                    requestDocumentHead.custom_field_1 = pickingHead.Custom_field_1;
                    // Nullable dates are turned into strings in the current culture's format, and
                    // a missing date stays null.
                    requestDocumentHead.custom_field_1_date = (pickingHead.Custom_field_date_1 != null) ? ((DateTime)pickingHead.Custom_field_date_1).ToString() : null;
                    requestDocumentHead.custom_field_2 = pickingHead.Custom_field_2;
                    requestDocumentHead.custom_field_2_date = (pickingHead.Custom_field_date_2 != null) ? ((DateTime)pickingHead.Custom_field_date_2).ToString() : null;
                    requestDocumentHead.note = pickingHead.note;
                    requestDocumentHead.internal_note = pickingHead.internal_note;
                    requestDocumentHead.gls_spain_uid = documentHead.gls_spain_uid;
                    requestDocumentHead.gls_spain_codexp = documentHead.gls_spain_codexp;
                    requestDocumentHead.courier_package_number = documentHead.courier_package_number;

                    // Numbering order: transaction id, then next number, then insert, then counter
                    // update, all on the shared command. The number's row lock stays in place
                    // until the counter is updated.
                    long transactionId = GetTransactionId(requestDocumentHead.worker_id, command);
                    string wmsHeadNumber = DbCommDocumentHead.getNextWmsHeadNumber(requestDocumentHead.document_erp_setting_id, command);
                    ResponseDocumentHead responseDocumentHead = DbCommDocumentHead.insertDocument(requestDocumentHead, wmsHeadNumber, transactionId, command);

                    // A failed insert skips this picking head without updating the counter, so its
                    // link and positions stay on the original document.
                    if (responseDocumentHead == null || responseDocumentHead.id < 0)
                        continue;

                    DbCommDocumentHead.updateLastWmsHeadNumber(requestDocumentHead.document_erp_setting_id, command);

                    // Moves the picking head link from the original document to the new one. If
                    // either step fails, the BusinessLogicException is logged by the outer catch
                    // and passed on to the caller.
                    bool deleteResult = MasterData.deletePickingHeadLink(documentHeadId, pickingHeadId, command);
                    bool addResult = MasterData.addPickingHeadLink(responseDocumentHead.id, pickingHeadId, command);

                    if (!deleteResult || !addResult)
                        throw new BusinessLogicException(EnumErrorMsg.ORDER_UPDATE_ERROR);

                    // Passes the original and new document ids to the update that records which
                    // document the new one was split from.
                    MasterData.updateDocumentHeadSplitFromIdDocumentHeadColumn(documentHeadId, responseDocumentHead.id, command);

                    linkedDocuments.Add(responseDocumentHead.id.ToString());
                    allPickingHeads.Add(responseDocumentHead.id.ToString());

                    List<DocumentPosition> documentPositionsToRemove = new List<DocumentPosition>();
                    // Matching positions are collected first and removed afterwards, because
                    // removing items from documentPositionList inside its own foreach would throw
                    // InvalidOperationException.
                    foreach (DocumentPosition documentPosition in documentHead.documentPositionList)
                    {
                        if (documentPosition.id_picking_head != pickingHeadId)
                            continue;

                        // The (int) cast throws when a matching position has no id.
                        MasterData.updateIdDocumentHeadForDocumentPosition((int)documentPosition.position_id, responseDocumentHead.id, command);
                        allPickingHeads.Remove(responseDocumentHead.id.ToString());
                        documentPositionsToRemove.Add(documentPosition);
                    }

                    foreach (DocumentPosition documentPosition in documentPositionsToRemove)
                    {
                        documentHead.documentPositionList.Remove(documentPosition);
                    }
                }


            }
            catch (Exception ex)
            {
                string error = getAllExceptions(ex);
                Serilog.Log.Fatal("createLinkedDocuments -> error: " + error);
                throw;
            }

            return linkedDocuments;
        }

        /// <summary>
        /// Counts the picking head links still on a document. More than one link gives false, and
        /// zero or one gives true; errors are logged and also give true. When createLinkedDocuments
        /// has moved each link except the first without skipping any, the original keeps one and
        /// this returns true.
        /// </summary>
        public static bool checkIfLinkedDocumentsAlreadyCreated(int documentHeadId, SqlCommand command)
        {
            try
            {
                command.CommandText = "SELECT COUNT(*) AS num_of_documents \r\n" +
                                            "FROM picking_head_link \r\n" +
                                            "WHERE id_document_head = @documentHeadId";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        int? num_of_documents = DbCommHelper.GetIntNullableFromReader(dr, "num_of_documents");
                        if (num_of_documents > 1)
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                string error = getAllExceptions(ex);
                Serilog.Log.Fatal("checkIfLinkedDocumentsAlreadyCreated -> error: " + error);
            }

            return true;
        }
        #endregion
    }
}
