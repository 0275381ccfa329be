/*
 * Plain holder for a Guia string and an integer TipoImpresion, with no logic.
 */
namespace DrariLix.WebService.Ampm.Request
{
    public class AmpmGetLabelRequest
    {
        public string Guia { get; set; }
        public int TipoImpresion { get; set; }
    }
}
