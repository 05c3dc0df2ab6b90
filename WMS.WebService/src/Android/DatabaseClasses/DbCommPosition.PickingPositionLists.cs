/*
 * Builds and reshapes the lists of document positions used by picking screens, and finds the
 * document position a handheld works on for a given picking position. Receive-history rows are
 * read into ResponseDocumentPosition objects. Component lines get an extra parent header line, and
 * the two merge methods collapse lines by picking position or by product while summing their
 * amounts. GetBestNavigationLocation picks the location a picker is sent to from the columns of a
 * prepared row. The placeholder methods look up a document_position for a head and picking
 * position and insert one through insertPosition when none exists. Each database method reuses the
 * caller's SqlCommand, clearing its parameters and overwriting CommandText, so calls that share
 * one command must run one after another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using WMS.Domain.Android.Internal;
//using WMS.Domain.Android.Io.Domain;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using WMS.Domain.Exceptions;
//using WMS.Domain.Extensions;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
//using WMS.WebService.Api;
//using WMS.WebService.Database;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.SupportClasses;
//using static WMS.WebService.Api.DocumentEnumerations;

namespace WMS.WebService.Android.DatabaseClasses
{

    public partial class DbCommPosition
    {


        #region Picking for Nuknown SN

        /// <summary>
        /// Reads receive-activity rows for a document head, optionally narrowed to one product, and
        /// maps each row to a position. Component lines are then flagged and given parent header
        /// lines, which are appended after all row-based positions. The document type decides how
        /// navigation fields are set: for type 13 the navigated location stays unset and the
        /// default destination location is copied; for every other type the navigated location
        /// becomes -1.
        /// </summary>
        public List<ResponseDocumentPosition> getPickingPositionListReceiveActivityHistory(SqlCommand command, int? product_id, bool merge_by_product, int id_document_head)
        {
            // The type is read once before the loop because the location handling of every row
            // depends on it.
            int type = DocumentHeadMethods.GetDocumentType(command, id_document_head);

            var dataTable = new List<ResponseDocumentPosition>();
            var newPositionList = new List<ResponseDocumentPosition>();
            // Holds the ERP position numbers that already have a header line. The headers
            // themselves are kept in newPositionList and added to dataTable only after its ForEach
            // has finished.
            var originalErpPositionNumberList = new List<int>();
            DataTable picking_position_list = null;

            picking_position_list = getPickingPositionsReceiveActivityHistory(command, product_id, id_document_head);


            // Nullable columns are checked against DBNull before conversion. Columns converted
            // directly, such as id_document_head, id_product, product_type_id, product_id_status
            // and id_status, must not be NULL, or Convert.ToInt32 throws.
            foreach (DataRow row in picking_position_list.Rows)
            {
                ResponseDocumentPosition position = new ResponseDocumentPosition();
                position.id = null;

                if (row["id"] != DBNull.Value)
                    position.id = Convert.ToInt32(row["id"]);

                position.document_head_id = Convert.ToInt32(row["id_document_head"]);
                position.product_id = Convert.ToInt32(row["id_product"]);

                // ToString on a DBNull gives an empty string, so product_code and
                // product_type_short_code become "" rather than null when the column is NULL. Note
                // and internal_note behave the same way through Convert.ToString.
                position.product_code = row["product_code"].ToString();
                position.product_name = row["product_name"] != DBNull.Value ? row["product_name"].ToString() : null;
                position.product_type_id = Convert.ToInt32(row["product_type_id"]);

                position.product_default_barcode = row["product_default_barcode"] != DBNull.Value ? row["product_default_barcode"].ToString() : null;
                position.product_category_1_name = row["product_category_1_name"] != DBNull.Value ? row["product_category_1_name"].ToString() : null;
                position.product_category_2_name = row["product_category_2_name"] != DBNull.Value ? row["product_category_2_name"].ToString() : null;
                position.product_type_short_code = (row["product_type_short_code"].ToString());
                position.product_id_status = Convert.ToInt32(row["product_id_status"]);

                position.sum_amount = null;
                if (row["sum_amount"] != DBNull.Value)
                    position.sum_amount = Convert.ToDecimal(row["sum_amount"]);



                position.expected_amount = null;
                if (row["expected_amount"] != DBNull.Value)
                    position.expected_amount = Convert.ToDecimal(row["expected_amount"]);



                position.id_picking_position = null;



                // The picking head text is read only when the row is linked to a picking position;
                // otherwise both fields keep their unset values.
                if (row["id_picking_position"] != DBNull.Value)
                {
                    position.id_picking_position = Convert.ToInt32(row["id_picking_position"]);
                    position.picking_head = Convert.ToString(row["picking_head"]);
                }

                // A position with no navigation weight gets the largest int value in place of a
                // real weight.
                if (position.navigated_location_weight == null)
                    position.navigated_location_weight = int.MaxValue;

                if (position.id_location_navigated == null && (type != 13))
                    position.id_location_navigated = -1;

                // Columns.Contains guards these two reads, so the same mapping works on result
                // sets that lack these columns.
                if (row.Table.Columns.Contains("id_location_to_default") && row["id_location_to_default"] != DBNull.Value && type == 13)
                {
                    position.id_location_navigated_to = Convert.ToInt32(row["id_location_to_default"]);
                }
                if (row.Table.Columns.Contains("orders_product_sum_expected_amount") && row["orders_product_sum_expected_amount"] != DBNull.Value)
                {
                    position.orders_product_sum_expected_amount = Convert.ToDecimal(row["orders_product_sum_expected_amount"]);
                }
                //SERIALS
                position.current_position_detail_serial = null;

                position.id_status = Convert.ToInt32(row["id_status"]);
                position.note = Convert.ToString(row["note"]);
                position.internal_note = Convert.ToString(row["internal_note"]);
                if (row["id_original_product"] != DBNull.Value)
                {
                    position.original_product_id = Convert.ToInt32(row["id_original_product"]);
                }
                // The original_* values are set only when present. They feed the parent header
                // built for component lines below.
                if (row["original_erp_position_number"] != DBNull.Value)
                {
                    position.original_erp_position_number = Convert.ToInt32(row["original_erp_position_number"]);
                }
                // Convert.ToInt32 rounds a decimal to the nearest integer with halves going to
                // even, so an original amount of 2.5 becomes 2.
                if (row["original_amount"] != DBNull.Value)
                {
                    position.original_sum_amount = Convert.ToInt32(row["original_amount"]);
                }

                dataTable.Add(position);
            }

            // A position with a positive original_product_id is treated as a component: its parent
            // chain is loaded through getParentsForComponent and the original product is fetched
            // for the header. Every other position, including one whose original_product_id is 0,
            // is marked as a normal product.
            dataTable.ForEach(item => {
                if (item.original_product_id != null && item.original_product_id > 0)
                {
                    item.is_component = true;
                    item.product_component = getParentsForComponent(item.product_id, item.original_product_id.Value, null, command);

                    // getProduct runs for every component line, even when its ERP position number
                    // already has a header.
                    Product p = getProduct(item.original_product_id.Value, command);
                    // One parent header line is built per original ERP position number. For
                    // example, three components sharing ERP position 20 yield one header, not
                    // three. A component line without an ERP position number gets no header.
                    if (item.original_erp_position_number.HasValue && !originalErpPositionNumberList.Contains(item.original_erp_position_number.Value))
                    {
                        // The header carries the product data of the original product. Its
                        // expected_amount is the component row's
                        // orders_product_sum_expected_amount, so it stays null when that column
                        // was missing or NULL.
                        ResponseDocumentPosition respObject = new ResponseDocumentPosition
                        {
                            product_id = p.product_id,
                            product_name = p.name,
                            product_code = p.code,
                            product_default_barcode = p.product_barcode_barcode,
                            product_category_1_name = p.product_category_1_name,
                            product_category_2_name = p.product_category_2_name,
                            product_comparison_code = p.comparison_code,
                            product_type_id = p.product_type_id,
                            product_type_short_code = p.product_type_short_code,
                            product_id_status = p.id_status,
                            original_product_id = item.original_product_id,
                            original_erp_position_number = item.original_erp_position_number,
                            original_sum_amount = item.original_sum_amount,
                            expected_amount = item.orders_product_sum_expected_amount,
                            is_original_product_with_components = true,
                        };
                        originalErpPositionNumberList.Add(item.original_erp_position_number.Value);
                        newPositionList.Add(respObject);

                    }
                }
                else
                    item.is_normal_product = true;
            });
            // Because the headers are added last, the returned list holds all row positions first,
            // then one header per ERP position number in the order each number first appeared.
            dataTable.AddRange(newPositionList);

            return dataTable;
        }
        /// <summary>
        /// Collapses positions that share an id_picking_position into one line each, in order of
        /// first appearance, and appends positions without a picking position unchanged at the end.
        /// The passed list is modified: grouped positions are removed from it, so afterwards it
        /// holds only the positions without a picking position. Example: picking ids 5, 7, 5 and
        /// null give merged 5 (agregated true), merged 7 (agregated false), then the null one.
        /// </summary>
        public List<ResponseDocumentPosition> MergePositionsByPickingDocument(List<ResponseDocumentPosition> positionList)
        {
            List<ResponseDocumentPosition> positions = new List<ResponseDocumentPosition>();

            // The loop ends once no position carries a picking position id, so lines without one
            // are never merged with each other.
            while (positionList?.Count > 0 && positionList.FirstOrDefault(item => item.id_picking_position != null) != null)
            {
                var pickingPositionId = positionList.FirstOrDefault(item => item.id_picking_position != null)?.id_picking_position;
                List<ResponseDocumentPosition> productsPositions = positionList.FindAll(position => position.id_picking_position == pickingPositionId);

                // The first line of the group supplies every non-amount field of the merged line.
                // The amounts are reset to zero and rebuilt from the whole group, the first line
                // included.
                ResponseDocumentPosition mergedProduct = (ResponseDocumentPosition)(productsPositions[0]).Clone();

                mergedProduct.expected_amount = 0;
                mergedProduct.sum_amount = 0;
                mergedProduct.orders_product_sum_expected_amount = 0;
                mergedProduct.orders_product_sum_realised_amount = 0;
                mergedProduct.agregated = productsPositions.Count > 1;

                List<ResponseNavigationPositionDetail> details = new List<ResponseNavigationPositionDetail>();

                foreach (ResponseDocumentPosition position in productsPositions)
                {
                    // Null amounts are skipped rather than counted as zero, so a group whose
                    // amounts are all null yields 0, not null. Expected amounts of 3 and 2 give
                    // expected_amount 5 and orders_product_sum_expected_amount 5; the realised
                    // total follows sum_amount in the same way.
                    if (position.expected_amount != null)
                    {
                        mergedProduct.expected_amount = (mergedProduct.expected_amount + position.expected_amount);
                        mergedProduct.orders_product_sum_expected_amount = (mergedProduct.orders_product_sum_expected_amount + position.expected_amount);
                    }

                    if (position.sum_amount != null)
                    {
                        mergedProduct.sum_amount = (mergedProduct.sum_amount + position.sum_amount);
                        mergedProduct.orders_product_sum_realised_amount = (mergedProduct.orders_product_sum_realised_amount + position.sum_amount);
                    }

                    // One detail is added per source line, keeping that line's serial, so a group
                    // of three lines yields three details even when the serials are null.
                    details.Add(new ResponseNavigationPositionDetail() { serial_lot = position.current_position_detail_serial });
                }

                mergedProduct.details = new ResponseNavigationPositionDetailList { responseNavigationPositionDetailList = details };

                positions.Add(mergedProduct);
                // Removing the processed group is what moves the loop forward, so the same picking
                // position id is never taken again.
                positionList.RemoveAll(position => position.id_picking_position == pickingPositionId);
            }

            positions.AddRange(positionList);

            return positions;
        }
        /// <summary>
        /// Groups positions by product_id in order of first appearance and returns one summed line
        /// per product. Unlike the picking merge, it builds no detail list and treats lines without
        /// a picking position like any other. The input list is emptied as groups are removed, and
        /// a null or empty input returns an empty list. Example: products 3, 4, 3 with expected
        /// amounts 2, 5, null and sums 1, null, 1 give product 3 with expected 2, sum 2 and
        /// agregated true, and product 4 with expected 5 and sum 0.
        /// </summary>
        public List<ResponseDocumentPosition> MergePositionsByProduct(List<ResponseDocumentPosition> positionList)
        {
            List<ResponseDocumentPosition> positions = new List<ResponseDocumentPosition>();

            while (positionList?.Count > 0)
            {
                int productId = positionList[0].product_id;
                List<ResponseDocumentPosition> productsPositions = positionList.FindAll(product => product.product_id == productId);

                // positionList[0] is always the first member of the current group, since the group
                // was selected by that element's product id.
                ResponseDocumentPosition mergedProduct = (ResponseDocumentPosition)(positionList[0]).Clone();

                mergedProduct.expected_amount = 0;
                mergedProduct.sum_amount = 0;
                mergedProduct.orders_product_sum_expected_amount = 0;
                mergedProduct.orders_product_sum_realised_amount = 0;
                mergedProduct.agregated = productsPositions.Count > 1;

                foreach (ResponseDocumentPosition position in productsPositions)
                {
                    if (position.expected_amount != null)
                    {
                        mergedProduct.expected_amount = (mergedProduct.expected_amount + position.expected_amount);
                        mergedProduct.orders_product_sum_expected_amount = (mergedProduct.orders_product_sum_expected_amount + position.expected_amount);
                    }

                    if (position.sum_amount != null)
                    {
                        mergedProduct.sum_amount = (mergedProduct.sum_amount + position.sum_amount);
                        mergedProduct.orders_product_sum_realised_amount = (mergedProduct.orders_product_sum_realised_amount + position.sum_amount);
                    }
                }

                positions.Add(mergedProduct);
                positionList.RemoveAll(product => product.product_id == productId);
            }

            return positions;
        }
        #endregion
        /// <summary>
        /// Passes the head, product filter, merge flag and package date straight to
        /// getPickingPositionsIssue.
        /// </summary>
        public List<ResponseDocumentPosition> getPickingPositionListIssue(SqlCommand command, int? product_id, int id_document_head, EnumDocumentType docType, bool merge_by_product = false, DateTime? package_date = null)
        {
            return getPickingPositionsIssue(command, product_id, id_document_head, merge_by_product, package_date);
        }

        /// <summary>
        /// Sets id_location_navigated, navigated_location_weight and related fields of a position
        /// from the location columns of a prepared row, branching on the row's Fixed value and on
        /// the document type. Casts written as (int?)row[...] unbox directly, so those columns must
        /// hold int values or an InvalidCastException is thrown; the other columns go through
        /// Convert.ToInt32.
        /// </summary>
        private static void GetBestNavigationLocation(DataRow row, ResponseDocumentPosition position, int docType)
        {
            var forced_location_bool = false;

            // When Fixed is 0, the location is chosen from FEFO or least-weight candidates; any
            // other value uses the default from and to locations of the row.
            if (Convert.ToInt32(row["Fixed"]) == 0)
            {
                var index = row.Table.Rows.IndexOf(row);
                if (forced_location_bool && row["id_location_default"] != DBNull.Value)
                {
                    position.id_location_navigated = Convert.ToInt32(row["id_location_default"]);
                    if (row["weight_default"] != DBNull.Value)
                        position.navigated_location_weight = Convert.ToInt32(row["weight_default"]);
                    else
                        position.navigated_location_weight = int.MaxValue;

                }
                else
                {
                    // For document types 12 and 17 the navigated location is left as it came in.
                    // For other types it is set only from the FEFO location of a SERIAL_FEFO
                    // product and is otherwise reset to null, which hands the choice to the
                    // least-weight fallback below.
                    if (docType != 12 && docType != 17)
                    {
                        if (position.product_type_id == (int)EnumProductType.SERIAL_FEFO && row["id_location_fefo"] != DBNull.Value)
                        {
                            position.id_location_navigated = Convert.ToInt32(row["id_location_fefo"]);
                            if (row["weight_fefo"] != DBNull.Value)
                                position.navigated_location_weight = Convert.ToInt32(row["weight_fefo"]);
                            else
                                position.navigated_location_weight = int.MaxValue;
                        }
                        else position.id_location_navigated = null;
                    }
                }

                // id_location_best_by_fefo is recorded for SERIAL_FEFO products even when a
                // different location ends up as the navigated one.
                if (position.product_type_id == (int)EnumProductType.SERIAL_FEFO)
                    position.id_location_best_by_fefo = (row["id_location_fefo"] != DBNull.Value) ? (int?)row["id_location_fefo"] : null;

                // Fallback: use the location with the least weight. Without one, the position has
                // no navigated location and gets the largest int value as its weight.
                if (position.id_location_navigated == null)
                {
                    if (row["id_location_weight"] != DBNull.Value)
                    {
                        position.id_location_navigated = (int?)row["id_location_weight"];
  
                        if (row["weight_least_weight"] != DBNull.Value)
                            position.navigated_location_weight = (int?)row["weight_least_weight"];
                        else
                            position.navigated_location_weight = int.MaxValue;
                    }
                    else
                    {
                        position.id_location_navigated = null;
                        position.navigated_location_weight = int.MaxValue;
                    }
                }
            }
            else
            {
                // With a fixed location, types 12 and 17 take only the destination weight; when
                // that weight is missing, the navigated location is cleared instead.
                if (docType == 12 || docType == 17)
                {
                    if (row["position_to_weight"] != DBNull.Value)
                        position.navigated_location_weight = (int?)row["position_to_weight"];
                    else
                        position.id_location_navigated = null;
                }
                else if (docType == 11 || docType == 16 || docType == 13)
                {
                    // For types 11, 16 and 13 the default source location is used first. Without
                    // it, only the source weight is set, and without both the navigated location
                    // is cleared.
                    if (row["id_location_default"] != DBNull.Value)
                    {
                        position.id_location_navigated = Convert.ToInt32(row["id_location_default"]);
                    }
                    else if (row["position_from_weight"] != DBNull.Value)
                        position.navigated_location_weight = (int?)row["position_from_weight"];
                    else
                        position.id_location_navigated = null;

                    // A default destination location also sets id_location_navigated_to, and its
                    // weight replaces any weight set from the source side, falling back to the
                    // largest int value. Document types not handled in this branch leave the
                    // position unchanged.
                    if (row["id_location_to_default"] != DBNull.Value)
                    {
                        position.id_location_navigated_to = Convert.ToInt32(row["id_location_to_default"]);
                        if (row["position_to_weight"] != DBNull.Value)
                            position.navigated_location_weight = (int?)row["position_to_weight"];
                        else
                            position.navigated_location_weight = int.MaxValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the product of a picking position. A missing row and a NULL id_product both
        /// raise a BusinessLogicException whose inner exception message carries the picking
        /// position id.
        /// </summary>
        public int getProductIdForPickingPosition(SqlCommand command, int picking_position_id)
        {
            command.CommandText = "SELECT id_product FROM picking_position WHERE id = @id_picking_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_picking_position", picking_position_id);

            object obj = command.ExecuteScalar();
            if (obj != null && obj != DBNull.Value)
            {
                return Convert.ToInt32(obj);
            }
            else throw new BusinessLogicException(EnumErrorMsg.DBCOMMPOSITION_NO_PRODUCT_ID_FOR_PICKING_POSITION, new Exception("picking_position_id: " + picking_position_id.ToString()));
        }

        /// <summary>
        /// Returns the id of the document_position that links a document head to a picking
        /// position, creating one when none exists. The lookup reads WITH (NOLOCK), so it can see
        /// rows that other transactions have not yet committed. When several rows match,
        /// ExecuteScalar takes the first id returned.
        /// </summary>
        public ResponseInteger getPlaceholderDocumentPositionId(SqlCommand command, RequestDocumentPosition position, int worker_id)
        {
            command.CommandText = "SELECT id FROM document_position WITH (NOLOCK) WHERE id_document_head = @id_document_head AND id_picking_position = @id_picking_position";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", position.id_document_head);
            command.Parameters.AddWithValue("@id_picking_position", position.id_picking_position);
         
            object obj = command.ExecuteScalar();
            if (obj != null && obj != DBNull.Value)
            {
                return new ResponseInteger() { intVal = Convert.ToInt32(obj) };
            }
         
            else
            {
                // The transaction id for the worker is fetched before insertPosition, which takes
                // it as an argument. The request position is passed to the insert as given.
                long transaction_id = CommonFunctions.GetTransactionId(worker_id, command);
                int id_document_position = insertPosition(command, transaction_id, position);
                return new ResponseInteger() { intVal = id_document_position };
            }

        }

        /// <summary>
        /// Finds or creates the document position for a picking position on an issue document and
        /// returns its detail list from getProductDetailsForNavigatedPosition. When
        /// id_picking_position is -1, the lookup is skipped and the given id_document_position is
        /// used directly.
        /// </summary>
        public ResponseNavigationPositionDetailList getPlaceholderDocumentPositionIdIssue(SqlCommand command, RequestPickingPositionPlaceholder placeholderInfo, bool automaticConfirm = false)
        {
            ResponseNavigationPositionDetailList positionDetails = new ResponseNavigationPositionDetailList();
            // nejde o PP co neexistuje jako pozice, v takovem pripade na to kaslu a posilam rovnou -1
            if (placeholderInfo.id_picking_position != -1)
            {
                // Orphan positions of the head are deleted before the lookup and before any
                // insert.
                deleteOrphanPositions(command, placeholderInfo.id_document_head);

                object obj = null;
                // For SERIAL products, the lookup also requires the source stock location of a
                // position detail to match the navigated location.
                if (placeholderInfo.id_product_type == (int)EnumProductType.SERIAL)
                {
                    // EXISTS (SELECT a INTERSECT SELECT b) is a NULL-safe equality. A NULL
                    // @id_location therefore matches a row whose source stock location is NULL,
                    // which includes positions with no detail at all through the LEFT JOINs.
                    command.CommandText = @"SELECT dp.id 
                                            FROM document_position dp 
                                            LEFT JOIN document_position_detail dpd on dpd.id_document_position = dp.id
                                            LEFT JOIN Stock s_from on s_from.id = dpd.id_stock_from 
                                            LEFT JOIN Stock s_to on s_to.id = dpd.id_stock_to 
                                            WHERE dp.id_document_head = @id_document_head 
                                            AND id_picking_position = @id_picking_position 
                                            AND EXISTS (SELECT s_from.id_location INTERSECT SELECT @id_location)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", placeholderInfo.id_document_head);
                    command.Parameters.AddWithValue("@id_picking_position", placeholderInfo.id_picking_position);
                    // A missing navigated location is sent as NULL, so the NULL-safe match above
                    // applies to it.
                    command.Parameters.AddWithValue("@id_location", placeholderInfo.id_location_navigated.HasValue ? (object)placeholderInfo.id_location_navigated.Value : DBNull.Value);
                    obj = command.ExecuteScalar();
                }
                else
                {
                    command.CommandText = @"SELECT id 
                                            FROM document_position WITH (NOLOCK)
                                            WHERE id_document_head = @id_document_head 
                                            AND id_picking_position = @id_picking_position";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", placeholderInfo.id_document_head);
                    command.Parameters.AddWithValue("@id_picking_position", placeholderInfo.id_picking_position);
                    obj = command.ExecuteScalar();
                }

                int id_placeholder;
                if (obj != null && obj != DBNull.Value)
                {
                    id_placeholder = Convert.ToInt32(obj);
                }
                else
                {
                    // Uses the same creation path as getPlaceholderDocumentPositionId: a
                    // transaction id for placeholderInfo.id_worker first, then insertPosition with
                    // only the head, product and picking position set.
                    long transaction_id = CommonFunctions.GetTransactionId(placeholderInfo.id_worker, command);
                    // tohle nemelo nikdy proist! pozice tu byt musi. Ale takovato je chyba na BB a nefunguje mi TEST pro neqhatovanou pozici.
                    RequestDocumentPosition position = new Domain.Android.Request.RequestDocumentPosition();
                    position.id_document_head = placeholderInfo.id_document_head;
                    position.id_product = placeholderInfo.id_product;
                    position.id_picking_position = placeholderInfo.id_picking_position;
                    id_placeholder = insertPosition(command, transaction_id, position);
                }
                // tahle nova metoda pozice i vyplni
                positionDetails = getProductDetailsForNavigatedPosition(id_placeholder, placeholderInfo, automaticConfirm, command);

            }
            // potvrzovani pozic bez specifikace
            else
            {
                positionDetails = getProductDetailsForNavigatedPosition((int)placeholderInfo.id_document_position, placeholderInfo, automaticConfirm, command);
            }
            return positionDetails;
        }

        /// <summary>
        /// Performs the same lookup and creation as getPlaceholderDocumentPositionIdIssue, but
        /// returns a DocumentPositionViewLine from getProductDetailsForNavigatedPositionRefactored.
        /// A null result is replaced by an empty line, so callers never receive null.
        /// </summary>
        public DocumentPositionViewLine getPlaceholderDocumentPositionIdIssueRefactored(SqlCommand command, RequestPickingPositionPlaceholder placeholderInfo, bool automaticConfirm = false)
        {
            DocumentPositionViewLine documentPositionViewLine = new DocumentPositionViewLine();
            // nejde o PP co neexistuje jako pozice, v takovem pripade na to kaslu a posilam rovnou -1
            if (placeholderInfo.id_picking_position != -1)
            {
                deleteOrphanPositions(command, placeholderInfo.id_document_head);

                object obj = null;
                if (placeholderInfo.id_product_type == (int)EnumProductType.SERIAL)
                {
                    command.CommandText = @"SELECT dp.id 
                                            FROM document_position dp 
                                            LEFT JOIN document_position_detail dpd on dpd.id_document_position = dp.id
                                            LEFT JOIN Stock s_from on s_from.id = dpd.id_stock_from 
                                            LEFT JOIN Stock s_to on s_to.id = dpd.id_stock_to 
                                            WHERE dp.id_document_head = @id_document_head 
                                            AND id_picking_position = @id_picking_position 
                                            AND EXISTS (SELECT s_from.id_location INTERSECT SELECT @id_location)";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", placeholderInfo.id_document_head);
                    command.Parameters.AddWithValue("@id_picking_position", placeholderInfo.id_picking_position);
                    // Unlike the older method, a navigated location of -1 is also sent as NULL, so
                    // -1 is matched the same way as a missing location.
                    command.Parameters.AddWithValue("@id_location", (placeholderInfo.id_location_navigated.HasValue && placeholderInfo.id_location_navigated != -1) ? (object)placeholderInfo.id_location_navigated : DBNull.Value);
                    obj = command.ExecuteScalar();
                }
                else
                {
                    command.CommandText = @"SELECT id 
                                            FROM document_position WITH (NOLOCK)
                                            WHERE id_document_head = @id_document_head 
                                            AND id_picking_position = @id_picking_position";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@id_document_head", placeholderInfo.id_document_head);
                    command.Parameters.AddWithValue("@id_picking_position", placeholderInfo.id_picking_position);
                    obj = command.ExecuteScalar();
                }

                int id_placeholder;
                if (obj != null && obj != DBNull.Value)
                {
                    id_placeholder = Convert.ToInt32(obj);
                }
                else
                {
                    long transaction_id = CommonFunctions.GetTransactionId(placeholderInfo.id_worker, command);
                    // tohle nemelo nikdy proist! pozice tu byt musi. Ale takovato je chyba na BB a nefunguje mi TEST pro neqhatovanou pozici.
                    RequestDocumentPosition position = new Domain.Android.Request.RequestDocumentPosition();
                    position.id_document_head = placeholderInfo.id_document_head;
                    position.id_product = placeholderInfo.id_product;
                    position.id_picking_position = placeholderInfo.id_picking_position;
                    id_placeholder = insertPosition(command, transaction_id, position);
                }
                // tahle nova metoda pozice i vyplni
                documentPositionViewLine = getProductDetailsForNavigatedPositionRefactored(id_placeholder, placeholderInfo, automaticConfirm, command);

            }
            // potvrzovani pozic bez specifikace
            else
            {
                // Without a picking position, id_document_position in the request must name the
                // position to fill, since no lookup or insert takes place.
                documentPositionViewLine = getProductDetailsForNavigatedPositionRefactored((int)placeholderInfo.id_document_position, placeholderInfo, automaticConfirm, command);
            }
            return (documentPositionViewLine == null) ? new DocumentPositionViewLine() : documentPositionViewLine;
        }
    }

}
