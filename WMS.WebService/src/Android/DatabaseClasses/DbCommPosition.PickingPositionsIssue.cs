/*
 * Builds the handheld pick list for an issue document by allocating stock to the planned ERP
 * details and then folding in what has already been issued. Four DataTables carry the work. stock
 * is a pool that the reservation pass and the allocation loop both lower row by row. orders holds
 * the planned details and is used up as they are allocated, orderRows holds the issued lines and
 * is only read, and an exploded table collects the result. Orders are walked oldest first with
 * negative lines last, so earlier positions claim stock first. The merged rows are projected,
 * capped, sorted and extended with parent lines for components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
using WMS.Domain.Android.Response;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
using ResponseGeneralSettingHidden = WMS.Domain.Manager.Response.ResponseGeneralSettingHidden;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Builds the handheld pick list for one issue document. It works in this order: settings,
        /// allocatable stock, reservations from other orders, order details, document lines,
        /// allocation to locations, merge of issued lines, final merge and sorting. All queries
        /// share one command, so parameters are cleared before each one.
        /// </summary>
        public List<ResponseDocumentPosition> getPickingPositionsIssue(SqlCommand command, int? product_id, int id_document_head, bool merge_by_product = false, DateTime? package_date = null)
        {
            // Only the final projection assigns this list. The empty list made here is replaced
            // before it is returned.
            var responseDocumentPositionsList = new List<ResponseDocumentPosition>();

            // stock is the allocatable pool and locationStock holds reserved sums from other
            // orders. orders holds the planned picking details and orderRows the lines already
            // issued on this document. All four are filled by SqlDataAdapter from the one shared
            // command.
            var stock = new DataTable();
            var locationStock = new DataTable();
            var orders = new DataTable();
            var orderRows = new DataTable();

            // This stays 0 when the document has no customer row. The stock query then asks for 0
            // percent of the product's shelf life, so only the fixed minimum of days applies.
            var minSerialDueDatePercent = 0;

            // newPositionList gathers the parent lines for component products.
            // originalErpPositionNumberList makes sure each ERP position number gets only one
            // parent line.
            var newPositionList = new List<ResponseDocumentPosition>();
            var originalErpPositionNumberList = new List<int>();
            // Only an intValue of exactly 1 switches this on. A missing setting or a null value
            // leaves it off. When it is on, the orders query keeps only positions whose confirmed
            // column is 1.
            bool isConfirmedSettingEnabled = false;
            ResponseDocumentSetting isConfirmedSettingValue = MenuMethods.getDocumentSpecificSettingForDocument(command, id_document_head, WMS.Domain.IFC.DOCUMENT_SETTING.USE_CONFIRMED_COLUMN);
            if (isConfirmedSettingValue != null && isConfirmedSettingValue.intValue != null)
                isConfirmedSettingEnabled = isConfirmedSettingValue.intValue.Value == 1;
            bool considerSupplierAvailabilityEnabled = false;
            // Setting 2006 is read the same way as the one above. When it is 1, the second half of
            // the stock query also filters stock by the serial due date.
            ResponseDocumentSetting considerSupplierAvailabilitySettingValue = MenuMethods.getDocumentSpecificSettingForDocument(command, id_document_head, 2006);
            if (considerSupplierAvailabilitySettingValue != null && considerSupplierAvailabilitySettingValue.intValue != null)
                considerSupplierAvailabilityEnabled = considerSupplierAvailabilitySettingValue.intValue.Value == 1;

            // .Result blocks until the refund check has finished. Refund changes several filters:
            // empty stock is kept, zero-amount details are kept, and the final merge matches by
            // serial.
            var refund = checkIfRefund(id_document_head, command).Result;

            // This column name is pasted into the stock query text. The due-date filter therefore
            // reads p.due_date_expiration_length_issue as the fixed minimum number of days a
            // serial must still have left.
            string minSerialDueDateProductLengthProperty = "due_date_expiration_length_issue";

            // Setting 1011 chooses the picking order. It is read once and used twice: in the
            // allocation sort, where only the value 2 changes anything, and in the final sort of
            // the list.
            WMS.Domain.Response.ResponseDocumentSetting pickingOrderSetting = CommonFunctions.GetDocumentSetting(
                command,
                null,
                null,
                id_document_head,
                false,
                1011
            );

            // When the setting is missing, the picking order is 0, which is sort by location
            // weight.
            var pickingOrder = pickingOrderSetting?.Int_value ?? 0;

            // Setting 1059 is compared with location usage types. Value 1 pushes usage type 1 to
            // the end of every allocation sort. After projection, values 0 and 1 mark lines of
            // usage type 2 or usage type 1 as not navigable.
            WMS.Domain.Response.ResponseDocumentSetting allowedLocationUsageTypeSetting = CommonFunctions.GetDocumentSetting(
                command,
                null,
                null,
                id_document_head,
                false,
                1059
            );

            // When the setting is missing the value is 2, and lines on any location usage type
            // keep their navigation.
            var allowedLocationUsageType = allowedLocationUsageTypeSetting?.Int_value ?? 2;

            // Setting 1091 is read only in the allocation sort. Only the value 1 changes anything
            // there: product type 3 then takes stock by insert time.
            WMS.Domain.Response.ResponseDocumentSetting onlyReservationOrders = CommonFunctions.GetDocumentSetting(
                command,
                null,
                null,
                id_document_head,
                false,
                1091
            );

            // -1 means no product filter. The @id_product parameter is only added when the SQL
            // text uses it.
            var product_id_filter_always = -1;
            // When a product id is given, every query below and the allocation are limited to that
            // one product.
            if (product_id != null)
            {
                product_id_filter_always = (int)product_id;
            }

            // -1 is used when the document gives no root. It is still passed to the later queries
            // as @id_location_root, where it matches no location and no default location.
            var location_root_id = -1;

            // The root of the head's from location is used when there is one, otherwise the root
            // of its to location. ExecuteScalar returns only the first column of the first row.
            command.CommandText = "SELECT dbo.quanevel_f_get_location_root(COALESCE(id_location_from, id_location_to)) as root_location from document_head where id = @id";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id", id_document_head);
            Object location_root_res = command.ExecuteScalar();
            // When the document has no row, the root stays -1. It is still added to the location
            // list.
            if (location_root_res != null && location_root_res != DBNull.Value) location_root_id = Convert.ToInt32(location_root_res);

            //Get locations
            command.CommandText = @"SELECT DISTINCT(id_location_from) as locations_from 
                                    FROM picking_head_link WITH (NOLOCK)
                                    JOIN picking_position WITH (NOLOCK) on picking_head_link.id_picking_head = picking_position.id_picking_head
                                    WHERE id_document_head = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);

            // Ids are kept as strings because they are only used as SQL parameter values. The
            // query is DISTINCT, so each position's from location appears at most once.
            List<string> locations = new List<string>();
            using (SqlDataReader sqlReader = command.ExecuteReader())
            {
                while (sqlReader.Read())
                {
                    // The document root is skipped here and added once below, so it is never in
                    // the IN list twice.
                    if (sqlReader["locations_from"] != DBNull.Value && ( location_root_id != Convert.ToInt32(sqlReader["locations_from"])))
                        locations.Add(sqlReader["locations_from"].ToString());
                }

            }

            //Add the document's (from) location
            locations.Add(location_root_id.ToString());

            // The customer's percent feeds the due-date filter of the stock query. A document
            // without a customer gives no row, and COALESCE turns a null percent into 0.
            command.CommandText = @"SELECT COALESCE(customer.min_serial_due_date_percent, 0)
                                    FROM document_head WITH (NOLOCK)
                                    JOIN customer WITH (NOLOCK) ON document_head.id_customer = customer.id 
                                    WHERE document_head.id = @id_document_head";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            // When there is no row, ExecuteScalar returns null and Convert.ToInt32 turns it into
            // 0.
            minSerialDueDatePercent = Convert.ToInt32(command.ExecuteScalar());

            // This clear drops @id_document_head from the previous query before the stock query's
            // parameters are built. The named parameters can be added before the SQL text is set.
            command.Parameters.Clear();

            // One parameter per location keeps the IN list parameterised. Three locations give
            // @location0, @location1 and @location2.
            var paramaters = new string[locations.Count];

            // The names are collected in paramaters and joined into the IN list of the stock query
            // text, while the values go into the command.
            for (int i = 0; i < locations.Count; i++) {
                paramaters[i] = string.Format("@location{0}", i);
                command.Parameters.AddWithValue(paramaters[i], locations[i]);
            }

            // @id_document_head is used by both halves of the stock CTE. @zero_amount only appears
            // in the text when this is not a refund, and the three due-date parameters only appear
            // when setting 2006 is on. They are added in every case anyway.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@zero_amount", 0);
            // @product_type 2 limits the due-date check to products of type 2. Stock of every
            // other type passes the filter whatever its date.
            command.Parameters.AddWithValue("@product_type", 2);
            // Worked example of the due-date filter: due_date_expiration_length 100 and a customer
            // percent of 30 need 100 * 30 / 100 = 30 days left, and
            // due_date_expiration_length_issue 10 adds a minimum of 10 days. A serial with 25 days
            // left is dropped and one with 40 days is kept. A serial dated @ignore_date, or
            // without a due date, is always kept.
            command.Parameters.AddWithValue("@min_serial_due_date_percent", minSerialDueDatePercent);
            command.Parameters.AddWithValue("@ignore_date", new DateTime(1900, 1, 1));
            if (product_id_filter_always != -1)
            {   
                command.Parameters.AddWithValue("@id_product", product_id_filter_always);
            }


            // The stock CTE unions two sets. The first is stock already used by this document's
            // details, kept even at amount 0 so it can still be matched. The second is stock of
            // the ordered products in the allowed root locations. That second set drops empty rows
            // unless this is a refund.
            command.CommandText = @" WITH FilteredStock AS (
					                                --Vsa zaloga za izdelke na naročilu, ki je vezana na dokument, ki ga izdelujemo (torej tudi tiste s količino 0, če smo porabili zalogo)
                                                    SELECT stock.id, stock.amount, stock.id_product, stock.id_location, stock.id_product_serial, stock.id_sscc FROM stock WITH (NOLOCK) WHERE id IN (
						                                SELECT document_position_detail.id_stock_from FROM picking_head_link WITH (NOLOCK)
						                                LEFT JOIN document_position WITH (NOLOCK) ON document_position.id_document_head = picking_head_link.id_document_head
						                                LEFT JOIN document_position_detail WITH (NOLOCK) ON document_position_detail.id_document_position = document_position.id
						                                WHERE 
                                                        picking_head_link.id_document_head = @id_document_head
					                                )
					                                --Vsa zaloga, ki ni prazna za izdelke na naročilu  (razen kadar gre za vračila na izdaji, ker nas takrat zanima vsa zaloga)
                                                    UNION
					                                	SELECT stock.id, stock.amount, stock.id_product, stock.id_location, stock.id_product_serial, stock.id_sscc 
                                                        FROM stock WITH (NOLOCK) 
                                                        JOIN picking_head_link phl WITH (NOLOCK) ON phl.id_document_head = @id_document_head
                                                        JOIN picking_position pp WITH (NOLOCK) ON pp.id_picking_head = phl.id_picking_head
                                                        JOIN location l WITH (NOLOCK) ON l.id = stock.id_location
                                                        JOIN product p WITH (NOLOCK) ON p.id = stock.id_product
                                                        LEFT JOIN product_serial ps WITH (NOLOCK) ON ps.id = stock.id_product_serial
                                                        WHERE pp.id_product = stock.id_product " + (refund ? "" : " AND amount > @zero_amount") +
                                        @" AND (pp.id_location_from = l.id_location_root OR pp.id_location_from IS NULL) " +
                                        @" AND l.id_location_root IN ("+ string.Join(", ", paramaters) + ") "+
                                        @" " + (product_id_filter_always != -1 ? " AND pp.id_product = @id_product " : "") +
                                        @" " + (considerSupplierAvailabilityEnabled ? " AND (serial_due_date IS NULL OR  id_product_type != @product_type OR  ((serial_due_date IS NOT NULL AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(p.due_date_expiration_length, 0) * @min_serial_due_date_percent / 100) AND DATEDIFF(DAY, GETDATE(), serial_due_date) >= COALESCE(p." + minSerialDueDateProductLengthProperty + ", 0))  OR serial_due_date = @ignore_date) " : "") + @"
					                                )
                                    SELECT 
                                         s.id id_stock 
                                        ,s.id_product 
                                        ,s.id_sscc
                                        ,pt.id AS id_product_type
                                        ,s.id_location 
                                        ,l.id_location_root 
                                        ,lr.code source_warehouse_code 
                                        ,lr.name source_warehouse_name 
                                        ,l.id source_location_id 
                                        ,l.code source_location_code 
                                        ,l.name source_location_name 
                                        ,s.amount 
                                        ,s.id_product_serial 
                                        ,l.weight 
                                        ,l.id_location_usage_type                                    
                                        ,serial_due_date 
                                        ,ps.idt product_serial_idt                                    
                                        ,ps.insert_dt
                                        ,CASE WHEN product_default_location.id_location IS NOT NULL AND s.id_location = product_default_location.id_location 
                                            THEN 1 
                                            ELSE 0 
                                        END as product_on_default_location 
                                        FROM FilteredStock s WITH (NOLOCK)
	                                LEFT JOIN product p WITH (NOLOCK) ON p.id = s.id_product 
                                    LEFT JOIN location l WITH (NOLOCK)  ON l.id = s.id_location
                                    LEFT JOIN location lr WITH (NOLOCK)  ON lr.id = l.id_location_root 
                                    LEFT JOIN product_serial ps WITH (NOLOCK)  ON ps.id = s.id_product_serial 
                                    LEFT JOIN product_type pt WITH (NOLOCK)  ON pt.id = p.id_product_type 
                                    LEFT JOIN product_default_location WITH (NOLOCK) ON  p.id = product_default_location.id_product AND l.id_location_root = product_default_location.id_location_root ";
            // The stock table gets one row per stock row. The first half of the CTE is not limited
            // by root, product filter or due date, so stock this document already used always
            // appears. UNION removes duplicates, so a stock row found by both halves appears once,
            // which the primary key on id_stock relies on. product_on_default_location is 1 only
            // for stock on the product's default location within the stock's own root.
            using (SqlDataAdapter sqlAdapterStock = new SqlDataAdapter(command))
            {
                sqlAdapterStock.Fill(stock);
            }
            // The key on id_stock lets allocation change the shared stock amounts through
            // Rows.Find.
            stock.PrimaryKey = new DataColumn[] { stock.Columns["id_stock"] };

            //Upoštevaj količine rezervacije
            command.CommandText = "SELECT issue_picking_use_hard_reservations FROM general_setting";
            // When general_setting has no row the result is null, and reservations are not
            // applied.
            var availableReservedAmount = command.ExecuteScalar();

            // Maps a product id to the stock still available after other orders' reservations are
            // served. It is filled only when hard reservations are switched on, and it is read
            // after projection to cap the lines of those products.
            Dictionary<int, decimal> productIdsWithReservationCap = new Dictionary<int, decimal>();
            // The setting is read as a bit. A null value or a missing row leaves reservations off,
            // and the stock amounts are then used as loaded.
            if (availableReservedAmount != null && availableReservedAmount != DBNull.Value && Convert.ToBoolean(availableReservedAmount))
            {
                command.CommandText = @"SELECT picking_head.id_location_from
                                        FROM picking_head_link WITH (NOLOCK)
                                        LEFT JOIN picking_head WITH (NOLOCK) ON picking_head.id = picking_head_link.id_picking_head
                                        WHERE picking_head_link.id_document_head = @id_document_head";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                // ExecuteScalar reads only the first linked picking head. When there is no row the
                // result is null, and the reservation query is then not limited by location.
                var id_document_head_location_from = command.ExecuteScalar();
                // A null from location becomes a C# null, so the reservation query below is built
                // without the location filter and counts reservations from every location.
                if (id_document_head_location_from == DBNull.Value) id_document_head_location_from = null;

                // Each open detail of another order keeps its hard reservation minus what was
                // already issued against it, never below zero. Reservation 10 with 4 issued leaves
                // 6. Reservation 10 with 12 issued leaves 0, not -2. The sums are grouped per
                // product.
                command.CommandText = @"SELECT picking_position.id_product, 
                                        SUM(hard_reservation - (CASE WHEN hard_reservation - document_position_detail.amount < 0 THEN hard_reservation ELSE COALESCE(document_position_detail.amount, 0) END)) reserved_amount --Rezervacije ne zmanjšujemo v nedogled ampak samo dokler je količina na poziciji manjša od rezervacije
                                        FROM picking_position_detail WITH(NOLOCK)
                                        JOIN picking_position WITH(NOLOCK) ON picking_position_detail.id_picking_position = picking_position.id
                                        JOIN picking_head WITH(NOLOCK) ON picking_position.id_picking_head = picking_head.id
                                        LEFT JOIN (SELECT id_picking_position_detail, SUM(amount) AS amount FROM document_position_detail GROUP BY id_picking_position_detail) document_position_detail on document_position_detail.id_picking_position_detail = picking_position_detail.id                                        
                                        WHERE picking_head.id_status = 101 
                                        AND picking_position_detail.hard_reservation IS NOT NULL
                                        AND picking_head.id NOT IN --Zanimajo nas naročila, ki niso vezana na trenutni dokument
	                                        (SELECT id_picking_head FROM picking_head_link WITH(NOLOCK)
	                                        WHERE id_document_head = @id_document_head) --Gledamo naročila, ki niso povezana na trenutni dokument
                                        AND picking_position.id_product IN --gledamo samo produkte, ki so na naročilih za trenutni dokument
	                                        (SELECT picking_position.id_product FROM picking_head_link WITH(NOLOCK)
	                                        JOIN picking_position WITH(NOLOCK) ON picking_position.id_picking_head = picking_head_link.id_picking_head
	                                        WHERE id_document_head = @id_document_head) 
                                        AND hard_reservation > 0 " +
                                        (id_document_head_location_from != null ? "AND picking_head.id_location_from = @id_location_from " : "") +
                                        "GROUP BY picking_position.id_product";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_document_head", id_document_head);
                if(id_document_head_location_from != null)
                    command.Parameters.AddWithValue("@id_location_from", id_document_head_location_from);
                // locationStock gets one row per product with its reserved_amount, because the
                // query groups by product.
                using (SqlDataAdapter sqlAdapterStock = new SqlDataAdapter(command))
                {
                    sqlAdapterStock.Fill(locationStock);
                }

                // Reserved quantities from other orders are taken out of this document's stock in
                // the order the stock rows were loaded. Example: 15 reserved and rows of 10 and 8
                // give 0 and 3, so the cap for the product becomes 0 + 3 = 3. Once reserved_amount
                // reaches 0, the remaining rows of that product are not visited by the inner
                // branch, so they are not added to the cap.
                foreach (DataRow drReservedStock in locationStock.Rows)
                {
                    // Each reservation row walks all stock rows of its product in load order. Each
                    // product appears once in locationStock, so a stock row is reduced by
                    // reservations at most once. The reduced amounts stay in the stock table, and
                    // allocation below only sees what is left.
                    stock.AsEnumerable().Where(availableStockRow => drReservedStock["id_product"].Equals(availableStockRow["id_product"])).ToList().ForEach(foundAvailableStockRow =>
                    {
                        // The remaining reservation is read again for each stock row. After
                        // earlier rows have used it up, later rows keep their full amount and are
                        // neither reduced nor added to the cap.
                        if (Convert.ToDecimal(drReservedStock["reserved_amount"]) > 0)
                        {
                            // Zaloga je nepremična v celoti
                            if (Convert.ToDecimal(foundAvailableStockRow["amount"]) <= Convert.ToDecimal(drReservedStock["reserved_amount"]))
                            {
                                // The whole stock row is held by the reservation. Example: 15
                                // reserved and a row of 10 leave 5 still reserved and the row at
                                // 0.
                                drReservedStock["reserved_amount"] = Convert.ToDecimal(drReservedStock["reserved_amount"]) - Convert.ToDecimal(foundAvailableStockRow["amount"]);
                                foundAvailableStockRow["amount"] = 0;
                            }
                            // Razpoložljive zaloge je toliko, da izpolnimo rezervacijo
                            else
                            {
                                // The row covers the rest of the reservation. Example: 5 still
                                // reserved and a row of 8 leave the row at 3 and nothing reserved.
                                foundAvailableStockRow["amount"] = Convert.ToDecimal(foundAvailableStockRow["amount"]) - Convert.ToDecimal(drReservedStock["reserved_amount"]);
                                drReservedStock["reserved_amount"] = 0;
                            }

                            // Dodamo id-je produktov z rezervacijami in količino razpoložljive zaloge
                            if (!productIdsWithReservationCap.ContainsKey(Convert.ToInt32(foundAvailableStockRow["id_product"])))
                            {
                                // The first stock row visited creates the entry even when it is
                                // now 0, so the product counts as capped from then on.
                                productIdsWithReservationCap.Add(Convert.ToInt32(foundAvailableStockRow["id_product"]), Convert.ToDecimal(foundAvailableStockRow["amount"]));
                            }
                            else
                            {
                                // Each later row visited adds whatever it still holds after the
                                // reservation was taken.
                                productIdsWithReservationCap[Convert.ToInt32(foundAvailableStockRow["id_product"])] += Convert.ToDecimal(foundAvailableStockRow["amount"]);
                            }
                        }
                    });
                }
            }

            // expected_amount starts from available_amount when it is set, and a copy is kept as
            // original_expected_amount. The NULL columns are filled during allocation. Rows come
            // oldest ERP order first, with serial-bound details ahead of free ones.
            command.CommandText = @"SELECT pp.id AS id_picking_position 
                                    ,ph.id as id_picking_head 
                                    ,ph.erp_head as picking_head 
                                    ,0 as virtual_picking_position -- Pove ali je pozicija komisionskega dokumenta prava (1) ali pa je generirana-explodana (0)
                                    ,pp.id_product 
                                    ,COALESCE(available_amount, expected_amount) as expected_amount
                                    ,COALESCE(available_amount, expected_amount) as original_expected_amount                                    
                                    ,COALESCE(pp.allow_partial, 1) as allow_partial
                                    , pp.confirmed 
                                    ,p.code as product_code 
                                    ,p.name as product_name 
                                    ,p.fragile as product_fragile 
                                    ,p.comparison_code as product_comparison_code 
                                    ,p.id_product_type 
                                    ,p.id_status as id_product_status 
                                    ,pt.short_code as short_code 
                                    ,dpd.id_product_serial 
                                    ,dpd.id AS id_picking_position_detail
                                    ,CAST(NULL AS Integer) as navigated_location 
                                    ,CAST(NULL AS Integer) as navigated_location_weight 
                                    ,CAST(NULL AS Integer) as navigated_location_to 
                                    ,CAST(NULL AS Integer) as source_warehouse_id 
                                    ,CAST(NULL AS NVARCHAR(150)) as source_warehouse_code 
                                    ,CAST(NULL AS NVARCHAR(150)) as source_warehouse_name 
                                    ,CAST(NULL AS Integer) as source_location_id 
                                    ,CAST(NULL AS NVARCHAR(150)) as source_location_code 
                                    ,CAST(NULL AS NVARCHAR(150)) as source_location_name 
                                    ,default_location.weight as product_default_location_weight 
                                    ,default_location.id as product_default_location_id 
                                    ,0 as agregated_rows -- To lahko odstranimo - tu shranimo število koliko detajlov spada v eno pozicijo (npr. 2 = dva LOTa na isti lokaciji)
                                    ,CAST(NULL AS decimal(38,4)) as orders_product_sum_expected_amount 
                                    ,CAST(NULL AS decimal(38,4)) as orders_product_sum_realised_amount 
                                    ,pp.note, pp.internal_note, 
                                    product_default_barcode.barcode as product_default_barcode, 
                                    product_category.name product_category_1_name, 
                                    product_category_2.name product_category_2_name, 
                                    COALESCE(pp.id_location_from, @id_location_root) AS id_location_from_root, --lokacija iz poicije komisionskega dokumenta je primarna in če je ni se vzame lokacija iz glave komisionskega dokumenta
                                    p.id_bookkeeping_type, p.allowed_qty_deviation,
                                    dpd.id_location_from as detail_id_location_from,
                                    dpd.id_location_to as detail_id_location_to, dpd.hard_reservation,
                                    CASE WHEN (dpd.id_product_serial IS NOT NULL) THEN 1 ELSE 0 END contains_delegated_details,
                                    p.amount_in_pack as product_amount_in_pack_1, p.amount_in_pack_2 as product_amount_in_pack_2, pp.id_original_product, pp.original_amount, pp.original_erp_position_number  
                                    FROM picking_head ph 
                                    JOIN picking_head_link phl ON phl.id_picking_head = ph.id 
                                    JOIN picking_position pp WITH (NOLOCK) ON pp.id_picking_head = ph.id --WITH (NOLOCK) prepreči deadlock v primeru brisanja orphan pozicij v tabeli picking position (iz komunikatorja)
                                    JOIN product p on p.id = pp.id_product 
                                    JOIN product_type pt ON pt.id = p.id_product_type
                                    LEFT JOIN picking_position_detail dpd WITH (NOLOCK) ON dpd.id_picking_position = pp.id 
                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = p.id AND product_default_barcode.is_default = @is_default 
                                    LEFT JOIN product_category WITH (NOLOCK) ON product_category.id = p.id_product_category_1 
                                    LEFT JOIN product_category product_category_2 WITH (NOLOCK) ON product_category_2.id = p.id_product_category_2 
                                    LEFT JOIN product_default_location WITH (NOLOCK) ON product_default_location.id_product = p.id AND product_default_location.id_location_root = @id_location_root 
                                    LEFT JOIN location default_location WITH (NOLOCK) ON product_default_location.id_location = default_location.id 
                                    LEFT JOIN location location_from WITH (NOLOCK) ON location_from.id = dpd.id_location_from
                                    LEFT JOIN location location_to WITH (NOLOCK) ON location_to.id = dpd.id_location_to
                                    WHERE phl.id_document_head = @id_document_head " + (product_id_filter_always != -1 ? " AND pp.id_product = @id_product " : "") + (refund ? "" : "AND dpd.expected_amount != @amount ")  +
                                    "AND (p.id_bookkeeping_type = @id_bookkeeping_type_product OR (p.id_bookkeeping_type = @id_bookkeeping_type_service AND COALESCE(p.visible_on_terminal,0) = @service_visible)) " +
                                    (isConfirmedSettingEnabled ? " AND pp.confirmed = @is_confirmed " : "") +
                                    (package_date != null ? @" AND EXISTS (
                                        SELECT 1
                                        FROM picking_position picking_position
                                        WHERE picking_position.id = pp.id
                                        AND (
                                            picking_position.prepare_package_date_position IS NULL
                                            OR picking_position.prepare_package_date_position < @prepare_package_date_from
                                        )
		                            ) " : "") +
                                    "ORDER BY ph.erp_insert_date ASC, CASE WHEN(dpd.id_product_serial IS NULL) THEN 0 ELSE 1 END DESC";
            // @amount 0 drops planned details whose expected amount is 0 unless this is a refund.
            // Because NULL != 0 is not true in SQL, that condition also drops positions without
            // any detail row. @id_location_root picks the product's default location and stands in
            // for positions without their own from location.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@id_location_root", location_root_id);
            if (product_id_filter_always != -1)
            {
                command.Parameters.AddWithValue("@id_product", product_id_filter_always);
            }
            command.Parameters.AddWithValue("@amount", 0);
            // Bookkeeping type 1 lines are always taken. Type 2 lines are taken only when
            // visible_on_terminal is 1, and those type 2 lines are treated as services in the
            // allocation below.
            command.Parameters.AddWithValue("@id_bookkeeping_type_product", 1);
            command.Parameters.AddWithValue("@id_bookkeeping_type_service", 2);
            command.Parameters.AddWithValue("@service_visible", 1);
            if (isConfirmedSettingEnabled)
            {
                command.Parameters.AddWithValue("@is_confirmed", 1);
            }
            if(package_date != null)
            {
                // The limit is the last second of the package day, so positions dated up to that
                // day are included.
                command.Parameters.AddWithValue("@prepare_package_date_from", ((DateTime)package_date).Date.AddHours(23).AddMinutes(59).AddSeconds(59));
            }
            command.Parameters.AddWithValue("@is_default", 1);
            using (SqlDataAdapter sqlAdapterOrders = new SqlDataAdapter(command))
            {
                // orders holds one row per planned detail, oldest ERP order first and serial-bound
                // details ahead of free ones. Positions claim stock in this order.
                sqlAdapterOrders.Fill(orders);
            }

            // The key on id_picking_position_detail lets Rows.Find update a planned detail.
            orders.PrimaryKey = new DataColumn[] { orders.Columns["id_picking_position_detail"] };

            // Positions with a negative expected amount are moved to the end of orders. This makes
            // every positive position take stock before the negative ones. AcceptChanges must run
            // before they are re-imported so the deleted rows are really removed and the key on
            // id_picking_position_detail does not clash.
            DataTable toMinus = orders.Clone();

            // Example: details with expected 5, -2 and 3 end up in the order 5, 3, -2.
            foreach (DataRow currOrder in orders.Rows)
            {
                if (Convert.ToDecimal(currOrder["expected_amount"]) < 0)
                {
                    toMinus.ImportRow(currOrder);
                    // Deleting inside this foreach works because filled rows are Unchanged. Delete
                    // only marks them, and they stay in Rows until AcceptChanges.
                    currOrder.Delete();
                }
            }

            orders.AcceptChanges();

            foreach (DataRow currToMinus in toMinus.Rows)
            {
                // ImportRow adds each copy at the end, so the negative details keep their original
                // order among themselves.
                orders.ImportRow(currToMinus);
            }

            // orderRows gets one row per detail of each document line already on this document. A
            // document position without details still gives one row, with amount, stock and
            // location null, and the loops below skip such rows by testing amount.
            // id_location_from is the location of the stock the goods were taken from.
            command.CommandText = @"SELECT dp.id 
                                   ,pp.id_picking_head 
                                   ,dp.id_product 
                                   ,dp.id_picking_position 
                                   ,dpd.amount 
                                   ,COALESCE(pp.allow_partial, 1) as allow_partial
                                   ,pp.confirmed 
                                   ,p.code as product_code 
                                   ,p.name as product_name 
                                   ,p.fragile as product_fragile 
                                   ,p.id_product_type as id_product_type 
                                   ,p.id_status as id_product_status 
                                   ,pt.short_code as short_code 
                                   ,pt.id as product_type 
                                   ,dpd.id_product_serial 
                                   ,dp.id_picking_position 
                                   ,dpd.id_picking_position_detail
                                   ,dpd.id_stock_from 
                                   ,s.id_location as id_location_from 
                                   ,dpd.id_stock_to 
                                   ,s_to.id_location as id_location_to 
                                   ,l.weight as location_weight 
                                   ,default_location.weight as product_default_location_weight 
                                   ,v_dp.sum_amount position_sum_amount 
                                   ,CAST(NULL AS decimal(38,4)) complete_position_sum_amount 
                                   ,product_default_barcode.barcode as product_default_barcode 
                                   ,product_category.name product_category_1_name, product_category_2.name product_category_2_name, 
                                   p.id_bookkeeping_type 
                                   ,lr.id source_warehouse_id
                                   ,lr.code source_warehouse_code
                                   ,lr.name source_warehouse_name
                                   ,l.id source_location_id
                                   ,l.code source_location_code
                                   ,l.name source_location_name
                                   ,p.amount_in_pack as product_amount_in_pack_1, p.amount_in_pack_2 as product_amount_in_pack_2, pp.id_original_product, pp.original_amount, pp.original_erp_position_number 
                                   ,s.id_sscc, p.allowed_qty_deviation
                                  FROM document_head dh 
                                  JOIN document_position dp WITH (NOLOCK) ON dp.id_document_head = dh.id 
                                  JOIN product p WITH (NOLOCK) on p.id = dp.id_product 
                                  JOIN product_type pt WITH (NOLOCK) ON pt.id = p.id_product_type 
                                  LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                                  LEFT JOIN document_position_detail dpd WITH (NOLOCK) ON dpd.id_document_position = dp.id
                                  LEFT JOIN stock s on s.id = dpd.id_stock_from 
                                  LEFT JOIN stock s_to on s_to.id = dpd.id_stock_to 
                                  LEFT JOIN location l on l.id = s.id_location 
                                  LEFT JOIN location lr ON lr.id = l.id_location_root 
                                  LEFT JOIN picking_position pp on pp.id = dp.id_picking_position 
                                  LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = p.id AND product_default_barcode.is_default = @is_default 
                                  LEFT JOIN product_category WITH (NOLOCK) ON product_category.id = p.id_product_category_1 
                                  LEFT JOIN product_category product_category_2 WITH (NOLOCK) ON product_category_2.id = p.id_product_category_2 
                                  LEFT JOIN product_default_location WITH (NOLOCK) ON product_default_location.id_product = p.id AND product_default_location.id_location_root = @id_location_root 
                                  LEFT JOIN location default_location WITH (NOLOCK) ON product_default_location.id_location = default_location.id 
                                  WHERE dh.id = @id_document_head " + (product_id_filter_always != -1 ? " AND dp.id_product = @id_product " : "");
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@id_location_root", location_root_id);
            if (product_id_filter_always != -1)
            {
                command.Parameters.AddWithValue("@id_product", product_id_filter_always);
            }
            command.Parameters.AddWithValue("@is_default", 1);
            using (SqlDataAdapter sqlAdapterOrderRows = new SqlDataAdapter(command))
            {
                // complete_position_sum_amount is still null after the fill and is filled just
                // below.
                sqlAdapterOrderRows.Fill(orderRows);
            }

            // This is the total issued per picking position across all document details, with null
            // amounts counted as 0. The column name lookup on a DataRow ignores case, so "Amount"
            // reads the amount column.
            var groupedPositionList = orderRows.AsEnumerable().Where(r => r.Field<int?>("id_picking_position") != null).GroupBy(r => r.Field<int?>("id_picking_position")).Select(row => new GroupedPositions()
            {
                id_picking_position = row.Key,
                complete_position_sum_amount = row.Sum(r => r.Field<decimal?>("Amount") != null ? r.Field<decimal>("Amount") : 0)
            }).ToList();
            foreach (DataRow currRow in orderRows.Rows)
            {
                if (currRow["id_picking_position"] != DBNull.Value)
                {
                    // Find always succeeds here because the groups were built from these same rows
                    // with a non-null id_picking_position.
                    currRow["complete_position_sum_amount"] = groupedPositionList.Find(item => item.id_picking_position.Equals(currRow["id_picking_position"])).complete_position_sum_amount;
                }
                else
                {
                    // Lines without a picking position get 0, so every row of orderRows ends up
                    // with a number in this column.
                    currRow["complete_position_sum_amount"] = 0;
                }
            }

            // Quantities already issued on the document are taken off each positive planned
            // detail, with a floor of 0. Example: expected 10 with 4 issued gives 6, and 12 issued
            // gives 0. Negative rows are left as they are.
            foreach (DataRow drDocument in orderRows.Rows)
            {
                // Lines without a planned detail cannot reduce one. They are merged later as rows
                // of their own.
                if (drDocument["id_picking_position_detail"] != DBNull.Value)
                {
                    // The match is by detail id. A detail that was filtered out of orders, such as
                    // one with an expected amount of 0, is not found, and nothing changes.
                    DataRow foundRow = orders.AsEnumerable().Where(r => r.Field<int>("id_picking_position_detail") == Convert.ToInt32(drDocument["id_picking_position_detail"])).FirstOrDefault();
                    if (foundRow != null)
                    {
                        // Rows.Find uses the primary key on id_picking_position_detail and returns
                        // the same row the LINQ search found.
                        var pickingPositionToChange = orders.Rows.Find(foundRow["id_picking_position_detail"]);
                        // When several document lines point to one detail, they subtract in turn.
                        // Example: expected 10 with lines of 4 and 3 gives 6 and then 3.
                        if (Convert.ToDecimal(pickingPositionToChange["expected_amount"]) > 0)
                        {
                            if (Convert.ToDecimal(pickingPositionToChange["expected_amount"]) >= Convert.ToDecimal(drDocument["amount"]))
                            {
                                pickingPositionToChange["expected_amount"] = Convert.ToDecimal(pickingPositionToChange["expected_amount"]) - Convert.ToDecimal(drDocument["amount"]);
                            }
                            else
                            {
                                pickingPositionToChange["expected_amount"] = 0;
                            }
                        }
                    }
                }
            }

            // When this hidden setting is missing it counts as 0 in the sorts. The stock id key is
            // then the same for every row and does not change the order.
            ResponseGeneralSettingHidden useStockIdForFIFOOrderingStock = CommonFunctions.GetGeneralSettingHiddenEntry(command, "USE_STOCK_ID_FOR_FIFO");

            // A detail can be split over several locations, so the exploded copy has no primary
            // key and allows nulls in the link columns.
            DataTable dtResultsExploded = orders.Clone();
            dtResultsExploded.PrimaryKey = null;

            // Setting the primary key on orders made id_picking_position_detail non-nullable, and
            // Clone copies column settings, so nulls are allowed again here. The other link
            // columns are opened the same way for rows without a location, serial or head.
            dtResultsExploded.Columns["navigated_location"].AllowDBNull = true;
            dtResultsExploded.Columns["navigated_location_to"].AllowDBNull = true;
            dtResultsExploded.Columns["id_product_serial"].AllowDBNull = true;
            dtResultsExploded.Columns["id_picking_head"].AllowDBNull = true;
            dtResultsExploded.Columns["id_picking_position_detail"].AllowDBNull = true;
            // These three columns are not in orders. Rows imported from orders get the defaults, 0
            // for the sum and the usage type and null for the SSCC, until a stock row or document
            // line sets them.
            var complete_position_sum_amount = new DataColumn("complete_position_sum_amount", Type.GetType("System.Decimal"));
            complete_position_sum_amount.DefaultValue = 0;
            dtResultsExploded.Columns.Add(complete_position_sum_amount);
            var id_location_usage_type = new DataColumn("id_location_usage_type", Type.GetType("System.Int32"));
            id_location_usage_type.DefaultValue = 0;
            dtResultsExploded.Columns.Add(id_location_usage_type);
            var id_sscc = new DataColumn("id_sscc", Type.GetType("System.Int32"));
            id_sscc.DefaultValue = null;
            dtResultsExploded.Columns.Add(id_sscc);

            // Each planned detail is allocated against the stock rows of its product in turn. The
            // amounts are lowered in the shared stock table, so what one detail takes is gone for
            // the next.
            foreach (DataRow currPickingDocumentPosition in orders.Rows)
            {
                // A negative expected amount is a return, so it is sent to the product's default
                // location instead of the planned source.
                if (Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) < 0) currPickingDocumentPosition["detail_id_location_from"] = currPickingDocumentPosition["product_default_location_id"];

                // results holds the candidate stock rows for this detail. They are filtered here
                // and sorted below.
                IEnumerable<DataRow> results = null;
                if (currPickingDocumentPosition["detail_id_location_from"] == DBNull.Value)
                {
                    // | binds tighter than &&, so refund only lifts the serial condition. Product
                    // and root must always match.
                    results = stock.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(currPickingDocumentPosition["id_product"])) && r.Field<int>("id_location_root").Equals(Convert.ToInt32(currPickingDocumentPosition["id_location_from_root"])) && (currPickingDocumentPosition["id_product_serial"] == DBNull.Value || r.Field<int>("id_product_serial").Equals(Convert.ToInt32(currPickingDocumentPosition["id_product_serial"]))) | refund); 
                }
                else
                {
                    // This is the same filter plus the exact planned location. On a refund the
                    // location condition still applies, because it is joined with && after the
                    // serial-or-refund part.
                    results = stock.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(currPickingDocumentPosition["id_product"])) && r.Field<int>("id_location_root").Equals(Convert.ToInt32(currPickingDocumentPosition["id_location_from_root"])) && (currPickingDocumentPosition["id_product_serial"] == DBNull.Value || r.Field<int>("id_product_serial").Equals(Convert.ToInt32(currPickingDocumentPosition["id_product_serial"]))) | refund && r.Field<int>("id_location").Equals(Convert.ToInt32(currPickingDocumentPosition["detail_id_location_from"])));
                }
                // Bookkeeping type 2 is the service type passed to the orders query. Service lines
                // never get stock or locations.
                if (Convert.ToInt32(currPickingDocumentPosition["id_bookkeeping_type"]) == 2)
                {
                    // With no candidates, the service line takes the else branch below and never
                    // touches stock.
                    results = null;
                }
                else if (pickingOrder == 2)
                {
                    if (Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 2 || Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 4)
                    {
                        // Order with default location first: default-location stock, then location
                        // usage type, where type 1 goes last when only type 1 is limited. Then
                        // earliest real due date, with 1900-01-01 and null counted as none. Then
                        // serial idt for undated serials, then stock id when USE_STOCK_ID_FOR_FIFO
                        // is 1, then weight with null last, then location id.
                        results = results.OrderByDescending(o => o["product_on_default_location"]).ThenBy(o => (allowedLocationUsageType == 1 && Convert.ToInt32(o["id_location_usage_type"]) == 1) ? int.MaxValue : Convert.ToInt32(o["id_location_usage_type"])).ThenBy(o => (o["serial_due_date"] != DBNull.Value && (Convert.ToDateTime(o["serial_due_date"])) > new DateTime(1900, 1, 1)) ? Convert.ToDateTime(o["serial_due_date"]) : DateTime.MaxValue).ThenBy(o => (o["serial_due_date"] == DBNull.Value || Convert.ToDateTime(o["serial_due_date"]) == new DateTime(1900, 1, 1)) && o["product_serial_idt"] != DBNull.Value ? Convert.ToInt32(o["product_serial_idt"]) : int.MaxValue).ThenBy(o => (useStockIdForFIFOOrderingStock?.Int_value ?? 0) == 1 ? o["id_stock"] != DBNull.Value ? Convert.ToInt32(o["id_stock"]) : int.MaxValue : 0).ThenBy(o => (o["weight"] != DBNull.Value) ? Convert.ToInt32(o["weight"]) : int.MaxValue).ThenBy(o => o["id_location"]);
                    }
                    else
                    {
                        // Types other than 2 and 4 ignore due dates. The order is default
                        // location, usage type, weight with null last, then location id.
                        results = results.OrderByDescending(o => o["product_on_default_location"]).ThenBy(o => (allowedLocationUsageType == 1 && Convert.ToInt32(o["id_location_usage_type"]) == 1) ? int.MaxValue : Convert.ToInt32(o["id_location_usage_type"])).ThenBy(o => (o["weight"] != DBNull.Value) ? Convert.ToInt32(o["weight"]) : int.MaxValue).ThenBy(o => o["id_location"]);
                    }
                }
                else
                {
                    // Every picking order other than 2 uses these sorts. The picking order itself
                    // only changes the final order of the list.
                    if (Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 2 || Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 4)
                    {
                        // This is the same order as with default location first, but without
                        // putting the product's default location ahead of the rest.
                        results = results.OrderBy(o => (allowedLocationUsageType == 1 && Convert.ToInt32(o["id_location_usage_type"]) == 1) ? int.MaxValue : Convert.ToInt32(o["id_location_usage_type"])).ThenBy(o => (o["serial_due_date"] != DBNull.Value && (Convert.ToDateTime(o["serial_due_date"])) > new DateTime(1900, 1, 1)) ? Convert.ToDateTime(o["serial_due_date"]) : DateTime.MaxValue).ThenBy(o => (o["serial_due_date"] == DBNull.Value || Convert.ToDateTime(o["serial_due_date"]) == new DateTime(1900, 1, 1)) && o["product_serial_idt"] != DBNull.Value ? Convert.ToInt32(o["product_serial_idt"]) : int.MaxValue).ThenBy(o => (useStockIdForFIFOOrderingStock?.Int_value ?? 0) == 1 ? o["id_stock"] != DBNull.Value ? Convert.ToInt32(o["id_stock"]) : int.MaxValue : 0).ThenBy(o => (o["weight"] != DBNull.Value) ? Convert.ToInt32(o["weight"]) : int.MaxValue).ThenBy(o => o["id_location"]);
                    }
                    else if (Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 3 && Convert.ToInt32(onlyReservationOrders?.Int_value ?? 0) == 1) 
                    {
                        // For type 3 with reservation-only orders switched on, stock is used by
                        // location usage type and then oldest insert time first.
                        results = results.OrderBy(o => (allowedLocationUsageType == 1 && Convert.ToInt32(o["id_location_usage_type"]) == 1) ? int.MaxValue : Convert.ToInt32(o["id_location_usage_type"])).ThenBy(o => o["insert_dt"]);
                    }
                    else
                    {
                        // All remaining cases sort by usage type, then weight with null last, then
                        // location id. Example with setting 1059 at 1: rows of usage types 1, 0
                        // and 2 come out as 0, 2, 1.
                        results = results.OrderBy(o => (allowedLocationUsageType == 1 && Convert.ToInt32(o["id_location_usage_type"]) == 1) ? int.MaxValue : Convert.ToInt32(o["id_location_usage_type"])).ThenBy(o => (o["weight"] != DBNull.Value) ? Convert.ToInt32(o["weight"]) : int.MaxValue).ThenBy(o => o["id_location"]);
                    }
                }
                // The sorted candidates are copied into a table and used from the front, one row
                // at a time.
                DataTable dtStockSearch = results != null && results.Any() ? results.CopyToDataTable() : null;
                // No candidates at all, as for services or products without stock, sends the
                // detail to the else branch below.
                if (dtStockSearch != null)
                {
                    // This points at the exploded row being filled, whether it was found again or
                    // just imported.
                    var resultsExplodedLastIndex = -1;
                    DataRow[] rowsFromFinalDTForCalculatingExpectedAmounts;
                    // This loop consumes every candidate stock row, even after expected_amount has
                    // reached 0. Later rows then go through the else branches with a need of 0, so
                    // they only carry serialSumAmount. Rows that are left with both amounts at
                    // zero are dropped by the final projection.
                    while (dtStockSearch.Rows.Count > 0)
                    {
                        // An exploded row already made for the same product, location, head and
                        // detail is extended instead of adding a second row at the same place.
                        DataRow foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int>("id_product") == Convert.ToInt32(currPickingDocumentPosition["id_product"]) && r.Field<int?>("navigated_location") == Convert.ToInt32(dtStockSearch.Rows[0]["id_location"]) &&
                            r.Field<int?>("id_picking_head") == Convert.ToInt32(currPickingDocumentPosition["id_picking_head"]) && r.Field<int?>("id_picking_position_detail") == Convert.ToInt32(currPickingDocumentPosition["id_picking_position_detail"])).FirstOrDefault();

                        // This is the amount already issued from this location for this detail. It
                        // is added to the planned amount so an exploded row shows picked plus
                        // still to pick.
                        decimal serialSumAmount = 0;
                        // Lines are matched on the stock row's location, not its stock id. Two
                        // type 1 stock rows on one location without an SSCC therefore count the
                        // same issued lines.
                        if (Convert.ToInt32(dtStockSearch.Rows[0]["id_product_type"]) == 1)
                        {
                            // Type 1 products are matched to already picked document lines by
                            // location, head, detail and SSCC without a serial. Other types below
                            // also have to match the stock row's serial. When the stock row has no
                            // SSCC, lines with any SSCC are counted.
                            rowsFromFinalDTForCalculatingExpectedAmounts = orderRows.AsEnumerable().Where(r => r.Field<decimal?>("amount") != null 
                                && r.Field<int>("id_product") == Convert.ToInt32(currPickingDocumentPosition["id_product"])
                                && r.Field<int>("id_location_from") == Convert.ToInt32(dtStockSearch.Rows[0]["id_location"])
                                && r.Field<int?>("id_picking_head") == Convert.ToInt32(currPickingDocumentPosition["id_picking_head"])
                                && r.Field<int?>("id_picking_position_detail") == Convert.ToInt32(currPickingDocumentPosition["id_picking_position_detail"])
                                && (dtStockSearch.Rows[0]["id_sscc"] == DBNull.Value || (dtStockSearch.Rows[0]["id_sscc"] != DBNull.Value && r.Field<int?>("id_sscc") == Convert.ToInt32(dtStockSearch.Rows[0]["id_sscc"])))).ToArray();
                            serialSumAmount = rowsFromFinalDTForCalculatingExpectedAmounts.Sum(r => r.Field<decimal>("amount"));
                        }
                        else
                        {
                            rowsFromFinalDTForCalculatingExpectedAmounts = orderRows.AsEnumerable().Where(r => r.Field<decimal?>("amount") != null 
                            && r.Field<int>("id_product") == Convert.ToInt32(currPickingDocumentPosition["id_product"])
                            && r.Field<int>("id_location_from") == Convert.ToInt32(dtStockSearch.Rows[0]["id_location"]) 
                            && r.Field<int>("id_product_serial") == Convert.ToInt32(dtStockSearch.Rows[0]["id_product_serial"])
                            && ((dtStockSearch.Rows[0]["id_sscc"] == DBNull.Value) || (dtStockSearch.Rows[0]["id_sscc"] != DBNull.Value && r.Field<int?>("id_sscc") == Convert.ToInt32(dtStockSearch.Rows[0]["id_sscc"])))
                            && r.Field<int?>("id_picking_head") == Convert.ToInt32(currPickingDocumentPosition["id_picking_head"])
                            && r.Field<int?>("id_picking_position_detail") == Convert.ToInt32(currPickingDocumentPosition["id_picking_position_detail"])).ToArray();
                            serialSumAmount = rowsFromFinalDTForCalculatingExpectedAmounts.Sum(r => r.Field<decimal>("amount"));
                        }

                        // This is the first document line of the position with an amount. Its
                        // complete_position_sum_amount is the same for every line of the position
                        // because it was filled from the grouped totals.
                        DataRow rowForCompleteAmount = orderRows.AsEnumerable().Where(r => r.Field<decimal?>("amount") != null && r.Field<int>("id_product") == Convert.ToInt32(currPickingDocumentPosition["id_product"])
                        && r.Field<int?>("id_picking_position") == Convert.ToInt32(currPickingDocumentPosition["id_picking_position"])).FirstOrDefault();

                        // This is 0 when nothing of the position has been issued yet.
                        decimal completePositionSum = rowForCompleteAmount != null ? Convert.ToDecimal(rowForCompleteAmount["complete_position_sum_amount"]) : 0;

                        if (foundRow != null)
                        {
                            // Each extra stock row merged here raises agregated_rows by one.
                            resultsExplodedLastIndex = dtResultsExploded.Rows.IndexOf(foundRow);
                            // agregated_rows counts the stock rows that feed this exploded row.
                            // Example: a detail filled from two stock rows on one location ends
                            // with 2.
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["agregated_rows"] = Convert.ToInt32(dtResultsExploded.Rows[resultsExplodedLastIndex]["agregated_rows"]) + 1;
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["complete_position_sum_amount"] = completePositionSum;
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["orders_product_sum_expected_amount"] = currPickingDocumentPosition["orders_product_sum_expected_amount"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["contains_delegated_details"] = currPickingDocumentPosition["contains_delegated_details"];
                            // Usage type and SSCC are overwritten by each merged stock row, so the
                            // row keeps those of the last one merged.
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["id_location_usage_type"] = dtStockSearch.Rows[0]["id_location_usage_type"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["id_sscc"] = dtStockSearch.Rows[0]["id_sscc"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["allowed_qty_deviation"] = currPickingDocumentPosition["allowed_qty_deviation"];

                            // The stock row covers less than the remaining need, so all of it is
                            // taken. Setting the shared stock row to 0 stops later positions of
                            // the same product from being given that quantity again. Here the type
                            // 1 merge adds only the stock amount, while other types also add
                            // serialSumAmount.
                            if (Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) > Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]))
                            {
                                if (Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 1)
                                {
                                    dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"]) + Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]);
                                }
                                else
                                {
                                    dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"]) + Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]) + serialSumAmount;
                                }
                                dtResultsExploded.Rows[resultsExplodedLastIndex]["allow_partial"] = currPickingDocumentPosition["allow_partial"];
                                // The need drops by the whole stock amount. Example: need 10 and a
                                // stock row of 4 leave a need of 6.
                                currPickingDocumentPosition["expected_amount"] = Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) - Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]);
                                // dtStockSearch holds copies made by CopyToDataTable. The amount
                                // must be changed on the pool row found by id_stock so that the
                                // next detail of the product sees it.
                                var drStock = stock.Rows.Find(dtStockSearch.Rows[0]["id_stock"]);
                                drStock["amount"] = 0;
                                // RemoveAt(0) moves on to the next candidate. The while loop ends
                                // when every candidate has been used.
                                dtStockSearch.Rows.RemoveAt(0);
                            }
                            else
                            {
                                // The stock row covers the need, so the row grows by the need and
                                // the stock keeps the rest. Example: need 4 on a row of 10 leaves
                                // the stock at 6. A negative need also lands here, since it is
                                // never above the stock amount: need -3 on a row of 5 gives -3 and
                                // raises the stock row to 8.
                                if (Convert.ToInt32(currPickingDocumentPosition["id_product_type"]) == 1)
                                {
                                    dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"]) + Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]);
                                }
                                else
                                {
                                    dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"]) + Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) + serialSumAmount;
                                }
                                dtResultsExploded.Rows[resultsExplodedLastIndex]["allow_partial"] = currPickingDocumentPosition["allow_partial"];
                                var drStock = stock.Rows.Find(dtStockSearch.Rows[0]["id_stock"]);
                                drStock["amount"] = Convert.ToDecimal(drStock["amount"]) - Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]);
                                currPickingDocumentPosition["expected_amount"] = 0;
                                dtStockSearch.Rows.RemoveAt(0);
                            }
                        }
                        else
                        {
                            // ImportRow copies the planned row with its current, already reduced
                            // need. The fields set next turn the copy into the line for this stock
                            // row's location.
                            dtResultsExploded.ImportRow(currPickingDocumentPosition);
                            resultsExplodedLastIndex = dtResultsExploded.Rows.Count - 1;
                            // Rows made from stock get 1 here, while rows built later from
                            // document lines get 0.
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["virtual_picking_position"] = 1;
                            // navigated_location is the stock row's location. Together with
                            // product, head and detail it is the key that finds this row again for
                            // the next stock row.
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["navigated_location"] = dtStockSearch.Rows[0]["id_location"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_warehouse_id"] = dtStockSearch.Rows[0]["id_location_root"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_warehouse_code"] = dtStockSearch.Rows[0]["source_warehouse_code"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_warehouse_name"] = dtStockSearch.Rows[0]["source_warehouse_name"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_location_id"] = dtStockSearch.Rows[0]["source_location_id"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_location_code"] = dtStockSearch.Rows[0]["source_location_code"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["source_location_name"] = dtStockSearch.Rows[0]["source_location_name"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["navigated_location_weight"] = dtStockSearch.Rows[0]["weight"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["agregated_rows"] = 1;
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["id_picking_position"] = currPickingDocumentPosition["id_picking_position"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["allow_partial"] = currPickingDocumentPosition["allow_partial"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["orders_product_sum_expected_amount"] = currPickingDocumentPosition["orders_product_sum_expected_amount"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["complete_position_sum_amount"] = completePositionSum;
                            // navigated_location_to comes from the target location of the planned
                            // detail.
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["navigated_location_to"] = currPickingDocumentPosition["detail_id_location_to"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["hard_reservation"] = currPickingDocumentPosition["hard_reservation"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["contains_delegated_details"] = currPickingDocumentPosition["contains_delegated_details"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["id_location_usage_type"] = dtStockSearch.Rows[0]["id_location_usage_type"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["id_sscc"] = dtStockSearch.Rows[0]["id_sscc"];
                            dtResultsExploded.Rows[resultsExplodedLastIndex]["allowed_qty_deviation"] = currPickingDocumentPosition["allowed_qty_deviation"];

                            // On a new row the quantity already picked at this location
                            // (serialSumAmount) is added to what is taken from stock, so the row
                            // shows picked plus still to pick. Example: need 5, location holds 3,
                            // 2 already picked there. The row shows 3 + 2 = 5 and the position
                            // still needs 2.
                            if (Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) > Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]))
                            {
                                dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]) + serialSumAmount;
                                currPickingDocumentPosition["expected_amount"] = Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) - Convert.ToDecimal(dtStockSearch.Rows[0]["amount"]);
                                // As in the merge branch, the pool row is changed through its
                                // id_stock, not the copy. The next detail of the same product then
                                // finds this stock at 0.
                                var drStock = stock.Rows.Find(dtStockSearch.Rows[0]["id_stock"]);
                                drStock["amount"] = 0;
                                dtStockSearch.Rows.RemoveAt(0);
                            }
                            else
                            {
                                // The stock row covers the whole remaining need. The stock amount
                                // is reduced by that need before the need is set to 0, and this
                                // order is required because the subtraction reads the need.
                                dtResultsExploded.Rows[resultsExplodedLastIndex]["expected_amount"] = Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) + serialSumAmount;
                                var drStock = stock.Rows.Find(dtStockSearch.Rows[0]["id_stock"]);
                                // Example: need 4 on a row of 10 gives a row of 4 plus any issued
                                // amount, leaves 6 in the pool and ends the need at 0.
                                drStock["amount"] = Convert.ToDecimal(drStock["amount"]) - Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]);
                                currPickingDocumentPosition["expected_amount"] = 0;
                                dtStockSearch.Rows.RemoveAt(0);
                            }
                        }
                    }
                    // Need that no stock could cover is kept as an extra row without a location,
                    // so the shortfall is still shown.
                    if (Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) > 0)
                    {
                        // ImportRow copies the planned row, whose navigation columns are still
                        // null. Example: need 10 and a single stock row of 6 give a located row of
                        // 6 and this row of 4 without a location.
                        dtResultsExploded.ImportRow(currPickingDocumentPosition);
                    }
                }
                else
                {
                    // Services have no stock, so the quantities already issued for them are added
                    // back to expected_amount. The scanner then sees the full amount.
                    if (Convert.ToInt32(currPickingDocumentPosition["id_bookkeeping_type"]) == 2)
                    {
                        //upoštevaj tudi količine s produktov na storitvah, ki niso razporejene po lokacijah
                        var rowsFromFinalDTForCalculatingExpectedAmounts = orderRows.AsEnumerable().Where(r => r.Field<decimal?>("amount") != null && r.Field<int>("id_product") == Convert.ToInt32(currPickingDocumentPosition["id_product"])
                                && r.Field<int?>("id_picking_head") == Convert.ToInt32(currPickingDocumentPosition["id_picking_head"])
                                && r.Field<int?>("id_picking_position_detail") == Convert.ToInt32(currPickingDocumentPosition["id_picking_position_detail"])).Select(r => r.Field<decimal>("amount")).ToArray();
                        // Example: planned 5 with 2 issued was lowered to 3 above, and adding the
                        // 2 back gives 5 again.
                        currPickingDocumentPosition["expected_amount"] = Convert.ToDecimal(currPickingDocumentPosition["expected_amount"]) + rowsFromFinalDTForCalculatingExpectedAmounts.Sum();
                    }
                    
                    // Products without matching stock are kept the same way, as one row without a
                    // location that carries their whole remaining need.
                    dtResultsExploded.ImportRow(currPickingDocumentPosition);
                }
            }

            // Type 3 rows whose expected amount has changed sign from the original are removed.
            List<DataRow> rowsToMove = dtResultsExploded.AsEnumerable().Where(row => (Convert.ToDecimal(row["original_expected_amount"]) > 0 && Convert.ToDecimal(row["expected_amount"]) < 0 ||
                                                  Convert.ToDecimal(row["original_expected_amount"]) < 0 && Convert.ToDecimal(row["expected_amount"]) > 0) && Convert.ToInt32(row["id_product_type"]) == 3).ToList();
            // The rows are collected with ToList before removal, because removing rows while
            // enumerating the table would break the enumeration.
            foreach (DataRow currRowToMove in rowsToMove)
            {
                dtResultsExploded.Rows.Remove(currRowToMove);
            }

            // These columns hold the merge of issued lines. id_document_position is the first
            // matched document line, position_sum_amount the bound issued amount and
            // unbinded_position_sum_amount the unbound one. id_document_position_CSV is the column
            // AddIdToCSVColumn adds the line ids to.
            dtResultsExploded.Columns.Add("id_document_position", Type.GetType("System.Int32"));
            var position_sum_amount = new DataColumn("position_sum_amount", Type.GetType("System.Decimal"));
            position_sum_amount.DefaultValue = 0;
            dtResultsExploded.Columns.Add(position_sum_amount);
            var unbinded_position_sum_amount = new DataColumn("unbinded_position_sum_amount", Type.GetType("System.Decimal"));
            unbinded_position_sum_amount.DefaultValue = 0;
            dtResultsExploded.Columns.Add(unbinded_position_sum_amount);
            dtResultsExploded.Columns.Add("id_document_position_CSV", Type.GetType("System.String"));

            // Every issued line is attached to an exploded row or becomes a row of its own, so the
            // scanner sees all picked quantities, planned or not.
            foreach (DataRow drDocument in orderRows.Rows)
            {
                // Rows without an amount come from document positions with no detail and are
                // skipped.
                if (drDocument["amount"] != DBNull.Value)
                {

                    // Document lines not tied to a picking detail are grouped by document position
                    // id. When no exploded row exists yet, they get their own row with expected 0.
                    if (drDocument["id_picking_position_detail"] == DBNull.Value)
                    {
                        // Several lines of the same document position add up in one row. Example:
                        // lines of 2 and 3 give a position_sum_amount of 5.
                        DataRow foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int?>("id_document_position").Equals(Convert.ToInt32(drDocument["id"]))).FirstOrDefault();
                        if (foundRow != null)
                        {
                            foundRow["position_sum_amount"] = Convert.ToDecimal(foundRow["position_sum_amount"]) + Convert.ToDecimal(drDocument["amount"]);
                            AddIdToCSVColumn(foundRow, drDocument["id"]);
                        }
                        else
                        {
                            // The new row has expected 0, so it only shows what was picked.
                            // allow_partial and the original product fields are left unset, and
                            // the projection then treats allow_partial as allowed.
                            DataRow newPositionRow = dtResultsExploded.NewRow();
                            newPositionRow["id_document_position"] = drDocument["id"];
                            newPositionRow["id_picking_head"] = drDocument["id_picking_head"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_head"];
                            newPositionRow["id_picking_position"] = drDocument["id_picking_position"];
                            newPositionRow["virtual_picking_position"] = 0;
                            newPositionRow["id_product"] = drDocument["id_product"];
                            newPositionRow["product_default_barcode"] = drDocument["product_default_barcode"];
                            newPositionRow["product_category_1_name"] = drDocument["product_category_1_name"];
                            newPositionRow["product_category_2_name"] = drDocument["product_category_2_name"];
                            newPositionRow["expected_amount"] = 0;
                            newPositionRow["position_sum_amount"] = drDocument["amount"];
                            newPositionRow["complete_position_sum_amount"] = drDocument["complete_position_sum_amount"];
                            newPositionRow["product_code"] = drDocument["product_code"];
                            newPositionRow["product_name"] = drDocument["product_name"];
                            newPositionRow["id_product_type"] = drDocument["product_type"];
                            newPositionRow["id_product_status"] = drDocument["id_product_status"];
                            newPositionRow["short_code"] = drDocument["short_code"];
                            newPositionRow["id_product_serial"] = drDocument["id_product_serial"];
                            newPositionRow["id_picking_position_detail"] = drDocument["id_picking_position_detail"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_position_detail"];
                            newPositionRow["navigated_location"] = drDocument["id_location_from"];
                            newPositionRow["source_warehouse_id"] = drDocument["source_warehouse_id"];
                            newPositionRow["source_warehouse_code"] = drDocument["source_warehouse_code"];
                            newPositionRow["source_warehouse_name"] = drDocument["source_warehouse_name"];
                            newPositionRow["source_location_id"] = drDocument["source_location_id"];
                            newPositionRow["source_location_code"] = drDocument["source_location_code"];
                            newPositionRow["source_location_name"] = drDocument["source_location_name"];
                            newPositionRow["navigated_location_weight"] = drDocument["location_weight"];
                            newPositionRow["navigated_location_to"] = drDocument["id_location_to"];
                            newPositionRow["agregated_rows"] = 1;
                            newPositionRow["id_bookkeeping_type"] = drDocument["id_bookkeeping_type"];
                            newPositionRow["product_fragile"] = drDocument["product_fragile"];
                            newPositionRow["product_amount_in_pack_1"] = drDocument["product_amount_in_pack_1"];
                            newPositionRow["product_amount_in_pack_2"] = drDocument["product_amount_in_pack_2"];
                            newPositionRow["id_document_position_CSV"] = drDocument["id"].ToString();
                            dtResultsExploded.Rows.Add(newPositionRow);
                        }
                    }
                    else
                    {
                        // product_type here is pt.id from the document query.
                        if (Convert.ToInt32(drDocument["product_type"]) == 1)
                        {
                            // Type 1 lines match an exploded row by product, head, detail and
                            // location, with no serial. For services any location matches, since
                            // services have no location.
                            DataRow foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(drDocument["id_product"])) && (r.Field<int?>("id_bookkeeping_type") == 2 || r.Field<int?>("navigated_location").Equals(drDocument["id_location_from"] != DBNull.Value ? Convert.ToInt32(drDocument["id_location_from"]) : (int?)null)) && r.Field<int?>("id_product_serial") == null && r.Field<int?>("id_picking_head").Equals(Convert.ToInt32(drDocument["id_picking_head"])) && r.Field<int?>("id_picking_position_detail").Equals(drDocument["id_picking_position_detail"] != DBNull.Value ? Convert.ToInt32(drDocument["id_picking_position_detail"]) : (int?)null)).FirstOrDefault();
                            // A match adds the issued amount to the row's picked sum and leaves
                            // expected_amount unchanged.
                            if (foundRow != null)
                            {
                                foundRow["position_sum_amount"] = Convert.ToDecimal(foundRow["position_sum_amount"]) + Convert.ToDecimal(drDocument["amount"]);
                                // The first matching document line gives the row its id. Later
                                // lines only add to the CSV column.
                                if (foundRow["id_document_position"] == DBNull.Value)
                                {
                                    foundRow["id_document_position"] = drDocument["id"];
                                }
                                AddIdToCSVColumn(foundRow, drDocument["id"]);
                                // An actual issue location replaces the planned one, so the
                                // scanner shows where the goods were really taken from.
                                if (drDocument["id_location_from"] != DBNull.Value)
                                {
                                    foundRow["navigated_location"] = drDocument["id_location_from"];
                                    foundRow["navigated_location_weight"] = drDocument["location_weight"];
                                    foundRow["source_warehouse_id"] = drDocument["source_warehouse_id"];
                                    foundRow["source_warehouse_code"] = drDocument["source_warehouse_code"];
                                    foundRow["source_warehouse_name"] = drDocument["source_warehouse_name"];
                                    foundRow["source_location_id"] = drDocument["source_location_id"];
                                    foundRow["source_location_code"] = drDocument["source_location_code"];
                                    foundRow["source_location_name"] = drDocument["source_location_name"];
                                }
                                
                            }
                            else
                            {
                                // An issued type 1 line with no planned row at its location
                                // becomes its own row, with expected and picked both set to its
                                // amount. Example: 3 picked from an unplanned location shows as 3
                                // of 3.
                                DataRow newPositionRow = dtResultsExploded.NewRow();
                                newPositionRow["id_document_position"] = drDocument["id"];
                                newPositionRow["id_picking_head"] = drDocument["id_picking_head"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_head"];
                                newPositionRow["id_picking_position"] = drDocument["id_picking_position"];
                                newPositionRow["virtual_picking_position"] = 0;
                                newPositionRow["id_product"] = drDocument["id_product"];
                                newPositionRow["product_default_barcode"] = drDocument["product_default_barcode"];
                                newPositionRow["product_category_1_name"] = drDocument["product_category_1_name"];
                                newPositionRow["product_category_2_name"] = drDocument["product_category_2_name"];
                                newPositionRow["expected_amount"] = drDocument["amount"];
                                newPositionRow["position_sum_amount"] = drDocument["amount"];
                                newPositionRow["complete_position_sum_amount"] = drDocument["complete_position_sum_amount"];
                                newPositionRow["allow_partial"] = drDocument["allow_partial"];
                                newPositionRow["confirmed"] = drDocument["confirmed"];
                                newPositionRow["product_code"] = drDocument["product_code"];
                                newPositionRow["product_name"] = drDocument["product_name"];
                                newPositionRow["id_product_type"] = drDocument["product_type"];
                                newPositionRow["id_product_status"] = drDocument["id_product_status"];
                                newPositionRow["short_code"] = drDocument["short_code"];
                                newPositionRow["id_product_serial"] = drDocument["id_product_serial"];
                                newPositionRow["id_picking_position_detail"] = drDocument["id_picking_position_detail"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_position_detail"];
                                newPositionRow["navigated_location"] = drDocument["id_location_from"];
                                newPositionRow["source_warehouse_id"] = drDocument["source_warehouse_id"];
                                newPositionRow["source_warehouse_code"] = drDocument["source_warehouse_code"];
                                newPositionRow["source_warehouse_name"] = drDocument["source_warehouse_name"];
                                newPositionRow["source_location_id"] = drDocument["source_location_id"];
                                newPositionRow["source_location_code"] = drDocument["source_location_code"];
                                newPositionRow["source_location_name"] = drDocument["source_location_name"];
                                newPositionRow["navigated_location_weight"] = drDocument["location_weight"];
                                newPositionRow["navigated_location_to"] = drDocument["id_location_to"];
                                newPositionRow["agregated_rows"] = 1;
                                newPositionRow["id_bookkeeping_type"] = drDocument["id_bookkeeping_type"];
                                newPositionRow["product_fragile"] = drDocument["product_fragile"];
                                newPositionRow["product_amount_in_pack_1"] = drDocument["product_amount_in_pack_1"];
                                newPositionRow["product_amount_in_pack_2"] = drDocument["product_amount_in_pack_2"];
                                newPositionRow["id_original_product"] = drDocument["id_original_product"];
                                newPositionRow["original_erp_position_number"] = drDocument["original_erp_position_number"];
                                newPositionRow["original_amount"] = drDocument["original_amount"];
                                newPositionRow["id_document_position_CSV"] = drDocument["id"].ToString();
                                dtResultsExploded.Rows.Add(newPositionRow);
                            }
                        }
                        else
                        {
                            // Three matches are tried in turn: the same serial, then an exploded
                            // row without a serial, then any row of the same picking position at
                            // that location. Only the first two count as bound. A line found by
                            // the third match is booked as unbound and raises expected_amount by
                            // its own amount.
                            var matchExpectedAmount = true;
                            // The first match requires the same product, location, serial, head
                            // and detail.
                            DataRow foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(drDocument["id_product"])) && r.Field<int?>("navigated_location").Equals(Convert.ToInt32(drDocument["id_location_from"])) && r.Field<int?>("id_product_serial").Equals(Convert.ToInt32(drDocument["id_product_serial"])) && r.Field<int?>("id_picking_head").Equals(Convert.ToInt32(drDocument["id_picking_head"])) && r.Field<int?>("id_picking_position_detail").Equals(drDocument["id_picking_position_detail"] != DBNull.Value ? Convert.ToInt32(drDocument["id_picking_position_detail"]) : (int?)null))
                            .FirstOrDefault();
                            // The second match uses the same keys, but the exploded row must have
                            // no serial, as for a detail planned without one.
                            if (foundRow == null) foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(drDocument["id_product"])) && r.Field<int?>("navigated_location").Equals(Convert.ToInt32(drDocument["id_location_from"])) && r.Field<int?>("id_product_serial") == null && r.Field<int?>("id_picking_head").Equals(Convert.ToInt32(drDocument["id_picking_head"])) && r.Field<int?>("id_picking_position_detail").Equals(drDocument["id_picking_position_detail"] != DBNull.Value ? Convert.ToInt32(drDocument["id_picking_position_detail"]) : (int?)null))
                            .FirstOrDefault();
                            if (foundRow == null)
                            {
                                // The third match ignores serial and detail and uses the picking
                                // position instead.
                                foundRow = dtResultsExploded.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(drDocument["id_product"])) && r.Field<int?>("navigated_location").Equals(Convert.ToInt32(drDocument["id_location_from"])) && r.Field<int?>("id_picking_position").Equals(Convert.ToInt32(drDocument["id_picking_position"])) && r.Field<int?>("id_picking_head").Equals(Convert.ToInt32(drDocument["id_picking_head"])))
                            .FirstOrDefault();
                                matchExpectedAmount = false;
                            }

                            if (foundRow != null)
                            {
                                // complete_position_sum_amount is refreshed on every match, bound
                                // or not.
                                foundRow["complete_position_sum_amount"] = drDocument["complete_position_sum_amount"];
                                if (matchExpectedAmount)
                                {
                                    // Example: an exploded row planned at 5 with a bound line of 2
                                    // shows expected 5 and picked 2.
                                    foundRow["position_sum_amount"] = Convert.ToDecimal(foundRow["position_sum_amount"]) + Convert.ToDecimal(drDocument["amount"]);
                                    if (foundRow["id_document_position"] == DBNull.Value)
                                    {
                                        foundRow["id_document_position"] = drDocument["id"];
                                    }
                                    AddIdToCSVColumn(foundRow, drDocument["id"]);
                                    if (drDocument["id_location_from"] != DBNull.Value)
                                    {
                                        foundRow["navigated_location"] = drDocument["id_location_from"];
                                        foundRow["navigated_location_weight"] = drDocument["location_weight"];
                                        foundRow["source_warehouse_id"] = drDocument["source_warehouse_id"];
                                        foundRow["source_warehouse_code"] = drDocument["source_warehouse_code"];
                                        foundRow["source_warehouse_name"] = drDocument["source_warehouse_name"];
                                        foundRow["source_location_id"] = drDocument["source_location_id"];
                                        foundRow["source_location_code"] = drDocument["source_location_code"];
                                        foundRow["source_location_name"] = drDocument["source_location_name"];
                                    }
                                }
                                else
                                {
                                    // An unbound line was not planned for this row, so its amount
                                    // is added to both the unbound sum and expected_amount. This
                                    // keeps expected_amount at least as large as what was issued.
                                    foundRow["unbinded_position_sum_amount"] = Convert.ToDecimal(foundRow["unbinded_position_sum_amount"]) + Convert.ToDecimal(drDocument["amount"]);
                                    foundRow["expected_amount"] = Convert.ToDecimal(foundRow["expected_amount"]) + Convert.ToDecimal(drDocument["amount"]);
                                    if (foundRow["id_document_position"] == DBNull.Value)
                                    {
                                        foundRow["id_document_position"] = drDocument["id"];
                                    }
                                    AddIdToCSVColumn(foundRow, drDocument["id"]);
                                }
                            }
                            else
                            {
                                // No row matched, even by picking position, so the line becomes
                                // its own row with expected and picked equal, as in the type 1
                                // case.
                                DataRow newPositionRow = dtResultsExploded.NewRow();
                                newPositionRow["id_document_position"] = drDocument["id"];
                                newPositionRow["id_picking_head"] = drDocument["id_picking_head"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_head"];
                                newPositionRow["id_picking_position"] = drDocument["id_picking_position"];
                                newPositionRow["virtual_picking_position"] = 0;
                                newPositionRow["id_product"] = drDocument["id_product"];
                                newPositionRow["expected_amount"] = drDocument["amount"];
                                newPositionRow["position_sum_amount"] = drDocument["amount"];
                                newPositionRow["complete_position_sum_amount"] = drDocument["complete_position_sum_amount"];
                                newPositionRow["allow_partial"] = drDocument["allow_partial"];
                                newPositionRow["confirmed"] = drDocument["confirmed"];
                                newPositionRow["product_code"] = drDocument["product_code"];
                                newPositionRow["product_name"] = drDocument["product_name"];
                                newPositionRow["id_product_type"] = drDocument["product_type"];
                                newPositionRow["id_product_status"] = drDocument["id_product_status"];
                                newPositionRow["short_code"] = drDocument["short_code"];
                                newPositionRow["id_product_serial"] = drDocument["id_product_serial"];
                                newPositionRow["id_picking_position_detail"] = drDocument["id_picking_position_detail"] == DBNull.Value ? DBNull.Value : drDocument["id_picking_position_detail"];
                                newPositionRow["navigated_location"] = drDocument["id_location_from"];
                                newPositionRow["source_warehouse_id"] = drDocument["source_warehouse_id"];
                                newPositionRow["source_warehouse_name"] = drDocument["source_warehouse_name"];
                                newPositionRow["source_warehouse_code"] = drDocument["source_warehouse_code"];
                                newPositionRow["source_location_id"] = drDocument["source_location_id"];
                                newPositionRow["source_location_code"] = drDocument["source_location_code"];
                                newPositionRow["source_location_name"] = drDocument["source_location_name"];
                                newPositionRow["navigated_location_weight"] = drDocument["location_weight"];
                                newPositionRow["navigated_location_to"] = drDocument["id_location_to"];
                                newPositionRow["agregated_rows"] = 1;
                                newPositionRow["id_bookkeeping_type"] = drDocument["id_bookkeeping_type"];
                                newPositionRow["product_fragile"] = drDocument["product_fragile"];
                                newPositionRow["product_amount_in_pack_1"] = drDocument["product_amount_in_pack_1"];
                                newPositionRow["product_amount_in_pack_2"] = drDocument["product_amount_in_pack_2"];
                                newPositionRow["id_original_product"] = drDocument["id_original_product"];
                                newPositionRow["original_erp_position_number"] = drDocument["original_erp_position_number"];
                                newPositionRow["original_amount"] = drDocument["original_amount"];
                                newPositionRow["id_document_position_CSV"] = drDocument["id"].ToString();
                                dtResultsExploded.Rows.Add(newPositionRow);
                            }
                            
                        }
                    }
                }
            }

            
            // The sums per product and picking position are worked out once and cached. Only rows
            // that have a picking head are counted.
            Dictionary<System.Tuple<int, int>, decimal> dictOrdersExpectedAmountPositionSums = new Dictionary<System.Tuple<int, int>, decimal>();
            Dictionary<System.Tuple<int, int>, decimal> dictOrdersRealisedAmountPositionSums = new Dictionary<System.Tuple<int, int>, decimal>();

            // Example: rows of one product and picking position with expected 2, 3 and 5 and
            // picked 1, 0 and 4 all get sums of 10 and 5.
            foreach (DataRow row in dtResultsExploded.Rows)
            {
                if (row.Table.Columns.Contains("orders_product_sum_expected_amount") && row["id_product"] != DBNull.Value && row["id_picking_position"] != DBNull.Value)
                {                   
                    // Only the first row of each pair scans the whole table. The rows after it
                    // read the cached sums.
                    if(dictOrdersExpectedAmountPositionSums.ContainsKey(new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])))
                    {
                        row["orders_product_sum_expected_amount"] = dictOrdersExpectedAmountPositionSums[new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                        row["orders_product_sum_realised_amount"] = dictOrdersRealisedAmountPositionSums[new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                    }
                    else
                    {
                        // Rows without a head add 0. Rows built from document lines without a head
                        // therefore do not raise the order sums.
                        var productAmountExpectedSum = dtResultsExploded.AsEnumerable().Sum(r => r.Field<int>("id_product").Equals((int)row["id_product"]) && r["id_picking_position"] != DBNull.Value && r.Field<int>("id_picking_position").Equals((int)row["id_picking_position"]) && r["id_picking_head"] != DBNull.Value && r.Field<decimal?>("expected_amount") != null ? r.Field<decimal?>("expected_amount") : 0);
                        dictOrdersExpectedAmountPositionSums.Add(new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"]), Convert.ToDecimal(productAmountExpectedSum));
                        row["orders_product_sum_expected_amount"] = dictOrdersExpectedAmountPositionSums[new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                        var productAmountSum = dtResultsExploded.AsEnumerable().Sum(r => r.Field<int>("id_product").Equals((int)row["id_product"]) && r["id_picking_position"] != DBNull.Value && r.Field<int>("id_picking_position").Equals((int)row["id_picking_position"]) && r["id_picking_head"] != DBNull.Value && r.Field<decimal?>("position_sum_amount") != null ? r.Field<decimal?>("position_sum_amount") : 0);
                        dictOrdersRealisedAmountPositionSums.Add(new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"]), Convert.ToDecimal(productAmountSum));
                        row["orders_product_sum_realised_amount"] = dictOrdersRealisedAmountPositionSums[new System.Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                    }
                }

                // Located rows that still need a negative amount but have no document line lose
                // their location. Refunds keep it.
                if (row["expected_amount"] != DBNull.Value && Convert.ToDecimal(row["expected_amount"]) < 0 && row["id_document_position"] == DBNull.Value && !refund)  // Hotfix, ki odstrani navigated_location na dokumentu brez pozicije dokumenta, ki je generiran samo kot pozicija za naročilo
                {
                    // The row keeps its amounts and only loses its navigation, so it sorts like a
                    // line without a location.
                    row["navigated_location"] = DBNull.Value;
                    row["navigated_location_weight"] = DBNull.Value;
                }
            }

            // These are the distinct serials per picking position, sent with every line of that
            // position.
            Dictionary<int, List<int>> pickingSerialsMap = dtResultsExploded.AsEnumerable().Where(row => row["id_picking_position"] != DBNull.Value && row["id_product_serial"] != DBNull.Value)
                .GroupBy(row => row.Field<int>("id_picking_position"))
                .ToDictionary(g => g.Key, g => g.Select(row => row.Field<int>("id_product_serial")).Distinct().ToList());

            // Clone copies only the columns. The merged rows are collected in this new table.
            DataTable explodedDtAsymetricalComponents = dtResultsExploded.Clone();
            
            foreach (DataRow currExplodedPosition in dtResultsExploded.Rows)
            {
                // On a refund, lines with nothing expected are left out before merging.
                if (refund && currExplodedPosition["expected_amount"] != DBNull.Value && decimal.Parse(currExplodedPosition["expected_amount"].ToString()) == 0)
                {
                    continue;
                }
                // as int? gives null for DBNull, so rows without a serial carry null.
                int? currProductSerial = currExplodedPosition["id_product_serial"] as int?;

                // TryParse cannot read the text of a null value, so a missing head or picking
                // position compares as null.
                int currIdPickingHead = -1;
                int currIdPickingPosition = -1;
                int currNavigatedLocation = -1;

                // Rows are merged by product, head, picking position and location. A null location
                // turns into -1 here, and a stored null never equals -1, so rows without a
                // location are never merged and each one is kept. On a refund the picking position
                // is ignored, but the serial must be present and equal.
                DataRow foundRowAsymetricalComponent = explodedDtAsymetricalComponents.AsEnumerable().Where(r => r.Field<int>("id_product").Equals(Convert.ToInt32(currExplodedPosition["id_product"])) && r.Field<int?>("id_picking_head").Equals(int.TryParse(currExplodedPosition["id_picking_head"].ToString(), out currIdPickingHead) ? currIdPickingHead : (int?)null) && (r.Field<int?>("id_picking_position").Equals(int.TryParse(currExplodedPosition["id_picking_position"].ToString(), out currIdPickingPosition) ? currIdPickingPosition : (int?)null) | refund) && r.Field<int?>("navigated_location").Equals(int.TryParse(currExplodedPosition["navigated_location"].ToString(), out currNavigatedLocation) ? currNavigatedLocation : -1) && (refund ? currProductSerial != null && r.Field<int?>("id_product_serial").Equals(currProductSerial) : true)).FirstOrDefault();
                // An imported row keeps every column of the first row with its key. Later rows
                // only add their amounts.
                if (foundRowAsymetricalComponent == null)
                {
                    explodedDtAsymetricalComponents.ImportRow(currExplodedPosition);
                }
                else
                {
                    // Example: two rows of one product on one location for the same position, with
                    // expected 3 and 2 and picked 1 and 0, merge into expected 5 and picked 1. The
                    // unbound sum, notes and navigation keep the first row's values.
                    foundRowAsymetricalComponent["expected_amount"] = Convert.ToDecimal(foundRowAsymetricalComponent["expected_amount"]) + Convert.ToDecimal(currExplodedPosition["expected_amount"]);
                    foundRowAsymetricalComponent["position_sum_amount"] = Convert.ToDecimal(foundRowAsymetricalComponent["position_sum_amount"]) + Convert.ToDecimal(currExplodedPosition["position_sum_amount"]);
                    if (foundRowAsymetricalComponent["id_document_position"] == DBNull.Value && currExplodedPosition["id_document_position"] != DBNull.Value)
                    {
                        foundRowAsymetricalComponent["id_document_position"] = currExplodedPosition["id_document_position"];
                    }
                }
            }

            // Rows where both expected and picked amounts are zero are dropped. A located row
            // without a weight gets 2147483645, and a row without a location gets int.MaxValue, so
            // unweighted locations sort before rows with no location. Rows without a picking
            // position always report expected 0.
            responseDocumentPositionsList = explodedDtAsymetricalComponents.AsEnumerable().Where(row => row.Field<decimal?>("expected_amount") != 0 || row.Field<decimal?>("position_sum_amount") != 0).Select(row => new ResponseDocumentPosition()
            {
                document_head_id = id_document_head,
                product_id = row.Field<int>("id_product"),
                product_code = row.Field<string>("product_code"),
                product_name = row.Field<string>("product_name"),
                product_default_barcode = row.Field<string>("product_default_barcode"),
                product_category_1_name = row.Field<string>("product_category_1_name"),
                product_category_2_name = row.Field<string>("product_category_2_name"),
                product_comparison_code = row.Field<string>("product_comparison_code"),
                product_type_id = row.Field<int>("id_product_type"),
                product_type_short_code = row.Field<string>("short_code"),
                product_id_status = row.Field<int>("id_product_status"),
                product_bookkeeping_type_id = row.Field<int>("id_bookkeeping_type"),
                id = row.Field<int?>("id_document_position"),
                all_id_document_positions = GetDocumentPositionIds(row),
                id_location_navigated = row.Field<int?>("navigated_location"),
                navigated_location_weight = row.Field<int?>("navigated_location_weight") != null ? row.Field<int?>("navigated_location_weight") : row.Field<int?>("navigated_location") != null ? 2147483645 : int.MaxValue,
                id_location_navigated_to = row.Field<int?>("navigated_location_to"),
                product_default_location_weight = row.Field<int?>("navigated_location") != null ? row.Field<int?>("product_default_location_weight") != null ? row.Field<int?>("product_default_location_weight") : 2147483646 : int.MaxValue,
                sum_amount = row.Field<decimal?>("position_sum_amount"),
                unbinded_sum_amount = row.Field<decimal?>("unbinded_position_sum_amount"),
                complete_position_sum_amount = row.Field<decimal?>("complete_position_sum_amount"),
                expected_amount = row.Field<int?>("id_picking_position") != null ? row.Field<decimal?>("expected_amount") : 0,
                allow_partial = row.Field<int?>("allow_partial") == null || row.Field<int?>("allow_partial") == 1 ? true : false,
                id_picking_position = row.Field<int?>("id_picking_position"),
                virtual_picking_position = Convert.ToBoolean(row.Field<int>("virtual_picking_position")),
                note = row.Field<string>("note"),
                internal_note = row.Field<string>("internal_note"),
                orders_product_sum_expected_amount = row.Field<decimal?>("orders_product_sum_expected_amount"),
                orders_product_sum_realised_amount = row.Field<decimal?>("orders_product_sum_realised_amount"),
                picking_head = row.Field<string>("picking_head"),
                fragile = row.Field<bool?>("product_fragile"),
                source_warehouse_id = row.Field<int?>("source_warehouse_id"),
                source_location_id = row.Field<int?>("source_location_id"),
                source_warehouse_name = row.Field<string>("source_warehouse_name"),
                source_warehouse_code = row.Field<string>("source_warehouse_code"),
                source_location_code = row.Field<string>("source_location_code"),
                source_location_name = row.Field<string>("source_location_name"),
                hard_reservation = row.Field<decimal?>("hard_reservation"),
                contains_delegated_details = row["contains_delegated_details"] != null && row["contains_delegated_details"] != DBNull.Value ? Convert.ToBoolean(row["contains_delegated_details"]) : false,
                id_location_usage_type = row.Field<int?>("id_location_usage_type"),
                product_amount_in_pack_1 = row.Field<decimal>("product_amount_in_pack_1"),
                product_amount_in_pack_2 = row.Field<decimal>("product_amount_in_pack_2"),
                original_product_id = row["id_original_product"] != null && row["id_original_product"] != DBNull.Value ? (int?)row["id_original_product"] : null,
                original_erp_position_number = row["original_erp_position_number"] != null && row["original_erp_position_number"] != DBNull.Value ? (int?)row["original_erp_position_number"] : null,
                original_sum_amount = row["original_amount"] != null && row["original_amount"] != DBNull.Value ? (decimal?)row["original_amount"] : null,
                id_product_serial = row["id_product_serial"] != null && row["id_product_serial"] != DBNull.Value ? (int?)row["id_product_serial"] : null,
                id_picking_detail = row.Field<int?>("id_picking_position_detail"),
                product_allowed_quantity_deviation = row.Field<int?>("allowed_qty_deviation") != null ? (int)row.Field<int?>("allowed_qty_deviation") : 0,
                delegatedSerials = row.Field<int?>("id_picking_position") != null && pickingSerialsMap.ContainsKey(row.Field<int>("id_picking_position")) ? pickingSerialsMap[row.Field<int>("id_picking_position")] : new List<int>()
            }).ToList();

            // The planned details are passed along with the list so expected amounts can be
            // adjusted against them.
            AdjustExpectedAmounts(orders, responseDocumentPositionsList);

            // Ne prikaži lokacij, ki jih nimamo dovoljene nastavitve.
            if (allowedLocationUsageType != 2)
            {
                // Lines are never removed here. They keep their amounts and are only pushed down
                // the list and flagged.
                foreach (ResponseDocumentPosition currResponsePosition in responseDocumentPositionsList)
                {
                    //Brez zaloge in zaloga vračil
                    if (allowedLocationUsageType == 0 && currResponsePosition.id_location_usage_type.GetValueOrDefault() == 2)
                    {
                        // A weight of 2147483646 sorts these lines after all real weights and
                        // after located lines without a weight, but still before lines with no
                        // location.
                        currResponsePosition.navigated_location_weight = 2147483646;
                        // Usage type 2 lines are flagged when the setting is 0, and usage type 1
                        // lines when it is 1. Any other combination is left as it is.
                        currResponsePosition.location_navigation_disabled = true;
                    }
                    //Le zaloga
                    else if (allowedLocationUsageType == 1 && currResponsePosition.id_location_usage_type.GetValueOrDefault() == 1)
                    {
                        currResponsePosition.navigated_location_weight = 2147483646;
                        currResponsePosition.location_navigation_disabled = true;
                    }
                }
            }

            //Množimo priporoceno požiškano količino za omejitev implementacije rezervacij
            responseDocumentPositionsList.ForEach(item =>
            {
                // Če imamo v dictionariju zapisano razpolozljivost za produkt s rezervacijo
                item.stock_is_reservation_capped = productIdsWithReservationCap.ContainsKey(item.product_id);
                // Only products whose stock took part in a reservation get a cap and an allowed
                // overshoot.
                if (item.stock_is_reservation_capped)
                {
                    // Potencialno razpoložljiva količina s to pozicijo
                    decimal possibleFutureAmount = 0;
                    // Potential amount for this line is expected minus already picked for the
                    // whole position. Example: expected 8 and picked 3 give 5. A cap of 7 allows
                    // an overshoot of 2, and a cap of 4 gives 0.
                    possibleFutureAmount = item.expected_amount.GetValueOrDefault() - item.complete_position_sum_amount.GetValueOrDefault();

                    // Expected amounts of this product's lines without a location are taken off
                    // the order sum. Those lines have no stock behind them to pick.
                    item.orders_product_sum_expected_amount -= responseDocumentPositionsList.Where(allPositions => allPositions.product_id == item.product_id && allPositions.id_location_navigated == null).Sum(amount => amount.expected_amount);

                    // Preverimo ali je razpoložljiva količina na tej lokaciji večja od količine pozicije. Če je vzamemo količino na lokaciji, čez pa vse ostalo do največje dovoljene količine
                    if (productIdsWithReservationCap[item.product_id] >= possibleFutureAmount)
                    {
                        // The cap is the product's total and is compared with each line on its
                        // own. Two lines of the same product can each get an overshoot from the
                        // same cap.
                        item.stock_reservation_allowed_overshoot_amount = productIdsWithReservationCap[item.product_id] - possibleFutureAmount;
                    }
                    else
                    {
                        // The overshoot never goes below 0.
                        item.stock_reservation_allowed_overshoot_amount = 0;
                    }
                }
            });

            // Picking order 0 sorts by location weight, 2 by default location weight, and 1 by
            // order position first. Any other value keeps the merge order.
            if (pickingOrder == 0)
            {
                // Ties in weight are broken by product id and then by picking position.
                responseDocumentPositionsList = responseDocumentPositionsList.OrderBy(o => o.navigated_location_weight).ThenBy(o => o.product_id).ThenBy(o => o.id_picking_position).ToList();
            }
            else if (pickingOrder == 2)
            {
                // product_default_location_weight is int.MaxValue for lines without a location and
                // 2147483646 for located lines without a default location, so both sort last.
                responseDocumentPositionsList = responseDocumentPositionsList.OrderBy(o => o.product_default_location_weight).ThenBy(o => o.product_id).ThenBy(o => o.id_picking_position).ToList();
            }
            else if (pickingOrder == 1)
            {
                // Lines without a picking position go last.
                responseDocumentPositionsList = responseDocumentPositionsList.OrderBy(o => o.id_picking_position.HasValue ? o.id_picking_position : int.MaxValue).ThenBy(o => o.navigated_location_weight).ToList();
            }
            responseDocumentPositionsList.ForEach(item =>
            {
                // A null original_product_id compares as false, so such lines are normal products.
                if (item.original_product_id > 0)
                {
                    // Component lines are marked and given their parent data. The lookups run once
                    // for each component line.
                    item.is_component = true;
                    item.product_component = getParentsForComponent(item.product_id, (int)item.original_product_id, null, command);
                    Product original_product = getProduct((int)item.original_product_id, command);
                    // Only one parent line is added for each ERP position number. It takes its
                    // expected amount from the first component line reached in the sorted list.
                    if (!originalErpPositionNumberList.Contains((int)item.original_erp_position_number))
                    {
                        // The parent line carries only product data and amounts, with no location
                        // or picking position. Its expected amount is the component's
                        // orders_product_sum_expected_amount, which for reservation-capped
                        // products was already lowered by the lines without a location.
                        var response1Item = new ResponseDocumentPosition()
                        {
                            product_id = original_product.product_id,
                            product_name = original_product.name,
                            product_code = original_product.code,
                            product_default_barcode = original_product.product_barcode_barcode,
                            product_category_1_name = original_product.product_category_1_name,
                            product_category_2_name = original_product.product_category_2_name,
                            product_comparison_code = original_product.comparison_code,
                            product_type_id = original_product.product_type_id,
                            product_type_short_code = original_product.product_type_short_code,
                            product_id_status = original_product.id_status,
                            original_product_id = item.original_product_id,
                            original_erp_position_number = item.original_erp_position_number,
                            original_sum_amount = item.original_sum_amount,
                            expected_amount = item.orders_product_sum_expected_amount,
                            is_original_product_with_components = true
                        };
                        // Recording the ERP position number stops later components of the same
                        // position from adding a second parent.
                        originalErpPositionNumberList.Add((int)item.original_erp_position_number);
                        newPositionList.Add(response1Item);
                    }
                }
                else 
                {
                    // Lines without an original product, including those where it is null, are
                    // marked as normal products.
                    item.is_normal_product = true;
                }
            });
            // Parent lines are added after sorting, so they always come at the end of the list.
            responseDocumentPositionsList.AddRange(newPositionList);

            // The list holds the sorted positions followed by the parent lines.
            return responseDocumentPositionsList;
        }
    }
}
