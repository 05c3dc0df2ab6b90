/*
 * Exposes external entry points for XML document export and import, export notes and scale
 * readings. Every method follows one pattern. It builds an AuthHeader from the shared header and
 * hands header.connectionString to ExportDocument, ImportDocument or ExternalDevicesMethods. On
 * any exception it logs under a method label with ShowAllMessages and rethrows, so callers still
 * see the failure.
 */
using System;
using System.Collections.Generic;
using WMS.Domain;
using WMS.Domain.Android.Response;
using WMS.WebService.Android;
using WMS.WebService.Android.BusinessLogic;
using WMS.WebService.Interfaces;
using WMS.WebService.Komunikator;
using WMS.WebService.SupportClasses;

namespace WMS.WebService
{
    public class ExternalApi : IExternalApi
    {
        /// <summary>
        /// Shared by every call on this instance; it must be populated before any method runs,
        /// because each call reads the connection string from it.
        /// </summary>
        public AuthHeaderDomain header = new AuthHeaderDomain();
        public bool ShowAllMessages = true;

        public string CountXmlDocumentInTransferOut()
        {
            try
            {
                // The AuthHeader is built inside the try, so a failure in its constructor is
                // logged and rethrown like any other error; the instance is not used afterwards.
                AuthHeader ah = new AuthHeader(header);
                ExportDocument ed = new ExportDocument();
                return ed.CountXmlDocumentInTransferOut(header.connectionString);
            }
            catch(Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->CountXmlDocumentInTransferOut", header, ShowAllMessages);
                throw ex;
            }
        }

        public byte[] ExportXmlDocumentToErp()
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return new ExportDocument().ExportXmlDocumentToErp(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->ExportXmlDocumentToErp", header, ShowAllMessages);
                throw ex;
            }
        }

        public string ExportStrXmlDocumentToErp()
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return new ExportDocument().ExportStrXmlDocumentToErp(header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->ExportXmlDocumentToErp", header, ShowAllMessages);
                throw ex;
            }
        }

        public void GlsPrintLabel()
        {
        }

        /// <summary>
        /// Takes the XML as raw bytes; the two methods below take it as a string, and V2 routes to
        /// a separate ImportDocument method.
        /// </summary>
        public string ImportXmlDocumentToKomunikator(byte[] xmlDocument)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return new ImportDocument().ImportXmlDocumentToKomunikator(header.connectionString, xmlDocument);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->ImportXmlDocumentToKomunikator", header, ShowAllMessages);
                throw ex;
            }

        }

        public string ImportStrXmlDocumentToKomunikator(string xmlDocument)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return new ImportDocument().ImportStrXmlDocumentToKomunikator(header.connectionString, xmlDocument);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->ImportXmlDocumentToKomunikator", header, ShowAllMessages);
                throw ex;
            }

        }

        public string ImportStrXmlDocumentToKomunikatorV2(string xmlDocument)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                return new ImportDocument().ImportStrXmlDocumentToKomunikatorV2(header.connectionString, xmlDocument);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->ImportXmlDocumentToKomunikator", header, ShowAllMessages);
                throw ex;
            }
        }


        public string InsertDocumentExportNote(DocumentExportNote documentExportNote)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                // documentExportNote is dereferenced here, so a null argument ends in a
                // NullReferenceException that is logged and rethrown.
                return new ExportDocument().SetDocumentExportNote(header.connectionString, documentExportNote.id_document_head, documentExportNote.message);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "ExternalApi->DocumentExportNote", header, ShowAllMessages);
                throw ex;
            }
        }

        public List<ResponseScaleDevice> GetScaleDevicesForWorker(string workerId)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                // Convert.ToInt32 turns a null workerId into 0 and throws FormatException on text
                // such as "12a"; the catch logs and rethrows that exception before any lookup
                // happens.
                return ExternalDevicesMethods.GetScaleDevicesForWorker(Convert.ToInt32(workerId), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetScaleDevicesForWorker", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseScaleWeight GetScaleWeight(string scale_id)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                // A scale_id of "7" becomes 7, while null becomes 0 and is still passed to the
                // lookup.
                return ExternalDevicesMethods.GetScaleWeight(Convert.ToInt32(scale_id), header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetScaleWeight", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseConversionWeightToProduct GetConversionProductToWeight(string scale_id, string warehouse_id)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                // scale_id and warehouse_id are converted in that order, and if either fails to
                // parse, the call stops before GetProductConversionForWeight runs.
                return ExternalDevicesMethods.GetProductConversionForWeight(Convert.ToInt32(scale_id), Convert.ToInt32(warehouse_id), header.connectionString);
            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetConversionProductToWeight", header, ShowAllMessages);
                throw ex;
            }
        }

        public ResponseScaleWeight GetScaleWeight_DGT20ModTCP(string scale_id)
        {
            try
            {
                AuthHeader ah = new AuthHeader(header);
                // Same conversion and error path as GetScaleWeight, but the reading goes through
                // the DGT20ModTCP-specific method.
                return ExternalDevicesMethods.GetScaleWeight_DGT20ModTCP(Convert.ToInt32(scale_id), header.connectionString);

            }
            catch (Exception ex)
            {
                CommonFunctions.LogException(ex, "GetScaleWeight_DGT20ModTCP", header, ShowAllMessages);
                throw ex;
            }
        }
    }
}
