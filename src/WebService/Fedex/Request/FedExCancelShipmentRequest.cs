/*
 * Carries a shipment cancellation request, identified by tracking number, with the account number
 * nested as an object.
 */
namespace DrariLix.WebService.Fedex.Request
{
    public class FedExCancelShipmentRequest
    {
        public FedExCancelShipmentRequest.AccountNumber accountNumber { get; set; }
        public string emailShipment { get; set; }
        public string senderCountryCode { get; set; }
        public string deletionControl { get; set ;}
        public string trackingNumber { get; set; }

        /// <summary>
        /// Wraps the account number so that it serializes as an object holding a single value.
        /// </summary>
        public class AccountNumber
        {
            public string value { get; set; }
        }
    }
}
