// Stand-in for Estafeta's SOAP services: quote (FrecuenciaCotizador, http://www.estafeta.com/) at
// /estafeta/cotizador/Service.asmx, tracking (ExecuteQuery, DataContract order) at /estafeta/rastreo/Service.asmx and
// label (createLabel, http://estafetalabel.webservices.estafeta.com) at /estafeta/label/EstafetaLabelWS.
// A label gives a 22-character guide number (tracking by "G") and a 10-digit tracking number (by "R").
// Errors: quote -> a Respuesta with Error/MensajeError and forced office delivery (OcurreForzoso "SI") and no services;
// tracking -> errorCode other than "0" and no trackingData; label -> globalResult.resultDescription other than "OK"
// with resultSpanishDescription. Rules: see SoapRoutes.cs.
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace EstafetaNs = "http://www.estafeta.com/";
        static readonly XNamespace EstafetaLabelNs = "http://estafetalabel.webservices.estafeta.com";
        // short tracking number (10 digits) -> guide number (22 characters)
        static readonly Dictionary<string, string> EstafetaShortIds = new Dictionary<string, string>();

        static void EstafetaCotizador(HttpListenerContext context, string body)
        {
            XNamespace ns = EstafetaNs;
            XElement request = SoapBody(body);
            string from = Kids(El(request, "datosOrigen"), "string").Select(e => e.Value.Trim()).FirstOrDefault();
            string to = Kids(El(request, "datosDestino"), "string").Select(e => e.Value.Trim()).FirstOrDefault();
            XElement envio = El(request, "tipoEnvio");
            decimal kg = Dec(Val(envio, "Peso"));
            decimal billable = Billable(kg, Dec(Val(envio, "Largo")), Dec(Val(envio, "Ancho")), Dec(Val(envio, "Alto")));
            string error = null;
            // Any non-blank user and password pass here; the real Estafeta service checks them
            // against an account, so bad credentials that Estafeta would reject still get a quote
            // from this stub.
            if (string.IsNullOrWhiteSpace(Val(request, "usuario")) || string.IsNullOrWhiteSpace(Val(request, "contra"))) error = "Usuario o contraseña inválidos";
            else if (!Served(from)) error = "Código postal de origen sin cobertura: " + from;
            else if (!Served(to)) error = "Código postal de destino sin cobertura: " + to;
            else if (!WeightOk(kg, 1100)) error = "Peso inválido: " + Num(kg);

            XElement respuesta;
            if (error != null)
            {
                respuesta = new XElement(ns + "Respuesta",
                    new XElement(ns + "ModalidadEntrega", new XElement(ns + "OcurreForzoso", "SI")),
                    new XElement(ns + "CostoReexpedicion", "No"),
                    new XElement(ns + "Error", "1"),
                    new XElement(ns + "MensajeError", error));
            }
            else
            {
                int zones = Zones(from, to);
                var services = new List<XElement>();
                // Prices come from a fixed base and per-kilogram table put through Price, not from
                // Estafeta's tariffs, so amounts only show relative order between services and
                // distances.
                foreach (var s in new[] { ("Dia Sig.", 150m, 20m), ("Terrestre", 90m, 11m), ("LTL", 2000m, 3m) })
                    services.Add(new XElement(ns + "TipoServicio",
                        new XElement(ns + "DescripcionServicio", s.Item1),
                        new XElement(ns + "CostoTotal", Num(Price(s.Item2, s.Item3, billable, from, to)))));
                // the farther, the fewer delivery days a week
                string Day(int i) => i < 5 - Math.Min(4, zones / 20) ? "X" : "";
                respuesta = new XElement(ns + "Respuesta",
                    new XElement(ns + "TipoServicio", services),
                    new XElement(ns + "DiasEntrega",
                        new XElement(ns + "Lunes", Day(0)), new XElement(ns + "Martes", Day(1)), new XElement(ns + "Miercoles", Day(2)),
                        new XElement(ns + "Jueves", Day(3)), new XElement(ns + "Viernes", Day(4))),
                    new XElement(ns + "ModalidadEntrega", new XElement(ns + "OcurreForzoso", "NO")),
                    new XElement(ns + "CostoReexpedicion", ExtendedArea(to) ? "Si" : "No"));
            }
            ReplySoap(context, new XElement(ns + "FrecuenciaCotizadorResponse",
                new XElement(ns + "FrecuenciaCotizadorResult", respuesta)));
        }

        static void EstafetaRastreo(HttpListenerContext context, string body)
        {
            XNamespace ns = EstafetaNs;
            XElement request = SoapBody(body);
            string type = Val(request, "searchType", "waybillList", "waybillType");
            string number = Kids(El(request, "searchType", "waybillList", "waybills"), "string").Select(e => e.Value.Trim()).FirstOrDefault();
            if (type == "R" && number != null) lock (EstafetaShortIds) { if (EstafetaShortIds.TryGetValue(number, out string guide)) number = guide; }
            Shipment shipment = Store.Get(number);
            XElement result;
            // As in the quote, any non-blank login and password are accepted, where the real
            // tracking service checks them.
            if (string.IsNullOrWhiteSpace(Val(request, "login")) || string.IsNullOrWhiteSpace(Val(request, "password")))
                result = new XElement(ns + "ExecuteQueryResult", new XElement(ns + "errorCode", "2"),
                    new XElement(ns + "errorCodeDescriptionSPA", "Usuario o contraseña inválidos"), new XElement(ns + "trackingData"));
            else if (shipment == null || shipment.Carrier != "ESTAFETA")
                result = new XElement(ns + "ExecuteQueryResult", new XElement(ns + "errorCode", "1"),
                    new XElement(ns + "errorCodeDescriptionSPA", "No se encontró información para la guía " + number), new XElement(ns + "trackingData"));
            else
            {
                string When(DateTime d) => d.ToString("dd/MM/yyyy hh:mm:ss ", Inv) + (d.Hour < 12 ? "a.m." : "p.m.");
                XElement Event(DateTime d, string text, string place) => new XElement(ns + "History",
                    new XElement(ns + "eventDateTime", When(d)), new XElement(ns + "eventDescriptionSPA", text), new XElement(ns + "eventPlaceName", place));
                // events only from the pickup on: the program reads any event as the package collected
                var history = new List<XElement>();
                if (shipment.PickedUp != null) history.Add(Event(shipment.PickedUp.Value, "Envio recibido en oficina", "ORIGEN " + shipment.Origin));
                if (shipment.Cancelled != null) history.Add(Event(shipment.Cancelled.Value, "Guia cancelada", "ORIGEN " + shipment.Origin));
                if (shipment.Delivered != null) history.Add(Event(shipment.Delivered.Value, "Entregado", "DESTINO " + shipment.Destination));
                string shortId;
                lock (EstafetaShortIds) shortId = EstafetaShortIds.FirstOrDefault(p => p.Value == shipment.TrackingNumber).Key;
                result = new XElement(ns + "ExecuteQueryResult",
                    new XElement(ns + "errorCode", "0"),
                    new XElement(ns + "errorCodeDescriptionSPA", "OK"),
                    new XElement(ns + "trackingData",
                        new XElement(ns + "TrackingData",
                            new XElement(ns + "shortWaybillId", shortId),
                            new XElement(ns + "customerNumber", "0000000"),
                            shipment.PickedUp == null ? null : new XElement(ns + "pickupData", new XElement(ns + "pickupDateTime", When(shipment.PickedUp.Value))),
                            new XElement(ns + "deliveryData",
                                shipment.Delivered == null ? null : new XElement(ns + "deliveryDateTime", When(shipment.Delivered.Value)),
                                new XElement(ns + "receiverName", shipment.Delivered == null ? "" : "RECIBIO EN DOMICILIO")),
                            shipment.PickedUp == null ? null : new XElement(ns + "dimensions",
                                new XElement(ns + "weight", Num(shipment.Weight)), new XElement(ns + "length", Num(shipment.Length)),
                                new XElement(ns + "height", Num(shipment.Height)), new XElement(ns + "width", Num(shipment.Width))),
                            new XElement(ns + "history", history))));
            }
            ReplySoap(context, new XElement(ns + "ExecuteQueryResponse", result));
        }

        static void EstafetaLabel(HttpListenerContext context, string body)
        {
            XNamespace ns = EstafetaLabelNs;
            XElement request = El(SoapBody(body), "in0");
            var descriptions = Kids(request, "labelDescriptionList").ToList();
            string error = null;
            if (string.IsNullOrWhiteSpace(Val(request, "login")) || string.IsNullOrWhiteSpace(Val(request, "password")) || string.IsNullOrWhiteSpace(Val(request, "suscriberId")))
                error = "Usuario, contraseña o suscriptor inválidos";
            else if (descriptions.Count == 0) error = "No se recibió la descripción de la guía";
            foreach (XElement d in descriptions)
            {
                if (error != null) break;
                string from = Val(d, "originInfo", "zipCode"), to = Val(d, "destinationInfo", "zipCode");
                decimal kg = Dec(Val(d, "weight"));
                if (!Served(from)) error = "Código postal de origen sin cobertura: " + from;
                else if (!Served(to)) error = "Código postal de destino sin cobertura: " + to;
                else if (!WeightOk(kg, Val(d, "serviceTypeId") == "L0" ? 1100 : 70)) error = "Peso inválido: " + Num(kg);
            }
            XElement Result(string name, string text, string spanish) => new XElement(ns + name,
                new XElement(ns + "resultDescription", text), new XElement(ns + "resultSpanishDescription", spanish));
            XElement reply;
            if (error != null)
                reply = new XElement(ns + "createLabelReturn", Result("globalResult", "ERROR", error));
            else
            {
                var results = new List<XElement>();
                var lines = new List<string> { "ESTAFETA" };
                foreach (XElement d in descriptions)
                    for (int i = 0; i < Math.Max(1, int.TryParse(Val(d, "numberOfLabels"), out int n) ? n : 1); i++)
                    {
                        // The guide and short numbers are built from a local serial and kept only
                        // in this process's memory, so they are lost on restart, unlike guides
                        // issued by Estafeta.
                        string serial = Store.NewTrackingNumber("");
                        string guide = "8055" + Val(d, "serviceTypeId") + serial.PadLeft(16, '0');
                        guide = guide.Length > 22 ? guide.Substring(0, 22) : guide.PadRight(22, '0');
                        string shortId = "30" + serial.PadLeft(8, '0');
                        lock (EstafetaShortIds) EstafetaShortIds[shortId] = guide;
                        Store.Add(new Shipment
                        {
                            Carrier = "ESTAFETA", TrackingNumber = guide, Origin = Val(d, "originInfo", "zipCode"), Destination = Val(d, "destinationInfo", "zipCode"),
                            Weight = Dec(Val(d, "weight"))
                        });
                        results.Add(Result("labelResultList", guide, "OK"));
                        lines.AddRange(new[] { "Guia: " + guide, "Rastreo: " + shortId, "Origen " + Val(d, "originInfo", "zipCode") + " destino " + Val(d, "destinationInfo", "zipCode"),
                            "Peso: " + Num(Dec(Val(d, "weight"))) + " kg", "Referencia: " + Val(d, "reference") });
                    }
                reply = new XElement(ns + "createLabelReturn",
                    Result("globalResult", "OK", "OK"),
                    new XElement(ns + "labelPDF", Base64(Pdf.Text(lines.ToArray()))),
                    results);
            }
            ReplySoap(context, new XElement(ns + "createLabelResponse", reply));
        }
    }
}
