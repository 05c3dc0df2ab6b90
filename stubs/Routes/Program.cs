// Stand-in for Google's Routes API computeRoutes call (POST .../directions/v2:computeRoutes), the one that
// DbCommRoutePlan.optimizeRoutePlan makes, for runs and tests here (the hidden setting GOOGLE_ROUTES_API_URL
// points at it). With no map data here, each waypoint's address is placed at a point taken from its text
// (an MD5 of the trimmed, lower-cased address, spread over 45.5-46.8 N, 13.5-16.5 E), and roads are the
// straight line times 1.3 driven at 50 km/h. With optimizeWaypointOrder the intermediates are ordered by
// nearest neighbour from the origin. The answer holds the fields the
// code's field mask asks for: routes[0] with legs (distanceMeters, duration, staticDuration, startLocation,
// endLocation), distanceMeters, duration, polyline.encodedPolyline and optimizedIntermediateWaypointIndex.
// A missing X-Goog-Api-Key or X-Goog-FieldMask header, a waypoint without an address or more than 25
// intermediates get Google's {"error": {...}} answer.
// Usage: mono RoutesStandIn.exe <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RoutesStandIn
{
    internal class Program
    {
        const double RoadFactor = 1.3, MetresPerSecond = 50 / 3.6;

        private static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Routes stand-in on http://127.0.0.1:" + args[0] + "/directions/v2:computeRoutes");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith(":computeRoutes"))
                        Error(context, 404, "NOT_FOUND", "No such method.");
                    else if (string.IsNullOrEmpty(context.Request.Headers["X-Goog-Api-Key"]))
                        Error(context, 403, "PERMISSION_DENIED", "The request is missing a valid API key.");
                    else if (string.IsNullOrEmpty(context.Request.Headers["X-Goog-FieldMask"]))
                        Error(context, 400, "INVALID_ARGUMENT", "FieldMask is a required parameter.");
                    else
                        ComputeRoutes(context, JObject.Parse(body));
                }
                catch (Exception ex)
                {
                    Error(context, 400, "INVALID_ARGUMENT", ex.Message);
                }
            }
        }

        static void ComputeRoutes(HttpListenerContext context, JObject request)
        {
            var intermediates = (request["intermediates"] as JArray ?? new JArray()).Select(w => Place(w)).ToList();
            if (intermediates.Count > 25)
            {
                Error(context, 400, "INVALID_ARGUMENT", "Too many intermediates: at most 25.");
                return;
            }
            double[] origin = Place(request["origin"]), destination = Place(request["destination"]);
            if (origin == null || destination == null || intermediates.Any(p => p == null))
            {
                Error(context, 400, "INVALID_ARGUMENT", "Each waypoint needs an address.");
                return;
            }

            List<int> order = Enumerable.Range(0, intermediates.Count).ToList();
            bool optimize = (bool?)request["optimizeWaypointOrder"] == true;
            if (optimize)
                order = Optimise(origin, intermediates);

            var points = new List<double[]> { origin };
            points.AddRange(order.Select(i => intermediates[i]));
            points.Add(destination);
            var legs = new List<object>();
            long totalMetres = 0, totalSeconds = 0;
            for (int i = 1; i < points.Count; i++)
            {
                long metres = (long)Math.Round(Road(points[i - 1], points[i])), seconds = (long)Math.Round(metres / MetresPerSecond);
                totalMetres += metres;
                totalSeconds += seconds;
                legs.Add(new
                {
                    distanceMeters = metres,
                    duration = seconds + "s",
                    staticDuration = seconds + "s",
                    startLocation = LatLng(points[i - 1]),
                    endLocation = LatLng(points[i])
                });
            }

            var route = new JObject
            {
                ["legs"] = JArray.FromObject(legs),
                ["distanceMeters"] = totalMetres,
                ["duration"] = totalSeconds + "s",
                ["polyline"] = new JObject { ["encodedPolyline"] = Encode(points) }
            };
            if (optimize && intermediates.Count > 0)
                route["optimizedIntermediateWaypointIndex"] = new JArray(order);
            Answer(context, 200, new JObject { ["routes"] = new JArray(route) }.ToString(Formatting.None));
        }

        // The point an address stands for: two 32-bit parts of the MD5 of its text.
        static double[] Place(JToken waypoint)
        {
            string address = (string)waypoint?["address"];
            if (string.IsNullOrWhiteSpace(address))
                return null;
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(address.Trim().ToLowerInvariant()));
            return new[] { 45.5 + 1.3 * BitConverter.ToUInt32(hash, 0) / uint.MaxValue, 13.5 + 3.0 * BitConverter.ToUInt32(hash, 4) / uint.MaxValue };
        }

        static double Road(double[] a, double[] b)
        {
            double rad = Math.PI / 180, dLat = (b[0] - a[0]) * rad, dLng = (b[1] - a[1]) * rad;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a[0] * rad) * Math.Cos(b[0] * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
            return RoadFactor * 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        // Nearest neighbour from the origin.
        static List<int> Optimise(double[] origin, List<double[]> stops)
        {
            var order = new List<int>();
            double[] at = origin;
            var left = Enumerable.Range(0, stops.Count).ToList();
            while (left.Count > 0)
            {
                int next = left.OrderBy(i => Road(at, stops[i])).First();
                order.Add(next);
                left.Remove(next);
                at = stops[next];
            }

            return order;
        }

        static object LatLng(double[] p) => new { latLng = new { latitude = Math.Round(p[0], 7), longitude = Math.Round(p[1], 7) } };

        // Google's encoded polyline: each coordinate's change in 1e-5 degrees, zig-zag coded in 5-bit groups.
        static string Encode(List<double[]> points)
        {
            var text = new StringBuilder();
            long lastLat = 0, lastLng = 0;
            foreach (double[] p in points)
            {
                long lat = (long)Math.Round(p[0] * 1e5), lng = (long)Math.Round(p[1] * 1e5);
                foreach (long delta in new[] { lat - lastLat, lng - lastLng })
                {
                    long v = delta < 0 ? ~(delta << 1) : delta << 1;
                    for (; v >= 0x20; v >>= 5)
                        text.Append((char)((0x20 | (v & 0x1f)) + 63));
                    text.Append((char)(v + 63));
                }
                lastLat = lat;
                lastLng = lng;
            }
            return text.ToString();
        }

        static void Error(HttpListenerContext context, int code, string status, string message)
        {
            Answer(context, code, JsonConvert.SerializeObject(new { error = new { code, message, status } }));
        }

        static void Answer(HttpListenerContext context, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
