/*
 * Builds parameterized SQL Server queries over the stock, pallet (sscc), audit, move-log and
 * document tables, runs them on a SqlCommand that the caller supplies, and maps each reader row
 * into response objects through DbCommHelper. Three nested filter classes carry the caller's
 * criteria into the query builders. The builders share one pattern: clear the command's
 * parameters, collect WHERE fragments in a list while adding one named parameter per placeholder,
 * join the fragments with AND, and splice them into a SELECT whose columns and grouping may depend
 * on flags. Each call rewrites CommandText and Parameters of the shared command, so calls run one
 * at a time, and each reader is disposed before its method returns.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Komunikator;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Holds no fields of its own, so its methods keep no state between calls. Everything a call
    /// needs comes from its arguments and from the SqlCommand, whose text and parameters the
    /// querying methods overwrite.
    /// </summary>
    public class DbCommStock
    {
        /// <summary>
        /// Filter for getStock and getSscc. A null string property means "do not filter on this
        /// field". The bool flags pick both the WHERE clauses and the SELECT/GROUP BY shape.
        /// </summary>
        public class StockFilterParameters
        {
            private string productCode;
            private string productId;
            private string productName;
            private string productSerial;
            private string barcode;
            private string locationCodeFrom;
            private string locationCodeTo;
            private string locationName;
            private string productCategory1;
            private string productCategory2;
            private string productType;
            private bool includeAmountZero;
            private bool includeInactiveArticles;
            private bool includeInactiveWarehouses;
            private string rowCount;
            private string warehouseId;
            private string productDefaultLocationId;
            private bool ignoreLotOrSerial;
            private bool ignoreLocation;
            private bool ignoreWarehouse;

            private string ssccCode;
            private string ssccId;
            private DateTime? ssccInsertDateFrom;
            private DateTime? ssccInsertDateTo;

            private string comparisonCode;

            /// <summary>
            /// getStock and getSscc wrap the value in % on both sides, so it is a substring match:
            /// "AB" finds "AB1" and also "XAB". An empty string becomes "%%" and matches every
            /// non-null code, while null adds no condition at all.
            /// </summary>
            public string ProductCode
            {
                get { return productCode; }
                set { productCode = value; }
            }

            /// <summary>
            /// A substring match like ProductCode, applied to product.name in getStock and getSscc.
            /// Because the test is LIKE, a % or _ typed by the user also acts as a wildcard inside
            /// the pattern instead of matching that character literally.
            /// </summary>
            public string ProductName
            {
                get { return productName; }
                set { productName = value; }
            }

            /// <summary>
            /// Compared with product.id by equality and without wildcards in getStock and getSscc.
            /// The string itself is sent as the parameter value, and SQL Server converts it for the
            /// comparison.
            /// </summary>
            public string ProductId
            {
                get { return productId; }
                set { productId = value; }
            }

            /// <summary>
            /// Matched as a substring against product_serial.serial. Stock rows without a serial
            /// get NULL from the LEFT JOIN, and NULL LIKE anything is not true, so setting this
            /// filter removes all stock that has no serial.
            /// </summary>
            public string ProductSerial
            {
                get { return productSerial; }
                set { productSerial = value; }
            }

            /// <summary>
            /// Matched through a second join on product_barcode that covers every barcode of the
            /// product, not only the default one, and keeps only barcodes in Aktiven status. The
            /// result rows still report the default barcode, which may differ from the barcode that
            /// matched.
            /// </summary>
            public string Barcode
            {
                get { return barcode; }
                set { barcode = value; }
            }

            /// <summary>
            /// Its meaning depends on LocationCodeTo: with both set it is the inclusive lower end
            /// of a range, and alone it becomes a substring match. It is compared with
            /// location.barcode, not with a location code column.
            /// </summary>
            public string LocationCodeFrom
            {
                get { return locationCodeFrom; }
                set { locationCodeFrom = value; }
            }

            /// <summary>
            /// Read only when LocationCodeFrom is also set; a To value on its own adds no
            /// condition. For example, From "B" and To "C" keeps barcodes from "B" up to exactly
            /// "C", so "C1", which sorts after "C", falls outside the range.
            /// </summary>
            public string LocationCodeTo
            {
                get { return locationCodeTo; }
                set { locationCodeTo = value; }
            }

            /// <summary>
            /// An underscore in the value matches any single character, because the comparison is
            /// LIKE. For example "Shelf_1" also matches a location named "ShelfA1".
            /// </summary>
            public string LocationName
            {
                get { return locationName; }
                set { locationName = value; }
            }

            /// <summary>
            /// Holds a category id, not a name: it is compared by equality with
            /// product.id_product_category_1, while the result rows carry the category's Name
            /// column instead.
            /// </summary>
            public string ProductCategory1
            {
                get { return productCategory1; }
                set { productCategory1 = value; }
            }

            /// <summary>
            /// Same rule as ProductCategory1 but for product.id_product_category_2. Both may be set
            /// at once, and a product must then match both ids to stay in the result.
            /// </summary>
            public string ProductCategory2
            {
                get { return productCategory2; }
                set { productCategory2 = value; }
            }

            public string ProductType
            {
                get { return productType; }
                set { productType = value; }
            }

            /// <summary>
            /// Read only by getStock. getSscc ignores it and keeps only positive stock through its
            /// own join condition, so zero and negative rows never reach a pallet's content list
            /// there.
            /// </summary>
            public bool IncludeAmountZero
            {
                get { return includeAmountZero; }
                set { includeAmountZero = value; }
            }

            /// <summary>
            /// Read only by getStock. False keeps Aktiven products; true adds Neaktiven ones, so a
            /// product in any third status stays out of the result either way.
            /// </summary>
            public bool IncludeInactiveArticles
            {
                get { return includeInactiveArticles; }
                set { includeInactiveArticles = value; }
            }

            /// <summary>
            /// Read only by getStock. False adds a condition that the warehouse is in Aktiven
            /// status, and that condition also drops stock whose location has no warehouse, because
            /// the NULL status fails the equality test.
            /// </summary>
            public bool IncludeInactiveWarehouses
            {
                get { return includeInactiveWarehouses; }
                set { includeInactiveWarehouses = value; }
            }

            /// <summary>
            /// Compared with location.id_location_root, so it names the root location directly
            /// linked to the stock's location. Only that direct link is checked here, not a deeper
            /// hierarchy.
            /// </summary>
            public string WarehouseId
            {
                get { return warehouseId; }
                set { warehouseId = value; }
            }

            /// <summary>
            /// Text that the query methods parse into a TOP limit. Null means no limit, and any
            /// text that does not give a positive number falls back to a limit of 1000 rows.
            /// </summary>
            public string RowCount
            {
                get { return rowCount; }
                set { rowCount = value; }
            }

            /// <summary>
            /// The value is compared with default_location.code, not with an id, even though the
            /// backing field is named productDefaultLocationId.
            /// </summary>
            public string ProductDefaultLocationCode
            {
                get { return productDefaultLocationId; }
                set { productDefaultLocationId = value; }
            }

            /// <summary>
            /// In getStock this merges lots and serials and, together with IgnoreLocation or
            /// IgnoreWarehouse, picks one of the grouped query shapes. getSscc does not read it.
            /// </summary>
            public bool IgnoreLotOrSerial
            {
                get { return ignoreLotOrSerial; }
                set { ignoreLotOrSerial = value; }
            }

            /// <summary>
            /// Drops location columns in getStock and sums across the locations of each warehouse.
            /// Warehouse columns stay in the output and in the grouping, so each warehouse still
            /// gets its own row.
            /// </summary>
            public bool IgnoreLocation
            {
                get { return ignoreLocation; }
                set { ignoreLocation = value; }
            }

            /// <summary>
            /// Drops both location and warehouse columns in getStock, so the sum covers every
            /// warehouse: a product held in two warehouses comes back as a single row.
            /// </summary>
            public bool IgnoreWarehouse
            {
                get { return ignoreWarehouse; }
                set { ignoreWarehouse = value; }
            }

            /// <summary>
            /// Read only by getStock, which passes it to LIKE without added %, so it matches the
            /// whole pallet code unless the caller includes wildcards. getSscc takes its pallet
            /// code as a separate argument and adds % on both sides itself.
            /// </summary>
            public string SsccCode
            {
                get { return ssccCode; }
                set { ssccCode = value; }
            }

            /// <summary>
            /// Read only by getStock and compared with sscc.id. Blank or whitespace-only values add
            /// no condition. Stock that is not on a pallet has a NULL sscc id after the LEFT JOIN
            /// and drops out once this is set.
            /// </summary>
            public string SsccId
            {
                get { return ssccId; }
                set { ssccId = value; }
            }

            /// <summary>
            /// Lower bound on the pallet insert date in getStock. Null and DateTime.MinValue both
            /// mean no bound, and only the date part of the value is sent to SQL Server.
            /// </summary>
            public DateTime? SsccInsertDateFrom
            {
                get { return ssccInsertDateFrom; }
                set { ssccInsertDateFrom = value; }
            }

            /// <summary>
            /// Upper bound on the pallet insert date in getStock. As with the lower bound, null and
            /// DateTime.MinValue both mean that no upper bound is added.
            /// </summary>
            public DateTime? SsccInsertDateTo
            {
                get { return ssccInsertDateTo; }
                set { ssccInsertDateTo = value; }
            }

            /// <summary>
            /// Substring match against product.comparison_code with % on both sides. It is read
            /// only by getStock; getSscc does not look at it.
            /// </summary>
            public string ComparisonCode
            {
                get => comparisonCode;
                set => comparisonCode = value;
            }
        }

        /// <summary>
        /// Filter for GetStockProductLog. Null strings are skipped. The date pair is always
        /// applied, as a BETWEEN on the transaction time.
        /// </summary>
        public class StockProductLogFilterParameters
        {
            private string productCode;
            private string productName;
            private string productSerial;
            private string barcode;
            private string sourceLocationCodeFrom;
            private string sourceLocationCodeTo;
            private string sourceLocationName;
            private string destinationLocationCodeFrom;
            private string destinationLocationCodeTo;
            private string destinationLocationName;
            private string sourceWarehouseCodeFrom;
            private string sourceWarehouseCodeTo;
            private string sourceWarehouseName;
            private string destinationWarehouseCodeFrom;
            private string destinationWarehouseCodeTo;
            private string destinationWarehouseName;
            private DateTime? dateFrom;
            private DateTime? dateTo;
            private string moveType;
            private string rowCount;

            /// <summary>
            /// Substring match on product.code in GetStockProductLog. The product is reached
            /// through the stock row named by the audit record being listed.
            /// </summary>
            public string ProductCode
            {
                get { return productCode; }
                set { productCode = value; }
            }

            /// <summary>
            /// Substring match on product.name in GetStockProductLog, through the same
            /// audit-to-stock-to-product path as ProductCode.
            /// </summary>
            public string ProductName
            {
                get { return productName; }
                set { productName = value; }
            }

            /// <summary>
            /// Substring match on product_serial.serial. Audit rows whose stock has no serial get
            /// NULL there and drop out once this filter is set.
            /// </summary>
            public string ProductSerial
            {
                get { return productSerial; }
                set { productSerial = value; }
            }

            /// <summary>
            /// An unset start reads back as DateTime.MinValue, so the date condition is never left
            /// without a lower bound.
            /// </summary>
            public DateTime? DateFrom
            {
                get { return (dateFrom == null) ? DateTime.MinValue : dateFrom; }
                // The setter drops the time of day so the range starts at midnight. For example,
                // 14:30 on a given day is stored as 00:00:00 of that day.
                set { if (value != null) dateFrom = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day, 0, 0, 0); else dateFrom = value; }
            }

            /// <summary>
            /// An unset end reads back as DateTime.MaxValue, so the date condition is never left
            /// without an upper bound.
            /// </summary>
            public DateTime? DateTo
            {
                get { return (dateTo == null) ? DateTime.MaxValue : dateTo; }
                // The setter moves the time to 23:59:59 so the whole end day is included. Any time
                // after 23:59:59.000 on that day still falls outside.
                set { if (value != null) dateTo = new DateTime(((DateTime)value).Year, ((DateTime)value).Month, ((DateTime)value).Day, 23, 59, 59); else dateTo = value; }
            }

            /// <summary>
            /// Only "1" to "4" change the query in GetStockProductLog. Any other string, such as
            /// "0", adds no condition, exactly like null.
            /// </summary>
            public string MoveType
            {
                get { return moveType; }
                set { moveType = value; }
            }

            /// <summary>
            /// Compared with sourceLocation.barcode: together with SourceLocationCodeTo it is an
            /// inclusive string range, alone it is a substring match. The source location is the
            /// one recorded on the audit row being listed.
            /// </summary>
            public string SourceLocationCodeFrom
            {
                get { return sourceLocationCodeFrom; }
                set { sourceLocationCodeFrom = value; }
            }

            /// <summary>
            /// Used only together with SourceLocationCodeFrom, as the inclusive upper end of the
            /// source location range; on its own it adds nothing.
            /// </summary>
            public string SourceLocationCodeTo
            {
                get { return sourceLocationCodeTo; }
                set { sourceLocationCodeTo = value; }
            }

            /// <summary>
            /// Substring match on the source location's name. Unlike getStock's LocationName, % is
            /// added on both sides here, so a partial name is enough.
            /// </summary>
            public string SourceLocationName
            {
                get { return sourceLocationName; }
                set { sourceLocationName = value; }
            }

            public string DestinationLocationCodeFrom
            {
                get { return destinationLocationCodeFrom; }
                set { destinationLocationCodeFrom = value; }
            }

            public string DestinationLocationCodeTo
            {
                get { return destinationLocationCodeTo; }
                set { destinationLocationCodeTo = value; }
            }

            public string DestinationLocationName
            {
                get { return destinationLocationName; }
                set { destinationLocationName = value; }
            }

            /// <summary>
            /// Compared with the barcode of the source location's root location, using the same
            /// range-or-substring rule as the location codes.
            /// </summary>
            public string SourceWarehouseCodeFrom
            {
                get { return sourceWarehouseCodeFrom; }
                set { sourceWarehouseCodeFrom = value; }
            }

            /// <summary>
            /// Inclusive upper end of the source warehouse range, read only when
            /// SourceWarehouseCodeFrom is also set.
            /// </summary>
            public string SourceWarehouseCodeTo
            {
                get { return sourceWarehouseCodeTo; }
                set { sourceWarehouseCodeTo = value; }
            }

            /// <summary>
            /// Substring match on the name of the source location's root location.
            /// </summary>
            public string SourceWarehouseName
            {
                get { return sourceWarehouseName; }
                set { sourceWarehouseName = value; }
            }

            /// <summary>
            /// Compared with the barcode of the destination side's root location. When the
            /// transaction has no second audit row, the destination side is NULL and this filter
            /// removes the row.
            /// </summary>
            public string DestinationWarehouseCodeFrom
            {
                get { return destinationWarehouseCodeFrom; }
                set { destinationWarehouseCodeFrom = value; }
            }

            /// <summary>
            /// Inclusive upper end of the destination warehouse range, read only when
            /// DestinationWarehouseCodeFrom is set.
            /// </summary>
            public string DestinationWarehouseCodeTo
            {
                get { return destinationWarehouseCodeTo; }
                set { destinationWarehouseCodeTo = value; }
            }

            /// <summary>
            /// Substring match on the destination warehouse name, with the same NULL rule as the
            /// destination code: a row without a paired audit record drops out.
            /// </summary>
            public string DestinationWarehouseName
            {
                get { return destinationWarehouseName; }
                set { destinationWarehouseName = value; }
            }

            /// <summary>
            /// Parsed into TOP by GetStockProductLog. Null means no limit, and any non-positive or
            /// non-numeric text becomes a limit of 1000.
            /// </summary>
            public string RowCount
            {
                get { return rowCount; }
                set { rowCount = value; }
            }

            /// <summary>
            /// Matched as a substring against any Aktiven barcode of the product through a second
            /// product_barcode join, not only against the default barcode.
            /// </summary>
            public string Barcode
            {
                get { return barcode; }
                set { barcode = value; }
            }
        }

        /// <summary>
        /// Filter for StockCompare. The Ignore flags remove location and/or serial from the
        /// comparison key, which makes both sides aggregate to coarser rows.
        /// </summary>
        public class StockCompareFilterParameters
        {
            private string productCode;
            private string productName;
            private string productSerial;
            private string barcode;
            private string locationCodeFrom;
            private string locationCodeTo;
            private string locationName;
            private string warehouseCode;
            private string warehouseName;
            private bool ignoreLocations;
            private bool ignoreProductSerials;
            private bool showOnlyDifferences;
            private bool showBothZero;
            private bool showInactiveWarehouses;
            private string rowCount;

            /// <summary>
            /// Substring match that passes when either the WMS side or the ERP side matches. For a
            /// row present on only one side, the other side's NULL makes its LIKE test not true, so
            /// that row is judged on the side it has.
            /// </summary>
            public string ProductCode
            {
                get { return productCode; }
                set { productCode = value; }
            }

            /// <summary>
            /// Substring match on the product name of either side. The ERP side's name comes from
            /// joining stock_erp_compare to product by product code.
            /// </summary>
            public string ProductName
            {
                get { return productName; }
                set { productName = value; }
            }

            /// <summary>
            /// Substring match on the serial of either side of the comparison.
            /// </summary>
            public string ProductSerial
            {
                get { return productSerial; }
                set { productSerial = value; }
            }

            /// <summary>
            /// Read only when IgnoreLocations is false. Then it is an inclusive range on location
            /// code together with LocationCodeTo, or a substring match alone, tested on both sides.
            /// </summary>
            public string LocationCodeFrom
            {
                get { return locationCodeFrom; }
                set { locationCodeFrom = value; }
            }

            public string LocationCodeTo
            {
                get { return locationCodeTo; }
                set { locationCodeTo = value; }
            }

            /// <summary>
            /// Substring match on the location name of either side; it is skipped entirely when
            /// IgnoreLocations is set.
            /// </summary>
            public string LocationName
            {
                get { return locationName; }
                set { locationName = value; }
            }

            /// <summary>
            /// Substring match on the warehouse code of either side. The ERP side holds the code as
            /// loaded into stock_erp_compare, and the WMS side takes it from the stock location's
            /// root location.
            /// </summary>
            public string WarehouseCode
            {
                get { return warehouseCode; }
                set { warehouseCode = value; }
            }

            /// <summary>
            /// Substring match on the warehouse name of either side. The ERP side's name is looked
            /// up by warehouse code, so an unknown code leaves it NULL and only the WMS side can
            /// match.
            /// </summary>
            public string WarehouseName
            {
                get { return warehouseName; }
                set { warehouseName = value; }
            }

            /// <summary>
            /// Removes location from the join key and from both subqueries, so each side sums its
            /// amounts per warehouse, product and serial with its due date. Location filters are
            /// then skipped.
            /// </summary>
            public bool IgnoreLocations
            {
                get { return ignoreLocations; }
                set { ignoreLocations = value; }
            }

            /// <summary>
            /// Removes serial and due dates from the key and from the output. Each side then sums
            /// per warehouse and product, plus location unless IgnoreLocations is also set.
            /// </summary>
            public bool IgnoreProductSerials
            {
                get { return ignoreProductSerials; }
                set { ignoreProductSerials = value; }
            }

            /// <summary>
            /// Applied in C# while reading, not in SQL: a row is kept only if the two amounts
            /// differ or the two due dates differ, after the placeholder dates have been turned
            /// into null.
            /// </summary>
            public bool ShowOnlyDifferences
            {
                get { return showOnlyDifferences; }
                set { showOnlyDifferences = value; }
            }

            /// <summary>
            /// When false, rows where neither side has a non-zero amount are removed in SQL, so a
            /// product at 0 on both sides is hidden from the comparison.
            /// </summary>
            public bool ShowBothZero
            {
                get { return showBothZero; }
                set { showBothZero = value; }
            }

            /// <summary>
            /// When false, a row stays if the warehouse on at least one side is Aktiven; a row with
            /// no warehouse status on either side fails both tests and is removed.
            /// </summary>
            public bool ShowInactiveWarehouses
            {
                get => showInactiveWarehouses;
                set => showInactiveWarehouses = value;
            }

            /// <summary>
            /// Not turned into TOP: StockCompare counts kept rows while reading and stops at this
            /// many. Null means no limit, and text that does not give a positive number becomes
            /// 1000.
            /// </summary>
            public string RowCount
            {
                get => rowCount;
                set => rowCount = value;
            }

            /// <summary>
            /// Matches any Aktiven barcode of the product, not only its default barcode, and is
            /// tested on the WMS side only.
            /// </summary>
            public string Barcode
            {
                get => barcode;
                set => barcode = value;
            }
        }

        /// <summary>
        /// Builds and runs one stock query. The SELECT list and GROUP BY depend on the Ignore
        /// flags. Returns null, not an empty list, when no row matches.
        /// </summary>
        public List<ResponseStock> getStock(SqlCommand command, StockFilterParameters filterParameters)
        {

            List<ResponseStock> response = null;
            string whereString = "";
            List<string> whereStatementList = new List<string>();
            // -1 marks "no TOP". Every SELECT below tests rowCount > 0 before inserting TOP, and
            // the parse step only runs when RowCount is given.
            int rowCount = -1;
            // Set by the Barcode filter and read when the FROM clause is assembled further down,
            // so the FROM text must be built after all filters have run.
            bool containsProductBarcode2 = false;
            // The final text is queryStringSelect + queryStringFrom + queryStringOther. The WHERE
            // clause sits at the end of queryStringFrom, and queryStringOther holds the GROUP BY,
            // which stays empty for the ungrouped shape.
            string queryStringSelect = "";
            string queryStringFrom = "";
            string queryStringOther = "";

            // Clean command 
            command.Parameters.Clear();

            // Add default parameters for sql
            command.Parameters.AddWithValue("@is_default", 1);
            command.Parameters.AddWithValue("@id_status_sscc_inactive", (int)InternalSifrant.SsccStatus.Finished_locked);

            // With a filter object, each non-null property adds one AND-ed condition and its
            // parameter. Without one, only the non-zero amount condition in the else branch
            // applies, with no TOP and the ungrouped shape.
            if (filterParameters != null)
            {
                if (filterParameters.ProductCode != null)
                {
                    whereStatementList.Add(" product.code LIKE @ProductCode ");
                    // The value is formatted into a pattern but still sent as a parameter, not
                    // spliced into the SQL text, so quotes in it cannot change the statement; only
                    // % and _ keep their LIKE meaning.
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }
                if (filterParameters.ProductId != null)
                {
                    // Equality test on the product id. Unlike the name and code filters around it,
                    // no wildcards are added, so a partial id matches nothing.
                    whereStatementList.Add(" product.id = @ProductId");
                    command.Parameters.AddWithValue("@ProductId", string.Format("{0}", filterParameters.ProductId));
                }
                if (filterParameters.ProductName != null)
                {
                    whereStatementList.Add(" product.name LIKE @ProductName ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }
                if(filterParameters.ComparisonCode != null)
                {
                    // Substring match on the comparison code, following the same pattern rule as
                    // the product code filter above.
                    whereStatementList.Add(" product.comparison_code LIKE @ComparisonCode ");
                    command.Parameters.AddWithValue("@ComparisonCode", string.Format("%{0}%", filterParameters.ComparisonCode));

                }
                if (filterParameters.ProductSerial != null)
                {
                    whereStatementList.Add(" product_serial.serial LIKE @ProductSerial ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", filterParameters.ProductSerial));
                }
                if (filterParameters.Barcode != null)
                {
                    // The alias product_barcode_2 only exists when containsProductBarcode2 adds
                    // its join below. This flag and the join must stay in step, or the WHERE
                    // clause refers to an unknown alias.
                    whereStatementList.Add(" (product_barcode_2.barcode LIKE @barcode AND product_barcode_2.id_status = @product_barcode_2_id_status) ");
                    // Both the pattern and the Aktiven status are needed: without the status test,
                    // a matching barcode in another status would also select the product.
                    command.Parameters.AddWithValue("@barcode", string.Format("%{0}%", filterParameters.Barcode));
                    command.Parameters.AddWithValue("@product_barcode_2_id_status", (int)MobileProduct.ProductBarcodeStatus.Aktiven);
                    containsProductBarcode2 = true;
                }
                // "-1" is the "all types" value from the caller and adds no condition. LIKE
                // without wildcards here acts as an equality test.
                if (filterParameters.ProductType != null && filterParameters.ProductType != "-1")
                {
                    whereStatementList.Add(" product.id_product_type LIKE @ProductType ");
                    command.Parameters.AddWithValue("@ProductType", filterParameters.ProductType);
                }
                if (filterParameters.LocationCodeFrom != null)
                {
                    if (filterParameters.LocationCodeTo != null)
                    {
                        // Both ends are compared as strings, so ordering is alphabetic. For
                        // example, "A10" sorts before "A9".
                        whereStatementList.Add(" (location.barcode >= @LocationCodeFrom AND location.barcode <= @LocationCodeTo)");
                        command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                        command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
                    }
                    else {
                        // With only a start code, the filter becomes a substring match instead of
                        // a range.
                        whereStatementList.Add(" location.barcode LIKE @LocationCodeFrom ");
                        command.Parameters.AddWithValue("@LocationCodeFrom", string.Format("%{0}%", filterParameters.LocationCodeFrom));
                    }
                }
                if (filterParameters.LocationName != null)
                {
                    whereStatementList.Add(" location.name LIKE @LocationName ");
                    // No wildcards are added, so this matches the whole name unless the caller
                    // includes % itself.
                    command.Parameters.AddWithValue("@LocationName", string.Format("{0}", filterParameters.LocationName));
                }
                if (filterParameters.WarehouseId != null)
                {
                    // The warehouse id is matched against the location's direct root link;
                    // getStockOverview uses the hierarchy tree for its warehouse filter instead.
                    whereStatementList.Add(" location.id_location_root = @WarehouseId ");
                    command.Parameters.AddWithValue("@WarehouseId", filterParameters.WarehouseId);
                }

                if (filterParameters.ProductCategory1 != null)
                {
                    // Category filters compare ids, so a caller must pass the category id rather
                    // than the category name shown in the results.
                    whereStatementList.Add(" product.id_product_category_1 = @ProductCategory1 ");
                    command.Parameters.AddWithValue("@ProductCategory1", filterParameters.ProductCategory1);
                }
                if(filterParameters.ProductCategory2 != null)
                {
                    whereStatementList.Add(" product.id_product_category_2 = @ProductCategory2 ");
                    command.Parameters.AddWithValue("@ProductCategory2", filterParameters.ProductCategory2);
                }

                // Even when zero rows are included, negative amounts stay excluded because the
                // condition is >= 0.
                if(filterParameters.IncludeAmountZero)
                {
                    // Each branch adds @ZeroAmount exactly once. Adding the same parameter name
                    // twice to one command would make SQL Server reject the batch as a duplicate
                    // declaration.
                    whereStatementList.Add(" stock.amount >= @ZeroAmount ");
                    command.Parameters.AddWithValue("@ZeroAmount", 0);
                } else
                {
                    // Without IncludeAmountZero only exact zeros are removed, so negative stock
                    // amounts still appear in the result.
                    whereStatementList.Add(" stock.amount != @ZeroAmount ");
                    command.Parameters.AddWithValue("@ZeroAmount", 0);
                }

                if (filterParameters.IncludeInactiveArticles)
                {
                    // The OR is wrapped in parentheses because the fragments are joined with AND;
                    // without them, the OR would bind to the neighbouring conditions and widen the
                    // whole WHERE.
                    whereStatementList.Add(" ( product.id_status = @Active OR product.id_status = @Inactive)");
                    command.Parameters.AddWithValue("@Active", (int)MobileProduct.ProductStatus.Aktiven);
                    command.Parameters.AddWithValue("@Inactive", (int)MobileProduct.ProductStatus.Neaktiven);
                }
                else
                {
                    whereStatementList.Add(" product.id_status = @Active ");
                    // @Active is added in one branch or the other and never in both, for the same
                    // duplicate-name reason as @ZeroAmount above.
                    command.Parameters.AddWithValue("@Active", (int)MobileProduct.ProductStatus.Aktiven);
                }

                // When inactive warehouses are allowed, no status condition is added at all, so
                // stock whose location has no warehouse also stays in the result.
                if (!filterParameters.IncludeInactiveWarehouses)
                {
                    whereStatementList.Add(" (warehouse.id_status = @ActiveWarehouse) ");
                    command.Parameters.AddWithValue("@ActiveWarehouse", (int)WarehouseStatus.Aktiven);
                }

                // IsNullOrWhiteSpace here, unlike the plain null checks above, also treats an
                // empty or blank code as unset, so no condition is added for it.
                if(!string.IsNullOrWhiteSpace(filterParameters.ProductDefaultLocationCode))
                {
                    // default_location is joined per product and per warehouse of the stock row,
                    // so stock in a warehouse that has no default location for that product drops
                    // out when this is set.
                    whereStatementList.Add(" (default_location.code = @DefaultLocationCode) ");
                    command.Parameters.AddWithValue("@DefaultLocationCode", filterParameters.ProductDefaultLocationCode);
                }

                if (!string.IsNullOrWhiteSpace(filterParameters.SsccCode))
                {
                    whereStatementList.Add(" (sscc.code LIKE @SsccCode) ");
                    command.Parameters.AddWithValue("@SsccCode", filterParameters.SsccCode);
                }
                if (!string.IsNullOrWhiteSpace(filterParameters.SsccId))
                {
                    whereStatementList.Add(" (sscc.id = @SsccId) ");
                    command.Parameters.AddWithValue("@SsccId", filterParameters.SsccId);
                }
                // DateTime.MinValue is treated the same as unset, because a default DateTime
                // cannot be stored as a SQL datetime.
                if (filterParameters.SsccInsertDateFrom != null && filterParameters.SsccInsertDateFrom != DateTime.MinValue)
                {
                    // The lower bound covers the whole start day, because the date-only value
                    // compares as midnight at the start of that day.
                    whereStatementList.Add(" (sscc.insert_date >= @SsccInsertDateFrom) ");
                    // Only the date part is sent. For the upper bound, insert_date <= '2020-05-03'
                    // style values therefore stop at midnight at the start of that day.
                    command.Parameters.AddWithValue("@SsccInsertDateFrom", ((DateTime)filterParameters.SsccInsertDateFrom).ToString("yyyy-MM-dd"));
                }
                if (filterParameters.SsccInsertDateTo != null && filterParameters.SsccInsertDateTo != DateTime.MinValue)
                {
                    whereStatementList.Add(" (sscc.insert_date <= @SsccInsertDateTo) ");
                    command.Parameters.AddWithValue("@SsccInsertDateTo", ((DateTime)filterParameters.SsccInsertDateTo).ToString("yyyy-MM-dd"));
                }

                // Int32.TryParse never throws, so the catch is not reached. A non-numeric value
                // leaves 0, which the next line turns into 1000. Examples: "50" becomes TOP 50,
                // "abc" or "-5" becomes TOP 1000. A null RowCount keeps -1, which means no TOP.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        Int32.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    } // SELECT TOP X
                    if (rowCount <= 0) rowCount = 1000;
                }


            }
            else
            {
                // The no-filter path applies only this condition: inactive products, inactive
                // warehouses and negative amounts all stay in the result.
                whereStatementList.Add(" stock.amount != @ZeroAmount ");
                command.Parameters.AddWithValue("@ZeroAmount", 0);
            }

            // All clauses are joined with AND, so every added filter narrows the result.
            if (whereStatementList.Count > 0)
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);


            // A default filter has every flag false and every string null, so the shape selection
            // falls through to the ungrouped branch. It is created after the WHERE clause, so the
            // null case keeps its single amount condition.
            if (filterParameters == null) filterParameters = new StockFilterParameters();

            // The branches are checked in this order, so IgnoreLocation takes precedence over
            // IgnoreWarehouse when both are set. Every non-aggregated column in a SELECT below
            // must also be listed in its GROUP BY, or SQL Server rejects the query.
            if (filterParameters.IgnoreLocation && filterParameters.IgnoreLotOrSerial)
            {
                // The amount is summed per product and warehouse, across all locations and lots.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id_product, SUM(stock.amount) amount,  " +
                                            "product.id product_id, product.code productCode, product.name productName," +
                                            "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2," +
                                            "product.id_product_type product_type, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name," +
                                            "product_barcode.barcode product_default_barcode, product.do_not_print_by_default," +
                                            "product.comparison_code product_comparison_code," +
                                            "warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus, product.id_status status, unit_of_measure.short_code," +
                                            "default_location.code AS defaultLocationCode, default_location.id AS defaultLocationId";
                // Example: 4 units of a product at one location and 6 at another location of the
                // same warehouse, spread over two lots, come back as one row with amount 10.
                queryStringOther = "GROUP BY stock.id_product, product.id, product.code, product.name, product.amount_in_pack, product.amount_in_pack_2,product.id_product_type, productCategory1.Name, productCategory2.Name,\r\n" +
                                    "product_barcode.barcode, product.do_not_print_by_default, product.comparison_code, warehouse.name, warehouse.code, warehouse.id_status, product.id_status, unit_of_measure.short_code,\r\n" +
                                    "default_location.code, default_location.id,product.search_name";
            }
            else if (filterParameters.IgnoreWarehouse && filterParameters.IgnoreLotOrSerial)
            {
                // The amount is summed per product across all warehouses, so no warehouse or
                // location columns are selected.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id_product, SUM(stock.amount) amount, " +
                                            "product.id product_id, product.code productCode, product.name productName," +
                                            "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2," +
                                            "product.id_product_type product_type, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name," +
                                            "product_barcode.barcode product_default_barcode, product.do_not_print_by_default, product.comparison_code product_comparison_code, product.id_status status, unit_of_measure.short_code";
                // Example: 10 units in one warehouse and 5 in another come back as one row with
                // amount 15, since no warehouse or location column takes part in the grouping.
                queryStringOther = "GROUP BY stock.id_product, product.id, product.code, product.name,\r\n" +
                                    "product.amount_in_pack, product.amount_in_pack_2,product.id_product_type, productCategory1.Name, productCategory2.Name,\r\n" +
                                    "product_barcode.barcode, product.do_not_print_by_default, product.comparison_code, product.id_status, unit_of_measure.short_code, product.search_name";
            }
            else if (filterParameters.IgnoreLotOrSerial)
            {
                // The amount is summed per product and location, merging all lots and serials at
                // that location.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id_product, stock.id_location, SUM(stock.amount) amount, product.id product_id, \r\n" +
                                            "product.code productCode, product.name productName, \r\n" +
                                            "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,\r\n" +
                                            "product.id_product_type product_type, location.name locationName, location.id location_id, \r\n" +
                                            "location.barcode locationBarcode, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,\r\n" +
                                            "product_barcode.barcode product_default_barcode, product.do_not_print_by_default, product.comparison_code product_comparison_code, location.id_location_usage_type,\r\n" +
                                            "warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus, product.id_status status, unit_of_measure.short_code,\r\n" +
                                            "default_location.code AS defaultLocationCode, default_location.id AS defaultLocationId,product.search_name";
                // Example: lot L1 with 3 units and lot L2 with 2 units at the same location give
                // one row with amount 5; the same product at another location gets its own row.
                queryStringOther = "GROUP BY stock.id_product, stock.id_location, product.id, product.code, product.name,\r\n" +
                                    "product.amount_in_pack, product.amount_in_pack_2,product.id_product_type, location.name, location.id, location.barcode, productCategory1.Name, productCategory2.Name,\r\n" +
                                    "product_barcode.barcode, product.do_not_print_by_default, product.comparison_code, location.id_location_usage_type,warehouse.name, warehouse.code, warehouse.id_status, product.id_status, unit_of_measure.short_code,\r\n" +
                                    "default_location.code, default_location.id,product.search_name";
            }
            else if (filterParameters.IgnoreLocation)
            {
                // The amount is summed per product, serial and warehouse. due_date_percentage is
                // the share of the shelf life that is left. For example, a due date 30 days ahead
                // with a 120-day expiration length gives 30 / 120 * 100 = 25. A 1900-01-01 due
                // date counts as "no date" and a 0 length counts as unknown; both give NULL
                // instead of a division by zero. The * 1.0 forces decimal division, which integer
                // division would truncate to 0.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id_product, SUM(stock.amount) amount,  product_serial.serial, \r\n" +
                                            "product_serial.serial_due_date, product.id product_id, product.code productCode, product.name productName,\r\n" +
                                            "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,\r\n" +
                                            "product.id_product_type product_type, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,\r\n" +
                                            "product_barcode.barcode product_default_barcode, product.do_not_print_by_default, product.id_status status, unit_of_measure.short_code,\r\n" +
                                            "product.comparison_code product_comparison_code,\r\n" +
                                            "warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus,\r\n" +
                                            "ROUND(\r\n" +
                                                "DATEDIFF(day, GETDATE(), CASE WHEN serial_due_date = '1900-01-01' THEN NULL ELSE serial_due_date END) / \r\n" +
                                                "(CASE WHEN product.due_date_expiration_length = 0 THEN NULL ELSE product.due_date_expiration_length END * 1.0) * 100, 0, 0\r\n" +
                                            ") due_date_percentage";
                // Serial, its due date and product.due_date_expiration_length are grouped because
                // the due_date_percentage expression uses them outside an aggregate; leaving any
                // of them out would make SQL Server reject the query.
                queryStringOther = "GROUP BY stock.id_product, product.id, product.code, product.name, product_serial.serial, product_serial.serial_due_date, product.due_date_expiration_length,\r\n" +
                                    "product.amount_in_pack, product.amount_in_pack_2,product.id_product_type, productCategory1.Name, productCategory2.Name, warehouse.name, warehouse.code, warehouse.id_status,\r\n" +
                                    "product_barcode.barcode, product.do_not_print_by_default, product.id_status, unit_of_measure.short_code, product.comparison_code, product.search_name";
            }
            else if(filterParameters.IgnoreWarehouse)
            {
                // Same shape as the previous branch but without warehouse columns, so serials are
                // summed across all warehouses.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id_product, SUM(stock.amount) amount,  product_serial.serial, \r\n" +
                                    "product_serial.serial_due_date, product.id product_id, product.code productCode, product.name productName,\r\n" +
                                    "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,\r\n" +
                                    "product.id_product_type product_type, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,\r\n" +
                                    "product_barcode.barcode product_default_barcode, product.do_not_print_by_default, product.id_status status, unit_of_measure.short_code,\r\n" +
                                    "product.comparison_code product_comparison_code,\r\n" +
                                    "ROUND(\r\n" +
                                        "DATEDIFF(day, GETDATE(), CASE WHEN serial_due_date = '1900-01-01' THEN NULL ELSE serial_due_date END) / \r\n" +
                                        "(CASE WHEN product.due_date_expiration_length = 0 THEN NULL ELSE product.due_date_expiration_length END * 1.0) * 100, 0, 0\r\n" +
                                    ") due_date_percentage";
                // Example: serial S with 4 units in one warehouse and 6 in another gives one row
                // for S with amount 10 and a single due_date_percentage.
                queryStringOther = "GROUP BY stock.id_product, product.id, product.code, product.name, product_serial.serial, product_serial.serial_due_date, product.due_date_expiration_length,\r\n" +
                                    "product.amount_in_pack, product.amount_in_pack_2,product.id_product_type, productCategory1.Name, productCategory2.Name,\r\n" +
                                    "product_barcode.barcode, product.do_not_print_by_default, product.id_status, unit_of_measure.short_code, product.comparison_code, product.search_name";
            }
            else
            {
                // Ungrouped shape: one row per stock record, including pallet columns. This is the
                // only shape that selects stock.id and the sscc fields.
                queryStringSelect = "SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock.id, stock.id_product, stock.id_location, stock.amount,  product_serial.serial, \r\n" +
                                            "product_serial.serial_due_date, product.id product_id, product.code productCode, product.name productName, \r\n" +
                                            "product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,\r\n" +
                                            "product.id_product_type product_type, location.name locationName, location.id location_id, \r\n" +
                                            "product.comparison_code product_comparison_code,\r\n" +
                                            "location.barcode locationBarcode, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,\r\n" +
                                            "product_barcode.barcode product_default_barcode, product.do_not_print_by_default, location.id_location_usage_type,\r\n" +
                                            "warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus, product.id_status status, unit_of_measure.short_code,\r\n" +
                                            "default_location.code AS defaultLocationCode, default_location.id AS defaultLocationId,\r\n" +
                                         "ROUND(\r\n" +
                                               "DATEDIFF(day, GETDATE(), CASE WHEN serial_due_date = '1900-01-01' THEN NULL ELSE serial_due_date END) / \r\n" +
                                               "(CASE WHEN product.due_date_expiration_length = 0 THEN NULL ELSE product.due_date_expiration_length END * 1.0) * 100, 0, 0\r\n" +
                                               ") due_date_percentage, product.search_name,\r\n" +
                                               "sscc.id as sscc_id,\r\n" +
                                               "sscc.code as sscc_code,\r\n" +
                                               "sscc.insert_date as sscc_insert_date,\r\n" +
                                               "sscc.id_status as sscc_id_status";
            }

            // WITH(NOLOCK) reads uncommitted data, so figures can include changes that are later
            // rolled back. The default-location join is scoped to the row's own warehouse.
            queryStringFrom = " FROM stock WITH(NOLOCK)\r\n" +
                            "LEFT JOIN product WITH(NOLOCK) on stock.id_product = product.id\r\n" +
                            "LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default\r\n" +
                            ((containsProductBarcode2) ? "LEFT JOIN product_barcode product_barcode_2 on product_barcode_2.id_product = product.id " : "") + "\r\n" +
                            "LEFT JOIN location WITH(NOLOCK) on location.id = id_location\r\n" +
                            "LEFT JOIN location warehouse WITH(NOLOCK) ON warehouse.id = location.id_location_root\r\n" +
                            "LEFT JOIN product_serial WITH(NOLOCK) ON product_serial.id = stock.id_product_serial\r\n" +
                            "LEFT JOIN product_category productCategory1 WITH(NOLOCK) ON productCategory1.id = product.id_product_category_1\r\n" +
                            "LEFT JOIN product_category productCategory2 WITH(NOLOCK) ON productCategory2.id = product.id_product_category_2\r\n" +
                            "LEFT JOIN unit_of_measure WITH(NOLOCK) ON unit_of_measure.id = product.id_unit_of_measure\r\n" +
                            "LEFT JOIN product_default_location WITH(NOLOCK) ON product_default_location.id_product = product.id AND product_default_location.id_location_root = warehouse.id\r\n" +
                            "LEFT JOIN location default_location WITH(NOLOCK) ON product_default_location.id_location = default_location.id\r\n" +
                            "LEFT JOIN sscc WITH(NOLOCK) ON sscc.id = stock.id_sscc\r\n" +
                            whereString + " ";

            // Set sql
            command.CommandText = queryStringSelect + queryStringFrom + queryStringOther;

            // No exception is caught here: a SQL or mapping error leaves the method through the
            // using block, which still disposes the reader, and then reaches the caller.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // No ORDER BY is added, so the row order is the server's choice, and with TOP the
                // set of rows returned is not fixed from one call to the next either.
                while (reader.Read())
                {
                    // The list is created lazily, so callers receive null when the query returns
                    // no rows.
                    if (response == null) response = new List<ResponseStock>();


                    // Columns that the chosen query shape does not select, such as location fields
                    // in grouped shapes, are read through DbCommHelper by name. This relies on the
                    // helper tolerating a missing column.
                    var stock = new ResponseStock
                    {
                        Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        Location_id = DbCommHelper.GetIntFromReader(reader, "location_id"),
                        Location_barcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode"),
                        Location_name = DbCommHelper.GetStringFromReader(reader, "locationName"),
                        Product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        Product_code = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        Product_name = DbCommHelper.GetStringFromReader(reader, "productName"),
                        Product_status = DbCommHelper.GetIntFromReader(reader, "status"),
                        Product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type"),
                        Product_amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack"),
                        Product_amount_in_pack2 = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack2"),
                        Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        Stock_id = DbCommHelper.GetIntFromReader(reader, "id"),
                        ProductCategory1 = DbCommHelper.GetStringFromReader(reader, "productCategory1Name"),
                        ProductCategory2 = DbCommHelper.GetStringFromReader(reader, "productCategory2Name"),
                        Due_date_percentage = DbCommHelper.GetIntNullableFromReader(reader, "due_date_percentage"),
                        Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        Warehouse_code = DbCommHelper.GetStringFromReader(reader, "warehouseCode"),
                        Warehouse_name = DbCommHelper.GetStringFromReader(reader, "warehouseName"),
                        Warehouse_status = DbCommHelper.GetStringFromReader(reader, "warehouseStatus"),
                        Measurement_unit = DbCommHelper.GetStringFromReader(reader, "short_code"),
                        Do_not_print_by_default = DbCommHelper.GetBooleanFromReader(reader, "do_not_print_by_default"),
                        Usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type"),
                        Search_name = DbCommHelper.GetStringFromReader(reader, "search_name"),
                        Default_location_id = DbCommHelper.GetIntNullableFromReader(reader, "defaultLocationId"),
                        Default_location_code = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode"),
                        Sscc_id = DbCommHelper.GetIntNullableFromReader(reader, "sscc_id"),
                        Sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code"),
                        Sscc_insert_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "sscc_insert_date"),
                        Sscc_status = DbCommHelper.GetIntFromReader(reader, "sscc_id_status"),
                        Comparison_code = DbCommHelper.GetStringFromReader(reader, "product_comparison_code")
                    };

                    response.Add(stock);
                }
            }

            // Null means no row matched; an empty list is never returned, because the list is only
            // created when a row is read and that row is then added.
            return response;
        }
        /// <summary>
        /// Returns pallets with their current contents. TOP limits the number of pallets, not the
        /// number of stock rows. Filters on stock or product decide which pallets are chosen, but
        /// each chosen pallet is then listed with all its positive stock rows.
        /// </summary>
        public List<ResponseSscc> getSscc(SqlCommand command, string ssccCode, string ssccId, string ssccFromDt, string ssccToDt, string includeInactiveSscc, StockFilterParameters filterParameters)
        {

            // Stays null until the first row is read, so a search with no matching pallet returns
            // null, as getStock does.
            List<ResponseSscc> response = null;
            string whereString = "";
            List<string> whereStatementList = new List<string>();
            // -1 means no TOP. A positive value adds both TOP and an ORDER BY to the pallet CTE.
            int rowCount = -1;
            bool containsProductBarcode2 = false;

            // Clean command 
            command.Parameters.Clear();

            // Add default parameters for sql
            command.Parameters.AddWithValue("@is_default", 1);
            // The stock join keeps only positive amounts. A pallet with no such stock still
            // appears, because the join is a LEFT JOIN.
            command.Parameters.AddWithValue("@stockAmount", 0);


            // Unlike getStock's SsccCode, the pallet code here is wrapped in % on both sides, so
            // it is a substring match.
            if (!string.IsNullOrWhiteSpace(ssccCode))
            {
                whereStatementList.Add(" sscc.code LIKE @SsccCode ");
                command.Parameters.AddWithValue("@SsccCode", string.Format("%{0}%", ssccCode));
            }

            // Compared with sscc.id by equality; blank or whitespace-only text adds no condition.
            if (!string.IsNullOrWhiteSpace(ssccId))
            {
                whereStatementList.Add(" sscc.id = @SsccId ");
                command.Parameters.AddWithValue("@SsccId", ssccId);
            }

            // The date strings are passed as text, so SQL Server converts them when comparing with
            // insert_date, and their format must be one it can read. A value without a time part
            // means midnight.
            if (!string.IsNullOrWhiteSpace(ssccFromDt))
            {
                whereStatementList.Add(" (sscc.insert_date >= @ssccFromDt) ");
                command.Parameters.AddWithValue("@ssccFromDt", ssccFromDt);
            }

            // A date-only upper bound is midnight at the start of that day, so pallets inserted
            // later on that same day fall outside.
            if (!string.IsNullOrWhiteSpace(ssccToDt))
            {
                whereStatementList.Add(" (sscc.insert_date <= @ssccToDt) ");
                command.Parameters.AddWithValue("@ssccToDt", ssccToDt);
            }

            // Pallets at or above Finished_locked status are hidden unless the caller asks for
            // them.
            if (!CommonFunctions.getBoolean(includeInactiveSscc)) {
                whereStatementList.Add(" (sscc.id_status < @InActiveSscc) ");
                command.Parameters.AddWithValue("@InActiveSscc", (int)InternalSifrant.SsccStatus.Finished_locked);
            }

            // getSscc reads only the product, serial, barcode, type, location, warehouse,
            // category, default-location and RowCount properties; the Include, Ignore, Sscc and
            // ComparisonCode properties play no part here.
            if (filterParameters != null)
            {
                if (filterParameters.ProductCode != null)
                {
                    whereStatementList.Add(" product.code LIKE @ProductCode ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }
                if (filterParameters.ProductId != null)
                {
                    whereStatementList.Add(" product.id = @ProductId");
                    command.Parameters.AddWithValue("@ProductId", string.Format("{0}", filterParameters.ProductId));
                }
                if (filterParameters.ProductName != null)
                {
                    whereStatementList.Add(" product.name LIKE @ProductName ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }
                if (filterParameters.ProductSerial != null)
                {
                    whereStatementList.Add(" product_serial.serial LIKE @ProductSerial ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", filterParameters.ProductSerial));
                }
                if (filterParameters.Barcode != null)
                {
                    // The barcode join is added to the pallet CTE only, so it affects which
                    // pallets qualify; the outer query still reports each product's default
                    // barcode.
                    whereStatementList.Add(" (product_barcode_2.barcode LIKE @barcode AND product_barcode_2.id_status = @product_barcode_2_id_status) ");
                    command.Parameters.AddWithValue("@barcode", string.Format("%{0}%", filterParameters.Barcode));
                    command.Parameters.AddWithValue("@product_barcode_2_id_status", (int)MobileProduct.ProductBarcodeStatus.Aktiven);
                    containsProductBarcode2 = true;
                }
                if (filterParameters.ProductType != null && filterParameters.ProductType != "-1")
                {
                    whereStatementList.Add(" product.id_product_type LIKE @ProductType ");
                    command.Parameters.AddWithValue("@ProductType", filterParameters.ProductType);
                }
                if (filterParameters.LocationCodeFrom != null)
                {
                    if (filterParameters.LocationCodeTo != null)
                    {
                        whereStatementList.Add(" (location.barcode >= @LocationCodeFrom AND location.barcode <= @LocationCodeTo)");
                        command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                        command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
                    }
                    else
                    {
                        whereStatementList.Add(" location.barcode LIKE @LocationCodeFrom ");
                        command.Parameters.AddWithValue("@LocationCodeFrom", string.Format("%{0}%", filterParameters.LocationCodeFrom));
                    }
                }
                if (filterParameters.LocationName != null)
                {
                    whereStatementList.Add(" location.name LIKE @LocationName ");
                    command.Parameters.AddWithValue("@LocationName", string.Format("{0}", filterParameters.LocationName));
                }
                if (filterParameters.WarehouseId != null)
                {
                    whereStatementList.Add(" location.id_location_root = @WarehouseId ");
                    command.Parameters.AddWithValue("@WarehouseId", filterParameters.WarehouseId);
                }

                if (filterParameters.ProductCategory1 != null)
                {
                    whereStatementList.Add(" product.id_product_category_1 = @ProductCategory1 ");
                    command.Parameters.AddWithValue("@ProductCategory1", filterParameters.ProductCategory1);
                }
                if (filterParameters.ProductCategory2 != null)
                {
                    whereStatementList.Add(" product.id_product_category_2 = @ProductCategory2 ");
                    command.Parameters.AddWithValue("@ProductCategory2", filterParameters.ProductCategory2);
                }



                if (!string.IsNullOrWhiteSpace(filterParameters.ProductDefaultLocationCode))
                {
                    whereStatementList.Add(" (default_location.code = @DefaultLocationCode) ");
                    command.Parameters.AddWithValue("@DefaultLocationCode", filterParameters.ProductDefaultLocationCode);
                }

                // TryParse does not throw. A non-numeric value gives 0, which becomes 1000. A null
                // value keeps -1, which means no TOP.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        Int32.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    } // SELECT TOP X
                    if (rowCount <= 0) rowCount = 1000;
                }
            }

            // The WHERE clause is placed inside the TopSscc CTE; the outer SELECT has no WHERE.
            // The ORDER BY sscc.id inside the CTE is added only together with TOP, since SQL
            // Server rejects ORDER BY in a common table expression without TOP; with it, TOP takes
            // the lowest pallet ids.
            if (whereStatementList.Count > 0)
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);


            // Set sql
            command.CommandText = @"
                                    WITH TopSscc AS (
                                    SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + @"
                                        sscc.id AS id_sscc, 
                                        sscc.code AS sscc_code, 
                                        sscc.insert_date AS sscc_insert_date, 
                                        sscc.id_status AS sscc_id_status,
                                        sscc.editable AS sscc_editable,
                                        sscc.breakdown AS sscc_breakdown 
                                    FROM sscc WITH(NOLOCK)
                                    
                                    LEFT JOIN stock WITH(NOLOCK) on stock.id_sscc = sscc.id AND stock.amount > @stockAmount
                                    LEFT JOIN product WITH(NOLOCK) on product.id = stock.id_product
                                    LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default 
                                     " + ((containsProductBarcode2) ? "LEFT JOIN product_barcode product_barcode_2 on product_barcode_2.id_product = product.id " : "") + @"
                                    LEFT JOIN product_serial WITH(NOLOCK) on product_serial.id = stock.id_product_serial
                                    LEFT JOIN location WITH(NOLOCK) on location.id = id_location 
                                    LEFT JOIN location warehouse WITH(NOLOCK) ON warehouse.id = location.id_location_root
                                    LEFT JOIN unit_of_measure WITH(NOLOCK) ON unit_of_measure.id = product.id_unit_of_measure
                                    LEFT JOIN product_category productCategory1 WITH(NOLOCK) ON productCategory1.id = product.id_product_category_1 
                                    LEFT JOIN product_category productCategory2 WITH(NOLOCK) ON productCategory2.id = product.id_product_category_2
                                    " + whereString + @"
                                    " + ((rowCount > 0) ? " ORDER BY sscc.id ASC " : "") + @" 
                                )

                                    SELECT DISTINCT
	                                    TopSscc.id_sscc, TopSscc.sscc_code, TopSscc.sscc_insert_date, TopSscc.sscc_id_status, 
                                        TopSscc.sscc_editable, TopSscc.sscc_breakdown,
	                                    stock.amount, stock.id stock_id,
	                                    stock.id id_stock, stock.id_product, stock.id_location, product_serial.serial, 
                                        product_serial.serial_due_date, product.id product_id, product.code productCode, product.name productName, 
                                        product.amount_in_pack product_amount_in_pack, product.amount_in_pack_2 product_amount_in_pack2,
                                        product.id_product_type product_type, location.name locationName, location.id location_id, 
                                        product_barcode.barcode product_default_barcode, product.do_not_print_by_default,
                                        location.barcode locationBarcode, productCategory1.Name productCategory1Name, productCategory2.Name productCategory2Name,
                                        location.id_location_usage_type,
                                        warehouse.name warehouseName, warehouse.code warehouseCode, warehouse.id_status warehouseStatus, product.id_status status, unit_of_measure.short_code,
                                    ROUND(
                                        DATEDIFF(day, GETDATE(), CASE WHEN serial_due_date = '1900-01-01' THEN NULL ELSE serial_due_date END) / 
                                        (CASE WHEN product.due_date_expiration_length = 0 THEN NULL ELSE product.due_date_expiration_length END * 1.0) * 100, 0, 0
                                        ) due_date_percentage, product.search_name 
                                    From TopSscc
                                    
                                    LEFT JOIN stock WITH(NOLOCK) on stock.id_sscc = TopSscc.id_sscc AND stock.amount > @stockAmount
                                    LEFT JOIN product WITH(NOLOCK) on product.id = stock.id_product
                                    LEFT JOIN product_barcode WITH(NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default 
                                    LEFT JOIN product_serial WITH(NOLOCK) on product_serial.id = stock.id_product_serial
                                    LEFT JOIN location WITH(NOLOCK) on location.id = id_location 
                                    LEFT JOIN location warehouse WITH(NOLOCK) ON warehouse.id = location.id_location_root
                                    LEFT JOIN unit_of_measure WITH(NOLOCK) ON unit_of_measure.id = product.id_unit_of_measure
                                    LEFT JOIN product_category productCategory1 WITH(NOLOCK) ON productCategory1.id = product.id_product_category_1 
                                    LEFT JOIN product_category productCategory2 WITH(NOLOCK) ON productCategory2.id = product.id_product_category_2 
                                    ORDER BY TopSscc.id_sscc asc
                                    ";
            // The outer ORDER BY on id_sscc keeps all rows of one pallet adjacent. The grouping
            // loop below depends on this.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                // Each row is one stock line of one pallet, or a single row with NULL stock
                // columns for a pallet that has no positive stock.
                while (reader.Read())
                {
                    // The stock line is mapped before deciding whether it starts a new pallet,
                    // because both the append path and the new-pallet path use the same object.
                    var stock = new ResponseStockSscc
                    {
                        Amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        Location_id = DbCommHelper.GetIntFromReader(reader, "location_id"),
                        Location_barcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode"),
                        Location_name = DbCommHelper.GetStringFromReader(reader, "locationName"),
                        Product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                        Product_code = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        Product_name = DbCommHelper.GetStringFromReader(reader, "productName"),
                        Product_status = DbCommHelper.GetIntFromReader(reader, "status"),
                        Product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type"),
                        Product_amount_in_pack = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack"),
                        Product_amount_in_pack2 = DbCommHelper.GetDecimalFromReader(reader, "product_amount_in_pack2"),
                        Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        Stock_id = DbCommHelper.GetIntFromReader(reader, "stock_id"),
                        ProductCategory1 = DbCommHelper.GetStringFromReader(reader, "productCategory1Name"),
                        ProductCategory2 = DbCommHelper.GetStringFromReader(reader, "productCategory2Name"),
                        Due_date_percentage = DbCommHelper.GetIntNullableFromReader(reader, "due_date_percentage"),
                        Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        Warehouse_code = DbCommHelper.GetStringFromReader(reader, "warehouseCode"),
                        Warehouse_name = DbCommHelper.GetStringFromReader(reader, "warehouseName"),
                        Warehouse_status = DbCommHelper.GetStringFromReader(reader, "warehouseStatus"),
                        Measurement_unit = DbCommHelper.GetStringFromReader(reader, "short_code"),
                        Do_not_print_by_default = DbCommHelper.GetBooleanFromReader(reader, "do_not_print_by_default"),
                        Usage_type = DbCommHelper.GetIntFromReader(reader, "id_location_usage_type"),
                        Search_name = DbCommHelper.GetStringFromReader(reader, "search_name"),
                        Default_location_id = DbCommHelper.GetIntNullableFromReader(reader, "defaultLocationId"),
                        Default_location_code = DbCommHelper.GetStringFromReader(reader, "defaultLocationCode")
                    };



                    // A row whose pallet id equals that of the last pallet added is attached to
                    // that pallet instead of creating a new one. If the ordering changes, the same
                    // pallet would be split into several entries.
                    if (response == null) response = new List<ResponseSscc>();
                    // Example: rows for pallets 7, 7 and 9 arrive in that order. The first creates
                    // pallet 7, the second is appended to it and skips ahead, and the third
                    // creates pallet 9.
                    if (response.Count > 0 && response[response.Count - 1] != null && response[response.Count - 1].Sscc_id == DbCommHelper.GetIntFromReader(reader, "id_sscc"))
                    {
                        // A zero amount comes from a pallet with no positive stock (the LEFT JOIN
                        // gave NULL). Such a pallet is kept, but with an empty content list.
                        if (stock.Amount > decimal.Zero)
                        {
                            response[response.Count - 1].ResponseStockSsccList.Add(stock);
                        }

                        // continue skips the pallet creation below, so only the first row of each
                        // pallet supplies the pallet's code, insert date, status and flags.
                        continue;
                    }

                    var sscc = new ResponseSscc
                    {
                        Sscc_id = DbCommHelper.GetIntFromReader(reader, "id_sscc"),
                        Sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code"),
                        Sscc_insert_date = DbCommHelper.GetDateTimeFromReader(reader, "sscc_insert_date"),
                        Sscc_status = DbCommHelper.GetIntFromReader(reader, "sscc_id_status"),
                        Sscc_editable = DbCommHelper.GetBooleanFromReader(reader, "sscc_editable"),
                        Sscc_breakdown = DbCommHelper.GetBooleanFromReader(reader, "sscc_breakdown"),
                        ResponseStockSsccList = new BindingList<ResponseStockSscc>()
                    };

                    // The same positive-amount test as the append path: a pallet whose only row
                    // carries no stock keeps an empty content list instead of a zero line.
                    if (stock.Amount > decimal.Zero)
                    {
                        sscc.ResponseStockSsccList.Add(stock);
                    }

                    response.Add(sscc);
                }
            }

            // Null when no pallet matched; otherwise one entry per distinct pallet id, in
            // ascending id order from the outer ORDER BY.
            return response;
        }

        /// <summary>
        /// Lists non-zero stock with an acceptability flag for the due date. When a customer is
        /// given, that customer's minimum remaining-shelf-life percent decides the flag. Otherwise
        /// every row is flagged acceptable.
        /// </summary>
        public ResponseStockOverviewList getStockOverview(SqlCommand command, int? warehouseId, int? locationId, int? productId, int? customer_id)
        {
            // The result object is always returned. Its overviewList stays null until a row is
            // read, so no match gives a result whose list is null.
            ResponseStockOverviewList result = new ResponseStockOverviewList();

            string whereString = "";
            List<string> whereStatementList = new List<string>();
            // Stays 0 unless a customer is given; it only reaches SQL through
            // @min_serial_due_date_percent in the customer branch of the CASE.
            int minIdtPercent = 0;

            // This runs a separate scalar query on the same command before the main query. The
            // customer's percent defaults to 0 when it is NULL. A customer id that does not exist
            // makes ExecuteScalar return null, which Convert.ToInt32 turns into 0.
            if (customer_id.HasValue)
            {
                command.CommandText = " SELECT COALESCE(customer.min_serial_due_date_percent, 0)  FROM customer WHERE customer.id = @customer_id";
                command.Parameters.Clear();
                // The collection is cleared before the customer id is added, so parameters left by
                // an earlier query on this command cannot reach the scalar query.
                command.Parameters.AddWithValue("@customer_id", customer_id);

                minIdtPercent = Convert.ToInt32(command.ExecuteScalar());
            }

            // The warehouse join below picks the ancestor one level under the hierarchy root
            // through GetAncestor(GetLevel() - 1). Example: a location at level 3 uses
            // GetAncestor(2) and gets its level-1 ancestor; a level-1 location is its own
            // warehouse, since GetAncestor(0) returns the node itself.
            StringBuilder sqlCommand = new StringBuilder();
            // Clearing here removes @customer_id from the first query before the main parameters
            // are added.
            command.Parameters.Clear();

            // If no location has the given id, the subquery yields NULL, IsDescendantOf returns
            // NULL instead of 1, and no stock row passes. A node counts as a descendant of itself,
            // so stock held directly on the warehouse node is included.
            if(warehouseId != null)
            {
                // The warehouse filter uses the hierarchyid tree, so it covers locations at any
                // depth under the warehouse, not only direct children.
                whereStatementList.Add(" (location.hierarchy.IsDescendantOf((SELECT hierarchy FROM location WHERE id = @id_warehouse)) = 1) ");
                // The id is cast to int and bound to the subquery that fetches the warehouse's
                // hierarchy value.
                command.Parameters.AddWithValue("@id_warehouse", (int)warehouseId);
            }

            if(locationId != null)
            {
                // Exact location only; locations below it in the hierarchy are not included,
                // unlike the warehouse filter above.
                whereStatementList.Add(" stock.id_location = @id_location ");
                command.Parameters.AddWithValue("@id_location", (int)locationId);
            }

            if (productId != null)
            {
                // The product filter is an exact id match and combines with the warehouse and
                // location filters through AND.
                whereStatementList.Add(" stock.id_product = @id_product ");
                command.Parameters.AddWithValue("@id_product", (int)productId);
            }
            if (customer_id != null)
            {
                // With a NULL expiration length, COALESCE makes the required days 0, so any due
                // date today or later counts as acceptable and only past dates fail. A customer
                // percent of 0 has the same effect.
                command.Parameters.AddWithValue("@min_serial_due_date_percent", minIdtPercent);
            }

            // Acceptable means the remaining days are at least length * percent / 100, where the
            // right-hand side uses integer arithmetic. For example, a 200-day length at 30% needs
            // 60 days left, and a 99-day length at 50% needs 4950 / 100 = 49 days. A missing date
            // or the 1900-01-01 placeholder also counts as acceptable.
            sqlCommand.Append(
                " SELECT warehouse.barcode AS warehouseBarcode, warehouse.name AS warehouseName, location.barcode AS locationBarcode, location.name AS locationName, "
              + " product.code AS productCode, product.name AS productName, product_serial.serial, product_serial.serial_due_date, product_serial.serial_lot, stock.amount, "
              + " product_default_barcode.barcode as product_default_barcode, product.amount_in_pack, product.amount_in_pack_2 "
              + (customer_id.HasValue ?
                ",CASE " +
                    "\t\tWHEN (" +
                        "\t\t\t\t(serial_due_date IS NOT NULL" +
                         "\t\t\t\tAND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(product.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100)" +
                        "\t\t\t\tOR " +
                         "\t\t\t\t\tserial_due_date = @ignore_date)" +
                        "\t\t\t\tOR " +
                         "\t\t\t\t\tserial_due_date IS NULL" +
                    "\t\t\tTHEN 1" +
                    "\t\tELSE 0" +
                    "\t\tEND AS dueDateAcceptable "
                : ", 1 AS dueDateAcceptable" 
              ) + 
              " FROM stock " +
              " LEFT JOIN product ON stock.id_product = product.id " +
              " LEFT JOIN location ON location.id = stock.id_location " +
              " LEFT JOIN location warehouse ON warehouse.hierarchy = location.hierarchy.GetAncestor(location.hierarchy.GetLevel() - 1) " +
              " LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
              " LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = product.id AND product_default_barcode.is_default = 1");

            // This clause is added on every call, so the WHERE is never empty. Only exact zeros
            // are removed, so negative stock is listed as well.
            whereStatementList.Add(" stock.amount != @amount ");
            command.Parameters.AddWithValue("@amount", 0);
            // @ignore_date is always added, although only the customer branch of the CASE uses it.
            command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));

            if (whereStatementList.Count > 0)
            {
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);
            }

            sqlCommand.Append(whereString);
            // Ordering by due date first puts the earliest-expiring stock at the top.
            sqlCommand.Append(" ORDER BY product_serial.serial_due_date ASC, stock.id_location, stock.id_product ");

            // Set sql
            command.CommandText = sqlCommand.ToString();
            // No try/catch here: a failing query reaches the caller, and the using block disposes
            // the reader on the way out.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (result.overviewList == null) result.overviewList = new List<ResponseStockOverview>();

                    var overview = new ResponseStockOverview
                    {
                        warehouseBarcode = DbCommHelper.GetStringFromReader(reader, "warehouseBarcode"),
                        warehouseName = DbCommHelper.GetStringFromReader(reader, "warehouseName"),
                        locationBarcode = DbCommHelper.GetStringFromReader(reader, "locationBarcode"),
                        locationName = DbCommHelper.GetStringFromReader(reader, "locationName"),
                        productCode = DbCommHelper.GetStringFromReader(reader, "productCode"),
                        productName = DbCommHelper.GetStringFromReader(reader, "productName"),
                        product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        serialDueDateDt = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        dueDateAcceptable = DbCommHelper.GetBooleanFromReader(reader, "dueDateAcceptable"),
                        serialLot = DbCommHelper.GetStringFromReader(reader, "serial_lot"),
                        amount = DbCommHelper.GetDecimalFromReader(reader, "amount"),
                        amountInPack = DbCommHelper.GetStringFromReader(reader, "amount_in_pack"),
                        amountInPack2 = DbCommHelper.GetStringFromReader(reader, "amount_in_pack_2")
                    };

                    result.overviewList.Add(overview);
                }
            }

            return result;
        }

        /// <summary>
        /// Each audit row is paired with the other audit row of the same transaction (same idt).
        /// One side is taken as source and the other as destination, so a two-row move can appear
        /// twice, once in each direction.
        /// </summary>
        public List<ResponseStockProductLog> GetStockProductLog(SqlCommand command, StockProductLogFilterParameters filterParameters)
        {
            // Null until the first row is read, so no matching audit row returns null.
            List<ResponseStockProductLog> response = null;
            string whereString = "";
            List<string> whereStatementList = new List<string>();
            // -1 keeps TOP out of the SELECT unless RowCount parses to a positive value.
            int rowCount = -1;
            bool containsProductBarcode2 = false;


            command.Parameters.Clear();
            // The default-barcode join compares is_default with the value of ENUM_TRUE cast to
            // int.
            command.Parameters.AddWithValue("@is_default", (int)CommonFunctions.BooleanBinaryEnum.ENUM_TRUE);

            // With a null filter no condition is added at all: no date range and no TOP, so every
            // audit row of every transaction is listed.
            if (filterParameters != null)
            {
                if (filterParameters.ProductCode != null)
                {
                    whereStatementList.Add(" product.code LIKE @ProductCode ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }

                if (filterParameters.ProductName != null)
                {
                    whereStatementList.Add(" product.name LIKE @ProductName ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }

                if (filterParameters.ProductSerial != null)
                {
                    whereStatementList.Add(" product_serial.serial LIKE @ProductSerial ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", filterParameters.ProductSerial));
                }

                if (filterParameters.Barcode != null)
                {
                    // The second barcode join is added to the FROM text only when
                    // containsProductBarcode2 is set, which keeps the product_barcode_2 alias
                    // defined whenever this condition uses it.
                    whereStatementList.Add(" (product_barcode_2.barcode LIKE @barcode AND product_barcode_2.id_status = @product_barcode_2_id_status) ");
                    command.Parameters.AddWithValue("@barcode", string.Format("%{0}%", filterParameters.Barcode));
                    command.Parameters.AddWithValue("@product_barcode_2_id_status", (int)MobileProduct.ProductBarcodeStatus.Aktiven);
                    containsProductBarcode2 = true;
                }

                // The source location is taken from the audit row being listed, not from the stock
                // row, so it reflects where that change was recorded.
                if (filterParameters.SourceLocationCodeFrom != null)
                {
                    if (filterParameters.SourceLocationCodeTo != null)
                    {
                        whereStatementList.Add(" (sourceLocation.barcode >= @SourceLocationCodeFrom AND sourceLocation.barcode <= @SourceLocationCodeTo)");
                        command.Parameters.AddWithValue("@SourceLocationCodeFrom", filterParameters.SourceLocationCodeFrom);
                        command.Parameters.AddWithValue("@SourceLocationCodeTo", filterParameters.SourceLocationCodeTo);
                    }
                    else
                    {
                        whereStatementList.Add(" sourceLocation.barcode LIKE @SourceLocationCodeFrom ");
                        command.Parameters.AddWithValue("@SourceLocationCodeFrom", string.Format("%{0}%", filterParameters.SourceLocationCodeFrom));
                    }
                }

                if (filterParameters.SourceLocationName != null)
                {
                    whereStatementList.Add(" sourceLocation.name LIKE @SourceLocationName ");
                    command.Parameters.AddWithValue("@SourceLocationName", string.Format("%{0}%", filterParameters.SourceLocationName));
                }

                // sourceWarehouse is the root location of the source location; its barcode is
                // compared as a string range or as a substring.
                if (filterParameters.SourceWarehouseCodeFrom != null)
                {
                    if (filterParameters.SourceWarehouseCodeTo != null)
                    {
                        whereStatementList.Add(" (sourceWarehouse.barcode >= @SourceWarehouseCodeFrom AND sourceWarehouse.barcode <= @SourceWarehouseCodeTo)");
                        command.Parameters.AddWithValue("@SourceWarehouseCodeFrom", filterParameters.SourceWarehouseCodeFrom);
                        command.Parameters.AddWithValue("@SourceWarehouseCodeTo", filterParameters.SourceWarehouseCodeTo);
                    }
                    else
                    {
                        whereStatementList.Add(" sourceWarehouse.barcode LIKE @SourceWarehouseCodeFrom ");
                        command.Parameters.AddWithValue("@SourceWarehouseCodeFrom", string.Format("%{0}%", filterParameters.SourceWarehouseCodeFrom));
                    }
                }

                if (filterParameters.SourceWarehouseName != null)
                {
                    whereStatementList.Add(" sourceWarehouse.name LIKE @SourceWarehouseName ");
                    command.Parameters.AddWithValue("@SourceWarehouseName", string.Format("%{0}%", filterParameters.SourceWarehouseName));
                }

                // The destination side comes from the paired audit row. With no pair, these
                // columns are NULL and any destination filter removes the row.
                if (filterParameters.DestinationWarehouseCodeFrom != null)
                {
                    if (filterParameters.DestinationWarehouseCodeTo != null)
                    {
                        whereStatementList.Add(" (destinationWarehouse.barcode >= @DestinationWarehouseCodeFrom AND destinationWarehouse.barcode <= @DestinationWarehouseCodeTo)");
                        command.Parameters.AddWithValue("@DestinationWarehouseCodeFrom", filterParameters.DestinationWarehouseCodeFrom);
                        command.Parameters.AddWithValue("@DestinationWarehouseCodeTo", filterParameters.DestinationWarehouseCodeTo);
                    }
                    else
                    {
                        whereStatementList.Add(" destinationWarehouse.barcode LIKE @DestinationWarehouseCodeFrom ");
                        command.Parameters.AddWithValue("@DestinationWarehouseCodeFrom", string.Format("%{0}%", filterParameters.DestinationWarehouseCodeFrom));
                    }
                }

                if (filterParameters.DestinationWarehouseName != null)
                {
                    whereStatementList.Add(" destinationWarehouse.name LIKE @DestinationWarehouseName ");
                    command.Parameters.AddWithValue("@DestinationWarehouseName", string.Format("%{0}%", filterParameters.DestinationWarehouseName));
                }

                // This condition is always added when a filter is given, using the Min/Max
                // fallbacks of the date properties when no dates were set.
                whereStatementList.Add(" sys_transaction.event_time BETWEEN @dateFrom AND @dateTo ");
                // DateTime2 is used because the fallback DateTime.MinValue lies outside the range
                // of SQL Server's datetime type; with DateTime2 the open-ended range still binds
                // without an error.
                command.Parameters.Add("@dateFrom", System.Data.SqlDbType.DateTime2).Value = filterParameters.DateFrom;
                // Audit rows whose transaction id has no sys_transaction row get a NULL event_time
                // and fail BETWEEN, so they drop out whenever a filter object is given.
                command.Parameters.Add("@dateTo", System.Data.SqlDbType.DateTime2).Value = filterParameters.DateTo;

                if (filterParameters.MoveType != null)
                {
                    switch (filterParameters.MoveType)
                    {
                        // "1" keeps rows whose source change is positive and "2" keeps negative
                        // ones. @ZeroParam is only added in these two cases, and only these cases
                        // reference it.
                        case "1":
                            whereStatementList.Add(" stock_audit_old.changedAmount > @ZeroParam ");
                            command.Parameters.AddWithValue("@ZeroParam", 0);
                            break;
                        case "2":
                            whereStatementList.Add(" stock_audit_old.changedAmount < @ZeroParam ");
                            command.Parameters.AddWithValue("@ZeroParam", 0);
                            break;
                        // "3" is a move inside one warehouse between different locations.
                        // EXISTS(SELECT a EXCEPT SELECT b) is a null-safe "a differs from b".
                        case "3":
                            whereStatementList.Add(" sourceWarehouse.id IS NOT NULL AND destinationWarehouse.id IS NOT NULL AND sourceWarehouse.id = destinationWarehouse.id " +
                                " AND EXISTS (SELECT sourceLocation.id EXCEPT SELECT destinationLocation.id) ");
                            break;
                        // "4" is a move between two different warehouses. Both sides must resolve
                        // to a warehouse.
                        case "4":
                            // Both sides must have a warehouse and the two must differ; a move
                            // whose destination side is missing can match neither "3" nor "4".
                            whereStatementList.Add(" sourceWarehouse.id IS NOT NULL AND destinationWarehouse.id IS NOT NULL AND sourceWarehouse.id != destinationWarehouse.id ");
                            break;
                    }
                }

                // A non-numeric value ends as 0 and becomes 1000. A null value keeps -1, which
                // means no TOP.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        Int32.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    } // SELECT TOP X
                    if (rowCount <= 0) rowCount = 1000;
                }
            }

            // When the filter is null the list stays empty and no WHERE is appended to the
            // statement.
            if (whereStatementList.Count > 0)
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);

            // Set sql
            command.CommandText = " SELECT DISTINCT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "") + " stock_audit_old.oldAmount Source_oldAmount, stock_audit_old.newAmount Source_newAmount, stock_audit_old.changedAmount Source_changed_amount, \r\n" +
                                 " stock_audit_new.oldAmount Destination_oldAmount, stock_audit_new.newAmount Destination_newAmount, stock_audit_new.changedAmount Destination_changed_amount, \r\n" +
                                 " product.id Product_id, product.code Product_code, product.name Product_name, unit_of_measure.description Unit_of_measure_short_code, \r\n" +
                                 " product_serial.serial, product_serial.serial_due_date, \r\n" +
                                 " sourceLocation.id Source_location_id, sourceLocation.name Source_location_name, sourceLocation.barcode Source_location_barcode, \r\n" +
                                 " destinationLocation.id Destination_location_id, destinationLocation.name Destination_location_name, destinationLocation.barcode Destination_location_barcode,\r\n" +
                                 " sys_transaction.event_time Event_time, \r\n" +
                                 " worker.full_name Worker_name, worker.id Worker_id, \r\n" +
                                 " sourceWarehouse.id Source_warehouse_id, sourceWarehouse.name Source_warehouse_name, sourceWarehouse.barcode Source_warehouse_barcode,\r\n" +
                                 " destinationWarehouse.id Destination_warehouse_id, destinationWarehouse.name Destination_warehouse_name, destinationWarehouse.barcode Destination_warehouse_barcode, \r\n" +
                                 " product_barcode.barcode product_default_barcode " +
                                 " FROM sys_stock_audit stock_audit_old " +
                                 " LEFT JOIN sys_stock_audit stock_audit_new ON stock_audit_old.idt = stock_audit_new.idt AND stock_audit_new.id <> stock_audit_old.id " +
                                 " LEFT JOIN stock ON stock.id = stock_audit_old.id_stock " +
                                 " LEFT JOIN product ON product.id = stock.id_product " +
                                 " LEFT JOIN product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default " + ((containsProductBarcode2) ? " LEFT JOIN product_barcode product_barcode_2 on product_barcode_2.id_product = product.id " : "")
                                 + " LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial " +
                                 " LEFT JOIN unit_of_measure ON unit_of_measure.id = product.id_unit_of_measure " +
                                 " LEFT JOIN location sourceLocation ON sourceLocation.id = stock_audit_old.id_location " +
                                 " LEFT JOIN location destinationLocation ON destinationLocation.id = stock_audit_new.id_location " +
                                 " LEFT JOIN location sourceWarehouse ON sourceWarehouse.id = sourceLocation.id_location_root " +
                                 " LEFT JOIN location destinationWarehouse ON destinationWarehouse.id = destinationLocation.id_location_root " +
                                 " LEFT JOIN sys_transaction ON sys_transaction.id = stock_audit_old.idt " +
                                 " LEFT JOIN worker ON worker.id = sys_transaction.id_worker " + whereString;

            // A lone audit row in its transaction yields one row with NULL destination columns. A
            // transaction with three audit rows gives each row two partners, six rows in all. No
            // ORDER BY is applied, so the list order is the server's choice.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    if (response == null) response = new List<ResponseStockProductLog>();

                    var product = new ResponseStockProductLog
                    {
                        Destination_changed_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "Destination_changed_amount"),
                        Destination_location_id = DbCommHelper.GetIntFromReader(reader, "Destination_location_id"),
                        Destination_location_name = DbCommHelper.GetStringFromReader(reader, "Destination_location_name"),
                        Destination_newAmount = DbCommHelper.GetDecimalNullableFromReader(reader, "Destination_newAmount"),
                        Destination_oldAmount = DbCommHelper.GetDecimalNullableFromReader(reader, "Destination_oldAmount"),
                        Destination_location_barcode = DbCommHelper.GetStringFromReader(reader, "Destination_location_barcode"),
                        Event_time = DbCommHelper.GetDateTimeFromReader(reader, "Event_time"),
                        Product_id = DbCommHelper.GetIntFromReader(reader, "Product_id"),
                        Product_code = DbCommHelper.GetStringFromReader(reader, "Product_code"),
                        Product_name = DbCommHelper.GetStringFromReader(reader, "Product_name"),
                        Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                        Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                        Serial_due_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date"),
                        Source_changed_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "Source_changed_amount"),
                        Source_location_id = DbCommHelper.GetIntFromReader(reader, "Source_location_id"),
                        Source_location_name = DbCommHelper.GetStringFromReader(reader, "Source_location_name"),
                        Source_newAmount = DbCommHelper.GetDecimalNullableFromReader(reader, "Source_newAmount"),
                        Source_oldAmount = DbCommHelper.GetDecimalNullableFromReader(reader, "Source_oldAmount"),
                        Source_location_barcode = DbCommHelper.GetStringFromReader(reader, "Source_location_barcode"),
                        Source_warehouse_id = DbCommHelper.GetIntFromReader(reader, "Source_warehouse_id"),
                        Source_warehouse_name = DbCommHelper.GetStringFromReader(reader, "Source_warehouse_name"),
                        Source_warehouse_barcode = DbCommHelper.GetStringFromReader(reader, "Source_warehouse_barcode"),
                        Destination_warehouse_id = DbCommHelper.GetIntFromReader(reader, "Destination_warehouse_id"),
                        Destination_warehouse_name = DbCommHelper.GetStringFromReader(reader, "Destination_warehouse_name"),
                        Destination_warehouse_barcode = DbCommHelper.GetStringFromReader(reader, "Destination_warehouse_barcode"),
                        Unit_of_measure_short_code = DbCommHelper.GetStringFromReader(reader, "Unit_of_measure_short_code"),
                        Worker_id = DbCommHelper.GetIntFromReader(reader, "Worker_id"),
                        Worker_name = DbCommHelper.GetStringFromReader(reader, "Worker_name")
                    };


                    response.Add(product);
                }
            }

            // Null when no audit row matched the filter.
            return response;
        }

        /// <summary>
        /// Compares stock in the WMS with the figures loaded into stock_erp_compare. A FULL OUTER
        /// JOIN keeps rows that exist on only one side. The join key is warehouse, product, and
        /// optionally location and serial, with NULL = NULL treated as a match. TOP is not used in
        /// SQL; the row limit is applied while reading.
        /// </summary>
        public List<ResponseStockCompare> StockCompare(SqlCommand command, StockCompareFilterParameters filterParameters)
        {
            List<ResponseStockCompare> response = null;
            string whereString = "";
            List<string> whereStatementList = new List<string>();
            // -1 means no read limit; StockCompare never puts TOP into its SQL text.
            int rowCount = -1;
            // Set by the Barcode filter and read while building both the WMS subquery and its
            // GROUP BY, which must list the barcode columns once they are selected.
            bool containsProductBarcode2 = false;

            command.Parameters.Clear();
            // The default-barcode join in the WMS subquery uses this parameter on every call.
            command.Parameters.AddWithValue("@is_default", 1);

            if (filterParameters != null)
            {
                if (filterParameters.WarehouseCode != null)
                {
                    // The OR lets a row match on whichever side has a value; for a row present on
                    // only one side, the other side's NULL makes its LIKE test not true.
                    whereStatementList.Add(" (wmsStock.warehouse_code LIKE @WarehouseCode OR erpStock.warehouse_code LIKE @WarehouseCode) ");
                    command.Parameters.AddWithValue("@WarehouseCode", string.Format("%{0}%", filterParameters.WarehouseCode));
                }
                if (filterParameters.WarehouseName != null)
                {
                    whereStatementList.Add(" (wmsStock.warehouse_name LIKE @WarehouseName OR erpStock.warehouse_name LIKE @WarehouseName) ");
                    command.Parameters.AddWithValue("@WarehouseName", string.Format("%{0}%", filterParameters.WarehouseName));
                }
                if (filterParameters.ProductCode != null)
                {
                    whereStatementList.Add(" (wmsStock.product_code LIKE @ProductCode OR erpStock.product_code LIKE @ProductCode) ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }
                if (filterParameters.ProductName != null)
                {
                    whereStatementList.Add(" (wmsStock.product_name LIKE @ProductName OR erpStock.product_name LIKE @ProductName) ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }
                if (filterParameters.ProductSerial != null)
                {
                    whereStatementList.Add(" (wmsStock.serial LIKE @ProductSerial OR erpStock.serial LIKE @ProductSerial) ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", filterParameters.ProductSerial));
                }
                if (filterParameters.Barcode != null)
                {
                    // The condition is repeated inside the WMS subquery. The outer clause also
                    // drops rows that exist only on the ERP side, because their searchBarcode is
                    // NULL.
                    whereStatementList.Add(" (wmsStock.searchBarcode LIKE @searchBarcode AND wmsStock.searchBarcode_id_status = @searchBarcode_id_status) ");
                    command.Parameters.AddWithValue("@searchBarcode", string.Format("%{0}%", filterParameters.Barcode));
                    command.Parameters.AddWithValue("@searchBarcode_id_status", (int)MobileProduct.ProductBarcodeStatus.Aktiven);
                    containsProductBarcode2 = true;
                }
                // Location filters are skipped when locations are ignored, because location_code
                // and location_name are then absent from both subqueries and could not be
                // referenced.
                if (!filterParameters.IgnoreLocations)
                {
                    if (filterParameters.LocationCodeFrom != null)
                    {
                        if (filterParameters.LocationCodeTo != null)
                        {
                            whereStatementList.Add(" ((wmsStock.location_code >= @LocationCodeFrom AND wmsStock.location_code <= @LocationCodeTo) OR (erpStock.location_code >= @LocationCodeFrom AND erpStock.location_code <= @LocationCodeTo))");
                            command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                            command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
                        }
                        else
                        {
                            whereStatementList.Add(" (wmsStock.location_code LIKE @LocationCodeFrom OR erpStock.location_code LIKE @LocationCodeFrom) ");
                            command.Parameters.AddWithValue("@LocationCodeFrom", string.Format("%{0}%", filterParameters.LocationCodeFrom));
                        }
                    }
                    if (filterParameters.LocationName != null)
                    {
                        whereStatementList.Add(" (wmsStock.location_name LIKE @LocationName OR erpStock.location_name LIKE @LocationName) ");
                        command.Parameters.AddWithValue("@LocationName", string.Format("%{0}%", filterParameters.LocationName));
                    }
                }
                if(!filterParameters.ShowBothZero)
                {
                    // Without ShowBothZero, a row is kept only if at least one side has a
                    // non-null, non-zero amount.
                    whereStatementList.Add(" ((wmsStock.amount is not null AND wmsStock.amount <> 0) OR (erpStock.amount is not null AND erpStock.amount <> 0)) ");
                }

                if (!filterParameters.ShowInactiveWarehouses)
                {
                    // A row is kept if either side's warehouse is active.
                    whereStatementList.Add(" ((wmsStock.warehouse_status = @active_warehouse) OR (erpStock.warehouse_status = @active_warehouse)) ");
                    command.Parameters.AddWithValue("@active_warehouse", (int)WarehouseStatus.Aktiven);
                }

                // A non-numeric value gives 0, which becomes 1000. A null value keeps -1, which
                // means no limit.
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        Int32.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    } // SELECT TOP X
                    if (rowCount <= 0) rowCount = 1000;
                }
            }

            // This is added even without a filter object. ERP-only rows have a NULL status and
            // pass.
            whereStatementList.Add(" (wmsStock.id_status = @product_id_status or wmsStock.id_status is null) ");
            command.Parameters.AddWithValue("@product_id_status", (int)MobileProduct.ProductStatus.Aktiven);

            if (whereStatementList.Count > 0)
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);

            // Each code and name column below prefers the WMS value through COALESCE and falls
            // back to the ERP value, so a row present on one side still shows them. Amounts and
            // due dates stay per side, while product id, type, barcode and bookkeeping type come
            // from the WMS side only and are NULL for ERP-only rows.
            if (filterParameters == null) filterParameters = new StockCompareFilterParameters();

            // Set sql
            command.CommandText = @"
                        SELECT DISTINCT COALESCE(wmsStock.warehouse_code, erpStock.warehouse_code) warehouse_code
	                        ,COALESCE(wmsStock.warehouse_name, erpStock.warehouse_name) warehouse_name
	                        " + ((filterParameters.IgnoreLocations) ? "" : @"       ,COALESCE(wmsStock.location_code, erpStock.location_code) location_code ") + @"                                 
	                        " + ((filterParameters.IgnoreLocations) ? "" : @"       ,COALESCE(wmsStock.location_name, erpStock.location_name) location_name ") + @"
	                        ,COALESCE(wmsStock.product_code, erpStock.product_code) product_code
	                        ,COALESCE(wmsStock.product_name, erpStock.product_name) product_name
	                        ,COALESCE(wmsStock.warehouse_status, erpStock.warehouse_status) warehouse_status

	                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,COALESCE(wmsStock.serial, erpStock.serial) serial  ") + @"
	                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,wmsStock.serial_due_date serial_due_date_wms ") + @"
	                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,erpStock.serial_due_date serial_due_date_erp  ") + @"

	                        ,wmsStock.amount amount_wms
	                        ,erpStock.amount amount_erp
	                        ,wmsStock.id_product_type product_type_id
	                        ,wmsStock.product_id
	                        ,wmsStock.id_bookkeeping_type
	                        ,wmsStock.product_default_barcode
                        FROM ( 
	                        SELECT DISTINCT warehouse_code
		                        ,warehouse.name warehouse_name
		                        ,product_code
		                        ,product.name product_name
		                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,serial, serial_due_date ") + @"
		                        ,warehouse.id_status warehouse_status
		                        " + ((filterParameters.IgnoreLocations) ? "" : @",location.code location_code	,location.name location_name") + @"
		                        " + ((filterParameters.IgnoreLocations || filterParameters.IgnoreProductSerials) ? @",SUM(amount) as amount" : @", amount") + @"
	                        FROM stock_erp_compare
	                        LEFT JOIN location warehouse WITH (NOLOCK) ON warehouse.code = warehouse_code
	                        " + ((filterParameters.IgnoreLocations) ? "" : @"LEFT JOIN location ON location.code = location_code") + @"
	                        LEFT JOIN product WITH (NOLOCK) ON product.code = product_code
	                        " + ((filterParameters.IgnoreLocations || filterParameters.IgnoreProductSerials) ? @" GROUP BY product_code, product.name ,warehouse_code, warehouse.name, warehouse.id_status " + ((filterParameters.IgnoreProductSerials) ? "" : @", serial, serial_due_date ") +
                                                                                                                ((filterParameters.IgnoreProductSerials && !filterParameters.IgnoreLocations) ? @" , location.code, location.name " : "" ) : "") + @"



	                        ) AS erpStock
                        FULL OUTER JOIN (
	                        SELECT DISTINCT warehouse.code warehouse_code
		                        ,warehouse.name warehouse_name
		                        ,product.code product_code
		                        ,product.name product_name
		                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,product_serial.serial ") + @"
		                        ,warehouse.id_status warehouse_status
		                        " + ((filterParameters.IgnoreProductSerials) ? "" : @" ,product_serial.serial_due_date ") + @"
		                        ,product.id_bookkeeping_type
		                        ,product_barcode.barcode product_default_barcode
		                        ,product.id_status
		                        ,product.id_product_type
		                        ,product.id product_id
		                        " + ((containsProductBarcode2) ? " ,product_barcode_2.barcode searchBarcode ,product_barcode_2.id_status searchBarcode_id_status " : "") + @"
		                        " + ((filterParameters.IgnoreLocations || filterParameters.IgnoreProductSerials) ? " ,SUM(stock.amount) as amount " : " ,stock.amount ") + @"
 		                        " + ((filterParameters.IgnoreLocations) ? "" : " , location.code location_code, location.name location_name ") + @"
	                        FROM stock
	                        LEFT JOIN product WITH (NOLOCK) ON stock.id_product = product.id
	                        LEFT JOIN product_barcode WITH (NOLOCK) ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default
	                        " + ((containsProductBarcode2) ? "LEFT JOIN product_barcode product_barcode_2 ON product_barcode_2.id_product = product.id " : "") + @"
	                        LEFT JOIN location WITH (NOLOCK) ON location.id = id_location
	                        LEFT JOIN location warehouse WITH (NOLOCK) ON warehouse.id = location.id_location_root
	                        " + ((filterParameters.IgnoreProductSerials) ? "" : "LEFT JOIN product_serial WITH(NOLOCK) ON product_serial.id = stock.id_product_serial") + @"
	                        " + ((containsProductBarcode2) ? @"WHERE product_barcode_2.barcode LIKE @searchBarcode 
		                        AND product_barcode_2.id_status = @searchBarcode_id_status" : "") + @"
	                        " + ((filterParameters.IgnoreLocations || filterParameters.IgnoreProductSerials) ? @"GROUP BY warehouse.code, warehouse.name, product.code, product.name, 
                            product.id_bookkeeping_type, product_barcode.barcode, product.id_status, product.id_product_type, product.id, warehouse.id_status" + ((filterParameters.IgnoreProductSerials) ? "" : ", product_serial.serial, product_serial.serial_due_date") +
                                                                                                    ((filterParameters.IgnoreProductSerials && !filterParameters.IgnoreLocations) ? ", location.code, location.name " : "") +
                                                                                                    ((containsProductBarcode2) ? ", product_barcode_2.barcode, product_barcode_2.id_status" : "") : "") + @"
	                        ) AS wmsStock ON (
		                        erpStock.warehouse_code = wmsStock.warehouse_code
		                        OR (
			                        erpStock.warehouse_code IS NULL
			                        AND wmsStock.warehouse_code IS NULL
			                        )
		                        )
	                        
		                        " + ((filterParameters.IgnoreLocations) ? "" : @"AND (erpStock.location_code = wmsStock.location_code OR (erpStock.location_code IS NULL AND wmsStock.location_code IS NULL)) ") + @"
	                        AND (
		                        erpStock.product_code = wmsStock.product_code
		                        OR (
			                        erpStock.product_code IS NULL
			                        AND wmsStock.product_code IS NULL
			                        )
		                        )
		                        " + ((filterParameters.IgnoreProductSerials) ? "" : "AND (erpStock.serial = wmsStock.serial OR (erpStock.serial IS NULL AND wmsStock.serial IS NULL))") + @"
                                
                        " + whereString + @"
                        ORDER BY warehouse_code ,product_code " + ((filterParameters.IgnoreProductSerials) ? "" : ", serial") + " ASC\r\n" +  "";

            // The limit is counted only on rows actually kept. Rows dropped by the bookkeeping
            // type or by ShowOnlyDifferences do not count toward it. Reading stops once the limit
            // is reached.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                int numOfRows = 0;
                while (reader.Read())
                {
                    // rowCount is at most 0 only when no RowCount was given, because a given value
                    // that parsed to 0 or less was already raised to 1000.
                    if (rowCount <= 0 || (rowCount > 0 && numOfRows < rowCount))
                    {
                        // The list is created on the first row read within the limit, before the
                        // bookkeeping and difference tests, so a result where every row is dropped
                        // is an empty list rather than null.
                        if (response == null) response = new List<ResponseStockCompare>();

                        // Only material products are compared. ERP-only rows have no product type
                        // and are kept.
                        if (DbCommHelper.GetIntNullableFromReader(reader, "id_bookkeeping_type") == null || DbCommHelper.GetIntNullableFromReader(reader, "id_bookkeeping_type") == (int)InternalSifrant.BookkeepingType.Material)
                        {
                            var stock = new ResponseStockCompare
                            {
                                Warehouse_code = DbCommHelper.GetStringFromReader(reader, "warehouse_code"),
                                Warehouse_name = DbCommHelper.GetStringFromReader(reader, "warehouse_name"),
                                Location_code = DbCommHelper.GetStringFromReader(reader, "location_code"),
                                Location_name = DbCommHelper.GetStringFromReader(reader, "location_name"),
                                Product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                                Product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                                Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                Serial_due_date_wms = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date_wms"),
                                Serial_due_date_erp = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date_erp"),
                                Amount_wms = DbCommHelper.GetDecimalFromReader(reader, "amount_wms"),
                                Amount_erp = DbCommHelper.GetDecimalFromReader(reader, "amount_erp"),
                                Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode"),
                                Product_type_id = DbCommHelper.GetIntFromReader(reader, "product_type_id"),
                                Product_id = DbCommHelper.GetIntFromReader(reader, "product_id"),
                                Warehouse_status = DbCommHelper.GetIntNullableFromReader(reader, "warehouse_status")
                            };
                            // The minimum SQL date is a "no date" placeholder, so it becomes null.
                            // Both sides are then compared on real dates only.
                            if (stock.Serial_due_date_erp != null && ((DateTime)stock.Serial_due_date_erp).CompareTo(IFC.MIN_SQL_DATE_TIME) == 0) { stock.Serial_due_date_erp = null; }
                            if (stock.Serial_due_date_wms != null && ((DateTime)stock.Serial_due_date_wms).CompareTo(IFC.MIN_SQL_DATE_TIME) == 0) { stock.Serial_due_date_wms = null; }

                            // Example: WMS 5 and ERP 5 with equal dates is dropped; WMS 5 and ERP
                            // 4 is kept, and so are equal amounts where only one side has a real
                            // due date.
                            if (filterParameters.ShowOnlyDifferences)
                            {
                                bool condition = false;
                                if (stock.Amount_wms != stock.Amount_erp) condition = true;
                                // Null dates are compared as DateTime.MinValue, so two missing
                                // dates count as equal, while one missing and one present count as
                                // a difference.
                                if (stock.Serial_due_date_erp.GetValueOrDefault(DateTime.MinValue).CompareTo(stock.Serial_due_date_wms.GetValueOrDefault(DateTime.MinValue)) != 0) condition = true;
                                if (condition)
                                {
                                    response.Add(stock);
                                    numOfRows++;
                                }
                            }
                            else
                            {
                                response.Add(stock);
                                numOfRows++;
                            }
                        }
                    } else
                    {
                        // The loop stops at the first row beyond the limit; the unread rows are
                        // discarded when the reader is disposed.
                        break;
                    }
                }
            }

            // Null only when no row was read within the limit, which includes an empty query
            // result.
            return response;
        }

        /// <summary>
        /// Earlier form of StockCompare. It has no serial or inactive-warehouse options, and its
        /// grouping depends only on IgnoreLocations.
        /// </summary>
        public List<ResponseStockCompare> StockCompare_backup(SqlCommand command, StockCompareFilterParameters filterParameters)
        {
            List<ResponseStockCompare> response = null;
            string whereString = "";
            List<string> whereStatementList = new List<string>();
            int rowCount = -1;

            // Same parameter-and-fragment pattern as StockCompare, but without the barcode and
            // inactive-warehouse filters.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@is_default", 1);

            if (filterParameters != null)
            {
                if (filterParameters.WarehouseCode != null)
                {
                    whereStatementList.Add(" (wmsStock.warehouse_code LIKE @WarehouseCode OR erpStock.warehouse_code LIKE @WarehouseCode) ");
                    command.Parameters.AddWithValue("@WarehouseCode", string.Format("%{0}%", filterParameters.WarehouseCode));
                }
                if (filterParameters.WarehouseName != null)
                {
                    whereStatementList.Add(" (wmsStock.warehouse_name LIKE @WarehouseName OR erpStock.warehouse_name LIKE @WarehouseName) ");
                    command.Parameters.AddWithValue("@WarehouseName", string.Format("%{0}%", filterParameters.WarehouseName));
                }
                if (filterParameters.ProductCode != null)
                {
                    whereStatementList.Add(" (wmsStock.product_code LIKE @ProductCode OR erpStock.product_code LIKE @ProductCode) ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", filterParameters.ProductCode));
                }
                if (filterParameters.ProductName != null)
                {
                    whereStatementList.Add(" (wmsStock.product_name LIKE @ProductName OR erpStock.product_name LIKE @ProductName) ");
                    command.Parameters.AddWithValue("@ProductName", string.Format("%{0}%", filterParameters.ProductName));
                }
                if (filterParameters.ProductSerial != null)
                {
                    whereStatementList.Add(" (wmsStock.serial LIKE @ProductSerial OR erpStock.serial LIKE @ProductSerial) ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", filterParameters.ProductSerial));
                }
                if (!filterParameters.IgnoreLocations)
                {
                    if (filterParameters.LocationCodeFrom != null)
                    {
                        if (filterParameters.LocationCodeTo != null)
                        {
                            whereStatementList.Add(" ((wmsStock.location_code >= @LocationCodeFrom AND wmsStock.location_code <= @LocationCodeTo) OR (erpStock.location_code >= @LocationCodeFrom AND erpStock.location_code <= @LocationCodeTo))");
                            command.Parameters.AddWithValue("@LocationCodeFrom", filterParameters.LocationCodeFrom);
                            command.Parameters.AddWithValue("@LocationCodeTo", filterParameters.LocationCodeTo);
                        }
                        else
                        {
                            whereStatementList.Add(" (wmsStock.location_code LIKE @LocationCodeFrom OR erpStock.location_code LIKE @LocationCodeFrom) ");
                            command.Parameters.AddWithValue("@LocationCodeFrom", string.Format("%{0}%", filterParameters.LocationCodeFrom));
                        }
                    }
                    if (filterParameters.LocationName != null)
                    {
                        whereStatementList.Add(" (wmsStock.location_name LIKE @LocationName OR erpStock.location_name LIKE @LocationName) ");
                        command.Parameters.AddWithValue("@LocationName", string.Format("%{0}%", filterParameters.LocationName));
                    }
                }
                if (!filterParameters.ShowBothZero)
                {
                    whereStatementList.Add(" ((wmsStock.amount is not null AND wmsStock.amount <> 0) OR (erpStock.amount is not null AND erpStock.amount <> 0)) ");
                }
                if (filterParameters.RowCount != null)
                {
                    try
                    {
                        Int32.TryParse(filterParameters.RowCount, out rowCount);
                    }
                    catch
                    {
                        rowCount = 1000;
                    } // SELECT TOP X
                    if (rowCount <= 0) rowCount = 1000;
                }
            }

            // Added even with a null filter, as in StockCompare, so rows of inactive WMS products
            // are left out while ERP-only rows pass.
            whereStatementList.Add(" (wmsStock.id_status = @product_id_status or wmsStock.id_status is null) ");
            command.Parameters.AddWithValue("@product_id_status", (int)MobileProduct.ProductStatus.Aktiven);

            if (whereStatementList.Count > 0)
                whereString = " WHERE " + string.Join(" AND ", whereStatementList);

            // Set sql
            command.CommandText = @"SELECT 
                                       COALESCE(wmsStock.warehouse_code, erpStock.warehouse_code) warehouse_code,  
                                       COALESCE(wmsStock.warehouse_name, erpStock.warehouse_name) warehouse_name, 
                                " + ((filterParameters.IgnoreLocations) ? "" : "       COALESCE(wmsStock.location_code, erpStock.location_code) location_code, ") + @"                                 
                                " + ((filterParameters.IgnoreLocations) ? "" : "       COALESCE(wmsStock.location_name, erpStock.location_name) location_name, ") + @"
                                       COALESCE(wmsStock.product_code, erpStock.product_code) product_code, 
                                       COALESCE(wmsStock.product_name, erpStock.product_name) product_name, 
                                       COALESCE(wmsStock.serial, erpStock.serial) serial, 
                                       wmsStock.serial_due_date serial_due_date_wms,  
                                       erpStock.serial_due_date serial_due_date_erp, 
                                       wmsStock.amount amount_wms,  
                                       erpStock.amount amount_erp, 
                                       wmsStock.id_bookkeeping_type,
                                       wmsStock.product_default_barcode
                                FROM ( 
                                  select warehouse_code, warehouse.name warehouse_name, product_code, product.name product_name, serial, serial_due_date, 
                                    " + ((filterParameters.IgnoreLocations) ? " SUM(amount) as amount " : " location_code, location.name location_name, amount ") + @" 
                                   From stock_erp_compare 
                                  left join location warehouse ON warehouse.code = warehouse_code 
                                    " + ((filterParameters.IgnoreLocations) ? "" : " left join location ON location.code = location_code ") +
                                 @"left join product ON product.code = product_code 
                                    " + ((filterParameters.IgnoreLocations) ? "GROUP BY warehouse_code, warehouse.name, product_code, product.name, serial, serial_due_date" : "") + @"
                                 ) as erpStock 
                                FULL OUTER JOIN ( 
                                   select warehouse.code warehouse_code, warehouse.name warehouse_name, product.code product_code, product.name product_name, product_serial.serial, product_serial.serial_due_date, product.id_bookkeeping_type, product_barcode.barcode product_default_barcode, product.id_status,
                                    " + ((filterParameters.IgnoreLocations) ? " SUM(stock.amount) as amount " : " location.code location_code, location.name location_name, stock.amount ") + @"
                                 From stock 
		                               left join product on stock.id_product = product.id  
		                               left join product_barcode ON product_barcode.id_product = product.id AND product_barcode.is_default = @is_default 
		                               left join location on location.id = id_location  
		                               left join location warehouse on warehouse.id = location.id_location_root 
		                               left join product_serial ON product_serial.id = stock.id_product_serial  
                                    " + ((filterParameters.IgnoreLocations) ? " GROUP BY warehouse.code, warehouse.name, product.code, product.name, product_serial.serial, product_serial.serial_due_date, product.id_bookkeeping_type, product_barcode.barcode, product.id_status " : "") + @"
                                   ) as wmsStock  
                                   ON  
                                   (erpStock.warehouse_code = wmsStock.warehouse_code OR (erpStock.warehouse_code is null AND wmsStock.warehouse_code is null)) AND 
                                    " + ((filterParameters.IgnoreLocations) ? "" : "   (erpStock.location_code = wmsStock.location_code OR (erpStock.location_code is null AND wmsStock.location_code is null)) AND ") + @"
                                   (erpStock.product_code = wmsStock.product_code OR (erpStock.product_code is null AND wmsStock.product_code is null)) AND 
                                   (erpStock.serial = wmsStock.serial OR (erpStock.serial is null AND wmsStock.serial is null)) AND 
                                   (erpStock.warehouse_code = wmsStock.warehouse_code OR (erpStock.warehouse_code is null AND wmsStock.warehouse_code is null)) 
                                " + whereString + @" 
                                 ORDER BY warehouse_code, product_code, serial ASC";

            // The serial stays in the join key, in both subqueries and in the output in every
            // case, since this method has no serial flag.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                int numOfRows = 0;
                while (reader.Read())
                {
                    // The limit is counted on rows kept, as in StockCompare.
                    if (rowCount <= 0 || (rowCount > 0 && numOfRows < rowCount))
                    {
                        // Created on the first row within the limit, so a read where every row is
                        // filtered out returns an empty list.
                        if (response == null) response = new List<ResponseStockCompare>();

                        if (DbCommHelper.GetIntNullableFromReader(reader, "id_bookkeeping_type") == null || DbCommHelper.GetIntNullableFromReader(reader, "id_bookkeeping_type") == (int)InternalSifrant.BookkeepingType.Material)
                        {
                            var stock = new ResponseStockCompare
                            {
                                Warehouse_code = DbCommHelper.GetStringFromReader(reader, "warehouse_code"),
                                Warehouse_name = DbCommHelper.GetStringFromReader(reader, "warehouse_name"),
                                Location_code = DbCommHelper.GetStringFromReader(reader, "location_code"),
                                Location_name = DbCommHelper.GetStringFromReader(reader, "location_name"),
                                Product_code = DbCommHelper.GetStringFromReader(reader, "product_code"),
                                Product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                                Serial = DbCommHelper.GetStringFromReader(reader, "serial"),
                                Serial_due_date_wms = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date_wms"),
                                Serial_due_date_erp = DbCommHelper.GetDateTimeNullableFromReader(reader, "serial_due_date_erp"),
                                Amount_wms = DbCommHelper.GetDecimalFromReader(reader, "amount_wms"),
                                Amount_erp = DbCommHelper.GetDecimalFromReader(reader, "amount_erp"),
                                Product_default_barcode = DbCommHelper.GetStringFromReader(reader, "product_default_barcode")
                            };
                            // The minimum SQL date is a placeholder and is turned into null before
                            // comparing.
                            if (stock.Serial_due_date_erp != null && ((DateTime)stock.Serial_due_date_erp).CompareTo(IFC.MIN_SQL_DATE_TIME) == 0) { stock.Serial_due_date_erp = null; }
                            if (stock.Serial_due_date_wms != null && ((DateTime)stock.Serial_due_date_wms).CompareTo(IFC.MIN_SQL_DATE_TIME) == 0) { stock.Serial_due_date_wms = null; }

                            // Kept rows are those whose amounts or real due dates differ, compared
                            // the same way as in StockCompare.
                            if (filterParameters.ShowOnlyDifferences)
                            {
                                bool condition = false;
                                if (stock.Amount_wms != stock.Amount_erp) condition = true;
                                if (stock.Serial_due_date_erp.GetValueOrDefault(DateTime.MinValue).CompareTo(stock.Serial_due_date_wms.GetValueOrDefault(DateTime.MinValue)) != 0) condition = true;
                                if (condition)
                                {
                                    response.Add(stock);
                                    numOfRows++;
                                }
                            }
                            else
                            {
                                response.Add(stock);
                                numOfRows++;
                            }
                        }
                    } else
                    {
                        break;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Queues stock-sync requests for one warehouse, or for every warehouse the list call
        /// returns when no code is given. The requests are only queued here, and the method returns
        /// true either way.
        /// </summary>
        public bool GetErpStock(SqlCommand command, string sqlConnection, string warehouseCode)
        {
            // Blank or whitespace-only codes count as missing and trigger the all-warehouses path
            // instead.
            if (!string.IsNullOrWhiteSpace(warehouseCode))
            {
                // za željeni warehouse
                ManageTransferRequest.insertRequest(sqlConnection, new Domain.Manager.Internal.TransferRequest
                {
                    Prim_code = warehouseCode,
                    Warehouse_stock = true
                });
            }
            else
            {
                // za vsa warehouse-e
                List<Location> warehouseList = new DbCommLocation().GetWarehouseList("", true, false, false, "", "", false, false, "-1", command);
                // One request per warehouse, each keyed by the barcode of the returned location.
                // An empty list queues nothing and still returns true.
                for (int i = 0; i < warehouseList.Count; i++)
                {
                    ManageTransferRequest.insertRequest(sqlConnection, new Domain.Manager.Internal.TransferRequest
                    {
                        Prim_code = warehouseList[i].barcode,
                        Warehouse_stock = true
                    });
                }

            }

            // Any exception from the list call or from insertRequest is not caught here, so it
            // reaches the caller in place of this result.
            return true;

        }

        /// <summary>
        /// Sums non-zero stock per product for one warehouse's locations. GROUP BY already gives
        /// one row per product, so the ContainsKey branch only merges if duplicates ever appear.
        /// </summary>
        public Dictionary<int, decimal> GetStockSumAmountsForWarehouse(SqlCommand command, int warehouse_id)
        {
            // Returned even when empty: a warehouse with no non-zero stock gives an empty
            // dictionary.
            Dictionary<int, decimal> dict = new Dictionary<int, decimal>();

            // The WHERE on location.id_location_root makes the LEFT JOIN keep only matched rows,
            // so stock without a location is left out, and only the direct root link counts.
            // Example: +10 at one location and -3 at another give 7; rows are filtered before
            // summing, so +4 and -4 give an entry of 0.
            command.CommandText = @"SELECT stock.id_product, SUM(stock.amount) sumAmount
                                    FROM stock 
                                    LEFT JOIN location ON location.id = id_location 
                                    WHERE stock.amount != @ZeroAmount AND location.id_location_root = @warehouse_id 
                                    GROUP by id_product";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@ZeroAmount", decimal.Zero);
            command.Parameters.AddWithValue("@warehouse_id", warehouse_id);

            // The reader is disposed before returning; no exception is caught here.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    decimal amount = DbCommHelper.GetDecimalFromReader(reader, "sumAmount");
                    int id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    if (dict.ContainsKey(id_product)) dict[id_product] = dict[id_product] + amount;
                    else dict.Add(id_product, amount);
                }
            }

            return dict;
        }

        /// <summary>
        /// Sums open document quantities per product for picking from the given warehouse, limited
        /// to the given document settings. The ids are ints, so joining them into the IN list adds
        /// only digits and commas to the SQL.
        /// </summary>
        public Dictionary<int, decimal> GetProductSumAmountsForDocuments(SqlCommand command, int warehouse_id, List<int> document_erp_setting_list, int document_status)
        {
            Dictionary<int, decimal> dict = new Dictionary<int, decimal>();
            // Example: ids 3 and 7 become "3,7" inside IN (...). An empty list gives IN (), which
            // SQL Server rejects, so at least one id is needed; a null list makes string.Join
            // throw before any SQL runs.
            string idDocumentErpSettingSqlFormatString = string.Join(",", document_erp_setting_list);


            // Conditions on document_head and document_position_detail in the WHERE make those
            // LEFT JOINs keep only matched rows, so picking heads without an active document or a
            // non-zero detail add nothing. Example: two details of 4 and 6 for one product give
            // 10.
            command.CommandText = @" SELECT document_position.id_product, SUM(document_position_detail.amount) sumAmount  
                                    FROM picking_head 
                                    LEFT JOIN picking_head_link ON picking_head.id = picking_head_link.id_picking_head 
                                    LEFT JOIN document_head ON document_head.id = picking_head_link.id_document_head 
                                    LEFT JOIN document_position ON document_head.id = document_position.id_document_head 
                                    LEFT JOIN document_position_detail ON document_position_detail.id_document_position = document_position.id 
                                    WHERE picking_head.id_document_erp_setting IN (" + idDocumentErpSettingSqlFormatString + ") AND document_head.id_status = @ActiveDocument AND document_position_detail.amount != @ZeroAmount \r\n" +
                                    @"  AND picking_head.id_location_from = @warehouse_id
                                    GROUP BY document_position.id_product ";
            // Cleared after CommandText is set; the order does not matter as long as both happen
            // before ExecuteReader.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@ZeroAmount", decimal.Zero);
            command.Parameters.AddWithValue("@warehouse_id", warehouse_id);
            // Only documents in the aktiven status count toward the sums.
            command.Parameters.AddWithValue("@ActiveDocument", (int)InternalWmsSettingSifrant.DocumentStatus.aktiven);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    decimal amount = DbCommHelper.GetDecimalFromReader(reader, "sumAmount");
                    int id_product = DbCommHelper.GetIntFromReader(reader, "id_product");
                    if (dict.ContainsKey(id_product)) dict[id_product] = dict[id_product] + amount;
                    else dict.Add(id_product, amount);
                }
            }

            // Empty when nothing matched.
            return dict;
        }

        /// <summary>
        /// Reads the location move log, newest first. Any error is logged, and whatever was
        /// collected is returned, possibly an empty list.
        /// </summary>
        public List<ResponseStockTransferLog> GetStockTransferLog(SqlCommand command, string productCode, string productName, string productSerial, string locationIdFrom, string locationIdTo, string fromDt, string toDt, int rowCount, int moveType)
        {
            // Created up front, so callers get an empty list rather than null when nothing matches
            // or the query fails.
            List<ResponseStockTransferLog> response = new List<ResponseStockTransferLog>();

            String whereString = "";
            List<String> whereStatementList = new List<String>();
            try
            {
                command.Parameters.Clear();

                // IsNullOrEmpty lets a whitespace-only code through, which then becomes a pattern
                // like "% %" and needs a space inside the product code to match.
                if (!String.IsNullOrEmpty(productCode))
                {
                    whereStatementList.Add(" product.code LIKE @ProductCode ");
                    command.Parameters.AddWithValue("@ProductCode", string.Format("%{0}%", productCode));
                }
                if (!String.IsNullOrEmpty(productName))
                {
                    // Unlike the code filter, the name must match exactly.
                    whereStatementList.Add(" product.name = @ProductName");
                    command.Parameters.AddWithValue("@ProductName", string.Format("{0}", productName));
                }
                if (!String.IsNullOrEmpty(productSerial))
                {
                    // The serial is matched on location_move_log's own product_serial text column,
                    // not through the product_serial table.
                    whereStatementList.Add(" location_move_log.product_serial LIKE @ProductSerial ");
                    command.Parameters.AddWithValue("@ProductSerial", string.Format("%{0}%", productSerial));
                }
                if (!String.IsNullOrEmpty(locationIdFrom))
                {
                    whereStatementList.Add(" location_from.id = @LocationIdFrom ");
                    // Location ids arrive as strings and are compared with location ids by
                    // equality, as is the to-location id below.
                    command.Parameters.AddWithValue("@LocationIdFrom", locationIdFrom);
                }
                if (!String.IsNullOrEmpty(locationIdTo))
                {
                    whereStatementList.Add(" location_to.id = @LocationIdTo ");
                    command.Parameters.AddWithValue("@LocationIdTo", locationIdTo);
                }
                if (!String.IsNullOrEmpty(fromDt))
                {
                    whereStatementList.Add(" location_move_log.move_date >= @FromDate ");
                    // Date strings are sent as text and converted by SQL Server; a date without a
                    // time is midnight, so the upper bound excludes later moves on that day.
                    command.Parameters.AddWithValue("@FromDate", fromDt);
                }
                if (!String.IsNullOrEmpty(toDt))
                {
                    whereStatementList.Add(" location_move_log.move_date <= @ToDate ");
                    command.Parameters.AddWithValue("@ToDate", toDt);
                }
                // A moveType of 0 or less means all move types.
                if (moveType > 0)
                {
                    whereStatementList.Add(" location_move_log.id_move_type = @MoveType ");
                    command.Parameters.AddWithValue("@MoveType", moveType);
                }

                if (whereStatementList.Count > 0)
                    whereString = " WHERE " + string.Join(" AND ", whereStatementList);

                // TOP is added only for a positive rowCount. Combined with the DESC order, it
                // keeps the most recent moves.
                command.CommandText = "SELECT " + ((rowCount > 0) ? " TOP " + rowCount.ToString() : "")
                                        + " location_move_log.id, location_move_log.id_product, product.name product_name, product.code product_barcode, " +
                                        "location_move_log.product_serial, location_move_log.amount, location_move_log.id_location_from, location_from.name location_from_name, location_from.barcode location_from_barcode, " +
                                        "location_move_log.id_location_to, location_to.name location_to_name, location_to.barcode location_to_barcode, location_move_log.id_worker, worker.full_name," +
                                        "location_move_log.move_date, location_move_log.id_move_type, warehouse_from.id id_warehouse_from, warehouse_from.name warehouse_from_name, warehouse_from.barcode warehouse_from_barcode," +
                                        "warehouse_to.id id_warehouse_to, warehouse_to.name warehouse_to_name, warehouse_to.barcode warehouse_to_barcode\r\n" +
                                        "FROM location_move_log " +
                                        "LEFT JOIN product ON product.id = location_move_log.id_product " +
                                        "LEFT JOIN location location_from ON location_from.id = location_move_log.id_location_from " +
                                        "LEFT JOIN location warehouse_from ON warehouse_from.id = location_from.id_location_root " +
                                        "LEFT JOIN location location_to ON location_to.id = location_move_log.id_location_to " +
                                        "LEFT JOIN location warehouse_to ON warehouse_to.id = location_to.id_location_root " +
                                        "LEFT JOIN worker ON worker.id = location_move_log.id_worker " +
                                        whereString + " ORDER BY location_move_log.move_date DESC";
                // A failure inside the read, including a mapping error, jumps to the catch below
                // and leaves the rows read so far in the list.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ResponseStockTransferLog product = new ResponseStockTransferLog
                        {
                            Id = DbCommHelper.GetIntFromReader(reader, "id"),
                            Id_product = DbCommHelper.GetIntFromReader(reader, "id_product"),
                            Product_name = DbCommHelper.GetStringFromReader(reader, "product_name"),
                            Product_barcode = DbCommHelper.GetStringFromReader(reader, "product_barcode"),
                            Product_serial = DbCommHelper.GetStringFromReader(reader, "product_serial"),
                            Amount = Convert.ToDecimal(DbCommHelper.GetIntFromReader(reader, "amount")),
                            Id_location_from = DbCommHelper.GetIntFromReader(reader, "id_location_from"),
                            Location_from_name = DbCommHelper.GetStringFromReader(reader, "location_from_name"),
                            Location_from_barcode = DbCommHelper.GetStringFromReader(reader, "location_from_barcode"),
                            Id_warehouse_from = DbCommHelper.GetIntFromReader(reader, "id_warehouse_from"),
                            Warehouse_from_name = DbCommHelper.GetStringFromReader(reader, "warehouse_from_name"),
                            Warehouse_from_barcode = DbCommHelper.GetStringFromReader(reader, "warehouse_from_barcode"),
                            Id_location_to = DbCommHelper.GetIntFromReader(reader, "id_location_to"),
                            Location_to_name = DbCommHelper.GetStringFromReader(reader, "location_to_name"),
                            Location_to_barcode = DbCommHelper.GetStringFromReader(reader, "location_to_barcode"),
                            Id_warehouse_to = DbCommHelper.GetIntFromReader(reader, "id_warehouse_to"),
                            Warehouse_to_name = DbCommHelper.GetStringFromReader(reader, "warehouse_to_name"),
                            Warehouse_to_barcode = DbCommHelper.GetStringFromReader(reader, "warehouse_to_barcode"),
                            Id_worker = DbCommHelper.GetIntFromReader(reader, "id_worker"),
                            Worker_name = DbCommHelper.GetStringFromReader(reader, "full_name"),
                            Move_date = DbCommHelper.GetDateTimeFromReader(reader, "move_date"),
                            Move_type = DbCommHelper.GetIntFromReader(reader, "id_move_type")
                        };


                        response.Add(product);
                    }
                }

            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the method then returns normally with
                // the partial list.
                Log.Fatal("GetStockTransferLog -> error: " + e.Message);
            }
            return response;
        }

        /// <summary>
        /// Returns the pallet links of one stock row, counting only pallets below Finished_locked
        /// status. Errors are logged, and an empty or partial list is returned.
        /// </summary>
        internal BindingList<StockSscc> GetStockSsccForStockId(string id_stock, SqlCommand command)
        {
            // Returned even when empty, including after an error.
            BindingList<StockSscc> ret = new BindingList<StockSscc>();
            try
            {
                // A plain JOIN is used, so a stock row with no pallet, or with a pallet at or
                // above Finished_locked, yields no row at all.
                command.CommandText = @"SELECT stock.amount, stock.id id_stock, sscc.code, sscc.id_status, sscc.insert_date 
                                        FROM stock
                                        JOIN sscc on sscc.id = stock.id_sscc and sscc.id_status < @id_status_inactive
                                            WHERE stock.id = @id_stock";

                // Clearing comes after the text is set; only the two parameters added below are
                // bound.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_status_inactive", (int)InternalSifrant.SsccStatus.Finished_locked);
                // The stock id is passed as the caller's string and compared by equality with
                // stock.id.
                command.Parameters.AddWithValue("@id_stock", id_stock);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        StockSscc stockssccTmp = new StockSscc
                        {
                            Id_stock = DbCommHelper.GetIntFromReader(dr, "id_stock"),
                            Amount = DbCommHelper.GetDecimalFromReader(dr, "amount"),
                            Sscc = new Sscc
                            {
                                Id = DbCommHelper.GetIntFromReader(dr, "id"),
                                Code = DbCommHelper.GetStringFromReader(dr, "code"),
                                Id_status = DbCommHelper.GetIntFromReader(dr, "id_status"),
                                Insert_date = DbCommHelper.GetDateTimeFromReader(dr, "insert_date")
                            }
                        };
                        ret.Add(stockssccTmp);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged as fatal and not rethrown, so the caller cannot tell an
                // error from a stock row without a pallet.
                Log.Fatal("GetStockSsccForStockId -> error: " + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Pallet history taken from documents whose positions touched the pallet's stock,
        /// optionally followed by pallet move-log rows. The date bounds are exclusive on both ends.
        /// The missing-pallet exception is caught by this method's own handler, so the caller gets
        /// an empty list instead of an error.
        /// </summary>
        public List<ResponseSsccHistory> GetResponseViewSsccHistory(string ssccCode, string ssccId, string dateFrom, string dateTo, string numberOfRows, bool includeTransferStockRows, SqlCommand command, SqlConnection connection)
        {
            // Created up front so the method returns a list on every path, including the
            // missing-pallet case.
            List<ResponseSsccHistory> ret = new List<ResponseSsccHistory>();

            string whereString = "";
            List<string> whereStatementList = new List<string>();

            try
            {
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@is_default", 1);

                if (string.IsNullOrEmpty(ssccCode) && string.IsNullOrEmpty(ssccId))
                {
                    throw new Exception("Missing sscc");
                }

                if (!String.IsNullOrEmpty(ssccCode))
                {
                    // Exact match on the pallet code, unlike getSscc's substring search. When both
                    // code and id are given, both conditions must hold.
                    whereStatementList.Add(" sscc.code = @sscc_code ");
                    command.Parameters.AddWithValue("@sscc_code", ssccCode);
                }
                if (!String.IsNullOrEmpty(ssccId))
                {
                    whereStatementList.Add(" sscc.id = @sscc_id ");
                    command.Parameters.AddWithValue("@sscc_id", ssccId);
                }
                if (!String.IsNullOrEmpty(dateTo))
                {
                    // DateTime.TryParse uses the current culture; text it cannot parse is ignored
                    // and the bound is simply left out.
                    if (DateTime.TryParse(dateTo, out DateTime dtEnd))
                    {
                        // Strictly before the parsed moment; a date-only value is midnight, so
                        // events during that day are excluded.
                        whereStatementList.Add(" stIdt.event_time < @dateTo ");
                        command.Parameters.AddWithValue("@dateTo", dtEnd);
                    }
                }
                if (!String.IsNullOrEmpty(dateFrom))
                {
                    if (DateTime.TryParse(dateFrom, out DateTime dtStart))
                    {
                        // Strictly after the parsed moment, so an event exactly at the start
                        // moment is excluded as well.
                        whereStatementList.Add(" stIdt.event_time > @dateFrom ");
                        command.Parameters.AddWithValue("@dateFrom", dtStart);
                    }
                }

                if (whereStatementList != null && whereStatementList.Count > 0)
                {
                    whereString = " WHERE " + string.Join(" AND ", whereStatementList);
                }

                // A non-numeric numberOfRows adds no TOP. When move-log rows are included, that
                // query applies its own TOP, so the total can reach twice the number asked for.
                command.CommandText = @"SELECT DISTINCT 
                                        " + ((int.TryParse(numberOfRows, out int topRows)) ? " TOP " + topRows.ToString() + " " : "") + @" 
                                        sscc.id sscc_id, sscc.id_status sscc_id_status, sscc.code sscc_code, sscc.insert_date sscc_insert_date, document_head.id document_head_id, document_head.wms_head_number document_head_wms_head_number, document_head.erp_head_number erp_head_number, document_head.id_status document_head_id_status, 
                                        document_erp_setting.title document_erp_title, document_erp_setting.id Document_erp_setting_id, document_erp_setting.id_document_type Document_type_id,
                                        document_head.id_customer document_head_id_customer, receiver.name customer_receiver_name, receiver.erp_code customer_receiver_erp_code, 
                                        payer.id customer_payer_id, payer.name customer_payer_name,  payer.erp_code customer_payer_erp_code, locFrom.name document_head_lFrom_name, locTo.name document_head_lTo_name, 
                                        locFrom.code document_head_locFrom_code, locTo.code document_head_locTo_code, document_head.id_location_from document_head_lFrom_id, document_head.id_location_to document_head_lTo_id,  
                                        create_worker.full_name AS insert_worker_name, stInsert.event_time AS insert_dt, close_worker.full_name AS close_worker_name, stIdt.event_time AS close_dt,
                                        document_head.marked_exported, stMarkedExported.event_time AS marked_exported_dt,
                                        locStockFrom.id locStockFrom_id, locStockFrom.code locStockFrom_code, locStockFrom.name locStockFrom_name,
                                        locWarehouseStockFrom.id locWarehouseStockFrom_id, locWarehouseStockFrom.code locWarehouseStockFrom_code, locWarehouseStockFrom.name locWarehouseStockFrom_name,
                                        locStockTo.id locStockTo_id, locStockTo.code locStockTo_code, locStockTo.name locStockTo_name,
                                        locWarehouseStockTo.id locWarehouseStockTo_id, locWarehouseStockTo.code locWarehouseStockTo_code, locWarehouseStockTo.name locWarehouseStockTo_name
                                        FROM document_head with(nolock) 
                                        left join location locFrom  with(nolock) ON document_head.id_location_from = locFrom.id  
                                        left join location locTo with(nolock) ON document_head.id_location_to = locTo.id  
                                        left join customer receiver with(nolock) ON receiver.id = document_head.id_customer  
                                        left join customer payer with(nolock) ON payer.id = receiver.id_customer_payer  
                                        left join sys_transaction stIdt with(nolock) ON document_head.idt = stIdt.id 
                                        left join sys_transaction stInsert with(nolock) ON document_head.insert_idt = stInsert.id 
                                        left join sys_transaction stMarkedExported with(nolock) ON document_head.marked_exported_idt = stMarkedExported.id 
                                        left join worker create_worker with(nolock) ON create_worker.id = stInsert.id_worker 
                                        left join worker close_worker with(nolock) ON close_worker.id = stIdt.id_worker 
                                        left join document_position with(nolock) ON document_position.id_document_head = document_head.id 
                                        left join document_position_detail with(nolock) ON document_position_detail.id_document_position = document_position.id 
                                        left join document_position_note with(nolock) ON document_position_note.id_document_position = document_position.id
                                        left join stock stockFrom with(nolock) ON document_position_detail.id_stock_from = stockFrom.id
                                        left join location locStockFrom with(nolock) ON stockFrom.id_location = locStockFrom.id
                                        left join location locWarehouseStockFrom with(nolock) ON locStockFrom.id_location_root = locWarehouseStockFrom.id 
                                        left join stock stockTo with(nolock) ON document_position_detail.id_stock_to = stockTo.id
                                        left join location locStockTo with(nolock) ON stockTo.id_location = locStockTo.id
                                        left join location locWarehouseStockTo with(nolock) ON locStockTo.id_location_root = locWarehouseStockTo.id 
                                        left join document_erp_setting with(nolock) ON document_erp_setting.id = document_head.id_document_erp_setting
                                        left join picking_position_detail with(nolock) ON picking_position_detail.id = document_position_detail.id_picking_position_detail
                                        left join stock on COALESCE(document_position_detail.id_stock_from, document_position_detail.id_stock_to) = stock.id 
										left join sscc with(nolock) ON sscc.id = stock.id_sscc 
                                        " + whereString;

                // Rows come from document heads reached through their details' stock rows; each
                // detail can yield its own history row, and DISTINCT only merges rows that match
                // in every column.
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ret.Add(GetProductHistoryFromReader(reader));
                    }
                }


                // The move-log rows are appended after the document rows, using the same raw
                // filter strings. The call clears and refills the command's parameters, which
                // works because the reader above is already disposed.
                if (includeTransferStockRows)
                    ret.AddRange(GetSsccHistoryFromLocationMove(ssccCode, ssccId, dateFrom, dateTo, numberOfRows, command));
            }
            catch (Exception e)
            {
                // Errors, including the missing-pallet one, are logged and swallowed, so the
                // caller receives whatever rows were collected up to that point.
                Log.Error("GetResponseViewProductHistory -> exception: " + e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Pallet history from sscc_log moves. Each row maps into the same shape as the document
        /// rows so both can be listed together. Errors are logged together with the SQL text, and
        /// an empty or partial list is returned.
        /// </summary>
        public IEnumerable<ResponseSsccHistory> GetSsccHistoryFromLocationMove(string ssccCode, string ssccId, string dateFrom, string dateTo, string numberOfRows, SqlCommand command)
        {
            List<ResponseSsccHistory> ret = new List<ResponseSsccHistory>();

            string whereString = "";
            List<string> whereStatementList = new List<string>();

            try
            {
                // Parameters are cleared first, so the ones left by GetResponseViewSsccHistory do
                // not leak into this query.
                command.Parameters.Clear();

                // This method has no missing-pallet check; with neither code nor id, only the
                // dates and TOP limit the rows.
                if (!String.IsNullOrEmpty(ssccCode))
                {
                    whereStatementList.Add(" sscc.code = @sscc_code ");
                    command.Parameters.AddWithValue("@sscc_code", ssccCode);
                }
                if (!String.IsNullOrEmpty(ssccId))
                {
                    whereStatementList.Add(" sscc.id = @sscc_id ");
                    command.Parameters.AddWithValue("@sscc_id", ssccId);
                }
                if (!String.IsNullOrEmpty(dateTo))
                {
                    if (DateTime.TryParse(dateTo, out DateTime dtEnd))
                    {
                        // Strictly before the parsed moment; the bound uses sscc_log.move_date
                        // rather than a transaction time.
                        whereStatementList.Add(" sscc_log.move_date < @dateTo ");
                        command.Parameters.AddWithValue("@dateTo", dtEnd);
                    }
                }
                if (!String.IsNullOrEmpty(dateFrom))
                {
                    if (DateTime.TryParse(dateFrom, out DateTime dtStart))
                    {
                        whereStatementList.Add(" sscc_log.move_date > @dateFrom ");
                        command.Parameters.AddWithValue("@dateFrom", dtStart);
                    }
                }

                if (whereStatementList != null && whereStatementList.Count > 0)
                {
                    whereString = " WHERE " + string.Join(" AND ", whereStatementList);
                }

                // TOP is added only when numberOfRows parses as an int, so "0" gives TOP 0 and no
                // rows, and a negative value makes SQL Server reject TOP, which the catch logs. No
                // ORDER BY is applied, so which rows TOP keeps is not fixed.
                command.CommandText = @"
                    SELECT DISTINCT " + ((int.TryParse(numberOfRows, out int topRows)) ? " TOP " + topRows.ToString() + " " : "") + @" 
                        sscc.id sscc_id, 
	                    sscc.id_status sscc_id_status, 
	                    sscc.code sscc_code, 
	                    sscc.insert_date sscc_insert_date,
                        sscc_log.id sscc_log_id, 
	                    worker.full_name, 
	                    sscc_log.move_date, 
	                    sscc_log.id_sscc_log_type sscc_log_sscc_log_type,
                        locStockFrom.id locStockFrom_id, 
	                    locStockFrom.code locStockFrom_code, 
	                    locStockFrom.name locStockFrom_name,
	                    locWarehouseStockFrom.id locWarehouseStockFrom_id, 
                        locWarehouseStockFrom.code locWarehouseStockFrom_code, 
	                    locWarehouseStockFrom.name locWarehouseStockFrom_name,
	                    locStockTo.id   locStockTo_id, 
	                    locStockTo.code locStockTo_code, 
	                    locStockTo.name locStockTo_name,
	                    locWarehouseStockTo.id   locWarehouseStockTo_id, 
	                    locWarehouseStockTo.code locWarehouseStockTo_code, 
	                    locWarehouseStockTo.name locWarehouseStockTo_name
                    FROM sscc_log WITH(NOLOCK)
                    LEFT JOIN sscc WITH(NOLOCK) ON sscc.id = sscc_log.id_sscc
                    LEFT JOIN worker WITH(NOLOCK) on worker.id = sscc_log.id_worker 
                    LEFT JOIN location locStockFrom WITH(NOLOCK) ON sscc_log.id_location_from = locStockFrom.id
                    LEFT JOIN location locWarehouseStockFrom WITH(NOLOCK) ON locStockFrom.id_location_root = locWarehouseStockFrom.id
                    LEFT JOIN location locStockTo WITH(NOLOCK) ON sscc_log.id_location_to = locStockTo.id
                    LEFT JOIN location locWarehouseStockTo WITH(NOLOCK) ON locStockTo.id_location_root = locWarehouseStockTo.id
                    " + whereString + @"
                ";

                using (SqlDataReader drFinal = command.ExecuteReader())
                {
                    while (drFinal.Read())
                    {
                        // The one log row fills both the insert and close fields with the same
                        // worker and move date, and the Document_head location fields take the
                        // warehouse values, so these rows fit the document-history shape.
                        ResponseSsccHistory responseProductHistory = new ResponseSsccHistory
                        {
                            Sscc_id = DbCommHelper.GetIntFromReader(drFinal, "sscc_id"),
                            Sscc_code = DbCommHelper.GetStringFromReader(drFinal, "sscc_code"),
                            Insert_date = DbCommHelper.GetDateTimeFromReader(drFinal, "sscc_insert_date"),
                            Sscc_id_status = DbCommHelper.GetIntFromReader(drFinal, "sscc_id_status"),

                            Sscc_log_id = DbCommHelper.GetIntFromReader(drFinal, "sscc_log_id"),
                            Sscc_log_type = DbCommHelper.GetIntNullableFromReader(drFinal, "sscc_log_sscc_log_type"),
                            Insert_worker_name = DbCommHelper.GetStringFromReader(drFinal, "full_name"),
                            Insert_dt = DbCommHelper.GetDateTimeNullableFromReader(drFinal, "move_date"),
                            Close_worker_name = DbCommHelper.GetStringFromReader(drFinal, "full_name"),
                            Close_dt = DbCommHelper.GetDateTimeNullableFromReader(drFinal, "move_date"),


                            LocStockFrom_id = DbCommHelper.GetIntFromReader(drFinal, "LocStockFrom_id"),
                            LocStockFrom_code = DbCommHelper.GetStringFromReader(drFinal, "LocStockFrom_code"),
                            LocStockFrom_name = DbCommHelper.GetStringFromReader(drFinal, "LocStockFrom_name"),
                            LocWarehouseStockFrom_id = DbCommHelper.GetIntFromReader(drFinal, "LocWarehouseStockFrom_id"),
                            LocWarehouseStockFrom_code = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockFrom_code"),
                            LocWarehouseStockFrom_name = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockFrom_name"),
                            Document_head_lFrom_id = DbCommHelper.GetIntFromReader(drFinal, "LocWarehouseStockFrom_id"),
                            Document_head_locFrom_code = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockFrom_code"),
                            Document_head_lFrom_name = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockFrom_name"),

                            LocStockTo_id = DbCommHelper.GetIntFromReader(drFinal, "LocStockTo_id"),
                            LocStockTo_code = DbCommHelper.GetStringFromReader(drFinal, "LocStockTo_code"),
                            LocStockTo_name = DbCommHelper.GetStringFromReader(drFinal, "LocStockTo_name"),
                            LocWarehouseStockTo_id = DbCommHelper.GetIntFromReader(drFinal, "LocWarehouseStockTo_id"),
                            LocWarehouseStockTo_code = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockTo_code"),
                            LocWarehouseStockTo_name = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockTo_name"),
                            Document_head_lTo_id = DbCommHelper.GetIntFromReader(drFinal, "LocWarehouseStockTo_id"),
                            Document_head_locTo_code = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockTo_code"),
                            Document_head_lTo_name = DbCommHelper.GetStringFromReader(drFinal, "LocWarehouseStockTo_name")
                        };
                        ret.Add(responseProductHistory);
                    }
                }
            }
            catch (Exception e)
            {
                // The SQL text is added to the log entry, so the failing statement can be seen
                // next to the message.
                Log.Error("GetSsccHistoryFromLocationMove -> exception: " + e.Message + " - " + command.CommandText);
            }

            return ret;
        }

        /// <summary>
        /// Maps one row of the document history query. The column names must match the aliases in
        /// that query.
        /// </summary>
        private ResponseSsccHistory GetProductHistoryFromReader(SqlDataReader reader)
        {
            // Called once per row while the reader is positioned on it; the returned object
            // carries the document, customer, worker and stock-location data of that row.
            return new ResponseSsccHistory
            {
                Sscc_id = DbCommHelper.GetIntFromReader(reader, "sscc_id"),
                Sscc_code = DbCommHelper.GetStringFromReader(reader, "sscc_code"),
                Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "sscc_insert_date"),
                Sscc_id_status = DbCommHelper.GetIntFromReader(reader, "sscc_id_status"),
                Document_head_id = DbCommHelper.GetIntFromReader(reader, "Document_head_id"),
                Wms_head_number = DbCommHelper.GetStringFromReader(reader, "Document_head_wms_head_number"),
                Erp_head_number = DbCommHelper.GetStringFromReader(reader, "Erp_head_number"),
                Document_erp_title = DbCommHelper.GetStringFromReader(reader, "Document_erp_title"),
                Document_erp_setting_id = DbCommHelper.GetIntFromReader(reader, "Document_erp_setting_id"),
                Document_type_id = DbCommHelper.GetIntFromReader(reader, "Document_type_id"),
                Document_head_id_status = DbCommHelper.GetIntFromReader(reader, "Document_head_id_status"),
                Document_head_id_customer = DbCommHelper.GetIntFromReader(reader, "Document_head_id_customer"),
                Customer_receiver_name = DbCommHelper.GetStringFromReader(reader, "Customer_receiver_name"),
                Customer_receiver_erp_code = DbCommHelper.GetStringFromReader(reader, "Customer_receiver_erp_code"),
                Customer_payer_id = DbCommHelper.GetIntNullableFromReader(reader, "Customer_payer_id"),
                Customer_payer_name = DbCommHelper.GetStringFromReader(reader, "Customer_payer_name"),
                Customer_payer_erp_code = DbCommHelper.GetStringFromReader(reader, "Customer_payer_erp_code"),
                Document_head_lFrom_name = DbCommHelper.GetStringFromReader(reader, "Document_head_lFrom_name"),
                Document_head_lTo_name = DbCommHelper.GetStringFromReader(reader, "Document_head_lTo_name"),
                Document_head_locFrom_code = DbCommHelper.GetStringFromReader(reader, "Document_head_locFrom_code"),
                Document_head_locTo_code = DbCommHelper.GetStringFromReader(reader, "Document_head_locTo_code"),
                Document_head_lFrom_id = DbCommHelper.GetIntFromReader(reader, "Document_head_lFrom_id"),
                Document_head_lTo_id = DbCommHelper.GetIntFromReader(reader, "Document_head_lTo_id"),
                Insert_worker_name = DbCommHelper.GetStringFromReader(reader, "insert_worker_name"),
                Insert_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Insert_dt"),
                Close_worker_name = DbCommHelper.GetStringFromReader(reader, "Close_worker_name"),
                Close_dt = DbCommHelper.GetDateTimeNullableFromReader(reader, "Close_dt"),
                Document_position_id = DbCommHelper.GetIntFromReader(reader, "Document_position_id"),
                Document_position_detail_id = DbCommHelper.GetIntFromReader(reader, "Document_position_detail_id"),
                Detail_expected_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "Detail_expected_amount"),
                Document_position_note = DbCommHelper.GetStringFromReader(reader, "Document_position_note"),
                LocStockFrom_id = DbCommHelper.GetIntFromReader(reader, "LocStockFrom_id"),
                LocStockFrom_code = DbCommHelper.GetStringFromReader(reader, "LocStockFrom_code"),
                LocStockFrom_name = DbCommHelper.GetStringFromReader(reader, "LocStockFrom_name"),
                LocWarehouseStockFrom_id = DbCommHelper.GetIntFromReader(reader, "LocWarehouseStockFrom_id"),
                LocWarehouseStockFrom_code = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockFrom_code"),
                LocWarehouseStockFrom_name = DbCommHelper.GetStringFromReader(reader, "LocWarehouseStockFrom_name"),
                Marked_exported = DbCommHelper.GetBooleanFromReader(reader, "marked_exported"),
                Marked_exported_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "marked_exported_dt")
            };
        }

        /// <summary>
        /// Returns true when no other serial of the product has positive stock at the location.
        /// Rows without a serial have a NULL serial, so the != test is not true for them and they
        /// never count as a conflict. A query error is logged and also gives true.
        /// </summary>
        public bool checkIfUniqueLotOnLocation(string serial, int locationId, int productId, SqlCommand command)
        {
            try
            {
                // TOP 1 is enough, since only the existence of one conflicting row matters.
                command.CommandText = "SELECT TOP 1 stock.id \r\n" +
                                        "FROM stock\r\n" +
                                        "LEFT JOIN product_serial ON product_serial.id = stock.id_product_serial \r\n" +
                                        "WHERE stock.id_location = @id_location AND stock.id_product = @id_product AND product_serial.serial != @serial AND stock.amount > 0";

                // Parameters are cleared so only the three values added below are bound.
                command.Parameters.Clear();

                command.Parameters.AddWithValue("@id_location", locationId);
                command.Parameters.AddWithValue("@id_product", productId);
                // A null serial is sent as a parameter with no value, which SqlClient rejects as
                // not supplied; the catch then logs it and the method returns true.
                command.Parameters.AddWithValue("@serial", serial);

                using (SqlDataReader dr = command.ExecuteReader())
                {
                    // Example: the location holds serial A with 5 units and serial B with 0.
                    // Asking for A returns true because B's amount is not positive; asking for C
                    // returns false because A has stock.
                    return (!dr.HasRows);
                }
            }
            catch (Exception ex)
            {
                string exception = CommonFunctions.getAllExceptions(ex);
                // The full exception chain from getAllExceptions is logged, not only the top-level
                // message.
                Log.Fatal("checkIfUniqueLotOnLocation -> error: " + exception);
            }

            // Reached only after an exception; the success path returns from inside the using
            // block.
            return true;
        }
    }
}
