/*
 * Builds the object graph for a new-shipment request. The root holds account, reference and
 * contents text, plus nested Opciones, sender Origen, receiver Destino, Detalle items and a
 * servicios list. Each constructor creates its nested objects and empty lists, so callers can
 * assign deep fields such as Origen.Domicilio.Ciudad or add to Telefonos right away without null
 * checks. Origen and Destino share the Domicilio and Telefono types. AmpmQuotingRequest reuses
 * Opciones, Origen, Destino and Detalle from this namespace.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Ampm.Request
{
    public class AmpmNewShipmentRequest
    {
        public string Cuenta { get; set; }
        public Opciones Opciones { get; set; }
        public string Referencia1 { get; set; }
        public string Referencia2 { get; set; }
        public string Contiene { get; set; }
        public Origen Origen { get; set; }
        public Destino Destino { get; set; }
        public List<Detalle> Detalle { get; set; }
        public List<Servicio> servicios { get; set; }

        /// <summary>
        /// Only the nested objects and collections are created here; every string property stays
        /// null until set.
        /// </summary>
        public AmpmNewShipmentRequest()
        {
            Opciones = new Opciones();
            Origen = new Origen();
            Destino = new Destino();
            Detalle = new List<Detalle>();
            servicios = new List<Servicio>();
        }
    }
    public class Destino
    {
        public string Destinatario { get; set; }
        public string Destinatario2 { get; set; }
        public Domicilio Domicilio { get; set; }
        public List<Telefono> Telefonos { get; set; }
        public string Email { get; set; }
        public string Referencia { get; set; }

        /// <summary>
        /// Follows the same pattern as Origen: Domicilio and Telefonos start non-null, so phone
        /// entries can be added directly.
        /// </summary>
        public Destino()
        {
            Domicilio = new Domicilio();
            Telefonos = new List<Telefono>();
        }
    }
    public class Detalle
    {
        public string Identificador { get; set; }
        public string Contenido { get; set; }
        public double ValorDeclarado { get; set; }
        public Dimensiones Dimensiones { get; set; }

        public Detalle()
        {
            Dimensiones = new Dimensiones();
        }
    }
    /// <summary>
    /// Sizes are whole numbers while Peso accepts fractions, so a length such as 10.5 has to be
    /// converted to an int by the caller before it can be assigned.
    /// </summary>
    public class Dimensiones
    {
        public int Largo { get; set; }
        public int Alto { get; set; }
        public int Ancho { get; set; }
        public double Peso { get; set; }
    }
    public class Domicilio
    {
        public string Pais { get; set; }
        public string Estado { get; set; }
        public string Ciudad { get; set; }
        public string Colonia { get; set; }
        public string CodigoPostal { get; set; }
        public string Calle { get; set; }
        public string NumeroInt { get; set; }
        public string NumeroExt { get; set; }
    }
    public class Opciones
    {
        public string TipoEnvio { get; set; }
        public string TipoEntrega { get; set; }
        public string TipoServicio { get; set; }
        public string TipoCobro { get; set; }
    }
    public class Origen
    {
        public string Remitente { get; set; }
        public Domicilio Domicilio { get; set; }
        public List<Telefono> Telefonos { get; set; }
        public string Email { get; set; }
        public string Referencia { get; set; }

        public Origen()
        {
            Domicilio = new Domicilio();
            Telefonos = new List<Telefono>();
        }
    }
    /// <summary>
    /// One extra-service entry: a servicio name paired with an integer valor.
    /// </summary>
    public class Servicio
    {
        public string servicio { get; set; }
        public int valor { get; set; }
    }
    public class Telefono
    {
        public string numeroTelefono { get; set; }
    }
}
