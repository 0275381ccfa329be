// Stands in for the Facturama .NET SDK (namespace Facturama; not served by NuGet). Only what
// src/WebService/WSFacturama.cs calls is here. Each call is a real HTTP request (JSON through
// Newtonsoft, Basic authentication with the user and password given) to the Facturama API:
// https://api.facturama.mx/ for production, https://apisandbox.facturama.mx/ for the sandbox,
// or to FacturamaApi.BaseUrlOverride when a caller has set it (for a local stand-in).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Facturama.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Facturama
{
    public class FacturamaApi
    {
        public const string ProductionUrl = "https://api.facturama.mx/";
        public const string SandboxUrl = "https://apisandbox.facturama.mx/";

        /// <summary>
        /// When set (not null or empty), every FacturamaApi created afterwards sends its requests
        /// to this base URL instead of the production or sandbox host.
        /// </summary>
        public static string BaseUrlOverride { get; set; }

        public CatalogService Catalogs { get; private set; }
        public ProductService Products { get; private set; }
        public ClientService Clients { get; private set; }
        public CfdiService Cfdis { get; private set; }
        public BranchOfficeService BranchOffices { get; private set; }

        public FacturamaApi(string user, string password, bool isDevelopment = true)
        {
            string baseUrl = !string.IsNullOrEmpty(BaseUrlOverride) ? BaseUrlOverride
                             : (isDevelopment ? SandboxUrl : ProductionUrl);
            var client = new FacturamaHttpClient(baseUrl, user, password);

            Catalogs = new CatalogService(client);
            Products = new ProductService(client);
            Clients = new ClientService(client);
            Cfdis = new CfdiService(client);
            BranchOffices = new BranchOfficeService(client);
        }
    }

    /// <summary>
    /// Error answered by the API: Message is the API's message and Model holds the validation
    /// details (field → messages) taken from its ModelState.
    /// </summary>
    public class FacturamaException : Exception
    {
        public ModelException Model { get; private set; }

        public FacturamaException(string message, ModelException model) : base(message)
        {
            Model = model;
        }
    }

    public class ModelException
    {
        public string Message { get; set; }
        public Dictionary<string, string[]> Details { get; set; }
    }

    /// <summary>
    /// The HTTP side shared by the services.
    /// </summary>
    public class FacturamaHttpClient
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly HttpClient http;

        public FacturamaHttpClient(string baseUrl, string user, string password)
        {
            http = new HttpClient { BaseAddress = new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/") };
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
            http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        public T Get<T>(string path)
        {
            return Send<T>(HttpMethod.Get, path, null);
        }

        public T Post<T>(string path, object body)
        {
            return Send<T>(HttpMethod.Post, path, body);
        }

        public T Put<T>(string path, object body)
        {
            return Send<T>(HttpMethod.Put, path, body);
        }

        public T Delete<T>(string path)
        {
            return Send<T>(HttpMethod.Delete, path, null);
        }

        private T Send<T>(HttpMethod method, string path, object body)
        {
            using (var request = new HttpRequestMessage(method, path.TrimStart('/')))
            {
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body, SerializerSettings),
                                                        Encoding.UTF8, "application/json");
                }

                using (HttpResponseMessage response = http.SendAsync(request).GetAwaiter().GetResult())
                {
                    string text = response.Content == null ? null : response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    if (!response.IsSuccessStatusCode)
                        throw CreateException(response, text);

                    if (string.IsNullOrWhiteSpace(text))
                        return default(T);

                    return JsonConvert.DeserializeObject<T>(text);
                }
            }
        }

        private static FacturamaException CreateException(HttpResponseMessage response, string text)
        {
            var model = new ModelException { Message = string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase) };

            try
            {
                JObject json = string.IsNullOrWhiteSpace(text) ? null : JObject.Parse(text);
                if (json != null)
                {
                    if (json["Message"] != null)
                        model.Message = (string)json["Message"];

                    var modelState = json["ModelState"] as JObject;
                    if (modelState != null)
                    {
                        model.Details = new Dictionary<string, string[]>();
                        foreach (JProperty property in modelState.Properties())
                        {
                            model.Details[property.Name] = property.Value is JArray array
                                ? array.ToObject<string[]>()
                                : new[] { property.Value.ToString() };
                        }
                    }
                }
            }
            catch (JsonException)
            {
                if (!string.IsNullOrWhiteSpace(text))
                    model.Message = text;
            }

            return new FacturamaException(model.Message, model);
        }
    }
}

// Namespaces that WSFacturama.cs imports without using anything from them.
namespace Facturama.FacturamaCatalogServices { }
namespace Facturama.FacturamaClientServices { }
namespace Facturama.FacturamaProductServices { }
namespace Facturama.Models.Request.Reports { }
