/*
 * Reduces the stock in a DbStockSlice by hard reservations that other pickings still hold, and
 * reports what stays free per product. It returns an empty Result without touching the slice when
 * the slice is empty or the general setting turns the feature off. Otherwise it reads the source
 * location of the pickings linked to the document. It then fetches, in one query, the outstanding
 * reservation per product held by other pickings. It subtracts these amounts from the slice rows
 * in place and drops rows that reach zero. The caller's command is reused, and its parameters are
 * cleared before each query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.WebService.Android.DatabaseClasses;

namespace WMS.WebService.Android.BusinessLogic
{
    public static class HardReservationCapper
    {
        /// <summary>
        /// Maps a product id to the stock left in the slice after its reservation was subtracted.
        /// Only products with a positive reservation and at least one positive slice row get an
        /// entry.
        /// </summary>
        public sealed class Result
        {
            public Dictionary<int, decimal> ProductIdsWithReservationCap { get; } = new Dictionary<int, decimal>();
        }

        public static Result Apply(SqlCommand command,
            int id_document_head,
            DbStockSlice slice,
            int? productId = null)
        {
            var result = new Result();

            // This return happens before any database call, so an empty slice costs no round trip.
            if (slice == null || slice.Stock == null || slice.Stock.Count == 0) return result;

            command.Parameters.Clear();
            command.CommandText = "SELECT issue_picking_use_hard_reservations FROM general_setting";
            var gsValue = command.ExecuteScalar();
            // A missing row (null) or a NULL column counts as disabled.
            bool hardReservationsEnabled = gsValue != null && gsValue != DBNull.Value && Convert.ToBoolean(gsValue);
            if (!hardReservationsEnabled) return result;

            command.Parameters.Clear();
            command.CommandText = @"
                SELECT ph.id_location_from
                FROM picking_head_link l WITH (NOLOCK)
                LEFT JOIN picking_head ph WITH (NOLOCK) ON ph.id = l.id_picking_head
                WHERE l.id_document_head = @id_document_head
                -- if multiple linked orders exist, they share the same root; take TOP 1
            ";
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            var id_location_from_obj = command.ExecuteScalar();
            // ExecuteScalar yields the first row's value. When there are no rows it is null, and
            // when the column is NULL it is DBNull; both end up as null, and the location filter
            // below is then left out.
            if (id_location_from_obj == DBNull.Value) id_location_from_obj = null;

            // Jedinou roundtrip stáhne per-produkt volné rezervace + sklad jejich zdrojového pickinku
            var productReservations = new DataTable();
            command.Parameters.Clear();
            // Each detail counts its reservation minus what document positions already took, never
            // below zero. For example, reservation 5 with 2 taken counts 3, and with 7 taken it
            // counts 0. Pickings linked to this document are excluded. Only products that appear
            // on those linked pickings are considered, and only positive totals are kept.
            command.CommandText = @"
                SELECT pp.id_product,
                       SUM(ppd.hard_reservation - 
                           (CASE 
                               WHEN ppd.hard_reservation - ISNULL(dpd.amount, 0) < 0 
                                    THEN ppd.hard_reservation 
                               ELSE ISNULL(dpd.amount, 0) 
                            END)) AS reserved_amount
                FROM picking_position_detail ppd WITH(NOLOCK)
                JOIN picking_position pp WITH(NOLOCK)       ON pp.id = ppd.id_picking_position
                JOIN picking_head ph WITH(NOLOCK)           ON ph.id = pp.id_picking_head
                LEFT JOIN (
                        SELECT id_picking_position_detail, SUM(amount) AS amount
                        FROM document_position_detail
                        GROUP BY id_picking_position_detail
                  ) dpd                                     ON dpd.id_picking_position_detail = ppd.id
                WHERE ph.id_status = 101
                  AND ppd.hard_reservation IS NOT NULL
                  AND ppd.hard_reservation > 0
                  AND ph.id NOT IN (
                        SELECT id_picking_head 
                        FROM picking_head_link WITH (NOLOCK)
                        WHERE id_document_head = @id_document_head
                  )
                  AND pp.id_product IN (
                        SELECT pp2.id_product
                        FROM picking_head_link l2 WITH (NOLOCK)
                        JOIN picking_position pp2 WITH (NOLOCK) ON pp2.id_picking_head = l2.id_picking_head
                        WHERE l2.id_document_head = @id_document_head
                  )
                  " + (id_location_from_obj != null ? "AND ph.id_location_from = @id_location_from " : "") + (productId.HasValue ? "AND pp.id_product = @product_id " : "") + @"
                GROUP BY pp.id_product
                HAVING SUM(ppd.hard_reservation - 
                           (CASE 
                               WHEN ppd.hard_reservation - ISNULL(dpd.amount, 0) < 0 
                                    THEN ppd.hard_reservation 
                               ELSE ISNULL(dpd.amount, 0) 
                            END)) > 0
            ";
            // Parameters are added under the same conditions that appended their SQL fragments, so
            // every placeholder has a value.
            command.Parameters.AddWithValue("@id_document_head", id_document_head);
            if (id_location_from_obj != null)
                command.Parameters.AddWithValue("@id_location_from", id_location_from_obj);
            if (productId.HasValue)
                command.Parameters.AddWithValue("@product_id", productId.Value);

            using (var adapter = new SqlDataAdapter(command)) { adapter.Fill(productReservations); }

            if (productReservations.Rows.Count == 0) return result;

            var reservedByProduct = new Dictionary<int, decimal>(productReservations.Rows.Count);
            foreach (DataRow row in productReservations.Rows)
            {
                int pid = Convert.ToInt32(row["id_product"]);
                decimal amt = Convert.ToDecimal(row["reserved_amount"]);
                // Non-positive totals are skipped so that they never produce a cap entry.
                if (amt > 0) reservedByProduct[pid] = amt;
            }
            if (reservedByProduct.Count == 0) return result;

            foreach (var kvp in reservedByProduct)
            {
                int pid = kvp.Key;
                decimal remaining = kvp.Value;

                // Rows are consumed in slice order, so earlier rows are emptied first.
                var rows = slice.Stock.Where(s => s.Id_Product == pid && s.Amount > 0).ToList();
                if (rows.Count == 0) continue;

                foreach (var s in rows)
                {
                    if (remaining <= 0) break;
                    // Takes the smaller of the row amount and the reservation still unmet. For
                    // example, rows of 4 and 6 against a reservation of 7 become 0 and 3.
                    decimal take = s.Amount <= remaining ? s.Amount : remaining;
                    if (take <= 0) continue;
                    s.Amount -= take;
                    remaining -= take;
                }

                // Voláno až po úpravě všech řádků pro počítání dostupného zdroje
                decimal freeInSource = slice.Stock.Where(s => s.Id_Product == pid)
                                                  .Sum(s => s.Amount);
                // This sums all of the product's rows after the reduction, which is 3 in the
                // example above.
                result.ProductIdsWithReservationCap[pid] = freeInSource;
            }

            // Odfiltrovávají se řádky s amount = 0 ze slicu
            slice.Stock.RemoveAll(s => s.Amount <= 0);

            return result;
        }
    }
}
