using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Properties;
using DrariLix.WebService.Sendex.Request;
using DrariLix.WebService.Sendex.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    /// <summary>
    /// Quotes a shipment on the Sendex web service (same platform as AMPM: Cotizador/CotizaCliente,
    /// Basic authentication with the Sendex user and password). All packages go in one request, so
    /// the prices returned are for the whole shipment.
    /// </summary>
    public class WSSendExQuoting
    {
        private CtrlService ctrlService = new CtrlService();

        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> services = new List<Service>();
            // Null, package-less and international shipments get an empty list.
            if (shipment == null || shipment.Packages.Count == 0 || shipment.IsInternationalShipment)
                return services;

            try
            {
                // The guide request builder gives the same measures the guide will be documented
                // with (sides under 10 cm raised to 10, volumetric weight when heavier).
                Documentacion request = new Documentacion(shipment, 0, string.Empty);
                request.Detalle = shipment.Packages.Select((p, i) => new Documentacion(shipment, i, string.Empty).Detalle[0]).ToArray();
                request.Opciones.TipoServicio = string.Empty;
                request.Opciones.TipoCobro = string.Empty;

                decimal declaredValue = shipment.Packages.Sum(p => p.DeclaredValue.Amount);
                request.Servicios = new List<ServicioAdicional>();
                if (declaredValue > 0)
                    request.Servicios.Add(new ServicioAdicional { Servicio = "SEG", Valor = declaredValue });

                WSRest rest = new WSRest();
                var results = rest.POST<List<SendexQuotingResponse>, Documentacion, List<SendexErrorResponse>>(Settings.Default.Sendex_Url, "Cotizador/CotizaCliente", request, true, "Basic", GetBasicAuthorization(), true, null, false);

                if (results.Key.IsSuccessful && results.Value != null)
                {
                    foreach (SendexQuotingResponse quote in results.Value)
                    {
                        // Service type 3 (regular) is documented as service 13 and type 4
                        // (diferido) as service 10, the same pairs the guide request uses.
                        int serviceId;
                        if (quote.tipoServicioId == _ConstSistema.SENDEX_REGULAR_SERVICE)
                            serviceId = 13;
                        else if (quote.tipoServicioId == _ConstSistema.SENDEX_DIFERIDO_SERVICE)
                            serviceId = 10;
                        else
                            continue;

                        Service service = ctrlService.GetServicioByIdServicio(serviceId);
                        service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_SENDA_EX;
                        service.Carrier.CarrierName = _ConstSistema.STRING_PROVEEDOR_SENDA_EX;
                        service.PurchasePrice = Convert.ToDecimal(quote.total);
                        service.PublicPrice = Convert.ToDecimal(quote.total);
                        service.CarrierPublicPrice.Amount = Convert.ToDecimal(quote.total);
                        service.Currency = quote.moneda;
                        service.EstimatedDeliveryDate = quote.fCompromisoEntrega.ToString("dd/MM/yyyy hh:mm:ss tt");

                        if (!services.Any(s => s.ServiceId == service.ServiceId))
                            services.Add(service);
                    }
                }
                else if (results.Key.Object is List<SendexErrorResponse> errors)
                {
                    foreach (SendexErrorResponse error in errors)
                        Console.WriteLine(error.msg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return services;
        }

        /// <summary>
        /// Base64 of "user:password" for the Basic scheme.
        /// </summary>
        internal static string GetBasicAuthorization()
        {
            return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(_ConstSistema.SENDEX_SP_USERNAME_PROD + ":" + _ConstSistema.SENDEX_SP_PASSWORD_PROD));
        }
    }
}
