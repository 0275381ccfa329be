using DrariLix.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DrariLix.WebService
{
    /// <summary>
    /// Generic JSON REST helper; both calls return the outcome and the deserialized body as a pair
    /// instead of throwing.
    /// </summary>
    public class WSRest
    {
        private const string CONTENT_TYPE = "application/json";

        /// <summary>
        /// Consume un servicio web REST en modalidad GET, devuelve un kvp con el resultado de la operación y el objeto en caso de que la operación haya sido correcta junto con el contenido de la respuesta como objeto
        /// </summary>
        /// <typeparam name="T">Tipo de respuesta que se espera del servicio</typeparam>
        /// <param name="baseUrl">Url del servicio</param>
        /// <param name="action">Acción del servicio</param>
        /// <param name="parameters">Parámetros necesarios para utilizar el servicio</param>
        /// <param name="useAuthorization">Indica si se requiere autorizar la conexión con el servicio</param>
        /// <param name="authorizationScheme">Esquema de autorización</param>
        /// <param name="authorizationParameter">Parámetros de la autorización</param>        
        /// <returns>Operación y Objeto</returns>        
        public KeyValuePair<OperationResult, T> GET<T>(string baseUrl, string action, Dictionary<string, string> parameters, bool useAuthorization, string authorizationScheme, string authorizationParameter) where T : new()
        {
            T objResult = new T();
            OperationResult operationResult = new OperationResult();

            try
            {
                // Parameter keys and values are appended as given, with no URL encoding, so values
                // containing '&', '=' or spaces change the query.
                string url = baseUrl + action;

                int cnt = 0;
                foreach (KeyValuePair<string, string> kvp in parameters)
                {
                    // The first pair gets '?' and the rest '&', e.g. {a=1, b=2} gives
                    // "action?a=1&b=2"; an empty dictionary adds nothing.
                    if (cnt == 0)
                    {
                        url = url + "?" + kvp.Key + "=" + kvp.Value;
                    }
                    else
                    {
                        url = url + "&" + kvp.Key + "=" + kvp.Value;
                    }
                    cnt++;
                }                

                var uri = new Uri(url);
                using var httpClient = new HttpClient();
                if (useAuthorization)
                {
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(authorizationScheme, authorizationParameter);
                }
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(CONTENT_TYPE));
                httpClient.DefaultRequestHeaders.Host = uri.Host;

                // Blocking on .Result makes this a synchronous call; any network fault ends in the
                // catch below.
                using var response = httpClient.GetAsync(uri).Result;

                operationResult.IsSuccessful = response.IsSuccessStatusCode;
                // The numeric HTTP status is kept in Id, e.g. 404; in the catch, Id holds the
                // exception HResult instead.
                operationResult.Id = Convert.ToInt64(response.StatusCode);
                operationResult.Message = response.ReasonPhrase;

                if (response.IsSuccessStatusCode)
                {
                    var responseString = response.Content.ReadAsStringAsync().Result;
                    // The tracking response arrives with its JSON array quoted as an escaped
                    // string, so quotes are unescaped and the wrapping brackets stripped before
                    // deserializing.
                    if (objResult.GetType() == typeof(Sendex.Response.SendexTrackingResponse))
                    {
                        responseString = responseString.Replace("\\\"", "\"").Replace("\"[", "").Replace("}]\"", "}");
                    }
                    // On a non-success status objResult stays the new T() created above, never
                    // null.
                    objResult = JsonConvert.DeserializeObject<T>(responseString);
                }
            }
            catch (Exception ex)
            {
                operationResult.IsSuccessful = false;
                operationResult.Id = ex.HResult;
                operationResult.Message = ex.Message;
            }
            // Callers must check Key.IsSuccessful; Value is a default instance whenever the call
            // failed.
            return new KeyValuePair<OperationResult, T>(operationResult, objResult);
        }

        /// <summary>
        /// Consume un servicio web REST en modalidad POST, devuelve un kvp con el resultado de la operación y el objeto en caso de que la operación haya sido correcta junto con el contenido de la respuesta como objeto
        /// </summary>
        /// <typeparam name="T">Tipo de respuesta que se espera del servicio</typeparam>
        /// <param name="baseUrl">Url del servicio</param>
        /// <param name="action">Acción del servicio</param>
        /// <param name="requestObjectToSerialize">Objeto que se envía al servicio</param>
        /// <param name="isBasicAuthentication">Indica si se requiere autorizar la conexión con el servicio</param>
        /// <param name="authenticationScheme">Esquema de autorización</param>
        /// <param name="accessTokenParameter">Parámetros de la autorización</param>
        /// <returns>Operación y Objeto</returns>
        public KeyValuePair<OperationResult, T> POST<T, S, E>(string baseUrl, string action, S requestObjectToSerialize, bool isBasicAuthentication = false, string authenticationScheme = "", string accessTokenParameter = "", bool show_message = true, Dictionary<string, string> customHeaders = null, bool putMethod = false)
            where T : new()
            where E : new()
        {
            // T is the success body and E the error body; S is serialized with
            // DataContractJsonSerializer while responses are read with Json.NET, so both attribute
            // sets matter.
            T objResult = new T();
            E objResultError = new E();
            OperationResult operationResult = new OperationResult();
            HttpResponseMessage response = null;
            try
            {
                var uri = new Uri(baseUrl + action);
                using var httpClient = new HttpClient();
                // 250 seconds, well above HttpClient's 100-second default.
                httpClient.Timeout = new TimeSpan(0, 0, 250);
                if (isBasicAuthentication)
                {
                    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(authenticationScheme, accessTokenParameter);
                }
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(CONTENT_TYPE));
                httpClient.DefaultRequestHeaders.Host = uri.Host;                      

                #region SERIALIZAR OBJETO A STRING

                if (customHeaders != null)
                {
                    foreach (KeyValuePair<string, string> kvp in customHeaders)
                    {
                        // DefaultRequestHeaders.Add throws on a duplicate or invalid header name,
                        // which lands in the catch as a failed result.
                        httpClient.DefaultRequestHeaders.Add(kvp.Key, kvp.Value);
                    }
                }

                System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(S));                
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                serializer.WriteObject(stream, requestObjectToSerialize);
                stream.Position = 0;
                var stringBody = new System.IO.StreamReader(stream).ReadToEnd();

                #endregion

                var stringContent = new StringContent(stringBody, System.Text.Encoding.UTF8, CONTENT_TYPE);

                // The same body goes out as PUT when putMethod is true, otherwise POST.
                if (putMethod)
                {
                    response = httpClient.PutAsync(uri, stringContent).Result;
                }
                else
                {
                    response = httpClient.PostAsync(uri, stringContent).Result;
                }

                operationResult.IsSuccessful = response.IsSuccessStatusCode;
                operationResult.Id = Convert.ToInt64(response.StatusCode);
                operationResult.Message = response.ReasonPhrase;

                if (operationResult.IsSuccessful)
                {
                    if (show_message)
                    {
                        objResult = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        // With show_message false the raw bytes go into
                        // operationResult.Object and objResult stays empty.
                        operationResult.Object = response.Content.ReadAsByteArrayAsync().Result;
                    }
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                {
                    operationResult.IsSuccessful = false;
                    operationResult.Message = "Service Unavailable";
                }
                else if (response.Content != null)
                {
                    var responseString = "";
                    //Código para descomprimir gzip
                    if (response.Content.Headers.ContentEncoding.Contains("gzip"))
                    {
                        using (var contentStream = new System.IO.MemoryStream(response.Content.ReadAsByteArrayAsync().Result))
                        using (var resultStream = new System.IO.MemoryStream())
                        {
                            using (var reader = new System.IO.Compression.GZipStream(contentStream, System.IO.Compression.CompressionMode.Decompress))
                            {
                                reader.CopyTo(resultStream);
                            }
                            responseString = System.Text.Encoding.UTF8.GetString(resultStream.ToArray());
                        }
                    }
                    else
                    {
                        responseString = response.Content.ReadAsStringAsync().Result;
                    }
                    try { objResultError = JsonConvert.DeserializeObject<E>(responseString); } catch (JsonException) { }
                    // The parsed error body is returned in Object, so callers cast it to E.
                    operationResult.Object = objResultError;
                }
            }
            catch (Exception ex)
            {
                operationResult.IsSuccessful = false;
                operationResult.Id = ex.HResult;
                operationResult.Message = ex.Message;
            }
            finally
            {
                response?.Dispose();
            }
            return new KeyValuePair<OperationResult, T>(operationResult, objResult);
        }
    }
}
