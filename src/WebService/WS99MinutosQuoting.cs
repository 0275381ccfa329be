/*
 * Quotes a domestic shipment against an external REST rates endpoint and turns each returned rate
 * into a Service from the local catalog. GetAvailableServices sends one rate request per package.
 * It maps each rate's delivery type code to a catalog service, looked up by description through
 * CtrlService, and then applies a markup and an estimated delivery date. Rates for the same
 * service across packages are folded into one entry, so the list holds at most one Service per
 * ServiceId. A null shipment, one without packages, or an international one yields an empty list
 * without any request.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService._99minutos.Request;
using DrariLix.WebService._99minutos.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    public class WS99MinutosQuoting
    {
        /// <summary>
        /// Looks up catalog services by description for each rate that has a known delivery type
        /// code.
        /// </summary>
        private CtrlService ctrlService = new CtrlService();

        /// <summary>
        /// Cotiza el envio y obtiene el listado de cotizaciones de los diferentes proveedores.
        /// </summary>
        /// <param name="shipment">Objeto con la informacion del envio.</param>
        /// <returns></returns>
        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> services = new List<Service>();

            // The null check comes first so that a null shipment returns the empty list instead of
            // throwing on Packages.
            if (shipment == null || shipment.Packages.Count == 0 || shipment.IsInternationalShipment)
                return services;
            else
            {
                for (int i = 0; i < shipment.Packages.Count; i++)
                {
                    // Each package is quoted separately, with its weight multiplied by 1000 (2.5
                    // becomes 2500) and its dimensions converted to double. Origin and destination
                    // carry only the zip codes, with the country fixed to "MEX".
                    _99MinutosOrderRequest costPackage = new _99MinutosOrderRequest()
                    {
                        weight = Convert.ToDouble(shipment.Packages[i].Weight * 1000),
                        width = Convert.ToDouble(shipment.Packages[i].Width),
                        depth = Convert.ToDouble(shipment.Packages[i].Length),
                        height = Convert.ToDouble(shipment.Packages[i].Height),
                        origin = new Origin()
                        {
                            codePostal = shipment.Sender.ZipCode,
                            country = "MEX"
                        },
                        destination = new Destination()
                        {
                            codePostal = shipment.Recipient.ZipCode,
                            country = "MEX"
                        }
                    };
                    WSRest requestJson = new WSRest();
                    // Posts to the "shipping/rates" path under the configured base URL with bearer
                    // authorization. Key carries the success flag and, on failure, the error
                    // object; Value holds the parsed quote response.
                    var cotizacionResult = requestJson.POST<_99MinutosQuotingResponse, _99MinutosOrderRequest, _99ErrorResponse>(Properties.Settings.Default.Minutos99_Url, "shipping/rates", costPackage, true, "Bearer", "YOUR_99MINUTOS_API_KEY", show_message: true);
                    if (cotizacionResult.Key.IsSuccessful)
                    {
                        foreach (var message in cotizacionResult.Value.message)
                        {
                            Service service = new Service();
                            DateTime fechaEntrega = DateTime.Now;

                            // The delivery type code picks the catalog service and the delivery
                            // estimate: code 1 gives six hours from now, code 2 gives two workdays
                            // through GlobalUtility.AddWorkdays, and code 3 gives three hours. Any
                            // other code hits continue, which skips that rate and moves to the
                            // next message.
                            switch (message.deliveryType.code)
                            {
                                case 1:
                                    if (!shipment.IsInternationalShipment)
                                        service=ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PLUS");
                                    else
                                        service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PLUS");
                                    fechaEntrega = DateTime.Now.AddHours(6);
                                    break;

                                case 2:
                                    if (!shipment.IsInternationalShipment)
                                        service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS");
                                    else
                                        service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS");
                                    fechaEntrega = GlobalUtility.AddWorkdays(DateTime.Now, 2);
                                    break;

                                case 3:
                                    if (!shipment.IsInternationalShipment)
                                        service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                                    else
                                        service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                                    fechaEntrega = DateTime.Now.AddHours(3);
                                    break;

                                default:
                                    continue;
                            }

                            service.Carrier.CarrierName = "PROVEEDOR NACIONAL";
                            service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_99MINUTOS;
                            // Worked example: a cost of 100 gives a PurchasePrice of 116 (×1.16),
                            // and PublicPrice and CarrierPublicPrice.Amount both become 139.20
                            // (×1.20).
                            service.PurchasePrice = Convert.ToDecimal(message.cost) *(Convert.ToDecimal(1.16));
                            var porcentajeGanancia = new Decimal(1.20);
                            service.PublicPrice = service.PurchasePrice * porcentajeGanancia;
                            service.CarrierPublicPrice.Amount = service.PublicPrice;
                            service.Currency = message.currency;
                            // Uses a 12-hour clock with an AM/PM designator, formatted with the
                            // current culture.
                            service.EstimatedDeliveryDate = fechaEntrega.ToString("dd/MM/yyyy hh:mm:ss tt");
                            service.Zone = message.deliveryType.description;
                            service.Unit = message.packageSize;

                            // When an earlier package already produced this ServiceId, its
                            // CarrierPublicPrice.Amount accumulates the new amount, while
                            // PublicPrice and PurchasePrice take this package's values. For
                            // example, rates of 139.20 and then 174.00 leave a carrier amount of
                            // 313.20 but a public price of 174.00.
                            int index = services.FindIndex(s => s.ServiceId == service.ServiceId);
                            if (index >= 0)
                            {
                                services.ElementAt(index).CarrierPublicPrice.Amount += service.CarrierPublicPrice.Amount;
                                services.ElementAt(index).PublicPrice = service.PublicPrice;
                                services.ElementAt(index).PurchasePrice = service.PurchasePrice;
                            }
                            else
                                services.Add(service);
                        }
                    }
                    else if (cotizacionResult.Key.Object != null)
                        Console.WriteLine(((_99ErrorResponse)cotizacionResult.Key.Object).message);
                }

                // A package whose quote fails is only reported on the console, so the list can
                // reflect some packages and not others.
                return services;
            }
        }
    }
}
