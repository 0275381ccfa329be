// Stand-in for Paquetexpress (cc.paquetexpress.com.mx) under /paquetexpress/, as the clients
// WSPaquetexpress*.cs call it: RadRestFul/api/rad/loginv1/login (token), RadRestFul/api/rad/v1/guia
// (one tracking number per shipment), .../v1/order (pickup), .../v1/cancelguia,
// WsQuotePaquetexpress/api/apiQuoter/v2/getQuotation, ptxws/rest/api/v3/guia/historico/{t}/...
// (GET) and wsReportPaquetexpress/GenCartaPorte?trackingNoGen= (GET, raw PDF).
// Every JSON answer is HTTP 200 with body.response.success; a refusal has success = false and the
// reason in messages (and in data for order/cancel). Package limit 70 kg. Events of the history:
// "EDC" documented, "HCM" picked up, "HDC" delivered, "CAN" cancelled.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    /// <summary>
    /// Answers Paquetexpress-style routes registered through RestRoutes.Add, and wraps each JSON
    /// reply in body.response with HTTP 200 through Answer. Login puts an uppercase GUID token into
    /// a locked set, which Authorized checks for guide, order and cancel, while quotes only need a
    /// non-blank user and token. Guide checks both zips and each item's weight against 70 kg, then
    /// stores a Shipment with a new PX tracking number. Order and cancel look that shipment up and
    /// refuse unknown, cancelled or picked-up guides, also putting the reason in data; cancel
    /// checks every guide before marking any, so a refused batch changes nothing. History takes the
    /// tracking number from the path segment after /historico/ and builds events from the
    /// shipment's timestamps, and CartaPorte returns a label PDF or 404 text.
    /// </summary>
    public static class RestPaquetexpress
    {
        static readonly HashSet<string> tokens = new HashSet<string>();
        const decimal LimitKg = 70m;

        public static void Register()
        {
            RestRoutes.Add("/paquetexpress/radrestful/api/rad/loginv1/login", Login);
            RestRoutes.Add("/paquetexpress/radrestful/api/rad/v1/guia", Guide);
            RestRoutes.Add("/paquetexpress/radrestful/api/rad/v1/order", Order);
            RestRoutes.Add("/paquetexpress/radrestful/api/rad/v1/cancelguia", Cancel);
            RestRoutes.Add("/paquetexpress/wsquotepaquetexpress/api/apiquoter/v2/getquotation", Quote);
            RestRoutes.Add("/paquetexpress/ptxws/rest/api/v3/guia/historico/", History);
            RestRoutes.Add("/paquetexpress/wsreportpaquetexpress/gencartaporte", CartaPorte);
        }

        static void Answer(HttpListenerContext context, bool success, object data, object messages)
        {
            RestCommon.Json(context, 200, new { body = new { response = new { success, messages, data, objectDTO = (object)null, time = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") } } });
        }

        static void Refuse(HttpListenerContext context, string code, string description, bool dataText = false)
        {
            Answer(context, false, dataText ? description : null, new[] { new { code, description, typeError = "E" } });
        }

        static bool Authorized(HttpListenerContext context, JToken request, bool dataText = false)
        {
            string token = RestCommon.S(request, "header", "security", "token");
            bool ok;
            lock (tokens) ok = token != null && tokens.Contains(token);
            if (!ok)
                Refuse(context, "SEC-001", "Token inválido o expirado.", dataText);
            return ok;
        }

        static void Login(HttpListenerContext context, string body)
        {
            JToken request = RestCommon.Parse(body);
            string user = RestCommon.S(request, "header", "security", "user");
            string password = RestCommon.S(request, "header", "security", "password");
            if (string.IsNullOrWhiteSpace(user) || string.IsNullOrWhiteSpace(password))
            {
                Refuse(context, "SEC-002", "Usuario o contraseña incorrectos.");
                return;
            }
            string token = Guid.NewGuid().ToString("N").ToUpperInvariant();
            lock (tokens) tokens.Add(token);
            Answer(context, true, new { token }, null);
        }

        static decimal Billable(JToken item, string w, string l, string wi, string h)
        {
            return RestCommon.Billable(RestCommon.N(item, w), RestCommon.N(item, l), RestCommon.N(item, wi), RestCommon.N(item, h));
        }

        static void Quote(HttpListenerContext context, string body)
        {
            JToken request = RestCommon.Parse(body);
            if (string.IsNullOrWhiteSpace(RestCommon.S(request, "header", "security", "user")) || string.IsNullOrWhiteSpace(RestCommon.S(request, "header", "security", "token")))
            {
                Refuse(context, "SEC-001", "Credenciales del cotizador inválidas.");
                return;
            }
            JToken data = RestCommon.At(request, "body", "request", "data");
            string from = RestCommon.S(data, "clientAddrOrig", "zipCode");
            string to = RestCommon.S(data, "clientAddrDest", "zipCode");
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            var shipments = RestCommon.List(data, "shipmentDetail", "shipments");
            if (problem == null && shipments.Count == 0) problem = "No se recibieron paquetes para cotizar.";
            foreach (JToken s in shipments)
                problem = problem ?? RestCommon.WeightProblem(RestCommon.N(s, "weight"), LimitKg);
            if (problem != null)
            {
                Refuse(context, "QUO-001", problem);
                return;
            }
            decimal billable = shipments.Sum(s => Math.Ceiling(Billable(s, "weight", "longShip", "widthShip", "highShip")) * Math.Max(1, RestCommon.N(s, "quantity")));
            int count = shipments.Count;
            decimal insurance = Math.Round(RestCommon.N(data, "services", "totlDeclVlue") * 0.01m, 2);
            int zone = RestCommon.Zone(from, to);
            var quotations = new[]
            {
                new { id = "ST", serviceType = "ST", serviceName = "ESTANDAR TERRESTRE", days = 2 + zone, amount = RestCommon.Price(70m * count, 11m, billable, from, to) + insurance },
                new { id = "2D", serviceType = "2D", serviceName = "DOS DIAS", days = 2, amount = RestCommon.Price(110m * count, 17m, billable, from, to) + insurance },
            }.Select(q => new
            {
                q.id,
                q.serviceType,
                q.serviceName,
                promiseDate = RestCommon.WorkdaysFromToday(q.days).ToString("yyyy-MM-dd"),
                amount = new { shpAmnt = q.amount - insurance, srvcAmnt = insurance, subTotlAmnt = Math.Round(q.amount / 1.16m, 2), taxAmnt = q.amount - Math.Round(q.amount / 1.16m, 2), totalAmnt = q.amount }
            });
            Answer(context, true, new { clientAddrOrig = new { zipCode = from }, clientAddrDest = new { zipCode = to }, quotations }, null);
        }

        static void Guide(HttpListenerContext context, string body)
        {
            JToken request = RestCommon.Parse(body);
            if (!Authorized(context, request)) return;
            JToken data = RestCommon.At(request, "body", "request", "data", 0);
            var addresses = RestCommon.List(data, "radGuiaAddrDTOList");
            string from = RestCommon.S(addresses.FirstOrDefault(a => RestCommon.S(a, "addrType") == "ORIGIN"), "zipCode");
            string to = RestCommon.S(addresses.FirstOrDefault(a => RestCommon.S(a, "addrType") == "DESTINATION"), "zipCode");
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            var items = RestCommon.List(data, "radSrvcItemDTOList");
            if (problem == null && items.Count == 0) problem = "La guía no tiene paquetes.";
            foreach (JToken item in items)
                problem = problem ?? RestCommon.WeightProblem(RestCommon.N(item, "weight"), LimitKg);
            if (problem != null)
            {
                Refuse(context, "GUI-001", problem);
                return;
            }
            var s = Store.Add(new Shipment
            {
                Carrier = "PAQUETEXPRESS",
                TrackingNumber = Store.NewTrackingNumber("PX"),
                Origin = from,
                Destination = to,
                Weight = items.Sum(i => RestCommon.N(i, "weight") * Math.Max(1, RestCommon.N(i, "qunt"))),
                Length = items.Max(i => RestCommon.N(i, "volL")),
                Width = items.Max(i => RestCommon.N(i, "volW")),
                Height = items.Max(i => RestCommon.N(i, "volH"))
            });
            Answer(context, true, s.TrackingNumber, null);
        }

        static void CartaPorte(HttpListenerContext context, string body)
        {
            string tracking = context.Request.QueryString["trackingNoGen"];
            Shipment s = Store.Get(tracking);
            if (s == null || s.Carrier != "PAQUETEXPRESS")
            {
                Program.Reply(context, 404, "text/plain", "Guía no encontrada: " + tracking);
                return;
            }
            Program.Reply(context, 200, "application/pdf", RestCommon.LabelPdf(s, "CARTA PORTE " + (context.Request.QueryString["measure"] ?? "")));
        }

        static void Order(HttpListenerContext context, string body)
        {
            JToken request = RestCommon.Parse(body);
            if (!Authorized(context, request, true)) return;
            JToken data = RestCommon.At(request, "body", "request", "data", 0);
            string tracking = RestCommon.S(data, "guiaNo");
            Shipment s = Store.Get(tracking);
            string zip = RestCommon.S(data, "radGuiaAddrDTOList", 0, "zipCode");
            string problem = null;
            if (s == null || s.Carrier != "PAQUETEXPRESS") problem = "La guía " + tracking + " no existe.";
            else if (s.Cancelled != null) problem = "La guía " + tracking + " está cancelada.";
            else if (s.PickedUp != null) problem = "La guía " + tracking + " ya fue recolectada.";
            problem = problem ?? RestCommon.ZipProblem(zip, "de recolección");
            if (problem == null && RestCommon.N(data, "numbPack") <= 0) problem = "El número de paquetes debe ser mayor a cero.";
            if (problem == null)
            {
                long ms = (long)RestCommon.N(data, "planCollDate");
                DateTime date = DateTimeOffset.FromUnixTimeMilliseconds(ms).LocalDateTime.Date;
                if (ms <= 0 || date < DateTime.Today) problem = "La fecha de recolección no es válida.";
                else if (RestCommon.N(data, "hourTo") <= RestCommon.N(data, "hourFrom")) problem = "El horario de recolección no es válido.";
            }
            if (problem != null)
            {
                Refuse(context, "ORD-001", problem, true);
                return;
            }
            Answer(context, true, "Recolección programada con folio " + Store.NewTrackingNumber("RC") + " para la guía " + tracking + ".", null);
        }

        static void Cancel(HttpListenerContext context, string body)
        {
            JToken request = RestCommon.Parse(body);
            if (!Authorized(context, request, true)) return;
            var guides = RestCommon.List(request, "body", "request", "data").Select(RestCommon.Str).ToList();
            string problem = guides.Count == 0 ? "No se recibieron guías a cancelar." : null;
            foreach (string tracking in guides)
            {
                Shipment s = Store.Get(tracking);
                if (problem != null) break;
                if (s == null || s.Carrier != "PAQUETEXPRESS") problem = "La guía " + tracking + " no existe.";
                else if (s.Cancelled != null) problem = "La guía " + tracking + " ya estaba cancelada.";
                else if (s.PickedUp != null) problem = "La guía " + tracking + " ya fue recolectada y no puede cancelarse.";
            }
            if (problem != null)
            {
                Refuse(context, "CAN-001", problem, true);
                return;
            }
            foreach (string tracking in guides)
                Store.Get(tracking).Cancelled = DateTime.Now;
            Answer(context, true, "Guía(s) cancelada(s): " + string.Join(", ", guides), null);
        }

        static void History(HttpListenerContext context, string body)
        {
            // .../historico/{tracking}/@1@2@3@4@5
            string rest = context.Request.Url.AbsolutePath.Substring(context.Request.Url.AbsolutePath.ToLowerInvariant().IndexOf("/historico/") + "/historico/".Length);
            string tracking = Uri.UnescapeDataString(rest.Split('/')[0]);
            Shipment s = Store.Get(tracking);
            if (s == null || s.Carrier != "PAQUETEXPRESS")
            {
                Answer(context, false, null, "Guía no encontrada: " + tracking);
                return;
            }
            State origin = RestCommon.StateOf(s.Origin), destination = RestCommon.StateOf(s.Destination);
            var events = new List<object>();
            void Event(string id, DateTime when, string status, string city)
            {
                events.Add(new { eventoId = id, fechahora = new DateTimeOffset(when).ToUnixTimeMilliseconds(), status, ciudadEvento = city });
            }
            Event("EDC", s.Created, "DOCUMENTADO (" + s.Weight.ToString("0.##", RestCommon.Inv) + " KG)", origin?.City);
            if (s.Cancelled != null) Event("CAN", s.Cancelled.Value, "CANCELADO", origin?.City);
            if (s.PickedUp != null) Event("HCM", s.PickedUp.Value, "RECOLECTADO", origin?.City);
            if (s.Delivered != null) Event("HDC", s.Delivered.Value, "ENTREGADO", destination?.City);
            Answer(context, true, events, null);
        }
    }
}
