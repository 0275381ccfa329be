/*
 * Creates one Estafeta shipping label per package of a shipment through the Estafeta label SOAP
 * client. It reuses a single request, label description, origin and destination object for every
 * package. Each package that succeeds gets a tracking number, a label from UtilShipmentLabel and a
 * computed purchase price. The first failure stops the loop and writes the tracking numbers
 * already issued to a cancellation text file. When every call succeeds, the per-package labels are
 * merged into one file stored on the first package, package and label data are saved through
 * CtrlShipment and CtrlLabel, and the merged label can be displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DrariLix.DAL;
using DrariLix.EstafetaShipWS;
using DrariLix.Models;
using DrariLix.Utilities;


namespace DrariLix.WebService
{
    public class WSEstafetaNuevoEnvio
    {        
        /// <summary>
        /// Weight in kilograms declared for any package of up to 70 kg, and the base weight for the
        /// surcharge in the purchase price.
        /// </summary>
        private decimal pesoGuiaEstafeta = 5;
        /// <summary>
        /// Purchase price of one guide covering up to pesoGuiaEstafeta kilograms.
        /// </summary>
        private decimal precioCompraGuia5Kg = 118.38M;
        /// <summary>
        /// Price added per kilogram above pesoGuiaEstafeta; for example, a package with MaxWeight 8
        /// costs 118.38 + 3 × 10.89 = 151.05.
        /// </summary>
        private decimal precioCompraKilogramoAdicional = 10.89M;
        /// <summary>
        /// Output format name passed with each package label and with the merged label.
        /// </summary>
        private string labelOutputFormat = "PDF TAMAÑO CARTA";
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        
        /// <summary>
        /// Returns a Label whose IsSuccessful is set only when every package got a label and the
        /// merged file was built. On failure, Message holds the exception text and/or the service's
        /// Spanish error plus one cancel line per guide already issued. The method changes
        /// shipment.Packages in place (TrackingNumber, Label, PurchasePrice.Amount). With showLabel
        /// false the merged label is not displayed.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label etiqueta = new Label();
            List<Label> etiquetas = new List<Label>() { };
            // Records whether the latest createLabel call succeeded; because the loop stops at the
            // first failure, it is true after the loop only if every package succeeded, and it
            // stays false for a shipment with no packages.
            Boolean aux = false;
            // False selects the production credential set.
            EstafetaCredentials quotingCredentials = GetEstafetaCredentials(false);
            EstafetaLabelRequest request = new EstafetaLabelRequest();
            LabelDescriptionList labelDescriptionList = new LabelDescriptionList();
            DestinationInfo destinationInfo = new DestinationInfo();
            OriginInfo originInfo = new OriginInfo();
            EstafetaLabelClient client = new EstafetaLabelClient();
            EstafetaLabelResponse response = new EstafetaLabelResponse();

            // The same originInfo and destinationInfo instances are attached once and refilled on
            // every iteration, so each request carries the current package's values.
            labelDescriptionList.originInfo = originInfo;
            labelDescriptionList.destinationInfo = destinationInfo;

            request.customerNumber = quotingCredentials.NumCliente;
            request.login = quotingCredentials.Usuario;
            request.password = quotingCredentials.Password;
            request.quadrant = 0;
            request.suscriberId = quotingCredentials.Suscriptor;
            request.paperType = 2; // PDF Tamaño Carta

            // One createLabel call per package; each request holds exactly one label description
            // with numberOfLabels 1.
            for (int i = 0; i < shipment.Packages.Count(); i++)
            {
                //LabelDescriptionList
                labelDescriptionList.aditionalInfo = reference;
                labelDescriptionList.content = "Paquetes";
                labelDescriptionList.costCenter = reference; // With estafeta Reference
                labelDescriptionList.deliveryToEstafetaOffice = false;
                labelDescriptionList.destinationCountryId = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
                labelDescriptionList.parcelTypeId = 4; // PACKAGE
                labelDescriptionList.reference = reference;

                // Packages of up to 70 kg are declared with the fixed pesoGuiaEstafeta weight;
                // those from 70 up to 1100 kg send their actual Weight.
                if (shipment.Packages[i].MaxWeight <= 70)
                {
                    labelDescriptionList.weight = (float)pesoGuiaEstafeta;
                }
                else if (shipment.Packages[i].MaxWeight > 70 && shipment.Packages[i].MaxWeight <= 1100)
                {
                    labelDescriptionList.weight = (float)shipment.Packages[i].Weight;
                }

                labelDescriptionList.numberOfLabels = 1; // Tener en cuenta que este varía depende de los paquetes a enviar
                labelDescriptionList.originZipCodeForRouting = shipment.Sender.ZipCode; // Codigo postal              

                // The same 70 kg limit chooses the service type: "78" for the lighter band and
                // "L0" for the 70 to 1100 kg band.
                if (shipment.Packages[i].MaxWeight <= 70)
                {
                    labelDescriptionList.serviceTypeId = "78";
                }
                else if (shipment.Packages[i].MaxWeight > 70 && shipment.Packages[i].MaxWeight <= 1100)
                {
                    labelDescriptionList.serviceTypeId = "L0";
                }

                labelDescriptionList.officeNum = quotingCredentials.OfficeNum; // Office donde se origina la guia
                labelDescriptionList.returnDocument = false;
                // Effective date is 21 working days from now as computed by
                // GlobalUtility.AddWorkdays, formatted as yyyyMMdd.
                labelDescriptionList.effectiveDate = String.Format("{0:yyyyMMdd}", GlobalUtility.AddWorkdays(DateTime.Now, 21));
                labelDescriptionList.contentDescription = "Paquetes";

                // Destination Info                                
                List<string> parsedDestinatario = Regex.Split(String.Format("{0}, {1}", shipment.Recipient.ContactName.TrimEnd(), shipment.Recipient.Company.TrimEnd()), @"(.{1,50})(?:\s|$)").Where(x => x.Length > 0).ToList();
                // The regex splits "ContactName, Company" into chunks of at most 50 characters,
                // each ending just before whitespace or the end of the text, and empty pieces are
                // dropped. For a 40-letter name without spaces and a 20-letter company, chunk one
                // is the name plus comma (41 characters, ending at the space) and chunk two is the
                // company, which then becomes contactName.
                destinationInfo.corporateName = parsedDestinatario[0]; // método split maximo 50

                // When everything fits in one chunk, contactName is taken from ContactName alone,
                // cut to its first chunk of at most 30 characters.
                if (parsedDestinatario.Count == 1)
                {
                    List<string> parsedDestinatarioContactName = Regex.Split(shipment.Recipient.ContactName.TrimEnd(), @"(.{1,30})(?:\s|$)").Where(x => x.Length > 0).ToList();
                    destinationInfo.contactName = parsedDestinatarioContactName[0];
                }
                else if (parsedDestinatario.Count > 1)
                {
                    destinationInfo.contactName = parsedDestinatario[1]; //metodo split                            
                }

                // StreetLine1 is cut into chunks of at most 30 characters at word boundaries;
                // address2 gets the second chunk, or repeats the first when the street fits in
                // one.
                List<string> parsedDestinatarioStreetLine1 = Regex.Split(shipment.Recipient.StreetLine1.TrimEnd(), @"(.{1,30})(?:\s|$)").Where(x => x.Length > 0).ToList();
                destinationInfo.address1 = parsedDestinatarioStreetLine1[0]; // metodo split maximo 30
                destinationInfo.address2 = parsedDestinatarioStreetLine1.Count > 1 ? parsedDestinatarioStreetLine1[1] : parsedDestinatarioStreetLine1[0];
                
                // A null in any of these recipient fields throws NullReferenceException out of
                // NewShipment, because only createLabel is inside the try.
                destinationInfo.zipCode = shipment.Recipient.ZipCode.TrimEnd();
                destinationInfo.city = shipment.Recipient.City.TrimEnd();
                destinationInfo.customerNumber = "1234568";
                destinationInfo.neighborhood = shipment.Recipient.StreetLine2.TrimEnd();
                destinationInfo.phoneNumber = shipment.Recipient.Phone1.TrimEnd();
                destinationInfo.cellPhone = shipment.Recipient.MobilePhone.TrimEnd();
                destinationInfo.state = shipment.Recipient.State.TrimEnd();

                // Origin Info                                
                List<string> parsedRecipient = Regex.Split(String.Format("{0}, {1}", shipment.Sender.ContactName.TrimEnd(), shipment.Sender.Company.TrimEnd()), @"(.{1,50})(?:\s|$)").Where(x => x.Length > 0).ToList();
                // Same splitting rules as for the recipient, applied to the sender's contact name
                // and company.
                originInfo.corporateName = parsedRecipient[0]; // método split maximo 50

                if (parsedRecipient.Count == 1)
                {
                    List<string> parsedSenderContactName = Regex.Split(shipment.Sender.ContactName.TrimEnd(), @"(.{1,30})(?:\s|$)").Where(x => x.Length > 0).ToList();
                    originInfo.contactName = parsedSenderContactName[0];
                }
                else if (parsedRecipient.Count > 1)
                {
                    originInfo.contactName = parsedRecipient[1]; //metodo split                            
                }

                List<string> parsedSenderStreetLine1 = Regex.Split(shipment.Sender.StreetLine1.TrimEnd(), @"(.{1,30})(?:\s|$)").Where(x => x.Length > 0).ToList();
                originInfo.address1 = parsedSenderStreetLine1[0]; // metodo split maximo 30
                originInfo.address2 = parsedSenderStreetLine1.Count > 1 ? parsedSenderStreetLine1[1] : parsedSenderStreetLine1[0];
                
                originInfo.zipCode = shipment.Sender.ZipCode.TrimEnd();
                originInfo.city = shipment.Sender.City.TrimEnd();
                originInfo.customerNumber = "1234567";
                originInfo.neighborhood = shipment.Sender.StreetLine2.TrimEnd();
                originInfo.phoneNumber = shipment.Sender.Phone1.TrimEnd();
                originInfo.cellPhone = shipment.Sender.MobilePhone.TrimEnd();
                originInfo.state = shipment.Sender.State.TrimEnd();

                // A new one-element array is assigned on each pass, but it wraps the same
                // labelDescriptionList object.
                request.labelDescriptionList = new[] { labelDescriptionList };

                try
                {
                    // Turns off the Expect: 100-continue handshake for HTTP requests made through
                    // ServicePointManager before the SOAP call.
                    ServicePointManager.Expect100Continue = false;
                    // Resetting response before the call ensures that a failed call is not judged
                    // with the previous package's successful response.
                    response = new EstafetaLabelResponse();
                    response = client.createLabel(request);
                }
                catch (Exception ex)
                {
                    // Only the exception text is kept here; the check below then decides success
                    // from the response.
                    etiqueta.Message = ex.Message;
                }

                // Success needs a globalResult of "OK", at least one label result and PDF bytes;
                // the first labelResultList entry supplies the tracking number.
                if (response.globalResult != null &&
                response.globalResult.resultDescription == "OK" &&
                response.labelResultList.Count() > 0 &&
                response.labelPDF != null)
                {
                    aux = true;
                    shipment.Packages[i].TrackingNumber = response.labelResultList[0].resultDescription;
                    // ObtenerEtiquetaDelEnvio builds the package's Label from the tracking number
                    // and PDF bytes, tagged with the shipment id and output format.
                    shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(shipment.Packages[i].TrackingNumber, response.labelPDF, true, shipment.ShipmentId, labelOutputFormat);
                    etiquetas.Add(shipment.Packages[i].Label);                    
                    // Purchase price is the base guide price plus 10.89 for each kilogram of
                    // MaxWeight above 5. For example, MaxWeight 3 gives 118.38, and MaxWeight 12
                    // gives 118.38 + 7 × 10.89 = 194.61.
                    decimal difPeso = Convert.ToDecimal(shipment.Packages[i].MaxWeight) - pesoGuiaEstafeta;
                    if (difPeso > 0)
                    {
                        difPeso = difPeso * precioCompraKilogramoAdicional;
                    }
                    else
                    {
                        difPeso = 0;
                    }
                    shipment.Packages[i].PurchasePrice.Amount = precioCompraGuia5Kg + difPeso;
                }
                else
                {
                    // The service's Spanish description, if present, and one cancel line per
                    // tracking number already issued are collected into the message and the file.
                    aux = false;
                    String mensajeError = "";
                    if (response.globalResult != null && response.globalResult.resultSpanishDescription != null)
                    {
                        mensajeError += response.globalResult.resultSpanishDescription + "\n";
                    }
                    for (int k = 0; k < etiquetas.Count; k++)
                    {
                        mensajeError += String.Format("Cancelar guía: {0}\n", etiquetas[k].TrackingNumber);
                    }
                    var ruta = "C:\\DrariLix\\Estafeta\\";
                    // File name is Cancelacion followed by day, month and year, an underscore,
                    // then hour, minute and second, each without zero padding, inside ruta.
                    String nombreArchivo = string.Format("{0}Cancelacion{1}{2}{3}_{4}{5}{6}.txt", "C:\\DrariLix\\Estafeta\\", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                    if (!System.IO.Directory.Exists(ruta))
                    {
                        System.IO.Directory.CreateDirectory(ruta);
                    }
                    using (System.IO.FileStream fs = System.IO.File.Create(nombreArchivo))
                    {
                        // The true argument only affects GetPreamble; GetBytes writes no byte
                        // order mark.
                        Byte[] mensaje = new System.Text.UTF8Encoding(true).GetBytes(mensajeError);
                        fs.Write(mensaje, 0, mensaje.Length);
                        fs.Close();
                    }
                    etiqueta.Message += mensajeError;
                    // Stopping here leaves later packages without labels and aux false, so no
                    // merge, database update or display happens.
                    break;
                }
            }
            if (aux == true && etiquetas.Count > 0)
            {
                // The merged label takes the first label's tracking number and shipment id and
                // replaces the first package's own Label before saving.
                etiqueta = utilShipmentLabel.ObtenerEtiquetaCombinada(etiquetas, etiquetas[0].TrackingNumber, etiquetas[0].ShipmentId, labelOutputFormat);
                etiqueta.IsMainMergedFile = true;
                shipment.Packages[0].Label = etiqueta;
                // Both saves use the Estafeta provider id; because of short-circuit evaluation,
                // the label insert is skipped when the shipment update returns false.
                if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_ESTAFETA) || !ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages))
                {
                    etiqueta.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                }
                // aux is already true and etiqueta non-null here, so showLabel alone decides
                // whether the merged file is displayed.
                if (aux && etiqueta != null && showLabel)
                {
                    utilShipmentLabel.MostrarEtiqueta(etiqueta.FileName, etiqueta.FileBytes, _ConstSistema.ID_PROVEEDOR_ESTAFETA);
                }
                // Set even when the database message above was written, so a failed save shows
                // only through Message.
                etiqueta.IsSuccessful = true;
            }
            return etiqueta;
        }

        /// <summary>
        /// True selects the test account and office number; NewShipment passes false.
        /// </summary>
        private EstafetaCredentials GetEstafetaCredentials(bool test)
        {
            EstafetaCredentials credentials = new EstafetaCredentials();
            if (test)
            {
                credentials.Suscriptor = "YOUR_ESTAFETA_TEST_SUBSCRIBER_ID";
                credentials.Usuario = "YOUR_ESTAFETA_TEST_USER";
                credentials.Password = "YOUR_ESTAFETA_TEST_PASSWORD";
                credentials.NumCliente = "0000000";
                credentials.OfficeNum = "130";
            }
            else
            {
                credentials.Suscriptor = "YOUR_ESTAFETA_SUBSCRIBER_ID";
                credentials.Usuario = "YOUR_ESTAFETA_USER";
                credentials.Password = "YOUR_ESTAFETA_PASSWORD";
                credentials.NumCliente = "YOUR_ESTAFETA_CUSTOMER_NUMBER";
                credentials.OfficeNum = "781";
            }
            return credentials;
        }

        /// <summary>
        /// Plain holder for the account values copied into the label request;
        /// GetEstafetaCredentials leaves ServiceTypeId unset.
        /// </summary>
        private class EstafetaCredentials
        {
            public string Suscriptor { get; set; }
            public string Usuario { get; set; }
            public string Password { get; set; }
            public string NumCliente { get; set; }
            public string ServiceTypeId { get; set; }
            public string OfficeNum { get; set; }
        }
    }
}
