/*
 * Reads a guide's tracking history from Paquetexpress over GET and turns it into states used by
 * the rest of the application. The first Track overload returns the reply only on full success; on
 * any failure it returns null. GetSituacionGuia and IsPickedUp search that history for fixed event
 * ids and return a Spanish status word, or an empty string. Track(Package) loads the stored
 * shipment, then sets the package's dates, status code, texts and event list, and adds the package
 * to that shipment. Event times arrive as milliseconds since the Unix epoch.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.Paquetexpress.RequestResponse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService.Paquetexpress
{
    public class WSPaquetexpressTracking
    {
        /// <summary>
        /// These helpers are shared by every call made on one tracker instance.
        /// </summary>
        WSRest wsRest = new WSRest();
        CtrlShipment ctrlShipment = new CtrlShipment();
        /// <summary>
        /// Event id that marks a delivery. Both status checks and Track(Package) rely on it.
        /// </summary>
        private const string ENVENTO_ID_DELIVERED = "HDC";
        private const string ENVENTO_ID_PICKEDUP = "HCM";

        /// <summary>
        /// The URL is the configured base, then the tracking number, then a fixed suffix. It
        /// returns null when the call fails or the service reports no success, so callers must
        /// check for null.
        /// </summary>
        public PaquetexpressTrackingRequestResponse Track(string trackingNumber)
        {
            var response = wsRest.GET<PaquetexpressTrackingRequestResponse>(
                Properties.Settings.Default.PaquetexpressTracking_Url + trackingNumber + "/@1@2@3@4@5", 
                string.Empty, 
                new Dictionary<string, string>(),
                false,
                "", 
                "");

            // Key is checked for null first, so a missing transport result yields null instead of
            // throwing.
            if (response.Key != null && response.Key.IsSuccessful && response.Value.body.response.success)
            {
                return response.Value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Busca en el historial de rastreo de la guia, que este en el estado "entregado" y setea el estatus de la guia en "ENTREGADO"
        /// </summary>
        /// <returns>Retorna el estatus de la guia</returns>
        public string GetSituacionGuia(string numeroDeGuia)
        {
            // An empty string means either not delivered or that the lookup failed. Callers cannot
            // tell the two apart.
            string _situacion = "";
            PaquetexpressTrackingRequestResponse req = Track(numeroDeGuia);

            // Count() > 0 only tests whether at least one delivery event exists in the history.
            if (req != null && req.body.response.data.
                Where(d => d.eventoId == ENVENTO_ID_DELIVERED)
                .Count() > 0)
            {
                _situacion = "ENTREGADO";
            }

            return _situacion;
        }

        /// <summary>
        /// Busca en el historial de rastreo de la guia, que este en el estado "PickUp" y setea el estatus de la guia en "RECOLECTADO"
        /// </summary>
        public string IsPickedUp(string trackingNumber)
        {

            // An empty string means there is neither a pickup nor a delivery event, or that the
            // lookup failed.
            string _situacion = "";
            PaquetexpressTrackingRequestResponse req = Track(trackingNumber);

            // A delivery event also yields RECOLECTADO, so a delivered guide is never reported as
            // not picked up.
            if (req != null && (req.body.response.data.
                Where(d => d.eventoId == ENVENTO_ID_PICKEDUP).
                Count() > 0 || req.body.response.data.Where(d => d.eventoId == ENVENTO_ID_DELIVERED).Count() > 0 ))
            {
                _situacion = "RECOLECTADO";
            }

            return _situacion;
        }

        /// <summary>
        /// Returns the stored shipment with this package appended. When the reply has events, the
        /// status is chosen in this order: delivered, exception, on time, otherwise delayed.
        /// Without events, the package's own IsPickedUp decides between in transit and documented.
        /// </summary>
        public Models.Shipment Track(Package package)
        {
            var shipment = ctrlShipment.GetEnvioByIdEnvio(package.ShipmentId);
            var response = Track(package.TrackingNumber);
            // deliver is null whenever Track returned null, so a failed lookup takes the else
            // branch.
            var deliver = response != null ? response.body.response.data : null;

            // With events, the estimated delivery is the shipment date plus two workdays. The
            // package counts as on time until two more workdays have passed after that estimate.
            if (deliver != null && deliver.Count > 0)
            {
                var service = new Service();

                package.EstimatedDeliveryDate = GlobalUtility.AddWorkdays(shipment.ShipmentDate, 2);
                package.IsOnTime = GlobalUtility.AddWorkdays(package.EstimatedDeliveryDate, 2) >= DateTime.Now;
                package.IsDelivered = deliver.Where(d => d.eventoId == ENVENTO_ID_DELIVERED).Count() > 0;

                // Unix epoch in UTC. A fechahora of 86,400,000 ms becomes 1970-01-02 00:00 UTC.
                var dtBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // The delivery date and receiver come from the last entry in the list. The
                // receiver is the upper-cased status with the fixed delivery prefix removed.
                // "Mercancía entregada a domicilio, recibió vecino" becomes "VECINO".
                if (package.IsDelivered)
                {
                    package.DeliveryDate = dtBase.AddMilliseconds(deliver.Last().fechahora);
                    package.ReceivedBy = deliver.Last().status.ToUpper().Replace("MERCANCÍA ENTREGADA A DOMICILIO, RECIBIÓ ", "");
                }

                // IsException is read from the package as given; this method never sets it.
                // Exception and delayed cases are both marked as not on time.
                if (package.IsDelivered)
                {
                    package.ShipmentStatusCode = "DL";
                    package.ShipmentStatus = "Entregado";
                    package.ShipmentSubstatus = $"Recibido por: {package.ReceivedBy}.";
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

                // Walks the list from last to first, so events are added in the reverse of the
                // order the reply gives.
                for (int i = deliver.Count - 1; i >= 0; i--)
                {
                    var eventDT = deliver[i];
                    // The description is trimmed at the end and the date is converted from epoch
                    // milliseconds like the delivery date.
                    var packageEvent = new Event
                    {
                        Description = eventDT.status.TrimEnd(),
                        Date = dtBase.AddMilliseconds(eventDT.fechahora)
                    };
                    // Only the city comes from the reply. The state is left empty and the country
                    // is always looked up from the fixed name of Mexico.
                    packageEvent.Location.City = eventDT.ciudadEvento;
                    packageEvent.Location.State = "";
                    packageEvent.Location.CountryCode = GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)");
                    package.Events.Add(packageEvent);
                }
            }
            else if (package != null)
            {
                // No tracking events are available, so the stored IsPickedUp flag alone chooses
                // between in transit and documented (marked not on time).
                if (package.IsPickedUp)
                {
                    package.ShipmentStatusCode = "IT";
                    package.ShipmentStatus = "A tiempo: en camino";
                    package.ShipmentSubstatus = "Su envío se encuentra en tránsito a través de nuestra red.";
                }
                else
                {

                    package.ShipmentStatusCode = "OC";
                    package.ShipmentStatus= "A tiempo: documentado";
                    package.ShipmentSubstatus = "La guía ha sido generada, pero el envío aún no ha sido entregado a Midedor.";
                    package.IsOnTime = false;

                }
            }

            // The package is added to the shipment in every branch, then the shipment is returned.
            shipment.Packages.Add(package);

            return shipment;
        }

    }

}
