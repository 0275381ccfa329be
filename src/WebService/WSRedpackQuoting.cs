/*
 * Quotes a shipment with Redpack's national coverage call, using only the sender and recipient zip
 * codes and countries. The returned quotes become Service records. Only home-delivery quotes
 * described as NORMAL or COBERTURA CON COSTO are kept. Each kept quote is matched to a stored
 * service by its Redpack service name and given an estimated delivery date, prices and an
 * extended-area flag. It is then added unless a service with the same name is already listed. Any
 * exception during the call is written to the console and leads to an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RedpackRef = DrariLix.RedpackWS;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.DAL;

namespace DrariLix.WebService
{
    public class WSRedpackQuoting
    {
        #region Private members

        RedpackRef.RedpackWSPortTypeClient servicio = new RedpackRef.RedpackWSPortTypeClient();

        #endregion

        /// <summary>
        /// Consumes the REDPACK Cobertura service to get the available services on the REDPACK platform
        /// </summary>
        /// <param name="shipment">Shipment that contains the sender and recipient addresses</param>
        /// <returns name="listaServicios">List of all the available services retrieved from the REDPACK service</returns>
        public List<Service> GetAvailableServices(Shipment shipment)
        {
            #region Declare local variables

            Contact contacto = shipment.Sender;
            Contact destinatario = shipment.Recipient;
            List<Service> listaServicios = new List<Service>();
            RedpackRef.RedpackWSPortTypeClient cliente = null;
            List<RedpackRef.Guia> listaGuias = null;

            #endregion

            #region Get Services

            try
            {
                RedpackRef.Direccion remitente = new RedpackRef.Direccion();
                remitente.codigoPostalSpecified = true;
                // Convert.ToInt32 throws on a non-numeric zip code; since this is inside the try,
                // the result is an empty list.
                remitente.codigoPostal = Convert.ToInt32(contacto.ZipCode);
                remitente.pais = contacto.Country;

                RedpackRef.Direccion consignatario = new RedpackRef.Direccion();
                consignatario.codigoPostalSpecified = true;
                consignatario.codigoPostal = Convert.ToInt32(destinatario.ZipCode);
                consignatario.pais = destinatario.Country;

                List<RedpackRef.Guia> guias = new List<RedpackRef.Guia>();
                RedpackRef.Guia guia = new RedpackRef.Guia(); // Add the remitente and consignatario to the first guia
                guia.remitente = remitente;
                guia.consignatario = consignatario;

                guias.Add(guia); // Add the first guia
                cliente = new RedpackRef.RedpackWSPortTypeClient();
                listaGuias = cliente.coberturaNacional("PROD YOUR_REDPACK_PIN_DEFAULT", 750, guias.ToArray()).ToList();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            #endregion

            #region Iterate guias to get cotizaciones

            // Quotes are read only from the first returned guia.
            if (cliente != null && listaGuias != null && listaGuias.Count > 0 && listaGuias.First().cotizaciones != null && listaGuias.First().cotizaciones.Count() > 0 && listaGuias.First().cotizaciones.First() != null)
            {
                var ctrlServicio = new CtrlService();

                foreach (RedpackRef.Cotizacion cotizacion in listaGuias.First().cotizaciones)
                {
                    // Limit the retrieval of only DOMICILIO service cotizaciones
                    if (cotizacion.tipoServicio.equivalencia.ToUpper() != "DOMICILIO") continue;

                    // Limit the retrieval of only normal and cobertura con costo
                    if (cotizacion.descripcion.ToUpper() == "NORMAL" || cotizacion.descripcion.ToUpper() == "COBERTURA CON COSTO")
                    {
                        Service servicioDisponible = new Service();

                        // A Redpack service name outside these three cases leaves the blank
                        // Service created above, which is still filled and added.
                        switch (cotizacion.tipoServicio.descripcion)
                        {
                            case "ECOEXPRESS": // NACIONAL ECONÓMICO
                                servicioDisponible = ctrlServicio.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                                break;
                            case "EXPRESS": // NACIONAL EXPRÉS
                                servicioDisponible = ctrlServicio.GetServicioByDescripcion("NACIONAL EXPRÉS");
                                break;
                            case "10:30": // NACIONAL EXPRÉS PRIORITARIO
                                servicioDisponible = ctrlServicio.GetServicioByDescripcion("NACIONAL EXPRÉS PRIORITARIO");
                                break;
                        }

                        #region Calculate the estimated delivery date

                        // Hours become whole days by integer division, then 2 days are added for
                        // ECOEXPRESS and 1 otherwise. For example, tiempoSobre 48 on ECOEXPRESS
                        // gives 48/24 + 2 = 4 workdays, and 30 hours on EXPRESS gives 1 + 1 = 2.
                        int diasAdicionales = (cotizacion.tipoServicio.descripcion == "ECOEXPRESS") ? 2 : 1;
                        int diasEstimados = Convert.ToInt32(cotizacion.tiempoSobre) / 24 + diasAdicionales; // Retrieve the estimated delivery date in days
                        servicioDisponible.EstimatedDeliveryDate = $"{GlobalUtility.AddWorkdays(DateTime.Now, diasEstimados):dd/MM/yyyy} {"11:59:00 p.m."}"; // Add x days to the current date and concat 11:59 PM as the time for delivery

                        #endregion

                        #region Fill out the service

                        servicioDisponible.Carrier.CarrierName = "REDPACK";
                        servicioDisponible.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_REDPACK;
                        // The purchase price and the public price both take the same tarifa.
                        servicioDisponible.PurchasePrice = Convert.ToDecimal(cotizacion.tarifa);
                        servicioDisponible.Currency = "MXN";
                        servicioDisponible.CarrierPublicPrice.Amount = Convert.ToDecimal(cotizacion.tarifa);
                        // Only COBERTURA CON COSTO quotes reach this line besides NORMAL ones, so
                        // only they are marked as extended area.
                        servicioDisponible.IsExtendedArea = cotizacion.descripcion.ToUpper() != "NORMAL";

                        #endregion

                        // Add service to the list
                        if (listaServicios.Where(c => c.ServiceName == servicioDisponible.ServiceName).Count() == 0)
                        {
                            // The first quote seen for a service name wins, so the response order
                            // decides whether its NORMAL or its COBERTURA CON COSTO price is kept.
                            listaServicios.Add(servicioDisponible);
                        }
                    }
                }
            }

            #endregion

            return listaServicios;
        }

    }
}
