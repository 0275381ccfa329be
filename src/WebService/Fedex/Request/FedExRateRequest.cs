/*
 * Models the JSON body for a FedEx rate quote. requestedShipment holds a shipper and a single
 * recipient that carry only postal code, city and country. It also holds the rate request types,
 * special services, customs clearance and the package line items. Brokers in customs clearance use
 * a fuller BrokerAddress and a Party whose contact is a list of strings. Unlike in the shipment
 * model, the declared value, unit price and customs value amounts are all text here, while weights
 * and dimensions stay decimal.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*****************************************************
     * 
     * 
     * JSON por Fedex para cotizar un envío (rate/v1/rates/quotes)
     * 
     * 
     * *****************************************************/
    public class FedExRateRequest
    {
        public FedExRateRequest.AccountNumber accountNumber { get; set; }
        public FedExRateRequest.RateRequestControlParameters rateRequestControlParameters { get; set; }
        public FedExRateRequest.RequestedShipment requestedShipment { get; set; }

        public class AccountNumber
        {
            public string value { get; set; }
        }

        /// <summary>
        /// Holds only postal code, city and country; the fuller shape with street lines and state
        /// is BrokerAddress, which only brokers use.
        /// </summary>
        public class Address
        {
            public string postalCode { get; set; }
            public string city { get; set; }
            public string countryCode { get; set; }
        }

        public class Broker
        {
            public FedExRateRequest.Party broker { get; set; }
        }

        public class BrokerAddress
        {
            public List<string> streetLines { get; set; }
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
            public string countryName { get; set; }
        }

        public class Commodity
        {
            public string name { get; set; }
            public int numberOfPieces { get; set; }
            public string description { get; set; }
            public string countryOfManufacture { get; set; }
            public string harmonizedCode { get; set; }
            public string partNumber { get; set; }
            public FedExRateRequest.Weight weight { get; set; }
            /// <summary>
            /// An int here, while the shipment commodity takes a decimal quantity.
            /// </summary>
            public int quantity { get; set; }
            public string quantityUnits { get; set; }
            public FedExRateRequest.UnitPrice unitPrice { get; set; }
            public FedExRateRequest.CustomsValue customsValue { get; set; }
        }

        public class CustomsClearanceDetail
        {
            public List<FedExRateRequest.Broker> brokers { get; set; }
            public List<FedExRateRequest.Commodity> commodities { get; set; }
        }

        public class CustomsValue
        {
            public string amount { get; set; }
            public string currency { get; set; }
        }

        public class DeclaredValue
        {
            /// <summary>
            /// Kept as text, so the caller formats the amount itself, for example "150.00"; the
            /// shipment request sends a decimal instead.
            /// </summary>
            public string amount { get; set; }
            public string currency { get; set; }
        }

        public class Dimensions
        {
            public decimal length { get; set; }
            public decimal width { get; set; }
            public decimal height { get; set; }
            public string units { get; set; }
        }

        /// <summary>
        /// The contact goes as a plain list of texts: company, name, phone, extension and e-mail.
        /// </summary>
        public class Party
        {
            public FedExRateRequest.AccountNumber accountNumber { get; set; }
            public List<string> contact { get; set; }
            public FedExRateRequest.BrokerAddress address { get; set; }
            /// <summary>
            /// The broker type sits on the Party here, while the shipment model puts it on Broker
            /// beside the party.
            /// </summary>
            public string type { get; set; }
        }

        public class RateRequestControlParameters
        {
            /// <summary>
            /// A bool, so false is sent unless the caller sets it.
            /// </summary>
            public bool returnTransitTimes { get; set; }
        }

        public class Recipient
        {
            public FedExRateRequest.Address address { get; set; }
        }

        public class RequestedPackageLineItem
        {
            /// <summary>
            /// An int attached to this line item that reads 0 unless the caller sets it.
            /// </summary>
            public int groupPackageCount { get; set; }
            public FedExRateRequest.DeclaredValue declaredValue { get; set; }
            public FedExRateRequest.Weight weight { get; set; }
            public FedExRateRequest.Dimensions dimensions { get; set; }
        }

        public class RequestedShipment
        {
            public FedExRateRequest.Shipper shipper { get; set; }
            public FedExRateRequest.Recipient recipient { get; set; }
            public string shipDateStamp { get; set; }
            public string pickupType { get; set; }
            public string preferredCurrency { get; set; }
            /// <summary>
            /// A list of texts, so several rate request types can go in one call.
            /// </summary>
            public List<string> rateRequestType { get; set; }
            /// <summary>
            /// Kept apart from requestedPackageLineItems and their groupPackageCount values;
            /// nothing here adds them up.
            /// </summary>
            public int totalPackageCount { get; set; }
            public string packagingType { get; set; }
            public FedExRateRequest.ShipmentSpecialServices shipmentSpecialServices { get; set; }
            public FedExRateRequest.CustomsClearanceDetail customsClearanceDetail { get; set; }
            public List<FedExRateRequest.RequestedPackageLineItem> requestedPackageLineItems { get; set; }
        }

        public class ShipmentSpecialServices
        {
            public List<string> specialServiceTypes { get; set; }
        }

        public class Shipper
        {
            public FedExRateRequest.Address address { get; set; }
        }

        public class UnitPrice
        {
            /// <summary>
            /// Kept as text, like the customs value and declared value amounts in this model.
            /// </summary>
            public string amount { get; set; }
            public string currency { get; set; }
        }

        public class Weight
        {
            public string units { get; set; }
            public decimal value { get; set; }
        }
    }
}
