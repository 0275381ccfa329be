/*
 * Holds the three form fields of an OAuth 2.0 client-credentials token request.
 */
namespace DrariLix.WebService.Fedex.Request
{
    public class FedExAccessTokenRequest
    {
        public string grant_type { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
    }
}
