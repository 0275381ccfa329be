// Stand-ins for the REST/JSON services that DrariLix calls: FedEx REST, Paquetexpress,
// 99minutos, AMPM and Sendex (one platform), Tres Guerras, EnviaYa, Estafeta REST labels and token,
// Facturama, GeoNames; plus the control routes a test uses to move a tracking number along:
//   POST /control/pickup?tracking=X    marks X picked up
//   POST /control/deliver?tracking=X   marks X delivered (and picked up, if it was not)
//   POST /control/cancel?tracking=X    marks X cancelled
// Rules shared by every carrier here (RestCommon):
// - Zip codes: a Mexican zip is 5 digits; the first two give the state (RestCommon.States). Zips
//   starting with "99" are the documented UNSERVED range: every carrier refuses them (and GeoNames
//   does not know them); "00" and 17-19 are unknown.
// - Extended area: a zip whose last three digits are 900 or more is out of the regular delivery
//   (destination) or pickup (origin) area; FedEx reports it as a surcharge.
// - Prices: base + per-kg x billable weight (the larger of the real weight and L x W x H / 5000 in
//   cm) x zone factor (1 same state, 1.25 same region, 1.6 otherwise); each carrier has its rates.
// - A package of zero or missing weight, or over the carrier's limit, is refused.
using System.Globalization;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static partial class RestRoutes
    {
        public static void Register()
        {
            Add("/control/", Control);
            RestFedex.Register();
            RestPaquetexpress.Register();
            Rest99Minutos.Register();
            RestTpak.Register();
            RestTresGuerras.Register();
            RestEnviaYa.Register();
            RestEstafeta.Register();
            RestFacturama.Register();
            RestGeoNames.Register();
        }

        public static void Add(string prefix, Handler handler)
        {
            Program.Routes.Add(new KeyValuePair<string, Handler>(prefix.ToLowerInvariant(), handler));
        }

        static void Control(HttpListenerContext context, string body)
        {
            string path = RestCommon.Path(context);
            string tracking = context.Request.QueryString["tracking"];
            Shipment shipment = Store.Get(tracking);
            if (shipment == null)
            {
                Program.Reply(context, 404, "text/plain", "unknown tracking number " + tracking);
                return;
            }
            lock (shipment)
            {
                if (path.StartsWith("/control/pickup"))
                    shipment.PickedUp = shipment.PickedUp ?? DateTime.Now;
                else if (path.StartsWith("/control/deliver"))
                {
                    shipment.PickedUp = shipment.PickedUp ?? DateTime.Now;
                    shipment.Delivered = shipment.Delivered ?? DateTime.Now;
                }
                else if (path.StartsWith("/control/cancel"))
                    shipment.Cancelled = shipment.Cancelled ?? DateTime.Now;
                else
                {
                    Program.Reply(context, 404, "text/plain", "no control route " + path);
                    return;
                }
            }
            Program.Reply(context, 200, "text/plain", "ok " + tracking);
        }
    }

    public class State
    {
        public string Code, Name, City, Municipality;
        public int Region;
    }

    public static class RestCommon
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // first two digits of the zip -> state (codes as GlobalUtility.GetCodigoEstado's catalog)
        static readonly Dictionary<string, State> states = BuildStates();

        static Dictionary<string, State> BuildStates()
        {
            var d = new Dictionary<string, State>();
            void Put(int from, int to, string code, string name, string city, int region)
            {
                for (int i = from; i <= to; i++)
                    d[i.ToString("00")] = new State { Code = code, Name = name, City = city, Municipality = city, Region = region };
            }
            Put(1, 16, "DF", "Ciudad de México", "Ciudad de México", 3);
            Put(20, 20, "AG", "Aguascalientes", "Aguascalientes", 2);
            Put(21, 22, "BC", "Baja California", "Mexicali", 1);
            Put(23, 23, "BS", "Baja California Sur", "La Paz", 1);
            Put(24, 24, "CM", "Campeche", "Campeche", 4);
            Put(25, 27, "CO", "Coahuila de Zaragoza", "Saltillo", 1);
            Put(28, 28, "CL", "Colima", "Colima", 2);
            Put(29, 30, "CS", "Chiapas", "Tuxtla Gutiérrez", 4);
            Put(31, 33, "CH", "Chihuahua", "Chihuahua", 1);
            Put(34, 35, "DG", "Durango", "Durango", 1);
            Put(36, 38, "GT", "Guanajuato", "León", 2);
            Put(39, 41, "GR", "Guerrero", "Acapulco de Juárez", 3);
            Put(42, 43, "HG", "Hidalgo", "Pachuca de Soto", 3);
            Put(44, 49, "JA", "Jalisco", "Guadalajara", 2);
            Put(50, 57, "MX", "México", "Toluca", 3);
            Put(58, 61, "MI", "Michoacán de Ocampo", "Morelia", 2);
            Put(62, 62, "MO", "Morelos", "Cuernavaca", 3);
            Put(63, 63, "NA", "Nayarit", "Tepic", 2);
            Put(64, 67, "NL", "Nuevo León", "Monterrey", 1);
            Put(68, 71, "OA", "Oaxaca", "Oaxaca de Juárez", 4);
            Put(72, 75, "PU", "Puebla", "Puebla", 3);
            Put(76, 76, "QT", "Querétaro", "Querétaro", 2);
            Put(77, 77, "QR", "Quintana Roo", "Benito Juárez", 4);
            Put(78, 79, "SL", "San Luis Potosí", "San Luis Potosí", 2);
            Put(80, 82, "SI", "Sinaloa", "Culiacán", 1);
            Put(83, 85, "SO", "Sonora", "Hermosillo", 1);
            Put(86, 86, "TB", "Tabasco", "Centro", 4);
            Put(87, 89, "TM", "Tamaulipas", "Victoria", 1);
            Put(90, 90, "TL", "Tlaxcala", "Tlaxcala", 3);
            Put(91, 96, "VE", "Veracruz de Ignacio de la Llave", "Xalapa", 4);
            Put(97, 97, "YU", "Yucatán", "Mérida", 4);
            Put(98, 98, "ZA", "Zacatecas", "Zacatecas", 2);
            d["06"].Municipality = "Cuauhtémoc";
            return d;
        }

        /// <summary>
        /// The state of a Mexican zip, or null when the zip is malformed, unknown or in the unserved
        /// range (99xxx).
        /// </summary>
        public static State StateOf(string zip)
        {
            zip = (zip ?? "").Trim();
            if (zip.Length != 5 || !zip.All(char.IsDigit) || zip.StartsWith("99"))
                return null;
            return states.TryGetValue(zip.Substring(0, 2), out State s) ? s : null;
        }

        public static bool Served(string zip)
        {
            return StateOf(zip) != null;
        }

        public static bool ExtendedArea(string zip)
        {
            zip = (zip ?? "").Trim();
            return zip.Length == 5 && int.TryParse(zip.Substring(2), out int rest) && rest >= 900;
        }

        public static decimal ZoneFactor(string fromZip, string toZip)
        {
            State a = StateOf(fromZip), b = StateOf(toZip);
            if (a == null || b == null) return 1.6m;
            if (a.Code == b.Code) return 1m;
            if (a.Region == b.Region) return 1.25m;
            return 1.6m;
        }

        /// <summary>
        /// 1 same state, 2 same region, 3 otherwise (used for transit days).
        /// </summary>
        public static int Zone(string fromZip, string toZip)
        {
            decimal f = ZoneFactor(fromZip, toZip);
            return f == 1m ? 1 : f == 1.25m ? 2 : 3;
        }

        public static decimal Billable(decimal weight, decimal length, decimal width, decimal height)
        {
            return Math.Max(weight, length * width * height / 5000m);
        }

        public static decimal Price(decimal baseAmount, decimal perKg, decimal billableKg, string fromZip, string toZip)
        {
            return Math.Round((baseAmount + perKg * Math.Ceiling(billableKg)) * ZoneFactor(fromZip, toZip), 2);
        }

        /// <summary>
        /// The next working day (Mon-Fri) that is n working days after today.
        /// </summary>
        public static DateTime WorkdaysFromToday(int n)
        {
            DateTime d = DateTime.Today;
            while (n > 0)
            {
                d = d.AddDays(1);
                if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday) n--;
            }
            return d;
        }

        public static string Path(HttpListenerContext context)
        {
            return context.Request.Url.AbsolutePath.ToLowerInvariant();
        }

        public static JToken Parse(string body)
        {
            try { return string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body); }
            catch (JsonException) { return null; }
        }

        /// <summary>
        /// The token at the path (property names and array indexes), or null when a step is
        /// missing, null or of another kind.
        /// </summary>
        public static JToken At(JToken token, params object[] path)
        {
            foreach (object step in path)
            {
                if (token == null || token.Type == JTokenType.Null) return null;
                if (step is int index)
                    token = token is JArray array && index >= 0 && index < array.Count ? array[index] : null;
                else
                    token = token is JObject obj ? obj[(string)step] : null;
            }
            return token == null || token.Type == JTokenType.Null ? null : token;
        }

        public static string S(JToken token, params object[] path) { return Str(At(token, path)); }

        public static decimal N(JToken token, params object[] path) { return Num(At(token, path)); }

        public static List<JToken> List(JToken token, params object[] path)
        {
            return At(token, path) is JArray array ? array.ToList() : new List<JToken>();
        }

        public static string Str(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null) return null;
            return token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);
        }

        /// <summary>
        /// A number sent as a JSON number or as text (with '.' or ',' as decimal separator); 0 when
        /// missing or unreadable.
        /// </summary>
        public static decimal Num(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null) return 0;
            if (token.Type == JTokenType.Integer || token.Type == JTokenType.Float) return token.Value<decimal>();
            string s = ((string)token ?? "").Trim().Replace(',', '.');
            return decimal.TryParse(s, NumberStyles.Float, Inv, out decimal d) ? d : 0;
        }

        public static void Json(HttpListenerContext context, int status, object value)
        {
            Program.Reply(context, status, "application/json; charset=utf-8", JsonConvert.SerializeObject(value));
        }

        public static string Bearer(HttpListenerContext context)
        {
            string auth = context.Request.Headers["Authorization"] ?? "";
            return auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : null;
        }

        /// <summary>
        /// "user:password" of a Basic header when it decodes, else the raw parameter; null without a
        /// Basic header.
        /// </summary>
        public static string Basic(HttpListenerContext context)
        {
            string auth = context.Request.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
            string parameter = auth.Substring(6).Trim();
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(parameter)); }
            catch (FormatException) { return parameter; }
        }

        public static Dictionary<string, string> Form(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in (body ?? "").Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(i < 0 ? pair : pair.Substring(0, i));
                form[key] = WebUtility.UrlDecode(i < 0 ? "" : pair.Substring(i + 1));
            }
            return form;
        }

        public static string Money(decimal d)
        {
            return d.ToString("0.00", Inv);
        }

        /// <summary>
        /// A label PDF: carrier, tracking number, route and weight.
        /// </summary>
        public static byte[] LabelPdf(Shipment s, params string[] extra)
        {
            var lines = new List<string>
            {
                s.Carrier + " - STAND-IN LABEL",
                "TRACKING " + s.TrackingNumber,
                "FROM " + s.Origin + "  TO " + s.Destination,
                "WEIGHT " + s.Weight.ToString("0.##", Inv) + " KG  " + s.Length.ToString("0.##", Inv) + "x" + s.Width.ToString("0.##", Inv) + "x" + s.Height.ToString("0.##", Inv) + " CM",
                "CREATED " + s.Created.ToString("yyyy-MM-dd HH:mm", Inv)
            };
            lines.AddRange(extra);
            return Pdf.Text(lines.ToArray());
        }

        /// <summary>
        /// The reason a package is refused, or null: zero or missing weight, or over the limit.
        /// </summary>
        public static string WeightProblem(decimal weight, decimal limitKg)
        {
            if (weight <= 0) return "El peso del paquete debe ser mayor a cero.";
            if (weight > limitKg) return "El peso del paquete (" + weight.ToString("0.##", Inv) + " kg) excede el máximo de " + limitKg.ToString("0.##", Inv) + " kg.";
            return null;
        }

        public static string ZipProblem(string zip, string role)
        {
            if (Served(zip)) return null;
            return "El código postal " + (role ?? "") + " " + (zip ?? "") + " no tiene cobertura.";
        }
    }
}
