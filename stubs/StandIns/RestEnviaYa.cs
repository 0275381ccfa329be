// Stand-in for EnviaYa (enviaya.com.mx/api/v1/) under /enviaya/api/v1/, as WSEYNewShipment and
// WSEnviaYa call it: shipments (one carrier tracking number for the whole shipment, base64 PDF in
// label), rates and trackings. api_key in the body is required. Refusals are HTTP 422 with
// {status, status_message}. Parcel limit 70 kg.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestEnviaYa
    {
        const decimal LimitKg = 70m;

        public static void Register()
        {
            RestRoutes.Add("/enviaya/api/v1/shipments", Shipments);
            RestRoutes.Add("/enviaya/api/v1/rates", Rates);
            RestRoutes.Add("/enviaya/api/v1/trackings", Trackings);
        }

        static void Refuse(HttpListenerContext context, int status, string message)
        {
            RestCommon.Json(context, status, new { status = "error", status_message = message });
        }

        static string Problem(JToken r, out string from, out string to, out List<JToken> parcels)
        {
            JToken shipment = RestCommon.At(r, "shipment");
            from = RestCommon.S(r, "origin_direction", "postal_code");
            to = RestCommon.S(r, "destination_direction", "postal_code");
            parcels = RestCommon.List(shipment, "parcels");
            // Any non-blank api_key passes. Unlike the real service, no account is looked up for
            // it.
            if (string.IsNullOrWhiteSpace(RestCommon.S(r, "api_key")))
                return "api_key inválida.";
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            if (problem == null && parcels.Count == 0) problem = "El envío no tiene paquetes.";
            foreach (JToken p in parcels)
                problem = problem ?? RestCommon.WeightProblem(RestCommon.N(p, "weight"), LimitKg);
            return problem;
        }

        static decimal Amount(List<JToken> parcels, string from, string to)
        {
            decimal billable = parcels.Sum(p => Math.Ceiling(RestCommon.Billable(RestCommon.N(p, "weight"), RestCommon.N(p, "length"), RestCommon.N(p, "width"), RestCommon.N(p, "height"))) * Math.Max(1, RestCommon.N(p, "quantity")));
            return RestCommon.Price(60m * parcels.Count, 9m, billable, from, to);
        }

        static void Shipments(HttpListenerContext context, string body)
        {
            JToken r = RestCommon.Parse(body);
            string problem = Problem(r, out string from, out string to, out List<JToken> parcels);
            if (problem == null && string.IsNullOrWhiteSpace(RestCommon.S(r, "carrier")))
                problem = "Paquetería no indicada.";
            if (problem != null)
            {
                Refuse(context, 422, problem);
                return;
            }
            var s = Store.Add(new Shipment
            {
                Carrier = "ENVIAYA",
                TrackingNumber = Store.NewTrackingNumber("EY"),
                Origin = from,
                Destination = to,
                Weight = parcels.Sum(p => RestCommon.N(p, "weight")),
                Length = parcels.Max(p => RestCommon.N(p, "length")),
                Width = parcels.Max(p => RestCommon.N(p, "width")),
                Height = parcels.Max(p => RestCommon.N(p, "height"))
            });
            RestCommon.Json(context, 200, new
            {
                amount = RestCommon.Money(Amount(parcels, from, to)),
                currency = "MXN",
                carrier = RestCommon.S(r, "carrier"),
                carrier_service_code = RestCommon.S(r, "carrier_service_code"),
                carrier_tracking_nr = s.TrackingNumber,
                master_tracking_nr = s.TrackingNumber,
                label = Convert.ToBase64String(RestCommon.LabelPdf(s, "VIA " + RestCommon.S(r, "carrier") + " " + RestCommon.S(r, "carrier_service_code"))),
                label_link = (string)null,
                status = "success",
                status_message = "Envío creado."
            });
        }

        static void Rates(HttpListenerContext context, string body)
        {
            JToken r = RestCommon.Parse(body);
            string problem = Problem(r, out string from, out string to, out List<JToken> parcels);
            if (problem != null)
            {
                Refuse(context, 422, problem);
                return;
            }
            decimal amount = Amount(parcels, from, to);
            int zone = RestCommon.Zone(from, to);
            RestCommon.Json(context, 200, new[]
            {
                new { carrier = "ESTAFETA", carrier_service_code = "ND", total_amount = RestCommon.Money(amount), currency = "MXN", estimated_delivery = RestCommon.WorkdaysFromToday(1).ToString("yyyy-MM-dd") },
                new { carrier = "ESTAFETA", carrier_service_code = "TS", total_amount = RestCommon.Money(Math.Round(amount * 0.8m, 2)), currency = "MXN", estimated_delivery = RestCommon.WorkdaysFromToday(2 + zone).ToString("yyyy-MM-dd") }
            });
        }

        static void Trackings(HttpListenerContext context, string body)
        {
            JToken r = RestCommon.Parse(body);
            string tracking = RestCommon.S(r, "carrier_tracking_nr") ?? RestCommon.S(r, "tracking_number") ?? RestCommon.S(r, "shipment_number");
            Shipment s = Store.Get(tracking);
            if (s == null || s.Carrier != "ENVIAYA")
            {
                Refuse(context, 404, "Guía no encontrada: " + tracking);
                return;
            }
            string status = s.Cancelled != null ? "cancelled" : s.Delivered != null ? "delivered" : s.PickedUp != null ? "in_transit" : "created";
            RestCommon.Json(context, 200, new { status, status_message = status + " (" + s.Weight.ToString("0.##", RestCommon.Inv) + " kg)", carrier_tracking_nr = s.TrackingNumber, delivered_at = s.Delivered });
        }
    }
}
