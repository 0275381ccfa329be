using DrariLix.Models;
using DrariLix.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace DrariLix.WebService
{
    /// <summary>
    /// OAuth token and API key of the Estafeta REST APIs. The scope names the API whose keys are
    /// used: "label" (ESTAFETA_ACTION_CREATE_LABEL) or "pickup" (ESTAFETA_ACTION_SCHEDULE_PICKUP).
    /// </summary>
    public class WSEstafetaToken
    {
        /// <summary>
        /// API key of the scope; it is also the OAuth client id and goes in the "apikey" header.
        /// </summary>
        public string GetEstafetaApiKey(string scope)
        {
            if (scope == _ConstSistema.ESTAFETA_ACTION_SCHEDULE_PICKUP)
                return _ConstSistema.PROD_PICKUP_API_KEY;

            return _ConstSistema.PROD_CREATELABEL_API_KEY;
        }

        private string GetEstafetaSecretKey(string scope)
        {
            if (scope == _ConstSistema.ESTAFETA_ACTION_SCHEDULE_PICKUP)
                return _ConstSistema.PROD_PICKUP_SECRET_KEY;

            return _ConstSistema.PROD_CREATELABEL_SECRET_KEY;
        }

        /// <summary>
        /// Requests a client-credentials token for the scope's keys (form-encoded POST to
        /// PROD_URL_TOKEN + PROD_API_PATH) and returns access_token; a failed call returns an empty
        /// string, so the label request fails with the carrier's authorization error.
        /// </summary>
        public string GetEstafetaToken(string scope)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                using var httpClient = new HttpClient();
                var content = new FormUrlEncodedContent(new Dictionary<string, string>()
                {
                    { "client_id", GetEstafetaApiKey(scope) },
                    { "client_secret", GetEstafetaSecretKey(scope) },
                    { "grant_type", "client_credentials" },
                    { "scope", "execute" }
                });

                using var response = httpClient.PostAsync(new Uri(Settings.Default.EstafetaToken_Url), content).Result;
                string responseString = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    return (string)JObject.Parse(responseString)["access_token"] ?? string.Empty;
                }

                Console.WriteLine(responseString);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return string.Empty;
        }
    }
}
