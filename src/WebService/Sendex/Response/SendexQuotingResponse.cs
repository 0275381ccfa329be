/*
 * Describes a Sendex quote: its zone and service, package count, weight and volume, and the
 * charges from freight through discount, withholding and tax to a total. The total comes with a
 * currency name and a committed delivery date. Dimensiones holds one package's three sides,
 * weight, volume and a rounded weight, and nothing in this file links it to the quote.
 */
using System;

namespace DrariLix.WebService.Sendex.Response
{
    public class SendexQuotingResponse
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
        /// Non-nullable, so a reply that lacks this date deserializes to DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime fCompromisoEntrega { get; set; }
    }

    public class Dimensiones
    {
        public int largo { get; set; }
        public int alto { get; set; }
        public int ancho { get; set; }
        public double peso { get; set; }
        public double volumen { get; set; }
        public double pesoRedondeo { get; set; }
    }
}
