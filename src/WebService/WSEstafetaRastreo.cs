/*
 * Queries the carrier's tracking SOAP service for one waybill and turns the reply into the
 * program's own models. GetObjetoRastreoDeProveedor is the only method that calls the service, and
 * it returns null on any failure. The other public methods each call it once and read different
 * parts of the returned TrackingData: a status string, a pickup flag, and a Package filled with
 * measured size, customer details and pickup state. Track loads the stored shipment and adds a
 * delivery estimate from the quoting service, a status code and the event history to the package.
 * It then appends the package to that shipment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrariLix.DAL;
using DrariLix.EstafetaRastreoWS;
using DrariLix.Models;
using DrariLix.Utilities;

namespace DrariLix.WebService
{
    /// <summary>
    /// Holds no state other than the shipment data-access object, and each tracking call builds its
    /// own SOAP client.
    /// </summary>
    public class WSEstafetaRastreo
    {
        private const string SUSCRIPTOR_TEST = "<TEST_SUBSCRIBER_ID>";
        private const string USUARIO_TEST = "<TEST_USER>";
        private const string CONTRASENIA_TEST = "<TEST_PASSWORD>";

        /// <summary>
        /// These production subscriber, user and password values are sent with every tracking query
        /// below.
        /// </summary>
        private const string SUSCRIPTOR_PROD = "<SUBSCRIBER_ID>";
        private const string USUARIO_PROD = "<USER>";
        private const string CONTRASENIA_PROD = "<PASSWORD>";

        /// <summary>
        /// Only Track uses this, to load the stored shipment by its id.
        /// </summary>
        private CtrlShipment ctrlEnvio = new CtrlShipment();

        /// <summary>
        /// Returns the first TrackingData for the number, or null if the service reports an error
        /// with no results or if anything throws. Errors are only written to the console and are
        /// not rethrown.
        /// </summary>
        public TrackingData GetObjetoRastreoDeProveedor(string numeroDeGuia)
        {
            TrackingData trackingDataProveedor = null;

            try
            {
                // Add tls1.2 to the Security Protocol
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // A new client is created on every call, so each lookup is a separate round trip
                // to the service.
                ServiceSoapClient queryClient = new ServiceSoapClient();
                SearchType search = new SearchType();
                //L = Tipo de búsqueda por número de guía
                search.type = "L";
                search.waybillList = new WaybillList();
                //R = Número de Rastreo/Guía correspondiente a preimpresos de guías y etiquetas.
                //G = Número de Guía/tracking correspondiente a etiquetas e impresiones en la API.

                if (numeroDeGuia.Length > 20)
                    search.waybillList.waybillType = "G"; //Un número largo se trata como número de guía
                else
                    search.waybillList.waybillType = "R"; //Un número corto se trata como número de rastreo.

                // Only this one number is queried, so the first tracking entry in the reply
                // belongs to it.
                search.waybillList.waybills = new ArrayOfString { numeroDeGuia };

                // Every optional section is requested, including dimensions, customer info and
                // full history, because the other methods read dimensions, customerInfo,
                // pickupData, deliveryData and history from this single reply.
                SearchConfiguration config = new SearchConfiguration();
                config.includeDimensions = true;
                config.includeWaybillReplaceData = true;
                config.includeReturnDocumentData = true;
                config.includeMultipleServiceData = true;
                config.includeInternationalData = true;
                config.includeSignature = true;
                config.includeCustomerInfo = true;
                config.historyConfiguration = new HistoryConfiguration();
                config.historyConfiguration.includeHistory = true;
                config.historyConfiguration.historyType = "ALL";
                config.filterType = new Filter();
                config.filterType.filterInformation = false;

                QueryResult queryResult = queryClient.ExecuteQuery(
                    SUSCRIPTOR_PROD,
                    USUARIO_PROD, CONTRASENIA_PROD,
                    search,
                    config
                );
                // Failure is reported only when the code is not "0" and the list is also empty.
                // With code "0" and an empty list, First throws and the catch yields null. With
                // any code and at least one entry, the first entry is used.
                if (!queryResult.errorCode.Equals("0") && queryResult.trackingData.Count() == 0)
                {
                    Console.Write(queryResult.errorCodeDescriptionSPA);
                }
                else
                {
                    trackingDataProveedor = queryResult.trackingData.First();
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return trackingDataProveedor;
        }

        /// <summary>
        /// Returns an empty string when there is no data or no history. Returns "ENTREGADO" when a
        /// receiver name is recorded. Otherwise returns the last history entry's Spanish
        /// description in upper case, with trailing spaces removed.
        /// </summary>
        public string GetSituacionGuia(string numeroDeGuia)
        {
            String situacion = "";
            TrackingData infoRastreoProveedor = GetObjetoRastreoDeProveedor(numeroDeGuia);
            if (infoRastreoProveedor != null && infoRastreoProveedor.history != null && infoRastreoProveedor.history.Count() > 0)
            {
                if (string.IsNullOrWhiteSpace(infoRastreoProveedor.deliveryData.receiverName))
                {
                    situacion = infoRastreoProveedor.history.Last().eventDescriptionSPA.ToUpper().TrimEnd();
                }
                else
                {
                    situacion = "ENTREGADO";
                }
            }
            return situacion;
        }

        /// <summary>
        /// True only when the reply has pickup data with a pickup time. A failed lookup gives
        /// false.
        /// </summary>
        public bool IsPickedUp(string numeroDeRastreo)
        {
            bool pickedUp = false;

            TrackingData infoRastreoProveedor = GetObjetoRastreoDeProveedor(numeroDeRastreo);

            if (infoRastreoProveedor != null && infoRastreoProveedor.pickupData != null && infoRastreoProveedor.pickupData.pickupDateTime != null)
            {
                pickedUp = true;
            }

            return pickedUp;
        }

        /// <summary>
        /// Fills a new Package from one tracking reply. When the lookup fails, only CostCenter gets
        /// an explanatory message and Reference is emptied; every other field keeps its default.
        /// </summary>
        public Package GetActualWeightAndDimensions(string numeroDeGuia)
        {
            Package package = new Package();
            TrackingData ws = GetObjetoRastreoDeProveedor(numeroDeGuia);

            if (ws != null && ws.dimensions != null)
            {
                // Size is taken only when all four values are present. Weight is rounded to two
                // decimals and each dimension is rounded up, so weight "2.456" becomes 2.46 and
                // length "30.1" becomes 31. Convert.ToDecimal parses with the current culture.
                if (!string.IsNullOrWhiteSpace(ws.dimensions.weight) &&
                    !string.IsNullOrWhiteSpace(ws.dimensions.length) &&
                    !string.IsNullOrWhiteSpace(ws.dimensions.height) &&
                    !string.IsNullOrWhiteSpace(ws.dimensions.width))
                {
                    package.DivisionRule = 5000;
                    package.Weight = Math.Round(Convert.ToDecimal(ws.dimensions.weight), 2);
                    package.Length = Math.Ceiling(Convert.ToDecimal(ws.dimensions.length));
                    package.Height = Math.Ceiling(Convert.ToDecimal(ws.dimensions.height));
                    package.Width = Math.Ceiling(Convert.ToDecimal(ws.dimensions.width));
                }
            }

            // Get  cost centre and reference 
            if (ws != null)
            {
                package.CostCenter = string.Format("NUM DE CLIENTE: {0}. ", ws.customerNumber);
                // CostCenter always starts with the customer number, and the cost centre is added
                // only when present, for example "NUM DE CLIENTE: 123. CENTRO DE COSTOS: A1".
                if (ws.customerInfo != null && !string.IsNullOrWhiteSpace(ws.customerInfo.costsCentre))
                {
                    package.CostCenter += string.Format("CENTRO DE COSTOS: {0}", ws.customerInfo.costsCentre);
                }

                // Appending to a null Reference yields just the formatted text.
                if (ws.customerInfo != null && !string.IsNullOrWhiteSpace(ws.customerInfo.reference))
                {
                    package.Reference += string.Format("REFERENCIA: {0}", ws.customerInfo.reference);
                }
            }
            else
            {
                package.CostCenter = string.Format("NO HAY DETALLES DE RASTREO DISPONIBLES. POSIBLES CAUSAS: EL PAQUETE AÚN NO HA SIDO RECOLECTADO O EL NÚMERO DE GUÍA ES INVÁLIDO.");
                package.Reference = "";
            }

            // This is the same pickup test as IsPickedUp, applied to this reply so no second query
            // is needed.
            if (ws != null && ws.pickupData != null && ws.pickupData.pickupDateTime != null)
            {
                package.IsPickedUp = true;
            }

            // The tracking number is replaced only when the reply carries a short waybill id.
            if (ws != null && !string.IsNullOrWhiteSpace(ws.shortWaybillId))
            {
                package.TrackingNumber = ws.shortWaybillId;
            }

            return package;
        }

        /// <summary>
        /// Expects package.ShipmentId and package.TrackingNumber to be set. The status is the first
        /// true case among delivered, exception, on time and otherwise waiting, and an exception
        /// also clears IsOnTime. Without history, the status comes from the package's existing
        /// IsPickedUp, such as one set by GetActualWeightAndDimensions. The package is added to the
        /// loaded shipment, which is returned.
        /// </summary>
        public Shipment Track(Package package)
        {
            Shipment shipment = ctrlEnvio.GetEnvioByIdEnvio(package.ShipmentId);

            TrackingData infoRastreoProveedor = GetObjetoRastreoDeProveedor(package.TrackingNumber);

            if (infoRastreoProveedor != null && infoRastreoProveedor.history != null && infoRastreoProveedor.history.Count() > 0)
            {
                // Default estimate of six working days, used if the quote lookup below fails. It is
                // counted from today, as the quote is, so that the count below is the transit time.
                DateTime date = GlobalUtility.AddWorkdays(DateTime.Now, 6);

                // If the count below comes to 3, the estimate becomes the ship date plus 3 working
                // days. A shipment sent well before today can therefore already be past its
                // estimate and be marked not on time.
                int totalWorkdaysExpected;
                try
                {
                    // This temporary shipment has the stored sender and recipient and only this
                    // package, and it is used only to request a quote.
                    Shipment s = new Shipment()
                    {
                        Sender = shipment.Sender,
                        Recipient = shipment.Recipient,
                        Packages = new List<Package>()
                        {
                            package
                        }
                    };

                    // Asks the quoting service for the same service name and parses its estimated
                    // date. Spanish "a.m."/"p.m." markers are rewritten because the invariant
                    // culture only reads "AM"/"PM". A failed parse keeps the six-day default.
                    DateTime quotedDate;
                    if (DateTime.TryParseExact(new WSEstafetaQuoting().GetAvailableServices(s).
                        Where(ser => ser.ServiceName == package.Service.ServiceName).First().EstimatedDeliveryDate.
                    Replace("p.m.", "PM").Replace("p. m.", "PM").Replace("a.m.", "AM").Replace("a. m.", "AM"), "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out quotedDate))
                        date = quotedDate;
                }
                catch (Exception ex)
                {
                    // Any failure in the quote lookup, including First finding no service with the
                    // package's name, is printed and leaves the six-day default in place.
                    Console.Write(ex.Message);
                }
                // Working days from now to the estimate (the transit time, as both the quote and
                // the default are counted from today), which are then re-added to the ship date.
                totalWorkdaysExpected = GlobalUtility.GetNumberOfWorkingDays(DateTime.Now, date);

                package.EstimatedDeliveryDate = GlobalUtility.AddWorkdays(shipment.ShipmentDate, totalWorkdaysExpected);
                package.IsOnTime = (package.EstimatedDeliveryDate >= DateTime.Now);
                package.IsDelivered = !string.IsNullOrWhiteSpace(infoRastreoProveedor.deliveryData.receiverName);
                // El servicio entrega la excepcion de Transfer en ambiente de prueba en casi la mayornia de los rastreos.
                package.IsException = infoRastreoProveedor.history.Last().exceptionCode == "S09";

                // A delivery time that fails to parse leaves DeliveryDate at DateTime.MinValue,
                // because TryParseExact sets its out value to the default.
                if (infoRastreoProveedor.deliveryData.deliveryDateTime != null)
                {
                    DateTime deliveryDateTime;
                    DateTime.TryParseExact(infoRastreoProveedor.deliveryData.deliveryDateTime.Replace("p.m.", "PM").Replace("p. m.", "PM").
                        Replace("a.m.", "AM").Replace("a. m.", "AM"), "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out deliveryDateTime);

                    package.DeliveryDate = deliveryDateTime;
                }
                package.ReceivedBy = string.IsNullOrWhiteSpace(infoRastreoProveedor.deliveryData.receiverName) ?
                    "" :
                    infoRastreoProveedor.deliveryData.receiverName;

                // Status
                if (package.IsDelivered)
                {
                    package.ShipmentStatusCode = "DL";
                    package.ShipmentStatus = "Entregado";
                    package.ShipmentSubstatus = string.Format("Recibido por: {0}.", package.ReceivedBy);
                }
                else if (package.IsException)
                {
                    package.ShipmentStatusCode = "DE";
                    package.ShipmentStatus = "Excepción de entrega";
                    package.ShipmentSubstatus = "Su envío puede requerir su acción para proceder con la entrega.";
                    package.IsOnTime = false;
                }
                else if (package.IsOnTime)
                {
                    package.ShipmentStatusCode = "IT";
                    package.ShipmentStatus = "A tiempo: en camino";
                    package.ShipmentSubstatus = "Su envío se encuentra en tránsito a través de nuestra red.";
                }
                else
                {
                    package.ShipmentStatusCode = "DY";
                    package.ShipmentStatus = "En espera de mayor información";
                    package.ShipmentSubstatus = "Comuníquese para obtener más información de su envío.";
                }

                // Walks the history from its last entry back to its first, so Events holds the
                // entries in reverse of the service's order.
                for (int i = infoRastreoProveedor.history.Count() - 1; i >= 0; i--)
                {
                    History historico = infoRastreoProveedor.history[i];
                    Event evento = new Event();
                    // Trailing spaces are trimmed. When an exception text is present it is
                    // appended, so description "X" with exception "Y" becomes "X (Y).".
                    evento.Description = historico.eventDescriptionSPA.TrimEnd();

                    //Algunas veces puede que exista exceptionCodeDescriptionSPA aun cuando no tiene un exceptionCode
                    if (!string.IsNullOrWhiteSpace(historico.exceptionCodeDescriptionSPA))
                    {
                        evento.Description += string.Format(" ({0}).", historico.exceptionCodeDescriptionSPA);
                    }
                    //El evento de ENVIO RECIBIDO EN OFICINA esta muy raro, mejor sustituirlo por un evento.Description = "El envío ha sido recibido."
                    if (evento.Description.ToUpper().Contains("ENVIO RECIBIDO EN OFICINA")) {
                        evento.Description = "El envío ha sido recibido.";
                    }
                    DateTime eventDate;
                    DateTime.TryParseExact(
                        historico.eventDateTime.Replace("p.m.", "PM").Replace("p. m.", "PM").Replace("a.m.", "AM").Replace("a. m.", "AM"),
                        "dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out eventDate
                    );
                    // An event time that cannot be parsed leaves Date at DateTime.MinValue.
                    evento.Date = eventDate;
                    evento.Location.City = historico.eventPlaceName;
                    evento.Location.State = "";
                    // Every event gets the same country code, looked up from a fixed country name,
                    // and an empty state.
                    evento.Location.CountryCode = GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)");
                    package.Events.Add(evento);
                }
            }
            else if (package != null)
            {
                // With no history, the status comes from the flag already on the package rather
                // than from this reply. A package not yet picked up is also marked not on time.
                if (package.IsPickedUp)
                {
                    package.ShipmentStatusCode = "IT";
                    package.ShipmentStatus = "A tiempo: en camino";
                    package.ShipmentSubstatus = "Su envío se encuentra en tránsito a través de nuestra red.";

                }
                else
                {
                    package.ShipmentStatusCode = "OC";
                    package.ShipmentStatus = "A tiempo: documentado";
                    package.ShipmentSubstatus = "La guía ha sido generada, pero el envío aún no ha sido entregado a Midedor.";
                    package.IsOnTime = false;
                }
            }

            // The package is added whichever branch ran, including when no tracking data was
            // found.
            shipment.Packages.Add(package);
            return shipment;
        }
    }
}
