/*
 * Receives a TresGuerras quote result: charge lines for freight, pickup, home delivery, handling,
 * insurance and other fees, then their subtotal, tax, tax withheld from the client and total. It
 * also carries an error code and description, weight, a tracking number, transit days and a
 * branch, plus fields about a saved order and its label strings.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.TresGuerras.Response
{
    public class TresGuerrasQuotingResponse
    {
        public decimal flete { get; set; }
        public decimal recoleccion { get; set; }
        public decimal entrega_ad { get; set; }
        public decimal maniobras_ocurre { get; set; }
        public decimal seguro { get; set; }
        public decimal cpac { get; set; }
        public decimal otros { get; set; }
        public decimal t_importe { get; set; }
        public decimal iva { get; set; }
        public decimal iva_r_cliente { get; set; }
        public decimal total { get; set; }
        public string error { get; set; }
        public string descripcion_error { get; set; }
        public decimal t_peso { get; set; }
        public string numero_rastreo { get; set; }
        /// <summary>
        /// Nullable so that a reply without transit days stays distinct from a reply of zero days.
        /// </summary>
        public int? dias_transito { get; set; }
        public string dias_entrega_ead { get; set; }
        public string sucursal_entrega { get; set; }
        public object guardar { get; set; }
        public object status_guardar { get; set; }
        public List<string> etiqueta { get; set; }
        public object orden_digital { get; set; }
        public string pretalon { get; set; }
        public string tarifa_unica { get; set; }
        public string message_guardar { get; set; }
        public string orden { get; set; }
    }
}
