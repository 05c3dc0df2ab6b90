/*
 * Records a scanned SSCC on an inventory document, or removes it from the document when the
 * request is a reverse action. A forward scan rejects an SSCC already inventoried and loads its
 * active stock lines. It then checks that the parent of the first line's location is the requested
 * warehouse, and writes one inventory position per stock line under a single transaction id,
 * logging each one. Every database call runs on the caller's SqlCommand. The private helper
 * reports whether an SSCC's stock amounts still equal the amounts booked on a document's position
 * details.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Xml.Serialization;
using System.Web.Services;
using Serilog;
using System.Data.SqlClient;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using WMS.Domain.Android.Request;
using WMS.Domain.Manager.Request;
using WMS.Domain.Android.Response;
//using WMS.Domain.Models;
using static WMS.WebService.SupportClasses.CommonFunctions;
using WMS.Domain.Android.Internal;
using Serilog.Events;
using WMS.WebService.SupportClasses;

namespace WMS.WebService.Android.DatabaseClasses
{
    public partial class DbCommPosition
    {
        /// <summary>
        /// Returns boolval true with the id of the last position written. positionId stays -1 after
        /// a reverse action, or when no call returns a position detail.
        /// </summary>
        internal ResponseInventorySscc InventorySscc(RequestInventorySscc requestInventorySscc, int user_id, SqlCommand command)
        {
            int newPositionID = -1;
            try
            {
                DbCommInventory commInventory = new DbCommInventory();

                // A reverse action only removes the SSCC from the document, skips every check
                // below and still reports success.
                if (requestInventorySscc.reverse_action)
                {
                    commInventory.RemoveSSCCFromInventory(requestInventorySscc.id_document_head, requestInventorySscc.sscc, command);
                }
                else
                {
                    // Prevents the same SSCC from being counted twice on one document.
                    if (commInventory.isSSCCAlreadyInventoried(requestInventorySscc, command))
                    {
                        throw new BusinessLogicException(EnumErrorMsg.SSCC_ALREADY_INVENTORIED, null);
                    }

                    List<StockContentForSSCC> stockForSSCC = GetStockForSSCCContent(requestInventorySscc.sscc, EnumStatus.SSCC_ACTIVE, requestInventorySscc.id_document_head, command, true);

                    if (stockForSSCC != null && stockForSSCC.Count > 0)
                    {
                        (int idParent, string parentName) = WMS.WebService.Manager.DatabaseClasses.DbCommLocation.GetParentLocationInfo(command, stockForSSCC[0].id_location);

                        // Only the first stock line's location is checked. For example, if its
                        // parent is warehouse 5 and the request names 7, the scan is refused and
                        // the parent's name is carried as the inner exception message.
                        if (idParent == requestInventorySscc.id_warehouse)
                        {
                            ResponseInventoryPositionDetail positionDetail = new ResponseInventoryPositionDetail();
                            // One transaction id is shared by every position created for this
                            // scan.
                            long new_id_transaction = GetTransactionId(user_id, command);


                            foreach (var item in stockForSSCC)
                            {
                                RequestInventoryPosition newPosition = new RequestInventoryPosition();
                                newPosition.id_inventory_head = requestInventorySscc.id_document_head;
                                newPosition.new_amount = item.amount_on_sscc;
                                newPosition.id_product = item.id_product;
                                // The position is booked at the location given in the request, not
                                // at the stock line's current location.
                                newPosition.id_location = requestInventorySscc.id_location;
                                newPosition.id_worker = user_id;
                                newPosition.serial = item.serial;
                                newPosition.serial_due_date_dt = item.serial_due_date;
                                newPosition.id_sscc = item.id_sscc;

                                // The product gets its document lines the first time it appears on
                                // this inventory, before any position is written for it.
                                if (!commInventory.checkIfProductOnInventoryDocument(requestInventorySscc.id_document_head, newPosition.id_product, command))
                                {
                                    commInventory.insertInventoryDocumentPositionsForProduct(requestInventorySscc.id_document_head, newPosition.id_product, new_id_transaction, command);
                                }

                                positionDetail = commInventory.insertOrUpdateInventoryPosition(command, new_id_transaction, user_id, newPosition);
                                if (positionDetail != null)
                                {
                                    // This is overwritten on each pass, so the response carries
                                    // the id from the last stock line.
                                    newPositionID = positionDetail.id_inventory_position;
                                    inventoryPositionLog(positionDetail, newPosition, user_id, command);
                                    // An id of -2 is turned into a deleted parent position with a
                                    // zero sum and one affected row. The log call above runs
                                    // before these fields are set.
                                    if (positionDetail.id == -2)
                                    {
                                        positionDetail.parentPositionDeleted = true;
                                        positionDetail.positionSumAmount = 0;
                                        positionDetail.affectedRows = 1;
                                    }
                                }

                              
                            }
                        }
                        else
                        {
                            // A null parent name becomes an empty message.
                            throw new BusinessLogicException(EnumErrorMsg.SSCC_NOT_ON_INVENTORY_STOCK_BUT_AVAILABLE, new Exception(parentName ?? ""));
                        }
                    }
                    else
                    {
                        throw new BusinessLogicException(EnumErrorMsg.NO_OR_PARTIAL_STOCK_FOR_SSCC, null);
                    }

                }
            }
            catch (BusinessLogicException bex)
            {
                // Business errors pass up without logging. Any other error is logged as fatal with
                // the SSCC and rethrown.
                throw bex;
            }
            catch (Exception e)
            {


                Log.Fatal("InventorySscc -> error: " + e.Message + ", SSCC ID: " + requestInventorySscc.sscc + " ");

                throw;
            }

            ResponseInventorySscc respons = new ResponseInventorySscc()
            {
                boolval = true,
                positionId = newPositionID,
            };

            return respons;
        }

        private bool isSSCCOnDocumentUnchanged(SqlCommand command, int ssccId, int documentHeadId)
        {
            
            // Yields 0 if any stock row of the SSCC, linked through id_stock_to to a detail of
            // this document, has a different amount from the detail. For example, a detail of 10
            // against stock of 8 gives 0. If there are no linked rows, it yields 1.
            command.CommandText = @"
                SELECT 
                    CASE 
                        WHEN EXISTS (
                            SELECT 1
                            FROM stock s
                            JOIN document_position_detail d 
                              ON s.id = d.id_stock_to
                            JOIN document_position p
                              ON p.id = d.id_document_position
                            WHERE s.id_sscc = @id_sscc
                              AND p.id_document_head = @id_document_head
                              AND d.amount <> s.amount
                        )
                        THEN 0 
                        ELSE 1 
                    END AS all_equal;";

            // The shared command may still hold parameters from an earlier query, so they are
            // cleared before new ones are added.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_sscc", ssccId);
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);

            // A null or DBNull result counts as changed, so the method returns false.
            var result = command.ExecuteScalar();

            // 1 = svi jednaki, 0 = ima razlike
            return result != null && result != DBNull.Value && Convert.ToInt32(result) == 1;
        }



    }
}
