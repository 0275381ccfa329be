namespace DrariLix.WebService.Fedex.Response
{
    public class FedExAccessTokenResponse
    {
        /// <summary>
        /// Sent as the Bearer parameter of every REST call.
        /// </summary>
        public string access_token { get; set; }
    }
}
