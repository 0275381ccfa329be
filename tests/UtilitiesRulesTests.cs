/*
 * Drives the quoting engine, the label merge, the REST client, GlobalUtility and the sheet
 * importer with small in-memory inputs, and compares the prices, files and objects they return
 * with hand-worked figures. Quoting tests load contacts and subaccounts from the test database and
 * wrap them in shipments of 10 cm boxes. Where a case needs extra coverage or negotiated-rate
 * rows, it seeds them through App.Sql. Calls that reach the network go to TinyServer, an
 * HttpListener on the loopback address that records each request so headers and bodies can be
 * checked afterwards. Any setting or row a test changes is put back in a finally block, and the
 * temporary workbook is deleted the same way.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using OfficeOpenXml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DrariLix.Tests
{
    // Rules of the quoting engine, the label merge, the REST helper, GlobalUtility and the bulk
    // shipment sheet, as the jobs use them.
    public class UtilitiesRulesTests
    {
        // Corporate account used only by these tests (no row is needed: Cotizador reads the id
        // from the shipment's subaccount).
        const long OWN_ACCOUNT = 9301;
        // Recipient zip code that only these tests cover, as an extended area of OBRITOR.
        const string EXTENDED_ZIP = "99998";

        #region helpers


        /// <summary>
        /// Loads a stored contact by id. The quoting tests use ids 1, 2 and 3; their comments place
        /// these in Monterrey, Mexico City and Guadalajara.
        /// </summary>
        static Contact ContactOf(long contactId)
        {
            return new CtrlContact().GetContactByContactId(contactId);
        }

        /// <summary>
        /// Every box is 10 × 10 × 10 cm, so only the weight and the MXN declared value change
        /// between cases. The declared value defaults to 0.
        /// </summary>
        static Package Box(decimal kg, decimal declared = 0)
        {
            var package = new Package { Weight = kg, Length = 10, Width = 10, Height = 10 };
            package.DeclaredValue.Amount = declared;
            package.DeclaredValue.Currency = "MXN";
            return package;
        }

        /// <summary>
        /// Leaves Subaccount unset, which the quoting tests treat as a walk-in customer. Callers
        /// set Subaccount afterwards to get account prices.
        /// </summary>
        static Shipment ShipmentOf(Contact sender, Contact recipient, params Package[] packages)
        {
            var shipment = new Shipment { Sender = sender, Recipient = recipient };
            shipment.Packages.AddRange(packages);
            return shipment;
        }

        /// <summary>
        /// Both the subaccount id and its master corporate account id get the same number. That
        /// lets a negotiated-rate row keyed by that corporate account apply without any stored
        /// subaccount row.
        /// </summary>
        static Subaccount AccountOf(long corporateAccountId)
        {
            var subaccount = new Subaccount { SubaccountId = corporateAccountId };
            subaccount.MasterAccount.CorporateAccountId = corporateAccountId;
            return subaccount;
        }

        /// <summary>
        /// Each id is wrapped in a bare Carrier, so the name and other carrier fields are filled in
        /// by the engine, as the OBRITOR name assert shows.
        /// </summary>
        static List<Quotation> Quote(Shipment shipment, params int[] carrierIds)
        {
            return new Cotizador().GetQuotationsOfCarriers(shipment, carrierIds.Select(id => new Carrier { CarrierId = id }).ToList());
        }

        /// <summary>
        /// SingleOrDefault gives null when the service was not quoted, so a missing service fails
        /// on the next property access. It throws if the same carrier and service come back twice.
        /// </summary>
        static Quotation Of(List<Quotation> quotations, int carrierId, int serviceId)
        {
            return quotations.SingleOrDefault(q => q.QuotedService.Carrier.CarrierId == carrierId && q.QuotedService.ServiceId == serviceId);
        }

        /// <summary>
        /// Reaches the application's generated Settings.Default through reflection, because that
        /// class lives in the assembly under test and is not named here. The object is shared, so a
        /// value changed through its indexer stays visible to Cotizador until it is set back.
        /// </summary>
        static ApplicationSettingsBase Settings
        {
            get { return (ApplicationSettingsBase)typeof(Cotizador).Assembly.GetType("DrariLix.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// Collects progress values. The lock is there because Report may run on worker threads
        /// while the test later reads Values.
        /// </summary>
        class Recorder : IProgress<int>
        {
            public readonly List<int> Values = new List<int>();
            public void Report(int value) { lock (Values) Values.Add(value); }
        }

        // A tiny HTTP server on 127.0.0.1 and a free port; each request is answered by the handler
        // (status, content type, body, gzip) and recorded.
        sealed class TinyServer : IDisposable
        {
            /// <summary>
            /// An Answer defaults to a 200 JSON reply with an empty body and no compression.
            /// </summary>
            public class Answer { public int Status = 200; public string ContentType = "application/json"; public byte[] Body = new byte[0]; public bool Gzip; }
            /// <summary>
            /// Seen keeps only what the REST tests check: method, path with query, content type,
            /// Authorization, x-api-key, and the body read as UTF-8.
            /// </summary>
            public class Seen { public string Method, PathAndQuery, ContentType, Authorization, ApiKey, Body; }

            readonly HttpListener listener = new HttpListener();
            readonly Func<Seen, Answer> handler;
            /// <summary>
            /// Filled by the listener thread and read by the test thread; writers take the lock.
            /// </summary>
            public readonly List<Seen> Requests = new List<Seen>();
            public readonly string Url;

            public TinyServer(Func<Seen, Answer> handler)
            {
                this.handler = handler;
                // Binding to port 0 lets the OS pick a free port. The probe is stopped at once so
                // HttpListener can take that same port under the URL prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // Requests are served on a background thread so the synchronous calls under test
                // can block while the server answers, and so a waiting listener does not keep the
                // process alive.
                new Thread(Loop) { IsBackground = true }.Start();
            }

            /// <summary>
            /// The text is encoded as UTF-8, so accented messages such as the 'peso inválido' error
            /// reach the client byte for byte.
            /// </summary>
            public static Answer Json(int status, string json) { return new Answer { Status = status, Body = Encoding.UTF8.GetBytes(json) }; }

            /// <summary>
            /// Serves one request at a time until the listener stops. Each request is recorded
            /// before the handler runs, on this same thread.
            /// </summary>
            void Loop()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // Stopping the listener makes GetContext throw, which ends the loop quietly.
                    try { context = listener.GetContext(); } catch { return; }
                    var seen = new Seen
                    {
                        Method = context.Request.HttpMethod,
                        PathAndQuery = context.Request.Url.PathAndQuery,
                        ContentType = context.Request.ContentType,
                        Authorization = context.Request.Headers["Authorization"],
                        ApiKey = context.Request.Headers["x-api-key"],
                        Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                    };
                    lock (Requests) Requests.Add(seen);
                    Answer answer = handler(seen);
                    byte[] body = answer.Body;
                    if (answer.Gzip)
                    {
                        using (var ms = new MemoryStream())
                        {
                            // The GZipStream is disposed before ToArray so its last block and
                            // footer are written. Reading the memory stream while the gzip stream
                            // is still open would give a cut-off body.
                            using (var gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(body, 0, body.Length);
                            body = ms.ToArray();
                        }
                        // This header is what tells the client to inflate the body; the 'gz' REST
                        // case depends on it to read the 422 error message.
                        context.Response.AddHeader("Content-Encoding", "gzip");
                    }
                    context.Response.StatusCode = answer.Status;
                    context.Response.ContentType = answer.ContentType;
                    // The length is taken from the final, possibly compressed, body before it is
                    // written, so the reply goes out with a fixed length.
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }

            /// <summary>
            /// Errors are swallowed so a listener that is already closed does not fail the test.
            /// </summary>
            public void Dispose() { try { listener.Stop(); listener.Close(); } catch { } }
        }

        /// <summary>
        /// Ask, Reply and Fault are the request, success and error shapes passed to WSRest's
        /// generic POST and GET. Fault uses lowercase names to match the server's JSON keys.
        /// </summary>
        public class Ask { public string Name { get; set; } public int Count { get; set; } }
        public class Reply { public string Status { get; set; } public int Total { get; set; } }
        public class Fault { public string message { get; set; } public int code { get; set; } }

        /// <summary>
        /// Builds a PDF with the given number of blank pages, entirely in memory.
        /// </summary>
        static byte[] PdfOf(int pages)
        {
            using (var document = new PdfDocument())
            using (var ms = new MemoryStream())
            {
                for (int i = 0; i < pages; i++) document.AddPage();
                // Passing false keeps the stream open after Save, so ToArray can still read it.
                document.Save(ms, false);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Draws a 40 × 60 pixel white image with a black bar and encodes it in the given format.
        /// This gives the merge a small non-PDF label.
        /// </summary>
        static byte[] ImageOf(ImageFormat format)
        {
            using (var bitmap = new Bitmap(40, 60))
            using (var g = Graphics.FromImage(bitmap))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 5, 5, 30, 10);
                bitmap.Save(ms, format);
                return ms.ToArray();
            }
        }

        #endregion

        #region Cotizador

        /// <summary>
        /// Quotes OBRITOR (carrier 22) alone for two 2 kg boxes. For a walk-in, service 10 is 300,
        /// which is 2 × 150 per package. With subaccount 1, service 10 drops to 240 (120 per
        /// package), while service 13 keeps the generic 500.
        /// </summary>
        [Fact]
        public void DatabaseCarriersTakeTheAccountsNegotiatedPriceElseTheGenericOne()
        {
            // Walk-in (no subaccount): the generic rates of account -1, per package.
            var walkIn = Quote(ShipmentOf(ContactOf(1), ContactOf(2), Box(2), Box(2)), 22);
            Assert.Equal(300m, Of(walkIn, 22, 10).QuotedService.PublicPrice);
            Assert.Equal(500m, Of(walkIn, 22, 13).QuotedService.PublicPrice);
            Assert.All(Of(walkIn, 22, 10).QuotedPackages, p => Assert.Equal(150m, p.PublicPrice.Amount));
            Assert.Equal("OBRITOR", Of(walkIn, 22, 10).QuotedService.Carrier.CarrierName);

            // Corporate account 1 has its own rate for NACIONAL ECONÓMICO only; EXPRÉS falls back.
            var corporate = ShipmentOf(ContactOf(1), ContactOf(2), Box(2), Box(2));
            // Subaccount 1 is read from the database, so its master corporate account decides
            // which negotiated rows apply.
            corporate.Subaccount = new CtrlSubaccount().GetSubaccountBySubaccountId(1);
            var quoted = Quote(corporate, 22);
            Assert.Equal(240m, Of(quoted, 22, 10).QuotedService.PublicPrice);
            Assert.Equal(500m, Of(quoted, 22, 13).QuotedService.PublicPrice);
        }

        [Fact]
        public void OutsideJaliscoOnlyListedCarriersAreQuotedAndAnUnpricedPackageDropsTheService()
        {
            // AIRPOST passes the first gate only from JALISCO.
            var fromMonterrey = Quote(ShipmentOf(ContactOf(1), ContactOf(2), Box(2), Box(2)), 1, 22);
            Assert.DoesNotContain(fromMonterrey, q => q.QuotedService.Carrier.CarrierId == 1);
            Assert.Contains(fromMonterrey, q => q.QuotedService.Carrier.CarrierId == 22);

            // Contact 3 is the Guadalajara sender, and 280 is AIRPOST's service 10 total for both
            // 2 kg boxes.
            var fromGuadalajara = Quote(ShipmentOf(ContactOf(3), ContactOf(2), Box(2), Box(2)), 1, 22);
            Assert.Equal(280m, Of(fromGuadalajara, 1, 10).QuotedService.PublicPrice);

            // AIRPOST's rates end at 45 kg: a 50 kg package has no price, so the whole service is
            // dropped, while OBRITOR (rates to 70 kg) still quotes both packages.
            var heavy = Quote(ShipmentOf(ContactOf(3), ContactOf(2), Box(10), Box(50)), 1, 22);
            Assert.DoesNotContain(heavy, q => q.QuotedService.Carrier.CarrierId == 1);
            // OBRITOR's service 10 for a 10 kg box plus a 50 kg box is expected to total 300, the
            // same as the two 2 kg walk-in boxes.
            Assert.Equal(300m, Of(heavy, 22, 10).QuotedService.PublicPrice);
        }

        [Fact]
        public void AnExtendedAreaAddsItsChargeToEveryPackage()
        {
            // INSERT … SELECT … WHERE NOT EXISTS adds the extended-area row for each of services
            // 10 and 13 only when it is missing. Reruns therefore leave one row per service
            // instead of duplicates.
            foreach (int serviceId in new[] { 10, 13 })
                App.Sql("INSERT INTO coverages (CarrierId, ServiceId, DestinationZipCode, HoursInTransit, DeliveryDeadlineHour, HasExtendedAreaSurcharge, Zone) " +
                    "SELECT 22, " + serviceId + ", '" + EXTENDED_ZIP + "', 96, '19:00:00', 1, 'X' FROM DUAL WHERE NOT EXISTS " +
                    "(SELECT 1 FROM coverages WHERE CarrierId = 22 AND ServiceId = " + serviceId + " AND DestinationZipCode = '" + EXTENDED_ZIP + "')");
            Contact recipient = ContactOf(2);
            // Only the in-memory recipient moves to the test zip code; stored contact 2 is
            // unchanged for the other tests.
            recipient.ZipCode = EXTENDED_ZIP;
            recipient.State = "YUCATAN";

            var quotations = Quote(ShipmentOf(ContactOf(1), recipient, Box(2), Box(2)), 22);
            Quotation economico = Of(quotations, 22, 10);
            Assert.True(economico.QuotedService.IsExtendedArea);
            // The expected figures show the extended area adding 150 per package. Service 10 goes
            // from 300 to 600 (300 per package), and service 13 from 500 to 800.
            Assert.Equal(600m, economico.QuotedService.PublicPrice);
            Assert.All(economico.QuotedPackages, p => Assert.Equal(300m, p.PublicPrice.Amount));
            Assert.Equal(800m, Of(quotations, 22, 13).QuotedService.PublicPrice);
        }

        [Fact]
        public void AShipmentPriceOfTheCarrierIsSplitPerPackageInsuredAndKeptAboveTheMarginFloor()
        {
            // Paquetexpress (a web-service carrier that accepts declared values) answered by a test
            // server: 101.00 for the whole shipment, so 166 public (×1.64 rounded up) and 101 cost.
            using (var server = new TinyServer(seen => TinyServer.Json(200,
                "{\"body\":{\"response\":{\"success\":true,\"data\":{\"quotations\":[" +
                "{\"serviceType\":\"ST\",\"promiseDate\":\"2024-01-05\",\"amount\":{\"totalAmnt\":101.0}}," +
                "{\"serviceType\":\"2D\",\"promiseDate\":\"2024-01-04\",\"amount\":{\"totalAmnt\":150.0}}]}}}}")))
            {
                // The quote URL is swapped for the test server's, so the carrier call stays on
                // this machine.
                ApplicationSettingsBase settings = Settings;
                object url = settings["PaquetexpressQuote_Url"];
                settings["PaquetexpressQuote_Url"] = server.Url + "px/";
                // Deleting first clears rows a failed earlier run may have left. The insert then
                // leaves one row: service 10, 0 to 70 kg, a 50 % discount, a negotiated price of
                // 0, for 1 to 9999 packages.
                App.Sql("DELETE FROM negotiatedrates WHERE CorporateAccountId = " + OWN_ACCOUNT);
                App.Sql("INSERT INTO negotiatedrates (CorporateAccountId, CarrierId, ServiceId, FromKg, ToKg, DiscountRate, NegotiatedPrice, NumberOfPackagesFromWhichApplyPrice, NumberOfPackagesToWhichApplyPrice) " +
                    "VALUES (" + OWN_ACCOUNT + ", 20, 10, 0, 70, 50, 0, 1, 9999)");
                try
                {
                    // Walk-in, 1000 declared per package: 83 per package at the public price,
                    // plus insurance 38 + 1.25 % = 50.50.
                    var insured = Quote(ShipmentOf(ContactOf(1), ContactOf(2), Box(2, 1000), Box(2, 1000)), 20);
                    // Only one quotation comes back, although the server lists two service types,
                    // and it is reported as service 10.
                    Quotation q = Assert.Single(insured);
                    Assert.Equal(10, q.QuotedService.ServiceId);
                    // Per package: 166 / 2 = 83 at the public price, plus 50.50 insurance, gives
                    // 133.5.
                    Assert.All(q.QuotedPackages, p => Assert.Equal(133.5m, p.PublicPrice.Amount));
                    // Purchase price per package is the carrier's 101 split in two: 50.5.
                    Assert.All(q.QuotedPackages, p => Assert.Equal(50.5m, p.PurchasePrice.Amount));
                    // The service total is 2 × 133.5 = 267, while CarrierPublicPrice keeps the
                    // uninsured 166.
                    Assert.Equal(267m, q.QuotedService.PublicPrice);
                    Assert.Equal(166m, q.QuotedService.CarrierPublicPrice.Amount);
                    Assert.Equal(101m, q.QuotedService.PurchasePrice);
                    Assert.True(q.QuotedService.Carrier.IsSuggestedProvider);

                    // The account's 50 % discount gives 42 per package, below cost × 1.07 = 54.035,
                    // so the floor (rounded up) applies.
                    var discounted = ShipmentOf(ContactOf(1), ContactOf(2), Box(2), Box(2));
                    discounted.Subaccount = AccountOf(OWN_ACCOUNT);
                    Quotation floor = Assert.Single(Quote(discounted, 20));
                    // Floor per package: 50.5 cost × 1.07 = 54.035, rounded up to 55, so the
                    // service totals 2 × 55 = 110.
                    Assert.All(floor.QuotedPackages, p => Assert.Equal(55m, p.PublicPrice.Amount));
                    Assert.Equal(110m, floor.QuotedService.PublicPrice);
                }
                finally
                {
                    // Runs even when an assert failed, because the settings object and the rate
                    // table are shared with other tests.
                    settings["PaquetexpressQuote_Url"] = url;
                    App.Sql("DELETE FROM negotiatedrates WHERE CorporateAccountId = " + OWN_ACCOUNT);
                }
            }
        }

        [Fact]
        public async Task ObtenerServiciosQuotesTheDatabaseCarriersAndSortsEverythingByPrice()
        {
            // What FrmNewShipment's "Obtener servicios" runs: two packages, Monterrey -> Mexico City.
            var shipment = ShipmentOf(ContactOf(1), ContactOf(2), Box(2), Box(2));
            var progress = new Recorder();
            // Awaited the same way the form awaits it, so any carrier that calls a web service
            // runs as it does in the app. Only the database carriers' prices are checked by value.
            List<Quotation> quotations = await new Cotizador().GetQuotationsOfAllCarriers(shipment, progress);

                        Assert.Equal(300m, Of(quotations, 22, 10).QuotedService.PublicPrice);
            Assert.Equal(500m, Of(quotations, 22, 13).QuotedService.PublicPrice);
            Assert.DoesNotContain(quotations, q => q.QuotedService.Carrier.CarrierId == 1);
            var prices = quotations.Select(q => q.QuotedService.PublicPrice).ToList();
            // Comparing with a sorted copy shows the public prices come back in ascending order.
            Assert.Equal(prices.OrderBy(p => p), prices);
            // Progress must climb through these steps in exactly this order and then report 0 at
            // the end.
            Assert.Equal(new[] { 10, 30, 50, 60, 70, 90, 0 }, progress.Values);
        }

        #endregion

        #region Labels

        [Fact]
        public void TheMergedLabelHoldsEveryPdfPageAndOnePagePerImage()
        {
            var util = new UtilShipmentLabel();
            var labels = new List<Label>
            {
                util.ObtenerEtiquetaDelEnvio("794600000001", PdfOf(2), true, 5501, _ConstSistema.FORMATO_ETIQUETA_TERMICA),
                util.ObtenerEtiquetaDelEnvio("794600000002", ImageOf(ImageFormat.Png), false, 5501, _ConstSistema.FORMATO_ETIQUETA_TERMICA),
                util.ObtenerEtiquetaDelEnvio("794600000003", ImageOf(ImageFormat.Gif), false, 5501, _ConstSistema.FORMATO_ETIQUETA_TERMICA)
            };
            // Each label's file name is its tracking number plus an extension matching its
            // content: pdf, png or gif.
            Assert.Equal(new[] { "794600000001.pdf", "794600000002.png", "794600000003.gif" }, labels.Select(l => l.FileName));

            // Merging a 2-page PDF with two single-image labels gives 4 pages. The merged file
            // name is the 5501 argument, an underscore and the master tracking number.
            Label merged = util.ObtenerEtiquetaCombinada(labels, "794600000001", 5501, _ConstSistema.FORMATO_ETIQUETA_TERMICA);
            Assert.True(merged.IsSuccessful);
            Assert.True(merged.IsMasterTrackingNumber);
            Assert.Equal("5501_794600000001.pdf", merged.FileName);
            Assert.Equal("application/pdf", merged.ContentType);
            using (var ms = new MemoryStream(merged.FileBytes))
            using (PdfDocument document = PdfReader.Open(ms, PdfDocumentOpenMode.Import))
            {
                // Page 4 is the GIF's page. 288 × 432 points is 4 × 6 in at 72 points per inch.
                Assert.Equal(4, document.PageCount);
                // image pages of a thermal label are 4 x 6 in
                Assert.Equal(288, document.Pages[3].Width.Point, 0);
                Assert.Equal(432, document.Pages[3].Height.Point, 0);
            }

            // A label with empty bytes throws InvalidOperationException rather than returning a
            // failed label.
            Assert.Throws<InvalidOperationException>(() => util.ObtenerEtiquetaCombinada(new List<Label> { new Label { FileBytes = new byte[0] } }, "X", 0, ""));
        }

        #endregion

        #region WSRest

        [Fact]
        public void RestPostReturnsTheBodyTheErrorBodyOrTheRawBytes()
        {
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 etiqueta");
            // The handler picks the reply by path: JSON success, JSON error, gzip-compressed JSON
            // error, a 503 without a code, an HTML 502 page, and raw PDF bytes for any other path.
            using (var server = new TinyServer(seen =>
            {
                switch (seen.PathAndQuery)
                {
                    case "/ok": return TinyServer.Json(200, "{\"Status\":\"OK\",\"Total\":7}");
                    case "/bad": return TinyServer.Json(400, "{\"message\":\"peso inválido\",\"code\":12}");
                    case "/gz": var gz = TinyServer.Json(422, "{\"message\":\"comprimido\",\"code\":3}"); gz.Gzip = true; return gz;
                    case "/busy": return TinyServer.Json(503, "{\"message\":\"ocupado\"}");
                    case "/html": return new TinyServer.Answer { Status = 502, ContentType = "text/html", Body = Encoding.UTF8.GetBytes("<html><body>Bad Gateway</body></html>") };
                    default: return new TinyServer.Answer { ContentType = "application/pdf", Body = pdf };
                }
            }))
            {
                var rest = new WSRest();
                var ask = new Ask { Name = "caja", Count = 2 };

                // The true flag with 'Bearer' and 'tok' builds the Authorization header. Custom
                // headers are copied onto the request as given.
                var ok = rest.POST<Reply, Ask, Fault>(server.Url, "ok", ask, true, "Bearer", "tok", customHeaders: new Dictionary<string, string> { { "x-api-key", "k1" } });
                Assert.True(ok.Key.IsSuccessful);
                Assert.Equal(200, ok.Key.Id);
                Assert.Equal("OK", ok.Value.Status);
                Assert.Equal(7, ok.Value.Total);
                TinyServer.Seen request = server.Requests[0];
                Assert.Equal("POST", request.Method);
                Assert.Equal("application/json; charset=utf-8", request.ContentType);
                Assert.Equal("Bearer tok", request.Authorization);
                Assert.Equal("k1", request.ApiKey);
                // The serialized Ask lists its properties alphabetically, Count before Name, not
                // in declaration order.
                Assert.Equal("{\"Count\":2,\"Name\":\"caja\"}", request.Body);

                // On an error status, the parsed Fault comes back in Key.Object with the status
                // code in Key.Id. Value is an empty Reply, not null.
                var bad = rest.POST<Reply, Ask, Fault>(server.Url, "bad", ask);
                Assert.False(bad.Key.IsSuccessful);
                Assert.Equal(400, bad.Key.Id);
                Assert.Equal("peso inválido", Assert.IsType<Fault>(bad.Key.Object).message);
                Assert.NotNull(bad.Value);
                Assert.Null(bad.Value.Status);

                // The error body is inflated before the Fault is parsed, so the compressed message
                // reads back intact.
                var gzipped = rest.POST<Reply, Ask, Fault>(server.Url, "gz", ask);
                Assert.Equal(422, gzipped.Key.Id);
                Assert.Equal("comprimido", Assert.IsType<Fault>(gzipped.Key.Object).message);

                // For 503 the message is the HTTP status description, and no Fault object is
                // returned even though the body carries a message.
                var busy = rest.POST<Reply, Ask, Fault>(server.Url, "busy", ask);
                Assert.False(busy.Key.IsSuccessful);
                Assert.Equal("Service Unavailable", busy.Key.Message);
                Assert.Null(busy.Key.Object);

                // An error page that is not JSON still reports the HTTP status.
                var html = rest.POST<Reply, Ask, Fault>(server.Url, "html", ask);
                Assert.False(html.Key.IsSuccessful);
                Assert.Equal(502, html.Key.Id);

                // A non-JSON success body comes back as raw bytes in Key.Object, while Value is
                // still an empty Reply.
                var raw = rest.POST<Reply, Ask, Fault>(server.Url, "label", ask, show_message: false);
                Assert.True(raw.Key.IsSuccessful);
                Assert.Equal(pdf, Assert.IsType<byte[]>(raw.Key.Object));
                Assert.Null(raw.Value.Status);
            }

            // Nobody listening: a failed result, not an exception.
            var refused = new WSRest().POST<Reply, Ask, Fault>("http://127.0.0.1:9/", "ok", new Ask());
            // A refused connection gives an unsuccessful result with a non-empty message instead
            // of throwing.
            Assert.False(refused.Key.IsSuccessful);
            Assert.False(string.IsNullOrEmpty(refused.Key.Message));
        }

        [Fact]
        public void RestGetSendsTheParametersAsAQueryAndFailsWithAnEmptyValue()
        {
            // Any path starting with /track succeeds; any other path gets a 404.
            using (var server = new TinyServer(seen => seen.PathAndQuery.StartsWith("/track")
                ? TinyServer.Json(200, "{\"Status\":\"EN CAMINO\",\"Total\":1}")
                : TinyServer.Json(404, "{\"message\":\"no existe\"}")))
            {
                var rest = new WSRest();
                var found = rest.GET<Reply>(server.Url, "track", new Dictionary<string, string> { { "guia", "A1" }, { "tipo", "2" } }, true, "Bearer", "tok");
                Assert.True(found.Key.IsSuccessful);
                Assert.Equal("EN CAMINO", found.Value.Status);
                // Parameters are appended as a query string in dictionary order, joined by &.
                Assert.Equal("/track?guia=A1&tipo=2", server.Requests[0].PathAndQuery);
                Assert.Equal("GET", server.Requests[0].Method);
                Assert.Equal("Bearer tok", server.Requests[0].Authorization);

                // With no parameters and no auth, the request goes to /missing. The 404 gives a
                // failed result with an empty Reply.
                var missing = rest.GET<Reply>(server.Url, "missing", new Dictionary<string, string>(), false, "", "");
                Assert.False(missing.Key.IsSuccessful);
                Assert.Equal(404, missing.Key.Id);
                Assert.Null(missing.Value.Status);
            }
        }

        #endregion

        #region GlobalUtility

        [Fact]
        public void EnumDescriptionsStateCodesAndCountryCodesResolve()
        {
            // Every enum value must survive the round trip through its description, so two values
            // sharing a description would fail here.
            foreach (AccountStatementTransactionType type in Enum.GetValues(typeof(AccountStatementTransactionType)))
                Assert.Equal(type, GlobalUtility.GetEnumValueFromDescription<AccountStatementTransactionType>(GlobalUtility.GetEnumDescriptionFromValue(type)));
            Assert.Equal("BILLING ADJUSTMENT OVERWEIGHT", GlobalUtility.GetEnumDescriptionFromValue(AccountStatementTransactionType.BILLING_ADJUSTMENT_OVERWEIGHT));
            Assert.Equal("RECIPIENT", GlobalUtility.GetEnumDescriptionFromValue(DutiesPaymentType.RECIPIENT));
            // A description that matches no value throws ArgumentException rather than returning a
            // default.
            Assert.Throws<ArgumentException>(() => GlobalUtility.GetEnumValueFromDescription<AccountStatementTransactionType>("EFECTIVO"));

            // State codes come from zip, state name and country; Mexico City maps to DF.
            Assert.Equal("NL", GlobalUtility.GetCodigoEstado("64000", "NUEVO LEON", "MX"));
            Assert.Equal("DF", GlobalUtility.GetCodigoEstado("06600", "CIUDAD DE MEXICO", "MX"));
            Assert.Equal("BS", GlobalUtility.GetCodigoEstado("23000", "BAJA CALIFORNIA SUR", "MX"));
            // The suggestion list is picked by the state code of the recipient, accents removed.
            var cotizador = new Cotizador();
            // Contact 2's state selects a list that includes carrier 8 but not carrier 5. Contact
            // 3's list includes carrier 1.
            Assert.True(cotizador.IsASuggestedCarrier(new Carrier { CarrierId = 8 }, ContactOf(2)));
            Assert.False(cotizador.IsASuggestedCarrier(new Carrier { CarrierId = 5 }, ContactOf(2)));
            Assert.True(cotizador.IsASuggestedCarrier(new Carrier { CarrierId = 1 }, ContactOf(3)));

            // The code in parentheses is used when present. A bare name such as México still
            // resolves, and a blank name gives an empty string.
            Assert.Equal("MX", GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)"));
            Assert.Equal("US", GlobalUtility.GetCountryCodeByCountryName("UNITED STATES (US)"));
            Assert.Equal("MX", GlobalUtility.GetCountryCodeByCountryName("México"));
            Assert.Equal("", GlobalUtility.GetCountryCodeByCountryName(" "));
        }

        [Fact]
        public void WorkdaysSkipWeekendsAndUnitsRoundUp()
        {
            // 5 January 2024 is a Friday. One workday lands on Monday the 8th and five land on
            // Friday the 12th, keeping the time of day; zero days returns the same instant.
            var friday = new DateTime(2024, 1, 5, 18, 30, 0);
            Assert.Equal(new DateTime(2024, 1, 8, 18, 30, 0), GlobalUtility.AddWorkdays(friday, 1));
            Assert.Equal(new DateTime(2024, 1, 12, 18, 30, 0), GlobalUtility.AddWorkdays(friday, 5));
            Assert.Equal(friday, GlobalUtility.AddWorkdays(friday, 0));
            // Friday to the following Monday counts 2 working days, with the weekend skipped.
            Assert.Equal(2, GlobalUtility.GetNumberOfWorkingDays(friday, friday.AddDays(3)));

            // Conversions round up to whole units. 9.9 kg is about 21.8 lb, giving 22, and 10 kg
            // is about 22.05 lb, giving 23. 10 cm is about 3.94 in, giving 4, and 10.2 cm is about
            // 4.02 in, giving 5.
            Assert.Equal(22m, GlobalUtility.ConvertFromKgToLb(9.9m));
            Assert.Equal(23m, GlobalUtility.ConvertFromKgToLb(10m));
            Assert.Equal(4m, GlobalUtility.ConvertFromCmToIn(10m));
            Assert.Equal(5m, GlobalUtility.ConvertFromCmToIn(10.2m));
        }

        #endregion

        #region UtilExcel

        [Fact]
        public void TheBulkSheetGivesOneShipmentPerRowWithQtyPackagesAndDropsBadRows()
        {
            // The GUID in the file name keeps repeated or parallel runs from sharing one workbook.
            string path = Path.Combine(Path.GetTempPath(), "t3_envios_" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Lays out the 42 columns of one sheet row, where only recipient name, package
            // quantity and invoice flag vary. The subaccount id 1 comes first, zip 6600 is stored
            // as a number, and the declared value is the text $1,250.00.
            object[] Row(string recipient, object qty, object hasInvoice)
            {
                return new object[]
                {
                    1, "JUAN PÉREZ", "COMERCIAL DEL NORTE", "AV. CONSTITUCIÓN 500", "CENTRO", 64000, "MONTERREY", "MONTERREY", "NUEVO LEÓN", "Mexico", "8112345678", "", "juan.perez@correo.example",
                    recipient, "", "AV. REFORMA 300", "JUÁREZ", 6600, "CIUDAD DE MÉXICO", "CUAUHTÉMOC", "CIUDAD DE MÉXICO", "MÉXICO (MX)", "5512345678", "", "",
                    10, 22, "", qty, 2.5, 30, 15, 20, "$1,250.00", "MXN", "ROPA", "PEDIDO-" + recipient, "05/01/2024 10:30:00", "admin", "EFECTIVO", hasInvoice, 1
                };
            }
            try
            {
                using (var package = new ExcelPackage(new FileInfo(path)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Envios");
                    // The first row holds 42 placeholder headers. The MALA row has a non-numeric
                    // quantity.
                    var rows = new List<object[]> { Enumerable.Range(1, 42).Select(c => (object)("COL" + c)).ToArray(), Row("MARÍA", 3, 1), Row("MALA", "muchos", 0), Row("PEDRO", 1, 0) };
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < rows[r].Length; c++)
                            sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                    package.Save();
                }

                // The importer reads the file from disk, so the package must be saved and disposed
                // before this call.
                List<Shipment> shipments = new UtilExcel().GetShipmentsFromXls(path);

                // The MALA row is dropped, leaving MARÍA and PEDRO.
                Assert.Equal(2, shipments.Count);
                Shipment maria = shipments.Single(s => s.Recipient.ContactName == "MARÍA");
                Assert.Equal(1, maria.Subaccount.SubaccountId);
                // The numeric zip 6600 comes back padded to five digits.
                Assert.Equal("06600", maria.Recipient.ZipCode);
                Assert.Equal("MÉXICO (MX)", maria.Sender.Country);
                // The sender's country is expected as 'MÉXICO (MX)', with MX as its code.
                Assert.Equal("MX", maria.Sender.CountryCode);
                Assert.True(maria.HasInvoiceIssued);
                // The text 05/01/2024 is read day first, as 5 January.
                Assert.Equal(new DateTime(2024, 1, 5, 10, 30, 0), maria.ShipmentDate);
                // Quantity 3 yields three packages, each carrying the row's service, weight,
                // declared value and reference.
                Assert.Equal(3, maria.Packages.Count);
                Assert.All(maria.Packages, p =>
                {
                    Assert.Equal(10, p.Service.ServiceId);
                    Assert.Equal("OBRITOR", p.Service.Carrier.CarrierName);
                    Assert.Equal(2.5m, p.Weight);
                    // The text $1,250.00 is parsed to 1250.
                    Assert.Equal(1250m, p.DeclaredValue.Amount);
                    Assert.Equal("PEDIDO-MARÍA", p.Reference);
                });
                Shipment pedro = shipments.Single(s => s.Recipient.ContactName == "PEDRO");
                // Quantity 1 gives a single package, and invoice flag 0 reads as false.
                Assert.Single(pedro.Packages);
                Assert.False(pedro.HasInvoiceIssued);
            }
            finally
            {
                // Removes the workbook even when an assert fails.
                File.Delete(path);
            }
        }

        #endregion
    }
}
