// Stand-ins for the SOAP/XML services that DrariLix calls: FedEx SOAP (ship, delete, rate), UPS (rate, ship, void),
// Redpack, Estafeta SOAP (quote, tracking, label), Obritor, DHL XML-PI (quote, shipment, tracking, pickup) and
// labelary (ZPL -> PDF). Each answer is computed from the request, in the shape the client's proxy reads.
//
// Rules shared by every carrier here:
// - A zip code is served when it has 5 digits and does not start with "00" or "99": zips starting with "99" are the
//   documented unserved range (the carrier refuses them in its own error shape).
// - Destination zips whose last three digits are 900 or more are "extended area" (the carrier adds its surcharge or flag).
// - A parcel must weigh more than 0 kg and at most 70 kg (LTL services: at most 1100 kg); otherwise the carrier refuses.
// - Blank credentials are refused.
// - Prices grow with the billable weight (the greater of the real weight and length*width*height/5000) and with the
//   distance between the first two digits of the zip codes.
// - Tracking numbers come from Store; tracking reports what was done to them (picked up, delivered,
//   cancelled; Obritor also created).
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        public static void Register()
        {
            Program.Routes.Add(new KeyValuePair<string, Handler>("/fedex/web-services/", Fedex));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/ups/", Ups));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/redpack/", Redpack));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/estafeta/cotizador/", EstafetaCotizador));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/estafeta/rastreo/", EstafetaRastreo));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/estafeta/label/", EstafetaLabel));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/obritor/", Obritor));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/dhl/", Dhl));
            Program.Routes.Add(new KeyValuePair<string, Handler>("/labelary/", Labelary));
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static readonly XNamespace SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        // ---- reading requests (by local name, whatever the prefixes) ----

        // The first element inside soap:Body.
        public static XElement SoapBody(string body)
        {
            XElement root = XDocument.Parse(body).Root;
            XElement soapBody = root.Elements().FirstOrDefault(e => e.Name.LocalName == "Body");
            return soapBody?.Elements().FirstOrDefault();
        }

        // Follows child elements by local name; returns null when a step is missing.
        public static XElement El(XElement e, params string[] path)
        {
            foreach (string name in path)
            {
                if (e == null) return null;
                e = e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            }
            return e;
        }

        public static string Val(XElement e, params string[] path)
        {
            XElement found = El(e, path);
            return found == null || found.Attribute(Xsi + "nil")?.Value == "true" ? null : found.Value.Trim();
        }

        public static IEnumerable<XElement> Kids(XElement e, string name)
        {
            return e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(c => c.Name.LocalName == name);
        }

        public static decimal Dec(string text)
        {
            return decimal.TryParse(text, NumberStyles.Float, Inv, out decimal d) ? d : 0;
        }

        public static string Num(decimal d)
        {
            return d.ToString("0.00", Inv);
        }

        // ---- the shared rules ----

        public static bool Served(string zip)
        {
            zip = (zip ?? "").Trim();
            return zip.Length == 5 && zip.All(char.IsDigit) && !zip.StartsWith("00") && !zip.StartsWith("99");
        }

        public static bool ExtendedArea(string zip)
        {
            zip = (zip ?? "").Trim();
            return zip.Length == 5 && int.TryParse(zip.Substring(2), out int tail) && tail >= 900;
        }

        public static bool WeightOk(decimal kg, decimal max = 70)
        {
            return kg > 0 && kg <= max;
        }

        public static decimal Billable(decimal kg, decimal length, decimal width, decimal height)
        {
            return Math.Ceiling(Math.Max(kg, length * width * height / 5000m));
        }

        // Distance between two zips in "zones": difference of the first two digits, 0..97.
        public static int Zones(string from, string to)
        {
            int a = int.TryParse((from ?? "").Trim().PadLeft(5, '0').Substring(0, 2), out int x) ? x : 0;
            int b = int.TryParse((to ?? "").Trim().PadLeft(5, '0').Substring(0, 2), out int y) ? y : 0;
            return Math.Abs(a - b);
        }

        // Price of a service: a base plus a rate per billable kg, times 1 + 1% per zone.
        public static decimal Price(decimal basePrice, decimal perKg, decimal billableKg, string from, string to)
        {
            return Math.Round((basePrice + perKg * billableKg) * (1 + Zones(from, to) / 100m), 2);
        }

        // Working days from today (skipping Saturday and Sunday).
        public static DateTime AddWorkdays(DateTime date, int days)
        {
            while (days > 0)
            {
                date = date.AddDays(1);
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday) days--;
            }
            return date;
        }

        // ---- answering ----

        public static string Envelope(XElement content)
        {
            var env = new XElement(SoapEnv + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", SoapEnv),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XElement(SoapEnv + "Body", content));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + env.ToString(SaveOptions.DisableFormatting);
        }

        public static void ReplySoap(HttpListenerContext context, XElement content)
        {
            Program.Reply(context, 200, "text/xml; charset=utf-8", Envelope(content));
        }

        // A SOAP 1.1 fault (HTTP 500) with the given detail element.
        public static void ReplyFault(HttpListenerContext context, string faultCode, string faultString, XElement detail)
        {
            var fault = new XElement(SoapEnv + "Fault",
                new XElement("faultcode", "soapenv:" + faultCode),
                new XElement("faultstring", faultString),
                detail == null ? null : new XElement("detail", detail));
            Program.Reply(context, 500, "text/xml; charset=utf-8", Envelope(fault));
        }

        public static string Base64(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }

        // ---- labels ----

        const int ImageWidth = 200, ImageHeight = 120;

        // 200x120 pixels (0 white, 1 black): a frame and bars drawn from the characters of the text (a mock barcode).
        static byte[] LabelPixels(string text)
        {
            const int w = ImageWidth, h = ImageHeight;
            var pixels = new byte[w * h];
            string digits = new string((text ?? "").Where(char.IsLetterOrDigit).ToArray());
            int x0 = 10;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    if (x == 0 || y == 0 || x == w - 1 || y == h - 1) pixels[y * w + x] = 1;
            foreach (char c in digits)
            {
                int bar = 1 + (c % 4);
                for (int x = x0; x < x0 + bar && x < w - 10; x++)
                    for (int y = 20; y < 100; y++) pixels[y * w + x] = 1;
                x0 += bar + 2 + (c % 3);
            }
            return pixels;
        }

        // A real PNG (greyscale, 8 bits) of LabelPixels.
        public static byte[] Png(string text)
        {
            const int w = ImageWidth, h = ImageHeight;
            byte[] pixels = LabelPixels(text);
            var raw = new MemoryStream();
            for (int y = 0; y < h; y++)
            {
                raw.WriteByte(0);
                for (int x = 0; x < w; x++) raw.WriteByte(pixels[y * w + x] == 1 ? (byte)0 : (byte)255);
            }
            var zipped = new MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(zipped, System.IO.Compression.CompressionLevel.Optimal, true)) raw.WriteTo(z);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            void Chunk(string type, byte[] data)
            {
                byte[] len = { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length };
                byte[] typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
                uint crc = 0xFFFFFFFF;
                foreach (byte b in typed)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
                crc ^= 0xFFFFFFFF;
                png.Write(len);
                png.Write(typed);
                png.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            }
            Chunk("IHDR", new byte[] { 0, 0, w >> 8, w & 0xFF, 0, 0, h >> 8, h & 0xFF, 8, 0, 0, 0, 0 });
            Chunk("IDAT", zipped.ToArray());
            Chunk("IEND", new byte[0]);
            return png.ToArray();
        }

        // A real GIF (two colours) of LabelPixels.
        public static byte[] Gif(string text)
        {
            const int w = ImageWidth, h = ImageHeight;
            byte[] pixels = LabelPixels(text);
            var gif = new List<byte>();
            gif.AddRange(Encoding.ASCII.GetBytes("GIF89a"));
            gif.AddRange(new byte[] { w & 0xFF, w >> 8, h & 0xFF, h >> 8, 0x80, 0, 0 }); // global colour table of 2
            gif.AddRange(new byte[] { 255, 255, 255, 0, 0, 0 });
            gif.AddRange(new byte[] { 0x2C, 0, 0, 0, 0, w & 0xFF, w >> 8, h & 0xFF, h >> 8, 0 });
            const int minCodeSize = 2;
            gif.Add(minCodeSize);
            byte[] data = Lzw(pixels, minCodeSize);
            for (int i = 0; i < data.Length; i += 255)
            {
                int n = Math.Min(255, data.Length - i);
                gif.Add((byte)n);
                for (int j = 0; j < n; j++) gif.Add(data[i + j]);
            }
            gif.Add(0);
            gif.Add(0x3B);
            return gif.ToArray();
        }

        static byte[] Lzw(byte[] pixels, int minCodeSize)
        {
            int clear = 1 << minCodeSize, end = clear + 1;
            var output = new List<byte>();
            int bitBuffer = 0, bitCount = 0;
            int codeSize = minCodeSize + 1;
            void Write(int code)
            {
                bitBuffer |= code << bitCount;
                bitCount += codeSize;
                while (bitCount >= 8) { output.Add((byte)(bitBuffer & 0xFF)); bitBuffer >>= 8; bitCount -= 8; }
            }
            var table = new Dictionary<string, int>();
            int next = end + 1;
            void Reset() { table.Clear(); for (int i = 0; i < clear; i++) table[((char)i).ToString()] = i; next = end + 1; codeSize = minCodeSize + 1; }
            Reset();
            Write(clear);
            string current = "";
            foreach (byte p in pixels)
            {
                string candidate = current + (char)p;
                if (table.ContainsKey(candidate)) { current = candidate; continue; }
                Write(table[current]);
                if (next < 4096)
                {
                    table[candidate] = next++;
                    if (next > (1 << codeSize) && codeSize < 12) codeSize++;
                }
                else
                {
                    Write(clear);
                    Reset();
                }
                current = ((char)p).ToString();
            }
            if (current.Length > 0) Write(table[current]);
            Write(end);
            if (bitCount > 0) output.Add((byte)(bitBuffer & 0xFF));
            return output.ToArray();
        }
    }
}
