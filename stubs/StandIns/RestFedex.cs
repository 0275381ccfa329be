// Stand-in for the FedEx REST API (apis.fedex.com) as src/WebService/Fedex/Rest/*.cs call it, under
// /fedex/: oauth/token, rate/v1/rates/quotes, ship/v1/shipments (+ /cancel, PUT), pickup/v1/pickups,
// location/v1/locations; and the carta porte service (ws.fedex.com/LAC/ServicesAPI/mx/cartaporte/)
// under /fedex/cartaporte/ (customers, customersBulk). Errors are non-2xx with
// {transactionId, errors:[{code, message}]}; carta porte answers {status, message, error}.
// Package limit 68 kg. Tokens are accepted only when this server issued them.
using System.Net;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class RestFedex
    {
        static readonly HashSet<string> tokens = new HashSet<string>();
        // child tracking number -> master tracking number
        static readonly Dictionary<string, string> masters = new Dictionary<string, string>();
        const decimal LimitKg = 68m;

        public static void Register()
        {
            RestRoutes.Add("/fedex/oauth/token", Token);
            RestRoutes.Add("/fedex/rate/v1/rates/quotes", Rate);
            RestRoutes.Add("/fedex/ship/v1/shipments/cancel", Cancel);
            RestRoutes.Add("/fedex/ship/v1/shipments", Ship);
            RestRoutes.Add("/fedex/pickup/v1/pickups", Pickup);
            RestRoutes.Add("/fedex/location/v1/locations", Locations);
            RestRoutes.Add("/fedex/cartaporte/", CartaPorte);
        }

        static void Error(HttpListenerContext context, int status, string code, string message)
        {
            RestCommon.Json(context, status, new { transactionId = Guid.NewGuid().ToString(), errors = new[] { new { code, message } } });
        }

        static void Token(HttpListenerContext context, string body)
        {
            var form = RestCommon.Form(body);
            form.TryGetValue("client_id", out string id);
            form.TryGetValue("client_secret", out string secret);
            form.TryGetValue("grant_type", out string grant);
            if (string.IsNullOrWhiteSpace(id) || string.IsNullOrWhiteSpace(secret) || grant != "client_credentials")
            {
                Error(context, 401, "NOT.AUTHORIZED.ERROR", "The given client credentials were not valid. Please modify your request and try again.");
                return;
            }
            string token = "fdx-" + Guid.NewGuid().ToString("N");
            // Any non-blank client_id and client_secret earn a token in this stub, whereas FedEx
            // checks them against a registered API project and refuses unknown credentials.
            lock (tokens) tokens.Add(token);
            // expires_in reports 3599 seconds, but this stub keeps every issued token in the set
            // for the life of the process. FedEx tokens stop working after about an hour, so a
            // client that never refreshes its token will not be caught here.
            RestCommon.Json(context, 200, new { access_token = token, token_type = "bearer", expires_in = 3599, scope = "CXS" });
        }

        static bool Authorized(HttpListenerContext context)
        {
            string token = RestCommon.Bearer(context);
            bool ok;
            lock (tokens) ok = token != null && tokens.Contains(token);
            if (!ok)
                Error(context, 401, "NOT.AUTHORIZED.ERROR", "The given JWT token is invalid or expired. Please modify your request and try again.");
            return ok;
        }

        /// <summary>
        /// A refusal for the shipment's zips and packages (code, message), or null.
        /// </summary>
        static string[] Check(JToken shipment, string recipientZip)
        {
            string from = RestCommon.S(shipment, "shipper", "address", "postalCode");
            string fromCountry = RestCommon.S(shipment, "shipper", "address", "countryCode") ?? "MX";
            string toCountry = RestCommon.S(shipment, "recipients", 0, "address", "countryCode") ?? RestCommon.S(shipment, "recipient", "address", "countryCode") ?? "MX";
            if (fromCountry == "MX" && !RestCommon.Served(from))
                return new[] { "SHIPPER.POSTALSTATE.MISMATCH", "Shipper postal code " + from + " is invalid or not served." };
            if (toCountry == "MX" && !RestCommon.Served(recipientZip))
                return new[] { "RECIPIENT.POSTALCODE.INVALID", "Recipient postal code " + recipientZip + " is invalid or not served." };
            var items = RestCommon.List(shipment, "requestedPackageLineItems");
            if (items.Count == 0)
                return new[] { "PACKAGE.LINEITEMS.REQUIRED", "At least one requested package line item is required." };
            foreach (JToken item in items)
            {
                string problem = RestCommon.WeightProblem(RestCommon.N(item, "weight", "value"), LimitKg);
                if (problem != null)
                    return new[] { "PACKAGE.WEIGHT.INVALID", problem };
            }
            return null;
        }

        static decimal BillableOf(JToken item)
        {
            return RestCommon.Billable(RestCommon.N(item, "weight", "value"), RestCommon.N(item, "dimensions", "length"),
                RestCommon.N(item, "dimensions", "width"), RestCommon.N(item, "dimensions", "height"));
        }

        // service type, base, per kg, commit days; domestic in NMP, international in USD
        static readonly object[][] Domestic =
        {
            new object[] { "FEDEX_EXPRESS_SAVER", 95m, 18m, 3 },
            new object[] { "STANDARD_OVERNIGHT", 140m, 26m, 1 },
            new object[] { "PRIORITY_OVERNIGHT", 190m, 31m, 1 },
        };
        static readonly object[][] International =
        {
            new object[] { "INTERNATIONAL_ECONOMY", 28m, 6m, 5 },
            new object[] { "FEDEX_INTERNATIONAL_PRIORITY", 42m, 9m, 3 },
        };

        static void Rate(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken request = RestCommon.Parse(body);
            JToken shipment = RestCommon.At(request, "requestedShipment");
            string from = RestCommon.S(shipment, "shipper", "address", "postalCode");
            string to = RestCommon.S(shipment, "recipient", "address", "postalCode");
            string[] problem = Check(shipment, to);
            if (problem != null)
            {
                Error(context, 400, problem[0], problem[1]);
                return;
            }
            bool international = (RestCommon.S(shipment, "shipper", "address", "countryCode") ?? "MX") != (RestCommon.S(shipment, "recipient", "address", "countryCode") ?? "MX");
            decimal billable = RestCommon.List(shipment, "requestedPackageLineItems").Sum(i => Math.Ceiling(BillableOf(i)));
            int count = RestCommon.List(shipment, "requestedPackageLineItems").Count;
            var surcharges = new List<object>();
            if (RestCommon.ExtendedArea(to)) surcharges.Add(new { type = "OUT_OF_DELIVERY_AREA", description = "Out of delivery area", amount = 150m });
            if (RestCommon.ExtendedArea(from)) surcharges.Add(new { type = "OUT_OF_PICKUP_AREA", description = "Out of pickup area", amount = 150m });
            decimal extra = 150m * surcharges.Count;

            var details = new List<object>();
            foreach (object[] s in international ? International : Domestic)
            {
                // Charges come from the fixed per-service rows above and the shared price formula,
                // not from FedEx tariffs or the account's negotiated rates. The amounts only
                // mirror the relative effect of service, package count, weight, zone and area
                // surcharges.
                decimal list = RestCommon.Price((decimal)s[1] * count, (decimal)s[2], billable, from, to) + extra;
                decimal account = Math.Round(list * 0.72m, 2);
                string currency = international ? "USD" : "NMP";
                details.Add(new
                {
                    serviceType = (string)s[0],
                    serviceName = (string)s[0],
                    packagingType = RestCommon.S(shipment, "packagingType"),
                    // the account (purchase) rate first, then the list (public) rate
                    ratedShipmentDetails = new object[]
                    {
                        new { rateType = "ACCOUNT", ratedWeightMethod = "ACTUAL", totalNetCharge = account, totalBaseCharge = account, currency, shipmentRateDetail = new { rateZone = RestCommon.Zone(from, to).ToString(), surCharges = surcharges, currency } },
                        new { rateType = "LIST", ratedWeightMethod = "ACTUAL", totalNetCharge = list, totalBaseCharge = list, currency, shipmentRateDetail = new { rateZone = RestCommon.Zone(from, to).ToString(), surCharges = surcharges, currency } }
                    },
                    operationalDetail = new { commitDate = RestCommon.WorkdaysFromToday((int)s[3] + RestCommon.Zone(from, to) - 1).AddHours(18).ToString("yyyy-MM-ddTHH:mm:ss"), transitTime = "" }
                });
            }
            RestCommon.Json(context, 200, new { transactionId = Guid.NewGuid().ToString(), output = new { rateReplyDetails = details, quoteDate = DateTime.Today.ToString("yyyy-MM-dd"), encoded = false } });
        }

        static void Ship(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken request = RestCommon.Parse(body);
            JToken shipment = RestCommon.At(request, "requestedShipment");
            string from = RestCommon.S(shipment, "shipper", "address", "postalCode");
            string to = RestCommon.S(shipment, "recipients", 0, "address", "postalCode");
            string[] problem = Check(shipment, to);
            if (problem == null && string.IsNullOrWhiteSpace(RestCommon.S(shipment, "serviceType")))
                problem = new[] { "SERVICETYPE.MISSING", "Please provide a valid service type." };
            string master = RestCommon.S(shipment, "masterTrackingId", "trackingNumber");
            if (problem == null && master != null)
            {
                Shipment m = Store.Get(master);
                if (m == null || m.Carrier != "FEDEX")
                    problem = new[] { "MASTERTRACKINGID.INVALID", "Master tracking number " + master + " is invalid." };
                else if (m.Cancelled != null)
                    problem = new[] { "MASTERTRACKINGID.CANCELLED", "Master tracking number " + master + " was cancelled." };
            }
            if (problem != null)
            {
                Error(context, 400, problem[0], problem[1]);
                return;
            }

            // Only the first requested package gets a tracking number, a label and a piece
            // response in this stub. FedEx returns one piece response per package of a multi-piece
            // request.
            JToken item = RestCommon.At(shipment, "requestedPackageLineItems", 0);
            var s = Store.Add(new Shipment
            {
                Carrier = "FEDEX",
                TrackingNumber = Store.NewTrackingNumber("7949"),
                Origin = from,
                Destination = to,
                Weight = RestCommon.N(item, "weight", "value"),
                Length = RestCommon.N(item, "dimensions", "length"),
                Width = RestCommon.N(item, "dimensions", "width"),
                Height = RestCommon.N(item, "dimensions", "height")
            });
            if (master != null) lock (masters) masters[s.TrackingNumber] = master;
            string masterNumber = master ?? s.TrackingNumber;

            bool png = RestCommon.S(shipment, "labelSpecification", "imageType") == "PNG";
            string service = RestCommon.S(shipment, "serviceType");
            byte[] label = png ? RestImages.Png(400, 600, s.TrackingNumber) : RestCommon.LabelPdf(s, "SERVICE " + service, "MASTER " + masterNumber);
            // The charge always uses the saver row's base (95) and per-kg (18) figures, whatever
            // serviceType was asked for, unlike FedEx, which rates the chosen service.
            decimal charge = Math.Round(RestCommon.Price(95m, 18m, BillableOf(item), from, to) * 0.72m, 2);
            bool international = (RestCommon.S(shipment, "shipper", "address", "countryCode") ?? "MX") != (RestCommon.S(shipment, "recipients", 0, "address", "countryCode") ?? "MX");
            string currency = international ? "USD" : "NMP";
            var alerts = new List<object>();
            if (RestCommon.ExtendedArea(to)) alerts.Add(new { code = "SHIP.RECIPIENT.OUTOFDELIVERYAREA", alertType = "NOTE", message = "El destino está fuera del área regular de entrega." });

            RestCommon.Json(context, 200, new
            {
                transactionId = Guid.NewGuid().ToString(),
                output = new
                {
                    transactionShipments = new[]
                    {
                        new
                        {
                            masterTrackingNumber = masterNumber,
                            serviceType = service,
                            shipDatestamp = DateTime.Today.ToString("yyyy-MM-dd"),
                            pieceResponses = new[]
                            {
                                new
                                {
                                    masterTrackingNumber = masterNumber,
                                    trackingNumber = s.TrackingNumber,
                                    packageSequenceNumber = 1,
                                    packageDocuments = new[] { new { contentType = "LABEL", copiesToPrint = 1, docType = png ? "PNG" : "PDF", encodedLabel = Convert.ToBase64String(label) } }
                                }
                            },
                            completedShipmentDetail = new
                            {
                                completedPackageDetails = new[] { new { sequenceNumber = 1, trackingIds = new[] { new { trackingIdType = "FEDEX", trackingNumber = s.TrackingNumber } } } },
                                shipmentRating = new { shipmentRateDetails = new[] { new { rateType = "PAYOR_ACCOUNT_PACKAGE", totalNetCharge = charge, currency } } }
                            }
                        }
                    },
                    alerts = alerts.Count > 0 ? alerts : null
                }
            });
        }

        static void Cancel(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            string tracking = RestCommon.S(RestCommon.Parse(body), "trackingNumber");
            Shipment s = Store.Get(tracking);
            if (s == null || s.Carrier != "FEDEX")
            {
                Error(context, 404, "TRACKING.TRACKINGNUMBER.NOTFOUND", "Tracking number " + tracking + " cannot be found.");
                return;
            }
            if (s.Cancelled != null)
            {
                Error(context, 400, "SHIPMENT.ALREADY.CANCELLED", "Shipment " + tracking + " is already cancelled.");
                return;
            }
            if (s.PickedUp != null)
            {
                Error(context, 400, "SHIPMENT.ALREADY.TENDERED", "Shipment " + tracking + " was already picked up and cannot be cancelled.");
                return;
            }
            // DELETE_ALL_PACKAGES: the master and every child of it
            List<string> children;
            lock (masters) children = masters.Where(m => m.Value == tracking).Select(m => m.Key).ToList();
            foreach (string t in children.Prepend(tracking))
            {
                Shipment c = Store.Get(t);
                if (c != null) c.Cancelled = c.Cancelled ?? DateTime.Now;
            }
            RestCommon.Json(context, 200, new { transactionId = Guid.NewGuid().ToString(), output = new { cancelledShipment = true, cancelledHistory = true, successMessage = "Success" } });
        }

        static void Pickup(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken request = RestCommon.Parse(body);
            JToken address = RestCommon.At(request, "originDetail", "pickupLocation", "address");
            string zip = RestCommon.S(address, "postalCode");
            State state = RestCommon.StateOf(zip);
            if (state == null)
            {
                Error(context, 400, "PICKUP.POSTALCODE.INVALID", "Pickup postal code " + zip + " is invalid or not served.");
                return;
            }
            if (RestCommon.N(request, "packageCount") <= 0)
            {
                Error(context, 400, "PICKUP.PACKAGECOUNT.INVALID", "Package count must be greater than zero.");
                return;
            }
            string weightProblem = RestCommon.WeightProblem(RestCommon.N(request, "totalWeight", "value"), LimitKg * Math.Max(1, RestCommon.N(request, "packageCount")));
            if (weightProblem != null)
            {
                Error(context, 400, "PICKUP.WEIGHT.INVALID", weightProblem);
                return;
            }
            string ready = RestCommon.S(request, "originDetail", "readyDateTimestamp");
            if (ready == null || !DateTime.TryParse(ready.TrimEnd('Z'), RestCommon.Inv, System.Globalization.DateTimeStyles.None, out DateTime readyDate) || readyDate.Date < DateTime.Today)
            {
                Error(context, 400, "PICKUP.READYDATE.INVALID", "Ready date " + ready + " is invalid or in the past.");
                return;
            }
            string location = new string(state.City.ToUpperInvariant().Where(char.IsLetter).Take(3).ToArray()) + "A";
            RestCommon.Json(context, 200, new { transactionId = Guid.NewGuid().ToString(), output = new { pickupConfirmationCode = Store.NewTrackingNumber(""), location } });
        }

        static void Locations(HttpListenerContext context, string body)
        {
            if (!Authorized(context)) return;
            JToken address = RestCommon.At(RestCommon.Parse(body), "location", "address");
            string zip = RestCommon.S(address, "postalCode");
            State state = RestCommon.StateOf(zip);
            if (state == null)
            {
                Error(context, 400, "LOCATION.SEARCH.NOTFOUND", "No locations were found for postal code " + zip + ".");
                return;
            }
            var list = new List<object>();
            // Every served postal code gets the same two invented locations, with coordinates
            // offset from one fixed point and fixed weekday hours. FedEx instead searches its
            // actual locations near the given address.
            for (int i = 1; i <= 2; i++)
            {
                list.Add(new
                {
                    distance = new { units = "KM", value = 1.5m * i },
                    contactAndAddress = new
                    {
                        contact = new { companyName = "FedEx " + state.City + " " + i, phoneNumber = "800003339" + i },
                        address = new { streetLines = new[] { "Av. Principal " + (100 * i) }, city = state.City, stateOrProvinceCode = state.Code, postalCode = zip, countryCode = "MX", residential = false },
                        addressAncillaryDetail = new { displayName = "FedEx Ship Center " + state.City + " " + i }
                    },
                    locationId = state.Code + "A" + i,
                    storeHours = new[] { "MON", "TUE", "WED", "THU", "FRI" }.Select(d => new { dayOfWeek = d, operationalHoursType = "OPEN_BY_HOURS", operationalHours = new { begins = "09:00:00", ends = "19:00:00" } }).ToArray(),
                    geoPositionalCoordinates = new { latitude = 19.4m + i / 100m, longitude = -99.1m - i / 100m },
                    locationType = "FEDEX_EXPRESS_STATION",
                    locationCapabilities = new[] { new { carrierCode = "FDXE", serviceType = "PRIORITY_OVERNIGHT", transferOfPossessionType = "HOLD_AT_LOCATION", serviceCategory = "EXPRESS_PARCEL" } }
                });
            }
            RestCommon.Json(context, 200, new
            {
                transactionId = Guid.NewGuid().ToString(),
                output = new
                {
                    totalResults = list.Count,
                    resultsReturned = list.Count,
                    matchedAddress = new { city = state.City, stateOrProvinceCode = state.Code, postalCode = zip, countryCode = "MX", residential = false },
                    locationDetailList = list
                }
            });
        }

        static void CartaPorte(HttpListenerContext context, string body)
        {
            string path = RestCommon.Path(context);
            JToken request = RestCommon.Parse(body);
            JToken documents = RestCommon.At(request, "customerCartaPorteFDX");
            var list = documents is JArray array ? array.ToList() : documents != null ? new List<JToken> { documents } : new List<JToken>();
            bool bulk = path.EndsWith("/customersbulk");
            if (!bulk && !path.EndsWith("/customers"))
            {
                RestCommon.Json(context, 404, new { status = "404", message = "Recurso no encontrado", error = path });
                return;
            }
            var errors = new List<string>();
            if (list.Count == 0 || (bulk ? !(documents is JArray) : documents is JArray))
                errors.Add("El cuerpo de la solicitud no es válido.");
            foreach (JToken doc in list)
            {
                string guia = RestCommon.S(doc, "guia");
                Shipment s = Store.Get(guia);
                if (s == null || s.Carrier != "FEDEX")
                    errors.Add("La guía " + guia + " no existe.");
                foreach (JToken ubicacion in RestCommon.List(doc, "ubicaciones", "ubicacion"))
                {
                    string zip = RestCommon.S(ubicacion, "domicilio", "codigoPostal");
                    if (!RestCommon.Served(zip))
                        errors.Add("Código postal " + zip + " inválido en la guía " + guia + ".");
                }
                foreach (JToken mercancia in RestCommon.List(doc, "mercancias", "mercancia"))
                {
                    if (RestCommon.N(mercancia, "pesoEnKg") <= 0)
                        errors.Add("El peso de la mercancía de la guía " + guia + " debe ser mayor a cero.");
                }
            }
            if (errors.Count > 0)
            {
                RestCommon.Json(context, 400, new { status = "400", message = "Solicitud inválida", error = errors });
                return;
            }
            RestCommon.Json(context, 200, new { status = "200", message = "Carta porte registrada para " + list.Count + " guía(s).", error = (object)null });
        }
    }
}
