/*
 * Schedules a FedEx pickup through the REST pickup endpoint and reports the outcome as an
 * OperationResult. SchedulePickup first maps the Pickup model into a FedExPickupRequest with
 * GetPickupRequest. GetPickupResponse then loads the FedEx account, fetches a bearer token, puts
 * the account number on the request and posts it. A reply with no errors and an output counts as
 * success; any other reply is turned into readable text by GetReplyErrors.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.Fedex.Request;
using DrariLix.WebService.Fedex.Response;
using System;
using System.Collections.Generic;
using System.Net;


namespace DrariLix.WebService.Fedex.Rest
{
    public class WSFedExPickup
    {
        public OperationResult SchedulePickup(Models.Pickup recoleccion)
        {
            // Sets the process-wide ServicePointManager protocol before the token and pickup calls
            // are made, so every later HTTPS request in the process uses TLS 1.2 too.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var result = new OperationResult();
            // Starts as failure, so a thrown exception leaves the result unsuccessful with no
            // message.
            result.IsSuccessful = false;

            // Built outside the try block, so an exception while mapping the Pickup (for example a
            // null Contact) reaches the caller.
            var request = GetPickupRequest(recoleccion);

            try
            {
                var reply = GetPickupResponse(request);

                if (reply.errors == null && reply.output != null)
                {
                    result.IsSuccessful = true;
                    // Joined with no separator: a location "ABC" and a code "12" give "ABC12".
                    result.Message = reply.output.location + reply.output.pickupConfirmationCode;
                }
                else
                {
                    // Only reached when errors is present or output is missing; with both null the
                    // message ends up as an empty string.
                    result.Message = GetReplyErrors(reply);
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to the console, and the unsuccessful result is
                // still returned.
                Console.WriteLine(ex.Message);
            }

            return result;
        }

        private FedExPickupResponse GetPickupResponse(FedExPickupRequest request)
        {
            FedexAccount cuenta = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);

            WSFedEx fedex = new WSFedEx();
            // A new access token is requested on every pickup, using the same account endpoint
            // that receives the POST.
            FedExAccessTokenResponse token = fedex.GetAccessTokenToken(cuenta.Endpoint, cuenta.ClientId, cuenta.ClientSecret);

            request.associatedAccountNumber = new FedExPickupRequest.AssociatedAccountNumber();
            request.associatedAccountNumber.value = cuenta.Accountnumber;

            WSRest ws = new WSRest();
            // A null Value is replaced by an empty response whose errors and output are both null,
            // so SchedulePickup takes the failure branch and gets an empty message.
            return ws.POST<FedExPickupResponse, FedExPickupRequest, FedExPickupResponse>(cuenta.Endpoint, "pickup/v1/pickups", request, true, "Bearer", token.access_token, true, new Dictionary<string, string> { { "x-locale", "es_MX" } }, false).Value ?? new FedExPickupResponse();
        }

        private FedExPickupRequest GetPickupRequest(Models.Pickup recoleccion)
        {
            FedExPickupRequest req = new FedExPickupRequest();

            req.originDetail = new FedExPickupRequest.OriginDetail();
            req.originDetail.pickupLocation = new FedExPickupRequest.PickupLocation();
            req.originDetail.pickupLocation.contact = new FedExPickupRequest.Contact();
            req.originDetail.pickupLocation.contact.personName = recoleccion.Contact.ContactName;
            req.originDetail.pickupLocation.contact.companyName = recoleccion.Contact.Company;
            req.originDetail.pickupLocation.contact.phoneNumber = recoleccion.Contact.Phone1;
            req.originDetail.pickupLocation.contact.phoneExtension = recoleccion.Contact.Ext1;

            req.originDetail.pickupLocation.address = new FedExPickupRequest.Address();
            // Both street lines are always sent, even when the second one is empty or null.
            req.originDetail.pickupLocation.address.streetLines = new List<string> { recoleccion.Contact.StreetLine1, recoleccion.Contact.StreetLine2 };
            req.originDetail.pickupLocation.address.city = recoleccion.Contact.City;
            // The state code is resolved from the contact's zip code, state and country.
            req.originDetail.pickupLocation.address.stateOrProvinceCode = GlobalUtility.GetCodigoEstado(recoleccion.Contact.ZipCode, recoleccion.Contact.State, recoleccion.Contact.Country);
            req.originDetail.pickupLocation.address.postalCode = recoleccion.Contact.ZipCode;
            // The country code always comes from the fixed name, not from the contact's own
            // country.
            req.originDetail.pickupLocation.address.countryCode = GlobalUtility.GetCountryCodeByCountryName("MÉXICO (MX)");

            req.originDetail.packageLocation = "FRONT";

            req.countryRelationships = "DOMESTIC";

            DateTime date = recoleccion.PickupDate;
            // Takes the calendar day of PickupDate and the hour, minute and second of StartTime. A
            // start of 09:30:00 gives "yyyy-MM-ddT09:30:00Z".
            req.originDetail.readyDateTimestamp = new DateTime(date.Year, date.Month, date.Day, recoleccion.StartTime.Hour, recoleccion.StartTime.Minute, recoleccion.StartTime.Second).ToString("yyyy-MM-ddTHH:mm:ssZ");
            // Only the clock part of EndTime is sent; the date is used only to build the DateTime.
            req.originDetail.customerCloseTime = new DateTime(date.Year, date.Month, date.Day, recoleccion.EndTime.Hour, recoleccion.EndTime.Minute, recoleccion.EndTime.Second).ToString("HH:mm:ss");

            req.packageCount = recoleccion.NumberOfPackages;

            req.totalWeight = new FedExPickupRequest.TotalWeight();
            req.totalWeight.value = Convert.ToDecimal(recoleccion.TotalWeight);
            req.totalWeight.units = "KG"; //Fijo según la documentación de la API

            req.carrierCode = "FDXE";
            req.remarks = recoleccion.Notes;

            return req;
        }

        /// <summary>
        /// Builds one three-line block per error, numbered from 0. With two errors it yields
        /// "Notification no. 0" and "Notification no. 1", each followed by its code and message.
        /// </summary>
        private string GetReplyErrors(FedExPickupResponse reply)
        {
            string errorMsg = "";
            // If reply or errors is null, the lifted comparison is false, the loop never runs, and
            // "" is returned.
            for (int i = 0; i < reply?.errors?.Count; i++)
            {
                FedExPickupResponse.Error alert = reply.errors[i];
                errorMsg += string.Format("Notification no. {0}\n", i);
                errorMsg += string.Format("Code: {0}\n", alert.code);
                errorMsg += string.Format("Message: {0}\n", alert.message);
            }
            return errorMsg;
        }
    }
}
