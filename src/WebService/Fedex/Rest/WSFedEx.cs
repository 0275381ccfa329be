using DrariLix.WebService.Fedex.Request;
using DrariLix.WebService.Fedex.Response;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace DrariLix.WebService.Fedex.Rest
{
    /// <summary>
    /// OAuth token of the FedEx REST API; the REST clients ask for a new token on every call.
    /// </summary>
    public class WSFedEx
    {
        /// <summary>
        /// Posts the client credentials form to {endpoint}oauth/token. A failed call returns an
        /// empty response (access_token null), so the following request fails with the carrier's
        /// authorization error instead of a null reference.
        /// </summary>
        public FedExAccessTokenResponse GetAccessTokenToken(string endpoint, string clientId, string clientSecret)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            FedExAccessTokenRequest request = new FedExAccessTokenRequest()
            {
                grant_type = "client_credentials",
                client_id = clientId,
                client_secret = clientSecret
            };

            try
            {
                using var httpClient = new HttpClient();
                var content = new FormUrlEncodedContent(new Dictionary<string, string>()
                {
                    { "grant_type", request.grant_type },
                    { "client_id", request.client_id },
                    { "client_secret", request.client_secret }
                });

                using var response = httpClient.PostAsync(new Uri(endpoint + "oauth/token"), content).Result;
                if (response.IsSuccessStatusCode)
                {
                    var token = JsonConvert.DeserializeObject<FedExAccessTokenResponse>(response.Content.ReadAsStringAsync().Result);
                    if (token != null)
                        return token;
                }
                else
                {
                    Console.WriteLine(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return new FedExAccessTokenResponse();
        }
    }
}
