/*
 * Holds Sendex delivery details: a nullable delivery time, who received the shipment and their ID,
 * coordinates, a signature, and untyped photo and extra data.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Sendex.Response
{
    public class Entrega
    {
        public DateTime? fEntrega { get; set; }
        public string recibio { get; set; }
        public string tipoIdentificacion { get; set; }
        public string folioIdentificacion { get; set; }
        public double latitud { get; set; }
        public double longitud { get; set; }
        public string firma { get; set; }
        public object foto { get; set; }
        public List<object> adicionales { get; set; }
    }
}
