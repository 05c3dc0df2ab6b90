/*
 * Reads the positions of a receiving document for a terminal and reconciles their expected amounts
 * against the linked picking positions. getPickingPositionsReceive runs two queries on the
 * caller's SqlCommand: one for the document's own positions and one for the picking positions
 * linked to its head. It then folds the matching document rows into the picking rows, appends the
 * rest, and adds per-product expected and realised totals. AdjustExpectedAmounts brings the
 * expected amounts of response positions back to the original picking totals held in a DataTable,
 * then drops rows that hold nothing. checkIfRefund reads the document type of the linked refund
 * setting, and getPickingPositionsReceiveHistoryOnly returns the most recently detailed positions.
 * Each query method clears and replaces the command's text and parameters, so the command must
 * already be on an open connection, and afterwards it carries only the last query.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using WMS.Domain.Android.Response;
//using WMS.Domain.Enums;
//using WMS.Domain.Enums.Android;

namespace WMS.WebService.Android.DatabaseClasses
{
    using WMS.WebService.SupportClasses;

    public partial class DbCommPosition
    {

        /// <summary>
        /// Works in place on responseDocumentPositionsList, using a table that must have an int
        /// id_picking_position and a decimal original_expected_amount column. Positions with no
        /// id_picking_position or no expected_amount are never adjusted, but they can still be
        /// removed at the end. Several table rows with the same id add up to one target total for
        /// that picking position.
        /// </summary>
        public void AdjustExpectedAmounts(DataTable pickingDocumentPositions, List<ResponseDocumentPosition> responseDocumentPositionsList)
        {
            //Izračun količin po vrsticah dokumenta
            var originalExpectedAmounts = pickingDocumentPositions
                .AsEnumerable()
                .GroupBy(row => row.Field<int>("id_picking_position")) // Grupiranje po ID vrstice
                .ToDictionary(group => group.Key, group => group.Sum(row => row.Field<decimal>("original_expected_amount")));

            // Za vsako vrstico v responseDocumentPositionsList poiščemo ujemajočo skupino
            var groupedPositions = responseDocumentPositionsList
                .Where(r => r.id_picking_position.HasValue && r.expected_amount.HasValue)
                .GroupBy(r => r.id_picking_position!.Value);

            // Iteracija skozi DocumentPositions, ki imajo enak IdPickingPosition
            foreach (var group in groupedPositions)
            {
                // Every position in this group shares this id and is measured against the same
                // target total.
                var id_picking_position = group.Key; // Ključ je idPickingPosition
                // Če v slovarju ni definiranega id_picking_position potem moramo ostati pri vrednostih, ki so že nastavljene v response
                if (!originalExpectedAmounts.TryGetValue(id_picking_position, out var definedSum))
                {
                    continue;
                }

                // Razvrstitev v padajočem vrstnem redu glede na id_picking_position
                var sortedPositions = group.Where(r => r.expected_amount.HasValue).OrderByDescending(r => r.id_picking_position).ToList();

                // Izračunajmo trenutno skupno sum_amount za to skupino
                decimal currentSum = sortedPositions.Sum(r => r.expected_amount.Value);

                // Primerjaj trenutno sum z definedSum in po potrebi prilagodi vrednosti sum
                // Če sta vrednosti enaki - ni potrebno nič prilagajati
                if (currentSum == definedSum)
                {
                    continue;
                }

                //Če sta vrednosti različni -> MORAMO SUM POPRAVITI GLEDE NA definedSum
                //Če so višje, znižaj vrednosti, če so nižje, jih povišaj.
                decimal difference = currentSum - definedSum;
                // Walks the positions in list order until the difference is used up. Example with
                // target 10 and positions 6 and 8: the sum is 14, so the difference is 4. The
                // first position gives up min(6, 4) = 4 and becomes 2, the difference becomes 0,
                // and the loop stops with 2 and 8.
                foreach (var position in sortedPositions)
                {
                    // Each step takes off at most the remaining absolute difference, so the
                    // difference reaches exactly zero and never changes sign.
                    if (Math.Abs(difference) <= decimal.Zero)
                        break;

                    // The group was filtered on expected_amount.HasValue, so Value is present
                    // here.
                    decimal sum = position.expected_amount!.Value;
                    //Če je trenutna vsota negativna - potem jo pretvorimo v pozitivno (logika primerjave spodaj)
                    decimal sumAbs = Math.Abs(sum);
                    // Maksimalna količina, ki jo lahko odštejemo ali odštejemo
                    // A shortfall against the original sum is added to the row whole; an excess
                    // is taken off at most the row's own value, so no row changes sign.
                    decimal maxAdjustment = difference * definedSum < 0 ? Math.Abs(difference) : Math.Min(sumAbs, Math.Abs(difference));
                    // A row whose expected amount is already zero can give up nothing, so it is
                    // skipped when the rows hold more than the original; a shortfall still goes to it.
                    if (maxAdjustment > 0)
                    {
                        // The sign sets the direction: a positive difference (too much) lowers the
                        // position, and a negative one (too little) raises it. Example with target
                        // 10 and positions 3 and 2: the difference is -5, and -5 times 10 is
                        // negative, so the full 5 is taken with sign -1. The first position
                        // becomes 3 + 5 = 8.
                        maxAdjustment *= Math.Sign(difference);
                        // Posodobi sum_amount tako, da se približa definiranemu_sum
                        position.expected_amount -= maxAdjustment;
                        // The difference shrinks by exactly the amount applied, so later positions
                        // only cover what is still left.
                        difference -= maxAdjustment;
                    }
                }
            }

            // Runs over the whole list, including positions from skipped groups and positions with
            // no picking id. It drops every position whose expected and realised amounts are both
            // null or zero, so positions reduced to zero above disappear unless something was
            // already realised on them.
            responseDocumentPositionsList.RemoveAll(r => (!r.expected_amount.HasValue || r.expected_amount.Value == decimal.Zero) && (!r.sum_amount.HasValue || r.sum_amount.Value == decimal.Zero));
        }

        /// <summary>
        /// Returns true only when the first row read for the document head has the document type of
        /// DocumentType.Refund. No linked picking head, any other type, or a failed query all give
        /// false. The query has no ORDER BY, so with several linked picking heads only whichever
        /// row arrives first decides.
        /// </summary>
        public static async Task<bool> checkIfRefund(int documentHeadId, SqlCommand command)
        {
            try
            {
                // The LEFT JOINs keep a row for each picking_head_link of the head, even when no
                // refund setting is set on the picking head.
                command.CommandText = $@"SELECT document_erp_setting.id_document_type
                                        FROM picking_head_link
                                        LEFT JOIN picking_head ON picking_head.id = picking_head_link.id_picking_head
                                        LEFT JOIN document_erp_setting ON document_erp_setting.id = picking_head.id_refund_document_erp_setting
                                        WHERE picking_head_link.id_document_head = @documentHeadId";
                // Cleared so parameters left on the shared command by an earlier query don't go
                // along with this one.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@documentHeadId", documentHeadId);

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int idDocumentType = DbCommHelper.GetIntFromReader(reader, "id_document_type");
                        if (idDocumentType == (int)DocumentType.Refund) // dokument povratnice
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its message only and then swallowed, so a caller
                // sees the same false as for a document that is not a refund.
                Log.Fatal($"checkIfRefund -> error: {ex.Message}");
            }

            return false;
        }

        /// <summary>
        /// Builds the position table for receiving: one block of rows from the linked picking
        /// positions, enriched with whatever the document has already realised, followed by the
        /// document positions that matched no picking row. A null product_id means all products of
        /// the document head.
        /// </summary>
        public DataTable getPickingPositionsReceive(SqlCommand command, int? product_id, int id_document_head)
        {
            #region 1. ZOS
            // -1 marks "no product filter": both queries add the id_product condition and its
            // parameter only when the value differs from -1.
            int product_id_dummy = -1;

            if (product_id is not null)
            {
                product_id_dummy = product_id.Value;
            }

            #region Get location ROOT 
            // The value stays -1 when the document head does not exist, and also when the
            // function returns NULL, which ExecuteScalar gives back as DBNull.
            int id_location_root = -1;

            command.Parameters.Clear();
            // Takes the root of the head's destination location, or of its source location when no
            // destination is set. The second query uses this root to find the default, best-weight
            // and FEFO locations of each product. When the head is missing or the function returns
            // NULL, -1 is passed to those lookups instead.
            command.CommandText = "SELECT dbo.quanevel_f_get_location_root(COALESCE(id_location_to, id_location_from)) as root_location from document_head where id = @id";
            command.Parameters.AddWithValue("@id", id_document_head);

            object result = command.ExecuteScalar();

            if (result != null && result != DBNull.Value)
                id_location_root = Convert.ToInt32(result);
            #endregion


            // First query: the document's own positions. expected_amount, note, picking_head and
            // the orders_* totals are NULL placeholders, so the column set lines up with the
            // picking query for the later copy and Merge. Orphan is 1 when a position has no
            // realised sum_amount, and Fixed is 1 when it has one. Rows come back ordered by
            // position id.
            command.CommandText = @"SELECT dp.id, dp.id_document_head, prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, 
                                    prod.id_status product_id_status, 
                                    dp.id_product, v_dp.sum_amount, CAST(NULL AS decimal(38,4)) AS expected_amount, id_picking_position, dp.id_status, 
                                    COALESCE(v_ld.id_location_details_from, v_ld.id_location_details_to) AS id_location_default, -- //Lokacija na kateri je bila izdana/prevzeta pozicija dokumenta
                                    CAST(NULL AS Integer) AS id_location_to_default, 
                                    dbo.quanevel_f_get_location_weight(COALESCE(v_ld.id_location_details_from, v_ld.id_location_details_to)) as weight_default, -- //Utež lokacije na katero je vezana pozicija
                                    (CASE WHEN v_dp.sum_amount IS NULL THEN 1 ELSE 0 END) AS Orphan,  -- //Vrstice, ki imajo sum_amount NULL v document_position so nimajo detajlov zato so 'orphan'' in jih označimo za lažjo obdelavo naprej
                                    (CASE WHEN v_dp.sum_amount IS NULL THEN 0 ELSE 1 END) AS Fixed,  -- //pozicije, ki so izpolnjene delno ali v celoti, ne smemo več sortirati po obhodni poti, ampak jih pustimo tam kjer so - vrstni red na dokumentu fixiramo
                                    lf.Weight AS position_from_weight, -- //utež izvorne lokacije, ki jo uporabimo v primeru, da je pozicija delno ali v celoti izpolnjena (teh pozicij ni potrebno urejatu po uteži ampak vzamemo utež pozicije s katere smo izdali)
                                    lt.Weight AS position_to_weight, -- //utež ciljne lokacije, ki jo uporabimo v primeru, da je pozicija delno ali v celoti izpolnjena (teh pozicij ni potrebno urejatu po uteži ampak vzamemo utež pozicije s katere smo izdali)
                                    CAST(NULL AS nvarchar(MAX)) as note, 
                                    CAST(NULL AS nvarchar(50)) as picking_head, 
                                    CAST(NULL AS decimal(38,4)) as orders_product_sum_expected_amount, 
                                    CAST(NULL AS decimal(38,4)) as orders_product_sum_realised_amount, 
                                    product_default_barcode.barcode as product_default_barcode, 
                                    prod.amount_in_pack as product_amount_in_pack_1, prod.amount_in_pack_2 as product_amount_in_pack_2,
                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name, prod.id_bookkeeping_type as product_id_bookkeeping_type,
                                    prod.comparison_code product_comparison_code, dpd.max_idt document_position_detail_idt, picking_position.id_original_product, picking_position.original_amount,
                                    picking_position.original_erp_position_number, prod.allowed_qty_deviation
                                    FROM document_position dp  
                                    OUTER APPLY (
                                        SELECT MAX(idt) as max_idt
                                        FROM document_position_detail WHERE document_position_detail.id_document_position = dp.id
                                    ) dpd   
                                    LEFT JOIN product prod ON dp.id_product = prod.id  
                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id  
                                    LEFT JOIN v_document_position_location_details v_ld ON v_ld.id_document_position = dp.id 
                                    LEFT JOIN location lf on v_ld.id_location_details_from = lf.id 
                                    LEFT JOIN location lt on v_ld.id_location_details_to = lt.id 
                                    LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default 
                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1 
                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2 
                                    LEFT JOIN picking_position On picking_position.id = dp.id_picking_position
                                    WHERE id_document_head = @id_document_head  " + 
                                    (product_id_dummy != -1 ? " AND dp.id_product = @id_product " : "") + @" ORDER BY id, id_picking_position ASC ";

            // Clearing drops the @id of the root lookup before the parameters of this query are
            // added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            if (product_id_dummy != -1)
            {
                command.Parameters.AddWithValue("@id_product", product_id_dummy);
            }
            // Limits the barcode join to barcodes flagged as default. A product with more than one
            // matching barcode row would repeat its positions through the LEFT JOIN.
            command.Parameters.AddWithValue("@is_default", (int)DefaultStatus.Yes);

            DataTable myDataTable1 = new DataTable();

            using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
            {
                sqlDataAdapter.Fill(myDataTable1);
            }
            #endregion

            #region 2. KOM
            //vrne vse pozicije komisioniranja povezane na document_head <id_document_head>

            command.CommandText = $@"SELECT * FROM 
                                    ( 
                                    SELECT CAST(NULL AS Integer) AS id, pp.id AS id_picking_position, phl.id_document_head as id_document_head, pp.id_product, CONVERT(DECIMAL(18,4), '0') AS sum_amount, ppd.expected_amount, prod.code product_code, prod.name product_name, pt.id product_type_id, pt.short_code product_type_short_code, prod.id_status product_id_status, 
                                    ph.id_status, 
                                    0 as Orphan, 
                                    0 as Fixed, -- //Pozicije povezanega komisionskega dokumenta nimajo fiksne lokacije na dokumentu, ampak se lahko dinamično spreminjajo, dokler ni izpolnjena delno ali v celoti (glej polje fixed v zgornjem SQL
                                    CAST(NULL AS Integer) AS position_from_weight, 
                                    CAST(NULL AS Integer) AS position_to_weight, 
                                    pdl.id_location AS id_location_default, -- //Default lokacija izdelka iz tabele product_default_location
                                    CAST(NULL AS Integer) AS id_location_to_default, 
                                    dbo.quanevel_f_get_best_location_by_weight(pp.id_product, @id_location_root) AS id_location_weight, -- //Najbolj ugodna lokacija izdelka glede na utež
                                    dbo.quanevel_f_get_best_fefo_location_for_product(pp.id_product, NULL, @id_location_root) as id_location_fefo,-- //Najboljša lokacija izdelka izračunana po FEFO metodi (za izdelke tipa K)
                                    pp.note, pp.internal_note, 
                                    ph.erp_head as picking_head, 
                                    ph.id as id_picking_head, 
                                    CAST(NULL AS decimal(38,4)) as orders_product_sum_expected_amount, 
                                    CAST(NULL AS decimal(38,4)) as orders_product_sum_realised_amount, 
                                    product_default_barcode.barcode as product_default_barcode, 
                                    prod.amount_in_pack as product_amount_in_pack_1, prod.amount_in_pack_2 as product_amount_in_pack_2,
                                    product_category.name product_category_1_name, product_category_2.name product_category_2_name, 
                                    prod.comparison_code product_comparison_code,
                                    location_from.name location_from_name, location_to.name location_to_name, location_from.id location_from_id, location_to.id location_to_id,
                                    warehouse_from.id source_warehouse_id, warehouse_from.name source_warehouse_name, location_from.id source_location_id, 
                                    location_from.name source_location_name, ps.serial,
                                    ppd.id_location_to as detail_id_location_to, dpd.max_idt document_position_detail_idt,
                                    prod.id_bookkeeping_type as product_id_bookkeeping_type, prod.allowed_qty_deviation,
                                    CASE WHEN (ppd.id_product_serial IS NOT NULL) THEN 1 ELSE 0 END contains_delegated_details, pp.id_original_product, pp.original_amount, pp.original_erp_position_number                            
                                    FROM picking_head_link phl                                     
                                    JOIN picking_head ph ON ph.id = phl.id_picking_head 
                                    JOIN picking_position pp ON pp.id_picking_head = ph.id 
                                    JOIN product prod ON pp.id_product = prod.id  
                                    LEFT JOIN document_position dp ON dp.id_picking_position = pp.id AND dp.id_document_head = phl.id_document_head
                                    OUTER APPLY (
                                        SELECT MAX(idt) as max_idt
                                        FROM document_position_detail WHERE document_position_detail.id_document_position = dp.id
                                    ) dpd   
                                    LEFT JOIN product_default_location pdl on pdl.id_product = prod.id AND id_location_root = @id_location_root -- //Kombinacija id_product in id_location_root je unikatna, tako da tukaj ni možno dobiti več kot eno vrstico
                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id  
                                    LEFT JOIN v_picking_position_expected_amount v_pp on v_pp.id_picking_position = pp.id 
                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id AND product_default_barcode.is_default = @is_default 
                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1 
                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2 
                                    LEFT JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id 
                                    LEFT JOIN product_serial ps ON ps.id = ppd.id_product_serial
                                    LEFT JOIN location location_from ON location_from.id = ppd.id_location_from
                                    LEFT JOIN location warehouse_from ON location_from.id_location_root = warehouse_from.id
                                    LEFT JOIN location location_to ON location_to.id = ppd.id_location_to
                                    WHERE phl.id_document_head = @id_document_head " +
            (product_id_dummy != -1 ? " AND pp.id_product = @id_product " : "") + @" 
                                    AND ( prod.id_bookkeeping_type = @id_bookkeeping_type OR (prod.id_bookkeeping_type = @id_bookkeeping_type_service AND prod.visible_on_terminal = 1))
                                    AND v_pp.expected_amount IS NOT NULL -- //S tem pogojem odstranimo 'nesmiselne komisione', ki nimajo podane količine ali pa je ta 0
                                    AND v_pp.expected_amount != 0
                                    ) AS A 
                                    CROSS APPLY (SELECT dbo.quanevel_f_get_location_weight(a.id_location_default) as weight_default) B -- //tukaj pridobim utež default lokacije na katero navigiramo uporabnika (po tem ključu sortiramo obodno pot)
                                    CROSS APPLY (SELECT dbo.quanevel_f_get_location_weight(a.id_location_fefo) as weight_fefo) C -- //tukaj pridobim utež FEFO lokacije na katero navigiramo uporabnika (po tem ključu sortiramo obodno pot)
                                    CROSS APPLY (SELECT dbo.quanevel_f_get_location_weight(a.id_location_weight) as weight_least_weight) D ";

            // Second query: one row per picking_position_detail of every picking position linked
            // to the head, or a single row with null detail fields when a position has no detail.
            // Each row starts with id NULL and sum_amount 0. Only storable products, and service
            // products visible on the terminal, are kept, and only when the expected amount from
            // the view is non-null and non-zero. The CROSS APPLY blocks add location weights for
            // the default, FEFO and best-weight locations.
            command.Parameters.Clear();
            // May be -1 when the root lookup found nothing; it is passed through as is.
            command.Parameters.AddWithValue("@id_location_root", id_location_root);
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            if (product_id_dummy != -1)
            {
                command.Parameters.AddWithValue("@id_product", product_id_dummy);
            }
            // These two bookkeeping types feed the product filter: storable products always pass,
            // and service products pass only when visible_on_terminal is 1.
            command.Parameters.AddWithValue("@id_bookkeeping_type", (int)BookkeepingType.Storable);
            command.Parameters.AddWithValue("@id_bookkeeping_type_service", (int)BookkeepingType.Service);
            command.Parameters.AddWithValue("@is_default", (int)DefaultStatus.Yes);

            DataTable myDataTable2 = new DataTable();

            using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
            {
                sqlDataAdapter.Fill(myDataTable2);
            }
            #endregion




            #region ----------POGOJ ZA IZKLJUČITEV IZDELKOV, KI SO ŽE ENKRAT NAŠTELANI - 1.del----------

            // For each picking row, moves the realised data of its document positions onto it and
            // removes those document rows from the first table. What remains there afterwards are
            // document positions with no picking row, which Merge then appends to the second
            // table, dropping columns the second table lacks.
            foreach (DataRow row in myDataTable2.Rows)
            //Pozicije iz dokumenta postavimo iz ORDER_POSITION "nad" rezultat po izdelkih iz odpirnega lista
            {
                // ToArray materialises the matches before Rows.Remove runs, so removing rows
                // doesn't disturb the enumeration. Document rows with a null id_picking_position
                // never match. Once the first detail row of a picking position has taken its
                // document rows, later detail rows of the same position find nothing and keep id
                // NULL and sum_amount 0.
                foreach (DataRow myRow in myDataTable1.Rows.Cast<DataRow>().Where(myRow => myRow.Field<int?>("id_picking_position") is not null && (int)myRow["id_picking_position"] == (int)row["id_picking_position"]).ToArray())
                { //dodam rezultat OSNOVNIH POZICIJ 
                    // A document position with no realised amount counts as 0. If several document
                    // rows match one picking row, each overwrites these columns and the last one
                    // wins.
                    row["sum_amount"] = (myRow["sum_amount"] == DBNull.Value ? 0 : Convert.ToDecimal(myRow["sum_amount"]));
                    // Copying the document position id marks this picking row as matched, which
                    // later decides whether its expected_amount counts in the expected total.
                    row["id"] = myRow["id"];
                    row["Fixed"] = myRow["Fixed"];
                    row["position_from_weight"] = myRow["position_from_weight"];
                    row["position_to_weight"] = myRow["position_to_weight"];

                    decimal? sum_value = (row["sum_amount"] == DBNull.Value ? 0 : Convert.ToDecimal(row["sum_amount"]));

                    // The source location and weight are taken from the document only once
                    // something has been realised. Otherwise the row keeps the default location
                    // and weight from the picking query. Example: a document sum of 5 copies the
                    // location; a sum of 0 keeps the picking default.
                    if (sum_value > 0)
                    {
                        row["id_location_default"] = myRow["id_location_default"];
                        row["weight_default"] = myRow["weight_default"];
                    }

                    //izprazni tabelo orders v kateri so pozicije glede na obhodno pot
                    myDataTable1.Rows.Remove(myRow);
                    // ostane nam tabela foul v kateri so pozicije, ki niso v obodni poti
                }
            }



            //v tabeli foul so pozicije, ki jih ni bilo v obhodni poti:
            //cilj je, da jih dodam v tabelo orders
            myDataTable2.Merge(myDataTable1, true, MissingSchemaAction.Ignore);

            #endregion

            #region Adding document positions

            // Sestavimo stolpca orders_product_sum_expected_amount in orders_product_sum_realised_amount

            // dictionary: ključ tuple in vrednost je decimal
            Dictionary<Tuple<int, int>, decimal> product_sum_dictionary = new Dictionary<Tuple<int, int>, decimal>();
            // Both dictionaries are keyed by (product id, picking position id) and cache the
            // totals, so each key is summed over the whole table once and then reused for every
            // later row with that key.
            Dictionary<Tuple<int, int>, decimal> product_realised_dictionary = new Dictionary<Tuple<int, int>, decimal>();


            // Runs over the merged table. Document rows appended from the first query have no
            // id_picking_head, so they add nothing to either total, but they still receive totals
            // when their product and picking position are set.
            foreach (DataRow row in myDataTable2.Rows)
            {
                // Rows without a product or a picking position are skipped and keep NULL in both
                // orders_* columns.
                if (myDataTable2.Columns.Contains("orders_product_sum_expected_amount")
                    && row["id_product"] != DBNull.Value
                    && row["id_picking_position"] != DBNull.Value)
                {
                    // The expected and realised dictionaries are always filled together below, so
                    // a hit in one means the other holds the same key.
                    if (product_sum_dictionary.ContainsKey(new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])))
                    {
                        row["orders_product_sum_expected_amount"] = product_sum_dictionary[new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];

                        row["orders_product_sum_realised_amount"] = product_realised_dictionary[new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                    }
                    else
                    {
                        // Only rows matched to a document position (id set) that came from the
                        // picking query (id_picking_head set) and have an expected amount count
                        // here. Example for key (3, 7): a matched row with expected 10 and an
                        // unmatched detail row with expected 6 give 10.
                        decimal? sum =
                                        myDataTable2.AsEnumerable()
                                         .Sum(r => r.Field<int>("id_product").Equals((int)row["id_product"])
                                             && r["id_picking_position"] != DBNull.Value
                                             && r["id"] != DBNull.Value
                                             && r.Field<int>("id_picking_position").Equals((int)row["id_picking_position"])
                                             && r["id_picking_head"] != DBNull.Value
                                             && r.Field<decimal?>("expected_amount").HasValue
                                             ? r.Field<decimal?>("expected_amount")
                                             : 0);

                        // The sum of nullable decimals skips nulls and yields 0 when nothing
                        // qualifies, so a key with no matched rows is stored as 0.
                        product_sum_dictionary.Add(new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"]), Convert.ToDecimal(sum));

                        row["orders_product_sum_expected_amount"] = product_sum_dictionary[new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];

                        // Unlike the expected total, this does not require a document position id.
                        // Unmatched picking rows still take part, but they carry sum_amount 0. In
                        // the example of key (3, 7), a realised 4 on the matched row and 0 on the
                        // other give 4.
                        decimal? sumRealised =
                                        myDataTable2.AsEnumerable()
                                         .Sum(r => r.Field<int>("id_product").Equals((int)row["id_product"])
                                             && r["id_picking_position"] != DBNull.Value
                                             && r.Field<int>("id_picking_position").Equals((int)row["id_picking_position"])
                                             && r["id_picking_head"] != DBNull.Value
                                             && r.Field<decimal?>("sum_amount").HasValue
                                             ? r.Field<decimal?>("sum_amount")
                                             : 0);

                        product_realised_dictionary.Add(new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"]), Convert.ToDecimal(sumRealised));

                        row["orders_product_sum_realised_amount"] = product_realised_dictionary[new Tuple<int, int>((int)row["id_product"], (int)row["id_picking_position"])];
                    }
                }
            }
            #endregion

            #region Izlet iz SqlConnection
            // The result holds the picking rows first, in no order set by the second query,
            // followed by the document rows that no picking row claimed.
            return myDataTable2;

            #endregion
        }

        /// <summary>
        /// Returns at most limitHistory joined rows for document positions of the head that already
        /// have a document_position_detail, newest detail idt first. Because picking position
        /// details are joined in, one position can yield several rows, and each of them counts
        /// against the limit.
        /// </summary>
        public DataTable getPickingPositionsReceiveHistoryOnly(SqlCommand command, int? product_id, int id_document_head, int limitHistory = 5)
        {
            #region Izlet iz SqlConnection
            int product_id_dummy = -1;
            
            if (product_id is not null)
            {
                product_id_dummy = product_id.Value;
            }
            
            #region Get location ROOT 
            int id_location_root = -1;

            command.Parameters.Clear();
            command.CommandText = "SELECT dbo.quanevel_f_get_location_root(COALESCE(id_location_to, id_location_from)) as root_location from document_head where id = @id";
            command.Parameters.AddWithValue("@id", id_document_head);

            object result = command.ExecuteScalar();

            if (result != null && result != DBNull.Value)
                id_location_root = Convert.ToInt32(result);
            #endregion

            // limitHistory is an int, so only a number is placed inside TOP. Every row gets Orphan
            // 0 and Fixed 1. The CROSS APPLY with MAX always yields one row, and the outer WHERE
            // removes positions whose MAX(idt) is NULL because they have no details.
            command.CommandText = $@"SELECT TOP ({limitHistory}) *
                                        FROM (
	                                       SELECT dp.id
		                                    ,dp.id_document_head
		                                    ,prod.code product_code
		                                    ,prod.name product_name
		                                    ,pt.id product_type_id
		                                    ,pt.short_code product_type_short_code
		                                    ,prod.id_status product_id_status
		                                    ,dp.id_product
		                                    ,v_dp.sum_amount
		                                    ,dp.id_picking_position
		                                    ,0 AS Orphan
		                                    ,1 AS Fixed
		                                    ,dp.id_status
		                                    ,COALESCE(v_ld.id_location_details_from, v_ld.id_location_details_to) AS id_location_default
		                                    ,CAST(NULL AS INTEGER) AS id_location_to_default
		                                    ,dbo.quanevel_f_get_location_weight(COALESCE(v_ld.id_location_details_from, v_ld.id_location_details_to)) AS weight_default
		                                    ,lf.Weight AS position_from_weight
		                                    ,lt.Weight AS position_to_weight
		                                    ,product_default_barcode.barcode AS product_default_barcode
                                            ,prod.amount_in_pack product_amount_in_pack_1, prod.amount_in_pack_2 product_amount_in_pack_2
		                                    ,product_category.name product_category_1_name
		                                    ,product_category_2.name product_category_2_name
		                                    ,prod.comparison_code product_comparison_code
		                                    ,ppd.expected_amount
		                                    ,ph.erp_head AS picking_head
		                                    ,pp.note
		                                    ,pp.internal_note
		                                    ,location_from.name location_from_name
		                                    ,location_to.name location_to_name
		                                    ,location_from.id location_from_id
		                                    ,location_to.id location_to_id
		                                    ,warehouse_from.id source_warehouse_id
		                                    ,warehouse_from.name source_warehouse_name
		                                    ,location_from.id source_location_id
		                                    ,location_from.name source_location_name
		                                    ,ppd.id_location_to AS detail_id_location_to, ps.serial
                                            ,prod.id_bookkeeping_type AS product_id_bookkeeping_type 
                                            ,pp.id_original_product, pp.original_amount, pp.original_erp_position_number
                                            ,CASE WHEN (ppd.id_product_serial IS NOT NULL) THEN 1 ELSE 0 END contains_delegated_details                                    	                                    
                                        FROM document_position dp
	                                    LEFT JOIN product prod ON dp.id_product = prod.id
	                                    LEFT JOIN product_type pt ON prod.id_product_type = pt.id
	                                    LEFT JOIN v_document_position_location_details v_ld ON v_ld.id_document_position = dp.id
	                                    LEFT JOIN location lf ON v_ld.id_location_details_from = lf.id
	                                    LEFT JOIN location lt ON v_ld.id_location_details_to = lt.id
	                                    LEFT JOIN product_barcode product_default_barcode ON product_default_barcode.id_product = prod.id
		                                    AND product_default_barcode.is_default = @is_default
	                                    LEFT JOIN product_category ON product_category.id = prod.id_product_category_1
	                                    LEFT JOIN product_category product_category_2 ON product_category_2.id = prod.id_product_category_2
	                                    LEFT JOIN picking_position pp ON dp.id_picking_position = pp.id
	                                    LEFT JOIN picking_head ph ON pp.id_picking_head = ph.id
	                                    LEFT JOIN picking_position_detail ppd ON ppd.id_picking_position = pp.id 
                                        LEFT JOIN product_serial ps ON ps.id = ppd.id_product_serial
	                                    LEFT JOIN location location_from ON location_from.id = ppd.id_location_from
	                                    LEFT JOIN location warehouse_from ON location_from.id_location_root = warehouse_from.id
	                                    LEFT JOIN location location_to ON location_to.id = ppd.id_location_to
										LEFT JOIN v_document_position_sum_amount v_dp on v_dp.id_document_position = dp.id 
                                        WHERE id_document_head = @id_document_head
                                        ) AS A
                                    CROSS APPLY (SELECT MAX(idt) AS document_position_detail_idt FROM document_position_detail WHERE document_position_detail.id_document_position = A.id ) B
                                    WHERE B.document_position_detail_idt IS NOT NULL                                    
                                    ORDER BY B.document_position_detail_idt DESC";
            // Cleared so the @id of the root lookup is not sent with this query.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            command.Parameters.AddWithValue("@is_default", (int)DefaultStatus.Yes);

            DataTable myDataTable1 = new DataTable();

            using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(command))
            {
                sqlDataAdapter.Fill(myDataTable1);
            }
            #endregion

            #region Izlet iz SqlConnection            
            // Unlike getPickingPositionsReceive, no orders_* totals or picking-row merge are
            // computed here; the table is returned as the query produced it.
            return myDataTable1;
            #endregion
        }
    }

}
