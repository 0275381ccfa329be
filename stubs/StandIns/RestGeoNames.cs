// Stand-in for the GeoNames postal-code lookup (api.geonames.org/postalCodeLookupJSON) under
// /geonames/, as WSGeoNames calls it: ?postalcode=&country=&username=. Mexico only, from the zip
// prefix table of RestRoutes (state code as GlobalUtility.GetCodigoEstado's catalog, e.g. NL, DF, JA);
// a few zips have their own place name (64000 Monterrey, 06600 Cuauhtémoc, 44100 Guadalajara).
// An unknown or unserved zip (99xxx) or another country gives {"postalcodes":[]}, as GeoNames does;
// a missing username gives GeoNames' status error.
using System.Net;

namespace StandIns
{
    public static class RestGeoNames
    {
        static readonly Dictionary<string, string> places = new Dictionary<string, string>
        {
            ["64000"] = "Monterrey Centro",
            ["06600"] = "Juárez",
            ["44100"] = "Guadalajara Centro"
        };

        public static void Register()
        {
            RestRoutes.Add("/geonames/postalcodelookupjson", Lookup);
        }

        static void Lookup(HttpListenerContext context, string body)
        {
            var q = context.Request.QueryString;
            if (string.IsNullOrWhiteSpace(q["username"]))
            {
                RestCommon.Json(context, 200, new { status = new { message = "Please add a username to each call in order for geonames to be able to identify the calling application and count the credits usage.", value = 10 } });
                return;
            }
            string zip = (q["postalcode"] ?? "").Trim();
            string country = (q["country"] ?? "").Trim().ToUpperInvariant();
            bool mexico = country == "MX" || country == "MEX" || country.Contains("(MX)") || country.StartsWith("MÉXICO") || country.StartsWith("MEXICO");
            State state = mexico ? RestCommon.StateOf(zip) : null;
            if (state == null)
            {
                RestCommon.Json(context, 200, new { postalcodes = new object[0] });
                return;
            }
            RestCommon.Json(context, 200, new
            {
                postalcodes = new[]
                {
                    new
                    {
                        postalcode = zip,
                        placeName = places.TryGetValue(zip, out string place) ? place : "Centro",
                        countryCode = "MX",
                        adminCode1 = state.Code,
                        adminName1 = state.Name,
                        adminCode2 = "001",
                        adminName2 = state.Municipality,
                        lat = 0d,
                        lng = 0d
                    }
                }
            });
        }
    }
}
