using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.Fedex.Rest;
using DrariLix.WebService.Paquetexpress;
using Xunit;

namespace DrariLix.Tests
{
    // The REST carrier clients against the stand-ins of stubs/StandIns (App.config points every
    // address at 127.0.0.1:8099). Zips starting with 99 are the stand-ins' unserved range.
    public class RestCarrierTests
    {
        const string Unserved = "99000";

        // Monterrey (contact 1) to Mexico City (contact 2), one package per weight.
        static Shipment NewShipment(int serviceId, params decimal[] weights)
        {
            var contacts = new CtrlContact();
            var shipment = new Shipment { Sender = contacts.GetContactByContactId(1), Recipient = contacts.GetContactByContactId(2) };
            shipment.Sender.CountryCode = "MX";
            shipment.Recipient.CountryCode = "MX";
            // Every package of one shipment gets this same Service object, so changing it through
            // Packages[0].Service changes it for all of them.
            Service service = new CtrlService().GetServicioByIdServicio(serviceId);
            foreach (decimal weight in weights)
                shipment.Packages.Add(new Package { Weight = weight, Length = 30, Width = 20, Height = 15, Content = "ROPA", Reference = "PEDIDO 1", Service = service, DeclaredValue = new Money { Amount = 0, Currency = "MXN" } });
            return shipment;
        }

        [Fact]
        public void PaquetexpressQuotesTwoPackagesTogether()
        {
            List<Service> one = new WSPaquetexpressQuotation().GetAvailableServices(NewShipment(10, 3));
            // Same route and service as the line above, with an 8 kg package added to the 3 kg
            // one.
            List<Service> two = new WSPaquetexpressQuotation().GetAvailableServices(NewShipment(10, 3, 8));

            // Both packages come back as one service with one combined price, not one entry per
            // package.
            Service service = Assert.Single(two);
            Assert.Equal("NACIONAL ECONÓMICO", service.ServiceName);
            Assert.Equal("PAQUETEXPRESS", service.Carrier.CarrierName);
            Assert.True(service.PurchasePrice > Assert.Single(one).PurchasePrice);
            // Public price is the purchase price times 1.64, rounded up to a whole peso; for
            // example, a purchase price of 100.10 gives 164.164, which becomes 165.
            Assert.Equal(Math.Ceiling(service.PurchasePrice * 1.64m), service.PublicPrice);
            // Only the first 10 characters are parsed as dd/MM/yyyy, so anything after the date is
            // ignored. The date must fall after today.
            Assert.True(DateTime.ParseExact(service.EstimatedDeliveryDate.Substring(0, 10), "dd/MM/yyyy", null) > DateTime.Today);
        }

        [Fact]
        public void FedExRefusesAnUnservedZipAndAnUnknownCancellation()
        {
            Shipment shipment = NewShipment(13, 2);
            shipment.Recipient.ZipCode = Unserved;
            var rate = new WSFedExRate().GetAvailableServices(shipment);
            Assert.False(rate.Key.IsSuccessful);
            // The rate call returns its result and its service list as a pair; on a refusal the
            // list is empty, not null.
            Assert.Empty(rate.Value);

            // A tracking number that no shipment was ever given, so the cancellation must come
            // back with the "cannot be found" message.
            OperationResult cancel = new WSFedExCancelShipment().CancelShipment("0000000000");
            Assert.False(cancel.IsSuccessful);
            Assert.Contains("cannot be found", cancel.Message);
        }

        [Fact]
        public void FedExCartaPorteReportsAnUnknownGuide()
        {
            Shipment shipment = NewShipment(13, 2);
            shipment.Packages[0].TrackingNumber = "0000000000";
            OperationResult result = new WSFedExCartaPorte().CreateCartaPorte(shipment);
            Assert.False(result.IsSuccessful);
            // The failure message must carry both the HTTP status and the guide number that was
            // sent.
            Assert.Contains("Estatus: 400", result.Message);
            Assert.Contains("0000000000", result.Message);
        }

        [Fact]
        public void PaquetexpressRefusesToCancelAnUnknownGuide()
        {
            OperationResult result = new WSPaquetexpressCancelShipment().CancelShipment("PX0");
            Assert.False(result.IsSuccessful);
            Assert.Contains("no existe", result.Message);
        }

