/*
 * Holds the program's shared constants, enums and three small lookup methods, all nested inside
 * the static class IFC so callers reach them as IFC.Group.Member. The groups cover setting ids,
 * barcode parser ids and their text names, carrier codes, error texts, colors, date masks and
 * permission ids. Almost every member is a compile-time constant with no state; the exceptions are
 * static fields such as PRODUCTION_TYPE's members, MANDATORY_VERSION's members and
 * MIN_SQL_DATE_TIME. Several groups pair up by member name rather than by value, such as
 * BARCODE_PARSER_ID with BARCODE_PARSER, and several enums give more than one name to one number.
 * Two methods use reflection to turn an int back into the name of the constant that holds it.
 */
using System;
using System.Reflection;

namespace WMS.Domain {
    /// <summary>
    /// Being static, IFC can't be instantiated and exists only as a namespace-like holder. Its
    /// const members are copied into each calling assembly when that assembly compiles, so a
    /// changed value here reaches another assembly only after that assembly is rebuilt.
    /// </summary>
    public static class IFC {
        /// <summary>
        /// Both are -1, below any positive id, so a check such as value == -1 is what sets them
        /// apart from a real status or type id; by value the two can't be told from each other.
        /// </summary>
        public const int ALL_PICKING_DOCUMENTS_STATUS = -1;
        public const int ALL_PICKING_DOCUMENTS_TYPES = -1;

        /* final screen constants */
        #region FINAL_SCREEN
        public static string GetFinalScreenConstantNameFromValue(int value) {
            // Reflection gives no fixed field order, but FINAL_SCREEN's values 1 to 16 are all
            // different, so at most one field can match. If two members ever shared a value, which
            // name came back would depend on that order.
            FieldInfo[] fields = typeof(FINAL_SCREEN).GetFields();
            foreach (FieldInfo field in fields) {
                // IsLiteral true with IsInitOnly false picks out const fields, so a static
                // readonly or plain static field added to FINAL_SCREEN would be skipped.
                // GetValue(null) boxes the constant, and int.Equals(object) is true only for a
                // boxed int; a constant declared as long or short with the same number would not
                // match.
                if (field.IsLiteral && !field.IsInitOnly && value.Equals(field.GetValue(null))) {
                    return field.Name;
                }
            }
            // Reached when no constant holds the value, including every value outside 1 to 16.
            return null;
        }
        /// <summary>
        /// Values run 1 to 16 with no gaps or repeats, which is what lets the name lookup above
        /// give one answer per number. A new member should take a number not already used here.
        /// </summary>
        public static class FINAL_SCREEN {
            public const int GROUP_NAME = 1;
            public const int BASIC_ORDER_INFORMATION = 2;
            public const int NOTE = 3;
            public const int INTERNAL_NOTE = 4;
            public const int NUMBER_OF_PACKAGES = 5;
            public const int DELIVERY_METHOD = 6;
            public const int CUSTOM_FIELDS_1 = 7;
            public const int CUSTOM_FIELDS_1_DATE = 8;
            public const int CUSTOM_FIELDS_2 = 9;
            public const int CUSTOM_FIELDS_2_DATE = 10;
            public const int SIGNATURE = 11;
            public const int WEIGHT_OF_PACKAGE = 12;
            public const int DELIVERY_ADDRESS = 13;
            public const int PRINT_FROM_WMS = 14;
            public const int PRINT_FROM_ERP = 15;
            public const int PRINT_DECLARATION_LABEL = 16;
        }
        #endregion

        /// <summary>
        /// FILTER_DATA is a plain class that holds only nested classes of constants, so nothing
        /// here needs an instance.
        /// </summary>
        public class FILTER_DATA {
            /// <summary>
            /// The row counts are strings, and All is not a number, so int.Parse on it would throw
            /// FormatException; code that turns a choice into a count must test for All first. The
            /// members are not declared in size order: n5000 comes before n1000.
            /// </summary>
            public class NUMBER_OF_ROWS {
                public const String n100 = "100";
                public const String n5000 = "5000";
                public const String n1000 = "1000";
                public const String All = "All";
            }

            /// <summary>
            /// Compared as text, so case matters for ordinal string equality: "in" would not match
            /// transfer_in.
            /// </summary>
            public class TRANSFER_TABLE {
                public const String transfer_in = "IN";
                public const String transfer_out = "OUT";
            }

            /// <summary>
            /// The three filter numbers start at 0 and run without gaps to 2.
            /// </summary>
            public class EXPANDED_FILTERS {
                public const int document_filter = 0;
                public const int item_filter = 1;
                public const int customer_filter = 2;
            }
        }

        #region FILTER_SETTING
        /// <summary>
        /// These ids, 1 to 14, are numbered apart from the filter ids in DOCUMENT_SETTING (1062 to
        /// 1071), so a value from one set can't be used in the other: DOCUMENT_TYPE is 9 here while
        /// DOCUMENT_SETTING.FILTER_DOCUMENT_TYPE is 1070. ORDER_DATE_FROM, PRODUCT_CODE,
        /// DOCUMENT_BOOK and PICKING_BOOK have no filter id of the same kind there.
        /// </summary>
        public static class FILTER_SETTING {
            public const int CUSTOMER_NAME = 1;
            public const int ERP_HEAD = 2;
            public const int WMS_HEAD = 3;
            public const int CUSTOM_FIELD_1 = 4;
            public const int CUSTOM_FIELD_2 = 5;
            public const int DELIVERY_METHOD = 6;
            public const int PAYMENT_METHOD = 7;
            public const int ROUTE_PLAN = 8;
            public const int DOCUMENT_TYPE = 9;
            public const int DOCUMENT_BOOK = 10;
            public const int PICKING_BOOK = 11;
            public const int STATUS = 12;
            public const int ORDER_DATE_FROM = 13;
            public const int PRODUCT_CODE = 14;
        }
        #endregion

        #region BOOKKEEPING_TYPE
        /// <summary>
        /// Only 1 and 2 are named, so an int left at its default 0 matches neither.
        /// </summary>
        public static class BOOKKEEPING_TYPE {
            public const int PRODUCT = 1;
            public const int SERVICE = 2;
        }
        #endregion

        #region barcode parser
        #region BARCODE_PARSER_ID
        /// <summary>
        /// Numeric parser ids. Each member name here also appears in BARCODE_PARSER, which holds a
        /// text name for it, so the two classes pair by member name; no code in this class links
        /// them. Values are matched as numbers, so a new parser needs a number not yet used.
        /// </summary>
        public class BARCODE_PARSER_ID {
            public const int GS1 = 1;
            public const int CARLO_ERBA = 2;
            public const int BORER_CHEMIE = 3;
            public const int DACH = 4;
            public const int INTERSTER_INTERNATIONAL = 5;
            public const int JOHNSON_JOHNSON = 6;
            public const int USE_SERIAL_AS_LOT = 7;
            /// <summary>
            /// AI 90 is the GS1 application identifier for data agreed between trading partners;
            /// the member name ties this parser to that identifier.
            /// </summary>
            public const int USE_AI90_AS_PRODUCT_INDENTIFICATOR = 8;
            public const int USE_SSCC_AS_SERIAL = 9;
            public const int HIBC = 10; //obsolete since 2021-06-04
            public const int SIEMENS_HEALTHCARE_DIAGNOSTIC = 11;
            public const int KEUNE_ADRIA = 12;
            public const int USE_GS1_STANDARD = 13;
            public const int KLAUT = 14;
            public const int WMS_ORDER_NUMBER = 15;
            public const int LIOFILCHEM = 16;
            /// <summary>
            /// Numbering jumps from 16 to 19; no member of this class is 17 or 18.
            /// </summary>
            public const int EAN13_VARIABLE_CONTENT_SLO = 19;
            public const int EAN13_VARIABLE_CONTENT_CRO = 20; //obsolete since 2022-06-13
            public const int EAN13_VARIABLE_CONTENT_SLO_CRO = 21; //obsolete since 2022-06-13

            /// <summary>
            /// Values continue from 22 to 27 without gaps.
            /// </summary>
            public const int USE_PROD_DATE_AS_BEST_BEFORE_DATE = 22;
            public const int SSCC = 23;
            public const int STARKOM = 24;
            public const int USE_LOT_AS_ORDER_NUMBER = 25;
            public const int TPP = 26;
            public const int PALLETCODESSCC = 27;
        }
        #endregion

        #region BARCODE_PARSER
        /// <summary>
        /// Text names for the parsers, paired with BARCODE_PARSER_ID by member name. The text is
        /// not the member name: USE_AI90_AS_PRODUCT_INDENTIFICATOR holds
        /// "UseAI90asProductIdentificator", spelled differently, so code matching stored text must
        /// use the value, not nameof.
        /// </summary>
        public class BARCODE_PARSER {
            public const string GS1 = "GS1";
            public const string CARLO_ERBA = "CarloErba";
            public const string BORER_CHEMIE = "BorerChemie";
            public const string DACH = "Dach";
            public const string INTERSTER_INTERNATIONAL = "IntersterInternational";
            public const string JOHNSON_JOHNSON = "JohnsonJohnson";
            public const string USE_SERIAL_AS_LOT = "UseSerialAsLot";
            public const string USE_AI90_AS_PRODUCT_INDENTIFICATOR = "UseAI90asProductIdentificator";
            public const string USE_SSCC_AS_SERIAL = "UseSSCCAsSerial";
            public const string HIBC = "HIBC";
            public const string SIEMENS_HEALTHCARE_DIAGNOSTIC = "SiemensHealthcareDiagnostic";
            public const string SSCC = "SSCC";
            public const string KEUNE_ADRIA = "KeuneAdria";
            public const string USE_GS1_STANDARD = "UseGS1Standard";
            public const string KLAUT = "Klaut";
            public const string WMS_ORDER_NUMBER = "WmsOrderNumber";
            public const string LIOFILCHEM = "Liofilchem";
            /// <summary>
            /// This member has no counterpart of the same name in BARCODE_PARSER_ID, so a lookup
            /// from text name to numeric id by member name finds no id for it.
            /// </summary>
            public const string USE_WEIGHT_AS_AMOUNT = "UseWeightAsAmount";
            public const string EAN13_VARIABLE_CONTENT_SLO = "EAN13VariableContentSLO";
            public const string EAN13_VARIABLE_CONTENT_CRO = "EAN13VariableContentCRO"; //obsolete since 2022-06-13
            public const string EAN13_VARIABLE_CONTENT_SLO_CRO = "EAN13VariableContentSLOCRO"; //obsolete since 2022-06-13
            public const string USE_PROD_DATE_AS_BEST_BEFORE_DATE = "UseProdDateAsBestBeforeDate";
            public const string STARKOM = "Starkom";
            public const string USE_LOT_AS_ORDER_NUMBER = "UseLotAsOrderNumber";
            public const string TPP = "TPP";
            public const string PALLETCODESSCC = "PalletCodeSSCC";
        }
        #endregion
        #endregion

        #region Wms Android constants
        #region COLOR
        /// <summary>
        /// Colors in #RRGGBB hex form. ORANZKASTA has a lower-case d, which parses as hex to the
        /// same value as upper case; a plain string comparison against "#FFD9B3" would not match
        /// it, though.
        /// </summary>
        public class COLOR {
            public const string ROZIKASTA = "#FFCCCC";
            public const string ZELENKASTA = "#CCFFCC";
            public const string MODRIKASTA = "#D6EDF5";
            public const string RUMENKASTA = "#F3F68A";
            public const string ORANZKASTA = "#FFd9B3";
            public const string VIJOLIKASTA = "#E9D2F9";
            public const string RDECA = "#F70000";
            public const string RUMENA = "#FFF01E";
            public const string ORANGE = "#FFCC66";
            public const string BELA = "#F5F5F7";
        }
        #endregion

        #region Application data file/folder names
        /// <summary>
        /// The folder and file names start with a backslash, so they join by plain concatenation:
        /// base folder + APP_PREFERENCES_FOLDER + EVENT_LOG_FILTER. Given to Path.Combine as a
        /// later argument, a path with a leading backslash counts as rooted, and the parts before
        /// it are dropped.
        /// </summary>
        public class APPDATA {
            /// <summary>
            /// Display text, not a path, so unlike the other members it has no leading backslash.
            /// </summary>
            public const string NOTIFY_ICON_APPLICATION_NAME = "WMS Manager";
            public const string APP_PREFERENCES_FOLDER = @"\LEOSS d.o.o.\WMS.Manager";
            public const string EVENT_LOG_FILTER = @"\EventLogFilter.xml";
            /// <summary>
            /// Each data file has a backup name formed by adding Backup before the .xml extension,
            /// so EVENT_LOG_FILTER and EVENT_LOG_FILTER_BACKUP differ only there.
            /// </summary>
            public const string EVENT_LOG_FILTER_BACKUP = @"\EventLogFilterBackup.xml";
            public const string EVENT_LOG_VALUES = @"\EventLogValues.xml";
            public const string EVENT_LOG_VALUES_BACKUP = @"\EventLogValuesBackup.xml";
            public const string SKIN =  @"\WMSManagerSkin.xml";
        }
        #endregion
        #endregion

