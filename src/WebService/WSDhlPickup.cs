/*
 * Books a courier pickup over the same XML service and reports the outcome as an OperationResult.
 * SchedulePickup builds the request through BookPURequest from the pickup's contact, date, time
 * window, piece count and total weight, then posts it. On success it returns a confirmation code
 * made from the pickup date and the number the service sends back. The public credential fields,
 * set by either constructor, are read while the request is built.
 */
using System;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService.Dhl.DhlRequest;
using DrariLix.WebService.Dhl.DhlResponse;
using DrariLix.WebService.DhlRequest;
using Pickup = DrariLix.Models.Pickup;

namespace DrariLix.WebService
{
    /// <summary>
    /// Web service para programación de recolecciones a través de DHL Express
    /// </summary>
    public class WSDhlPickup
    {
        /// <summary>
        /// These fields are public and writable, so each request uses whatever values they hold
        /// when it is built.
        /// </summary>
        public string DHL_ACCOUNTNUMBER;
        public string DHL_SITE_ID;
        public string DHL_PASSWORD;

        DhlGenericRequest dhlGenericRequest = new DhlGenericRequest();

        public WSDhlPickup()
        {
            DHL_ACCOUNTNUMBER = "YOUR_DHL_ACCOUNT_NUMBER";
            DHL_SITE_ID = "YOUR_DHL_SITE_ID";
            DHL_PASSWORD = "YOUR_DHL_PASSWORD";
        }

        public WSDhlPickup(string accountNumber, string siteId, string password)
        {
            DHL_ACCOUNTNUMBER = accountNumber;
            DHL_SITE_ID = siteId;
            DHL_PASSWORD = password;
        }

        public OperationResult SchedulePickup(Pickup pickup)
        {
            OperationResult result = new OperationResult();

            // A null pickup returns a generic error message without calling the service.
            if (pickup == null)
            {
                result.Message = "Ha ocurrido un error al programar la recolección.";
                return result;
            }

            // Any exception from building, serializing or posting becomes a failed result carrying
            // the exception's message.
            try
            {
                BookPURequest bookPURequest = BookPURequest(pickup);
                string xmlRequest = XmlUtility.ConvertObjectToXml(bookPURequest);
                var dhlResult = dhlGenericRequest.PostXml<BookPUResponse>(xmlRequest, true);

                // Success needs no error response and a non-blank confirmation number. An error
                // response leaves IsSuccessful false and Message empty.
                if (dhlResult.Key == null && dhlResult.Value != null && !string.IsNullOrWhiteSpace(dhlResult.Value.ConfirmationNumber))
                {
                    result.IsSuccessful = true;
                    // The code is AME, the pickup date as yyMMdd, a 0, then the confirmation
                    // number. For example, confirmation 4567 gives AME, six date digits, then
                    // 04567.
                    result.Message = "AME" + pickup.PickupDate.ToString("yyMMdd") + "0" + dhlResult.Value.ConfirmationNumber;
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
            }

            return result;
        }

        private BookPURequest BookPURequest(Pickup pickup)
        {
            BookPURequest request = new BookPURequest();

            // The header timestamp uses local time with a fixed -05:00 offset, as in the shipment
            // request.
            request.Request.ServiceHeader.MessageTime = string.Format("{0:yyyy-MM-dd}T{1:HH:mm:ss}-05:00", DateTime.Now, DateTime.Now);
            request.Request.ServiceHeader.MessageReference = "1234567890123456789012345678901";
            request.Request.ServiceHeader.SiteID = DHL_SITE_ID;
            request.Request.ServiceHeader.Password = DHL_PASSWORD;

            request.RegionCode = "AM"; //AM {AP, AM, EU}//
            request.Requestor.AccountType = "D"; //D=DHL A=Third party
            request.Requestor.AccountNumber = DHL_ACCOUNTNUMBER;

            request.Place.LocationType = "B"; //{R, B, C, D, E, F, M}
            // The company falls back to the contact name. The package location uses the pickup
            // notes, or the contact name when the notes are blank.
            request.Place.CompanyName = string.IsNullOrWhiteSpace(pickup.Contact.Company) ? pickup.Contact.ContactName : pickup.Contact.Company;
            request.Place.Address1 = pickup.Contact.StreetLine1;
            request.Place.Address2 = pickup.Contact.StreetLine2;
            request.Place.PackageLocation = string.IsNullOrWhiteSpace(pickup.Notes) ? pickup.Contact.ContactName : pickup.Notes;
            request.Place.PostalCode = pickup.Contact.ZipCode;
            request.Place.City = pickup.Contact.City;
            request.Place.DivisionName = pickup.Contact.State;
            request.Place.CountryCode = GlobalUtility.GetCountryCodeByCountryName(pickup.Contact.Country);

            // The date is sent as yyyy-MM-dd, and the pickup window as 24-hour HH:mm taken from
            // StartTime and EndTime.
            request.Pickup.PickupDate = pickup.PickupDate.ToString("yyyy-MM-dd");
            request.Pickup.ReadyByTime = pickup.StartTime.ToString("HH:mm");
            request.Pickup.CloseTime = pickup.EndTime.ToString("HH:mm");
            // The same piece count and total weight are sent in both the pickup block and the
            // shipment details, with weight unit K in each.
            request.Pickup.Pieces = pickup.NumberOfPackages;
            request.Pickup.Weight.Weight = pickup.TotalWeight.ToString();
            request.Pickup.Weight.WeightUnit = "K";

            request.PickupContact.PersonName = pickup.Contact.ContactName;
            request.PickupContact.Phone = pickup.Contact.Phone1;

            request.ShipmentDetails.AccountType = "D";
            request.ShipmentDetails.AccountNumber = DHL_ACCOUNTNUMBER;
            request.ShipmentDetails.BillToAccountNumber = DHL_ACCOUNTNUMBER;
            request.ShipmentDetails.NumberOfPieces = pickup.NumberOfPackages;
            request.ShipmentDetails.Weight = pickup.TotalWeight.ToString();
            request.ShipmentDetails.WeightUnit = "K";
            request.ShipmentDetails.DoorTo = "DD";
            request.ShipmentDetails.DimensionUnit = "C";
            // Piece weight is filled with the total weight value; a pickup holds no piece
            // dimensions, so none are sent.
            request.ShipmentDetails.Pieces.Weight = pickup.TotalWeight.ToString();

            return request;
        }
    }
}
