/*
 * Quotes Estafeta domestic services for a shipment by sending one representative package to the
 * Estafeta quoting SOAP service. The returned service types are mapped to local Service records
 * looked up by description. International shipments yield no entries. So do responses whose
 * ModalidadEntrega.OcurreForzoso is not "NO", and service types outside their weight band. Each
 * service gets prices, an estimated delivery date and an extended-area flag derived from the
 * response and from CtrlCoverage lookups. Any exception is written to the console and the list
 * built so far is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.DAL;
using DrariLix.EstafetaCotizadorWS;
using DrariLix.Models;
using DrariLix.Utilities;

namespace DrariLix.WebService
{
    public class WSEstafetaQuoting
    {
        /// <summary>
        /// Test and production account values; GetAvailableServices uses only the production set.
        /// </summary>
        private const string USUARIO_TEST = "YOUR_ESTAFETA_TEST_USER";
        private const string CONTRASENIA_TEST = "YOUR_ESTAFETA_TEST_PASSWORD";
        private const int SUSCRIPTOR_TEST = 1;
        private const string USUARIO_PROD = "YOUR_ESTAFETA_USER";
        private const string CONTRASENIA_PROD = "YOUR_ESTAFETA_PASSWORD";
        private const int SUSCRIPTOR_PROD = 90;

        private CtrlService ctrlServicio = new CtrlService();

        /// <summary>
        /// Returns an empty list for international shipments or when the call fails before any
        /// entry is added, otherwise at most one entry per ServiceName.
        /// </summary>
        public List<Service> GetAvailableServices(Shipment shipment)
        {
            Contact remitente = shipment.Sender;
            Contact destinatario = shipment.Recipient;
            // Representative package: Weight is the largest MaxWeight among the packages, and the
            // dimensions come from the first package.
            var package = new Package {
                Weight = shipment.Packages.Max(p => p.MaxWeight),
                Length = shipment.Packages[0].Length,
                Height = shipment.Packages[0].Height,
                Width = shipment.Packages[0].Width
            };
            List<Service> plsServicioCotizado = new List<Service>();

            if (shipment.IsInternationalShipment)
            {
                return plsServicioCotizado;
            }

            try
            {
                ServiceSoapClient wsCliente = new ServiceSoapClient();
                // Zero dimensions are sent as 1, so a package without measurements is quoted as 1
                // × 1 × 1 with its weight.
                Respuesta[] wsrespuestas = wsCliente.FrecuenciaCotizador(
                    SUSCRIPTOR_PROD, USUARIO_PROD, CONTRASENIA_PROD,
                    false, true,
                    new TipoEnvio
                    {
                        EsPaquete = true,
                        Peso = Convert.ToDouble(package.Weight),
                        Largo = package.Length == 0 ? 1 : Convert.ToDouble(package.Length),
                        Alto = package.Height == 0 ? 1 : Convert.ToDouble(package.Height),
                        Ancho = package.Width == 0 ? 1 : Convert.ToDouble(package.Width)
                    }, new string[] { remitente.ZipCode }, new string[] { destinatario.ZipCode });                
                // Only the first response entry is used for coverage, services, delivery days and
                // the extended-area flag.
                if (wsrespuestas != null && wsrespuestas.Count() > 0 && wsrespuestas[0].ModalidadEntrega.OcurreForzoso.ToUpper() == "NO")
                {
                    CtrlCoverage ctrlCobertura = new CtrlCoverage();
                    Boolean costoReex = false;
                    decimal kilosMaxReex = 15;
                    Carrier estafeta = new Carrier { CarrierId = 4, CarrierName = "ESTAFETA" };
                    // costoReex becomes true when the sender's or the recipient's zip code has
                    // Estafeta services in CtrlCoverage and the package's MaxWeight exceeds 15.
                    if ((ctrlCobertura.GetServicesByZipCodeAndCarrier(shipment.Sender, estafeta).Count > 0 && package.MaxWeight > kilosMaxReex) || (ctrlCobertura.GetServicesByZipCodeAndCarrier(shipment.Recipient, estafeta).Count > 0 && package.MaxWeight > kilosMaxReex))
                    {
                        costoReex = true;
                    }

                    foreach (TipoServicio wsServicio in wsrespuestas[0].TipoServicio)
                    {
                        Service plsCotizacion = new Service();
                        // Descriptions map by weight band: TERRESTRE and DIA SIG. for up to 70 kg,
                        // LTL for over 70 up to 1100 kg; any other combination is skipped.
                        if (wsServicio.DescripcionServicio.ToUpper() == "TERRESTRE" && package.MaxWeight <= 70)
                        {
                            plsCotizacion = ctrlServicio.GetServicioByDescripcion("NACIONAL ECONÓMICO");
                        }
                        else if (wsServicio.DescripcionServicio.ToUpper() == "DIA SIG." && package.MaxWeight <= 70)
                        {
                            plsCotizacion = ctrlServicio.GetServicioByDescripcion("NACIONAL EXPRÉS");                            
                        }                            
                        else if (wsServicio.DescripcionServicio.ToUpper() == "LTL" && package.MaxWeight > 70 && package.MaxWeight <= 1100)
                        {
                            plsCotizacion = ctrlServicio.GetServicioByDescripcion("CARGA PESADA NACIONAL ECONÓMICO");
                            // The LTL cost from the service is replaced by a flat 3500, which
                            // becomes 4990 when costoReex is set.
                            wsServicio.CostoTotal = 3500;
                            if (costoReex)
                            {
                                wsServicio.CostoTotal += 1490;
                            }                            
                        }
                        else
                        {
                            continue;
                        }

                        //Calcular dias adicionales si hay un día sin entrega
                        int dias = 0;
                        // Days start at 3 for DIA SIG. and at 0 otherwise, and one is added per
                        // weekday marked X in DiasEntrega. The estimate is then 10 minus that
                        // count in working days from now; for example, DIA SIG. with two X days
                        // gives 10 − 5 = 5 working days.
                        if (wsServicio.DescripcionServicio.ToUpper() == "DIA SIG.")
                        {
                            dias = 3;
                        }
                        if (wsrespuestas[0].DiasEntrega.Lunes.ToUpper() == "X")
                        {
                            dias++;
                        }
                        if (wsrespuestas[0].DiasEntrega.Martes.ToUpper() == "X")
                        {
                            dias++;
                        }
                        if (wsrespuestas[0].DiasEntrega.Miercoles.ToUpper() == "X")
                        {
                            dias++;
                        }
                        if (wsrespuestas[0].DiasEntrega.Jueves.ToUpper() == "X")
                        {
                            dias++;
                        }
                        if (wsrespuestas[0].DiasEntrega.Viernes.ToUpper() == "X")
                        {
                            dias++;
                        }
                        int diasRestar = 10 - dias;
                        // The T format applied to a string argument is ignored by String.Format,
                        // so the time text is appended exactly as written.
                        plsCotizacion.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy} {1:T}", GlobalUtility.AddWorkdays(DateTime.Now, diasRestar), "11:59:00 p.m.");                        

                        // The looked-up Service's carrier name and id are overwritten with the
                        // Estafeta values.
                        plsCotizacion.Carrier.CarrierName = "ESTAFETA";
                        plsCotizacion.Carrier.CarrierId = _ConstSistema.ID_PROVEEDOR_ESTAFETA;
                        // PurchasePrice is 35% of the service total times the package count, and
                        // CarrierPublicPrice is the full total times the count; for example, LTL
                        // 3500 with 2 packages gives 7000 public and 2450 purchase.
                        plsCotizacion.PurchasePrice = Convert.ToDecimal(wsServicio.CostoTotal) * shipment.Packages.Count * new decimal(0.35);
                        plsCotizacion.Currency = "MXN";
                        plsCotizacion.CarrierPublicPrice.Amount = Convert.ToDecimal(wsServicio.CostoTotal) * shipment.Packages.Count;
                        // Extended area applies when CostoReexpedicion is anything but NO or when
                        // costoReex is set; it pushes the estimate 5 more working days out.
                        plsCotizacion.IsExtendedArea = wsrespuestas[0].CostoReexpedicion.ToUpper() != "NO" || costoReex;
                        if (plsCotizacion.IsExtendedArea)
                        {
                            plsCotizacion.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy} {1:T}", GlobalUtility.AddWorkdays(DateTime.Now, diasRestar + 5), "11:59:00 p.m.");
                        }

                        // A service whose ServiceName is already listed is dropped, so the first
                        // mapping wins.
                        if (plsServicioCotizado.Where(c => c.ServiceName == plsCotizacion.ServiceName).Count() == 0)
                        {
                            plsServicioCotizado.Add(plsCotizacion);
                        }
                    }
                }               
            }
            catch (Exception ex)
            {
                // The error is only written to the console; the caller receives whatever entries
                // were added before the exception.
                Console.Write(ex.Message);
            }            
            return plsServicioCotizado;
        }
    }
}
