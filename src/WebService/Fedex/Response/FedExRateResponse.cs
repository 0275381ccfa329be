/*
 * Maps the FedEx rate quote reply. output holds a list of RateReplyDetail, each naming a
 * serviceType. Each detail carries rated shipment details with the net charge, currency and
 * surcharge types, plus an operational commit date. errors holds plain messages.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Response
{
    public class FedExRateResponse
    {
        public FedExRateResponse.Output output { get; set; }
        public List<FedExRateResponse.Error> errors { get; set; }

        public class Error
        {
            public string message { get; set; }
        }

        public class OperationalDetail
        {
            /// <summary>
            /// A non-nullable DateTime, so if nothing sets it, it holds default(DateTime) rather
            /// than null, and callers cannot test it against null.
            /// </summary>
            public DateTime commitDate { get; set; }
        }

        public class Output
        {
            public List<FedExRateResponse.RateReplyDetail> rateReplyDetails { get; set; }
        }

        public class RatedShipmentDetail
        {
            /// <summary>
            /// A decimal charge whose currency is the text beside it.
            /// </summary>
            public decimal totalNetCharge { get; set; }
            public string currency { get; set; }
            public FedExRateResponse.ShipmentRateDetail shipmentRateDetail { get; set; }
        }

        public class RateReplyDetail
        {
            public string serviceType { get; set; }
            public List<FedExRateResponse.RatedShipmentDetail> ratedShipmentDetails { get; set; }
            public FedExRateResponse.OperationalDetail operationalDetail { get; set; }
        }

        public class ShipmentRateDetail
        {
            public List<FedExRateResponse.SurCharge> surCharges { get; set; }
        }

        public class SurCharge
        {
            public string type { get; set; }
        }
    }
}
