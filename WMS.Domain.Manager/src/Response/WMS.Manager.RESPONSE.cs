/*
 * Holds response data for a warehouse system: plain property bags for licences, stock, locations,
 * transport points, zones, SSCC units and their history, plus classes whose JSON attribute names
 * map a route-computation reply made of routes, legs, a polyline and a waypoint index list. Most
 * classes only store values through private backing fields, and the logic sits in a few computed
 * members. ResponseOptimizeRoutePolyline turns an encoded route line and its pins into a
 * standalone HTML page that draws both on a map in the browser. ResponseSscc summarises its list
 * of stock rows into single display values, and ResponseStockSscc converts a stock amount into
 * package counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Drawing;

namespace WMS.Domain.Manager.Response
{
    /// <summary>
    /// Pairs a route's id and name with the encoded line of the whole route and the stops along it,
    /// and can render both as a self-contained map page.
    /// </summary>
    public class ResponseOptimizeRoutePolyline
    {
        public int idRoute { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// Expected in the encoded polyline format, because the generated page passes it unchanged
        /// to polyline.decode in the browser.
        /// </summary>
        public string encodedPolyline { get; set; }
        /// <summary>
        /// Order matters: the last pin becomes the map's initial center, and every pin becomes one
        /// marker whose popup shows its address.
        /// </summary>
        public List<LocationPin> locationsList { get; set; }
        /// <summary>
        /// Builds the page by concatenating a fixed HTML template with three injected pieces: the
        /// last pin as the map center, the JSON-quoted polyline, and a JavaScript array of pin
        /// objects. In the browser the script draws the decoded line in blue, fits the view to its
        /// bounds, and adds a marker per pin. Nothing is fetched or checked on the server side; the
        /// returned string is the whole result.
        /// </summary>
        public string ToHtmlString()
        {
            // Returns an empty string rather than a page with no line or no markers. locationsList
            // must be non-null here, since its Count is read directly.
            if (string.IsNullOrEmpty(encodedPolyline) || locationsList.Count == 0)
            {
                return string.Empty;
            }

            // Serialising the string yields a quoted and escaped JavaScript string literal.
            // Backslashes and quotes inside the polyline therefore survive being spliced into the
            // script: abc\d becomes "abc\\d".
            string encodedJs = JsonConvert.SerializeObject(encodedPolyline);


            // Numbers are formatted with the invariant culture, so 52.5 is written as "52.5" and
            // never "52,5", which would break the array literals. The center and zoom 8 are only
            // the starting view, because fitBounds replaces them once the line is drawn. Addresses
            // are HTML-escaped before being JSON-quoted, because bindPopup renders its text as
            // HTML. "&" is replaced first so the entities added afterwards are not escaped twice.
            // For example, pin (52.1, 21.0, "A&B") becomes { lat: 52.1, lng: 21, name: "A&amp;B"
            // }. The doubled braces in the format string emit literal braces. A null address
            // becomes "".
            return @"
<!DOCTYPE html>
<html>

<head>
    <title>RUTE NAME</title>
    <meta charset=""utf-8"" />
    <meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
    <link rel=""stylesheet"" href=""https://unpkg.com/leaflet/dist/leaflet.css"" />
    <script src=""https://unpkg.com/leaflet/dist/leaflet.js""></script>
    <script src=""https://unpkg.com/@mapbox/polyline""></script>
    <script src=""https://maps.googleapis.com/maps/api/js?key=YOUR_API_KEY""></script>
    <style>
        html,
        body {
            height: 100%;
            margin: 0;
            padding: 0;
        }

        #map {
            height: 100%;
            width: 100%;
        }
    </style>
</head>

<body>
    <div id=""map""></div>

    <script>
        var map = L.map('map', {
            center: " + locationsList.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}, {1}]", p.lat, p.lng)).Last() + @",
            zoom: 8,
            attributionControl: false // Removes ""Leaflet"" and the flag
        });
        // Google Maps tile layer
        L.tileLayer('https://mt1.google.com/vt/lyrs=m&x={x}&y={y}&z={z}', {
            attribution: '&copy; Google Maps'
        }).addTo(map);

        
        var encodedPolyline = "+ encodedJs + @";
        var decodedCoordinates = polyline.decode(encodedPolyline);

        // Convert coordinates to Leaflet format (lat, lng)
        var latlngs = decodedCoordinates.map(coord => [coord[0], coord[1]]);

        // Add polyline to the map
        var routePolyline = L.polyline(latlngs, { color: 'blue' }).addTo(map);

        // Fit map to polyline bounds
        map.fitBounds(routePolyline.getBounds());


        // Custom red flag icon
        var redFlagIcon = L.icon({
            iconUrl: 'https://maps.google.com/mapfiles/kml/paddle/red-circle.png', // Red flag icon
            iconSize: [32, 32],
            iconAnchor: [16, 32],
            popupAnchor: [0, -32]
        });

        // Define your checkpoints with lat, lng, and name
        var checkpoints = [
            " + string.Join(",\n", locationsList.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{{ lat: {0}, lng: {1}, name: {2} }}", p.lat, p.lng, JsonConvert.SerializeObject((p.address ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;"))))) + @"
        ];

        // Add red flag markers for each checkpoint on the map
        checkpoints.forEach(point => {
            L.marker([point.lat, point.lng], { icon: redFlagIcon }).addTo(map)
                .bindPopup(point.name);  // Show the name of the checkpoint when clicked
        });

    </script>
</body>

</html>
";
        }


        /// <summary>
        /// A single stop on the route. Its coordinates are degrees written straight into the page,
        /// and its address becomes the marker popup text.
        /// </summary>
        public class LocationPin
        {
            public double lat { get; set; }
            public double lng { get; set; }
            public string address { get; set; }
        }

    }

    /// <summary>
    /// Each JsonProperty maps the reply's lower camel-case key onto a C# property, so renaming a
    /// property does not change the JSON it binds to.
    /// </summary>
    public class GLatLng
    {
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }


    /// <summary>
    /// Wraps the coordinate pair in a latLng object, matching the nesting of the reply's
    /// startLocation and endLocation.
    /// </summary>
    public class GLocation
    {
        [JsonProperty("latLng")]
        public GLatLng LatLng { get; set; }
    }


    /// <summary>
    /// One leg between two consecutive stops. Durations are kept as the raw strings from the reply,
    /// so any TimeSpan must be parsed from them elsewhere.
    /// </summary>
    public class GLeg
    {
        [JsonProperty("distanceMeters")]
        public double DistanceMeters { get; set; }

        [JsonProperty("duration")] // format "3600s"
        public string Duration { get; set; }

        /// <summary>
        /// Also a raw string in the same seconds-suffixed form as Duration.
        /// </summary>
        [JsonProperty("staticDuration")]
        public string StaticDuration { get; set; }

        [JsonProperty("startLocation")]
        public GLocation StartLocation { get; set; }

        [JsonProperty("endLocation")]
        public GLocation EndLocation { get; set; }
    }



    /// <summary>
    /// One computed route: its legs in travel order, the encoded line for the whole route, and a
    /// waypoint index list.
    /// </summary>
    public class GRoute
    {
        [JsonProperty("legs")]
        public List<GLeg> Legs { get; set; }

        /// <summary>
        /// GPolyline carries no JsonProperty attribute, so Newtonsoft's case-insensitive name
        /// matching binds the reply's "encodedPolyline" key to EncodedPolyline.
        /// </summary>
        [JsonProperty("polyline")]
        public GPolyline Polyline { get; set; }

        /// <summary>
        /// Kept exactly as the reply delivers it. Nothing here reorders legs or stops by these
        /// indexes.
        /// </summary>
        [JsonProperty("optimizedIntermediateWaypointIndex")]
        public List<int> OptimizedIntermediateWaypointIndex { get; set; }
    }

    /// <summary>
    /// Top-level target for deserialising the reply. Routes is null when the "routes" key is
    /// absent.
    /// </summary>
    public class GRoot
    {
        [JsonProperty("routes")]
        public List<GRoute> Routes { get; set; }
    }

    /// <summary>
    /// A flattened per-leg row with no JSON attributes, filled in by code rather than deserialised.
    /// </summary>
    public class GLegSummary
    {
        public int RouteId { get; set; }
        public int LegId { get; set; }

        public double DistanceMeters { get; set; }

        /// <summary>
        /// DurationRaw and Duration are separate stored values. Nothing in this class converts one
        /// into the other, so whoever fills the row must keep them consistent.
        /// </summary>
        public string DurationRaw { get; set; } // format "3600s"
        public TimeSpan Duration { get; set; }

        public DateTime ArrivalTime { get; set; }

        public double StartLat { get; set; }
        public double StartLng { get; set; }
        public double EndLat { get; set; }
        public double EndLng { get; set; }

        /// <summary>
        /// Nullable so a leg with no index stays null instead of 0, because 0 is itself a valid
        /// index.
        /// </summary>
        public int? OptimizedWaypointIndex { get; set; }

    }

    public class GPolyline
    {
        public string EncodedPolyline { get; set; }
    }



    /// <summary>
    /// Licence record. Both dates are nullable, so a missing expiration date stays distinct from
    /// any real date.
    /// </summary>
    public class ResponseLicense
    {
        string _hash;
        int _licenseType;
        int _amount;
        DateTime? _expirationDate;
        DateTime? _insertDate;

        public string Hash { get => _hash; set => _hash = value; }
        public int LicenseType { get => _licenseType; set => _licenseType = value; }
        public int Amount { get => _amount; set => _amount = value; }
        public DateTime? ExpirationDate { get => _expirationDate; set => _expirationDate = value; }
        public DateTime? InsertDate { get => _insertDate; set => _insertDate = value; }
    }
    /// <summary>
    /// One product's stock at a location, carrying both the actual and the default location codes.
    /// Dimensions and weight are nullable decimals, so an absent value is never confused with zero.
    /// </summary>
    public class ResponseLocationStock
    {
        string _productName, _productCode;
        int _productId;
        decimal? _productWeight;
        decimal? _productLength;
        decimal? _productHeight;
        decimal? _productWidth;
        string _productSerial;
        int _stockAmount;
        string _locationCode;
        string _defaultLocationCode;
        public string ProductName { get => _productName; set => _productName = value; }
        public string ProductCode { get => _productCode; set => _productCode = value; }
        public int ProductId { get => _productId; set => _productId = value; }
        public decimal? ProductWeight { get => _productWeight; set => _productWeight = value; }
        public decimal? ProductLength { get => _productLength; set => _productLength = value; }
        public decimal? ProductHeight { get => _productHeight; set => _productHeight = value; }
        public decimal? ProductWidth { get => _productWidth; set => _productWidth = value; }
        public string ProductSerial { get => _productSerial; set => _productSerial = value; }
        public int StockAmount { get => _stockAmount; set => _stockAmount = value; }
        public string LocationCode { get => _locationCode; set => _locationCode = value; }
        public string DefaultLocationCode { get => _defaultLocationCode; set => _defaultLocationCode = value; }


    }

    /// <summary>
    /// A link between two transport points, identified by their ids, with an optional width and
    /// height.
    /// </summary>
    public class ResponseLocationTransportConnection
    {
        int idLocationTransportPoint1;

        int idLocationTransportPoint2;
        decimal? width;
        decimal? height;

        public int IdLocationTransportPoint1 { get => idLocationTransportPoint1; set => idLocationTransportPoint1 = value; }
        public int IdLocationTransportPoint2 { get => idLocationTransportPoint2; set => idLocationTransportPoint2 = value; }
        public decimal? Width { get => width; set => width = value; }
        public decimal? Height { get => height; set => height = value; }
    }
    /// <summary>
    /// A transport point inside one warehouse. Each coordinate is nullable and can be absent on its
    /// own.
    /// </summary>
    public class ResponseLocationTransportPoint
    {
        int id;
        int idWarehouse;
        decimal? location_x;
        decimal? location_y;
        decimal? location_z;

        public int Id { get => id; set => id = value; }
        public int IdWarehouse { get => idWarehouse; set => idWarehouse = value; }
        public decimal? Location_x { get => location_x; set => location_x = value; }
        public decimal? Location_y { get => location_y; set => location_y = value; }
        public decimal? Location_z { get => location_z; set => location_z = value; }
    }
    /// <summary>
    /// A named zone with an optional colour and position.
    /// </summary>
    public class ResponseLocationZone
    {

        int id;
        string name;
        /// <summary>
        /// color_argb and color are independent fields; setting one never updates the other.
        /// </summary>
        int? color_argb;
        System.Drawing.Color? color;
        decimal? location_x;
        decimal? location_y;
        decimal? location_z;
        public int Id { get => id; set => id = value; }
        public string Name { get => name; set => name = value; }
        public int? Color_argb { get => color_argb; set => color_argb = value; }
        public System.Drawing.Color? Color { get => color; set => color = value; }
        public decimal? Location_x { get => location_x; set => location_x = value; }
        public decimal? Location_y { get => location_y; set => location_y = value; }
        public decimal? Location_z { get => location_z; set => location_z = value; }

        /// <summary>
        /// Returns the name, so wherever the zone is converted to text its name is shown. A null
        /// name yields null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
    /// <summary>
    /// An SSCC unit together with the stock rows packed on it. The read-only properties below
    /// collapse those rows into one display value each.
    /// </summary>
    public class ResponseSscc
    {
        int _sscc_id;
        string _sscc_code;
        DateTime _sscc_insert_date;
        int _sscc_status;
        bool _sscc_editable, _sscc_breakdown;
        /// <summary>
        /// The computed properties read this list on every get and cache nothing, so they always
        /// reflect its current contents.
        /// </summary>
        BindingList<ResponseStockSscc> responseStockSsccList;

        public int Sscc_id { get => _sscc_id; set => _sscc_id = value; }
        public string Sscc_code { get => _sscc_code; set => _sscc_code = value; }
        public int Sscc_status { get => _sscc_status; set => _sscc_status = value; }
        public BindingList<ResponseStockSscc> ResponseStockSsccList { get => responseStockSsccList; set => responseStockSsccList = value; }
        public DateTime Sscc_insert_date { get => _sscc_insert_date; set => _sscc_insert_date = value; }
        public bool Sscc_editable { get => _sscc_editable; set => _sscc_editable = value; }
        public bool Sscc_breakdown { get => _sscc_breakdown; set => _sscc_breakdown = value; }

        /// <summary>
        /// Null when there are no rows, the row's serial when there is exactly one, and "..." for
        /// two or more rows even if their serials are equal.
        /// </summary>
        public string Sscc_serial
        {
            get
            {
                if (responseStockSsccList == null || responseStockSsccList.Count == 0)
                    return null;
                else if (responseStockSsccList.Count == 1)
                    return responseStockSsccList[0].Serial;
                else
                    return "...";
            }
        }
        /// <summary>
        /// Unlike the serial, several rows still give a real code when all rows share it. Codes A,
        /// A return "A", while A, B return "...". The Count == 1 branch gives the same answer as
        /// the grouping branch, but without grouping.
        /// </summary>
        public string Sscc_product_code
        {
            get
            {
                if (responseStockSsccList == null || responseStockSsccList.Count == 0)
                    return null;
                else if (responseStockSsccList.Count == 1)
                    return responseStockSsccList[0].Product_code;
                else if (responseStockSsccList.GroupBy(item => item.Product_code).Count() == 1)
                {
                    return responseStockSsccList[0].Product_code;
                }
                else
                    return "...";
            }
        }
        /// <summary>
        /// Only a single row yields a date. With several rows the result is null, the same as with
        /// no rows, so null alone does not tell the two cases apart.
        /// </summary>
        public DateTime? Sscc_serial_due_date
        {
            get
            {

                if (responseStockSsccList == null || responseStockSsccList.Count == 0)
                    return null;
                else if (responseStockSsccList.Count == 1)
                    return responseStockSsccList[0].Serial_due_date;
                else
                    return null;
            }
        }

        /// <summary>
        /// Sums Amount over all rows, for example 2.5 and 4 give 6.5. A null or empty list gives 0
        /// rather than null.
        /// </summary>
        public decimal Sscc_amount
        {
            get
            {

                if (responseStockSsccList == null || responseStockSsccList.Count == 0)
                    return 0;
                else
                    return responseStockSsccList.Sum(item => item.Amount);
            }
        }
    }

    /// <summary>
    /// One flat history row joining an SSCC with the document or inventory event it took part in:
    /// header numbers, customers, source and target locations, workers, timestamps and export
    /// state. Ids that may be missing for a given event are nullable.
    /// </summary>
    public class ResponseSsccHistory
    {
        int sscc_id;
        string sscc_code;
        int sscc_id_status;
        DateTime insert_date;
        /// <summary>
        /// Nullable, because a row may come from a document, an inventory or neither, and those
        /// links are then left empty.
        /// </summary>
        int? _document_head_id;
        int? _inventory_head_id;
        int? _sscc_log_id;
        string _wms_head_number;
        string _erp_head_number;
        string _document_erp_title;
        int _document_erp_setting_id;
        int _document_type_id;
        int _document_head_id_status;
        int _document_head_id_customer;
        string _customer_receiver_name;
        string _customer_receiver_erp_code;
        int? _customer_payer_id;
        string _customer_payer_name;
        string _customer_payer_erp_code;
        string _document_head_lFrom_name;
        string _document_head_lTo_name;
        string _document_head_locFrom_code;
        string _document_head_locTo_code;
        int? _document_head_lFrom_id;
        int? _document_head_lTo_id;
        string _insert_worker_name;
        DateTime? _insert_dt;
        string _close_worker_name;
        DateTime? _close_dt;
        int _document_position_id;
        int _document_position_detail_id;
        decimal? _detail_expected_amount;
        string _document_position_note;
        int? _locStockFrom_id;
        string _locStockFrom_code;
        string _locStockFrom_name;
        int? _locWarehouseStockFrom_id;
        string _locWarehouseStockFrom_code;
        string _locWarehouseStockFrom_name;
        int? _locStockTo_id;
        string _locStockTo_code;
        string _locStockTo_name;
        int? _locWarehouseStockTo_id;
        string _locWarehouseStockTo_code;
        string _locWarehouseStockTo_name;
        /// <summary>
        /// Marked_exported and its date are separate values. The flag can be false while the date
        /// is set, since nothing here ties them together.
        /// </summary>
        bool _marked_exported;
        DateTime? _marked_exported_date;
        int? _sscc_log_type;

        public int Sscc_id { get => sscc_id; set => sscc_id = value; }
        public string Sscc_code { get => sscc_code; set => sscc_code = value; }
        public int Sscc_id_status { get => sscc_id_status; set => sscc_id_status = value; }
        public DateTime Insert_date { get => insert_date; set => insert_date = value; }
        public int? Document_head_id { get => _document_head_id; set => _document_head_id = value; }
        public int? Inventory_head_id { get => _inventory_head_id; set => _inventory_head_id = value; }
        public int? Sscc_log_id { get => _sscc_log_id; set => _sscc_log_id = value; }
        public string Wms_head_number { get => _wms_head_number; set => _wms_head_number = value; }
        public string Erp_head_number { get => _erp_head_number; set => _erp_head_number = value; }
        public string Document_erp_title { get => _document_erp_title; set => _document_erp_title = value; }

        public int Document_erp_setting_id { get => _document_erp_setting_id; set => _document_erp_setting_id = value; }
        public int Document_type_id { get => _document_type_id; set => _document_type_id = value; }
        public int Document_head_id_status { get => _document_head_id_status; set => _document_head_id_status = value; }
        public int Document_head_id_customer { get => _document_head_id_customer; set => _document_head_id_customer = value; }
        public string Customer_receiver_name { get => _customer_receiver_name; set => _customer_receiver_name = value; }
        public string Customer_receiver_erp_code { get => _customer_receiver_erp_code; set => _customer_receiver_erp_code = value; }

        public int? Customer_payer_id { get => _customer_payer_id; set => _customer_payer_id = value; }
        public string Customer_payer_name { get => _customer_payer_name; set => _customer_payer_name = value; }
        public string Customer_payer_erp_code { get => _customer_payer_erp_code; set => _customer_payer_erp_code = value; }
        public string Document_head_lFrom_name { get => _document_head_lFrom_name; set => _document_head_lFrom_name = value; }
        public string Document_head_lTo_name { get => _document_head_lTo_name; set => _document_head_lTo_name = value; }
        public string Document_head_locFrom_code { get => _document_head_locFrom_code; set => _document_head_locFrom_code = value; }
        public string Document_head_locTo_code { get => _document_head_locTo_code; set => _document_head_locTo_code = value; }
        public int? Document_head_lFrom_id { get => _document_head_lFrom_id; set => _document_head_lFrom_id = value; }
        public int? Document_head_lTo_id { get => _document_head_lTo_id; set => _document_head_lTo_id = value; }
        public string Insert_worker_name { get => _insert_worker_name; set => _insert_worker_name = value; }
        public DateTime? Insert_dt { get => _insert_dt; set => _insert_dt = value; }
        public string Close_worker_name { get => _close_worker_name; set => _close_worker_name = value; }
        public DateTime? Close_dt { get => _close_dt; set => _close_dt = value; }
        public int Document_position_id { get => _document_position_id; set => _document_position_id = value; }
        public int Document_position_detail_id { get => _document_position_detail_id; set => _document_position_detail_id = value; }
        public decimal? Detail_expected_amount { get => _detail_expected_amount; set => _detail_expected_amount = value; }
        public string Document_position_note { get => _document_position_note; set => _document_position_note = value; }
        public int? LocStockFrom_id { get => _locStockFrom_id; set => _locStockFrom_id = value; }
        public string LocStockFrom_code { get => _locStockFrom_code; set => _locStockFrom_code = value; }
        public string LocStockFrom_name { get => _locStockFrom_name; set => _locStockFrom_name = value; }
        public int? LocWarehouseStockFrom_id { get => _locWarehouseStockFrom_id; set => _locWarehouseStockFrom_id = value; }
        public string LocWarehouseStockFrom_code { get => _locWarehouseStockFrom_code; set => _locWarehouseStockFrom_code = value; }
        public string LocWarehouseStockFrom_name { get => _locWarehouseStockFrom_name; set => _locWarehouseStockFrom_name = value; }
        public int? LocStockTo_id { get => _locStockTo_id; set => _locStockTo_id = value; }
        public string LocStockTo_code { get => _locStockTo_code; set => _locStockTo_code = value; }
        public string LocStockTo_name { get => _locStockTo_name; set => _locStockTo_name = value; }
        public int? LocWarehouseStockTo_id { get => _locWarehouseStockTo_id; set => _locWarehouseStockTo_id = value; }
        public string LocWarehouseStockTo_code { get => _locWarehouseStockTo_code; set => _locWarehouseStockTo_code = value; }
        public string LocWarehouseStockTo_name { get => _locWarehouseStockTo_name; set => _locWarehouseStockTo_name = value; }
        public bool Marked_exported { get => _marked_exported; set => _marked_exported = value; }
        public DateTime? Marked_exported_date { get => _marked_exported_date; set => _marked_exported_date = value; }
        public int? Sscc_log_type { get => _sscc_log_type; set => _sscc_log_type = value; }


    }
    /// <summary>
    /// One stock row: a product amount at a location, with product, warehouse and location details
    /// plus two pack sizes used to express the amount in packages.
    /// </summary>
    public class ResponseStockSscc
    {
        int _stock_id;
        int _product_id;
        string _product_name;
        string _product_code;
        string _product_default_barcode;
        /// <summary>
        /// Units per package for the first and second packaging levels. Zero disables the matching
        /// Amount_in_pack value.
        /// </summary>
        decimal _product_amount_in_pack;
        decimal _product_amount_in_pack2;
        int _location_id;
        string _location_name;
        string _location_barcode;
        decimal _amount;
        string _serial;
        DateTime? _serial_due_date;
        int _product_type_id;
        string _productCategory1;
        string _productCategory2;

        string _warehouse_code;
        string _warehouse_name;
        string _warehouse_status;

        int _product_status;
        string _measurement_unit;

        bool _do_not_print_by_default;
        int _usage_type;
        string _search_name;
        int? _default_location_id;
        string _default_location_code;
        /// <summary>
        /// Nullable, so a product without this percentage stays null rather than 0.
        /// </summary>
        int? _due_date_percentage;

        public int Stock_id { get => _stock_id; set => _stock_id = value; }
        public int Product_id { get => _product_id; set => _product_id = value; }
        public string Product_name { get => _product_name; set => _product_name = value; }
        public string Product_code { get => _product_code; set => _product_code = value; }

        public int Location_id { get => _location_id; set => _location_id = value; }
        public string Location_name { get => _location_name; set => _location_name = value; }
        public string Location_barcode { get => _location_barcode; set => _location_barcode = value; }
        public decimal Amount { get => _amount; set => _amount = value; }
        public string Measurement_unit { get => _measurement_unit; set => _measurement_unit = value; }
        public string Serial { get => _serial; set => _serial = value; }
        public DateTime? Serial_due_date { get => _serial_due_date; set => _serial_due_date = value; }
        public int Product_type_id { get => _product_type_id; set => _product_type_id = value; }
        public string ProductCategory1 { get => _productCategory1; set => _productCategory1 = value; }
        public string ProductCategory2 { get => _productCategory2; set => _productCategory2 = value; }
        public string Product_default_barcode { get => _product_default_barcode; set => _product_default_barcode = value; }

        public string Warehouse_code { get => _warehouse_code; set => _warehouse_code = value; }
        public string Warehouse_name { get => _warehouse_name; set => _warehouse_name = value; }
        public string Warehouse_status { get => _warehouse_status; set => _warehouse_status = value; }

        public int? Due_date_percentage { get => _due_date_percentage; set => _due_date_percentage = value; }

        public int Product_status { get => _product_status; set => _product_status = value; }

        public decimal Product_amount_in_pack { get => _product_amount_in_pack; set => _product_amount_in_pack = value; }

        public decimal Product_amount_in_pack2 { get => _product_amount_in_pack2; set => _product_amount_in_pack2 = value; }

        /// <summary>
        /// Computed on each read as amount divided by pack size, rounded to four decimals with
        /// decimal.Round's default banker's rounding. A zero pack size or a zero amount returns 0,
        /// which also avoids a DivideByZeroException. For example, amount 10 with pack size 3 gives
        /// 3.3333, and amount 7 with pack size 2 gives 3.5.
        /// </summary>
        public decimal Amount_in_pack => _product_amount_in_pack == 0 || _amount == 0 ? 0 : decimal.Round(_amount / _product_amount_in_pack, 4);
        /// <summary>
        /// Same rule as Amount_in_pack but against the second pack size. Amount 12 with pack size
        /// 24 gives 0.5.
        /// </summary>
        public decimal Amount_in_pack2 => _product_amount_in_pack2 == 0 || _amount == 0 ? 0 : decimal.Round(_amount / _product_amount_in_pack2, 4);

        public bool Do_not_print_by_default { get => _do_not_print_by_default; set => _do_not_print_by_default = value; }
        public int Usage_type { get => _usage_type; set => _usage_type = value; }

        public string Search_name { get => _search_name; set => _search_name = value; }
        public string Default_location_code { get => _default_location_code; set => _default_location_code = value; }

        public int? Default_location_id { get => _default_location_id; set => _default_location_id = value; }
    }
}
