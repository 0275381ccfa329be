/*
 * Sends one POST request to a web service and maps its JSON reply to a result type. GetPostResult
 * appends a path to the configured base URL according to the action. It serializes the request
 * with DataContractJsonSerializer and reads the reply with Newtonsoft.Json, so the request type
 * must suit the first serializer and the result type the second.
 */
using System;
using System.Web;
using System.Net.Http;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace DrariLix.WebService
{
    public class WSEnviaYa
    {
        private const string CONTENT_TYPE = "application/json";

        /// <summary>
        /// T needs a parameterless constructor because a fresh instance is returned when nothing
        /// replaces it, and its runtime type selects the failure branch.
        /// </summary>
        public async Task<T> GetPostResult<T, S>(string action, S requestObjectToSerialize) where T : new()
        {
            T result = new T();

            string baseUrl = Properties.Settings.Default.EnviaYa_Url;
           
            // An action other than the three listed adds no path, so the request goes to the bare
            // base URL.
            switch (action)
            {
                case "track":
                    baseUrl += "trackings";
                    break;
                case "rate":
                    baseUrl += "rates";
                    break;
                case "create_shipment":
                    baseUrl += "shipments";
                    break;
            }

            Uri requestUri = new Uri(baseUrl);
            
            using var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(CONTENT_TYPE));
            httpClient.DefaultRequestHeaders.Host = requestUri.Host;

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(S));

            MemoryStream ms = new MemoryStream();
            serializer.WriteObject(ms, requestObjectToSerialize);

            // Rewinding is required: after WriteObject the stream sits at its end, and ReadToEnd
            // would return an empty body.
            ms.Position = 0;
            HttpContent content = new StringContent(new StreamReader(ms).ReadToEnd(), System.Text.Encoding.UTF8, CONTENT_TYPE);

            //In this case we will use the HttpClient class to perform a POST request, sending the HttpContent instance.
            using HttpResponseMessage response = await httpClient.PostAsync(requestUri, content);
            
            // On failure, only the tracking result type gets status details. Every other type
            // raises an HttpRequestException.
            if (response.IsSuccessStatusCode)
            {
                //The response message we will be a JSON that we must deserialize.
                //We can use the Newtonsoft.JSON library.
                string resultStr = response.Content.ReadAsStringAsync().Result;

                result = JsonConvert.DeserializeObject<T>(resultStr);
            }
            else if (result.GetType() == typeof(Models.EnviaYa.EYRastreoResult))
            {
                Models.EnviaYa.EYRastreoResult errorResult = new Models.EnviaYa.EYRastreoResult();
                errorResult.status = response.StatusCode.ToString();
                errorResult.status_message = response.ReasonPhrase;

                result = JsonConvert.DeserializeObject<T>(errorResult.ToString());
            }
            else
            {
                response.EnsureSuccessStatusCode();
            }

            return result;
        }
    }
}
