/*
 * Reads and writes product, barcode, serial, zone and customer master data, with every method
 * running its SQL on a SqlCommand supplied by the caller, who owns the connection and any
 * transaction. Each method overwrites the command's CommandText and Parameters, so a caller must
 * not expect them to survive a call. Adding a barcode may clear the product's current default,
 * then reads the worker's erp_id, upserts the barcode row with a MERGE, and can hand a serialized
 * ProductBarcodeXml to ExportDocument.insertToTransferOut on the same command. Each query's reader
 * is disposed before the command is reused for the next statement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;              //knjižnice za delo s sql komandami
using System.Xml.Serialization;
using System.Web;
using System.IO;
using WMS.Domain.Enumerators;
using WMS.WebService.SupportClasses;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
//using WMS.WebService.Receivers.Androidv1_1;
//using WMS.Domain.Manager.Helpers;
using Serilog;
using WMS.Domain.Android;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using System.Xml;
using static WMS.WebService.SupportClasses.CommonFunctions;


namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class MasterData
    {
        #region ADD PRODUCT BARCODE

        /// <summary>
        /// Runs up to three statements in order: clear the old default, read the worker's erp_id,
        /// then MERGE the barcode row, and optionally exports it. boolVal is true when no export is
        /// requested, otherwise the export's result. Any exception is rethrown as a new Exception
        /// carrying only the message.
        /// </summary>
        public static ResponseBoolean productAddBarcode(SqlCommand command, int product_id, string barcode, string code, int workerId,bool addedOnTerminal, bool isDefault, bool updateProductWithBarcodeInErp, long transactionId)
        {
            try
            {
                // Clearing existing defaults before the MERGE keeps a single default per product
                // when the new barcode is marked default. If the same barcode was already the
                // default, it is cleared here and set back by the MERGE.
                if (isDefault)
                {
                    command.CommandText = @"UPDATE product_barcode SET is_default = @is_default_false
                                            WHERE id_product = @id_product AND is_default = @is_default_true;";

                    // The caller's command may still hold parameters from an earlier statement,
                    // and adding a name that is already present would declare it twice in the
                    // batch, so each statement starts from an empty collection.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", product_id);
                    command.Parameters.AddWithValue("@is_default_false", false);
                    command.Parameters.AddWithValue("@is_default_true", true);

                    command.ExecuteNonQuery();
                }


                // Stays an empty string when the worker row is missing or erp_id is null, so the
                // export always receives a non-null worker_erp_id.
                var workerErpId = "";

                //get data about logged in worker
                command.CommandText = @"SELECT erp_id
                                        FROM worker 
                                        WHERE id = @workerId ";

                command.Parameters.Clear();
                command.Parameters.AddWithValue("@workerId", workerId);

                // The using block closes the reader before the command runs the MERGE. A
                // connection without multiple active result sets allows only one open reader.
                using (var reader = command.ExecuteReader())
                    if (reader.Read())
                        workerErpId = reader.GetStringFromReader("erp_id") ?? "";

                // Matches on both barcode and id_product, so the same barcode added to another
                // product inserts a new row rather than moving the existing one. For example,
                // adding "X" to product 5 and later to product 7 leaves two rows. Re-adding "X" to
                // product 5 updates its default flag, pack amount, status, idt and
                // added_on_terminal.
                command.CommandText = @"MERGE product_barcode AS target 
                                        USING (VALUES (@barcode, @is_default, @id_product, @amount_in_pack, @id_status, @idt, @added_on_terminal)) 
                                            AS source (barcode, is_default, id_product, amount_in_pack, id_status, idt, added_on_terminal) 
                                        ON target.barcode = source.barcode AND target.id_product = source.id_product 
                                        WHEN MATCHED THEN 
                                            UPDATE SET is_default = source.is_default, amount_in_pack = source.amount_in_pack, id_status = source.id_status, idt = source.idt, barcode = source.barcode,
                                            added_on_terminal = source.added_on_terminal
                                        WHEN NOT MATCHED THEN 
                                            INSERT (barcode, is_default, id_product, amount_in_pack, id_status, idt, added_on_terminal) 
                                            VALUES (source.barcode, source.is_default, source.id_product, source.amount_in_pack, source.id_status, source.idt, source.added_on_terminal); ";


                command.Parameters.Clear();
                command.Parameters.AddWithValue("@barcode", barcode);
                command.Parameters.AddWithValue("@is_default", isDefault);
                command.Parameters.AddWithValue("@id_product", product_id);
                // Every barcode written here gets a pack amount of 1, which also overwrites any
                // other amount on an existing matching row.
                command.Parameters.AddWithValue("@amount_in_pack", 1);
                command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_BARCODE);
                // The caller's transactionId is what ends up in the idt column.
                command.Parameters.AddWithValue("@idt", transactionId);
                command.Parameters.AddWithValue("@added_on_terminal", addedOnTerminal);
                command.ExecuteNonQuery();

                // False only when an export was requested and
                // createXMLToUpdateProductWithBarcodeInERP returned false. That method logs its
                // own exceptions instead of throwing, so a failed export does not undo the
                // database writes above.
                var insertedInXml = false;
                if (updateProductWithBarcodeInErp)
                    insertedInXml = createXMLToUpdateProductWithBarcodeInERP(command, product_id, barcode, code, workerErpId);
                else
                    insertedInXml = true;

                return new ResponseBoolean { boolVal = insertedInXml };

            }
            catch (Exception ex)
            {
                // Statements that already ran are not undone here. Rolling them back is left to
                // whatever transaction the caller attached to the command.
                throw new Exception(ex.Message);
            }
        }

        #region xml export
        /// <summary>
        /// izvoz v xml, ki ga IC prebere in posodobi podatke o izdelkih v svoji bazi
        /// </summary>
        /// <param name="command"></param>
        /// <param name="productId"></param>
        /// <param name="barcode"></param>
        /// <param name="code"></param>
        /// <param name="workerErpId"></param>
        public static bool createXMLToUpdateProductWithBarcodeInERP(SqlCommand command, int productId, string barcode, string code, string workerErpId)
        {
            // Holds the UTF-8 XML bytes that are passed to the transfer-out insert.
            byte[] data;

            try {
                // The payload combines the product id, the scanned barcode, the caller's code and
                // the worker's ERP id. The last one may be an empty string.
                var productBarcode = new ProductBarcodeXml { product_id = productId, barcode = barcode, code = code, worker_erp_id = workerErpId };
                data = serializeToXml(productBarcode);

                // Runs on the caller's command, so the insert uses the same connection and any
                // transaction as the barcode write, and its boolean becomes this method's result.
                return (new WMS.WebService.Komunikator.ExportDocument().insertToTransferOut(command, data, null)); //Komunikator insert                
            }
            catch (Exception ex)
            {
                // Serialization or insert failures are logged and turned into a false return,
                // never into an exception.
                Log.Error("createXMLToUpdateProductWithBarcodeInERP -> exception" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Serializes into an in-memory stream rather than a string. UTF8Encoding(false) writes no
        /// byte order mark, while OmitXmlDeclaration = false keeps the leading XML declaration
        /// naming UTF-8.
        /// </summary>
        private static byte[] serializeToXml(ProductBarcodeXml source)
        {
            using (var stringwriter = new System.IO.MemoryStream())
            {
                var xmlWriterSettings = new XmlWriterSettings
                {
                    Encoding = new UTF8Encoding(false),
                    OmitXmlDeclaration = false    
                };
                using (XmlWriter writer = XmlWriter.Create(stringwriter, xmlWriterSettings))
                {
                    var serializer = new XmlSerializer(typeof(ProductBarcodeXml));
                    serializer.Serialize(writer, source);
                    // Flush pushes the writer's buffered output into the MemoryStream. Without it,
                    // ToArray could return a truncated or empty document.
                    writer.Flush();
                    writer.Close();
                    // ToArray copies the stream's whole content into a new array, which stays
                    // valid after both usings dispose the writer and stream.
                    return stringwriter.ToArray();
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills the four text and flag fields from the product row, then reuses the command to
        /// attach the barcode list. When no product row exists, those fields keep their defaults
        /// but the barcode list is still queried.
        /// </summary>
        public static ResponseProductInfo getProductInfo(SqlCommand command, int product_id)
        {
            var rpi = new ResponseProductInfo();
            command.CommandText = @"SELECT description, technical_description, note, certificate_is_required 
                                    FROM product 
                                    WHERE id = @product_id ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_id", product_id);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    rpi.productDescription = reader.GetStringFromReader("description");
                    rpi.productTechnicalDescription = reader.GetStringFromReader("technical_description");
                    rpi.productNote = reader.GetStringFromReader("note");
                    // True whenever GetStringFromReader yields a non-empty string for
                    // certificate_is_required, and false for null or empty.
                    rpi.productCertificateIsRequired = !String.IsNullOrEmpty(reader.GetStringFromReader("certificate_is_required")) ? true : false;
                }
            }

            // Runs only after the reader above has been disposed, because it replaces CommandText
            // and parameters on the same command.
            rpi.productBarcodeList = getProductBarcodeList(command, product_id);

            return rpi;
        }

        /// <summary>
        /// Returns every barcode of the product whatever its status, or an empty list when there
        /// are none. With no ORDER BY, the row order is whatever the server returns.
        /// </summary>
        public static List<ResponseProductBarcode> getProductBarcodeList(SqlCommand command, int product_id)
        {
            var rpil = new List<ResponseProductBarcode>();
            command.CommandText = @" SELECT id, barcode, is_default, amount_in_pack, id_status 
                                     FROM product_barcode 
                                     WHERE id_product = @product_id ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@product_id", product_id);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var rpi = new ResponseProductBarcode
                    {
                        id = reader.GetIntFromReader("id"),
                        barcode = reader.GetStringFromReader("barcode"),
                        isDefault = reader.GetBooleanFromReader("is_default"),
                        amountInPack = reader.GetDecimalFromReader("amount_in_pack"),
                        idStatus = reader.GetIntFromReader("id_status")
                    };
                    rpil.Add(rpi);
                }
            }
            return rpil;
        }

        /// <summary>
        /// Starts with a null due date so that every early exit still returns a usable object.
        /// Those exits are an empty serial, no matching row and a query error.
        /// </summary>
        public static ResponseProductSerial getProductSerialDueDate(SqlCommand command, int product_id, string serial)
        {
            var responseProductSerial = new ResponseProductSerial {serial_due_date_dt = null };
            try 
            {
                // Null or empty serials skip the database entirely and yield the default object
                // with null id fields.
                if (!string.IsNullOrEmpty(serial))
                {
                    command.CommandText = @"SELECT id, serial, serial_due_date FROM product_serial
                                            WHERE id_product = @id_product AND serial = @serial ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_product", product_id);
                    command.Parameters.AddWithValue("@serial", serial);
                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first matching row is read if several rows share the same
                        // product and serial.
                        if (reader.Read())
                        {
                            responseProductSerial.id = reader.GetIntFromReader("id");
                            responseProductSerial.serial = reader.GetStringFromReader("serial");
                            responseProductSerial.serial_due_date_dt = reader.GetDateTimeNullableFromReader("serial_due_date");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // getAllExceptions flattens the exception for the log. The error is not rethrown,
                // so callers see only a null due date.
                var exceptionMessage = CommonFunctions.getAllExceptions(e);
                Log.Error("getProductSerialDueDate -> error: " + exceptionMessage);

                return responseProductSerial;
            }

            return responseProductSerial;
        }


        /// <summary>
        /// Product matches take priority over locations, so content valid for both is reported as a
        /// product. scanned_object is 1 for a product, 2 for a location and 0 when neither matches,
        /// and scanned_content always echoes the input.
        /// </summary>
        internal ResponseProductOrLocation CheckIfProductOrLocation(SqlCommand command, string content)
        {
            /*
            Product, location can have the same barcode and product or location can have the same barcode as data key.
            Function first tests if the barcode is a product barcode. If this fails it test if it is a location barcode.
            */

            //poišči artikel po barkodi izdelka
            command.CommandText = @" SELECT DISTINCT product.id, product.name, product.code, product.id_status FROM product 
                                   LEFT JOIN product_barcode ON product_barcode.id_product = product.id 
                                   WHERE(product_barcode.barcode = @content OR product.code = @content OR product.comparison_code = @content) 
                                   ORDER BY product.id_status ASC ";
            // The product query above matches on a product_barcode barcode, the product code or
            // comparison_code. The LEFT JOIN lets products without any barcode still match by
            // code, and DISTINCT collapses duplicate rows from products with several barcodes.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@content", content);
            using (var reader = command.ExecuteReader())
            {
                // Only the first row is used, and ORDER BY id_status ASC decides which one. If
                // "123" is a barcode of a product with status 1 and the code of another with
                // status 2, the status-1 product is returned.
                if (reader.Read())
                {
                    var rpi = new ResponseProductOrLocation
                    {
                        scanned_content = content,
                        id_product = reader.GetIntFromReader("id"),
                        product_code = reader.GetStringFromReader("code"),
                        scanned_object = 1
                    };

                    return rpi;
                }
            }

            //poišči lokacijo po barkodi
            command.CommandText = @" SELECT barcode FROM location 
                                     WHERE (location.barcode = @barcode OR location.alternate_code = @code) 
                                     ORDER BY location.id_status ASC ";

            // The same content is bound to two parameters, matching either the location barcode or
            // its alternate_code. The returned value is always the location's barcode column, even
            // when the match came through alternate_code.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", content);
            command.Parameters.AddWithValue("@code", content);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    var rpi = new ResponseProductOrLocation
                    {
                        scanned_content = content,
                        location_barcode = reader.GetStringFromReader("barcode"),
                        scanned_object = 2
                    };

                    return rpi;
                }
            }
            // Reached only when both lookups found nothing.
            var rpifail = new ResponseProductOrLocation
            {
                scanned_content = content,
                scanned_object = 0
            };

            return rpifail;
        }

        /// <summary>
        /// Same two-step product-then-location lookup as CheckIfProductOrLocation, except that the
        /// product query also hides service products not visible on the terminal.
        /// </summary>
        internal ResponseProductOrLocation CheckIfProductOrLocation_v2(SqlCommand command, string content)
        {
            /*
            Product, location can have the same barcode and product or location can have the same barcode as data key.
            Function first tests if the barcode is a product barcode. If this fails it test if it is a location barcode.
            */

            //poišči artikel po barkodi izdelka
            command.CommandText = @" SELECT DISTINCT product.id, product.name, product.code, product.id_status FROM product 
                                   LEFT JOIN product_barcode ON product_barcode.id_product = product.id 
                                   WHERE(product_barcode.barcode = @content OR product.code = @content OR product.comparison_code = @content) 
                                   AND CASE WHEN product.id_bookkeeping_type <> @id_bookkeeping_type THEN 1 ELSE COALESCE(visible_on_terminal, @visible_on_terminal) END = @visible_on_terminal
                                   ORDER BY product.id_status ASC ";
            // The CASE yields 1 for any product whose bookkeeping type is not Service, so those
            // always pass. A Service product passes only if visible_on_terminal is 1 or NULL,
            // because COALESCE maps NULL to 1. A service with visible_on_terminal 0 gives 0 ≠ 1
            // and is skipped, so the scan falls through to the location lookup. A NULL bookkeeping
            // type makes the <> test unknown, so the CASE takes the visibility branch.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@content", content);
            command.Parameters.AddWithValue("@visible_on_terminal", 1);
            command.Parameters.AddWithValue("@id_bookkeeping_type", (int)ProductManager.GoodsBookkeepingTypesEnum.Service);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    var rpi = new ResponseProductOrLocation
                    {
                        scanned_content = content,
                        id_product = reader.GetIntFromReader("id"),
                        product_code = reader.GetStringFromReader("code"),
                        scanned_object = 1
                    };

                    return rpi;
                }
            }

            //poišči lokacijo po barkodi
            command.CommandText = @" SELECT barcode FROM location 
                                     WHERE (location.barcode = @barcode OR location.alternate_code = @code) 
                                     ORDER BY location.id_status ASC ";

            // Location resolution is unchanged from the first version: status order decides ties,
            // and the barcode column is returned.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@barcode", content);
            command.Parameters.AddWithValue("@code", content);
            using (var reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    var rpi = new ResponseProductOrLocation
                    {
                        scanned_content = content,
                        location_barcode = reader.GetStringFromReader("barcode"),
                        scanned_object = 2
                    };

                    return rpi;
                }
            }
            var rpifail = new ResponseProductOrLocation
            {
                scanned_content = content,
                scanned_object = 0
            };

            return rpifail;
        }

        /// <summary>
        /// Builds one entry per product_default_zone row of the product, attaching zone 1 and zone
        /// 2 only when their ids are set. Both zones come from LEFT JOINs to location_zone, so a
        /// missing zone row leaves name and color null without dropping the entry.
        /// </summary>
        internal static List<ResponseProductDefaultZone> getProductDefaultZoneList(SqlCommand command, int id_product)
        {
            command.CommandText = @"
                                SELECT
                                    pdz.id
                                    ,pdz.id_product
                                    ,pdz.id_location_root
                                    ,pdz.id_location_zone_1
                                    ,z1.name AS location_zone_1_name
                                    ,z1.color_argb as location_zone_1_color
                                    ,pdz.id_location_zone_2
                                    ,z2.name AS location_zone_2_name
                                    ,z2.color_argb as location_zone_2_color
                                FROM dbo.product_default_zone pdz
                                LEFT JOIN dbo.location_zone z1 ON z1.id = pdz.id_location_zone_1
                                LEFT JOIN dbo.location_zone z2 ON z2.id = pdz.id_location_zone_2
                                    WHERE id_product = @id_product ;";

            command.Parameters.Clear();
            // Unlike the other methods, the parameter is typed explicitly as Int instead of being
            // inferred by AddWithValue.
            command.Parameters.Add("@id_product", System.Data.SqlDbType.Int).Value = id_product;

            using (var reader = command.ExecuteReader())
            {
                List<ResponseProductDefaultZone> productDefaultZoneList = new List<ResponseProductDefaultZone>();
               
                while (reader.Read())
                {
                    ResponseProductDefaultZone responseProductDefaultZone = new ResponseProductDefaultZone
                    {
                        id = reader.GetIntFromReader("id"),
                        id_product = reader.GetIntFromReader("id_product"),
                        id_location_root = reader.GetIntFromReader("id_location_root")
                   };
                    int? id_location_zone_1 = reader.GetIntNullableFromReader("id_location_zone_1");
                    string location_zone_1_name = reader.GetStringFromReader("location_zone_1_name");
                    int? location_zone_1_color = reader.GetIntNullableFromReader("location_zone_1_color");
                    // The zone object depends only on the id in product_default_zone. If the id is
                    // set but the join found no location_zone row, the zone is still created, with
                    // a null name and color.
                    if (id_location_zone_1.HasValue)
                    {
                        responseProductDefaultZone.location_zone_1 = new ResponseLocationZone
                        {
                            id = id_location_zone_1.Value,
                            name = location_zone_1_name,
                            color = location_zone_1_color,
                        };
                    }

                    int? id_location_zone_2 = reader.GetIntNullableFromReader("id_location_zone_2");
                    string location_zone_2_name = reader.GetStringFromReader("location_zone_2_name");
                    int? location_zone_2_color = reader.GetIntNullableFromReader("location_zone_2_color");
                    if (id_location_zone_2.HasValue)
                    {
                        responseProductDefaultZone.location_zone_2 = new ResponseLocationZone
                        {
                            id = id_location_zone_2.Value,
                            name = location_zone_2_name,
                            color = location_zone_2_color,
                        };
                    }
                    productDefaultZoneList.Add(responseProductDefaultZone);
                }

                return productDefaultZoneList;
            }
        }

        /// <summary>
        /// Builds the customer query piece by piece. The filter text, the department rules and
        /// paging each add SQL fragments and their parameters, and results are ranked by where the
        /// text matched.
        /// </summary>
        public static ResponseCustomerList getCustomerList(SqlCommand command, string content, int? offset, int? limit, bool departmentOnly, int workerId)
        {
            List<ResponseCustomer> customerList = new List<ResponseCustomer>();
            StringBuilder sb = new StringBuilder();
            List<string> departments = new List<string>();
            // The hidden setting is read, and departments fetched, before the parameter collection
            // is cleared. Both helpers receive the same command, so building parameters first
            // would lose them.
            var generalSettingHidden = CommonFunctions.GetGeneralSettingHiddenEntry(command, "DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS");
            if (departmentOnly && generalSettingHidden.Int_value == (int)global::WMS.Domain.Manager.MobileModuleManager.AllowedOnlyConnectedDepartmentsEnum.YES)
            {
                departments = CommonFunctions.getDepartmentsForWorker(workerId, command);
            }

            // Start of the query
            sb.Append(" SELECT id, erp_code, name, address, postal_code, city, ");
            // TempOrder ranks rows that start with the text: erp_code prefix first, then name
            // prefix, then everything else. With content "AB", erp_code "AB12" ranks 1, name "ABX"
            // with erp_code "Z1" ranks 2, and name "XAB" ranks 3.
            sb.Append("CASE WHEN erp_code LIKE @startMatch THEN 1 ");
            sb.Append("WHEN name LIKE @startMatch THEN 2 ");
            sb.Append("ELSE 3 END AS TempOrder ");
            sb.Append("FROM customer ");
            // Each optional fragment after WHERE ends with AND, and the id_status condition
            // appended last closes the clause, so fragments must keep that trailing AND.
            sb.Append("WHERE ");

            // Clear any previous parameters
            command.Parameters.Clear();

            // Add Content parameter
            if (!String.IsNullOrEmpty(content))
            {
                // The contains match wraps the text in % on both sides. Empty or null content adds
                // no text filter at all.
                sb.Append(" (erp_code LIKE @content OR name LIKE @content)  AND ");
                command.Parameters.AddWithValue("@content", String.Format("%{0}%", content));
            }

            // Add startMatch parameter
            command.Parameters.AddWithValue("@startMatch", String.Format("{0}%", (String.IsNullOrEmpty(content) ? "" : content)));

            if (departmentOnly)
            {
                // departmentOnly always restricts to customers whose department is set and
                // non-zero, whatever the hidden setting says.
                sb.Append(" (COALESCE(department, 0) != 0) AND");
            }
                
            if (departmentOnly && generalSettingHidden.Int_value == (int)global::WMS.Domain.Manager.MobileModuleManager.AllowedOnlyConnectedDepartmentsEnum.YES) {

                // With the setting on and departments linked to the worker, erp_code must equal
                // one of them. For "D1" and "D2" this builds "( erp_code =
                // @departments_for_worker0 OR erp_code = @departments_for_worker1 ) AND". With
                // none linked, the else branch instead keeps customers whose erp_code is null or
                // appears in no worker department link.
                if (departments != null && departments.Count > 0)
                {
                    sb.Append("(");
                    for (int i = 0; i < departments.Count; i++)
                    {
                        // Append department condition to the query
                        sb.Append($" erp_code = @departments_for_worker{i} ");

                        // Append "OR" if not the last department
                        if (i < departments.Count - 1)
                            sb.Append(" OR ");

                        // Add parameter with dynamic variable name
                        string paramName = $"@departments_for_worker{i}";
                        command.Parameters.AddWithValue(paramName, departments[i]);
                    }
                    sb.Append(") AND ");

                }
                else
                {
                    // Add condition to return records with department NULL or not connected with workers
                    sb.Append(" (erp_code NOT IN (SELECT DISTINCT department FROM _worker_department_link) OR erp_code IS NULL) AND ");
                }
            }

            // Only customers with the active status are returned. The ORDER BY that follows is
            // always present, which the OFFSET clause requires, and a missing offset becomes 0.
            sb.Append(" id_status = @id_status"); // Append condition to filter by active customers

            // Add the rest of the query
            sb.Append(" ORDER BY TempOrder, erp_code, name OFFSET @offset ROWS ");

            // Add ID_status parameter
            command.Parameters.AddWithValue("@id_status", EnumStatus.ACTIVE_CUSTOMER);

            // Add offset parameter
            command.Parameters.AddWithValue("@offset", (!offset.HasValue ? 0 : offset));

            // Add limit parameter to the query
            if (limit.HasValue)
            {
                // FETCH NEXT is appended only when a limit is given. Otherwise every row from the
                // offset onward is returned.
                sb.Append(" FETCH NEXT @limit ROWS ONLY ");

                command.Parameters.AddWithValue("@limit", limit);
            }

            command.CommandText = sb.ToString();
           

            // Nullable text columns are mapped to null when the database value is DBNull.
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    ResponseCustomer responseCustomer = new ResponseCustomer();
                    responseCustomer.customer_id = Convert.ToInt32(reader["id"]);
                    responseCustomer.customer_erp_code = reader["erp_code"] != System.DBNull.Value ? reader["erp_code"].ToString() : null;
                    // name is not null-checked: a DBNull name becomes an empty string, because
                    // DBNull.ToString returns one.
                    responseCustomer.customer_name = reader["name"].ToString();
                    responseCustomer.customer_address = reader["address"] != System.DBNull.Value ? reader["address"].ToString() : null;
                    responseCustomer.customer_postal_code = reader["postal_code"] != System.DBNull.Value ? reader["postal_code"].ToString() : null;
                    responseCustomer.customer_postal_code_city = reader["city"] != System.DBNull.Value ? reader["city"].ToString() : null;

                    customerList.Add(responseCustomer);
                }
            }
            // An empty list is returned, not null, when no customer matches.
            return new ResponseCustomerList { customer_list = customerList };
        }
    }
}
