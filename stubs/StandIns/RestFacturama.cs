// Stand-in for the Facturama API (api.facturama.mx / apisandbox.facturama.mx) under /facturama/, as
// the SDK stand-in (stubs/Facturama) and WSFacturama.GetCfdiFiles call it. Basic authentication
// required (401 otherwise). Routes:
//   GET  catalogs/FiscalRegimens | NameIds | PaymentMethods | PaymentForms | Currencies | CfdiUses?keyword=
//   GET  Product, BranchOffice
//   GET  Client, Clients?start=&lenght=, Client/{id};  POST Client;  PUT/DELETE Client/{id}
//   POST 3/cfdis (issue a CFDI 4.0);  GET Cfdi?type=issued;  GET Cfdi/{id}?type=issued
//   POST Cfdi?cfdiType=issued&cfdiId=&email= (send by mail) -> {success, msj}
//   GET  cfdi/pdf/issued/{id}, cfdi/xml/issued/{id} -> {ContentEncoding, ContentType, ContentLength, Content (base64)}
// Refusals are HTTP 400 {Message, ModelState:{field:[messages]}} (404 {Message} for an unknown id).
// An RFC is valid when it has 3-4 letters, 6 digits and 3 characters; the receiver's tax zip code
// must be served (see RestRoutes).
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestFacturama
    {
        static readonly Dictionary<string, JObject> clients = new Dictionary<string, JObject>();
        static readonly Dictionary<string, JObject> cfdis = new Dictionary<string, JObject>();
        static int folio = 0;
        static readonly Regex Rfc = new Regex(@"^[A-ZÑ&]{3,4}\d{6}[A-Z0-9]{3}$");

        static object Catalog(params string[] pairs)
        {
            var list = new List<object>();
            for (int i = 0; i < pairs.Length; i += 2) list.Add(new { Name = pairs[i], Value = pairs[i + 1] });
            return list;
        }

        static readonly Dictionary<string, object> catalogs = new Dictionary<string, object>
        {
            ["fiscalregimens"] = Catalog("General de Ley Personas Morales", "601", "Personas Morales con Fines no Lucrativos", "603",
                "Sueldos y Salarios e Ingresos Asimilados a Salarios", "605", "Personas Físicas con Actividades Empresariales y Profesionales", "612",
                "Sin obligaciones fiscales", "616", "Régimen Simplificado de Confianza", "626"),
            ["nameids"] = Catalog("Factura", "1", "Nota de Crédito", "2", "Complemento de pago", "14"),
            ["paymentmethods"] = Catalog("Pago en una sola exhibición", "PUE", "Pago en parcialidades ó diferido", "PPD"),
            ["paymentforms"] = Catalog("Efectivo", "01", "Cheque nominativo", "02", "Transferencia electrónica de fondos", "03",
                "Tarjeta de crédito", "04", "Tarjeta de débito", "28", "Por definir", "99"),
            ["currencies"] = new[] { new { Value = "MXN", Name = "Peso Mexicano", Decimals = 2 }, new { Value = "USD", Name = "Dolar americano", Decimals = 2 } },
            ["cfdiuses"] = Catalog("Adquisición de mercancías", "G01", "Gastos en general", "G03", "Sin efectos fiscales", "S01", "Pagos", "CP01", "Por definir", "P01"),
        };

        public static void Register()
        {
            RestRoutes.Add("/facturama/", Serve);
        }

        static void Error(HttpListenerContext context, int status, string message, Dictionary<string, string[]> modelState = null)
        {
            RestCommon.Json(context, status, new { Message = message, ModelState = modelState });
        }

        static void Serve(HttpListenerContext context, string body)
        {
            string basic = RestCommon.Basic(context);
            int colon = basic == null ? -1 : basic.IndexOf(':');
            // Any user and password pass, provided both sides of the colon are non-empty. The real
            // API refuses credentials that belong to no account.
            if (colon <= 0 || colon == basic.Length - 1)
            {
                Error(context, 401, "Authorization has been denied for this request.");
                return;
            }
            string path = RestCommon.Path(context).Substring("/facturama/".Length).Trim('/');
            string method = context.Request.HttpMethod;
            var q = context.Request.QueryString;
            string[] parts = context.Request.Url.AbsolutePath.Substring("/facturama/".Length).Trim('/').Split('/');

            if (method == "GET" && path.StartsWith("catalogs/"))
            {
                if (catalogs.TryGetValue(path.Substring("catalogs/".Length), out object catalog)) RestCommon.Json(context, 200, catalog);
                else Error(context, 404, "Catálogo no encontrado.");
            }
            else if (method == "GET" && path == "product")
                RestCommon.Json(context, 200, new[]
                {
                    new { Id = "P-NAC", Name = "Servicio de paquetería nacional", IdentificationNumber = "NACIONAL", CodeProdServ = "78102203", UnitCode = "E48", Unit = "Unidad de servicio", Price = 0m, Taxes = new[] { new { Name = "IVA", IsQuota = false, IsRetention = false, Rate = 0.16m } } },
                    new { Id = "P-INT", Name = "Servicio de paquetería internacional", IdentificationNumber = "INTERNACIONAL", CodeProdServ = "78102203", UnitCode = "E48", Unit = "Unidad de servicio", Price = 0m, Taxes = new[] { new { Name = "IVA", IsQuota = false, IsRetention = false, Rate = 0m } } }
                });
            else if (method == "GET" && path == "branchoffice")
                RestCommon.Json(context, 200, new[] { new { Id = "BO-1", Name = "Matriz", Description = "Matriz", Address = new { Street = "Av. Constitución", ExteriorNumber = "100", Neighborhood = "Centro", ZipCode = "64000", Locality = "Monterrey", Municipality = "Monterrey", State = "Nuevo León", Country = "México" } } });
            else if (path == "client" || path.StartsWith("client/") || path == "clients")
                Clients(context, method, path, parts, body);
            else if (method == "POST" && path == "3/cfdis")
                Create(context, body);
            else if (method == "POST" && path == "cfdi")
                SendByMail(context, q["cfdiId"], q["email"]);
            else if (method == "GET" && path == "cfdi")
                RestCommon.Json(context, 200, Locked(() => cfdis.Values.Select(c => new { Id = (string)c["Id"], Rfc = (string)c["Receiver"]["Rfc"], Name = (string)c["Receiver"]["Name"], Total = (decimal)c["Total"], Uuid = (string)c["Complement"]["TaxStamp"]["Uuid"], Status = "active" }).ToList()));
            else if (method == "GET" && parts.Length == 2 && path.StartsWith("cfdi/"))
            {
                JObject cfdi = Locked(() => cfdis.TryGetValue(parts[1], out JObject c) ? c : null);
                if (cfdi == null) Error(context, 404, "No se encontró el CFDI " + parts[1] + ".");
                else RestCommon.Json(context, 200, cfdi);
            }
            else if (method == "GET" && parts.Length == 4 && (path.StartsWith("cfdi/pdf/issued/") || path.StartsWith("cfdi/xml/issued/")))
                File(context, parts[1].ToLowerInvariant(), parts[3]);
            else
                Error(context, 404, "No HTTP resource was found that matches the request URI '" + context.Request.Url + "'.");
        }

        static T Locked<T>(Func<T> f)
        {
            lock (cfdis) return f();
        }

        static Dictionary<string, string[]> ClientProblems(JToken c)
        {
            var problems = new Dictionary<string, string[]>();
            string rfc = RestCommon.S(c, "Rfc");
            if (rfc == null || !Rfc.IsMatch(rfc.ToUpperInvariant())) problems["client.Rfc"] = new[] { "El RFC '" + rfc + "' no es válido." };
            if (string.IsNullOrWhiteSpace(RestCommon.S(c, "Name"))) problems["client.Name"] = new[] { "El nombre es requerido." };
            string zip = RestCommon.S(c, "Address", "ZipCode");
            if (!RestCommon.Served(zip)) problems["client.Address.ZipCode"] = new[] { "El código postal '" + zip + "' no es válido." };
            return problems;
        }

        static void Clients(HttpListenerContext context, string method, string path, string[] parts, string body)
        {
            lock (clients)
            {
                string id = parts.Length > 1 ? parts[1] : null;
                if (method == "GET" && path == "client")
                    RestCommon.Json(context, 200, clients.Values.ToList());
                else if (method == "GET" && path == "clients")
                {
                    int.TryParse(context.Request.QueryString["start"], out int start);
                    if (!int.TryParse(context.Request.QueryString["lenght"], out int length)) length = 100;
                    RestCommon.Json(context, 200, clients.Values.Skip(start).Take(length).ToList());
                }
                else if (method == "POST" && path == "client")
                {
                    JObject c = RestCommon.Parse(body) as JObject;
                    var problems = ClientProblems(c);
                    if (problems.Count > 0)
                    {
                        Error(context, 400, "La solicitud no es válida.", problems);
                        return;
                    }
                    c["Id"] = "CL" + Store.NewTrackingNumber("");
                    clients[(string)c["Id"]] = c;
                    RestCommon.Json(context, 200, c);
                }
                else if (id == null || !clients.ContainsKey(id))
                    Error(context, 404, "No se encontró el cliente " + id + ".");
                else if (method == "GET")
                    RestCommon.Json(context, 200, clients[id]);
                else if (method == "PUT")
                {
                    JObject c = RestCommon.Parse(body) as JObject;
                    var problems = ClientProblems(c);
                    if (problems.Count > 0)
                    {
                        Error(context, 400, "La solicitud no es válida.", problems);
                        return;
                    }
                    c["Id"] = id;
                    clients[id] = c;
                    Program.Reply(context, 204, "application/json", "");
                }
                else if (method == "DELETE")
                {
                    JObject c = clients[id];
                    clients.Remove(id);
                    RestCommon.Json(context, 200, c);
                }
                else
                    Error(context, 405, "Método no permitido.");
            }
        }

        static void Create(HttpListenerContext context, string body)
        {
            JToken cfdi = RestCommon.Parse(body);
            var problems = new Dictionary<string, string[]>();
            void Problem(string field, string message) { problems["cfdiToCreate." + field] = new[] { message }; }

            string type = RestCommon.S(cfdi, "CfdiType");
            string rfc = RestCommon.S(cfdi, "Receiver", "Rfc");
            if (rfc == null || !Rfc.IsMatch(rfc.ToUpperInvariant())) Problem("Receiver.Rfc", "El RFC del receptor '" + rfc + "' no es válido.");
            if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "Receiver", "Name"))) Problem("Receiver.Name", "El nombre del receptor es requerido.");
            if (!RestCommon.Served(RestCommon.S(cfdi, "Receiver", "TaxZipCode"))) Problem("Receiver.TaxZipCode", "El domicilio fiscal del receptor '" + RestCommon.S(cfdi, "Receiver", "TaxZipCode") + "' no es válido.");
            if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "Receiver", "CfdiUse"))) Problem("Receiver.CfdiUse", "El uso del CFDI es requerido.");
            if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "Receiver", "FiscalRegime"))) Problem("Receiver.FiscalRegime", "El régimen fiscal del receptor es requerido.");
            if (!RestCommon.Served(RestCommon.S(cfdi, "ExpeditionPlace"))) Problem("ExpeditionPlace", "El lugar de expedición no es válido.");
            if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "NameId"))) Problem("NameId", "La serie es requerida.");

            var items = RestCommon.List(cfdi, "Items");
            decimal subtotal = 0, total = 0;
            var taxes = new Dictionary<decimal, decimal>();
            if (type == "P")
            {
                var payments = RestCommon.List(cfdi, "Complement", "Payments");
                if (payments.Count == 0 || payments.Any(p => RestCommon.N(p, "Amount") <= 0)) Problem("Complement.Payments", "El complemento de pago requiere al menos un pago mayor a cero.");
                if (payments.Any(p => RestCommon.List(p, "RelatedDocuments").Count == 0)) Problem("Complement.Payments.RelatedDocuments", "Cada pago requiere un documento relacionado.");
            }
            else
            {
                if (items.Count == 0) Problem("Items", "El CFDI debe tener al menos un concepto.");
                if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "Currency"))) Problem("Currency", "La moneda es requerida.");
                if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "PaymentForm"))) Problem("PaymentForm", "La forma de pago es requerida.");
                if (string.IsNullOrWhiteSpace(RestCommon.S(cfdi, "PaymentMethod"))) Problem("PaymentMethod", "El método de pago es requerido.");
                for (int i = 0; i < items.Count; i++)
                {
                    JToken item = items[i];
                    if (RestCommon.N(item, "Quantity") <= 0) Problem("Items[" + i + "].Quantity", "La cantidad debe ser mayor a cero.");
                    if (RestCommon.N(item, "UnitPrice") < 0) Problem("Items[" + i + "].UnitPrice", "El valor unitario no puede ser negativo.");
                    if (string.IsNullOrWhiteSpace(RestCommon.S(item, "ProductCode"))) Problem("Items[" + i + "].ProductCode", "La clave de producto es requerida.");
                    subtotal += RestCommon.N(item, "Subtotal");
                    total += RestCommon.N(item, "Total");
                    foreach (JToken tax in RestCommon.List(item, "Taxes"))
                    {
                        decimal rate = Math.Round(RestCommon.N(tax, "Rate") * 100, 2);
                        taxes[rate] = (taxes.TryGetValue(rate, out decimal t) ? t : 0) + RestCommon.N(tax, "Total");
                    }
                }
            }
            if (problems.Count > 0)
            {
                Error(context, 400, "La solicitud no es válida.", problems);
                return;
            }

            string id;
            int number;
            lock (cfdis) { number = ++folio; id = "CFDI" + Guid.NewGuid().ToString("N").Substring(0, 16); }
            if (type == "P") total = RestCommon.List(cfdi, "Complement", "Payments").Sum(p => RestCommon.N(p, "Amount"));
            // Every CFDI gets the same fixed test issuer, whatever account the credentials name.
            // The UUID and stamp date are made up here rather than stamped by a certification
            // provider.
            var answer = JObject.FromObject(new
            {
                Id = id,
                CfdiType = type,
                Type = "issued",
                Serie = RestCommon.S(cfdi, "NameId"),
                Folio = number.ToString(),
                Date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
                PaymentForm = RestCommon.S(cfdi, "PaymentForm"),
                PaymentMethod = RestCommon.S(cfdi, "PaymentMethod"),
                Currency = RestCommon.S(cfdi, "Currency"),
                ExpeditionPlace = RestCommon.S(cfdi, "ExpeditionPlace"),
                Subtotal = subtotal,
                Total = total,
                Status = "active",
                Issuer = new { Rfc = "EKU9003173C9", TaxName = "ESCUELA KEMPER URGATE", FiscalRegime = "601" },
                Receiver = new { Rfc = rfc.ToUpperInvariant(), Name = RestCommon.S(cfdi, "Receiver", "Name") },
                Items = items,
                Taxes = taxes.Select(t => new { Name = "IVA", Rate = t.Key, Total = t.Value }).ToList(),
                Complement = new { TaxStamp = new { Uuid = Guid.NewGuid().ToString().ToUpperInvariant(), Date = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), SatCertNumber = "30001000000500003456" } }
            });
            lock (cfdis) cfdis[id] = answer;
            RestCommon.Json(context, 201, answer);
        }

        static void SendByMail(HttpListenerContext context, string id, string email)
        {
            bool known = Locked(() => id != null && cfdis.ContainsKey(id));
            if (!known) RestCommon.Json(context, 200, new { success = false, msj = "No se encontró el CFDI " + id + "." });
            else if (string.IsNullOrWhiteSpace(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) RestCommon.Json(context, 200, new { success = false, msj = "El correo '" + email + "' no es válido." });
            else RestCommon.Json(context, 200, new { success = true, msj = "El CFDI se envió a " + email + "." });
        }

        static void File(HttpListenerContext context, string format, string id)
        {
            JObject cfdi = Locked(() => cfdis.TryGetValue(id, out JObject c) ? c : null);
            if (cfdi == null)
            {
                Error(context, 404, "No se encontró el CFDI " + id + ".");
                return;
            }
            string uuid = (string)cfdi["Complement"]["TaxStamp"]["Uuid"];
            // The XML holds only Serie, Folio, Total, the receiver's Rfc and the UUID. It has none
            // of the issuer, items, seal or certificate that a CFDI 4.0 document carries.
            byte[] content = format == "pdf"
                ? Pdf.Text("CFDI " + cfdi["Serie"] + "-" + cfdi["Folio"], "UUID " + uuid, "RECEPTOR " + cfdi["Receiver"]["Rfc"] + " " + cfdi["Receiver"]["Name"], "TOTAL " + ((decimal)cfdi["Total"]).ToString("0.00", RestCommon.Inv) + " " + cfdi["Currency"])
                : Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Serie=\"" + cfdi["Serie"] + "\" Folio=\"" + cfdi["Folio"] + "\" Total=\"" + ((decimal)cfdi["Total"]).ToString("0.00", RestCommon.Inv) + "\"><cfdi:Receptor Rfc=\"" + cfdi["Receiver"]["Rfc"] + "\" /><cfdi:Complemento><tfd:TimbreFiscalDigital xmlns:tfd=\"http://www.sat.gob.mx/TimbreFiscalDigital\" UUID=\"" + uuid + "\" /></cfdi:Complemento></cfdi:Comprobante>");
            RestCommon.Json(context, 200, new { ContentEncoding = "base64", ContentType = format, ContentLength = content.Length, Content = Convert.ToBase64String(content) });
        }
    }
}
