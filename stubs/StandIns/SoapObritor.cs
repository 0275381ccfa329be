// Stand-in for the Obritor ASMX service (SOAP 1.1, wrapped, http://www.obritor.com.mx/) at /obritor/wsObritor.asmx:
// wsLogin / wsLogOut (sessions), wsGeneraGuia (a guide for "cantidad,peso,largo,ancho,alto|..." packages), wsEtiquetaGuia
// and wsGetPegote (PDF label of a guide), wsRastreoGuia (history of a guide). Errors come back in the "result" text
// with no ID_Sesion / K_Guia / label bytes, as the client reads them; other operations answer a SOAP fault.
// Rules: see SoapRoutes.cs.
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace ObritorNs = "http://www.obritor.com.mx/";
        // session id -> user
        static readonly Dictionary<string, int> ObritorSessions = new Dictionary<string, int>();
        const int ObritorOffice = 1;

        static void Obritor(HttpListenerContext context, string body)
        {
            XNamespace ns = ObritorNs;
            XElement request = SoapBody(body);
            string op = request?.Name.LocalName ?? "";
            XElement Answer(string member, params object[] content) => new XElement(ns + (op + "Response"), new XElement(ns + member, content));
            XElement Result(string text) => new XElement(ns + "result", text);
            bool session;
            lock (ObritorSessions) session = ObritorSessions.ContainsKey(Val(request, "ID_Sesion") ?? "");
            const string noSession = "Sesión inválida o expirada.";

            switch (op)
            {
                case "wsLogin":
                {
                    string login = Val(request, "Login"), password = Val(request, "Contrasenia");
                    // Any non-blank login and password open a session, where the real service
                    // checks them.
                    if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(password))
                    {
                        ReplySoap(context, Answer("LogonResponse", Result("Usuario o contraseña incorrectos.")));
                        return;
                    }
                    string id = Guid.NewGuid().ToString("N");
                    // The user number comes from the login's hash code, which .NET randomizes per
                    // process, so the same login can get a different K_Usuario after a restart.
                    int user = 100 + Math.Abs(login.GetHashCode() % 900);
                    lock (ObritorSessions) ObritorSessions[id] = user;
                    ReplySoap(context, Answer("LogonResponse", Result("OK"), new XElement(ns + "ID_Sesion", id),
                        new XElement(ns + "K_Usuario", user), new XElement(ns + "K_Oficina", ObritorOffice)));
                    return;
                }
                case "wsLogOut":
                    lock (ObritorSessions) ObritorSessions.Remove(Val(request, "ID_Sesion") ?? "");
                    ReplySoap(context, Answer("LogOutResponse", Result(session ? "OK" : noSession)));
                    return;
                case "wsGeneraGuia":
                    ReplySoap(context, Answer("WS_GuiasResponse", session ? ObritorGuia(request) : new object[] { Result(noSession) }));
                    return;
                case "wsEtiquetaGuia":
                case "wsGetPegote":
                {
                    string member = op == "wsEtiquetaGuia" ? "WS_EtiquetaResponse" : "PegoteResponse";
                    string bytesName = op == "wsEtiquetaGuia" ? "Etiqueta" : "Pegote";
                    string list = op == "wsEtiquetaGuia" ? Val(request, "CadenaGuias") : Val(request, "K_Guia");
                    var guides = (list ?? "").Split(new[] { ',', '|', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(g => g.Trim()).ToList();
                    var shipments = guides.Select(Store.Get).ToList();
                    if (!session) ReplySoap(context, Answer(member, Result(noSession)));
                    else if (guides.Count == 0 || shipments.Any(s => s == null || s.Carrier != "OBRITOR"))
                        ReplySoap(context, Answer(member, Result("La guía " + list + " no existe.")));
                    else
                    {
                        var lines = new List<string> { "OBRITOR" };
                        foreach (Shipment s in shipments)
                            lines.AddRange(new[] { "Guia: " + s.TrackingNumber, "Origen " + s.Origin + " destino " + s.Destination, "Peso: " + Num(s.Weight) + " kg" });
                        ReplySoap(context, Answer(member, Result("OK"), new XElement(ns + bytesName, Base64(Pdf.Text(lines.ToArray())))));
                    }
                    return;
                }
                case "wsRastreoGuia":
                {
                    string guide = Val(request, "K_Guia");
                    Shipment s = Store.Get(guide);
                    if (!session) ReplySoap(context, Answer("WS_RastreoResponse", Result(noSession)));
                    else if (s == null || s.Carrier != "OBRITOR") ReplySoap(context, Answer("WS_RastreoResponse", Result("La guía " + guide + " no existe.")));
                    else
                    {
                        var history = new List<(string Code, string Text, DateTime When)> { ("1", "DOCUMENTADA", s.Created) };
                        if (s.PickedUp != null) history.Add(("2", "RECOLECTADA", s.PickedUp.Value));
                        if (s.Delivered != null) history.Add(("5", "ENTREGADA", s.Delivered.Value));
                        if (s.Cancelled != null) history.Add(("9", "CANCELADA", s.Cancelled.Value));
                        ReplySoap(context, Answer("WS_RastreoResponse", Result("OK"),
                            new XElement(ns + "WS_Guia_Simple",
                                new XElement(ns + "K_Oficina_Origen", ObritorOffice), new XElement(ns + "K_Guia", s.TrackingNumber),
                                new XElement(ns + "C_Oficina", "MTY"), new XElement(ns + "D_Tipo_Guia", "NORMAL"), new XElement(ns + "D_Tipo_Envio", "PAQUETE"),
                                new XElement(ns + "D_Tipo_Entrega", "DOMICILIO"), new XElement(ns + "Estado_de_la_Guia", history.Last().Text)),
                            new XElement(ns + "WS_Historia", history.Select((h, i) => new XElement(ns + "WS_Historia_Guia",
                                new XElement(ns + "K_Estado_Guia", h.Code), new XElement(ns + "D_Estado_Guia", h.Text),
                                new XElement(ns + "K_Oficina", ObritorOffice), new XElement(ns + "D_Oficina", i == 0 ? "ORIGEN " + s.Origin : "DESTINO " + s.Destination),
                                new XElement(ns + "F_Historia", h.When.ToString("dd/MM/yyyy HH:mm:ss")), new XElement(ns + "K_Historia_Guia", i + 1))))));
                    }
                    return;
                }
                default:
                    ReplyFault(context, "Client", "Operación " + op + " no disponible.", null);
                    return;
            }
        }

        static object[] ObritorGuia(XElement request)
        {
            XNamespace ns = ObritorNs;
            string from = (Val(request, "CP_Remitente") ?? "").PadLeft(5, '0');
            string to = (Val(request, "CP_Destinatario") ?? "").PadLeft(5, '0');
            var packages = (Val(request, "DetallePaquete") ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(',').Select(Dec).ToArray()).ToList();
            string error = null;
            if (!Served(from)) error = "Código postal del remitente sin cobertura: " + from;
            else if (!Served(to)) error = "Código postal del destinatario sin cobertura: " + to;
            else if (packages.Count == 0) error = "El detalle de paquetes está vacío.";
            else if (packages.Any(p => p.Length < 5 || p[0] < 1 || !WeightOk(p[1]))) error = "Detalle de paquete inválido (cantidad, peso de 0 a 70 kg, largo, ancho, alto).";
            if (error != null) return new object[] { new XElement(ns + "result", error) };
            string guide = Store.NewTrackingNumber("OB");
            Store.Add(new Shipment
            {
                Carrier = "OBRITOR", TrackingNumber = guide, Origin = from, Destination = to,
                Weight = packages.Sum(p => p[0] * p[1]), Length = packages[0][2], Width = packages[0][3], Height = packages[0][4]
            });
            return new object[] { new XElement(ns + "result", "OK"), new XElement(ns + "K_Guia", guide) };
        }
    }
}
