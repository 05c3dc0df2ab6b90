/*
 * Gathers application-wide settings in one object: ERP database connection data, web service and
 * email server data, logging and display switches, courier and SSCC options, a licence count, and
 * a list of barcode parser switches. The constructor fills that parser list with a fixed set of
 * named entries, all disabled. A fresh instance therefore already lists those parsers, and callers
 * only need to change Enabled. The other members are get/set properties with no checks, starting
 * at null, 0 or false.
 */
using System.Collections.Generic;

namespace WMS.Domain.Manager.Internal
{
    public class GeneralSettings
    {
        private string erpSqlConnection;
        private string erpSqlUser;
        private string erpSqlPassword;
        private string erpCompareTableName;

        /// <summary>
        /// 0 on a new instance; the name gives the unit as minutes, and nothing here converts it.
        /// </summary>
        private int closedDocumentsStilLvisibleMinutes;

        /// <summary>
        /// Created and filled in the constructor, so it is non-null on a new instance unless the
        /// setter later assigns null. The setter replaces the whole list, so an assigned list drops
        /// the 25 default entries unless it carries its own.
        /// </summary>
        private List<BarcodeParser> barcodeParserSettingsList;

        private bool showOnlyWokerAssignedDocuments;
        /// <summary>
        /// These bool switches start false on a new instance, so each option they name stays off
        /// until it is set.
        /// </summary>
        private bool logEnable;
        private bool authenticateUser;
        private bool addInfoToRoute;
        private bool sendEmpty;
        private bool dontBlockOrderInErp;
        /// <summary>
        /// logEventLevel and erp are plain ints, 0 on a new instance, with no range check.
        /// </summary>
        private int logEventLevel;
        private int erp;

        /// <summary>
        /// defaultDateStart and vascoIssueOrderDocument are plain ints that read 0 until set.
        /// </summary>
        private int defaultDateStart;
        private int vascoIssueOrderDocument;
        private bool allowExportRejectedDocumentWithErpNumber;

        /// <summary>
        /// Nullable, so a missing count (null) stays distinct from a count of 0.
        /// </summary>
        private int? licence_count;

        public int? Licence_count { get => licence_count; set => licence_count = value; }
        /// <summary>
        /// These five properties are declared before their backing fields below; C# allows this,
        /// and the order has no effect.
        /// </summary>
        public string SaopSavePdfReportPpath { get => saopSavePdfReportPpath; set => saopSavePdfReportPpath = value; }
        public string SaopPdfReportApiClientId { get => saopPdfReportApiClientId; set => saopPdfReportApiClientId = value; }
        public string PdfToPrinterProgramPath { get => pdfToPrinterProgramPath; set => pdfToPrinterProgramPath = value; }
        public bool PricerApiEnabled { get => pricerApiEnabled; set => pricerApiEnabled = value; }
        public bool JungheinrichEnabled { get => jungheinrichEnabled; set => jungheinrichEnabled = value; }

        private string saopSavePdfReportPpath;
        private string saopPdfReportApiClientId;
        private string pdfToPrinterProgramPath;
        private bool pricerApiEnabled;
        private bool jungheinrichEnabled;

        private string webserviceUsername;
        private string webservicePassword;
        private string webserviceAddress;
        private string webservicePath;
        /// <summary>
        /// Stored as its own string next to webservicePassword; nothing in this class derives one
        /// from the other, so the caller must set both.
        /// </summary>
        private string webservicePasswordMd5;
        private string companyName;

        private string emailSenderAddress;
        private string emailReceiverAddress;

        private string emailSmtpUsername;
        private string emailSmtpPassword;
        /// <summary>
        /// Int port, 0 on a new instance until a real port is set.
        /// </summary>
        private int emailSmtpPort;
        private string emailSmtpServer;

        private bool issuePickingUseHardReservations;

