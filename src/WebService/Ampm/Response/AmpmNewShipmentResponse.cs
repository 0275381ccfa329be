/*
 * Response holder with a single guia string and nothing else.
 */
namespace DrariLix.WebService.Ampm.Response
{
    public class AmpmNewShipmentResponse
    {
        public string guia { get; set; }
    }
}