        [Fact]
        public void NinetyNineMinutosQuotesNothingOverItsWeightLimitAndMakesNoGuide()
        {
            // 30 kg is over this carrier's limit. Each call builds a fresh shipment, so quoting
            // and label creation do not share state.
            Assert.Empty(new WS99MinutosQuoting().GetAvailableServices(NewShipment(13, 30)));
            Label label = new WS99MinutosNewShipment().NewShipment(NewShipment(13, 30), "REF", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains("no está disponible", label.Message);
        }

        [Fact]
        public void AmpmPassesOnTheRefusalOfAnUnservedZip()
        {
            Shipment shipment = NewShipment(10, 2);
            shipment.Recipient.ZipCode = Unserved;
            Label label = new WSAmpmNewShipment().NewShipment(shipment, "REF", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains(Unserved, label.Message);
            // After a refusal no tracking number may be written onto the package.
            Assert.Null(shipment.Packages[0].TrackingNumber);

            // one package over the limit: the other gets its guide, and the result says what failed
            Shipment partly = NewShipment(10, 2, 80);
            Label merged = new WSAmpmNewShipment().NewShipment(partly, "REF", false);
            Assert.False(merged.IsSuccessful);
            Assert.Contains("excede el máximo", merged.Message);
            // The accepted package keeps its guide even though the overall result is marked as
            // failed.
            Assert.False(string.IsNullOrEmpty(partly.Packages[0].TrackingNumber));
            Assert.Null(partly.Packages[1].TrackingNumber);
        }

        [Fact]
        public void SendexRefusesToCancelAnUnknownGuide()
        {
            OperationResult result = new WSSendexCancelShipment().CancelShipment("SX0");
            Assert.False(result.IsSuccessful);
            Assert.Contains("no existe", result.Message);
        }

        [Fact]
        public void TresGuerrasPassesOnTheRefusalOfAnUnservedZip()
        {
            // A 20 kg package, sent with service 10.
            Shipment shipment = NewShipment(10, 20);
            shipment.Recipient.ZipCode = Unserved;
            Label label = new WSTresGuerrasNewShipment().NewShipment(shipment, "REF", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains(Unserved, label.Message);
        }

        [Fact]
        public void EnviaYaMakesNoLabelForAnUnservedZip()
        {
            Shipment shipment = NewShipment(13, 2);
            // Because the Service is shared, this renames the carrier for every package in the
            // shipment.
            shipment.Packages[0].Service.Carrier.CarrierName = "ESTAFETA";
            shipment.Recipient.ZipCode = Unserved;
            Label label = new WSEYNewShipment().NewShipment(shipment, "REF", false);
            Assert.False(label.IsSuccessful);
            Assert.Null(shipment.Packages[0].TrackingNumber);
        }

        [Fact]
        public void EstafetaPassesOnTheRefusalOfAnUnservedZip()
        {
            Shipment shipment = NewShipment(13, 2);
            shipment.Recipient.ZipCode = Unserved;
            Label label = new WSEstafetaCreateLabel().NewShipment(shipment, "REF", false);
            Assert.False(label.IsSuccessful);
            Assert.Contains(Unserved, label.Message);
        }

        [Fact]
        public void FacturamaFindsNoUnknownCfdiAndMakesNoPaymentComplementForIt()
        {
            Assert.Null(new WSFacturama().GetCfdiResponseById("NO-EXISTE"));
            Assert.Empty(new WSFacturama().GetCfdiFiles("NO-EXISTE"));

            // A payment complement whose related CFDI id does not exist, so the client must refuse
            // it.
            var bill = new Bill { TaxpayerId = "XAXX010101000", TaxpayerName = "PUBLICO EN GENERAL", ExternalCfdiId = "NO-EXISTE", BillType = _ConstSistema.STR_COMPLEMENTO_DE_PAGO, CfdiType = "P", CfdiUse = _ConstSistema.STR_GASTOS_EN_GENERAL, DateOfIssue = DateTime.Now, Notes = "" };
            bill.OriginalAmountBilled.TotalAmount.Currency = "MXN";
            bill.OriginalAmountBilled.PaymentMethod = _ConstSistema.STR_PAGO_EN_PARCIALIDADES;
            bill.OriginalAmountBilled.PaymentForm = _ConstSistema.STR_POR_DEFINIR;
            bill.OriginalAmountBilled.PaidAmount.Amount = 100;
            // A fresh GUID on each run, an empty service list and false as the last argument.
            var cfdi = new WSFacturama().CreateCfdi(bill, Guid.NewGuid().ToString(), "cliente@correo.example", "64000", _ConstSistema.STR_SIN_OBLIGACIONES, new List<Service>(), false);
            Assert.False(cfdi.Key.IsSuccessful);
            // The refusal message must name the related CFDI.
            Assert.Contains("CFDI relacionado", cfdi.Key.Message);
        }

        [Fact]
        public void GeoNamesKnowsServedZipsOnly()
        {
            var places = new WSGeoNames().GetLugarByCPAndPais("64000", "MX");
            // 64000 resolves to exactly one place, in state NL; the unserved zip resolves to none.
            Assert.Equal("NL", Assert.Single(places).StateCode);
            Assert.Empty(new WSGeoNames().GetLugarByCPAndPais(Unserved, "MX"));
        }

        [Fact]
        public void SendEmailGoesThroughTheConfiguredServer()
        {
            // The GUID in "N" format adds 32 hex digits, so a mail file left over from an earlier
            // run cannot match this subject.
            string subject = "PRUEBA " + Guid.NewGuid().ToString("N");
            OperationResult result = new GlobalUtility().SendEmail(new List<string> { "destino@correo.example" }, new List<string>(), subject, "cuerpo");
            Assert.True(result.IsSuccessful, result.Message);
            // The folder comes from the STANDINS_MAIL variable when it is set, otherwise from
            // /tmp/standins-mail.
            string folder = Environment.GetEnvironmentVariable("STANDINS_MAIL") ?? "/tmp/standins-mail";
            System.Threading.Thread.Sleep(500);
            Assert.Contains(Directory.GetFiles(folder, "*.eml"), f => File.ReadAllText(f).Contains(subject));
        }
    }
}
