/*
 * Holds a quote request built from the shipment types in this namespace. Cuenta is an int here but
 * a string in AmpmNewShipmentRequest, and the constructor pre-creates the nested objects and the
 * Detalle list.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Ampm.Request
{
    public class AmpmQuotingRequest
    {
        public int Cuenta { get; set; }
        public Opciones Opciones { get; set; }
        public Origen Origen { get; set; }
        public Destino Destino { get; set; }
        public List<Detalle> Detalle { get; set; }

        public AmpmQuotingRequest()
        {
            Opciones = new Opciones();
            Origen = new Origen();
            Destino = new Destino();
            Detalle = new List<Detalle>();
        }
    }
}
