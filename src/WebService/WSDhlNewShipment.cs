/*
 * Books a shipment with the carrier over an XML service, turns the returned ZPL label into a PDF,
 * and records the tracking number and label in the database. NewShipment validates its input,
 * fills in missing company names, builds the request through GetShipmentRequest and posts it. It
 * then converts the label with ConvertZplToPdf, gives the single airway bill number and label to
 * every package, optionally displays the PDF, and updates records through CtrlShipment and
 * CtrlLabel. Credentials, carrier id and reference live in fields set by the constructors and are
 * read while the request is built. Failures are reported in the returned Label's Message, and
 * IsSuccessful is left false.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.DhlRequest;
using DrariLix.WebService.DhlResponse;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Label = DrariLix.Models.Label;

namespace DrariLix.WebService
{
    /// <summary>
    /// Web service para generación de etiquetas de envío a través de DHL Express.
    /// </summary>
    public class WSDhlNewShipment
    {
        /// <summary>
        /// These values are read on every request. REFERENCE is the shipment reference and is null
        /// after the parameterless constructor.
        /// </summary>
        string DHL_ACCOUNTNUMBER;
        string DHL_SITE_ID;
        string DHL_PASSWORD;
        int CARRIER_ID;
        string REFERENCE;

        /// <summary>
        /// All calls on this instance share one XML request helper and the two database
        /// controllers.
        /// </summary>
        DhlGenericRequest dhlGenericRequest = new DhlGenericRequest();
        CtrlShipment ctrlShipment = new CtrlShipment();
        CtrlLabel ctrlLabel = new CtrlLabel();

        /// <summary>
        /// Uses fixed account settings and carrier id 3, and leaves REFERENCE null so that each
        /// call's reference argument is sent.
        /// </summary>
        public WSDhlNewShipment()
        {
            DHL_ACCOUNTNUMBER = "YOUR_DHL_ACCOUNT_NUMBER";
            DHL_SITE_ID = "YOUR_DHL_SITE_ID";
            DHL_PASSWORD = "YOUR_DHL_PASSWORD";
            CARRIER_ID = 3;
        }

        /// <summary>
        /// Sets every field from the arguments. A blank reference here also lets each call's
        /// reference argument take over.
        /// </summary>
        public WSDhlNewShipment(string accountNumber, string siteId, string password, int carrierId, string reference)
        {
            DHL_ACCOUNTNUMBER = accountNumber;
            DHL_SITE_ID = siteId;
            DHL_PASSWORD = password;
            CARRIER_ID = carrierId;
            REFERENCE = reference;
        }

        /// <summary>
        /// showLabel only controls whether the PDF is displayed, and the database updates run
        /// either way.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label result = new Label();
            // Validate Request
            if (shipment == null || reference == null || shipment.Packages.Count <= 0)
            {
                // A null shipment, a null reference or an empty package list returns this message
                // before any request is made.
                result.Message = "El envío no es válido para poder procesar la solicitud.";
                return result;
            }

            // A blank field takes this call's reference only while the request is built.
            string fieldReference = REFERENCE;
            if(string.IsNullOrWhiteSpace(REFERENCE))
            {
                REFERENCE = reference;
            }

            // The sender phone is overwritten on the caller's shipment object, so the fixed number
            // is both sent and left in that object.
            shipment.Sender.Phone1 = "3300000000";
            // Blank company names fall back to the contact name, again on the caller's object,
            // before the request reads them.
            if (string.IsNullOrWhiteSpace(shipment.Sender.Company)) {
                shipment.Sender.Company = shipment.Sender.ContactName;
            }
            if (string.IsNullOrWhiteSpace(shipment.Recipient.Company)) {
                shipment.Recipient.Company = shipment.Recipient.ContactName;
            }
            // Send Request
            ShipmentRequest shipmentRequest;
            try
            {
                shipmentRequest = GetShipmentRequest(shipment);
            }
            finally
            {
                // Restoring in finally keeps the configured reference even when building throws,
                // so later calls on this instance don't reuse this call's reference.
                REFERENCE = fieldReference;
            }
            string xmlRequest = XmlUtility.ConvertObjectToXml(shipmentRequest);
            // Key holds the service's error response and Value the parsed shipment response.
            // Success requires no error, a label image and exactly one returned piece per package.
            var dhlResult = dhlGenericRequest.PostXml<ShipmentResponse>(xmlRequest, true);
            // Validate Response
            if (dhlResult.Key == null && dhlResult.Value != null && dhlResult.Value.LabelImage != null && shipment.Packages.Count == dhlResult.Value.Pieces.Count())
            {
                UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
                // The label arrives as base64 ZPL, the format GetShipmentRequest asks for. It must
                // become a PDF before it is stored or shown, and if conversion fails nothing is
                // written to the database.
                byte[] image = Convert.FromBase64String(dhlResult.Value.LabelImage.OutputImage);
                image = ConvertZplToPdf(image);
                if (image == null)
                {
                    result.Message = "No se ha podido convertir la etiqueta generada a PDF.";
                    return result;
                }
                // Every package gets the same airway bill number, and each gets its own label
                // record built from the same PDF.
                for (int i = 0; i < shipment.Packages.Count; i++)
                {
                    shipment.Packages[i].TrackingNumber = dhlResult.Value.AirwayBillNumber;
                    shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(shipment.Packages[i].TrackingNumber, image, true, shipment.ShipmentId, "PDF TAMAÑO CARTA");
                }
                // The first package's label is flagged as the main merged file and is returned as
                // the result.
                shipment.Packages[0].Label.IsMainMergedFile = true;
                result = shipment.Packages[0].Label;

                if (showLabel) {
                    // The PDF file name is the tracking number plus .pdf.
                    utilShipmentLabel.MostrarEtiqueta(shipment.Packages[0].TrackingNumber + ".pdf", image, CARRIER_ID);
                }
                
                // The database writes happen after the carrier has issued the label. If either
                // fails, the returned label still holds the generated data, but IsSuccessful stays
                // false and Message explains the failure.
                if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, CARRIER_ID))
                {
                    result.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    return result;
                }
                
                if (!ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages))
                {
                    result.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    return result;
                }

                result.IsSuccessful = true;
            }
            else if(dhlResult.Key != null && dhlResult.Key.Response != null && dhlResult.Key.Response.Status != null)
            {
                // An error response reports its condition text. A response that is neither
                // accepted nor an error leaves Message empty and IsSuccessful false.
                result.Message = dhlResult.Key.Response.Status.Condition.ConditionData;
            }
            return result;
        }

        /// <summary>
        /// Obtener el request.
        /// </summary>
        /// <returns></returns>
        private ShipmentRequest GetShipmentRequest(Shipment shipment)
        {
            // Reads only the shipment, the credential fields and REFERENCE. It relies on
            // NewShipment having already set REFERENCE, filled company names and checked that a
            // first package exists.
            ShipmentRequest shipmentRequest = new ShipmentRequest();

            // The timestamp is local clock time with a fixed -05:00 offset whatever the machine's
            // time zone, in the form yyyy-MM-ddTHH:mm:ss-05:00.
            shipmentRequest.Request.ServiceHeader.MessageTime = string.Format("{0:yyyy-MM-dd}T{1:HH:mm:ss}-05:00", DateTime.Now, DateTime.Now);
            shipmentRequest.Request.ServiceHeader.MessageReference = "1234567890123456789012345678901";
            shipmentRequest.Request.ServiceHeader.SiteID = DHL_SITE_ID;
            shipmentRequest.Request.ServiceHeader.Password = DHL_PASSWORD;

            shipmentRequest.LanguageCode = "es";

            // Billing
            shipmentRequest.Billing.ShipperAccountNumber = DHL_ACCOUNTNUMBER;
            shipmentRequest.Billing.ShippingPaymentType = "S";

            // Receiver
            shipmentRequest.Consignee.CompanyName = shipment.Recipient.Company;
            shipmentRequest.Consignee.AddressLine1 = shipment.Recipient.StreetLine1;
            shipmentRequest.Consignee.AddressLine2 = shipment.Recipient.StreetLine2;
            shipmentRequest.Consignee.City = shipment.Recipient.City;
            shipmentRequest.Consignee.Division = shipment.Recipient.State;
            // State codes are resolved from postal code, state name and country, for the recipient
            // here and for the sender below.
            shipmentRequest.Consignee.DivisionCode = GlobalUtility.GetCodigoEstado(shipment.Recipient.ZipCode, shipment.Recipient.State, shipment.Recipient.Country);
            shipmentRequest.Consignee.PostalCode = shipment.Recipient.ZipCode;

            // An empty country code is looked up from the country name; otherwise the stored code
            // is sent.
            if (string.IsNullOrEmpty(shipment.Recipient.CountryCode))
                shipmentRequest.Consignee.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
            else
                shipmentRequest.Consignee.CountryCode = shipment.Recipient.CountryCode;

            shipmentRequest.Consignee.CountryName = shipment.Recipient.Country;

            shipmentRequest.Consignee.Contact.PersonName = shipment.Recipient.ContactName;
            shipmentRequest.Consignee.Contact.PhoneNumber = shipment.Recipient.Phone1;
            shipmentRequest.Consignee.Contact.PhoneExtension = shipment.Recipient.Ext1;

            // Comodity
            shipmentRequest.Commodity.CommodityCode = "NA";
            // Only the first package's content is used. The commodity name keeps at most 35
            // characters, so a 50-character text is cut to 35, while ShipmentDetails.Contents
            // below gets the full text.
            if (shipment.Packages[0].Content.Length > 35)
            {
                shipmentRequest.Commodity.CommodityName = shipment.Packages[0].Content.Substring(0, 35);
            }
            else
            {
                shipmentRequest.Commodity.CommodityName = shipment.Packages[0].Content;
            }

            // Dutiable
            shipmentRequest.Dutiable.DeclaredValue = shipment.Packages.Sum((p) => p.DeclaredValue.Amount);
            if (!string.IsNullOrWhiteSpace(shipment.Packages[0].DeclaredValue.Currency))
            {
                shipmentRequest.Dutiable.DeclaredCurrency = shipment.Packages[0].DeclaredValue.Currency;
            }
            else
            {
                shipmentRequest.Dutiable.DeclaredCurrency = "MXN";
            }

            shipmentRequest.Dutiable.TermsOfTrade = "DAP";

            // Reference
            shipmentRequest.Reference.ReferenceID = REFERENCE;
            // ReferenceID gets whatever REFERENCE holds at this moment, which is the call's
            // reference when the field was blank.
            shipmentRequest.Reference.ReferenceType = "St";

            // Shipment Details
            // PIECE INFORMATION - < 1 - 100 >
            ShipmentDetailsPiece[] shipmentDetailsPieces = new ShipmentDetailsPiece[shipment.Packages.Count];
            // Pieces are numbered from 1 in package order, one per package. NewShipment compares
            // this count with the pieces the service returns.
            for (int p = 0; p < shipment.Packages.Count; p++)
            {
                ShipmentDetailsPiece shipmentDetailsPiece = new ShipmentDetailsPiece()
                {
                    PieceID = p + 1,
                    Weight = shipment.Packages[p].Weight,
                    Width = Convert.ToString(Math.Ceiling(shipment.Packages[p].Width / 2)),
                    Height = shipment.Packages[p].Height.ToString(),
                    Depth = shipment.Packages[p].Length.ToString()
                };
                shipmentDetailsPieces[p] = shipmentDetailsPiece;
            }
            shipmentRequest.ShipmentDetails.Pieces = shipmentDetailsPieces;

            shipmentRequest.ShipmentDetails.WeightUnit = "K";
            #region Global Product Codes - Códigos de producto mundial
            //D Move-Dynamic (Logistics)
            //E Express 9:00, All shipments async by this Express 9:00
            //G Weight Management (Logistics)
            //H Economy Select
            //I Break Bulk Express
            //J Jetline
            //K Express 9:00(From 09:00 To 15:00)
            //L Express 10:30
            //M Express 10:30, All shipments async by this Express 10:30
            //N Domestic Express
            //O Others
            //P Express Worldwide
            //Q Electronic Postage Stamp
            //R GlobalMail Business
            //S Same Day
            //T Express 12:00
            //U Express Worldwide(EU)
            //W Economy Select(EU)
            //X Express Envelope
            #endregion
            #region Local Product Codes - Códigos de producto local

            //0 Medical Lab – Pharmaceuticals
            //1 Domestic Express 12:00
            //2 B2C
            //3 B2C
            //4 International Only
            //5 Bread & Butter Service
            //6 Europack
            //7 Auto Reversals
            //8 Canadian Destinations
            //9 Domestic Express
            //A Project Rush
            //B Break Bulk Economy
            //C Medical Express
            //D Express Worldwide
            //E Express 9:00
            //F Freight Worldwide
            //G Domestic Economy Select
            //H Economy Select
            //I Break Bulk Express
            //J Jumbo Box
            //K Express 9:00
            //L Express 10:30
            //M Express 10:30 (EU)
            //N Domestic Express
            //O Others
            //P Express Worldwide
            //Q Medical Express
            //R GlobalMail Business
            //S Same Day
            //T Express 12:00
            //U Express Worldwide (EU)
            //V Europack
            //W Economy Select (EU)
            //X Express Envelope
            //Y Express 12:00
            #endregion

            switch (shipment.Packages[0].Service.ServiceName)
            {
                // Service names map to product codes, and two names share N. A name not listed
                // leaves both codes unset.
                case "NACIONAL EXPRÉS PLUS":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "I";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "I";
                    break;
                case "NACIONAL EXPRÉS PRIORITARIO":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "O";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "O";
                    break;
                case "NACIONAL DOS DÍAS":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "N";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "N";
                    break;
                case "NACIONAL EXPRÉS":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "N";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "N";
                    break;
                case "NACIONAL ECONÓMICO":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "G";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "G";
                    break;
                case "INTERNACIONAL EXPRÉS PLUS":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "L";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "L";
                    break;
                case "INTERNACIONAL EXPRÉS PRIORITARIO":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "T";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "T";
                    break;
                case "INTERNACIONAL EXPRÉS":
                    shipmentRequest.ShipmentDetails.GlobalProductCode = "P";
                    shipmentRequest.ShipmentDetails.LocalProductCode = "P";
                    break;
                default:
                    break;
            }

            // The ship date is today's local date, without a time.
            shipmentRequest.ShipmentDetails.Date = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            shipmentRequest.ShipmentDetails.Contents = shipment.Packages[0].Content;
            shipmentRequest.ShipmentDetails.DimensionUnit = "C"; //Cm

            shipmentRequest.ShipmentDetails.PackageType = "EE";

            // IsDutiable is Y only when the summed declared value is above zero, so all zeros give
            // N. Currency follows the same first-package rule as the declared currency.
            shipmentRequest.ShipmentDetails.IsDutiable = shipment.Packages.Sum((p) => p.DeclaredValue.Amount) > 0 ? "Y" : "N";
            if (!string.IsNullOrWhiteSpace(shipment.Packages[0].DeclaredValue.Currency))
            {
                shipmentRequest.ShipmentDetails.CurrencyCode = shipment.Packages[0].DeclaredValue.Currency;
            }
            else
            {
                shipmentRequest.ShipmentDetails.CurrencyCode = "MXN";
            }

            // Shipper
            shipmentRequest.Shipper.ShipperID = DHL_ACCOUNTNUMBER;
            // The company falls back to the contact name here as well, matching what NewShipment
            // already filled in.
            shipmentRequest.Shipper.CompanyName = string.IsNullOrWhiteSpace(shipment.Sender.Company) ? shipment.Sender.ContactName : shipment.Sender.Company;
            shipmentRequest.Shipper.RegisteredAccount = DHL_ACCOUNTNUMBER;
            shipmentRequest.Shipper.AddressLine1 = shipment.Sender.StreetLine1;
            shipmentRequest.Shipper.AddressLine2 = shipment.Sender.StreetLine2;
            shipmentRequest.Shipper.City = shipment.Sender.City;
            shipmentRequest.Shipper.Division = shipment.Sender.State;
            shipmentRequest.Shipper.DivisionCode = GlobalUtility.GetCodigoEstado(shipment.Sender.ZipCode, shipment.Sender.State, shipment.Sender.Country);
            shipmentRequest.Shipper.PostalCode = shipment.Sender.ZipCode;

            // A blank or whitespace sender country code is looked up from the country name.
            if (string.IsNullOrWhiteSpace(shipment.Sender.CountryCode))
                shipmentRequest.Shipper.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
            else
                shipmentRequest.Shipper.CountryCode = shipment.Sender.CountryCode;

            shipmentRequest.Shipper.CountryName = shipment.Sender.Country;

            shipmentRequest.Shipper.Contact.PersonName = shipment.Sender.ContactName;
            shipmentRequest.Shipper.Contact.PhoneNumber = shipment.Sender.Phone1;
            shipmentRequest.Shipper.Contact.PhoneExtension = shipment.Sender.Ext1;

            shipmentRequest.EProcShip = "N";
            
            // Asking for ZPL2 is why NewShipment has to pass the label through ConvertZplToPdf
            // before storing it.
            shipmentRequest.LabelImageFormat = "ZPL2"; //Utilizado para una impresora de etiquetas DHL-ZPL
            shipmentRequest.RequestArchiveDoc = "Y";
            shipmentRequest.NumberOfArchiveDoc = 2;
            shipmentRequest.Label.HideAccount = "Y";

            return shipmentRequest;
        }

        /// <summary>
        /// Posts the raw ZPL bytes to the converter URL from settings and reads the whole response
        /// as the PDF. Only a WebException while getting the response is caught: it is written to
        /// the console and null is returned, which NewShipment reports as a failed conversion.
        /// Failures while opening or writing the request stream are not caught and reach
        /// NewShipment's caller.
        /// </summary>
        private byte[] ConvertZplToPdf(byte[] zpl)
        {
            byte[] response = null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.Labelary_Url);
            request.Method = "POST";
            request.Accept = "application/pdf"; // omit this line to get PNG images back
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is set to the exact byte count that is written to the stream just
            // below.
            request.ContentLength = zpl.Length;

            var requestStream = request.GetRequestStream();
            requestStream.Write(zpl, 0, zpl.Length);
            requestStream.Close();

            try
            {
                var responseStream = ((System.Net.HttpWebResponse)request.GetResponse()).GetResponseStream();
                // The whole response stream is read into memory, and these bytes are the PDF
                // returned to NewShipment.
                response = GlobalUtility.ConvertStreamToBytes(responseStream);
            }
            catch (WebException e)
            {
                Console.WriteLine("Error: {0}", e.Status);
            }
            return response;
        }


    }
}
