/*
 * Models the JSON body for generating parcel waybills as a tree of plain property bags with no
 * logic. The root holds identification, system information and a label definition, and the label
 * definition gathers the waybill document, item description, service configuration and location.
 * Location pairs an origin with a destination, and both ends reuse the same Contact plus Address
 * pair; the destination wraps that pair in HomeAddress beside its PUDO fields. A caller fills the
 * whole tree and serializes it, and nothing here checks that required parts are set, so any unset
 * reference stays null and any unset bool or number keeps its default.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Estafeta.RestRequest
{
    /*****************************************************
     * 
     * 
     * JSON por Estafeta para generar guías de paquetería
     * (v1/wayBills)
     * 
     * 
     * *****************************************************/
    public class EstafetaLabelRequest
    {
        public EstafetaLabelRequest.Identification identification { get; set; }
        public EstafetaLabelRequest.SystemInformation systemInformation { get; set; }
        /// <summary>
        /// Holds everything that describes the label itself; the other two root properties only
        /// identify the account and the calling system.
        /// </summary>
        public EstafetaLabelRequest.LabelDefinition labelDefinition { get; set; }

        public class Address
        {
            /// <summary>
            /// A bool defaults to false, so the object carries false here unless the caller sets
            /// it.
            /// </summary>
            public bool bUsedCode { get; set; }
            public string roadTypeAbbName { get; set; }
            public string roadName { get; set; }
            public string townshipName { get; set; }
            public string settlementTypeAbbName { get; set; }
            public string settlementName { get; set; }
            public string stateAbbName { get; set; }
            /// <summary>
            /// Kept as text so a postal code with leading zeros keeps them: 01000 stays 01000,
            /// where a number would turn it into 1000.
            /// </summary>
            public string zipCode { get; set; }
            public string countryCode { get; set; }
            public string countryName { get; set; }
            public string addressReference { get; set; }
            public string betweenRoadName1 { get; set; }
            public string betweenRoadName2 { get; set; }
            public string externalNum { get; set; }
            public string indoorInformation { get; set; }
            public string nave { get; set; }
            public string platform { get; set; }
        }

        public class Contact
        {
            public string corporateName { get; set; }
            public string contactName { get; set; }
            public string cellPhone { get; set; }
        }

        public class Destination
        {
            /// <summary>
            /// Sits beside homeAddress rather than replacing it; nothing here makes the PUDO code
            /// and the home address exclusive, so that choice is left to the caller.
            /// </summary>
            public bool isDeliveryToPUDO { get; set; }
            public string deliveryPUDOCode { get; set; }
            public EstafetaLabelRequest.HomeAddress homeAddress { get; set; }
        }

        public class HomeAddress
        {
            public EstafetaLabelRequest.Contact contact { get; set; }
            public EstafetaLabelRequest.Address address { get; set; }
        }

        public class Identification
        {
            public string suscriberId { get; set; }
            public string customerNumber { get; set; }
        }

        public class Insurance
        {
            public string contentDescription { get; set; }
            /// <summary>
            /// A double, unlike the decimal amounts used by the FedEx models.
            /// </summary>
            public double declaredValue { get; set; }
        }

        public class ItemDescription
        {
            public int parcelId { get; set; }
            /// <summary>
            /// Weight and the three dimensions are whole numbers, so the caller must round
            /// fractional measures before assigning them; 2.6 cannot be stored as it is.
            /// </summary>
            public int weight { get; set; }
            public int height { get; set; }
            public int length { get; set; }
            public int width { get; set; }
            /// <summary>
            /// The wrapper adds one level, so the list sits under merchandises.merchandise in the
            /// object tree.
            /// </summary>
            public EstafetaLabelRequest.Merchandises merchandises { get; set; }
        }

        public class LabelDefinition
        {
            public EstafetaLabelRequest.WayBillDocument wayBillDocument { get; set; }
            public EstafetaLabelRequest.ItemDescription itemDescription { get; set; }
            public EstafetaLabelRequest.ServiceConfiguration serviceConfiguration { get; set; }
            public EstafetaLabelRequest.Location location { get; set; }
        }

        public class Location
        {
            public EstafetaLabelRequest.Origin origin { get; set; }
            public EstafetaLabelRequest.Destination destination { get; set; }
        }

        /// <summary>
        /// Value and quantity are text here; the LTL request sends them as numbers.
        /// </summary>
        public class Merchandise
        {
            public string merchandiseValue { get; set; }
            public string currency { get; set; }
            public string productServiceCode { get; set; }
            public string merchandiseQuantity { get; set; }
            public string measurementUnitCode { get; set; }
            /// <summary>
            /// These three flags are PascalCase while their neighbours are camelCase. A serializer
            /// that keeps member names writes them with the capital letter.
            /// </summary>
            public bool IsInternational { get; set; }
            public bool IsImport { get; set; }
            public bool IsHazardousMaterial { get; set; }
            public string petition { get; set; }
        }

        public class Merchandises
        {
            public List<EstafetaLabelRequest.Merchandise> merchandise { get; set; }
        }

        public class Origin
        {
            public EstafetaLabelRequest.Contact contact { get; set; }
            public EstafetaLabelRequest.Address address { get; set; }
        }

        public class Pallet
        {
            /// <summary>
            /// A single text here, not the Merchandises list used by the item description.
            /// </summary>
            public string merchandise { get; set; }
            public string genericContent { get; set; }
            public string type { get; set; }
        }

        /// <summary>
        /// quantityOfLabels is text here; the LTL request sends it as a number.
        /// </summary>
        public class ServiceConfiguration
        {
            public string quantityOfLabels { get; set; }
            public string serviceTypeId { get; set; }
            public string salesOrganization { get; set; }
            /// <summary>
            /// Kept as text, so its date format is whatever the caller writes; nothing here parses
            /// or checks it.
            /// </summary>
            public string effectiveDate { get; set; }
            /// <summary>
            /// Separate from origin.address.zipCode, and nothing here keeps the two in step.
            /// </summary>
            public string originZipCodeForRouting { get; set; }
            /// <summary>
            /// The flag and the insurance object below are independent properties; setting one
            /// neither sets nor clears the other.
            /// </summary>
            public bool isInsurance { get; set; }
            public EstafetaLabelRequest.Insurance insurance { get; set; }
            public bool isReturnDocument { get; set; }
        }

        public class SystemInformation
        {
            public string id { get; set; }
            public string name { get; set; }
            public string version { get; set; }
        }

        public class WayBillDocument
        {
            public string content { get; set; }
            public string referenceNumber { get; set; }
            public EstafetaLabelRequest.Pallet pallet { get; set; }
        }
    }
}
