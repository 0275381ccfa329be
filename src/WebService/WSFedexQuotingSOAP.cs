/*
 * Asks the FedEx SOAP rate service for quotes on a shipment and turns each rated service in the
 * reply into a local Service record with a price, a currency, a delivery estimate and an
 * extended-area flag. GetAvailableServices copies the shipment's sender, recipient, packages and
 * brokerage flag into instance fields. It then builds the request through the private Set*
 * helpers, which read those fields. ShowRateReply maps each FedEx service type to a local service
 * looked up by description and appends it to a shared list, which is what the caller gets back.
 * IsExtendedArea reuses that path with a one-package shipment to test whether a route carries an
 * out-of-area surcharge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net;
using DrariLix.RateServiceWS;
using DrariLix.Models;
using DrariLix.Utilities;
using Address = DrariLix.Models.Address;
using Money = DrariLix.RateServiceWS.Money;
using Notification = DrariLix.RateServiceWS.Notification;

namespace DrariLix.WebService
{
    public class WSFedexQuotingSOAP
    {
        /// <summary>
        /// State shared by one quote: GetAvailableServices assigns these before building the
        /// request, the Set* helpers read from, to, packages and thirdPartyBrokerage, and
        /// ShowRateReply appends to availableServices, so the helpers only work after those
        /// assignments.
        /// </summary>
        private List<Service> availableServices;
        private Address from;
        private Address to;
        private List<Package> packages;
        private bool thirdPartyBrokerage;
        /// <summary>
        /// Returns the call outcome paired with the services built from the reply; the list is
        /// empty when the call throws or when no rate detail maps to a known service.
        /// </summary>
        public KeyValuePair<OperationResult, List<Service>> GetAvailableServices(Shipment shipment)
        {
            Address sender = shipment.Sender;
            Address recipient = shipment.Recipient;
            List<Package> packages = shipment.Packages;
            bool thirdPartyBrokerage = shipment.CustomsClearanceDetail.ThirdPartyBrokerage;

            // Sets TLS 1.2 on the process-wide ServicePointManager before the client is created,
            // so it also applies to any other HTTP traffic in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            OperationResult result = new OperationResult();
            // A fresh list per call: the list returned by an earlier call is not cleared or reused
            // by this one.
            availableServices = new List<Service>();
            this.from = sender;
            this.to = recipient;
            this.packages = packages;
            this.thirdPartyBrokerage = thirdPartyBrokerage;
            // Must follow the field assignments above, since SetShipmentDetails and the helpers it
            // calls read those fields and not the shipment argument.
            RateRequest request = CreateRateRequest(shipment);
            RatePortTypeClient service = new RatePortTypeClient();
            try
            {
                RateReply reply = service.getRates(request);
                // SUCCESS, NOTE and WARNING count as success and the rates are parsed; any other
                // severity leaves IsSuccessful untouched here and adds no services.
                if (reply.HighestSeverity == NotificationSeverityType.SUCCESS || reply.HighestSeverity == NotificationSeverityType.NOTE || reply.HighestSeverity == NotificationSeverityType.WARNING)
                {
                    result.IsSuccessful = true;
                    ShowRateReply(reply);
                }
                // Runs for every reply that came back without an exception, whether it counted as
                // success or not.
                ShowNotifications(reply);
            }
            catch (SoapException e)
            {
                // Clearing drops any services ShowRateReply appended before the exception, so a
                // failed call never returns a partial list.
                result.IsSuccessful = false;
                availableServices.Clear();
                // A SOAP fault's Detail element carries the service's own error text, so it is
                // printed when present; otherwise the exception message is.
                System.Console.WriteLine(e.Detail != null ? e.Detail.InnerText : e.Message);
            }
            catch (Exception e)
            {
                result.IsSuccessful = false;
                availableServices.Clear();
                System.Console.WriteLine(e.Message);
            }
            // The returned list is the same instance held in availableServices.
            return new KeyValuePair<OperationResult, List<Service>>(result, availableServices);
        }

        /// <summary>
        /// Quotes a nominal one-package shipment (weight 1, each dimension 1) between the two
        /// contacts and reports the IsExtendedArea flag of the "NACIONAL ECONÓMICO" service from
        /// that quote.
        /// </summary>
        public bool IsExtendedArea(Contact from, Contact to)
        {
            bool result = false;
            Shipment shipmentRequest = new Shipment
            {
                Subaccount = null,
                Sender = from,
                Recipient = to,
                Packages = new List<Package>() { new Package() { Weight = 1, Length = 1, Height = 1, Width = 1 } }
            };

            //Get Rates
            var availableServices = GetAvailableServices(shipmentRequest);

            // Several FedEx service types map to "NACIONAL ECONÓMICO", so more than one entry can
            // match; the last match decides, and with no match the result stays false.
            foreach (var item in availableServices.Value)
            {
                if (item.ServiceName == "NACIONAL ECONÓMICO")
                {
                    result = item.IsExtendedArea;
                }
            }

            return result;
        }

        #region private Methods
        /// <summary>
        /// Credentials and client details come from GlobalUtility based on sender and recipient;
        /// the shipment part is filled from the instance fields.
        /// </summary>
        private RateRequest CreateRateRequest(Shipment shipment)
        {
            RateRequest request = new RateRequest();
            request.WebAuthenticationDetail = GlobalUtility.GetWebAuthenticationDetailFedEx<WebAuthenticationDetail>(shipment.Sender, shipment.Recipient);
            request.ClientDetail = GlobalUtility.GetClientDetailFedEx<ClientDetail>(shipment.Sender, shipment.Recipient);
            request.TransactionDetail = new TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "***Rate Available Services Request using VC#***";
            request.Version = new VersionId();
            request.ReturnTransitAndCommit = true;
            // XmlSerializer leaves a value-type member out of the SOAP message unless its matching
            // *Specified flag is true, which is why each such value below is paired with one.
            request.ReturnTransitAndCommitSpecified = true;
            SetShipmentDetails(request);
            return request;
        }

        /// <summary>
        /// Builds RequestedShipment. Packaging type and preferred currency come from the first
        /// package only.
        /// </summary>
        private void SetShipmentDetails(RateRequest request)
        {
            request.RequestedShipment = new RequestedShipment();
            // Local time of the call is sent as the ship time.
            request.RequestedShipment.ShipTimestamp = DateTime.Now;
            request.RequestedShipment.ShipTimestampSpecified = true;
            request.RequestedShipment.DropoffType = DropoffType.REGULAR_PICKUP;
            request.RequestedShipment.DropoffTypeSpecified = true;
            // An empty package list makes First() throw here. Example: first package MaxWeight
            // 0.8, sender Country "Mexico", recipient Country "USA" gives FEDEX_PAK. The same
            // weight within one country, or MaxWeight 2 across countries, gives YOUR_PACKAGING.
            if (packages.First().MaxWeight <= 1 && from.Country != to.Country)
            {
                request.RequestedShipment.PackagingType = "FEDEX_PAK";
            }
            else
            {
                request.RequestedShipment.PackagingType = "YOUR_PACKAGING";
            }
            // The ISO currency of the first package's declared value is converted to FedEx's
            // currency code by GlobalUtility.
            request.RequestedShipment.PreferredCurrency = GlobalUtility.GetFedExCurrencyFromISOCurrency(this.packages[0].DeclaredValue.Currency);
            if (thirdPartyBrokerage)
            {
                // Adds only the BROKER_SELECT_OPTION special service; without third-party
                // brokerage no special services are requested.
                request.RequestedShipment.SpecialServicesRequested = new ShipmentSpecialServicesRequested { SpecialServiceTypes = new[] { "BROKER_SELECT_OPTION" } };
            }
            SetOrigin(request);
            SetDestination(request);
            SetPackageLineItems(request);
            // The count is sent as a string and equals the number of line items built above.
            request.RequestedShipment.PackageCount = Convert.ToString(this.packages.Count);
        }

        /// <summary>
        /// Country code is taken from CountryCode when it has non-blank text; otherwise it is
        /// looked up from the country name by GlobalUtility.
        /// </summary>
        private void SetOrigin(RateRequest request)
        {
            request.RequestedShipment.Shipper = new Party();
            request.RequestedShipment.Shipper.Address = new RateServiceWS.Address();
            request.RequestedShipment.Shipper.Address.PostalCode = this.from.ZipCode;
            request.RequestedShipment.Shipper.Address.City = this.from.City;
            if (string.IsNullOrWhiteSpace(this.from.CountryCode))
            {
                request.RequestedShipment.Shipper.Address.CountryCode = GlobalUtility.GetCountryCodeByCountryName(this.from.Country);
            }
            else
            {
                request.RequestedShipment.Shipper.Address.CountryCode = this.from.CountryCode;
            }
        }

        /// <summary>
        /// Mirrors SetOrigin for the recipient, with the same fallback from a blank CountryCode to
        /// a lookup by country name.
        /// </summary>
        private void SetDestination(RateRequest request)
        {
            request.RequestedShipment.Recipient = new Party();
            request.RequestedShipment.Recipient.Address = new RateServiceWS.Address();
            request.RequestedShipment.Recipient.Address.PostalCode = this.to.ZipCode;
            request.RequestedShipment.Recipient.Address.City = to.City;
            if (string.IsNullOrWhiteSpace(this.to.CountryCode))
            {
                request.RequestedShipment.Recipient.Address.CountryCode = GlobalUtility.GetCountryCodeByCountryName(this.to.Country);
            }
            else
            {
                request.RequestedShipment.Recipient.Address.CountryCode = this.to.CountryCode;
            }
        }

        /// <summary>
        /// One line item per package, numbered from 1 ("1", "2", …), each counted as a single
        /// package, weighed in kilograms and measured in centimetres, insured for its declared
        /// value.
        /// </summary>
        private void SetPackageLineItems(RateRequest request)
        {
            List<RequestedPackageLineItem> packageLineItems = new List<RequestedPackageLineItem>();
            for (int i = 0; i < this.packages.Count; i++)
            {
                RequestedPackageLineItem item = new RequestedPackageLineItem();
                item.SequenceNumber = Convert.ToString(i + 1);
                item.GroupPackageCount = "1";
                item.Weight = new Weight();
                item.Weight.Units = WeightUnits.KG;
                item.Weight.UnitsSpecified = true;
                item.Weight.Value = Convert.ToDecimal(this.packages[i].Weight);
                item.Weight.ValueSpecified = true;
                item.Dimensions = new Dimensions();
                item.Dimensions.Length = Convert.ToString(this.packages[i].Length);
                item.Dimensions.Width = Convert.ToString(this.packages[i].Width);
                item.Dimensions.Height = Convert.ToString(this.packages[i].Height);
                item.Dimensions.Units = LinearUnits.CM;
                item.Dimensions.UnitsSpecified = true;
                item.InsuredValue = new Money { Amount = Convert.ToDecimal(this.packages[i].DeclaredValue.Amount), Currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(this.packages[i].DeclaredValue.Currency), AmountSpecified = true };
                // Rate types NONE and LIST are requested. The reply may then carry more than one
                // rated detail per service, and ShowRateReply reads them by index 0 and 1.
                request.RequestedShipment.RateRequestTypes = new RateRequestType[2];
                request.RequestedShipment.RateRequestTypes[0] = RateRequestType.NONE;
                request.RequestedShipment.RateRequestTypes[1] = RateRequestType.LIST;
                packageLineItems.Add(item);
            }
            request.RequestedShipment.RequestedPackageLineItems = packageLineItems.ToArray();
        }

        private void SetCOD(RateRequest request)
        {

        }

        /// <summary>
        /// Turns each rate detail of the reply into a Service and appends it to availableServices;
        /// details with no rated shipment detail are skipped.
        /// </summary>
        private void ShowRateReply(RateReply reply)
        {
            if (reply == null)
            {
                return;
            }
            for (int i = 0; i < reply.RateReplyDetails.Length; i++)
            {
                RateReplyDetail rateDetail = reply.RateReplyDetails[i];
                if (rateDetail.RatedShipmentDetails.Length > 0)
                {
                    // j selects the rated detail used for the purchase price and currency; ii
                    // selects the one used for the carrier public price and the surcharge check.
                    int j = 0;
                    int ii = 1;

                    RatedShipmentDetail detail = rateDetail.RatedShipmentDetails[j];
                    // A missing first rated detail or rate detail ends the whole loop, not just
                    // this service; services already appended stay in the list.
                    if (detail == null)
                    {
                        return;
                    }
                    if (detail.ShipmentRateDetail == null)
                    {
                        return;
                    }

                    ShipmentRateDetail shipmentRateDetail = detail.ShipmentRateDetail;

                    Service service = new Service();
                    DAL.CtrlService CtrlService = new DAL.CtrlService();
                    if (rateDetail.ServiceType != null)
                    {
                        // Each FedEx service type is mapped to a local service fetched by its
                        // description. Four types share "NACIONAL ECONÓMICO". Any unlisted type
                        // reaches continue, which moves the for loop to the next rate detail
                        // without adding anything.
                        switch (rateDetail.ServiceType.ToString())
                        {
                            case "FEDEX_GROUND":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                break;
                            case "FEDEX_EXPRESS_SAVER":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                break;
                            case "FEDEX_2_DAY_AM":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                break;
                            case "FEDEX_2_DAY":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                break;
                            case "STANDARD_OVERNIGHT":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL EXPRÉS");
                                break;
                            case "PRIORITY_OVERNIGHT":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                                break;
                            case "FIRST_OVERNIGHT":
                                service = CtrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PLUS");
                                break;
                            case "FEDEX_INTERNATIONAL_PRIORITY_EXPRESS":
                                service = CtrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PLUS");
                                break;
                            case "FEDEX_INTERNATIONAL_PRIORITY":
                                service = CtrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                                break;
                            case "INTERNATIONAL_ECONOMY":
                                service = CtrlService.GetServicioByDescripcion("INTERNACIONAL ECONÓMICO");
                                break;
                            case "FEDEX_1_DAY_FREIGHT":
                                service = CtrlService.GetServicioByDescripcion("CARGA PESADA NACIONAL EXPRÉS");
                                break;
                            case "FEDEX_2_DAY_FREIGHT":
                                service = CtrlService.GetServicioByDescripcion("CARGA PESADA NACIONAL ECONÓMICO");
                                break;
                            case "INTERNATIONAL_PRIORITY_FREIGHT":
                                service = CtrlService.GetServicioByDescripcion("CARGA PESADA INTERNACIONAL EXPRÉS");
                                break;
                            case "INTERNATIONAL_ECONOMY_FREIGHT":
                                service = CtrlService.GetServicioByDescripcion("CARGA PESADA INTERNACIONAL ECONÓMICO");
                                break;
                            default:
                                continue;
                        }
                    }
                    // Without a delivery timestamp the estimate is fixed text. Otherwise the
                    // timestamp goes through GlobalUtility.AddWorkdays with 2 for the two economy
                    // services and 1 for all others. It is then formatted day first with a 12-hour
                    // clock and AM/PM marker.
                    if (rateDetail.DeliveryTimestampSpecified == false)
                    {
                        service.EstimatedDeliveryDate = "INFORMACIÓN NO DISPONIBLE";
                    }
                    else
                    {
                        //Terrestre economico
                        if (service.ServiceName == "NACIONAL ECONÓMICO" || service.ServiceName == "INTERNACIONAL ECONÓMICO")
                        {
                            service.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateDetail.DeliveryTimestamp, 2));
                        }
                        //Aereo expres
                        else if (service.ServiceName == "NACIONAL EXPRÉS" || service.ServiceName == "NACIONAL EXPRÉS PRIORITARIO" || service.ServiceName == "NACIONAL EXPRÉS PLUS")
                        {
                            service.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateDetail.DeliveryTimestamp, 1));
                        }
                        else
                        {
                            service.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(rateDetail.DeliveryTimestamp, 1));
                        }
                    }

                    // Overwrites the carrier fields on the Service returned by the lookup; the
                    // lookup result must carry a non-null Carrier.
                    service.Carrier.CarrierName = "FEDEX";
                    service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_FEDEX;
                    service.PurchasePrice = shipmentRateDetail.TotalNetCharge.Amount;
                    // The net charge of the first rated detail becomes the purchase price; a
                    // currency code of "NMP" is relabelled "MXN", and any other code is kept.
                    service.Currency = shipmentRateDetail.TotalNetCharge.Currency == "NMP" ? "MXN" : shipmentRateDetail.TotalNetCharge.Currency;
                    if (rateDetail.RatedShipmentDetails.Length > 1)
                    {
                        // Rounds through a two-decimal string: an amount of 123.456 becomes
                        // "123.46" and then 123.46. With only one rated detail the carrier public
                        // price keeps whatever the lookup supplied.
                        service.CarrierPublicPrice.Amount = Convert.ToDecimal(String.Format("{0:0.00}", rateDetail.RatedShipmentDetails[ii].ShipmentRateDetail.TotalNetCharge.Amount));
                    }
                    // An OUT_OF_DELIVERY_AREA or OUT_OF_PICKUP_AREA surcharge on the second rated
                    // detail sets IsExtendedArea, which is the flag IsExtendedArea() reads. The
                    // flag is only ever set to true here, never reset.
                    if (rateDetail.RatedShipmentDetails.Length > ii && rateDetail?.RatedShipmentDetails[ii]?.ShipmentRateDetail?.Surcharges != null)
                    {
                        foreach (var surcharge in rateDetail?.RatedShipmentDetails[ii]?.ShipmentRateDetail?.Surcharges)
                        {
                            if (surcharge.SurchargeType == SurchargeType.OUT_OF_DELIVERY_AREA || surcharge.SurchargeType == SurchargeType.OUT_OF_PICKUP_AREA)
                            {
                                service.IsExtendedArea = true;
                            }
                        }
                    }

                    // USD amounts are multiplied by 24 and relabelled MXN, e.g. a purchase price
                    // of 10.00 becomes 240.00. Purchase price, public price and carrier public
                    // price are all scaled.
                    if (service.Currency == "USD")
                    {
                        service.PurchasePrice = service.PurchasePrice * 24;
                        service.PublicPrice = service.PublicPrice * 24;
                        service.CarrierPublicPrice.Amount = service.CarrierPublicPrice.Amount * 24;
                        service.Currency = "MXN";
                    }

                    availableServices.Add(service);
                }
            }
        }

        /// <summary>
        /// Writes each notification to the console with a zero-based index and its severity, code,
        /// message and source.
        /// </summary>
        private void ShowNotifications(RateReply reply)
        {
            // A reply without notifications has nothing to show; its rates stand.
            if (reply.Notifications == null) return;
            Console.WriteLine("Notifications");
            for (int i = 0; i < reply.Notifications.Length; i++)
            {
                Notification notification = reply.Notifications[i];
                Console.WriteLine("Notification no. {0}", i);
                Console.WriteLine(" Severity: {0}", notification.Severity);
                Console.WriteLine(" Code: {0}", notification.Code);
                Console.WriteLine(" Message: {0}", notification.Message);
                Console.WriteLine(" Source: {0}", notification.Source);
            }
        }
        #endregion
    }
}
