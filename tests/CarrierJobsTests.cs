using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.Boundaries.EnviosBoundary;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService;
using DrariLix.WebService.Fedex.Rest;
using MySql.Data.MySqlClient;
using OfficeOpenXml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DrariLix.Tests
{
    // The carrier jobs of Envíos > Listado de Guías (FrmCMEnvio as FrmMain opens it) against the
    // stand-ins: cancelling waybills at the carrier, the background jobs (picked-up packages, real
    // weights, overweight adjustments, bulk shipments) and label recovery. Each test makes its own
    // shipments and waybills (through the carriers' new-shipment classes) and filters on its tag.
    public class CarrierJobsTests
    {
        /// <summary>
        /// One CtrlShipment is shared by every helper and test in the class.
        /// </summary>
        static readonly CtrlShipment Ctrl = new CtrlShipment();

        /// <summary>
        /// Runs once before the class is first used, so the higher limit is already set before any
        /// carrier call is made.
        /// </summary>
        static CarrierJobsTests()
        {
            // Mono allows 2 connections per host and some clients leave responses open; the
            // stand-ins are all on 127.0.0.1:8099
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
        }

        // UtilShipmentLabel and the form write labels to C:\DrariLix\<carrier>\ and open them; the
        // jobs run in a scratch directory that holds those folders.
        static readonly string LabelsRoot = Path.Combine(Path.GetTempPath(), "drarilix-carrierjobs-labels");

        static string Tag(string what)
        {
            // Ticks have 18 digits today, so Substring(8) keeps the last 10; for example,
            // 638000000012345678 gives "0012345678". Tags therefore differ between runs, and the
            // grid filter and label checks can find a test's own rows.
            return "T8 " + what + " " + DateTime.Now.Ticks.ToString().Substring(8);
        }

        // A shipment sold today by admin from a copy of seed contact 1 (64000) to seed contact 2
        // (06600), one package of the carrier; the sender's name carries the test's tag.
        static long NewShipment(string tag, int carrierId, int serviceId = 13, long subaccountId = -1, decimal price = 150m, decimal weight = 2m)
        {
            CtrlContact contacts = new CtrlContact();
            Shipment shipment = new Shipment();
            // The contact is loaded and its name replaced before insert, which is what the "Nombre
            // del Remitente" filter in Open later matches.
            shipment.Sender = contacts.GetContactByContactId(1);
            shipment.Sender.ContactName = tag;
            shipment.Recipient = contacts.GetContactByContactId(2);
            // The default −1 is used by most tests; the overweight test passes 2 so that its
            // ledger movements land on a known subaccount.
            shipment.Subaccount.SubaccountId = subaccountId;
            shipment.User.UserName = "admin";
            shipment.ShipmentDate = DateTime.Now;
            shipment.Payment.PaymentForm = "EFECTIVO";
            shipment.Notes = "";
            shipment.Enabled = true;
            // The documented figures are set equal to the actual ones, so jobs that compare
            // measured with documented values start from a known 2 kg, 20×15×10 package. The
            // purchase price is half the public price.
            Package package = new Package { TrackingNumber = "", Weight = weight, Length = 20, Height = 10, Width = 15, Content = "DOCUMENTOS", Reference = "", ReceivedBy = "", TaxRate = 0.16m };
            package.Service.ServiceId = serviceId;
            package.Service.Carrier.CarrierId = carrierId;
            package.PublicPrice.Amount = price;
            package.PurchasePrice.Amount = price / 2;
            package.DeclaredValue.Currency = "MXN";
            package.DocumentedWeight = weight; package.DocumentedLength = 20; package.DocumentedHeight = 10; package.DocumentedWidth = 15;
            package.DocumentedPublicPrice.Amount = price;
            package.DeliveryDate = new DateTime(2000, 1, 1);
            shipment.Packages.Add(package);
            // The total is computed from the packages just added, so it must follow the
            // Packages.Add call.
            shipment.Payment.TotalAmount.Amount = shipment.CalculateTotalAmountOfShipment();
            OperationResult result = Ctrl.InsertShipment(shipment, null, null);
            Assert.True(result.IsSuccessful, result.Message);
            // The returned id is the ticket number that Load, PackageOf and the grid's "Núm.
            // Ticket" column use.
            return result.Id;
        }

        static Shipment Load(long ticket)
        {
            // The packages are loaded separately and attached, because the new-shipment classes
            // read them from the shipment.
            Shipment shipment = Ctrl.GetEnvioByIdEnvio(ticket);
            shipment.Packages = Ctrl.GetDetallePaquetesByIdEnvio(ticket);
            // The country codes are set on the loaded copy only; nothing here saves them.
            shipment.Sender.CountryCode = "MX";
            shipment.Recipient.CountryCode = "MX";
            return shipment;
        }

        static Package PackageOf(long ticket)
        {
            // Every ticket passed here comes from NewShipment, which adds a single package, so the
            // first element is that package.
            return Ctrl.GetDetallePaquetesByIdEnvio(ticket)[0];
        }

        // The waybill that the carrier's new-shipment class makes (and stores) for the ticket;
        // change lets the carrier be told other figures than the stored ones.
        internal static string Waybill(long ticket, int carrierId, Action<Package> change = null)
        {
            Shipment shipment = Load(ticket);
            // The change is applied to the in-memory copy before the carrier call, so the carrier
            // records different figures while the database keeps the documented ones. The
            // real-weight test uses this to make the carrier measure 6 kg against 2 kg stored.
            if (change != null) change(shipment.Packages[0]);
            string made;
            // Each branch leaves made as null on success or as the carrier's message, which the
            // assert after the switch shows on failure.
            switch (carrierId)
            {
                case _ConstSistema.ID_PROVEEDOR_UPS:
                    Models.Label ups = new WSUpsNewShipment().NewShipment(shipment, "", false);
                    made = ups.IsSuccessful ? null : ups.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_FEDEX:
                    ShippingLabels labels = new ShippingLabels { Shipment = shipment };
                    labels.Guias.Add(new Guia { Packages = shipment.Packages });
                    // This path takes a ShippingLabels holding one Guia with all the shipment's
                    // packages; the success flag comes back in the pair's Key.
                    var fedex = new WSFedexNewShipment().GenerarTodasLasGuiasDeFedEx(labels, "PDF TAMAÑO CARTA", false, false);
                    made = fedex.Key.IsSuccessful ? null : fedex.Key.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS:
                    Models.Label px = new WSPaquetexpressNewShipment().NewShipment(shipment, "", false);
                    made = px.IsSuccessful ? null : px.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_DHL:
                    Models.Label dhl = new WSDhlNewShipment().NewShipment(shipment, "", false);
                    made = dhl.IsSuccessful ? null : dhl.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_ESTAFETA:
                    Models.Label estafeta = new WSEstafetaNuevoEnvio().NewShipment(shipment, "", false);
                    made = estafeta.IsSuccessful ? null : estafeta.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_OBRITOR:
                    Models.Label obritor = new WSObritorNewShipment().NewShipment(shipment, "", false);
                    made = obritor.IsSuccessful ? null : obritor.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_FLECHA_AM:
                    // Only this carrier's call gets a reference, made unique the same way as Tag;
                    // the others pass an empty string.
                    Models.Label flecha = new WSFlechaAmarillaNewShipment().NewShipment(shipment, "FA" + DateTime.Now.Ticks.ToString().Substring(8), false);
                    made = flecha.IsSuccessful ? null : flecha.Message;
                    break;
                case _ConstSistema.ID_PROVEEDOR_SENDA_EX:
                    // the code has no Sendex new-shipment class: the guide is documented at the
                    // stand-in as the Sendex platform does and stored on the package
                    string guia = Post("/sendex/Documentacion/Documentar", "{\"Origen\":{\"Domicilio\":{\"CodigoPostal\":\"64000\"}},\"Destino\":{\"Domicilio\":{\"CodigoPostal\":\"06600\"}},\"Detalle\":[{\"Dimensiones\":{\"Peso\":2,\"Largo\":20,\"Ancho\":15,\"Alto\":10}}]}");
                    guia = Newtonsoft.Json.Linq.JObject.Parse(guia)["guia"].ToString();
                    // The tracking number is written straight to the package row, so PackageOf
                    // reads it back just as it does for the carriers whose classes store it
                    // themselves.
                    App.Sql("UPDATE packages SET TrackingNumber=@p0 WHERE ShipmentId=@p1", guia, ticket);
                    made = null;
                    break;
                default:
                    throw new ArgumentException("carrier " + carrierId);
            }
            Assert.True(made == null, made);
            // The tracking number is read from the database rather than from the call's result,
            // which also checks that the carrier class stored it.
            string tracking = PackageOf(ticket).TrackingNumber;
            Assert.False(string.IsNullOrEmpty(tracking));
            return tracking;
        }

        static string Post(string path, string json)
        {
            using (HttpClient http = new HttpClient())
            {
                // Every request carries the same fixed Basic credentials.
                http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("usuario:clave")));
                // The call blocks on Result; a null body is sent as an empty string.
                HttpResponseMessage response = http.PostAsync("http://127.0.0.1:8099" + path, new StringContent(json ?? "", Encoding.UTF8, "application/json")).Result;
                string body = response.Content.ReadAsStringAsync().Result;
                // A non-success status fails the test with the response body as its message.
                Assert.True(response.IsSuccessStatusCode, body);
                return body;
            }
        }

        internal static void CarrierPicksUp(string tracking)
        {
            // Asks the local service to mark the tracking number as collected. The cancellation
            // refusal and the picked-up, real-weight and cost-centre jobs all rely on this state.
            Post("/control/pickup?tracking=" + tracking, "");
        }


        // Opens the waybill list from FrmMain's menu, searches today's shipments and keeps the tag's.
        static FrmCMEnvio Open(string tag)
        {
            // CloseAll calls App.Start again to close this window's children and hide it.
            FrmMain main = App.Start();
            main.Show();
            App.Click(main, "menuListadoDeGuias_Click");
            // Last() takes the most recently opened list window.
            FrmCMEnvio form = main.MdiChildren.OfType<FrmCMEnvio>().Last();
            // The search is clicked before the filter combo and text are set to the tag.
            App.Click(form, "btnBuscar_Click");
            App.Field<ComboBox>(form, "cbFiltro").Text = "Nombre del Remitente";
            App.Field<TextBox>(form, "txtFiltro").Text = tag;
            return form;
        }

        static DataGridView Grid(FrmCMEnvio form)
        {
            return App.Field<DataGridView>(form, "dgvShipments");
        }

        static List<DataGridViewRow> Rows(FrmCMEnvio form, long ticket)
        {
            // One ticket can match several rows; a two-package shipment from the bulk test gives
            // two rows with the same ticket.
            return Grid(form).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt64(r.Cells["Núm. Ticket"].Value) == ticket).ToList();
        }

        static void Select(FrmCMEnvio form, params long[] tickets)
        {
            DataGridView grid = Grid(form);
            // Clearing first stops rows selected by an earlier step from being acted on too.
            grid.ClearSelection();
            foreach (long ticket in tickets)
                foreach (DataGridViewRow row in Rows(form, ticket))
                    row.Selected = true;
            // Setting Selected does not raise RowEnter, so the handler is called directly with the
            // first selected ticket's first row. This throws if no tickets are given or the first
            // ticket is not in the grid.
            App.Call(form, "dgvEnvio_RowEnter", grid, new DataGridViewCellEventArgs(0, Rows(form, tickets[0])[0].Index));
        }

        static void CloseAll()
        {
            // Every test calls this in finally, so the next Open starts with no list windows left
            // over.
            foreach (Form child in App.Start().MdiChildren)
                child.Close();
            App.Start().Hide();
        }

        static string Joined(List<string> shown)
        {
            return string.Join(" | ", shown);
        }

        // Clicks a menu item that starts bwActionsShipment and pumps the UI until the worker's
        // completed handler has run; returns the messages shown and fills the progress reported.
        static List<string> RunJob(FrmCMEnvio form, string handler, List<int> progress = null)
        {
            // The worker is read from the form's private field so that the test can hook its
            // events before the click starts it.
            BackgroundWorker worker = App.Field<BackgroundWorker>(form, "bwActionsShipment");
            bool done = false;
            // Progress is recorded only when the caller passes a list; the completed handler only
            // raises the flag that the wait loop checks.
            ProgressChangedEventHandler onProgress = (s, e) => { if (progress != null) progress.Add(e.ProgressPercentage); };
            RunWorkerCompletedEventHandler onDone = (s, e) => done = true;
            worker.ProgressChanged += onProgress;
            worker.RunWorkerCompleted += onDone;
            // the worker reports to the context it starts on; as the form's thread does in the program,
            // this thread runs those reports while it waits
            SynchronizationContext previous = SynchronizationContext.Current;
            UiContext ui = new UiContext();
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                // The click and the wait run inside Dialogs.Run, so message boxes raised by the
                // handler or the completed handler are answered with OK and their texts returned.
                return Dialogs.Run(() =>
                {
                    App.Click(form, handler);
                    DateTime limit = DateTime.Now.AddMinutes(3);
                    while (!done && DateTime.Now < limit)
                    {
                        // ProgressChanged and RunWorkerCompleted reach this thread only through
                        // ui.Run, so done can only become true here. DoEvents lets the form handle
                        // its own messages, and the 20 ms sleep stops the loop from spinning. The
                        // loop gives up after three minutes.
                        ui.Run();
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(done, "the job did not finish");
                }, DialogResult.OK);
            }
            finally
            {
                // Unhooking stops later jobs on the same worker from adding to this list or
                // raising this flag; the test thread's previous context is restored even when the
                // wait fails.
                worker.ProgressChanged -= onProgress;
                worker.RunWorkerCompleted -= onDone;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        static void InLabelsFolder(System.Action job)
        {
            // Each carrier folder is made under LabelsRoot before the job runs, so writes to the
            // "C:\DrariLix\<carrier>\" paths relative to the current directory have somewhere to
            // go.
            foreach (string folder in new[] { "Generico", "FedEx", "Estafeta", "Redpack", "Sendex", "Tufesa", "Ups", "Dhl" })
                Directory.CreateDirectory(Path.Combine(LabelsRoot, "C:", "DrariLix", folder));
            string previous = Environment.CurrentDirectory;
            // The current directory is process-wide; it is switched only for the job and restored
            // in finally, even if an assertion throws.
            Environment.CurrentDirectory = LabelsRoot;
            try { job(); }
            finally { Environment.CurrentDirectory = previous; }
        }

        // The label files written under the scratch folder since the given time.
        static List<string> LabelsWrittenSince(DateTime since)
        {
            // The search is recursive and compares last-write times. The label test sleeps 1100 ms
            // and takes a new baseline one second back, so each step sees only the file it wrote.
            return Directory.GetFiles(LabelsRoot, "*", SearchOption.AllDirectories).Where(f => File.GetLastWriteTime(f) >= since).ToList();
        }

        static int Pages(string pdf)
        {
            // The file is opened in Import mode, which is enough to count its pages.
            using (PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                return document.PageCount;
        }

        // The drawn image of a one-page label.
        static byte[] Drawing(byte[] pdf)
        {
            using (PdfDocument document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import))
            {
                // This reads the first page's /Resources then /XObject dictionaries and returns
                // the raw stream bytes of the first image listed. Two labels therefore compare
                // equal only if those stored image bytes match.
                PdfDictionary images = document.Pages[0].Elements.GetDictionary("/Resources").Elements.GetDictionary("/XObject");
                return images.Elements.GetDictionary(images.Elements.Keys.First()).Stream.Value;
            }
        }

        // ---------- 1. cancelling waybills at the carrier ----------

        [Fact]
        public void WaybillsAreCancelledAtTheCarrierAndKeptWhenTheCarrierRefuses()
        {
            string tag = Tag("CANCELAR GUIA");
            var carriers = new[]
            {
                new { Id = _ConstSistema.ID_PROVEEDOR_UPS, Handler = "btnCancelUpsShipment_Click" },
                new { Id = _ConstSistema.ID_PROVEEDOR_FEDEX, Handler = "btnCancelFedexShipment_Click" },
                new { Id = _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS, Handler = "btnCancelPaquetexpressShipment_Click" },
                new { Id = _ConstSistema.ID_PROVEEDOR_SENDA_EX, Handler = "btnCancelSendexShipment_Click" },
                new { Id = _ConstSistema.ID_PROVEEDOR_FLECHA_AM, Handler = "btnCancelFlechaAmShipment_Click" }
            };
            // ToList makes every shipment and waybill before the form opens, so the search
            // includes all of them. The order of made follows carriers, which the indexes below
            // rely on.
            var made = carriers.Select(c => { long t = NewShipment(tag, c.Id); return new { c.Id, c.Handler, Ticket = t, Tracking = Waybill(t, c.Id) }; }).ToList();
            FrmCMEnvio form = Open(tag);
            try
            {
                foreach (var waybill in made)
                {
                    Select(form, waybill.Ticket);
                    List<string> shown = Dialogs.Run(() => App.Click(form, waybill.Handler), DialogResult.OK);
                    Assert.True(Joined(shown).Contains("ha terminado exitosamente"), waybill.Id + ": " + Joined(shown));
                    // A successful cancellation leaves the package with an empty tracking number.
                    Assert.Equal("", PackageOf(waybill.Ticket).TrackingNumber);
                }

                // the carriers recorded it: a second cancellation is refused as already cancelled
                Assert.Contains("already been voided", new WSUpsCancelShipment().CancelShipment(made[0].Tracking).Message);
                Assert.Contains("already cancelled", new WSFedExCancelShipment().CancelShipment(made[1].Tracking).Message);
                Assert.Contains("ya estaba cancelada", new WebService.Paquetexpress.WSPaquetexpressCancelShipment().CancelShipment(made[2].Tracking).Message);
                Assert.Contains("ya está cancelada", new WSSendexCancelShipment().CancelShipment(made[3].Tracking).Message);

                // a waybill the carrier picked up is refused: the message is shown and it keeps its number
                long pickedUp = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
                string tracking = Waybill(pickedUp, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
                CarrierPicksUp(tracking);
                // This shipment is made after the form opened, so the table is refreshed before
                // its row can be selected.
                App.Click(form, "btnActualizarTabla_Click");
                Select(form, pickedUp);
                List<string> refused = Dialogs.Run(() => App.Click(form, "btnCancelPaquetexpressShipment_Click"), DialogResult.OK);
                Assert.Contains("No se ha podido cancelar el número de guía " + tracking, Joined(refused));
                Assert.Contains("ya fue recolectada", Joined(refused));
                // After a refusal the stored tracking number is unchanged.
                Assert.Equal(tracking, PackageOf(pickedUp).TrackingNumber);
            }
            finally { CloseAll(); }
        }

        // ---------- 2. packages picked up by the carrier ----------

        [Fact]
        public void PackagesThatTheCarrierPickedUpAreMarkedWithProgress()
        {
            string tag = Tag("RECOLECTADOS");
            // Two packages share one carrier (one collected, one not), and a third of another
            // carrier is also collected.
            long collected = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
            long waiting = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
            long estafeta = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_ESTAFETA);
            CarrierPicksUp(Waybill(collected, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS));
            Waybill(waiting, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
            CarrierPicksUp(Waybill(estafeta, _ConstSistema.ID_PROVEEDOR_ESTAFETA));
            FrmCMEnvio form = Open(tag);
            try
            {
                Select(form, collected, waiting, estafeta);
                List<int> progress = new List<int>();
                List<string> shown = RunJob(form, "btnIdentifyPickedUpPaquetexpress_Click", progress);
                // All three rows are selected, but only the two packages of the job's carrier are
                // queried, and of those only the collected one is marked.
                Assert.Contains("Se consultaron 2 paquete(s) del proveedor; 1 fueron marcados como recolectados.", Joined(shown));
                Assert.True(PackageOf(collected).IsPickedUp);
                Assert.False(PackageOf(waiting).IsPickedUp);
                Assert.False(PackageOf(estafeta).IsPickedUp);
                Assert.Equal(100, progress.Last());
                // The grid row is expected to show "SI" once the job finishes, without a manual
                // refresh.
                Assert.Equal("SI", Rows(form, collected)[0].Cells["Recolectado"].Value);

                Select(form, estafeta);
                // The other carrier's job marks the package that the first job skipped.
                Assert.Contains("1 fueron marcados", Joined(RunJob(form, "btnIdentificarRecolectadosEstafeta_Click")));
                Assert.True(PackageOf(estafeta).IsPickedUp);

                // a carrier whose tracking the code does not call
                Select(form, waiting);
                // The test expects the no-tracking-service message for this carrier.
                Assert.Contains("No hay un servicio de rastreo", Joined(RunJob(form, "btnIdentifyPickedUpJtExpress_Click")));
            }
            finally { CloseAll(); }
        }

        // ---------- 3. real weights and dimensions ----------

        [Fact]
        public void RealWeightsAreStoredAndPricedAgainAndTheCostCentreIsShown()
        {
            string tag = Tag("PESOS REALES");
            // Both shipments start at 2 kg and a price of 100; only the figures told to the
            // carrier differ.
            long heavier = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_DHL, price: 100m);
            long lighter = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_DHL, price: 100m);
            // the carrier measures 6 kg and 40 cm on one, 1 kg on the other (2 kg documented)
            CarrierPicksUp(Waybill(heavier, _ConstSistema.ID_PROVEEDOR_DHL, p => { p.Weight = 6; p.Length = 40; }));
            CarrierPicksUp(Waybill(lighter, _ConstSistema.ID_PROVEEDOR_DHL, p => p.Weight = 1));
            decimal priceBefore = PackageOf(heavier).PublicPrice.Amount;
            long estafeta = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_ESTAFETA);
            CarrierPicksUp(Waybill(estafeta, _ConstSistema.ID_PROVEEDOR_ESTAFETA));
            FrmCMEnvio form = Open(tag);
            try
            {
                // With this box checked, only a measured weight above the documented one is
                // stored. The 6 kg package is updated and the 1 kg one is left at 2 kg, hence "1
                // paquete(s)" and "1 de 1 envío(s)".
                App.Field<CheckBox>(form, "cbOnlyUpdateIfRealWeightIsGreater").Checked = true;
                Select(form, heavier, lighter);
                List<int> progress = new List<int>();
                List<string> shown = RunJob(form, "btnGetRealWeightDhl_Click", progress);
                Assert.Contains("Se actualizaron los pesos y medidas de 1 paquete(s) y se recalculó el precio de 1 de 1 envío(s).", Joined(shown));
                Package measured = PackageOf(heavier);
                Assert.Equal(6m, measured.Weight);
                Assert.Equal(40m, measured.Length);
                // The documented weight stays at 2 while Weight and Length take the measured 6 and
                // 40.
                Assert.Equal(2m, measured.DocumentedWeight);
                Assert.NotEqual(priceBefore, measured.PublicPrice.Amount);
                Assert.Equal(2m, PackageOf(lighter).Weight);
                Assert.Equal(100, progress.Last());
                // Two shipments are selected, so a report of 50 is expected after the first and
                // 100 at the end.
                Assert.Contains(progress, p => p == 50);

                // the Estafeta cost centre is written in the grid
                Select(form, estafeta);
                RunJob(form, "btnObtenerCentroDeCostos_Click");
                // The cost centre is written into the selected row's "Centro de Costos" cell,
                // which is expected to begin with the fixed text shown.
                Assert.StartsWith("NUM DE CLIENTE: 0000000.", Convert.ToString(Rows(form, estafeta)[0].Cells["Centro de Costos"].Value));

                // a carrier whose measurements the code does not ask for
                Select(form, heavier);
                // Run on a shipment of another carrier, the job is expected to answer with the
                // no-tracking-service message.
                Assert.Contains("No hay un servicio de rastreo", Joined(RunJob(form, "btnObtenerPesoReal_Click")));
            }
            finally { CloseAll(); }
        }

        // ---------- 4. overweight adjustments ----------

        [Fact]
        public void OverweightIsChargedToTheLedgerOncePerShipment()
        {
            string tag = Tag("SOBREPESO");
            // The shipment is created at 5 kg and 200 on subaccount 2, whose MXN national ledger
            // is read below.
            long ticket = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_FEDEX, subaccountId: 2, price: 200m, weight: 5m);
            // audited: 7 kg, and the price grew from 200 to 260
            App.Sql("UPDATE packages SET Weight=7, PublicPrice=260 WHERE ShipmentId=@p0", ticket);
            FrmCMEnvio form = Open(tag);
            try
            {
                Select(form, ticket);
                List<string> first = RunJob(form, "btnAddBillingAdjustmentOverweight_Click");
                Assert.Contains("Se realizaron 1 ajustes por $-60", Joined(first));
                Select(form, ticket);
                // The second run on the same shipment must add no adjustment, which is the
                // once-per-shipment rule.
                Assert.Contains("Se realizaron 0 ajustes", Joined(RunJob(form, "btnAddBillingAdjustmentOverweight_Click")));
                List<AccountStatement> charges = new CtrlAccountStatement().GetAccountStatementBySubaccountIdAndCurrency(2, "MXN", true)
                    .Where(m => m.ShipmentId == ticket && m.TransactionType == AccountStatementTransactionType.BILLING_ADJUSTMENT_OVERWEIGHT).ToList();
                // Single fails if the ledger holds zero or several overweight movements for this
                // ticket.
                AccountStatement charge = Assert.Single(charges);
                Assert.Equal(-60m, charge.TransactionMoney.Amount);
                // The charge's notes hold the package's tracking number.
                Assert.Equal(PackageOf(ticket).TrackingNumber, charge.Notes);
            }
            finally { CloseAll(); }
        }

        // ---------- 5. shipments in bulk from a spreadsheet ----------

        // Columns A..AP as UtilExcel.GetShipmentsFromXls reads them (1-based column numbers of
        // ColsDGVGetShipmentFromXls); row 1 holds headers and is skipped.
        static readonly string[] BulkColumns =
        {
            "SubaccountId", "SenderContactName", "SenderCompany", "SenderStreetLine1", "SenderStreetLine2", "SenderZipCode", "SenderCity", "SenderCounty", "SenderState", "SenderCountry",
            "SenderPhone1", "SenderExt1", "SenderEmail", "RecipientContactName", "RecipientCompany", "RecipientStreetLine1", "RecipientStreetLine2", "RecipientZipCode", "RecipientCity",
            "RecipientCounty", "RecipientState", "RecipientCountry", "RecipientPhone1", "RecipientExt1", "RecipientEmail", "ServiceId", "CarrierId", "TrackingNumber", "Qty", "Weight",
            "Length", "Height", "Width", "DeclaredValueAmount", "DeclaredValueCurrency", "Content", "Reference", "ShipmentDate", "UserName", "MethodOfPayment", "HasInvoiceIssued", "Enabled"
        };

        /// <summary>
        /// The values follow BulkColumns one to one, 42 of them: one package per unit of qty, 3 kg
        /// each, 30×15×20, and declared value 0. The date is formatted as dd/MM/yyyy HH:mm:ss.
        /// </summary>
        static object[] BulkRow(string sender, string recipientZip, int qty)
        {
            return new object[]
            {
                -1, sender, "REMITENTE SA", "AV CONSTITUCION 100", "CENTRO", "64000", "MONTERREY", "MONTERREY", "NUEVO LEON", "MÉXICO",
                "8180000000", "", "remitente@correo.example", "DESTINATARIO " + sender, "DESTINO SA", "AV REFORMA 1", "JUAREZ", recipientZip, "CIUDAD DE MEXICO",
                "CUAUHTEMOC", "CIUDAD DE MEXICO", "MÉXICO", "5550000000", "", "destino@correo.example", 10, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS, "", qty, 3,
                30, 15, 20, 0, "MXN", "ROPA", "PEDIDO " + qty, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), "admin", "EFECTIVO", "0", "1"
            };
        }

        [Fact]
        public void ShipmentsAreCreatedInBulkFromASpreadsheet()
        {
            string tag = Tag("MASIVO");
            // A GUID in the file name keeps parallel or repeated runs from sharing a workbook.
            string path = Path.Combine(Path.GetTempPath(), "t8_masivo_" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (ExcelPackage excel = new ExcelPackage())
            {
                ExcelWorksheet sheet = excel.Workbook.Worksheets.Add("Envios");
                // Row A asks for two packages and rows B and C for one each; C, with zip 99010, is
                // the row expected to fail.
                List<object[]> rows = new List<object[]> { BulkColumns, BulkRow(tag + " A", "06600", 2), BulkRow(tag + " B", "44100", 1), BulkRow(tag + " C", "99010", 1) };
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
                excel.SaveAs(new FileInfo(path));
            }

            FrmCMEnvio form = Open(tag);
            try
            {
                // The filter is set again before the job.
                App.Field<TextBox>(form, "txtFiltro").Text = tag;
                App.Field<ComboBox>(form, "cbFiltro").Text = "Nombre del Remitente";
                List<int> progress = new List<int>();
                List<string> shown = RunJobWithFile(form, path, progress);
                // Two of the three rows become shipments, and the message names the failed row by
                // its sender.
                Assert.True(Joined(shown).Contains("Se crearon 2 de 3 envío(s)."), Joined(shown));
                Assert.Contains(tag + " C", Joined(shown));
                Assert.Equal(100, progress.Last());

                List<DataGridViewRow> created = Grid(form).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells["Nombre del Remitente"].Value).StartsWith(tag + " A")).ToList();
                // The grid shows one row per package, so shipment A's two packages give two rows
                // with the same ticket.
                Assert.Equal(2, created.Count);
                long ticket = Convert.ToInt64(created[0].Cells["Núm. Ticket"].Value);
                Shipment saved = Ctrl.GetEnvioByIdEnvio(ticket);
                Assert.Equal("DESTINATARIO " + tag + " A", saved.Recipient.ContactName);
                List<Package> packages = Ctrl.GetDetallePaquetesByIdEnvio(ticket);
                Assert.Equal(2, packages.Count);
                Assert.All(packages, p => Assert.Equal(3m, p.Weight));
                // The prices are not in the sheet; they are expected to be filled in by the bulk
                // job.
                Assert.All(packages, p => Assert.True(p.PublicPrice.Amount > 0));
                Assert.Equal("PEDIDO 2", packages[0].Reference);
            }
            finally { CloseAll(); File.Delete(path); }
        }

        // The bulk menu item asks for the file in an open dialog, then warns that it may take long.
        static List<string> RunJobWithFile(FrmCMEnvio form, string path, List<int> progress)
        {
            // This callback receives the open dialog. It walks the dialog's controls depth-first,
            // takes the editable combo (DropDown style) as the file name box and the dialog's
            // AcceptButton as Open, then fills in the name and clicks. BeginInvoke defers both to
            // the dialog's own message loop.
            System.Action<Form> pickFile = dialog =>
            {
                List<Control> controls = new List<Control>();
                Stack<Control> pending = new Stack<Control>(new[] { (Control)dialog });
                while (pending.Count > 0)
                {
                    Control control = pending.Pop();
                    controls.Add(control);
                    foreach (Control child in control.Controls) pending.Push(child);
                }
                ComboBox name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button open = controls.OfType<Button>().First(b => b == dialog.AcceptButton);
                dialog.BeginInvoke((System.Action)(() => { name.Text = path; open.PerformClick(); }));
            };
            // From here the code waits as RunJob does. The progress list is required here, because
            // onProgress adds to it without a null check.
            BackgroundWorker worker = App.Field<BackgroundWorker>(form, "bwActionsShipment");
            bool done = false;
            ProgressChangedEventHandler onProgress = (s, e) => progress.Add(e.ProgressPercentage);
            RunWorkerCompletedEventHandler onDone = (s, e) => done = true;
            worker.ProgressChanged += onProgress;
            worker.RunWorkerCompleted += onDone;
            // the worker reports to the context it starts on; as the form's thread does in the program,
            // this thread runs those reports while it waits
            SynchronizationContext previous = SynchronizationContext.Current;
            UiContext ui = new UiContext();
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                return Dialogs.Run(() =>
                {
                    // Dialogs.Run first passes the file dialog to pickFile and then answers the
                    // long-job warning and the final message with OK.
                    App.Click(form, "btnNewShipmentMassive_Click");
                    DateTime limit = DateTime.Now.AddMinutes(3);
                    while (!done && DateTime.Now < limit)
                    {
                        ui.Run();
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(done, "the job did not finish");
                }, DialogResult.OK, pickFile);
            }
            finally
            {
                worker.ProgressChanged -= onProgress;
                worker.RunWorkerCompleted -= onDone;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        // ---------- 6. labels ----------

        [Fact]
        public void StoredLabelsAreMergedIntoOnePdfAndTheObritorAndFlechaAmarillaLabelsAreRecovered()
        {
            string tag = Tag("ETIQUETAS");
            // Two shipments are made for merging, and one each for the other two recovery buttons.
            long first = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
            long second = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_DHL);
            long obritor = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_OBRITOR);
            long flecha = NewShipment(tag, _ConstSistema.ID_PROVEEDOR_FLECHA_AM);
            Waybill(first, _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS);
            Waybill(second, _ConstSistema.ID_PROVEEDOR_DHL);
            string obritorGuide = Waybill(obritor, _ConstSistema.ID_PROVEEDOR_OBRITOR);
            string flechaGuide = Waybill(flecha, _ConstSistema.ID_PROVEEDOR_FLECHA_AM);
            FrmCMEnvio form = Open(tag);
            try
            {
                InLabelsFolder(() =>
                {
                    // The baseline is taken one second before the click, so a file written in the
                    // same second still counts.
                    DateTime before = DateTime.Now.AddSeconds(-1);
                    Select(form, first, second);
                    List<string> shown = Dialogs.Run(() => App.Click(form, "btnRecoverShipmentLabel_Click"), DialogResult.OK);
                    Assert.DoesNotContain("Ha ocurrido un error al recuperar", Joined(shown));
                    string merged = Assert.Single(LabelsWrittenSince(before));
                    // Recovering two selected shipments writes a single file with one page per
                    // shipment.
                    Assert.Equal(2, Pages(merged));

                    // The sleep pushes the next baseline past the merged file's write time, so the
                    // next Single sees only the new file.
                    Thread.Sleep(1100);
                    before = DateTime.Now.AddSeconds(-1);
                    Select(form, obritor);
                    Dialogs.Run(() => App.Click(form, "btnGetObritorPegote_Click"), DialogResult.OK);
                    string pegote = Assert.Single(LabelsWrittenSince(before));
                    // The recovered file is named with the guide that was stored when the waybill
                    // was made.
                    Assert.Contains(obritorGuide, Path.GetFileName(pegote));

                    Thread.Sleep(1100);
                    before = DateTime.Now.AddSeconds(-1);
                    Select(form, flecha);
                    Dialogs.Run(() => App.Click(form, "btnRecoverFlechaAmLabel_Click"), DialogResult.OK);
                    string label = Assert.Single(LabelsWrittenSince(before));
                    Assert.Contains(flechaGuide, Path.GetFileName(label));
                    Assert.Equal(1, Pages(label));
                    // the same drawing, packages included, as the label stored with the guide
                    Assert.Equal(Drawing(new CtrlLabel().GetEtiquetaPrincipalByIdEnvio(flecha).FileBytes), Drawing(File.ReadAllBytes(label)));
                });
            }
            finally { CloseAll(); }
        }

        // Holds what the background worker posts until the waiting test thread runs it.
        class UiContext : SynchronizationContext
        {
            /// <summary>
            /// The queue is concurrent because the worker thread enqueues while the test thread
            /// drains.
            /// </summary>
            readonly System.Collections.Concurrent.ConcurrentQueue<System.Action> posted = new System.Collections.Concurrent.ConcurrentQueue<System.Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                // Only Post is queued. The callback runs later, when the waiting thread calls Run,
                // and never on the worker thread.
                posted.Enqueue(() => d(state));
            }

            public void Run()
            {
                System.Action action;
                // Draining continues until the queue is empty, including any callbacks posted
                // while earlier ones ran.
                while (posted.TryDequeue(out action))
                    action();
            }
        }
    }
}
