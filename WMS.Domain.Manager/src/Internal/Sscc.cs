/*
 * Defines the data shapes for SSCC handling and a JSON converter for TimeSpan values.
 * RoutePlanDocumentData and SsccExport nest to form an XML export: a route plan holds documents,
 * and each document holds its SSCC code strings. Sscc, StockSscc and SsccHistoryDetail carry SSCC
 * records, the stock amounts linked to them, and their movement history. SysEventLog holds one
 * logged event. TimeSpanConverter writes and reads TimeSpan as an ISO 8601 duration string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace WMS.Domain.Manager.Internal
{
    /// <summary>
    /// Serializes as a RoutePlan element with Name and RoutePlanClosedDateTime child elements. Both
    /// values are plain strings, so their date format is whatever the caller stores.
    /// </summary>
    [XmlRoot("RoutePlan")]
    public class RoutePlanDocumentData
    {
        public string Name { get; set; }
        public string RoutePlanClosedDateTime { get; set; }

        /// <summary>
        /// Produces a DocumentList wrapper with one Document element per SsccExport.
        /// </summary>
        [XmlArray("DocumentList"), XmlArrayItem("Document")]
        public List<SsccExport> DocumentList { get; set; }

        /// <summary>
        /// The list starts empty so callers can Add without a null check, and the deserializer has
        /// a list to fill.
        /// </summary>
        public RoutePlanDocumentData()
        {
            DocumentList = new List<SsccExport>();
        }
    }
    /// <summary>
    /// Has no XmlRoot of its own. Inside a plan its element name comes from the XmlArrayItem
    /// attribute above.
    /// </summary>
    public class SsccExport
    {
        public string ErpDocumentHead { get; set; }
        public string WmsDocumentHead { get; set; }
        public string CustomerCode { get; set; }
        public string RouteLoadingDateTime { get; set; }

        /// <summary>
        /// Gives SsccCodes containing one sscc element per code string.
        /// </summary>
        [XmlArray("SsccCodes"), XmlArrayItem("sscc")]
        public List<string> SsccCodeList { get; set; }
        public SsccExport()
        {
            SsccCodeList = new List<string>();
        }
    }
    /// <summary>
    /// StockList is never initialized here, so it stays null until something assigns it.
    /// </summary>
    public class Sscc
    {
        private int _id;
        private string _code;
        private DateTime _insert_date;
        private int _id_status;
        private List<Stock> _stockList;

        public int Id
        {
            get => _id;
            set => _id = value;
        }
        public string Code
        {
            get => _code;
            set => _code = value;
        }
        public DateTime Insert_date
        {
            get => _insert_date;
            set => _insert_date = value;
        }
        public int Id_status
        {
            get => _id_status;
            set => _id_status = value;
        }
        public List<Stock> StockList
        {
            get => _stockList;
            set => _stockList = value;
        }
    }
    /// <summary>
    /// Most ids are nullable, so missing references stay null. id_product_serial and id_sscc are
    /// not nullable and read as 0 when unset.
    /// </summary>
    public class SsccHistoryDetail
    {
        private int? _id_document_head;
        private int? _id_document_position;
        private int? _id_document_position_detail;
        private int? _id_product;
        private string _product_code;
        private string _product_name;
        /// <summary>
        /// amount and expected_amount are kept side by side so the moved quantity can be compared
        /// with the planned one.
        /// </summary>
        private decimal? _amount;
        private decimal? _expected_amount;
        private int _id_product_serial;
        private string _serial;
        private string _serial_lot;
        private DateTime? _serial_due_date;
        private int? _id_location_to;
        private int? _id_location_from;
        private string _code_location_from;
        private string _name_location_from;
        private string _code_location_to;
        private string _name_location_to;
        private int? _id_worker;
        private string _full_name;
        private int _id_sscc;
        private string _sscc_code;

        public int? id_document_head { get => _id_document_head; set => _id_document_head = value; }
        public int? id_document_position { get => _id_document_position; set => _id_document_position = value; }
        public int? id_document_position_detail { get => _id_document_position_detail; set => _id_document_position_detail = value; }
        public int? id_product { get => _id_product; set => _id_product = value; }
        public string product_code { get => _product_code; set => _product_code = value; }
        public string product_name { get => _product_name; set => _product_name = value; }
        public decimal? amount { get => _amount; set => _amount = value; }
        public decimal? expected_amount { get => _expected_amount; set => _expected_amount = value; }
        public int id_product_serial { get => _id_product_serial; set => _id_product_serial = value; }
        public string serial { get => _serial; set => _serial = value; }
        public string serial_lot { get => _serial_lot; set => _serial_lot = value; }
        public DateTime? serial_due_date { get => _serial_due_date; set => _serial_due_date = value; }
        public int? id_location_to { get => _id_location_to; set => _id_location_to = value; }
        public int? id_location_from { get => _id_location_from; set => _id_location_from = value; }
        public string code_location_from { get => _code_location_from; set => _code_location_from = value; }
        public string name_location_from { get => _name_location_from; set => _name_location_from = value; }
        public string code_location_to { get => _code_location_to; set => _code_location_to = value; }
        public string name_location_to { get => _name_location_to; set => _name_location_to = value; }
        public int? id_worker { get => _id_worker; set => _id_worker = value; }
        public string full_name { get => _full_name; set => _full_name = value; }
        public int id_sscc { get => _id_sscc; set => _id_sscc = value; }
        public string sscc_code { get => _sscc_code; set => _sscc_code = value; }
    }
    /// <summary>
    /// Links a stock record id and an amount to one Sscc.
    /// </summary>
    public class StockSscc
    {
        private int id_stock;
        private decimal amount;
        private Sscc sscc;

        public int Id_stock
        {
            get => id_stock;
            set => id_stock = value;
        }
        public decimal Amount
        {
            get => amount;
            set => amount = value;
        }
        public WMS.Domain.Manager.Internal.Sscc Sscc
        {
            get => sscc;
            set => sscc = value;
        }

        /// <summary>
        /// Code, Insert_date and Status read through the Sscc object and have no setters. Sscc must
        /// be assigned first: reading any of them while it is null throws a NullReferenceException.
        /// </summary>
        public string Code
        {
            get => sscc.Code;
        }

        public DateTime Insert_date
        {
            get => sscc.Insert_date;
        }

        public int Status
        {
            get => sscc.Id_status;
        }
    }
    public class SysEventLog
    {
        private int _id;
        private int _id_event_type;
        private int _id_worker;
        private string _source;
        private DateTime _event_start_datetime;
        private DateTime _event_datetime;
        /// <summary>
        /// Nothing here computes Duration_in_sec from the start and end times. Whoever fills the
        /// object must keep the three values consistent.
        /// </summary>
        private int _duration_in_sec;
        private string _version_name;
        private string _message;
        private string _stack_trace;

        public int Id { get => _id; set => _id = value; }
        public int Id_event_type { get => _id_event_type; set => _id_event_type = value; }
        public int Id_worker { get => _id_worker; set => _id_worker = value; }
        public string Source { get => _source; set => _source = value; }
        public DateTime Event_start_datetime { get => _event_start_datetime; set => _event_start_datetime = value; }
        public DateTime Event_datetime { get => _event_datetime; set => _event_datetime = value; }
        public int Duration_in_sec { get => _duration_in_sec; set => _duration_in_sec = value; }
        public string Version_name { get => _version_name; set => _version_name = value; }
        public string Message { get => _message; set => _message = value; }
        public string Stack_trace { get => _stack_trace; set => _stack_trace = value; }
    }
    /// <summary>
    /// Registered with Newtonsoft.Json, it changes TimeSpan values from the default "hh:mm:ss" text
    /// to XML duration format.
    /// </summary>
    public class TimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override void WriteJson(JsonWriter writer, TimeSpan value, JsonSerializer serializer)
        {
            // Gives an ISO 8601 duration, for example 1 hour 30 minutes becomes "PT1H30M".
            string xmlTimeString = XmlConvert.ToString(value);
            writer.WriteValue(xmlTimeString);
        }

        public override TimeSpan ReadJson(JsonReader reader, Type objectType, TimeSpan existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Only string tokens are accepted. A JSON null, a number or any other token falls
            // through to the exception below.
            if (reader.TokenType == JsonToken.String && reader.Value != null)
            {
                // A string that is not a valid duration, such as "01:30:00", makes XmlConvert
                // throw a FormatException rather than a JsonSerializationException.
                return XmlConvert.ToTimeSpan((string)reader.Value);
            }

            throw new JsonSerializationException($"Invalid TimeSpan value: {reader.Value}");
        }
    }
}
