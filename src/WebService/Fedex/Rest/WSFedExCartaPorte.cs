/*
 * Builds Mexican carta porte transport records for a shipment, one per package, and submits them
 * through WSRest to the FedEx carta porte URL from settings. CreateCartaPorte maps the shipment's
 * sender and recipient into an origin and a destination location, and maps each package into a
 * single goods line keyed by its tracking number. One record is posted as an individual request to
 * "customers", and several are posted together as one bulk request to "customersBulk". The outcome
 * and any error text come back in an OperationResult instead of being thrown.
 */
using DrariLix.Models;
using DrariLix.WebService.Fedex.Request;
using static DrariLix.WebService.Fedex.Request.FedExCartaPorte;
using DrariLix.WebService.Fedex.Response;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService.Fedex.Rest
{
    public class WSFedExCartaPorte
    {
        /// <summary>
        /// Placeholder tax identifier used for both the RFC field and the tax registration field
        /// whenever a party's TaxpayerId is null, empty or whitespace.
        /// </summary>
        private const string genericTaxPayerId = "XAXX010101000";

        /// <summary>
        /// IsSuccessful is set true only when the REST call succeeds and the response status text
        /// contains "200". Otherwise Message carries the service's error details or the exception
        /// message.
        /// </summary>
        public OperationResult CreateCartaPorte(DrariLix.Models.Shipment shipment)
        {
            OperationResult result = new OperationResult();
            try
            {
                // Holds one request record per package, and the final count decides between the
                // individual and bulk endpoints.
                List<CustomerCartaPorteFDX> listaCustomerCartaPorteFDX = new List<CustomerCartaPorteFDX>();

                // Every package repeats the same sender and recipient locations, and only the
                // tracking number and goods data differ. The location list always places the
                // origin before the destination.
                foreach (Package package in shipment.Packages)
                {
                    CustomerCartaPorteFDX customerCartaPorteFDX = new CustomerCartaPorteFDX()
                    {
                        guia = package.TrackingNumber,
                        ubicaciones = new Ubicaciones()
                        {
                            ubicacion = new List<Ubicacion>() {
                                new Ubicacion() { origen = new Origen() {
                                    rfcRemitente = string.IsNullOrWhiteSpace(shipment.Sender.TaxpayerId) ? genericTaxPayerId : shipment.Sender.TaxpayerId,
                                    nombreRemitente = shipment.Sender.ContactName,
                                    numRegIdTrib = string.IsNullOrWhiteSpace(shipment.Sender.TaxpayerId) ? genericTaxPayerId : shipment.Sender.TaxpayerId,
                                    residenciaFiscal = "MEX"
                                },
                                    domicilio = new Domicilio() {
                                        calle = shipment.Sender.StreetLine1,
                                        colonia = shipment.Sender.StreetLine2,
                                        codigoPostal = shipment.Sender.ZipCode,
                                        estado = shipment.Sender.State,
                                        pais="MEX"
                                    }
                                }
                              , new Ubicacion() {
                                  destino = new Destino() {
                                      rfcDestinatario = string.IsNullOrWhiteSpace(shipment.Recipient.TaxpayerId) ? genericTaxPayerId : shipment.Recipient.TaxpayerId,
                                      nombreDestinatario = shipment.Recipient.ContactName,
                                      numRegIdTrib = string.IsNullOrWhiteSpace(shipment.Recipient.TaxpayerId) ? genericTaxPayerId : shipment.Recipient.TaxpayerId,
                                      residenciaFiscal = "MEX"
                                  },
                                  domicilio = new Domicilio() {
                                      calle = shipment.Recipient.StreetLine1,
                                      colonia = shipment.Recipient.StreetLine2,
                                      codigoPostal = shipment.Recipient.ZipCode,
                                      estado = shipment.Recipient.State,
                                      pais="MEX"
                                  }
                                }
                            }
                        },
                        mercancias = new Mercancias() {
                            numTotalMercancias = "1",
                            mercancia = new List<Mercancia>() {
                                new Mercancia() {
                                    // Each package becomes exactly one goods line, with quantity
                                    // "1" and a total goods count of "1". Weight and declared
                                    // amount are sent as ToString text. Dimensions are joined as
                                    // length/width/height plus "cm", so 30, 20 and 10 give
                                    // "30/20/10cm". The goods and unit keys are sent as fixed
                                    // literals.
                                    bienesTransp = "20121445",
                                    descripcion = package.Content,
                                    cantidad = "1",
                                    claveUnidad = "H87",
                                    unidad = "piezas",
                                    pesoEnKg = package.Weight.ToString(),
                                    dimensiones = string.Format("{0}/{1}/{2}cm",package.Length,package.Width,package.Height),
                                    valorMercancia = package.DeclaredValue.Amount.ToString(),
                                    moneda = package.DeclaredValue.Currency,
                                    materialPeligroso = "",
                                    fraccionArancelaria = "",
                                    uuidComercioExt= "",
                                    cveMaterialPeligroso = "",
                                    embalaje = "",
                                    descripEmbalaje = "cajas de carton"
                                }
                            }
                        }
                    };

                    listaCustomerCartaPorteFDX.Add(customerCartaPorteFDX);
                }

                WSRest wsRest = new WSRest();
                // Sets the process-wide ServicePointManager protocol to TLS 1.2 before the
                // request, so it also applies to connections made later in the same process.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // A shipment with no packages matches neither branch: no request is sent, and the
                // result returns without IsSuccessful or Message being set here.
                if (listaCustomerCartaPorteFDX.Count == 1)
                {
                    FedExCartaPorteIndividual  cartaPorte = new FedExCartaPorteIndividual();
                    cartaPorte.customerCartaPorteFDX = listaCustomerCartaPorteFDX.First();
                    // Posts the single record, wrapped in FedExCartaPorteIndividual, to the
                    // configured URL with "customers" as the resource. Key reports whether the
                    // call succeeded and Value holds the parsed response.
                    KeyValuePair<OperationResult, FedExCartaPorteResponse> resultado = wsRest.POST<FedExCartaPorteResponse, FedExCartaPorteIndividual, FedExCartaPorteResponse>(Properties.Settings.Default.FedexCartaPorte_Url, "customers", cartaPorte, false, string.Empty, string.Empty, true, null, false);
                    // Success needs both a successful call and a status whose text contains "200":
                    // a status of 200 passes, while 400 falls to the error branch.
                    if (resultado.Key.IsSuccessful && resultado.Value.status.ToString().Contains("200"))
                    {
                        result.IsSuccessful = true;
                        result.Message = resultado.Value.message;
                    }
                    else
                    {
                        // On failure the error body is read from Key.Object and cast to the
                        // response type, and its status, message and error are joined into
                        // Message.
                        FedExCartaPorteResponse detalleErrores = (FedExCartaPorteResponse)resultado.Key.Object;
                        result.Message = string.Format("Estatus: {0}, {1}, {2} ", detalleErrores.status, detalleErrores.message, detalleErrores.error);
                    }
                }
                else if (listaCustomerCartaPorteFDX.Count > 1)
                {
                    FedExCartaPorteMultiple cartaPorte = new FedExCartaPorteMultiple();
                    cartaPorte.customerCartaPorteFDX = listaCustomerCartaPorteFDX;
                    // Several packages go in one bulk request to "customersBulk", so all their
                    // tracking numbers share a single success or failure result.
                    KeyValuePair<OperationResult, FedExCartaPorteResponse> resultadoBulk = wsRest.POST<FedExCartaPorteResponse, FedExCartaPorteMultiple, FedExCartaPorteResponse>(Properties.Settings.Default.FedexCartaPorte_Url, "customersBulk", cartaPorte, false, string.Empty, string.Empty, true, null, false);
                    if (resultadoBulk.Key.IsSuccessful && resultadoBulk.Value.status.ToString().Contains("200"))
                    {
                        result.IsSuccessful = true;
                        result.Message = resultadoBulk.Value.message;
                    }
                    else
                    {
                        FedExCartaPorteResponse detalleErrores = (FedExCartaPorteResponse)resultadoBulk.Key.Object;
                        result.Message = string.Format("Estatus: {0}, {1}, {2} ", detalleErrores.status, detalleErrores.message, detalleErrores.error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during mapping or the call is caught and only its message is kept,
                // and IsSuccessful is not set true.
                result.Message = ex.Message;
            }
            return result;
        }
    }
}
