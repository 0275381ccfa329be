/*
 * Models the JSON body for creating a FedEx shipment with labels. The root carries label and
 * processing options plus the account, and requestedShipment gathers the shipper, a list of
 * recipients, charge payment, special services, customs clearance, label specification and one
 * line item per package. Several small shapes are shared across the tree. Address and Contact make
 * up Shipper, Recipient, Party and ResponsibleParty, Payor wraps a ResponsibleParty for both
 * shipping charges and duties, and Weight serves both packages and commodities. Most money and
 * measures are decimal, but the commodity customs value and the package sequence number are text.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Request
{
    /*****************************************************
     * 
     * 
     * JSON por Fedex para crear un envío (ship/v1/shipments)
     * 
     * 
     * *****************************************************/
    public class FedExNewShipmentRequest
    {
        /// <summary>
        /// This option, like labelResponseOptions, shipAction and processingOptionType, is free
        /// text; the allowed values are not listed in this class.
        /// </summary>
        public string mergeLabelDocOption { get; set; }
        public FedExNewShipmentRequest.RequestedShipment requestedShipment { get; set; }
        public string labelResponseOptions { get; set; }
        public FedExNewShipmentRequest.AccountNumber accountNumber { get; set; }
        public string shipAction { get; set; }
        public string processingOptionType { get; set; }
        /// <summary>
        /// A bool, so false is in the object unless the caller sets it.
        /// </summary>
        public bool oneLabelAtATime { get; set; }

        public class AccountNumber
        {
            public string value { get; set; }
        }

        public class Address
        {
            /// <summary>
            /// Holds one string per street line, in order; the city and state go in their own
            /// properties.
            /// </summary>
            public List<string> streetLines { get; set; }
            public string city { get; set; }
            public string stateOrProvinceCode { get; set; }
            public string postalCode { get; set; }
            public string countryCode { get; set; }
            public string countryName { get; set; }
            public bool residential { get; set; }
        }

        public class Broker
        {
            /// <summary>
            /// The property repeats the class name, so each list entry nests its party one level
            /// deeper, under broker.
            /// </summary>
            public FedExNewShipmentRequest.Party broker { get; set; }
            public string type { get; set; }
        }

        public class Commodity
        {
            public int numberOfPieces { get; set; }
            public string description { get; set; }
            public string countryOfManufacture { get; set; }
            public FedExNewShipmentRequest.Weight weight { get; set; }
            /// <summary>
            /// Decimal allows fractional quantities, while numberOfPieces above stays a whole
            /// number.
            /// </summary>
            public decimal quantity { get; set; }
            public string quantityUnits { get; set; }
            public FedExNewShipmentRequest.UnitPrice unitPrice { get; set; }
            public FedExNewShipmentRequest.CustomsValue customsValue { get; set; }
        }

        public class Contact
        {
            public string personName { get; set; }
            public string emailAddress { get; set; }
            public string phoneNumber { get; set; }
            public string phoneExtension { get; set; }
            public string companyName { get; set; }
        }

        public class CustomerReference
        {
            public string customerReferenceType { get; set; }
            public string value { get; set; }
        }

        public class CustomsClearanceDetail
        {
            public FedExNewShipmentRequest.DutiesPayment dutiesPayment { get; set; }
            public bool isDocumentOnly { get; set; }
            /// <summary>
            /// The shipment total is kept apart from each commodity's customsValue amount, and
            /// nothing here sums those amounts.
            /// </summary>
            public FedExNewShipmentRequest.TotalCustomsValue totalCustomsValue { get; set; }
            public List<FedExNewShipmentRequest.Broker> brokers { get; set; }
            public List<FedExNewShipmentRequest.Commodity> commodities { get; set; }
        }

        /// <summary>
        /// The commodity customs value amount is sent as text, unlike the unit price.
        /// </summary>
        public class CustomsValue
        {
            public string amount { get; set; }
            public string currency { get; set; }
        }

        public class DeclaredValue
        {
            /// <summary>
            /// A decimal here, while the rate request sends its declared value amount as text.
            /// </summary>
            public decimal amount { get; set; }
            public string currency { get; set; }
        }

        public class Dimensions
        {
            public decimal length { get; set; }
            public decimal width { get; set; }
            public decimal height { get; set; }
            public string units { get; set; }
        }

        public class DutiesPayment
        {
            /// <summary>
            /// The same Payor type is used by shippingChargesPayment, so duties and shipping
            /// charges describe their responsible party with one shape.
            /// </summary>
            public FedExNewShipmentRequest.Payor payor { get; set; }
            public string paymentType { get; set; }
        }

        public class ExpressFreightDetail
        {
            public string bookingConfirmationNumber { get; set; }
            /// <summary>
            /// An int, so it reads 0 unless the caller sets it.
            /// </summary>
            public int shippersLoadAndCount { get; set; }
        }

        public class LabelSpecification
        {
            public string labelFormatType { get; set; }
            public string labelPrintingOrientation { get; set; }
            public string imageType { get; set; }
            public string labelStockType { get; set; }
        }

        public class MasterTrackingId
        {
            public string trackingIdType { get; set; }
            public string trackingNumber { get; set; }
        }

        public class Party
        {
            public FedExNewShipmentRequest.AccountNumber accountNumber { get; set; }
            public FedExNewShipmentRequest.Contact contact { get; set; }
            public FedExNewShipmentRequest.Address address { get; set; }
        }

        public class Payor
        {
            public FedExNewShipmentRequest.ResponsibleParty responsibleParty { get; set; }
        }

        public class Recipient
        {
            public FedExNewShipmentRequest.Address address { get; set; }
            public FedExNewShipmentRequest.Contact contact { get; set; }
        }

        public class RequestedPackageLineItem
        {
            /// <summary>
            /// Kept as text, unlike the other counts in this model, which are ints.
            /// </summary>
            public string sequenceNumber { get; set; }
            public List<FedExNewShipmentRequest.CustomerReference> customerReferences { get; set; }
            public FedExNewShipmentRequest.DeclaredValue declaredValue { get; set; }
            public FedExNewShipmentRequest.Weight weight { get; set; }
            public FedExNewShipmentRequest.Dimensions dimensions { get; set; }
        }

        public class RequestedShipment
        {
            /// <summary>
            /// The key is spelled shipDatestamp with a lowercase s, while the rate request spells
            /// it shipDateStamp, so the two classes do not share this member name; its date format
            /// rests on the caller.
            /// </summary>
            public string shipDatestamp { get; set; }
            /// <summary>
            /// Set by the caller apart from the package weights, because nothing here adds up
            /// requestedPackageLineItems. With packages of 1.5 and 2, the caller writes 3.5 itself
            /// if that sum is the total it means.
            /// </summary>
            public decimal totalWeight { get; set; }
            public FedExNewShipmentRequest.Shipper shipper { get; set; }
            /// <summary>
            /// A list, while the rate request carries a single recipient.
            /// </summary>
            public List<FedExNewShipmentRequest.Recipient> recipients { get; set; }
            public string pickupType { get; set; }
            public string serviceType { get; set; }
            public string packagingType { get; set; }
            public string preferredCurrency { get; set; }
            /// <summary>
            /// An int kept apart from the length of requestedPackageLineItems; the class does not
            /// compare the two.
            /// </summary>
            public int totalPackageCount { get; set; }
            public FedExNewShipmentRequest.MasterTrackingId masterTrackingId { get; set; }
            public FedExNewShipmentRequest.ShippingChargesPayment shippingChargesPayment { get; set; }
            public FedExNewShipmentRequest.ShipmentSpecialServices shipmentSpecialServices { get; set; }
            public FedExNewShipmentRequest.ExpressFreightDetail expressFreightDetail { get; set; }
            public FedExNewShipmentRequest.CustomsClearanceDetail customsClearanceDetail { get; set; }
            public FedExNewShipmentRequest.LabelSpecification labelSpecification { get; set; }
            public List<FedExNewShipmentRequest.RequestedPackageLineItem> requestedPackageLineItems { get; set; }
        }

        public class ResponsibleParty
        {
            public FedExNewShipmentRequest.Address address { get; set; }
            public FedExNewShipmentRequest.Contact contact { get; set; }
            public FedExNewShipmentRequest.AccountNumber accountNumber { get; set; }
        }

        public class ShipmentSpecialServices
        {
            public List<string> specialServiceTypes { get; set; }
        }

        public class Shipper
        {
            public FedExNewShipmentRequest.Address address { get; set; }
            public FedExNewShipmentRequest.Contact contact { get; set; }
        }

        public class ShippingChargesPayment
        {
            public string paymentType { get; set; }
            public FedExNewShipmentRequest.Payor payor { get; set; }
        }

        public class TotalCustomsValue
        {
            public decimal amount { get; set; }
            public string currency { get; set; }
        }

        public class UnitPrice
        {
            public decimal amount { get; set; }
            public string currency { get; set; }
        }

        public class Weight
        {
            public string units { get; set; }
            /// <summary>
            /// A decimal value with its units as text beside it; the units are whatever the caller
            /// writes.
            /// </summary>
            public decimal value { get; set; }
        }
    }
}
