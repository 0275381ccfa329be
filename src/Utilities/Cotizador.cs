/*
 * Builds shipping price quotes for a shipment across many carriers. GetQuotationsOfCarriers does
 * the main work. For each requested carrier it applies eligibility filters: sender state,
 * international route, blocked zip codes, declared value, and weight and size limits. It then gets
 * candidate services from a carrier web-service client or from coverage tables, and prices each
 * service per package in parallel using negotiated rates, surcharges, insurance and a minimum
 * margin. GetQuotationsForApi and GetQuotationsOfAllCarriers run that method on several concurrent
 * tasks, merge the results, sort them by public price and report progress.
 * GetQuotedPackagesForSpecificServiceAndCarrier reruns it for one carrier to prepare the chosen
 * service's packages, and IsASuggestedCarrier flags carriers by the recipient's state code.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService;
using DrariLix.WebService.Fedex.Rest;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace DrariLix.Utilities
{
    public class Cotizador
    {
        /// <summary>
        /// These data-access helpers belong to the instance. The async methods call
        /// GetQuotationsOfCarriers on this same instance from several tasks at once, and its
        /// Parallel.For also uses them from many threads, so all of these fields are used
        /// concurrently.
        /// </summary>
        CtrlSubaccount ctrlSubaccount = new CtrlSubaccount();
        CtrlNegotiatedRate ctrlNegotiatedRate = new CtrlNegotiatedRate();
        CtrlService ctrlService = new CtrlService();
        CtrlCoverage ctrlCoverage = new CtrlCoverage();
        CtrlCarrier ctrlCarrier = new CtrlCarrier();
        /// <summary>
        /// The carrier web-service clients are created once per Cotizador and reused for every
        /// quote. The DHLBENDDI_VIA_WHATAPPS path is the exception: it builds its own WSDhlQuoting
        /// on each call.
        /// </summary>
        readonly WSFedExRate wsFedexQuoting = new WSFedExRate();
        readonly WSUpsQuoting wsUpsQuoting = new WSUpsQuoting();
        readonly WSDhlQuoting wsDhlQuoting = new WSDhlQuoting();
        readonly WSRedpackQuoting wsRedpackQuoting = new WSRedpackQuoting();
        readonly WSEstafetaQuoting wsEstafetaQuoting = new WSEstafetaQuoting();
        readonly WS99MinutosQuoting ws99MinutosQuoting = new WS99MinutosQuoting();
        readonly WSSendExQuoting wsSendexQuoting = new WSSendExQuoting();
        readonly WSAmpmQuoting wsAmpmQuoting = new WSAmpmQuoting();
        readonly WSTresGuerrasQuoting wsTresguerrasQuoting = new WSTresGuerrasQuoting();
        readonly WSPaquetexpressQuotation wsPaquetexpressQuotation = new WSPaquetexpressQuotation();

        /// <summary>
        /// FEDEX is skipped when either the sender's or the recipient's ZipCode is in this set. The
        /// HashSet uses exact string matching, so a zip with spaces or extra characters will not
        /// match.
        /// </summary>
        readonly HashSet<string> FEDEX_NO_COVERAGE_ZIPCODES = new HashSet<string>() {
            "60840",  "60843",  "60844",  "60845",  "60846",  "60847",
            "60850",  "60853",  "60854",  "60855",  "60856",  "60857",
            "60863",  "60864",  "60865",  "60866",  "60867",  "60240",
            "60242",  "60244",  "60246",  "60247"
        };

        /// <summary>
        /// Multiplier for the lowest public price allowed per package. A per-package purchase price
        /// of 200 gives a floor of Math.Ceiling(214.00) = 214; 150 gives 160.5, rounded up to 161.
        /// </summary>
        private const decimal PORCENTAJE_DE_UTILIDAD_MINIMA = 1.07M;
        /// <summary>
        /// Weight caps are checked with &lt;= against the heaviest single package's MaxWeight, not
        /// the shipment total. PESO_MAXIMO_AEROFLASH is applied to carrier id 9,
        /// PESO_MAXIMO_SEPOMEX to LOGISTICA_NACIONAL and PESO_MAXIMO_JT_EXPRESS to CHINAEXPRESS.
        /// </summary>
        private const decimal PESO_MAXIMO_AEROFLASH = 45;
        private const decimal PESO_MAXIMO_SENDEX = 70;
        private const decimal PESO_MAXIMO_MAXIMA_EX = 35;
        /// <summary>
        /// Dimension caps use strict &lt;, so a value equal to the cap is rejected.
        /// MAX_DIMENSION_AMPM is applied to carrier id 2 and MAX_DIMENSION_JT_EXPRESS to
        /// CHINAEXPRESS.
        /// </summary>
        private const decimal MAX_DIMENSION_MAXIMA_EX = 100;
        private const decimal MAX_DIMENSION_ESTAFETA = 250;
        private const decimal MAX_DIMENSION_REDPACK = 130;
        private const decimal MAX_DIMENSION_JT_EXPRESS = 60;
        private const decimal MAX_DIMENSION_AMPM = 100;
        private const decimal PESO_MAXIMO_JT_EXPRESS = 20;
        private const decimal PESO_MAXIMO_FLECHA_AM = 69;
        private const decimal PESO_MAXIMO_SEPOMEX = 3;
        /// <summary>
        /// In an extended area, each started kilo above this per-package weight adds 12.1 to a
        /// REDPACK package's public price.
        /// </summary>
        private const decimal PESO_MAXIMO_ZONA_EXTENDIDA_REDPACK = 5;

        #region Cotizador General


        /// <summary>
        /// Returns one Quotation per priced service for each eligible carrier in carriersToQuote.
        /// An invalid shipment gives an empty list, and a carrier that fails a filter or has no
        /// coverage adds nothing. Carriers are handled one after another, but the services of one
        /// carrier are priced concurrently. The method changes the caller's objects: it may replace
        /// shipment.Subaccount, and it overwrites each carrier's CarrierName.
        /// </summary>
        public List<Quotation> GetQuotationsOfCarriers(Shipment shipment, List<Carrier> carriersToQuote)
        {
            var lstServiciosCotizados = new List<Quotation>();
            // Holds one elapsed-time line per carrier that reached the quoting step. The list
            // stays local to this call.
            var resultsTimes = new List<string>();
            // The Count == 0 test also keeps the Max calls below from running over an empty
            // package sequence.
            if (shipment == null || shipment.Sender == null || shipment.Recipient == null
             || shipment.Packages == null || shipment.Packages.Count == 0)
            {
                return lstServiciosCotizados;
            }
            // A missing or zero subaccount is replaced by one with ids of -1. The first
            // negotiated-rate lookup then uses corporate account -1, the same account the fallback
            // lookup uses.
            if (shipment.Subaccount == null || shipment.Subaccount.SubaccountId == 0 || shipment.Subaccount.MasterAccount.CorporateAccountId == 0)
            {
                shipment.Subaccount = new Subaccount();
                shipment.Subaccount.MasterAccount.CorporateAccountId = -1;
                shipment.Subaccount.SubaccountId = -1;
            }
            // Each maximum is taken on its own across packages. With weights 12 and 40 the weight
            // is 40. With lengths 90 and 20 and widths 10 and 80, the filters see 90 by 80,
            // although no single package has both sizes.
            var pesoMaximoDelEnvio = shipment.Packages.Max(p => p.MaxWeight);
            var largoMaximoDelEnvio = shipment.Packages.Max(p => p.Length);
            var anchoMaximoDelEnvio = shipment.Packages.Max(p => p.Width);
            var altoMaximoDelEnvio = shipment.Packages.Max(p => p.Height);

            // Carriers run one after another. A carrier that fails any filter below adds no
            // quotation and no timing line.
            foreach (var carrierToQuote in carriersToQuote)
            {
                // Times one carrier from name lookup to the end of its parallel pricing. It is
                // only stopped and recorded if the carrier reaches the quote block.
                var Timer = new Stopwatch();
                Timer.Start();
                // Replaces whatever name the caller supplied with the stored name for this id. The
                // timing line uses that name.
                carrierToQuote.CarrierName = ctrlCarrier.GetCarrierByCarrierId(carrierToQuote.CarrierId).CarrierName;

                // Unless Sender.State is exactly the uppercase string "JALISCO", only the ids
                // listed here go further. For example, carrier id 26 has its own Estafeta branch
                // below, but can only reach it for a JALISCO sender whose packages have no
                // positive total declared value.
                if (shipment.Sender.State == "JALISCO" ||
                    carrierToQuote.CarrierId == 2 ||
                    carrierToQuote.CarrierId == 22 ||
                    carrierToQuote.CarrierId == 25 ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.FEDEX ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.UPS ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.DHL ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.SENDEX ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.ESTAFETA ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.REDPACK ||
                    carrierToQuote.CarrierId == 28 ||
                    carrierToQuote.CarrierId == (int)EnumCarrier.TRESGUERRAS)
                {
                    // International shipments are only quoted by FEDEX, UPS, DHL and
                    // DHLBENDDI_VIA_WHATAPPS. Domestic shipments pass for any carrier.
                    if (!shipment.IsInternationalShipment ||
                        carrierToQuote.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrierToQuote.CarrierId == (int)EnumCarrier.UPS ||
                        carrierToQuote.CarrierId == (int)EnumCarrier.DHL ||
                        carrierToQuote.CarrierId == (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS)
                    {
                        // Only FEDEX is checked against the blocked zip set. A match on either end
                        // drops FEDEX for this shipment.
                        if (carrierToQuote.CarrierId != (int)EnumCarrier.FEDEX ||
                       (!FEDEX_NO_COVERAGE_ZIPCODES.Contains(shipment.Sender.ZipCode) && !FEDEX_NO_COVERAGE_ZIPCODES.Contains(shipment.Recipient.ZipCode)))
                        {
                            // When the packages' DeclaredValue amounts add up to more than zero,
                            // only FEDEX, SENDEX, DHL, DHLBENDDI_VIA_WHATAPPS, UPS, PAQUETEXPRESS
                            // and ESTAFETA continue. With a total of zero or less, every carrier
                            // that got this far continues.
                            if (shipment.Packages.Sum(p => p.DeclaredValue.Amount) <= decimal.Zero ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.FEDEX ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.SENDEX ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.DHL ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.UPS ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                            carrierToQuote.CarrierId == (int)EnumCarrier.ESTAFETA)
                            {
                                // Each test in this chain reads "not this carrier, or within its
                                // limit", so it only limits the carrier it names. Carrier id 9
                                // allows a heaviest package of up to 45, including 45.
                                if (carrierToQuote.CarrierId != 9 ||
                            pesoMaximoDelEnvio <= PESO_MAXIMO_AEROFLASH)
                                {
                                    if (carrierToQuote.CarrierId != (int)EnumCarrier.MÁXIMA ||
                                    pesoMaximoDelEnvio <= PESO_MAXIMO_MAXIMA_EX)
                                    {
                                        if (carrierToQuote.CarrierId != (int)EnumCarrier.SENDEX ||
                                    pesoMaximoDelEnvio <= PESO_MAXIMO_SENDEX)
                                        {
                                            // The ESTAFETA weight cap is the literal 1100 rather
                                            // than a named constant, and it is inclusive like the
                                            // other weight caps.
                                            if (carrierToQuote.CarrierId != (int)EnumCarrier.ESTAFETA ||
                                        pesoMaximoDelEnvio <= 1100)
                                            {
                                                if (carrierToQuote.CarrierId != (int)EnumCarrier.FLECHA_AMARILLA ||
                                            pesoMaximoDelEnvio <= PESO_MAXIMO_FLECHA_AM)
                                                {
                                                    if (carrierToQuote.CarrierId != (int)EnumCarrier.LOGISTICA_NACIONAL ||
                                                pesoMaximoDelEnvio <= PESO_MAXIMO_SEPOMEX)
                                                    {
                                                        if (carrierToQuote.CarrierId != (int)EnumCarrier.CHINAEXPRESS ||
                                                    pesoMaximoDelEnvio <= PESO_MAXIMO_JT_EXPRESS)
                                                        {
                                                            // From here on the tests are dimension caps. Length,
                                                            // width and height must each be strictly below the
                                                            // carrier's cap, so a MÁXIMA package 100 long is
                                                            // rejected while 99.9 passes.
                                                            if (carrierToQuote.CarrierId != (int)EnumCarrier.MÁXIMA ||
                                                        (largoMaximoDelEnvio < MAX_DIMENSION_MAXIMA_EX &&
                                                        anchoMaximoDelEnvio < MAX_DIMENSION_MAXIMA_EX &&
                                                        altoMaximoDelEnvio < MAX_DIMENSION_MAXIMA_EX))
                                                            {
                                                                if (carrierToQuote.CarrierId != (int)EnumCarrier.ESTAFETA ||
                                                            (largoMaximoDelEnvio < MAX_DIMENSION_ESTAFETA &&
                                                            anchoMaximoDelEnvio < MAX_DIMENSION_ESTAFETA &&
                                                            altoMaximoDelEnvio < MAX_DIMENSION_ESTAFETA))
                                                                {
                                                                    // REDPACK needs every maximum dimension below 130,
                                                                    // and CHINAEXPRESS (next test) below 60.
                                                                    if (carrierToQuote.CarrierId != (int)EnumCarrier.REDPACK ||
                                                                (largoMaximoDelEnvio < MAX_DIMENSION_REDPACK &&
                                                                anchoMaximoDelEnvio < MAX_DIMENSION_REDPACK &&
                                                                altoMaximoDelEnvio < MAX_DIMENSION_REDPACK))
                                                                    {
                                                                        if (carrierToQuote.CarrierId != (int)EnumCarrier.CHINAEXPRESS ||
                                                                    (largoMaximoDelEnvio < MAX_DIMENSION_JT_EXPRESS &&
                                                                    anchoMaximoDelEnvio < MAX_DIMENSION_JT_EXPRESS &&
                                                                    altoMaximoDelEnvio < MAX_DIMENSION_JT_EXPRESS))
                                                                        {
                                                                            // Carrier id 2 uses MAX_DIMENSION_AMPM. That is also
                                                                            // the carrier sent to wsAmpmQuoting in the dispatch
                                                                            // below.
                                                                            if (carrierToQuote.CarrierId != 2 ||
                                                                        (largoMaximoDelEnvio < MAX_DIMENSION_AMPM &&
                                                                        anchoMaximoDelEnvio < MAX_DIMENSION_AMPM &&
                                                                        altoMaximoDelEnvio < MAX_DIMENSION_AMPM))
                                                                            {
                                                                            #region Quote
                                                                            // Each branch produces the candidate services with
                                                                            // carrier prices already filled in. The final else
                                                                            // branch reads coverage tables for carriers without
                                                                            // a web-service client here.
                                                                            List<Service> availableServices;
                                                                            if (carrierToQuote.CarrierId == (int)EnumCarrier.FEDEX)
                                                                            {
                                                                                // The FEDEX client returns a wrapper, and its
                                                                                // service list is read from Value.
                                                                                availableServices = wsFedexQuoting.GetAvailableServices(shipment).Value;
                                                                            }
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.UPS)
                                                                                availableServices = wsUpsQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.DHL)
                                                                                availableServices = wsDhlQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS)
                                                                            {
                                                                                // A second DHL client, built with its own account
                                                                                // arguments, serves the DHLBENDDI_VIA_WHATAPPS
                                                                                // carrier id.
                                                                                var wsDhlFenbevel = new WSDhlQuoting("<DHL_ACCOUNT_NUMBER>", "<DHL_USERNAME>", "<DHL_PASSWORD>");
                                                                                // Of everything this client returns, only the
                                                                                // DHL_EXPRESS_EXPRESS_MULTIPLES_PIEZAS_LOCAL service
                                                                                // is kept.
                                                                                availableServices = wsDhlFenbevel.GetAvailableServices(shipment).Where(s => s.ServiceId == (int)EnumService.DHL_EXPRESS_EXPRESS_MULTIPLES_PIEZAS_LOCAL).ToList();
                                                                                if(availableServices?.Count > 0)
                                                                                {
                                                                                    // The first kept service is relabelled to the
                                                                                    // DHLBENDDI_VIA_WHATAPPS id. The negotiated-rate
                                                                                    // lookup and the package tags below read the carrier
                                                                                    // from the service, so its rates are searched under
                                                                                    // this id instead of the plain DHL id.
                                                                                    availableServices.ElementAt(0).Carrier.CarrierId = (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS;
                                                                                    availableServices.ElementAt(0).Carrier.CarrierName = "DHL EXPRESS";
                                                                                }
                                                                            }
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.REDPACK)
                                                                                availableServices = wsRedpackQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.ESTAFETA
                                                                                || carrierToQuote.CarrierId == 26)
                                                                                availableServices = wsEstafetaQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.PAQUETEXPRESS)
                                                                                availableServices = wsPaquetexpressQuotation.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == 25)
                                                                                availableServices = ws99MinutosQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.SENDEX)
                                                                                availableServices = wsSendexQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == 2)
                                                                                availableServices = wsAmpmQuoting.GetAvailableServices(shipment);
                                                                            else if (carrierToQuote.CarrierId == (int)EnumCarrier.TRESGUERRAS)
                                                                                availableServices = wsTresguerrasQuoting.GetAvailableServices(shipment);
                                                                            else
                                                                            {
                                                                                // Carriers without a client: the sender's zip must
                                                                                // have coverage for this carrier, or the carrier is
                                                                                // skipped with continue.
                                                                                availableServices = ctrlCoverage.GetServicesByZipCodeAndCarrier(shipment.Sender, carrierToQuote);

                                                                                if (availableServices.Count > 0)
                                                                                {
                                                                                    // The sender-side list is replaced here, so the
                                                                                    // services priced are the ones returned for the
                                                                                    // recipient's zip. An empty recipient result also
                                                                                    // skips the carrier.
                                                                                    availableServices = ctrlCoverage.GetServicesByZipCodeAndCarrier(shipment.Recipient, carrierToQuote);
                                                                                    if (availableServices.Count <= 0)
                                                                                    {
                                                                                        continue;
                                                                                    }
                                                                                }
                                                                                else
                                                                                    continue;
                                                                            }
                                                                            // Each iteration works only on availableServices[i]
                                                                            // and its own new Quotation. The shared result list
                                                                            // is written only inside the lock below. Because
                                                                            // iterations finish in no fixed order, the order of
                                                                            // the returned list is not fixed either.
                                                                            Parallel.For(0, availableServices.Count, i =>
                                                                            {
                                                                                // Becomes false if any package has neither a
                                                                                // negotiated price nor a carrier public price. The
                                                                                // whole quotation is then dropped at the end.
                                                                                bool isAValidQuotation = true;
                                                                                // The carrier's whole-shipment price is split evenly
                                                                                // per package. This changes the service object
                                                                                // itself. With 3 packages, a carrier public price of
                                                                                // 300 becomes 100 here and is multiplied back to 300
                                                                                // when the totals are set.
                                                                                availableServices[i].CarrierPublicPrice.Amount = availableServices[i].CarrierPublicPrice.Amount / (decimal)shipment.Packages.Count;
                                                                                availableServices[i].PurchasePrice = availableServices[i].PurchasePrice / (decimal)shipment.Packages.Count;
                                                                                var quotation = new Quotation();
                                                                                // Static service data comes from the service
                                                                                // catalog. The fields below are then overwritten
                                                                                // with what the carrier returned for this shipment.
                                                                                quotation.QuotedService = ctrlService.GetServicioByIdServicio(availableServices[i].ServiceId);
                                                                                quotation.QuotedService.IsExtendedArea = availableServices[i].IsExtendedArea;
                                                                                quotation.QuotedService.EstimatedDeliveryDate = availableServices[i].EstimatedDeliveryDate;
                                                                                // The carrier id comes from the returned service,
                                                                                // not from carrierToQuote. For
                                                                                // DHLBENDDI_VIA_WHATAPPS these differ only before
                                                                                // relabelling.
                                                                                quotation.QuotedService.Carrier.CarrierId = availableServices[i].Carrier.CarrierId;
                                                                                quotation.QuotedService.Carrier.CarrierName = availableServices[i].Carrier.CarrierName;
                                                                                // The suggestion flag depends on the carrier and on
                                                                                // the recipient's state code.
                                                                                quotation.QuotedService.Carrier.IsSuggestedProvider = IsASuggestedCarrier(quotation.QuotedService.Carrier, shipment.Recipient);
                                                                                // Services that report no currency are priced as
                                                                                // MXN.
                                                                                if (string.IsNullOrWhiteSpace(availableServices[i].Currency))
                                                                                {
                                                                                    quotation.QuotedService.Currency = "MXN";
                                                                                }
                                                                                else
                                                                                {
                                                                                    quotation.QuotedService.Currency = availableServices[i].Currency;
                                                                                }

                                                                                // Each shipment package is passed through CloneJson,
                                                                                // and the result is tagged with this service's
                                                                                // carrier and service id. Every package becomes its
                                                                                // own priced line of this quotation.
                                                                                foreach (Package package in shipment.Packages)
                                                                                {
                                                                                    var QuotedPackage = package.CloneJson();
                                                                                    QuotedPackage.Service.Carrier.CarrierId = availableServices[i].Carrier.CarrierId;
                                                                                    QuotedPackage.Service.Carrier.CarrierName = availableServices[i].Carrier.CarrierName;
                                                                                    QuotedPackage.Service.ServiceId = availableServices[i].ServiceId;
                                                                                    quotation.QuotedPackages.Add(QuotedPackage);
                                                                                }

                                                                                // Rates are looked up per package, because the
                                                                                // lookup is keyed on that package's MaxWeight
                                                                                // together with the package count.
                                                                                NegotiatedRate negotiatedRate = new NegotiatedRate();
                                                                                for (int p = 0; p < quotation.QuotedPackages.Count; p++)
                                                                                {
                                                                                    negotiatedRate = ctrlNegotiatedRate.GetNegotiatedRates(shipment.Subaccount.MasterAccount.CorporateAccountId, availableServices[i].Carrier.CarrierId, availableServices[i].ServiceId, quotation.QuotedPackages[p].MaxWeight, quotation.QuotedPackages.Count);
                                                                                    // When the account has no rate (null or
                                                                                    // NegotiatedRateId 0), the lookup is repeated with
                                                                                    // corporate account -1.
                                                                                    if (negotiatedRate == null || negotiatedRate.NegotiatedRateId == 0)
                                                                                    {
                                                                                        negotiatedRate = ctrlNegotiatedRate.GetNegotiatedRates(-1, availableServices[i].Carrier.CarrierId, availableServices[i].ServiceId, quotation.QuotedPackages[p].MaxWeight, quotation.QuotedPackages.Count);
                                                                                    }

                                                                                    // Priority order: a positive NegotiatedPrice wins;
                                                                                    // otherwise the carrier's per-package public price
                                                                                    // is multiplied by ChargeRateFromPublicPrice; if
                                                                                    // neither is positive, the quotation is marked
                                                                                    // invalid. In that case this package's PublicPrice
                                                                                    // keeps the value it had before.
                                                                                    if (negotiatedRate.NegotiatedPrice <= 0 && availableServices[i].CarrierPublicPrice.Amount <= 0)
                                                                                    {
                                                                                        isAValidQuotation = false;
                                                                                    }
                                                                                    else if (negotiatedRate.NegotiatedPrice <= 0)
                                                                                    {
                                                                                        // Rounded up to a whole unit: a per-package carrier
                                                                                        // price of 99.5 with a factor of 1.1 gives 109.45,
                                                                                        // which becomes 110.
                                                                                        quotation.QuotedPackages[p].PublicPrice.Amount = Math.Ceiling(Convert.ToDecimal(availableServices[i].CarrierPublicPrice.Amount) * negotiatedRate.ChargeRateFromPublicPrice);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // A negotiated price is used as stored, rounded to
                                                                                        // two decimals.
                                                                                        quotation.QuotedPackages[p].PublicPrice.Amount = Math.Round(negotiatedRate.NegotiatedPrice, 2);
                                                                                    }
                                                                                    #region Cargo por área extendida
                                                                                    // Surcharges, insurance and the margin floor are
                                                                                    // only applied to packages that already have a
                                                                                    // positive price.
                                                                                    if (quotation.QuotedPackages[p].PublicPrice.Amount > decimal.Zero)
                                                                                    {
                                                                                        // The extended-area surcharge is skipped for FEDEX,
                                                                                        // UPS, DHL, DHLBENDDI_VIA_WHATAPPS and
                                                                                        // PAQUETEXPRESS. This test uses the carrier being
                                                                                        // quoted, not the service's carrier.
                                                                                        if (quotation.QuotedService.IsExtendedArea && carrierToQuote.CarrierId != (int)EnumCarrier.FEDEX && carrierToQuote.CarrierId != (int)EnumCarrier.UPS
                                                                        && carrierToQuote.CarrierId != (int)EnumCarrier.DHL && carrierToQuote.CarrierId != (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS
                                                                        && carrierToQuote.CarrierId != (int)EnumCarrier.PAQUETEXPRESS)
                                                                                        {
                                                                                            // A flat 150 is added to both public and purchase
                                                                                            // amounts for each package in an extended area.
                                                                                            quotation.QuotedPackages[p].PublicPrice.Amount += 150;
                                                                                            quotation.QuotedPackages[p].PurchasePrice.Amount += 150;
                                                                                            #region PrecioPorRecolecciónZonaExtendidaRedpack
                                                                                            // REDPACK adds another 55 to both amounts. This test
                                                                                            // reads the service's carrier id.
                                                                                            if (quotation.QuotedService.Carrier.CarrierId == (int)EnumCarrier.REDPACK)
                                                                                            {
                                                                                                quotation.QuotedPackages[p].PublicPrice.Amount += 55;
                                                                                                quotation.QuotedPackages[p].PurchasePrice.Amount += 55;
                                                                                            }
                                                                                            #endregion
                                                                                            #region CargoKilosExtendidoRedpack
                                                                                            // Extra kilos are counted from the package's
                                                                                            // MaxWeight and rounded up. A 7.3 package gives
                                                                                            // Math.Ceiling(2.3) = 3, so 3 × 12.1 = 36.3 is added
                                                                                            // to the public price only.
                                                                                            if (quotation.QuotedService.Carrier.CarrierId == (int)EnumCarrier.REDPACK && quotation.QuotedPackages[p].MaxWeight > PESO_MAXIMO_ZONA_EXTENDIDA_REDPACK)
                                                                                            {
                                                                                                int kilosCasiExtendidos = Convert.ToInt32(Math.Ceiling(quotation.QuotedPackages[p].MaxWeight - PESO_MAXIMO_ZONA_EXTENDIDA_REDPACK));
                                                                                                quotation.QuotedPackages[p].PublicPrice.Amount += Convert.ToDecimal(12.1M * kilosCasiExtendidos);
                                                                                            }
                                                                                            #endregion
                                                                                        }
                                                                                    }
                                                                                    #endregion
                                                                                    #region Cargo por Seguro
                                                                                    // Insurance applies when a priced package has a
                                                                                    // positive declared value. FEDEX, UPS and DHL are
                                                                                    // exempt; DHLBENDDI_VIA_WHATAPPS is not on that
                                                                                    // list, so it is charged.
                                                                                    if (quotation.QuotedPackages[p].PublicPrice.Amount > decimal.Zero
                                                                                    && quotation.QuotedPackages[p].DeclaredValue.Amount > decimal.Zero
                                                                                    && carrierToQuote.CarrierId != (int)EnumCarrier.FEDEX && carrierToQuote.CarrierId != (int)EnumCarrier.UPS
                                                                                    && carrierToQuote.CarrierId != (int)EnumCarrier.DHL)
                                                                                    {
                                                                                        decimal cargoPorSeguroFijo = 38;
                                                                                        decimal cargoPorSeguroPorcentaje = 0.0125M;
                                                                                        // A fixed 38 plus 1.25% of the package's declared
                                                                                        // value. A value of 2000 gives 38 + 25 = 63.
                                                                                        decimal cargoPorSeguro = cargoPorSeguroFijo + (quotation.QuotedPackages[p].DeclaredValue.Amount * cargoPorSeguroPorcentaje);
                                                                                        quotation.QuotedPackages[p].PublicPrice.Amount += cargoPorSeguro;
                                                                                    }
                                                                                    #endregion
                                                                                    #region GanaciaMinima
                                                                                    // Margin floor: the package price must be at least
                                                                                    // the per-package purchase price times
                                                                                    // PORCENTAJE_DE_UTILIDAD_MINIMA.
                                                                                    if (quotation.QuotedPackages[p].PublicPrice.Amount > decimal.Zero)
                                                                                    {
                                                                                        // Each side's first comparison is already implied by
                                                                                        // the second whenever the purchase price is not
                                                                                        // negative. The two halves differ only in that
                                                                                        // ESTAFETA skips the floor for the
                                                                                        // ESTAFETA_ECOMMERCE_DIA_SIGUIENTE service.
                                                                                        if ((quotation.QuotedPackages[p].PublicPrice.Amount < availableServices[i].PurchasePrice
                                                                                            || quotation.QuotedPackages[p].PublicPrice.Amount < availableServices[i].PurchasePrice * PORCENTAJE_DE_UTILIDAD_MINIMA)
                                                                                            && carrierToQuote.CarrierId != (int)EnumCarrier.ESTAFETA
                                                                                        || ((quotation.QuotedPackages[p].PublicPrice.Amount < availableServices[i].PurchasePrice
                                                                                            || quotation.QuotedPackages[p].PublicPrice.Amount < availableServices[i].PurchasePrice * PORCENTAJE_DE_UTILIDAD_MINIMA)
                                                                                            && carrierToQuote.CarrierId == (int)EnumCarrier.ESTAFETA && quotation.QuotedService.ServiceId != (int)EnumService.ESTAFETA_ECOMMERCE_DIA_SIGUIENTE))
                                                                                        {
                                                                                            // The whole amount is replaced, surcharges and
                                                                                            // insurance included. If a computed 190 sits against
                                                                                            // a purchase price of 200, the price becomes
                                                                                            // Math.Ceiling(214.00) = 214.
                                                                                            quotation.QuotedPackages[p].PublicPrice.Amount = Math.Ceiling(availableServices[i].PurchasePrice * PORCENTAJE_DE_UTILIDAD_MINIMA);
                                                                                        }
                                                                                    }
                                                                                    #endregion 
                                                                                    #region Asignar propiedades finales
                                                                                    // Every package of this quotation now points at the
                                                                                    // same QuotedService object. A later change to one
                                                                                    // package's Service or Carrier shows up in all of
                                                                                    // them and in QuotedService.
                                                                                    quotation.QuotedPackages[p].Service = quotation.QuotedService;
                                                                                    quotation.QuotedPackages[p].Service.Carrier = quotation.QuotedService.Carrier;
                                                                                    // The package's purchase amount is set to the
                                                                                    // per-package purchase price from the service. Both
                                                                                    // prices take the quotation's currency.
                                                                                    quotation.QuotedPackages[p].PurchasePrice.Amount = availableServices[i].PurchasePrice;
                                                                                    quotation.QuotedPackages[p].PublicPrice.Currency = quotation.QuotedService.Currency;
                                                                                    quotation.QuotedPackages[p].PurchasePrice.Currency = quotation.QuotedService.Currency;
                                                                                    #endregion
                                                                                }

                                                                                #region Asignar propiedades finales
                                                                                // Adds up the package prices and keeps two decimals
                                                                                // by formatting to "0.00" and converting back.
                                                                                quotation.QuotedService.PublicPrice = Convert.ToDecimal(string.Format("{0:0.00}", quotation.QuotedPackages.Sum(p => p.PublicPrice.Amount)));
                                                                                // Undoes the per-package split for the totals. With
                                                                                // 3 packages and 100 per package, the carrier price
                                                                                // and the purchase price are back to whole-shipment
                                                                                // values.
                                                                                quotation.QuotedService.CarrierPublicPrice.Amount = availableServices[i].CarrierPublicPrice.Amount * quotation.QuotedPackages.Count;
                                                                                quotation.QuotedService.PurchasePrice = availableServices[i].PurchasePrice * quotation.QuotedPackages.Count;
                                                                                #endregion
                                                                                // A quotation is kept only if every package was
                                                                                // priceable and the total is positive.
                                                                                if ((isAValidQuotation && quotation.QuotedService.PublicPrice > 0))
                                                                                {
                                                                                    // List<T> is not synchronized, so concurrent
                                                                                    // iterations serialize their adds on the list
                                                                                    // itself.
                                                                                    lock (lstServiciosCotizados)
                                                                                    {
                                                                                        lstServiciosCotizados.Add(quotation);
                                                                                    }
                                                                                }
                                                                            });
                                                                            // Reached only after all of this carrier's services
                                                                            // have been priced. Carriers skipped by a filter or
                                                                            // by continue never get here.
                                                                            Timer.Stop();

                                                                            // Written after Parallel.For returns, so this list
                                                                            // needs no lock. The elapsed time is formatted as
                                                                            // minutes:seconds.milliseconds.
                                                                            resultsTimes.Add($"{carrierToQuote.CarrierName}: Tardó " + Timer.Elapsed.ToString(@"m\:ss\.fff"));
                                                                            #endregion
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return lstServiciosCotizados;
        }

        /// <summary>
        /// Writes the given lines to a new text file under a fixed folder, creating the folder
        /// first if needed. When showFile is set it also starts the file through Process.Start. Any
        /// exception is printed to the console and not rethrown.
        /// </summary>
        private void ReportWSTimes(string[] lines, bool showFile = false)
        {
            string path = @"C:\DrariLix\Generico\";
            // A new Guid in each name means repeated calls never write to the same file.
            string fileName = $"tiempos{Guid.NewGuid()}.txt";
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                File.WriteAllLines(path + fileName, lines);
                if (showFile)
                {
                    Process.Start(path + fileName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #region CotizadorForAPI
        /// <summary>
        /// Validates the address fields, then quotes a small carrier group. Carriers AIRPOST, 22,
        /// TRESGUERRAS and SENDEX share one task, and ids 7, 5 and 20 each get their own task. All
        /// tasks run at the same time on the same shipment object. The results are merged and
        /// returned cheapest first. Progress goes 10, 30, 50, 60, 90 and ends at 0.
        /// </summary>
        public async Task<List<Quotation>> GetQuotationsForApi(Shipment shipment, IProgress<int> progress)
        {
            var lstServiciosCotizados = new List<Quotation>();

            progress.Report(10);

            // Blank country or zip on either end stops the call with progress reset to 0 and an
            // empty list. A null Sender or Recipient is not checked here.
            if (string.IsNullOrWhiteSpace(shipment.Sender.Country)
                || string.IsNullOrWhiteSpace(shipment.Sender.ZipCode)
                || string.IsNullOrWhiteSpace(shipment.Recipient.Country)
                || string.IsNullOrWhiteSpace(shipment.Recipient.ZipCode))
            {
                progress.Report(0);
                return lstServiciosCotizados;
            }
            progress.Report(30);
            // These four carriers are quoted one after another inside a single task. The
            // single-carrier tasks below run alongside it.
            var carriersToQuote = new List<Carrier>();
            var airPost = new Carrier() { CarrierId = (int)EnumCarrier.AIRPOST, CarrierName = "AIRPOST" };
            carriersToQuote.Add(airPost);
            var obritor = new Carrier() { CarrierId = 22, CarrierName = "OBRITOR" };
            carriersToQuote.Add(obritor);
            var tresGuerras = new Carrier() { CarrierId = (int)EnumCarrier.TRESGUERRAS, CarrierName = "TRES GUERRAS" };
            carriersToQuote.Add(tresGuerras);
            var sendEx = new Carrier() { CarrierId = (int)EnumCarrier.SENDEX, CarrierName = "SENDEX" };
            carriersToQuote.Add(sendEx);

            // The lists start empty so the finally block can read them even when a task never
            // assigned its result.
            var lstServiciosCotizadosOtrosProveedores = new List<Quotation>();
            var lstServiciosCotizadosRedpack = new List<Quotation>();
            var lstServiciosCotizadosFedEx = new List<Quotation>();
            var lstServiciosCotizadosPaquetexpress = new List<Quotation>();


            try
            {
                // Each lambda assigns the captured local once its GetQuotationsOfCarriers call
                // returns. Task.Run queues the work on the thread pool, and this method continues
                // at once.
                Task quotationsOtherProvidersTask = Task.Run(() => lstServiciosCotizadosOtrosProveedores = GetQuotationsOfCarriers(shipment, carriersToQuote));
                Task quotationsRedpackTask = Task.Run(() => lstServiciosCotizadosRedpack = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = 7 } }));
                Task quotationsFedexTask = Task.Run(() => lstServiciosCotizadosFedEx = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = 5 } }));
                Task quotationsPaquetexpressTask = Task.Run(() => lstServiciosCotizadosPaquetexpress = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = 20 } }));
                // Progress 50 is reported as soon as the tasks start, before any of them has
                // finished.
                progress.Report(50);
                // If any task throws, WhenAll rethrows after all tasks finish. The finally block
                // still runs, but the exception then leaves the method and no list is returned.
                await Task.WhenAll(quotationsOtherProvidersTask, quotationsRedpackTask, quotationsFedexTask, quotationsPaquetexpressTask);
            }
            finally
            {
                // Appends each group's quotations in a fixed group order. Enumerable.OrderBy is a
                // stable sort, so quotations with equal prices keep this order after sorting.
                foreach (var quotation in lstServiciosCotizadosOtrosProveedores)
                {
                    lstServiciosCotizados.Add(quotation);
                }

                foreach (var quotation in lstServiciosCotizadosRedpack)
                {
                    lstServiciosCotizados.Add(quotation);
                }
                progress.Report(60);
                foreach (var quotation in lstServiciosCotizadosFedEx)
                {
                    lstServiciosCotizados.Add(quotation);
                }

                foreach (var quotation in lstServiciosCotizadosPaquetexpress)
                {
                    lstServiciosCotizados.Add(quotation);
                }
            }

            progress.Report(90);
            // Sorted ascending by the total public price set in GetQuotationsOfCarriers.
            lstServiciosCotizados = lstServiciosCotizados.OrderBy(c => c.QuotedService.PublicPrice).ToList();

            // Progress is reset to 0 on success, the same as on the early return.
            progress.Report(0);
            return lstServiciosCotizados;
        }

        /// <summary>
        /// The same flow as GetQuotationsForApi with a wider carrier set. Seventeen carriers share
        /// one sequential task, and REDPACK, ESTAFETA, FEDEX, UPS, DHL, DHLBENDDI_VIA_WHATAPPS,
        /// SENDEX and id 2 each get their own task, for nine concurrent tasks. Batch carriers
        /// missing from the id list in GetQuotationsOfCarriers only produce quotes when the sender
        /// state is "JALISCO".
        /// </summary>
        public async Task<List<Quotation>> GetQuotationsOfAllCarriers(Shipment shipment, IProgress<int> progress)
        {
            var lstServiciosCotizados = new List<Quotation>();

            progress.Report(10);

            if (string.IsNullOrWhiteSpace(shipment.Sender.Country)
                || string.IsNullOrWhiteSpace(shipment.Sender.ZipCode)
                || string.IsNullOrWhiteSpace(shipment.Recipient.Country)
                || string.IsNullOrWhiteSpace(shipment.Recipient.ZipCode))
            {
                progress.Report(0);
                return lstServiciosCotizados;
            }
            progress.Report(30);
            // The names given here are replaced with stored names when GetQuotationsOfCarriers
            // runs.
            var carriersToQuote = new List<Carrier>();
            var airPost = new Carrier() { CarrierId = (int)EnumCarrier.AIRPOST, CarrierName = "AIRPOST" };
            carriersToQuote.Add(airPost);
            var obritor = new Carrier() { CarrierId = 22, CarrierName = "OBRITOR" };
            carriersToQuote.Add(obritor);
            var paquetexpress = new Carrier() { CarrierId = (int)EnumCarrier.PAQUETEXPRESS, CarrierName = "PAQUETEXPRESS" };
            carriersToQuote.Add(paquetexpress);
            var proveedorRegional = new Carrier() { CarrierId = (int)EnumCarrier.PROVEEDOR_REGIONAL, CarrierName = "PROVEEDOR REGIONAL" };
            carriersToQuote.Add(proveedorRegional);
            var tufesa = new Carrier() { CarrierId = (int)EnumCarrier.TUFESA, CarrierName = "TUFESA" };
            carriersToQuote.Add(tufesa);
            var maxima = new Carrier() { CarrierId = (int)EnumCarrier.MÁXIMA, CarrierName = "MÁXIMA" };
            carriersToQuote.Add(maxima);
            var ocurre = new Carrier() { CarrierId = (int)EnumCarrier.OCURRE, CarrierName = "OCURRE VALLARTA PLUS" };
            carriersToQuote.Add(ocurre);
            var flechaAmarilla = new Carrier() { CarrierId = (int)EnumCarrier.FLECHA_AMARILLA, CarrierName = "FLECHA AMARILLA" };
            carriersToQuote.Add(flechaAmarilla);
            var travisa = new Carrier() { CarrierId = (int)EnumCarrier.TRAVISA, CarrierName = "TRAVISA" };
            carriersToQuote.Add(travisa);
            var logisticaNacional = new Carrier() { CarrierId = (int)EnumCarrier.LOGISTICA_NACIONAL, CarrierName = "LOGÍSTICA NACIONAL" };
            carriersToQuote.Add(logisticaNacional);
            var lance = new Carrier() { CarrierId = (int)EnumCarrier.MICHOACANA, CarrierName = "MICHOACANA" };
            carriersToQuote.Add(lance);
            var chinaExpress = new Carrier() { CarrierId = (int)EnumCarrier.CHINAEXPRESS, CarrierName = "CHINA EXPRESS" };
            carriersToQuote.Add(chinaExpress);
            var fenbevel = new Carrier() { CarrierId = (int)EnumCarrier.TRESGUERRAS, CarrierName = "TRES GUERRAS" };
            carriersToQuote.Add(fenbevel);
            var masApresurado = new Carrier() { CarrierId = (int)EnumCarrier.MASAPRISA, CarrierName = "MÁS APRISA" };
            carriersToQuote.Add(masApresurado);
            var payexpress = new Carrier() { CarrierId = (int)EnumCarrier.PAYEXPRESS, CarrierName = "PAYEXPRESS" };
            carriersToQuote.Add(payexpress);
            var tinyPack = new Carrier() { CarrierId = (int)EnumCarrier.TINYPACK, CarrierName = "TINY PACK" };
            carriersToQuote.Add(tinyPack);
            var fletesMichoacan = new Carrier() { CarrierId = (int)EnumCarrier.FLETESMICHOACAN, CarrierName = "FLETES DE MICHOACÁN" };
            carriersToQuote.Add(fletesMichoacan);

            // Created empty so the AddRange calls in finally never see an unassigned group.
            var lstServiciosCotizadosOtrosProveedores = new List<Quotation>();
            var lstServiciosCotizadosRedpack = new List<Quotation>();
            var lstServiciosCotizadosEstafeta = new List<Quotation>();
            var lstServiciosCotizadosFedEx = new List<Quotation>();
            var lstServiciosCotizadosUps = new List<Quotation>();
            var lstServiciosCotizadosDhl = new List<Quotation>();
            var lstServiciosCotizadosDhlFenbevel = new List<Quotation>();
            var lstServiciosCotizadosSendex = new List<Quotation>();
            var lstServiciosCotizadosAmpm = new List<Quotation>();


            try
            {
                // All nine calls share this Cotizador instance and the same shipment. Each task
                // writes only its own captured list.
                Task quotationsOtherProvidersTask = Task.Run(() => lstServiciosCotizadosOtrosProveedores = GetQuotationsOfCarriers(shipment, carriersToQuote));
                Task quotationsRedpackTask = Task.Run(() => lstServiciosCotizadosRedpack = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.REDPACK } }));
                Task quotationsEstafetaTask = Task.Run(() => lstServiciosCotizadosEstafeta = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.ESTAFETA } }));
                Task quotationsFedexTask = Task.Run(() => lstServiciosCotizadosFedEx = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.FEDEX } }));
                Task quotationsUpsTask = Task.Run(() => lstServiciosCotizadosUps = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.UPS } }));
                Task quotationsDhlTask = Task.Run(() => lstServiciosCotizadosDhl = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.DHL } }));
                Task quotationsDhlFenbevelTask = Task.Run(() => lstServiciosCotizadosDhlFenbevel = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.DHLBENDDI_VIA_WHATAPPS } }));
                Task quotationsSendexTask = Task.Run(() => lstServiciosCotizadosSendex = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = (int)EnumCarrier.SENDEX } }));
                // Carrier id 2 goes to the wsAmpmQuoting client inside GetQuotationsOfCarriers.
                Task quotationsAmpmTask = Task.Run(() => lstServiciosCotizadosAmpm = GetQuotationsOfCarriers(shipment, new List<Carrier>() { new Carrier() { CarrierId = 2 } }));
                progress.Report(50);
                await Task.WhenAll(quotationsOtherProvidersTask, quotationsRedpackTask, quotationsEstafetaTask, quotationsFedexTask, quotationsUpsTask, quotationsDhlTask, quotationsDhlFenbevelTask, quotationsSendexTask, quotationsAmpmTask);
            }
            finally
            {
                // The merge order only decides how equal prices are ordered, because the stable
                // OrderBy below sorts everything else by price.
                lstServiciosCotizados.AddRange(lstServiciosCotizadosAmpm);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosSendex);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosOtrosProveedores);
                progress.Report(60);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosRedpack);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosEstafeta);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosFedEx);
                progress.Report(70);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosUps);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosDhl);
                lstServiciosCotizados.AddRange(lstServiciosCotizadosDhlFenbevel);
            }

            progress.Report(90);
            // Cheapest first by QuotedService.PublicPrice; progress then drops to 0.
            lstServiciosCotizados = lstServiciosCotizados.OrderBy(c => c.QuotedService.PublicPrice).ToList();

            progress.Report(0);
            return lstServiciosCotizados;
        }
        #endregion
        #endregion
        #region Cotizador Específico
        /// <summary>
        /// Quotes a single carrier and returns the packages of the quotation whose ServiceId
        /// matches service. The packages are filled in with documented values and defaults so they
        /// are ready to record. Returns null when the carrier yields no matching service.
        /// </summary>
        public List<Package> GetQuotedPackagesForSpecificServiceAndCarrier(Shipment shipment, Carrier carrier, Service service, bool thirdPartyBrokerage)
        {
            var lstServiciosCotizado = new List<Quotation>();

            var carriers = new List<Carrier>();
            carriers.Add(carrier);
            // Runs the full filtering and pricing pipeline for this one carrier. This also
            // overwrites carrier.CarrierName and may replace shipment.Subaccount.
            lstServiciosCotizado = GetQuotationsOfCarriers(shipment, carriers);

            // Takes the first match in list order, and that order comes from parallel completion
            // in GetQuotationsOfCarriers.
            var servicio = lstServiciosCotizado.Find(
                delegate (Quotation s)
                {
                    return s.QuotedService.ServiceId == service.ServiceId;
                }
            );

            if (servicio != null)
            {
                for (int p = 0; p < servicio.QuotedPackages.Count; p++)
                {
                    servicio.QuotedPackages[p].Service.Carrier.CarrierId = carrier.CarrierId;
                    servicio.QuotedPackages[p].Service.ServiceName = servicio.QuotedService.ServiceName;
                    servicio.QuotedPackages[p].ReceivedBy = string.Empty;
                    servicio.QuotedPackages[p].IsExtendedArea = servicio.QuotedService.IsExtendedArea;
                    // The documented fields are copied from the current measured values and the
                    // final per-package public price.
                    servicio.QuotedPackages[p].DocumentedWeight = servicio.QuotedPackages[p].Weight;
                    servicio.QuotedPackages[p].DocumentedLength = servicio.QuotedPackages[p].Length;
                    servicio.QuotedPackages[p].DocumentedHeight = servicio.QuotedPackages[p].Height;
                    servicio.QuotedPackages[p].DocumentedWidth = servicio.QuotedPackages[p].Width;
                    servicio.QuotedPackages[p].DocumentedDeclaredValue = servicio.QuotedPackages[p].DeclaredValue;
                    servicio.QuotedPackages[p].DocumentedPublicPrice = servicio.QuotedPackages[p].PublicPrice;
                    servicio.QuotedPackages[p].TaxRate = servicio.QuotedService.TaxRate;
                    // A null TrackingNumber, Reference or DeclaredValue.Currency becomes an empty
                    // string. The currency default is replaced a few lines below.
                    servicio.QuotedPackages[p].TrackingNumber = servicio.QuotedPackages[p].TrackingNumber == null ? "" : servicio.QuotedPackages[p].TrackingNumber;
                    servicio.QuotedPackages[p].Reference = servicio.QuotedPackages[p].Reference == null ? "" : servicio.QuotedPackages[p].Reference;
                    servicio.QuotedPackages[p].DeclaredValue.Currency = servicio.QuotedPackages[p].DeclaredValue.Currency == null ? "" : servicio.QuotedPackages[p].DeclaredValue.Currency;
                    // A new package starts as not delivered, not picked up and on time.
                    servicio.QuotedPackages[p].IsDelivered = false;
                    servicio.QuotedPackages[p].IsPickedUp = false;
                    servicio.QuotedPackages[p].IsOnTime = true;

                    // The route is treated as domestic when both countries match the display
                    // string "MÉXICO (MX)" or both CountryCodes are "MX". Any other pair gets USD.
                    if ((shipment.Sender.Country == "MÉXICO (MX)" && shipment.Recipient.Country == "MÉXICO (MX)")
                        || (shipment.Sender.CountryCode == "MX" && shipment.Recipient.CountryCode == "MX"))
                    {
                        servicio.QuotedPackages[p].DeclaredValue.Currency = "MXN";
                    }
                    else
                    {
                        servicio.QuotedPackages[p].DeclaredValue.Currency = "USD";
                    }
                }

                // Returns the objects held in the quotation. As set up in GetQuotationsOfCarriers,
                // they share a single Service instance.
                return servicio.QuotedPackages;
            }
            else
                return null;
        }
        #endregion

        #region IdentificarTransportistaSugerido
        /// <summary>
        /// Returns true when the carrier is on the list for the recipient's state code. A state
        /// code with no case, including an empty or unrecognized one, gives false.
        /// GetQuotationsOfCarriers calls this for every quotation it builds.
        /// </summary>
        public bool IsASuggestedCarrier(Carrier carrier, Contact recipient)
        {
            bool isASuggestedProvider = false;

            // The state code comes from GlobalUtility.GetCodigoEstado, which is given the zip, the
            // state name with accents removed, and the country.
            switch (GlobalUtility.GetCodigoEstado(recipient.ZipCode, GlobalUtility.QuitarAcentos(recipient.State), recipient.Country))
            {
                case "AG":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.MICHOACANA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "BC":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.DHL ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "BS":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.DHL ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "CM":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "CS":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.DHL ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "CH":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.DHL ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "CO":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "CL":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;
                // Only SENDEX, PAQUETEXPRESS and carrier id 22 are suggested here. A FEDEX
                // quotation to a "DF" recipient is not flagged.
                case "DF":
                    if (carrier.CarrierId == (int)EnumCarrier.SENDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == 22)
                        isASuggestedProvider = true;
                    break;
                case "DG":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;
                case "GT":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.MICHOACANA ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "GR":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.MICHOACANA ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "HG":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                // AIRPOST and PROVEEDOR_REGIONAL appear in no other case, so they can only be
                // suggested for "JA".
                case "JA":
                    if (carrier.CarrierId == (int)EnumCarrier.AIRPOST ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.PROVEEDOR_REGIONAL ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "MX":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.SENDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                // This is the only case listing MÁXIMA, and it does not include UPS.
                case "MI":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.MICHOACANA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.MÁXIMA)
                        isASuggestedProvider = true;
                    break;

                case "MO":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "NA":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "NL":
                    if (carrier.CarrierId == (int)EnumCarrier.SENDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == 22)
                        isASuggestedProvider = true;
                    break;

                case "OA":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "PU":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "QT":
                    if (carrier.CarrierId == (int)EnumCarrier.SENDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "QR":
                    if (carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.MICHOACANA ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "SL":
                    if (carrier.CarrierId == (int)EnumCarrier.SENDEX ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "SI":
                    if (carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "SO":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                // REDPACK appears in no other case, so a REDPACK quotation is flagged only for
                // "TB" recipients.
                case "TB":
                    if (carrier.CarrierId == (int)EnumCarrier.REDPACK ||
                        carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "TM":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "TL":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                // DHL is suggested for "BC", "BS", "CS", "CH" and here. DHLBENDDI_VIA_WHATAPPS
                // appears in no case.
                case "VE":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == (int)EnumCarrier.DHL ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX)
                        isASuggestedProvider = true;
                    break;

                case "YU":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;

                case "ZA":
                    if (carrier.CarrierId == (int)EnumCarrier.ESTAFETA ||
                        carrier.CarrierId == 22 ||
                        carrier.CarrierId == (int)EnumCarrier.PAQUETEXPRESS ||
                        carrier.CarrierId == (int)EnumCarrier.FEDEX ||
                        carrier.CarrierId == (int)EnumCarrier.UPS)
                        isASuggestedProvider = true;
                    break;
            }

            // Stays false unless a case above matched both the state code and the carrier id.
            return isASuggestedProvider;
        }
        #endregion
    }
}
