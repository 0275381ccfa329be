/*
 * Creates a Paquetexpress guide for a shipment and turns the carrier's document into stored and
 * displayed labels. NewShipment logs in first and reuses the returned token on the guide request,
 * so the login call must succeed before anything else is sent. The request carries an origin
 * address, a destination address, one item per package and a list of extra services. When the
 * carrier accepts it, the document is downloaded once and attached to every package under the same
 * tracking number. The first package's label is then replaced by a merged label, the packages and
 * labels are saved through the DAL controllers, and the merged label is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DrariLix.Models;
using DrariLix.WebService.Paquetexpress.RequestResponse;
using Shipment = DrariLix.Models.Shipment;

namespace DrariLix.WebService
{
    public class WSPaquetexpressNewShipment
    {
        /// <summary>
        /// Writes the packages back with the carrier id after a successful guide; its boolean
        /// result decides whether the labels are also inserted through ctrlLabel.
        /// </summary>
        DAL.CtrlShipment ctrlShipment = new DAL.CtrlShipment();
        DAL.CtrlLabel ctrlLabel = new DAL.CtrlLabel();
        /// <summary>
        /// Builds each package's label from the downloaded bytes, merges labels and shows the
        /// result; every call on it passes labelOutputFormat.
        /// </summary>
        Utilities.UtilShipmentLabel utilShipmentLabel = new Utilities.UtilShipmentLabel();
        string labelOutputFormat = "ETIQUETA TÉRMICA";
        /// <summary>
        /// Returns a Label whose IsSuccessful is set only on the full success path; on login
        /// failure, carrier rejection or an exception it comes back as a fresh Label, and Message
        /// is filled only when the carrier rejects the guide.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            /*Se inicializa la etiqueta en nula y si se crea con éxito se le vuelve a asignar*/
            var label = new Label();
            bool isSuccessfulShipment = false;
            var guideReturnList = new List<Label>();

            /*Se crea la peticion de login para paquetexpress*/
            PaquetexpressGeneralRequestResponse loginRequest = new PaquetexpressGeneralRequestResponse();
            loginRequest.header.security = new Security() { user = "YOUR_PAQUETEXPRESS_USER", password = "YOUR_PAQUETEXPRESS_PASSWORD" };

            /*Se crea peticion para la creación de guía*/
            WSRest service = new WSRest();
            var response = service.POST<PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse>(Properties.Settings.Default.PaquetexpressLogin_Url, "login", loginRequest);
            // Short-circuit evaluation keeps the body from being read when the HTTP call itself
            // failed; either failure returns the fresh label without touching the shipment.
            if (!response.Key.IsSuccessful || !response.Value.body.response.success)
            {
                return label;
            }

            PaquetexpressNewShipmentRequestResponse request = new PaquetexpressNewShipmentRequestResponse();
            // The guide request authenticates with the token from the login response, so it can
            // only be built after that call succeeds.
            request.header.security = new Security() { user = "YOUR_PAQUETEXPRESS_USER", password = "YOUR_PAQUETEXPRESS_PASSWORD", type = "0", token = response.Value.body.response.data.token };

            //Request Header object
            Data data = new Data();
            data.billRad = "REQUEST";
            data.billClntId = "YOUR_PAQUETEXPRESS_CLIENT_ID";
            data.pymtMode = "PAID";
            data.pymtType = "C";
            data.comt = "";

            //Sender
            string senderName = shipment.Sender.ContactName + " (TIENDA)";

            RadGuiaAddrDTOList radGuiaAddrDTOListSender = new RadGuiaAddrDTOList();
            radGuiaAddrDTOListSender.addrLin1 = shipment.Sender.Country;
            radGuiaAddrDTOListSender.addrLin3 = shipment.Sender.State;
            radGuiaAddrDTOListSender.addrLin4 = shipment.Sender.County;
            radGuiaAddrDTOListSender.addrLin5 = shipment.Sender.City;
            radGuiaAddrDTOListSender.addrLin6 = shipment.Sender.StreetLine2;
            radGuiaAddrDTOListSender.strtName = shipment.Sender.StreetLine1;
            radGuiaAddrDTOListSender.drnr = ",";
            radGuiaAddrDTOListSender.phno1 = "5550001234";
            radGuiaAddrDTOListSender.zipCode = shipment.Sender.ZipCode;
            radGuiaAddrDTOListSender.clntName = senderName;
            radGuiaAddrDTOListSender.email = "envios@tienda.example";
            radGuiaAddrDTOListSender.contacto = senderName;
            // The two address entries are told apart only by addrType, ORIGIN here and DESTINATION
            // for the recipient; the sender's phone and email are fixed values, not taken from the
            // shipment.
            radGuiaAddrDTOListSender.addrType = "ORIGIN";
            data.radGuiaAddrDTOList.Add(radGuiaAddrDTOListSender);

            //Recipient
            RadGuiaAddrDTOList radGuiaAddrDTOListRecipient = new RadGuiaAddrDTOList();
            radGuiaAddrDTOListRecipient.addrLin1 = shipment.Recipient.Country;
            radGuiaAddrDTOListRecipient.addrLin3 = shipment.Recipient.State;
            radGuiaAddrDTOListRecipient.addrLin4 = shipment.Recipient.County;
            radGuiaAddrDTOListRecipient.addrLin5 = shipment.Recipient.City;
            radGuiaAddrDTOListRecipient.addrLin6 = shipment.Recipient.StreetLine2;
            radGuiaAddrDTOListRecipient.strtName = shipment.Recipient.StreetLine1;
            radGuiaAddrDTOListRecipient.drnr = ",";
            radGuiaAddrDTOListRecipient.phno1 = shipment.Recipient.Phone1;
            radGuiaAddrDTOListRecipient.zipCode = shipment.Recipient.ZipCode;
            // The company is appended after a comma only when it has text, e.g. contact "A" with
            // company "B" gives "A, B", and with no company just "A".
            radGuiaAddrDTOListRecipient.clntName = string.IsNullOrWhiteSpace(shipment.Recipient.Company) ? shipment.Recipient.ContactName : $"{shipment.Recipient.ContactName}, {shipment.Recipient.Company}";
            radGuiaAddrDTOListRecipient.email = "envios@tienda.example";
            radGuiaAddrDTOListRecipient.contacto = shipment.Recipient.ContactName;
            radGuiaAddrDTOListRecipient.addrType = "DESTINATION";
            data.radGuiaAddrDTOList.Add(radGuiaAddrDTOListRecipient);

            //Package
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                RadSrvcItemDTOList radSrvcItemDTOList = new RadSrvcItemDTOList();
                radSrvcItemDTOList.srvcId = "PACKETS";
                radSrvcItemDTOList.productIdSAT = "20121445";
                // A weight under 1 is sent as "1", e.g. 0.4 becomes "1"; any other weight is sent
                // as its own text.
                radSrvcItemDTOList.weight = shipment.Packages[i].Weight < 1 ? "1" : Convert.ToString(shipment.Packages[i].Weight);
                // When VolumetricWeight is under 1 the real dimensions are ignored and a fixed 50
                // by 10 by 10 box is sent; the test looks at VolumetricWeight, not at the
                // dimensions themselves.
                radSrvcItemDTOList.volL = shipment.Packages[i].VolumetricWeight < 1 ? "50" : Convert.ToString(shipment.Packages[i].Length);
                radSrvcItemDTOList.volW = shipment.Packages[i].VolumetricWeight < 1 ? "10" : Convert.ToString(Math.Ceiling(shipment.Packages[i].Width / 2));
                radSrvcItemDTOList.volH = shipment.Packages[i].VolumetricWeight < 1 ? "10" : Convert.ToString(shipment.Packages[i].Height);
                radSrvcItemDTOList.cont = shipment.Packages[i].Content;
                radSrvcItemDTOList.qunt = "1";
                data.radSrvcItemDTOList.Add(radSrvcItemDTOList);
            }

            //List SrvcIteListm
            data.listSrvcItemDTO = new List<ListSrvcItemDTO>();

            //MiSegura
            ListSrvcItemDTO listSrvcItemDTOMisegura = new ListSrvcItemDTO();
            // EAD is built here but added to the list only if the OCURRE check below passes.
            listSrvcItemDTOMisegura.srvcId = "EAD";
            listSrvcItemDTOMisegura.value1 = "";

            //Validacion de OCURRE
            string ocurreVal = "OCURRE";
            // EAD is left out when any recipient name or street field contains "OCURRE" in any
            // case; the contact name and first street line must be non-null or ToUpper throws.
            if (!shipment.Recipient.ContactName.ToUpper().Contains(ocurreVal) &&
                !(shipment.Recipient.Company ?? "").ToUpper().Contains(ocurreVal) && 
                !shipment.Recipient.StreetLine1.ToUpper().Contains(ocurreVal) && 
                !(shipment.Recipient.StreetLine2 ?? "").ToUpper().Contains(ocurreVal))
            {
                data.listSrvcItemDTO.Add(listSrvcItemDTOMisegura);
            }

            //RAD
            ListSrvcItemDTO listSrvcItemDTORad = new ListSrvcItemDTO();
            listSrvcItemDTORad.srvcId = "RAD";
            listSrvcItemDTORad.value1 = "";
            data.listSrvcItemDTO.Add(listSrvcItemDTORad);

            //INV
            ListSrvcItemDTO listSrvcItemDTOInv = new ListSrvcItemDTO();
            listSrvcItemDTOInv.srvcId = "INV";
            // INV carries the total declared value of all packages and is sent only when that
            // total is positive, e.g. amounts 0 and 0 send no INV item, while 150 and 50 send
            // "200".
            listSrvcItemDTOInv.value1 = shipment.Packages.Sum(p => p.DeclaredValue.Amount).ToString();
            if (shipment.Packages.Sum(p => p.DeclaredValue.Amount) > 0)
            {
                data.listSrvcItemDTO.Add(listSrvcItemDTOInv);
            }

            data.typeSrvcId = "STD-T";
            // The guide reference comes from the first package only, falling back to "SP" when
            // blank; First throws on an empty Packages list, so at least one package is required.
            data.listRefs = new List<ListRef>() { new ListRef() { grGuiaRefr = string.IsNullOrWhiteSpace(shipment.Packages.First().Reference) ? "SP" : shipment.Packages.First().Reference } };
            request.body.request.data = new List<Data>() { data };
            try
            {
                var result = service.POST<PaquetexpressNewShipmentRequestResponse, PaquetexpressNewShipmentRequestResponse, PaquetexpressGeneralRequestResponse>(Properties.Settings.Default.PaquetexpressRad_Url, "guia", request);
                if (result.Key.IsSuccessful && result.Value.body.response.success)
                {
                    WebClient client = new WebClient();
                    // The returned data, later used as the tracking number, is appended to the
                    // configured base URL to fetch the document, and the bytes are downloaded once
                    // for all packages.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream(client.DownloadData(Properties.Settings.Default.PaquetexpressCartaPorte_Url + result.Value.body.response.data)))
                    {

                        byte[] file = ms.ToArray();
                        for (int i = 0; i < shipment.Packages.Count; i++)
                        {
                            isSuccessfulShipment = true;
                            // Every package gets the same tracking number and its own label built
                            // from the same file bytes.
                            shipment.Packages[i].TrackingNumber = result.Value.body.response.data.ToString();
                            shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(result.Value.body.response.data.ToString(), file, true, shipment.ShipmentId, labelOutputFormat);
                            guideReturnList.Add(shipment.Packages[i].Label);
                        }

                    };
                }
                else
                {
                    // A carrier rejection returns at once with the response messages as text;
                    // nothing is saved and IsSuccessful stays unset.
                    label.Message = result.Value?.body?.response?.messages?.ToString();
                    return label;
                }
            }
            catch (Exception e)
            {
                // The exception is only written to the console; if it came before the loop set
                // isSuccessfulShipment, the block below is skipped and the fresh label is
                // returned.
                Console.WriteLine(e.Message);
            }
            if (isSuccessfulShipment && guideReturnList.Count > 0)
            {
                // Only the first package's label goes into the merge, using the tracking number
                // and ShipmentId of the first collected label, and the merged label then replaces
                // package 0's own label before saving.
                label = utilShipmentLabel.ObtenerEtiquetaCombinada(new List<Label> { shipment.Packages[0].Label }, guideReturnList[0].TrackingNumber, guideReturnList[0].ShipmentId, labelOutputFormat);
                label.IsMainMergedFile = true;
                shipment.Packages[0].Label = label;
                // Labels are inserted only when the package update reports success.
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, (int)Common.Enums.CarrierID.PAQUETEXPRESS))
                {
                    ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages);

                }
                // Passing showLabel as false skips the display, but the label is still saved and
                // returned.
                if (isSuccessfulShipment && label != null && showLabel)
                {
                    utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, (int)Common.Enums.CarrierID.PAQUETEXPRESS);
                }
                // IsSuccessful is set whatever the database calls returned.
                label.IsSuccessful = true;
            }
            return label;
        }
    }
}
