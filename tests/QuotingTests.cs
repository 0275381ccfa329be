using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using Xunit;

namespace DrariLix.Tests
{
    // "Obtener servicios" on FrmNewShipment: Cotizador.GetQuotationsOfAllCarriers against the
    // carrier stand-ins (127.0.0.1:8099) and the seeded database.
    public class QuotingTests
    {
        // A recipient zip that the stand-ins refuse (the "99" range) and only this test covers for
        // OBRITOR in the database.
        const string REFUSED_ZIP = "99100";

        class NoProgress : IProgress<int> { public void Report(int value) { } }

        // Contact 1 (64000, NUEVO LEÓN) to contact 2 (06600) with the recipient zip given, two
        // 10 x 10 x 10 cm packages of the weight given.
        static Task<List<Quotation>> QuoteAll(string recipientZip, decimal kg)
        {
            var shipment = new Shipment { Sender = new CtrlContact().GetContactByContactId(1), Recipient = new CtrlContact().GetContactByContactId(2) };
            shipment.Recipient.ZipCode = recipientZip;
            for (int i = 0; i < 2; i++)
            {
                var package = new Package { Weight = kg, Length = 10, Width = 10, Height = 10 };
                package.DeclaredValue.Currency = "MXN";
                shipment.Packages.Add(package);
            }
            return new Cotizador().GetQuotationsOfAllCarriers(shipment, new NoProgress());
        }

        static decimal PriceOf(List<Quotation> quotations, int carrierId, int serviceId)
        {
            return quotations.Single(q => q.QuotedService.Carrier.CarrierId == carrierId && q.QuotedService.ServiceId == serviceId).QuotedService.PublicPrice;
        }

        [Fact]
        public async Task ObtenerServiciosQuotesEveryCarrierThatServesTheRouteAndLeavesOutTheOnesThatRefuse()
        {
            List<Quotation> light = await QuoteAll("06600", 3);
            List<Quotation> heavy = await QuoteAll("06600", 9);

            // AMPM, DHL, ESTAFETA, FEDEX, REDPACK, SENDEX, UPS, PAQUETEXPRESS, OBRITOR (database),
            // TRES GUERRAS and the DHL EXPRESS entry (30, DHL's NACIONAL EXPRÉS relabelled).
            var serving = new[] { 2, 3, 4, 5, 7, 8, 10, 20, 22, 29, 30 };
            Assert.Equal(serving, light.Select(q => q.QuotedService.Carrier.CarrierId).Distinct().OrderBy(id => id));
            Assert.Equal(light.Select(q => q.QuotedService.PublicPrice).OrderBy(p => p), light.Select(q => q.QuotedService.PublicPrice));

            // DHL's stand-in: (160 + 19 per billable kg) x (1 + 1 % per zone), 6 kg, zones 64 - 06;
            // Cotizador splits it per package and rounds each up to a whole peso.
            decimal dhlExpres = Math.Round((160m + 19m * 6) * (1 + 58 / 100m), 2);
            Assert.Equal(2 * Math.Ceiling(dhlExpres / 2), PriceOf(light, 3, 13));
            Assert.Equal(PriceOf(light, 3, 13), PriceOf(light, 30, 13));
            Assert.Equal("DHL EXPRESS", light.Single(q => q.QuotedService.Carrier.CarrierId == 30).QuotedService.Carrier.CarrierName);

            // Every carrier whose request carries the weights charges more for heavier packages
            // (Redpack's coverage call sends only zip codes; OBRITOR's rate covers 0-70 kg).
            foreach (Quotation q in light.Where(q => q.QuotedService.Carrier.CarrierId != 7 && q.QuotedService.Carrier.CarrierId != 22))
                Assert.True(PriceOf(heavy, q.QuotedService.Carrier.CarrierId, q.QuotedService.ServiceId) > q.QuotedService.PublicPrice,
                    q.QuotedService.Carrier.CarrierName + " " + q.QuotedService.ServiceName);

            // Every web-service carrier refuses the "99" zip; the quote still comes back with the
            // database carrier that covers it.
            foreach (int serviceId in new[] { 10, 13 })
                App.Sql("INSERT INTO coverages (CarrierId, ServiceId, DestinationZipCode, HoursInTransit, DeliveryDeadlineHour, HasExtendedAreaSurcharge, Zone) " +
                    "SELECT 22, " + serviceId + ", '" + REFUSED_ZIP + "', 72, '19:00:00', 0, 'A' FROM DUAL WHERE NOT EXISTS " +
                    "(SELECT 1 FROM coverages WHERE CarrierId = 22 AND ServiceId = " + serviceId + " AND DestinationZipCode = '" + REFUSED_ZIP + "')");
            List<Quotation> refused = await QuoteAll(REFUSED_ZIP, 3);
            Assert.Equal(new[] { 22 }, refused.Select(q => q.QuotedService.Carrier.CarrierId).Distinct());
            Assert.Equal(300m, PriceOf(refused, 22, 10));
        }

    }
}
