/*
 * Rebuilds the inventory grid's rows from the loaded inventory head's position list. Two grouping
 * check boxes decide how rows are collapsed. With both checked, rows merge per product. With only
 * the location box, they merge per product and serial across locations. With only the lot/serial
 * box, they merge per product and location across serials. With neither, the raw list is shown.
 * Counted quantities are summed and most other fields come from each group's first row. The result
 * either goes to the differences filter or is bound straight to the grid, and the ribbon row
 * counter is refreshed afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WMS.Domain;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    public partial class WarehouseInventory : XtraForm
    {
        /// <summary>
        /// Reads _inventoryHead and the three check box states, then writes
        /// gcInventoryDocument.DataSource or hands the rows to filterInventoryAmountDifferences. A
        /// changed check box or position list only shows in the grid after this runs again.
        /// </summary>
        private void groupInventoryPositions()
        {
            // With no head or no position list, nothing is rebound and the ribbon row count is not
            // refreshed, so the grid keeps whatever it showed before.
            if (_inventoryHead != null && _inventoryHead.InventoryPositionList != null)
            {
                // Both boxes checked gives the coarsest grouping, one row per Product_id. Example:
                // product 7 has serial A at L1 (amount 3), serial B at L1 (2) and serial A at L2
                // (4). These become a single row with Amount 3 + 2 + 4 = 9.
                if (ceGroupByLocation.Checked && ceGroupByLotOrSerial.Checked)
                {
                    // The query is deferred. The grouping runs when the filter or the grid
                    // enumerates it, reading InventoryPositionList as it is at that moment, and
                    // each enumeration repeats the work.
                    var groupedInventoryPositions =
                        from c in _inventoryHead.InventoryPositionList
                        group c by new { c.Product_id } into gcs
                        select new WMS.Domain.Manager.Internal.InventoryPosition
                        {
                            // Identifiers and descriptive fields come from the group's first row
                            // in list order, so Position_id, Location_id and Serial_id name just
                            // one of the merged rows. Amount, First_cycle_amount, Expected_amount
                            // and Warehouse_count are summed, while Sum_amount is copied from the
                            // first row. Serial data is blanked because a group may mix serials.
                            // Location, worker and head-number text is built from all rows by the
                            // helper methods, and History_note joins the rows' notes with no
                            // separator.
                            Position_id = gcs.First().Position_id,
                            Position_detail_id = gcs.First().Position_detail_id,
                            Sum_amount = gcs.First().Sum_amount,
                            Amount = gcs.Sum(s => s.Amount),
                            First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
                            Expected_amount = gcs.Sum(s => s.Expected_amount),
                            ProductCode = gcs.First().ProductCode,
                            ProductName = gcs.First().ProductName,
                            Product_id = gcs.First().Product_id,
                            Serial_id = gcs.First().Serial_id,
                            Serial = null,
                            SerialDueDate = null,
                            SerialLot = null,
                            LocationCode = getLocationCodes(gcs),
                            LocationName = getLocationNames(gcs),
                            Location_id = gcs.First().Location_id,
                            Worker_full_name = getWorkerNames(gcs),
                            Stock_id = gcs.First().Stock_id,
                            Product_default_barcode = gcs.First().Product_default_barcode,
                            Note = gcs.First().Note,
                            Warehouse_count = gcs.Sum(s => s.Warehouse_count),
                            History_note = String.Join("", gcs.Select(i => i.History_note)),
                            Is_amount_accepted = gcs.First().Is_amount_accepted,
                            Product_supplier_erp_code = gcs.First().Product_supplier_erp_code,
                            Search_name = gcs.First().Search_name,
                            Id_inventory_head = gcs.First().Id_inventory_head,
                            Inventory_head_wms_number = getInventoryHeadWmsNumbers(gcs),
                            Id_product_category_1 = gcs.First().Id_product_category_1,
                            Product_category_1_name = gcs.First().Product_category_1_name,
                            Id_product_category_2 = gcs.First().Id_product_category_2,
                            Product_category_2_name = gcs.First().Product_category_2_name,
                            Product_type_short_code = gcs.First().Product_type_short_code,
                            Product_type = gcs.First().Product_type,
                            Id_bookkeeping_type = gcs.First().Id_bookkeeping_type,
                            Int_value_custom = gcs.First().Int_value_custom,
                            Decimal_value_custom = gcs.First().Decimal_value_custom,
                            String_value_custom = gcs.First().String_value_custom,
                        };
                    // Every branch ends in the same switch, so the filter receives whichever
                    // sequence that branch produced rather than the raw list.
                    if (ceShowDifferencesOnly.Checked)
                    {
                        filterInventoryAmountDifferences(groupedInventoryPositions);
                    }
                    else
                    {
                        gcInventoryDocument.DataSource = groupedInventoryPositions;
                    }
                }
                else if (ceGroupByLocation.Checked)
                {
                    // Location box only: the key is Product_id plus Serial, so the same serial
                    // held at several locations becomes one row. The example above gives (7, A)
                    // with Amount 3 + 4 = 7 and (7, B) with 2. Grouping uses the Serial text, not
                    // Serial_id, and rows whose Serial is null share one group per product.
                    var groupedInventoryPositions =
                        from c in _inventoryHead.InventoryPositionList
                        group c by new { c.Product_id, c.Serial } into gcs
                        select new WMS.Domain.Manager.Internal.InventoryPosition
                        {
                            // Unlike the first branch, the serial, due date and lot are kept from
                            // the first row. Every row in the group shares that Serial, but
                            // SerialDueDate and SerialLot still reflect only the first row.
                            // Location and worker text is aggregated because the group can span
                            // several locations.
                            Position_id = gcs.First().Position_id,
                            Position_detail_id = gcs.First().Position_detail_id,
                            Sum_amount = gcs.First().Sum_amount,
                            Amount = gcs.Sum(s => s.Amount),
                            First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
                            Expected_amount = gcs.Sum(s => s.Expected_amount),
                            ProductCode = gcs.First().ProductCode,
                            ProductName = gcs.First().ProductName,
                            Product_id = gcs.First().Product_id,
                            Serial_id = gcs.First().Serial_id,
                            Serial = gcs.First().Serial,
                            SerialDueDate = gcs.First().SerialDueDate,
                            SerialLot = gcs.First().SerialLot,
                            LocationCode = getLocationCodes(gcs),
                            LocationName = getLocationNames(gcs),
                            Location_id = gcs.First().Location_id,
                            Worker_full_name = getWorkerNames(gcs),
                            Stock_id = gcs.First().Stock_id,
                            Product_default_barcode = gcs.First().Product_default_barcode,
                            Note = gcs.First().Note,
                            Warehouse_count = gcs.Sum(s => s.Warehouse_count),
                            History_note = String.Join("", gcs.Select(i => i.History_note)),
                            Is_amount_accepted = gcs.First().Is_amount_accepted,
                            Product_supplier_erp_code = gcs.First().Product_supplier_erp_code,
                            Search_name = gcs.First().Search_name,
                            Id_inventory_head = gcs.First().Id_inventory_head,
                            Inventory_head_wms_number = getInventoryHeadWmsNumbers(gcs),
                            Id_product_category_1 = gcs.First().Id_product_category_1,
                            Product_category_1_name = gcs.First().Product_category_1_name,
                            Id_product_category_2 = gcs.First().Id_product_category_2,
                            Product_category_2_name = gcs.First().Product_category_2_name,
                            Product_type_short_code = gcs.First().Product_type_short_code,
                            Product_type = gcs.First().Product_type,
                            Id_bookkeeping_type = gcs.First().Id_bookkeeping_type,
                            Int_value_custom = gcs.First().Int_value_custom,
                            Decimal_value_custom = gcs.First().Decimal_value_custom,
                            String_value_custom = gcs.First().String_value_custom,
                        };
                    if (ceShowDifferencesOnly.Checked)
                    {
                        filterInventoryAmountDifferences(groupedInventoryPositions);
                    }
                    else
                    {
                        gcInventoryDocument.DataSource = groupedInventoryPositions;
                    }
                }
                else if (ceGroupByLotOrSerial.Checked)
                {
                    // Lot/serial box only: the key is Product_id plus Location_id, merging the
                    // serials kept at one location. The example gives (7, L1) with Amount 3 + 2 =
                    // 5 and (7, L2) with 4.
                    var groupedInventoryPositions =
                        from c in _inventoryHead.InventoryPositionList
                        group c by new { c.Product_id, c.Location_id } into gcs
                        select new WMS.Domain.Manager.Internal.InventoryPosition
                        {
                            // Serial fields are blanked because a group can hold several serials.
                            // Location code and name are read from the first row rather than
                            // aggregated, which matches the whole group since Location_id is in
                            // the key. Worker_full_name and Inventory_head_wms_number show only
                            // the first row's value here, whereas the other two branches build
                            // them from all rows.
                            Position_id = gcs.First().Position_id,
                            Position_detail_id = gcs.First().Position_detail_id,
                            Sum_amount = gcs.First().Sum_amount,
                            Amount = gcs.Sum(s => s.Amount),
                            First_cycle_amount = gcs.Sum(s => s.First_cycle_amount),
                            Expected_amount = gcs.Sum(s => s.Expected_amount),
                            ProductCode = gcs.First().ProductCode,
                            ProductName = gcs.First().ProductName,
                            Product_id = gcs.First().Product_id,
                            Serial_id = gcs.First().Serial_id,
                            Serial = null,
                            SerialDueDate = null,
                            SerialLot = null,
                            LocationCode = gcs.First().LocationCode,
                            LocationName = gcs.First().LocationName,
                            Location_id = gcs.First().Location_id,
                            Worker_full_name = gcs.First().Worker_full_name,
                            Stock_id = gcs.First().Stock_id,
                            Product_default_barcode = gcs.First().Product_default_barcode,
                            Note = gcs.First().Note,
                            Warehouse_count = gcs.Sum(s => s.Warehouse_count),
                            History_note = String.Join("", gcs.Select(i => i.History_note)),
                            Is_amount_accepted = gcs.First().Is_amount_accepted,
                            Product_supplier_erp_code = gcs.First().Product_supplier_erp_code,
                            Search_name = gcs.First().Search_name,
                            Id_inventory_head = gcs.First().Id_inventory_head,
                            Inventory_head_wms_number = gcs.First().Inventory_head_wms_number,
                            Id_product_category_1 = gcs.First().Id_product_category_1,
                            Product_category_1_name = gcs.First().Product_category_1_name,
                            Id_product_category_2 = gcs.First().Id_product_category_2,
                            Product_category_2_name = gcs.First().Product_category_2_name,
                            Product_type_short_code = gcs.First().Product_type_short_code,
                            Product_type = gcs.First().Product_type,
                            Id_bookkeeping_type = gcs.First().Id_bookkeeping_type,
                            Int_value_custom = gcs.First().Int_value_custom,
                            Decimal_value_custom = gcs.First().Decimal_value_custom,
                            String_value_custom = gcs.First().String_value_custom,
                        };
                    if (ceShowDifferencesOnly.Checked)
                    {
                        filterInventoryAmountDifferences(groupedInventoryPositions);
                    }
                    else
                    {
                        gcInventoryDocument.DataSource = groupedInventoryPositions;
                    }
                }
                else {
                    // With neither box checked, the grid or filter works on InventoryPositionList
                    // itself rather than on new grouped objects.
                    if (ceShowDifferencesOnly.Checked)
                    {
                        filterInventoryAmountDifferences(_inventoryHead.InventoryPositionList);
                    }
                    else
                    {
                        gcInventoryDocument.DataSource = _inventoryHead.InventoryPositionList;
                    }
                }
                // Runs after every branch, so the ribbon count matches the row count the grid view
                // reports once the new source or filter has been applied.
                MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, this.gvInventoryDocument.DataRowCount);
            }
        }
    }
}
