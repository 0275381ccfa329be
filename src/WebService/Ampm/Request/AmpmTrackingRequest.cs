/*
 * A Guia string plus a Referencia typed as object, accepting any value.
 */
namespace DrariLix.WebService.Ampm.Request
{
    public class AmpmTrackingRequest
    {
        public string Guia { get; set; }
        public object Referencia { get; set; }
    }
}
