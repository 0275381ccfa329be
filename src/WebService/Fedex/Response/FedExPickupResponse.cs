/*
 * Maps the FedEx pickup reply: output holds the confirmation code and location, and errors holds a
 * list of code and message pairs, as two separate properties.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Response
{
    public class FedExPickupResponse
    {
        public FedExPickupResponse.Output output { get; set; }
        public List<FedExPickupResponse.Error> errors { get; set; }

        public class Error
        {
            public string code { get; set; }
            public string message { get; set; }
        }

        public class Output
        {
            public string pickupConfirmationCode { get; set; }
            public string location { get; set; }
        }
    }
}
