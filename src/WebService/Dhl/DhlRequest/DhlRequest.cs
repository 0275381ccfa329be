/*
 * Describes a pickup-booking XML document for System.Xml.Serialization. BookPURequest is the root
 * element and nests Request, RegionCode, Requestor, Place, Pickup, PickupContact and
 * ShipmentDetails, with req, xsi, schemaLocation and schemaVersion as attributes on the root. Each
 * class maps its properties to elements by explicit names, so renaming a C# property leaves the
 * XML unchanged. Constructors create every nested object, so XmlSerializer writes those child
 * elements even when they are empty, while null strings are left out. Weights, sizes and dates are
 * strings, so the caller sets their formatting and units; only counts and schemaVersion are
 * numeric.
 */
using System.Xml.Serialization;

namespace DrariLix.WebService.Dhl.DhlRequest
{
    /// <summary>
    /// XmlRoot applies only when this class is serialized on its own; when it is nested inside
    /// BookPURequest, the XmlElement name on the holding property decides the element name.
    /// </summary>
    [XmlRoot(ElementName = "Requestor")]
    public class Requestor
    {
        [XmlElement(ElementName = "AccountType")]
        public string AccountType { get; set; }
        [XmlElement(ElementName = "AccountNumber")]
        public string AccountNumber { get; set; }
    }

    [XmlRoot(ElementName = "Place")]
    public class Place
    {
        [XmlElement(ElementName = "LocationType")]
        public string LocationType { get; set; }
        [XmlElement(ElementName = "CompanyName")]
        public string CompanyName { get; set; }
        [XmlElement(ElementName = "Address1")]
        public string Address1 { get; set; }
        [XmlElement(ElementName = "Address2")]
        public string Address2 { get; set; }
        [XmlElement(ElementName = "PackageLocation")]
        public string PackageLocation { get; set; }
        [XmlElement(ElementName = "City")]
        public string City { get; set; }
        [XmlElement(ElementName = "StateCode")]
        public string StateCode { get; set; }
        [XmlElement(ElementName = "DivisionName")]
        public string DivisionName { get; set; }
        [XmlElement(ElementName = "CountryCode")]
        public string CountryCode { get; set; }
        [XmlElement(ElementName = "PostalCode")]
        public string PostalCode { get; set; }
        [XmlElement(ElementName = "RouteCode")]
        public string RouteCode { get; set; }
        [XmlElement(ElementName = "Suburb")]
        public string Suburb { get; set; }
    }

    /// <summary>
    /// The lowercase class name does not reach the XML; its element name comes from the property
    /// that holds it, Pickup.Weight, which is mapped to weight.
    /// </summary>
    [XmlRoot(ElementName = "weight")]
    public class weight
    {
        [XmlElement(ElementName = "Weight")]
        public string Weight { get; set; }
        [XmlElement(ElementName = "WeightUnit")]
        public string WeightUnit { get; set; }
    }

    [XmlRoot(ElementName = "Pickup")]
    public class Pickup
    {
        /// <summary>
        /// Weight is created up front so that Pickup.Weight.Weight can be set directly.
        /// </summary>
        public Pickup()
        {
            Weight = new weight();
        }
        [XmlElement(ElementName = "PickupDate")]
        public string PickupDate { get; set; }
        [XmlElement(ElementName = "ReadyByTime")]
        public string ReadyByTime { get; set; }
        [XmlElement(ElementName = "CloseTime")]
        public string CloseTime { get; set; }
        /// <summary>
        /// An int, so it is always written, as 0 when unset.
        /// </summary>
        [XmlElement(ElementName = "Pieces")]
        public int Pieces { get; set; }
        [XmlElement(ElementName = "weight")]
        public weight Weight { get; set; }
    }

    [XmlRoot(ElementName = "PickupContact")]
    public class PickupContact
    {
        [XmlElement(ElementName = "PersonName")]
        public string PersonName { get; set; }
        [XmlElement(ElementName = "Phone")]
        public string Phone { get; set; }
    }

    /// <summary>
    /// Holds per-piece dimensions as strings; ShipmentDetails holds a single Pieces object, not a
    /// list, so only one piece is described.
    /// </summary>
    [XmlRoot(ElementName = "Pieces")]
    public class Pieces
    {
        [XmlElement(ElementName = "Weight")]
        public string Weight { get; set; }
        [XmlElement(ElementName = "Width")]
        public string Width { get; set; }
        [XmlElement(ElementName = "Height")]
        public string Height { get; set; }
        [XmlElement(ElementName = "Depth")]
        public string Depth { get; set; }
    }

    [XmlRoot(ElementName = "ShipmentDetails")]
    public class ShipmentDetails
    {
        public ShipmentDetails()
        {
            Pieces = new Pieces();
        }
        [XmlElement(ElementName = "AccountType")]
        public string AccountType { get; set; }
        [XmlElement(ElementName = "AccountNumber")]
        public string AccountNumber { get; set; }
        [XmlElement(ElementName = "BillToAccountNumber")]
        public string BillToAccountNumber { get; set; }
        /// <summary>
        /// Always written, as 0 if unset, and set separately from Pickup.Pieces.
        /// </summary>
        [XmlElement(ElementName = "NumberOfPieces")]
        public int NumberOfPieces { get; set; }
        [XmlElement(ElementName = "Weight")]
        public string Weight { get; set; }
        [XmlElement(ElementName = "WeightUnit")]
        public string WeightUnit { get; set; }
        [XmlElement(ElementName = "DoorTo")]
        public string DoorTo { get; set; }
        [XmlElement(ElementName = "DimensionUnit")]
        public string DimensionUnit { get; set; }
        [XmlElement(ElementName = "Pieces")]
        public Pieces Pieces { get; set; }
    }

    [XmlRoot(ElementName = "BookPURequest")]
    public class BookPURequest
    {
        /// <summary>
        /// Builds every child so callers can fill fields in place; RegionCode and the attribute
        /// strings stay null and are omitted until set.
        /// </summary>
        public BookPURequest()
        {
            Request = new Request();
            Requestor = new Requestor();
            Place = new Place();
            Pickup = new Pickup();
            PickupContact = new PickupContact();
            ShipmentDetails = new ShipmentDetails();
        }

        [XmlElement(ElementName = "Request")]
        public Request Request { get; set; }
        [XmlElement(ElementName = "RegionCode")]
        public string RegionCode { get; set; }
        [XmlElement(ElementName = "Requestor")]
        public Requestor Requestor { get; set; }
        [XmlElement(ElementName = "Place")]
        public Place Place { get; set; }
        [XmlElement(ElementName = "Pickup")]
        public Pickup Pickup { get; set; }
        [XmlElement(ElementName = "PickupContact")]
        public PickupContact PickupContact { get; set; }
        [XmlElement(ElementName = "ShipmentDetails")]
        public ShipmentDetails ShipmentDetails { get; set; }
        [XmlAttribute(AttributeName = "req")]
        public string Req { get; set; }
        /// <summary>
        /// Written as a plain attribute named xsi, with no namespace given.
        /// </summary>
        [XmlAttribute(AttributeName = "xsi")]
        public string Xsi { get; set; }
        [XmlAttribute(AttributeName = "schemaLocation")]
        public string SchemaLocation { get; set; }
        /// <summary>
        /// A double value type, so schemaVersion is always emitted, as 0 when unset.
        /// </summary>
        [XmlAttribute(AttributeName = "schemaVersion")]
        public double SchemaVersion { get; set; }
        /// <summary>
        /// When set, Text is written as character content of the root element, alongside its child
        /// elements.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }
}
