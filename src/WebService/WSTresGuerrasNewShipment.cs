/*
 * Creates a shipment through the carrier's REST API and turns the reply into package labels.
 * NewShipment posts a request built from the shipment in mode "N" to the ApiGuia action. It writes
 * the single returned tracking number, and a label decoded from the first Base64 label entry, onto
 * every package. It then saves the package data and labels through CtrlShipment and CtrlLabel and
 * can show the first label. The caller gets that first package label, a failure label holding the
 * service's error description, or null.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.TresGuerras.Request;
using DrariLix.WebService.TresGuerras.Response;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.WebService
{
    public class WSTresGuerrasNewShipment
    {
        #region Attributes

        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        /// <summary>
        /// Format name handed to ObtenerEtiquetaDelEnvio for every package label.
        /// </summary>
        private string labelOutputFormat = "PDF TAMAÑO CARTA";

        #endregion

        /// <summary>
        /// Returns null when the call fails and no body was parsed, because neither result branch
        /// below runs in that case.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label lblResult = null;
            List<Label> AuxLabels = new List<Label>();
            bool isSuccessful = false;

            TresGuerrasModelRequest requestData = new TresGuerrasModelRequest(shipment, "N");
            WSRest restBuilder = new WSRest();

            // Uses Basic authentication, where the token is the Base64 of the ASCII bytes of
            // "user:password". Key reports whether the call succeeded and Value holds the parsed
            // body.
            var response = restBuilder.POST<TresGuerrasQuotingResponse, TresGuerrasModelRequest, TresGuerrasQuotingResponse>
                (
                    Properties.Settings.Default.TresGuerras_Url,
                        "?action=ApiGuia",
                        requestData,
                        isBasicAuthentication: true,
                        authenticationScheme: "Basic",
                        accessTokenParameter: System.Convert.ToBase64String
                        (
                            System.Text.Encoding.ASCII.GetBytes("<TRESGUERRAS_USER>:<TRESGUERRAS_PASSWORD>")
                        )
                );

            if (response.Key.IsSuccessful)
            {
                // A parsed body with an empty error field counts as success. A non-empty error
                // falls through to the failure label below.
                if (response.Value != null && string.IsNullOrEmpty(response.Value.error))
                {
                    // All packages share one tracking number and one label, because the reply has
                    // a single numero_rastreo and only the first etiqueta entry is decoded. With
                    // two packages, AuxLabels ends up with two labels for the same tracking
                    // number.
                    for (int i = 0; i < shipment.Packages.Count; i++)
                    {
                        shipment.Packages.ElementAt(i).TrackingNumber = response.Value.numero_rastreo;
                        shipment.Packages.ElementAt(i).Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio
                        (
                            response.Value.numero_rastreo,
                            System.Convert.FromBase64String(response.Value.etiqueta.FirstOrDefault()),
                            true,
                            shipment.ShipmentId,
                            labelOutputFormat
                        );

                        AuxLabels.Add(shipment.Packages.ElementAt(i).Label);
                    }
                    isSuccessful = true;
                }
            }

            // Covers both a failed call that still parsed a body and a body that carries an error.
            // The message is taken from descripcion_error, not from error.
            if (!isSuccessful && response.Value != null)
            {
                lblResult = new Label();
                lblResult.IsSuccessful = false;
                lblResult.Message = response.Value.descripcion_error;
            }

            if (isSuccessful && AuxLabels.Count > 0)
            {
                // No merged file is built here. The first package's own label is flagged as the
                // main merged file and put back on the first package before saving.
                lblResult = AuxLabels.First();
                lblResult.IsMainMergedFile = true;
                shipment.Packages.First().Label = lblResult;

                // The label insert runs only when the package update returns true. Either way, the
                // result below is marked successful.
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages,_ConstSistema.ID_PROVEEDOR_TRESGUERRAS))
                {
                    ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages);
                }

                if ((lblResult != null) && showLabel)
                {
                    utilShipmentLabel.MostrarEtiqueta(lblResult.FileName, lblResult.FileBytes,_ConstSistema.ID_PROVEEDOR_TRESGUERRAS);
                }

                lblResult.IsSuccessful = true;
            }

            return lblResult;
        }
    }
}
