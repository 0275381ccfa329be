/*
 * Creates FedEx shipments through the REST ship endpoint for every guía in a ShippingLabels set,
 * then merges their labels and saves tracking numbers, labels and the total to pay.
 * GenerarTodasLasGuiasDeFedEx first stores the reference, label format and unknown-weight switch
 * in instance fields, which the request builders read later. For each guía it sends either one
 * request or a master request followed by one child request per extra package. Every request
 * builder must call SetShipmentDetails first, because that call creates requestedShipment and the
 * other setters fill it. Replies are written back onto the same Guia objects as tracking numbers,
 * purchase price and labels, which are then combined and persisted.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService.Fedex.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DrariLix.Utilities;
using DrariLix.WebService.Fedex.Request;
using static DrariLix.WebService.Fedex.Response.FedExNewShipmentResponse;
using static DrariLix.WebService.Fedex.Response.FedExNewShipmentResponse.CompletedPackageDetail;
using static DrariLix.WebService.Fedex.Response.FedExNewShipmentResponse.TransactionShipment;
using static DrariLix.WebService.Fedex.Response.FedExNewShipmentResponse.PackageRateDetail;
using static DrariLix.WebService.Fedex.Response.FedExNewShipmentResponse.ShipmentRateDetail;

namespace DrariLix.WebService.Fedex.Rest
{
    /// <summary>
    /// Holds per-call state in instance fields: GenerarTodasLasGuiasDeFedEx sets them, and the
    /// private builders read them during that call, so a second call on the same instance
    /// overwrites them.
    /// </summary>
    public class WSFedexNewShipment
    {
        /// <summary>
        /// Label format text that SetLabelFormat compares against. Only "PDF TAMAÑO CARTA" and
        /// "ETIQUETA TÉRMICA" pick an image and stock type. GenerarTodasLasGuiasDeFedEx replaces
        /// this default on every call.
        /// </summary>
        private string outputLabelFormat = "PDF TAMAÑO CARTA";
        /// <summary>
        /// Persistence helper used to write package tracking data and the shipment's total to pay.
        /// </summary>
        private CtrlShipment ctrlShipment = new CtrlShipment();
        /// <summary>
        /// Persistence helper that inserts the label rows for a guía's packages.
        /// </summary>
        private CtrlLabel ctrlLabel = new CtrlLabel();
        /// <summary>
        /// Builds Label objects from raw label bytes, merges several labels into one, and shows a
        /// label.
        /// </summary>
        private UtilShipmentLabel utilEtiquetaDeLaGuia = new UtilShipmentLabel();
        /// <summary>
        /// Copied from ShippingLabels.Reference at the start of each run and sent as the
        /// CUSTOMER_REFERENCE on every package line item.
        /// </summary>
        private string shipmentReference;
        /// <summary>
        /// Passed to the request builders and to the reply mappers as the COD flag.
        /// </summary>
        private bool isCodShipment;
        /// <summary>
        /// When true, and the shipment is not US to US, SetPackageLineItems reduces the declared
        /// weight and dimensions before sending them.
        /// </summary>
        private bool activateUnknownWeight;

        /// <summary>
        ///   Generación de todas las guias de fedex
        /// </summary>
        /// <param name="conjuntoDeRemesas">Información de envíos que componen el acuse</param>
        /// <param name="formatoDeSalida">Formato de salida de la etiqueta</param>
        /// <param name="mostrarEtiqueta">Mostrar la etiqueta generada</param>
        /// <param name="activarPesoDesconocido">Prender o apagar el envio de peso desconocido</param>
        /// <returns>Resultado de la operación y la etiqueta combinada</returns>
        #region Guía de FedEx.
        public KeyValuePair<OperationResult, Label> GenerarTodasLasGuiasDeFedEx(ShippingLabels conjuntoDeRemesas, string formatoDeSalida, bool mostrarEtiqueta, bool activarPesoDesconocido)
        {
            // Sets the process-wide ServicePointManager protocol to TLS 1.2, so it also applies to
            // every later HttpWebRequest-based connection in the application, not only to these
            // calls.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Replaced by each guía's own result inside the loop, so after the loop it holds the
            // message of the last guía processed.
            OperationResult resultado = new OperationResult();
            Label etiquetaCombinada = null;
            List<Label> etiquetasParaCombinar = new List<Label>();
            // Starts false, so an empty Guias list ends with IsSuccessful false and a null label,
            // but the carta porte is still created.
            bool guiasGeneradasCorrectamente = false;

            // These fields must be set before any request is built, because SetPackageLineItems
            // and SetLabelFormat read them rather than taking parameters.
            shipmentReference = conjuntoDeRemesas.Reference;
            outputLabelFormat = formatoDeSalida;
            activateUnknownWeight = activarPesoDesconocido;

            for (int posicionDeLaRemesaActual = 0; posicionDeLaRemesaActual < conjuntoDeRemesas.Guias.Count; posicionDeLaRemesaActual++)
            {
                Guia reply = null;

                // Guías are processed in list order, and each one is sent only after the previous
                // one succeeded.
                Guia remesa = conjuntoDeRemesas.Guias[posicionDeLaRemesaActual];
                // Stamps the parent shipment id on every package before the request is built, so
                // labels created from the reply and the later database updates carry that id.
                remesa.Packages.ForEach(p => p.ShipmentId = conjuntoDeRemesas.Shipment.ShipmentId);

                KeyValuePair<OperationResult, Guia> keyValue;
                // A single package needs one request. Two or more packages need a master shipment
                // and then one child request for each remaining package, all linked by the master
                // tracking number.
                if (remesa.Packages.Count > 1)
                {
                    keyValue = CreateShipmentWithMoreThanOnePackage(remesa, conjuntoDeRemesas.Shipment);
                }
                else
                {
                    keyValue = CreateShipmentWithOnePackage(remesa, conjuntoDeRemesas.Shipment);
                }

                // Overwrites the running result, so a failure message from this guía replaces any
                // earlier one.
                resultado = keyValue.Key;
                reply = keyValue.Value;

                if (reply != null)
                {
                    guiasGeneradasCorrectamente = true;
                }
                else
                {
                    // Stops at the first failed guía. The guías before it already exist at FedEx,
                    // so their packages and labels are still saved here. The failed guía and any
                    // after it are left untouched.
                    guiasGeneradasCorrectamente = false;
                    // Los envíos ya creados conservan sus guías y etiquetas.
                    for (int posicionPrevia = 0; posicionPrevia < posicionDeLaRemesaActual; posicionPrevia++)
                    {
                        ctrlShipment.UpdateInfoGuiasDetallePaquetes(conjuntoDeRemesas.Guias[posicionPrevia].Packages, _ConstSistema.ID_PROVEEDOR_FEDEX);
                        ctrlLabel.InsertEtiquetasDeLaGuia(conjuntoDeRemesas.Guias[posicionPrevia].Packages);
                    }
                    break;
                }

                // Collects the reply's label flagged IsMasterTrackingNumber. For multi-package
                // guías, GetLabelsForShipmentsWithMoreThanOnePackage has already replaced that
                // package's label with a merged label of all its packages.
                etiquetasParaCombinar.Add(reply.Packages.Find(p => p.Label.IsMasterTrackingNumber).Label);
                // Puts the updated guía back into the set so the saving loop below sees the
                // tracking numbers and labels from the reply.
                conjuntoDeRemesas.Guias[posicionDeLaRemesaActual] = reply;
            }

            // Non-short-circuit &: both operands are evaluated, which here is harmless because
            // both are plain reads.
            if (guiasGeneradasCorrectamente & etiquetasParaCombinar.Count > 0)
            {
                // Merges the per-guía labels into one document. It is given the first collected
                // label's tracking number and shipment id, so the merged label is tied to the
                // first guía.
                etiquetaCombinada = utilEtiquetaDeLaGuia.ObtenerEtiquetaCombinada(etiquetasParaCombinar, etiquetasParaCombinar[0].TrackingNumber, etiquetasParaCombinar[0].ShipmentId, outputLabelFormat);
                // Marks the merged label as the main file, distinguishing it from the per-guía
                // labels.
                etiquetaCombinada.IsMainMergedFile = true;

                foreach (Guia remesa in conjuntoDeRemesas.Guias)
                {
                    // Each guía is expected to have a package whose label is flagged as master.
                    // That package's tracking number is compared with the merged label's tracking
                    // number.
                    int indexOfMasterTrackingNumber = remesa.Packages.FindIndex(p => p.Label.IsMasterTrackingNumber);
                    if (etiquetaCombinada.TrackingNumber == remesa.Packages[indexOfMasterTrackingNumber].TrackingNumber)
                    {
                        // Only the guía whose master tracking number matches the merged label gets
                        // the merged label in place of its own, so that merged document is what
                        // gets stored for it.
                        remesa.Packages[indexOfMasterTrackingNumber].Label = etiquetaCombinada;
                    }

                    // Actualizar o insertar las etiquetas de las guías con los datos aqui obtenidos
                    if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(remesa.Packages, _ConstSistema.ID_PROVEEDOR_FEDEX) || !ctrlLabel.InsertEtiquetasDeLaGuia(remesa.Packages))
                    {
                        // The || on the line above short-circuits, so labels are inserted only if
                        // the package update succeeded. Either failure stops the saving loop, and
                        // later guías are not written.
                        guiasGeneradasCorrectamente = false;
                        etiquetaCombinada = null;
                        break;
                    }
                }

                // Actualizar el total a pagar de la guía
                if (!guiasGeneradasCorrectamente || etiquetaCombinada == null || !ctrlShipment.ActualizarTotalAPagar(conjuntoDeRemesas.Shipment.ShipmentId, Convert.ToDecimal(conjuntoDeRemesas.Shipment.CalculateTotalAmountOfShipment())))
                {
                    // Because of the short-circuit above, the total to pay is updated only when
                    // every guía was saved and a merged label exists. If that update fails, the
                    // whole run is reported as unsuccessful and no label is returned.
                    guiasGeneradasCorrectamente = false;
                    etiquetaCombinada = null;
                }

                // Shows the merged label only when the caller asked for it and every save step
                // succeeded.
                if (mostrarEtiqueta & guiasGeneradasCorrectamente && etiquetaCombinada != null)
                {
                    utilEtiquetaDeLaGuia.MostrarEtiqueta(etiquetaCombinada.FileName, etiquetaCombinada.FileBytes, _ConstSistema.ID_PROVEEDOR_FEDEX);
                }
            }

            // The flag is written onto whichever result the loop kept last, so its Message may
            // come from the last guía processed.
            resultado.IsSuccessful = guiasGeneradasCorrectamente;

            // Generar y guardar la carta porte.
            WSFedExCartaPorte cartaPorte = new WSFedExCartaPorte();
            // Runs whether or not the guías succeeded, using the shipment's data. It is created
            // only after all guía work is finished.
            cartaPorte.CreateCartaPorte(conjuntoDeRemesas.Shipment);
            return new KeyValuePair<OperationResult, Label>(resultado, etiquetaCombinada);
        }

        /// <summary>
        /// Sends one ship request and returns the parsed reply. The fixed options ask for labels
        /// and documents returned synchronously and confirmed immediately. A fresh access token is
        /// fetched for every call, using the endpoint and client credentials of the same internal
        /// account whose number is written into the request.
        /// </summary>
        private FedExNewShipmentResponse GetNewShipmentResponse(FedExNewShipmentRequest request)
        {
            request.mergeLabelDocOption = "LABELS_AND_DOCS";
            request.labelResponseOptions = "LABEL";
            request.shipAction = "CONFIRM";
            request.processingOptionType = "SYNCHRONOUS_ONLY";
            request.oneLabelAtATime = true;
            FedexAccount fedExAccount = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            // Overwrites the accountNumber value that the builder already set. This requires
            // accountNumber to be non-null, which every builder here ensures.
            request.accountNumber.value = fedExAccount.Accountnumber;
            FedExAccessTokenResponse accessTokenResponse = new WSFedEx().GetAccessTokenToken(fedExAccount.Endpoint, fedExAccount.ClientId, fedExAccount.ClientSecret);
            WSRest restAPI = new WSRest();
            // Posts to ship/v1/shipments with a Bearer token and an es_MX locale header, so error
            // messages returned by the service come in Spanish.
            KeyValuePair<OperationResult, FedExNewShipmentResponse> repuesta = restAPI.POST<FedExNewShipmentResponse, FedExNewShipmentRequest, FedExNewShipmentResponse>(fedExAccount.Endpoint, "ship/v1/shipments", request, true, "Bearer", accessTokenResponse.access_token, true, new Dictionary<string, string>() { { "x-locale", "es_MX" } }, false);

            // When the helper could not parse a normal reply, the result's Object is cast back to
            // the reply type. Callers then read its errors to build their message.
            if (repuesta.Value == null || repuesta.Value.output == null)
            {
                return (FedExNewShipmentResponse)repuesta.Key.Object;
            }
            else
            {
                return repuesta.Value;
            }
        }

        /// <summary>
        /// Sends a one-package guía. Success requires a reply with no errors and a non-null output.
        /// Error messages are appended to Message, each preceded by a space and a newline. Any
        /// exception becomes a failed result with a null guía.
        /// </summary>
        private KeyValuePair<OperationResult, Guia> CreateShipmentWithOnePackage(Guia remesa, Shipment shipment)
        {
            OperationResult resultado = new OperationResult();
            Guia respuesta = null;

            FedExNewShipmentRequest request = GetRequestForOnePackage(remesa, shipment, isCodShipment);

            try
            {
                FedExNewShipmentResponse reply = GetNewShipmentResponse(request);

                if (reply?.errors == null)
                {
                    if (reply?.output != null)
                    {
                        resultado.IsSuccessful = true;
                        // esMPS false tells the mapper to also decode the label and attach it to
                        // the first package. Multi-package guías get their labels in a later step.
                        respuesta = GetRemesaConDatosDelReplay(remesa, isCodShipment, reply, false);
                    }
                    else
                    {
                        resultado.IsSuccessful = false;
                    }
                }
                else
                {
                    resultado.IsSuccessful = false;
                }

                // Collects messages even when output exists, so a reply with both output and
                // errors is reported as failed with its messages.
                if (reply.errors != null)
                {
                    foreach (var errors in reply.errors)
                    {
                        resultado.Message = resultado.Message + " \n" + errors.message;
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                resultado.IsSuccessful = false;
                // Prefers the SOAP fault detail text over the exception message when a detail is
                // present.
                resultado.Message = resultado.Message + " \n" + (ex.Detail != null ? ex.Detail.InnerText : ex.Message);
            }
            catch (Exception ex)
            {
                resultado.IsSuccessful = false;
                resultado.Message = resultado.Message + " \n" + ex.Message;
            }

            return new KeyValuePair<OperationResult, Guia>(resultado, respuesta);
        }

        /// <summary>
        /// Creates a multi-package guía: first the master request for package 0, then one child
        /// request per remaining package. After all replies are in, it reassigns tracking numbers
        /// by position and builds the labels. Any failed reply returns early with a null guía.
        /// IsSuccessful is true only when a guía comes back.
        /// </summary>
        private KeyValuePair<OperationResult, Guia> CreateShipmentWithMoreThanOnePackage(Guia remesa, Shipment shipment)
        {
            OperationResult resultado = new OperationResult();
            Guia respuesta = null;

            FedExNewShipmentRequest masterRequest = GetMasterRequest(remesa, shipment, isCodShipment);
            try
            {
                FedExNewShipmentResponse masterReply = GetNewShipmentResponse(masterRequest);

                if ((masterReply.errors == null) && masterReply.output != null)
                {
                    // esMPS true, so this only copies tracking numbers and rates. Labels are
                    // attached later, once all child replies are available.
                    respuesta = GetRemesaConDatosDelReplay(remesa, isCodShipment, masterReply, true);

                    if (masterReply.errors != null)
                    {
                        foreach (var errors in masterReply?.errors)
                        {
                            resultado.Message = resultado.Message + " \n" + errors.message;
                        }
                    }

                    if (respuesta == null)
                    {
                        resultado.IsSuccessful = false;
                        return new KeyValuePair<OperationResult, Guia>(resultado, respuesta);
                    }
                    // Si todo está bien se continua con las guias hijas
                    List<FedExNewShipmentResponse> childReplies = GetChildLabels(remesa, shipment, masterRequest, masterReply);
                    for (int i = 0; i < childReplies.Count; i++)
                    {
                        FedExNewShipmentResponse childReply = childReplies[i];
                        if ((childReply.errors == null) && childReply.output != null)
                        {
                            // GetTrackingNumbers writes a reply's tracking ids from index 0, so
                            // each child reply temporarily puts its number on package 0. The rate
                            // mapping also runs again, so the purchase price left on the guía
                            // comes from the last reply mapped.
                            respuesta = GetRemesaConDatosDelReplay(remesa, isCodShipment, childReply, true);
                        }
                        else
                        {
                            respuesta = null;
                        }

                        // For child replies the messages come from output alerts rather than from
                        // errors, and they are collected even when the child succeeded.
                        if (childReply.output?.alerts != null)
                        {
                            foreach (var errors in childReply.output.alerts)
                            {
                                resultado.Message = resultado.Message + " \n" + errors.message;
                            }
                        }

                        if (respuesta == null)
                        {
                            resultado.IsSuccessful = false;
                            return new KeyValuePair<OperationResult, Guia>(resultado, respuesta);
                        }
                    }

                    // Undoes the temporary index-0 assignments made above: package 0 gets the
                    // master tracking number and package i gets the number from child reply i-1.
                    respuesta = SetTrakingIdsMasterAndChild(remesa, masterReply, childReplies);
                    // Matching labels by tracking number needs the final tracking numbers, so this
                    // must run after SetTrakingIdsMasterAndChild.
                    respuesta.Packages = GetLabelsForShipmentsWithMoreThanOnePackage(isCodShipment, masterReply, childReplies, respuesta.Packages);
                }
                else
                {
                    resultado.IsSuccessful = false;
                    foreach (var errors in masterReply?.errors)
                    {
                        resultado.Message = resultado.Message + " \n" + errors.message;
                    }

                    return new KeyValuePair<OperationResult, Guia>(resultado, respuesta);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                respuesta = null;
                resultado.Message = resultado.Message + " \n" + (ex.Detail != null ? ex.Detail.InnerText : ex.Message);
            }
            catch (Exception ex)
            {
                respuesta = null;
                resultado.Message = resultado.Message + " \n" + ex.Message;
            }

            // Turns any path that reached here, including a caught exception, into a result whose
            // success depends only on whether a guía was produced.
            resultado.IsSuccessful = respuesta != null;
            return new KeyValuePair<OperationResult, Guia>(resultado, respuesta);
        }

        /// <summary>
        /// Sends one child request for each package after the first, in package order. The returned
        /// list's element k belongs to package k+1. An exception during any request returns null
        /// instead of a partial list, and the error is only written to the console.
        /// </summary>
        private List<FedExNewShipmentResponse> GetChildLabels(Guia remesa, Shipment shipment, FedExNewShipmentRequest masterRequest, FedExNewShipmentResponse masterReply)
        {
            List<FedExNewShipmentResponse> respuestas = new List<FedExNewShipmentResponse>();
            try
            {
                // Starts at 1 because package 0 was documented by the master request.
                for (int i = 1; i < remesa.Packages.Count; i++)
                {
                    FedExNewShipmentRequest request = GetChildRequest(remesa, i, shipment, isCodShipment, masterRequest, masterReply);
                    FedExNewShipmentResponse reply = GetNewShipmentResponse(request);
                    respuestas.Add(reply);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                Console.WriteLine(ex.Detail != null ? ex.Detail.InnerText : ex.Message);
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }

            return respuestas;
        }

        /// <summary>
        /// Builds the full request for a one-package guía. SetShipmentDetails runs first because it
        /// creates requestedShipment. Customs data is added only when the sender's and recipient's
        /// country names differ.
        /// </summary>
        private FedExNewShipmentRequest GetRequestForOnePackage(Guia remesa, Shipment shipment, bool isCodShipment)
        {
            FedExNewShipmentRequest request = new FedExNewShipmentRequest();

            FedexAccount fedExAccount = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            request.accountNumber = new Request.FedExNewShipmentRequest.AccountNumber()
            {
                value = fedExAccount.Accountnumber
            };

            SetShipmentDetails(remesa, shipment, request, false, null);

            SetSender(request, shipment.Sender);

            SetRecipient(request, shipment.Recipient);

            SetPaymentDetails(request, shipment);

            SetLabelFormat(request);

            if (shipment.Sender.Country != shipment.Recipient.Country)
            {
                SetInternationalShipmentDetails(request, shipment);
            }

            // Index 0: the request carries only the single package.
            SetPackageLineItems(remesa, 0, isCodShipment, request, null, shipment);

            return request;
        }

        /// <summary>
        /// Builds the master request for a multi-package guía with the same steps as the
        /// one-package request. totalPackageCount, set in SetShipmentDetails, carries the full
        /// package count, while the line items hold only package 0.
        /// </summary>
        private FedExNewShipmentRequest GetMasterRequest(Guia remesa, Shipment shipment, bool isCodShipment)
        {
            FedExNewShipmentRequest request = new FedExNewShipmentRequest();

            FedexAccount fedExAccount = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            request.accountNumber = new Request.FedExNewShipmentRequest.AccountNumber()
            {
                value = fedExAccount.Accountnumber
            };

            SetShipmentDetails(remesa, shipment, request, false, null);

            SetSender(request, shipment.Sender);

            SetRecipient(request, shipment.Recipient);

            SetPaymentDetails(request, shipment);

            SetLabelFormat(request);

            if (shipment.Sender.Country != shipment.Recipient.Country)
            {
                SetInternationalShipmentDetails(request, shipment);
            }

            SetPackageLineItems(remesa, 0, isCodShipment, request, null, shipment);

            return request;
        }

        /// <summary>
        /// Builds the request for the package at indexPaqueteADocumentar. SetShipmentDetails with
        /// isChild adds the master tracking id. Shipper, recipients, payment and label
        /// specification are taken from the master request instead of being rebuilt. No customs
        /// details are added to child requests.
        /// </summary>
        private FedExNewShipmentRequest GetChildRequest(Guia remesa, int indexPaqueteADocumentar, Shipment shipment, bool isCodShipment, FedExNewShipmentRequest masterRequest, FedExNewShipmentResponse masterReply)
        {
            FedExNewShipmentRequest request = new FedExNewShipmentRequest();

            FedexAccount fedExAccount = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            request.accountNumber = new Request.FedExNewShipmentRequest.AccountNumber()
            {
                value = fedExAccount.Accountnumber
            };

            SetShipmentDetails(remesa, shipment, request, true, masterReply);

            // Must follow SetShipmentDetails, which replaces requestedShipment; assigning these
            // fields earlier would be lost.
            request.requestedShipment.shipper = masterRequest.requestedShipment.shipper;
            request.requestedShipment.recipients = masterRequest.requestedShipment.recipients;
            request.requestedShipment.shippingChargesPayment = masterRequest.requestedShipment.shippingChargesPayment;
            request.requestedShipment.labelSpecification = masterRequest.requestedShipment.labelSpecification;

            SetPackageLineItems(remesa, indexPaqueteADocumentar, isCodShipment, request, masterReply, shipment);

            return request;
        }

        /// <summary>
        /// Copies the sender contact and address into the shipper. Both street lines are always
        /// sent, even when the second one is empty.
        /// </summary>
        private void SetSender(FedExNewShipmentRequest request, Contact sender)
        {
            request.requestedShipment.shipper = new Request.FedExNewShipmentRequest.Shipper();
            request.requestedShipment.shipper.contact = new Request.FedExNewShipmentRequest.Contact();
            request.requestedShipment.shipper.contact.personName = sender.ContactName;
            request.requestedShipment.shipper.contact.phoneNumber = sender.Phone1;
            request.requestedShipment.shipper.contact.phoneExtension = sender.Ext1;
            request.requestedShipment.shipper.address = new Request.FedExNewShipmentRequest.Address();
            request.requestedShipment.shipper.address.streetLines = new List<string>() { sender.StreetLine1, sender.StreetLine2 };
            request.requestedShipment.shipper.address.city = sender.City;
            request.requestedShipment.shipper.address.postalCode = sender.ZipCode;

            // Fills a blank country code from the country name. This writes back to the sender
            // contact, so later checks on shipment.Sender.CountryCode see the value.
            if (string.IsNullOrWhiteSpace(sender.CountryCode))
            {
                sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(sender.Country);
            }

            // A state or province code is only looked up for these four country codes. For any
            // other country the field stays unset.
            if (sender.CountryCode == "MX" || sender.CountryCode == "US" || sender.CountryCode == "CA" || sender.CountryCode == "PR")
            {
                request.requestedShipment.shipper.address.stateOrProvinceCode = GlobalUtility.GetCodigoEstado(sender.ZipCode, sender.State, sender.CountryCode);
            }

            // Both branches assign the company name or an empty string, so a null company is never
            // sent.
            if (sender.CountryCode == "MX")
            {
                request.requestedShipment.shipper.contact.companyName = sender.Company ?? string.Empty;
            }
            else
            {
                request.requestedShipment.shipper.contact.companyName = sender.Company ?? string.Empty;
            }

            request.requestedShipment.shipper.address.countryCode = sender.CountryCode;
        }

        /// <summary>
        /// Replaces the recipient list with a single recipient built from the contact. Its country
        /// code is resolved the same way as the sender's and is written back to the contact.
        /// </summary>
        private void SetRecipient(FedExNewShipmentRequest request, Contact recipient)
        {
            request.requestedShipment.recipients = new List<Request.FedExNewShipmentRequest.Recipient>();
            Request.FedExNewShipmentRequest.Recipient nuevoDestinatario = new Request.FedExNewShipmentRequest.Recipient();
            nuevoDestinatario.contact = new Request.FedExNewShipmentRequest.Contact();
            nuevoDestinatario.contact.personName = recipient.ContactName;
            nuevoDestinatario.contact.companyName = recipient.Company;
            nuevoDestinatario.contact.phoneNumber = recipient.Phone1;
            nuevoDestinatario.contact.phoneExtension = recipient.Ext1;
            nuevoDestinatario.address = new Request.FedExNewShipmentRequest.Address();
            nuevoDestinatario.address.streetLines = new List<string>() { recipient.StreetLine1, recipient.StreetLine2 };
            nuevoDestinatario.address.city = recipient.City;
            nuevoDestinatario.address.postalCode = recipient.ZipCode;

            if (string.IsNullOrWhiteSpace(recipient.CountryCode))
            {
                recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(recipient.Country);
            }

            if (recipient.CountryCode == "MX" || recipient.CountryCode == "US" || recipient.CountryCode == "CA" || recipient.CountryCode == "PR")
            {
                nuevoDestinatario.address.stateOrProvinceCode = GlobalUtility.GetCodigoEstado(recipient.ZipCode, recipient.State, recipient.CountryCode);
            }

            nuevoDestinatario.address.countryCode = recipient.CountryCode;
            // Every recipient address is sent as non-residential.
            nuevoDestinatario.address.residential = false;

            request.requestedShipment.recipients.Add(nuevoDestinatario);
        }

        /// <summary>
        /// The sender always pays shipping. The paying party is the same internal account that
        /// issues the request, with country MX and an empty contact.
        /// </summary>
        private void SetPaymentDetails(FedExNewShipmentRequest request, Shipment shipment)
        {
            request.requestedShipment.shippingChargesPayment = new Request.FedExNewShipmentRequest.ShippingChargesPayment();
            request.requestedShipment.shippingChargesPayment.paymentType = "SENDER";
            request.requestedShipment.shippingChargesPayment.payor = new Request.FedExNewShipmentRequest.Payor();
            request.requestedShipment.shippingChargesPayment.payor.responsibleParty = new Request.FedExNewShipmentRequest.ResponsibleParty();
            request.requestedShipment.shippingChargesPayment.payor.responsibleParty.accountNumber = new Request.FedExNewShipmentRequest.AccountNumber()
            {
                value = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest).Accountnumber
            };
            request.requestedShipment.shippingChargesPayment.payor.responsibleParty.contact = new Request.FedExNewShipmentRequest.Contact();
            request.requestedShipment.shippingChargesPayment.payor.responsibleParty.address = new Request.FedExNewShipmentRequest.Address();
            request.requestedShipment.shippingChargesPayment.payor.responsibleParty.address.countryCode = "MX";
        }

        /// <summary>
        /// Sets the label image and stock from outputLabelFormat. Letter PDF uses PDF on
        /// PAPER_7X475, and thermal uses PNG on PAPER_4X6. Any other format text leaves both fields
        /// unset, while the 2D format and print orientation are always set.
        /// </summary>
        private void SetLabelFormat(FedExNewShipmentRequest request)
        {
            request.requestedShipment.labelSpecification = new Request.FedExNewShipmentRequest.LabelSpecification();
            if (outputLabelFormat == "PDF TAMAÑO CARTA")
            {
                request.requestedShipment.labelSpecification.imageType = "PDF";
                request.requestedShipment.labelSpecification.labelStockType = "PAPER_7X475";
            }
            else if (outputLabelFormat == "ETIQUETA TÉRMICA")
            {
                request.requestedShipment.labelSpecification.imageType = "PNG";
                request.requestedShipment.labelSpecification.labelStockType = "PAPER_4X6";
            }

            request.requestedShipment.labelSpecification.labelFormatType = "COMMON2D";
            request.requestedShipment.labelSpecification.labelPrintingOrientation = "BOTTOM_EDGE_OF_TEXT_FIRST";
        }

        /// <summary>
        /// Creates a new requestedShipment, discarding anything set before, then fills the fields
        /// shared by master, child and one-package requests. The packaging, currency and service
        /// all come from the first package, so a guía's packages are assumed to share them.
        /// </summary>
        private void SetShipmentDetails(Guia remesa, Shipment shipment, FedExNewShipmentRequest request, bool isChild, FedExNewShipmentResponse masterReply)
        {
            request.requestedShipment = new Request.FedExNewShipmentRequest.RequestedShipment();
            // Ship date is the local current date in yyyy-MM-dd form.
            request.requestedShipment.shipDatestamp = DateTime.Now.ToString("yyyy-MM-dd");
            request.requestedShipment.pickupType = "DROPOFF_AT_FEDEX_LOCATION";

            // FEDEX_PAK is chosen only when the first package's MaxWeight is at most 1 and the
            // sender's and recipient's country names differ. Example: MaxWeight 1 and an
            // international shipment give FEDEX_PAK, while MaxWeight 1 within one country gives
            // YOUR_PACKAGING.
            if (remesa.Packages.First().MaxWeight <= 1 && shipment.Sender.Country != shipment.Recipient.Country)
            {
                request.requestedShipment.packagingType = "FEDEX_PAK";
            }
            else
            {
                request.requestedShipment.packagingType = "YOUR_PACKAGING";
            }

            request.requestedShipment.preferredCurrency = GlobalUtility.GetFedExCurrencyFromISOCurrency(remesa.Packages[0].DeclaredValue.Currency);

            // Maps the internal service name to a FedEx serviceType. Names not listed, including
            // any spelling variant, fall back to FEDEX_EXPRESS_SAVER.
            switch (remesa.Packages[0].Service.ServiceName)
            {
                // NACIONAL
                case "NACIONAL EXPRÉS PLUS":
                    request.requestedShipment.serviceType = "FIRST_OVERNIGHT";
                    break;
                case "NACIONAL EXPRÉS PRIORITARIO":
                    request.requestedShipment.serviceType = "PRIORITY_OVERNIGHT";
                    break;
                case "NACIONAL DOS DÍAS":
                    request.requestedShipment.serviceType = "STANDARD_OVERNIGHT";
                    break;
                case "NACIONAL EXPRÉS":
                    request.requestedShipment.serviceType = "STANDARD_OVERNIGHT";
                    break;
                case "NACIONAL ECONÓMICO":
                    request.requestedShipment.serviceType = "FEDEX_EXPRESS_SAVER";
                    break;
                case "CARGA PESADA NACIONAL EXPRÉS":
                    request.requestedShipment.serviceType = "FEDEX_1_DAY_FREIGHT";
                    break;
                case "CARGA PESADA NACIONAL ECONÓMICO":
                    request.requestedShipment.serviceType = "FEDEX_2_DAY_FREIGHT";
                    break;
                // INTERNACIONAL
                case "INTERNACIONAL EXPRÉS PLUS":
                    request.requestedShipment.serviceType = "FEDEX_INTERNATIONAL_PRIORITY_EXPRESS";
                    break;
                case "INTERNACIONAL EXPRÉS PRIORITARIO":
                    request.requestedShipment.serviceType = "FEDEX_INTERNATIONAL_PRIORITY";
                    break;
                case "INTERNACIONAL EXPRÉS":
                    request.requestedShipment.serviceType = "FEDEX_INTERNATIONAL_PRIORITY";
                    break;
                case "INTERNACIONAL ECONÓMICO":
                    request.requestedShipment.serviceType = "INTERNATIONAL_ECONOMY";
                    break;
                case "CARGA PESADA INTERNACIONAL EXPRÉS":
                    request.requestedShipment.serviceType = "INTERNATIONAL_PRIORITY_FREIGHT";
                    break;
                case "CARGA PESADA INTERNACIONAL ECONÓMICO":
                    request.requestedShipment.serviceType = "INTERNATIONAL_ECONOMY_FREIGHT";
                    break;
                // Default
                default:
                    request.requestedShipment.serviceType = "FEDEX_EXPRESS_SAVER";
                    break;
            }

            // The guía's total weight goes through ConvertFromKgToLb, while package line items
            // keep kilograms unless both ends are in the US.
            request.requestedShipment.totalWeight = GlobalUtility.ConvertFromKgToLb(remesa.PesoTotalRemesa);
            request.requestedShipment.totalPackageCount = remesa.Packages.Count;

            // Child requests point at the master shipment through the first transaction shipment's
            // master tracking number, which links them into one multi-piece shipment.
            if (isChild)
            {
                request.requestedShipment.masterTrackingId = new Request.FedExNewShipmentRequest.MasterTrackingId();
                request.requestedShipment.masterTrackingId.trackingNumber = masterReply.output.transactionShipments[0].masterTrackingNumber;
                request.requestedShipment.masterTrackingId.trackingIdType = "EXPRESS";
            }
        }

        /// <summary>
        /// Adds exactly one line item, for the package at indexPaqueteADocumentar. Its sequence
        /// number is index + 1, so index 2 sends "3". The units start as KG and CM and switch to LB
        /// and IN only for US-to-US shipments.
        /// </summary>
        private void SetPackageLineItems(Guia remesa, int indexPaqueteADocumentar, bool isCodShipment, FedExNewShipmentRequest request, FedExNewShipmentResponse masterReply, Shipment shipment)
        {
            List<Request.FedExNewShipmentRequest.RequestedPackageLineItem> line_items = new List<Request.FedExNewShipmentRequest.RequestedPackageLineItem>();
            Request.FedExNewShipmentRequest.RequestedPackageLineItem item = new Request.FedExNewShipmentRequest.RequestedPackageLineItem();
            int i = indexPaqueteADocumentar;
            item.sequenceNumber = Convert.ToString(i + 1);
            item.weight = new Request.FedExNewShipmentRequest.Weight();
            item.weight.units = "KG";
            item.dimensions = new Request.FedExNewShipmentRequest.Dimensions();
            item.dimensions.units = "CM";

            // && binds tighter than ||: the rule applies if both country codes are US, or if both
            // country names resolve to US. Weight and each dimension are converted, and the
            // unknown-weight switch is ignored in that case.
            if (shipment.Sender.CountryCode == "US" && shipment.Recipient.CountryCode == "US" ||
                    GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country) == "US" &&
                    GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country) == "US")
            {
                item.weight.value = GlobalUtility.ConvertFromKgToLb(remesa.Packages[i].Weight);
                item.dimensions.length = GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Length);
                item.dimensions.width = GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Width);
                item.dimensions.height = GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Height);
                item.weight.units = "LB";
                item.dimensions.units = "IN";
            }
            else if (activateUnknownWeight)
            {
                // Unknown-weight mode: weights above 3 are reduced by 1.37 and dimensions above 3
                // by 2, while values of 3 or less are sent unchanged. Example: 5 kg and 40 cm
                // become 3.63 kg and 38 cm, while 2.5 kg stays 2.5.
                item.weight.value = remesa.Packages[i].Weight > 3 ? (Convert.ToDecimal(remesa.Packages[i].Weight) - 1.37M) : Convert.ToDecimal(remesa.Packages[i].Weight);
                item.dimensions.length = remesa.Packages[i].Length > 3 ? (remesa.Packages[i].Length - 2) : remesa.Packages[i].Length;
                item.dimensions.width = remesa.Packages[i].Width > 3 ? (remesa.Packages[i].Width - 2) : remesa.Packages[i].Width;
                item.dimensions.height = remesa.Packages[i].Height > 3 ? (remesa.Packages[i].Height - 2) : remesa.Packages[i].Height;
            }
            else
            {
                item.weight.value = Convert.ToDecimal(remesa.Packages[i].Weight);
                item.dimensions.length = remesa.Packages[i].Length;
                item.dimensions.width = remesa.Packages[i].Width;
                item.dimensions.height = remesa.Packages[i].Height;
            }

            item.declaredValue = new Request.FedExNewShipmentRequest.DeclaredValue();
            // Declared value and its currency come from this package itself, while the
            // shipment-level currency comes from package 0.
            item.declaredValue.amount = remesa.Packages[i].DeclaredValue.Amount;
            item.declaredValue.currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(remesa.Packages[i].DeclaredValue.Currency);

            Request.FedExNewShipmentRequest.CustomerReference customerReference = new Request.FedExNewShipmentRequest.CustomerReference();
            customerReference.customerReferenceType = "CUSTOMER_REFERENCE";
            // shipmentReference is set by GenerarTodasLasGuiasDeFedEx, so every package in every
            // guía of a run carries the same reference.
            customerReference.value = shipmentReference;
            item.customerReferences = new List<Request.FedExNewShipmentRequest.CustomerReference>() { customerReference };

            line_items.Add(item);

            request.requestedShipment.requestedPackageLineItems = line_items;
        }

        /// <summary>
        /// Adds customs data for shipments whose sender and recipient country names differ. It also
        /// fills the express freight detail, duties payment, the document-only flag, the total
        /// customs value, an optional import broker and one commodity entry per customs commodity.
        /// </summary>
        private void SetInternationalShipmentDetails(FedExNewShipmentRequest request, Shipment shipment)
        {
            CustomsClearance aduana = shipment.CustomsClearanceDetail;
            request.requestedShipment.customsClearanceDetail = new Request.FedExNewShipmentRequest.CustomsClearanceDetail();

            request.requestedShipment.expressFreightDetail = new FedExNewShipmentRequest.ExpressFreightDetail();
            request.requestedShipment.expressFreightDetail.bookingConfirmationNumber = "0000000000";
            // Counts the packages of the whole shipment, not just those of the current guía.
            request.requestedShipment.expressFreightDetail.shippersLoadAndCount = shipment.Packages.Count;

            request.requestedShipment.customsClearanceDetail.dutiesPayment = new Request.FedExNewShipmentRequest.DutiesPayment();
            // The duties payment type sent is the description of the enum value. Only SENDER adds
            // a payor, using the internal account with country MX.
            request.requestedShipment.customsClearanceDetail.dutiesPayment.paymentType = GlobalUtility.GetEnumDescriptionFromValue(aduana.DutiesPayment.PaymentType);

            if (aduana.DutiesPayment.PaymentType == DutiesPaymentType.SENDER)
            {
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor = new Request.FedExNewShipmentRequest.Payor();
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor.responsibleParty = new Request.FedExNewShipmentRequest.ResponsibleParty();
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor.responsibleParty.accountNumber = new Request.FedExNewShipmentRequest.AccountNumber()
                {
                    value = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest).Accountnumber
                };
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor.responsibleParty.contact = new Request.FedExNewShipmentRequest.Contact();
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor.responsibleParty.address = new Request.FedExNewShipmentRequest.Address();
                request.requestedShipment.customsClearanceDetail.dutiesPayment.payor.responsibleParty.address.countryCode = "MX";
            }

            if (aduana.IsDocument)
            {
                request.requestedShipment.customsClearanceDetail.isDocumentOnly = true;
            }
            else
            {
                request.requestedShipment.customsClearanceDetail.isDocumentOnly = false;
            }

            request.requestedShipment.customsClearanceDetail.totalCustomsValue = new Request.FedExNewShipmentRequest.TotalCustomsValue();
            request.requestedShipment.customsClearanceDetail.totalCustomsValue.amount = aduana.CustomsValue.Amount;
            request.requestedShipment.customsClearanceDetail.totalCustomsValue.currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(aduana.CustomsValue.Currency);

            // Fills the broker's blank country code from its country name, writing it back to the
            // shipment's customs data before the broker block reads it.
            if (string.IsNullOrWhiteSpace(aduana.Broker.CountryCode))
            {
                aduana.Broker.CountryCode = GlobalUtility.GetCountryCodeByCountryName(aduana.Broker.Country);
            }

            // With third-party brokerage, the shipment requests the BROKER_SELECT_OPTION service
            // and lists a single IMPORT broker. That broker has an empty account number, and its
            // address includes the country name along with a looked-up state code.
            if (aduana.ThirdPartyBrokerage)
            {
                request.requestedShipment.shipmentSpecialServices = new Request.FedExNewShipmentRequest.ShipmentSpecialServices()
                {
                    specialServiceTypes = new List<string>() { "BROKER_SELECT_OPTION" }
                };

                request.requestedShipment.customsClearanceDetail.brokers = new List<Request.FedExNewShipmentRequest.Broker>()
                {
                    new Request.FedExNewShipmentRequest.Broker()
                    {
                        broker = new Request.FedExNewShipmentRequest.Party()
                        {
                            accountNumber = new Request.FedExNewShipmentRequest.AccountNumber(){ value = "" },
                            contact = new Request.FedExNewShipmentRequest.Contact()
                            {
                                companyName = aduana.Broker.Company,
                                personName = aduana.Broker.ContactName,
                                phoneNumber = aduana.Broker.Phone1,
                                phoneExtension = aduana.Broker.Ext1,
                                emailAddress = aduana.Broker.Email
                            },
                            address = new Request.FedExNewShipmentRequest.Address()
                            {
                                streetLines = new List<string>() { aduana.Broker.StreetLine1, aduana.Broker.StreetLine2 },
                                city = aduana.Broker.City,
                                postalCode = aduana.Broker.ZipCode,
                                countryName = aduana.Broker.Country,
                                countryCode = aduana.Broker.CountryCode,
                                stateOrProvinceCode = GlobalUtility.GetCodigoEstado(aduana.Broker.ZipCode, aduana.Broker.State, aduana.Broker.CountryCode)
                            }
                        },
                        type = "IMPORT"
                    }
                };
            }

            List<Request.FedExNewShipmentRequest.Commodity> commodities = new List<Request.FedExNewShipmentRequest.Commodity>();
            // Commodities are sent in the same order as the customs list. Their weight follows the
            // same US-to-US rule as the package line items.
            for (int i = 0; i < aduana.Commodities.Count; i++)
            {
                Request.FedExNewShipmentRequest.Commodity fedExCommodity = new Request.FedExNewShipmentRequest.Commodity();
                // NumberOfPieces is converted with Convert.ToInt32, which rounds fractional values
                // to the nearest integer, with halves going to the even neighbour.
                fedExCommodity.numberOfPieces = Convert.ToInt32(aduana.Commodities[i].NumberOfPieces);
                fedExCommodity.description = aduana.Commodities[i].Description;
                fedExCommodity.countryOfManufacture = aduana.Commodities[i].CountryCodeOfManufacture;

                fedExCommodity.weight = new Request.FedExNewShipmentRequest.Weight();

                if (shipment.Sender.CountryCode == "US" && shipment.Recipient.CountryCode == "US" ||
                    GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country) == "US" &&
                    GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country) == "US")
                {
                    fedExCommodity.weight.value = GlobalUtility.ConvertFromKgToLb(aduana.Commodities[i].Weight);
                    fedExCommodity.weight.units = "LB";
                }
                else
                {
                    fedExCommodity.weight.value = aduana.Commodities[i].Weight;
                    fedExCommodity.weight.units = "KG";
                }

                fedExCommodity.quantity = aduana.Commodities[i].Quantity;
                fedExCommodity.quantityUnits = aduana.Commodities[i].QuantityUnits;

                fedExCommodity.unitPrice = new Request.FedExNewShipmentRequest.UnitPrice();
                fedExCommodity.unitPrice.amount = aduana.Commodities[i].UnitPrice.Amount;
                fedExCommodity.unitPrice.currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(aduana.Commodities[i].UnitPrice.Currency);

                fedExCommodity.customsValue = new Request.FedExNewShipmentRequest.CustomsValue();
                // The commodity customs amount is sent as a string, while the unit price and total
                // customs value keep their numeric amounts.
                fedExCommodity.customsValue.amount = aduana.Commodities[i].CustomsValue.Amount.ToString();
                fedExCommodity.customsValue.currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(aduana.Commodities[i].CustomsValue.Currency);

                commodities.Add(fedExCommodity);
            }

            request.requestedShipment.customsClearanceDetail.commodities = commodities;
        }

        /// <summary>
        /// Copies reply data onto the guía in place and returns it. For every completed package
        /// detail it sets tracking numbers by position and sets the purchase price, preferring
        /// shipment rating over package rating. When esMPS is false it also decodes the LABEL
        /// document into package 0's label.
        /// </summary>
        private Guia GetRemesaConDatosDelReplay(Guia remesa, bool isCodShipment, FedExNewShipmentResponse reply, bool esMPS)
        {
            foreach (var transporteShipment in reply.output.transactionShipments)
            {
                foreach (var detallesDelPaquetePorEnviar in transporteShipment.completedShipmentDetail.completedPackageDetails)
                {
                    remesa = GetTrackingNumbers(remesa, detallesDelPaquetePorEnviar.trackingIds);

                    if (transporteShipment.completedShipmentDetail.shipmentRating != null)
                    {
                        // Shipment-level rating wins when present. Package-level rating is used
                        // only when the shipment rating is missing.
                        remesa = GetPackageRates(remesa, transporteShipment.completedShipmentDetail.shipmentRating.shipmentRateDetails);
                    }
                    else if (detallesDelPaquetePorEnviar.packageRating != null)
                    {
                        remesa = GetPackageRates(remesa, detallesDelPaquetePorEnviar.packageRating.packageRateDetails);
                    }

                    foreach (PieceResponse pieceResponse in transporteShipment.pieceResponses)
                    {
                        if (!esMPS)
                        {
                            // Every piece response is checked, so when several carry a LABEL
                            // document, the last one decoded becomes package 0's label.
                            if (pieceResponse.packageDocuments != null && remesa.Packages[0] != null)
                            {
                                PackageDocument etiquetaDelEnvio = pieceResponse.packageDocuments.Where(doc => doc.contentType == "LABEL").FirstOrDefault();
                                if (etiquetaDelEnvio != null)
                                {
                                    // The label arrives base64-encoded. The internal account
                                    // number text is then replaced with an empty string in the
                                    // decoded bytes before the Label is built.
                                    byte[] label = Convert.FromBase64String(etiquetaDelEnvio.encodedLabel);
                                    label = PdfHelper.ReplaceTextOfPdf(label, GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest).Accountnumber, "");
                                    remesa.Packages[0].Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(detallesDelPaquetePorEnviar.trackingIds[0].trackingNumber, label, true, remesa.Packages[0].ShipmentId, outputLabelFormat);
                                }
                            }
                        }
                    }
                }
            }

            return remesa;
        }

        /// <summary>
        /// Assigns tracking ids by position: id i goes to package i. A null list leaves the
        /// packages unchanged.
        /// </summary>
        private Guia GetTrackingNumbers(Guia remesa, List<TrackingId> TrackingIds)
        {
            if (TrackingIds != null)
            {
                for (int i = 0; i < TrackingIds.Count; i++)
                {
                    remesa.Packages[i].TrackingNumber = TrackingIds[i].trackingNumber;
                }
            }

            return remesa;
        }

        /// <summary>
        /// Sets the guía's purchase price from the shipment rate details; when several are present,
        /// the last one wins. A USD amount is multiplied by 24. The price is then split evenly: 300
        /// across 3 packages gives each package 100.
        /// </summary>
        private Guia GetPackageRates(Guia remesa, List<ShipmentRateDetail> PackageRateDetails)
        {
            foreach (var shipmentRateDetails in PackageRateDetails)
            {
                remesa.PrecioCompraRemesa = shipmentRateDetails.totalNetCharge;

                if (shipmentRateDetails.currency == "USD")
                {
                    remesa.PrecioCompraRemesa = remesa.PrecioCompraRemesa * 24;
                }
            }

            for (int i = 0; i < remesa.Packages.Count; i++)
            {
                remesa.Packages[i].PurchasePrice.Amount = remesa.PrecioCompraRemesa / remesa.Packages.Count;
            }

            return remesa;
        }

        /// <summary>
        /// Same as the shipment-rate overload, but reads netCharge from package rate details.
        /// Example: a net charge of 10 in USD becomes 240, which gives 120 per package for a
        /// two-package guía.
        /// </summary>
        private Guia GetPackageRates(Guia remesa, List<PackageRateDetail> PackageRateDetails)
        {
            foreach (var shipmentRateDetails in PackageRateDetails)
            {
                remesa.PrecioCompraRemesa = shipmentRateDetails.netCharge;

                if (shipmentRateDetails.currency == "USD")
                {
                    remesa.PrecioCompraRemesa = remesa.PrecioCompraRemesa * 24;
                }
            }

            for (int i = 0; i < remesa.Packages.Count; i++)
            {
                remesa.Packages[i].PurchasePrice.Amount = remesa.PrecioCompraRemesa / remesa.Packages.Count;
            }

            return remesa;
        }

        /// <summary>
        /// Attaches the labels for a multi-package guía and merges them. The package whose tracking
        /// number equals the master reply's first tracking id gets the master label, built with
        /// true. Every other package is matched to a child piece response by tracking number and
        /// built with false. Finally the master package's label is replaced by a merge of all
        /// labels, in package order.
        /// </summary>
        private List<Package> GetLabelsForShipmentsWithMoreThanOnePackage(bool isCodShipment, FedExNewShipmentResponse masterReply, List<FedExNewShipmentResponse> childReplies, List<Package> paquetes)
        {
            List<Label> etiquetasParaCombinar = new List<Label>();

            foreach (var paquete in paquetes)
            {
                // Relies on the tracking numbers already set by SetTrakingIdsMasterAndChild; a
                // package with no match keeps its previous label.
                if (paquete.TrackingNumber == masterReply.output.transactionShipments.First().completedShipmentDetail.completedPackageDetails[0].trackingIds[0].trackingNumber)
                {
                    foreach (PieceResponse pieceResponse in masterReply.output.transactionShipments.First().pieceResponses)
                    {
                        if (pieceResponse.packageDocuments != null)
                        {
                            PackageDocument documento = pieceResponse.packageDocuments.Where(d => d.contentType == "LABEL").FirstOrDefault();
                            if (documento != null)
                            {
                                byte[] label = Convert.FromBase64String(documento.encodedLabel);
                                label = PdfHelper.ReplaceTextOfPdf(label, GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest).Accountnumber, "");
                                paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(paquete.TrackingNumber, label, true, paquete.ShipmentId, outputLabelFormat);
                            }
                        }
                    }

                    // continue skips the child search, so the master package is taken only from
                    // the master reply.
                    etiquetasParaCombinar.Add(paquete.Label);
                    continue;
                }

                foreach (FedExNewShipmentResponse childReply in childReplies)
                {
                    foreach (PieceResponse pieceResponse in childReply.output.transactionShipments.First().pieceResponses)
                    {
                        if (paquete.TrackingNumber == pieceResponse.trackingNumber)
                        {
                            if (pieceResponse.packageDocuments != null)
                            {
                                PackageDocument documento = pieceResponse.packageDocuments.Where(d => d.contentType == "LABEL").FirstOrDefault();
                                if (documento != null)
                                {
                                    byte[] label = Convert.FromBase64String(documento.encodedLabel);
                                    label = PdfHelper.ReplaceTextOfPdf(label, GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest).Accountnumber, "");
                                    paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(paquete.TrackingNumber, label, false, paquete.ShipmentId, outputLabelFormat);
                                }
                            }
                        }
                    }
                }

                // Added even when no child piece matched, so the merge list always has one entry
                // per package in package order.
                etiquetasParaCombinar.Add(paquete.Label);
            }

            foreach (var paquete in paquetes)
            {
                if (paquete.TrackingNumber == masterReply.output.transactionShipments.First().completedShipmentDetail.completedPackageDetails[0].trackingIds[0].trackingNumber)
                {
                    // The merge uses the master package's own label tracking number, so the merged
                    // document replaces the master package's label and keeps its identity.
                    paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaCombinada(etiquetasParaCombinar, paquete.Label.TrackingNumber, paquete.ShipmentId, outputLabelFormat);
                }
            }

            return paquetes;
        }

        /// <summary>
        /// Assigns final tracking numbers by position: package 0 from the master reply, and package
        /// i from childReplies[i - 1]. Example: with 3 packages, package 1 takes child reply 0 and
        /// package 2 takes child reply 1. Each reads the first tracking id of the first completed
        /// package.
        /// </summary>
        private Guia SetTrakingIdsMasterAndChild(Guia remesa, FedExNewShipmentResponse masterReply, List<FedExNewShipmentResponse> childReplies)
        {
            for (int i = 0; i < remesa.Packages.Count; i++)
            {
                if (i == 0)
                {
                    remesa.Packages[i].TrackingNumber = masterReply.output.transactionShipments.First().completedShipmentDetail.completedPackageDetails[0].trackingIds[0].trackingNumber;
                }
                else
                {
                    int x = i - 1;
                    remesa.Packages[i].TrackingNumber = childReplies[x].output.transactionShipments.First().completedShipmentDetail.completedPackageDetails[0].trackingIds[0].trackingNumber;
                }
            }

            return remesa;
        }

        #endregion
    }
}