        #region lueDocumentErpSetting
        /// <summary>
        /// The values are lower-case snake_case keys, matched as exact text.
        /// </summary>
        public class LueDocumentErpSetting {
            public const string ERP_SETTING_ID = "erp_setting_id";
            public const string ERP_DOCUMENT_TYPE = "erp_document_type";
            public const string TITLE = "title";
            public const string DOCUMENT_TYPE_ID = "document_type_id";
        }
        #endregion

        #region LOCATION_TYPE
        public class LOCATION_TYPE {
            public const int REGAL = 1;
            public const int GROUND = 2;
        }
        #endregion

        #region EmailEventSetting
        /// <summary>
        /// Each value is the same text as its member name, so
        /// nameof(EmailEventSetting.POD_NOTIFY_CONTACT) gives the same string as the constant.
        /// </summary>
        public class EmailEventSetting {
            public const string NEW_DOCUMENT_IN_WAITING_QUEUE = "NEW_DOCUMENT_IN_WAITING_QUEUE";
            public const string POD_NOTIFY_CONTACT = "POD_NOTIFY_CONTACT";
            public const string EMAIL_FOR_DOCUMENT = "EMAIL_FOR_DOCUMENT";
			public const string DOCUMENT_SIGNATURE_NOTIFY = "DOCUMENT_SIGNATURE_NOTIFY";
		}
        #endregion

        #region DecimalDelimiter
        /// <summary>
        /// Held as one-character strings, not chars, so they fit the string.Replace(string, string)
        /// overload. Example: replacing COMMA with DOT turns "12,5" into "12.5", which double.Parse
        /// with the invariant culture reads as 12.5.
        /// </summary>
        public class DecimalDelimiter {
            public const string COMMA = ",";
            public const string DOT = ".";
        }
        #endregion

        #region ErrorCodes
        /// <summary>
        /// Each value is the member name rewritten in mixed case with the underscores between parts
        /// kept: DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITION_NOAMOUNT holds
        /// "DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount". Matching is by exact text,
        /// so the case of the value matters.
        /// </summary>
        public class ErrorCodes {
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITION_ITEMDOESNOTEXISTS = "DbCommPickingHead_UpdatePickingDocumentPosition_ItemDoesNotExists";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITION_SERIALAMOUNTMORETHANONE = "DbCommPickingHead_UpdatePickingDocumentPosition_SerialAmountMoreThanOne";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITION_SERIALNOAMOUNT = "DbCommPickingHead_UpdatePickingDocumentPosition_SerialNoAmount";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITION_NOAMOUNT = "DbCommPickingHead_UpdatePickingDocumentPosition_NoAmount";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITIONDETAIL_SSCCINSTOCK = "DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccInStock";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITIONDETAIL_SSCCNOTUNIQUEINORDER = "DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccNotUniqueInOrder";
            public const string DBCOMMPICKINGHEAD_UPDATEPICKINGDOCUMENTPOSITIONDETAIL_SSCCEXPIRATIONDATENOTOVER = "DbCommPickingHead_UpdatePickingDocumentPositionDetail_SsccExpirationDateNotOver";
            /// <summary>
            /// This value keeps the member's upper-case words after an "Error_" prefix, unlike the
            /// mixed-case values above it.
            /// </summary>
            public const string ERROR_THE_MERGE_STATEMENT_CONFLICTED_WITH_THE_FOREIGN_KEY_CONSTRAINT = "Error_THE_MERGE_STATEMENT_CONFLICTED_WITH_THE_FOREIGN_KEY_CONSTRAINT";
        }
        #endregion

        #region Exceptions
        public class Exceptions {
            /// <summary>
            /// The text is all lower case, so matching it against an exception message needs the
            /// message lowered first or a case-insensitive comparison; a message that starts
            /// "Unable" fails an ordinal Contains.
            /// </summary>
            public const string UNABLE_TO_CONNECT_TO_THE_REMOTE_SERVER = "unable to connect to the remote server";
        }
        #endregion

        #region EnumInventoryComparisonFilterType
        /// <summary>
        /// Despite the Enum prefix this is a class of int constants, so values pass as plain ints
        /// and the compiler does not check them against a type. NOT_SET is 0, the default of an
        /// int.
        /// </summary>
        public class EnumInventoryComparisonFilterType {
            public const int NOT_SET = 0;
            public const int EQUAL = 1;
            public const int DIFFERENCE = 2;
            public const int SURPLUS = 3;
            public const int MISSING = 4;
        }
        #endregion

        #region delivery carrier
        #region DHL
        public class DHL {
            #region PAKET_PRODUCT
            /// <summary>
            /// Product codes passed to the carrier as exact text; none is numeric, so compare them
            /// as strings.
            /// </summary>
            public class PAKET_PRODUCT {
                public const string DHL_PAKET = "V01PAK";
                public const string DHL_PAKET_INTERNATIONAL = "V53WPAK";
                public const string DHL_EUROPAKET = "V54EPAK";
                public const string WARENPOST = "V62WP";
                public const string WARENPOST_INTERNATIONAL = "V66WPI";
            }
            #endregion
            #region LABEL_FORMAT
            /// <summary>
            /// Each value ending in -oz is the value of the member above it with -oz added:
            /// 910-300-700 and 910-300-700-oz, 910-300-300 and 910-300-300-oz.
            /// </summary>
            public class LABEL_FORMAT {
                public const string COMMON_LABEL_LASER_PRINTING_A4_PLAIN_PAPER = "A4";
                public const string COMMON_LABEL_LASER_PRINTING_105X205_MM = "910-300-700";
                public const string COMMON_LABEL_LASER_PRINTING_105X205_MM_WITHOUT_ADDITIONAL_BARCODE_LABELS = "910-300-700-oz";
                public const string COMMON_LABEL_LASER_PRINTING_105X148_MM = "910-300-300";
                public const string COMMON_LABEL_LASER_PRINTING_105X148_MM_WITHOUT_ADDITIONAL_BARCODE_LABELS = "910-300-300-oz";
                public const string COMMON_LABEL_LASER_PRINTING_105X208_MM = "910-300-710";
                public const string COMMON_LABEL_THERMAL_PRINTING_103X199_MM = "910-300-600";
                public const string COMMON_LABEL_THERMAL_PRINTING_103X150_MM = "910-300-400";
                public const string LABEL_100X70_MM = "100x70mm";
            }
            #endregion
        }
        #endregion
        #region GLS
        public class GLS {
            /// <summary>
            /// Held as text, so it compares against a shipping number string, not a parsed number.
            /// </summary>
            public const String ERROR_SHIPPING_NUMBER = "999999999";
            public const String GLS_FRANCE_SERVICE_FDS = "flexDeliveryService";
            #region SPAIN
            public class SPAIN {
                #region POSTAGE_TYPE
                public class POSTAGE_TYPE {
                    /// <summary>
                    /// Single-letter codes compared as exact, case-sensitive text.
                    /// </summary>
                    public const String PREPAID = "P";
                    public const String COD = "D";
                }
                #endregion
                #region SERVICE
                /// <summary>
                /// Service numbers are kept as the exact values listed; they are not consecutive
                /// and not indexes.
                /// </summary>
                public class SERVICE {
                    public const int COURIER = 1;
                    public const int ECONOMY = 37;
                    public const int EURO_BUSSINESS_PARCEL = 76;
                }
                #endregion
                #region SERVICE_TIME_FRAME
                //http://www.gls.es/english/gls/service-service-gls-europe/#tabs-1
                //http://www.gls-romania.ro/english/services/routegls-romania
                //http://www.gls24.ro/english/shop/origo
                //http://www.glscz.cz/english/about-us/service-products/parcelshop/parcelshop/
                //https://map.gls-slovakia.sk/
                public class SERVICE_TIME_FRAME {
                    //TIME FRAME SERVICES
                    public const int BUSSINESS_PARCEL = 3;  //delivered by 10pm if delivery is made on weekday
                    //delivered by 12am if delivery is made on freiday, saturday or on a weekday before a holyday
                    //delivered by 2pm if delivery is made on saturday
                    public const int TWO_PM_SERVICE = 2;    //delivered by 2pm

                    //PARCEL SHOP SERVICES
                    public const int ECONOMY_PARCEL = 18;   //no guarantees, parcels can be deliverd to parcelshop
                    /// <summary>
                    /// The numbers here don't follow member order: BUSSINESS_PARCEL is 3 and
                    /// TWO_PM_SERVICE is 2, then 18 and 19.
                    /// </summary>
                    public const int PARCEL_SHOP = 19;      //parcel is delivered to gls parcel shop

                    //Special: 124, Value of not delivering before: 17:00
                    //Special: 125, Value of not delivering before: 12:00
                    //Special: 126, Value of not delivering before: 18:00
                    //Special: 127, Value of not delivering before: 09:00
                    //Special: 128, Value of not delivering before: 15:00
                    //Special: 140, Value of not delivering before: 19:00
                }
                #endregion
                #region COD_INCOTERM
                /// <summary>
                /// Each value is the number spelled in its member name, followed in the name by an
                /// Incoterms rule (DDP, delivered duty paid, or DAP, delivered at place): TEN_DDP
                /// is 10 and FORTY_DAP is 40.
                /// </summary>
                public class COD_INCOTERM {
                    public const int TEN_DDP = 10;
                    public const int EIGHTEEN_DDP = 18;
                    public const int TWENTY_DAP = 20;
                    public const int THIRTY_DDP = 30;
                    public const int FORTY_DAP = 40;
                    public const int FIFTY_DDP = 50;
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region INPOST
        public class INPOST {
            #region SERVICE
            public class SERVICE {
                /// <summary>
                /// Each value is the member name in lower case, INPOST_COURIER_EXPRESS_1000
                /// becoming "inpost_courier_express_1000". String and string name the same
                /// System.String type, so the mixed keywords change nothing.
                /// </summary>
                public const String INPOST_LOCKER_STANDARD = "inpost_locker_standard";
                public const String INPOST_LOCKER_ALLEGRO = "inpost_locker_allegro";
                public const String INPOST_LOCKER_PASS_THRU = "inpost_locker_pass_thru";
                public const String INPOST_LETTER_ALLEGRO = "inpost_letter_allegro";
                public const string INPOST_COURIER_ALLEGRO = "inpost_courier_allegro";
                public const String INPOST_COURIER_C2C = "inpost_courier_c2c";
                public const String INPOST_COURIER_STANDARD = "inpost_courier_standard";
                public const String INPOST_COURIER_EXPRESS_1000 = "inpost_courier_express_1000";
                public const String INPOST_COURIER_EXPRESS_1200 = "inpost_courier_express_1200";
                public const String INPOST_COURIER_EXPRESS_1700 = "inpost_courier_express_1700";
                public const String INPOST_COURIER_PALETTE = "inpost_courier_palette";
                public const string INPOST_COURIER_ALCOHOL = "inpost_courier_alcohol";
            }
            #endregion
        }
        #endregion
        #region PPL_CZ
        public class PPL_CZ {
            #region PACKAGE_TYPES
            /// <summary>
            /// Package type codes held as numeric text. They compare as strings, so "01" would not
            /// match "1". PACKAGE_TYPES_NAMES below holds a display name for each, paired by member
            /// name.
            /// </summary>
            public class PACKAGE_TYPES {
                public const string PPL_PARCEL_CZ_BUSINESS = "1";
                public const string PPL_PARCEL_CZ_BUSINESS_COD = "2";
                public const string PPL_PARCEL_CZ_MORNING_PARCEL = "7";
                public const string PPL_PARCEL_CZ_MORNING_PARCEL_COD = "8";
                public const string PPL_PARCEL_BUSINESS_EUROPE = "9";
                public const string PPL_PARCEL_BUSINESS_EUROPE_COD = "10";
                public const string PPL_PARCEL_IMPORT = "11";
                public const string PPL_PARCEL_CZ_PRIVATE = "13";
                public const string PPL_PARCEL_CZ_PRIVATE_CASH_ON_DELIVERY = "14";
                public const string PPL_PARCEL_CONNECT = "36";
                public const string PPL_PARCEL_CONNECT_COD = "37";
                public const string PPL_PARCEL_RETURN_CZ = "45";
            }
            #endregion
            #region PACKAGE_TYPES_NAMES
            public class PACKAGE_TYPES_NAMES {
                public const string PPL_PARCEL_CZ_BUSINESS = "PPL Parcel CZ Business";
                public const string PPL_PARCEL_CZ_BUSINESS_COD = "PPL Parcel CZ Business - COD";
                public const string PPL_PARCEL_CZ_MORNING_PARCEL = "PPL Parcel CZ Morning Parcel";
                public const string PPL_PARCEL_CZ_MORNING_PARCEL_COD = "PPL Parcel CZ Morning Parcel - COD";
                public const string PPL_PARCEL_BUSINESS_EUROPE = "PPL Parcel Business Europe";
                /// <summary>
                /// This value has an en dash before COD where the other names use a hyphen-minus,
                /// so text typed with a hyphen won't equal it.
                /// </summary>
                public const string PPL_PARCEL_BUSINESS_EUROPE_COD = "PPL Parcel Business Europe – COD";
                public const string PPL_PARCEL_IMPORT = "PPL Parcel Import";
                public const string PPL_PARCEL_CZ_PRIVATE = "PPL Parcel CZ Private";
                public const string PPL_PARCEL_CZ_PRIVATE_CASH_ON_DELIVERY = "PPL Parcel CZ Private - COD";
                public const string PPL_PARCEL_CONNECT = "PPL Parcel Connect";
                public const string PPL_PARCEL_CONNECT_COD = "PPL Parcel Connect - Dobírka";
                public const string PPL_PARCEL_RETURN_CZ = "PPL Parcel Return CZ";
            }
            #endregion
			#region EXTERNAL_NUMBER_TYPE
			/// <summary>
			/// Short upper-case text codes, sent and compared as exact text.
			/// </summary>
			public class EXTERNAL_NUMBER_TYPE {
				public const string EXTERNAL = "B2CO";
				public const string CUSTOMER = "CUST";
				public const string VARIABLE_SYMBOL_FOR_NON_COD = "VARS";
				public const string PAIR_SHIPMENT_NUMBER_EXTERNAL = "PSN";
			}
			#endregion
		}
        #endregion
        #region POSTA_SLOVENIJE
        public class POSTA_SLOVENIJE {
            public const string POSTNINA_POGODBA = "Pogodba";
            /// <summary>
            /// C# allows letters such as Č in identifiers, and the value holds the same letter, so
            /// the source must keep its encoding for this text to stay the same.
            /// </summary>
            public const string VEČ_PAKETOV = "VEČ PKT";
            public const string UPN = "UPN";
            /// <summary>
            /// 705 is Slovenia's ISO 3166-1 numeric country code, held as an int rather than as the
            /// two-letter text code.
            /// </summary>
            public const int SLOVENIJA_ISO_CODE = 705;
            #region DAY_OF_WEEK
            /// <summary>
            /// Each value equals the name of the matching System.DayOfWeek member, so
            /// DayOfWeek.Monday.ToString() gives the same text as MONDAY.
            /// </summary>
            public class DAY_OF_WEEK {
                public const string MONDAY = "Monday";
                public const string TUESDAY = "Tuesday";
                public const string WEDNESDAY = "Wednesday";
                public const string THURSDAY = "Thursday";
                public const string FRIDAY = "Friday";
                public const string SATURDAY = "Saturday";
                public const string SUNDAY = "Sunday";
            }
            #endregion
            #region DATA_TYPE
            public class DATA_TYPE {
                public const int CSV = 3;
                public const int XML = 3;
                public const int JSON = 4;
            }
            #endregion
            #region UPN_TYPE
            public class UPN_TYPE {
                public const int UPN_Z_OCR = 2;
                public const int UPN_BREZ_OCR = 3;
                public const int HUB = 4;
                public const int UPN_Z_QR = 5;
                public const int UPN_BREZ_QR = 6;
                public const int ODKBN = 99;
            }
            #endregion
            #region ENUM_TRANSACTION_CODE
            /// <summary>
            /// Codes are digit strings "0" to "8", not ints, so a code received as a number has to
            /// be turned into text before it is compared, and "00" would not equal "0".
            /// </summary>
            public class ENUM_TRANSACTION_CODE {
                public const string PODATKI_SE_SE_POSREDUJEJO = "0";
                public const string PODATKI_SO_POSREDOVANI = "1";
                public const string ODDANI_PODATKI_SO_V_STANJU_OBDELAVE = "2";
                public const string PODATKI_SO_OBDELANI_BREZ_NAPAK = "3";
                public const string PODATKI_SO_OBDELANI_Z_NAPAKO = "4";
                public const string POSREDOVANI_PODATKI_SO_NAPACNI = "5";
                public const string ZA_ZAHTEVAN_ZETON_NI_PODATKOV = "6";
                public const string PODATKI_SO_OBDELANI_Z_NAPAKAMI_V_STRUKTURI_CN23 = "7";
                public const string INICIALIZIRANA_VREDNOST = "8";
            }
            #endregion

