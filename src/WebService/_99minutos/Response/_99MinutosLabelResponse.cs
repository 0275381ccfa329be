/*
 * Two holders: a label response with a pdf string, and an error response with a message.
 */
namespace DrariLix.WebService._99minutos.Response
{
    public class _99MinutosLabelResponse
    {
        public string pdf { get; set; }
    }

    public class _99ErrorResponse
    {
        public string message { get; set; }
    }
}
