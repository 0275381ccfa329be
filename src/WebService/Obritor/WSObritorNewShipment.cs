using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.ObritorWS;
using DrariLix.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    /// <summary>
    /// Documents a shipment with the Obritor SOAP service (wsLogin, wsGeneraGuia, wsEtiquetaGuia,
    /// wsLogOut), stores the guide number and its label, and recovers the pegote (sticker label) of
    /// an existing guide.
    /// </summary>
    public class WSObritorNewShipment
    {
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private string labelOutputFormat = "PDF TAMAÑO CARTA";

        /// <summary>
        /// Crea la guía de Obritor del envío (una guía para todos los paquetes) y su etiqueta
        /// </summary>
        /// <param name="shipment">Contains the sender, recipient and packages</param>
        /// <param name="reference">Reference sent with the guide</param>
        /// <param name="showLabel">Flag that let's to open the label</param>
        /// <returns name="label">Label with the format and bytes</returns>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label label = new Label();
            if (shipment.Packages.Count == 0)
            {
                label.Message = "El envío debe contener por lo menos un paquete.";
                return label;
            }

            wsObritorSoapClient cliente = null;
            WS_LogonResponse sesion = null;

            try
            {
                cliente = new wsObritorSoapClient();
                sesion = cliente.wsLogin(_ConstSistema.STRING_OBRITOR_LOGIN, _ConstSistema.STRING_OBRITOR_PWD);
                if (sesion == null || string.IsNullOrWhiteSpace(sesion.ID_Sesion))
                {
                    label.Message = sesion != null ? sesion.result : "No se pudo iniciar sesión en Obritor.";
                    return label;
                }

                // Package detail: one "cantidad,peso,largo,ancho,alto" entry per package, separated by "|"
                string detallePaquete = string.Join("|", shipment.Packages.Select(p => $"1,{p.Weight},{p.Length},{p.Width},{p.Height}"));

                WS_GuiasResponse guia = cliente.wsGeneraGuia(
                    _ConstSistema.INT_OBRITOR_ENTREGA_DOMICILIO,
                    sesion.K_Usuario,
                    shipment.Sender.ContactName,
                    $"{shipment.Sender.StreetLine1} {shipment.Sender.StreetLine2}".Trim(),
                    shipment.Sender.ZipCode,
                    shipment.Sender.Phone1,
                    0, // Destinatario no registrado como cliente de Obritor
                    shipment.Recipient.ContactName,
                    Convert.ToInt32(shipment.Recipient.ZipCode),
                    $"{shipment.Recipient.StreetLine1} {shipment.Recipient.StreetLine2}".Trim(),
                    shipment.Recipient.Phone1,
                    detallePaquete,
                    reference,
                    sesion.ID_Sesion);

                if (guia == null || string.IsNullOrWhiteSpace(guia.K_Guia))
                {
                    label.Message = guia != null ? guia.result : "Obritor no generó la guía.";
                    return label;
                }

                string trackingNumber = guia.K_Guia.Trim();

                WS_EtiquetaResponse etiqueta = cliente.wsEtiquetaGuia(sesion.K_Oficina, trackingNumber, sesion.ID_Sesion);
                if (etiqueta == null || etiqueta.Etiqueta == null || etiqueta.Etiqueta.Length == 0)
                {
                    label.Message = $"{(etiqueta != null ? etiqueta.result : "Obritor no devolvió la etiqueta.")} {trackingNumber}";
                    return label;
                }

                // All the packages travel under the same guide
                foreach (Package package in shipment.Packages)
                    package.TrackingNumber = trackingNumber;

                label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(trackingNumber, etiqueta.Etiqueta, true, shipment.ShipmentId, labelOutputFormat);
                label.IsMainMergedFile = true;
                shipment.Packages.First().Label = label;

                //Guardando en BD
                if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_OBRITOR) || !ctrlLabel.InsertEtiquetasDeLaGuia(new List<Package>() { shipment.Packages.First() }))
                {
                    label.IsSuccessful = false;
                    label.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    return label;
                }

                if (showLabel)
                    utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_OBRITOR);

                label.IsSuccessful = true;
            }
            catch (Exception e)
            {
                label.IsSuccessful = false;
                label.Message = e.Message;
            }
            finally
            {
                CerrarSesion(cliente, sesion);
            }

            return label;
        }

        /// <summary>
        /// Recupera el pegote (etiqueta) de una guía de Obritor ya generada
        /// </summary>
        /// <param name="trackingNumber">Número de guía de Obritor</param>
        /// <returns name="label">Label with the file name and bytes of the pegote</returns>
        public Label RecoverLabel(string trackingNumber)
        {
            Label label = new Label();
            wsObritorSoapClient cliente = null;
            WS_LogonResponse sesion = null;

            try
            {
                cliente = new wsObritorSoapClient();
                sesion = cliente.wsLogin(_ConstSistema.STRING_OBRITOR_LOGIN, _ConstSistema.STRING_OBRITOR_PWD);
                if (sesion == null || string.IsNullOrWhiteSpace(sesion.ID_Sesion))
                {
                    label.Message = sesion != null ? sesion.result : "No se pudo iniciar sesión en Obritor.";
                    return label;
                }

                WS_PegoteResponse pegote = cliente.wsGetPegote(sesion.K_Oficina.ToString(), trackingNumber.Trim(), string.Empty, sesion.ID_Sesion);
                if (pegote == null || pegote.Pegote == null || pegote.Pegote.Length == 0)
                {
                    label.Message = pegote != null ? pegote.result : "Obritor no devolvió el pegote de la guía.";
                    return label;
                }

                label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(trackingNumber.Trim(), pegote.Pegote, true, 0, labelOutputFormat);
            }
            catch (Exception e)
            {
                label.IsSuccessful = false;
                label.Message = e.Message;
            }
            finally
            {
                CerrarSesion(cliente, sesion);
            }

            return label;
        }

        /// <summary>
        /// Cierra la sesión de Obritor (si se abrió) y el canal del cliente
        /// </summary>
        private void CerrarSesion(wsObritorSoapClient cliente, WS_LogonResponse sesion)
        {
            if (cliente == null)
                return;

            try
            {
                if (sesion != null && !string.IsNullOrWhiteSpace(sesion.ID_Sesion))
                    cliente.wsLogOut(sesion.ID_Sesion);
                cliente.Close();
            }
            catch (Exception)
            {
                cliente.Abort();
            }
        }
    }
}