            #region CATEGORY_TYPE
            /// <summary>
            /// Category numbers run from 1 to 6 without gaps.
            /// </summary>
            public class CATEGORY_TYPE {
                public const int DARILO = 1;
                public const int DOKUMENT = 2;
                public const int KOMERCIALNI_VZORCI = 3;
                public const int VRACILO_BLAGA = 4;
                public const int PRODAJA_BLAGA = 5;
                public const int OSTALO = 6;
            }
            #endregion

            #region NON_DELIVERY_INSRTUCTION
            /// <summary>
            /// The class name is spelled as it stands; references must use that spelling.
            /// </summary>
            public class NON_DELIVERY_INSRTUCTION {
                public const int POSILJKA_SE_VRNE_POSILJATELJU = 1;
                public const int POSILJKA_JE_ZAVRNJENA = 2;
            }
            #endregion
            #region PARCEL_TYPE
            /// <summary>
            /// These codes are ints while PACKAGE_TYPES and PACKAGE_TYPES_DEPRECATED below hold
            /// codes as text. BLAGOVNO_PISMO_BREZ_SLEDENJA_NOTRANJI is 326 here and "326" in
            /// PACKAGE_TYPES_DEPRECATED, so comparing across the two needs a conversion.
            /// </summary>
            public class PARCEL_TYPE {
                public const int POSLOVNI_PAKET_NOTRANJI = 101;
                public const int POSLOVNI_PAKET_MEDNARODNI = 103;
                public const int PPIN_NOTRANIJ = 104;
                public const int PPIN_MEDNARODNI = 105;
                public const int MOJPAKET_MIDI = 133;
                public const int MOJPAKET_MAXI = 135;
                public const int MOJPAKET_MINI = 138;
                public const int VREDNOSTNO_PISMO_NOTRANJI = 303;
                public const int VREDNOSTNO_PISMO_MEDNARODNI = 304;
                public const int TISKOVINA_NOTRANJI = 309;
                public const int TISKOVINA_MEDNARODNI = 311;
                public const int BLAGOVNO_PISMO_BREZ_SLEDENJA_NOTRANJI = 326;
                public const int HITRA_POSTA_PO_SLOVENIJI = 401;
            }
            #endregion
            #region SERVICES
            /// <summary>
            /// Service codes are exact text. Where the text has characters an identifier can't
            /// hold, the member name differs from the value: D0 holds "D+0" and DOSTAVAMED18IN20URO
            /// holds "D.18-20.U".
            /// </summary>
            public class SERVICES {
                public const string ODK = "ODK";
                public const string ODKBN = "ODKBN";
                public const string V = "V";
                public const string PR = "PR";
                public const string DOB = "DOB";
                public const string POD = "POD";
                public const string DO10URE = "DO10.URE";
                public const string PO16URI = "PO16.URI";
                public const string PNP = "PNP";
                public const string PPN = "PPN";
                public const string KLIC2 = "KLIC2";
                public const string VPLPG = "VPLPG";
                public const string DOSTAVAMED18IN20URO = "D.18-20.U";
                public const string OSEMDNI = "8DNI";
                public const string ENAURALJ = "1URALJ";
                public const string AR = "AR";
                public const string OS = "OS";
                public const string JAV = "JAV";
                public const string PODL = "PODL";
                public const string A = "A";
                public const string OSB = "OSB";
                public const string ORB = "ORB";
                public const string DVS = "DVS";
                public const string OSBDVS = "OSBDVS";
                public const string ORBDVS = "ORBDVS";
                public const string D0 = "D+0";
                public const string D1 = "D+1";
                public const string NBO = "NBO";
                public const string RMA = "RMA";
            }
            #endregion
            #region PACKAGE_TYPES
            /// <summary>
            /// Package codes held as numeric text, numbered apart from PARCEL_TYPE above.
            /// </summary>
            public class PACKAGE_TYPES {
                public const string PALETA_NOTRANJI = "201";
                public const string MEDNARODNA_PALETA_HRVASKA_ZAGREB = "202";
                public const string MEDNARODNA_PALETA_HRVASKA_OSTALO = "204";
                public const string MEDNARODNA_PALETA_HRVASKA_OTOKI = "205";
                public const string MEDNARODNA_PALETA_HRVASKA_DUBROVNIK = "207";
                public const string MEDNARODNA_PALETA_BIH_BANJA_LUKA = "208";
                public const string MEDNARODNA_PALETA_BIH_OSTALO = "209";
            }
            #endregion
            #region SERVICES_DEPRECATED
            /// <summary>
            /// These two values are the same text as SERVICES.AR and SERVICES.VPLPG, so from the
            /// value alone one can't tell which class it came from.
            /// </summary>
            public class SERVICES_DEPRECATED {
                public const string POVRATNICA = "AR";
                public const string VPLACNINA_PO_POGODBI = "VPLPG";
            }
            #endregion
            #region PACKAGE_TYPES_DEPRECATED
            public class PACKAGE_TYPES_DEPRECATED {
                public const string PRIPOROCENO_PISMO_ZA_DOSTAVO_V_HISNI_PREDALCNIK = "318";
                public const string BLAGOVNO_PISMO_BREZ_SLEDENJA_NOTRANJI = "326";
                public const string BLAGOVNO_PISMO_S_SLEDENJEM_NOTRANJI = "328";
                public const string BLAGOVNO_PISMO_S_PODPISOM_NOTRANJI = "330";
                public const string BLAGOVNO_PISMO_S_PODPISOM_MEDNARODNI = "331";
                public const string PRIPOROČENO_PISMO_PREDNOSTNO = "335";
                public const string VREDNOSTNO_PISMO_PREDNOSTNO = "336";
            }
            #endregion
        }
        #endregion
        #endregion

        #region DOCUMENT_EXPORT_ERROR
        /// <summary>
        /// Error texts matched against messages from an export run. ERROR_5 and ERROR_11 to
        /// ERROR_15 are English database messages or parts of them, the rest are in Slovenian.
        /// </summary>
        public class DOCUMENT_EXPORT_ERROR {
            public const string ERROR_1 = "Neustrezen status dokumenta";
            public const string ERROR_2 = "Naročilo ni aktivno in ne bo uvoženo";
            public const string ERROR_3 = "NEUSPEŠEN ZAKLJUČEK KNJIŽENJA V MSP";
            public const string ERROR_4 = "Referent ni najden oz. ni aktiven";
            /// <summary>
            /// The text is a long leading part of a client error message; it matches by a contains
            /// or starts-with search, not by equality with a full message.
            /// </summary>
            public const string ERROR_5 = "A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - The semaphore timeout period has expired.";
            public const string ERROR_6 = "Zaloga je padla pod nič";
            public const string ERROR_7 = "Ni dovolj zaloge serijske številke";
            public const string ERROR_8 = "Dokument že obstaja v Pantheon-u";
            public const string ERROR_9 = "Ne obstaja prejemnik";
            public const string ERROR_10 = "Napaka v skripti za izvoz dokumentov.";
            public const string ERROR_11 = "Napaka: Execution Timeout Expired.";
            public const string ERROR_12 = "The timeout period elapsed prior to completion of the operation or the server is not responding.";
            /// <summary>
            /// The text begins mid-sentence, so only a substring search inside a longer message can
            /// find it.
            /// </summary>
            public const string ERROR_13 = "was deadlocked on lock resources with another process and has been chosen as the deadlock victim.";
            public const string ERROR_14 = "The current transaction cannot be committed and cannot support operations that write to the log file.";
            public const string ERROR_15 = "Invalid column name";
        }
        #endregion

        #region LINK_DOCUMENT_HEAD_TO_ROUTE_PLAN_ERROR
        /// <summary>
        /// Plain numbered codes 1 to 4; the member names carry no meaning of their own.
        /// </summary>
        public class LINK_DOCUMENT_HEAD_TO_ROUTE_PLAN_ERROR {
            public const int ERROR_1 = 1;
            public const int ERROR_2 = 2;
            public const int ERROR_3 = 3;
            public const int ERROR_4 = 4;
        }
        #endregion

        #region PROCESS_ORDER_AUTOMATICALLY_ERROR
        /// <summary>
        /// Each value is the class name, an underscore, then the member name, such as
        /// PROCESS_ORDER_AUTOMATICALLY_ERROR_EXPECTED_AMOUNT_IS_NULL.
        /// </summary>
        public class PROCESS_ORDER_AUTOMATICALLY_ERROR {
            public const string EXPECTED_AMOUNT_IS_NULL = "PROCESS_ORDER_AUTOMATICALLY_ERROR_EXPECTED_AMOUNT_IS_NULL";
            public const string SERIAL_OR_LOT_IS_MISSING = "PROCESS_ORDER_AUTOMATICALLY_ERROR_SERIAL_OR_LOT_IS_MISSING";
            public const string PRODUCT_IS_INACTIVE = "PROCESS_ORDER_AUTOMATICALLY_ERROR_PRODUCT_IS_INACTIVE";
        }
        #endregion

        #region ERRORS
        public class ERRORS {
            /// <summary>
            /// All upper case, so a match against a database message written in mixed case needs a
            /// case-insensitive comparison or an upper-cased message.
            /// </summary>
            public const string VIOLATION_OF_UNIQUE_KEY_CONSTRAINT = "VIOLATION OF UNIQUE KEY CONSTRAINT";
        }
        #endregion

