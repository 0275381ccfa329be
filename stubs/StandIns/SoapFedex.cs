// Stand-in for FedEx Web Services (SOAP, document/literal bare): Ship v26 (processShipment, deleteShipment) at
// /fedex/web-services/ship and Rate v28 (getRates) at /fedex/web-services/rate. Errors are replies with
// HighestSeverity ERROR and Notifications, as FedEx answers them. Rules: see SoapRoutes.cs.
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static partial class SoapRoutes
    {
        static readonly XNamespace FedexShip = "http://fedex.com/ws/ship/v26";
        static readonly XNamespace FedexRate = "http://fedex.com/ws/rate/v28";

        // service type, base price, price per kg, transit working days
        static readonly (string Type, decimal Base, decimal PerKg, int Days)[] FedexServices =
        {
            ("FEDEX_EXPRESS_SAVER", 120m, 14m, 3),
            ("STANDARD_OVERNIGHT", 180m, 22m, 1),
            ("PRIORITY_OVERNIGHT", 230m, 27m, 1),
        };

        static void Fedex(HttpListenerContext context, string body)
        {
            XElement request = SoapBody(body);
            string name = request?.Name.LocalName;
            if (name == "ProcessShipmentRequest") ReplySoap(context, FedexProcessShipment(request));
            else if (name == "DeleteShipmentRequest") ReplySoap(context, FedexDeleteShipment(request));
            else if (name == "RateRequest") ReplySoap(context, FedexRates(request));
            else ReplyFault(context, "Client", "Unknown operation " + name, null);
        }

        static string FedexCredentialsError(XElement request)
        {
            // Only the account number is checked: the program fills these SOAP credentials from its REST account
            // (GlobalUtility.GetCuentaDeFedExByTipoDeCuenta), which has no SOAP key, password or meter number.
            if (string.IsNullOrWhiteSpace(Val(request, "ClientDetail", "AccountNumber")))
                return "Authentication Failed";
            return null;
        }

        static XElement FedexError(XNamespace ns, string root, string code, string message, bool fullNotification)
        {
            return new XElement(ns + root,
                new XElement(ns + "HighestSeverity", "ERROR"),
                new XElement(ns + "Notifications",
                    fullNotification ? new XElement(ns + "Severity", "ERROR") : null,
                    fullNotification ? new XElement(ns + "Source", "ship") : null,
                    fullNotification ? new XElement(ns + "Code", code) : null,
                    new XElement(ns + "Message", message)));
        }

        static XElement FedexProcessShipment(XElement request)
        {
            XNamespace ns = FedexShip;
            XElement shipment = El(request, "RequestedShipment");
            string from = Val(shipment, "Shipper", "Address", "PostalCode");
            string to = Val(shipment, "Recipient", "Address", "PostalCode");
            string error = FedexCredentialsError(request);
            var items = Kids(shipment, "RequestedPackageLineItems").ToList();
            if (error == null && !Served(from)) error = "Origin postal code " + from + " is not served.";
            if (error == null && !Served(to)) error = "Destination postal code " + to + " is not served.";
            if (error == null && items.Count == 0) error = "At least one package is required.";
            foreach (XElement item in items)
            {
                decimal kg = Dec(Val(item, "Weight", "Value"));
                if (error == null && !WeightOk(kg)) error = "Package weight " + Num(kg) + " kg is not valid (0 < weight <= 70 kg).";
            }
            if (error != null) return FedexError(ns, "ProcessShipmentReply", "1000", error, false);

            decimal total = 0;
            var packages = new List<XElement>();
            foreach (XElement item in items)
            {
                decimal kg = Dec(Val(item, "Weight", "Value"));
                decimal l = Dec(Val(item, "Dimensions", "Length")), w = Dec(Val(item, "Dimensions", "Width")), h = Dec(Val(item, "Dimensions", "Height"));
                // Every package is priced with the FEDEX_EXPRESS_SAVER figures whatever
                // ServiceType the request names, whereas FedEx charges by the requested service.
                decimal price = Price(120m, 14m, Billable(kg, l, w, h), from, to);
                total += price;
                string tracking = Store.NewTrackingNumber("7946");
                Store.Add(new Shipment { Carrier = "FEDEX", TrackingNumber = tracking, Origin = from, Destination = to, Weight = kg, Length = l, Width = w, Height = h });
                string imageType = Val(shipment, "LabelSpecification", "ImageType");
                packages.Add(new XElement(ns + "CompletedPackageDetails",
                    new XElement(ns + "TrackingIds",
                        new XElement(ns + "TrackingIdType", "EXPRESS"),
                        new XElement(ns + "FormId", "0430"),
                        new XElement(ns + "TrackingNumber", tracking)),
                    new XElement(ns + "PackageRating",
                        new XElement(ns + "PackageRateDetails",
                            new XElement(ns + "NetCharge", new XElement(ns + "Currency", "NMP"), new XElement(ns + "Amount", Num(price))))),
                    new XElement(ns + "OperationalDetail"),
                    new XElement(ns + "Label",
                        new XElement(ns + "Parts",
                            new XElement(ns + "Image", Base64(imageType == "PNG" ? Png(tracking) : Pdf.Text("FedEx", "Tracking: " + tracking,
                                "From " + from + " to " + to, "Weight: " + Num(kg) + " kg", "Package " + Val(item, "SequenceNumber"))))))));
            }
            bool cod = El(shipment, "SpecialServicesRequested", "CodDetail") != null && El(shipment, "MasterTrackingId") == null;
            // The delivery date is always three working days from today, regardless of the
            // requested service, unlike FedEx, whose date depends on the service.
            DateTime delivery = AddWorkdays(DateTime.Today, 3);
            return new XElement(ns + "ProcessShipmentReply",
                new XElement(ns + "HighestSeverity", "SUCCESS"),
                new XElement(ns + "Notifications", new XElement(ns + "Message", "Request was successfully processed.")),
                new XElement(ns + "CompletedShipmentDetail",
                    cod ? new XElement(ns + "AssociatedShipments",
                        new XElement(ns + "TrackingId",
                            new XElement(ns + "TrackingIdType", "EXPRESS"),
                            new XElement(ns + "TrackingNumber", Store.NewTrackingNumber("7946")))) : null,
                    new XElement(ns + "OperationalDetail",
                        new XElement(ns + "UrsaPrefixCode", to.Substring(0, 2)),
                        new XElement(ns + "UrsaSuffixCode", to),
                        new XElement(ns + "AirportId", "MEX"),
                        new XElement(ns + "DestinationLocationId", "MEXA"),
                        new XElement(ns + "DeliveryDay", delivery.DayOfWeek.ToString().Substring(0, 3).ToUpperInvariant()),
                        new XElement(ns + "DeliveryDate", delivery.ToString("yyyy-MM-dd"))),
                    new XElement(ns + "ShipmentRating",
                        new XElement(ns + "ShipmentRateDetails",
                            new XElement(ns + "TotalNetCharge", new XElement(ns + "Currency", "NMP"), new XElement(ns + "Amount", Num(total))))),
                    packages));
        }

        static XElement FedexDeleteShipment(XElement request)
        {
            XNamespace ns = FedexShip;
            string tracking = Val(request, "TrackingId", "TrackingNumber");
            string error = FedexCredentialsError(request);
            Shipment shipment = Store.Get(tracking);
            if (error == null && (shipment == null || shipment.Carrier != "FEDEX")) error = "Invalid tracking number " + tracking + ".";
            if (error == null && shipment.PickedUp != null) error = "Shipment " + tracking + " has already been picked up and cannot be deleted.";
            if (error != null) return FedexError(ns, "ShipmentReply", "8157", error, true);
            if (shipment.Cancelled != null)
                return new XElement(ns + "ShipmentReply",
                    new XElement(ns + "HighestSeverity", "NOTE"),
                    new XElement(ns + "Notifications",
                        new XElement(ns + "Severity", "NOTE"), new XElement(ns + "Source", "ship"), new XElement(ns + "Code", "8159"),
                        new XElement(ns + "Message", "Shipment Delete was requested for a tracking number already in a deleted state.")));
            shipment.Cancelled = DateTime.Now;
            return new XElement(ns + "ShipmentReply",
                new XElement(ns + "HighestSeverity", "SUCCESS"),
                new XElement(ns + "Notifications",
                    new XElement(ns + "Severity", "SUCCESS"), new XElement(ns + "Source", "ship"), new XElement(ns + "Code", "0000"),
                    new XElement(ns + "Message", "Success")));
        }

        static XElement FedexRates(XElement request)
        {
            XNamespace ns = FedexRate;
            XElement shipment = El(request, "RequestedShipment");
            string from = Val(shipment, "Shipper", "Address", "PostalCode");
            string to = Val(shipment, "Recipient", "Address", "PostalCode");
            var items = Kids(shipment, "RequestedPackageLineItems").ToList();
            string error = FedexCredentialsError(request);
            if (error == null && !Served(from)) error = "Origin postal code " + from + " is not served.";
            if (error == null && !Served(to)) error = "Destination postal code " + to + " is not served.";
            if (error == null && items.Count == 0) error = "At least one package is required.";
            decimal billable = 0;
            foreach (XElement item in items)
            {
                decimal kg = Dec(Val(item, "Weight", "Value"));
                if (error == null && !WeightOk(kg)) error = "Package weight " + Num(kg) + " kg is not valid (0 < weight <= 70 kg).";
                billable += Billable(kg, Dec(Val(item, "Dimensions", "Length")), Dec(Val(item, "Dimensions", "Width")), Dec(Val(item, "Dimensions", "Height")));
            }
            if (error != null)
                return new XElement(ns + "RateReply",
                    new XElement(ns + "HighestSeverity", "ERROR"),
                    new XElement(ns + "Notifications",
                        new XElement(ns + "Severity", "ERROR"), new XElement(ns + "Source", "crs"), new XElement(ns + "Code", "521"),
                        new XElement(ns + "Message", error)));

            bool extended = ExtendedArea(to) || ExtendedArea(from);
            var details = new List<XElement>();
            foreach (var service in FedexServices)
            {
                // Prices come from the fixed FedexServices table plus a flat 150 for extended
                // areas, and the net amount is always 70% of list, not an account-specific FedEx
                // discount.
                decimal list = Price(service.Base, service.PerKg, billable, from, to) + (extended ? 150m : 0m);
                decimal net = Math.Round(list * 0.7m, 2);
                XElement Rated(decimal amount, bool withSurcharge) => new XElement(ns + "RatedShipmentDetails",
                    new XElement(ns + "ShipmentRateDetail",
                        new XElement(ns + "TotalNetCharge", new XElement(ns + "Currency", "NMP"), new XElement(ns + "Amount", Num(amount))),
                        withSurcharge && extended ? new XElement(ns + "Surcharges", new XElement(ns + "SurchargeType", ExtendedArea(to) ? "OUT_OF_DELIVERY_AREA" : "OUT_OF_PICKUP_AREA")) : null));
                details.Add(new XElement(ns + "RateReplyDetails",
                    new XElement(ns + "ServiceType", service.Type),
                    new XElement(ns + "DeliveryTimestamp", AddWorkdays(DateTime.Today, service.Days).AddHours(service.Days == 1 ? 10.5 : 18).ToString("yyyy-MM-ddTHH:mm:ss")),
                    Rated(net, false), Rated(list, true)));
            }
            return new XElement(ns + "RateReply",
                new XElement(ns + "HighestSeverity", "SUCCESS"),
                new XElement(ns + "Notifications",
                    new XElement(ns + "Severity", "SUCCESS"), new XElement(ns + "Source", "crs"), new XElement(ns + "Code", "0"),
                    new XElement(ns + "Message", "Request was successfully processed.")),
                details);
        }
    }
}
