/*
 * Creates a shipment through a remote shipping REST API and turns the reply into a stored,
 * optionally displayed label. NewShipment builds a create request from the first package's carrier
 * and service and from the sender, recipient and package data, then posts it and checks the reply.
 * Several reply conditions only send an operations email and return an empty Label. When the reply
 * carries a Base64 label, that label is converted and merged, and written back onto every package
 * with the tracking number and a share of the price. It is then saved through the data controllers
 * and shown if requested. The returned Label is marked successful only on that full path.
 */
namespace DrariLix.WebService
{
    using DAL;
    using DrariLix.Models;
    using DrariLix.Models.EnviaYa;
    using DrariLix.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Shipment = DrariLix.Models.Shipment;

    public class WSEYNewShipment
    {

        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private WSSendexCancelShipment wsSendexCancelShipment = new WSSendexCancelShipment();
        /// <summary>
        /// Format name passed to both label utilities, for the single package label and for the
        /// merged one.
        /// </summary>
        private string labelOutputFormat = "PDF TAMAÑO CARTA";


        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label label = new Label();
            bool validLabel = false;
            List<Label> listLabels = new List<Label>();
            WSRest serv = new WSRest();
            EYCrearEnvioRequest eYCrearEnvioRequest = new EYCrearEnvioRequest();
            eYCrearEnvioRequest.api_key = GlobalUtility.GetDefaultEyApiKey();
            // The carrier and service of the first package are used for the whole shipment;
            // First() throws InvalidOperationException if Packages is empty.
            eYCrearEnvioRequest.carrier = shipment.Packages.First().Service.Carrier.CarrierName;
            eYCrearEnvioRequest.carrier_service_code = GlobalUtility.GetCodigoTipoDeServicio(shipment.Packages.First().Service.Carrier.CarrierName, shipment.Packages.First().Service.ServiceName);
            eYCrearEnvioRequest.shipment.carrier = eYCrearEnvioRequest.carrier;
            eYCrearEnvioRequest.shipment.carrier_service_code = eYCrearEnvioRequest.carrier_service_code;
            eYCrearEnvioRequest.shipment.content = shipment.Packages.First().Content;
            // Uses the local clock and the current culture's short date pattern, so the text sent
            // depends on the machine's settings.
            eYCrearEnvioRequest.shipment.shipment_date = DateTime.Now.ToShortDateString();
            eYCrearEnvioRequest.shipment.enviaya_service_code = "";
            eYCrearEnvioRequest.shipment.label_format = "PDF";
            eYCrearEnvioRequest.origin_direction = new OriginDirection(
                 shipment.Sender.ContactName,
                 shipment.Sender.Company,
                 GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country),
                 shipment.Sender.ZipCode,
                 shipment.Sender.StreetLine1,
                 shipment.Sender.StreetLine2,
                 shipment.Sender.City,
                 shipment.Sender.Phone1,
                 GlobalUtility.GetCodigoEstado(shipment.Sender.ZipCode, shipment.Sender.State, shipment.Sender.Country)
                );
            eYCrearEnvioRequest.destination_direction = new DestinationDirection(
                 shipment.Recipient.ContactName,
                 shipment.Recipient.Company,
                 GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country),
                 shipment.Recipient.ZipCode,
                 shipment.Recipient.StreetLine1,
                 shipment.Recipient.StreetLine2,
                 shipment.Recipient.City,
                 shipment.Recipient.Phone1,
                 GlobalUtility.GetCodigoEstado(shipment.Recipient.ZipCode, shipment.Recipient.State, shipment.Recipient.Country)
                );


            // Each package becomes one parcel with quantity "1", weight in kg and dimensions in
            // cm, converted with ToString() in the current culture.
            foreach (var paquete in shipment.Packages)
            {
                var parcel = new Parcel(
                    "1",
                    paquete.Weight.ToString(),
                    "kg",
                    paquete.Length.ToString(),
                    paquete.Height.ToString(),
                    paquete.Width.ToString(),
                    "cm"
                    );
                eYCrearEnvioRequest.shipment.parcels.Add(parcel);
            }

            eYCrearEnvioRequest.shipment.shipment_type = "Package";
            // The insured value is the sum of the declared values of all packages, cast to double;
            // its currency is always sent as MXN whatever the declared currency.
            eYCrearEnvioRequest.shipment.insured_value = (double)shipment.Packages.Sum(p => p.DeclaredValue.Amount);
            eYCrearEnvioRequest.shipment.insured_value_currency = "MXN";

            var result = serv.POST<EYCrearEnvioResult, EYCrearEnvioRequest, EYCrearEnvioResult>(
                Properties.Settings.Default.EnviaYa_Url,
                "shipments",
                eYCrearEnvioRequest,
                false,
                string.Empty,
                string.Empty,
                true);

            // A failed HTTP call returns the fresh Label untouched, with no email and no Message.
            if (!result.Key.IsSuccessful)
                return label;

            var pedido = result.Value;

            string rootPath = @"C:\DrariLix\Tufesa\";
            string extension = eYCrearEnvioRequest.carrier == "UPS" ? ".gif" : ".pdf";
            string savePath = rootPath + pedido.carrier_tracking_nr + extension;

            try
            {
                //Validación de monto
                if (pedido.amount != null && Convert.ToDecimal(pedido.amount) >= shipment.CalculateTotalAmountOfShipment() && Convert.ToDouble(pedido.amount) > 0)
                {
                    GlobalUtility gu = new GlobalUtility();
                    gu.SendEmail(new List<string>() { "operaciones1@correo.example", "operaciones2@correo.example"},
                        new List<string>(),
                        "CANCELAR GUÍA DE EY",
                        "SE DEBE CANCELAR LA GUÍA: " + pedido.master_tracking_nr
                        );
                    return label;
                }

                // No label bytes and no link: an error email carries status_message instead of a
                // tracking number.
                if (pedido.label == null && string.IsNullOrWhiteSpace(pedido.label_link))
                {
                    GlobalUtility gu = new GlobalUtility();
                    gu.SendEmail(new List<string>() { "operaciones1@correo.example", "operaciones2@correo.example" },
                        new List<string>(),
                        "ERROR AL GENERAR GUÍA DE EY",
                        "SE DEBE CANCELAR LA GUÍA: " + pedido.status_message
                        );
                    return label;
                }

                // No label bytes but a link: only the link is emailed, and nothing is stored.
                if (pedido.label == null && !string.IsNullOrWhiteSpace(pedido.label_link))
                {
                    GlobalUtility gu = new GlobalUtility();
                    gu.SendEmail(new List<string>() { "operaciones1@correo.example", "operaciones2@correo.example" },
                        new List<string>(),
                        "ENLACE DE GUÍA DE EY",
                        "ENLACE DE LA GUÍA: " + pedido.label_link
                        );
                    return label;
                }



                // Set before the Base64 conversion. If that conversion throws, listLabels stays
                // empty, so the check after the catch still skips merging and saving.
                validLabel = true;

                if (string.IsNullOrWhiteSpace(pedido.carrier_tracking_nr))
                    pedido.carrier_tracking_nr = string.Empty;

                shipment.Packages[0].TrackingNumber = pedido.carrier_tracking_nr;
                // The label arrives as Base64 text, and Convert.FromBase64String throws
                // FormatException on malformed input, which the catch below turns into Message.
                shipment.Packages[0].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(pedido.carrier_tracking_nr, Convert.FromBase64String(pedido.label), true, shipment.ShipmentId, labelOutputFormat);

                listLabels.Add(shipment.Packages[0].Label);

                // This loop includes index 0. Every package gets the same carrier tracking number
                // and an even share of the amount. For example, "300" over 3 packages gives 100
                // each; with no amount, each keeps its prior price.
                for (int i = 0; i < shipment.Packages.Count(); i++)
                {
                    shipment.Packages[i].TrackingNumber = pedido.carrier_tracking_nr;
                    shipment.Packages[i].PurchasePrice.Amount = pedido.amount != null ? Convert.ToDecimal(pedido.amount) / shipment.Packages.Count() : shipment.Packages[i].PurchasePrice.Amount;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the block above lands here. The Label returned stays unsuccessful
                // but carries the exception text and the reply's status_message.
                label.Message = $"Ha ocurrido un error al generar la etiqueta en formato PDF ({ex.Message}). {pedido.status_message}";
            }

            // Reached only when a label was converted and added, so listLabels[0] exists for the
            // merge call.
            if (validLabel && listLabels.Count > 0)
            {
                //Combina las etiquetas
                label = utilShipmentLabel.ObtenerEtiquetaCombinada(listLabels, listLabels[0].TrackingNumber, listLabels[0].ShipmentId, labelOutputFormat);
                //Guardamos información en Bases de datos
                label.IsMainMergedFile = true;//Para guardar en la BD
                // The merged label replaces the first package's single label, so the saved detail
                // points to the combined file.
                shipment.Packages[0].Label = label;
                // Labels are inserted only when the package detail update reports success;
                // otherwise the merged label is still returned, but no label rows are written.
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, shipment.Packages.First().Service.Carrier.CarrierId))
                    ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages);

                // showLabel lets callers create and store the label without displaying it.
                if ((validLabel && label != null) && showLabel)
                    utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, shipment.Packages.First().Service.Carrier.CarrierId);

                // Set last, after saving and display, and only here.
                label.IsSuccessful = true;
            }

            return label;

        }

    }
}