        #region IMPORT_PICKING
        public class IMPORT_PICKING {
            #region ERP_DOCUMENT_FORMAT
            /// <summary>
            /// Tokens framed by percent signs. With text replacement, a pattern
            /// "%erpDocCode%-%erpDocNo%" given code 300 and number 42 becomes "300-42"; any token
            /// not replaced stays in the output as is.
            /// </summary>
            public class ERP_DOCUMENT_FORMAT {
                public const string ERP_DOCUMENT_CODE = "%erpDocCode%";
                public const string ERP_DOCUMENT_CONSECUTIVE_NO = "%erpDocNo%";
                public const string ERP_DOCUMENT_YEAR = "%erpDocYear%";
            }
            #endregion
        }
        #endregion

        #region HTTP_RESPONSE
        public class HTTP_RESPONSE {
            /// <summary>
            /// A status code as text. ((int)HttpStatusCode.OK).ToString() gives "200", so a numeric
            /// status must be formatted as a decimal before it is compared with this.
            /// </summary>
            public const string HTTP_RESPONSE_SUCCESS = "200";
        }
        #endregion

        #region CARGO_LIST_PRODUCT_OVERSHIP
        /// <summary>
        /// Implicit values IGNORE 0, BLOCK 1, WARNING 2, the same names and numbers as
        /// CHECK_IF_SERIAL_DUE_DATE_EXPIRED. The two are separate types with no implicit
        /// conversion, but a cast through int keeps the same member name.
        /// </summary>
        public enum CARGO_LIST_PRODUCT_OVERSHIP {
            IGNORE,
            BLOCK,
            WARNING
        }
        #endregion

        #region DELIVERY_CARRIER
        /// <summary>
        /// Several names share one number here, and Enum.ToString or Enum.GetName on such a value
        /// returns one of them with no promise which, so value 1 may print as GLS_SLOVENIJA, GLS or
        /// GLS_slo. Enum.Parse accepts each alias and gives the shared number, so parse "GLS" and
        /// you get 1.
        /// </summary>
        public enum DELIVERY_CARRIER {
            GLS_SLOVENIJA = 1,
            DPD = 2,
            POSTA_SLOVENIJA = 3,
            GLS_ROMANIA = 4,
            GLS_CZECH = 5,
			GLS_SLOVAKIA = 6,
			/// <summary>
			/// No member has the value 7; GLS_SLOVAKIA is 6 and GLS_ITALY is 8.
			/// </summary>
			GLS_ITALY = 8,
            OVERSEAS_EXPRESS = 9,
			GLS_FRANCE = 10,
			MYGLS = 11,
			GLS_POLAND = 12,
            TNT = 13,
			GLS_AUSTRIA = 14,
            PPL_CZ = 15,
            GLS_SPAIN = 16,
            DHL = 17,
            INTERNA_DOSTAVA = 18,
            MELNENIA = 19,
            POSTA_SLOVENIJA_MOJPAKET = 20,
            ASENDIA = 21,
            MONDIAL = 22,
            FAN_COURIER = 23,
            METAKOCKA = 24,
            INPOST = 25,

            /// <summary>
            /// Further names the web service's label code switches on. Each carrier above keeps
            /// its number; the GLS accounts and the carriers sent through GLS that have no entry
            /// above are numbered from 26, and EXTERN is 0, which no carrier row has.
            /// </summary>
            GLS = GLS_SLOVENIJA,
            GLS_slo = GLS_SLOVENIJA,
            GlsPoland = GLS_POLAND,
            GLS_POLJSKA = GLS_POLAND,
            GlsAustria = GLS_AUSTRIA,
            GLS_AVSTRIJA = GLS_AUSTRIA,
            GlsSpain = GLS_SPAIN,
            GLS_SPANIJA = GLS_SPAIN,
            MyGls = MYGLS,
            GLS_MARKETPLACE = MYGLS,
            PostaSlovenije = POSTA_SLOVENIJA,
            POSTA_SLOVENIJE = POSTA_SLOVENIJA,
            PostaSlovenije_MojPaket = POSTA_SLOVENIJA_MOJPAKET,
            MOJ_PAKET_POSTA_SLOVENIJE = POSTA_SLOVENIJA_MOJPAKET,
            PPLCZ = PPL_CZ,
            InternaDostava = INTERNA_DOSTAVA,
            Melnenia = MELNENIA,
            Asendia = ASENDIA,
            Mondial = MONDIAL,
            FAN = FAN_COURIER,
            FANCOURIER = FAN_COURIER,
            Metakocka = METAKOCKA,
            /// <summary>
            /// These numbers are given explicitly. The compiler accepts two names with the same
            /// value without warning, so a new carrier given a number from 26 to 35 would silently
            /// become an alias of an existing one.
            /// </summary>
            GLS_upo = 26,
            GLS_gdcup = 27,
            GLS_UPO_IKEA = 28,
            GLS_gdcup_IKEA = 29,
            GLS_upo_WOO = 30,
            DPD_SLO_GLS = 31,
            TNT_GLS = 32,
            MELNENIA_GLS = 33,
            MONDIAL_GLS = 34,
            ASENDIA_GLS = 35,
            /// <summary>
            /// EXTERN is 0, so default(DELIVERY_CARRIER) and any field of this type left unset read
            /// as EXTERN.
            /// </summary>
            EXTERN = 0
        }
        #endregion

        #region GENERATE_LABEL
        /// <summary>
        /// DO_NOT_GENERATE_LABEL is 0, GENERATE_LABEL 1, GENERATE_LABEL_SAOP 2. The same word names
        /// this enum, its member worth 1 and DOCUMENT_SETTING.GENERATE_LABEL, which is the id 1025,
        /// so the qualifier decides which is meant.
        /// </summary>
        public enum GENERATE_LABEL {
            DO_NOT_GENERATE_LABEL,
            GENERATE_LABEL,
            GENERATE_LABEL_SAOP
        }
        #endregion

        #region CARGO_ERP_ORDER_LINK_TYPE
        /// <summary>
        /// FIFO is 0, FIX_ORDER 1, FIX_ORDER_WITH_POSITION 2. With the aliases below, Enum.GetName
        /// on 0 may return FIFO, READ_FROM_SETTINGS or CARGO_LIST_UNIT_LINKED_WITH_FIFO_ORDER, so
        /// logged names can differ from the name written in code.
        /// </summary>
        public enum CARGO_ERP_ORDER_LINK_TYPE {
            FIFO,
            FIX_ORDER,
            FIX_ORDER_WITH_POSITION,

            /// <summary>
            /// Further names in use. A picking head without its own link type reads 0, which is
            /// FIFO and so also READ_FROM_SETTINGS; linking to a specific order position is
            /// FIX_ORDER_WITH_POSITION.
            /// </summary>
            READ_FROM_SETTINGS = FIFO,
            CARGO_LIST_UNIT_LINKED_WITH_FIFO_ORDER = FIFO,
            NO_MATCH_OVERSIP_CONTROL = FIX_ORDER,
            FIXED_ORDER_POSITION = FIX_ORDER_WITH_POSITION,
            LINK_POSITION = FIX_ORDER_WITH_POSITION,
            CARGO_LIST_UNIT_LINKED_WITH_SPECIFIC_ORDER_POSITION = FIX_ORDER_WITH_POSITION
        }
        #endregion

        public class MELNENIA {
            /// <summary>
            /// Compared as exact text, hash marks and case included.
            /// </summary>
            public const String READ_PACKAGE_TYPE_FROM_PRODUCTS = "##custom##";
		}

        #region production type
        /// <summary>
        /// These are static fields, not constants, so they can't be case labels in a switch, are
        /// read at run time and can be assigned by any code.
        /// </summary>
        public class PRODUCTION_TYPE {
            public static int SALE = 1;
            public static int RECEIVE = 2;
            public static int EXCESS = 3;
        }
        #endregion

        #region close work day constants
        public class CLOSE_WORK_DAY {
            public const string OK = "OK";
            public const string ERROR = "";
        }
        #endregion

        #region LIMIT_AMOUNT_BY_PACKAGES
        /// <summary>
        /// NONE is 0, PACK_1 1 and PACK_2 2; default(LIMIT_AMOUNT_BY_PACKAGES) is NONE.
        /// DOCUMENT_SETTING.LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES is a separate setting id, 1026.
        /// </summary>
        public enum LIMIT_AMOUNT_BY_PACKAGES {
            NONE,
            PACK_1,
            PACK_2
        }
        #endregion

        #region CHECK_IF_SERIAL_DUE_DATE_EXPIRED
        /// <summary>
        /// IGNORE is 0, BLOCK 1, WARNING 2, matching CARGO_LIST_PRODUCT_OVERSHIP number for number.
        /// DOCUMENT_SETTING.CHECK_IF_SERIAL_DUE_DATE_EXPIRED, 2006, is the setting id of the same
        /// name.
        /// </summary>
        public enum CHECK_IF_SERIAL_DUE_DATE_EXPIRED {
            IGNORE,
            BLOCK,
            WARNING
        }
        #endregion

        #region DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS
        /// <summary>
        /// NONE is 0, INTERNAL_NOTE 1, NOTE 2.
        /// DOCUMENT_SETTING.SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS is the
        /// setting id 1039.
        /// </summary>
        public enum DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS {
            NONE,
            INTERNAL_NOTE,
            NOTE
        }
        #endregion

        #region LOCATION
        /// <summary>
        /// FROM is 1 and TO is 2, so 0 matches neither end.
        /// </summary>
        public static class LOCATION {
            public const int FROM = 1;
            public const int TO = 2;
        }
        #endregion

        #region SSCC_LOG_TYPE
        /// <summary>
        /// Log types run 1 to 4 without gaps.
        /// </summary>
        public class SSCC_LOG_TYPE {
            public const int CREATE = 1;
            public const int BREAK_DOWN = 2;
            public const int MOVE = 3;
            public const int PICKING_HEAD = 4;
        }
        #endregion

        #region INVENTORY_HEAD
        /// <summary>
        /// MERGE is 1 and UNMERGE 2.
        /// </summary>
        public class INVENTORY_HEAD {
            public const int MERGE = 1;
            public const int UNMERGE = 2;
        }
        #endregion

        #region INVENTORY_LOG_CUSTOMER_MESSAGE
        /// <summary>
        /// The outcome can't be read from the number's parity. From 1 to 21 most pairs are success
        /// then error, but export takes three numbers (3, 4, 5), and after 21 there is no pairing:
        /// 22 and 23 are successes, 24 and 25 errors. Export messages also take 28 and 30.
        /// </summary>
        public class INVENTORY_LOG_CUSTOMER_MESSAGE {
            public const int SET_DEFAULT_LOCATION_SUCCESS = 1;
            public const int SET_DEFAULT_LOCATION_ERROR = 2;
            public const int EXPORT_TO_ERP_SENT = 3;
            public const int EXPORT_TO_ERP_BLOCKADE = 4;
            public const int EXPORT_TO_ERP_ERROR = 5;
            public const int TRANSFER_INVENTORY_TO_STOCK_SUCCESS = 6;
            public const int TRANSFER_INVENTORY_TO_STOCK_ERROR = 7;
            public const int OPEN_INVENTORY_DOCUMENT_SUCCESS = 8;
            public const int OPEN_INVENTORY_DOCUMENT_ERROR = 9;
            public const int CLOSE_INVENTORY_DOCUMENT_SUCCESS = 10;
            public const int CLOSE_INVENTORY_DOCUMENT_ERROR = 11;
            public const int START_NEXT_INVENTORY_CYCLE_SUCCESS = 12;
            public const int START_NEXT_INVENTORY_CYCLE_ERROR = 13;
            public const int MERGE_INVENTORY_HEADS_SUCCESS = 14;
            public const int MERGE_INVENTORY_HEADS_ERROR = 15;
            public const int UNMERGE_INVENTORY_HEADS_SUCCESS = 16;
            public const int UNMERGE_INVENTORY_HEADS_ERROR = 17;
            public const int UPDATE_ERP_HEAD_SUCCESS = 18;
            public const int UPDATE_ERP_HEAD_ERROR = 19;
            public const int UPDATE_INVENTORY_HEAD_SUCCESS = 20;
            public const int UPDATE_INVENTORY_HEAD_ERROR = 21;
            public const int FULL_INVENTORY_SUCCESS = 22;
            public const int MULTIPLE_WAREHOUSE_SUCCESS = 23;
            public const int CREATE_INVENTORY_DOCUMENT_ERROR = 24;
            public const int INSERT_INVENTORY_POSITION_ERROR = 25;
            public const int NEW_INVENTORY_HEAD_SUCCESS = 26;
            public const int NEW_INVENTORY_HEAD_ERROR = 27;
            public const int EXPORT_TO_ERP_SUCCESS = 28;
            public const int PARTIAL_WAREHOUSE_SUCCESS = 29;
            public const int EXPORT_TO_ERP_ERROR_DOCUMENT_REJECTED = 30;
        }
        #endregion

        #region CONSIGNMENT_PAYER
        /// <summary>
        /// SENDER is 0, so default(CONSIGNMENT_PAYER) is SENDER; RECEIVER is 1.
        /// </summary>
        public enum CONSIGNMENT_PAYER {
            SENDER,
            RECEIVER
        }
        #endregion

