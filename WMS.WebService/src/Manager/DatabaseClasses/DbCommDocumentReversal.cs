/*
 * Creates a reversal of a closed warehouse document and records the link between the two
 * documents. createReversalDocument copies the original head's locations, customers and ERP
 * setting into a new head with the next WMS number. It then links the new head to the original and
 * copies each position detail with its amount negated. isReversalPermissible decides which
 * documents may be reversed, and getDocumentInReversalLink finds a document's partner from either
 * side of the link. All methods share the caller's SqlCommand, and failures surface as
 * BusinessLogicException or as SQL exceptions.
 */
using System;
using System.Data.SqlClient;
using WMS.Domain.Android.Request;
using WMS.Domain.Exceptions;
using WMS.Domain.Enumerators;
using WMS.WebService.Android.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Manager.Internal;
using static WMS.WebService.Android.BusinessLogic.DocumentHeadMethods;

namespace WMS.WebService.Manager.DatabaseClasses
{
    public class DbCommDocumentReversal
    {
        /// <summary>
        /// Returns the id of the new reversal head. When a later step throws, nothing in this
        /// method undoes the rows inserted before it.
        /// </summary>
        public int createReversalDocument(SqlCommand command, int workerId, DocumentHead document, long idt, string deviceId)
        {
            RequestDocumentHead documentRequest = new RequestDocumentHead();
            documentRequest.worker_id = workerId;

            documentRequest.id_location_from = null;
            if (document.location_from != null)
            {
                documentRequest.id_location_from = document.location_from.location_id;
            }

            documentRequest.id_location_to = null;
            if (document.location_to != null)
            {
                documentRequest.id_location_to = document.location_to.location_id;
            }

            documentRequest.customer_department_id = null;
            // A department or receiver with customer_id 0 or less is treated as absent and sent as
            // null.
            if (document.customer_department != null && document.customer_department.customer_id > 0)
            {
                documentRequest.customer_department_id = document.customer_department.customer_id;
            }

            documentRequest.customer_id = null;
            if (document.customer_receiver != null && document.customer_receiver.customer_id > 0)
            {
                documentRequest.customer_id = document.customer_receiver.customer_id;
            }

            documentRequest.document_erp_setting_id = document.document_erp_setting_id;

            // The number is read before the insert. The stored counter is advanced only after the
            // head has been inserted, so a failed insert leaves the counter unchanged.
            string wmsNumber = CommonFunctions.getNextWmsHeadNumber(documentRequest.document_erp_setting_id, command);

            var responseDoc = Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess.insertDocument(documentRequest, wmsNumber, idt, deviceId, command);
            // An id of 0 or more counts as success. A null response or a negative id throws.
            if (responseDoc != null && responseDoc.id >= 0)
            {
                CommonFunctions.updateLastWmsHeadNumber(documentRequest.document_erp_setting_id, command);
            }
            else // error creting document
            {
                throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED, null);
            }

            // The link is written with a null reason and the same idt as the new head.
            insertDocumentReversalLink(command, document.document_head_id, responseDoc.id, null, idt);