        /// <summary>
        /// Each entry is a new BarcodeParser object. bps is only a reused local variable, so the
        /// list holds 25 distinct objects, and changing one entry's Enabled leaves the others
        /// unchanged.
        /// </summary>
        public GeneralSettings()
        {
            barcodeParserSettingsList = new List<BarcodeParser>();
            // Entries are added in a fixed order, from GS1 here to PalletCodeSSCC last. Code that
            // reads the list by index depends on this order; code that matches on Parser_name does
            // not.
            BarcodeParser bps = new BarcodeParser()
            {
                Parser_name = "GS1",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "CarloErba",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "BorerChemie",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "Dach",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "IntersterInternational",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "JohnsonJohnson",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "UseSerialAsLot",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "UseSSCCAsSerial",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "UseWeightAsAmount",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            // List.Add does not reject a Parser_name that is already present, so adding a name
            // twice here would create two separate entries.
            bps = new BarcodeParser()
            {
                Parser_name = "HIBC",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "SiemensHealthcareDiagnostic",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "KeuneAdria",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            // UseGS1Standard is a separate entry from the GS1 entry added first, and each has its
            // own Enabled flag.
            bps = new BarcodeParser()
            {
                Parser_name = "UseGS1Standard",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "Klaut",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "WmsOrderNumber",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "Liofilchem",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            // The three EAN13 variable content entries, SLO, CRO and SLOCRO, are separate
            // switches; enabling the combined one does not change the other two here.
            bps = new BarcodeParser()
            {
                Parser_name = "EAN13VariableContentSLO",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "EAN13VariableContentCRO",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "EAN13VariableContentSLOCRO",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "UseProdDateAsBestBeforeDate",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "SSCC",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "Starkom",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "UseLotAsOrderNumber",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            bps = new BarcodeParser()
            {
                Parser_name = "TPP",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
            // Last of the 25 entries; a parser name added after this line extends the default list
            // of every new GeneralSettings.
            bps = new BarcodeParser()
            {
                Parser_name = "PalletCodeSSCC",
                Enabled = false
            };
            barcodeParserSettingsList.Add(bps);
        }

        /// <summary>
        /// The ERP SQL connection string, user and password are three separate strings; nothing
        /// here merges the user or password into the connection string.
        /// </summary>
        public string ErpSqlConnection { get => erpSqlConnection; set => erpSqlConnection = value; }
        public string ErpSqlUser { get => erpSqlUser; set => erpSqlUser = value; }
        public string ErpSqlPassword { get => erpSqlPassword; set => erpSqlPassword = value; }
        public string ErpCompareTableName { get => erpCompareTableName; set => erpCompareTableName = value; }
        public int ClosedDocumentsStilLvisibleMinutes { get => closedDocumentsStilLvisibleMinutes; set => closedDocumentsStilLvisibleMinutes = value; }
        /// <summary>
        /// Returns the list object itself, so changes made through it are seen by every holder of
        /// this GeneralSettings.
        /// </summary>
        public List<BarcodeParser> BarcodeParserSettingsList { get => barcodeParserSettingsList; set => barcodeParserSettingsList = value; }
        public bool ShowOnlyWokerAssignedDocuments { get => showOnlyWokerAssignedDocuments; set => showOnlyWokerAssignedDocuments = value; }
        public bool SendEmpty { get => sendEmpty; set => sendEmpty = value; }
        public bool DontBlockOrderInErp { get => dontBlockOrderInErp; set => dontBlockOrderInErp = value; }
        public bool LogEnable { get => logEnable; set => logEnable = value; }
        public int LogEventLevel { get => logEventLevel; set => logEventLevel = value; }
        public int Erp { get => erp; set => erp = value; }
        public int DefaultDateStart { get => defaultDateStart; set => defaultDateStart = value; }
        public int VascoIssueOrderDocument { get => vascoIssueOrderDocument; set => vascoIssueOrderDocument = value; }
        public bool AllowExportRejectedDocumentWithErpNumber { get => allowExportRejectedDocumentWithErpNumber; set => allowExportRejectedDocumentWithErpNumber = value; }


        /// <summary>
        /// The web service user, both password forms, the address and the path are plain strings;
        /// nothing here joins WebserviceAddress and WebservicePath.
        /// </summary>
        public string WebserviceUsername { get => webserviceUsername; set => webserviceUsername = value; }
        public string WebservicePassword { get => webservicePassword; set => webservicePassword = value; }
        public string WebservicePasswordMd5 { get => webservicePasswordMd5; set => webservicePasswordMd5 = value; }
        public string WebserviceAddress { get => webserviceAddress; set => webserviceAddress = value; }
        public string WebservicePath { get => webservicePath; set => webservicePath = value; }
        public string CompanyName { get => companyName; set => companyName = value; }


        /// <summary>
        /// Email settings: sender and receiver addresses, SMTP credentials, server and port, none
        /// of them checked.
        /// </summary>
        public string EmailSenderAddress { get => emailSenderAddress; set => emailSenderAddress = value; }
        public string EmailReceiverAddress { get => emailReceiverAddress; set => emailReceiverAddress = value; }
        public string EmailSmtpUsername { get => emailSmtpUsername; set => emailSmtpUsername = value; }
        public string EmailSmtpPassword { get => emailSmtpPassword; set => emailSmtpPassword = value; }
        public string EmailSmtpServer { get => emailSmtpServer; set => emailSmtpServer = value; }
        public int EmailSmtpPort { get => emailSmtpPort; set => emailSmtpPort = value; }

        public bool IssuePickingUseHardReservations { get; set; }

        /// <summary>
        /// Like the bool fields above, this switch and the later bool switches start false, so each
        /// option stays off until it is loaded.
        /// </summary>
        private bool useScaleForAmount;

        public bool UseScaleForAmount { get => useScaleForAmount; set => useScaleForAmount = value; }

        /// <summary>
        /// Nullable day count, so null means not set rather than 0 days.
        /// </summary>
        private int? deleteCourierLabelsOlderThanNoDays;

        public bool AuthenticateUser { get => authenticateUser; set => authenticateUser = value; }
        public bool AddInfoToRoute { get => addInfoToRoute; set => addInfoToRoute = value; }
        public int? DeleteCourierLabelsOlderThanNoDays { get => deleteCourierLabelsOlderThanNoDays; set => deleteCourierLabelsOlderThanNoDays = value; }
        public bool ShowCustomerPayer { get => showCustomerPayer; set => showCustomerPayer = value; }
        private bool showCustomerPayer;

        private bool sendErpConnectionErrors;
        public bool SendErpConnectionErrors { get => sendErpConnectionErrors; set => sendErpConnectionErrors = value; }

        /// <summary>
        /// A timespan kept as text, so the reader must parse it; a null or empty value leaves
        /// nothing to parse.
        /// </summary>
        private string visualizationStockUpdateTimespanString;
        public string VisualizationStockUpdateTimespanString { get => visualizationStockUpdateTimespanString; set => visualizationStockUpdateTimespanString = value; }

        /// <summary>
        /// Int period, 0 on a new instance; its unit is not fixed here.
        /// </summary>
        private int ssccReuseTimePeriod;
        public int SsccReuseTimePeriod { get => ssccReuseTimePeriod; set => ssccReuseTimePeriod = value; }

        private bool leaveSsccEditable;
        public bool LeaveSsccEditable { get => leaveSsccEditable; set => leaveSsccEditable = value; }

        private bool vascoUseProstoI2Field;
        public bool VascoUseProstoI2Field { get => vascoUseProstoI2Field; set => vascoUseProstoI2Field = value; }

        private bool mandatoryScanOfCourierPackageNumberForPod;
        public bool MandatoryScanOfCourierPackageNumberForPod { get => mandatoryScanOfCourierPackageNumberForPod; set => mandatoryScanOfCourierPackageNumberForPod = value; }

        private bool allowAddingSsccAsPackageNumber;
        public bool AllowAddingSsccAsPackageNumber { get => allowAddingSsccAsPackageNumber; set => allowAddingSsccAsPackageNumber = value; }

        private bool exportSimpleProductionMaterialCuttingAsOneDocument;
        public bool ExportSimpleProductionMaterialCuttingAsOneDocument { get => exportSimpleProductionMaterialCuttingAsOneDocument; set => exportSimpleProductionMaterialCuttingAsOneDocument = value; }

        private bool exportPodSignatureToSaop;
        public bool ExportPodSignatureToSaop { get => exportPodSignatureToSaop; set => exportPodSignatureToSaop = value; }
        /// <summary>
        /// String key, held like the other credentials here, with no format check.
        /// </summary>
        private string googleApiKey;
        public string GoogleApiKey { get => googleApiKey; set => googleApiKey = value; }
        
        /// <summary>
        /// Declared without an access modifier, so this field is private like the others; it is
        /// read and written through the property below.
        /// </summary>
        int proofOfDeliveryDeliveryDelay;
        public int ProofOfDeliveryDeliveryDelay { get => proofOfDeliveryDeliveryDelay; set => proofOfDeliveryDeliveryDelay = value; }
    }
}
