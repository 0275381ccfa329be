namespace DrariLix.WebService.Fedex.Response
{
    /// <summary>
    /// Same shape for success and error bodies.
    /// </summary>
    public class FedExCartaPorteResponse
    {
        /// <summary>
        /// Text whose value must contain "200" for the call to count as successful.
        /// </summary>
        public string status { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Kept as object because its shape is not fixed; it is only printed.
        /// </summary>
        public object error { get; set; }
    }
}
