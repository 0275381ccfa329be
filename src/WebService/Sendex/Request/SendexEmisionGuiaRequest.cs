/*
 * Request objects for Sendex: creating a guide, labels, pickup and import manifests, coverage,
 * tracking and cancellation. Documentacion builds one guide from a single package of a shipment.
 * It fills the fixed options, the sender as origin, the recipient as destination, one detail with
 * dimensions, and an insurance service when a value is declared. The other classes are plain
 * holders that the caller fills.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Sendex.Request
{
    /// <summary>
    /// One guide describes exactly one package. The parameterless constructor leaves every member
    /// unset.
    /// </summary>
    public class Documentacion
    {
        public int Cuenta { get; set; }
        public Opciones Opciones { get; set; }
        public string Referencia1 { get; set; }
        public object Referencia2 { get; set; }
        public string Contiene { get; set; }
        public Origen Origen { get; set; }
        public Destino Destino { get; set; }
        public Detalle[] Detalle { get; set; }
        public List<ServicioAdicional> Servicios { get; set; }

        public Documentacion()
        {

        }

        /// <summary>
        /// index selects the package and also becomes Identificador as text. An index outside
        /// Packages throws.
        /// </summary>
        public Documentacion(Models.Shipment shipment, int index, string reference)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even number,
            // so 9.5 becomes 10 and 10.5 becomes 10. Weight is narrowed to float.
            var detalle = new Detalle
            {
                Identificador = index.ToString(),
                Contenido = shipment.Packages[index].Content,
                ValorDeclarado = (float)shipment.Packages[index].DeclaredValue.Amount,
                Dimensiones = new Dimensiones
                {
                    Largo = Convert.ToInt32(shipment.Packages[index].Length),
                    Alto = Convert.ToInt32(shipment.Packages[index].Height),
                    Ancho = Convert.ToInt32(shipment.Packages[index].Width),
                    Peso = (float)shipment.Packages[index].Weight
                }
            };
            // If any side is under 10, all three sides are set to 10, not only the short one. For
            // example, 30×20×5 becomes 10×10×10. The weight is then replaced by the volumetric
            // weight when that is larger.
            if (detalle.Dimensiones.Largo < 10 || detalle.Dimensiones.Alto < 10 || detalle.Dimensiones.Ancho < 10)
            {
                detalle.Dimensiones.Largo = 10;
                detalle.Dimensiones.Alto = 10;
                detalle.Dimensiones.Ancho = 10;
                if (shipment.Packages[index].VolumetricWeight > shipment.Packages[index].Weight)
                {
                    detalle.Dimensiones.Peso = (float)shipment.Packages[index].VolumetricWeight;
                }
            }

            // The account is always 0 and the content is always "ND". Referencia2 carries the
            // package's own reference.
            this.Cuenta = 0;
            this.Referencia1 = reference;
            this.Referencia2 = shipment.Packages[index].Reference;
            this.Contiene = "ND";

            // Fixed delivery, shipment and guide type codes. TipoCobro is left null.
            this.Opciones = new Opciones
            {
                TipoEntrega = "D",
                TipoEnvio = "P",
                TipoGuia = "3"
            };

            // ServiceId 10 maps to "4" and 13 maps to "3". Any other service leaves TipoServicio
            // null.
            if (shipment.Packages[index].Service.ServiceId == 10)
                this.Opciones.TipoServicio = "4";
            else if (shipment.Packages[index].Service.ServiceId == 13)
                this.Opciones.TipoServicio = "3";

            var origen = new Request.Origen();
            // The colonia comes from StreetLine2 and the street from StreetLine1. The exterior
            // number is always ".", and the interior number and reference are empty.
            origen.Remitente = shipment.Sender.ContactName;
            origen.Domicilio = new Request.Domicilio
            {
                Pais = shipment.Sender.Country,
                Estado = shipment.Sender.State,
                Ciudad = shipment.Sender.City,
                Colonia = shipment.Sender.StreetLine2,
                CodigoPostal = shipment.Sender.ZipCode,
                Calle = shipment.Sender.StreetLine1,
                NumeroExt = ".",
                NumeroInt = "",
                Referencia = "",
            };
            // The second phone entry carries the extension, not a second number.
            origen.Telefonos = new Telefono[]
            {
                new Telefono { NumeroTelefono = shipment.Sender.Phone1 },
                new Telefono { NumeroTelefono = shipment.Sender.Ext1 },
            };
            this.Origen = origen;



            var destino = new Request.Destino();
            // Company goes into Destinatario2 and the recipient's notes into the destination
            // reference.
            destino.Destinatario = shipment.Recipient.ContactName;
            destino.Destinatario2 = shipment.Recipient.Company;
            // The recipient email is a fixed value and is not taken from the shipment.
            destino.Email = "contacto@envios.example";
            destino.Referencia = shipment.Recipient.Notes;
            destino.Domicilio = new Request.Domicilio
            {
                Pais = shipment.Recipient.Country,
                Estado = shipment.Recipient.State,
                Ciudad = shipment.Recipient.City,
                Colonia = shipment.Recipient.StreetLine2,
                CodigoPostal = shipment.Recipient.ZipCode,
                Calle = shipment.Recipient.StreetLine1,
                NumeroExt = ".",
                NumeroInt = "",
                Referencia = "",
            };
            destino.Telefonos = new Telefono[]
            {
                new Telefono { NumeroTelefono = shipment.Recipient.Phone1 },
                new Telefono { NumeroTelefono = shipment.Recipient.Ext1 },
            };
            this.Destino = destino;

            // One-element array holding the single package's detail.
            this.Detalle = new Detalle[] { detalle };

            var servicios = new List<ServicioAdicional>();
            // Insurance (SEG) is requested only for a positive declared value. Its Valor keeps the
            // full decimal, while ValorDeclarado was narrowed to float.
            if (shipment.Packages[index].DeclaredValue.Amount > 0)
            {
                var seguro = new ServicioAdicional
                {
                    Servicio = "SEG",
                    Valor = shipment.Packages[index].DeclaredValue.Amount
                };
                servicios.Add(seguro);
            }
            this.Servicios = servicios;
        }
    }

    /// <summary>
    /// Codes as text. Only Documentacion's constructor sets them, and TipoCobro is never set there.
    /// </summary>
    public class Opciones
    {
        public string TipoEnvio { get; set; }
        public string TipoEntrega { get; set; }
        public string TipoServicio { get; set; }
        public string TipoCobro { get; set; }
        public string TipoGuia { get; set; }

    }

    /// <summary>
    /// Email and Referencia are left unset when built by Documentacion.
    /// </summary>
    public class Origen
    {
        public string Remitente { get; set; }
        public Domicilio Domicilio { get; set; }
        public Telefono[] Telefonos { get; set; }
        public string Email { get; set; }
        public string Referencia { get; set; }
    }

    public class Destino
    {
        public string Destinatario { get; set; }
        public string Destinatario2 { get; set; }
        public Domicilio Domicilio { get; set; }
        public Telefono[] Telefonos { get; set; }
        public string Email { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Referencia is typed object, although Documentacion assigns an empty string.
    /// </summary>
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
        public object Referencia { get; set; }
    }

    public class Telefono
    {
        public string NumeroTelefono { get; set; }
    }

    /// <summary>
    /// Identificador is the package index as text.
    /// </summary>
    public class Detalle
    {
        public string Identificador { get; set; }
        public string Contenido { get; set; }
        public float ValorDeclarado { get; set; }
        public Dimensiones Dimensiones { get; set; }
    }

    /// <summary>
    /// Sides are whole numbers and weight is a float.
    /// </summary>
    public class Dimensiones
    {
        public int Largo { get; set; }
        public int Alto { get; set; }
        public int Ancho { get; set; }
        public float Peso { get; set; }
    }

    /// <summary>
    /// TipoImpresion is a single byte code.
    /// </summary>
    public class Etiqueta
    {
        public string Guia { get; set; }
        public byte TipoImpresion { get; set; }
    }

    /// <summary>
    /// Lists guides for one pickup under one responsible person.
    /// </summary>
    public class ManifiestoRecoleccion
    {
        public List<string> Guias { get; set; }
        public string Responsable { get; set; }
    }

    /// <summary>
    /// Flight date and flight time are two separate DateTime values.
    /// </summary>
    public class ManifiestoImportacion
    {
        public string NumeroManifiesto { get; set; }
        public string GuiaAereaId { get; set; }
        public DateTime FVuelo { get; set; }
        public DateTime HVuelo { get; set; }
        public List<ManifiestoImportacionDetalle> ManifiestoImportacionDetalle { get; set; }

    }
    public class ManifiestoImportacionDetalle
    {
        public string GuiaId { get; set; }
        public string Referencia { get; set; }
    }

    /// <summary>
    /// Origin and destination postal codes for a coverage query.
    /// </summary>
    public class Cobertura
    {
        public string CPOrigen { get; set; }
        public string CPDestino { get; set; }

    }

    /// <summary>
    /// Identifies a guide directly, or through account and reference values.
    /// </summary>
    public class Rastreo
    {
        public string Guia { get; set; }
        public ReferenciaRastreo Referencia { get; set; }
    }

    public class ReferenciaRastreo
    {
        public int Cuenta { get; set; }
        public string Referencia1 { get; set; }
        public string Referenicia2 { get; set; }
    }

    /// <summary>
    /// Guide to cancel, plus a comment.
    /// </summary>
    public class Cancelacion
    {
        public string Guia { get; set; }
        public string Comentario { get; set; }
    }

    /// <summary>
    /// Valor is decimal, so amounts are not rounded to float.
    /// </summary>
    public class ServicioAdicional
    {
        public string Servicio { get; set; }
        public decimal Valor { get; set; }
    }
}