        #region LOCATION_USAGE_TYPE
        /// <summary>
        /// Numbered from 1, while ALLOW_LOCATION_USAGE_TYPE below counts from 0, so a cast through
        /// int shifts meaning: (ALLOW_LOCATION_USAGE_TYPE)(int)LOCATION_USAGE_TYPE.COMMISSION is
        /// SILOS, and (LOCATION_USAGE_TYPE)0 has no name.
        /// </summary>
        public enum LOCATION_USAGE_TYPE {
            COMMISSION = 1,
            SILOS = 2
        }
        #endregion

        #region ALLOW_LOCATION_USAGE_TYPE
        /// <summary>
        /// COMMISSION is 0, SILOS 1, COMMISSION_AND_SILOS 2. The number 2 means both kinds here but
        /// only silos in LOCATION_USAGE_TYPE.
        /// </summary>
        public enum ALLOW_LOCATION_USAGE_TYPE {
            COMMISSION,
            SILOS,
            COMMISSION_AND_SILOS,

            /// <summary>
            /// Names for the same three values: issues are usage type 1 (commission), material
            /// handling usage type 2 (silos).
            /// </summary>
            STORAGE_SUBJECT_TO_MARKING_AND_ISSUES = COMMISSION,
            STORAGE_SUBJECT_TO_MARKING_AND_MATERIAL_HANDLING = SILOS,
            STORAGE_SUBJECT_TO_MARKING_AND_ISSUES_AND_MATERIAL_HANDLING = COMMISSION_AND_SILOS
        }
        #endregion

        #region METHOD_OF_ISSUING_STOCK
        /// <summary>
        /// FEFO is 0, FIFO 1, DATE_FIFO 2, so default(METHOD_OF_ISSUING_STOCK) is FEFO.
        /// DOCUMENT_SETTING.METHOD_OF_ISSUING_STOCK is the setting id 1111.
        /// </summary>
        public enum METHOD_OF_ISSUING_STOCK {
            FEFO,
            FIFO,
            DATE_FIFO
        }
        #endregion

        #region EXPORT_POSITION_ORDER
        /// <summary>
        /// ORDER_OF_DOCUMENT is 0 and the default; ORDER_OF_PICKING_DOCUMENT is 1.
        /// </summary>
        public enum EXPORT_POSITION_ORDER {
            ORDER_OF_DOCUMENT,
            ORDER_OF_PICKING_DOCUMENT
        }
        #endregion

        #region LOG_EVENT_NAME

        /// <summary>
        /// Each text equals a member name of LogEventLevel below, so
        /// LogEventLevel.Warning.ToString() gives the same string as WARNING.
        /// </summary>
        public class LogEventName {
            public const string VERBOSE = "Verbose";
            public const string DEBUG = "Debug";
            public const string INFORMATION = "Information";
            public const string WARNING = "Warning";
            public const string ERROR = "Error";
            public const string FATAL = "Fatal";
        }

        #endregion

        #region VIEW_TYPE
        /// <summary>
        /// NONE is -1, so 0 is LOT, not "no view"; an int left at its default reads as LOT.
        /// </summary>
        public class VIEW_TYPE {
            public const int NONE = -1;
            public const int LOT = 0;
            public const int SSCC = 1;
        }
        #endregion

        #region document settings
        /// <summary>
        /// Setting ids come in bands: 1001 to 1113, custom product fields from 1501, product
        /// display fields from 1701 and a further band from 2001. DEFAULT_PRINTER_ON_DOCUMENT is
        /// 1040 and the next id is 1042, so 1041 is unused.
        /// </summary>
        public static class DOCUMENT_SETTING {
            public const int DEFAULT_SOURCE_WAREHOUSE = 1001;
            public const int DEFAULT_DESTINATION_WAREHOUSE = 1002;
            public const int OPTIONAL_SOURCE_WAREHOUSE = 1003;
            public const int OPTIONAL_DESTINATION_WAREHOUSE = 1004;
            public const int DEPARTMENT_REQUIRED = 1005;
            public const int SET_NUMBER_OF_PACKAGES = 1006;
            public const int BLOCK_EXPORT = 1007;
            public const int DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM = 1008;
            public const int CLOSE_ERP_DOCUMENT_ON_EXPORT = 1009;
            public const int DISABLE_AUTOMATIC_POSTING_IN_ERP = 1010;
            public const int NAVIGATED_ROUTE_TYPE = 1011;
            public const int FEFO_ISSUE_MANDATORY = 1012;
            public const int SCANNED_CODE_REFLECTION = 1013;
            public const int ADD_AMOUNT_IN_GS1_WHEN_SCANNED = 1014;
            public const int ADD_AMOUNT_IN_PACKING_WHEN_SCANNED = 1015;
            public const int ADD_ONE_PIECE_WHEN_SCANNED = 1016;
            public const int FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED = 1017;
            public const int ALLOW_ISSUE_LOT_NOT_ON_STOCK = 1018;
            public const int SAOP_GET_PDF_FOR_DOCUMENT = 1019;
            public const int SAOP_REPORT_ID_FOR_DOCUMENT = 1020;
            public const int SAOP_REPORT_NUMBER_OF_COPIES = 1021;
            public const int PANTHEON_WORK_ORDER = 1022;
            public const int SAOP_CREATE_EXPORTING_SHIPMENT_INVOICE = 1023;
            public const int IMPORT_EMPTY_DOCUMENT = 1024;
            public const int GENERATE_LABEL = 1025;
            public const int LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES = 1026;
            public const int HIDE_DOCUMENT_NOTE = 1027;
            public const int HIDE_DOCUMENT_INTERNAL_NOTE = 1028;
            public const int HIDE_POSITION_NOTE = 1029;
            public const int HIDE_POSITION_INTERNAL_NOTE = 1030;
            public const int AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT = 1031;
            public const int ALLOW_CONNECTING_MULTIPLE_DOCUMENTS = 1032;
            public const int EXPORT_POSITION_ORDER = 1033;
            public const int AUTOMATIC_PRODUCT_CONFIRM = 1034;
            public const int BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED = 1035;
            public const int ALLOW_NEGATIVE_AMOUNT_ON_POSITION = 1036;
            public const int SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED = 1037;
            public const int SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER = 1038;
            public const int SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS = 1039;
            public const int DEFAULT_PRINTER_ON_DOCUMENT = 1040;
            public const int PANTHEON_SHOW_CERTIFICATE_WARNING = 1042;
            public const int PANTHEON_SHOW_NOTE_WARNING = 1043;
            public const int PANTHEON_SHOW_DESCRIPTION_WARNING = 1044;
            public const int PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING = 1045;
            public const int SERIAL_NUMBER_IS_OPTIONAL = 1046;
            public const int PRICER_ENABLED = 1047;
            public const int JUNGHEINRICH_ENABLED = 1048;
            public const int WMS_ORDER = 1049;
            public const int PICKTOLIGHT_ENABLED = 1050;
            public const int SHOW_ROUTE_PLAN = 1051;
            public const int NEXT_WAREHOUSE_MOVE = 1052;
            public const int ADD_WAREHOUSE_RECEIPT_AFTER_WORK_ORDER = 1053;
            public const int SHOW_WEIGHT_WARNING = 1054;
            public const int DEFAULT_CUSTOMER = 1055;
            public const int WMS_GET_PDF_FOR_DOCUMENT = 1056;
            public const int WMS_GET_PDF_FOR_DOCUMENT_PRINTER = 1057;
            public const int WMS_GET_PDF_FOR_DOCUMENT_TEMPLATE = 1058;
            public const int LOCATION_USAGE_TYPE = 1059;
            public const int SAOP_DOCUMENT_TYPE_FOR_ADD_DOCUMENT = 1060;
            public const int SAOP_OVERWRITE_DELIVERY_DOCUMENT_WITH_SIGNED_POD = 1061;

            /// <summary>
            /// Filter ids 1062 to 1071 form one band; they are not the FILTER_SETTING numbers 1 to
            /// 14.
            /// </summary>
            public const int FILTER_CUSTOMER_NAME = 1062;
            public const int FILTER_ERP_HEAD = 1063;
            public const int FILTER_WMS_HEAD = 1064;
            public const int FILTER_CUSTOM_FIELD_1 = 1065;
            public const int FILTER_CUSTOM_FIELD_2 = 1066;
            public const int FILTER_DELIVERY_METHOD = 1067;
            public const int FILTER_PAYMENT_METHOD = 1068;
            public const int FILTER_ROUTE = 1069;
            public const int FILTER_DOCUMENT_TYPE = 1070;
            public const int FILTER_ORDER_TYPE = 1071;

            /// <summary>
            /// Label print ids come in groups of four in the order base, PACK_1, PACK_2, DOCUMENT.
            /// The GS1 group starts at 1076, four above 1072, so an id's place in its group is its
            /// offset: PACK_2 is base + 2, 1074 and 1078.
            /// </summary>
            public const int PRINT_LABEL_QTY = 1072;
            public const int PRINT_LABEL_QTY_PACK_1 = 1073;
            public const int PRINT_LABEL_QTY_PACK_2 = 1074;
            public const int PRINT_LABEL_QTY_DOCUMENT = 1075;

            public const int PRINT_LABEL_GS1 = 1076;
            public const int PRINT_LABEL_GS1_PACK_1 = 1077;
            public const int PRINT_LABEL_GS1_PACK_2 = 1078;
            public const int PRINT_LABEL_GS1_DOCUMENT = 1079;

            public const int SAOP_OVERWRITE_DOCUMENT_WITH_WMS_DOCUMENT = 1080;
            public const int WMS_GET_PDF_FOR_DOCUMENT_WHEN_TO_PRINT = 1081;
            
            public const int PREVENT_RESCANNING_SAME_BARCODE = 1082;
            public const int ALLOW_CHANGE_AFTER_SSCC_HAS_BEEN_CREATED = 1083;
            public const int ALLOW_MIXED_PALETTES = 1084;
            public const int PRINT_LABEL = 1085;
            public const int PRINT_LABEL_SSCC = 1086;

            /// <summary>
            /// The same base, PACK_1, PACK_2 layout as the label groups: 1087, 1088, 1089.
            /// </summary>
            public const int CUSTOM_VIEW_ON_POSITION_AMOUNT = 1087;
            public const int CUSTOM_VIEW_ON_POSITION_AMOUNT_IN_PACK_1 = 1088;
            public const int CUSTOM_VIEW_ON_POSITION_AMOUNT_IN_PACK_2 = 1089;
            public const int SCAN_SUPPLIER_PALETTE_CODE_AFTER_SSCC_SCAN = 1090;

            public const int ORDER_STOCK_OF_SERIALS_BY_FIFO_ON_PICKING_DOCUMENTS = 1091;
            /// <summary>
            /// PACK_1 and PACK_2 take two neighbouring ids, 1092 and 1093.
            /// </summary>
            public const int SSCC_AMOUNT_MUST_MATCH_AMOUNT_IN_PACK_1 = 1092;
            public const int SSCC_AMOUNT_MUST_MATCH_AMOUNT_IN_PACK_2 = 1093;
            
            public const int ALLOW_EMPTY_DOCUMENTS_TO_BE_CLOSED = 1094;
            public const int VASCO_ADD_POD_DOCUMENT = 1095;
            public const int PREVENT_DOCUMENT_CLOSE_UNLESS_ALL_AMOUNT_ON_SSCC = 1096;
            public const int BREAK_ITEM_TO_COMPONENTS = 1097;
            public const int AUTOMATICALLY_CONFIRM_DOCUMENT = 1098;
            public const int AUTOMATICALLY_PRINT_LABEL_WHEN_100_PERCENT_PROCESSED = 1099;
            public const int SHOW_NEXT_ORDER_BUTTON = 1100;
            public const int SERIAL_OR_LOT_SHOW_DESCRIPTION = 1101;
            public const int SERIAL_OR_LOT_SHOW_NOTE = 1102;

            public const int WMS_REPORT_NUMBER_OF_COPIES = 1103;

            public const int SEND_SSCC_TO_ERP = 1104;
            public const int ALLOW_LOT_INFORMATION_EDIT = 1105;
            public const int SAOP_OVERWRITE_CLERK_ID_WITH_WORKER_ID = 1106;

            public const int SHOW_AMOUNT_INPUT_ON_TERMINAL = 1107;
            public const int ALLOW_PRODUCT_QUANTITY_DEVIATION = 1108;
            public const int SHOW_PRODUCT_ZONES = 1109;
            public const int METHOD_OF_ISSUING_STOCK_MANDATORY = 1110;
            public const int METHOD_OF_ISSUING_STOCK = 1111;
            public const int WAREHOUSE_PICKING_ROUTE = 1112;
            public const int AUTOMATICALLY_CONFIRM_LOT_OR_SERIAL_IF_ONLY_ONE_LOT_OR_SERIAL_ON_LOCATION = 1113;

