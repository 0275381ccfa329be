/*
 * Models the JSON body for scheduling a FedEx pickup. It holds the account and an origin detail
 * that pairs a contact and address with where the packages wait and when they are ready. Alongside
 * sit the package count, total weight, carrier code, country relationship and remarks. Every time
 * and code is plain text written by the caller, and the address has no residential flag or country
 * name, unlike the shipment model.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*****************************************************
     * 
     * 
     * JSON por Fedex para programar una recolección (pickup/v1/pickups)
     * 
     * 
     * *****************************************************/
    public class FedExPickupRequest
    {
        public FedExPickupRequest.AssociatedAccountNumber associatedAccountNumber { get; set; }
        public FedExPickupRequest.OriginDetail originDetail { get; set; }
        /// <summary>
        /// An int, so 0 is in the object unless the caller sets it; nothing here ties it to any
        /// shipment's package list.
        /// </summary>
        public int packageCount { get; set; }
        public FedExPickupRequest.TotalWeight totalWeight { get; set; }
        public string carrierCode { get; set; }
        public string countryRelationships { get; set; }
        public string remarks { get; set; }

        public class Address
        {
            public List<string> streetLines { get; set; }
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
        }

        public class AssociatedAccountNumber
        {
            public string value { get; set; }
        }

        public class Contact
        {
            public string companyName { get; set; }
            public string personName { get; set; }
            public string phoneNumber { get; set; }
            public string phoneExtension { get; set; }
        }

        public class OriginDetail
        {
            public FedExPickupRequest.PickupLocation pickupLocation { get; set; }
            public string packageLocation { get; set; }
            /// <summary>
            /// Local time written with a literal "Z", as built by the caller.
            /// </summary>
            public string readyDateTimestamp { get; set; }
            /// <summary>
            /// Text, like readyDateTimestamp; its format rests on the caller, and nothing here
            /// checks it.
            /// </summary>
            public string customerCloseTime { get; set; }
        }

        public class PickupLocation
        {
            public FedExPickupRequest.Contact contact { get; set; }
            public FedExPickupRequest.Address address { get; set; }
        }

        public class TotalWeight
        {
            public string units { get; set; }
            /// <summary>
            /// A decimal weight with its units as text beside it.
            /// </summary>
            public decimal value { get; set; }
        }
    }
}
