// Stand-in for UPS XOLTWS (ASMX-style SOAP): Rate v1.1 at /ups/Rate, Ship v1.0 at /ups/Ship, Void v1.1 at /ups/Void.
// Errors are SOAP faults whose detail is err:Errors/ErrorDetail (Severity, PrimaryErrorCode{Code, Description}), as UPS
// sends them. Labels are base64 GIFs, one per package. Rules: see SoapRoutes.cs.
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace UpsRate = "http://www.ups.com/XMLSchema/XOLTWS/Rate/v1.1";
        static readonly XNamespace UpsShip = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0";
        static readonly XNamespace UpsVoid = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1";
        static readonly XNamespace UpsCommon = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0";
        static readonly XNamespace UpsError = "http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1";

        // service code -> base price, price per kg, transit working days
        static readonly Dictionary<string, (decimal Base, decimal PerKg, int Days)> UpsServices = new Dictionary<string, (decimal, decimal, int)>
        {
            ["65"] = (150m, 18m, 2), ["07"] = (210m, 25m, 1), ["08"] = (170m, 20m, 3), ["54"] = (260m, 30m, 1), ["11"] = (110m, 12m, 4), ["70"] = (100m, 11m, 5),
        };

        static void Ups(HttpListenerContext context, string body)
        {
            XElement envelope = XDocument.Parse(body).Root;
            XElement security = El(envelope, "Header", "UPSSecurity");
            XElement request = SoapBody(body);
            string error = null, code = null;
            // Only blankness of the access license number, username and password is checked, so
            // any non-blank values pass here, unlike UPS, which checks them against the account.
            if (string.IsNullOrWhiteSpace(Val(security, "ServiceAccessToken", "AccessLicenseNumber")) ||
                string.IsNullOrWhiteSpace(Val(security, "UsernameToken", "Username")) || string.IsNullOrWhiteSpace(Val(security, "UsernameToken", "Password")))
            {
                error = "Invalid Authentication Information.";
                code = "250003";
            }
            XElement reply = null;
            if (error == null)
            {
                switch (request?.Name.LocalName)
                {
                    case "RateRequest": reply = UpsRates(request, ref error, ref code); break;
                    case "ShipmentRequest": reply = UpsShipment(request, ref error, ref code); break;
                    case "VoidShipmentRequest": reply = UpsVoidShipment(request, ref error, ref code); break;
                    default: error = "Unknown operation"; code = "9999"; break;
                }
            }
            if (error != null)
            {
                ReplyFault(context, "Client", "An exception has been raised as a result of client data.",
                    new XElement(UpsError + "Errors", new XAttribute(XNamespace.Xmlns + "err", UpsError),
                        new XElement(UpsError + "ErrorDetail",
                            new XElement(UpsError + "Severity", "Hard"),
                            new XElement(UpsError + "PrimaryErrorCode",
                                new XElement(UpsError + "Code", code),
                                new XElement(UpsError + "Description", error)))));
                return;
            }
            ReplySoap(context, reply);
        }

        // Checks zips and weights of a RateRequest/ShipmentRequest Shipment; returns the total billable kg.
        static decimal UpsCheck(XElement shipment, ref string error, ref string code, out string from, out string to)
        {
            from = Val(shipment, "ShipFrom", "Address", "PostalCode") ?? Val(shipment, "Shipper", "Address", "PostalCode");
            to = Val(shipment, "ShipTo", "Address", "PostalCode");
            var packages = Kids(shipment, "Package").ToList();
            if (!Served(from)) { error = "Missing or invalid ship from postal code " + from + "."; code = "120206"; return 0; }
            if (!Served(to)) { error = "Missing or invalid ship to postal code " + to + "."; code = "120802"; return 0; }
            if (packages.Count == 0) { error = "Missing package information."; code = "120601"; return 0; }
            decimal billable = 0;
            foreach (XElement package in packages)
            {
                decimal kg = Dec(Val(package, "PackageWeight", "Weight"));
                if (!WeightOk(kg)) { error = "Package weight " + Num(kg) + " kg is missing or exceeds the maximum of 70 kg."; code = "120610"; return 0; }
                billable += Billable(kg, Dec(Val(package, "Dimensions", "Length")), Dec(Val(package, "Dimensions", "Width")), Dec(Val(package, "Dimensions", "Height")));
            }
            return billable;
        }

        static XElement UpsRates(XElement request, ref string error, ref string code)
        {
            XNamespace ns = UpsRate;
            XElement shipment = El(request, "Shipment");
            decimal billable = UpsCheck(shipment, ref error, ref code, out string from, out string to);
            if (error != null) return null;
            string service = Val(shipment, "Service", "Code") ?? "65";
            if (!UpsServices.TryGetValue(service, out var s)) { error = "The requested service is unavailable between the selected locations."; code = "111210"; return null; }
            decimal charge = Price(s.Base, s.PerKg, billable, from, to) + (ExtendedArea(to) ? 150m : 0m);
            DateTime arrival = AddWorkdays(DateTime.Today, s.Days).AddHours(s.Days == 1 ? 10.5 : 23);
            XElement Money(string name, decimal amount) => new XElement(ns + name, new XElement(ns + "CurrencyCode", "MXN"), new XElement(ns + "MonetaryValue", Num(amount)));
            return new XElement(ns + "RateResponse", new XAttribute(XNamespace.Xmlns + "rate", ns), new XAttribute(XNamespace.Xmlns + "common", UpsCommon),
                new XElement(UpsCommon + "Response",
                    new XElement(UpsCommon + "ResponseStatus", new XElement(UpsCommon + "Code", "1"), new XElement(UpsCommon + "Description", "Success"))),
                new XElement(ns + "RatedShipment",
                    new XElement(ns + "Service", new XElement(ns + "Code", service)),
                    Money("TransportationCharges", charge),
                    Money("TotalCharges", charge),
                    Money("TotalChargesWithTaxes", Math.Round(charge * 1.16m, 2)),
                    new XElement(ns + "TimeInTransit",
                        new XElement(ns + "ServiceSummary",
                            new XElement(ns + "EstimatedArrival",
                                new XElement(ns + "Arrival", new XElement(ns + "Date", arrival.ToString("yyyyMMdd")), new XElement(ns + "Time", arrival.ToString("HHmmss"))))))));
        }

        static XElement UpsShipment(XElement request, ref string error, ref string code)
        {
            XNamespace ns = UpsShip;
            XElement shipment = El(request, "Shipment");
            UpsCheck(shipment, ref error, ref code, out string from, out string to);
            if (error != null) return null;
            if (string.IsNullOrWhiteSpace(Val(shipment, "Shipper", "ShipperNumber"))) { error = "Missing or invalid shipper number."; code = "120100"; return null; }
            var results = new List<XElement>();
            int n = 0;
            foreach (XElement package in Kids(shipment, "Package"))
            {
                n++;
                decimal kg = Dec(Val(package, "PackageWeight", "Weight"));
                string tracking = Store.NewTrackingNumber("1Z999AA1");
                Store.Add(new Shipment
                {
                    Carrier = "UPS", TrackingNumber = tracking, Origin = from, Destination = to, Weight = kg,
                    Length = Dec(Val(package, "Dimensions", "Length")), Width = Dec(Val(package, "Dimensions", "Width")), Height = Dec(Val(package, "Dimensions", "Height"))
                });
                results.Add(new XElement(ns + "PackageResults",
                    new XElement(ns + "TrackingNumber", tracking),
                    new XElement(ns + "ShippingLabel",
                        new XElement(ns + "ImageFormat", new XElement(ns + "Code", "GIF")),
                        new XElement(ns + "GraphicImage", Base64(Gif(tracking + n))))));
            }
            return new XElement(ns + "ShipmentResponse", new XAttribute(XNamespace.Xmlns + "ship", ns), new XAttribute(XNamespace.Xmlns + "common", UpsCommon),
                new XElement(UpsCommon + "Response",
                    new XElement(UpsCommon + "ResponseStatus", new XElement(UpsCommon + "Code", "1"), new XElement(UpsCommon + "Description", "Success"))),
                new XElement(ns + "ShipmentResults",
                    new XElement(ns + "ShipmentIdentificationNumber", Val(results[0], "TrackingNumber")),
                    results));
        }

        static XElement UpsVoidShipment(XElement request, ref string error, ref string code)
        {
            XNamespace ns = UpsVoid;
            string tracking = Val(request, "VoidShipment", "ShipmentIdentificationNumber");
            Shipment shipment = Store.Get(tracking);
            if (shipment == null || shipment.Carrier != "UPS") { error = "Invalid tracking number " + tracking + "."; code = "190100"; return null; }
            if (shipment.Cancelled != null) { error = "The shipment " + tracking + " has already been voided."; code = "190117"; return null; }
            if (shipment.PickedUp != null) { error = "Shipment " + tracking + " has been picked up and cannot be voided."; code = "190101"; return null; }
            // This marks only the one Store record whose number matches. For a multi-package
            // shipment that number is the first package's tracking number, so the other packages
            // stay active in this stub, whereas UPS voids the whole shipment.
            shipment.Cancelled = DateTime.Now;
            return new XElement(ns + "VoidShipmentResponse", new XAttribute(XNamespace.Xmlns + "void", ns), new XAttribute(XNamespace.Xmlns + "common", UpsCommon),
                new XElement(UpsCommon + "Response",
                    new XElement(UpsCommon + "ResponseStatus", new XElement(UpsCommon + "Code", "1"), new XElement(UpsCommon + "Description", "Success"))),
                new XElement(ns + "SummaryResult",
                    new XElement(ns + "Status", new XElement(ns + "Code", "1"), new XElement(ns + "Description", "Voided"))));
        }
    }
}