            // product information fields
            public const int CUSTOM_FIELD_1_NAME = 1501;
            /// <summary>
            /// Custom field n's settings sit at 1501 + 10 × (n - 1) + offset, where offset 0 is
            /// NAME, 1 VISIBLE, 2 EDITABLE, 3 OBLIGATORY, 4 DATE_SELECTION and 5
            /// OBLIGATORY_DATE_SELECTION. Example: field 2 EDITABLE is 1501 + 10 + 2 = 1513.
            /// </summary>
            public const int CUSTOM_FIELD_1_VISIBLE = 1502;
            public const int CUSTOM_FIELD_1_EDITABLE = 1503;
            public const int CUSTOM_FIELD_1_OBLIGATORY = 1504;
            public const int CUSTOM_FIELD_1_DATE_SELECTION = 1505;
            public const int CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION = 1506;
            public const int CUSTOM_FIELD_2_NAME = 1511;
            public const int CUSTOM_FIELD_2_VISIBLE = 1512;
            public const int CUSTOM_FIELD_2_EDITABLE = 1513;
            public const int CUSTOM_FIELD_2_OBLIGATORY = 1514;
            public const int CUSTOM_FIELD_2_DATE_SELECTION = 1515;
            public const int CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION = 1516;

            /// <summary>
            /// Three display fields numbered 1701 to 1703.
            /// </summary>
            public const int PRODUCT_DISPLAY_CUSTOM_FIELD_1 = 1701;
            public const int PRODUCT_DISPLAY_CUSTOM_FIELD_2 = 1702;
            public const int PRODUCT_DISPLAY_CUSTOM_FIELD_3 = 1703;

            /// <summary>
            /// A separate band from 2001 to 2017 with no gaps.
            /// </summary>
            public const int ENABLE_ADD_POSITION = 2001;
            public const int ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT = 2002;
            public const int CARGO_LIST_CHECK_PRODUCT_OVERSHIP = 2003;

            public const int ADD_PACK_AMOUNT_ON_POSITION = 2004;
            public const int DEFAULT_ORDER_CONFIRM_STATUS = 2005;
            public const int CHECK_IF_SERIAL_DUE_DATE_EXPIRED = 2006;
            public const int USE_CONFIRMED_COLUMN = 2007;
            public const int CONVERT_RECEIVE_TO_SALE_ON_EXPORT = 2008;
            public const int USER_LOCK_DOCUMENT = 2009;
            public const int EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER = 2010;
            public const int EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER = 2011;
            public const int EXPORT_DOCUMENT_AS_ISSUE_WITH_CONSIGNMENT_WAREHOUSE = 2012;
            public const int EXPORT_USER_TO_SAOP_WORK_ORDER = 2013;
            public const int DO_NOT_SHOW_MESSAGE_WHEN_AMOUNT_DIFFERENT_THAN_ORDER = 2014;
            public const int ORDER_DEFAULT_STATUS_AFTER_CONFIRMATION_ON_TERMINAL = 2015;
            public const int WARNING_OF_A_WORSE_LOT_ON_RECEIVE = 2016;
            public const int SPLIT_DOCUMENT_WITH_MULTIPLE_ORDERS_TO_MULTIPLE_DOCUMENTS = 2017;
        }
        #endregion

        #region ESPRESSO
        public static class ESPRESSO {
            /// <summary>
            /// Property names paired with DOCUMENT_SETTING by member name, not by value. The
            /// non-empty values are text keys in lower-case snake_case, compared exactly.
            /// </summary>
            public static class DOCUMENT_SETTING_PROPERTY_NAME {
                public const string DEFAULT_SOURCE_WAREHOUSE = "";
                public const string DEFAULT_DESTINATION_WAREHOUSE = "";
                public const string OPTIONAL_SOURCE_WAREHOUSE = "";
                public const string OPTIONAL_DESTINATION_WAREHOUSE = "";
                public const string DEPARTMENT_REQUIRED = "department_required";
                /// <summary>
                /// The text is not the member name in lower case: SET_NUMBER_OF_PACKAGES holds
                /// "number_of_packages", so derive no key from the member name.
                /// </summary>
                public const string SET_NUMBER_OF_PACKAGES = "number_of_packages";
                public const string BLOCK_EXPORT = "block_export";
                public const string DOCUMENT_ADD_INFO_AUTOMATIC_CONFIRM = "";
                public const string CLOSE_ERP_DOCUMENT_ON_EXPORT = "close_erp_document_on_export";
                public const string DISABLE_AUTOMATIC_POSTING_IN_ERP = "disable_automatic_posting_in_erp";
                public const string NAVIGATED_ROUTE_TYPE = "";
                public const string FEFO_ISSUE_MANDATORY = "fefo_issue_mandatory";
                public const string SCANNED_CODE_REFLECTION = "scanned_code_reflection";
                public const string ADD_AMOUNT_IN_GS1_WHEN_SCANNED = "add_amount_in_gs1_when_scanned";
                public const string ADD_AMOUNT_IN_PACKING_WHEN_SCANNED = "add_amount_in_packing_when_scanned";
                public const string ADD_ONE_PIECE_WHEN_SCANNED = "add_one_piece_when_scanned";
                public const string FILL_AMOUNT_TO_EXPECTED_QUANTITY_WHEN_SCANNED = "fill_amount_to_expected_quantity_when_scanned";
                public const string ALLOW_ISSUE_LOT_NOT_ON_STOCK = "allow_issue_lot_not_on_stock";
                public const string SAOP_GET_PDF_FOR_DOCUMENT = "saop_get_pdf_for_document";
                public const string SAOP_REPORT_ID_FOR_DOCUMENT = "saop_report_id_for_document";
                public const string SAOP_REPORT_NUMBER_OF_COPIES = "";
                public const string PANTHEON_WORK_ORDER = "";
                public const string SAOP_CREATE_EXPORTING_SHIPMENT_INVOICE = "";
                public const string IMPORT_EMPTY_DOCUMENT = "";
                public const string GENERATE_LABEL = "generate_label";
                public const string LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES = "limit_amount_on_position_by_packages";
                public const string HIDE_DOCUMENT_NOTE = "hide_document_note";
                public const string HIDE_DOCUMENT_INTERNAL_NOTE = "hide_document_internal_note";
                public const string HIDE_POSITION_NOTE = "hide_position_note";
                public const string HIDE_POSITION_INTERNAL_NOTE = "hide_position_internal_note";
                public const string AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT = "automatically_confirm_all_locations_on_document";
                public const string ALLOW_CONNECTING_MULTIPLE_DOCUMENTS = "allow_connecting_multiple_documents";
                public const string EXPORT_POSITION_ORDER = "export_position_order";
                public const string AUTOMATIC_PRODUCT_CONFIRM = "automatic_product_confirm";
                public const string BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED = "block_document_close_if_not_100_completed";
                public const string ALLOW_NEGATIVE_AMOUNT_ON_POSITION = "allow_negative_amount_on_position";
                public const string SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED = "set_position_note_if_serial_or_date_not_as_expected";
                public const string SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER = "set_position_note_if_serial_date_shorter_than_the_minimum_for_customer";
                public const string SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS = "set_document_note_if_position_note_for_serial_or_date_exists";
                public const string DEFAULT_PRINTER_ON_DOCUMENT = "default_printer_on_document";
                public const string PANTHEON_SHOW_CERTIFICATE_WARNING = "pantheon_show_certificate_warning";
                public const string PANTHEON_SHOW_NOTE_WARNING = "pantheon_show_note_warning";
                public const string PANTHEON_SHOW_DESCRIPTION_WARNING = "pantheon_show_description_warning";
                public const string PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING = "pantheon_show_technical_description_warning";
                public const string SERIAL_NUMBER_IS_OPTIONAL = "serial_number_is_optional";
                public const string PRICER_ENABLED = "pricer_enabled";
                public const string JUNGHEINRICH_ENABLED = "jungheinrich_enabled";
                public const string WMS_ORDER = "wms_order";
                public const string CUSTOM_FIELD_1_NAME = "custom_field_1_name";
                public const string CUSTOM_FIELD_1_VISIBLE = "";
                public const string CUSTOM_FIELD_1_EDITABLE = "";
                public const string CUSTOM_FIELD_1_OBLIGATORY = "";
                public const string CUSTOM_FIELD_1_DATE_SELECTION = "";
                public const string CUSTOM_FIELD_1_OBLIGATORY_DATE_SELECTION = "";
                public const string CUSTOM_FIELD_2_NAME = "custom_field_2_name";
                public const string CUSTOM_FIELD_2_VISIBLE = "";
                public const string CUSTOM_FIELD_2_EDITABLE = "";
                public const string CUSTOM_FIELD_2_OBLIGATORY = "";
                public const string CUSTOM_FIELD_2_DATE_SELECTION = "";
                public const string CUSTOM_FIELD_2_OBLIGATORY_DATE_SELECTION = "";
                public const string PRODUCT_DISPLAY_CUSTOM_FIELD_1 = "";
                public const string PRODUCT_DISPLAY_CUSTOM_FIELD_2 = "";
                public const string PRODUCT_DISPLAY_CUSTOM_FIELD_3 = "";
                public const string ENABLE_ADD_POSITION = "";
                public const string ALLOW_MORE_THAN_ORDERED_AMOUNT_INPUT = "";
                public const string CARGO_LIST_CHECK_PRODUCT_OVERSHIP = "";
                public const string ADD_PACK_AMOUNT_ON_POSITION = "add_pack_amount_on_position";
                public const string DEFAULT_ORDER_CONFIRM_STATUS = "default_order_confirm_status";
                public const string CHECK_IF_SERIAL_DUE_DATE_EXPIRED = "";
                public const string USE_CONFIRMED_COLUMN = "";
                public const string CONVERT_RECEIVE_TO_SALE_ON_EXPORT = "";
                public const string USER_LOCK_DOCUMENT = "";
                public const string EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER = "export_position_note_to_saop_work_order";
                public const string EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER = "export_document_note_to_saop_work_order";
            }
        }
        #endregion

        #region ROUTE_PLAN_SYNC
        /// <summary>
        /// Sync triggers numbered 1 to 4 without gaps.
        /// </summary>
        public static class ROUTE_PLAN_SYNC {
            public const int LOGIN = 1;
            public const int AUTOMATIC_SYNC = 2;
            public const int MANUAL_SYNC = 3;
            public const int AUTOMATIC_TIMER_SYNC = 4;
        }
        #endregion

        #region MOVE_TYPE
        /// <summary>
        /// Numbered from 1, so (MOVE_TYPE)0, the default of the type, has no name and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        public enum MOVE_TYPE {
            NORMAL_MOVE = 1,
            QUICK_MOVE = 2,
            COMPLETE_LOCATION_TRANSFER = 3,
            COMPLETE_ITEM_TRANSFER = 4
        }
        #endregion

        #region ROW_SELECTION_MODE
        /// <summary>
        /// MULTIPLE is 0 and SINGLE 1, so the default is MULTIPLE. Each alias parses by Enum.Parse
        /// to its base value, and ToString on 1 may return any of SINGLE, SingleRow, SINGLE_ROW or
        /// SINGLE_ROW_SELECTION.
        /// </summary>
        public enum ROW_SELECTION_MODE {
            MULTIPLE,
            SINGLE,
            MultipleRow = MULTIPLE,
            MULTIPLE_ROWS = MULTIPLE,
            SingleRow = SINGLE,
            SINGLE_ROW = SINGLE,
            SINGLE_ROW_SELECTION = SINGLE
        }
        #endregion

        #region USER_LOCK_DOCUMENT
        /// <summary>
        /// NO_WARNING is 0, WARNING 1, BLOCKADE 2. Inside IFC the bare name USER_LOCK_DOCUMENT
        /// means this enum; the setting id 2009 has to be written
        /// DOCUMENT_SETTING.USER_LOCK_DOCUMENT.
        /// </summary>
        public enum USER_LOCK_DOCUMENT {
            NO_WARNING,
            WARNING,
            BLOCKADE
        }
        #endregion

        #region NAVIGATED_ROUTE_TYPE
        /// <summary>
        /// BY_LOCATION_WEIGHT is 0 and the default; the others are 1 and 2.
        /// DOCUMENT_SETTING.NAVIGATED_ROUTE_TYPE is the setting id 1011.
        /// </summary>
        public enum NAVIGATED_ROUTE_TYPE {
            BY_LOCATION_WEIGHT,
            BY_ORDER_POSITION,
            BY_PRODUCT_DEFAULT_LOCATION
        }
        #endregion

        #region NEGATIVE_ORDER_LOCATION_MODE
        /// <summary>
        /// 1 and 2; 0 matches neither mode.
        /// </summary>
        public static class NEGATIVE_ORDER_LOCATION_MODE {
            public const int RECEIVE_TO_DEFAULT_LOCATION = 1;
            public const int RECEIVE_TO_SPECIFIC_LOCATION = 2;
        }
        #endregion

        #region SCANNED_OBJECT
        /// <summary>
        /// UNKNOWN is 0, the default of an int, so a value never set reads as UNKNOWN.
        /// </summary>
        public static class SCANNED_OBJECT {
            public const int UNKNOWN = 0;
            public const int PRODUCT = 1;
            public const int LOCATION = 2;
        }
        #endregion

