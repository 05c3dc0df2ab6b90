/*
 * Writes batches of picking confirmations, partial-allowance flags and available amounts into the
 * live picking tables in two steps. Each method first bulk-copies the caller's DataTable into a
 * staging table inside the caller's transaction, with every row tagged by the batch number idt. It
 * then runs one UPDATE or SELECT that joins the staging rows of that idt back to the live table.
 * The command is expected to be enlisted in the same transaction, because these methods never set
 * command.Transaction. Staged rows are not deleted here, so the idt filter is what keeps older
 * batches out of each statement.
 */
using WMS.WebService.SupportClasses;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Http;
//using WMS.WebService.Manager.Services;
//using WMS.WebService.ErpConnector;
using System.Collections.Generic;
using WMS.Domain.Manager;
//using WMS.Domain.ERPConnectors;
using WMS.Domain.Android.Response;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.Domain.Manager.Internal;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommPickingOrdersAvailableStock
    {
        /// <summary>
        /// The DataTable must carry columns named id_picking_head, allow_partial, confirmed and
        /// idt, because the mappings are by name. allow_partial is staged, but only confirmed is
        /// copied onto picking_head.
        /// </summary>
        public void UpdatePickingHead(DataTable pickingHeadTable, SqlConnection connection, SqlCommand command, SqlTransaction transaction, long idt)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
            {
                bulkCopy.ColumnMappings.Add("id_picking_head", "id_picking_head");
                bulkCopy.ColumnMappings.Add("allow_partial", "allow_partial");
                bulkCopy.ColumnMappings.Add("confirmed", "confirmed");
                bulkCopy.ColumnMappings.Add("idt", "idt");

                bulkCopy.DestinationTableName = "picking_head_confirmed";
                bulkCopy.WriteToServer(pickingHeadTable);
            }

            // The join on idt limits the update to rows staged by this call. A picking head with
            // no staged row keeps its current confirmed value.
            command.CommandText = " UPDATE picking_head " +
                " SET picking_head.confirmed = picking_head_confirmed.confirmed " +
                " FROM picking_head_confirmed " +
                " WHERE picking_head_confirmed.id_picking_head = picking_head.id" +
                " AND picking_head_confirmed.idt = @idt ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idt", idt);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// The table passed in holds position rows and must carry id_picking_position,
        /// allow_partial, confirmed and idt. Unlike the head update, both allow_partial and
        /// confirmed are copied to the live rows.
        /// </summary>
        public void UpdatePickingPosition(DataTable pickingHeadTable, SqlConnection connection, SqlCommand command, SqlTransaction transaction, long idt)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
            {
                bulkCopy.ColumnMappings.Add("id_picking_position", "id_picking_position");
                bulkCopy.ColumnMappings.Add("allow_partial", "allow_partial");
                bulkCopy.ColumnMappings.Add("confirmed", "confirmed");
                bulkCopy.ColumnMappings.Add("idt", "idt");

                bulkCopy.DestinationTableName = "picking_position_confirmed";
                bulkCopy.WriteToServer(pickingHeadTable);
            }

            command.CommandText = " UPDATE picking_position " +
                " SET picking_position.allow_partial = picking_position_confirmed.allow_partial, picking_position.confirmed = picking_position_confirmed.confirmed " +
                " FROM picking_position_confirmed " +
                " WHERE picking_position_confirmed.id_picking_position = picking_position.id" +
                " AND picking_position_confirmed.idt = @idt ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idt", idt);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Stages per-detail available amounts keyed by id_picking_position_detail and overwrites
        /// available_amount on the matching detail rows of this batch only.
        /// </summary>
        public void UpdatePickingDetails(DataTable pickingHeadTable, SqlConnection connection, SqlCommand command, SqlTransaction transaction, long idt)
        {
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
            {
                bulkCopy.ColumnMappings.Add("id_picking_position_detail", "id_picking_position_detail");
                bulkCopy.ColumnMappings.Add("available_amount", "available_amount");
                bulkCopy.ColumnMappings.Add("idt", "idt");

                bulkCopy.DestinationTableName = "picking_position_detail_available_amount";
                bulkCopy.WriteToServer(pickingHeadTable);
            }

            command.CommandText = " UPDATE picking_position_detail " +
                " SET picking_position_detail.available_amount = picking_position_detail_available_amount.available_amount " +
                " FROM picking_position_detail_available_amount " +
                " WHERE picking_position_detail_available_amount.id_picking_position_detail = picking_position_detail.id" +
                " AND picking_position_detail_available_amount.idt = @idt ";

            command.Parameters.Clear();
            command.Parameters.AddWithValue("@idt", idt);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Stages head confirmations into their own label staging table and selects the heads that
        /// should get an automatically printed label. It returns null rather than an empty list
        /// when no head qualifies, so callers must check for null.
        /// </summary>
        internal List<PrintLabel> GetLabelsForAutomaticPrint(DataTable pickingHeadTable, int? id_default_printer, SqlConnection connection, SqlCommand command, SqlTransaction transaction, long idt)
        {
            List<PrintLabel> pickingHeadLabels = null;
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
            {
                bulkCopy.ColumnMappings.Add("id_picking_head", "id_picking_head");
                bulkCopy.ColumnMappings.Add("allow_partial", "allow_partial");
                bulkCopy.ColumnMappings.Add("confirmed", "confirmed");
                bulkCopy.ColumnMappings.Add("idt", "idt");

                bulkCopy.DestinationTableName = "picking_head_confirmed_label";
                bulkCopy.WriteToServer(pickingHeadTable);
            }

            // A head qualifies only if it is staged as confirmed in this batch and its
            // package-preparation date is unset or already past by the server clock. It also needs
            // at least one confirmed position whose own preparation date is unset or past, and no
            // print_label row may exist for it yet. That last rule stops a head from being
            // labelled twice across calls.
            command.CommandText =
                $@"SELECT ph.id AS {DbColumns.PickingHead.id_picking_head}, ph.erp_head
                                    FROM picking_head_confirmed_label phcl
                                    INNER JOIN picking_head ph ON ph.id = phcl.id_picking_head
                                    WHERE 
                                        phcl.confirmed = @confirmed
                                        AND phcl.idt = @idt
                                        AND (
                                            ph.prepare_package_date IS NULL 
                                            OR ph.prepare_package_date < GETDATE()
                                            )
                                        AND EXISTS (
                                                SELECT 1
                                                FROM {DbTables.PickingPosition} pp
                                                WHERE pp.{DbColumns.PickingPosition.id_picking_head} = ph.id
                                                  AND (
                                                      pp.{DbColumns.PickingPosition.prepare_package_date_position} IS NULL 
                                                      OR pp.{DbColumns.PickingPosition.prepare_package_date_position} < GETDATE()
                                                  )
                                                  AND pp.{DbColumns.PickingPosition.confirmed} = @confirmed
                                            )
                                        AND NOT EXISTS (
                                            SELECT 1
                                            FROM {DbTables.PrintLabel} pl
                                            WHERE pl.{DbColumns.PrintLabel.id_picking_head} = ph.id
                                        )
                                    ORDER BY ph.erp_head ASC;";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@confirmed", 1);
            command.Parameters.AddWithValue("@idt", idt);

            using (SqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The list is created lazily on the first row, which is why an empty result
                    // stays null.
                    if (pickingHeadLabels == null) pickingHeadLabels = new List<PrintLabel>();

                    // Each qualifying head gets exactly one label on the caller's default printer,
                    // which may be null. The barcode is the head's erp_head value, and rows follow
                    // erp_head ascending order.
                    pickingHeadLabels.Add(new PrintLabel()
                    {
                        Id_picking_head = DbCommHelper.GetIntFromReader(reader, DbColumns.PrintLabel.id_picking_head, -1),
                        Label_amount = 1,
                        Id_printer = id_default_printer,
                        Barcode = DbCommHelper.GetStringFromReader(reader, DbColumns.PickingHead.erp_head)
                    });
                }
            }
            return pickingHeadLabels;
        }
    }
}
