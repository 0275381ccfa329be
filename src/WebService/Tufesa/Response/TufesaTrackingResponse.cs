/*
 * Models a Tufesa tracking reply: a shipment header with origin, destination, parties, folio and
 * amount, then a list of Historial movements, one Entrega delivery record and a list of Incidencia
 * events. Dates and times arrive as separate strings, coordinates as strings, and signatures and
 * images as base64 text. Each object carries its own msgnum and msgtxt.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Tufesa.Response
{
    /// <summary>
    /// One tracking movement, with its location and its date and time strings.
    /// </summary>
    public class Historial
    {
        public string code { get; set; }
        public string movimiento { get; set; }
        public string ubicacion { get; set; }
        public string fechamov { get; set; }
        public string horamov { get; set; }
        public int msgnum { get; set; }
        public string msgtxt { get; set; }
        public string mov { get; set; }
    }

    /// <summary>
    /// Shares its name with the Sendex Entrega but sits in another namespace, so code that imports
    /// both must qualify it.
    /// </summary>
    public class Entrega
    {
        public string recibe { get; set; }
        public string lat { get; set; }
        public string lng { get; set; }
        public string identificacion { get; set; }
        public string firmab64 { get; set; }
        public string fechamov { get; set; }
        public string horamov { get; set; }
        public int msgnum { get; set; }
        public string msgtxt { get; set; }
        public string obsent { get; set; }
    }

    /// <summary>
    /// A reported event on the shipment, with its branch, office, type, coordinates, notes and a
    /// base64 image.
    /// </summary>
    public class Incidencia
    {
        public string idinc { get; set; }
        public string sucursal { get; set; }
        public string oficina { get; set; }
        public string Tipo { get; set; }
        public string lat { get; set; }
        public string lng { get; set; }
        public string Observacion { get; set; }
        public string imgb64 { get; set; }
        public string fechamov { get; set; }
        public string horamov { get; set; }
        public int msgnum { get; set; }
        public string msgtxt { get; set; }
    }

    public class TufesaTrackingResponse
    {
        public string code { get; set; }
        public string origen { get; set; }
        public string destino { get; set; }
        public string fecha { get; set; }
        public string hora { get; set; }
        public string cant { get; set; }
        public string remitente { get; set; }
        public string destinatario { get; set; }
        public string Rastreo { get; set; }
        public string folio { get; set; }
        public string envio { get; set; }
        public string tipo { get; set; }
        public string importe { get; set; }
        public List<Historial> historial { get; set; }
        public Entrega entrega { get; set; }
        public List<Incidencia> incidencias { get; set; }
        public int msgnum { get; set; }
        public string msgtxt { get; set; }
        public int dispEntDm { get; set; }
        public string rastreoExt { get; set; }

        /// <summary>
        /// Starts with empty lists and an empty Entrega so callers can add to them or read them
        /// without null checks, unless a deserializer or a caller later replaces them with null.
        /// </summary>
        public TufesaTrackingResponse()
        {
            this.historial = new List<Historial>();
            this.entrega = new Entrega();
            this.incidencias = new List<Incidencia>();
        }
    }
}
