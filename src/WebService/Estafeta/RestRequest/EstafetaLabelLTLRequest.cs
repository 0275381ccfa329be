/*
 * Describes the JSON body of an LTL waybill request as nested plain classes with auto-properties.
 * Each property name becomes a JSON key, so renaming a property, even an odd one such as
 * aditionalInfo, changes the key that is sent. The root splits into identification,
 * systemInformation and labelDefinition. labelDefinition holds the document, item, service and
 * location parts, and location holds the parties as contact-and-address pairs. There are no
 * constructors, so every reference member stays null until the caller assigns it.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Estafeta.RestRequest
{
    /*****************************************************
     * 
     * 
     * JSON por Estafeta para generar guías de carga (LTL)
     * (v1/LTL/wayBills)
     * 
     * 
     * *****************************************************/
    public class EstafetaLabelLTLRequest
    {
        public EstafetaLabelLTLRequest.Identification identification { get; set; }
        public EstafetaLabelLTLRequest.SystemInformation systemInformation { get; set; }
        public EstafetaLabelLTLRequest.LabelDefinition labelDefinition { get; set; }

        public class Address
        {
            /// <summary>
            /// The only non-string member of Address. zipCode is text, so leading zeros survive:
            /// "01000" stays "01000".
            /// </summary>
            public bool bUsedCode { get; set; }
            public string roadTypeAbbName { get; set; }
            public string roadName { get; set; }
            public string townshipName { get; set; }
            public string settlementTypeAbbName { get; set; }
            public string settlementName { get; set; }
            public string stateAbbName { get; set; }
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
            public string telephone { get; set; }
        }

        public class Destination
        {
            /// <summary>
            /// The flag, deliveryPUDOCode and homeAddress are independent members. Nothing here
            /// keeps the flag consistent with which of the other two is filled.
            /// </summary>
            public bool isDeliveryToPUDO { get; set; }
            public string deliveryPUDOCode { get; set; }
            public EstafetaLabelLTLRequest.HomeAddress homeAddress { get; set; }
        }

        /// <summary>
        /// DRAAlternative, HomeAddress, Origin and Residence have the same two members but are
        /// separate types, so a change to one does not reach the others.
        /// </summary>
        public class DRAAlternative
        {
            public EstafetaLabelLTLRequest.Contact contact { get; set; }
            public EstafetaLabelLTLRequest.Address address { get; set; }
        }

        public class HomeAddress
        {
            public EstafetaLabelLTLRequest.Contact contact { get; set; }
            public EstafetaLabelLTLRequest.Address address { get; set; }
        }

        public class Identification
        {
            public string suscriberId { get; set; }
            public string customerNumber { get; set; }
        }

        public class Insurance
        {
            public string contentDescription { get; set; }
            public double declaredValue { get; set; }
        }

        public class ItemDescription
        {
            public int parcelId { get; set; }
            /// <summary>
            /// Weight takes fractions, but the dimensions are int, so a 30.5 measurement must be
            /// rounded before it is set.
            /// </summary>
            public double weight { get; set; }
            public int height { get; set; }
            public int length { get; set; }
            public int width { get; set; }
            public EstafetaLabelLTLRequest.Merchandises merchandises { get; set; }
        }

        public class LabelDefinition
        {
            public EstafetaLabelLTLRequest.WayBillDocument wayBillDocument { get; set; }
            public EstafetaLabelLTLRequest.ItemDescription itemDescription { get; set; }
            public EstafetaLabelLTLRequest.ServiceConfiguration serviceConfiguration { get; set; }
            public EstafetaLabelLTLRequest.Location location { get; set; }
        }

        public class Location
        {
            /// <summary>
            /// Set separately from the DRAAlternative object below: false with a filled object, or
            /// true with null, is not prevented here.
            /// </summary>
            public bool isDRAAlternative { get; set; }
            public EstafetaLabelLTLRequest.DRAAlternative DRAAlternative { get; set; }
            public EstafetaLabelLTLRequest.Notified notified { get; set; }
            public EstafetaLabelLTLRequest.Origin origin { get; set; }
            public EstafetaLabelLTLRequest.Destination destination { get; set; }
        }

        public class Merchandise
        {
            public double merchandiseValue { get; set; }
            public string currency { get; set; }
            public string productServiceCode { get; set; }
            public double merchandiseQuantity { get; set; }
            public string measurementUnitCode { get; set; }
            public string packagingCode { get; set; }
            public bool isInternational { get; set; }
            public bool isImport { get; set; }
            public bool isHazardousMaterial { get; set; }
        }

        public class Merchandises
        {
            /// <summary>
            /// Not computed from the merchandise list; nothing sums the entries, so the caller
            /// keeps the two in step. The list is null until assigned.
            /// </summary>
            public double totalGrossWeight { get; set; }
            public string weightUnitCode { get; set; }
            public List<EstafetaLabelLTLRequest.Merchandise> merchandise { get; set; }
        }

        public class Notified
        {
            public string notifiedTaxIdCode { get; set; }
            public string notifiedTaxCountry { get; set; }
            public EstafetaLabelLTLRequest.Residence residence { get; set; }
        }

        public class Origin
        {
            public EstafetaLabelLTLRequest.Contact contact { get; set; }
            public EstafetaLabelLTLRequest.Address address { get; set; }
        }

        public class Pallet
        {
            /// <summary>
            /// Here merchandise is a single string, unlike Merchandises.merchandise, which is a
            /// list of objects.
            /// </summary>
            public string merchandise { get; set; }
            public string genericContent { get; set; }
            public string type { get; set; }
        }

        public class Residence
        {
            public EstafetaLabelLTLRequest.Contact contact { get; set; }
            public EstafetaLabelLTLRequest.Address address { get; set; }
        }

        public class ServiceConfiguration
        {
            /// <summary>
            /// As an int it has no unset state: left alone it is 0. effectiveDate is plain text
            /// sent in whatever format the caller writes.
            /// </summary>
            public int quantityOfLabels { get; set; }
            public string serviceTypeId { get; set; }
            public string salesOrganization { get; set; }
            public string effectiveDate { get; set; }
            public string originZipCodeForRouting { get; set; }
            /// <summary>
            /// Independent of the insurance object: the bool defaults to false even when insurance
            /// is filled, and insurance can be null while this is true.
            /// </summary>
            public bool isInsurance { get; set; }
            public EstafetaLabelLTLRequest.Insurance insurance { get; set; }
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
            public string aditionalInfo { get; set; }
            public string content { get; set; }
            public string costCenter { get; set; }
            public string customerShipmentId { get; set; }
            public string referenceNumber { get; set; }
            public string groupShipmentId { get; set; }
            public EstafetaLabelLTLRequest.Pallet pallet { get; set; }
        }
    }
}
