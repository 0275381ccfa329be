namespace DrariLix.WebService.Fedex.Request
{
    /*******************************
     * 
     *Clase generica para la carta porte individual
     * (Se usa la clase de FedExCartaPorte)
     * 
     * Los campos de la que viene de FedExCartaPorte son las que necesitamos
     * para generar una carta porte (CFDI COMPLEMENTO)
     * 
     * *****************************/
    public class FedExCartaPorteIndividual : FedExCartaPorte
    {
        /// <summary>
        /// One tracking number per request, given as a single object.
        /// </summary>
        public string comment { get; set; }
        public CustomerCartaPorteFDX customerCartaPorteFDX { get; set; }
    }
}
