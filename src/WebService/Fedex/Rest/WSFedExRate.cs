/*
 * Gets FedEx rate quotes for a Shipment and maps each quoted FedEx service type to the
 * application's own Service record. GetAvailableServices builds a FedExRateRequest from the
 * sender, the recipient and each package, adding customs and optional broker data for
 * international shipments. GetRateResponse then adds the account number and a bearer token and
 * posts the request. When the reply has no errors, GetServicesFromRateResponse turns each rate
 * detail into a Service with prices, currency, estimated delivery and an extended-area flag.
 * IsExtendedArea reuses the quote with a one-package dummy shipment just to read that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DrariLix.Models;
using DrariLix.WebService.Fedex.Request;
using DrariLix.WebService.Fedex.Response;
using DrariLix.Utilities;
using DrariLix.DAL;

namespace DrariLix.WebService.Fedex.Rest
{
    public class WSFedExRate
    {
        /// <summary>
        /// Returns the result as the Key and the services as the Value; the list stays empty on any
        /// failure. Packages must hold at least one element, because First() is read for the
        /// currency and the packaging type.
        /// </summary>
        public KeyValuePair<OperationResult, List<Service>> GetAvailableServices(Shipment shipment)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var result = new OperationResult();
            var services = new List<Service>();

            var request = new FedExRateRequest();
            request.rateRequestControlParameters = new FedExRateRequest.RateRequestControlParameters { returnTransitTimes = true };
            request.requestedShipment = new FedExRateRequest.RequestedShipment();
            // The ship date is always today's local date, with no time part.
            request.requestedShipment.shipDateStamp = DateTime.Now.ToString("yyyy-MM-dd");
            request.requestedShipment.pickupType = "DROPOFF_AT_FEDEX_LOCATION";
            // The preferred currency comes from the first package only, even when other packages
            // declare another currency.
            request.requestedShipment.preferredCurrency = GlobalUtility.GetFedExCurrencyFromISOCurrency(shipment.Packages.First().DeclaredValue.Currency);
            // Both rate types are asked for. GetServicesFromRateResponse reads the first rated
            // detail as the purchase price and the second, when present, as the carrier public
            // price.
            request.requestedShipment.rateRequestType = new List<string> { "LIST", "ACCOUNT" };
            request.requestedShipment.totalPackageCount = shipment.Packages.Count;
            request.requestedShipment.shipper = new FedExRateRequest.Shipper();
            request.requestedShipment.shipper.address = new FedExRateRequest.Address();
            request.requestedShipment.shipper.address.postalCode = shipment.Sender.ZipCode;
            request.requestedShipment.shipper.address.city = shipment.Sender.City;
            // An explicit country code wins; a blank or whitespace code falls back to a lookup by
            // country name. The recipient below follows the same rule.
            if (string.IsNullOrWhiteSpace(shipment.Sender.CountryCode))
            {
                request.requestedShipment.shipper.address.countryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
            }
            else
            {
                request.requestedShipment.shipper.address.countryCode = shipment.Sender.CountryCode;
            }

            request.requestedShipment.recipient = new FedExRateRequest.Recipient();
            request.requestedShipment.recipient.address = new FedExRateRequest.Address();
            request.requestedShipment.recipient.address.postalCode = shipment.Recipient.ZipCode;
            request.requestedShipment.recipient.address.city = shipment.Recipient.City;
            if (string.IsNullOrWhiteSpace(shipment.Recipient.CountryCode))
            {
                request.requestedShipment.recipient.address.countryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
            }
            else
            {
                request.requestedShipment.recipient.address.countryCode = shipment.Recipient.CountryCode;
            }

            // Uses the first package's MaxWeight and compares countries by name, not by code.
            // MaxWeight 0.8 between two different countries gives FEDEX_PAK; the same weight
            // within one country gives YOUR_PACKAGING.
            if (shipment.Packages.First().MaxWeight <= 1 && shipment.Sender.Country != shipment.Recipient.Country)
            {
                request.requestedShipment.packagingType = "FEDEX_PAK";
            }
            else
            {
                request.requestedShipment.packagingType = "YOUR_PACKAGING";
            }


            var listRequestedPackageLineItems = new List<FedExRateRequest.RequestedPackageLineItem>();
            // Each package becomes its own line item with groupPackageCount 1, weight in KG and
            // dimensions in CM.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                var lineItem = new FedExRateRequest.RequestedPackageLineItem();
                lineItem.groupPackageCount = 1;
                lineItem.weight = new FedExRateRequest.Weight { units = "KG", value = shipment.Packages.ElementAt(i).Weight };
                lineItem.dimensions = new FedExRateRequest.Dimensions { units = "CM", height = shipment.Packages.ElementAt(i).Height, length = shipment.Packages.ElementAt(i).Length, width = shipment.Packages.ElementAt(i).Width };
                lineItem.declaredValue = new FedExRateRequest.DeclaredValue { amount = Convert.ToString(shipment.Packages.ElementAt(i).DeclaredValue.Amount), currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(shipment.Packages.ElementAt(i).DeclaredValue.Currency) };
                listRequestedPackageLineItems.Add(lineItem);
            }

            request.requestedShipment.requestedPackageLineItems = listRequestedPackageLineItems;

            // International shipments get a single commodity with fixed description, weight, codes
            // and origin. Its customs value is the sum of all declared amounts, labelled USD
            // whatever currency the packages use: declared amounts of 100 and 250 give "350".
            if (shipment.IsInternationalShipment)
            {
                request.requestedShipment.customsClearanceDetail = new FedExRateRequest.CustomsClearanceDetail();
                request.requestedShipment.customsClearanceDetail.commodities = new List<FedExRateRequest.Commodity>{ new FedExRateRequest.Commodity { 
                        description = "COMMODITY DESCRIPTION",
                        weight = new FedExRateRequest.Weight { units = "KG", value = (decimal)0.5 },
                        quantity = 1,
                        customsValue = new FedExRateRequest.CustomsValue { amount = shipment.Packages.Sum(c=>c.DeclaredValue.Amount).ToString(), currency = "USD"},
                        unitPrice = new FedExRateRequest.UnitPrice { amount = "1", currency = "USD" },
                        numberOfPieces = 1,
                        countryOfManufacture = "MX",
                        quantityUnits = "PCS",
                        name = "COMMODITY DESCRIPTION",
                        harmonizedCode = "080211",
                        partNumber = "P1"
                    }
                };

                // Needs CustomsClearanceDetail, and Broker when brokerage is set, to be non-null;
                // the broker select option and the broker party are only added in this case.
                if (shipment.CustomsClearanceDetail.ThirdPartyBrokerage)
                {
                    request.requestedShipment.shipmentSpecialServices = new FedExRateRequest.ShipmentSpecialServices();
                    request.requestedShipment.shipmentSpecialServices.specialServiceTypes = new List<string>() { "BROKER_SELECT_OPTION" };

                    request.requestedShipment.customsClearanceDetail.brokers = new List<FedExRateRequest.Broker>
                    {
                        new FedExRateRequest.Broker
                        {
                            // The broker's account number is sent as an empty object. The contact
                            // is a list of five strings in this order: company, contact name,
                            // phone, extension, email.
                            broker = new FedExRateRequest.Party
                            {
                                accountNumber = new FedExRateRequest.AccountNumber
                                {

                                },
                                contact = new List<string>()
                                {
                                    shipment.CustomsClearanceDetail.Broker.Company,
                                    shipment.CustomsClearanceDetail.Broker.ContactName,
                                    shipment.CustomsClearanceDetail.Broker.Phone1,
                                    shipment.CustomsClearanceDetail.Broker.Ext1,
                                    shipment.CustomsClearanceDetail.Broker.Email
                                },
                                address = new FedExRateRequest.BrokerAddress
                                {
                                    streetLines = new List<string>() { shipment.CustomsClearanceDetail.Broker.StreetLine1, shipment.CustomsClearanceDetail.Broker.StreetLine2 },
                                    city = shipment.CustomsClearanceDetail.Broker.City,
                                    postalCode = shipment.CustomsClearanceDetail.Broker.ZipCode,
                                    countryName = shipment.CustomsClearanceDetail.Broker.Country,
                                    countryCode = shipment.CustomsClearanceDetail.Broker.CountryCode,
                                    stateOrProvinceCode = GlobalUtility.GetCodigoEstado(shipment.CustomsClearanceDetail.Broker.ZipCode, shipment.CustomsClearanceDetail.Broker.State, shipment.CustomsClearanceDetail.Broker.CountryCode)
                                },
                                type = "IMPORT"
                            }
                        }
                    };
                }
            }

            // Only the network call and the reply mapping are guarded; errors while building the
            // request above reach the caller.
            try
            {
                var reply = GetRateResponse(request);

                // Success needs both no errors and an output. An empty reply from GetRateResponse
                // has a null output and so counts as failure.
                if (reply.errors == null && reply.output != null)
                {
                    result.IsSuccessful = true;
                    result.Message = reply.output.ToString();
                    services = GetServicesFromRateResponse(reply);
                }
                else
                {
                    // The service list stays the empty list created at the start.
                    result.IsSuccessful = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console; the pair is still returned with an
                // empty list unless mapping had already finished.
                Console.WriteLine(ex.Message);
            }

            return new KeyValuePair<OperationResult, List<Service>>(result, services);
        }

        /// <summary>
        /// Quotes a dummy shipment to learn whether either address is flagged as an extended area.
        /// It returns false when the quote fails or no "NACIONAL ECONÓMICO" service comes back.
        /// </summary>
        public bool IsExtendedArea(Contact from, Contact to)
        {
            bool i = false;

            // A single package of weight 1 and size 1×1×1 stands in for real goods; only the two
            // addresses matter for the flag.
            var shipment = new Shipment()
            {
                Subaccount = null,
                Sender = from,
                Recipient = to,
                Packages = new List<Package>() { new Package() { Weight = 1, Length = 1, Height = 1, Width = 1 } }
            };

            var response = GetAvailableServices(shipment);

            // Several FedEx types map to "NACIONAL ECONÓMICO", so the last matching service in
            // reply order decides the result.
            foreach (Service service in response.Value)
            {
                if(service.ServiceName == "NACIONAL ECONÓMICO")
                {
                    i = service.IsExtendedArea;
                }
            }

            return i;
        }

        private FedExRateResponse GetRateResponse(FedExRateRequest request)
        {
            // Endpoint, credentials and account number all come from one account lookup, and a new
            // token is requested for every quote.
            FedexAccount cuenta = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);

            WSFedEx fedex = new WSFedEx();
            FedExAccessTokenResponse token = fedex.GetAccessTokenToken(cuenta.Endpoint, cuenta.ClientId, cuenta.ClientSecret);

            request.accountNumber = new FedExRateRequest.AccountNumber();
            request.accountNumber.value = cuenta.Accountnumber;

            WSRest ws = new WSRest();
            // A null Value becomes an empty response, which GetAvailableServices treats as failure
            // because its output is null.
            return ws.POST<FedExRateResponse, FedExRateRequest, FedExRateResponse>(cuenta.Endpoint, "rate/v1/rates/quotes", request, true, "Bearer", token.access_token, true, new Dictionary<string, string> { { "x-locale", "es_MX" } }, false).Value ?? new FedExRateResponse();
        }

        private List<Service> GetServicesFromRateResponse(FedExRateResponse reply)
        {
            var services = new List<Service>();

            // A null reply or a missing rateReplyDetails list yields an empty list instead of a
            // loop.
            if(reply == null || reply.output.rateReplyDetails == null)
            {
                return services;
            }

            for (int i = 0; i < reply.output.rateReplyDetails.Count; i++)
            {
                var rateReplyDetails = reply.output.rateReplyDetails[i];

                // Reply entries without any rated shipment detail are skipped.
                if (rateReplyDetails.ratedShipmentDetails.Count > 0)
                {
                    // Index 0 supplies the purchase price and currency; index 1 supplies the
                    // carrier public price and the surcharges.
                    int posicion = 0;
                    int posicionListaTarifas = 1;

                    FedExRateResponse.RatedShipmentDetail fedexService = rateReplyDetails.ratedShipmentDetails.ElementAt(posicion);

                    if (fedexService != null && fedexService.shipmentRateDetail != null)
                    {
                        Service service = new Service();
                        var ctrlService = new CtrlService();

                        // With a null serviceType the switch is skipped and the freshly created
                        // Service is filled in as it is.
                        if (rateReplyDetails.serviceType != null)
                        {
                            // Several FedEx types share one description, so a single reply can
                            // produce more than one Service with the same name.
                            switch (rateReplyDetails.serviceType.ToString())
                            {

                                case "FEDEX_GROUND":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                    break;

                                case "FEDEX_EXPRESS_SAVER":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                    break;

                                case "FEDEX_2_DAY_AM":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                    break;

                                case "FEDEX_2_DAY":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                    break;

                                case "STANDARD_OVERNIGHT":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS");
                                    break;

                                case "PRIORITY_OVERNIGHT":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                                    break;

                                case "FIRST_OVERNIGHT":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PLUS");
                                    break;

                                case "FEDEX_INTERNATIONAL_PRIORITY_EXPRESS":
                                    service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PLUS");
                                    break;

                                case "FEDEX_INTERNATIONAL_PRIORITY":
                                    service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                                    break;

                                case "INTERNATIONAL_ECONOMY":
                                    service = ctrlService.GetServicioByDescripcion("INTERNACIONAL ECONÓMICO");
                                    break;

                                case "FEDEX_1_DAY_FREIGHT":
                                    service = ctrlService.GetServicioByDescripcion("CARGA PESADA NACIONAL EXPRÉS");
                                    break;

                                case "FEDEX_2_DAY_FREIGHT":
                                    service = ctrlService.GetServicioByDescripcion("CARGA PESADA NACIONAL ECONÓMICO");
                                    break;

                                case "INTERNATIONAL_PRIORITY_FREIGHT":
                                    service = ctrlService.GetServicioByDescripcion("CARGA PESADA INTERNACIONAL EXPRÉS");
                                    break;

                                case "INTERNATIONAL_ECONOMY_FREIGHT":
                                    service = ctrlService.GetServicioByDescripcion("CARGA PESADA INTERNACIONAL ECONÓMICO");
                                    break;

                                default:
                                    // continue applies to the enclosing for loop, so an unknown
                                    // service type adds nothing and the next reply entry is
                                    // processed.
                                    continue;
                            }
                        }

                        var commitDate = rateReplyDetails.operationalDetail.commitDate;
                        // The estimate adds 2 workdays to FedEx's commitDate for the two economy
                        // services and 1 workday for all others. It is formatted as day/month/year
                        // with a 12-hour clock and an AM/PM designator.
                        if (service.ServiceName == "NACIONAL ECONÓMICO" || service.ServiceName == "INTERNACIONAL ECONÓMICO")
                        {
                            service.EstimatedDeliveryDate = string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateReplyDetails.operationalDetail.commitDate, 2));
                        }
                        else if (service.ServiceName == "NACIONAL EXPRÉS" || service.ServiceName == "NACIONAL EXPRÉS PRIORITARIO" || service.ServiceName == "NACIONAL EXPRÉS PLUS")
                        {
                            service.EstimatedDeliveryDate = string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateReplyDetails.operationalDetail.commitDate, 1));
                        }
                        else
                        {
                            service.EstimatedDeliveryDate = string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateReplyDetails.operationalDetail.commitDate, 1));
                        }
                        service.Carrier.CarrierName = "FEDEX";
                        service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_FEDEX;
                        service.PurchasePrice = fedexService.totalNetCharge;
                        // The currency code "NMP" is rewritten to "MXN"; any other code is kept as
                        // returned.
                        service.Currency = fedexService.currency == "NMP" ? "MXN" : fedexService.currency;
                        if (rateReplyDetails.ratedShipmentDetails.Count > 1)
                        {
                            // The second rated detail's net charge is rounded through a "0.00"
                            // string and parsed back, so 123.456 becomes 123.46.
                            service.CarrierPublicPrice.Amount = Convert.ToDecimal(string.Format("{0:0.00}",rateReplyDetails.ratedShipmentDetails[posicionListaTarifas].totalNetCharge));
                        }

                        // Only the second rated detail's surcharges are checked. Either of the two
                        // area surcharge types sets the flag, and nothing here ever clears it.
                        if(rateReplyDetails.ratedShipmentDetails.Count > 1 && rateReplyDetails?.ratedShipmentDetails[posicionListaTarifas]?.shipmentRateDetail?.surCharges != null)
                        {
                            foreach (var surCharge in rateReplyDetails?.ratedShipmentDetails[posicionListaTarifas]?.shipmentRateDetail?.surCharges)
                            {
                                if (surCharge.type == "OUT_OF_DELIVERY_AREA" || surCharge.type == "OUT_OF_PICKUP_AREA")
                                {
                                    service.IsExtendedArea = true;
                                }
                            }
                        }
                        
                        // USD amounts are multiplied by 24 and relabelled MXN: a purchase price of
                        // 10 becomes 240. PublicPrice, which comes from the service lookup, is
                        // scaled too.
                        if (service.Currency == "USD")
                        {
                            service.PurchasePrice = service.PurchasePrice * 24;
                            service.PublicPrice = service.PublicPrice * 24;
                            service.CarrierPublicPrice.Amount = service.CarrierPublicPrice.Amount * 24;
                            service.Currency = "MXN";
                        }

                        // Added once per reply entry that passed every check above.
                        services.Add(service);
                    }
                }
            }
            return services;
        }
    }
}