            DbCommPosition dbCommPosition = new DbCommPosition();
            // copy all positions
            foreach (var originalPosition in document.documentPositionList)
            {
                RequestDocumentPosition positionRequest = new RequestDocumentPosition()
                {
                    id_document_head = responseDoc.id,
                    id_worker = workerId,
                    id = null // null means insert
                };

                // Positions without a product are skipped, as are details without an amount
                // further down.
                if (originalPosition.product == null)
                    continue;
                positionRequest.id_product = originalPosition.product.product_id;

                foreach (DocumentPositionDetail detail in originalPosition.positionDetailsDataList)
                {
                    if (!detail.amount.HasValue)
                        continue;

                    positionRequest.document_position_detail_id = null;
                    // Each detail is booked with the opposite sign, which cancels the original
                    // quantity: an amount of 5 becomes -5, and -3 becomes 3.
                    positionRequest.new_amount = -detail.amount.Value;
                    positionRequest.id_location_from = null;
                    if (detail.stock_from != null && detail.stock_from.Location != null)
                    {
                        positionRequest.id_location_from = detail.stock_from.Location.location_id;
                    }
                    positionRequest.id_location_to = null;
                    if (detail.stock_to != null && detail.stock_to.Location != null)
                    {
                        positionRequest.id_location_to = detail.stock_to.Location.location_id;
                    }
                    positionRequest.serial = detail.serial;
                    positionRequest.serial_lot = detail.serial_lot;
                    positionRequest.serial_due_date_dt = detail.serial_due_date;

                    // Bookkeeping type 1 goes through the normal position insert and type 2
                    // through the service position insert. Any other type adds nothing for this
                    // detail.
                    int kind_of_bookkeeping = CommonFunctions.GetBookkeepingType(command, positionRequest.id_product);

                    if (kind_of_bookkeeping == 1)
                    {
                        var resp = dbCommPosition.insertOrUpdatePositionWithoutTransaction(command, idt, positionRequest);
                        if (resp == null || resp.id == null || resp.id == -1)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT, null);
                        }
                        else if (resp.id > 0)
                        {
                            // Once the first detail of a position is saved, its id is kept in
                            // positionRequest. The following details of the same original position
                            // are then sent with that id instead of null. A response id of 0
                            // neither throws nor sets the id.
                            positionRequest.id = resp.id;
                        }
                    }
                    else if (kind_of_bookkeeping == 2)
                    {
                        var resp = dbCommPosition.insertBookkeepingTypeServicePosition(command, idt, positionRequest);
                        if (resp == null || resp.id == null || resp.id == -1)
                        {
                            throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_SERIAL_ALREADY_EXISTS_FOR_PRODUCT, null);
                        }
                        else if (resp.id > 0)
                        {
                            positionRequest.id = resp.id;
                        }
                    }
                }
            }

            return responseDoc.id;
        }

        /// <summary>
        /// 109 - posted
        /// </summary>
        internal bool isReversalPermissible(SqlCommand command, DocumentHead document)
        {
            // A null document cannot be reversed. Otherwise only the closed status allows a
            // reversal.
            if (document == null)
                return false;

            if (document.Status == EnumStatus.CLOSED_DOCUMENT)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Looks the id up first as an original document and returns its reversal, then as a
        /// reversal and returns its original. With a link row (10, 25), input 10 gives 25 and input
        /// 25 gives 10. An id that appears in no link gives null. If several rows match,
        /// ExecuteScalar takes the first one.
        /// </summary>
        internal int? getDocumentInReversalLink(SqlCommand command, int documentOrReversalId)
        {
            command.CommandText = @" SELECT id_reversal_document_head FROM document_reversal_link WHERE id_document_head = @id_document_head ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentOrReversalId);

            object scalarValue = command.ExecuteScalar();
            if (scalarValue != null && scalarValue != DBNull.Value)
            {
                return Convert.ToInt32(scalarValue);
            }
            else
            {
                command.CommandText = @" SELECT id_document_head FROM document_reversal_link WHERE id_reversal_document_head = @id_reversal_document_head ";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@id_reversal_document_head", documentOrReversalId);

                object scalarValue2 = command.ExecuteScalar();
                if (scalarValue2 != null && scalarValue2 != DBNull.Value)
                {
                    return Convert.ToInt32(scalarValue2);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true whenever the insert runs; a failed insert throws instead of returning
        /// false. A null reason is stored as NULL.
        /// </summary>
        internal bool insertDocumentReversalLink(SqlCommand command, int documentHeadId, int reversalHeadId, string reason, long idt)
        {
            command.CommandText = @" INSERT INTO document_reversal_link (id_document_head, id_reversal_document_head, reason, idt) " +
                                            " VALUES (@id_document_head, @id_reversal_document_head, @reason, @idt) ";
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@id_document_head", documentHeadId);
            command.Parameters.AddWithValue("@id_reversal_document_head", reversalHeadId);
            command.Parameters.AddWithValue("@reason", reason ?? (object)DBNull.Value);
            command.Parameters.AddWithValue("@idt", idt);

            command.ExecuteNonQuery();

            return true;
        }

    }

}
