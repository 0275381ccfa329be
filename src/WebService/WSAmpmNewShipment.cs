/*
 * Creates one carrier shipment per package through a REST service, downloads each shipment's label
 * PDF, and combines the labels into a single file attached to the first package. For each package,
 * NewShipment posts a documentation request, asks for the label of the returned guide number,
 * strips two fixed text strings from the PDF, and builds a Label through UtilShipmentLabel.
 * Tracking numbers are written to packages even when the label call fails. Error text from either
 * call collects in the returned Label's Message. After the loop, the packages are saved with
 * CtrlShipment, the labels with CtrlLabel, and the merged label may be displayed.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.Ampm.Request;
using DrariLix.WebService.Ampm.Response;
using Dimensiones = DrariLix.WebService.Ampm.Request.Dimensiones;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    public class WSAmpmNewShipment
    {
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        /// <summary>
        /// This format name goes to every per-package label and to the merge, so all the files
        /// share one layout.
        /// </summary>
        private string labelOutputFormat = "PDF TAMAÑO CARTA";

        /// <summary>
        /// Crea el envio
        /// </summary>
        /// <param name="shipment"></param>
        /// <returns></returns>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            // Until at least one label is obtained, mergedLabel only accumulates error messages.
            // It is replaced by the combined label after the loop.
            Label mergedLabel = new Label();
            bool firstLabel = false;
            List<Label> listLabels = new List<Label>();

            // Each iteration stands alone: a failed request for one package does not stop the
            // remaining packages from being sent.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                // The account, the service options, and the sender's name, phone and email are
                // fixed; only the sender's address comes from shipment.Sender. Weight is sent as a
                // double unscaled, while width, length and height are converted to integers.
                AmpmNewShipmentRequest ampmNewShipmentRequest = new AmpmNewShipmentRequest()
                {
                    Cuenta = "YOUR_AMPM_ACCOUNT",
                    Opciones = new Opciones()
                    {
                        TipoEnvio = "P",
                        TipoEntrega = "D",
                        TipoServicio = "EST",
                        TipoCobro = "P"
                    },
                    Referencia1 = reference,
                    Referencia2 = string.Empty,
                    Contiene = shipment.Packages.ElementAt(i).Content,
                    Origen = new Origen()
                    {
                        Remitente = "EJEMPLO LOGISTICA",
                        Domicilio = new Domicilio()
                        {
                            Calle = shipment.Sender.StreetLine1,
                            NumeroExt = ",",
                            NumeroInt = string.Empty,
                            Colonia = shipment.Sender.StreetLine2,
                            CodigoPostal = shipment.Sender.ZipCode,
                            Ciudad = shipment.Sender.City,
                            Estado = shipment.Sender.State,
                            Pais = shipment.Sender.Country
                        },
                        Telefonos = new List<Telefono>()
                        {
                            new Telefono()
                            {
                                numeroTelefono = "5550000000"
                            }
                        },
                        Email = "envios@remitente.example"
                    },
                    Destino = new Destino()
                    {
                        Destinatario = shipment.Recipient.ContactName,
                        Destinatario2 = shipment.Recipient.Company,
                        Domicilio = new Domicilio()
                        {
                            Calle = shipment.Recipient.StreetLine1,
                            NumeroExt = ",",
                            NumeroInt = string.Empty,
                            Colonia = shipment.Recipient.StreetLine2,
                            CodigoPostal = shipment.Recipient.ZipCode,
                            Ciudad = shipment.Recipient.City,
                            Estado = shipment.Recipient.State,
                            Pais = shipment.Recipient.Country
                        },
                        Telefonos = new List<Telefono>()
                        {
                            new Telefono()
                            {
                                numeroTelefono = shipment.Recipient.Phone1
                            }
                        },
                        Email = "envios@remitente.example"
                    },
                    Detalle = new List<Detalle>
                    {
                        new Detalle()
                        {
                            // The package id is sent as the identifier, so each detail line can be
                            // matched to its package.
                            Identificador = shipment.Packages.ElementAt(i).PackageId.ToString(),
                            Contenido = shipment.Packages.ElementAt(i).Content,
                            ValorDeclarado = Convert.ToDouble(shipment.Packages.ElementAt(i).DeclaredValue.Amount),
                            Dimensiones = new Dimensiones
                            {
                                Peso = Convert.ToDouble(shipment.Packages.ElementAt(i).Weight),
                                Ancho = Convert.ToInt32(shipment.Packages.ElementAt(i).Width),
                                Largo = Convert.ToInt32(shipment.Packages.ElementAt(i).Length),
                                Alto = Convert.ToInt32(shipment.Packages.ElementAt(i).Height)
                            }
                        }
                    },
                    servicios = new List<Servicio>()
                    {
                        new Servicio()
                        {
                            // A single service entry with an empty name and a value of 0 is always
                            // sent.
                            servicio = String.Empty,
                            valor = 0
                        }
                    }
                };
                WSRest requestJson = new WSRest();
                // The third type argument makes a failed response arrive in Key.Object as a list
                // of error objects, and each error's msg is appended to the message below.
                var newShipmentResult = requestJson.POST<AmpmNewShipmentResponse, AmpmNewShipmentRequest, List<AmpmErrorResponse>>(Properties.Settings.Default.Ampm_Url, "Documentacion/Documentar", ampmNewShipmentRequest, true, "Basic", "YOUR_AMPM_BASIC_CREDENTIALS", show_message: true);
                if (newShipmentResult.Key.IsSuccessful)
                {
                    AmpmNewShipmentResponse wsAmpmNewShipment = newShipmentResult.Value;
                    //Generar Etiqueta de envio
                    AmpmGetLabelRequest label = new AmpmGetLabelRequest()
                    {
                        Guia = wsAmpmNewShipment.guia,
                        TipoImpresion = 5
                    };
                    // The label call reuses the same WSRest with show_message false, so label
                    // failures surface only through Message. The success branch reads the PDF
                    // bytes from Key.Object, not from Value.
                    var labelResult = requestJson.POST<object, AmpmGetLabelRequest, AmpmErrorResponse>(Properties.Settings.Default.Ampm_Url, "Documentacion/EtiquetaEnvio", label, true, "Basic", "YOUR_AMPM_BASIC_CREDENTIALS", show_message: false);
                    if (labelResult.Key.IsSuccessful)
                    {
                        byte[] resultLabelPDF = ((byte[])labelResult.Key.Object);
                        // Each replacement returns a new byte array that feeds the next call; both
                        // strings are replaced with empty text.
                        resultLabelPDF = PdfHelper.ReplaceTextOfPdf(resultLabelPDF, "EJEMPLO LOGISTICA","");
                        resultLabelPDF = PdfHelper.ReplaceTextOfPdf(resultLabelPDF, "CUENTA EJEMPLO", "");
                        // Marks that at least one label was obtained, which enables the merge
                        // after the loop.
                        firstLabel = true;

                        shipment.Packages[i].TrackingNumber = wsAmpmNewShipment.guia;
                        // The Label built from the guide, the PDF bytes, the shipment id and the
                        // format is stored on the package and also queued for merging.
                        shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(wsAmpmNewShipment.guia, resultLabelPDF, true, shipment.ShipmentId, labelOutputFormat);

                        listLabels.Add(shipment.Packages[i].Label);
                    }
                    else
                    {
                        // The guide number is kept even without a label, so the save after the
                        // loop can still record that the shipment was created.
                        shipment.Packages[i].TrackingNumber = wsAmpmNewShipment.guia;
                        if (labelResult.Key.Object is AmpmErrorResponse labelError)
                            mergedLabel.Message += labelError.msg;
                        else if (labelResult.Key.Object != null)
                            mergedLabel.Message += labelResult.Key.Object.ToString();
                    }
                }
                else if (newShipmentResult.Key.Object != null)
                {
                    // This cast matches the error type passed to the documentation POST.
                    foreach (AmpmErrorResponse error in ((List<AmpmErrorResponse>)newShipmentResult.Key.Object))
                        mergedLabel.Message += error.msg;
                }
            }
            //Unir las etiquetas
            if (firstLabel && listLabels.Count > 0)
            {
                // The collected messages are saved first because the next line replaces
                // mergedLabel with a new object.
                string errorMessages = mergedLabel.Message;
                // The combined file takes the first obtained label's tracking number and shipment
                // id.
                mergedLabel = utilShipmentLabel.ObtenerEtiquetaCombinada(listLabels, listLabels[0].TrackingNumber, listLabels[0].ShipmentId, labelOutputFormat);
                if (!string.IsNullOrEmpty(errorMessages))
                    mergedLabel.Message += errorMessages;
                // Marks the merged file as the main one. IsSuccessful is set below only when every
                // package got a label: three packages with two labels are still merged and saved,
                // but report false.
                mergedLabel.IsMainMergedFile = true;
                // The first package's own label is overwritten by the merged one, so that package
                // is saved with the combined file.
                shipment.Packages.First().Label = mergedLabel;

                //Guardando en BD
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_AMPM))
                    ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages);

                // The merged label is displayed only when the caller asks for it with showLabel.
                if (firstLabel && mergedLabel != null && showLabel)
                    utilShipmentLabel.MostrarEtiqueta(mergedLabel.FileName, mergedLabel.FileBytes, _ConstSistema.ID_PROVEEDOR_AMPM);

                //Estableciendo resultado
                mergedLabel.IsSuccessful = listLabels.Count == shipment.Packages.Count;
            }
            else if (shipment.Packages.Exists(p => !string.IsNullOrEmpty(p.TrackingNumber)))
                //Guardando en BD las guías creadas sin etiqueta
                ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_AMPM);

            // When no label was obtained, the caller receives the initial Label, carrying only the
            // collected error messages.
            return mergedLabel;
        }
    }
}
