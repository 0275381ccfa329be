/*
 * Requests a Redpack pickup for an existing tracking number by sending one Guia to the Redpack
 * SOAP operation solicitudRecoleccionCF. The Guia is filled from the sender contact and from fixed
 * package, service and delivery values. The first returned Guia decides the OperationResult: a
 * non-blank referencia marks success and becomes the message, otherwise the first
 * resultadoConsumoWS description becomes the message.
 */
using System;
using System.Collections.Generic;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.RedpackWS;
using Guia = DrariLix.RedpackWS.Guia;

namespace DrariLix.WebService
{
    public class WSRedpackPickup
    {
        /// <summary>
        /// One SOAP client per WSRedpackPickup instance, reused across Pickup calls.
        /// </summary>
        private RedpackWSPortTypeClient redpackWS = new RedpackWSPortTypeClient();
        private CtrlShipment ctrlShipment = new CtrlShipment();

        /// <summary>
        /// pickupTime fills both the documentation and the status dates; IsSuccessful stays false
        /// unless a referencia comes back.
        /// </summary>
        public OperationResult Pickup(Contact sender, DateTime pickupTime, string trackingNumber)
        {
            OperationResult operationResult = new OperationResult();

            // Credenciales de Acceso
            string credenciales = "YOUR_REDPACK_CREDENTIALS";
            // Operation code sent with the credentials to solicitudRecoleccionCF.
            const int operacion = 750;

            //Datos del cliente
            Direccion remitente = new Direccion();
            remitente.calle = sender.StreetLine1; // calle
            remitente.numeroExterior = sender.StreetLine1; //numero exterior
            remitente.ciudad = sender.City; // ciudad
            // Convert.ToInt32 throws on a non-numeric zip code before any call is made; the
            // Specified flags make the serializer include the value-type fields.
            remitente.codigoPostal = Convert.ToInt32(sender.ZipCode); // codigo postal
            remitente.codigoPostalSpecified = true;
            remitente.colonia_Asentamiento = sender.StreetLine2; // colonia
            remitente.contacto = sender.ContactName; // nombre de contacto
            remitente.estado = sender.State; //estado
            remitente.nombre_Compania = sender.Company; //nombre de la compañia
            remitente.pais = sender.Country; // pais
            remitente.referenciaUbicacion = sender.Notes;
            remitente.telefonos = new Telefono[] { new Telefono { telefono = sender.Phone1 } };

            //Datos del envío
            Guia nuevaGuia = new Guia();            
            // Each value-type field is paired with its Specified flag set to true so it is
            // included in the request.
            nuevaGuia.flag = 0;
            nuevaGuia.flagSpecified = true;
            nuevaGuia.fechaDocumentacion = pickupTime;
            nuevaGuia.fechaDocumentacionSpecified = true;
            nuevaGuia.fechaSituacion = pickupTime;
            nuevaGuia.fechaSituacionSpecified = true;
            nuevaGuia.personaRecibio = remitente.contacto;
            nuevaGuia.moneda = "1";
            nuevaGuia.numeroDeGuia = trackingNumber;
            nuevaGuia.remitente = remitente;
            nuevaGuia.costoSeguro = 20;
            nuevaGuia.costoSeguroSpecified = true;
            nuevaGuia.valorDeclarado = 0;
            nuevaGuia.valorDeclaradoSpecified = true;            
            // Delivery, shipment and service types are fixed IdDesc values, each with a
            // one-element empty auxiliar array.
            nuevaGuia.tipoEntrega = new IdDesc { auxiliar = new string[] { "" }, descripcion = "DOMICILIO", equivalencia = "DOM", id = 2, idSpecified = true };
            nuevaGuia.tipoEnvio = new IdDesc { auxiliar = new string[] { "" }, descripcion = "PACKAGE", equivalencia = "PAQ", id = 1, idSpecified = true };
            nuevaGuia.tipoServicio = new IdDesc { auxiliar = new string[] { "" }, descripcion = "ECOEXPRESS", equivalencia = "", id = 2, idSpecified = true };
            
            // A single package with fixed weight and dimensions is sent whatever the sender's real
            // shipment contains.
            List<Paquete> lpaquetes = new List<Paquete>();
            //Paquete
            Paquete paquete = new Paquete { peso = 20, largo = 41, alto = 31, ancho = 1,
                pesoSpecified = true,
                largoSpecified = true,
                altoSpecified = true,
                anchoSpecified = true
            };
            lpaquetes.Add(paquete);

            nuevaGuia.paquetes = lpaquetes.ToArray();

            // The call is outside any try, so service or network exceptions propagate to the
            // caller.
            Guia[] guiaResultado = redpackWS.solicitudRecoleccionCF(credenciales, operacion, new Guia[] { nuevaGuia });

            // Success requires a non-null first result, a non-null first resultadoConsumoWS entry
            // and a non-blank referencia, which is returned in Message. With the same checks but a
            // blank referencia, the service's description is returned instead.
            if (guiaResultado != null && guiaResultado[0] != null && guiaResultado[0].resultadoConsumoWS[0] != null && !String.IsNullOrWhiteSpace(guiaResultado[0].referencia))
            {
                operationResult.IsSuccessful = true;
                operationResult.Message = guiaResultado[0].referencia;
            }
            else if (guiaResultado != null && guiaResultado[0] != null && guiaResultado[0].resultadoConsumoWS[0] != null)
            {
                operationResult.Message = guiaResultado[0].resultadoConsumoWS[0].descripcion;
            }
            return operationResult;
        }
    }
}
