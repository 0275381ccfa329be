/*
 * Tests label generation end to end. SaveShipment inserts a two-package shipment through
 * CtrlShipment. Generate opens FrmGenerarGuias as an MDI child of the main window, presses its
 * generate handler and collects the message boxes shown. Stored reads the packages and the label
 * back and checks the tracking numbers, the carrier and a PDF payload. Most tests chain these
 * three helpers for one carrier. The Fedex test also calls the REST client directly to check that
 * a refusal part way through keeps the guide already bought.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.Boundaries.EnviosBoundary;
using DrariLix.Boundaries.Reports;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService.Fedex.Rest;
using Xunit;
using Label = DrariLix.Models.Label;
using ModelAction = DrariLix.Models.Action;

namespace DrariLix.Tests
{
    // FrmGenerarGuias against the stand-ins: a saved two-package shipment (seed contacts 1 -> 2,
    // Monterrey 64000 -> Mexico City 06600) gets its labels through the form's button.
    public class GenerarGuiasTests
    {
        /// <summary>
        /// Builds and inserts a shipment between seed contacts 1 and 2, with both packages assigned
        /// to the given carrier, and returns the new id. It fails the test at once if the insert is
        /// refused, so later steps never run against a missing shipment.
        /// </summary>
        static long SaveShipment(int carrierId, string recipientZip = null)
        {
            // App.Start runs first so that FrmMain.loggedUser, read below as the shipment's user,
            // is set before the shipment is built.
            App.Start();
            var ctrlContact = new CtrlContact();
            var shipment = new Shipment
            {
                Sender = ctrlContact.GetContactByContactId(1),
                Recipient = ctrlContact.GetContactByContactId(2),
                User = FrmMain.loggedUser,
                ShipmentDate = DateTime.Now,
                Notes = "",
                Enabled = true
            };
            // The zip is changed on the loaded recipient object before insert. The refusal test
            // uses this to point the route at a zip the carrier rejects.
            if (recipientZip != null) shipment.Recipient.ZipCode = recipientZip;
            shipment.Subaccount.SubaccountId = -1;
            shipment.Payment.PaymentForm = "EFECTIVO";
            // The amounts match the two packages priced below: 2 × 205 = 410, paid in full.
            shipment.Payment.TotalAmount.Amount = 410;
            shipment.Payment.PaidAmount.Amount = 410;
            for (int i = 0; i < 2; i++)
            {
                var package = new Package
                {
                    Service = new CtrlService().GetServicioByIdServicio(13), // NACIONAL EXPRÉS
                    Weight = 2, Length = 30, Height = 15, Width = 20,
                    Content = "ROPA", Reference = "REF" + carrierId, ReceivedBy = "", TrackingNumber = "",
                    DocumentedWeight = 2, DocumentedLength = 30, DocumentedHeight = 15, DocumentedWidth = 20
                };
                package.Service.Carrier = new CtrlCarrier().GetCarrierByCarrierId(carrierId);
                package.PublicPrice.Amount = 205;
                package.PublicPrice.Currency = package.DeclaredValue.Currency = "MXN";
                shipment.Packages.Add(package);
            }
            // InsertShipment reports success and the new id in one OperationResult. The carrier's
            // message is used as the assertion text so a failed insert explains itself.
            OperationResult result = new CtrlShipment().InsertShipment(shipment);
            Assert.True(result.IsSuccessful, result.Message);
            return result.Id;
        }

        // Opens the form as its callers do and presses "Generar guías"; returns the message boxes.
        static List<string> Generate(long shipmentId, int carrierId, bool createLabelWithWS = true, string typedNumber = null, bool showTicket = false)
        {
            // Carrier 5 selects the Fedex action and any other carrier selects the generic one,
            // mirroring how the form is opened from the application.
            ModelAction accion = carrierId == 5 ? ModelAction.GenerarGuiasDeFedex : ModelAction.GenerarGuiasDeOtrosProveedores;
            FrmMain.GetInstancia().Show(); // an MDI child is created only under a visible main window
            var form = new FrmGenerarGuias(shipmentId, accion, showTicket, carrierId, createLabelWithWS) { MdiParent = FrmMain.GetInstancia() };
            form.Show();
            // The guide-number box must be visible exactly when the test supplies a number to
            // type, so a wrong action or flag combination fails here before anything is generated.
            Assert.Equal(typedNumber != null, App.Field<TextBox>(form, "txtNumeroDeGuia").Visible);
            if (typedNumber != null) App.Field<TextBox>(form, "txtNumeroDeGuia").Text = typedNumber;
            List<string> shown = null;
            // The click runs inside Dialogs.Run so that any message box it raises is answered and
            // its text is captured instead of blocking the test.
            shown = Dialogs.Run(() => App.Click(form, "btnGenerarGuias_Click"));
            form.Close();
            FrmMain.GetInstancia().Hide();
            return shown;
        }

        static void NoMessage(List<string> shown)
        {
            Assert.True(shown.Count == 0, string.Join(" | ", shown));
        }

        /// <summary>
        /// Asserts that both packages now carry a non-blank tracking number and the expected
        /// carrier, and that a label whose bytes start with the PDF header was stored. It returns
        /// the packages for further checks.
        /// </summary>
        static List<Package> Stored(long shipmentId, int carrierId)
        {
            List<Package> packages = new CtrlShipment().GetDetallePaquetesByIdEnvio(shipmentId);
            Assert.Equal(2, packages.Count);
            Assert.All(packages, p => Assert.False(string.IsNullOrWhiteSpace(p.TrackingNumber)));
            Assert.All(packages, p => Assert.Equal(carrierId, p.Service.Carrier.CarrierId));
            var ctrlLabel = new CtrlLabel();
            Label label = ctrlLabel.GetEtiquetaPrincipalByIdEnvio(shipmentId);
            // Some carriers store one main label for the shipment and others store one per guide,
            // so the per-guide label of the first package is the fallback when the main one has no
            // bytes.
            if (label.FileBytes == null)
                label = ctrlLabel.GetEtiquetaDeLaGuiaByIdEnvioAndNumeroRastreo(shipmentId, packages[0].TrackingNumber);
            Assert.NotNull(label.FileBytes);
            // Every PDF file begins with the ASCII bytes "%PDF", so this proves a real document
            // was saved rather than empty or text content.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(label.FileBytes, 0, 4));
            return packages;
        }

        [Fact]
        public void FedexLabelsAreCreatedThroughTheRestClient()
        {
            long id = SaveShipment(5);
            NoMessage(Generate(id, 5));
            Stored(id, 5);

            // the carrier refuses the second of two guides: the first one, already bought, is stored
            long split = SaveShipment(5);
            Shipment shipment = new CtrlShipment().GetEnvioByIdEnvio(split);
            shipment.Packages = new CtrlShipment().GetDetallePaquetesByIdEnvio(split);
            // Only the in-memory copy is changed to 80 kg. The stored package keeps its weight,
            // and the carrier call sees the heavier one.
            shipment.Packages[1].Weight = 80;
            ShippingLabels labels = new ShippingLabels { Shipment = shipment };
            foreach (Package package in shipment.Packages)
                labels.Guias.Add(new Guia { Packages = new List<Package> { package } });
            // The overall result must be a failure, yet the next lines show the first guide's
            // tracking number was already written to the database before the second was refused.
            Assert.False(new WSFedexNewShipment().GenerarTodasLasGuiasDeFedEx(labels, "PDF TAMAÑO CARTA", false, false).Key.IsSuccessful);
            List<Package> stored = new CtrlShipment().GetDetallePaquetesByIdEnvio(split);
            Assert.NotEqual("", stored[0].TrackingNumber);
            // The refused package keeps the empty tracking number it was saved with.
            Assert.Equal("", stored[1].TrackingNumber);
        }

        [Theory]
        [InlineData(3)]   // DHL
        [InlineData(30)]  // DHL EXPRESS
        [InlineData(7)]   // Redpack (prepaid numbers)
        [InlineData(4)]   // Estafeta REST
        [InlineData(20)]  // Paquetexpress
        [InlineData(2)]   // AMPM
        [InlineData(29)]  // Tres Guerras
        [InlineData(25)]  // 99minutos (PROVEEDOR NACIONAL)
        [InlineData(12)]  // Tufesa through EnviaYa
        [InlineData(22)]  // Obritor with its web service
        [InlineData(10)]  // UPS
        public void WebServiceCarriersStoreTrackingNumbersAndALabel(int carrierId)
        {
            long id = SaveShipment(carrierId);
            NoMessage(Generate(id, carrierId));
            Stored(id, carrierId);
        }

        [Theory]
        [InlineData(19, true, false)]  // Flecha Amarilla
        [InlineData(8, true, false)]   // Sendex
        [InlineData(22, false, false)] // Obritor typed in
        [InlineData(-1, true, true)]   // generic label, then the sale ticket
        public void TypedGuideNumbersAreStoredWithADrawnLabel(int carrierId, bool createLabelWithWS, bool showTicket)
        {
            // The typed guide number is derived from the shipment id, for example "G42" for id 42.
            // This keeps it unique across runs, and it is then expected on both stored packages.
            long id = SaveShipment(carrierId);
            string guia = "G" + id;
            NoMessage(Generate(id, carrierId, createLabelWithWS, guia, showTicket));
            Assert.All(Stored(id, carrierId), p => Assert.Equal(guia, p.TrackingNumber));
            // With showTicket set, a counter ticket window must be open after generation. It is
            // found among the open forms and closed so it does not leak into later tests.
            if (showTicket)
            {
                Form ticket = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmTicketMostrador);
                Assert.NotNull(ticket);
                ticket.Close();
            }
        }

        [Fact]
        public void ARefusalShowsTheCarrierMessageAndStoresNothing()
        {
            long id = SaveShipment(3, "99000"); // unserved zip range of the stand-ins
            List<string> shown = Generate(id, 3);
            // Exactly one message is expected, and it must name the carrier the refusal came from.
            Assert.Single(shown);
            Assert.Contains("No se han podido generar las guías de DHL.", shown[0]);
            // A refusal must leave every package without a tracking number and no main label bytes
            // stored.
            Assert.All(new CtrlShipment().GetDetallePaquetesByIdEnvio(id), p => Assert.Equal("", p.TrackingNumber));
            Assert.Null(new CtrlLabel().GetEtiquetaPrincipalByIdEnvio(id).FileBytes);
        }
    }
}
