/*
 * Holds the parts of an outgoing XML shipment request as plain classes that XmlSerializer writes
 * as elements. The classes have no logic beyond property accessors. Every class carries XmlRoot
 * with an empty namespace, so its elements come out unqualified. String members left null are
 * omitted from the output. Request, Consignee and Shipper create their nested object in the
 * constructor, so a caller can fill nested fields straight after `new` without checking for null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlRequest
{
    /// <summary>
    /// Header of the shipment and tracking messages. ServiceHeader is created here because
    /// callers set its fields directly.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Request
    {
        /// <summary>
        /// Request's only state. Assigning null through the setter drops the ServiceHeader element
        /// from the output.
        /// </summary>
        private RequestServiceHeader serviceHeaderField;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. When reading, it runs the
        /// constructor first and then replaces the pre-made header if a ServiceHeader element is
        /// present; if the element is absent, the empty header stays.
        /// </summary>
        public Request()
        {
            ServiceHeader = new RequestServiceHeader();
        }

        /// <remarks/>
        public RequestServiceHeader ServiceHeader
        {
            get
            {
                return serviceHeaderField;
            }

            set
            {
                serviceHeaderField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Billing
    {
        /// <summary>
        /// Written in declaration order: account number, then payment type. Both are free text with
        /// no checks here, and either is left out when null.
        /// </summary>
        private string shipperAccountNumberField;

        private string shippingPaymentTypeField;

        /// <remarks/>
        public string ShipperAccountNumber
        {
            get
            {
                return shipperAccountNumberField;
            }

            set
            {
                shipperAccountNumberField = value;
            }
        }

        /// <remarks/>
        public string ShippingPaymentType
        {
            get
            {
                return shippingPaymentTypeField;
            }

            set
            {
                shippingPaymentTypeField = value;
            }
        }
    }

    /// <summary>
    /// Elements are written in property order, which follows the schema order. Contact is
    /// created here because callers set its fields directly.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Consignee
    {
        /// <summary>
        /// Every address member is a string, so values are written exactly as set. A postal code
        /// "01234" stays "01234" rather than becoming 1234, which a numeric type would do.
        /// </summary>
        private string companyNameField;

        private string addressLine1Field;

        private string addressLine2Field;

        private string cityField;

        private string divisionField;

        /// <summary>
        /// Division and DivisionCode are set independently, and nothing here derives one from the
        /// other or keeps them consistent.
        /// </summary>
        private string divisionCodeField;

        private string postalCodeField;

        /// <summary>
        /// CountryCode and CountryName are also independent: each is written when non-null, even if
        /// the two disagree.
        /// </summary>
        private string countryCodeField;

        private string countryNameField;

        /// <summary>
        /// Stays non-null after construction unless a caller assigns null. The XML element name
        /// comes from the property name, so reusing the ConsigneeContact type does not change what
        /// is written.
        /// </summary>
        private ConsigneeContact contactField;

        /// <summary>
        /// Because Contact exists from the start, serializing a Consignee whose contact was never
        /// filled still writes an empty Contact element. Only assigning null removes that element.
        /// </summary>
        public Consignee()
        {
            Contact = new ConsigneeContact();
        }

        /// <remarks/>
        public string CompanyName
        {
            get
            {
                return companyNameField;
            }

            set
            {
                companyNameField = value;
            }
        }

        /// <remarks/>
        public string AddressLine1
        {
            get
            {
                return addressLine1Field;
            }

            set
            {
                addressLine1Field = value;
            }
        }

        /// <remarks/>
        public string AddressLine2
        {
            get
            {
                return addressLine2Field;
            }

            set
            {
                addressLine2Field = value;
            }
        }

        /// <remarks/>
        public string City
        {
            get
            {
                return cityField;
            }

            set
            {
                cityField = value;
            }
        }

        /// <remarks/>
        public string Division
        {
            get
            {
                return divisionField;
            }

            set
            {
                divisionField = value;
            }
        }

        /// <remarks/>
        public string DivisionCode
        {
            get
            {
                return divisionCodeField;
            }

            set
            {
                divisionCodeField = value;
            }
        }

        /// <remarks/>
        public string PostalCode
        {
            get
            {
                return postalCodeField;
            }

            set
            {
                postalCodeField = value;
            }
        }

        /// <remarks/>
        public string CountryCode
        {
            get
            {
                return countryCodeField;
            }

            set
            {
                countryCodeField = value;
            }
        }

        /// <remarks/>
        public string CountryName
        {
            get
            {
                return countryNameField;
            }

            set
            {
                countryNameField = value;
            }
        }

        /// <remarks/>
        public ConsigneeContact Contact
        {
            get
            {
                return contactField;
            }

            set
            {
                contactField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Commodity
    {
        /// <summary>
        /// Code and name are separate strings; nothing checks one against the other.
        /// </summary>
        private string commodityCodeField;

        private string commodityNameField;

        /// <remarks/>
        public string CommodityCode
        {
            get
            {
                return commodityCodeField;
            }

            set
            {
                commodityCodeField = value;
            }
        }

        /// <remarks/>
        public string CommodityName
        {
            get
            {
                return commodityNameField;
            }

            set
            {
                commodityNameField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Reference
    {
        /// <summary>
        /// Written as ReferenceID, then ReferenceType. A null type drops its element but still
        /// writes the ID.
        /// </summary>
        private string referenceIDField;

        private string referenceTypeField;

        /// <remarks/>
        public string ReferenceID
        {
            get
            {
                return referenceIDField;
            }

            set
            {
                referenceIDField = value;
            }
        }

        /// <remarks/>
        public string ReferenceType
        {
            get
            {
                return referenceTypeField;
            }

            set
            {
                referenceTypeField = value;
            }
        }
    }

    /// <summary>
    /// The contact has the same three fields as the consignee's, so it reuses ConsigneeContact.
    /// Contact is created here because callers set its fields directly.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Shipper
    {
        /// <summary>
        /// Order on output is ShipperID, CompanyName, RegisteredAccount, then the same address
        /// block and Contact as Consignee in the same sequence. Reordering these fields or
        /// properties changes the element order.
        /// </summary>
        private string shipperIDField;

        private string companyNameField;

        /// <summary>
        /// Independent of Billing.ShipperAccountNumber: nothing here copies one account value into
        /// the other.
        /// </summary>
        private string registeredAccountField;

        private string addressLine1Field;

        private string addressLine2Field;

        private string cityField;

        private string divisionField;

        private string divisionCodeField;

        private string postalCodeField;

        private string countryCodeField;

        private string countryNameField;

        /// <summary>
        /// The element is written as Contact, after the address members, exactly as for Consignee.
        /// The anonymous type means no type name appears in the XML.
        /// </summary>
        private ConsigneeContact contactField;

        public Shipper()
        {
            Contact = new ConsigneeContact();
        }

        /// <remarks/>
        public string ShipperID
        {
            get
            {
                return shipperIDField;
            }

            set
            {
                shipperIDField = value;
            }
        }

        /// <remarks/>
        public string CompanyName
        {
            get
            {
                return companyNameField;
            }

            set
            {
                companyNameField = value;
            }
        }

        /// <remarks/>
        public string RegisteredAccount
        {
            get
            {
                return registeredAccountField;
            }

            set
            {
                registeredAccountField = value;
            }
        }

        /// <remarks/>
        public string AddressLine1
        {
            get
            {
                return addressLine1Field;
            }

            set
            {
                addressLine1Field = value;
            }
        }

        /// <remarks/>
        public string AddressLine2
        {
            get
            {
                return addressLine2Field;
            }

            set
            {
                addressLine2Field = value;
            }
        }

        /// <remarks/>
        public string City
        {
            get
            {
                return cityField;
            }

            set
            {
                cityField = value;
            }
        }

        /// <remarks/>
        public string Division
        {
            get
            {
                return divisionField;
            }

            set
            {
                divisionField = value;
            }
        }

        /// <remarks/>
        public string DivisionCode
        {
            get
            {
                return divisionCodeField;
            }

            set
            {
                divisionCodeField = value;
            }
        }

        /// <remarks/>
        public string PostalCode
        {
            get
            {
                return postalCodeField;
            }

            set
            {
                postalCodeField = value;
            }
        }

        /// <remarks/>
        public string CountryCode
        {
            get
            {
                return countryCodeField;
            }

            set
            {
                countryCodeField = value;
            }
        }

        /// <remarks/>
        public string CountryName
        {
            get
            {
                return countryNameField;
            }

            set
            {
                countryNameField = value;
            }
        }

        /// <remarks/>
        public ConsigneeContact Contact
        {
            get
            {
                return contactField;
            }

            set
            {
                contactField = value;
            }
        }
    }

    /// <summary>
    /// No caller fills a special service; ShipmentRequest.SpecialService stays null and is not written.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SpecialService
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Label
    {
        /// <summary>
        /// Kept as a string rather than bool, so whatever text the caller sets is written verbatim.
        /// Null omits the HideAccount element.
        /// </summary>
        private string hideAccountField;

        /// <remarks/>
        public string HideAccount
        {
            get
            {
                return hideAccountField;
            }

            set
            {
                hideAccountField = value;
            }
        }
    }
}
