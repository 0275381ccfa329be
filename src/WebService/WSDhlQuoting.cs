using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.DhlError;
using DrariLix.WebService.DhlRequest;
using DrariLix.WebService.DhlResponse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    /// <summary>
    /// Quotes rates through the courier's XML quote service. Each quote is sent twice: once with
    /// the account number for the contract price, once without it for the public price.
    /// </summary>
    public class WSDhlQuoting
    {
        /// <summary>
        /// Account Number para servicios de pruebas de DHL
        /// </summary>
        public string DHL_ACCOUNTNUMBER;

        /// <summary>
        /// SiteID para servicios de pruebas de DHL
        /// </summary>
        public string DHL_SITE_ID;

        /// <summary>
        /// Password para servicios de pruebas de DHL
        /// </summary>
        public string DHL_PASSWORD;

        private CtrlService ctrlService = new CtrlService();
        private DhlGenericRequest dhlGenericRequest = new DhlGenericRequest();

        /// <summary>
        /// Método constructor de la clase WSDhlQuoting con credenciales default de pruebas
        /// </summary>
        public WSDhlQuoting()
        {
            this.DHL_ACCOUNTNUMBER = "YOUR_DHL_ACCOUNT_NUMBER";
            this.DHL_SITE_ID = "YOUR_DHL_SITE_ID";
            this.DHL_PASSWORD = "YOUR_DHL_PASSWORD";
        }

        /// <summary>
        /// Método constructor de la clase WSDhlQuoting que acepta credenciales de la paquetería
        /// </summary>
        /// <param name="accountNumber">Account Number de la paquetería</param>
        /// <param name="siteId">SiteID de la paquetería</param>
        /// <param name="password">Password de la paquetería</param>
        public WSDhlQuoting(string accountNumber, string siteId, string password)
        {
            this.DHL_ACCOUNTNUMBER = accountNumber;
            this.DHL_SITE_ID = siteId;
            this.DHL_PASSWORD = password;
        }

        /// <summary>
        /// Método público de la clase WSDhlQuoting que regresa las tarifas de la paquetería de
        /// los diferentes servicios disponibles por origen/destino y peso/dimensiones
        /// </summary>
        /// <param name="shipment">Objeto de tipo Shipment que contiene datos: de origen/destino y Packages (con información de peso y volumen)</param>
        /// <returns>Lista de objetos de tipo Service con las tarifas de la paquetería</returns>
        public List<Service> GetAvailableServices(Shipment shipment)
        {
            List<Service> lstService = new List<Service>();

            // An empty list, never null, comes back for a null shipment or one with no packages.
            // GetDCTRequest reads Packages[0], so it needs at least one package.
            if (shipment == null || shipment.Packages.Count == 0) return lstService;

            // Any exception, including a missing MXN entry or a response with fewer rows, makes
            // the whole result empty rather than partial.
            try
            {
                // WS de cotización:
                // Aqui se envía el Id de cuenta para cotizar con contrato (API)
                DCTRequest dhlGetQuoteRequestWithAccount = GetDCTRequest(shipment, true);
                KeyValuePair<ErrorResponse, DCTResponse> responseWithAccount = dhlGenericRequest.PostXml<DCTResponse>(XmlUtility.ConvertObjectToXml<DCTRequest>(dhlGetQuoteRequestWithAccount), true);

                // The public quote is requested only when the contract quote succeeds, because
                // PurchasePrice below comes from the contract response.
                if (responseWithAccount.Key == null && responseWithAccount.Value != null)
                {
                    // WS de cotización:
                    // Aqui se cotiza sin enviar el Id de cuenta, se cotiza como el cliente, no como el contrato (cotizacontrato: Y)
                    DCTRequest dhlGetQuoteRequestWithoutAccount = GetDCTRequest(shipment, false);
                    KeyValuePair<ErrorResponse, DCTResponse> responseWithoutAccount = dhlGenericRequest.PostXml<DCTResponse>(XmlUtility.ConvertObjectToXml<DCTRequest>(dhlGetQuoteRequestWithoutAccount), true);

                    // The loop walks the public response. Row i of the contract response is read
                    // by the same index, so both responses must list products in the same order
                    // and count.
                    if (responseWithoutAccount.Key == null && responseWithoutAccount.Value != null && responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp != null)
                    {
                        for (int i = 0; i < responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp.Length; i++)
                        {
                            var service = new Service();

                            // Only the product codes below map to catalogue services. Any other
                            // code skips the row through continue, so it never reaches the list.
                            switch (responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].GlobalProductCode)
                            {
                                case "I":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PLUS");
                                    break;

                                case "O":
                                case "1":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                                    break;

                                case "N":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL EXPRÉS");
                                    break;

                                case "G":
                                    service = ctrlService.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                    break;

                                case "L":
                                case "T":
                                    service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS PRIORITARIO");
                                    break;

                                case "D":
                                case "P":
                                    service = ctrlService.GetServicioByDescripcion("INTERNACIONAL EXPRÉS");
                                    break;

                                default:
                                    continue;

                            }

                            // The index starts at 0, so with no MXN entry the first currency row
                            // is used. With several MXN rows, the last one wins.
                            int indexWhereCurrencyIsMXN = 0;
                            for (int j = 0; j < responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur.Length; j++)
                            {
                                // The second operand compares a length with itself, so only the
                                // currency code decides the match.
                                if (responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur[j].CurrencyCode == "MXN" &&
                                    responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur.Length == responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur.Length)
                                {
                                    indexWhereCurrencyIsMXN = j;
                                }
                            }

                            service.Carrier.CarrierName = "DHL";
                            service.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_DHL;
                            service.PublicPrice = responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur[indexWhereCurrencyIsMXN].TotalAmount;
                            // The MXN index found in the public response is reused on the contract
                            // response, so both must order their currency rows the same way.
                            service.PurchasePrice = responseWithAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur[indexWhereCurrencyIsMXN].TotalAmount;
                            service.CarrierPublicPrice.Amount = responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur[indexWhereCurrencyIsMXN].TotalAmount;
                            service.Currency = responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdSInAdCur[indexWhereCurrencyIsMXN].CurrencyCode;

                            // DeliveryTime is an XML duration such as "PT18H30M", which becomes
                            // 18:30 and is added to the delivery date.
                            TimeSpan deliveryTime = System.Xml.XmlConvert.ToTimeSpan(responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].DeliveryTime);
                            DateTime deliveryDate = responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].DeliveryDate + deliveryTime;

                            // Both branches add one workday, so every service gets the same
                            // estimate. For example, a Friday 18:30 delivery shows as Monday
                            // 06:30:00 PM, assuming AddWorkdays skips weekends.
                            if (service.ServiceName == "NACIONAL EXPRÉS PLUS" || service.ServiceName == "NACIONAL EXPRÉS PRIORITARIO" || service.ServiceName == "NACIONAL EXPRÉS")
                            {
                                service.EstimatedDeliveryDate = string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(deliveryDate, 1));
                            }
                            else
                            {
                                service.EstimatedDeliveryDate = string.Format("{0:dd/MM/yyyy hh:mm:ss tt}", GlobalUtility.AddWorkdays(deliveryDate, 1));
                            }

                            //RECARGO EXTRA POR ZONA EXTENDIDA DIRECCIÓN DE ENTREGA
                            IEnumerable<GetQuoteResponseBkgDetailsQtdShpQtdShpExChrg> specialServices = responseWithoutAccount.Value.GetQuoteResponse.BkgDetails.QtdShp[i].QtdShpExChrg.Where(p => p.SpecialServiceType == "OO");
                            // A flat 150 is added to all three prices once, however many "OO" rows
                            // there are, on top of whatever the carrier already totalled.
                            if (specialServices != null && specialServices.Count() > 0)
                            {
                                service.PublicPrice += 150;
                                service.PurchasePrice += 150;
                                service.CarrierPublicPrice.Amount += 150;
                                service.IsExtendedArea = true;
                            }

                            lstService.Add(service);
                        }
                    }
                }
            }
            catch (Exception)
            {
                lstService = new List<Service>();
            }

            return lstService;
        }

        /// <summary>
        /// Método que construye el objeto DhlRequest prefabricado para un shipping quote/rates
        /// </summary>
        /// <param name="shipment">Objeto del modelo "Shipment" // Este objeto ya debe contener: Origen/Destino y lista de Packages con pesos y dimensiones</param>
        /// <returns>Objeto de tipo DhlRequest prefabricado</returns>
        private DCTRequest GetDCTRequest(Shipment shipment, bool includeAccountNumber)
        {
            // Builds the quote request. It assumes Sender, Recipient and at least one package are
            // set.
            DCTRequest dctRequest = new DCTRequest();

            // The offset is hardcoded to -05:00 whatever the server's zone. The same fixed
            // reference string goes on every message.
            dctRequest.Request.ServiceHeader.MessageTime = string.Format("{0:yyyy-MM-dd}T{1:HH:mm:ss}-05:00", DateTime.Now, DateTime.Now);
            dctRequest.Request.ServiceHeader.MessageReference = "1234567890123456789012345678901";
            dctRequest.Request.ServiceHeader.SiteID = DHL_SITE_ID;
            dctRequest.Request.ServiceHeader.Password = DHL_PASSWORD;

            // When no country code is given, it is looked up from the country name.
            if (string.IsNullOrWhiteSpace(shipment.Sender.CountryCode))
            {
                dctRequest.From.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
            }
            else
            {
                dctRequest.From.CountryCode = shipment.Sender.CountryCode;
            }
            dctRequest.From.Postalcode = shipment.Sender.ZipCode;
            dctRequest.From.City = shipment.Sender.City;

            if (string.IsNullOrWhiteSpace(shipment.Recipient.CountryCode))
            {
                dctRequest.To.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
            }
            else
            {
                dctRequest.To.CountryCode = shipment.Recipient.CountryCode;
            }
            dctRequest.To.Postalcode = shipment.Recipient.ZipCode;
            dctRequest.To.City = shipment.Recipient.City;

            dctRequest.BkgDetails.PaymentCountryCode = "MX"; // Pais "MX" que paqueteria va cobrar, remitente siempre sera "MX"

            dctRequest.BkgDetails.Date = string.Format("{0:yyyy-MM-dd}", DateTime.Now); // Fecha en la que se hace la llamada, fecha de envio del paquete
            // The time reads as an XML duration. For example, 14:05 becomes "PT14H05M", sent with
            // a fixed "+01:00" offset.
            dctRequest.BkgDetails.ReadyTime = string.Format("PT{0:HH}H{1:mm}M", DateTime.Now, DateTime.Now); // Hora actual para recoleccion
            dctRequest.BkgDetails.ReadyTimeGMTOffset = "+01:00";
            dctRequest.BkgDetails.DimensionUnit = "CM";
            dctRequest.BkgDetails.WeightUnit = "KG";

            List<GetQuoteBkgDetailsPiece> lstGetQuoteBkgDetailsPiece = new List<GetQuoteBkgDetailsPiece>();

            // PieceID is 1-based, so three packages get IDs 1, 2 and 3. Package Length is sent as
            // Depth.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                GetQuoteBkgDetailsPiece getQuoteBkgDetailsPiece = new GetQuoteBkgDetailsPiece
                {
                    PieceID = i + 1, // Contador de uno en uno gracias a "i"
                    Weight = shipment.Packages[i].Weight, // Peso de paquete
                    Width = shipment.Packages[i].Width, // Ancho de paquete
                    Height = shipment.Packages[i].Height, // Alto de paquete
                    Depth = shipment.Packages[i].Length // Largo o Profundidad de paquete
                };
                lstGetQuoteBkgDetailsPiece.Add(getQuoteBkgDetailsPiece);
            }
            dctRequest.BkgDetails.Pieces = lstGetQuoteBkgDetailsPiece.ToArray();

            // The account number is what separates the contract quote from the public one. An
            // empty value gives the public price.
            if (includeAccountNumber)
            {
                // Aqui se envía el Id de cuenta para cotizar con contrato (API)
                dctRequest.BkgDetails.PaymentAccountNumber = DHL_ACCOUNTNUMBER;
            }
            else
            {
                // Aqui se cotiza sin enviar el Id de cuenta, se cotiza como el cliente, no como el contrato (cotizacontrato: Y)
                dctRequest.BkgDetails.PaymentAccountNumber = "";
            }

            // A shipment counts as dutiable when the summed declared value is above 0. The same
            // sum is sent as both insured and declared value.
            dctRequest.BkgDetails.IsDutiable = shipment.Packages.Sum(p => p.DeclaredValue.Amount) > 0 ? "Y" : "N";
            dctRequest.BkgDetails.NetworkTypeCode = "AL"; // Tipo de red con la que se realizara la entrega

            dctRequest.BkgDetails.InsuredValue = shipment.Packages.Sum(p => p.DeclaredValue.Amount);
            // Currency comes from the first package only, and the other packages' currencies are
            // ignored. A blank currency falls back to MXN.
            if (!string.IsNullOrWhiteSpace(shipment.Packages[0].DeclaredValue.Currency))
            {
                dctRequest.BkgDetails.InsuredCurrency = shipment.Packages[0].DeclaredValue.Currency;
            }
            else
            {
                dctRequest.BkgDetails.InsuredCurrency = "MXN";
            }

            dctRequest.Dutiable.DeclaredValue = shipment.Packages.Sum(p => p.DeclaredValue.Amount);
            if (!string.IsNullOrWhiteSpace(shipment.Packages[0].DeclaredValue.Currency))
            {
                dctRequest.Dutiable.DeclaredCurrency = shipment.Packages[0].DeclaredValue.Currency;
            }
            else
            {
                dctRequest.Dutiable.DeclaredCurrency = "MXN";
            }

            return dctRequest;
        }
    }
}
