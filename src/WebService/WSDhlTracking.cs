using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.DhlError;
using DrariLix.WebService.DhlRequest;
using DrariLix.WebService.DhlResponse;
using System;
using System.Linq;
using DrariLix.WebService.DhlTrackingResponse;
using DrariLix.WebService.DhlTrackingRequest;

namespace DrariLix.WebService
{
    /// <summary>
    /// Tracks waybills through the courier's XML tracking service. The results drive package
    /// status, events, measured size and the pickup check.
    /// </summary>
    public class WSDhlTracking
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

        private DhlGenericRequest dhlGenericRequest = new DhlGenericRequest();
        private CtrlShipment ctrlShipment = new CtrlShipment();

        /// <summary>
        /// Método constructor de la clase WSDhlTracking con credenciales default de pruebas
        /// </summary>
        public WSDhlTracking()
        {
            DHL_ACCOUNTNUMBER = "YOUR_DHL_ACCOUNT_NUMBER";
            DHL_SITE_ID = "YOUR_DHL_SITE_ID";
            DHL_PASSWORD = "YOUR_DHL_PASSWORD";
        }

        /// <summary>
        /// Método constructor de la clase WSDhlTracking que acepta credenciales de la paquetería
        /// </summary>
        /// <param name="accountNumber">Account Number de la paquetería</param>
        /// <param name="siteId">SiteID de la paquetería</param>
        /// <param name="password">Password de la paquetería</param>
        public WSDhlTracking(string accountNumber, string siteId, string password)
        {
            DHL_ACCOUNTNUMBER = accountNumber;
            DHL_SITE_ID = siteId;
            DHL_PASSWORD = password;
        }

