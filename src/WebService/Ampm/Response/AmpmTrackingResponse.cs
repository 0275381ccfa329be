/*
 * Holds a tracking result: flags, insured value, origin and destination address fields, and status
 * with the last movement. It also carries a movimientos history, package dimensiones, delivery
 * details in entrega and a remesa string list. Timestamps are nullable DateTime, so an absent date
 * stays null instead of becoming DateTime.MinValue. The constructor pre-creates the lists and
 * nested objects, so readers can loop over movimientos or read dimensiones.peso without null
 * checks, as long as nothing assigns null afterwards. Dimensiones here is a separate class from
 * the one in the Request namespace, so code importing both namespaces must qualify the name.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Ampm.Response
{
    public class AmpmTrackingResponse
    {
        public bool isAsegurado { get; set; }
        public double valorAsegurado { get; set; }
        public string codigoIATAOrigen { get; set; }
        public string codigoIATADestino { get; set; }
        public string tipoServicio { get; set; }
        public DateTime? fCaptura { get; set; }
        public string estatus { get; set; }
        public string ultimoMovimiento { get; set; }
        public string oficinaUltimoMovimiento { get; set; }
        public DateTime? fUltimoMovimiento { get; set; }
        public bool isCancelada { get; set; }
        /// <summary>
        /// Typed as object, so it can hold any value, including null; consumers must cast or
        /// inspect it before use.
        /// </summary>
        public Object guiaMadreId { get; set; }
        public object cliente { get; set; }
        public object razonSocial { get; set; }
        public int cantidad { get; set; }
        public int tipoEnvioId { get; set; }
        public string guia { get; set; }
        public int tipoEstadoRastreoId { get; set; }
        public string tipoEstadoRastreo { get; set; }
        public bool isValida { get; set; }
        public string tipoGuia { get; set; }
        public string tipoEntrega { get; set; }
        public string tipoEnvio { get; set; }
        public DateTime? fDocumentacion { get; set; }
        public string referencia1 { get; set; }
        public string referencia2 { get; set; }
        public string remitente { get; set; }
        public string paisOrigen { get; set; }
        public string estadoOrigen { get; set; }
        public string ciudadOrigen { get; set; }
        public string coloniaOrigen { get; set; }
        public string cpOrigen { get; set; }
        public string calleOrigen { get; set; }
        public string numeroExtOrigen { get; set; }
        public string numeroIntOrigen { get; set; }
        public string destinatario { get; set; }
        public string destinatario2 { get; set; }
        public string paisDestino { get; set; }
        public string estadoDestino { get; set; }
        public string ciudadDestino { get; set; }
        public string coloniaDestino { get; set; }
        public string cpDestino { get; set; }
        public string calleDestino { get; set; }
        public string numeroExtDestino { get; set; }
        public string numeroIntDestino { get; set; }
        /// <summary>
        /// fEntrega and recibio exist both here and inside entrega; they are separate properties,
        /// and this class does not keep them in sync.
        /// </summary>
        public DateTime? fEntrega { get; set; }
        public string recibio { get; set; }
        public List<Movimiento> movimientos { get; set; }
        public string zona { get; set; }
        public Dimensiones dimensiones { get; set; }
        public Entrega entrega { get; set; }
        public List<string> remesa { get; set; }
        public string guiaConvenioId { get; set; }
        public string convenio { get; set; }

        /// <summary>
        /// Only the four reference members are created; strings, nullable dates and object fields
        /// stay null.
        /// </summary>
        public AmpmTrackingResponse()
        {
            movimientos = new List<Movimiento>();
            dimensiones = new Dimensiones();
            entrega = new Entrega();
            remesa = new List<string>();
        }
    }

    /// <summary>
    /// Adds volumen and pesoRedondeo to the fields of the request-side class; sizes are ints and
    /// weights are doubles.
    /// </summary>
    public class Dimensiones
    {
        public int largo { get; set; }
        public int alto { get; set; }
        public int ancho { get; set; }
        public double peso { get; set; }
        public double volumen { get; set; }
        public double pesoRedondeo { get; set; }
    }

    public class Entrega
    {
        public DateTime? fEntrega { get; set; }
        public string recibio { get; set; }
        public string tipoIdentificacion { get; set; }
        public string folioIdentificacion { get; set; }
        /// <summary>
        /// Stored as a double, so an unset coordinate reads as 0 rather than as missing.
        /// </summary>
        public double latitud { get; set; }
        public double longitud { get; set; }
        public string firma { get; set; }
        public object foto { get; set; }
        /// <summary>
        /// No constructor creates this list, so it stays null unless assigned.
        /// </summary>
        public List<object> adicionales { get; set; }
    }

    /// <summary>
    /// One history entry; fMovimiento is nullable and movimientoId is kept as a string.
    /// </summary>
    public class Movimiento
    {
        public DateTime? fMovimiento { get; set; }
        public string movimientoId { get; set; }
        public string codigo { get; set; }
        public string movimiento { get; set; }
        public string oficina { get; set; }
    }
}
