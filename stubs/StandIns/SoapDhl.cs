// Stand-in for DHL's XML-PI servlet at /dhl/XMLShippingServlet (DCTRequest quote, ShipmentRequest with a base64 ZPL
// label, KnownTrackingRequest, BookPURequest) and for labelary's ZPL -> PDF call at /labelary/... (a real PDF with the
// text fields of the ZPL). DHL errors are HTTP 200 with an ErrorResponse root (Response/Status/Condition/ConditionData).
// A quote answers the same products in the same order, each with the same currency rows (BILLC, PULCL, BASEC in MXN),
// whether or not the account number is sent (the contract price is lower), since the client matches both calls row by
// row. Rules: see SoapRoutes.cs.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace DhlNs = "http://www.dhl.com";

        // product code, base price, price per kg, transit working days, delivery time
        static readonly (string Code, decimal Base, decimal PerKg, int Days, string Time)[] DhlProducts =
        {
            ("N", 160m, 19m, 1, "PT23H59M"),
            ("O", 220m, 26m, 1, "PT12H00M"),
            ("G", 105m, 12m, 3, "PT23H59M"),
        };

        static void Dhl(HttpListenerContext context, string body)
        {
            XElement root;
            try { root = XDocument.Parse(body).Root; }
            catch (Exception ex) { DhlError(context, "Request", "111", "Error in parsing request XML: " + ex.Message); return; }
            string kind = root.Name.LocalName;
            XElement header = root.Descendants().FirstOrDefault(e => e.Name.LocalName == "ServiceHeader");
            string site = Val(header, "SiteID"), password = Val(header, "Password");
            // Any non-blank SiteID and Password pass here, whereas DHL's servlet checks them
            // against a registered site.
            if (string.IsNullOrWhiteSpace(site) || string.IsNullOrWhiteSpace(password))
            {
                DhlError(context, kind, "100", "Failed authentication: invalid SiteID or Password.");
                return;
            }
            switch (kind)
            {
                case "DCTRequest": DhlQuote(context, root); break;
                case "ShipmentRequest": DhlShipment(context, root); break;
                case "KnownTrackingRequest": DhlTracking(context, root); break;
                case "BookPURequest": DhlPickup(context, root); break;
                default: DhlError(context, kind, "111", "Unknown request " + kind + "."); break;
            }
        }

        static void DhlError(HttpListenerContext context, string kind, string code, string message)
        {
            var error = new XElement(DhlNs + "ErrorResponse", new XAttribute(XNamespace.Xmlns + "res", DhlNs),
                new XElement("Response",
                    new XElement("ServiceHeader", new XElement("MessageTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")), new XElement("MessageReference", kind)),
                    new XElement("Status",
                        new XElement("ActionStatus", "Error"),
                        new XElement("Condition",
                            new XElement("ConditionCode", code),
                            new XElement("ConditionData", message)))));
            DhlReply(context, error);
        }

        static void DhlReply(HttpListenerContext context, XElement root)
        {
            Program.Reply(context, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + root.ToString(SaveOptions.DisableFormatting));
        }

        static void DhlQuote(HttpListenerContext context, XElement root)
        {
            XElement quote = El(root, "GetQuote");
            string from = Val(quote, "From", "Postalcode"), to = Val(quote, "To", "Postalcode");
            if (!Served(from)) { DhlError(context, "DCTRequest", "3006", "The requested product(s) not available based on your search criteria: origin postal code " + from + "."); return; }
            if (!Served(to)) { DhlError(context, "DCTRequest", "3006", "The requested product(s) not available based on your search criteria: destination postal code " + to + "."); return; }
            decimal billable = 0;
            foreach (XElement piece in Kids(El(quote, "BkgDetails", "Pieces"), "Piece"))
            {
                decimal kg = Dec(Val(piece, "Weight"));
                if (!WeightOk(kg)) { DhlError(context, "DCTRequest", "420505", "Piece weight " + Num(kg) + " kg is not valid (0 < weight <= 70 kg)."); return; }
                billable += Billable(kg, Dec(Val(piece, "Depth")), Dec(Val(piece, "Width")), Dec(Val(piece, "Height")));
            }
            if (billable == 0) { DhlError(context, "DCTRequest", "420505", "At least one piece is required."); return; }
            bool contract = !string.IsNullOrWhiteSpace(Val(quote, "BkgDetails", "PaymentAccountNumber"));
            bool extended = ExtendedArea(to);
            var shipments = new List<XElement>();
            foreach (var p in DhlProducts)
            {
                decimal total = Price(p.Base, p.PerKg, billable, from, to);
                if (contract) total = Math.Round(total * 0.75m, 2);
                shipments.Add(new XElement("QtdShp",
                    new XElement("GlobalProductCode", p.Code),
                    new XElement("LocalProductCode", p.Code),
                    new XElement("DeliveryDate", AddWorkdays(DateTime.Today, p.Days + Zones(from, to) / 30).ToString("yyyy-MM-dd")),
                    new XElement("DeliveryTime", p.Time),
                    extended ? new XElement("QtdShpExChrg", new XElement("SpecialServiceType", "OO"), new XElement("LocalServiceTypeName", "REMOTE AREA DELIVERY")) : null,
                    new XElement("QtdShpExChrg", new XElement("SpecialServiceType", "FF"), new XElement("LocalServiceTypeName", "FUEL SURCHARGE")),
                    new[] { "BILLC", "PULCL", "BASEC" }.Select(type => new XElement("QtdSInAdCur",
                        new XElement("CurrencyCode", "MXN"),
                        new XElement("CurrencyRoleTypeCode", type),
                        new XElement("TotalAmount", Num(total))))));
            }
            DhlReply(context, new XElement(DhlNs + "DCTResponse", new XAttribute(XNamespace.Xmlns + "res", DhlNs),
                new XElement("GetQuoteResponse", new XElement("BkgDetails", shipments))));
        }

        static void DhlShipment(HttpListenerContext context, XElement root)
        {
            string from = Val(root, "Shipper", "PostalCode"), to = Val(root, "Consignee", "PostalCode");
            var pieces = Kids(El(root, "ShipmentDetails", "Pieces"), "Piece").ToList();
            if (string.IsNullOrWhiteSpace(Val(root, "Billing", "ShipperAccountNumber"))) { DhlError(context, "ShipmentRequest", "PROD001", "Shipper account number is missing."); return; }
            if (!Served(from)) { DhlError(context, "ShipmentRequest", "RT0001", "Shipper postal code " + from + " is not served."); return; }
            if (!Served(to)) { DhlError(context, "ShipmentRequest", "RT0002", "Consignee postal code " + to + " is not served."); return; }
            if (pieces.Count == 0) { DhlError(context, "ShipmentRequest", "SV012", "At least one piece is required."); return; }
            foreach (XElement piece in pieces)
            {
                decimal kg = Dec(Val(piece, "Weight"));
                if (!WeightOk(kg)) { DhlError(context, "ShipmentRequest", "SV013", "Piece weight " + Num(kg) + " kg is not valid (0 < weight <= 70 kg)."); return; }
            }
            string awb = Store.NewTrackingNumber("5").PadRight(10, '0');
            XElement first = pieces[0];
            Store.Add(new Shipment
            {
                Carrier = "DHL", TrackingNumber = awb, Origin = from, Destination = to, Weight = pieces.Sum(p => Dec(Val(p, "Weight"))),
                Length = Dec(Val(first, "Depth")), Width = Dec(Val(first, "Width")), Height = Dec(Val(first, "Height"))
            });
            var zpl = new StringBuilder("^XA^CI28\n^FO40,40^A0N,40,40^FDDHL EXPRESS^FS\n");
            zpl.Append("^FO40,100^A0N,30,30^FDAWB: " + awb + "^FS\n");
            zpl.Append("^FO40,150^A0N,30,30^FDFrom " + from + " to " + to + "^FS\n");
            zpl.Append("^FO40,200^A0N,30,30^FDProduct: " + Val(root, "ShipmentDetails", "GlobalProductCode") + "^FS\n");
            zpl.Append("^FO40,250^A0N,30,30^FDPieces: " + pieces.Count + ", " + Num(pieces.Sum(p => Dec(Val(p, "Weight")))) + " kg^FS\n");
            zpl.Append("^FO40,300^A0N,30,30^FDRef: " + Val(root, "Reference", "ReferenceID") + "^FS\n");
            zpl.Append("^FO40,360^BY3^BCN,120,Y,N,N^FD" + awb + "^FS\n^XZ\n");
            DhlReply(context, new XElement(DhlNs + "ShipmentResponse", new XAttribute(XNamespace.Xmlns + "res", DhlNs),
                new XElement("Response", new XElement("ServiceHeader", new XElement("MessageTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")))),
                new XElement("ActionNote", "Success"),
                new XElement("AirwayBillNumber", awb),
                new XElement("Pieces", pieces.Select((p, i) => new XElement("Piece",
                    new XElement("PieceNumber", i + 1), new XElement("Weight", Val(p, "Weight")), new XElement("DataIdentifier", "J"),
                    new XElement("LicensePlate", "JD01" + awb + (i + 1).ToString("D6"))))),
                new XElement("LabelImage",
                    new XElement("OutputFormat", "ZPL2"),
                    new XElement("OutputImage", Base64(Encoding.UTF8.GetBytes(zpl.ToString()))))));
        }

        static void DhlTracking(HttpListenerContext context, XElement root)
        {
            string number = Val(root, "AWBNumber") ?? Val(root, "LPNumber");
            Shipment shipment = Store.Get(number);
            if (shipment == null && number != null && number.StartsWith("JD01") && number.Length > 14) shipment = Store.Get(number.Substring(4, 10));
            if (shipment == null || shipment.Carrier != "DHL")
            {
                DhlError(context, "KnownTrackingRequest", "101", "No Shipments Found for AWBNumber " + number + ".");
                return;
            }
            XElement Event(DateTime d, string code, string text, string area, string place, string signatory) => new XElement("ShipmentEvent",
                new XElement("Date", d.ToString("yyyy-MM-dd")), new XElement("Time", d.ToString("HH:mm:ss")),
                new XElement("ServiceEvent", new XElement("EventCode", code), new XElement("Description", text)),
                new XElement("Signatory", signatory ?? ""),
                new XElement("ServiceArea", new XElement("ServiceAreaCode", area), new XElement("Description", place)));
            // events only from the pickup on: the program reads any event as the package collected
            var events = new List<XElement>();
            if (shipment.PickedUp != null) events.Add(Event(shipment.PickedUp.Value, "PU", "Shipment picked up", "ORI", "ORIGEN " + shipment.Origin, null));
            if (shipment.Delivered != null) events.Add(Event(shipment.Delivered.Value, "OK", "Delivered", "DST", "DESTINO " + shipment.Destination, "RECIBIO"));
            if (shipment.Cancelled != null) events.Add(Event(shipment.Cancelled.Value, "CA", "Shipment cancelled", "ORI", "ORIGEN " + shipment.Origin, null));
            DateTime estimated = AddWorkdays(shipment.Created.Date, 2).AddHours(23).AddMinutes(59);
            DhlReply(context, new XElement(DhlNs + "TrackingResponse", new XAttribute(XNamespace.Xmlns + "req", DhlNs),
                new XElement("AWBInfo",
                    new XElement("AWBNumber", shipment.TrackingNumber),
                    new XElement("Status", new XElement("ActionStatus", "success")),
                    new XElement("ShipmentInfo",
                        new XElement("OriginServiceArea", new XElement("ServiceAreaCode", "ORI")),
                        events,
                        new XElement("EstDlvyDate", estimated.ToString("yyyy-MM-ddTHH:mm:ss") + " GMT-06:00")),
                    shipment.PickedUp == null ? null : new XElement("Pieces",
                        new XElement("PieceInfo",
                            new XElement("PieceDetails",
                                new XElement("AWBNumber", shipment.TrackingNumber),
                                new XElement("ActualDepth", Num(shipment.Length)),
                                new XElement("ActualWidth", Num(shipment.Width)),
                                new XElement("ActualHeight", Num(shipment.Height)),
                                new XElement("ActualWeight", Num(shipment.Weight)),
                                new XElement("WeightUnit", "K")))))));
        }

        static void DhlPickup(HttpListenerContext context, XElement root)
        {
            string zip = Val(root, "Place", "PostalCode");
            if (string.IsNullOrWhiteSpace(Val(root, "Requestor", "AccountNumber"))) { DhlError(context, "BookPURequest", "PU001", "Requestor account number is missing."); return; }
            if (!Served(zip)) { DhlError(context, "BookPURequest", "PU004", "Pickup is not available in postal code " + zip + "."); return; }
            if (!DateTime.TryParse(Val(root, "Pickup", "PickupDate"), Inv, System.Globalization.DateTimeStyles.None, out DateTime date) || date.Date < DateTime.Today)
            { DhlError(context, "BookPURequest", "PU008", "Pickup date " + Val(root, "Pickup", "PickupDate") + " is not valid."); return; }
            if (Dec(Val(root, "Pickup", "weight", "Weight")) <= 0) { DhlError(context, "BookPURequest", "PU010", "Pickup weight is missing."); return; }
            DhlReply(context, new XElement(DhlNs + "BookPUResponse", new XAttribute(XNamespace.Xmlns + "res", DhlNs),
                new XElement("Response", new XElement("ServiceHeader", new XElement("MessageTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")))),
                new XElement("Note", new XElement("ActionNote", "Success")),
                new XElement("ConfirmationNumber", Store.NewTrackingNumber("").Substring(3)),
                new XElement("ReadyByTime", Val(root, "Pickup", "ReadyByTime")),
                new XElement("NextPickupDate", date.ToString("yyyy-MM-dd"))));
        }

        // labelary: POST raw ZPL, answer a PDF with the text of each ^FD field.
        static void Labelary(HttpListenerContext context, string body)
        {
            // Only the text between ^FD and ^FS is kept, so the PDF lists those texts, whereas
            // labelary draws the label itself, with its layout, fonts and barcodes.
            var lines = Regex.Matches(body ?? "", @"\^FD(.*?)\^FS", RegexOptions.Singleline).Select(m => m.Groups[1].Value.Trim()).ToList();
            if (!body.Contains("^XA") || lines.Count == 0)
            {
                Program.Reply(context, 400, "text/plain", "ERROR: no ZPL label found");
                return;
            }
            Program.Reply(context, 200, "application/pdf", Pdf.Text(lines.ToArray()));
        }
    }
}
