namespace WMS.Manager.Common.Languages {
    internal partial class Language {
        
        /// <summary>
        ///   Looks up a localized string similar to ID položky.
        /// </summary>
        internal static string Column_DOCUMENT_POSITION_ID {
            get {
                return ResourceManager.GetString("Column_DOCUMENT_POSITION_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo doklad pro WMS.
        /// </summary>
        internal static string Column_DOCUMENT_WMS_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("Column_DOCUMENT_WMS_HEAD_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při skenování pozice z ERP/Katalogu se automaticky přidá požadovaný počet balení na pozici..
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_ADD_PACK_AMOUNT_ON_POSITION {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_ADD_PACK_AMOUNT_ON_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název vlastního pole 1.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_CUSTOM_FIELD_1_NAME {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_CUSTOM_FIELD_1_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název vlastního pole 2.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_CUSTOM_FIELD_2_NAME {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_CUSTOM_FIELD_2_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výchozí nastavení stavu potvrzení objednávky.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_DEFAULT_ORDER_CONFIRM_STATUS {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_DEFAULT_ORDER_CONFIRM_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oddělení je povinné.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_DEPARTMENT_REQUIRED {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_DEPARTMENT_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popis.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_DESCRIPTION {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ dokladu WMS.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_DOCUMENT_TYPE_ID {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_DOCUMENT_TYPE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ dokladu ERP.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_ERP_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_ERP_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikátor - ERP.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_ERP_SETTING_ID {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_ERP_SETTING_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doklad z ERP.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_ERPID {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_ERPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav dokladu.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_ID_STATUS {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_ID_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maska pro příchozí doklady WMS.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_LAST_USED_ERP_NUM {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_LAST_USED_ERP_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maska pro odchozí doklady WMS.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_LAST_USED_WMS_NUM {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_LAST_USED_WMS_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vyplnění ze skladu je povinné.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_LOCATION_FROM_REQUIRED {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_LOCATION_FROM_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vyplnění do skladu je povinné.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_LOCATION_TO_REQUIRED {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_LOCATION_TO_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nadpis nastavení.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_TITLE {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maska pro odchozí doklady WMS.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_WMS_MASK {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_WMS_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracovník.
        /// </summary>
        internal static string COLUMN_DocumentErpSetting_WORKER_ID {
            get {
                return ResourceManager.GetString("COLUMN_DocumentErpSetting_WORKER_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo WMS dokladu.
        /// </summary>
        internal static string Column_DOCUMENTHEADID {
            get {
                return ResourceManager.GetString("Column_DOCUMENTHEADID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Doména.
        /// </summary>
        internal static string Column_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("Column_DOMAIN_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min. doba exspirace - Výdej v %.
        /// </summary>
        internal static string Column_DUE_DATE_EXPIRATION_LENGTH_ISSUE {
            get {
                return ResourceManager.GetString("Column_DUE_DATE_EXPIRATION_LENGTH_ISSUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min. doba exspirace - Příjem v %.
        /// </summary>
        internal static string Column_DUE_DATE_EXPIRATION_LENGTH_RECEIVE {
            get {
                return ResourceManager.GetString("Column_DUE_DATE_EXPIRATION_LENGTH_RECEIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ~Prázdná~.
        /// </summary>
        internal static string Column_EMPTY {
            get {
                return ResourceManager.GetString("Column_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo ERP dokladu.
        /// </summary>
        internal static string Column_ERP_DOCUMENT_NUMBER {
            get {
                return ResourceManager.GetString("Column_ERP_DOCUMENT_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ Ekonomického dokladu.
        /// </summary>
        internal static string Column_ERP_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("Column_ERP_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to B.
        /// </summary>
        internal static string Column_ERP_HEAD {
            get {
                return ResourceManager.GetString("Column_ERP_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo dokladu z ERP.
        /// </summary>
        internal static string Column_ERP_HEAD_NUMBER {
            get {
                return ResourceManager.GetString("Column_ERP_HEAD_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Historie čísla dokladu z ERP.
        /// </summary>
        internal static string Column_ERP_HEAD_NUMBER_HISTORY {
            get {
                return ResourceManager.GetString("Column_ERP_HEAD_NUMBER_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        internal static string Column_ERP_ID {
            get {
                return ResourceManager.GetString("Column_ERP_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum vložení doklad z ERP.
        /// </summary>
        internal static string Column_ERP_INSERT_DATE {
            get {
                return ResourceManager.GetString("Column_ERP_INSERT_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Číslo pozice dokladu z ERP.
        /// </summary>
        internal static string Column_ERP_POSITION_NUMBER {
            get {
                return ResourceManager.GetString("Column_ERP_POSITION_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nastavení dokladu.
        /// </summary>
        internal static string Column_ERP_SETTING_ID {
            get {
                return ResourceManager.GetString("Column_ERP_SETTING_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chybová hláška.
        /// </summary>
        internal static string Column_ERRORMESSAGE {
            get {
                return ResourceManager.GetString("Column_ERRORMESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum a čas události.
        /// </summary>
        internal static string Column_EVENT_DATETIME {
            get {
                return ResourceManager.GetString("Column_EVENT_DATETIME", resourceCulture);
            }
        }
        
        internal static string Column_EVENTDATETIME {
            get {
                return ResourceManager.GetString("Column_EVENTDATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Očekávané množství.
        /// </summary>
        internal static string Column_EXPECTED_AMOUNT {
            get {
                return ResourceManager.GetString("Column_EXPECTED_AMOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Očekáváné datum doručení.
        /// </summary>
        internal static string Column_EXPECTED_DELIVERY_DATE {
            get {
                return ResourceManager.GetString("Column_EXPECTED_DELIVERY_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Očekáváné časové rozmezí doručení.
        /// </summary>
        internal static string Column_EXPECTED_DELIVERY_TIME {
            get {
                return ResourceManager.GetString("Column_EXPECTED_DELIVERY_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat doklad jako výdej s konsignačním skaldem.
        /// </summary>
        internal static string Column_EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE {
            get {
                return ResourceManager.GetString("Column_EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat hlavičkovou poznámku do pracovního příkazu.
        /// </summary>
        internal static string Column_EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER {
            get {
                return ResourceManager.GetString("Column_EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zpráva z exportu.
        /// </summary>
        internal static string Column_EXPORT_MESSAGE {
            get {
                return ResourceManager.GetString("Column_EXPORT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka.
        /// </summary>
        internal static string Column_EXPORT_NOTE {
            get {
                return ResourceManager.GetString("Column_EXPORT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat pološkovou poznámku do pracovního příkazu.
        /// </summary>
        internal static string Column_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER {
            get {
                return ResourceManager.GetString("Column_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportovat pozici jako příkaz.
        /// </summary>
        internal static string Column_EXPORT_POSITION_ORDER {
            get {
                return ResourceManager.GetString("Column_EXPORT_POSITION_ORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FEFO výdej - povinný.
        /// </summary>
        internal static string Column_FEFO_ISSUE_MANDATORY {
            get {
                return ResourceManager.GetString("Column_FEFO_ISSUE_MANDATORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jméno souboru.
        /// </summary>
        internal static string Column_FILE_NAME {
            get {
                return ResourceManager.GetString("Column_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Při skenování odchozího balení z ERP/Katalogu zaplnit plánované množství na pozici.
        /// </summary>
        internal static string Column_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED {
            get {
                return ResourceManager.GetString("Column_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Křehký.
        /// </summary>
        internal static string Column_FRAGILE {
            get {
                return ResourceManager.GetString("Column_FRAGILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Celé jméno.
        /// </summary>
        internal static string Column_FULL_NAME {
            get {
                return ResourceManager.GetString("Column_FULL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generovat štítek.
        /// </summary>
        internal static string Column_GENERATE_LABEL {
            get {
                return ResourceManager.GetString("Column_GENERATE_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPS Šířka.
        /// </summary>
        internal static string Column_GPS_LATITUDE {
            get {
                return ResourceManager.GetString("Column_GPS_LATITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPS Délka.
        /// </summary>
        internal static string Column_GPS_LONGITUDE {
            get {
                return ResourceManager.GetString("Column_GPS_LONGITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Skupiny.
        /// </summary>
        internal static string Column_GROUP_ID {
            get {
                return ResourceManager.GetString("Column_GROUP_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Column_GROUP_NAME {
            get {
                return ResourceManager.GetString("Column_GROUP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tvrdá rezervace.
        /// </summary>
        internal static string Column_HARD_RESERVATION {
            get {
                return ResourceManager.GetString("Column_HARD_RESERVATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Hlavičky.
        /// </summary>
        internal static string Column_HEAD_ID {
            get {
                return ResourceManager.GetString("Column_HEAD_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výška.
        /// </summary>
        internal static string Column_HEIGHT {
            get {
                return ResourceManager.GetString("Column_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skryťoznámku z ERP/Katalog u dokladu.
        /// </summary>
        internal static string Column_HIDE_DOCUMENT_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("Column_HIDE_DOCUMENT_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skrýt poznámku z ERP/Katalog u dokladu.
        /// </summary>
        internal static string Column_HIDE_DOCUMENT_NOTE {
            get {
                return ResourceManager.GetString("Column_HIDE_DOCUMENT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skrýt interní poznámku z ERP/Katalog u pozice.
        /// </summary>
        internal static string Column_HIDE_POSITION_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("Column_HIDE_POSITION_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skrýť poznámku z ERP/Katalog u pozice.
        /// </summary>
        internal static string Column_HIDE_POSITION_NOTE {
            get {
                return ResourceManager.GetString("Column_HIDE_POSITION_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikátor.
        /// </summary>
        internal static string Column_ID {
            get {
                return ResourceManager.GetString("Column_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ účetního pohybu.
        /// </summary>
        internal static string Column_ID_BOOKKEEPING_TYPE {
            get {
                return ResourceManager.GetString("Column_ID_BOOKKEEPING_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Partnera.
        /// </summary>
        internal static string Column_ID_CUSTOMER {
            get {
                return ResourceManager.GetString("Column_ID_CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Dopravce.
        /// </summary>
        internal static string Column_ID_DELIVERY_CARRIER {
            get {
                return ResourceManager.GetString("Column_ID_DELIVERY_CARRIER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dopravce - Adresář.
        /// </summary>
        internal static string Column_ID_DELIVERY_CARRIER_HEADQUARTERS {
            get {
                return ResourceManager.GetString("Column_ID_DELIVERY_CARRIER_HEADQUARTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nastavení pro dopracvu.
        /// </summary>
        internal static string Column_ID_DELIVERY_CARRIER_SETTING {
            get {
                return ResourceManager.GetString("Column_ID_DELIVERY_CARRIER_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Dopravní metoda.
        /// </summary>
        internal static string Column_ID_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("Column_ID_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nastavení dokladu.
        /// </summary>
        internal static string Column_ID_DOCUMENT_ERP_SETTING {
            get {
                return ResourceManager.GetString("Column_ID_DOCUMENT_ERP_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id reference.
        /// </summary>
        internal static string Column_ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK {
            get {
                return ResourceManager.GetString("Column_ID_DOCUMENT_ERP_SETTING_FINAL_SCREEN_SETTING_LINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID tabulky tblDocumentHead.
        /// </summary>
        internal static string Column_ID_DOCUMENT_HEAD {
            get {
                return ResourceManager.GetString("Column_ID_DOCUMENT_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ transakce.
        /// </summary>
        internal static string Column_ID_EVENT_TYPE {
            get {
                return ResourceManager.GetString("Column_ID_EVENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Hlavičky Inventury.
        /// </summary>
        internal static string Column_ID_INVENTORY_HEAD {
            get {
                return ResourceManager.GetString("Column_ID_INVENTORY_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Lokace.
        /// </summary>
        internal static string Column_ID_LOCATION_FROM {
            get {
                return ResourceManager.GetString("Column_ID_LOCATION_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie umístění.
        /// </summary>
        internal static string Column_ID_LOCATION_GROUP {
            get {
                return ResourceManager.GetString("Column_ID_LOCATION_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Lokace.
        /// </summary>
        internal static string Column_ID_LOCATION_TO {
            get {
                return ResourceManager.GetString("Column_ID_LOCATION_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Typ balíku.
        /// </summary>
        internal static string Column_ID_PACKAGE_TYPE {
            get {
                return ResourceManager.GetString("Column_ID_PACKAGE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Balíček s více zásilkami.
        /// </summary>
        internal static string Column_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE {
            get {
                return ResourceManager.GetString("Column_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jedna zásilka.
        /// </summary>
        internal static string Column_ID_PACKAGE_TYPE_DOMESTIC_SINGLE {
            get {
                return ResourceManager.GetString("Column_ID_PACKAGE_TYPE_DOMESTIC_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Balíček s více zásilkami.
        /// </summary>
        internal static string Column_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE {
            get {
                return ResourceManager.GetString("Column_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jedna zásilka.
        /// </summary>
        internal static string Column_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE {
            get {
                return ResourceManager.GetString("Column_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Platba.
        /// </summary>
        internal static string Column_ID_PAYMENT_METHOD {
            get {
                return ResourceManager.GetString("Column_ID_PAYMENT_METHOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Výchozí hlavičky výletu.
        /// </summary>
        internal static string Column_ID_PICKING_HEAD {
            get {
                return ResourceManager.GetString("Column_ID_PICKING_HEAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Výchozí pozice výletu.
        /// </summary>
        internal static string Column_ID_PICKING_POSITION {
            get {
                return ResourceManager.GetString("Column_ID_PICKING_POSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Detailu pozice.
        /// </summary>
        internal static string Column_ID_PICKING_POSITION_DETAIL {
            get {
                return ResourceManager.GetString("Column_ID_PICKING_POSITION_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Šablona.
        /// </summary>
        internal static string Column_ID_PRINT_TEMPLATE {
            get {
                return ResourceManager.GetString("Column_ID_PRINT_TEMPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiskárna.
        /// </summary>
        internal static string Column_ID_PRINTER {
            get {
                return ResourceManager.GetString("Column_ID_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Produktu.
        /// </summary>
        internal static string Column_ID_PRODUCT {
            get {
                return ResourceManager.GetString("Column_ID_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Kategorie.
        /// </summary>
        internal static string Column_ID_PRODUCT_CATEGORY_1 {
            get {
                return ResourceManager.GetString("Column_ID_PRODUCT_CATEGORY_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Podkategorie.
        /// </summary>
        internal static string Column_ID_PRODUCT_CATEGORY_2 {
            get {
                return ResourceManager.GetString("Column_ID_PRODUCT_CATEGORY_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Výchozí nastavení tras.
        /// </summary>
        internal static string Column_ID_ROUTE_PLAN {
            get {
                return ResourceManager.GetString("Column_ID_ROUTE_PLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zásuvka.
        /// </summary>
        internal static string Column_ID_SCALE {
            get {
                return ResourceManager.GetString("Column_ID_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Typ pdpisu.
        /// </summary>
        internal static string Column_ID_SIGNATURE_TYPE {
            get {
                return ResourceManager.GetString("Column_ID_SIGNATURE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Stav.
        /// </summary>
        internal static string Column_ID_STATUS {
            get {
                return ResourceManager.GetString("Column_ID_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Registrační značka.
        /// </summary>
        internal static string Column_ID_TRUCK {
            get {
                return ResourceManager.GetString("Column_ID_TRUCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Typu.
        /// </summary>
        internal static string Column_ID_TYPE {
            get {
                return ResourceManager.GetString("Column_ID_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jednotka.
        /// </summary>
        internal static string Column_ID_UNIT_OF_MEASUREMENT {
            get {
                return ResourceManager.GetString("Column_ID_UNIT_OF_MEASUREMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Skladu z.
        /// </summary>
        internal static string Column_ID_WAREHOUSE_FROM {
            get {
                return ResourceManager.GetString("Column_ID_WAREHOUSE_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Skladu na.
        /// </summary>
        internal static string Column_ID_WAREHOUSE_TO {
            get {
                return ResourceManager.GetString("Column_ID_WAREHOUSE_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracovník.
        /// </summary>
        internal static string Column_ID_WORKER {
            get {
                return ResourceManager.GetString("Column_ID_WORKER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracovník příjemce.
        /// </summary>
        internal static string Column_ID_WORKER_ASSIGNEE {
            get {
                return ResourceManager.GetString("Column_ID_WORKER_ASSIGNEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracovník kdo uzavřel.
        /// </summary>
        internal static string Column_ID_WORKER_CLOSE {
            get {
                return ResourceManager.GetString("Column_ID_WORKER_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pracovník kdo vytvořil.
        /// </summary>
        internal static string Column_ID_WORKER_CREATE {
            get {
                return ResourceManager.GetString("Column_ID_WORKER_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oddělení.
        /// </summary>
        internal static string Column_ID_WORKER_GROUP {
            get {
                return ResourceManager.GetString("Column_ID_WORKER_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifikátor dopravce.
        /// </summary>
        internal static string Column_IDDELIVERYCARRIER {
            get {
                return ResourceManager.GetString("Column_IDDELIVERYCARRIER", resourceCulture);
            }
        }
        
        internal static string Column_IDT_DOCUMENT_POSITION_DETAIL {
            get {
                return ResourceManager.GetString("Column_IDT_DOCUMENT_POSITION_DETAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorovat minimální dobu expirace.
        /// </summary>
        internal static string Column_IGNORE_DUE_DATE {
            get {
                return ResourceManager.GetString("Column_IGNORE_DUE_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód importu.
        /// </summary>
        internal static string Column_IMPORT_CODE {
            get {
                return ResourceManager.GetString("Column_IMPORT_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název souboru importu.
        /// </summary>
        internal static string Column_IMPORT_FILE_NAME {
            get {
                return ResourceManager.GetString("Column_IMPORT_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string Column_IMPORTFILENAME {
            get {
                return ResourceManager.GetString("Column_IMPORTFILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum vložení.
        /// </summary>
        internal static string Column_INSERT_DATE {
            get {
                return ResourceManager.GetString("Column_INSERT_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum Vložení.
        /// </summary>
        internal static string Column_INSERT_DT {
            get {
                return ResourceManager.GetString("Column_INSERT_DT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jméno vkládajícího pracovníka.
        /// </summary>
        internal static string Column_INSERT_WORKER_NAME {
            get {
                return ResourceManager.GetString("Column_INSERT_WORKER_NAME", resourceCulture);
            }
        }
        
        internal static string Column_INSERTDT {
            get {
                return ResourceManager.GetString("Column_INSERTDT", resourceCulture);
            }
        }
        
        internal static string Column_INSERTWORKERNAME {
            get {
                return ResourceManager.GetString("Column_INSERTWORKERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uživatelský parametr.
        /// </summary>
        internal static string Column_INT_VALUE_CUSTOM {
            get {
                return ResourceManager.GetString("Column_INT_VALUE_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interní poznámka.
        /// </summary>
        internal static string Column_INTERNAL_NOTE {
            get {
                return ResourceManager.GetString("Column_INTERNAL_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum inventury.
        /// </summary>
        internal static string Column_INVENTORY_DATE {
            get {
                return ResourceManager.GetString("Column_INVENTORY_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WMC číslo inventury.
        /// </summary>
        internal static string Column_INVENTORY_HEAD_WMS_NUMBER {
            get {
                return ResourceManager.GetString("Column_INVENTORY_HEAD_WMS_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zakázaný.
        /// </summary>
        internal static string Column_IS_DISABLED {
            get {
                return ResourceManager.GetString("Column_IS_DISABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinný.
        /// </summary>
        internal static string Column_IS_MANDATORY {
            get {
                return ResourceManager.GetString("Column_IS_MANDATORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Je vzorek.
        /// </summary>
        internal static string Column_IS_SAMPLE {
            get {
                return ResourceManager.GetString("Column_IS_SAMPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Napřednastavený.
        /// </summary>
        internal static string Column_ISDEFAULT {
            get {
                return ResourceManager.GetString("Column_ISDEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jungheinrich povoleno.
        /// </summary>
        internal static string Column_ISENABLED {
            get {
                return ResourceManager.GetString("Column_ISENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jungheinrich povoleno.
        /// </summary>
        internal static string Column_JUNGHEINRICH_ENABLED {
            get {
                return ResourceManager.GetString("Column_JUNGHEINRICH_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poslední přístup.
        /// </summary>
        internal static string Column_LAST_ACCESS {
            get {
                return ResourceManager.GetString("Column_LAST_ACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poslední změna.
        /// </summary>
        internal static string Column_LAST_CHANGE {
            get {
                return ResourceManager.GetString("Column_LAST_CHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Délka.
        /// </summary>
        internal static string Column_LENGTH {
            get {
                return ResourceManager.GetString("Column_LENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Úroveň.
        /// </summary>
        internal static string Column_LEVEL {
            get {
                return ResourceManager.GetString("Column_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limitovat množství na pozici podle balení.
        /// </summary>
        internal static string Column_LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES {
            get {
                return ResourceManager.GetString("Column_LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternativní kód skladu.
        /// </summary>
        internal static string COLUMN_Location_ALTERNATE_CODE {
            get {
                return ResourceManager.GetString("COLUMN_Location_ALTERNATE_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód čárového kódu.
        /// </summary>
        internal static string COLUMN_Location_BARCODE {
            get {
                return ResourceManager.GetString("COLUMN_Location_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód skladu.
        /// </summary>
        internal static string COLUMN_Location_CODE {
            get {
                return ResourceManager.GetString("COLUMN_Location_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umístění ze skladu.
        /// </summary>
        internal static string Column_LOCATION_FROM {
            get {
                return ResourceManager.GetString("Column_LOCATION_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Column_LOCATION_FROM_CODE {
            get {
                return ResourceManager.GetString("Column_LOCATION_FROM_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Umístění ze skladu.
        /// </summary>
        internal static string Column_LOCATION_FROM_ID {
            get {
                return ResourceManager.GetString("Column_LOCATION_FROM_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Column_LOCATION_FROM_NAME {
            get {
                return ResourceManager.GetString("Column_LOCATION_FROM_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Column_LOCATION_GROUP_NAME {
            get {
                return ResourceManager.GetString("Column_LOCATION_GROUP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Struktura umístění.
        /// </summary>
        internal static string COLUMN_Location_HIERARCHYID {
            get {
                return ResourceManager.GetString("COLUMN_Location_HIERARCHYID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ aktivity.
        /// </summary>
        internal static string COLUMN_Location_ID_LOACTION_TYPE {
            get {
                return ResourceManager.GetString("COLUMN_Location_ID_LOACTION_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stav.
        /// </summary>
        internal static string COLUMN_Location_ID_STATUS {
            get {
                return ResourceManager.GetString("COLUMN_Location_ID_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód čárového kódu.
        /// </summary>
        internal static string Column_location_location_barcode {
            get {
                return ResourceManager.GetString("Column_location_location_barcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Column_location_location_code {
            get {
                return ResourceManager.GetString("Column_location_location_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID umístění.
        /// </summary>
        internal static string Column_location_location_id {
            get {
                return ResourceManager.GetString("Column_location_location_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Column_location_location_name {
            get {
                return ResourceManager.GetString("Column_location_location_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název skladu.
        /// </summary>
        internal static string COLUMN_Location_NAME {
            get {
                return ResourceManager.GetString("COLUMN_Location_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nadřazené umístění.
        /// </summary>
        internal static string COLUMN_Location_PARENT_LOCATION_ID {
            get {
                return ResourceManager.GetString("COLUMN_Location_PARENT_LOCATION_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Syncronizovat s ERP systémem.
        /// </summary>
        internal static string COLUMN_Location_SYNC_WITH_ERP {
            get {
                return ResourceManager.GetString("COLUMN_Location_SYNC_WITH_ERP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umístění do skladu.
        /// </summary>
        internal static string Column_LOCATION_TO {
            get {
                return ResourceManager.GetString("Column_LOCATION_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Column_LOCATION_TO_CODE {
            get {
                return ResourceManager.GetString("Column_LOCATION_TO_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID Umístěné do skladu.
        /// </summary>
        internal static string Column_LOCATION_TO_ID {
            get {
                return ResourceManager.GetString("Column_LOCATION_TO_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název.
        /// </summary>
        internal static string Column_LOCATION_TO_NAME {
            get {
                return ResourceManager.GetString("Column_LOCATION_TO_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód čárového kódu.
        /// </summary>
        internal static string Column_location_warehouse_barcode {
            get {
                return ResourceManager.GetString("Column_location_warehouse_barcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kód.
        /// </summary>
        internal static string Column_location_warehouse_code {
            get {
                return ResourceManager.GetString("Column_location_warehouse_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID skladu.
        /// </summary>
        internal static string Column_location_warehouse_id {
            get {
                return ResourceManager.GetString("Column_location_warehouse_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název skladu.
        /// </summary>
        internal static string Column_location_warehouse_name {
            get {
                return ResourceManager.GetString("Column_location_warehouse_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hmotnost v kg.
        /// </summary>
        internal static string COLUMN_Location_WEIGHT {
            get {
                return ResourceManager.GetString("COLUMN_Location_WEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka datumu spotřeby.
        /// </summary>
        internal static string Column_LOT_DATE_NOTE {
            get {
                return ResourceManager.GetString("Column_LOT_DATE_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poznámka šarže.
        /// </summary>
        internal static string Column_LOT_NOTE {
            get {
                return ResourceManager.GetString("Column_LOT_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinný.
        /// </summary>
        internal static string Column_MANDATORY_VERSION {
            get {
                return ResourceManager.GetString("Column_MANDATORY_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinný verze semaphoru.
        /// </summary>
        internal static string Column_MANDATORY_VERSION_PATH {
            get {
                return ResourceManager.GetString("Column_MANDATORY_VERSION_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Název aplikace.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID verze.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_ID {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum vložení verze.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_INSERT_DATE {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_INSERT_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Povinný.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_MANDATORY {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_MANDATORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jméno verze.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_VERSION_NAME {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_VERSION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cesta verze semaforu.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_VERSION_PATH {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_VERSION_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hodnota verze.
        /// </summary>
        internal static string COLUMN_MandatoryVersion_VERSION_VALUE {
            get {
                return ResourceManager.GetString("COLUMN_MandatoryVersion_VERSION_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Označil payder.
        /// </summary>
        internal static string Column_MARKED_EXPORTED_BY {
            get {
                return ResourceManager.GetString("Column_MARKED_EXPORTED_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum označení.
        /// </summary>
        internal static string Column_MARKED_EXPORTED_DATE {
            get {
                return ResourceManager.GetString("Column_MARKED_EXPORTED_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit objemu.
        /// </summary>
        internal static string Column_MAXIMAL_VOLUME {
            get {
                return ResourceManager.GetString("Column_MAXIMAL_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit hmotnosti (kg).
        /// </summary>
        internal static string Column_MAXIMAL_WEIGHT {
            get {
                return ResourceManager.GetString("Column_MAXIMAL_WEIGHT", resourceCulture);
            }
        }
    }
}
