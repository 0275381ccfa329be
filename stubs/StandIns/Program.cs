// Stand-in for the outside services that DrariLix calls (carriers, invoicing, postal codes, mail):
// one HTTP server on 127.0.0.1 (port 8099 unless given) and an SMTP server (port 2525, netDumbster).
// Each answer is computed from the request; what was done to a tracking number is kept in Store.
using System.Net;
using System.Text;

namespace StandIns
{
    public delegate void Handler(HttpListenerContext context, string body);

    public static class Program
    {
        // path prefix (lower case) -> handler; filled by RestRoutes.Register and SoapRoutes.Register
        public static readonly List<KeyValuePair<string, Handler>> Routes = new List<KeyValuePair<string, Handler>>();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
            int smtpPort = args.Length > 1 ? int.Parse(args[1]) : 2525;
            RestRoutes.Register();
            SoapRoutes.Register();
            Routes.Sort((a, b) => b.Key.Length.CompareTo(a.Key.Length));
            Mail.Start(smtpPort);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("stand-ins on 127.0.0.1:" + port + ", smtp " + smtpPort);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Task.Run(() => Serve(context));
            }
        }

        static void Serve(HttpListenerContext context)
        {
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
                foreach (var route in Routes)
                {
                    if (path.StartsWith(route.Key))
                    {
                        route.Value(context, body);
                        return;
                    }
                }
                Reply(context, 404, "text/plain", "no stand-in for " + path);
            }
            catch (Exception ex)
            {
                try { Reply(context, 500, "text/plain", ex.ToString()); } catch { }
            }
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            Reply(context, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, byte[] bytes)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            // one request per connection: a client never reuses a connection the server has dropped
            context.Response.KeepAlive = false;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }

    // What happened to each tracking number: created (with carrier and weight), picked up, delivered, cancelled.
    public class Shipment
    {
        public string Carrier, TrackingNumber, Origin, Destination;
        public decimal Weight, Length, Width, Height;
        public DateTime Created = DateTime.Now;
        public DateTime? PickedUp, Delivered, Cancelled;
    }

    public static class Store
    {
        static readonly Dictionary<string, Shipment> shipments = new Dictionary<string, Shipment>();
        /// <summary>
        /// Tracking numbers come from this one in-memory counter, which every carrier here and the
        /// Facturama client ids share. Each time the process starts, numbering begins again at
        /// 100001, and no shipment stored here outlives the process, unlike the records a real
        /// carrier keeps.
        /// </summary>
        static long next = 100000;

        public static string NewTrackingNumber(string prefix)
        {
            lock (shipments) { return prefix + (++next); }
        }

        public static Shipment Add(Shipment shipment)
        {
            lock (shipments) { shipments[shipment.TrackingNumber] = shipment; }
            return shipment;
        }

        public static Shipment Get(string trackingNumber)
        {
            lock (shipments) { return trackingNumber != null && shipments.TryGetValue(trackingNumber, out var s) ? s : null; }
        }
    }

    // A one-page PDF with the given lines of text (Helvetica), built by hand.
    public static class Pdf
    {
        public static byte[] Text(params string[] lines)
        {
            var content = new StringBuilder("BT /F1 11 Tf 30 380 Td 14 TL\n");
            foreach (string line in lines)
                content.Append("(" + (line ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            content.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 288 432] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Encoding.Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }
    }
}