        #region DOCUMENT_SELECTOR
        /// <summary>
        /// Numbered from 1, and PREVIEW and PREVIOUS are both 4, so ToString on 4 may give either
        /// name; default(DOCUMENT_SELECTOR), 0, has no name.
        /// </summary>
        public enum DOCUMENT_SELECTOR {
            LAST = 1,
            FIRST = 2,
            NEXT = 3,
            PREVIOUS = 4,
            PREVIEW = PREVIOUS
        }
        #endregion

        #region ERP
        public enum Erp {
            /// <summary>
            /// Undefined is 0, so an unset field or a stored 0 reads as Undefined; the named
            /// systems use 1 to 5.
            /// </summary>
            Undefined = 0,
            Pantheon = 1,
            Saop = 2,
            Vasco = 3,
            Opal = 4,
            Rcl = 5
        }
        #endregion

        #region VASCO
        /// <summary>
        /// ISSUE_ORDER is 0 and the default; DISPATCH is 1.
        /// </summary>
        public enum VASCO_ISSUE_ORDER_DOCUMENT {
            ISSUE_ORDER,
            DISPATCH
        }
        #endregion

        #region DATABASE
        /// <summary>
        /// Integer flags: 1 for true and 0 for false. Convert.ToBoolean turns 1 into true and 0
        /// into false.
        /// </summary>
        public class DATABASE {
            public const int TRUE = 1;
            public const int FALSE = 0;
        }
        #endregion

        #region DELIVERY_CALENDAR
        /// <summary>
        /// Calendar color ids 1 to 10, paired with DELIVERY_CALENDAR_COLOR by member name; both
        /// classes declare the members in the same order. C# allows letters such as Š and Č in the
        /// name PEŠČENO_BEŽ.
        /// </summary>
        public class DELIVERY_CALENDAR {
            public const int SVETLO_LOSOSOVA = 1;
            public const int PASTELNO_MODRA = 2;
            public const int SVETLO_ZELENA = 3;
            public const int PEŠČENO_BEŽ = 4;
            public const int SVETLO_ZLATA = 5;
            public const int SVETLO_MODRA = 6;
            public const int ZELENKASTO_RUMENA = 7;
            public const int SIVKASTO_LILA = 8;
            public const int TURKIZNA = 9;
            public const int SVETLO_RUMENA = 10;
        }
        #endregion

        #region DELIVERY_CALENDAR_COLOR
        public class DELIVERY_CALENDAR_COLOR {
            /// <summary>
            /// #RRGGBB hex colors, one for each id in DELIVERY_CALENDAR, matched by member name.
            /// </summary>
            public const string SVETLO_LOSOSOVA = "#FFC2BE";
            public const string PASTELNO_MODRA = "#A8D5FF";
            public const string SVETLO_ZELENA = "#C1F49C";
            public const string PEŠČENO_BEŽ = "#F3E4C7";
            public const string SVETLO_ZLATA = "#F4CE93";
            public const string SVETLO_MODRA = "#C7F4FF";
            public const string ZELENKASTO_RUMENA = "#CFDB98";
            public const string SIVKASTO_LILA = "#E0CFE9";
            public const string TURKIZNA = "#8DE9DF";
            public const string SVETLO_RUMENA = "#FFF7A5";
        }
        #endregion

        #region PERMISSION_TYPE
        /// <summary>
        /// Ids 1 to 20 run without gaps, then the numbering resumes at 26; no member has 21 to 25.
        /// </summary>
        public class PERMISSION_TYPE {
            public const int DISPLAY_SETTINGS_TAB = 1;
            public const int DISPLAY_SYSTEM_SETTINGS_TAB = 2;
            public const int CHANGE_WORKER_GROUP = 3;
            public const int MOVE_DOCUMENT_FROM_WAITING_ROOM_TO_TERMINAL = 4;
            public const int MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM = 5;
            public const int UNLOCK_ORDER_IN_ERP = 6;
            public const int CHANGE_DUE_DATE_FOR_LOT = 7;
            public const int ASSIGN_USERS_TO_ORDER = 8;
            public const int CREATE_RECEIVE_DOCUMENT_ON_GROUND_LOCATION_FROM_ORDER_SCREEN = 9;
            public const int MAKE_CHANGES_ON_INVENTORY_SCREEN = 10;
            public const int MAKE_CHANGES_ON_CARGO_LIST_SCREEN = 11;
            public const int RECREATE_POSTAL_LABEL_AND_CANCEL_EXISTING_ONES = 12;
            public const int CREATE_NEW_DOCUMENT_FROM_VIEW_STOCK = 13;
            public const int PICKING_POSITION_DETAILS_CHANGE_AVAILABLE_AMOUNT = 14;
            public const int PICKING_HEAD_CHANGE_CONFIRMED_STATUS = 15;
            public const int PICKING_POSITION_CHANGE_CONFIRMED_STATUS = 16;
            public const int CHANGE_SERIAL_NUMBER_LOT = 17;
            public const int CHANGE_WAITING_DOCUMENTS = 18;
            public const int CHANGE_LOCATION_STATUS = 19;
            public const int ALLOW_USERS_TO_BE_ADDED_AS_DELIVERY_MAN_TO_ROUTE = 20;
            public const int ALLOW_PRODUUCT_EDIT = 26;
            public const int ACCESS_LOCATION_REGISTRY = 27;
            public const int PREFILL_THE_PRODUCT_ON_ANDROID_PRODUCT_SEARCH = 28;
            
            public const int ALLOW_EDIT_OF_LOT_INFORMATION = 29;
            public const int BLOCK_MANUAL_LOCATION_SELECT = 30;
			public const int ALLOW_SSCC_BREAKDOWN = 31;
		}
        #endregion

        #region PICKING_HEAD
        /// <summary>
        /// Both are 1, the same number as DATABASE.TRUE, so a column holding 1 matches either
        /// constant.
        /// </summary>
        public static class PICKING_HEAD {
            public const int CONFIRMED = 1;
            public const int ALLOW_PARTIAL = 1;
        }
        #endregion

        #region DATE_MASK
        /// <summary>
        /// Custom DateTime format strings. HH is the 24-hour clock, and this mask holds only
        /// underscores and hyphens as separators, with no slash or colon, so its output can form
        /// part of a file name.
        /// </summary>
        public const string DATE_MASK_LOG_STRING = "dd_MM_yyyy_HH-mm-ss";
        public const string DATE_MASK_SQL_SHORT_STRING = "yyyy-MM-dd";
        public const string DATE_MASK_UI = "dd.MM.yyyy";
        /// <summary>
        /// Six digits, two-digit year then month and day, the YYMMDD form GS1 uses for dates.
        /// </summary>
        public const string DATE_MASK_GS1 = "yyMMdd";
        public const string ROUTE_DATE_FORMAT = "dd-MM-yyyy";
        #endregion

        #region MYGLS
        public class MYGLS {
            #region TYPE_OF_PRINTER
            /// <summary>
            /// Printer layout names passed as exact text.
            /// </summary>
            public class TYPE_OF_PRINTER {
                public const string A4_2x2 = "A4_2x2";
                public const string A4_4x1 = "A4_4x1";
                public const string CONNECT = "Connect";
                public const string THERMO = "Thermo";
            }
            #endregion
        }
        #endregion
        #region GENERAL_SETTING
        public class GENERAL_SETTING {
            /// <summary>
            /// Setting keys compared as exact text. Several hold "stmp" where the member names say
            /// SMTP, and it is the value that is looked up, so changing the text changes the key.
            /// </summary>
            public const String EMAIL_SENDER_ADDRESS = "email_sender_address";
            public const String EMAIL_SERVER_PASSWORD = "email_stmp_server_password";
            public const String EMAIL_SERVER_USER_NAME = "email_stmp_server_username";
            public const String EMAIL_SMTP_PORT = "email_stmp_server_port";
            public const String EMAIL_SMTP_SERVER = "email_stmp_server";
            public const String DEFAULT_DATE_START = "default_date_start";
            public const String PDF_TO_PRINTER_PROGRAM_PATH = "pdf_to_printer_program_path";
            public const string SHOW_CUSTOMER_PAYER = "show_customer_payer";
            public const string SSCC_REUSE_TIME_PERIOD = "sscc_reuse_time_period";
            public const string VASCO_USE_PROSTO_I2_FIELD = "vasco_use_prosto_i2_field";
            public const string POD_MANDATORY_SCAN_OF_COURIER_PACKAGE_NUMBER = "pod_mandatory_scan_of_courier_package_number";
            public const string EXPORT_SIMPLE_PRODUCTION_MATERIAL_CUTTING_AS_ONE_DOCUMENT = "export_simple_production_material_cutting_as_one_document";
            public const String POD_ALLOW_ADDING_SSCC_AS_PACKAGE_NUMBER = "pod_allow_adding_sscc_as_package_number";
            public const String POD_EXPORT_SIGNATURE_TO_SAOP = "pod_export_signature_to_saop";
        }
        #endregion
        #region GENERAL_SETTING_HIDDEN
        public class GeneralSettingHidden {
            /// <summary>
            /// Each value is the same text as its member name.
            /// </summary>
            public const string SAOP_USE_DUE_DATE_FOR_MANUFACTURING_DATE = "SAOP_USE_DUE_DATE_FOR_MANUFACTURING_DATE"; // true/false
            public const string USE_RECEIVE_AS_INVENTORY = "USE_RECEIVE_AS_INVENTORY"; // true/false
            public const string SAVE_XML_SENT_TO_GLS = "SAVE_XML_SENT_TO_GLS";
            public const string FILL_PRODUCT_CODE_AND_AMOUNT_IN_POSTA_SLOVENIA_NOTE = "FILL_PRODUCT_CODE_AND_AMOUNT_IN_POSTA_SLOVENIA_NOTE";
            public const string SAVE_PRODUCT_CODES_TO_POSTA_SLOVENIJE_NOTE = "SAVE_PRODUCT_CODES_TO_POSTA_SLOVENIJE_NOTE";

            public const string INVOICING_METHOD_PREVENTS_CREATION_OF_RECEIPT = "INVOICING_METHOD_PREVENTS_CREATION_OF_RECEIPT";
            public const string CARGO_LIST_ADD_ITEM = "CARGO_LIST_ADD_ITEM";

            public const string ADD_CUSTOMER_CODE_TO_PAYMENT_REFERENCE = "ADD_CUSTOMER_CODE_TO_PAYMENT_REFERENCE";
            public const string PRICER_FLASH_TYPE_VALUE = "PRICER_FLASH_TYPE_VALUE";
            public const string OVERRIDE_PICKING_WAREHOUSE_WITH_DEFAULT = "OVERRIDE_PICKING_WAREHOUSE_WITH_DEFAULT";
            public const string PRICER_FLASH_LED = "PRICER_FLASH_LED";
            public const string FILL_NOTE_WITH_CLIENT_OR_COD_REFERENCE = "FILL_NOTE_WITH_CLIENT_OR_COD_REFERENCE";
            public const string DPD_ADD_NOTE_TO_DELIVERY = "DPD_ADD_NOTE_TO_DELIVERY";
			public const string PROCESS_PICKING_HEAD_IS_ENABLED = "PROCESS_PICKING_HEAD_IS_ENABLED";

			public const string MELNENIA_MANIFEST_TYPE = "MELNENIA_MANIFEST_TYPE"; //int, 1ali2, zacasna nastavitev dokler tehnologija interese ne ustreza pdf/xsl

            public const string USE_SERVICE_PRODUCT_TYPE_FOR_PICKING_AVAILABLE_STOCK_DELEGATION =  "USE_SERVICE_PRODUCT_TYPE_FOR_PICKING_AVAILABLE_STOCK_DELEGATION"; //true/false, ali pri prirocnicku, oddelitev prisotne zaloge, ki je sprozena na uporaso tipke split ali doseganje max ordered amounta izvaja servisni artikli

            public const string PRINT_FROM_PDFTOPRINTER = "PRINT_FROM_PDFTOPRINTER";
			public const string SEND_TO_ERP_SCANNED_BARCODE_FULL = "SEND_TO_ERP_SCANNED_BARCODE_FULL";
            public const String SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED = "SAOP_UNLOADING_DISPATCH_ADVICE_SEND_STATUS_RECEIVED";
			public const String VELMERIA_MELNENIA_MULTIPLE_DEPARTMENTS = "VELMERIA_MELNENIA_MULTIPLE_DEPARTMENTS";
			public const String DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS = "DRARODEX_ALLOW_ONLY_CONNECTED_DEPARTMENTS";
			public const String ROUTE_CALENDAR_FILTER_STOCK_BY_ERP_BOOKKEEPING_TYPE = "ROUTE_CALENDAR_FILTER_STOCK_BY_ERP_BOOKKEEPING_TYPE";
			public const String RENTATO_SEND_DOCUMENT_TO_OPAL = "RENTATO_SEND_DOCUMENT_TO_OPAL";
			public const String RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE = "RENTATO_CHANGE_PRODUCT_CODE_WITH_COMPARISON_CODE_FOR_ISSUE";
            public const String ENABLE_TRANSFER_OUT_SAOP_HISTORY_LOG = "ENABLE_TRANSFER_OUT_SAOP_HISTORY_LOG";
            public const String SAVE_PICKING_HEAD_DELIVERY_NOTE_TO_POSTA_SLOVENIJE_NOTE = "SAVE_PICKING_HEAD_DELIVERY_NOTE_TO_POSTA_SLOVENIJE_NOTE";
            public const string EMAIL_SECURE_SOCKET_OPTIONS = "EMAIL_SECURE_SOCKET_OPTIONS";

