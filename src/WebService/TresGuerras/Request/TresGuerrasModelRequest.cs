/*
 * Builds the body of a TresGuerras quote request from a Shipment: origin and destination postal
 * codes, pickup and home-delivery flags, declared value, a reference, package measure lines, and
 * sender and recipient blocks. Every value is a string, and the nested ARemitente, ADestinatario
 * and Medida types hold the two parties and the measure lines. The parameterless constructor
 * leaves every field null, for filling by hand or by a deserializer. The Shipment constructor
 * fills every field and reads Sender, Recipient and Packages, including the first package's
 * Reference.
 */
using DrariLix.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService.TresGuerras.Request
{
    public class TresGuerrasModelRequest
    {
        public string cp_origen { get; set; }

        public string cp_destino { get; set; }

        public string bandera_recoleccion { get; set; }

        public string bandera_ead { get; set; }

        public string retencion_iva_cliente { get; set; }

        public string valor_declarado { get; set; }

        public string referencia { get; set; }

        public string observacion { get; set; }

        public List<Medida> medidas { get; set; }

        public ARemitente aRemitente { get; set; }

        public ADestinatario aDestinatario { get; set; }

        public string Access_Usr { get; set; }

        public string Access_Pass { get; set; }

        public TresGuerrasModelRequest() { }

        /// <summary>
        /// recoleccion is copied straight into bandera_recoleccion, so "S" is sent unless the
        /// caller passes another value.
        /// </summary>
        public TresGuerrasModelRequest(Shipment shipment, string recoleccion = "S")
        {
            // The access credentials travel inside the request body itself and are set from fixed
            // strings.
            this.Access_Usr = "TRESGUERRAS_ACCESS_USER";
            this.Access_Pass = "TRESGUERRAS_ACCESS_PASSWORD";
            this.cp_origen = shipment.Sender.ZipCode;
            this.cp_destino = shipment.Recipient.ZipCode;
            this.bandera_recoleccion = recoleccion;
            string contains = "OCURRE";
            // bandera_ead becomes "N" when the recipient's Company, StreetLine1 or StreetLine2
            // contains "OCURRE", and "S" otherwise; null fields are skipped and the match is
            // case-sensitive, so "OCURRE CENTRO" gives "N" but "ocurre centro" gives "S".
            this.bandera_ead = (shipment.Recipient.Company != null && shipment.Recipient.Company.Contains(contains)) || (shipment.Recipient.StreetLine1 != null && shipment.Recipient.StreetLine1.Contains(contains)) || (shipment.Recipient.StreetLine2 != null && shipment.Recipient.StreetLine2.Contains(contains))  ? "N" : "S" ;
            this.retencion_iva_cliente = "N";
            // Sums DeclaredValue.Amount over all packages and formats it with the current culture,
            // so the decimal separator follows the running thread's culture.
            this.valor_declarado = shipment.Packages.Sum(p => p.DeclaredValue.Amount).ToString();
            // Only the first package's Reference is sent; a null one becomes an empty string.
            this.referencia = shipment.Packages.FirstOrDefault().Reference != null ? shipment.Packages.FirstOrDefault().Reference : "";
            this.observacion = "";

            // Up to 20 packages give one Medida each with no_bultos "1"; more than 20 collapse
            // into a single Medida whose no_bultos is the count, so 25 boxes become one line of
            // 25.
            int maximumBoxesAllowed = 20;
            this.medidas = new List<Medida>();
            if (shipment.Packages.Count <= maximumBoxesAllowed)
            {
                for (int i = 0; i < shipment.Packages.Count; i++)
                {
                    // Height, width and length are each divided by 100 before formatting, while
                    // weight is sent unchanged; the fixed content and sat_ codes are the same on
                    // every line.
                    Medida medida = new Medida
                    {
                        no_bultos = "1",
                        contenido = "CAJA",
                        alto = string.Format("{0}", shipment.Packages.ElementAt(i).Height / 100),
                        ancho = string.Format("{0}", shipment.Packages.ElementAt(i).Width / 100),
                        largo = string.Format("{0}", shipment.Packages.ElementAt(i).Length / 100),
                        peso = string.Format("{0}", shipment.Packages.ElementAt(i).Weight),
                        sat_claseBulto = "X4G",
                        sat_producto = "20121445",
                        sat_material_peligroso = "",
                        sat_embalaje = "X4G"
                    };
                    this.medidas.Add(medida);
                }
            }
            else
            {
                // Each side and the weight take their own maximum across all packages, so this
                // line can describe a box that none of the packages has.
                Medida medida = new Medida
                {
                    no_bultos = shipment.Packages.Count.ToString(),
                    contenido = "CAJA",
                    alto = string.Format("{0}", shipment.Packages.Max(p => p.Height) / 100),
                    ancho = string.Format("{0}", shipment.Packages.Max(p => p.Width) / 100),
                    largo = string.Format("{0}", shipment.Packages.Max(p => p.Length) / 100),
                    peso = string.Format("{0}", shipment.Packages.Max(p => p.Weight)),
                    sat_claseBulto = "X4G",
                    sat_producto = "20121445",
                    sat_material_peligroso = "",
                    sat_embalaje = "X4G"
                };
                this.medidas.Add(medida);
            }
           

            // The name joins ContactName and Company with a space; a blank StreetLine1 or
            // StreetLine2 falls back to the zip code for direccion or colonia, and a blank phone
            // falls back to a fixed number. rfc and email are fixed for every request.
            this.aRemitente = new ARemitente
            {
                rfc = "AAA010101AAA",
                nombre = shipment.Sender.ContactName + " " + shipment.Sender.Company,
                direccion = string.IsNullOrWhiteSpace(shipment.Sender.StreetLine1) ? shipment.Sender.ZipCode : shipment.Sender.StreetLine1,
                codigoPostal = shipment.Sender.ZipCode,
                num_ext = " ",
                num_int = "",
                colonia = string.IsNullOrWhiteSpace(shipment.Sender.StreetLine2) ? shipment.Sender.ZipCode : shipment.Sender.StreetLine2,
                email = "envios@example.com",
                telefono = string.IsNullOrWhiteSpace(shipment.Sender.Phone1) ? "5550000000" : shipment.Sender.Phone1
            };
            // The recipient block uses the same fallbacks and fixed values as the sender block.
            this.aDestinatario = new ADestinatario
            {
                rfc = "AAA010101AAA",
                nombre = shipment.Recipient.ContactName + " " + shipment.Recipient.Company,
                direccion = string.IsNullOrWhiteSpace(shipment.Recipient.StreetLine1) ? shipment.Recipient.ZipCode : shipment.Recipient.StreetLine1,
                codigoPostal = shipment.Recipient.ZipCode,
                num_ext = " ",
                num_int = "",
                colonia = string.IsNullOrWhiteSpace(shipment.Recipient.StreetLine2) ? shipment.Recipient.ZipCode : shipment.Recipient.StreetLine2,
                email = "envios@example.com",
                telefono = string.IsNullOrWhiteSpace(shipment.Recipient.Phone1) ? "5550000000" : shipment.Recipient.Phone1
            };
        }

        /// <summary>
        /// Recipient party in the request; it has the same shape as ARemitente.
        /// </summary>
        public class ADestinatario
        {
            public string rfc { get; set; }
            public string nombre { get; set; }
            public string direccion { get; set; }
            public string codigoPostal { get; set; }
            public string num_ext { get; set; }
            public string num_int { get; set; }
            public string colonia { get; set; }
            public string email { get; set; }
            public string telefono { get; set; }
        }

        public class ARemitente
        {
            public string rfc { get; set; }
            public string nombre { get; set; }
            public string direccion { get; set; }
            public string codigoPostal { get; set; }
            public string num_ext { get; set; }
            public string num_int { get; set; }
            public string colonia { get; set; }
            public string email { get; set; }
            public string telefono { get; set; }
        }

        /// <summary>
        /// One entry of medidas: a count of boxes sharing these measures, plus a content label and
        /// the fixed sat_ codes.
        /// </summary>
        public class Medida
        {
            public string no_bultos { get; set; }
            public string contenido { get; set; }
            public string alto { get; set; }
            public string ancho { get; set; }
            public string largo { get; set; }
            public string peso { get; set; }
            public string sat_claseBulto { get; set; }
            public string sat_producto { get; set; }
            public string sat_material_peligroso { get; set; }
            public string sat_embalaje { get; set; }
        }


    }
}
