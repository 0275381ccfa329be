/*
 * Voids a shipment by tracking number through the carrier's SOAP void service. CancelShipment
 * builds a VoidShipmentRequest with request option "1" and attaches the access-license and
 * username tokens as the UPSSecurity header. It sends the request with TLS 1.2 forced. The result
 * is successful only when the response status description equals "Success". Any exception is
 * turned into the result message instead of being thrown.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using System;
using DrariLix.VoidUpsWS;
using System.Net;

namespace DrariLix.WebService
{
    public class WSUpsCancelShipment
    {    
        public OperationResult CancelShipment(string trackingNumber)
        {
            // Only the exact "Success" status sets IsSuccessful. Any other status returns the
            // result as constructed, with no message.
            OperationResult opResult = new OperationResult();

            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so this setting also
                // applies to every later connection in the application.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                VoidService VoidWebService = new VoidService();
                VoidShipmentRequest VoidReq = new VoidShipmentRequest();
                RequestType Request = new RequestType();
                string[] RequestOption = { "1" };

                Request.RequestOption = RequestOption;
                VoidReq.Request = Request;

                VoidShipmentRequestVoidShipment VoidShipment = new VoidShipmentRequestVoidShipment();
                VoidShipment.ShipmentIdentificationNumber = trackingNumber;

                VoidReq.VoidShipment = VoidShipment;

                UPSSecurity Access = new UPSSecurity();
                UPSSecurityServiceAccessToken AccessToken = new UPSSecurityServiceAccessToken();
                AccessToken.AccessLicenseNumber = "<UPS_ACCESS_LICENSE_NUMBER>";
                Access.ServiceAccessToken = AccessToken;

                UPSSecurityUsernameToken Token = new UPSSecurityUsernameToken();
                Token.Username = "<UPS_USERNAME>";
                Token.Password = "<UPS_PASSWORD>";
                Access.UsernameToken = Token;

                VoidWebService.UPSSecurityValue = Access;

                //SE ENVIA LA PETICION PARA CANCELAR EL ENVIO
                VoidShipmentResponse VoidResponse = VoidWebService.ProcessVoid(VoidReq);

                if (VoidResponse.Response.ResponseStatus.Description == "Success")
                {
                    opResult.IsSuccessful = true;
                    // The message comes from the summary result status, not from the top-level
                    // response status that was checked.
                    opResult.Message = VoidResponse.SummaryResult.Status.Description;
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // A SOAP fault carries detail XML. Its inner text is used in preference to the
                // generic exception message when it is present.
                opResult.Message = ex.Detail != null ? ex.Detail.InnerText : ex.Message;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                opResult.Message = ex.Message;
            }
            catch (Exception ex)
            {
                opResult.Message = ex.Message;
            }

            return opResult;
        }
    }
}
