/*
 * Cancels a shipment through the carrier's ship SOAP service and reports the outcome as an
 * OperationResult. CancelShipmentSOAP builds the request with CreateDeleteShipmentRequest and
 * sends it. A SUCCESS reply counts as success, and so does a NOTE reply whose first notification
 * has code 8159. The reply's notifications are then printed by ShowNotifications, and faults are
 * printed rather than thrown.
 */
using System;
using DrariLix.DeleteWS;
using DrariLix.Models;
using Notification = DrariLix.DeleteWS.Notification;
using DrariLix.Utilities;
using System.Web.Services.Protocols;

namespace DrariLix.WebService
{
    public class WSFedexCancelarEnvio
    {
        /// <summary>
        /// For any other severity, or on an exception, the result is returned as constructed,
        /// because IsSuccessful is never set here.
        /// </summary>
        public OperationResult CancelShipmentSOAP(string numeroDeGuia)
        {
            // Add tls1.2 to the Security Protocol
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            OperationResult operacionExitosa = new OperationResult();
            DeleteShipmentRequest request = CreateDeleteShipmentRequest(numeroDeGuia);
            ShipPortTypeClient service = new ShipPortTypeClient();

            try
            {
                ShipmentReply reply = service.deleteShipment(request);

                if (reply.HighestSeverity == DrariLix.DeleteWS.NotificationSeverityType.SUCCESS)
                {
                    operacionExitosa.IsSuccessful = true;
                    Console.WriteLine("This Shipment is Deleted Successfully");
                }
                else if (reply.HighestSeverity == DrariLix.DeleteWS.NotificationSeverityType.NOTE && reply.Notifications[0].Code == "8159")
                {
                    operacionExitosa.IsSuccessful = true;
                    Console.WriteLine("Shipment Delete was requested for a tracking number already in a deleted state.");
                }

                // This runs for every reply that returns, failed ones included, so their
                // notifications are still shown.
                ShowNotifications(reply);
            }
            catch (SoapException e)
            {
                // Detail may be null for some SOAP faults, in which case the message is printed
                // instead.
                Console.WriteLine(e.Detail != null ? e.Detail.InnerText : e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return operacionExitosa;
        }

        private DeleteShipmentRequest CreateDeleteShipmentRequest(String numeroDeGuia)
        {
            DeleteShipmentRequest request = new DeleteShipmentRequest();
            // Authentication and client details come from shared helpers, called with null for
            // both arguments.
            request.WebAuthenticationDetail = GlobalUtility.GetWebAuthenticationDetailFedEx<WebAuthenticationDetail>(null, null);
            request.ClientDetail = GlobalUtility.GetClientDetailFedEx<ClientDetail>(null, null);
            request.TransactionDetail = new TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "***Delete Shipment Request using VC#***";
            request.Version = new VersionId();

            request.TrackingId = new TrackingId();
            // The number is always sent as an EXPRESS tracking id.
            request.TrackingId.TrackingIdType = DrariLix.DeleteWS.TrackingIdType.EXPRESS;
            request.TrackingId.TrackingIdTypeSpecified = true;
            request.TrackingId.TrackingNumber = numeroDeGuia;
            //Identifies the scope of what is being deleted.
            request.DeletionControl = DrariLix.DeleteWS.DeletionControlType.DELETE_ALL_PACKAGES;

            return request;
        }

        private void ShowNotifications(ShipmentReply reply)
        {
            Console.WriteLine("Notifications");
            // Notifications are numbered from zero in the printed output.
            for (int i = 0; i < reply.Notifications.Length; i++)
            {
                Notification notification = reply.Notifications[i];
                Console.WriteLine("Notification no. {0}", i);
                Console.WriteLine(" Severity: {0}", notification.Severity);
                Console.WriteLine(" Code: {0}", notification.Code);
                Console.WriteLine(" Message: {0}", notification.Message);
                Console.WriteLine(" Source: {0}", notification.Source);
            }
        }
    }
}
