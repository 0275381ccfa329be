/*
 * Fetches a package's tracking history from the carrier and turns it into the app's status,
 * delivery estimate and event list. Track(string) posts a one-item tracking request and returns
 * the first result or null, and IsPickedUp and Track(Package) both build on it. Track(Package)
 * loads the stored shipment through CtrlShipment and requotes the package with WSAmpmQuoting to
 * estimate delivery. It then sets status fields and events and appends the package to the loaded
 * shipment.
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
    public class WSAmpmTracking
    {
        WSRest wsRest = new WSRest();
        CtrlShipment ctrlShipment = new CtrlShipment();

        /// <summary>
        /// Método para obtener el estatus y los eventos de una guía
        /// </summary>
        /// <param name="trackingNumber">Número de guía del paquete</param>
        /// <returns>Información de la guía</returns>
        public AmpmTrackingResponse Track(string trackingNumber)
        {
            //Construir petición
            AmpmTrackingRequest ampmTrackingRequest = new AmpmTrackingRequest()
            {
                Guia = trackingNumber,
                Referencia = null
            };

            // The service expects a list of requests, so the single tracking number is wrapped in
            // a one-item list.
            var result = wsRest.POST<List<AmpmTrackingResponse>, List<AmpmTrackingRequest>, List<AmpmTrackingResponse>>(Properties.Settings.Default.Ampm_Url, "Rastreo", new List<AmpmTrackingRequest>() { ampmTrackingRequest }, true, "Basic", "YOUR_AMPM_BASIC_AUTHORIZATION", true, null, false);

            // A failed call and an empty result list both give null, which the callers treat as
            // having no tracking data.
            if (result.Key != null && result.Key.IsSuccessful)
            {
                if (result.Value.Count() > 0)
                {
                    return result.Value.First();
                }
            }

            return null;
        }

        /// <summary>
        /// Método para saber si una guía ya tiene movimientos
        /// </summary>
        /// <param name="trackingNumber">Número de guía del paquete</param>
        /// <returns>"RECOLECTADO" si la guía tiene movimientos; de lo contrario, cadena vacía</returns>
        public string IsPickedUp(string trackingNumber)
        {
            string result = "";
            var trk = Track(trackingNumber);
            // Any recorded movement counts as picked up. No data or no movements gives an empty
            // string.
            if(trk != null && trk.movimientos.Count() > 0)
            {
                result = "RECOLECTADO";
            }
            return result;
        }

        /// <summary>
        /// Método para obtener el estatus y los eventos de una guía
        /// </summary>
        /// <param name="package">Paquete a rastrear</param>
        /// <returns>Envío con la información del paquete</returns>
        public Shipment Track(Package package)
        {
            // The stored shipment is loaded first because both branches end by appending the
            // package to it and returning it.
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(package.ShipmentId);
            var result = Track(package.TrackingNumber);
            if (result != null)
            {
                Shipment newShipment = ExtensionUtility.CloneJson<Shipment>(shipment);
                newShipment.Packages.Add(package);
                // The quote is requested on a copy that holds this package. It must include a
                // service with the package's service name, because First throws when none matches.
                Service services = new WSAmpmQuoting().GetAvailableServices(newShipment).Where(s => s.ServiceName == package.Service.ServiceName).First();

                // The date text starts with dd/MM/yyyy, so ten characters are parsed, and the
                // workdays from now to that date are added to the shipping date. For example,
                // seven workdays gives an estimate seven workdays after shipping, and the package
                // stays on time until one workday past that estimate.
                int workingDays = GlobalUtility.GetNumberOfWorkingDays(DateTime.Now, DateTime.ParseExact(services.EstimatedDeliveryDate.Substring(0, 10), "dd/MM/yyyy", null));
                package.EstimatedDeliveryDate = shipment.ShipmentDate.AddWorkdays(workingDays);

                package.IsOnTime = package.EstimatedDeliveryDate.AddWorkdays(1) >= DateTime.Now;
                package.IsDelivered = result.estatus.ToUpper() == "ENTREGADA";
                // Delivery is decided by the status text ENTREGADA in any casing. A missing
                // delivery time falls back to the current time.
                if (package.IsDelivered)
                {
                    package.DeliveryDate = result.fEntrega ?? DateTime.Now;
                    package.ReceivedBy = result.recibio;
                }

                // Status precedence is delivered, then exception, then on time, then delayed.
                // IsException comes from the package as passed in, since this method never sets
                // it, and the exception branch also forces IsOnTime to false.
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

                // Movements are walked from last to first, so Events receives them in reverse of
                // the order the service sent. Each event takes the office as its city, an empty
                // state and the code for MÉXICO (MX), and a missing movement time falls back to
                // now.
                for (int e = result.movimientos.Count - 1; e >= 0; e--)
                {
                    Movimiento evt = result.movimientos[e];
                    Event events = new Event()
                    {
                        Description = evt.movimiento,
                        Date = evt.fMovimiento ?? DateTime.Now,
                    };
                    events.Location.City = evt.oficina;
                    events.Location.State = "";
                    events.Location.CountryCode = GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)");
                    package.Events.Add(events);
                }
            }
            else if(package != null)
            {
                // With no tracking data, the stored IsPickedUp flag chooses between in transit and
                // documented, and documented packages are marked not on time.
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

            shipment.Packages.Add(package);

            return shipment;
        }
    }
}