            public const string USE_NEW_PPL_CZ = "USE_NEW_PPL_CZ";

			public const string USE_STOCK_ID_FOR_FIFO = "USE_STOCK_ID_FOR_FIFO";

            public const string USE_MANDATORY_SERIAL_FIFO_BY_DATE = "USE_MANDATORY_SERIAL_FIFO_BY_DATE";
		}
		#endregion

        #region EmailSubjectNumber
        public class EmailSubjectNumber {
            /// <summary>
            /// PICKING_HEAD_NUMBER is 0 and DOCUMENT_HEAD_NUMBER 1.
            /// </summary>
            public const int PICKING_HEAD_NUMBER = 0;
            public const int DOCUMENT_HEAD_NUMBER = 1;
        }
        #endregion

        #region AUTOMATICALLY_CONFIRM_DOCUMENT
        /// <summary>
        /// Values 0 to 3 with NONE as the default. DOCUMENT_SETTING.AUTOMATICALLY_CONFIRM_DOCUMENT
        /// is the setting id 1098.
        /// </summary>
        public enum AUTOMATICALLY_CONFIRM_DOCUMENT {
            NONE,
            MANUALLY_PER_POSITION,
            MANUALLY_FOR_ENTIRE_DOCUMENT,
            AUTOMATICALLY_FOR_ENTIRE_DOCUMENT
        }
        #endregion

        #region DOWNLOAD_DATABASE_BACKUP
        public class DATABASE_BACKUP {
            #region STATUS
            /// <summary>
            /// Lower-case status text, compared exactly.
            /// </summary>
            public class STATUS {
                public const string ERROR = "error";
                public const string SUCCESS = "success";
                public const string WARNING = "warning";
            }
            #endregion
        }
        #endregion

        #region PRINT_DOCUMENT_TIME
        /// <summary>
        /// AFTER_SUCCESSFUL_EXPORT_IN_ERP is 0 and the default; DOCUMENT_CLOSE is 1.
        /// </summary>
        public enum PRINT_DOCUMENT_TIME {
            /// <summary>
            /// Tisk po uspešenem izvozu dokumenta v ERP sistem
            /// </summary>
            AFTER_SUCCESSFUL_EXPORT_IN_ERP,
            /// <summary>
            /// Tisk ob zaključku dokumenta
            /// </summary>
            DOCUMENT_CLOSE
        }
        #endregion

        #region SIGNATURE_TYPE
        /// <summary>
        /// Numbered from 1, so 0, the default of the type, names no signer.
        /// </summary>
        public enum SIGNATURE_TYPE {
            WAREHOUSE_KEEPER = 1,
            DELIVERY_MAN = 2,
            CUSTOMER = 3
        }
        #endregion
        #region TEMPLATE_TYPE
        /// <summary>
        /// UNASSIGNED is 0, then PROOF_OF_DELIVERY 1, DOCUMENT 2, INVENTORY 3, LABEL 4. document is
        /// a lower-case alias of DOCUMENT, so Enum.Parse without ignoreCase takes either spelling
        /// and gives 2.
        /// </summary>
        public enum TEMPLATE_TYPE {
            UNASSIGNED,
            PROOF_OF_DELIVERY,
            DOCUMENT,
            INVENTORY,
            LABEL,
            document = DOCUMENT
        }
        #endregion

        #region PRODUCT_TYPE
        /// <summary>
        /// Primary values run 1 to 5, and SN and LOT_AND_SERIAL reuse 3 and 4, so no number here is
        /// new.
        /// </summary>
        public static class PRODUCT_TYPE {
            /// <summary>
            /// Navaden artikel, 
            /// </summary>
            /// <example>719, 98401</example>
            public const int N = 1;  // Standard
            /// <summary>
            /// Komplet sestav
            /// </summary>
            /// <example>Modul 7319  (1005	16kn 3m) + (96	Osvetlitev 8W)</example>
            public const int K = 2;  // Complete
            /// <summary>
            /// Komplet Serijska stevilka
            /// </summary>
            public const int S = 3;  // CompleteSN
            /// <summary>
            /// Komplet Serija
            /// </summary>
            public const int E = 4;  // CompleteLot
            /// <summary>
            /// Artikel-sestavnica neskladiščena
            /// </summary>
            /// <example>569	Lestev 3331</example>
            public const int O = 5;  // NonStockComponent
            /// <summary>
            /// The serial-tracked kinds: SN is S, LOT_AND_SERIAL is E.
            /// </summary>
            public const int SN = S;
            public const int LOT_AND_SERIAL = E;
        }

        /// <summary>
        /// Returns the one-letter code for a product type number. Example: 4 gives "E" and 1 gives
        /// "N"; 0, 6 or any other number falls to default and gives null. SN and LOT_AND_SERIAL
        /// give "S" and "E" because they share those values, and they can't appear as extra case
        /// labels since two labels with the same value won't compile.
        /// </summary>
        public static string MapProductTypeShortCode(int productType) {
            switch (productType) {
                case PRODUCT_TYPE.N:
                    return "N";
                case PRODUCT_TYPE.K:
                    return "K";
                case PRODUCT_TYPE.S:
                    return "S";
                case PRODUCT_TYPE.E:
                    return "E";
                case PRODUCT_TYPE.O:
                    return "O";
                default:
                    return null;
            }
        }
        #endregion

        #region PRODUCT_EDIT_SCREEN
        /// <summary>
        /// Values 1 to 11 with no gaps or repeats, which the lookup below needs for one answer per
        /// number. GROUP_NAME is 1 here as in FINAL_SCREEN, so a number alone doesn't say which
        /// screen it belongs to.
        /// </summary>
        public static class PRODUCT_EDIT_SCREEN {
            public const int GROUP_NAME = 1;
            public const int PRODUCT_NAME = 2;
            public const int PRODUCT_CODE = 3;
            public const int WEIGHT = 4;
            public const int NET_WEIGHT = 5;
            public const int ADR_UN_NUMBER = 6;
            public const int ADR_PACKING_GROUP = 7;
            public const int EMPTY_LINE = 8;
            public const int HEIGHT = 9;
            public const int WIDTH = 10;
            public const int LENGTH = 11;
        }

        /// <summary>
        /// Works like GetFinalScreenConstantNameFromValue but over PRODUCT_EDIT_SCREEN: it keeps
        /// const fields and returns the first name whose value equals the argument. Example: 8
        /// gives "EMPTY_LINE" and 11 gives "LENGTH"; 0 or 12 gives null. A non-const field added to
        /// the class would never be found.
        /// </summary>
        public static String GetProductEditScreenSettingNameFromValue(int value) {
            FieldInfo[] fields = typeof(PRODUCT_EDIT_SCREEN).GetFields();
            foreach (FieldInfo field in fields) {
                if (field.IsLiteral && !field.IsInitOnly && value.Equals(field.GetValue(null))) {
                    return field.Name;
                }
            }
            return null;
        }
        #endregion

        #region MANDATORY_VERSION
        /// <summary>
        /// Static fields, not constants, so they are read at run time and can be assigned; the name
        /// lookups above would skip them because IsLiteral is false.
        /// </summary>
        public class MANDATORY_VERSION {
            public static string WMS_MANAGER = "WMS Manager";
            public static string LANSAREN_WMS = "LansarenWMS";
            public static string WMS_KOMUNIKATOR = "WMS Komunikator";
        }
        #endregion
        #region ANDROID
        public class ANDROID {
            /// <summary>
            /// Same text as IFC.DATE_MASK_SQL_SHORT_STRING. Inside ANDROID the bare name means this
            /// member, which hides the outer one.
            /// </summary>
            public const string DATE_MASK_SQL_SHORT_STRING = "yyyy-MM-dd";
            /// <summary>
            /// In a custom DateTime format the colon is the time-separator specifier, so the output
            /// uses the formatting culture's separator; an invariant culture gives colons.
            /// </summary>
            public const string DATE_MASK_SQL_STRING = "yyyy-MM-dd HH:mm:ss";
        }
        #endregion

        #region PRICER FlASHING_DURATION
        public static class PRICER {
            /// <summary>
            /// Each value is the number in the member's name as text: time_300 holds "300".
            /// </summary>
            public class FLASHING_DURATION {
                public const string time_4 = "4";
                public const string time_8 = "8";
                public const string time_30 = "30";
                public const string time_60 = "60";
                public const string time_300 = "300";
                public const string time_900 = "900";
                public const string time_1800 = "1800";
            }
        }
        #endregion

        #region SCALE
        public class SCALE {
            /// <summary>
            /// OTHER is 1 and DGT_20_MOD_TCP 2.
            /// </summary>
            public class TYPE {
                public const int OTHER = 1;
                public const int DGT_20_MOD_TCP = 2;
            }
        }
        #endregion

        #region LogEventLevel
        /// <summary>
        /// Implicit values Verbose 0 to Fatal 5, in the same order and with the same names as the
        /// LogEventName texts.
        /// </summary>
        public enum LogEventLevel {
            Verbose,
            Debug,
            Information,
            Warning,
            Error,
            Fatal
        }
        #endregion

        #region MIN_SQL_DATE_TIME
        /// <summary>
        /// DateTime can't be const, so this is a static field set when IFC is first used; its Kind
        /// is Unspecified and its time is midnight.
        /// </summary>
        public static DateTime MIN_SQL_DATE_TIME = new DateTime(1900, 1, 1);
        #endregion

        #region WEBSERVICE_TEST_CONNECTION_STRING_AND_DB
        /// <summary>
        /// The second member repeats the database name given inside the first member's connection
        /// string, so the two must change together.
        /// </summary>
        public static class WEBSERVICE_TEST_CONNECTION_STRING_AND_DB {
            public const string SAOP_WS_TEST = "Server=dbserver.example\\DEVCLOUDTEST;Database=WMS_SAOP_WS_TEST_05_2022;Uid=YOUR_USER;Pwd=YOUR_PASSWORD";
            public const string SAOP_WS_TEST_DB = "WMS_SAOP_WS_TEST_05_2022";

            public const string SAOP_WS_BASELINE_DB = "WMS_SAOP_WS_BASELINE";
        }
        #endregion

        #region WORKER
        public static class WORKER {
            public const string KOMUNIKATOR = "-KOM";
        }
        #endregion

        #region WORKER_GROUPS
        /// <summary>
        /// Group ids start at 0 with ADMIN and run to 2.
        /// </summary>
        public static class WORKER_GROUPS {
            public const int ADMIN = 0;
            public const int MODERATOR = 1;
            public const int OTHER = 2;
        }
        #endregion

        #region LICENSE TYPE
        /// <summary>
        /// Because TEST and PRODUCTION share 0 and 1 with STANDARD and ENTERPRISE, ToString on
        /// those numbers may give either name, and a stored number alone can't say which meaning
        /// was intended.
        /// </summary>
        public enum EnumLicenseType {
            INVALID = -1,
            STANDARD = 0,
            ENTERPRISE = 1,
            ANDROID = 10,
            MANAGER = 20,
            /// <summary>
            /// Environment licences: test is 0 and production 1, so they share the numbers of
            /// STANDARD and ENTERPRISE. TERMINAL counts handheld terminals and follows the spacing
            /// of the other ids.
            /// </summary>
            TEST = STANDARD,
            PRODUCTION = ENTERPRISE,
            TERMINAL = 30
        }
        #endregion

        #region DOCUMENT_TYPE
        /// <summary>
        /// Document type ids by the names the Manager's document screens use. The first five are
        /// types of EnumDocumentType; the other five have no type there and are numbered apart
        /// from it, from 120.
        /// </summary>
        public static class DOCUMENT_TYPE {
            /// <summary>
            /// A cast of an enum member to int is a constant expression, so these stay const and
            /// their numbers are copied into callers at compile time; if EnumDocumentType's numbers
            /// change, callers in other assemblies keep the old ones until rebuilt.
            /// </summary>
            public const int ISSUE = (int)Enumerators.EnumDocumentType.ISSUE;
            public const int KOMISIONSKI_DOKUMENT_IZDAJE_IZ_SKLADISCA = (int)Enumerators.EnumDocumentType.ISSUE_PICKING;
            public const int RECEIPT = (int)Enumerators.EnumDocumentType.RECEIVE;
            public const int PRODUCTION_RECEIPT = (int)Enumerators.EnumDocumentType.RECEIVE_FROM_PRODUCTION;
            public const int ISKANJE_NAROCIL = (int)Enumerators.EnumDocumentType.PICKING_SEARCH;
            /// <summary>
            /// The numbers 120 to 124 are written out here rather than taken from EnumDocumentType.
            /// </summary>
            public const int INVENTORY_INPUT = 120;
            public const int INVENTORY_OUTPUT = 121;
            public const int PRODUCTION_ISSUE = 122;
            public const int PRODUCTION_COMPLIANCE = 123;
            public const int STATUS_CHANGE = 124;
        }
        #endregion
    }
}
