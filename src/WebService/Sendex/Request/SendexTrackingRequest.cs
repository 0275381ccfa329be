/*
 * Request body that identifies one Sendex guide for tracking.
 */
namespace DrariLix.WebService.Sendex.Request
{
    public class SendexTrackingRequest
    {
        public string Guia { get; set; }
    }
}
