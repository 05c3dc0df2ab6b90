/*
 * Reads hard reservations with one SELECT over picking_position_detail joined to its position,
 * order head, product, source location and customer. The WHERE clause always holds the reservation
 * test, and each non-empty filter adds an AND condition with its own parameter. A row limit adds
 * TOP. The caller's command is reused: its parameters are cleared, its text is replaced, and a
 * reader maps each row to one HardReservations entry. The command's connection must already be
 * open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Manager.DatabaseClasses
{
    /// <summary>
    /// Hard reservations: picking order lines whose details reserve stock (picking_position_detail
    /// with a hard_reservation above 0), with their order head and product.
    /// </summary>
    public class DbCommHardReservations
    {
        /// <summary>
        /// Empty or null filters are ignored: productCode matches part of the product code,
        /// warehouseId the order's source warehouse, and numberOfRows limits the rows. Newest orders
        /// come first. Returns an empty list when nothing matches.
        /// </summary>
        public List<HardReservations> GetHardReservations(string productCode, string warehouseId, string numberOfRows, SqlCommand command)
        {
            List<HardReservations> retVal = new List<HardReservations>();
            List<string> queryConditions = new List<string>();

            // The command comes from the caller and may still carry parameters from an earlier
            // query. Without clearing them, adding @product_code again would fail as a duplicate
            // parameter name.
            command.Parameters.Clear();

            // This condition is always present, so the WHERE clause is never empty. It admits only
            // details that reserve stock: above 0, so never null or zero.
            queryConditions.Add(" picking_position_detail.hard_reservation > 0 ");

            if (!string.IsNullOrEmpty(productCode))
            {
                queryConditions.Add(" product.code LIKE @product_code ");
                // The code is wrapped in wildcards, so AB becomes %AB% and matches XAB1. A % or _
                // typed in productCode also acts as a wildcard.
                command.Parameters.AddWithValue("@product_code", string.Format("%{0}%", productCode));
            }
            if (!string.IsNullOrEmpty(warehouseId))
            {
                queryConditions.Add(" picking_head.id_location_from = @warehouse_id ");
                // The id is converted before any query runs. "7" becomes 7, while text that is not
                // a whole number throws FormatException and nothing is sent.
                command.Parameters.AddWithValue("@warehouse_id", Convert.ToInt32(warehouseId));
            }

            string top = "";
            if (!string.IsNullOrEmpty(numberOfRows))
            {
                // TOP needs parentheses to take a parameter. "50" keeps the first 50 rows in ORDER
                // BY order, "0" returns none, and SQL Server rejects a negative value.
                top = " TOP (@number_of_rows) ";
                command.Parameters.AddWithValue("@number_of_rows", Convert.ToInt32(numberOfRows));
            }

            // Inner joins drop details whose position, head or product is missing. The left joins
            // keep orders with no location or customer, whose names then come back null. The
            // aliases give the reader distinct names, because location, customer and product each
            // have a name column. With both filters, the WHERE reads: hard_reservation > 0 AND
            // product.code LIKE @product_code AND id_location_from = @warehouse_id.
            command.CommandText = "SELECT " + top + " picking_head.id AS id_picking_head, picking_head.erp_head, picking_head.id_location_from, picking_head.id_customer, " +
                                  "picking_position_detail.hard_reservation, picking_head.erp_insert_date, picking_head.insert_date, picking_head.days_for_payment, " +
                                  "picking_head.note, picking_head.internal_note, picking_head.contact_person, picking_head.contact_person_payer, " +
                                  "picking_head.expected_delivery_date, picking_head.payment_sum_amount, picking_position.erp_position_number, " +
                                  "picking_position_detail.expected_amount, picking_position_detail.available_amount, picking_position_detail.processed_amount, " +
                                  "picking_position_detail.ordered_amount, product.code, product.amount_in_pack, product.amount_in_pack_2, product.name, " +
                                  "product.description, product.fragile, product.supplier_erp_code, location.name AS location_name, customer.name AS customer_name " +
                                  "FROM picking_position_detail " +
                                  "JOIN picking_position ON picking_position.id = picking_position_detail.id_picking_position " +
                                  "JOIN picking_head ON picking_head.id = picking_position.id_picking_head " +
                                  "JOIN product ON product.id = picking_position.id_product " +
                                  "LEFT JOIN location ON location.id = picking_head.id_location_from " +
                                  "LEFT JOIN customer ON customer.id = picking_head.id_customer " +
                                  "WHERE " + string.Join(" AND ", queryConditions) +
                                  " ORDER BY picking_head.insert_date DESC, picking_position.erp_position_number";

            // Only the reader is disposed here; the command and its connection stay with the
            // caller. There is one row per reserving detail, so a position with two such details
            // yields two entries that repeat the head and product fields.
            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Nullable columns such as the left-joined ids use the nullable helpers.
                    // amount_in_pack, amount_in_pack_2 and fragile pass 0 as a third argument to
                    // the int helper.
                    retVal.Add(new HardReservations
                    {
                        Id_picking_head = DbCommHelper.GetIntFromReader(reader, "id_picking_head"),
                        Erp_head = DbCommHelper.GetStringFromReader(reader, "erp_head"),
                        Id_location_from = DbCommHelper.GetIntNullableFromReader(reader, "id_location_from"),
                        Id_customer = DbCommHelper.GetIntNullableFromReader(reader, "id_customer"),
                        Hard_reservation = DbCommHelper.GetDecimalNullableFromReader(reader, "hard_reservation"),
                        Erp_insert_date = DbCommHelper.GetDateTimeFromReader(reader, "erp_insert_date"),
                        Insert_date = DbCommHelper.GetDateTimeFromReader(reader, "insert_date"),
                        Days_for_payment = DbCommHelper.GetIntNullableFromReader(reader, "days_for_payment"),
                        Note = DbCommHelper.GetStringFromReader(reader, "note"),
                        Internal_note = DbCommHelper.GetStringFromReader(reader, "internal_note"),
                        Contact_person = DbCommHelper.GetStringFromReader(reader, "contact_person"),
                        Contact_person_payer = DbCommHelper.GetStringFromReader(reader, "contact_person_payer"),
                        Expected_delivery_date = DbCommHelper.GetDateTimeNullableFromReader(reader, "expected_delivery_date"),
                        Payment_sum_amount = DbCommHelper.GetDecimalNullableFromReader(reader, "payment_sum_amount"),
                        Erp_position_number = DbCommHelper.GetIntFromReader(reader, "erp_position_number"),
                        Expected_amount = DbCommHelper.GetIntNullableFromReader(reader, "expected_amount"),
                        Available_amount = DbCommHelper.GetIntNullableFromReader(reader, "available_amount"),
                        Processed_amount = DbCommHelper.GetIntNullableFromReader(reader, "processed_amount"),
                        Ordered_amount = DbCommHelper.GetIntNullableFromReader(reader, "ordered_amount"),
                        Code = DbCommHelper.GetStringFromReader(reader, "code"),
                        Amount_in_pack = DbCommHelper.GetIntFromReader(reader, "amount_in_pack", 0),
                        Amount_in_pack_2 = DbCommHelper.GetIntFromReader(reader, "amount_in_pack_2", 0),
                        Name = DbCommHelper.GetStringFromReader(reader, "name"),
                        Description = DbCommHelper.GetStringFromReader(reader, "description"),
                        Fragile = DbCommHelper.GetIntFromReader(reader, "fragile", 0),
                        Supplier_erp_code = DbCommHelper.GetStringFromReader(reader, "supplier_erp_code"),
                        Location_name = DbCommHelper.GetStringFromReader(reader, "location_name"),
                        Customer_name = DbCommHelper.GetStringFromReader(reader, "customer_name")
                    });
                }
            }

            // This is an empty list, not null, when no row matches.
            return retVal;
        }
    }
}
