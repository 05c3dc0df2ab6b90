/*
 * Reads and writes product master data for the manager side of the web service: product search and
 * upsert, bulk import, product serials and lots, barcodes, components, default locations and
 * zones, location settings, and transfer history. Every method except DeleteWarehouseLocation runs
 * on a SqlCommand supplied by the caller and overwrites its CommandText for each statement. Calls
 * on one command must therefore run one after another, and each reader is disposed before the next
 * statement runs. Most write methods first get a transaction id from
 * CommonFunctions.GetTransactionId and store it in the idt column of the rows they change. Error
 * handling differs by method: some log and return false or an empty object, some rethrow, and
 * MergeProductSerials and DeleteProductSerials turn database errors into BusinessLogicException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;

using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using Serilog;
using Newtonsoft.Json;
using ResponseLocation = WMS.Domain.Manager.Response.ResponseLocation;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// The class has no fields. Each method works only through its arguments, so one instance can
    /// serve any number of calls, provided each call gets a command that is not in use elsewhere.
    /// </summary>
    public class DbCommProduct
    {
        /// <summary>
        /// Search criteria for getProduct. Every property is a string, and null means "do not
        /// filter on this". A non-null value adds a condition, and all conditions are combined with
        /// AND.
        /// </summary>
        public class FilterParameters
        {
            private string productCode;
            private string productName;
            private string productSerial;
            private string barcode;
            private string productType;
            private string productStatus;
            /// <summary>
            /// Kept as text and parsed by getProduct. A value that is not a positive number falls
            /// back to a limit of 1000 rows.
            /// </summary>
            private string rowCount;
            private string searchText;
            /// <summary>
            /// Only null versus non-null matters to getProduct; the text itself is never inspected.
            /// </summary>
            private string showInactiveProducts;

            /// <summary>
            /// getProduct matches this as a substring of product.code by wrapping it as %value%.
            /// For example, 'AB' matches 'XAB1'.
            /// </summary>
            public string ProductCode
            {
                get
                {
                    return productCode;
                }

                set
                {
                    productCode = value;
                }
            }

            /// <summary>
            /// Matched as a substring of product.name, in the same %value% form as the code.
            /// </summary>
            public string ProductName
            {
                get
                {
                    return productName;
                }

                set
                {
                    productName = value;
                }
            }

            public string ProductSerial
            {
                get { return productSerial; }
                set { productSerial = value; }
            }

            /// <summary>
            /// Must be numeric text to have any effect. getProduct parses it as an int and ignores
            /// the filter when parsing fails.
            /// </summary>
            public string ProductType
            {
                get
                {
                    return productType;
                }

                set
                {
                    productType = value;
                }
            }

            /// <summary>
            /// Compared with product.id_status by equality. The string is bound as given and SQL
            /// Server converts it to the column type.
            /// </summary>
            public string ProductStatus
            {
                get
                {
                    return productStatus;
                }

                set
                {
                    productStatus = value;
                }
            }

            /// <summary>
            /// Caps the number of rows through TOP. Missing means no cap; invalid, zero or negative
            /// means 1000.
            /// </summary>
            public string RowCount
            {
                get
                {
                    return rowCount;
                }

                set
                {
                    rowCount = value;
                }
            }

            /// <summary>
            /// Free text searched in both product code and product name as a substring.
            /// </summary>
            public string SearchText
            {
                get
                {
                    return searchText;
                }

                set
                {
                    searchText = value;
                }
            }

            /// <summary>
            /// Substring match against any active barcode of the product, not only its default
            /// barcode.
            /// </summary>
            public string Barcode
            {
                get => barcode;
                set => barcode = value;
            }

            /// <summary>
            /// Any non-null value, even the text 'false', hides inactive products in getProduct.
            /// </summary>
            public string ShowInactiveProducts
            {
                get => showInactiveProducts;
                set => showInactiveProducts = value;
            }
        }

        /// <summary>
        /// Vrne podatke o artiklih iz tabele product
        /// </summary>
        /// <param name="command"></param>
        /// <param name="filterParameters"></param>
        /// <returns>Vrne listo podatkov o artiklih (tabela product)</returns>
        public List<Product> getProduct(SqlCommand command, FilterParameters filterParameters)
        {
            // Stays null until the first row is read. A query with no matching rows therefore
            // returns null rather than an empty list, and callers must check for null.
            List<Product> productList = null;
            string whereStatement = "";
            List<string> whereConditions = new List<string>();
            // -1 means no TOP clause. Only a non-null RowCount filter changes it, and then the
            // value always ends up positive: '50' gives TOP 50, while '0', '-5' and 'abc' all give
            // TOP 1000.
            int RowCount = -1;

            // The command may still carry parameters from an earlier statement, so clearing first
            // leaves only the ones bound below. @is_default_barcode is bound even without filters
            // because the SELECT always uses it in the product_barcode join.
            command.Parameters.Clear();
            // Ce imamo vec razlicnih barcodov, moramo povedati katerega uporabiti - is_default
            command.Parameters.AddWithValue("@is_default_barcode", 1);

            // A null filter object binds no conditions and sets no row cap, so every product is
            // returned.
            if (filterParameters != null)
            {
                if (filterParameters.ProductCode != null)
                {
                    // Each condition is collected separately and joined with AND at the end, so
                    // the filters narrow the result together. The user text is bound as a
                    // parameter, never concatenated into the SQL.
                    whereConditions.Add(" product.code LIKE @ProductCode ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }

                if (filterParameters.ProductName != null)
                {
                    whereConditions.Add(" product.name LIKE @ProductName ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }

                if (filterParameters.ProductType != null)
                {
                    int productTypeId = -1;
                    // Text that is not a number is skipped rather than rejected. For example,
                    // ProductType 'x' returns products of every type.
                    if (int.TryParse(filterParameters.ProductType, out productTypeId))
                    {
                        whereConditions.Add(" product.id_product_type = @ProductType ");
                        command.Parameters.AddWithValue("@ProductType", productTypeId);
                    }
                }

                if (filterParameters.ProductStatus != null)
                {
                    whereConditions.Add(" product.id_status = @ProductStatus ");
                    command.Parameters.AddWithValue("@ProductStatus", filterParameters.ProductStatus);
                }

                if (filterParameters.Barcode != null)
                {
                    // The condition targets the second barcode join, which is not limited to the
                    // default barcode. A product therefore matches when any of its active-status
                    // barcodes contains the text. The DISTINCT in the SELECT then folds the extra
                    // joined rows back into one product.
                    whereConditions.Add(" (product_barcode_2.barcode LIKE @barcode AND product_barcode_2.id_status = @product_barcode_2_id_status) ");
                    command.Parameters.AddWithValue("@barcode", string.Format("%{0}%", filterParameters.Barcode));
                    command.Parameters.AddWithValue("@product_barcode_2_id_status", EnumStatus.ACTIVE_BARCODE); // ID za active barcode
                }

                if (filterParameters.SearchText != null)
                {
                    // One search value is checked against both code and name. The OR is wrapped in
                    // brackets so it stays a single condition when joined with AND to the other
                    // filters.
                    whereConditions.Add(" ( product.code LIKE @SearchText OR product.Name LIKE @SearchText ) ");
                    command.Parameters.AddWithValue("@SearchText", string.Format("%{0}%", filterParameters.SearchText));
                }

                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        // int.TryParse sets RowCount to 0 when the text does not parse. The check
                        // below then turns that 0 into the 1000 fallback.
                        int.TryParse(filterParameters.RowCount, out RowCount);
                    }
                    catch
                    {
                        RowCount = 1000;
                    }

                    // Example: '0', '-5' and 'abc' all reach this point with RowCount at or below
                    // 0 and become 1000; '25' stays 25.
                    if (!(RowCount > 0))
                        RowCount = 1000;
                }

                if (filterParameters.ShowInactiveProducts != null)
                {
                    // Excludes products whose status equals the inactive-product status. The enum
                    // value is formatted into text before binding. Leaving the property null is
                    // the only way getProduct includes inactive products.
                    whereConditions.Add(" product.id_status != @InactiveProductStatusId ");
                    command.Parameters.AddWithValue("@InactiveProductStatusId", string.Format("{0}", EnumStatus.INACTIVE_PRODUCT));
                }
            }

            // Example: ProductCode 'AB' and ProductType '3' give ' WHERE  product.code LIKE
            // @ProductCode  AND  product.id_product_type = @ProductType '. With no conditions, the
            // statement ends after the last join.
            if (whereConditions.Count > 0)
                whereStatement = " WHERE " + string.Join(" AND ", whereConditions);

            // DISTINCT is needed because product_barcode_2 joins every barcode of a product: three
            // barcodes give three joined rows. No product_barcode_2 column is selected, so those
            // rows are identical and collapse to one. TOP goes before the column list only when
            // RowCount is positive. The LEFT JOINs keep products that have no type, category or
            // supplier, returning nulls for those columns.
            command.CommandText = @"SELECT DISTINCT " +
                                    (RowCount > 0 ? " TOP " + RowCount : "") + @" (product.id) product_id, product.code product_code, product.name product_name, 
                                    product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack_2, product_type.id product_type_id, 
                                    product_type.short_code product_type_short_code, unit_of_measure.short_code unit_of_measure_short_code, 
                                    unit_of_measure.allow_decimal unit_of_measure_allow_decimal, product_barcode.barcode product_barcode, product.due_date_expiration_length_receive, 
                                    product.due_date_expiration_length_issue, category1.id category1_id, category1.name category1_name, category2.id category2_id, 
                                    category2.name category2_name, product.id_status product_id_status, product.due_date_expiration_length product_due_date_expiration_length, 
                                    product.description product_description, product.comparison_code, product.ignore_due_date, product.technical_description, product.note, 
                                    product.certificate_is_required, product.do_not_print_by_default, product.fragile, product.id_bookkeeping_type, product.visible_on_terminal,
                                    product.weight, product.weight_net, product.length, product.height, product.width, product.unit_of_measurement, product.volume, product.supplier_erp_code, product.search_name,
                                    product.components_count, customer.erp_code customer_supplier_code, customer.name customer_supplier_name, product.is_lot_equal_to_due_date, product.allowed_qty_deviation
                                    FROM product 
                                    LEFT JOIN product_type on product_type.id = product.id_product_type
                                    LEFT JOIN unit_of_measure on unit_of_measure.id = product.id_unit_of_measure 
                                    LEFT JOIN product_barcode on product_barcode.id_product = product.id AND product_barcode.is_default = @is_default_barcode
                                    LEFT JOIN product_barcode product_barcode_2 on product_barcode_2.id_product = product.id
                                    LEFT JOIN product_category category1 on category1.id = product.id_product_category_1 
                                    LEFT JOIN product_category category2 on category2.id = product.id_product_category_2
                                    LEFT JOIN customer ON customer.id = product.id_customer_supplier" + whereStatement;

            // The reader is disposed before the method returns, so the same command and connection
            // can run the next statement.
            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    if (productList == null)
                        productList = new List<Product>();

                    Product product = new Product();
                    // Each column is read through DbCommHelper by its alias from the SELECT.
                    // Renaming an alias in the SQL requires the matching change here.
                    product.product_id = DbCommHelper.GetIntFromReader(myReader, "product_id");
                    product.code = DbCommHelper.GetStringFromReader(myReader, "product_code");
                    product.name = DbCommHelper.GetStringFromReader(myReader, "product_name");
                    product.amount_in_pack = DbCommHelper.GetDecimalFromReader(myReader, "product_amount_in_pack");
                    product.amount_in_pack_2 = DbCommHelper.GetDecimalFromReader(myReader, "product_amount_in_pack_2");
                    product.unit_of_measure_short_code = DbCommHelper.GetStringFromReader(myReader, "unit_of_measure_short_code");
                    product.unit_of_measure_allow_decimal = DbCommHelper.GetBooleanFromReader(myReader, "unit_of_measure_allow_decimal");
                    product.product_type_id = DbCommHelper.GetIntFromReader(myReader, "product_type_id");
                    product.product_type_short_code = DbCommHelper.GetStringFromReader(myReader, "product_type_short_code");
                    // This is the barcode from the default-barcode join, not the one matched by a
                    // Barcode filter.
                    product.product_barcode_barcode = DbCommHelper.GetStringFromReader(myReader, "product_barcode");
                    // The category ids use nullable readers because the LEFT JOIN gives null when
                    // a product has no category.
                    product.id_product_category_1 = DbCommHelper.GetIntNullableFromReader(myReader, "category1_id");
                    product.product_category_1_name = DbCommHelper.GetStringFromReader(myReader, "category1_name");
                    product.id_product_category_2 = DbCommHelper.GetIntNullableFromReader(myReader, "category2_id");
                    product.product_category_2_name = DbCommHelper.GetStringFromReader(myReader, "category2_name");
                    product.comparison_code = DbCommHelper.GetStringFromReader(myReader, "comparison_code");
                    product.due_date_expiration_length = DbCommHelper.GetIntNullableFromReader(myReader, "product_due_date_expiration_length");
                    product.id_status = DbCommHelper.GetIntFromReader(myReader, "product_id_status");
                    product.description = DbCommHelper.GetStringFromReader(myReader, "product_description");
                    product.ignore_due_date = DbCommHelper.GetBooleanFromReader(myReader, "ignore_due_date");
                    product.due_date_expiration_length_issue = DbCommHelper.GetIntFromReader(myReader, "due_date_expiration_length_issue");
                    product.due_date_expiration_length_receive = DbCommHelper.GetIntFromReader(myReader, "due_date_expiration_length_receive");
                    product.technical_description = DbCommHelper.GetStringFromReader(myReader, "technical_description");
                    product.note = DbCommHelper.GetStringFromReader(myReader, "note");
                    // The certificate flag column is read as a nullable number into the
                    // certificat_is_required member, which MergeProduct writes back as given.
                    product.certificat_is_required = DbCommHelper.GetIntNullableFromReader(myReader, "certificate_is_required");
                    product.do_not_print_by_default = DbCommHelper.GetBooleanFromReader(myReader, "do_not_print_by_default");
                    product.fragile = DbCommHelper.GetIntNullableFromReader(myReader, "fragile");
                    product.id_bookkeeping_type = DbCommHelper.GetIntFromReader(myReader, "id_bookkeeping_type");
                    product.visible_on_terminal = DbCommHelper.GetBooleanFromReader(myReader, "visible_on_terminal");
                    product.length = DbCommHelper.GetDecimalNullableFromReader(myReader, "length");
                    product.height = DbCommHelper.GetDecimalNullableFromReader(myReader, "height");
                    product.width = DbCommHelper.GetDecimalNullableFromReader(myReader, "width");
                    product.unit_of_measurement = DbCommHelper.GetStringFromReader(myReader, "unit_of_measurement");
                    product.volume = DbCommHelper.GetDecimalNullableFromReader(myReader, "volume");
                    product.weight = DbCommHelper.GetDecimalNullableFromReader(myReader, "weight");
                    product.weight_net = DbCommHelper.GetDecimalNullableFromReader(myReader, "weight_net");
                    product.supplier_erp_code = DbCommHelper.GetStringFromReader(myReader, "supplier_erp_code");
                    product.search_name = DbCommHelper.GetStringFromReader(myReader, "search_name");
                    product.components_count = DbCommHelper.GetIntNullableFromReader(myReader, "components_count");
                    product.customer_supplier_code = DbCommHelper.GetStringFromReader(myReader, "customer_supplier_code");
                    product.customer_supplier_name = DbCommHelper.GetStringFromReader(myReader, "customer_supplier_name");
                    product.is_lot_equal_to_due_date = DbCommHelper.GetBooleanFromReader(myReader, "is_lot_equal_to_due_date");
                    product.allowed_qty_deviation = DbCommHelper.GetIntNullableFromReader(myReader, "allowed_qty_deviation");

                    productList.Add(product);
                }
            }

            return productList;
        }

        /// <summary>
        /// Upserts each imported product by code and returns one message per product that failed; a
        /// failure does not stop the loop. For each product it makes sure the unit of measure id
        /// exists, takes a new transaction id, runs a MERGE keyed on code, and then adds the
        /// default and alternative barcodes when an id is known. A null list returns an empty list.
        /// </summary>
        public List<string> importProductRange(SqlCommand command, int workerId, List<ImportProduct> productList)
        {
            List<string> errorLogList = new List<string>();

            if (productList != null)
            {
                foreach (ImportProduct product in productList)
                {
                    // Each product has its own try block, so an exception on one row is logged and
                    // recorded and the next product is still processed. Statements that already
                    // ran for the failed product are not undone here.
                    try
                    {
                        //preveri, če obstaja unit of measure v tabeli unit_of_measure
                        if (!checkIfIdUnitOfMeasureExists(command, product.id_unit_of_measurement))
                        {
                            // Creates a placeholder unit of measure with exactly this id, so the
                            // product row below can refer to it.
                            insertIntoUnitOfMeasure(command, product.id_unit_of_measurement);
                        }

                        // Taken per product, so each imported row gets its own idt.
                        long idt = CommonFunctions.GetTransactionId(workerId, command);

                        // Rows are matched by code: a match updates the row, otherwise a new row
                        // is inserted. id_bookkeeping_type is written only on insert, so
                        // re-importing an existing code keeps its bookkeeping type. OUTPUT
                        // INSERTED.id returns the row id in both branches, because for an updated
                        // row INSERTED holds the row's new values.
                        command.CommandText = @" MERGE product AS target 
                                             USING (VALUES (@code, @amount_in_pack, @amount_in_pack_2, @id_product_type, @id_unit_of_measure, @name, @description, @id_bookkeeping_type, 
                                                            @is_lot_equal_to_due_date, @id_status, @id_product_category_1, @id_product_category_2, @due_date_expiration_length, 
                                                            @due_date_expiration_length_issue, @due_date_expiration_length_receive, @ignore_due_date, @do_not_print_by_default, @visible_on_terminal, @idt,
                                                            @technical_description, @note, @certificate_is_required, @weight, @width, @height, @volume, @length, @comparison_code, @fragile, @unit_of_measurement,
                                                            @supplier_erp_code)) 
                                               AS source (code, amount_in_pack, amount_in_pack_2, id_product_type, id_unit_of_measure, name, description, id_bookkeeping_type, 
                                                            is_lot_equal_to_due_date, id_status, id_product_category_1, id_product_category_2, due_date_expiration_length, 
                                                            due_date_expiration_length_issue, due_date_expiration_length_receive, ignore_due_date, do_not_print_by_default, visible_on_terminal, idt,
                                                            technical_description, note, certificate_is_required, weight, width, height, volume, length, comparison_code, fragile, unit_of_measurement, supplier_erp_code) 
                                             ON target.code = source.code 
                                             WHEN MATCHED THEN 
                                               UPDATE SET amount_in_pack = source.amount_in_pack, amount_in_pack_2 = source.amount_in_pack_2, name = source.name, description = source.description, 
                                                        id_status = source.id_status, id_product_category_1 = source.id_product_category_1, id_product_category_2 = source.id_product_category_2, 
                                                        due_date_expiration_length = source.due_date_expiration_length, due_date_expiration_length_issue = source.due_date_expiration_length_issue, 
                                                        due_date_expiration_length_receive = source.due_date_expiration_length_receive, id_product_type = source.id_product_type, idt = source.idt, 
                                                        ignore_due_date = source.ignore_due_date, do_not_print_by_default = source.do_not_print_by_default, visible_on_terminal = source.visible_on_terminal,
                                                        technical_description = source.technical_description, note = source.note, certificate_is_required = source.certificate_is_required, 
                                                        weight = source.weight, width = source.width, height = source.height, volume = source.volume, length = source.length, comparison_code = source.comparison_code,
                                                        fragile = source.fragile, unit_of_measurement = source.unit_of_measurement, supplier_erp_code = source.supplier_erp_code, is_lot_equal_to_due_date = source.is_lot_equal_to_due_date,
                                                        id_unit_of_measure = source.id_unit_of_measure
                                             WHEN NOT MATCHED THEN 
                                               INSERT (code, amount_in_pack, amount_in_pack_2, id_product_type, id_unit_of_measure, name, description, id_bookkeeping_type, is_lot_equal_to_due_date, 
                                                        id_status, idt, ignore_due_date, do_not_print_by_default, visible_on_terminal, technical_description, note, certificate_is_required, 
                                                        weight, width, height, volume, length, comparison_code, fragile, unit_of_measurement, supplier_erp_code, id_product_category_1, id_product_category_2,
                                                        due_date_expiration_length, due_date_expiration_length_issue, due_date_expiration_length_receive) 
                                               VALUES (source.code, source.amount_in_pack, source.amount_in_pack_2, source.id_product_type, source.id_unit_of_measure, source.name, source.description, 
                                                        source.id_bookkeeping_type, source.is_lot_equal_to_due_date, source.id_status, source.idt, source.ignore_due_date, source.do_not_print_by_default,
                                                        source.visible_on_terminal, source.technical_description, source.note, source.certificate_is_required, source.weight, 
                                                        source.width, source.height, source.volume, source.length, source.comparison_code, source.fragile, source.unit_of_measurement, source.supplier_erp_code,
                                                        source.id_product_category_1, source.id_product_category_2, source.due_date_expiration_length, source.due_date_expiration_length_issue, source.due_date_expiration_length_receive) 
                                             OUTPUT INSERTED.id;";

                        // Clearing is required because the unit-of-measure helpers above left
                        // their own @id parameter on the same command.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@code", product.code);
                        command.Parameters.AddWithValue("@amount_in_pack", product.amount_in_pack);
                        command.Parameters.AddWithValue("@amount_in_pack_2", product.amount_in_pack_2);
                        command.Parameters.AddWithValue("@id_product_type", product.product_type_id);
                        command.Parameters.AddWithValue("@name", product.name);
                        command.Parameters.AddWithValue("@description", product.description ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@id_bookkeeping_type", product.id_bookkeeping_type);
                        command.Parameters.AddWithValue("@id_status", product.id_status);
                        command.Parameters.AddWithValue("@comparison_code", product.comparison_code ?? (object)DBNull.Value);
                        // These flag columns are written as 1 or NULL, never 0, so a false flag
                        // stores NULL. is_lot_equal_to_due_date below is the exception and stores
                        // 1 or 0.
                        command.Parameters.AddWithValue("@ignore_due_date", (product.ignore_due_date ? 1 : (object)DBNull.Value));
                        command.Parameters.AddWithValue("@technical_description", product.technical_description ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@note", product.note ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@certificate_is_required", (product.certificate_is_required ? 1 : (object)DBNull.Value));
                        command.Parameters.AddWithValue("@do_not_print_by_default", (product.do_not_print_by_default ? 1 : (object)DBNull.Value));
                        command.Parameters.AddWithValue("@fragile", (product.fragile ? 1 : (object)DBNull.Value));
                        command.Parameters.AddWithValue("@visible_on_terminal", (product.visible_on_terminal ? 1 : (object)DBNull.Value));
                        // Nullable numbers are boxed first so that ?? can fall back to
                        // DBNull.Value; a missing weight is stored as SQL NULL.
                        command.Parameters.AddWithValue("@weight", (object)product.weight ?? DBNull.Value);
                        command.Parameters.AddWithValue("@length", (object)product.length ?? DBNull.Value);
                        command.Parameters.AddWithValue("@height", (object)product.height ?? DBNull.Value);
                        command.Parameters.AddWithValue("@width", (object)product.width ?? DBNull.Value);
                        command.Parameters.AddWithValue("@volume", (object)product.volume ?? DBNull.Value);
                        command.Parameters.AddWithValue("@unit_of_measurement", product.unit_of_measurement ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@supplier_erp_code", product.supplier_erp_code ?? (object)DBNull.Value);
                        command.Parameters.AddWithValue("@idt", idt);
                        command.Parameters.AddWithValue("@is_lot_equal_to_due_date", (product.is_lot_equal_to_due_date ? 1 : 0));
                        command.Parameters.AddWithValue("@due_date_expiration_length", (object)product.due_date_expiration_length ?? DBNull.Value);
                        // Unlike the other nullable values, a missing issue or receive expiration
                        // length is stored as 0 rather than NULL.
                        command.Parameters.AddWithValue("@due_date_expiration_length_issue", product.due_date_expiration_length_issue ?? 0);
                        command.Parameters.AddWithValue("@due_date_expiration_length_receive", product.due_date_expiration_length_receive ?? 0);
                        command.Parameters.AddWithValue("@id_product_category_1", (object)product.id_product_category_1 ?? DBNull.Value);
                        command.Parameters.AddWithValue("@id_product_category_2", (object)product.id_product_category_2 ?? DBNull.Value);
                        // Bound as given. The check at the top of this iteration has already tried
                        // to create the unit of measure when it was missing.
                        command.Parameters.AddWithValue("@id_unit_of_measure", product.id_unit_of_measurement);

                        // ExecuteScalar reads the single OUTPUT INSERTED.id value. A null or
                        // DBNull result leaves product.id as it was on the input object.
                        object result = command.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                        {
                            product.id = Convert.ToInt32(result);
                        }

                        // Barcodes are added only when the product has an id, either from the
                        // MERGE output or set on the object before the call. The default barcode
                        // passes true as the second boolean argument and the alternative barcode
                        // passes false; both reuse this product's idt.
                        if (product.id != null)
                        {
                            if (!String.IsNullOrEmpty(product.barcode))
                                MasterData.productAddBarcode(command, product.id.Value, product.barcode, product.code, workerId, false, true, false, idt);
                        }

                        if (product.id != null)
                        {
                            if (!String.IsNullOrEmpty(product.alternative_barcode))
                                MasterData.productAddBarcode(command, product.id.Value, product.alternative_barcode, product.code, workerId, false, false, false, idt);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message starts with the product code so the caller can tell which
                        // import row failed. The same text, plus the worker id, goes to the error
                        // log.
                        errorLogList.Add("Code: " + product.code + " - error: " + ex.Message);

                        Log.Error(string.Format("importProductRange -> Code: {0}, User ID: {1}, error: {2}", product.code, workerId, ex.Message));
                    }
                }
            }

            // An empty list means no product raised an exception.
            return errorLogList;
        }



        /// <summary>
        /// Returns true when a unit_of_measure row with this id exists. A database error is logged
        /// at information level and reported as false, which leads both callers to attempt an
        /// insert of that id.
        /// </summary>
        public bool checkIfIdUnitOfMeasureExists(SqlCommand command, int idUnitOfMeasure)
        {
            try
            {
                command.CommandText = "SELECT id FROM unit_of_measure WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", idUnitOfMeasure);

                // Only the existence of a first row matters; its value is never read.
                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Information("checkIfIdUnitOfMeasureExists - napaka: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Inserts a unit_of_measure row with the caller's explicit id, an empty short code,
        /// decimals allowed and a fixed description text. Returns true on success, or logs the
        /// error and returns false. Both the product import and MergeProduct call it after
        /// checkIfIdUnitOfMeasureExists reports the id as missing.
        /// </summary>
        public bool insertIntoUnitOfMeasure(SqlCommand command, int idUnitOfMeasure)
        {
            try
            {
                command.CommandText = @"INSERT INTO unit_of_measure (id, short_code, allow_decimal, description)
                                        VALUES (@id, @short_code, @allow_decimal, @description)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", idUnitOfMeasure);
                command.Parameters.AddWithValue("@short_code", "");
                command.Parameters.AddWithValue("@allow_decimal", 1);
                command.Parameters.AddWithValue("@description", "Dodano pri uvozu artiklov iz datoteke ali pri ročnem kreiranju");

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Information("insertIntoUnitOfMeasure - napaka: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Metoda kreira nov artikel v tabeli product ali posodobi obstoječi artikel v tabeli product
        /// </summary>
        /// <param name="command"></param>
        /// <param name="product"></param>
        /// <param name="worker_id"></param>
        /// <returns></returns>
        public Product MergeProduct(SqlCommand command, Product product, int worker_id)
        {
            // The transaction id is taken outside the try block, so a failure here propagates to
            // the caller without being logged, unlike the failures below.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            // Creates or updates one product keyed on product_id and returns the same object with
            // product_id set from the MERGE output. When a barcode text is present, it also adds
            // that barcode. Any error inside this block is logged and rethrown, so the caller
            // decides about its transaction.
            try
            {
                //preveri, če obstaja unit of measure v tabeli unit_of_measure
                if (product != null && product.id_unit_of_measurement != null && !checkIfIdUnitOfMeasureExists(command, (int)product.id_unit_of_measurement))
                {
                    // Runs only when a unit id is given and missing. A null unit id skips the
                    // check and is stored as NULL below.
                    insertIntoUnitOfMeasure(command, (int)product.id_unit_of_measurement);
                }

                // Rows are matched on id rather than code, so a product_id with no matching row
                // takes the insert branch and gets a new id. code, id_unit_of_measure and
                // id_bookkeeping_type appear only in the insert list, so an existing product keeps
                // them whatever the object holds. supplier_erp_code, fragile and
                // unit_of_measurement are not written by this statement at all.
                command.CommandText = @"MERGE product AS target 
                                        USING (VALUES (@id, @code, @amount_in_pack, @amount_in_pack_2, @id_product_type, @id_unit_of_measure, @name, @comparison_code, @description, @id_bookkeeping_type, 
                                                    @is_lot_equal_to_due_date, @id_status, @id_product_category_1, @id_product_category_2, @due_date_expiration_length, 
                                                    @due_date_expiration_length_issue, @due_date_expiration_length_receive, @ignore_due_date, @do_not_print_by_default, @visible_on_terminal, @allowed_qty_deviation, @idt,
                                                    @technical_description, @note, @certificate_is_required, @weight, @weight_net, @width, @height, @volume, @length)) 
                                        AS source (id, code, amount_in_pack, amount_in_pack_2, id_product_type, id_unit_of_measure, name, comparison_code, description, id_bookkeeping_type, 
                                                    is_lot_equal_to_due_date, id_status, id_product_category_1, id_product_category_2, due_date_expiration_length, 
                                                    due_date_expiration_length_issue, due_date_expiration_length_receive, ignore_due_date, do_not_print_by_default, visible_on_terminal, allowed_qty_deviation, idt,
                                                    technical_description, note, certificate_is_required, weight, weight_net, width, height, volume, length) 
                                        ON target.id = source.id 
                                        WHEN MATCHED THEN 
                                        UPDATE SET amount_in_pack = source.amount_in_pack, amount_in_pack_2 = source.amount_in_pack_2, name = source.name, comparison_code = source.comparison_code, description = source.description, 
                                                id_status = source.id_status, id_product_category_1 = source.id_product_category_1, id_product_category_2 = source.id_product_category_2, 
                                                due_date_expiration_length = source.due_date_expiration_length, due_date_expiration_length_issue = source.due_date_expiration_length_issue, 
                                                due_date_expiration_length_receive = source.due_date_expiration_length_receive, id_product_type = source.id_product_type, idt = source.idt, 
                                                ignore_due_date = source.ignore_due_date, do_not_print_by_default = source.do_not_print_by_default, visible_on_terminal = source.visible_on_terminal, allowed_qty_deviation = source.allowed_qty_deviation,
                                                technical_description = source.technical_description, note = source.note, certificate_is_required = source.certificate_is_required, 
                                                weight = source.weight, weight_net = source.weight_net, width = source.width, height = source.height, volume = source.volume, length = source.length, is_lot_equal_to_due_date = source.is_lot_equal_to_due_date
                                        WHEN NOT MATCHED THEN 
                                        INSERT (code, amount_in_pack, amount_in_pack_2, id_product_type, id_unit_of_measure, name, comparison_code, description, id_bookkeeping_type, is_lot_equal_to_due_date, 
                                                id_status, idt, ignore_due_date, do_not_print_by_default, visible_on_terminal, allowed_qty_deviation, technical_description, note, certificate_is_required, 
                                                weight, weight_net, width, height, volume, length, id_product_category_1, id_product_category_2, due_date_expiration_length, due_date_expiration_length_issue,
                                                due_date_expiration_length_receive) 
                                        VALUES (source.code, source.amount_in_pack, source.amount_in_pack_2, source.id_product_type, source.id_unit_of_measure, source.name, source.comparison_code, source.description, 
                                                source.id_bookkeeping_type, source.is_lot_equal_to_due_date, source.id_status, source.idt, source.ignore_due_date, source.do_not_print_by_default,
                                                source.visible_on_terminal, source.allowed_qty_deviation, source.technical_description, source.note, source.certificate_is_required, source.weight, source.weight_net, 
                                                source.width, source.height, source.volume, source.length, source.id_product_category_1, source.id_product_category_2, source.due_date_expiration_length,
                                                source.due_date_expiration_length_issue, source.due_date_expiration_length_receive) 
                                        OUTPUT INSERTED.id;";

                command.Parameters.Clear();
                // If product is null, this is the first dereference. The NullReferenceException is
                // then logged and rethrown by the catch below.
                command.Parameters.AddWithValue("@id", product.product_id);
                command.Parameters.AddWithValue("@code", product.code);
                command.Parameters.AddWithValue("@amount_in_pack", product.amount_in_pack);
                command.Parameters.AddWithValue("@amount_in_pack_2", product.amount_in_pack_2);
                command.Parameters.AddWithValue("@id_product_type", product.product_type_id);
                // Nullable ids are mapped to DBNull explicitly, because a parameter whose value is
                // null is treated by ADO.NET as not supplied rather than as SQL NULL.
                command.Parameters.AddWithValue("@id_unit_of_measure", product.id_unit_of_measurement == null ? DBNull.Value : (object)product.id_unit_of_measurement);
                command.Parameters.AddWithValue("@name", product.name);
                command.Parameters.AddWithValue("@comparison_code", product.comparison_code ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@description", product.description ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id_bookkeeping_type", product.id_bookkeeping_type);
                command.Parameters.AddWithValue("@is_lot_equal_to_due_date", (product.is_lot_equal_to_due_date ? 1 : 0));
                command.Parameters.AddWithValue("@id_status", product.id_status);
                command.Parameters.AddWithValue("@id_product_category_1", product.id_product_category_1 == null ? DBNull.Value : (object)product.id_product_category_1);
                command.Parameters.AddWithValue("@id_product_category_2", product.id_product_category_2 == null ? DBNull.Value : (object)product.id_product_category_2);
                command.Parameters.AddWithValue("@due_date_expiration_length", product.due_date_expiration_length == null ? DBNull.Value : (object)product.due_date_expiration_length);
                // The issue and receive lengths are bound directly here, unlike the import path,
                // which falls back to 0.
                command.Parameters.AddWithValue("@due_date_expiration_length_issue", product.due_date_expiration_length_issue);
                command.Parameters.AddWithValue("@due_date_expiration_length_receive", product.due_date_expiration_length_receive);
                // As in the import, these flags store 1 or NULL, while is_lot_equal_to_due_date
                // above stores 1 or 0.
                command.Parameters.AddWithValue("@ignore_due_date", (product.ignore_due_date ? 1 : (object)DBNull.Value));
                command.Parameters.AddWithValue("@do_not_print_by_default", (product.do_not_print_by_default ? 1 : (object)DBNull.Value));
                command.Parameters.AddWithValue("@visible_on_terminal", (product.visible_on_terminal ? 1 : (object)DBNull.Value));
                // A missing allowed deviation is stored as NULL, so an update can also clear an
                // existing value.
                command.Parameters.AddWithValue("@allowed_qty_deviation", (product.allowed_qty_deviation != null ? product.allowed_qty_deviation : (object)DBNull.Value));
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@technical_description", product.technical_description ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@note", product.note ?? (object)DBNull.Value);
                // Here the certificate value is the nullable number from certificat_is_required,
                // not a true/false flag. It is written as given, or as NULL.
                command.Parameters.AddWithValue("@certificate_is_required", (object)product.certificat_is_required ?? DBNull.Value);


                command.Parameters.AddWithValue("@weight", (object)product.weight ?? DBNull.Value);
                command.Parameters.AddWithValue("@weight_net", (object)product.weight_net ?? DBNull.Value);
                command.Parameters.AddWithValue("@width", (object)product.width ?? DBNull.Value);
                command.Parameters.AddWithValue("@height", (object)product.height ?? DBNull.Value);
                command.Parameters.AddWithValue("@volume", (object)product.volume ?? DBNull.Value);
                command.Parameters.AddWithValue("@length", (object)product.length ?? DBNull.Value);

                // The returned id overwrites product_id, so after an insert the caller's object
                // carries the new id.
                object result = command.ExecuteScalar();
                if (result != null && result != DBNull.Value)
                {
                    product.product_id = Convert.ToInt32(result);
                }

                // The barcode is added only when an id is known and barcode text is present,
                // reusing the idt of the product write so both changes share one transaction id.
                if (product.product_id > 0 && !String.IsNullOrEmpty(product.product_barcode_barcode))
                    MasterData.productAddBarcode(command, product.product_id, product.product_barcode_barcode, product.code, worker_id, false, true, false, idt);

            }
            catch (Exception ex)
            {
                // Logged at information level and rethrown with throw;, which keeps the original
                // stack trace for the caller.
                Serilog.Log.Information("MergeProduct - napaka: " + ex.Message);
                throw;
            }

            return product;
        }

        /// <summary>
        /// Metoda kreira nove product serial številke v tabeli product_serial ali posodobi obstoječe product serial številke v tabeli product_serial
        /// </summary>
        /// <param name="command"></param>
        /// <param name="productSerialsList"></param>
        /// <param name="worker_id"></param>
        /// <returns></returns>
        public List<ProductSerial> MergeProductSerials(SqlCommand command, List<ProductSerial> productSerialsList, int worker_id)
        {    
            // Upserts all given serials in a single MERGE statement that shares one idt, and
            // returns the same list. Errors whose text names known constraints become
            // BusinessLogicException; other errors are rethrown. A null or empty list executes
            // nothing.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);            

            try
            {
                if (productSerialsList != null && productSerialsList.Count > 0)
                {
                    // values collects one row constructor per non-null serial, numbered by index
                    // so each row gets its own parameter names, while @idt is shared. Two serials
                    // give
                    // '(@id0,@id_product0,@serial0,@serial_due_date0,@serial_lot0,@idt),(@id1,@id_product1,@serial1,@serial_due_date1,@serial_lot1,@idt)'.
                    string values = "";
                    int index = 0;
                    command.Parameters.Clear();
                    foreach (ProductSerial productSerial in productSerialsList)
                    {
                        // Null entries are skipped without advancing index, so the parameter
                        // numbers stay contiguous with the row constructors.
                        if (productSerial != null)
                        {
                            if (values != "")
                                values += ",";

                            values += string.Format("(@id{0},@id_product{0},@serial{0},@serial_due_date{0},@serial_lot{0},@idt)", index);

                            command.Parameters.AddWithValue("@id" + index, productSerial.Id);
                            command.Parameters.AddWithValue("@id_product" + index, productSerial.Id_product);
                            // A null serial text is stored as an empty string, not NULL.
                            command.Parameters.AddWithValue("@serial" + index, productSerial.Serial ?? "");
                            // Only the date part is stored: a due date at 14:30 on a given day is
                            // saved as midnight of that day.
                            command.Parameters.AddWithValue("@serial_due_date" + index, productSerial.SerialDueDate.HasValue ? (object)productSerial.SerialDueDate.Value.Date : DBNull.Value);
                            // A null lot is stored as NULL, unlike the serial text above, which
                            // becomes an empty string.
                            command.Parameters.AddWithValue("@serial_lot" + index, (object)productSerial.SerialLot ?? DBNull.Value);
                            index++;
                        }
                    }
                    command.Parameters.AddWithValue("@idt", idt);

                    // Rows are matched on id. An existing id updates serial, due date, lot and idt
                    // but never id_product, while an id with no matching row inserts a new serial
                    // for id_product.
                    command.CommandText = @"MERGE product_serial as target
                                            USING (VALUES 
                                                    " + values + @"
                                                   ) AS source (id, id_product, serial, serial_due_date, serial_lot, idt)
                                            ON target.id = source.id
                                            WHEN MATCHED THEN 
	                                            UPDATE SET serial = source.serial, serial_due_date = source.serial_due_date, serial_lot = source.serial_lot, idt = source.idt
                                            WHEN NOT MATCHED THEN 
	                                            INSERT (id_product, serial , serial_due_date, serial_lot, idt) 
	                                            VALUES ( source.id_product,  source.serial ,  source.serial_due_date,  source.serial_lot,  source.idt)
	                                            OUTPUT INSERTED.id;";

                    // ExecuteScalar returns only the first OUTPUT id. The inserted ids are not
                    // copied back into the list, so new serials in the returned list keep the Id
                    // they came in with.
                    object returnValue = command.ExecuteScalar();
                    if (returnValue != null && returnValue != DBNull.Value)
                    {
                        foreach (ProductSerial productSerial in productSerialsList)
                        {
                            if(productSerial != null)
                            {
                                // An Id of 0 is logged as a new serial and any other Id as a
                                // change. The decision is based on the input value only.
                                if (productSerial.Id == 0)
                                    Log.Information(string.Format("MergeProductSerials - Dodan nov product_serial (artikel: {0} serija: {1} datum: {2} serijska-lot: {3} IDT: {4} Worker: {5}", productSerial.Id_product, productSerial.Serial, productSerial.SerialDueDate, productSerial.SerialLot, idt, worker_id));
                                else
                                    Log.Information(string.Format("MergeProductSerials - Spremenjen product_serial (artikel: {0} id: {1} serijska: {2} datum: {3} serijska-lot: {4} IDT: {5} Worker: {6}", productSerial.Id_product, productSerial.Id, productSerial.Serial, productSerial.SerialDueDate, productSerial.SerialLot, idt, worker_id));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Information("MergeProductSerials - napaka: " + ex.Message);
                // Constraint names found in the SQL error text are mapped to user-facing errors:
                // one for a serial that already exists for the product, one for missing serial
                // values. If either constraint is renamed in the database, its error falls through
                // to the rethrow branch instead.
                if (ex.Message.Contains("CK_stock_unique_serial_for_product"))
                    throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT);
                else if (ex.Message.Contains("CK_check_product_serial_requirements"))
                    throw new BusinessLogicException(EnumErrorMsg.SERIAL_MISSING_VALUES);
                else
                    throw ex;
            }

            return productSerialsList;
        }

        /// <summary>
        /// Metoda izbriše product serial številke iz tabele product_serial
        /// </summary>
        /// <param name="command"></param>
        /// <param name="deletedProductSerialIdList"></param>
        /// <param name="worker_id"></param>
        /// <returns></returns>
        internal bool DeleteProductSerials(SqlCommand command, List<int> deletedProductSerialIdList, int worker_id)
        {
            // Deletes product_serial rows by id. An empty or null list deletes nothing and returns
            // true. Any database error is logged and turned into a BusinessLogicException, so the
            // method never returns false.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            if (deletedProductSerialIdList != null && deletedProductSerialIdList.Count > 0)
            {
                try
                {
                    string ids = "";
                    foreach (int productSerialId in deletedProductSerialIdList)
                    {
                        if (ids != "")
                            ids += ", ";

                        // The ids are ints, so they are written directly into the SQL text rather
                        // than bound as parameters.
                        ids += productSerialId.ToString();
                    }
                    ids = "(" + ids + ")";

                    // Example: ids 3 and 7 give 'DELETE FROM product_serial WHERE id IN (3, 7)'.
                    command.CommandText = "DELETE FROM product_serial WHERE id IN " + ids;
                    // Cleared because the statement has no parameters and the command may still
                    // hold some from earlier statements.
                    command.Parameters.Clear();
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Serilog.Log.Information("DeleteProductSerials - napaka: " + ex.Message);
                    throw new BusinessLogicException(EnumErrorMsg.PRODUCT_SERIAL_DELETE_FAILED);
                }
            }

            return true;
        }

        /// <summary>
        /// Metoda vrne product serial informacije iz stock (tabela stock)
        /// </summary>
        /// <param name="stockId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal ProductSerial GetProductSerialInformationFromStock(int stockId, SqlCommand command)
        {
            // Starts as an empty object, so the method never returns null. A missing stock row, or
            // a database error, yields a ProductSerial with default values.
            ProductSerial productSerial = new ProductSerial();

            try
            {
                // Reads through stock, so the caller only needs the stock id. The LEFT JOIN still
                // returns a row when the stock row has no serial, with every serial column null.
                command.CommandText =
                @"SELECT product_serial.id, product_serial.id_product, product_serial.serial, product_serial.serial_due_date, product_serial.description, product_serial.note, 
                                        product_serial.quarantine, product_serial.cleanliness, product_serial.manufacture_date, product_serial.insert_dt
                                        FROM stock
                                        LEFT JOIN product_serial ON stock.id_product_serial = product_serial.id
                                        WHERE stock.id = @id";

                // The parameter collection is not cleared first, so the command must not already
                // carry an @id parameter.
                command.Parameters.AddWithValue("@id", stockId);

                using (SqlDataReader myReader = command.ExecuteReader())
                {
                    if (myReader.Read())
                    {
                        productSerial = new ProductSerial();
                        productSerial.Id = DbCommHelper.GetIntFromReader(myReader, "id");
                        productSerial.Id_product = DbCommHelper.GetIntFromReader(myReader, "id_product");
                        productSerial.Serial = DbCommHelper.GetStringFromReader(myReader, "serial");
                        productSerial.SerialDueDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "serial_due_date");
                        // insert_dt is read only in this method; GetProductSerialInformation
                        // leaves SerialInsertDate unset.
                        productSerial.SerialInsertDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "insert_dt");
                        productSerial.Description = DbCommHelper.GetStringFromReader(myReader, "description");
                        productSerial.Note = DbCommHelper.GetStringFromReader(myReader, "note");
                        productSerial.Quarantine = DbCommHelper.GetBooleanFromReader(myReader, "quarantine");
                        productSerial.Cleanliness = DbCommHelper.GetDecimalNullableFromReader(myReader, "cleanliness");
                        productSerial.ManufactureDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "manufacture_date");
                    }
                }
            }
            catch (Exception ex)
            {
                // All inner exceptions are logged at fatal level and then swallowed, so to the
                // caller a failure looks the same as a missing row.
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("GetProductSerialInformationFromStock - napaka: " + allExceptions);
            }

            return productSerial;
        }

        /// <summary>
        /// Metoda vrne product serial informacije iz document_position_detail (tabela document_position_detail)
        /// </summary>
        /// <param name="productSerialId"></param>
        /// <param name="documentPositionDetailId"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal ProductSerial GetProductSerialInformation(int? productSerialId, int? documentPositionDetailId, SqlCommand command)
        {
            // Starts empty, so a missing row or an error returns a ProductSerial with default
            // values rather than null.
            ProductSerial productSerial = new ProductSerial();

            try
            {
                // Ce iscem pri pregledu artikla po serijski, se id_product_serial prenese preko id-ja v product_serial, sicer se obravnava preko document_position_detail
                command.CommandText =
                @"SELECT id, id_product, serial, serial_due_date, description, note, quarantine, cleanliness, manufacture_date
                                        FROM product_serial
                                        WHERE id = " + (productSerialId != null ? "@id" : "(SELECT id_product_serial FROM document_position_detail WHERE id = @id)");

                // The same @id carries whichever id chose the SQL form. productSerialId 5 gives
                // WHERE id = 5. A null productSerialId with detail 12 gives WHERE id = (SELECT
                // id_product_serial FROM document_position_detail WHERE id = 12).
                command.Parameters.AddWithValue("@id", (productSerialId != null ? productSerialId : documentPositionDetailId));

                using (SqlDataReader myReader = command.ExecuteReader())
                {
                    // A detail without a linked serial makes the subquery NULL, so WHERE id = NULL
                    // matches nothing and the empty object is returned.
                    if (myReader.Read())
                    {
                        productSerial = new ProductSerial();
                        productSerial.Id = DbCommHelper.GetIntFromReader(myReader, "id");
                        productSerial.Id_product = DbCommHelper.GetIntFromReader(myReader, "id_product");
                        productSerial.Serial = DbCommHelper.GetStringFromReader(myReader, "serial");
                        productSerial.SerialDueDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "serial_due_date");
                        productSerial.Description = DbCommHelper.GetStringFromReader(myReader, "description");
                        productSerial.Note = DbCommHelper.GetStringFromReader(myReader, "note");
                        productSerial.Quarantine = DbCommHelper.GetBooleanFromReader(myReader, "quarantine");
                        productSerial.Cleanliness = DbCommHelper.GetDecimalNullableFromReader(myReader, "cleanliness");
                        productSerial.ManufactureDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "manufacture_date");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with all inner exceptions and swallowed, as in
                // GetProductSerialInformationFromStock.
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("GetProductSerialInformation - napaka: " + allExceptions);
            }

            return productSerial;
        }

        /// <summary>
        /// Posodobimo product serial informacije iz request dokumenta (request doc pride iz mobilnega WMS-a) v tabelo product_serial
        /// </summary>
        /// <param name="position"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateProductSerialInformation(RequestDocumentPosition position, SqlCommand command)
        {
            // Updates the serial linked to a document position detail using values sent with the
            // request position. The old and new data are logged as JSON before the change. Returns
            // true only when exactly one row changed, and false on any error.
            try
            {
                // The old values are read before the update so the log holds a before-and-after
                // pair for the same detail.
                var originalProductSerial = GetProductSerialInformation(null, position.document_position_detail_id, command);
                Serilog.Log.Information(string.Format("UpdateProductSerialInformation - Worker ID: {0}, Document position detail ID: {1}, Stari podatki: {2}, Novi podatki: {3}", 
                    position.id_worker, position.document_position_detail_id, JsonConvert.SerializeObject(originalProductSerial), JsonConvert.SerializeObject(position)));

                // Taken after the read and before the UPDATE, which stores it in idt.
                long idt = CommonFunctions.GetTransactionId(position.id_worker, command);

                // The serial is found through the detail row. Only its descriptive fields change;
                // the serial text and the product stay as they are.
                command.CommandText = @"UPDATE product_serial SET serial_due_date = @serial_due_date, idt = @idt, description = @description, note = @note, quarantine = @quarantine, cleanliness= @cleanliness,
                                        manufacture_date = @manufacture_date
                                        WHERE id = (SELECT id_product_serial FROM document_position_detail WHERE id = @id)";

                command.Parameters.AddWithValue("@serial_due_date", position.serial_due_date_dt ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@description", position.product_serial_description ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@note", position.product_serial_note ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@quarantine", position.product_serial_quarantine);
                command.Parameters.AddWithValue("@cleanliness", position.product_serial_cleanliness ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@manufacture_date", position.product_serial_manufacture_date_dt ?? (object)DBNull.Value);
                command.Parameters.AddWithValue("@id", position.document_position_detail_id);

                var result = command.ExecuteNonQuery();
                // A detail with no linked serial updates 0 rows and returns false.
                return result == 1;
            }
            catch (Exception ex)
            {
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("UpdateProductSerialInformation - napaka: " + allExceptions);

                return false;
            }
        }

        /// <summary>
        /// Metoda preveri, če je na lokaciji samo ena serija ali lot za določen artikel
        /// </summary>
        /// <param name="idLocation"></param>
        /// <param name="idProduct"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal ResponseSerial CheckIfOnlyOneLotOrSerialOnLocation(int idLocation, int idProduct, SqlCommand command)
        {
            // Starts empty and is replaced only when exactly one stock row qualifies, so callers
            // get the same empty response for no rows and for several.
            ResponseSerial response = new ResponseSerial();

            try
            {
                // Only stock rows with a positive amount count. Each stock row is a separate
                // candidate, so two stock rows of the same serial also count as more than one.
                command.CommandText =
                @"SELECT product_serial.id product_serial_id, product_serial.serial, product_serial.serial_due_date, product.id product_id, product.code, product.name
                                        FROM stock
                                        LEFT JOIN product ON product.id = stock.id_product
                                        LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial
                                        WHERE stock.id_product = @id_product AND stock.id_location = @id_location AND stock.amount > 0";

                command.Parameters.AddWithValue("@id_product", idProduct);
                command.Parameters.AddWithValue("@id_location", idLocation);

                using (SqlDataReader myReader = command.ExecuteReader())
                {
                    if (myReader.Read())
                    {
                        // The first row is held in a temporary object until the next Read shows
                        // whether it is the only one.
                        ResponseSerial tempResponse = new ResponseSerial
                        {
                            id = DbCommHelper.GetIntFromReader(myReader, "product_serial_id"),
                            serial = DbCommHelper.GetStringFromReader(myReader, "serial"),
                            serial_due_date = DbCommHelper.GetStringFromReader(myReader, "serial_due_date"),
                            product_id = DbCommHelper.GetIntFromReader(myReader, "product_id"),
                            product_code = DbCommHelper.GetStringFromReader(myReader, "code"),
                            product_name = DbCommHelper.GetStringFromReader(myReader, "name")
                        };

                        // Ce je samo 1 serija ali datum na lokaciji zapolni response in preveri, če je vec vrstic
                        if (!myReader.Read())
                        {
                            response = tempResponse;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string allExceptions = CommonFunctions.getAllExceptions(ex);
                Serilog.Log.Fatal("CheckIfOnlyOneLotOrSerialOnLocation - napaka: " + allExceptions);

                return response;
            }

            return response;
        }

        /// <summary>
        /// Posodobimo product serial definicije datuma v tabeli product_serial
        /// </summary>
        /// <param name="productSerial"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateProductSerialDueDate(ProductSerial productSerial, int worker_id, SqlCommand command)
        {
            // Sets the due date of the serial identified by product and serial text. Returns true
            // only when exactly one row matched. There is no try block, so database errors reach
            // the caller.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);
            // Update najde po id artikla in serijski številki (id_product je spet tukaj samo zaradi sigurnosti, da se pravi izbrise - ali recimo, ce je bila pdd serija selected po id_product_serial, sigurno se posodobi serijska ali lot na pravem artiklu)
            command.CommandText = "UPDATE product_serial SET serial_due_date = @serial_due_date, idt = @idt WHERE id_product = @id_product AND serial = @serial";
            // A null due date clears the column. Parameters are added without clearing, so the
            // command must not already hold these names.
            command.Parameters.AddWithValue("@serial_due_date", productSerial.SerialDueDate ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id_product", productSerial.Id_product);
            command.Parameters.AddWithValue("@serial", productSerial.Serial);

            var result = command.ExecuteNonQuery();
            if (result == 1)
            {

                Log.Information(string.Format("UpdateProductSerialDueDate -> Spremenjen datum na product_serial - artikel: {0}, serija: {1}, datum: {2}, IDT: {3} ",
                   productSerial.Id_product, productSerial.Serial, productSerial.SerialDueDate, idt));
                // The success log is written only when exactly one row changed.
                return true;

            }
            else
                return false;
        }

        /// <summary>
        /// Posodobimo product serial številko v tabeli product_serial
        /// </summary>
        /// <param name="productSerial"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateProductSerialNumber(ProductChangedSerial productSerial, int worker_id, SqlCommand command)
        {
            // Renames a serial from Old_serial to New_serial for one product, returning true only
            // when exactly one row changed; exceptions propagate. A null Old_serial is bound as
            // NULL, and serial = NULL matches no row under SQL Server's default null comparison,
            // so that call returns false.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            command.CommandText = "UPDATE product_serial SET serial = @serial_new, idt = @idt WHERE id_product = @id_product AND serial = @serial_old";
            command.Parameters.AddWithValue("@serial_new", productSerial.New_serial);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id_product", productSerial.Id_Product);
            command.Parameters.AddWithValue("@serial_old", productSerial.Old_serial ?? (object)DBNull.Value);

            var result = command.ExecuteNonQuery();
            if (result == 1)
            {
                Log.Information(string.Format("UpdateProductSerialNumber -> Spremenjen serial - artikel: {0}, stara serija: {1}, nova serija: {2}, IDT: {3} ",
                    productSerial.Id_Product, productSerial.Old_serial, productSerial.New_serial, idt));
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Posodobimo warehouse location type v tabeli location
        /// </summary>
        /// <param name="locationType"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateWarehouseLocationType(WarehouseChangedLocationType locationType, int worker_id, SqlCommand command)
        {
            // Changes a location's type only if it still has the expected old type. The WHERE
            // clause includes the old type, so if the type was changed meanwhile, 0 rows update
            // and the method returns false. The location id is read from the Id_Product member of
            // the request. Errors propagate.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            command.CommandText = "UPDATE location SET id_location_type = @location_type_new, idt = @idt WHERE id = @id_location AND id_location_type = @location_type_old";
            command.Parameters.AddWithValue("@location_type_new", locationType.New_Location_Id);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id_location", locationType.Id_Product);
            // Example: with old type 2 and new type 5, a location currently of type 3 is left
            // unchanged and the call returns false.
            command.Parameters.AddWithValue("@location_type_old", locationType.Old_Location_Id);

            var result = command.ExecuteNonQuery();
            if (result == 1)
            {
                Log.Information(string.Format("UpdateWarehouseLocationType -> Spremenjen location type - lokacija: {0}, star tip lokacije: {1}, nov tip lokacije: {2}, IDT: {3} ",
                    locationType.Id_Product, locationType.Old_Location_Id, locationType.New_Location_Id, idt));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Posodobimo warehouse location usage type v tabeli location
        /// </summary>
        /// <param name="locationType"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateWarehouseUsageType(WarehouseChangedLocationType locationType, int worker_id, SqlCommand command)
        {
            // Uses the same compare-and-set check as UpdateWarehouseLocationType, applied to
            // id_location_usage_type, again taking the location id from Id_Product. This method
            // also catches errors, logs them and returns false, so a failure and a stale old value
            // look the same to the caller.
            try
            {
                long idt = CommonFunctions.GetTransactionId(worker_id, command);

                command.CommandText = "UPDATE location SET id_location_usage_type = @location_type_new, idt = @idt WHERE id = @id_location AND id_location_usage_type = @location_type_old";
                command.Parameters.AddWithValue("@location_type_new", locationType.New_Location_Id);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@id_location", locationType.Id_Product);
                command.Parameters.AddWithValue("@location_type_old", locationType.Old_Location_Id);

                var result = command.ExecuteNonQuery();
                if (result == 1)
                {
                    Log.Information(string.Format("UpdateWarehouseUsageType -> Spremenjen usage type - lokacija: {0}, star tip uporabe: {1}, nov tip uporabe: {2}, IDT: {3} ",
                        locationType.Id_Product, locationType.Old_Location_Id, locationType.New_Location_Id, idt));
                    return true;
                }
            } 
            catch(Exception ex)
            {
                Log.Error("UpdateWarehouseUsageType - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Posodobimo location blockade v tabeli location
        /// </summary>
        /// <param name="locationList"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateLocationBlockade(List<ResponseLocation> locationList, int worker_id, SqlCommand command)
        {
            // Updates each location's blockade in a separate statement with its own idt. Returns
            // true once the loop ends, even when some ids matched no row; those are simply not
            // logged. A null list or an exception stops the method and returns false, and
            // locations updated before the exception are not reverted here.
            try
            {
                foreach (ResponseLocation responseLocation in locationList)
                {
                    long idt = CommonFunctions.GetTransactionId(worker_id, command);

                    command.CommandText = @"UPDATE location SET blockade = @blockade, idt = @idt WHERE id = @id_location";
                    // Cleared on each pass because the same parameter names are bound again for
                    // every location.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@blockade", responseLocation.Blockade);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id_location", responseLocation.ChildId);

                    var result = command.ExecuteNonQuery();
                    if (result == 1)
                    {
                        Log.Information(string.Format("UpdateLocationBlockade -> Spremenjen blockade - lokacija: {0}, blokada: {1}, IDT: {2} ",
                            responseLocation.ChildId, responseLocation.Blockade, idt));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateLocationBlockade - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Dovolimo uporabo različnih LOT/EXP datumov/serij na isti lokaciji
        /// </summary>
        /// <param name="locationList"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateAllowUseOfDifferentLotsForEachProduct(List<ResponseLocation> locationList, int worker_id, SqlCommand command)
        {
            // Same loop as UpdateLocationBlockade, writing
            // Block_use_of_different_lots_for_each_product for each location: true after the loop,
            // false after the first exception, and earlier rows stay updated.
            try
            {
                foreach (ResponseLocation responseLocation in locationList)
                {
                    long idt = CommonFunctions.GetTransactionId(worker_id, command);

                    command.CommandText = @"UPDATE location SET Block_use_of_different_lots_for_each_product = @Block_use_of_different_lots_for_each_product, idt = @idt WHERE id = @id_location";
                    // Cleared on each pass so each location binds its own three parameters.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Block_use_of_different_lots_for_each_product", responseLocation.Block_use_of_different_lots_for_each_product);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id_location", responseLocation.ChildId);

                    var result = command.ExecuteNonQuery();
                    if (result == 1)
                    {
                        Log.Information(string.Format("UpdateAllowUseOfDifferentLotsForEachProduct -> lokacija: {0}, blokada: {1}, IDT: {2} ",
                            responseLocation.ChildId, responseLocation.Block_use_of_different_lots_for_each_product, idt));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateAllowUseOfDifferentLotsForEachProduct - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Blokada ročne izbire lokacije ob potrditvi skladiščenja
        /// </summary>
        /// <param name="locationList"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateBlockManualSelectionForLocation(List<ResponseLocation> locationList, int worker_id, SqlCommand command)
        {
            // Same loop again for block_manual_select, with the same rules for the true and false
            // results and for rows updated before a failure.
            try
            {
                foreach (ResponseLocation responseLocation in locationList)
                {
                    long idt = CommonFunctions.GetTransactionId(worker_id, command);

                    command.CommandText = @"UPDATE location SET block_manual_select = @block_manual_select, idt = @idt WHERE id = @id_location";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@block_manual_select", responseLocation.Block_manual_select);
                    command.Parameters.AddWithValue("@idt", idt);
                    command.Parameters.AddWithValue("@id_location", responseLocation.ChildId);

                    var result = command.ExecuteNonQuery();
                    if (result == 1)
                    {
                        Log.Information(string.Format("UpdateBlockManualSelectionForLocation -> lokacija: {0}, blokada ročne izbire lokacije: {1}, IDT: {2} ",
                            responseLocation.ChildId, responseLocation.Block_manual_select, idt));
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateAllowUseOfDifferentLotsForEachProduct - error: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Posodobimo warehouse location status v tabeli location 
        /// </summary>
        /// <param name="locationType"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateWarehouseLocationStatus(WarehouseChangedLocationStatus locationType, int worker_id, SqlCommand command)
        {
            // Sets the status without checking the previous one. Returns true only when exactly
            // one location row changed. Errors propagate, and parameters are added without
            // clearing.
            long idt = CommonFunctions.GetTransactionId(worker_id, command);

            command.CommandText = "UPDATE location SET id_status = @location_status_new, idt = @idt WHERE id = @id_location";
            command.Parameters.AddWithValue("@location_status_new", locationType.New_Location_Status_Id);
            command.Parameters.AddWithValue("@idt", idt);
            command.Parameters.AddWithValue("@id_location", locationType.Id_Location);

            var result = command.ExecuteNonQuery();
            if (result == 1)
            {

                Log.Information(string.Format("UpdateWarehouseLocationStatus - Spremenjen location status (lokacija: {0} nov status lokacije: {1} IDT: {2} ",
                    locationType.Id_Location, locationType.New_Location_Status_Id, idt));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Deletes a location in its own transaction on the given connection, so the connection
        /// must be open and have no other active transaction. The wifi-status and setting rows go
        /// first, then the location row. The transaction commits only if exactly one location row
        /// was deleted; otherwise all three deletes are rolled back.
        /// </summary>
        internal bool DeleteWarehouseLocation(ResponseLocation location, int worker_id, SqlConnection connection)
        {
            using (SqlTransaction sqlTransaction = connection.BeginTransaction())
            {
                try
                {
                    // Each command is enlisted in sqlTransaction, which SqlClient requires while
                    // the connection has a pending local transaction.
                    using (SqlCommand otherStatusCommand = new SqlCommand("DELETE FROM location_wifi_status WHERE id_location = @id_location", connection, sqlTransaction))
                    {
                        otherStatusCommand.Parameters.Clear();
                        otherStatusCommand.Parameters.AddWithValue("@id_location", location.ChildId);
                        otherStatusCommand.ExecuteNonQuery();
                    }

                    using (SqlCommand settingCommand = new SqlCommand("DELETE FROM location_setting WHERE id_location = @id_location", connection, sqlTransaction))
                    {
                        settingCommand.Parameters.Clear();
                        settingCommand.Parameters.AddWithValue("@id_location", location.ChildId);
                        settingCommand.ExecuteNonQuery();
                    }

                    using (SqlCommand locationCommand = new SqlCommand("DELETE FROM location WHERE id = @id_location", connection, sqlTransaction))
                    {
                        locationCommand.Parameters.Clear();
                        locationCommand.Parameters.AddWithValue("@id_location", location.ChildId);
                        var result = locationCommand.ExecuteNonQuery();
                        // An id with no location row deletes 0 rows here, so the child-row deletes
                        // above are rolled back as well.
                        if (result == 1)
                        {
                            Log.Information(string.Format("DeleteWarehouseLocation - Brisana lokacija (lokacija: {0}", location.ChildId));
                            sqlTransaction.Commit();
                            return true;
                        }
                        else
                        {
                            sqlTransaction.Rollback();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The transaction is neither committed nor rolled back in this branch.
                    // Disposing it at the end of the using block rolls it back, so nothing is
                    // deleted.
                    Log.Information(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Posodobimo document position detail serial številko v tabeli product_serial
        /// </summary>
        /// <param name="detailSerial"></param>
        /// <param name="worker_id"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        internal bool UpdateDocumentPositionDetailSerialNumber(DocumentPositionDetailChangedSerial detailSerial, int worker_id, SqlCommand command)
        {

            // First finds the serial linked to the detail. The LEFT JOIN gives NULL when the
            // detail has no serial, and no row when the detail does not exist; both leave
            // productSerialId at -1 and return false.
            command.CommandText = @"SELECT product_serial.id FROM document_position_detail 
                                    LEFT JOIN product_serial ON document_position_detail.id_product_serial = product_serial.id
                                    WHERE document_position_detail.id = @document_position_detail_id";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@document_position_detail_id", detailSerial.Document_Position_Detail_Id);

            object result = command.ExecuteScalar();

            // -1 marks "no serial found"; any real id read from the table replaces it.
            int productSerialId = -1;
            if (result != null && result != DBNull.Value)
            {
                productSerialId = Convert.ToInt32(result);
            }

            if (productSerialId != -1)
            {
                long idt = CommonFunctions.GetTransactionId(worker_id, command);

                // The serial is updated by its id. Old_serial from the request appears only in the
                // log and is not compared with the stored text.
                command.CommandText = "UPDATE product_serial SET serial = @serial_new, idt = @idt WHERE id = @product_serial_id";
                command.Parameters.AddWithValue("@serial_new", detailSerial.New_serial);
                command.Parameters.AddWithValue("@idt", idt);
                command.Parameters.AddWithValue("@product_serial_id", productSerialId);
                var upd = command.ExecuteNonQuery();
                // True only when exactly one product_serial row changed.
                if (upd == 1)
                {
                    Log.Information(string.Format("UpdateDocumentPositionDetailSerialNumber - Spremenjen serial (Detail dokument: {0} stara serija: {1} nova serija: {2} IDT: {3} ",
                        detailSerial.Document_Position_Detail_Id, detailSerial.Old_serial, detailSerial.New_serial, idt));
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Metoda vrne listo podatkov o serijah ali lot-ih iz tabele product_serial
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="onlyInStock"></param>
        /// <param name="searchText"></param>
        /// <param name="idLocationRoot"></param>
        /// <param name="command"></param>
        /// <returns>Vrne listo podatkov o serijah ali lot-ih</returns>
        internal List<ProductSerial> GetProductSerialOrLotList(string productId, bool onlyInStock, string searchText, string idLocationRoot, SqlCommand command)
        {
            // Lists the serials of one product: either only those with positive stock, or every
            // serial defined for the product. The result is an empty list when none match.
            List<ProductSerial> productSerialList = new List<ProductSerial>();

            command.Parameters.Clear();
            if (onlyInStock)
            {
                // In-stock mode goes through stock, so DISTINCT collapses a serial held on several
                // stock rows into one. A stock row without a serial adds one row with null serial
                // columns. idLocationRoot limits the result to locations under that root.
                command.CommandText = @"SELECT DISTINCT product_serial.id product_serial_id, product_serial.serial product_serial_serial, product_serial.serial_due_date product_serial_serial_due_date,
                                        product_serial.serial_lot product_serial_serial_lot FROM stock
                                        LEFT JOIN product_serial ON stock.id_product_serial = product_serial.id
                                        LEFT JOIN location on location.id = stock.id_location
                                        WHERE
	                                        stock.id_product = @productId 
	                                        AND stock.amount > 0.0 " +
                                        (!string.IsNullOrEmpty(idLocationRoot) ? " AND location.id_location_root = @id_location_root " : "") +
                                        (!string.IsNullOrEmpty(searchText) ? " AND serial LIKE @searchText " : "");
            }
            else
            {
                // Without onlyInStock, the location root plays no part in the SQL.
                command.CommandText = @"SELECT DISTINCT product_serial.id product_serial_id, product_serial.serial product_serial_serial, product_serial.serial_due_date product_serial_serial_due_date,
                                        product_serial.serial_lot product_serial_serial_lot
                                        FROM product_serial 
                                        WHERE id_product = @productId " +
                                        (!string.IsNullOrEmpty(searchText) ? "AND serial LIKE @searchText" : "");
            }
            // productId is bound as a string and converted by SQL Server. It is also parsed with
            // Convert.ToInt32 for each row, which throws for text that is not numeric.
            command.Parameters.AddWithValue("@productId", productId);
            if(!String.IsNullOrEmpty(idLocationRoot))
                command.Parameters.AddWithValue("@id_location_root", idLocationRoot);
            if (!String.IsNullOrEmpty(searchText))
                command.Parameters.AddWithValue("@searchText", string.Format("%{0}%", searchText));

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    ProductSerial productSerial = new ProductSerial
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "product_serial_id"),
                        Serial = DbCommHelper.GetStringFromReader(myReader, "product_serial_serial"),
                        SerialDueDate = DbCommHelper.GetDateTimeNullableFromReader(myReader, "product_serial_serial_due_date"),
                        SerialLot = DbCommHelper.GetStringFromReader(myReader, "product_serial_serial_lot"),
                        Id_product = Convert.ToInt32(productId)
                    };
                    productSerialList.Add(productSerial);
                }
            }

            return productSerialList;
        }

        /// <summary>
        /// Returns every barcode row of the product, the default barcode included, and marks the
        /// default where is_default equals 1. Int32.Parse runs for each row read, so text that is
        /// not numeric throws once rows come back.
        /// </summary>
        internal List<ProductAlternativeBarcode> GetAlternativeBarcodesList(string productId, SqlCommand command)
        {
            List<ProductAlternativeBarcode> productAlternativeBarcodeList = new List<ProductAlternativeBarcode>();

            command.Parameters.Clear();
            command.CommandText = @"SELECT id, barcode, is_default, amount_in_pack
                                    FROM product_barcode 
                                    WHERE id_product = @productId";

            command.Parameters.AddWithValue("@productId", productId);

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    ProductAlternativeBarcode productAlternativeBarcode = new ProductAlternativeBarcode
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        Id_product = Int32.Parse(productId),
                        Barcode = DbCommHelper.GetStringFromReader(myReader, "barcode"),
                        IsDefault = (DbCommHelper.GetIntFromReader(myReader, "is_default") == 1),
                        AmountInPack = DbCommHelper.GetDecimalFromReader(myReader, "amount_in_pack")
                    };
                    productAlternativeBarcodeList.Add(productAlternativeBarcode);
                }
            }

            return productAlternativeBarcodeList;
        }

        /// <summary>
        /// Returns each default location of a product together with its warehouse. The location
        /// table is joined twice: once as the location itself and once as the root the default
        /// belongs to. The LEFT JOINs keep a default whose location rows are missing, with null
        /// names and codes.
        /// </summary>
        internal List<DefaultLocationItem> GetDefaultLocationList(string productId, SqlCommand command)
        {
            List<DefaultLocationItem> defaultLocationItemList = new List<DefaultLocationItem>();

            command.Parameters.Clear();
            command.CommandText = @"SELECT warehouse.id_location_root WarehouseId, warehouse.name WarehouseName, warehouse.code WarehouseCode, warehouse.barcode WarehouseBarcode, 
                                    loc.id LocationId, loc.name LocationName, loc.code LocationCode, loc.barcode LocationBarcode FROM product_default_location 
                                    left join location loc on product_default_location.id_location = loc.id 
                                    left join location warehouse on product_default_location.id_location_root = warehouse.id 
                                    WHERE id_product = @productId";

            command.Parameters.AddWithValue("@productId", productId);

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    DefaultLocationItem defaultLocationItem = new DefaultLocationItem
                    {
                        WarehouseId = DbCommHelper.GetStringFromReader(myReader, "WarehouseId"),
                        WarehouseName = DbCommHelper.GetStringFromReader(myReader, "WarehouseName"),
                        WarehouseCode = DbCommHelper.GetStringFromReader(myReader, "WarehouseCode"),
                        WarehouseBarcode = DbCommHelper.GetStringFromReader(myReader, "WarehouseBarcode"),
                        LocationId = DbCommHelper.GetStringFromReader(myReader, "LocationId"),
                        LocationName = DbCommHelper.GetStringFromReader(myReader, "LocationName"),
                        LocationCode = DbCommHelper.GetStringFromReader(myReader, "LocationCode"),
                        LocationBarcode = DbCommHelper.GetStringFromReader(myReader, "LocationBarcode"),
                    };
                    defaultLocationItemList.Add(defaultLocationItem);
                }
            }

            return defaultLocationItemList;
        }

        /// <summary>
        /// Despite their names, warehouseCode and locationCode are compared with id columns, so
        /// they must carry ids. Returns true only when exactly one row was deleted. Parameters are
        /// added without clearing first.
        /// </summary>
        internal bool DeleteDefaultLocationList(string productId, string warehouseCode, string locationCode, SqlCommand command)
        {
            command.CommandText = @"DELETE FROM product_default_location WHERE id_product = @productId AND id_location_root = @warehouseCode AND id_location = @locationCode";
            command.Parameters.AddWithValue("@productId", productId);
            command.Parameters.AddWithValue("@warehouseCode", warehouseCode);
            command.Parameters.AddWithValue("@locationCode", locationCode);

            int result = command.ExecuteNonQuery();
            if (result == 1)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Reads the default zones of a product for each warehouse root, with zone names and the
        /// worker who set them. Returns an empty list when there are none.
        /// </summary>
        internal List<ProductDefaultZone> GetProductDefaultZoneList(string productId, SqlCommand command)
        {
            List<ProductDefaultZone> productDefaultZoneItemList = new List<ProductDefaultZone>();

            command.Parameters.Clear();
            // WITH (NOLOCK) reads without taking shared locks, so rows from uncommitted
            // transactions can appear in the result.
            command.CommandText = @"SELECT
                                        pdz.id
                                        ,pdz.id_product
                                        ,pdz.id_location_root
                                        ,l.code location_root_code
                                        ,l.name location_root_name
                                        ,pdz.id_location_zone_1
                                        ,z1.name AS location_zone_1_name
                                        ,z1.color_argb as location_zone_1_color
                                        ,pdz.id_location_zone_2
                                        ,z2.name AS location_zone_2_name
                                        ,z2.color_argb as location_zone_2_color
                                        ,pdz.insert_datetime
                                        ,pdz.id_worker
                                        ,w.full_name worker_name
                                    FROM dbo.product_default_zone pdz WITH (NOLOCK)
                                    LEFT JOIN dbo.location l WITH (NOLOCK) ON l.id = pdz.id_location_root
                                    LEFT JOIN dbo.location_zone z1 WITH (NOLOCK) ON z1.id = pdz.id_location_zone_1
                                    LEFT JOIN dbo.location_zone z2 WITH (NOLOCK) ON z2.id = pdz.id_location_zone_2
                                    LEFT JOIN dbo.worker w WITH (NOLOCK) ON w.id = pdz.id_worker
                                    WHERE id_product = @id_product";

            command.Parameters.AddWithValue("@id_product", productId);

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    ProductDefaultZone productDefaultZone = new ProductDefaultZone
                    {
                        id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        id_product = DbCommHelper.GetIntFromReader(myReader, "id_product"),
                        id_location_root = DbCommHelper.GetIntFromReader(myReader, "id_location_root"),
                        location_root_code = DbCommHelper.GetStringFromReader(myReader, "location_root_code"),
                        location_root_name = DbCommHelper.GetStringFromReader(myReader, "location_root_name"),
                        id_location_zone_1 = DbCommHelper.GetIntNullableFromReader(myReader, "id_location_zone_1"),
                        location_zone_1_name = DbCommHelper.GetStringFromReader(myReader, "location_zone_1_name"),
                        id_location_zone_2 = DbCommHelper.GetIntNullableFromReader(myReader, "id_location_zone_2"),
                        location_zone_2_name = DbCommHelper.GetStringFromReader(myReader, "location_zone_2_name"),
                        insert_datetime = DbCommHelper.GetDateTimeFromReader(myReader, "insert_datetime"),
                        id_worker = DbCommHelper.GetIntFromReader(myReader, "id_worker"),
                        worker_name = DbCommHelper.GetStringFromReader(myReader, "worker_name"),
                    };
                    productDefaultZoneItemList.Add(productDefaultZone);
                }
            }

            return productDefaultZoneItemList;
        }

        /// <summary>
        /// Returns transfer history rows from the inbound table for 'IN', the outbound table for
        /// 'OUT', or both for any other value. A null transferType throws from Equals. fromDt is
        /// always applied; transferId, toDt and srch each add a condition only when non-empty.
        /// </summary>
        internal List<TransferTablesData> GetTransferList(string transferType, string fromDt, string toDt, string transferId, string srch, SqlCommand command)
        {

            List<TransferTablesData> transferTablesList = new List<TransferTablesData>();

            command.Parameters.Clear();

            if (transferType.Equals("IN"))
            {
                command.CommandText = @"SELECT * FROM transfer_in_history WHERE insert_datetime >= @fromDt";
            }
            else if (transferType.Equals("OUT"))
            {
                command.CommandText = @"SELECT * FROM transfer_out_history WHERE insert_datetime >= @fromDt";
            }
            else
            {
                // Combined mode runs two queries on the same command and returns before the shared
                // code at the end. Its suffixed parameter names belong to this branch only.
                command.CommandText = @"SELECT * FROM transfer_in_history WHERE insert_datetime >= @fromDt";

                if (!String.IsNullOrEmpty(transferId))
                {
                    command.CommandText += @" AND id LIKE @transferId1";
                    command.Parameters.AddWithValue("@transferId1", "%" + transferId + "%");
                }
                if (!String.IsNullOrEmpty(toDt))
                {
                    command.CommandText += @" AND insert_datetime <= @toDate1";
                    command.Parameters.AddWithValue("@toDate1", toDt);
                }
                if (!String.IsNullOrEmpty(srch))
                {
                    // xmldata is converted to text so LIKE can search it. For example, srch 'ABC'
                    // matches any record whose XML contains 'ABC'.
                    command.CommandText += @" AND CONVERT(varchar(max), xmldata) LIKE @srch";
                    command.Parameters.AddWithValue("@srch", "%" + srch + "%");
                }

                command.Parameters.AddWithValue("@fromDt", fromDt);

                using (SqlDataReader myReader = command.ExecuteReader())
                {
                    while (myReader.Read())
                    {
                        // xmldata is read as a byte array and decoded as UTF-8 into the Xml text.
                        TransferTablesData ttTransferTablesData = new TransferTablesData
                        {
                            Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                            InsertDt = DbCommHelper.GetDateTimeFromReader(myReader, "insert_datetime"),
                            Xml = System.Text.Encoding.UTF8.GetString((Byte[])myReader["xmldata"]),
                            TransferType = "IN"
                        };
                        transferTablesList.Add(ttTransferTablesData);
                    }
                }

                // Cleared before the outbound query so it binds only its own parameters.
                command.Parameters.Clear();

                command.CommandText = @"SELECT * FROM transfer_out_history WHERE insert_datetime > @fromDt";
                if (!String.IsNullOrEmpty(transferId))
                {
                    command.CommandText += @" AND id LIKE @transferId2";
                    command.Parameters.AddWithValue("@transferId2", "%" + transferId + "%");
                }
                if (!String.IsNullOrEmpty(toDt))
                {
                    command.CommandText += @" AND insert_datetime <= @toDate2";
                    command.Parameters.AddWithValue("@toDate2", toDt);
                }
                if (!String.IsNullOrEmpty(srch))
                {
                    command.CommandText += @" AND CONVERT(varchar(max), xmldata) LIKE @srch";
                    command.Parameters.AddWithValue("@srch", "%" + srch + "%");
                }

                command.Parameters.AddWithValue("@fromDt", fromDt);

                using (SqlDataReader myReader1 = command.ExecuteReader())
                {
                    while (myReader1.Read())
                    {
                        // In combined mode, outbound rows also carry id_document_head; the
                        // single-table path leaves DocumentHeadId unset.
                        TransferTablesData ttTransferTablesData = new TransferTablesData()
                        {
                            Id = DbCommHelper.GetIntFromReader(myReader1, "id"),
                            DocumentHeadId = DbCommHelper.GetIntNullableFromReader(myReader1, "id_document_head"),
                            InsertDt = DbCommHelper.GetDateTimeFromReader(myReader1, "insert_datetime"),
                            Xml = System.Text.Encoding.UTF8.GetString((Byte[])myReader1["xmldata"]),
                            TransferType = "OUT"
                        };
                        transferTablesList.Add(ttTransferTablesData);
                    }
                }

                return transferTablesList;
            }

            // Reached only for 'IN' or 'OUT'. The optional conditions are appended to the query
            // chosen above, and TransferType echoes the requested value.
            if (!String.IsNullOrEmpty(transferId))
            {
                command.CommandText += @" AND id LIKE @transferId";
                command.Parameters.AddWithValue("@transferId", "%" + transferId + "%");
            }
            if (!String.IsNullOrEmpty(toDt))
            {
                command.CommandText += @" AND insert_datetime <= @toDate";
                command.Parameters.AddWithValue("@toDate", toDt);
            }
            if (!String.IsNullOrEmpty(srch))
            {
                command.CommandText += @" AND CONVERT(varchar(max), xmldata) LIKE @srch";
                command.Parameters.AddWithValue("@srch", "%" + srch + "%");
            }

            command.Parameters.AddWithValue("@fromDt", fromDt);

            using (SqlDataReader myReader2 = command.ExecuteReader())
            {
                while (myReader2.Read())
                {
                    TransferTablesData ttTransferTablesData = new TransferTablesData()
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader2, "id"),
                        InsertDt = DbCommHelper.GetDateTimeFromReader(myReader2, "insert_datetime"),
                        Xml = System.Text.Encoding.UTF8.GetString((Byte[])myReader2["xmldata"]),
                        TransferType = transferType
                    };
                    transferTablesList.Add(ttTransferTablesData);
                }
            }

            return transferTablesList;
        }

        internal List<TransferTablesDataSaop> GetTransferSaopList(string fromDt, string toDt, string head, string srch, SqlCommand command)
        {
            List<TransferTablesDataSaop> transferTablesList = new List<TransferTablesDataSaop>();

            // The LEFT JOIN keeps history rows that have no document head. Their number comes back
            // null and is turned into an empty string below.
            command.CommandText = "SELECT transfer_out_saop_history.id, transfer_out_saop_history.insert_datetime, document_head.wms_head_number, transfer_out_saop_history.operation_name, transfer_out_saop_history.sent_data " +
                                    "FROM transfer_out_saop_history " +
                                    " LEFT JOIN document_head ON document_head.id = transfer_out_saop_history.id_document_head " +
                                    " WHERE insert_datetime >= @fromDt ";
            command.Parameters.Clear();

            command.Parameters.AddWithValue("@fromDt", fromDt);

            if (!String.IsNullOrEmpty(toDt))
            {
                command.CommandText += @" AND insert_datetime <= @toDate";
                command.Parameters.AddWithValue("@toDate", toDt);
            }

            if (!String.IsNullOrEmpty(srch))
            {
                // Substring match on sent_data, for example 'ABC' as '%ABC%'.
                command.CommandText += @" AND sent_data LIKE @srch";
                command.Parameters.AddWithValue("@srch", "%" + srch + "%");
            }

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    TransferTablesDataSaop ttTransferTablesData = new TransferTablesDataSaop
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        InsertDatetime = DbCommHelper.GetDateTimeFromReader(myReader, "insert_datetime"),
                        DocumentHead = DbCommHelper.GetStringFromReader(myReader, "wms_head_number") == null ? "" : DbCommHelper.GetStringFromReader(myReader, "wms_head_number"),
                        OperationName = DbCommHelper.GetStringFromReader(myReader, "operation_name"),
                        SentData = DbCommHelper.GetStringFromReader(myReader, "sent_data")
                    };
                    transferTablesList.Add(ttTransferTablesData);
                }
            }

            return transferTablesList;
        }

        /// <summary>
        /// Counts the rows currently in transfer_in and transfer_out (not the history tables) with
        /// two queries on the same command.
        /// </summary>
        internal TransferTablesAmountData GetTransferAmount(SqlCommand command)
        {
            TransferTablesAmountData transferAmount = new TransferTablesAmountData();

            command.Parameters.Clear();

            command.CommandText = @"SELECT COUNT(*) AS Count FROM transfer_in";
            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    transferAmount.Transfer_in = DbCommHelper.GetIntFromReader(myReader, "Count");
                }
            }

            command.CommandText = @"SELECT COUNT(*) AS Count FROM transfer_out";

            using (SqlDataReader myReader1 = command.ExecuteReader())
            {
                while (myReader1.Read())
                {
                    transferAmount.Transfer_out = DbCommHelper.GetIntFromReader(myReader1, "Count");
                }
            }

            return transferAmount;
        }

        /// <summary>
        /// Resolves text to a product id by checking product code, comparison code, search name and
        /// any barcode in a single query. Returns the id of the first row read, or -1 when nothing
        /// matches.
        /// </summary>
        internal int GetProductIdByBarcode(SqlCommand command, string code)
        {
            int productId = -1;

            // UNION ALL takes its column name from the first SELECT, so the id_product of the
            // barcode branch is still read back under the name id.
            command.CommandText =
                @"SELECT TOP (1) id
                                    FROM (
                                        SELECT p.id
                                        FROM product p
                                        WHERE p.code = @code

                                        UNION ALL

                                        SELECT p.id
                                        FROM product p
                                        WHERE p.comparison_code = @code

                                        UNION ALL

                                        SELECT p.id
                                        FROM product p
                                        WHERE p.search_name = @code

                                        UNION ALL

                                        SELECT pb.id_product
                                        FROM product_barcode pb
                                        WHERE pb.barcode = @code
                                    ) AS x;";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@code", code);

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                if (myReader.Read())
                {
                    productId = DbCommHelper.GetIntFromReader(myReader, "id");
                }
            }

            return productId;
        }

        /// <summary>
        /// Lists every product type with its short code, and returns an empty list when the table
        /// has none.
        /// </summary>
        public List<ProductType> getProductTypeList(SqlCommand command)
        {
            List<ProductType> list = new List<ProductType>();

            command.CommandText = "SELECT id, short_code FROM product_type";

            using (SqlDataReader myReader = command.ExecuteReader()) {
                while (myReader.Read()) {
                    list.Add(new ProductType()
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        Short_code = DbCommHelper.GetStringFromReader(myReader, "short_code")
                    });
                }
            }

            return list;
        }

        public List<ProductStatus> getProductStatusList(SqlCommand command)
        {
            List<ProductStatus> list = new List<ProductStatus>();

            // Only the three status ids named in this query are offered as product statuses.
            command.CommandText = "SELECT id, name FROM status WHERE id = 101 OR id = 109 OR id = 112";

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    list.Add(new ProductStatus()
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        Name = DbCommHelper.GetStringFromReader(myReader, "name")
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Metoda vrne listo kategorij glede na iskalni pojem
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="command"></param>
        /// <returns>Vrne listo kategorij</returns>
        internal List<ProductCategory> GetProductCategoryList(string searchText, SqlCommand command)

        {
            // Returns every category when searchText is null, empty or whitespace.
            List<ProductCategory> productCategoryList = new List<ProductCategory>();

            command.CommandText = "SELECT id, code, name FROM product_category ";
            command.Parameters.Clear();

            if (!String.IsNullOrWhiteSpace(searchText))
            {
                command.CommandText += @" WHERE (name LIKE @searchText OR code LIKE @searchText) ";
                // Prefix match on name or code: 'AB' becomes 'AB%', so it matches 'ABC' but not
                // 'XAB'.
                command.Parameters.AddWithValue("@searchText", string.Format("{0}%", searchText));
            }

            using (SqlDataReader myReader = command.ExecuteReader())
            {
                while (myReader.Read())
                {
                    ProductCategory productCategory = new ProductCategory()
                    {
                        Id = DbCommHelper.GetIntFromReader(myReader, "id"),
                        Code = DbCommHelper.GetStringFromReader(myReader, "code"),
                        Name = DbCommHelper.GetStringFromReader(myReader, "name")
                    };

                    productCategoryList.Add(productCategory);
                }
            }

            return productCategoryList;
        }
    



    /// <summary>
    /// Adds or updates one component line of a product, returning true, or logging and returning
    /// false on error. With no id given, it first looks up an existing line for the same product
    /// and component, so adding the same component twice updates its amount instead of creating a
    /// duplicate line.
    /// </summary>
    internal bool AddProductComponent(SqlCommand command, ProductComponent productComponent, int worker_id)
        {
            try
            {
                Serilog.Log.Information(string.Format("AddProductComponent -> User ID: {0}, dodajanje sestavnice: {1}, za product ID: {2}", worker_id, productComponent.id_component, productComponent.id_product));
                if (productComponent.id_product_component==null)
                    productComponent.id_product_component = getProductComponentId(productComponent, command);
                // Example: a looked-up id of 42 updates row 42 with the given product, component
                // and amount, while a null id goes to the insert branch.
                command.CommandText = @"MERGE product_component AS target 
                                        USING (VALUES (@id, @id_product, @id_component, @amount)) 
                                        AS source (id, id_product, id_component, amount) 
                                        ON target.id = COALESCE(source.id, -1) -- Use a value that cannot be in target.id if source.id is null
                                        WHEN MATCHED AND source.id IS NOT NULL THEN  
                                            UPDATE SET id_product = source.id_product, id_component = source.id_component, amount = source.amount
                                        WHEN NOT MATCHED THEN 
                                            INSERT (id_product, id_component, amount) 
                                            VALUES (source.id_product, source.id_component, source.amount) 
                                        OUTPUT INSERTED.id;";

                command.Parameters.Clear();                
                command.Parameters.AddWithValue("@id", productComponent.id_product_component == null ? (object)DBNull.Value : productComponent.id_product_component);
                command.Parameters.AddWithValue("@id_product", productComponent.id_product);
                command.Parameters.AddWithValue("@id_component", productComponent.id_component);
                command.Parameters.AddWithValue("@amount", productComponent.amount);

                // ExecuteNonQuery discards the OUTPUT id, so after an insert the caller's object
                // still has a null id_product_component.
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal(string.Format("AddProductComponent -> User ID: {0}, error: {1}", worker_id, ex.Message));
            }

            return false;
        }

        /// <summary>
        /// Returns the id of the first product_component row for this product and component pair.
        /// Returns null when no such row exists or the query fails; errors are logged, not thrown.
        /// </summary>
        internal int? getProductComponentId(ProductComponent productComponent, SqlCommand command)
        {
            try
            {
                command.CommandText = "SELECT id FROM product_component WHERE id_product = @id_product AND id_component = @id_component";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productComponent.id_product);
                command.Parameters.AddWithValue("@id_component", productComponent.id_component);

                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        return DbCommHelper.GetIntFromReader(dataReader, "id");
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal("DeleteProductComponent -> error: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Metoda izbriše alternativno kodo iz baze
        /// </summary>
        /// <param name="command"></param>
        /// <param name="productAlternativeBarcodeList"></param>
        /// <param name="worker_id"></param>
        /// <returns></returns>
        internal bool DeleteAlternativeCodes(SqlCommand command, List<ProductAlternativeBarcode> productAlternativeBarcodeList, int worker_id)
        {
            // Deletes each listed barcode row by its id, one statement per row. The first log line
            // reads element 0, so an empty list throws there, and a null list throws in the loop;
            // both are caught and return false. Rows deleted before a failure stay deleted as far
            // as this method is concerned.
            try
            {
                Serilog.Log.Information(string.Format("DeleteAlternativeCodes -> User ID: {0}, brisanje alternativnih kod za product ID: {1}", worker_id, productAlternativeBarcodeList?[0].Id_product));
                Serilog.Log.Information(string.Format("DeleteAlternativeCodes -> User ID: {0}, seznam alternativnih kod za brisanje: {1}", worker_id, JsonConvert.SerializeObject(productAlternativeBarcodeList)));
                foreach (ProductAlternativeBarcode productAlternativeBarcode in productAlternativeBarcodeList)
                {
                    command.CommandText = "DELETE FROM product_barcode WHERE id = @id";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id", productAlternativeBarcode.Id);

                    command.ExecuteNonQuery();

                }
                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal(string.Format("DeleteAlternativeCodes -> User ID: {0}, error: {1}", worker_id, ex.Message));
            }

            return false;
        }

        /// <summary>
        /// Vrne pripadajoče sestavnice k artiklu
        /// </summary>
        /// <param name="command"></param>
        /// <param name="productId"></param>
        /// <param name="worker_id"></param>
        /// <returns></returns>
        internal List<ProductComponent> GetProductComponents(SqlCommand command, int productId, int worker_id)
        {
            // Returns the component lines of a product with the codes and names of both the
            // product and the component. Errors are logged, and the rows read so far are returned.
            List<ProductComponent> productComponents = new List<ProductComponent>();
            try
            {
                // product is joined twice: once for the parent product and once, aliased
                // component, for the part the line refers to.
                command.CommandText =
                @"SELECT product_component.id, product_component.id_product, product_component.id_component, product_component.amount, product.code, product.name,
                                        component.code component_code, component.name component_name
                                        FROM product_component
                                        LEFT JOIN product ON product.id = product_component.id_product
                                        LEFT JOIN product component ON component.id = product_component.id_component
                                        WHERE product_component.id_product = @id_product";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_product", productId);

                using (SqlDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        ProductComponent productComponent = new ProductComponent 
                        {
                            id_product_component = DbCommHelper.GetIntFromReader(dataReader, "id"),
                            id_product = DbCommHelper.GetIntFromReader(dataReader, "id_product"),
                            product_code = DbCommHelper.GetStringFromReader(dataReader, "code"),
                            product_name = DbCommHelper.GetStringFromReader(dataReader, "name"),
                            id_component = DbCommHelper.GetIntFromReader(dataReader, "id_component"),
                            component_code = DbCommHelper.GetStringFromReader(dataReader, "component_code"),
                            component_name = DbCommHelper.GetStringFromReader(dataReader, "component_name"),
                            amount = DbCommHelper.GetDecimalFromReader(dataReader, "amount")
                    };

                        productComponents.Add(productComponent);
                    } //while
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal(string.Format("GetProductComponents -> User ID: {0}, error: {1}", worker_id, ex.Message));
            }
            return productComponents;
        }
        
        /// <summary>
        /// Deletes one component line by id_product_component, not by the product and component
        /// pair, so the object must carry the line id. Returns true even when no row matched, and
        /// false only on an exception.
        /// </summary>
        internal bool DeleteProductComponent(SqlCommand command, ProductComponent productComponent, int worker_id)
        {
            try
            {
                Serilog.Log.Information(string.Format("DeleteProductComponent -> User ID: {0}, izbris sestavnice: {1}, za product ID: {2}", worker_id, productComponent.id_component, productComponent.id_product));

                command.CommandText = "DELETE FROM product_component WHERE id = @id";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id", productComponent.id_product_component);            
                
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Serilog.Log.Fatal(string.Format("DeleteProductComponent -> User ID: {0}, error: {1}", worker_id, ex.Message));
            }

            return false;
        }

    }
}
