/*
 * Quotes UPS services for a Shipment through the UPS rate SOAP client, with one call per service.
 * GetAvailableServices asks ObtenerTiempoDeEntregaByServicio for four fixed national service names
 * and keeps only results that have a nonzero id and price. Each call maps the name to a UPS
 * service code and builds a rate request with shipper, ship-from, ship-to, packages, totals and a
 * pickup date. It sends the request, looks up the matching local Service record through
 * CtrlService, and fills in the carrier, prices, currency and an estimated delivery date. Failures
 * are only written to the console, and the Service is returned as far as it was filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Web.Services.Protocols;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.RateUpsWS;
using DrariLix.Utilities;

namespace DrariLix.WebService
{
    public class WSUpsQuoting
    {
        /// <summary>
        /// Pounds per kilogram, 2.205; weights are multiplied by it and rounded up, so 3 kg becomes
        /// ceil(6.615) = 7 LBS.
        /// </summary>
        private static readonly decimal KG_TO_LB_FACTOR = 2205m / 1000m;  
        /// <summary>
        /// Centimetres per inch, 2.54; sides are divided by it and rounded up, so 30 cm becomes
        /// ceil(11.81) = 12 IN.
        /// </summary>
        private static readonly decimal CM_TO_IN_FACTOR = 254m / 100m;

        /// <summary>
        /// Metric units are sent unless the sender's CountryCode is exactly "US", which switches
        /// weights and sides to pounds and inches.
        /// </summary>
        private const string UNIT_KG = "KGS";
        private const string UNIT_CM = "CM";
        private const string UNIT_LB = "LBS";    
        private const string UNIT_IN = "IN";      
        private const string US_COUNTRY_CODE = "US";



        /// <summary>
        /// Makes four calls in sequence on the same Contact objects, so country codes filled in by
        /// the first call are already present for the other three.
        /// </summary>
        public List<Service> GetAvailableServices(Shipment shipment)
        {
            Contact cSender = shipment.Sender;
            Contact cRecipient = shipment.Recipient;
            List<Models.Package> cPackages = shipment.Packages;
            List<Service> services = new List<Service>();         


            // Each name must match a case of the serviceCode switch exactly, accents included, or
            // it is sent with an empty code.
            Service service = ObtenerTiempoDeEntregaByServicio(cSender, cRecipient, cPackages, "NACIONAL ECONÓMICO");
            if (service.ServiceId != 0 && service.PublicPrice != 0)
                services.Add(service);

            service = ObtenerTiempoDeEntregaByServicio(cSender, cRecipient, cPackages, "NACIONAL EXPRÉS");
            if(service.ServiceId != 0 && service.PublicPrice != 0)
                services.Add(service);

            service = ObtenerTiempoDeEntregaByServicio(cSender, cRecipient, cPackages, "NACIONAL EXPRÉS PRIORITARIO");
            if (service.ServiceId != 0 && service.PublicPrice != 0)
                services.Add(service);

            service = ObtenerTiempoDeEntregaByServicio(cSender, cRecipient, cPackages, "NACIONAL EXPRÉS PLUS");
            if (service.ServiceId != 0 && service.PublicPrice != 0)
                services.Add(service);


            return services;
        }

        /// <summary>
        /// Returns the local Service record for the UPS code derived from serviceDescription,
        /// priced and dated from the UPS reply; after a failure it returns the Service as it stood.
        /// </summary>
        public Service ObtenerTiempoDeEntregaByServicio(Contact sender, Contact recipient, List<Models.Package> packages, string serviceDescription)
        {
            Service service = new Service();
            bool isNational = false;
            // isNational is decided before blank country codes are filled in. It needs both
            // Country names to read exactly "MÉXICO (MX)" or both codes to already be "MX", so
            // blank codes with other names count as international even if the lookup later sets
            // both to MX.
            if ((sender.Country == "MÉXICO (MX)" && recipient.Country == "MÉXICO (MX)") || (sender.CountryCode == "MX" && recipient.CountryCode == "MX"))
                isNational = true;

            // A blank code is derived from the country name and written back into the caller's
            // Contact.
            if (string.IsNullOrWhiteSpace(sender.CountryCode))
            {
                sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(sender.Country);
            }

            if(string.IsNullOrWhiteSpace(recipient.CountryCode))
            {
                recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(recipient.Country);
            }

            try
            {
                // This sets TLS 1.2 for the whole process, not just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                RateService rtService = new RateService();

                RateRequest rtRateRequest = new RateRequest();

                RequestType requestRef = new RequestType();
                // Asking for transit time along with rates is what supplies the TimeInTransit data
                // read for the delivery date below.
                string[] requestOptionRef = {"Rate","ratetimeintransit" };
                requestRef.RequestOption = requestOptionRef;
                rtRateRequest.Request = requestRef;

                UPSSecurity upss = new UPSSecurity();
                UPSSecurityServiceAccessToken upssSvcAccessToken = new UPSSecurityServiceAccessToken();
                upssSvcAccessToken.AccessLicenseNumber = "UPS_ACCESS_LICENSE_NUMBER";
                upss.ServiceAccessToken = upssSvcAccessToken;

                UPSSecurityUsernameToken upssUsrNameToken = new UPSSecurityUsernameToken();
                upssUsrNameToken.Username = "UPS_USERNAME";
                upssUsrNameToken.Password = "UPS_PASSWORD";
                upss.UsernameToken = upssUsrNameToken;

                rtService.UPSSecurityValue = upss;

                ShipmentType rtRateRefShipment = new ShipmentType();

                ShipperType rtRateRefShipper = new ShipperType();
                rtRateRefShipper.ShipperNumber = "UPS_SHIPPER_NUMBER";
                AddressType rtRateRefAddressShipperType = new AddressType();
                // The same two street lines serve as the shipper and ship-from address, and the
                // sender's County is sent as the city.
                string[] shipperAddress = {
                        sender.StreetLine1,
                        sender.StreetLine2
                    };
                rtRateRefAddressShipperType.AddressLine = shipperAddress;
                rtRateRefAddressShipperType.City = sender.County;
                rtRateRefAddressShipperType.PostalCode = sender.ZipCode;
                rtRateRefAddressShipperType.StateProvinceCode = GlobalUtility.GetCodigoEstado(sender.ZipCode, sender.State, sender.CountryCode);
                rtRateRefAddressShipperType.CountryCode = sender.CountryCode;
                rtRateRefAddressShipperType.AddressLine = shipperAddress;
                rtRateRefShipper.Address = rtRateRefAddressShipperType;
                rtRateRefShipment.Shipper = rtRateRefShipper;

                ShipFromType rtRateSFromType = new ShipFromType();
                ShipAddressType rtRateSFromAddrType = new ShipAddressType();
                rtRateSFromAddrType.AddressLine = shipperAddress;
                rtRateSFromAddrType.City = sender.County;
                rtRateSFromAddrType.PostalCode = sender.ZipCode;
                rtRateSFromAddrType.StateProvinceCode = GlobalUtility.GetCodigoEstado(sender.ZipCode, sender.State, sender.CountryCode);
                rtRateSFromAddrType.CountryCode = sender.CountryCode;
                rtRateSFromType.Address = rtRateSFromAddrType;
                rtRateRefShipment.ShipFrom = rtRateSFromType;
                ShipToType rtRateSTo = new ShipToType();
                rtRateSTo.Name = "";
                ShipToAddressType rtSToAddType = new ShipToAddressType();
                string[] arrAdress = {
                            recipient.StreetLine1,
                            recipient.StreetLine2
                        };
                rtSToAddType.AddressLine = arrAdress;
                // The recipient city is the first WSGeoNames hit's StreetLine2 for this zip and
                // country, falling back to the recipient's own StreetLine2.
                List<Address> address = new WSGeoNames().GetLugarByCPAndPais(recipient.ZipCode, recipient.CountryCode);
                if (address.Count > 0)
                {
                    rtSToAddType.City = address[0].StreetLine2;
                }
                else
                {
                    rtSToAddType.City = recipient.StreetLine2;
                }
                   
                rtSToAddType.PostalCode = recipient.ZipCode;
                rtSToAddType.StateProvinceCode = GlobalUtility.GetCodigoEstado(recipient.ZipCode, recipient.State, recipient.CountryCode);
                rtSToAddType.CountryCode = recipient.CountryCode;
                // International shipments mark the destination residential; national ones leave
                // the indicator unset.
                if (!isNational)
                    rtSToAddType.ResidentialAddressIndicator = "true";

                rtRateSTo.Address = rtSToAddType;
                rtRateRefShipment.ShipTo = rtRateSTo;

                // Maps the four known names to codes 11, 65, 07 and 54; any other text leaves the
                // code empty.
                string serviceCode = "";
                switch (serviceDescription)
                {
                    case "NACIONAL ECONÓMICO":
                        serviceCode = "11";
                        break;
                    case "NACIONAL EXPRÉS":
                        serviceCode = "65";
                        break;
                    case "NACIONAL EXPRÉS PRIORITARIO":
                        serviceCode = "07";
                        break;
                    case "NACIONAL EXPRÉS PLUS":
                        serviceCode = "54";
                        break;
                    default:
                        break;
                }

                rtRateRefShipment.Service = new CodeDescriptionType { Code = serviceCode };

                List<PackageType> packageTypeList = new List<PackageType>();
                foreach (Models.Package item in packages)
                {
                    // A US sender converts each weight to whole pounds and each side to whole
                    // inches, rounding up; other senders send kilograms and centimetres unchanged.
                    // The packaging code is fixed, and a blank declared currency defaults to MXN.
                    PackageType package = new PackageType
                    {
                        PackageWeight = new PackageWeightType
                        {
                            Weight = (sender.CountryCode == US_COUNTRY_CODE) ? Convert.ToString(Math.Ceiling(item.Weight * KG_TO_LB_FACTOR)) : Convert.ToString(item.Weight),
                            UnitOfMeasurement = new CodeDescriptionType { Code = (sender.CountryCode == US_COUNTRY_CODE) ? UNIT_LB : UNIT_KG }
                        },
                        Dimensions = new DimensionsType
                        {
                            Length = (sender.CountryCode == US_COUNTRY_CODE) ? Convert.ToString(Math.Ceiling(item.Length / CM_TO_IN_FACTOR)) : Convert.ToString(item.Length),
                            Height = (sender.CountryCode == US_COUNTRY_CODE) ? Convert.ToString(Math.Ceiling(item.Height / CM_TO_IN_FACTOR)) : Convert.ToString(item.Height),
                            Width = (sender.CountryCode == US_COUNTRY_CODE) ? Convert.ToString(Math.Ceiling(item.Width / CM_TO_IN_FACTOR)) : Convert.ToString(item.Width),   
                            UnitOfMeasurement = new CodeDescriptionType { Code = (sender.CountryCode == US_COUNTRY_CODE) ? UNIT_IN : UNIT_CM }
                        },
                        PackagingType = new CodeDescriptionType { Code = "02" },
                        PackageServiceOptions = new PackageServiceOptionsType
                        {
                            DeclaredValue = new InsuredValueType
                            {
                                MonetaryValue = Convert.ToString(item.DeclaredValue.Amount),
                                CurrencyCode = string.IsNullOrWhiteSpace(item.DeclaredValue.Currency) ? "MXN" : item.DeclaredValue.Currency
                            }
                        }
                    };
                        
                    packageTypeList.Add(package);
                }

                rtRateRefShipment.Package = packageTypeList.ToArray();
                // The total weight sums MaxWeight, not Weight, so it can differ from the package
                // lines. For a US sender the sum is converted once and rounded up: 2 kg + 3 kg
                // gives ceil(11.025) = 12 LBS.
                rtRateRefShipment.ShipmentTotalWeight = new ShipmentWeightType
                {
                    Weight = (sender.CountryCode == US_COUNTRY_CODE) ? Convert.ToString(Math.Ceiling(packages.Sum(p => p.MaxWeight) * KG_TO_LB_FACTOR)) : packages.Sum(p => p.MaxWeight).ToString(),
                    UnitOfMeasurement = new CodeDescriptionType { Code = (sender.CountryCode == US_COUNTRY_CODE) ? UNIT_LB : UNIT_KG }
                };

                decimal totalDeclaredValue = packages.Sum(p => p.DeclaredValue.Amount);

                // A zero declared total is sent as "1". The currency comes from the first package
                // alone, so an empty package list throws here and ends in the general catch.
                rtRateRefShipment.InvoiceLineTotal = new InvoiceLineTotalType
                {
                    MonetaryValue = ((totalDeclaredValue == 0) ? "1" : totalDeclaredValue.ToString()),
                    CurrencyCode = string.IsNullOrWhiteSpace(packages[0].DeclaredValue.Currency) ? "MXN" : packages[0].DeclaredValue.Currency
                };
                rtRateRefShipment.TaxInformationIndicator = "Presence";

                // The pickup date is today's local date as yyyyMMdd, which anchors the transit
                // estimate.
                rtRateRefShipment.DeliveryTimeInformation = new TimeInTransitRequestType
                {
                    Pickup = new PickupType
                    {
                        Date = DateTime.Now.ToString("yyyyMMdd")
                    },
                    PackageBillType = "03"
                };

                rtRateRequest.Shipment = rtRateRefShipment;
                // A SOAP fault or transport failure here jumps to the catch blocks, and service
                // stays a fresh instance.
                RateResponse rtRateRefResp = rtService.ProcessRate(rtRateRequest);

                var service2 = new CtrlService();
                
                // Each rated shipment overwrites service, so only the last one's values survive;
                // the price comes from rs, but the currency and arrival date are always read from
                // the first entry.
                foreach (RatedShipmentType rs in rtRateRefResp.RatedShipment)
                {
                    // Switches on the code that was sent, not on anything in rs, and each code
                    // resolves to the INTERNACIONAL or NACIONAL record by isNational; cases 70 and
                    // 08 cannot arise from the codes set above.
                    switch (rtRateRefShipment.Service.Code)
                    {
                        case "70":
                            if(!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL ECONÓMICO");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                            break;
                        case "11":
                            if (!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL ECONÓMICO");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                            break;
                        case "65":
                            if (!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL EXPRÉS");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL EXPRÉS");
                            break;
                        case "07":
                            
                            if (!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                            
                            break;
                        case "08":
                            
                            if (!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                            
                            break;
                        case "54":
                            
                            if (!isNational)
                                service = service2.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PLUS");
                            else
                                service = service2.GetServicioByDescripcion("NACIONAL EXPRÉS PLUS");
                            
                            break;
                        default:
                            break;
                    }

                    // Carrier name and id are set on the record returned by the lookup.
                    service.Carrier.CarrierName = "UPS";
                    service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_UPS;                    

                    // A USD first entry is multiplied by a fixed 24 and relabelled MXN in the
                    // response object, so a second pass reads MXN and applies 1.
                    decimal exchangeRate = 1;
                    if (rtRateRefResp.RatedShipment[0].TotalCharges.CurrencyCode == "USD")
                    {
                        exchangeRate = 24;
                        rtRateRefResp.RatedShipment[0].TotalCharges.CurrencyCode = "MXN";
                    }

                    // Prefers the total with taxes and falls back to transportation charges; with
                    // neither present it stays 0, and GetAvailableServices then drops the service.
                    decimal totalCost = 0;
                    if (rs.TotalChargesWithTaxes != null)
                        totalCost = Convert.ToDecimal(rs.TotalChargesWithTaxes.MonetaryValue);
                    else if (rs.TransportationCharges != null)
                        totalCost = Convert.ToDecimal(rs.TransportationCharges.MonetaryValue);

                    // A 500 USD total gives PublicPrice 12000 and PurchasePrice 0.8 × 500 × 24 =
                    // 9600.
                    service.PublicPrice = totalCost * exchangeRate;
                    service.PurchasePrice = (totalCost * 0.8m) * exchangeRate;
                    service.CarrierPublicPrice.Amount = service.PublicPrice;
                    service.Currency = rtRateRefResp.RatedShipment[0].TotalCharges.CurrencyCode;

                    // The first summary's arrival date and time are joined and must parse exactly
                    // as "yyyyMMdd HHmmss", or the general catch takes over.
                    string date = string.Format("{0} {1}", rtRateRefResp.RatedShipment[0].TimeInTransit.ServiceSummary[0].EstimatedArrival.Arrival.Date, rtRateRefResp.RatedShipment[0].TimeInTransit.ServiceSummary[0].EstimatedArrival.Arrival.Time);
                    // Two workdays are added to the UPS arrival, and the result is written
                    // day-first with a 12-hour clock and an AM/PM marker.
                    service.EstimatedDeliveryDate = GlobalUtility.AddWorkdays(DateTime.ParseExact(date, "yyyyMMdd HHmmss", CultureInfo.InvariantCulture), 2).ToString("dd/MM/yyyy hh:mm:ss tt");

                }
            }

            catch (SoapException e)
            {
                // Errors reach only the console; callers get no signal beyond an unpriced or
                // partly filled Service.
                Console.WriteLine("SoapException Message= " + e.Message);
            }
            catch (CommunicationException e)
            {
                Console.WriteLine("CommunicationException= " + e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Generaal Exception= " + e.Message);
            }
            // Returned even after a failure, because GetAvailableServices filters results by
            // ServiceId and PublicPrice.
            return service;
        }


    }
}
