/*
 * Asks the Paquetexpress quoter for prices on a domestic shipment and turns the answer into a list
 * of Service entries. GetAvailableServices sends one request without a login call, using fixed
 * quoter credentials. The request holds the origin and destination zip codes, the total declared
 * value and one line per package. Only quotes of type ST are kept, each mapped to a stored service
 * looked up by description, priced with a markup and given an estimated delivery date; repeated
 * matches are merged into one entry. Any failure yields whatever list was built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.Models;
using DrariLix.WebService.Paquetexpress.RequestResponse;
using Utilities = DrariLix.Utilities;
using Shipment = DrariLix.Models.Shipment;

namespace DrariLix.WebService
{
    public class WSPaquetexpressQuotation
    {
        /// <summary>
        /// Supplies the stored service that each kept quote is mapped onto.
        /// </summary>
        DAL.CtrlService ctrlService = new DAL.CtrlService();
        Carrier carrier = new Carrier() { CarrierId = (int)Common.Enums.CarrierID.PAQUETEXPRESS, CarrierName = "PAQUETEXPRESS" };

        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> servicesList = new List<Service>();

            // Null shipments, shipments with no packages and international shipments get an empty
            // list without any request.
            if (shipment == null || shipment.Packages.Count == 0 || shipment.IsInternationalShipment)
            {
                return servicesList;
            }
            PaquetexpressGeneralRequestResponse request = new PaquetexpressGeneralRequestResponse();
            request.header.security = new Security() { user = "YOUR_PAQUETEXPRESS_USER", password = "YOUR_QUOTER_PASSWORD", type = "1", token = "YOUR_QUOTER_TOKEN" };
            request.header.device = new Device() { appName = "Customer", type = "Web", ip = "", idDevice = "" };

            request.header.target = new Target() { module = "QUOTER", version = "1.0", service = "quoter", uri = "quotes", @event = "R" };
            request.header.output = "JSON";

            Data data = new Data();
            // Origin and destination each send only a zip code and StreetLine2 as colony name.
            data.clientAddrOrig.zipCode = shipment.Sender.ZipCode;
            data.clientAddrOrig.colonyName = shipment.Sender.StreetLine2;

            data.clientAddrDest.zipCode = shipment.Recipient.ZipCode;
            data.clientAddrDest.colonyName = shipment.Recipient.StreetLine2;

            data.services.dlvyType = "1";
            data.services.ackType = "N";
            data.services.totlDeclVlue = Convert.ToDouble(shipment.Packages.Sum(p => p.DeclaredValue.Amount));
            data.services.invType = "N";
            data.services.radType = "1";

            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                Paquetexpress.RequestResponse.Shipment shipmentPaquetexpress = new Paquetexpress.RequestResponse.Shipment();
                shipmentPaquetexpress.sequence = i;
                shipmentPaquetexpress.quantity = 1;
                shipmentPaquetexpress.shpCode = "2";
                // A weight under 1 becomes 1; otherwise Convert.ToInt32 rounds to the nearest
                // integer with halves to even, e.g. 2.5 gives 2 and 3.5 gives 4.
                shipmentPaquetexpress.weight = shipment.Packages[i].Weight < 1 ? 1 : Convert.ToInt32(shipment.Packages[i].Weight);
                // The same fixed 50 by 10 by 10 box is used as in the guide request when
                // VolumetricWeight is under 1.
                shipmentPaquetexpress.longShip = shipment.Packages[i].VolumetricWeight < 1 ? 50 : Convert.ToInt32(shipment.Packages[i].Length);
                shipmentPaquetexpress.widthShip = shipment.Packages[i].VolumetricWeight < 1 ? 10 : Convert.ToInt32(shipment.Packages[i].Width);
                shipmentPaquetexpress.highShip = shipment.Packages[i].VolumetricWeight < 1 ? 10 : Convert.ToInt32(shipment.Packages[i].Height);
                data.shipmentDetail.shipments.Add(shipmentPaquetexpress);
            }

            data.quoteServices = new List<string>() { "ALL" };
            request.body.request.data = data;
            try
            {
                WSRest wSRest = new WSRest();
                var response = wSRest.POST<PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse>(Properties.Settings.Default.PaquetexpressQuote_Url, "getQuotation", request);
                if (response.Key.IsSuccessful && response.Value.body.response.success)
                {
                    foreach (var quote in response.Value.body.response.data.quotations)
                    {
                        Service service = new Service();
                        DateTime currentDateTime = DateTime.Now;
                        // Quotes of any other service type are ignored.
                        if (quote.serviceType == "ST")
                        {
                            service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                            // The estimate is two workdays after the carrier's promiseDate,
                            // formatted with a 12-hour clock.
                            currentDateTime = Convert.ToDateTime(quote.promiseDate);
                            service.Carrier.CarrierName = "PAQUETEXPRESS";
                            service.Carrier.CarrierId = (int)Common.Enums.CarrierID.PAQUETEXPRESS;
                            // Public price is the carrier total times 1.64 rounded up, e.g. 100.2
                            // gives 164.328 and then 165; the purchase price keeps the raw total.
                            service.PublicPrice = Convert.ToDecimal(Math.Ceiling(quote.amount.totalAmnt * 1.64));
                            service.PurchasePrice = Convert.ToDecimal(quote.amount.totalAmnt);
                            service.CarrierPublicPrice.Amount = service.PublicPrice;
                            service.Currency = "MXN";
                            service.EstimatedDeliveryDate = Utilities.GlobalUtility.AddWorkdays(currentDateTime, 2).ToString("dd/MM/yyyy hh:mm:ss tt");

                            // When a service with the same ServiceId is already listed, its
                            // CarrierPublicPrice amount grows by the new price, while PublicPrice
                            // and PurchasePrice are overwritten by the latest quote.
                            var serviceAdded_last = servicesList.FindIndex(s => s.ServiceId == service.ServiceId);
                            if (serviceAdded_last >= 0)
                            {
                                servicesList.ElementAt(serviceAdded_last).CarrierPublicPrice.Amount += service.CarrierPublicPrice.Amount;
                                servicesList.ElementAt(serviceAdded_last).PublicPrice = service.PublicPrice;
                                servicesList.ElementAt(serviceAdded_last).PurchasePrice = service.PurchasePrice;
                            }
                            else
                            {
                                servicesList.Add(service);
                            }

                        }

                    }
                }
                else
                {
                    // A rejected quote is logged and the method returns the still-empty list.
                    Console.WriteLine(response.Value?.body?.response?.messages);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return servicesList;
        }

    }
}
