// Stand-in for the documentation platform shared by AMPM (tpak.grupoampm.com/ws/api/, under
// /ampm/ws/api/) and Sendex (clientes.sendex.mx/ws/api/, under /sendex/), as WSAmpm*.cs and
// WSSendEx*.cs call it; Basic authentication required:
//   Cotizador/CotizaCliente      JSON array, one row per service: tipoServicioId 3 "ESTANDAR", 4 "DIFERIDO"
//   Documentacion/Documentar     {guia}
//   Documentacion/EtiquetaEnvio  raw PDF of the guide
//   Documentacion/Cancelar       {guia, msg}
//   Rastreo                      JSON array of guides with estatus (DOCUMENTADA, RECOLECTADA, ENTREGADA,
//                                CANCELADA) and movimientos; an unknown guide gives an empty array
// Refusals are HTTP 400 with a JSON array [{msgNo, msg}] (EtiquetaEnvio: one {msgNo, msg} object).
// Package limit 70 kg.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestTpak
    {
        const decimal LimitKg = 70m;

        public static void Register()
        {
            RestRoutes.Add("/ampm/ws/api/", (c, b) => Serve(c, b, "AMPM", "/ampm/ws/api/"));
            RestRoutes.Add("/sendex/", (c, b) => Serve(c, b, "SENDEX", "/sendex/"));
        }

        static void Errors(HttpListenerContext context, int status, int msgNo, string msg)
        {
            RestCommon.Json(context, status, new[] { new { msgNo, msg } });
        }

        static void Serve(HttpListenerContext context, string body, string carrier, string prefix)
        {
            string action = RestCommon.Path(context).Substring(prefix.Length).Trim('/');
            // Only blank credentials are refused here, so any user name and password pass, whereas
            // the real AMPM and Sendex services check them against an account.
            if (string.IsNullOrWhiteSpace(RestCommon.Basic(context)))
            {
                if (action == "documentacion/etiquetaenvio")
                    RestCommon.Json(context, 401, new { msgNo = 401, msg = "Autorización requerida." });
                else
                    Errors(context, 401, 401, "Autorización requerida.");
                return;
            }
            JToken request = RestCommon.Parse(body);
            switch (action)
            {
                case "cotizador/cotizacliente": Quote(context, request); break;
                case "documentacion/documentar": Document(context, request, carrier); break;
                case "documentacion/etiquetaenvio": Label(context, request, carrier); break;
                case "documentacion/cancelar": Cancel(context, request, carrier); break;
                case "rastreo": Track(context, request, carrier); break;
                default: Errors(context, 404, 404, "Recurso no encontrado: " + action); break;
            }
        }

        static string Problem(JToken request, string from, string to)
        {
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            var details = RestCommon.List(request, "Detalle");
            if (problem == null && details.Count == 0) problem = "No se recibió el detalle de paquetes.";
            foreach (JToken d in details)
                problem = problem ?? RestCommon.WeightProblem(RestCommon.N(d, "Dimensiones", "Peso"), LimitKg);
            return problem;
        }

        static decimal Billable(JToken d)
        {
            return RestCommon.Billable(RestCommon.N(d, "Dimensiones", "Peso"), RestCommon.N(d, "Dimensiones", "Largo"), RestCommon.N(d, "Dimensiones", "Ancho"), RestCommon.N(d, "Dimensiones", "Alto"));
        }

        static void Quote(HttpListenerContext context, JToken request)
        {
            string from = RestCommon.S(request, "Origen", "Domicilio", "CodigoPostal");
            string to = RestCommon.S(request, "Destino", "Domicilio", "CodigoPostal");
            string problem = Problem(request, from, to);
            if (problem != null)
            {
                Errors(context, 400, 100, problem);
                return;
            }
            var details = RestCommon.List(request, "Detalle");
            decimal weight = details.Sum(d => RestCommon.N(d, "Dimensiones", "Peso"));
            decimal billable = details.Sum(d => Math.Ceiling(Billable(d)));
            decimal volume = details.Sum(d => RestCommon.N(d, "Dimensiones", "Largo") * RestCommon.N(d, "Dimensiones", "Ancho") * RestCommon.N(d, "Dimensiones", "Alto") / 1000000m);
            decimal declared = details.Sum(d => RestCommon.N(d, "ValorDeclarado"));
            int zone = RestCommon.Zone(from, to);
            var rows = new[] { (id: 3, name: "ESTANDAR", baseAmount: 85m, perKg: 12m, days: 1 + zone), (id: 4, name: "DIFERIDO", baseAmount: 65m, perKg: 9m, days: 3 + zone) }
                .Select(t =>
                {
                    decimal flete = RestCommon.Price(t.baseAmount * details.Count, t.perKg, billable, from, to);
                    decimal combustible = Math.Round(flete * 0.08m, 2);
                    decimal servicio = Math.Round(declared * 0.01m, 2);
                    decimal subTotal = flete + combustible + servicio;
                    decimal iva = Math.Round(subTotal * 0.16m, 2);
                    decimal retencion = Math.Round(subTotal * 0.04m, 2);
                    DateTime commitment = RestCommon.WorkdaysFromToday(t.days).AddHours(19);
                    return new
                    {
                        tipoGuia = "PAQUETE",
                        zona = "Z" + zone,
                        tipoServicioId = t.id,
                        tipoServicio = t.name,
                        paquetes = details.Count,
                        peso = weight,
                        volumen = Math.Round(volume, 4),
                        flete,
                        combustible,
                        servicio,
                        descuento = 0m,
                        subTotal,
                        retencion,
                        iVA = iva,
                        total = subTotal + iva - retencion,
                        moneda = "MXN",
                        fCompromisoEntrega = commitment.ToString("yyyy-MM-ddTHH:mm:ss"),
                        diasCompromiso = t.days,
                        horasComprimiso = 0,
                        hMaximaCompromiso = "19:00"
                    };
                });
            RestCommon.Json(context, 200, rows.ToList());
        }

        static void Document(HttpListenerContext context, JToken request, string carrier)
        {
            string from = RestCommon.S(request, "Origen", "Domicilio", "CodigoPostal");
            string to = RestCommon.S(request, "Destino", "Domicilio", "CodigoPostal");
            string problem = Problem(request, from, to);
            if (problem != null)
            {
                Errors(context, 400, 200, problem);
                return;
            }
            var details = RestCommon.List(request, "Detalle");
            var s = Store.Add(new Shipment
            {
                Carrier = carrier,
                TrackingNumber = Store.NewTrackingNumber(carrier == "AMPM" ? "AM" : "SX"),
                Origin = from,
                Destination = to,
                Weight = details.Sum(d => RestCommon.N(d, "Dimensiones", "Peso")),
                Length = details.Max(d => RestCommon.N(d, "Dimensiones", "Largo")),
                Width = details.Max(d => RestCommon.N(d, "Dimensiones", "Ancho")),
                Height = details.Max(d => RestCommon.N(d, "Dimensiones", "Alto"))
            });
            RestCommon.Json(context, 200, new { guia = s.TrackingNumber });
        }

        static Shipment Find(JToken request, string carrier, out string guia)
        {
            guia = RestCommon.S(request, "Guia");
            Shipment s = Store.Get(guia);
            return s != null && s.Carrier == carrier ? s : null;
        }

        static void Label(HttpListenerContext context, JToken request, string carrier)
        {
            Shipment s = Find(request, carrier, out string guia);
            if (s == null)
            {
                RestCommon.Json(context, 404, new { msgNo = 300, msg = "La guía " + guia + " no existe." });
                return;
            }
            if (s.Cancelled != null)
            {
                RestCommon.Json(context, 400, new { msgNo = 301, msg = "La guía " + guia + " está cancelada." });
                return;
            }
            Program.Reply(context, 200, "application/pdf", RestCommon.LabelPdf(s, "TIPO IMPRESION " + RestCommon.S(request, "TipoImpresion")));
        }

        static void Cancel(HttpListenerContext context, JToken request, string carrier)
        {
            Shipment s = Find(request, carrier, out string guia);
            if (s == null) Errors(context, 400, 400, "La guía " + guia + " no existe.");
            else if (s.Cancelled != null) Errors(context, 400, 401, "La guía " + guia + " ya está cancelada.");
            else if (s.PickedUp != null) Errors(context, 400, 402, "La guía " + guia + " ya tiene movimientos y no puede cancelarse.");
            else
            {
                s.Cancelled = DateTime.Now;
                RestCommon.Json(context, 200, new { guia, msg = "Guía cancelada." });
            }
        }

        static void Track(HttpListenerContext context, JToken request, string carrier)
        {
            var guides = request is JArray array ? array.ToList() : request != null ? new List<JToken> { request } : new List<JToken>();
            var answer = new List<object>();
            foreach (JToken g in guides)
            {
                Shipment s = Store.Get(RestCommon.S(g, "Guia"));
                if (s == null || s.Carrier != carrier) continue;
                State origin = RestCommon.StateOf(s.Origin), destination = RestCommon.StateOf(s.Destination);
                var moves = new List<object>();
                string status = "DOCUMENTADA";
                if (s.PickedUp != null)
                {
                    moves.Add(new { fMovimiento = s.PickedUp, movimientoId = "1", codigo = "REC", movimiento = "RECOLECTADA", oficina = origin?.City });
                    status = "EN TRANSITO";
                }
                if (s.Delivered != null)
                {
                    moves.Add(new { fMovimiento = s.Delivered, movimientoId = "2", codigo = "ENT", movimiento = "ENTREGADA", oficina = destination?.City });
                    status = "ENTREGADA";
                }
                if (s.Cancelled != null) status = "CANCELADA";
                answer.Add(new
                {
                    guia = s.TrackingNumber,
                    estatus = status,
                    isCancelada = s.Cancelled != null,
                    isValida = s.Cancelled == null,
                    cantidad = 1,
                    tipoServicio = "ESTANDAR",
                    fCaptura = s.Created,
                    fDocumentacion = s.Created,
                    ultimoMovimiento = moves.Count > 0 ? (s.Delivered != null ? "ENTREGADA" : "RECOLECTADA") : null,
                    fUltimoMovimiento = s.Delivered ?? s.PickedUp,
                    cpOrigen = s.Origin,
                    ciudadOrigen = origin?.City,
                    estadoOrigen = origin?.Name,
                    cpDestino = s.Destination,
                    ciudadDestino = destination?.City,
                    estadoDestino = destination?.Name,
                    fEntrega = s.Delivered,
                    recibio = s.Delivered != null ? "DESTINATARIO" : null,
                    movimientos = moves,
                    dimensiones = new { largo = (int)s.Length, alto = (int)s.Height, ancho = (int)s.Width, peso = s.Weight, volumen = s.Length * s.Width * s.Height / 1000000m, pesoRedondeo = Math.Ceiling(s.Weight) }
                });
            }
            RestCommon.Json(context, 200, answer);
        }
    }
}