        /// <summary>
        /// Método que regresa una respuesta con información de tracking de un número de guía de la paquetería DHL
        /// </summary>
        /// <param name="trackingNumber">Tracking Number / Waybill</param>
        /// <returns>Objeto TrackingResponse proveniente de DHL</returns>
        public TrackingResponse GetTrackingObjectOfCarrier(string trackingNumber)
        {
            // Returns null when the call fails, throws or returns an error. The exception message
            // only goes to the console.
            TrackingResponse trackingResponse = null;

            try
            {
                // WS de rastreo:
                KnownTrackingRequest knownTrackingRequest = GetKnownTrackingRequest(trackingNumber);
                var response = dhlGenericRequest.PostXml<TrackingResponse>(XmlUtility.ConvertObjectToXml<KnownTrackingRequest>(knownTrackingRequest), false);

                if (response.Key == null && response.Value != null)
                {
                    trackingResponse = response.Value;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return trackingResponse;
        }

        /// <summary>
        /// Método que construye el objeto KnownTrackingRequest prefabricado para un tracking normal
        /// </summary>
        /// <param name="trackingNumber">Recibe el número de guía que se desea rastrear</param>
        /// <returns>Objeto de tipo KnownTrackingRequest prefabricado con el número de guía</returns>
        private KnownTrackingRequest GetKnownTrackingRequest(string trackingNumber)
        {
            KnownTrackingRequest knownTrackingRequest = new KnownTrackingRequest();

            knownTrackingRequest.Request.ServiceHeader.MessageTime = string.Format("{0:yyyy-MM-dd}T{1:HH:mm:ss}-05:00", DateTime.Now, DateTime.Now);
            knownTrackingRequest.Request.ServiceHeader.MessageReference = "1234567890123456789012345678901";
            knownTrackingRequest.Request.ServiceHeader.SiteID = DHL_SITE_ID;
            knownTrackingRequest.Request.ServiceHeader.Password = DHL_PASSWORD;
            knownTrackingRequest.LanguageCode = "es";
            knownTrackingRequest.PiecesEnabled = "B"; //pieceEnabled will return shipment-level and piece's details if there is a match on both release and piece level, "P"-will return details only at piece-level and ignore having a release match. "S"- will return details only at shipment level and ignors possible pieces.

            knownTrackingRequest.LevelOfDetails = "ALL_CHECK_POINTS";

            // Numbers longer than 10 characters are sent as a license plate number. Ten characters
            // or fewer are sent as a waybill (AWB) number.
            int cantidadDigitos = 10; //solo tiene 10 digitos
            if (trackingNumber.Length > cantidadDigitos)
            {
                knownTrackingRequest.LPNumber = trackingNumber;
            }
            else
            {
                knownTrackingRequest.AWBNumber = trackingNumber;
            }

            return knownTrackingRequest;
        }

        /// <summary>
        /// Este método se utiliza en la tarea de actualización de eventos de paquetes y regresa un envío completo actualizado
        /// </summary>
        /// <param name="package">Paquete con información que desea rastrearse</param>
        /// <returns>Un objeto de tipo Shipment actualizado en todas su información</returns>
        public Shipment Track(Package package)
        {
            // The shipment is loaded before the try block, so a failed lookup there is not caught.
            // Any later failure still returns the shipment, without this package added.
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(package.ShipmentId);

            try
            {
                TrackingResponse trackingResponse = GetTrackingObjectOfCarrier(package.TrackingNumber);

                if (trackingResponse != null && trackingResponse.AWBInfo != null)
                {
                    // First() throws when no AWBInfo has events. The catch then returns the
                    // shipment without the package.
                    AWBInfo awbInfo = trackingResponse.AWBInfo.Where(p => p.ShipmentInfo.ShipmentEvent != null).First();

                    if (awbInfo.ShipmentInfo.EstDlvyDate != null)
                    {
                        // The first 19 characters, "yyyy-MM-ddTHH:mm:ss", are kept to drop the
                        // zone suffix, so the date is read as local time. IsOnTime compares it
                        // with the current time.
                        string dateWithOutTimezone = awbInfo.ShipmentInfo.EstDlvyDate.Substring(0, 19);
                        package.EstimatedDeliveryDate = Convert.ToDateTime(dateWithOutTimezone);
                        package.IsOnTime = package.EstimatedDeliveryDate >= DateTime.Now;
                    }

                    package.IsDelivered = !string.IsNullOrWhiteSpace(awbInfo.ShipmentInfo.ShipmentEvent.Last().Signatory);
                    package.DeliveryDate = awbInfo.ShipmentInfo.ShipmentEvent.Last().Date + awbInfo.ShipmentInfo.ShipmentEvent.Last().Time.TimeOfDay;
                    package.ReceivedBy = awbInfo.ShipmentInfo.ShipmentEvent.Last().Signatory;

                    // Order matters: delivered comes first, then IsException as already set on the
                    // package, then on-time, then delayed.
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
                    else if (package.IsOnTime) // Si aun no esta entregado y "esta a tiempo"
                    {
                        package.ShipmentStatusCode = "IT";
                        package.ShipmentStatus = "A tiempo: en camino";
                        package.ShipmentSubstatus = "Su envío se encuentra en tránsito a través de nuestra red.";
                    }
                    else // Si aun no esta entregado y "no esta a tiempo"
                    {
                        package.ShipmentStatusCode = "DY";
                        package.ShipmentStatus = "En espera de mayor información";
                        package.ShipmentSubstatus = "Comuníquese para obtener más información de su envío.";
                    }

                    // Events are walked from last to first, so the newest event comes first. They
                    // are appended to the existing list without removing earlier entries.
                    for (int i = awbInfo.ShipmentInfo.ShipmentEvent.Length - 1; i >= 0; i--)
                    {
                        AWBInfoShipmentInfoShipmentEvent shipmentEvent = awbInfo.ShipmentInfo.ShipmentEvent[i];

                        Event currentEvent = new Event();
                        currentEvent.Description = shipmentEvent.ServiceEvent.Description;
                        currentEvent.Date = shipmentEvent.Date + shipmentEvent.Time.TimeOfDay;
                        currentEvent.Location.City = shipmentEvent.ServiceArea.Description;
                        currentEvent.Location.State = shipmentEvent.ServiceArea.ServiceAreaCode;
                        // Every event's country is set from the fixed name "MÉXICO (MX)", whatever
                        // service area is reported.
                        currentEvent.Location.CountryCode = GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)");

                        package.Events.Add(currentEvent);
                    }
                }
                else if (package != null)
                {
                    // With no tracking data, IsPickedUp decides between in transit and documented.
                    // A not-yet-picked-up package is marked not on time.
                    if (package.IsPickedUp)
                    {
                        package.ShipmentStatusCode = "IT"; // Codigo para estado: En transito
                        package.ShipmentStatus = "A tiempo: en camino";
                        package.ShipmentSubstatus = "Su envío se encuentra en tránsito a través de nuestra red.";
                    }
                    else
                    {
                        package.ShipmentStatusCode = "OC"; // Codigo para estado: Esperando envio
                        package.ShipmentStatus = "A tiempo: documentado";
                        package.ShipmentSubstatus = "La guía ha sido generada, pero el envío aún no ha sido entregado a Midedor.";
                        package.IsOnTime = false;
                    }
                }

                shipment.Packages.Add(package); // Solo se agrego el paquete para usarlo en la actualización
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }

            return shipment;
        }

        /// <summary>
        /// Returns an empty Package when there is no tracking data or no piece details. Only the
        /// first AWB's piece details are read.
        /// </summary>
        public Package GetActualWeightAndDimensions(string trackingNumber)
        {
            Package newPackage = new Package();
            TrackingResponse trackingResponse = GetTrackingObjectOfCarrier(trackingNumber);
            if (trackingResponse != null && trackingResponse.AWBInfo != null && trackingResponse.AWBInfo.Length > 0)
            {
                //divison rule
                if (trackingResponse.AWBInfo[0].Pieces != null && trackingResponse.AWBInfo[0].Pieces.PieceInfo != null && trackingResponse.AWBInfo[0].Pieces.PieceInfo.PieceDetails != null)
                {
                    // The division rule is set only when piece details exist.
                    newPackage.DivisionRule = 5000;
                    AWBInfoPiecesPieceInfoPieceDetails pieceDetails = trackingResponse.AWBInfo[0].Pieces.PieceInfo.PieceDetails;
                    // "K" means kilograms and centimetres. Anything else is treated as pounds and
                    // inches. For example, 11 lb becomes 4.99 kg, and 10.2 in becomes 26 cm
                    // (25.908 rounded up).
                    if (pieceDetails.WeightUnit == "K")
                    {
                        //calculamos weight y dimensiones
                        newPackage.Weight = Math.Round(pieceDetails.ActualWeight, 2);
                        // Dimensions are always rounded up to whole units. Weight is rounded to 2
                        // decimals.
                        newPackage.Length = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualDepth));
                        newPackage.Height = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualHeight));
                        newPackage.Width = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualWidth));
                    }
                    else
                    {
                        //convertimos pound a kg * (1 pound = 0.453592kg)
                        newPackage.Weight = Math.Round(pieceDetails.ActualWeight / 2.2046226M, 2);

                        //convertimos inch a cm * (1 pulgada = 2.54cm)
                        newPackage.Length = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualDepth) * 2.54M);
                        newPackage.Height = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualHeight) * 2.54M);
                        newPackage.Width = Math.Ceiling(Convert.ToDecimal(pieceDetails.ActualWidth) * 2.54M);
                    }
                }
            }

            return newPackage;
        }

        /// <summary>
        /// Returns "RECOLECTADO" as soon as the first AWB has any event with one of the listed
        /// codes. Otherwise it returns "NO RECOLECTADO", including when the tracking call fails.
        /// </summary>
        public string IsPickedUp(string numeroDeGuia)
        {
            string isPickedUp = "NO RECOLECTADO";

            TrackingResponse trackingResponse = GetTrackingObjectOfCarrier(numeroDeGuia);

            if (trackingResponse != null && trackingResponse.AWBInfo != null && trackingResponse.AWBInfo.Length > 0)
            {
                if (trackingResponse.AWBInfo[0].ShipmentInfo != null && trackingResponse.AWBInfo[0].ShipmentInfo.ShipmentEvent != null && trackingResponse.AWBInfo[0].ShipmentInfo.ShipmentEvent.Count() > 0)
                {
                    foreach (AWBInfoShipmentInfoShipmentEvent awbInfo in trackingResponse.AWBInfo[0].ShipmentInfo.ShipmentEvent)
                    {
                        if (awbInfo.ServiceEvent.EventCode == "SA" ||
                            awbInfo.ServiceEvent.EventCode == "WC" ||
                            awbInfo.ServiceEvent.EventCode == "PU" ||
                            awbInfo.ServiceEvent.EventCode == "AF" ||
                            awbInfo.ServiceEvent.EventCode == "AR" ||
                            awbInfo.ServiceEvent.EventCode == "DP" ||
                            awbInfo.ServiceEvent.EventCode == "IT" ||
                            awbInfo.ServiceEvent.EventCode == "DL"
                            )
                        {
                            isPickedUp = "RECOLECTADO";
                            break;
                        }
                    }
                }
            }

            return isPickedUp;
        }
    }
}
