// Stand-in for Tres Guerras (wsa.tresguerras.com.mx/services/api/CustomerApi/WS_Fenbevel/) under
// /tresguerras/services/api/CustomerApi/WS_Fenbevel/, as WSTresGuerrasQuoting and
// WSTresGuerrasNewShipment call it: ?action=ApiCotizacion and ?action=ApiGuia. Basic authentication
// plus Access_Usr/Access_Pass in the body. Measures come in meters (alto, ancho, largo) and kg
// (peso), as text. Answers are HTTP 200; a refusal has a non-empty error and descripcion_error.
// The guide returns one numero_rastreo for the whole shipment and etiqueta[0] = base64 PDF.
// Limit 1500 kg per bundle (freight).
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestTresGuerras
    {
        const decimal LimitKg = 1500m;

        public static void Register()
        {
            RestRoutes.Add("/tresguerras/services/api/customerapi/ws_fenbevel/", Serve);
        }

        static void Refuse(HttpListenerContext context, string code, string description)
        {
            RestCommon.Json(context, 200, new { error = code, descripcion_error = description, total = 0m, etiqueta = (object)null, numero_rastreo = (string)null });
        }

        static void Serve(HttpListenerContext context, string body)
        {
            string action = context.Request.QueryString["action"];
            JToken r = RestCommon.Parse(body);
            // Only blank values are refused here, so any Basic header and any Access_Usr and
            // Access_Pass pass, whereas Tres Guerras checks them against a customer account.
            if (string.IsNullOrWhiteSpace(RestCommon.Basic(context)) || string.IsNullOrWhiteSpace(RestCommon.S(r, "Access_Usr")) || string.IsNullOrWhiteSpace(RestCommon.S(r, "Access_Pass")))
            {
                Refuse(context, "401", "Credenciales de acceso inválidas.");
                return;
            }
            if (action != "ApiCotizacion" && action != "ApiGuia")
            {
                Refuse(context, "404", "Acción no válida: " + action);
                return;
            }
            string from = RestCommon.S(r, "cp_origen");
            string to = RestCommon.S(r, "cp_destino");
            var bundles = RestCommon.List(r, "medidas");
            string problem = RestCommon.ZipProblem(from, "de origen") ?? RestCommon.ZipProblem(to, "de destino");
            if (problem == null && bundles.Count == 0) problem = "No se recibieron medidas.";
            foreach (JToken b in bundles)
                problem = problem ?? RestCommon.WeightProblem(RestCommon.N(b, "peso"), LimitKg);
            if (problem != null)
            {
                Refuse(context, "1", problem);
                return;
            }

            decimal weight = bundles.Sum(b => RestCommon.N(b, "peso") * Math.Max(1, RestCommon.N(b, "no_bultos")));
            // meters -> centimeters for the volumetric weight
            decimal billable = bundles.Sum(b => Math.Ceiling(RestCommon.Billable(RestCommon.N(b, "peso"), RestCommon.N(b, "largo") * 100, RestCommon.N(b, "ancho") * 100, RestCommon.N(b, "alto") * 100)) * Math.Max(1, RestCommon.N(b, "no_bultos")));
            decimal flete = RestCommon.Price(250m, 6m, billable, from, to);
            decimal recoleccion = RestCommon.S(r, "bandera_recoleccion") == "S" ? 120m : 0m;
            decimal entrega = RestCommon.S(r, "bandera_ead") == "S" ? 110m : 0m;
            decimal seguro = Math.Round(RestCommon.Num(RestCommon.At(r, "valor_declarado")) * 0.015m, 2);
            decimal importe = flete + recoleccion + entrega + seguro;
            decimal iva = Math.Round(importe * 0.16m, 2);
            decimal retencion = RestCommon.S(r, "retencion_iva_cliente") == "S" ? Math.Round(importe * 0.04m, 2) : 0m;
            int days = 1 + RestCommon.Zone(from, to);

            string tracking = null;
            List<string> label = null;
            if (action == "ApiGuia")
            {
                var s = Store.Add(new Shipment
                {
                    Carrier = "TRESGUERRAS",
                    TrackingNumber = Store.NewTrackingNumber("TG"),
                    Origin = from,
                    Destination = to,
                    Weight = weight,
                    Length = bundles.Max(b => RestCommon.N(b, "largo")) * 100,
                    Width = bundles.Max(b => RestCommon.N(b, "ancho")) * 100,
                    Height = bundles.Max(b => RestCommon.N(b, "alto")) * 100
                });
                tracking = s.TrackingNumber;
                label = new List<string> { Convert.ToBase64String(RestCommon.LabelPdf(s, "BULTOS " + bundles.Sum(b => Math.Max(1, RestCommon.N(b, "no_bultos"))))) };
            }

            RestCommon.Json(context, 200, new
            {
                flete,
                recoleccion,
                entrega_ad = entrega,
                maniobras_ocurre = 0m,
                seguro,
                cpac = 0m,
                otros = 0m,
                t_importe = importe,
                iva,
                iva_r_cliente = retencion,
                total = importe + iva - retencion,
                error = "",
                descripcion_error = "",
                t_peso = weight,
                numero_rastreo = tracking,
                dias_transito = days,
                dias_entrega_ead = "L-V",
                sucursal_entrega = RestCommon.StateOf(to).City,
                etiqueta = label,
                pretalon = tracking,
                tarifa_unica = "N",
                orden = tracking
            });
        }
    }
}
