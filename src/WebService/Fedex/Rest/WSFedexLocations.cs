/*
 * Looks up carrier locations near an address through the FedEx REST location search. The public
 * method sets the process-wide TLS protocol, has GetLocationsRequest fill the search body, and has
 * GetLocationsResponse fetch an access token for the configured account and post the body with it.
 * The reply is reduced to a list of location details. Any exception or error reply yields an empty
 * list instead of an exception reaching the caller.
 */
using DrariLix.WebService.Fedex.Request;
using System;
using System.Collections.Generic;
using DrariLix.Utilities;
using DrariLix.WebService.Fedex.Response;

namespace DrariLix.WebService.Fedex.Rest
{
    public class WSFedexLocations
    {
        public List<FedexLocationsResponse.LocationDetailList> GetFedExLocations(string streeLine1, string streeLine2,
            string zipCode, string city, string state, string country, bool getOnlyWithHoldAtLocationService)
        {
            //Ensures the delivery HTTP POST works with TLS 1.2
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Starts empty so that an exception or an error reply returns an empty list instead of
            // null.
            var locations = new List<FedexLocationsResponse.LocationDetailList>();
            var request = GetLocationsRequest(streeLine1, streeLine2, zipCode, city, state, country, getOnlyWithHoldAtLocationService);
            try
            {
                var response = GetLocationsResponse(request);
                // The output is used only when the reply carries no errors and actually has an
                // output section.
                if (response.errors == null && response.output != null)
                {
                    locations = response.output.locationDetailList;
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console; execution continues and the empty list
                // is returned.
                Console.WriteLine(ex.Message);
            }

            return locations;
        }

        private FedexLocationsResponse GetLocationsResponse(FedexLocationsRequest request)
        {
            var account = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(Models.FedExInternalAccountType.FenbevelMexico597Rest);
            var wsFedex = new WSFedEx();
            // A new token is requested on every lookup; nothing in this class keeps it between
            // calls.
            var tokenResp = wsFedex.GetAccessTokenToken(account.Endpoint, account.ClientId, account.ClientSecret);
            var restService = new WSRest();
            // Posts to the locations path under the account endpoint, sending the token as a
            // Bearer credential and asking for Mexican Spanish content through the x-locale
            // header.
            var responseData = restService.POST<FedexLocationsResponse, FedexLocationsRequest, FedexLocationsResponse>(account.Endpoint, "location/v1/locations", request, true, "Bearer", tokenResp.access_token, true, new Dictionary<string, string>()
            {
                {"x-locale", "es_MX"}
            });
            // A null body becomes a fresh response object, so the caller's checks on errors and
            // output run against an object rather than null.
            return responseData.Value ?? new FedexLocationsResponse();
        }

        private FedexLocationsRequest GetLocationsRequest(string streeLine1, string streeLine2, string zipCode, string city, string state, string country, bool getOnlyWithHoldAtLocationService, bool usePhoneNumber = false)
        {
            var request = new FedexLocationsRequest();
            request.multipleMatchesAction = "RETURN_ALL";
            // The only caller leaves usePhoneNumber at its default of false, so searches from this
            // class always go by address.
            if (usePhoneNumber)
            {
                request.locationSearchCriterion = "PHONE_NUMBER";
                request.phoneNumber = "";
            }
            else
            {
                request.locationSearchCriterion = "ADDRESS";
            }
            request.location = new FedexLocationsRequest.Location();
            request.location.address = new FedexLocationsRequest.Address();
            // Both street lines are always sent, even when the second one is empty.
            request.location.address.streetLines = new List<string>(){streeLine1, streeLine2};
            request.location.address.city = city;
            // The state code is derived from the zip code, state and country together rather than
            // taken from the state argument alone.
            request.location.address.stateOrProvinceCode = GlobalUtility.GetCodigoEstado(zipCode, state, country);
            request.location.address.postalCode = zipCode;
            request.location.address.countryCode = GlobalUtility.GetCountryCodeByCountryName(country);
            request.sort = new FedexLocationsRequest.Sort();
            // Results come back nearest first, within the 300 km radius set below.
            request.sort.criteria = "DISTANCE";
            request.sort.order = "ASCENDING";
            request.locationsSummaryRequestControlParameters =
                new FedexLocationsRequest.LocationsSummaryRequestControlParameters();
            request.locationsSummaryRequestControlParameters.distance = new FedexLocationsRequest.Distance();
            request.locationsSummaryRequestControlParameters.distance.value = 300.0m;
            request.locationsSummaryRequestControlParameters.distance.units = "KM";

            if (getOnlyWithHoldAtLocationService)
            {
                // When filtering is requested, results are limited to express stations that offer
                // hold-at-location service.
                request.locationCapabilities = new List<FedexLocationsRequest.LocationCapability>()
                {
                    new FedexLocationsRequest.LocationCapability()
                    {
                        transferOfPossessionType = "HOLD_AT_LOCATION"
                    }
                };
                request.locationTypes = new List<string>()
                {
                    "FEDEX_EXPRESS_STATION"
                };
            }

            request.constraints = new FedexLocationsRequest.Constraints();
            // Asks for holiday information to be included with each returned location.
            request.constraints.locationContentOptions = new List<string>()
            {
                "HOLIDAYS"
            };
            return request;
        }
    }
}
