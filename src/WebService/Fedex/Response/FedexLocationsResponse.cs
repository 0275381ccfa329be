/*
 * Describes the JSON returned by a FedEx location search. It holds a transaction id, an output
 * block and a list of errors. The output block carries the matched address, its coordinates and a
 * list of location details. Each location detail nests its distance, contact and address, store
 * hours, per-carrier latest drop-off times, coordinates and capabilities. Address, Distance and
 * LocationCapability are declared again here rather than shared with FedexLocationsRequest, so a
 * change on one side does not carry over to the other.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Response
{
    /*****************************************************
     * 
     * 
     * JSON por Fedex para obtener las ubicaciones de las sucursales 
     * de Fedex
     * 
     * 
     * *****************************************************/
    public class FedexLocationsResponse
    {
        public string transactionId { get; set; }
        public FedexLocationsResponse.Output output { get; set; }
        /// <summary>
        /// Output and errors are independent properties; nothing here makes them exclusive, so a
        /// caller checks each one for null.
        /// </summary>
        public List<FedexLocationsResponse.Error> errors { get; set; }
        public class Address
        {
            public List<string> streetLines { get; set; }
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
            public bool residential { get; set; }
        }

        public class AddressAncillaryDetail
        {
            public string addtionalDescriptions { get; set; }
            public string displayName { get; set; }
            public string locationInCity { get; set; }
            public string locationInProperty { get; set; }
            public string building { get; set; }
            public string crossStreet { get; set; }
            public string suite { get; set; }
        }

        public class CarrierDetailList
        {
            public string carrierCodeType { get; set; }
            public List<FedexLocationsResponse.LatestDropoffDetail> latestDropoffDetails { get; set; }
            public string serviceCategory { get; set; }
            public string serviceType { get; set; }
        }

        public class Contact
        {
            public string companyName { get; set; }
            public string phoneNumber { get; set; }
            public string faxNumber { get; set; }
        }

        public class ContactAndAddress
        {
            public FedexLocationsResponse.Contact contact { get; set; }
            public FedexLocationsResponse.Address address { get; set; }
            public FedexLocationsResponse.AddressAncillaryDetail addressAncillaryDetail { get; set; }
        }

        public class Distance
        {
            public string units { get; set; }
            public decimal value { get; set; }
        }

        public class Error
        {
            public string code { get; set; }
            /// <summary>
            /// Error parameters use the ParameterList type nested in FedExTrackingResponse, so this
            /// class depends on that one.
            /// </summary>
            public List<FedExTrackingResponse.ParameterList> parameterList { get; set; }
            public string message { get; set; }
        }

        /// <summary>
        /// Coordinates are decimal here, unlike the double pair in the request's LongLat, so
        /// converting between the two needs an explicit cast.
        /// </summary>
        public class GeoPositionalCoordinates
        {
            public decimal latitude { get; set; }
            public decimal longitude { get; set; }
        }

        /// <summary>
        /// Day and time are strings, so no time-of-day parsing happens in this type.
        /// </summary>
        public class LatestDropoffDetail
        {
            public string dayOfWeek { get; set; }
            public string operationTime { get; set; }
        }

        public class LocationCapability
        {
            public string carrierCode { get; set; }
            public string serviceType { get; set; }
            public string transferOfPossessionType { get; set; }
            public List<string> daysOfWeek { get; set; }
            public string serviceCategory { get; set; }
        }

        /// <summary>
        /// Describes one found location; hours, carrier details and capabilities are each lists of
        /// nested objects, so reading them needs null checks at every level.
        /// </summary>
        public class LocationDetailList
        {
            public FedexLocationsResponse.Distance distance { get; set; }
            public FedexLocationsResponse.ContactAndAddress contactAndAddress { get; set; }
            public string locationId { get; set; }
            public List<FedexLocationsResponse.StoreHour> storeHours { get; set; }
            public List<FedexLocationsResponse.CarrierDetailList> carrierDetailList { get; set; }
            public FedexLocationsResponse.GeoPositionalCoordinates geoPositionalCoordinates { get; set; }
            public string locationType { get; set; }
            public List<string> locationAttributeTypes { get; set; }
            public bool lockerAvailability { get; set; }
            public List<FedexLocationsResponse.LocationCapability> locationCapabilities { get; set; }
            public string specialInstructions { get; set; }
        }

        public class MatchedAddress
        {
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
            public bool residential { get; set; }
        }

        public class MatchedAddressGeoCoord
        {
            public decimal latitude { get; set; }
            public decimal longitude { get; set; }
        }

        /// <summary>
        /// Opening and closing times are kept as text.
        /// </summary>
        public class OperationalHours
        {
            public string begins { get; set; }
            public string ends { get; set; }
        }

        /// <summary>
        /// The two counts are separate ints beside the detail list; this type does not check them
        /// against locationDetailList.Count.
        /// </summary>
        public class Output
        {
            public int totalResults { get; set; }
            public int resultsReturned { get; set; }
            public FedexLocationsResponse.MatchedAddress matchedAddress { get; set; }
            public FedexLocationsResponse.MatchedAddressGeoCoord matchedAddressGeoCoord { get; set; }
            public List<FedexLocationsResponse.LocationDetailList> locationDetailList { get; set; }
            /// <summary>
            /// Locker availability comes as a numeric code with a separate message text.
            /// </summary>
            public int lockerAvailabilityCode { get; set; }
            public string lockerAvailabilityMessage { get; set; }
        }

        public class StoreHour
        {
            public string dayOfWeek { get; set; }
            public string operationalHoursType { get; set; }
            public FedexLocationsResponse.OperationalHours operationalHours { get; set; }
        }
    }
}
