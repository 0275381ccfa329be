/*
 * Holds one line of a carrier's invoice for a tracking number next to the prices computed before
 * invoicing, so the billed and expected amounts can be compared. UtilidadBruta is derived on every
 * read from those figures, and the constructor creates empty nested objects so callers can fill
 * them in directly.
 */
using System;

namespace DrariLix.Models
{
    public class CarrierBill
    {
        public OperationResult OperationResult { get; set; }
        public string NumeroDeFactura { get; set; }
        public string NumeroDeGuiaFacturada { get; set; }
        public string ReferenciaFacturada { get; set; }
        public DateTime FechaDeEnvioFacturada { get; set; }
        public DateTime FechaDeEntregaFacturada { get; set; }
        public string ServicioFacturado { get; set; }
        public decimal PesoMaximoFacturado { get; set; }
        public decimal Largo { get; set; }
        public decimal Ancho { get; set; }
        public decimal Alto { get; set; }
        public decimal PesoFisico { get; set; }
        public string NombreDeContactoDelRemitenteFacturado { get; set; }
        public string NombreDeContactoDelDestinatarioFacturado { get; set; }
        public string DescripcionDeCargosFacturados { get; set; }
        public decimal MontoTotalRealmenteCobradoDeLaGuiaFacturada { get; set; }
        public Shipment RelatedShipment { get; set; }

        private decimal utilidadBruta;
        public decimal PrecioDeVentaRecalculadoAntesDeLaFactura { get; set; }
        public decimal PrecioDeVentaDocumentadoAntesDeLaFactura { get; set; }
        public decimal PrecioDeCompraCalculadoAntesDeLaFactura { get; set; }
        /// <summary>
        /// Computed on each read as PrecioDeVentaRecalculadoAntesDeLaFactura minus
        /// MontoTotalRealmenteCobradoDeLaGuiaFacturada, e.g. 500 − 320 gives 180; a negative result
        /// means the carrier billed more than the recalculated selling price.
        /// </summary>
        public decimal UtilidadBruta
        {
            get
            {
                return PrecioDeVentaRecalculadoAntesDeLaFactura - MontoTotalRealmenteCobradoDeLaGuiaFacturada;
            }
            set
            {
                utilidadBruta = value;
            }
        }

        /// <summary>
        /// Pre-creates RelatedShipment and OperationResult so their members can be assigned without
        /// a null check.
        /// </summary>
        public CarrierBill()
        {
            RelatedShipment = new Shipment();
            OperationResult = new OperationResult();
        }
    }
}
