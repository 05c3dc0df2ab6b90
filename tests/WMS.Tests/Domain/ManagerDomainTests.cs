/*
 * Tests Manager-side domain types: the route map page built by ResponseOptimizeRoutePolyline,
 * TimeSpanConverter on a JSON property, and PickingImportSetting's lookups of bound columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using Xunit;

namespace WMS.Tests.Domain
{
    public class ManagerDomainTests
    {
        /// <summary>
        /// Exists only to carry the converter attribute, so the converter runs through ordinary
        /// JsonConvert calls.
        /// </summary>
        private class TimedEvent
        {
            [JsonConverter(typeof(TimeSpanConverter))]
            public TimeSpan Duration { get; set; }
        }

        [Fact]
        public void RouteMapPage_WritesPinsWithInvariantDecimalsAndNothingWithoutRoute()
        {
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            // Slovenian culture writes decimals with a comma, so the page must still print 46.05
            // and 14.5 with a point inside its script.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sl-SI");
            try
            {
                var route = new ResponseOptimizeRoutePolyline
                {
                    encodedPolyline = "_p~iF~ps|U_ulLnnqC",
                    locationsList = new List<ResponseOptimizeRoutePolyline.LocationPin>
                    {
                        new ResponseOptimizeRoutePolyline.LocationPin { lat = 46.05, lng = 14.5, address = "Cesta \"A\" 1" }
                    }
                };
                string html = route.ToHtmlString();
                // The address's quotes are escaped as \" inside the pin's name.
                Assert.Contains("{ lat: 46.05, lng: 14.5, name: \"Cesta \\\"A\\\" 1\" }", html);
                Assert.Contains("\"_p~iF~ps|U_ulLnnqC\"", html);

                // An empty polyline, or a route without pins, gives an empty page.
                route.encodedPolyline = "";
                Assert.Equal(string.Empty, route.ToHtmlString());
                route.encodedPolyline = "abc";
                route.locationsList.Clear();
                Assert.Equal(string.Empty, route.ToHtmlString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void TimeSpanConverter_UsesXmlDurationAndRejectsNull()
        {
            string json = JsonConvert.SerializeObject(new TimedEvent { Duration = new TimeSpan(1, 30, 0) });
            // One and a half hours is written as the XML duration PT1H30M, and P2DT3S reads back
            // as 2 days and 3 seconds.
            Assert.Equal("{\"Duration\":\"PT1H30M\"}", json);
            Assert.Equal(TimeSpan.FromDays(2) + TimeSpan.FromSeconds(3), JsonConvert.DeserializeObject<TimedEvent>("{\"Duration\":\"P2DT3S\"}").Duration);
            // A null duration throws JsonSerializationException instead of giving a zero TimeSpan.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<TimedEvent>("{\"Duration\":null}"));
        }

        [Fact]
        public void PickingImportSetting_FindsBoundColumnsFromStoredJson()
        {
            var setting = new PickingImportSetting
            {
                bindColumnList = JsonConvert.DeserializeObject<List<PickingImportSetting.ColumnBindPair>>(
                    "[{\"columnIndex\":0,\"columnKey\":\"PRODUCT_CODE\"},{\"columnIndex\":3,\"columnKey\":\"DETAIL_AMOUNT\"}]")
            };
            // The index stored for a key comes back. A key that is not bound gives -1, and so does
            // a setting with no bindings at all.
            Assert.Equal(3, setting.getBindColumnIndex("DETAIL_AMOUNT"));
            Assert.Equal(-1, setting.getBindColumnIndex("DETAIL_SERIAL"));
            // Keys come back in their stored order.
            Assert.Equal(new List<string> { "PRODUCT_CODE", "DETAIL_AMOUNT" }, setting.getBindColumnKeys());
            Assert.Equal(-1, new PickingImportSetting().getBindColumnIndex("PRODUCT_CODE"));
        }
    }
}
