using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*******************************
     * 
     *Clase generica para la carta porte multiple
     * (Se usa la clase de FedExCartaPorte)
     * 
     * Los campos de la que viene de FedExCartaPorte son las que necesitamos
     * para generar una carta porte (CFDI COMPLEMENTO)
     * 
     * Contiene una lista de guias.
     * 
     * *****************************/
    public class FedExCartaPorteMultiple : FedExCartaPorte
    {
        public string comment { get; set; }
        /// <summary>
        /// Same shape as the single form, but a list, so several tracking numbers go in one
        /// request; an empty list sends no waybill.
        /// </summary>
        public List<CustomerCartaPorteFDX> customerCartaPorteFDX { get; set; }
    }
}
