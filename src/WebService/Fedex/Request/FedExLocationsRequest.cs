/*
 * Describes the JSON body of a FedEx location search. It covers where to search (an address or
 * coordinates), the radius and result cap, filters on capabilities, package size and location
 * types, and the sort order. Nested types mirror nested JSON objects. Every list and object
 * property starts as null until the caller fills it.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*****************************************************
     * 
     * 
     * JSON por Fedex para obtener las ubicaciones de las sucursales 
     * de Fedex
     * 
     * 
     * *****************************************************/
    public class FedexLocationsRequest
    {
        /// <summary>
        /// Holds the search radius and result cap; maxResults is an int, so it stays 0 if it is
        /// never set.
        /// </summary>
        public FedexLocationsRequest.LocationsSummaryRequestControlParameters locationsSummaryRequestControlParameters { get; set; }
        public FedexLocationsRequest.Constraints constraints { get; set; }
        public string locationSearchCriterion { get; set; }
        public FedexLocationsRequest.Location location { get; set; }
        public string phoneNumber { get; set; }
        public string multipleMatchesAction { get; set; }
        public FedexLocationsRequest.Sort sort { get; set; }
        public FedexLocationsRequest.TrackingInfo trackingInfo { get; set; }
        /// <summary>
        /// These bool flags and those below are value types, so unlike the object properties they
        /// always hold true or false, with false as the default.
        /// </summary>
        public bool sameState { get; set; }
        public bool sameCountry { get; set; }
        public string redirectToHoldType { get; set; }
        public List<string> locationAttrTypes { get; set; }
        public List<FedexLocationsRequest.LocationCapability> locationCapabilities { get; set; }
        public List<FedexLocationsRequest.PackageAttribute> packageAttributes { get; set; }
        public List<string> locationTypes { get; set; }
        public bool includeHoliday { get; set; }
        public string dropoffTime { get; set; }
        public string dropOffServiceType { get; set; }
        public List<string> carrierCodes { get; set; }
        public bool getCall { get; set; }

        public class Address
        {
            public List<string> streetLines { get; set; }
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
            public bool residential { get; set; }
        }

        /// <summary>
        /// dropOffTimeNeeded and excludeUnavailableLocations are strings here, not bools, so their
        /// values pass through as text.
        /// </summary>
        public class Constraints
        {
            public List<string> locationContentOptions { get; set; }
            public string dropOffTimeNeeded { get; set; }
            public string excludeUnavailableLocations { get; set; }
        }

        /// <summary>
        /// Sides are whole numbers only; units is free text naming the measure.
        /// </summary>
        public class Dimensions
        {
            public int length { get; set; }
            public int width { get; set; }
            public string units { get; set; }
            public int height { get; set; }
        }

        public class Distance
        {
            public string units { get; set; }
            public decimal value { get; set; }
        }

        /// <summary>
        /// Carries both an address and coordinates, and either one may be left null.
        /// </summary>
        public class Location
        {
            public FedexLocationsRequest.Address address { get; set; }
            public FedexLocationsRequest.LongLat longLat { get; set; }
        }

        public class LocationCapability
        {
            public string carrierCode { get; set; }
            public string serviceType { get; set; }
            public string transferOfPossessionType { get; set; }
            public string serviceCategory { get; set; }
            public List<string> daysOfWeek { get; set; }
        }

        public class LocationsSummaryRequestControlParameters
        {
            public FedexLocationsRequest.Distance distance { get; set; }
            public int maxResults { get; set; }
        }

        /// <summary>
        /// Coordinates are double here, while the response types use decimal for the same pair.
        /// </summary>
        public class LongLat
        {
            public double latitude { get; set; }
            public double longitude { get; set; }
        }

        public class PackageAttribute
        {
            public FedexLocationsRequest.Weight weight { get; set; }
            public FedexLocationsRequest.Dimensions dimensions { get; set; }
        }

        public class Sort
        {
            public string criteria { get; set; }
            public string order { get; set; }
        }

        public class TrackingInfo
        {
            public string uniqueTrackingId { get; set; }
            public string trackingNumber { get; set; }
            public string shipDate { get; set; }
        }

        /// <summary>
        /// Weight value is an int, so a fractional weight has to be rounded before it is set.
        /// </summary>
        public class Weight
        {
            public string units { get; set; }
            public int value { get; set; }
        }
    }
}
