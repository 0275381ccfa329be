/*
 * Prices a domestic shipment by sending one quote request per package to the quoting service set
 * in settings. Each returned quote of type ESTANDAR becomes a Service taken from the local catalog
 * through CtrlService. GetAvailableServices builds every request from the two postal codes plus
 * that package's weight, dimensions and declared value. Quotes that map to the same catalog
 * service are merged into a single list entry.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Properties;
using DrariLix.Utilities;
using DrariLix.WebService.Ampm.Request;
using DrariLix.WebService.Ampm.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    public class WSAmpmQuoting
    {
        private CtrlService ctrlService = new CtrlService();

        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> services = new List<Service>();
            // A null shipment, a shipment with no packages or an international shipment gives an
            // empty list, and no request is sent.
            if (shipment == null || shipment.Packages.Count == 0 || shipment.IsInternationalShipment)
                return services;

            for (int p = 0; p < shipment.Packages.Count; p++)
            {
                AmpmQuotingRequest Request = new AmpmQuotingRequest();
                //Cuenta
                Request.Cuenta = 1001096;
                //Opciones
                Request.Opciones.TipoEnvio = "P";
                Request.Opciones.TipoEntrega = "D";
                Request.Opciones.TipoServicio = "";
                Request.Opciones.TipoCobro = "";
                //Origen
                Request.Origen = new Origen()
                {
                    Domicilio = new DrariLix.WebService.Ampm.Request.Domicilio()
                    {
                        CodigoPostal = shipment.Sender.ZipCode
                    }
                };
                //Destino
                Request.Destino = new Destino()
                {
                    Domicilio = new DrariLix.WebService.Ampm.Request.Domicilio()
                    {
                        CodigoPostal = shipment.Recipient.ZipCode
                    }
                };
                //Detalles
                Detalle detalle = new Detalle();
                // Weight stays fractional, but the dimensions and declared value go through
                // Convert.ToInt32, which rounds halves to even: 10.5 becomes 10 and 11.5 becomes
                // 12.
                detalle.Dimensiones.Peso = Convert.ToDouble(shipment.Packages[p].Weight);
                detalle.Dimensiones.Ancho = Convert.ToInt32(shipment.Packages[p].Width);
                detalle.Dimensiones.Largo = Convert.ToInt32(shipment.Packages[p].Length);
                detalle.Dimensiones.Alto = Convert.ToInt32(shipment.Packages[p].Height);
                detalle.ValorDeclarado = Convert.ToInt32(shipment.Packages[p].DeclaredValue.Amount);
                Request.Detalle.Add(detalle);
                //Peticion
                WSRest myRestClient = new WSRest();
                // Each package costs one HTTP round trip. Key reports success and any error
                // object, and Value holds the parsed quotes.
                var results = myRestClient.POST<List<AmpmQuotingResponse>, AmpmQuotingRequest, AmpmQuotingResponse>(Properties.Settings.Default.Ampm_Url, "Cotizador/CotizaCliente", Request, true, "Basic", "YOUR_AMPM_BASIC_AUTHORIZATION", true, null, false);

                // When a package's call fails, its error object, if any, is written to the console
                // and that package adds nothing.
                if (results.Key.IsSuccessful)
                {
                    //Agregar servicios: obtener catálogo de servicios del Web Service
                    foreach (AmpmQuotingResponse quote in results.Value)
                    {
                        Service service = new Service();
                        // Only ESTANDAR quotes are used, and any other service type is ignored.
                        if (quote.tipoServicio == "ESTANDAR")
                        {
                            service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                            service.Carrier.CarrierName = "AMPM";
                            service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_AMPM;
                            // The public price is twice the quoted total and the purchase price is
                            // the total itself, so a total of 150.00 gives 300.00 and 150.00.
                            service.PublicPrice = Convert.ToDecimal(quote.total) * 2;
                            service.PurchasePrice = Convert.ToDecimal(quote.total);
                            service.CarrierPublicPrice.Amount = service.PublicPrice;
                            service.Currency = quote.moneda;
                            // The commitment date is moved five workdays later and stored as
                            // dd/MM/yyyy hh:mm:ss tt text. WSAmpmTracking later parses the first
                            // ten characters of this text.
                            service.EstimatedDeliveryDate = quote.fCompromisoEntrega.AddWorkdays(5).ToString("dd/MM/yyyy hh:mm:ss tt");
                            // Later packages can return the same catalog service again. The stored
                            // entry then adds the new carrier public price to its running total
                            // and takes the latest package's public and purchase prices.
                            int index = services.FindIndex((s) => s.ServiceId == service.ServiceId);
                            if (index >= 0)
                            {
                                services.ElementAt(index).CarrierPublicPrice.Amount += service.CarrierPublicPrice.Amount;
                                services.ElementAt(index).PublicPrice = service.PublicPrice;
                                services.ElementAt(index).PurchasePrice = service.PurchasePrice;
                            }
                            else
                            {
                                services.Add(service);
                            }
                        }
                    }
                }
                else if (results.Key.Object != null)
                {
                    Console.WriteLine(results.Key.Object);
                }
            }
            return services;
        }
    }
}
