/*
 * Tests that each SOAP/XML carrier client reports failure and passes the carrier's refusal text on
 * to its caller when the destination or pickup zip starts with "99". Each test first calls
 * App.Start, which sets up a main window on the test's thread and logs in a user. The tests then
 * build their input through Place and NewShipment: one 2 kg package, sent from a fixed address at
 * zip 64000. A refusal is read from IsSuccessful and Message on the Label or OperationResult
 * returned. The quote and tracking tests instead check an empty service list or a zero weight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService;
using Xunit;

namespace DrariLix.Tests
{
    // The SOAP/XML carrier clients against the stand-ins (stubs/StandIns, Soap*.cs): zip codes starting
    // with "99" are refused by every carrier there, and each client has to hand that refusal to its caller.
    public class SoapCarrierTests
    {
        const string Unserved = "99010";

        static Contact Place(string name, string zip)
        {
            return new Contact
            {
                ContactName = name, Company = name + " SA", Phone1 = "8180000000", Ext1 = "", MobilePhone = "8110000000",
                StreetLine1 = "AV CONSTITUCION 100", StreetLine2 = "CENTRO", ZipCode = zip, City = "MONTERREY", County = "MONTERREY",
                State = "NUEVO LEON", Country = "MÉXICO", CountryCode = "MX", Notes = ""
            };
        }

        /// <summary>
        /// Every shipment starts with one package whose Service and DeclaredValue objects are
        /// filled in place, so Package must create them itself.
        /// </summary>
        static Shipment NewShipment(string toZip, string serviceName = "NACIONAL EXPRÉS")
        {
            var shipment = new Shipment { ShipmentId = 0, Sender = Place("REMITENTE PRUEBA", "64000"), Recipient = Place("DESTINATARIO PRUEBA", toZip) };
            var package = new Package { Weight = 2, Length = 30, Width = 20, Height = 10, Content = "DOCUMENTOS" };
            package.Service.ServiceName = serviceName;
            package.DeclaredValue.Currency = "MXN";
            shipment.Packages.Add(package);
            return shipment;
        }

        [Fact]
        public void FedexSoapQuoteToAnUnservedZipIsNotSuccessful()
        {
            App.Start();
            KeyValuePair<OperationResult, List<Service>> quote = new WSFedexQuotingSOAP().GetAvailableServices(NewShipment(Unserved));
            Assert.False(quote.Key.IsSuccessful);
            Assert.Empty(quote.Value);
            // A served zip still has to return services, which shows that the empty list above
            // comes from the refusal and not from a quote that fails every time.
            Assert.NotEmpty(new WSFedexQuotingSOAP().GetAvailableServices(NewShipment("06600")).Value);
        }

        [Fact]
        public void UpsFaultReachesTheLabelMessage()
        {
            App.Start();
            Label label = new WSUpsNewShipment().NewShipment(NewShipment(Unserved), "REF-UPS", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains(Unserved, label.Message);
        }

        [Fact]
        public void RedpackRefusalReachesThePickupMessage()
        {
            App.Start();
            // The pickup is asked for tomorrow at 10:00, so the date itself is not what makes the
            // pickup fail.
            OperationResult result = new WSRedpackPickup().Pickup(Place("REMITENTE PRUEBA", Unserved), DateTime.Today.AddDays(1).AddHours(10), "RP0000000001");
            Assert.False(result.IsSuccessful);
            Assert.Contains("Sin cobertura", result.Message);
            Assert.Contains(Unserved, result.Message);
        }

        [Fact]
        public void RedpackReleasesThePrepaidNumbersOfTheGroupsAfterARefusal()
        {
            App.Start();
            Func<int> free = () => new CtrlPrepaidInventory().GetPrepaidInventories().Count(p => !p.IsUsed);
            // over 40 kg in all, so each package is a group of its own; the carrier refuses the 80 kg one
            Shipment shipment = NewShipment("06600");
            shipment.Packages[0].Service.ServiceId = 13;
            // The added packages share the first package's Service object, so all three packages
            // carry ServiceId 13.
            foreach (decimal weight in new[] { 80m, 2m })
                shipment.Packages.Add(new Package { Weight = weight, Length = 30, Width = 20, Height = 10, Content = "DOCUMENTOS", Service = shipment.Packages[0].Service });
            // Counted after the shipment is built but before the call, so the difference below is
            // caused by NewShipment alone.
            int before = free();
            Label label = new WSRedpackNuevoEnvio().NewShipment(shipment, "REF-RP", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains("Peso inválido", label.Message);
            // The first package keeps its tracking number even though the shipment as a whole
            // fails.
            Assert.False(string.IsNullOrEmpty(shipment.Packages[0].TrackingNumber));
            // Each of the three groups takes a number, yet the free count is expected to drop by
            // exactly one. So the numbers of the other groups must go back to the free pool after
            // the refusal.
            Assert.Equal(before - 1, free());
        }

        [Fact]
        public void EstafetaTrackingErrorReachesTheCaller()
        {
            App.Start();
            Package package = new WSEstafetaRastreo().GetActualWeightAndDimensions("8055780000000009999999");
            // The tracking client puts the carrier's error text in CostCenter, and Weight stays 0
            // because no details came back.
            Assert.StartsWith("NO HAY DETALLES DE RASTREO DISPONIBLES", package.CostCenter);
            Assert.Equal(0, package.Weight);
        }

        [Fact]
        public void DhlErrorResponseReachesTheLabelMessage()
        {
            App.Start();
            Label label = new WSDhlNewShipment().NewShipment(NewShipment(Unserved), "REF-DHL", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains(Unserved, label.Message);
            Assert.Contains("not served", label.Message);
        }

        [Fact]
        public void ObritorResultTextReachesTheLabelMessage()
        {
            App.Start();
            Label label = new WSObritorNewShipment().NewShipment(NewShipment(Unserved), "REF-OBR", false);
            Assert.False(label.IsSuccessful);
            // The zip has to follow "sin cobertura: " word for word, so the client must pass the
            // result text through unchanged.
            Assert.Contains("sin cobertura: " + Unserved, label.Message);
        }
    }
}
