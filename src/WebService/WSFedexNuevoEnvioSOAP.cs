/*
 * Creates shipping labels through the FedEx Ship SOAP service for each Guia in a ShippingLabels
 * set. It writes the returned tracking numbers, rates and label images back into that Guia's
 * packages. GenerarTodasLasGuiasDeFedEx drives the work: a Guia with one package is sent as a
 * single request, while a Guia with several packages is sent as a master request followed by one
 * child request per extra package, each child pointing at the master tracking number. The per-Guia
 * labels are then merged into one file, packages and labels are saved through CtrlShipment and
 * CtrlLabel, the amount to pay is updated, and a carta porte is created. The fields for label
 * format, unknown-weight mode and reference are set at the start of that public method and read by
 * every request builder, so the builders depend on it having run first.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    /// <summary>
    /// Holds per-call settings in instance fields that the private request builders read, so one
    /// instance carries the state of the last GenerarTodasLasGuiasDeFedEx call.
    /// </summary>
    public class WSFedexNuevoEnvioSOAP
    {
        /// <summary>
        /// Replaced by the formatoDeSalida argument on every public call. SetFormatoDeLaEtiqueta
        /// compares it against exactly two literal texts, so the spelling and accents of the
        /// caller's value matter.
        /// </summary>
        string formatoDeSalidaDeEtiqueta = "PDF TAMAÑO CARTA";

        /// <summary>
        /// Saves the updated package details and the amount to pay once every Guia has its labels.
        /// </summary>
        CtrlShipment ctrlEnvio = new CtrlShipment();
        /// <summary>
        /// Inserts the label rows of each Guia's packages after the details have been updated.
        /// </summary>
        CtrlLabel ctrlEtiquetaDeLaGuia = new CtrlLabel();

        /// <summary>
        /// Builds Label objects from the image bytes, merges several labels into one file, and
        /// shows the final label.
        /// </summary>
        UtilShipmentLabel utilEtiquetaDeLaGuia = new UtilShipmentLabel();
        /// <summary>
        /// Passed to every request builder; when true, SetPackageLineItems takes the COD path and
        /// child requests also get a return tracking id from the master reply.
        /// </summary>
        bool isCodShipment;
        /// <summary>
        /// When true, and the shipment is not US to US, SetPackageLineItems sends reduced weight
        /// and dimensions, as traced there.
        /// </summary>
        bool activarPesoDesconocido;
        /// <summary>
        /// Copied into the CUSTOMER_REFERENCE of the single package line item in every request.
        /// </summary>
        string referenciaDelEnvio;

        /// <summary>
        /// Returns the OperationResult paired with the merged label. The label is null whenever any
        /// Guia, any save or the total update fails. IsSuccessful follows the overall flag, while
        /// Message holds the notifications of the last Guia attempted. On success each Guia in
        /// conjuntoDeRemesas is replaced in place by its updated copy.
        /// </summary>
        public KeyValuePair<OperationResult, Label> GenerarTodasLasGuiasDeFedEx(ShippingLabels conjuntoDeRemesas, string formatoDeSalida, bool mostrarEtiqueta, bool activarPesoDesconocido)
        {
            // Sets the process-wide protocol for ServicePointManager connections to TLS 1.2 before
            // any SOAP call is made here.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            OperationResult operacion = new OperationResult();

            Label etiqueta = null;
            List<Label> etiquetaDeCadaGuia = new List<Label>();
            bool sePudieronSacarGuias = false;
            // Stored in fields because SetPackageLineItems, SetFormatoDeLaEtiqueta and the label
            // utility calls read them instead of taking parameters.
            referenciaDelEnvio = conjuntoDeRemesas.Reference;
            this.formatoDeSalidaDeEtiqueta = formatoDeSalida;
            this.activarPesoDesconocido = activarPesoDesconocido;

            for (int i = 0; i < conjuntoDeRemesas.Guias.Count; i++)
            {
                Guia remesaModificada = null;
                Guia remesa = conjuntoDeRemesas.Guias[i];
                // Stamps the shipment id on every package, so the labels built from the replies
                // and the rows saved later all carry it.
                remesa.Packages.ForEach(p => p.ShipmentId = conjuntoDeRemesas.Shipment.ShipmentId);

                // A Guia with two or more packages goes through the multi-piece path of master
                // plus children. With one package it goes through a single request.
                if (remesa.Packages.Count > 1)
                {
                    var result = CrearGuiaConMasDeUnPaquete(remesa, conjuntoDeRemesas.Shipment);
                    // Overwritten on each pass, so after the loop only the messages of the last
                    // Guia processed remain.
                    operacion = result.Key;
                    remesaModificada = result.Value;
                }
                else
                {
                    var result = CrearGuiaConUnPaquete(remesa, conjuntoDeRemesas.Shipment);
                    operacion = result.Key;
                    remesaModificada = result.Value;
                }

                // Stops at the first Guia that fails. Nothing is saved at this point, because
                // saving happens only after the loop, so earlier Guias have changed only in
                // memory.
                if (remesaModificada != null)
                {
                    sePudieronSacarGuias = true;
                }
                else
                {
                    sePudieronSacarGuias = false;
                    break;
                }

                // Takes the label of the package marked as master. For a one-package Guia this is
                // the label built with the master flag. For a multi-package Guia it is the
                // combined label set on package 0.
                etiquetaDeCadaGuia.Add(remesaModificada.Packages.Find(p => p.Label.IsMasterTrackingNumber).Label);
                // Writes the updated Guia back into the caller's list, so the persistence loop
                // below sees the tracking numbers and labels.
                conjuntoDeRemesas.Guias[i] = remesaModificada;
            }

            // Merging, saving and showing happen only when every Guia produced a result.
            if (sePudieronSacarGuias && etiquetaDeCadaGuia.Count > 0)
            {
                // Merges one label per Guia into a single file, named after the first Guia's
                // tracking number and shipment id. For example, with three Guias the three master
                // labels become one file under the first Guia's tracking number.
                etiqueta = utilEtiquetaDeLaGuia.ObtenerEtiquetaCombinada(etiquetaDeCadaGuia, etiquetaDeCadaGuia[0].TrackingNumber, etiquetaDeCadaGuia[0].ShipmentId, formatoDeSalidaDeEtiqueta);
                // Marks this label as the main merged file, unlike the per-Guia labels.
                etiqueta.IsMainMergedFile = true;

                foreach (Guia guia in conjuntoDeRemesas.Guias)
                {
                    int indexDelMaster = guia.Packages.FindIndex(p => p.Label.IsMasterTrackingNumber);
                    // Only the Guia whose master tracking number matches the merged label gets its
                    // master label replaced. With the arguments above that is the first Guia, and
                    // the other Guias keep their own labels.
                    if (etiqueta.TrackingNumber == guia.Packages[indexDelMaster].TrackingNumber)
                    {
                        guia.Packages[indexDelMaster].Label = etiqueta;
                    }

                    // The label insert runs only if the detail update succeeded, because ||
                    // short-circuits. The loop stops at the first failing Guia, and rows already
                    // written for earlier Guias stay.
                    if (!ctrlEnvio.UpdateInfoGuiasDetallePaquetes(guia.Packages, _ConstSistema.ID_PROVEEDOR_FEDEX) ||
                        !ctrlEtiquetaDeLaGuia.InsertEtiquetasDeLaGuia(guia.Packages))
                    {
                        sePudieronSacarGuias = false;
                        etiqueta = null;
                        break;
                    }
                }

                // The total to pay is recalculated from the shipment and saved only when every
                // Guia was saved. A failed update also clears the label, so the caller receives
                // null.
                if (!sePudieronSacarGuias || etiqueta == null || 
                    !ctrlEnvio.ActualizarTotalAPagar(conjuntoDeRemesas.Shipment.ShipmentId, Convert.ToDecimal(conjuntoDeRemesas.Shipment.CalculateTotalAmountOfShipment())))
                {
                    sePudieronSacarGuias = false;
                    etiqueta = null;
                }

                // The single & evaluates both sides but gives the same result as &&. The label is
                // shown only when the caller asked for it and everything above succeeded.
                if (mostrarEtiqueta & sePudieronSacarGuias && etiqueta != null)
                {
                    utilEtiquetaDeLaGuia.MostrarEtiqueta(etiqueta.FileName, etiqueta.FileBytes, _ConstSistema.ID_PROVEEDOR_FEDEX);
                }
            }

            // The overall flag decides success, whatever the last per-Guia OperationResult said.
            operacion.IsSuccessful = sePudieronSacarGuias;

            // The carta porte is created from the shipment after the label work, whether or not
            // that work succeeded.
            Fedex.Rest.WSFedExCartaPorte cartaPorteFedex = new Fedex.Rest.WSFedExCartaPorte();
            cartaPorteFedex.CreateCartaPorte(conjuntoDeRemesas.Shipment);

            return new KeyValuePair<OperationResult, Label>(operacion, etiqueta);
        }

        /// <summary>
        /// Sends one request for a one-package Guia. On success it returns the Guia updated with
        /// tracking number, rates and label; otherwise it returns null. Every reply notification,
        /// or the exception text, is appended to Message.
        /// </summary>
        private KeyValuePair<OperationResult, Guia> CrearGuiaConUnPaquete(Guia remesa, Shipment shipment)
        {
            OperationResult operacion = new OperationResult();

            Guia remesaModificada = null;
            // The isCodShipment field is passed down so the line item builder can add COD data.
            var request = GetRequestDeEnvioParaUnPaquete(remesa, shipment, isCodShipment);

            // A new SOAP client is created for each call. Its endpoint comes from the client's own
            // configuration.
            ShipServiceWS.ShipPortTypeClient service = new ShipServiceWS.ShipPortTypeClient();
            try
            {
                ShipServiceWS.ProcessShipmentReply reply = service.processShipment(request);

                // Anything below ERROR, such as WARNING or NOTE, counts as success, so labels are
                // produced even when FedEx adds warnings.
                if (reply.HighestSeverity != ShipServiceWS.NotificationSeverityType.ERROR && reply.HighestSeverity != ShipServiceWS.NotificationSeverityType.FAILURE)
                {
                    operacion.IsSuccessful = true;
                    // esMPS is false, so the label image is read from this reply and stored on
                    // package 0.
                    remesaModificada = GetRemesaConDatosDelReplay(remesa, isCodShipment, reply, false);
                }
                else
                {
                    operacion.IsSuccessful = false;
                }

                // Notifications are appended on success and on failure, each one preceded by a
                // space and a line break.
                foreach (var notificacion in reply.Notifications)
                {
                    operacion.Message = operacion.Message + " \n" + notificacion.Message;
                }
            }
            catch (System.Web.Services.Protocols.SoapException exception)
            {
                operacion.IsSuccessful = false;
                // SoapException.Detail is an XmlNode and can be null, in which case the exception
                // message is used instead.
                operacion.Message = operacion.Message + " \n" + (exception.Detail != null ? exception.Detail.InnerText : exception.Message);
            }
            catch (Exception exception)
            {
                // Any other failure, such as a network error or a missing reply field, is reported
                // through its message only.
                operacion.IsSuccessful = false;
                operacion.Message = operacion.Message + " \n" + exception.Message;
            }

            return new KeyValuePair<OperationResult, Guia>(operacion, remesaModificada);
        }

        /// <summary>
        /// Creates a multi-piece shipment. The master request for package 0 goes first; then one
        /// child request per remaining package is sent with the master tracking number. Finally
        /// tracking numbers are reassigned and labels built. Failure at any step returns null with
        /// the collected messages.
        /// </summary>
        private KeyValuePair<OperationResult, Guia> CrearGuiaConMasDeUnPaquete(Guia remesa, Shipment shipment)
        {
            OperationResult operacion = new OperationResult();

            Guia remesaModificada = null;

            // Built first because the children copy its client detail, version, parties, payment
            // and label setup.
            ShipServiceWS.ProcessShipmentRequest masterRequest = GetMasterRequestDeEnvio(remesa, shipment, isCodShipment);

            ShipServiceWS.ShipPortTypeClient service = new ShipServiceWS.ShipPortTypeClient();
            try
            {
                ShipServiceWS.ProcessShipmentReply masterReply = service.processShipment(masterRequest);

                // A failed master ends the method early, and no child requests are sent.
                if (masterReply.HighestSeverity == ShipServiceWS.NotificationSeverityType.ERROR || masterReply.HighestSeverity == ShipServiceWS.NotificationSeverityType.FAILURE)
                {
                    operacion.IsSuccessful = false;
                    foreach (var notification in masterReply.Notifications)
                    {
                        operacion.Message = operacion.Message + " \n" + notification.Message;
                    }
                    return new KeyValuePair<OperationResult, Guia>(operacion, remesaModificada);
                }

                // esMPS is true, so no label is stored here. Labels for every package are built
                // together at the end.
                remesaModificada = GetRemesaConDatosDelReplay(remesa, isCodShipment, masterReply, true);
                foreach (var notification in masterReply.Notifications)
                {
                    operacion.Message = operacion.Message + " \n" + notification.Message;
                }
                // A null result ends early, before any child is requested.
                if (remesaModificada == null)
                {
                    operacion.IsSuccessful = false;
                    return new KeyValuePair<OperationResult, Guia>(operacion, remesaModificada);
                }

                // The same client object is reused for all child calls.
                List<ShipServiceWS.ProcessShipmentReply> generatedChildren = GetGuiasChild(remesa, shipment, masterRequest, masterReply, service);
                for (int i = 0; i < generatedChildren.Count; i++)
                {
                    ShipServiceWS.ProcessShipmentReply reply = generatedChildren[i];

                    // Each child reply goes through the same tracking and rate update. The
                    // tracking ids are written from package index 0 onward and the price is taken
                    // from each rated reply, so values set by earlier replies can be overwritten.
                    // That is why the tracking numbers are set again below.
                    if (reply.HighestSeverity != ShipServiceWS.NotificationSeverityType.ERROR && reply.HighestSeverity != ShipServiceWS.NotificationSeverityType.FAILURE)
                    {
                        remesaModificada = GetRemesaConDatosDelReplay(remesa, isCodShipment, reply, true);
                    }
                    else
                    {
                        remesaModificada = null;
                    }

                    foreach (var notification in reply.Notifications)
                    {
                        operacion.Message = operacion.Message + " \n" + notification.Message;
                    }
                    // The first failing child stops the loop. Children already created are not
                    // cancelled here.
                    if (remesaModificada == null)
                    {
                        operacion.IsSuccessful = false;
                        return new KeyValuePair<OperationResult, Guia>(operacion, remesaModificada);
                    }
                }

                // Resets every package's tracking number from the master and child replies by
                // position. Package 0 gets the master's, and package i gets the number of child
                // reply i-1.
                remesaModificada = SetTrakingIdsMasterAndChild(remesa, masterReply, generatedChildren);

                // Replaces the package list with packages carrying their labels. Package 0 then
                // holds the combined label of all pieces.
                remesaModificada.Packages = GetEtiquetasDelEnvioDeGuiaConMasDeUnPaquete(isCodShipment, masterReply, generatedChildren, remesaModificada.Packages);
            }
            catch (System.Web.Services.Protocols.SoapException exception)
            {
                // Clearing the result makes the final line report failure.
                remesaModificada = null;

                operacion.Message = operacion.Message + " \n" + (exception.Detail != null ? exception.Detail.InnerText : exception.Message);

            }
            catch (Exception exception)
            {
                remesaModificada = null;

                operacion.Message = operacion.Message + " \n" + exception.Message;

            }

            // Success is decided only by whether a Guia came out of the steps above.
            operacion.IsSuccessful = (remesaModificada != null);
            return new KeyValuePair<OperationResult, Guia>(operacion, remesaModificada);
        }

        /// <summary>
        /// Sends the child requests one after another, one for each package from index 1, and
        /// collects the replies in package order. Replies with ERROR severity are kept and checked
        /// by the caller. Any exception is written to the console, and the method returns null,
        /// dropping the replies gathered so far.
        /// </summary>
        private List<ShipServiceWS.ProcessShipmentReply> GetGuiasChild(Guia remesa, Shipment shipment, ShipServiceWS.ProcessShipmentRequest masterRequest, ShipServiceWS.ProcessShipmentReply masterReply, ShipServiceWS.ShipPortTypeClient service)
        {
            List<ShipServiceWS.ProcessShipmentReply> generatedChildren = new List<ShipServiceWS.ProcessShipmentReply>();
            try
            {
                // Starts at 1 because package 0 was already sent as the master.
                for (int i = 1; i < remesa.Packages.Count; i++)
                {
                    ShipServiceWS.ProcessShipmentRequest childRequest = GetChildRequestDeEnvio(remesa, i, shipment, isCodShipment, masterRequest, masterReply);
                    
                    ShipServiceWS.ProcessShipmentReply childReply = service.processShipment(childRequest);

                    generatedChildren.Add(childReply);
                }
            }
            catch (System.Web.Services.Protocols.SoapException exception)
            {
                Console.WriteLine(exception.Detail != null ? exception.Detail.InnerText : exception.Message);

                return null;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                return null;
            }
            return generatedChildren;
        }

        /// <summary>
        /// Builds a complete request for a one-package Guia. SetShipmentDetails must run before the
        /// other setters, because it creates the RequestedShipment object they fill.
        /// </summary>
        private ShipServiceWS.ProcessShipmentRequest GetRequestDeEnvioParaUnPaquete(Guia remesa, Shipment shipment, bool isCodShipment)
        {
            ShipServiceWS.ProcessShipmentRequest request = new ShipServiceWS.ProcessShipmentRequest();
            request.WebAuthenticationDetail = GlobalUtility.GetWebAuthenticationDetailFedEx<ShipServiceWS.WebAuthenticationDetail>(shipment.Sender, shipment.Recipient);
            request.ClientDetail = GlobalUtility.GetClientDetailFedEx<ShipServiceWS.ClientDetail>(shipment.Sender, shipment.Recipient);

            request.TransactionDetail = new ShipServiceWS.TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "***Express Domestic Ship Request using VC#***";

            request.Version = new ShipServiceWS.VersionId();

            SetShipmentDetails(remesa, shipment, request, false, null);

            SetRemitente(request, shipment.Sender);

            SetDestinatario(request, shipment.Recipient);

            SetDatosDePago(request, shipment);

            SetFormatoDeLaEtiqueta(request);

            // Customs data is added when the country names differ. The check compares Country, not
            // CountryCode.
            if (shipment.Sender.Country != shipment.Recipient.Country)
            {
                SetInternationalShipmentDetails(request, shipment);
            }
            // Index 0 and no master reply: one line item, describing the only package.
            SetPackageLineItems(remesa, 0, isCodShipment, request, null, shipment);

            return request;
        }
        
        /// <summary>
        /// Builds the master request of a multi-piece shipment. It matches the single-package
        /// request except for the transaction id. It describes only package 0 in its line item,
        /// while PackageCount set in SetShipmentDetails gives the full number of packages.
        /// </summary>
        private ShipServiceWS.ProcessShipmentRequest GetMasterRequestDeEnvio(Guia remesa, Shipment shipment, bool isCodShipment)
        {
            ShipServiceWS.ProcessShipmentRequest request = new ShipServiceWS.ProcessShipmentRequest();
            request.WebAuthenticationDetail = GlobalUtility.GetWebAuthenticationDetailFedEx<ShipServiceWS.WebAuthenticationDetail>(shipment.Sender, shipment.Recipient);
            request.ClientDetail = GlobalUtility.GetClientDetailFedEx<ShipServiceWS.ClientDetail>(shipment.Sender, shipment.Recipient);

            request.TransactionDetail = new ShipServiceWS.TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "***Domestic Express MPS Ship Request - Master using VC#***";

            request.Version = new ShipServiceWS.VersionId();

            SetShipmentDetails(remesa, shipment, request, false, null);

            SetRemitente(request, shipment.Sender);

            SetDestinatario(request, shipment.Recipient);

            SetDatosDePago(request, shipment);

            SetFormatoDeLaEtiqueta(request);

            if (shipment.Sender.Country != shipment.Recipient.Country)
            {
                SetInternationalShipmentDetails(request, shipment);
            }
            SetPackageLineItems(remesa, 0, isCodShipment, request, null, shipment);

            return request;
        }

        /// <summary>
        /// Builds the child request for the package at indexPaqueteADocumentar. Authentication is
        /// built fresh, while client detail, version, shipper, recipient, payment and label setup
        /// are shared by reference with the master request. Customs details are not added to child
        /// requests.
        /// </summary>
        private ShipServiceWS.ProcessShipmentRequest GetChildRequestDeEnvio(Guia remesa, int indexPaqueteADocumentar, Shipment shipment, bool isCodShipment, ShipServiceWS.ProcessShipmentRequest masterRequest, ShipServiceWS.ProcessShipmentReply masterReply)
        {
            ShipServiceWS.ProcessShipmentRequest request = new ShipServiceWS.ProcessShipmentRequest();
            request.WebAuthenticationDetail = GlobalUtility.GetWebAuthenticationDetailFedEx<ShipServiceWS.WebAuthenticationDetail>(shipment.Sender, shipment.Recipient);
            request.ClientDetail = masterRequest.ClientDetail;

            request.TransactionDetail = new ShipServiceWS.TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "***Domestic Express MPS Ship Request - Child using VC#***";

            request.Version = masterRequest.Version;

            // isChild is true, so the master tracking number is added here from the master reply.
            SetShipmentDetails(remesa, shipment, request, true, masterReply);

            // These copies must come after SetShipmentDetails, which creates a new
            // RequestedShipment and would discard them.
            request.RequestedShipment.Shipper = masterRequest.RequestedShipment.Shipper;
            request.RequestedShipment.Recipient = masterRequest.RequestedShipment.Recipient;
            request.RequestedShipment.ShippingChargesPayment = masterRequest.RequestedShipment.ShippingChargesPayment;
            request.RequestedShipment.LabelSpecification = masterRequest.RequestedShipment.LabelSpecification;

            // The masterReply argument lets the line item builder add COD return tracking data for
            // this child.
            SetPackageLineItems(remesa, indexPaqueteADocumentar, isCodShipment, request, masterReply, shipment);

            return request;
        }

        /// <summary>
        /// Creates a new RequestedShipment and fills in time, drop-off, packaging, currency,
        /// service type, total weight and package count. For a child request it also sets the
        /// master tracking id. All choices are based on package 0 and on the sender and recipient
        /// countries.
        /// </summary>
        private void SetShipmentDetails(Guia remesa, Shipment shipment, ShipServiceWS.ProcessShipmentRequest request, bool isChild, ShipServiceWS.ProcessShipmentReply masterReply)
        {
            request.RequestedShipment = new ShipServiceWS.RequestedShipment();
            // Uses local machine time.
            request.RequestedShipment.ShipTimestamp = System.DateTime.Now;
            request.RequestedShipment.DropoffType = ShipServiceWS.DropoffType.REGULAR_PICKUP;

            // FEDEX_PAK is used only when package 0 has MaxWeight of 1 or less and the countries
            // differ. For example, MaxWeight 0.5 with different countries gives FEDEX_PAK, while
            // the same package with equal countries gives YOUR_PACKAGING.
            if (remesa.Packages.First().MaxWeight <= 1 && shipment.Sender.Country != shipment.Recipient.Country)
            {
                request.RequestedShipment.PackagingType = "FEDEX_PAK";
            }
            else
            {
                request.RequestedShipment.PackagingType = "YOUR_PACKAGING";
            }

            // The currency is taken from package 0's declared value and applies to the whole
            // shipment.
            request.RequestedShipment.PreferredCurrency = GlobalUtility.GetFedExCurrencyFromISOCurrency(remesa.Packages[0].DeclaredValue.Currency);

            // Maps the service name text to a FedEx service type. Matching is exact, so case and
            // accents must match. Two domestic names share STANDARD_OVERNIGHT, two international
            // names share FEDEX_INTERNATIONAL_PRIORITY, and any other name falls back to
            // FEDEX_EXPRESS_SAVER.
            switch (remesa.Packages[0].Service.ServiceName)
            {
                case "NACIONAL EXPRÉS PLUS":
                    request.RequestedShipment.ServiceType = "FIRST_OVERNIGHT";
                    break;
                case "NACIONAL EXPRÉS PRIORITARIO":
                    request.RequestedShipment.ServiceType = "PRIORITY_OVERNIGHT";
                    break;
                case "NACIONAL DOS DÍAS":
                    request.RequestedShipment.ServiceType = "STANDARD_OVERNIGHT";
                    break;
                case "NACIONAL EXPRÉS":
                    request.RequestedShipment.ServiceType = "STANDARD_OVERNIGHT";
                    break;
                case "NACIONAL ECONÓMICO":
                    request.RequestedShipment.ServiceType = "FEDEX_EXPRESS_SAVER";
                    break;

                case "CARGA PESADA NACIONAL EXPRÉS":
                    request.RequestedShipment.ServiceType = "FEDEX_1_DAY_FREIGHT";
                    break;
                case "CARGA PESADA NACIONAL ECONÓMICO":
                    request.RequestedShipment.ServiceType = "FEDEX_2_DAY_FREIGHT";
                    break;

                case "INTERNACIONAL EXPRÉS PLUS":
                    request.RequestedShipment.ServiceType = "FEDEX_INTERNATIONAL_PRIORITY_EXPRESS";
                    break;
                case "INTERNACIONAL EXPRÉS PRIORITARIO":
                    request.RequestedShipment.ServiceType = "FEDEX_INTERNATIONAL_PRIORITY";
                    break;
                case "INTERNACIONAL EXPRÉS":
                    request.RequestedShipment.ServiceType = "FEDEX_INTERNATIONAL_PRIORITY";
                    break;
                case "INTERNACIONAL ECONÓMICO":
                    request.RequestedShipment.ServiceType = "INTERNATIONAL_ECONOMY";
                    break;
                case "CARGA PESADA INTERNACIONAL EXPRÉS":
                    request.RequestedShipment.ServiceType = "INTERNATIONAL_PRIORITY_FREIGHT";
                    break;
                case "CARGA PESADA INTERNACIONAL ECONÓMICO":
                    request.RequestedShipment.ServiceType = "INTERNATIONAL_ECONOMY_FREIGHT";
                    break;
                default:
                    request.RequestedShipment.ServiceType = "FEDEX_EXPRESS_SAVER";
                    break;
            }

            request.RequestedShipment.TotalWeight = new ShipServiceWS.Weight();
            // US to US is detected either by both country codes or by looking up both country
            // names. Only then is the Guia's total weight, stored in kilograms, converted to
            // pounds.
            if ((shipment.Sender.CountryCode == "US" && shipment.Recipient.CountryCode == "US") ||
                    (GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country) == "US" && GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country) == "US"))
            {
                request.RequestedShipment.TotalWeight.Value = GlobalUtility.ConvertFromKgToLb(remesa.PesoTotalRemesa);
                request.RequestedShipment.TotalWeight.Units = ShipServiceWS.WeightUnits.LB;
            }
            else
            {
                request.RequestedShipment.TotalWeight.Value = Convert.ToDecimal(remesa.PesoTotalRemesa);
                request.RequestedShipment.TotalWeight.Units = ShipServiceWS.WeightUnits.KG;
            }

            // Always the total number of packages in the Guia, also for child requests.
            request.RequestedShipment.PackageCount = Convert.ToString(remesa.Packages.Count);

            // A child references the master through the first tracking id of the master's first
            // completed package.
            if (isChild)
            {
                request.RequestedShipment.MasterTrackingId = new ShipServiceWS.TrackingId();
                request.RequestedShipment.MasterTrackingId.TrackingNumber = masterReply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingIds[0].TrackingNumber;
                request.RequestedShipment.MasterTrackingId.TrackingIdType = ShipServiceWS.TrackingIdType.EXPRESS;
                request.RequestedShipment.MasterTrackingId.TrackingIdTypeSpecified = true;
            }
        }
      
        /// <summary>
        /// Fills in the shipper party from the sender contact.
        /// </summary>
        private void SetRemitente(ShipServiceWS.ProcessShipmentRequest request, Contact sender)
        {
            request.RequestedShipment.Shipper = new ShipServiceWS.Party();
            request.RequestedShipment.Shipper.Contact = new ShipServiceWS.Contact();
            request.RequestedShipment.Shipper.Contact.PersonName = sender.ContactName;
            request.RequestedShipment.Shipper.Contact.CompanyName = sender.Company;
            request.RequestedShipment.Shipper.Contact.PhoneNumber = sender.Phone1;
            request.RequestedShipment.Shipper.Contact.PhoneExtension = sender.Ext1;

            request.RequestedShipment.Shipper.Address = new ShipServiceWS.Address();
            // Both street lines are always sent, even when the second one is empty.
            request.RequestedShipment.Shipper.Address.StreetLines = new string[] { sender.StreetLine1, sender.StreetLine2 };
            request.RequestedShipment.Shipper.Address.City = sender.City;
            request.RequestedShipment.Shipper.Address.PostalCode = sender.ZipCode;

            // A blank country code is resolved from the country name and written back onto the
            // sender Contact itself, so later requests and SetShipmentDetails see the filled
            // value.
            if (string.IsNullOrWhiteSpace(sender.CountryCode))
            {
                sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(sender.Country);
            }
            // Runs after the country code is resolved, because the state code lookup uses it
            // together with the zip code and state.
            request.RequestedShipment.Shipper.Address.StateOrProvinceCode = GlobalUtility.GetCodigoEstado(sender.ZipCode, sender.State, sender.CountryCode);
            request.RequestedShipment.Shipper.Address.CountryCode = sender.CountryCode;
        }

        /// <summary>
        /// Fills in the recipient party the same way as SetRemitente, including writing a resolved
        /// country code back onto the Contact. It also marks the address as not residential.
        /// </summary>
        private void SetDestinatario(ShipServiceWS.ProcessShipmentRequest request, Contact recipient)
        {
            request.RequestedShipment.Recipient = new ShipServiceWS.Party();
            request.RequestedShipment.Recipient.Contact = new ShipServiceWS.Contact();
            request.RequestedShipment.Recipient.Contact.PersonName = recipient.ContactName;
            request.RequestedShipment.Recipient.Contact.CompanyName = recipient.Company;
            request.RequestedShipment.Recipient.Contact.PhoneNumber = recipient.Phone1;
            request.RequestedShipment.Recipient.Contact.PhoneExtension = recipient.Ext1;

            request.RequestedShipment.Recipient.Address = new ShipServiceWS.Address();
            request.RequestedShipment.Recipient.Address.StreetLines = new string[] { recipient.StreetLine1, recipient.StreetLine2 };
            request.RequestedShipment.Recipient.Address.City = recipient.City;
            request.RequestedShipment.Recipient.Address.PostalCode = recipient.ZipCode;

            if (string.IsNullOrWhiteSpace(recipient.CountryCode))
            {
                recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(recipient.Country);
            }
            request.RequestedShipment.Recipient.Address.StateOrProvinceCode = GlobalUtility.GetCodigoEstado(recipient.ZipCode, recipient.State, recipient.CountryCode);
            request.RequestedShipment.Recipient.Address.CountryCode = recipient.CountryCode;
            request.RequestedShipment.Recipient.Address.Residential = false;
        }

        /// <summary>
        /// Sets the shipping charges to be paid by the sender, using the account number from the
        /// same client detail lookup used for the request header. The payor's country is fixed to
        /// MX.
        /// </summary>
        private void SetDatosDePago(ShipServiceWS.ProcessShipmentRequest request, Shipment shipment)
        {
            request.RequestedShipment.ShippingChargesPayment = new ShipServiceWS.Payment();

            request.RequestedShipment.ShippingChargesPayment.PaymentType = ShipServiceWS.PaymentType.SENDER;

            request.RequestedShipment.ShippingChargesPayment.Payor = new ShipServiceWS.Payor();
            request.RequestedShipment.ShippingChargesPayment.Payor.ResponsibleParty = new ShipServiceWS.Party();
            request.RequestedShipment.ShippingChargesPayment.Payor.ResponsibleParty.AccountNumber = GlobalUtility.GetClientDetailFedEx<ShipServiceWS.ClientDetail>(shipment.Sender, shipment.Recipient).AccountNumber;
            request.RequestedShipment.ShippingChargesPayment.Payor.ResponsibleParty.Contact = new ShipServiceWS.Contact();

            request.RequestedShipment.ShippingChargesPayment.Payor.ResponsibleParty.Address = new ShipServiceWS.Address();
            request.RequestedShipment.ShippingChargesPayment.Payor.ResponsibleParty.Address.CountryCode = "MX";
        }

        /// <summary>
        /// PDF letter size gives a PDF on PAPER_7X475, and thermal gives a PNG on PAPER_4X6. Any
        /// other text leaves ImageType and LabelStockType at their enum defaults, while still
        /// marking them as specified.
        /// </summary>
        private void SetFormatoDeLaEtiqueta(ShipServiceWS.ProcessShipmentRequest request)
        {
            request.RequestedShipment.LabelSpecification = new ShipServiceWS.LabelSpecification();

            if (formatoDeSalidaDeEtiqueta == "PDF TAMAÑO CARTA")
            {
                request.RequestedShipment.LabelSpecification.ImageType = ShipServiceWS.ShippingDocumentImageType.PDF;
                request.RequestedShipment.LabelSpecification.LabelStockType = ShipServiceWS.LabelStockType.PAPER_7X475;
            }
            else if (formatoDeSalidaDeEtiqueta == "ETIQUETA TÉRMICA")
            {
                request.RequestedShipment.LabelSpecification.ImageType = ShipServiceWS.ShippingDocumentImageType.PNG;
                request.RequestedShipment.LabelSpecification.LabelStockType = ShipServiceWS.LabelStockType.PAPER_4X6;
            }

            request.RequestedShipment.LabelSpecification.ImageTypeSpecified = true;
            request.RequestedShipment.LabelSpecification.LabelStockTypeSpecified = true;

            request.RequestedShipment.LabelSpecification.LabelFormatType = ShipServiceWS.LabelFormatType.COMMON2D;
            request.RequestedShipment.LabelSpecification.LabelPrintingOrientation = ShipServiceWS.LabelPrintingOrientationType.BOTTOM_EDGE_OF_TEXT_FIRST;
            request.RequestedShipment.LabelSpecification.LabelPrintingOrientationSpecified = true;
        }

        /// <summary>
        /// Builds exactly one package line item, for the package at indexPaqueteADocumentar, and
        /// sets it as the request's only item. SequenceNumber is the index plus one, so index 2 is
        /// sent as "3".
        /// </summary>
        private void SetPackageLineItems(Guia remesa, int indexPaqueteADocumentar, bool isCodShipment, ShipServiceWS.ProcessShipmentRequest request, ShipServiceWS.ProcessShipmentReply masterReply, Shipment shipment)
        {
            var packageLineItems = new List<ShipServiceWS.RequestedPackageLineItem>();

            ShipServiceWS.RequestedPackageLineItem packageLineItem = new ShipServiceWS.RequestedPackageLineItem();

            int i = indexPaqueteADocumentar;

            packageLineItem.SequenceNumber = Convert.ToString(i + 1);

            packageLineItem.Weight = new ShipServiceWS.Weight();
            // KG and CM are the defaults; the US to US branch below switches them to LB and IN.
            packageLineItem.Weight.Units = ShipServiceWS.WeightUnits.KG;

            packageLineItem.Dimensions = new ShipServiceWS.Dimensions();
            packageLineItem.Dimensions.Units = ShipServiceWS.LinearUnits.CM;

            // Same US to US test as in SetShipmentDetails. The package's kilograms and centimetres
            // are converted to pounds and inches.
            if ((shipment.Sender.CountryCode == "US" && shipment.Recipient.CountryCode == "US") ||
                    (GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country) == "US" && GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country) == "US"))
            {
                packageLineItem.Weight.Value = GlobalUtility.ConvertFromKgToLb(remesa.Packages[i].Weight);
                packageLineItem.Dimensions.Length = Convert.ToString(GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Length));
                packageLineItem.Dimensions.Width = Convert.ToString(GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Width));
                packageLineItem.Dimensions.Height = Convert.ToString(GlobalUtility.ConvertFromCmToIn(remesa.Packages[i].Height));
                packageLineItem.Weight.Units = ShipServiceWS.WeightUnits.LB;
                packageLineItem.Dimensions.Units = ShipServiceWS.LinearUnits.IN;
            }
            else
            {
                // Weight above 3 is reduced by 1.37, and each dimension above 3 is reduced by 2.
                // For example, weight 5 becomes 3.63 and length 40 becomes 38, while weight 3 and
                // width 3 stay as they are.
                if(activarPesoDesconocido)
                {
                    packageLineItem.Weight.Value = remesa.Packages[i].Weight > 3 ? Convert.ToDecimal(remesa.Packages[i].Weight) - 1.37m : Convert.ToDecimal(remesa.Packages[i].Weight);
                    packageLineItem.Dimensions.Length = remesa.Packages[i].Length > 3 ? Convert.ToString(remesa.Packages[i].Length - 2) : Convert.ToString(remesa.Packages[i].Length);
                    packageLineItem.Dimensions.Width = remesa.Packages[i].Width > 3 ? Convert.ToString(remesa.Packages[i].Width - 2) : Convert.ToString(remesa.Packages[i].Width);
                    packageLineItem.Dimensions.Height = remesa.Packages[i].Height > 3 ? Convert.ToString(remesa.Packages[i].Height - 2) : Convert.ToString(remesa.Packages[i].Height);
                }
                else
                {
                    packageLineItem.Weight.Value = Convert.ToDecimal(remesa.Packages[i].Weight);
                    packageLineItem.Dimensions.Length = Convert.ToString(remesa.Packages[i].Length);
                    packageLineItem.Dimensions.Width = Convert.ToString(remesa.Packages[i].Width);
                    packageLineItem.Dimensions.Height = Convert.ToString(remesa.Packages[i].Height);
                }
            }

            // The declared value of this package is sent as its insured value, with its currency
            // converted to the FedEx code.
            var insuredValue = new ShipServiceWS.Money();
            insuredValue.Amount = remesa.Packages[i].DeclaredValue.Amount;
            insuredValue.Currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(remesa.Packages[i].DeclaredValue.Currency);
            packageLineItem.InsuredValue = insuredValue;
            if (isCodShipment)
            {
                SetCOD(request);
                // Only child requests pass a master reply. They take the COD return tracking id
                // from the master's first associated shipment.
                if (masterReply != null)
                {
                    request.RequestedShipment.SpecialServicesRequested.CodDetail.ReturnTrackingId = new ShipServiceWS.TrackingId();
                    request.RequestedShipment.SpecialServicesRequested.CodDetail.ReturnTrackingId.TrackingNumber = masterReply.CompletedShipmentDetail.AssociatedShipments[0].TrackingId.TrackingNumber;
                    request.RequestedShipment.SpecialServicesRequested.CodDetail.ReturnTrackingId.TrackingIdType = masterReply.CompletedShipmentDetail.AssociatedShipments[0].TrackingId.TrackingIdType;
                    request.RequestedShipment.SpecialServicesRequested.CodDetail.ReturnTrackingId.TrackingIdTypeSpecified = true;
                }
            }

            // Every line item carries the reference of the whole ShippingLabels set, not a
            // per-package value.
            var customerReference = new ShipServiceWS.CustomerReference();
            customerReference.CustomerReferenceType = ShipServiceWS.CustomerReferenceType.CUSTOMER_REFERENCE;
            customerReference.Value = referenciaDelEnvio;
            packageLineItem.CustomerReferences = new ShipServiceWS.CustomerReference[] { customerReference };

            packageLineItems.Add(packageLineItem);

            // The array is replaced, so each request holds exactly one line item.
            request.RequestedShipment.RequestedPackageLineItems = packageLineItems.ToArray();
        }

        private void SetCOD(ShipServiceWS.ProcessShipmentRequest request)
        {
        }
       
        /// <summary>
        /// Adds customs clearance data for shipments between different countries: duties payment,
        /// document type, customs value, optional broker and one commodity per customs entry. It
        /// reads shipment.CustomsClearanceDetail and fills in the broker's country code on that
        /// model when it is blank.
        /// </summary>
        private void SetInternationalShipmentDetails(ShipServiceWS.ProcessShipmentRequest request, Shipment shipment)
        {
            CustomsClearance customsClearanceDetail = shipment.CustomsClearanceDetail;

            request.RequestedShipment.CustomsClearanceDetail = new ShipServiceWS.CustomsClearanceDetail();

            request.RequestedShipment.ExpressFreightDetail = new ShipServiceWS.ExpressFreightDetail();
            request.RequestedShipment.ExpressFreightDetail.BookingConfirmationNumber = "0000000000";
            // Counts the packages of the whole shipment, not just those of the current Guia.
            request.RequestedShipment.ExpressFreightDetail.ShippersLoadAndCount = shipment.Packages.Count.ToString();

            request.RequestedShipment.CustomsClearanceDetail.DutiesPayment = new ShipServiceWS.Payment();
            // The cast maps by underlying numeric value, so the members of DutiesPaymentType must
            // line up with ShipServiceWS.PaymentType.
            request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.PaymentType = (ShipServiceWS.PaymentType)customsClearanceDetail.DutiesPayment.PaymentType;
            // A payor is added only when the sender pays the duties, using the same account and a
            // fixed MX country.
            if (customsClearanceDetail.DutiesPayment.PaymentType == DutiesPaymentType.SENDER)
            {
                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor = new ShipServiceWS.Payor();
                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor.ResponsibleParty = new ShipServiceWS.Party();
                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor.ResponsibleParty.AccountNumber = GlobalUtility.GetClientDetailFedEx<ShipServiceWS.ClientDetail>(shipment.Sender, shipment.Recipient).AccountNumber;
                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor.ResponsibleParty.Contact = new ShipServiceWS.Contact();

                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor.ResponsibleParty.Address = new ShipServiceWS.Address();
                request.RequestedShipment.CustomsClearanceDetail.DutiesPayment.Payor.ResponsibleParty.Address.CountryCode = "MX";
            }

            // Any value other than true leads to NON_DOCUMENTS.
            if (customsClearanceDetail.IsDocument == true)
            {
                request.RequestedShipment.CustomsClearanceDetail.DocumentContent = ShipServiceWS.InternationalDocumentContentType.DOCUMENTS_ONLY;
            }
            else
            {
                request.RequestedShipment.CustomsClearanceDetail.DocumentContent = ShipServiceWS.InternationalDocumentContentType.NON_DOCUMENTS;
            }

            request.RequestedShipment.CustomsClearanceDetail.CustomsValue = new ShipServiceWS.Money();
            request.RequestedShipment.CustomsClearanceDetail.CustomsValue.Amount = customsClearanceDetail.CustomsValue.Amount;
            request.RequestedShipment.CustomsClearanceDetail.CustomsValue.Currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(customsClearanceDetail.CustomsValue.Currency);

            // Resolved before the brokerage check, so the broker's country code is filled in on
            // the model even when no third-party broker is used.
            if (string.IsNullOrWhiteSpace(customsClearanceDetail.Broker.CountryCode))
            {
                customsClearanceDetail.Broker.CountryCode = GlobalUtility.GetCountryCodeByCountryName(customsClearanceDetail.Broker.Country);
            }

            // With third-party brokerage, SpecialServicesRequested is replaced by a new object
            // that lists only BROKER_SELECT_OPTION. One import broker is built from the broker
            // contact.
            if (customsClearanceDetail.ThirdPartyBrokerage == true)
            {
                request.RequestedShipment.CustomsClearanceDetail.ClearanceBrokerageSpecified = true;
                request.RequestedShipment.SpecialServicesRequested = new ShipServiceWS.ShipmentSpecialServicesRequested { SpecialServiceTypes = new string[] { "BROKER_SELECT_OPTION" } };
                request.RequestedShipment.CustomsClearanceDetail.ClearanceBrokerage = ShipServiceWS.ClearanceBrokerageType.BROKER_SELECT;
                request.RequestedShipment.CustomsClearanceDetail.Brokers = new ShipServiceWS.BrokerDetail[]
               {
                    new ShipServiceWS.BrokerDetail()
                    {
                        Broker = new ShipServiceWS.Party()
                        {
                            AccountNumber = "",
                            Contact = new ShipServiceWS.Contact()
                            {
                                CompanyName = customsClearanceDetail.Broker.Company,
                                PersonName = customsClearanceDetail.Broker.ContactName,
                                PhoneNumber = customsClearanceDetail.Broker.Phone1,
                                PhoneExtension = customsClearanceDetail.Broker.Ext1,
                                EMailAddress = customsClearanceDetail.Broker.Email
                            },
                            Address = new ShipServiceWS.Address()
                            {
                                StreetLines = new string[] { customsClearanceDetail.Broker.StreetLine1, customsClearanceDetail.Broker.StreetLine2 },
                                City = customsClearanceDetail.Broker.City,
                                PostalCode = customsClearanceDetail.Broker.ZipCode,
                                CountryName = customsClearanceDetail.Broker.Country,
                                CountryCode = customsClearanceDetail.Broker.CountryCode,
                                StateOrProvinceCode = GlobalUtility.GetCodigoEstado(customsClearanceDetail.Broker.ZipCode, customsClearanceDetail.Broker.State, customsClearanceDetail.Broker.CountryCode)
                            }
                        },
                        Type = ShipServiceWS.BrokerType.IMPORT,
                        TypeSpecified = true
                    }
               };
            }

            // One FedEx commodity per customs commodity, in the same order. An empty list sends an
            // empty array.
            List<ShipServiceWS.Commodity> commodities = new List<ShipServiceWS.Commodity>();
            for (int i = 0; i < customsClearanceDetail.Commodities.Count; i++)
            {
                ShipServiceWS.Commodity commodity = new ShipServiceWS.Commodity();
                commodity.NumberOfPieces = customsClearanceDetail.Commodities[i].NumberOfPieces;
                commodity.Description = customsClearanceDetail.Commodities[i].Description;
                commodity.CountryOfManufacture = customsClearanceDetail.Commodities[i].CountryCodeOfManufacture;

                commodity.Weight = new ShipServiceWS.Weight();
                // Same US to US test as for packages: the commodity weight is converted to pounds;
                // otherwise it is sent as stored.
                if ((shipment.Sender.CountryCode == "US" && shipment.Recipient.CountryCode == "US") ||
                    (GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country) == "US" && GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country) == "US"))
                {
                    commodity.Weight.Value = GlobalUtility.ConvertFromKgToLb(customsClearanceDetail.Commodities[i].Weight);
                    commodity.Weight.Units = ShipServiceWS.WeightUnits.LB;
                }
                else
                {
                    commodity.Weight.Value = customsClearanceDetail.Commodities[i].Weight;
                    commodity.Weight.Units = ShipServiceWS.WeightUnits.KG;
                }

                commodity.Quantity = customsClearanceDetail.Commodities[i].Quantity;
                commodity.QuantitySpecified = true;
                commodity.QuantityUnits = customsClearanceDetail.Commodities[i].QuantityUnits;

                commodity.UnitPrice = new ShipServiceWS.Money();
                commodity.UnitPrice.Amount = customsClearanceDetail.Commodities[i].UnitPrice.Amount;
                commodity.UnitPrice.Currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(customsClearanceDetail.Commodities[i].UnitPrice.Currency);

                commodity.CustomsValue = new ShipServiceWS.Money();
                commodity.CustomsValue.Amount = customsClearanceDetail.Commodities[i].CustomsValue.Amount;
                commodity.CustomsValue.Currency = GlobalUtility.GetFedExCurrencyFromISOCurrency(customsClearanceDetail.Commodities[i].CustomsValue.Currency);

                commodities.Add(commodity);
            }

            request.RequestedShipment.CustomsClearanceDetail.Commodities = commodities.ToArray();
        }

        /// <summary>
        /// Updates the given Guia in place from a reply and returns it. For each completed package
        /// it writes tracking numbers and rates and logs the barcodes. Only when esMPS is false
        /// does it also build the label for package 0. The route details are logged once at the
        /// end.
        /// </summary>
        private Guia GetRemesaConDatosDelReplay(Guia remesa, bool isCodShipment, ShipServiceWS.ProcessShipmentReply reply, bool esMPS)
        {
            foreach (ShipServiceWS.CompletedPackageDetail completedPackageDetail in reply.CompletedShipmentDetail.CompletedPackageDetails)
            {
                remesa = ObtenerNumerosDeGuia(remesa, completedPackageDetail.TrackingIds);
                // Shipment-level rating takes priority; package-level rating is used only when the
                // shipment has none.
                if (reply.CompletedShipmentDetail.ShipmentRating != null)
                {
                    remesa = ObtenerTarifasDeLosPaquetes(remesa, reply.CompletedShipmentDetail.ShipmentRating.ShipmentRateDetails);
                }
                else if (completedPackageDetail.PackageRating != null)
                {
                    remesa = ObtenerTarifasDeLosPaquetes(remesa, completedPackageDetail.PackageRating.PackageRateDetails);
                }
                
                ShowBarcodeDetails(completedPackageDetail.OperationalDetail.Barcodes);

                // Single-package path only. The text FEDEX_ACCOUNT_NUMBER is blanked in the image,
                // and the label is built with the master flag set to true, which
                // GenerarTodasLasGuiasDeFedEx later searches for.
                if (!esMPS && completedPackageDetail.Label.Parts[0].Image != null &&  remesa.Packages[0] != null)
                {
                    var image = completedPackageDetail.Label.Parts[0].Image;
                    image = PdfHelper.ReplaceTextOfPdf(image, "FEDEX_ACCOUNT_NUMBER", "");
                    remesa.Packages[0].Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(completedPackageDetail.TrackingIds[0].TrackingNumber, image, true, remesa.Packages[0].ShipmentId, formatoDeSalidaDeEtiqueta);
                }
            }
            ShowPackageRouteDetails(reply.CompletedShipmentDetail.OperationalDetail);

            return remesa;
        }

        /// <summary>
        /// Writes tracking ids to packages by position: id i goes to package i. A null array leaves
        /// the packages unchanged.
        /// </summary>
        private Guia ObtenerNumerosDeGuia(Guia remesa, ShipServiceWS.TrackingId[] TrackingIds)
        {
            Console.WriteLine("Tracking details");
            if (TrackingIds != null)
            {
                for (int i = 0; i < TrackingIds.Length; i++)
                {
                    remesa.Packages[i].TrackingNumber = TrackingIds[i].TrackingNumber;
                    Console.WriteLine("Tracking # {0} Form ID {1}", TrackingIds[i].TrackingNumber, TrackingIds[i].FormId);
                }
            }
            return remesa;
        }

        /// <summary>
        /// Takes the net charge from the shipment rate details, where the last detail that has one
        /// wins. A USD amount is multiplied by 24. The amount is then split equally over the
        /// packages. For example, 10 USD becomes 240, which over 2 packages gives 120 each, while
        /// 300 in another currency over 3 packages gives 100 each.
        /// </summary>
        private Guia ObtenerTarifasDeLosPaquetes(Guia remesa, ShipServiceWS.ShipmentRateDetail[] PackageRateDetails)
        {
            foreach (ShipServiceWS.ShipmentRateDetail packageRateDetail in PackageRateDetails)
            {
                
                if (packageRateDetail.TotalNetCharge != null)
                {
                    remesa.PrecioCompraRemesa = Convert.ToDecimal(packageRateDetail.TotalNetCharge.Amount);
                    if (packageRateDetail.TotalNetCharge.Currency == "USD")
                    {
                        remesa.PrecioCompraRemesa = remesa.PrecioCompraRemesa * 24;
                    }
                }
            }

            for (int i = 0; i < remesa.Packages.Count; i++)
            {
                remesa.Packages[i].PurchasePrice.Amount = remesa.PrecioCompraRemesa / remesa.Packages.Count;
            }

            return remesa;
        }

        /// <summary>
        /// Same pricing rule as the shipment-level overload, but it reads NetCharge from the
        /// package rate details. The last detail with a charge again sets the Guia price before it
        /// is split equally.
        /// </summary>
        private Guia ObtenerTarifasDeLosPaquetes(Guia remesa, ShipServiceWS.PackageRateDetail[] PackageRateDetails)
        {
            foreach (ShipServiceWS.PackageRateDetail packageRateDetail in PackageRateDetails)
            {
                if (packageRateDetail.NetCharge != null)
                {
                    remesa.PrecioCompraRemesa = Convert.ToDecimal(packageRateDetail.NetCharge.Amount);
                    if (packageRateDetail.NetCharge.Currency == "USD")
                    {
                        remesa.PrecioCompraRemesa = remesa.PrecioCompraRemesa * 24;
                    }
                }
            }

            for (int i = 0; i < remesa.Packages.Count; i++)
            {
                remesa.Packages[i].PurchasePrice.Amount = remesa.PrecioCompraRemesa / remesa.Packages.Count;
            }

            return remesa;
        }

        /// <summary>
        /// Writes the string and binary barcodes of a completed package to the console for
        /// diagnostics. It has no effect on the Guia.
        /// </summary>
        private void ShowBarcodeDetails(ShipServiceWS.PackageBarcodes barcodes)
        {
            Console.WriteLine("\nBarcode details");
            if (barcodes != null)
            {
                if (barcodes.StringBarcodes != null)
                    for (int i = 0; i < barcodes.StringBarcodes.Length; i++)
                        Console.WriteLine("String barcode {0} Type {1}", barcodes.StringBarcodes[i].Value, barcodes.StringBarcodes[i].Type);

                if (barcodes.BinaryBarcodes != null)
                    for (int i = 0; i < barcodes.BinaryBarcodes.Length; i++)
                        Console.WriteLine("Binary barcode Type {0}", barcodes.BinaryBarcodes[i].Type);
            }
        }

        /// <summary>
        /// Writes the routing data of the reply to the console. Delivery day, date and transit time
        /// are printed only when their Specified flags are set.
        /// </summary>
        private void ShowPackageRouteDetails(ShipServiceWS.ShipmentOperationalDetail routingDetail)
        {
            Console.WriteLine("\nRouting details");
            Console.WriteLine("URSA prefix {0} suffix {1}", routingDetail.UrsaPrefixCode, routingDetail.UrsaSuffixCode);
            Console.WriteLine("Service commitment {0} Airport ID {1}", routingDetail.DestinationLocationId, routingDetail.AirportId);
            if (routingDetail.DeliveryDaySpecified)
            {
                Console.WriteLine("Delivery day " + routingDetail.DeliveryDay.ToString());
            }
            if (routingDetail.DeliveryDateSpecified)
            {
                Console.WriteLine("Delivery date " + routingDetail.DeliveryDate.ToShortDateString());
            }
            if (routingDetail.TransitTimeSpecified)
            {
                Console.WriteLine("Transit time " + routingDetail.TransitTime.ToString());
            }
        }

        /// <summary>
        /// Builds a label for each package of a multi-piece Guia. The master package's image comes
        /// from the master reply, and each other package's image comes from the child reply whose
        /// tracking number matches it. All labels are then merged into one, and that merged label
        /// is set on the master package. It relies on the tracking numbers having been set by
        /// SetTrakingIdsMasterAndChild first.
        /// </summary>
        private List<Package> GetEtiquetasDelEnvioDeGuiaConMasDeUnPaquete(bool isCodShipment, ShipServiceWS.ProcessShipmentReply masterReply, List<ShipServiceWS.ProcessShipmentReply> childReplies, List<Package> paquetes)
        {
            List<Label> etiquetas = new List<Label>();
            foreach (Package paquete in paquetes)
            {
                // The master package's label is built with the master flag true; child labels use
                // false.
                if (paquete.TrackingNumber == masterReply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingIds[0].TrackingNumber)
                {
                    byte[] image = masterReply.CompletedShipmentDetail.CompletedPackageDetails[0].Label.Parts[0].Image;
                    image = PdfHelper.ReplaceTextOfPdf(image, "FEDEX_ACCOUNT_NUMBER", "");
                    paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(paquete.TrackingNumber, image, true, paquete.ShipmentId, formatoDeSalidaDeEtiqueta);
                }
                else
                {
                    // Every child reply is searched, so a package gets the label of whichever
                    // completed package has its tracking number.
                    foreach (ShipServiceWS.ProcessShipmentReply childReply in childReplies)
                    {
                        Label labelForCOD = new Label();

                        foreach (ShipServiceWS.CompletedPackageDetail completedPackageDetail in childReply.CompletedShipmentDetail.CompletedPackageDetails)
                        {
                            if (paquete.TrackingNumber == completedPackageDetail.TrackingIds[0].TrackingNumber)
                            {
                                byte[] image = completedPackageDetail.Label.Parts[0].Image;
                                image = PdfHelper.ReplaceTextOfPdf(image, "FEDEX_ACCOUNT_NUMBER", "");
                                paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(completedPackageDetail.TrackingIds[0].TrackingNumber, image, false, paquete.ShipmentId, formatoDeSalidaDeEtiqueta);
                            }
                        }
                    }

                }
                // Labels are collected in package order, so the merged file lists the master first
                // and then the children.
                etiquetas.Add(paquete.Label);
            }

            foreach (Package paquete in paquetes)
            {
                if (paquete.TrackingNumber == masterReply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingIds[0].TrackingNumber)
                {
                    // The master's own label is replaced by the merge of all labels. For example,
                    // with 3 packages the master holds one file with 3 labels, under the master
                    // tracking number.
                    paquete.Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaCombinada(etiquetas, paquete.Label.TrackingNumber, paquete.ShipmentId, formatoDeSalidaDeEtiqueta);
                }
            }

            return paquetes;
        }
      
        /// <summary>
        /// Package 0 gets the master tracking number, and package i gets the number from
        /// childReplies[i - 1]. This requires one child reply per package after the first, in
        /// package order, as GetGuiasChild builds them.
        /// </summary>
        private Guia SetTrakingIdsMasterAndChild(Guia remesa, ShipServiceWS.ProcessShipmentReply masterReply, List<ShipServiceWS.ProcessShipmentReply> childReplies)
        {
            for(int i = 0; i < remesa.Packages.Count; i++)
            {
                if (i == 0)
                {
                    remesa.Packages[i].TrackingNumber = masterReply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingIds[0].TrackingNumber;
                }
                else
                {
                    int indexAjustado = i - 1;
                    remesa.Packages[i].TrackingNumber = childReplies[indexAjustado].CompletedShipmentDetail.CompletedPackageDetails[0].TrackingIds[0].TrackingNumber;
                }
            }
            return remesa;
        }
    }
}
