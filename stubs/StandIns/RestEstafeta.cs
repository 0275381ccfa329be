// Stand-in for the Estafeta REST APIs as WSEstafetaToken and WSEstafetaCreateLabel call them:
//   /estafeta/auth/oauth/v2/token   (api.estafeta.com) form client_id, client_secret,
//                                   grant_type=client_credentials -> {access_token}
//   /estafeta/v1/wayBills?...       (labelrest.estafeta.com) parcel labels
//   /estafeta/v1/LTL/wayBills?...   LTL labels
// Labels need a Bearer token issued here and an apikey header. One answer for the whole request:
// data = base64 PDF with every waybill, labelPetitionResult.elements[i].wayBill = tracking number of
// label i (quantityOfLabels labels). A refusal (bad zip, no labels) is HTTP 200 with data null and
// labelPetitionResult.result.description; a bad token is 401.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestEstafeta
    {
        static readonly HashSet<string> tokens = new HashSet<string>();

        public static void Register()
        {
            RestRoutes.Add("/estafeta/auth/oauth/v2/token", Token);
            RestRoutes.Add("/estafeta/v1/waybills", (c, b) => Label(c, b, false));
            RestRoutes.Add("/estafeta/v1/ltl/waybills", (c, b) => Label(c, b, true));
        }

        static void Token(HttpListenerContext context, string body)
        {
            var form = RestCommon.Form(body);
            form.TryGetValue("client_id", out string id);
            form.TryGetValue("client_secret", out string secret);
            form.TryGetValue("grant_type", out string grant);
            // Any non-blank client_id and client_secret get a token here, while the real service
            // refuses credentials it does not know.
            if (string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(secret) || grant != "client_credentials")
            {
                RestCommon.Json(context, 401, new { error = "invalid_client", error_description = "The given client credentials were not valid" });
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            // A token stays valid for the life of the process, although the answer announces an
            // OAuth 2.0 expires_in of 86399 seconds, after which a real token would lapse.
            lock (tokens) tokens.Add(token);
            RestCommon.Json(context, 200, new { access_token = token, token_type = "Bearer", expires_in = 86399, scope = "execute" });
        }

        static void Refuse(HttpListenerContext context, string code, string description)
        {
            RestCommon.Json(context, 200, new { data = (string)null, labelPetitionResult = new { result = new { code, description }, elements = new object[0] } });
        }

        static void Label(HttpListenerContext context, string body, bool ltl)
        {
            string token = RestCommon.Bearer(context);
            bool known;
            lock (tokens) known = token != null && tokens.Contains(token);
            // Any non-blank apikey header is accepted, as long as the Bearer token was issued
            // here.
            if (!known || string.IsNullOrWhiteSpace(context.Request.Headers["apikey"]))
            {
                RestCommon.Json(context, 401, new { code = "401", message = "Unauthorized: invalid token or apikey" });
                return;
            }
            JToken r = RestCommon.Parse(body);
            JToken definition = RestCommon.At(r, "labelDefinition");
            string from = RestCommon.S(definition, "location", "origin", "address", "zipCode");
            string to = RestCommon.S(definition, "location", "destination", "homeAddress", "address", "zipCode");
            int count = (int)RestCommon.N(definition, "serviceConfiguration", "quantityOfLabels");
            decimal weight = RestCommon.N(definition, "itemDescription", "weight");
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            if (problem == null && (count < 1 || count > 70)) problem = "La cantidad de guías (" + count + ") no es válida.";
            problem = problem ?? RestCommon.WeightProblem(weight, ltl ? 1000m : 70m);
            if (problem == null && string.IsNullOrWhiteSpace(RestCommon.S(definition, "serviceConfiguration", "serviceTypeId")))
                problem = "El tipo de servicio es requerido.";
            if (problem != null)
            {
                Refuse(context, "1", problem);
                return;
            }
            var waybills = new List<Shipment>();
            for (int i = 0; i < count; i++)
            {
                waybills.Add(Store.Add(new Shipment
                {
                    Carrier = "ESTAFETA",
                    TrackingNumber = Store.NewTrackingNumber(ltl ? "8055LTL" : "8055241"),
                    Origin = from,
                    Destination = to,
                    Weight = weight,
                    Length = RestCommon.N(definition, "itemDescription", "length"),
                    Width = RestCommon.N(definition, "itemDescription", "width"),
                    Height = RestCommon.N(definition, "itemDescription", "height")
                }));
            }
            var lines = new List<string> { "ESTAFETA" + (ltl ? " LTL" : "") + " - STAND-IN LABELS", "SERVICE " + RestCommon.S(definition, "serviceConfiguration", "serviceTypeId"), "FROM " + from + "  TO " + to };
            lines.AddRange(waybills.Select((w, i) => "LABEL " + (i + 1) + "/" + count + "  WAYBILL " + w.TrackingNumber));
            RestCommon.Json(context, 200, new
            {
                data = Convert.ToBase64String(Pdf.Text(lines.ToArray())),
                labelPetitionResult = new
                {
                    result = new { code = "0", description = "Proceso exitoso" },
                    elements = waybills.Select(w => new { wayBill = w.TrackingNumber, trackingCode = w.TrackingNumber.Substring(w.TrackingNumber.Length - 6) }).ToList()
                }
            });
        }
    }
}
