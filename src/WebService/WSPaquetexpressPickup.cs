/*
 * Books a Paquetexpress pickup for one guide and reports the outcome as an OperationResult.
 * SchedulePickup logs in and sends the returned token with an order request. That request
 * describes the pickup date, hour window, package count and origin address, and the response data
 * is copied into the result message. Every failure, including an exception, comes back as a result
 * with IsSuccessful left unset and a message.
 */
using System;
using System.Collections.Generic;
using DrariLix.Models;
using DrariLix.WebService.Paquetexpress.RequestResponse;

namespace DrariLix.WebService
{
    public class WSPaquetexpressPickup
    {
        public OperationResult SchedulePickup(Pickup pickup, string trackingNumber)
        {
            OperationResult operationResult = new OperationResult();
            try 
            { 
                /*Se crea la peticion de login para paquetexpress*/
                PaquetexpressGeneralRequestResponse loginRequest = new PaquetexpressGeneralRequestResponse();
                loginRequest.header.security = new Security() { user = "YOUR_PAQUETEXPRESS_USER", password = "YOUR_PAQUETEXPRESS_PASSWORD" };

                /*Se crea almacena el respones de login*/
                WSRest wSRest = new WSRest();
                var responseLogin = wSRest.POST<PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse, PaquetexpressGeneralRequestResponse>(Properties.Settings.Default.PaquetexpressLogin_Url, "login", loginRequest);
                if (!responseLogin.Key.IsSuccessful || !responseLogin.Value.body.response.success)
                {
                    operationResult.Message = "Error de login de Paquetexpress";
                    return operationResult;
                }

                /*Se crea la peticion de creación*/
                PaquetexpressPickupShipmentRequestResponse requestPaquetexpressPickup = new PaquetexpressPickupShipmentRequestResponse();
                // The order request carries the login token and user but no password.
                requestPaquetexpressPickup.header.security = new Security() { user = "YOUR_PAQUETEXPRESS_USER", token = responseLogin.Value.body.response.data.token };

                // Equals 3,600,000; the window fields below are whole hours expressed in
                // milliseconds.
                int oneHourInMilliseconds = 1 * 60 * 60 * 1000;
                // planCollDate is PickupDate in UTC as milliseconds since the Unix epoch, sent as
                // text; hourFrom and hourTo use only the hour part, e.g. 14:30 gives 14 ×
                // 3,600,000 = 50,400,000 and the minutes are lost.
                requestPaquetexpressPickup.body.request.data = new List<DataPickup>() { new DataPickup()
                {
                    numbPack=pickup.NumberOfPackages.ToString(),
                    planCollDate=Convert.ToInt64(pickup.PickupDate.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString(),

                    hourFrom = pickup.StartTime.Hour * oneHourInMilliseconds,
                    hourTo = pickup.EndTime.Hour * oneHourInMilliseconds,
                    breakIni = pickup.StartTime.Hour * oneHourInMilliseconds,
                    breakEnd = pickup.EndTime.Hour * oneHourInMilliseconds,
                    guiaNo = trackingNumber,

                    //Sender Client Information
                    radGuiaAddrDTOList = new List<RadGuiaAddrDTOList>() { new RadGuiaAddrDTOList() { addrLin1=pickup.Contact.Country, addrLin3=pickup.Contact.State, addrLin4=pickup.Contact.County, addrLin5=pickup.Contact.City, addrLin6=pickup.Contact.StreetLine2, strtName=pickup.Contact.StreetLine1, drnr=",", phno1=pickup.Contact.Phone1, zipCode=pickup.Contact.ZipCode, clntName=string.IsNullOrWhiteSpace(pickup.Contact.Company) ? pickup.Contact.ContactName : $"{pickup.Contact.ContactName} {pickup.Contact.Company}", email="recolecciones@tienda.example", contacto=pickup?.Contact?.ContactName, addrType="ORIGIN" } }
                } };

                /*Se hace la petición y se almacena la respuesta.*/
                var response = wSRest.POST<PaquetexpressPickupShipmentRequestResponse, PaquetexpressPickupShipmentRequestResponse, PaquetexpressPickupShipmentRequestResponse>(Properties.Settings.Default.PaquetexpressRad_Url, "order", requestPaquetexpressPickup);
                // On success the response data becomes the message; the failure branch also reads
                // data, so a carrier error surfaces through the same field.
                if (response.Key.IsSuccessful && response.Value.body.response.success)
                {
                    operationResult.IsSuccessful = true;
                    operationResult.Message = response.Value.body.response.data;
                }
                else
                {
                    operationResult.Message = response.Value.body.response.data;
                }
            }
            catch(Exception e)
            {
                // Any exception thrown in the block, including from either request, is reported
                // through the message instead of propagating.
                operationResult.Message = e.Message;
            }
            return operationResult;
        }
    }
}
