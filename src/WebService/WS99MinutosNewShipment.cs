/*
 * Creates one carrier order and guide for each package of a Shipment, handling the packages one at
 * a time. Each package is re-quoted alone to find its requested service, then posted as an order;
 * the guide PDF is fetched for the counter the order returns. Successful guides are merged into
 * one label, saved through CtrlShipment and CtrlLabel, and optionally shown. Failures pile up as
 * text in the returned Label's Message. The passed shipment's packages are changed in place: their
 * TrackingNumber and Label are set.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService._99minutos.Request;
using DrariLix.WebService._99minutos.Response;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    public class WS99MinutosNewShipment
    {
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        /// <summary>
        /// The same format string goes to each per-package label and to the merged label, so they
        /// stay consistent.
        /// </summary>
        private string labelOutputFormat = "PDF TAMAÑO CARTA";

        /// <summary>
        /// Crea el envio
        /// </summary>
        /// <param name="shipment"></param>
        /// <returns></returns>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            // Collects messages from the start, so a call where no guide succeeds still returns
            // this object carrying only Message.
            Label mergedLabel = new Label();
            // Set once any guide PDF is decoded; together with listLabels it decides whether a
            // merge happens.
            bool firstLabel = false;
            List<Label> listLabels = new List<Label>();

            // A failure on one package never stops the loop, so later packages are still
            // processed.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                WS99MinutosQuoting wS99MinutosQuoting = new WS99MinutosQuoting();

                // The quote request carries only zip codes, countries and this one package's
                // measures, so available services reflect this package alone.
                Shipment shipmentQuoting = new Shipment
                {
                    Sender = new Contact()
                    {
                        ZipCode = shipment.Sender.ZipCode,
                        Country = shipment.Sender.Country,
                        CountryCode = shipment.Sender.CountryCode
                    },
                    Recipient = new Contact()
                    {
                        ZipCode = shipment.Recipient.ZipCode,
                        Country = shipment.Recipient.Country,
                        CountryCode = shipment.Recipient.CountryCode
                    },
                    Packages = new List<Package>()
                    {
                        new Package(){
                            Weight = shipment.Packages.ElementAt(i).Weight,
                            Width = shipment.Packages.ElementAt(i).Width,
                            Length = shipment.Packages.ElementAt(i).Length,
                            Height = shipment.Packages.ElementAt(i).Height
                        }
                    }
                };
                // SingleOrDefault gives null when no quoted service has the package's ServiceId,
                // and throws if two quoted services share it.
                var serviceSelected = wS99MinutosQuoting.GetAvailableServices(shipmentQuoting).SingleOrDefault(s => s.ServiceId == shipment.Packages.ElementAt(i).Service.ServiceId);
                // A package whose service is not quoted gets no guide, and the result says so.
                if (serviceSelected == null)
                {
                    // Packages are numbered from 1 here, so index 2 is reported as package 3.
                    mergedLabel.Message += string.Format("El servicio no está disponible para el paquete {0}.\n", i + 1);
                    continue;
                }

                // Weight is sent multiplied by 1000 (2.5 becomes 2500) and Length goes out as
                // depth. Insurance is on only for a declared Amount above zero, rounded by
                // Convert.ToInt32 (1499.6 gives 1500). StreetLine1 also fills the number fields,
                // and country is always "MEX" whatever Country holds.
                _99MinutosOrderRequest _99MinutosOrderRequest = new _99MinutosOrderRequest()
                {
                    apikey = "YOUR_99MINUTOS_API_KEY",
                    deliveryType = serviceSelected.Zone,
                    packageSize = serviceSelected.Unit,
                    notes = shipment.Packages[i].Reference,
                    cahsOnDelivery = false,
                    amountCash = 0,
                    SecurePackage = (shipment.Packages[i].DeclaredValue.Amount > 0),
                    amountSecure = (shipment.Packages[i].DeclaredValue.Amount > 0) ? Convert.ToInt32(shipment.Packages[i].DeclaredValue.Amount) : 0,
                    receivedId = String.Empty,
                    weight = Convert.ToDouble(shipment.Packages[i].Weight * 1000),
                    width = Convert.ToDouble(shipment.Packages[i].Width),
                    depth = Convert.ToDouble(shipment.Packages[i].Length),
                    height = Convert.ToDouble(shipment.Packages[i].Height),
                    origin = new Origin()
                    {
                        sender = shipment.Sender.ContactName,
                        nameSender = shipment.Sender.ContactName,
                        lastNameSender = String.Empty,
                        emailSender = shipment.Sender.Email,
                        phoneSender = shipment.Sender.Phone1,
                        addressOrigin = shipment.Sender.StreetLine1 + ", " + shipment.Sender.StreetLine2 + ", " + shipment.Sender.ZipCode + ", "
                            + shipment.Sender.City + ", " + shipment.Sender.State + ", " + shipment.Sender.Country,
                        numberOrigin = shipment.Sender.StreetLine1,
                        codePostalOrigin = shipment.Sender.ZipCode,
                        country = "MEX"
                    },
                    destination = new Destination
                    {
                        receiver = shipment.Recipient.ContactName,
                        nameReceiver = shipment.Recipient.ContactName,
                        lastNameReceiver = String.Empty,
                        emailReceiver = shipment.Recipient.Email,
                        phoneReceiver = shipment.Recipient.Phone1,
                        addressDestination = shipment.Recipient.StreetLine1 + ", " + shipment.Recipient.StreetLine2 + ", " + shipment.Recipient.ZipCode + ", "
                            + shipment.Recipient.City + ", " + shipment.Recipient.State + ", " + shipment.Recipient.Country,
                        numberDestination = shipment.Recipient.StreetLine1,
                        codePostalDestination = shipment.Recipient.ZipCode,
                        country = "MEX"
                    }
                };
                WSRest requestJson = new WSRest();
                // Key reports success and carries the error object on failure; Value holds the
                // parsed order response.
                var newShipmentResult = requestJson.POST<_99MinutosNewShipmentResponse, _99MinutosOrderRequest, _99MinutosNewShipmentResponse>(Properties.Settings.Default.Minutos99_Url, "autorization/order", _99MinutosOrderRequest, true, "Bearer", "YOUR_99MINUTOS_API_KEY", show_message: true);
                if (newShipmentResult.Key.IsSuccessful)
                {
                    _99MinutosNewShipmentResponse _99MinutosLabel = newShipmentResult.Value;
                    // Only the counter of the first message entry is used, so the guide is
                    // requested for this single order, as base64 on letter paper in vertical
                    // orientation.
                    _99MinutosLabelRequest label = new _99MinutosLabelRequest()
                    {
                        counter = new List<long>()
                        {
                            _99MinutosLabel.message.FirstOrDefault().reason.counter
                        },
                        base64 = true,
                        size = "letter",
                        orientation = "vertical"
                    };
                    var guideResult = requestJson.POST<_99MinutosLabelResponse, _99MinutosLabelRequest, _99ErrorResponse>(Properties.Settings.Default.Minutos99_Url, "guide/order", label, true, "Bearer", "YOUR_99MINUTOS_API_KEY", show_message: true);
                    if (guideResult.Key.IsSuccessful)
                    {
                        //Seteando resultados
                        guideResult.Value.pdf = guideResult.Value.pdf.Replace("b'", "").Replace("'", "");
                        byte[] responseLabel = Convert.FromBase64String(guideResult.Value.pdf);
                        firstLabel = true;

                        // The order counter, as a string, becomes the package's tracking number
                        // and names its label.
                        shipment.Packages[i].TrackingNumber = _99MinutosLabel.message.FirstOrDefault().reason.counter.ToString();
                        shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(_99MinutosLabel.message.FirstOrDefault().reason.counter.ToString(), responseLabel, true, shipment.ShipmentId, labelOutputFormat);

                        listLabels.Add(shipment.Packages[i].Label);
                    }
                    else
                    {
                        // The order already exists even though its guide failed, so the counter is
                        // still recorded; that lets the package be saved later without a label.
                        shipment.Packages[i].TrackingNumber = _99MinutosLabel.message.FirstOrDefault().reason.counter.ToString();
                        if (guideResult.Key.Object != null)
                            mergedLabel.Message += ((_99ErrorResponse)guideResult.Key.Object).message;
                    }
                }
                else if (newShipmentResult.Key.Object != null)
                    Console.WriteLine(((_99ErrorResponse)newShipmentResult.Key.Object).message);
            }
            //Unir las etiquetas
            if (firstLabel && listLabels.Count > 0)
            {
                // Kept aside because the merged label replaces the mergedLabel object and would
                // otherwise lose the accumulated messages.
                string errorMessages = mergedLabel.Message;
                // The merged label takes its tracking number and shipment id from the first
                // successful label, which need not be package 0's.
                mergedLabel = utilShipmentLabel.ObtenerEtiquetaCombinada(listLabels, listLabels[0].TrackingNumber, listLabels[0].ShipmentId, labelOutputFormat);
                if (!string.IsNullOrEmpty(errorMessages))
                    mergedLabel.Message += errorMessages;
                mergedLabel.IsMainMergedFile = true;
                // The merged file is stored on the package at index 0, replacing that package's
                // own label there.
                shipment.Packages[0].Label = mergedLabel;

                //Guardando en BD
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_99MINUTOS))
                    ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages);

                // firstLabel and a non-null label already hold in this branch, so in practice
                // showLabel alone decides whether the label is displayed.
                if (firstLabel && mergedLabel != null && showLabel)
                    utilShipmentLabel.MostrarEtiqueta(mergedLabel.FileName, mergedLabel.FileBytes, _ConstSistema.ID_PROVEEDOR_99MINUTOS);

                //Estableciendo resultado
                mergedLabel.IsSuccessful = listLabels.Count == shipment.Packages.Count;
            }
            else if (shipment.Packages.Exists(p => !string.IsNullOrEmpty(p.TrackingNumber)))
                //Guardando en BD las guías creadas sin etiqueta
                ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_99MINUTOS);

            // Returns either the merged label with any messages or the original object holding
            // only messages.
            return mergedLabel;
        }
    }
}
