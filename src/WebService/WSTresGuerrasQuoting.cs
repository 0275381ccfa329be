/*
 * Quotes a domestic shipment through the carrier's REST API and returns the quote as at most one
 * Service entry. GetAvailableServices posts the shipment in mode "S" to the ApiCotizacion action.
 * It then loads the "NACIONAL ECONÓMICO" service record through CtrlService and fills in the
 * carrier, prices, currency and estimated delivery date from the quote. An empty list means either
 * the shipment was skipped before any request or the quote failed.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.TresGuerras.Request;
using DrariLix.WebService.TresGuerras.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrariLix.WebService
{
    public class WSTresGuerrasQuoting
    {
        #region Methods

        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> lstServices = new List<Service>();

            // A null shipment, a shipment with no packages and an international shipment all get
            // an empty list, and no request is sent.
            if (shipment == null || shipment.Packages.Count == 0 || shipment.IsInternationalShipment)
            {
                return lstServices;
            }

            TresGuerrasModelRequest requestData = new TresGuerrasModelRequest(shipment, "S");
            WSRest restBuilder = new WSRest();            

            // Uses the same Basic authentication as the new-shipment call: the Base64 of the ASCII
            // "user:password" string. The interpolation only joins the two literals with a colon.
            var response = restBuilder.POST<TresGuerrasQuotingResponse, TresGuerrasModelRequest, TresGuerrasQuotingResponse>
                (
                    Properties.Settings.Default.TresGuerras_Url,
                        "?action=ApiCotizacion",
                    requestData,
                    isBasicAuthentication: true,
                    authenticationScheme: "Basic",
                    accessTokenParameter: System.Convert.ToBase64String
                    (
                        System.Text.Encoding.ASCII.GetBytes($"{"<TRESGUERRAS_USER>"}:{"<TRESGUERRAS_PASSWORD>"}")
                    )
                );

            if (response.Key.IsSuccessful && response.Value != null && string.IsNullOrEmpty(response.Value.error))
            {
                TresGuerrasQuotingResponse quotingResponse = response.Value;
                CtrlService ctrlService = new CtrlService();
                Service service = new Service();

                service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");

                // Transit defaults to 5 workdays. When dias_transito is present, two days are
                // added to it, so 3 becomes 5 and 4 becomes 6.
                int days = 5;

                if ((quotingResponse.dias_transito != null))
                {
                    days = (int)(quotingResponse.dias_transito + 2);
                }

                DateTime estimatedDelivery;

                // The delivery date counts workdays forward from GetServerDateTime, using
                // GlobalUtility.AddWorkdays.
                estimatedDelivery = GlobalUtility.AddWorkdays(GlobalUtility.GetServerDateTime(), days);
                service.Carrier.CarrierName = "TRES GUERRAS";
                service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_TRESGUERRAS;
                // The public price is the quoted total marked up by 20 percent, so a total of 1000
                // gives 1200. The purchase price keeps the raw total.
                service.PublicPrice = System.Convert.ToDecimal(quotingResponse.total) * 1.2M;
                service.PurchasePrice = System.Convert.ToDecimal(quotingResponse.total);
                service.CarrierPublicPrice.Amount = service.PublicPrice;
                service.Currency = "MXN";
                // Formats the date as day/month/year with a 12-hour clock and an AM/PM designator.
                // The designator's text depends on the current culture.
                service.EstimatedDeliveryDate = estimatedDelivery.ToString("dd/MM/yyyy hh:mm:ss tt");
                
                int index = lstServices.FindIndex(s => s.ServiceId == service.ServiceId);

                if (index >= 0)
                {
                    lstServices.ElementAt(index).CarrierPublicPrice.Amount += service.CarrierPublicPrice.Amount;
                    lstServices.ElementAt(index).PublicPrice = service.PublicPrice;
                    lstServices.ElementAt(index).PurchasePrice = service.PurchasePrice;
                }
                else
                {
                    lstServices.Add(service);
                }
            }

            return lstServices;
        }

        #endregion
    }
}
