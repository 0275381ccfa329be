// Stand-in for 99minutos (delivery.99minutos.com/api/v1/) under /99minutos/api/v1/, as
// WS99MinutosQuoting and WS99MinutosNewShipment call it: shipping/rates, autorization/order,
// guide/order. Bearer key required; one package per call, weight in grams (limit 25 kg).
// Rates: delivery types 1 "SameDay" and 3 "99Minutos" only inside one state, 2 "NextDay" always.
// Errors are non-2xx with {message}. The order's tracking number is message[0].reason.counter.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class Rest99Minutos
    {
        const decimal LimitKg = 25m;

        public static void Register()
        {
            RestRoutes.Add("/99minutos/api/v1/shipping/rates", Rates);
            RestRoutes.Add("/99minutos/api/v1/autorization/order", Order);
            RestRoutes.Add("/99minutos/api/v1/guide/order", Guide);
        }

        static void Error(HttpListenerContext context, int status, string message)
        {
            RestCommon.Json(context, status, new { message });
        }

        static bool Authorized(HttpListenerContext context)
        {
            // Any non-blank Bearer key is accepted. Unlike the real service, which checks the key
            // against an account, this one never looks the key up.
            if (!string.IsNullOrWhiteSpace(RestCommon.Bearer(context))) return true;
            Error(context, 401, "Unauthorized: API key requerida.");
            return false;
        }

        static string Size(JToken r)
        {
            decimal sum = RestCommon.N(r, "width") + RestCommon.N(r, "depth") + RestCommon.N(r, "height");
            return sum <= 60 ? "S" : sum <= 100 ? "M" : sum <= 150 ? "L" : "XL";
        }

        /// <summary>
        /// Quotes come from this fixed table through RestCommon.Price, not from the carrier's own
        /// tariff.
        /// </summary>
        static readonly (int code, string description, decimal baseAmount, decimal perKg)[] Types =
        {
            (1, "SameDay", 119m, 9m),
            (2, "NextDay", 89m, 7m),
            (3, "99Minutos", 179m, 12m)
        };

        static string Problem(JToken r, string from, string to)
        {
            return RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino")
                ?? RestCommon.WeightProblem(RestCommon.N(r, "weight") / 1000m, LimitKg);
        }

        static IEnumerable<(int code, string description, decimal cost)> Offered(JToken r, string from, string to)
        {
            decimal billable = RestCommon.Billable(RestCommon.N(r, "weight") / 1000m, RestCommon.N(r, "depth"), RestCommon.N(r, "width"), RestCommon.N(r, "height"));
            bool local = RestCommon.Zone(from, to) == 1;
            foreach (var t in Types)
                if (local || t.code == 2)
                    yield return (t.code, t.description, RestCommon.Price(t.baseAmount, t.perKg, billable, from, to));
        }

        static void Rates(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken r = RestCommon.Parse(body);
            string from = RestCommon.S(r, "origin", "codePostal");
            string to = RestCommon.S(r, "destination", "codePostal");
            string problem = Problem(r, from, to);
            if (problem != null)
            {
                Error(context, 400, problem);
                return;
            }
            string size = Size(r);
            RestCommon.Json(context, 200, new
            {
                message = Offered(r, from, to).Select(o => new { deliveryType = new { code = o.code, description = o.description }, cost = o.cost, currency = "MXN", packageSize = size }).ToList()
            });
        }

        static void Order(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken r = RestCommon.Parse(body);
            if (string.IsNullOrWhiteSpace(RestCommon.S(r, "apikey")))
            {
                Error(context, 401, "apikey requerida.");
                return;
            }
            string from = RestCommon.S(r, "origin", "codePostalOrigin");
            string to = RestCommon.S(r, "destination", "codePostalDestination");
            string problem = Problem(r, from, to);
            string type = RestCommon.S(r, "deliveryType");
            if (problem == null && !Offered(r, from, to).Any(o => o.description == type))
                problem = "El tipo de entrega '" + type + "' no está disponible entre " + from + " y " + to + ".";
            if (problem != null)
            {
                Error(context, 400, problem);
                return;
            }
            var s = Store.Add(new Shipment
            {
                Carrier = "99MINUTOS",
                TrackingNumber = Store.NewTrackingNumber("99"),
                Origin = from,
                Destination = to,
                Weight = RestCommon.N(r, "weight") / 1000m,
                Length = RestCommon.N(r, "depth"),
                Width = RestCommon.N(r, "width"),
                Height = RestCommon.N(r, "height")
            });
            RestCommon.Json(context, 200, new
            {
                message = new[] { new { reason = new { counter = long.Parse(s.TrackingNumber), trackingid = "TRK" + s.TrackingNumber, clienid = "", created = s.Created } } }
            });
        }

        static void Guide(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            var counters = RestCommon.List(RestCommon.Parse(body), "counter").Select(RestCommon.Str).ToList();
            Shipment s = counters.Count > 0 ? Store.Get(counters[0]) : null;
            if (s == null || s.Carrier != "99MINUTOS")
            {
                Error(context, 404, "Orden no encontrada: " + string.Join(",", counters));
                return;
            }
            // the PDF comes as a Python bytes literal around the base64 text
            RestCommon.Json(context, 200, new { pdf = "b'" + Convert.ToBase64String(RestCommon.LabelPdf(s, "DELIVERY 99MINUTOS")) + "'" });
        }
    }
}
