/*
 * Objects that a Sendex tracking reply is read into. One object holds a guide's state, insurance,
 * origin and destination address fields, delivery data and a list of movements. Dates are
 * nullable, so a date missing from the reply stays null instead of defaulting to
 * DateTime.MinValue. The constructor creates the movements list and the dimensions and delivery
 * objects, so they are non-null on a fresh instance.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Sendex.Response
{
    public class SendexTrackingResponse
    {
        /// <summary>
        /// The insured, cancelled and valid flags default to false when the reply omits them.
        /// </summary>
        public bool isAsegurado { get; set; }
        public double valorAsegurado { get; set; }
        public string codigoIATAOrigen { get; set; }
        public string codigoIATADestino { get; set; }
        public string tipoServicio { get; set; }
        /// <summary>
        /// Nullable: it remains null unless the reply supplies a date.
        /// </summary>
        public DateTime? fCaptura { get; set; }
        public string estatus { get; set; }
        public string ultimoMovimiento { get; set; }
        public string oficinaUltimoMovimiento { get; set; }
        public DateTime? fUltimoMovimiento { get; set; }
        public bool isCancelada { get; set; }
        /// <summary>
        /// Untyped, so any value the service sends is kept as is.
        /// </summary>
        public object guiaMadreId { get; set; }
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
        public DateTime? fEntrega { get; set; }
        public string recibio { get; set; }
        /// <summary>
        /// Starts empty from the constructor. It holds one entry per tracking movement.
        /// </summary>
        public List<Movimiento> movimientos { get; set; }
        public string zona { get; set; }
        public Dimensiones dimensiones { get; set; }
        public Entrega entrega { get; set; }
        public List<string> remesa { get; set; }
        public string guiaConvenioId { get; set; }
        public string convenio { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public SendexTrackingResponse()
        {
            // Pre-created so callers can read these members without null checks on a fresh
            // instance.
            movimientos = new List<Movimiento>();
            entrega = new Entrega();
            dimensiones = new Dimensiones();
        }
    }

    /// <summary>
    /// One tracking movement. Its date is nullable, and its id and code are text.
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
