// Stand-in for the Redpack web service (Axis2 SOAP 1.1, wrapped operations in http://ws.redpack.com, data types in
// http://ws.redpack.com/xsd) at /redpack/RedpackWS: coberturaNacional (quote by zip codes), documentacion (label for a
// prepaid guide number), documentaLtlAutomatico (LTL label, number assigned here), solicitudRecoleccionCF (pickup).
// Every answer is Guia[]; errors come back in Guia[0].resultadoConsumoWS[0]{estatus, descripcion} (estatus 1 = success,
// 58 = guide already documented, other = refused). Other operations answer a refusal. Rules: see SoapRoutes.cs.
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace RedpackNs = "http://ws.redpack.com";
        static readonly XNamespace RedpackXsd = "http://ws.redpack.com/xsd";

        // service, id, base price, price per kg, hours
        static readonly (string Name, int Id, decimal Base, decimal PerKg, int Hours)[] RedpackServices =
        {
            ("EXPRESS", 1, 140m, 16m, 24),
            ("ECOEXPRESS", 2, 95m, 10m, 72),
        };

        static void Redpack(HttpListenerContext context, string body)
        {
            XElement request = SoapBody(body);
            string op = request?.Name.LocalName ?? "";
            string pin = Val(request, "PIN");
            int.TryParse(Val(request, "idUsuario"), out int user);
            XElement guia = Kids(request, "guias").FirstOrDefault();
            XElement result;
            // Only blankness of PIN and a positive idUsuario are checked here, so any such pair is
            // accepted, unlike the live service, which checks them against an account.
            if (string.IsNullOrWhiteSpace(pin) || user <= 0)
                result = RedpackResult(null, 2, "Usuario o PIN inválido.");
            else if (guia == null)
                result = RedpackResult(null, 3, "No se recibió ninguna guía.");
            else if (op == "coberturaNacional") result = RedpackCobertura(guia);
            else if (op == "documentacion") result = RedpackDocumentacion(guia, false);
            else if (op == "documentaLtlAutomatico") result = RedpackDocumentacion(guia, true);
            else if (op == "solicitudRecoleccionCF") result = RedpackRecoleccion(guia);
            else result = RedpackResult(null, 9, "Operación " + op + " no disponible.");
            ReplySoap(context, new XElement(RedpackNs + op + "Response",
                new XAttribute(XNamespace.Xmlns + "ns", RedpackNs), new XAttribute(XNamespace.Xmlns + "ax", RedpackXsd), result));
        }

        // One <return> Guia; its children go in the order of the schema (alphabetical).
        static XElement RedpackReturn(IEnumerable<XElement> cotizaciones, string numeroDeGuia, IEnumerable<XElement> paquetes, string referencia, int estatus, string descripcion)
        {
            XNamespace x = RedpackXsd;
            return new XElement(RedpackNs + "return",
                cotizaciones,
                numeroDeGuia == null ? null : new XElement(x + "numeroDeGuia", numeroDeGuia),
                paquetes,
                referencia == null ? null : new XElement(x + "referencia", referencia),
                new XElement(x + "resultadoConsumoWS",
                    new XElement(x + "descripcion", descripcion),
                    new XElement(x + "estatus", estatus)));
        }

        static XElement RedpackResult(string numeroDeGuia, int estatus, string descripcion)
        {
            return RedpackReturn(null, numeroDeGuia, null, null, estatus, descripcion);
        }

        static string RedpackZip(XElement guia, string who)
        {
            return Val(guia, who, "codigoPostal")?.PadLeft(5, '0');
        }

        static XElement RedpackCobertura(XElement guia)
        {
            XNamespace x = RedpackXsd;
            string from = RedpackZip(guia, "remitente"), to = RedpackZip(guia, "consignatario");
            if (!Served(from)) return RedpackResult(null, 4, "Sin cobertura en el código postal de origen " + from + ".");
            if (!Served(to)) return RedpackResult(null, 4, "Sin cobertura en el código postal de destino " + to + ".");
            bool extended = ExtendedArea(to);
            var quotes = new List<XElement>();
            foreach (var s in RedpackServices)
                foreach (string entrega in new[] { "DOMICILIO", "OCURRE" })
                {
                    decimal tarifa = Price(s.Base, s.PerKg, 1, from, to) + (extended && entrega == "DOMICILIO" ? 55m : 0m) - (entrega == "OCURRE" ? 20m : 0m);
                    quotes.Add(new XElement(x + "cotizaciones",
                        new XElement(x + "descripcion", extended && entrega == "DOMICILIO" ? "COBERTURA CON COSTO" : "NORMAL"),
                        new XElement(x + "tarifa", Num(tarifa)),
                        new XElement(x + "tiempoSobre", s.Hours + Zones(from, to) / 20 * 24),
                        new XElement(x + "tipoServicio",
                            new XElement(x + "descripcion", s.Name),
                            new XElement(x + "equivalencia", entrega),
                            new XElement(x + "id", s.Id))));
                }
            return RedpackReturn(quotes, null, null, null, 1, "Exito");
        }

        static XElement RedpackDocumentacion(XElement guia, bool ltl)
        {
            XNamespace x = RedpackXsd;
            string from = RedpackZip(guia, "remitente"), to = RedpackZip(guia, "consignatario");
            string numero = Val(guia, "numeroDeGuia");
            var paquetes = Kids(guia, "paquetes").ToList();
            if (!Served(from)) return RedpackResult(numero, 4, "Sin cobertura en el código postal de origen " + from + ".");
            if (!Served(to)) return RedpackResult(numero, 4, "Sin cobertura en el código postal de destino " + to + ".");
            if (paquetes.Count == 0) return RedpackResult(numero, 5, "La guía no contiene paquetes.");
            foreach (XElement p in paquetes)
            {
                decimal kg = Dec(Val(p, "peso"));
                if (!WeightOk(kg, ltl ? 1100 : 70)) return RedpackResult(numero, 6, "Peso inválido: " + Num(kg) + " kg.");
            }
            if (ltl) numero = Store.NewTrackingNumber("LTL");
            else if (string.IsNullOrWhiteSpace(numero)) return RedpackResult(numero, 7, "Número de guía requerido.");
            else if (Store.Get(numero) != null) return RedpackResult(numero, 58, "Guía predocumentada.");

            XElement first = paquetes[0];
            Store.Add(new Shipment
            {
                Carrier = "REDPACK", TrackingNumber = numero, Origin = from, Destination = to,
                Weight = paquetes.Sum(p => Dec(Val(p, "peso"))), Length = Dec(Val(first, "largo")), Width = Dec(Val(first, "ancho")), Height = Dec(Val(first, "alto"))
            });
            var labels = new List<XElement>();
            for (int i = 0; i < paquetes.Count; i++)
            {
                XElement p = paquetes[i];
                labels.Add(new XElement(x + "paquetes",
                    new XElement(x + "formatoEtiqueta", Base64(Pdf.Text("REDPACK", "Guia: " + numero, "Paquete " + (i + 1) + " de " + paquetes.Count,
                        "Origen " + from + " destino " + to, "Peso: " + Num(Dec(Val(p, "peso"))) + " kg", "Referencia: " + Val(guia, "referencia")))),
                    new XElement(x + "peso", Val(p, "peso"))));
            }
            return RedpackReturn(null, numero, labels, Val(guia, "referencia"), 1, "Exito");
        }

        static XElement RedpackRecoleccion(XElement guia)
        {
            string from = RedpackZip(guia, "remitente");
            string numero = Val(guia, "numeroDeGuia");
            if (!Served(from)) return RedpackResult(numero, 4, "Sin cobertura de recolección en el código postal " + from + ".");
            if (string.IsNullOrWhiteSpace(numero)) return RedpackResult(numero, 7, "Número de guía requerido.");
            Shipment shipment = Store.Get(numero);
            if (shipment != null && shipment.Cancelled != null) return RedpackResult(numero, 8, "La guía " + numero + " está cancelada.");
            return RedpackReturn(null, numero, null, Store.NewTrackingNumber("REC"), 1, "Recolección programada");
        }
    }
}
