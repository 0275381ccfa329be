namespace DrariLix.Models.EnviaYa
{
    /// <summary>
    /// Reply of the EY broker's "shipments" call, read with Json.NET. amount stays null when the
    /// reply has none; label is the Base64 label, label_link a link to it.
    /// </summary>
    public class EYCrearEnvioResult
    {
        public string amount { get; set; }
        public string carrier_tracking_nr { get; set; }
        public string master_tracking_nr { get; set; }
        public string label { get; set; }
        public string label_link { get; set; }
        public string status_message { get; set; }
    }
}
