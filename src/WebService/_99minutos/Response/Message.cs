namespace DrariLix.WebService._99minutos.Response
{
    /// <summary>
    /// Item of the order reply; reason holds the counter used as tracking number.
    /// </summary>
    public class Message
    {
        public Reason reason { get; set; }
    }
}
