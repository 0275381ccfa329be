using DrariLix.Models;
using DrariLix.Properties;
using DrariLix.WebService.Sendex.Request;
using DrariLix.WebService.Sendex.Response;
using System;
using System.Collections.Generic;
using System.Net;

namespace DrariLix.WebService
{
    /// <summary>
    /// Cancels a Sendex guide on the Sendex web service (request Cancelacion{Guia, Comentario}).
    /// </summary>
    public class WSSendexCancelShipment
    {
        /// <summary>
        /// IsSuccessful is the HTTP outcome; on failure Message carries the carrier's error texts
        /// (msgNo/msg list) or the transport message.
        /// </summary>
        public OperationResult CancelShipment(string trackingNumber)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            OperationResult result = new OperationResult();
            Cancelacion request = new Cancelacion()
            {
                Guia = trackingNumber,
                Comentario = "CANCELACION SOLICITADA POR EL CLIENTE"
            };

            WSRest rest = new WSRest();
            var cancelResult = rest.POST<object, Cancelacion, List<SendexErrorResponse>>(Settings.Default.Sendex_Url, "Documentacion/Cancelar", request, true, "Basic", WSSendExQuoting.GetBasicAuthorization(), true, null, false);

            result.IsSuccessful = cancelResult.Key.IsSuccessful;
            result.Id = cancelResult.Key.Id;
            result.Message = cancelResult.Key.Message;
            if (!cancelResult.Key.IsSuccessful && cancelResult.Key.Object is List<SendexErrorResponse> errors && errors.Count > 0)
            {
                result.Message = string.Empty;
                foreach (SendexErrorResponse error in errors)
                    result.Message += error.msg + " ";
                result.Message = result.Message.Trim();
            }

            return result;
        }
    }
}
