/*
 * Groups the credentials and endpoint for a carrier web-service account, with a separate client id
 * and secret pair for tracking calls.
 */
namespace DrariLix.Models
{
    public class FedexAccount
    {
        public string Key { get; set; }
        public string Password { get; set; }
        public string Accountnumber { get; set; }
        public string Meternumber { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string ClientIdForTracking { get; set; }
        public string ClientSecretForTracking { get; set; }
        public string Endpoint { get; set; }
    }
}
