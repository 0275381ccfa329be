/*
 * Cancels a Paquetexpress guide in two POST calls. The first logs in with user and password. The
 * second sends the cancelguia request with the token from the login reply and the tracking number.
 * Each call is checked both at the transport level (Key.IsSuccessful) and through the service's
 * body.response.success flag. The outcome is reported in an OperationResult instead of being
 * thrown: any exception only sets Message.
 */
using DrariLix.Models;
using DrariLix.WebService.Paquetexpress.RequestResponse;
using System;
using System.Collections.Generic;
using System.Web;

namespace DrariLix.WebService.Paquetexpress
{
    public class WSPaquetexpressCancelShipment
    {

        /// <summary>
        /// IsSuccessful becomes true only when login and cancellation both succeed. In every other
        /// case Message explains why.
        /// </summary>
        public OperationResult CancelShipment(string trackingNumber)
        {
            var opResult = new OperationResult();
            try
            {
                var loginRequestResponse = new PaquetexpressGeneralRequestResponse();
                loginRequestResponse.header.security = new Security();
                loginRequestResponse.header.security.user = "PAQUETEXPRESS_USER";
                loginRequestResponse.header.security.password = "PAQUETEXPRESS_PASSWORD";

                var restHelper = new WSRest();
                // The returned pair's Key reports whether the HTTP call succeeded, and Value is
                // the deserialized envelope.
                var loginResult = restHelper.POST<PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse>(
                    Properties.Settings.Default.PaquetexpressLogin_Url,
                    "login",
                    loginRequestResponse,
                    false,
                    string.Empty,
                    string.Empty,
                    true,
                    null,
                    false);


                // If the transport fails, || skips reading Value. If login fails, the method
                // returns early, so a cancellation is never sent without a token.
                if (!loginResult.Key.IsSuccessful || !loginResult.Value.body.response.success)
                {
                    opResult.Message = "Error de login de Paquetexpress";
                    return opResult;
                }

                // The cancellation envelope carries a list of guide numbers in body.request.data
                // and returns a text message in body.response.data.
                var cancelShipmentRequestResponse = new PaquetexpressCancelShipmentRequestResponse();
                cancelShipmentRequestResponse.header.security = new Security();
                cancelShipmentRequestResponse.header.security.user = "PAQUETEXPRESS_USER";
                // The token comes from the login reply's data, so the login call must succeed
                // before this line runs.
                cancelShipmentRequestResponse.header.security.token = loginResult.Value.body.response.data.token;
                // Exactly one guide is cancelled per call.
                cancelShipmentRequestResponse.body.request.data = new List<string>() { trackingNumber };

                var cancelResult = restHelper.POST<PaquetexpressCancelShipmentRequestResponse, PaquetexpressCancelShipmentRequestResponse, PaquetexpressCancelShipmentRequestResponse>(
                    Properties.Settings.Default.PaquetexpressRad_Url,
                    "cancelguia",
                    cancelShipmentRequestResponse,
                    false,
                    string.Empty,
                    string.Empty,
                    true,
                    null,
                    false);


                // The service's text is used as Message in both branches. If Value or its nested
                // members are null, the exception is caught below and its message is returned.
                if (cancelResult.Key.IsSuccessful && cancelResult.Value.body.response.success)
                {
                    opResult.IsSuccessful = true;
                    opResult.Message = cancelResult.Value.body.response.data;
                }
                else
                {
                    opResult.Message = cancelResult.Value.body.response.data;
                }

            }
            catch (Exception ex)
            {
                // Every failure, including network and deserialization errors, ends up as an
                // unsuccessful result carrying this message.
                opResult.Message = ex.Message;
            }

            return opResult;

        }
    }
}
