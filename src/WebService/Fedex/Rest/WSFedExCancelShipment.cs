/*
 * Cancels a FedEx shipment over REST. It reads the FenbevelMexico597Rest account, gets an OAuth
 * token from that account's endpoint, builds a cancel request for the tracking number and sends it
 * through WSRest. It then turns the JSON reply into an OperationResult. Success requires both a
 * successful call and output.cancelledShipment equal to true. Otherwise GetReplyErrors gathers the
 * carrier's messages, falling back to the transport message, and any exception becomes the
 * message.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.Fedex.Request;
using DrariLix.WebService.Fedex.Response;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;

namespace DrariLix.WebService.Fedex.Rest
{
    /// <summary>
    /// Cancels a shipment through the REST ship endpoint (PUT ship/v1/shipments/cancel); it replaces
    /// the SOAP WSFedexCancelarEnvio.
    /// </summary>
    public class WSFedExCancelShipment
    {
        /// <summary>
        /// Deletes every package under the tracking number. IsSuccessful is true only when the reply
        /// says output.cancelledShipment = true; otherwise Message carries the carrier's errors or
        /// alerts, or the transport error.
        /// </summary>
        public OperationResult CancelShipment(string trackingNumber)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this also affects every
            // later HTTP call in the application.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            OperationResult result = new OperationResult();
            // Only the cancelledShipment check below sets this to true; every other path leaves
            // the result failed.
            result.IsSuccessful = false;

            try
            {
                FedexAccount cuenta = GlobalUtility.GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
                // The token's access_token is sent below as the Bearer credential of the cancel
                // call.
                FedExAccessTokenResponse token = new WSFedEx().GetAccessTokenToken(cuenta.Endpoint, cuenta.ClientId, cuenta.ClientSecret);

                FedExCancelShipmentRequest request = new FedExCancelShipmentRequest();
                request.accountNumber = new FedExCancelShipmentRequest.AccountNumber();
                request.accountNumber.value = cuenta.Accountnumber;
                request.emailShipment = "false";
                request.senderCountryCode = "MX";
                request.deletionControl = "DELETE_ALL_PACKAGES";
                request.trackingNumber = trackingNumber;

                WSRest ws = new WSRest();
                KeyValuePair<OperationResult, JObject> reply = ws.POST<JObject, FedExCancelShipmentRequest, JObject>(cuenta.Endpoint, "ship/v1/shipments/cancel", request, true, "Bearer", token.access_token, true, new Dictionary<string, string> { { "x-locale", "es_MX" } }, true);

                // On a non-2xx reply the error body is in Key.Object; on success it is in Value.
                JObject body = reply.Key.IsSuccessful ? reply.Value : reply.Key.Object as JObject;

                // A missing output or flag yields null, which is not true, so a 2xx reply without
                // the flag still goes to the error branch.
                if (reply.Key.IsSuccessful && body?["output"]?["cancelledShipment"]?.Value<bool>() == true)
                {
                    result.IsSuccessful = true;
                    // If successMessage is absent, the cast gives a null message on a successful
                    // result.
                    result.Message = (string)body["output"]["successMessage"];
                }
                else
                {
                    // An empty string from GetReplyErrors means the body had no usable messages,
                    // so the transport message is used instead.
                    result.Message = GetReplyErrors(body);
                    if (string.IsNullOrEmpty(result.Message))
                        result.Message = reply.Key.Message;
                }
            }
            catch (Exception ex)
            {
                result.IsSuccessful = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Concatenates the message fields of errors and then output.alerts, each followed by a
        /// space. For example, errors [{message:"A"}] and alerts [{message:"B"}] give "A B ". A
        /// null body or no arrays gives an empty string.
        /// </summary>
        private string GetReplyErrors(JObject body)
        {
            string message = string.Empty;
            if (body == null)
                return message;

            if (body["errors"] is JArray errors)
            {
                foreach (JToken error in errors)
                    message += (string)error["message"] + " ";
            }

            if (body["output"]?["alerts"] is JArray alerts)
            {
                foreach (JToken alert in alerts)
                    message += (string)alert["message"] + " ";
            }

            // Trimming drops the trailing separator space, so "A B " becomes "A B".
            return message.Trim();
        }
    }
}
