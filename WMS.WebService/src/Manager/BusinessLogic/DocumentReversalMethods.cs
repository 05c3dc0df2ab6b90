/*
 * Creates a reversal document for an existing document head inside one SQL transaction, then
 * decides whether to export it to the ERP. The method gets a transaction id for the worker, loads
 * the head with its positions, checks permission, and reuses an already linked reversal if there
 * is one. Otherwise it creates a new reversal head and closes it on the same command, and commits
 * only if the close succeeds. Export settings are then read for the original document, which leads
 * either to an explanatory note or to an export of the reversal document.
 */
using System;
using System.Data.SqlClient;
using WMS.Domain.Enumerators;
using WMS.Domain.Exceptions;
using WMS.Domain.Manager.Internal;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Manager.DatabaseClasses;
using WMS.WebService.SupportClasses;
using WMS.Domain.Response;
using WMS.WebService.Komunikator;

namespace WMS.WebService.Manager.BusinessLogic
{
    public class DocumentReversalMethods
    {
        public static int CreateDocumentReversal(int workerId, int documentHeadId, int userId, string deviceId, string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                //Otvorimo povezavo z bazo
                conn.Open();
                // Every database step below shares this transaction through myCommand. Leaving the
                // block without Commit, through an exception or the early return, disposes the
                // transaction and rolls back its uncommitted work.
                using (var transactionScope = conn.BeginTransaction())
                using (var myCommand = new SqlCommand("", conn, transactionScope))
                {
                    var trans = CommonFunctions.GetTransactionId(workerId, myCommand);
                    var documentReversalDb = new DbCommDocumentReversal();

                    //pridobi naročilo
                    var documentHead = new DbCommDocumentHead().GetDocumentHeadWithPositions(myCommand, documentHeadId);

                    //Preverimo ali je zahtevano razveljavljenje dopustno (odvisno od nastavitev)
                    if (!documentReversalDb.isReversalPermissible(myCommand, documentHead)) throw new BusinessLogicException(EnumErrorMsg.DOCUMENT_REVERSAL_PERMISSION_DENIED);

                    //preverimo ali obstaja že kakšno naročilo za preklic
                    var originalDocumentQuery = documentReversalDb.getDocumentInReversalLink(myCommand, documentHeadId);
                    // An id of an existing linked reversal is returned instead of creating a
                    // second one, so repeating the call for the same head gives back that same id.
                    if (originalDocumentQuery != null) return (int) originalDocumentQuery;

                    //V zahtevanem dokumentu naredimo dokument za preklic
                    var documentReversalHeadId = documentReversalDb.createReversalDocument(myCommand, workerId, documentHead, trans, deviceId);
                    // A non-positive id means no head was inserted. This path ends in
                    // BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED, and disposing the transaction
                    // rolls it back.
                    if (documentReversalHeadId > 0)
                    {
                        //Nov dokument v celoti zapremo
                        var closeResult = Android.BusinessLogic.DocumentHeadMethods.DatabaseAccess.closeDocument(myCommand, trans, workerId, documentReversalHeadId, userId).Result;
                        if (closeResult)
                        {
                            // Because the commit happens before the note and export steps, a
                            // failure in those steps no longer undoes the reversal document.
                            transactionScope.Commit();
                            //izvozi dokument
                            var exportDocumentKomunikator = new ExportDocument();
                            var vklopljenoWmsNarocilo = false;
                            int pickingErpSettingId = exportDocumentKomunikator.getPickingErpSetting(null, myCommand, documentHeadId);

                            var wmsPicking = CommonFunctions.GetDocumentSetting(myCommand, null, null, documentHeadId, false, ParamsManager.PARAM1049);
                            if (wmsPicking?.Int_value == 1)
                            {
                                if (wmsPicking?.Int_value == 1) vklopljenoWmsNarocilo = true;
                            }

                            var wmsDocument = CommonFunctions.GetDocumentSetting(myCommand, null, null, documentHeadId, false, ParamsManager.PARAM1007);
                            // PARAM1007 is checked first, so when both it and PARAM1049 are 1,
                            // only the export-block note is written. Both settings are read for
                            // the original documentHeadId and the notes are attached to it, while
                            // the export below is for documentReversalHeadId.
                            if (wmsDocument?.Int_value == 1)
                            {
                                exportDocumentKomunikator.insertToDocumentExportNote(myCommand, documentHeadId, $"Naročilo ni izvoženo zaradi blokade izvoza v ERP");
                                Serilog.Log.Information($"CreateDocumentReversal -> Vklopljena je blokada dokumenta. Dokument {documentHeadId} ne bo izvožen v ERP");
                            }
                            else if (vklopljenoWmsNarocilo) {
                                exportDocumentKomunikator.insertToDocumentExportNote(myCommand, documentHeadId, $"Naročilo ni izvoženo zaradi vezave na WMS Naročilo");
                                Serilog.Log.Information($"CreateDocumentReversal -> Vklopljeno je WMS naročilo. Dokument z document_erp_setting_id {documentHeadId} ne bo izvožen v ERP");
                            }
                            else {
                                Serilog.Log.Verbose("CreateDocumentReversal -> tik pred klicem za exportDocument");
                                // The export receives the connection string rather than the open
                                // command.
                                exportDocumentKomunikator.exportDocument(connectionString, documentReversalHeadId, workerId);
                            }                        
                        }
                        else
                        {
                            transactionScope.Rollback();
                            throw new BusinessLogicException(EnumErrorMsg.CLOSE_DOCUMENT_ERROR);
                        }
                    }
                    else
                    {
                        throw new BusinessLogicException(EnumErrorMsg.BUSINESSLOGIC_EXCEPTION_HEAD_NOT_INSERTED);
                    }

                    // Reaching this line means the id is positive and the transaction has been
                    // committed.
                    return documentReversalHeadId;
                }
            }
        }
    }
}
