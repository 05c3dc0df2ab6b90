/*
 * Nested data classes made only of auto-properties model a shipment-creation request and its
 * response, a single-shipment label request and its response, and the smaller parts those
 * responses hold. The response types are built from the part types. CreateShipmentPlainResponse
 * holds lists of ResponseColli and TimeInterval, plus one PriceInformation, AdditionalInfo and
 * ExpectedSenderAddress each. The label response holds a LabelResponse. No class has logic,
 * validation or shared state, so every default comes from the property types themselves.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Text;
using DevExpress.XtraBars.Ribbon;
using WMS.Domain.Manager.Response;
using System.Net.Http;
using Encoding = System.Text.Encoding;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
namespace WMS.Manager
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Value-type properties such as NumberOfCollies, ExpressType and the bools read as 0 or
        /// false when never set, while the nullable ones (Weight, ExWorksType, the pickup and
        /// delivery times, COD and insurance amounts) read as null, so "not given" can be told
        /// apart from zero only for the nullable ones.
        /// </summary>
        public class CreateShipmentPlain
        {
            public int NumberOfCollies { get; set; }
            public double? Weight { get; set; }
            public bool ShipperPrintsLabels { get; set; }
            public string Ref1 { get; set; }
            public string Ref2 { get; set; }
            public string Ref3 { get; set; }
            public string RemarkGoods { get; set; }
            public double? CountOfBillingUnits { get; set; }
            public string ConsigneeName { get; set; }
            public string ConsigneePostalCode { get; set; }
            public string ConsigneeStreet { get; set; }
            public string ConsigneeCity { get; set; }
            public string ConsigneeCountryPrefix { get; set; }
            public string ConsigneeTelephoneNumber { get; set; }
            public string ConsigneeFaxNumber { get; set; }
            public string ConsigneeGsmNumber { get; set; }
            public string ConsigneeEmailAddress { get; set; }
            public string SenderName { get; set; }
            public string SenderPostalCode { get; set; }
            public string SenderStreet { get; set; }
            public string SenderCity { get; set; }
            public string SenderCountryPrefix { get; set; }
            public string SenderTelephoneNumber { get; set; }
            public string SenderFaxNumber { get; set; }
            public string SenderGsmNumber { get; set; }
            public string SenderEmailAddress { get; set; }
            public int ExpressType { get; set; }
            public int? ExWorksType { get; set; }
            public int NotificationType { get; set; }
            public bool AllowSaturdayDelivery { get; set; }
            /// <summary>
            /// Start and end are separate nullable values, and nothing here checks that start comes
            /// before end or that both are set together.
            /// </summary>
            public DateTime? PickupStart { get; set; }
            public DateTime? PickupEnd { get; set; }
            public DateTime? DeliveryStart { get; set; }
            public DateTime? DeliveryEnd { get; set; }
            public double? CodAmount { get; set; }
            public int? CodCurrency { get; set; }
            public double? InsuranceAmount { get; set; }
            public int? Currency { get; set; }
            public string RemarkDelivery { get; set; }
            public string RemarkPickup { get; set; }
            public bool IsCargo { get; set; }
            public bool ReturnDocument { get; set; }
            public int? BillingUnit { get; set; }
            /// <summary>
            /// The document bytes travel with a separate extension string; Newtonsoft.Json writes a
            /// byte array as a base64 string.
            /// </summary>
            public byte[] ShipmentDocumentData { get; set; }
            public string ShipmentDocumentExtension { get; set; }
            /// <summary>
            /// Each request object carries its own ApiKey property, so the key goes wherever the
            /// object itself is serialized.
            /// </summary>
            public string ApiKey { get; set; }
        }

        /// <summary>
        /// Created-shipment data and the validation outcome share one object. IsValid, ModelErrors
        /// (string-to-string pairs) and ValidationErrors (a list of ints) sit beside the data, and
        /// the same three properties recur in GetShippingLabelsForSingleShipmentResponse.
        /// </summary>
        public class CreateShipmentPlainResponse
        {
            public int CreatedShipmentId { get; set; }
            /// <summary>
            /// Lists stay null, not empty, when nothing is assigned, so readers must check before
            /// iterating.
            /// </summary>
            public List<ResponseColli> Collies { get; set; }
            public DateTime? PickupStart { get; set; }
            public DateTime? PickupEnd { get; set; }
            public DateTime? DeliveryStart { get; set; }
            public DateTime? DeliveryEnd { get; set; }
            public PriceInformation PriceInformation { get; set; }
            /// <summary>
            /// Each TimeInterval holds two non-nullable DateTime values, so an unset From or To
            /// reads as DateTime.MinValue.
            /// </summary>
            public List<TimeInterval> ValidPickupIntervals { get; set; }
            public List<TimeInterval> ValidDeliveryIntervals { get; set; }
            public AdditionalInfo AdditionalInfo { get; set; }
            public ExpectedSenderAddress ExpectedSenderAddress { get; set; }
            public string DeliveryCenterAbbreviation { get; set; }
            public string TrackingCode { get; set; }
            public int? TourNumber { get; set; }
            public bool IsValid { get; set; }
            public Dictionary<string, string> ModelErrors { get; set; }
            public List<int> ValidationErrors { get; set; }
        }

        public class ResponseColli
        {
            public int ColliId { get; set; }
            public int Status { get; set; }
            public string CargoNetColliId { get; set; }
            public string BarCode { get; set; }
            public string Ref1 { get; set; }
            public string Ref2 { get; set; }
            public string Ref3 { get; set; }
            public string RefInt { get; set; }
            public string MultifunctionalBarcode { get; set; }
            public string Services { get; set; }
        }

        public class PriceInformation
        {
            public double Net { get; set; }
            public double Gross { get; set; }
        }

        public class TimeInterval
        {
            public DateTime From { get; set; }
            public DateTime To { get; set; }
        }

        public class AdditionalInfo
        {
            public bool DeliveryBefore0830 { get; set; }
            public bool DeliveryBefore1030 { get; set; }
            public bool SaturdayDelivery { get; set; }
        }

        public class ExpectedSenderAddress
        {
            public string PostalCode { get; set; }
            public string City { get; set; }
            public string Street { get; set; }
        }

        /// <summary>
        /// Sends one ShipmentId, yet the matching response returns lists of ids in ShipmentIds and
        /// InvalidShipmentIds.
        /// </summary>
        public class GetShippingLabelsForSingleShipment
        {
            public int ShipmentId { get; set; }
            public string ApiKey { get; set; }
        }

        public class GetShippingLabelsForSingleShipmentResponse
        {
            public List<int> ShipmentIds { get; set; }
            public LabelResponse LabelInfo { get; set; }
            public int NumberOfLabels { get; set; }
            /// <summary>
            /// All labels come back as one byte array, with NumberOfLabels and the LabelInfo layout
            /// beside it.
            /// </summary>
            public byte[] PdfDocument { get; set; }
            public List<int> InvalidShipmentIds { get; set; }
            public bool IsValid { get; set; }
            public Dictionary<string, string> ModelErrors { get; set; }
            public List<int> ValidationErrors { get; set; }
        }

        public class LabelResponse
        {
            public double PageWidth { get; set; }
            public double PageHeight { get; set; }
            public double LabelWidth { get; set; }
            public double LabelHeight { get; set; }
            public double TopMargin { get; set; }
            public double SideMargin { get; set; }
            public double HorizontalPitch { get; set; }
            public double VerticalPitch { get; set; }
            public int MaxHorizontalLabels { get; set; }
            public int MaxVerticalLabels { get; set; }
        }

        /// <summary>
        /// Here Collies is a nullable double, not the list of ResponseColli used under the same
        /// name in CreateShipmentPlainResponse, so the two types do not read that field alike.
        /// </summary>
        public class OverseasExpressBadRequestResponse
        {
            public int CreatedShipmentId { get; set; }
            public double? Collies { get; set; }
        }

        /// <summary>
        /// Being private, only MainForm code can name this type; it matches any method that takes
        /// one string and returns nothing.
        /// </summary>
        private delegate void WriteTextDelegate(string readText);
    }
}
