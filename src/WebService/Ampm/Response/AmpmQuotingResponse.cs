/*
 * Holds a quote result. Its cost breakdown (flete, combustible, servicio, descuento, subTotal,
 * retencion, iVA, total) is stored as doubles, alongside a moneda string and delivery-commitment
 * data. Nothing here computes total from the parts; each value is whatever was assigned.
 */
using System;

namespace DrariLix.WebService.Ampm.Response
{
    public class AmpmQuotingResponse
    {
        public string tipoGuia { get; set; }
        public string zona { get; set; }
        public int tipoServicioId { get; set; }
        public string tipoServicio { get; set; }
        public int paquetes { get; set; }
        public double peso { get; set; }
        public double volumen { get; set; }
        public double flete { get; set; }
        public double combustible { get; set; }
        public double servicio { get; set; }
        public double descuento { get; set; }
        public double subTotal { get; set; }
        public double retencion { get; set; }
        public double iVA { get; set; }
        public double total { get; set; }
        public string moneda { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime fCompromisoEntrega { get; set; }
        public int diasCompromiso { get; set; }
        public int horasComprimiso { get; set; }
        public string hMaximaCompromiso { get; set; }
    }
}
