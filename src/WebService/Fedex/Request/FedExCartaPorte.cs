/*
 * Defines the nested types of a carta porte payload: a guide number (guia) tied to a list of
 * locations and a list of goods. The outer class has no properties of its own.
 * FedExCartaPorteIndividual and FedExCartaPorteMultiple inherit it, so they can name
 * CustomerCartaPorteFDX without qualifying it. The individual model holds one instance and the
 * multiple model holds a list.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*******************************
     * 
     *Clase generica para la carta porte, se inherita a los dos modelos
     * multiple e individual.
     * 
     * Aqui vienen todos los campos posibles.
     * 
     * Se llena tanto un objeto u otro objeto.
     * 
     * *****************************/
    public class FedExCartaPorte
    {
        /// <summary>
        /// Sender side of a location; the departure date and time is plain text, so its format is
        /// whatever the caller supplies.
        /// </summary>
        public class Origen
        {
            public string idOrigen { get; set; }
            public string rfcRemitente { get; set; }
            public string nombreRemitente { get; set; }
            public string numRegIdTrib { get; set; }
            public string residenciaFiscal { get; set; }
            public string fechaHoraSalida { get; set; }
        }

        /// <summary>
        /// Every part of the address, postal code included, is a string, so leading zeros are kept
        /// as written.
        /// </summary>
        public class Domicilio
        {
            public string calle { get; set; }
            public string numeroExterior { get; set; }
            public string numeroInterior { get; set; }
            public string colonia { get; set; }
            public string municipio { get; set; }
            public string estado { get; set; }
            public string pais { get; set; }
            public string codigoPostal { get; set; }
        }

        /// <summary>
        /// Mirrors Origen field by field except for the recipient's RFC and name; the identifier
        /// keeps the name idOrigen.
        /// </summary>
        public class Destino
        {
            public string idOrigen { get; set; }
            public string rfcDestinatario { get; set; }
            public string nombreDestinatario { get; set; }
            public string numRegIdTrib { get; set; }
            public string residenciaFiscal { get; set; }
            public string fechaHoraSalida { get; set; }
        }

        public class Ubicacion
        {
            public Origen origen { get; set; }
            public Domicilio domicilio { get; set; }
            public Destino destino { get; set; }
        }

        /// <summary>
        /// Wraps the list in an object, so the locations serialize one level down, under ubicacion.
        /// </summary>
        public class Ubicaciones
        {
            public List<Ubicacion> ubicacion { get; set; }
        }

        /// <summary>
        /// Quantity, weight in kilograms and value are strings, so this type applies no number
        /// formatting or rounding.
        /// </summary>
        public class Mercancia
        {
            public string bienesTransp { get; set; }
            public string descripcion { get; set; }
            public string cantidad { get; set; }
            public string claveUnidad { get; set; }
            public string unidad { get; set; }
            public string dimensiones { get; set; }
            public string materialPeligroso { get; set; }
            public string cveMaterialPeligroso { get; set; }
            public string embalaje { get; set; }
            public string descripEmbalaje { get; set; }
            public string pesoEnKg { get; set; }
            public string valorMercancia { get; set; }
            public string moneda { get; set; }
            public string fraccionArancelaria { get; set; }
            public string uuidComercioExt { get; set; }
        }

        public class Mercancias
        {
            /// <summary>
            /// The total is its own string and is not derived from the mercancia list, so the
            /// caller has to set it to match.
            /// </summary>
            public string numTotalMercancias { get; set; }
            public List<Mercancia> mercancia { get; set; }
        }

        public class CustomerCartaPorteFDX
        {
            public string guia { get; set; }
            public Ubicaciones ubicaciones { get; set; }
            public Mercancias mercancias { get; set; }
        }


    }
}
