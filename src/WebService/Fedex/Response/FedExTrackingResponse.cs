namespace DrariLix.WebService.Fedex.Response
{
    /// <summary>
    /// Only its ParameterList shape is used, by the error list of FedexLocationsResponse.
    /// </summary>
    public class FedExTrackingResponse
    {
        public class ParameterList
        {
            public string key { get; set; }
            public string value { get; set; }
        }
    }
}
