/*
 * Plain data classes that XmlSerializer turns into a shipment request document. ShipmentRequest is
 * the root, in the carrier's namespace, and carries a schemaVersion attribute; its child elements
 * are forced into no namespace. Its constructor creates nine child objects up front so that their
 * elements appear, while SpecialService starts null. Each member is a read-write property over a
 * private field with no checks, so values are written as given. Value-typed members are always
 * written, and null reference members are never written. PostXml in DhlGenericRequest later
 * rewrites the root tag, the namespace declaration and the schemaVersion text before sending.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlRequest
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class RequestServiceHeader
    {
        /// <summary>
        /// Same four members as GetQuoteRequestServiceHeader in the quote request, kept as a
        /// separate type. Values are written verbatim, and null ones are omitted.
        /// </summary>
        private string messageTimeField;

        /// <summary>
        /// MessageReference carries an integer schema type on a string property. The text passes
        /// through untouched, so a non-numeric value is not caught here.
        /// </summary>
        private string messageReferenceField;

        private string siteIDField;

        private string passwordField;

        /// <remarks/>
        public string MessageTime
        {
            get
            {
                return messageTimeField;
            }

            set
            {
                messageTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(DataType = "integer")]
        public string MessageReference
        {
            get
            {
                return messageReferenceField;
            }

            set
            {
                messageReferenceField = value;
            }
        }

        /// <remarks/>
        public string SiteID
        {
            get
            {
                return siteIDField;
            }

            set
            {
                siteIDField = value;
            }
        }

        /// <remarks/>
        public string Password
        {
            get
            {
                return passwordField;
            }

            set
            {
                passwordField = value;
            }
        }
    }

    ///<remarks/> 
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ConsigneeContact
    {
        /// <summary>
        /// Contact strings for the consignee. Each null one is absent from the output, so a contact
        /// with only PersonName set yields a single child element.
        /// </summary>
        private string personNameField;

        private string phoneNumberField;

        private string phoneExtensionField;
        /// <remarks/>
        public string PersonName
        {
            get
            {
                return personNameField;
            }

            set
            {
                personNameField = value;
            }
        }

        /// <remarks/>
        public string PhoneNumber
        {
            get
            {
                return phoneNumberField;
            }

            set
            {
                phoneNumberField = value;
            }
        }

        /// <remarks/>
        public string PhoneExtension
        {
            get
            {
                return phoneExtensionField;
            }

            set
            {
                phoneExtensionField = value;
            }
        }
    }


    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Dutiable
    {
        /// <summary>
        /// The XmlRoot with an empty namespace applies only when a Dutiable is serialized on its
        /// own. Inside ShipmentRequest, the property's XmlElement attribute decides the namespace,
        /// and it also puts Dutiable in no namespace.
        /// </summary>
        private decimal declaredValueField;

        /// <summary>
        /// DeclaredValue is a decimal and always written, as 0 when unset. DeclaredCurrency beside
        /// it is free text.
        /// </summary>
        private string declaredCurrencyField;

        /// <summary>
        /// ScheduleB is a byte, so it can only hold 0 to 255. It is always written, as 0 when
        /// unset.
        /// </summary>
        private byte scheduleBField;

        private string exportLicenseField;

        /// <summary>
        /// ShipperEIN is also a byte and always written. ConsigneeEIN further down is a string and
        /// is left out when null.
        /// </summary>
        private byte shipperEINField;

        private string shipperIDTypeField;

        private string importLicenseField;

        private string consigneeEINField;

        /// <summary>
        /// TermsOfTrade, ImportLicense and ExportLicense are plain strings with no code list
        /// enforced here.
        /// </summary>
        private string termsOfTradeField;

        /// <remarks/>
        public decimal DeclaredValue
        {
            get
            {
                return declaredValueField;
            }

            set
            {
                declaredValueField = value;
            }
        }

        /// <remarks/>
        public string DeclaredCurrency
        {
            get
            {
                return declaredCurrencyField;
            }

            set
            {
                declaredCurrencyField = value;
            }
        }

        /// <remarks/>
        public byte ScheduleB
        {
            get
            {
                return scheduleBField;
            }

            set
            {
                scheduleBField = value;
            }
        }

        /// <remarks/>
        public string ExportLicense
        {
            get
            {
                return exportLicenseField;
            }

            set
            {
                exportLicenseField = value;
            }
        }

        /// <remarks/>
        public byte ShipperEIN
        {
            get
            {
                return shipperEINField;
            }

            set
            {
                shipperEINField = value;
            }
        }

        /// <remarks/>
        public string ShipperIDType
        {
            get
            {
                return shipperIDTypeField;
            }

            set
            {
                shipperIDTypeField = value;
            }
        }

        /// <remarks/>
        public string ImportLicense
        {
            get
            {
                return importLicenseField;
            }

            set
            {
                importLicenseField = value;
            }
        }

        /// <remarks/>
        public string ConsigneeEIN
        {
            get
            {
                return consigneeEINField;
            }

            set
            {
                consigneeEINField = value;
            }
        }

        /// <remarks/>
        public string TermsOfTrade
        {
            get
            {
                return termsOfTradeField;
            }

            set
            {
                termsOfTradeField = value;
            }
        }
    }



    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ShipmentDetails
    {
        /// <summary>
        /// Written as a Pieces element with one Piece child per array item, and a null array drops
        /// the Pieces element entirely. Because this property is declared first, Pieces is the
        /// first child of ShipmentDetails.
        /// </summary>
        private ShipmentDetailsPiece[] piecesField;

        private string weightUnitField;

        private string globalProductCodeField;

        private string localProductCodeField;

        /// <summary>
        /// Date and the other string members here are free text. No date or currency format is
        /// enforced, so they go out exactly as assigned.
        /// </summary>
        private string dateField;

        private string contentsField;

        private string dimensionUnitField;

        private string packageTypeField;

        /// <summary>
        /// IsDutiable is text, not a bool, so the caller's exact spelling is sent.
        /// </summary>
        private string isDutiableField;

        private string currencyCodeField;
        /// <remarks/>
        [XmlArrayItem("Piece", IsNullable = false)]
        public ShipmentDetailsPiece[] Pieces
        {
            get
            {
                return piecesField;
            }

            set
            {
                piecesField = value;
            }
        }

        /// <remarks/>
        public string WeightUnit
        {
            get
            {
                return weightUnitField;
            }

            set
            {
                weightUnitField = value;
            }
        }

        /// <remarks/>
        public string GlobalProductCode
        {
            get
            {
                return globalProductCodeField;
            }

            set
            {
                globalProductCodeField = value;
            }
        }

        /// <remarks/>
        public string LocalProductCode
        {
            get
            {
                return localProductCodeField;
            }

            set
            {
                localProductCodeField = value;
            }
        }

        /// <remarks/>
        public string Date
        {
            get
            {
                return dateField;
            }

            set
            {
                dateField = value;
            }
        }

        /// <remarks/>
        public string Contents
        {
            get
            {
                return contentsField;
            }

            set
            {
                contentsField = value;
            }
        }

        /// <remarks/>
        public string DimensionUnit
        {
            get
            {
                return dimensionUnitField;
            }

            set
            {
                dimensionUnitField = value;
            }
        }

        /// <remarks/>
        public string PackageType
        {
            get
            {
                return packageTypeField;
            }

            set
            {
                packageTypeField = value;
            }
        }

        /// <remarks/>
        public string IsDutiable
        {
            get
            {
                return isDutiableField;
            }

            set
            {
                isDutiableField = value;
            }
        }

        /// <remarks/>
        public string CurrencyCode
        {
            get
            {
                return currencyCodeField;
            }

            set
            {
                currencyCodeField = value;
            }
        }
    }


    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ShipmentDetailsPiece
    {
        /// <summary>
        /// Weight is a decimal and always written, but Width, Height and Depth are strings. They
        /// appear verbatim when set and vanish when null, unlike the decimal dimensions of
        /// GetQuoteBkgDetailsPiece.
        /// </summary>
        private int pieceIDField;

        /// <summary>
        /// Each piece has its own PackageType, written separately from the PackageType on
        /// ShipmentDetails.
        /// </summary>
        private string packageTypeField;

        private decimal weightField;

        private string widthField;

        private string heightField;

        private string depthField;

        /// <remarks/>
        public int PieceID
        {
            // PieceID is an int, so it is always written, as 0 when unset. Nothing in this class
            // numbers the pieces.
            get
            {
                return pieceIDField;
            }

            set
            {
                pieceIDField = value;
            }
        }

        /// <remarks/>
        public string PackageType
        {
            get
            {
                return packageTypeField;
            }

            set
            {
                packageTypeField = value;
            }
        }

        /// <remarks/>
        public decimal Weight
        {
            get
            {
                return weightField;
            }

            set
            {
                weightField = value;
            }
        }

        /// <remarks/>
        public string Width
        {
            get
            {
                return widthField;
            }

            set
            {
                widthField = value;
            }
        }

        /// <remarks/>
        public string Height
        {
            get
            {
                return heightField;
            }

            set
            {
                heightField = value;
            }
        }

        /// <remarks/>
        public string Depth
        {
            get
            {
                return depthField;
            }

            set
            {
                depthField = value;
            }
        }
    }


    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class ShipmentRequest
    {
        /// <summary>
        /// The root sits in the carrier's namespace, but every child property below is marked with
        /// an empty namespace. XmlSerializer therefore writes the children unqualified and adds
        /// xmlns="" to them to cancel the root's default namespace.
        /// </summary>
        private Request requestField;

        private string languageCodeField;

        private Billing billingField;

        private Consignee consigneeField;

        private Commodity commodityField;

        private Dutiable dutiableField;

        private Reference referenceField;

        private ShipmentDetails shipmentDetailsField;

        private Shipper shipperField;

        /// <summary>
        /// There is no XmlArray wrapper, so each item is written as its own SpecialService element
        /// directly under the root. A null array writes none.
        /// </summary>
        private SpecialService[] specialServiceField;

        /// <summary>
        /// EProcShip, LabelImageFormat and RequestArchiveDoc are free strings, each left out when
        /// null.
        /// </summary>
        private string eProcShipField;

        private string labelImageFormatField;

        private string requestArchiveDocField;

        /// <summary>
        /// NumberOfArchiveDoc is an int, so it is always written, as 0 when unset.
        /// </summary>
        private int numberOfArchiveDocField;

        private Label labelField;

        /// <summary>
        /// Serialized as an attribute on the root element; the decimal default 0 appears as
        /// schemaVersion="0".
        /// </summary>
        private decimal schemaVersionField;
        /// <summary>
        /// Creates nine children in a different order from the properties. Output order follows
        /// property declaration, so the order here has no effect on the document. SpecialService is
        /// not created and stays null.
        /// </summary>
        public ShipmentRequest()
        {
            Request = new Request();
            Billing = new Billing();
            Consignee = new Consignee();
            Commodity = new Commodity();
            Dutiable = new Dutiable();
            Reference = new Reference();
            Label = new Label();
            ShipmentDetails = new ShipmentDetails();
            Shipper = new Shipper();
        }
        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Request Request
        {
            get
            {
                return requestField;
            }

            set
            {
                requestField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string LanguageCode
        {
            // LanguageCode sits between Request and Billing in the output because of where this
            // property is declared.
            get
            {
                return languageCodeField;
            }

            set
            {
                languageCodeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Billing Billing
        {
            get
            {
                return billingField;
            }

            set
            {
                billingField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Consignee Consignee
        {
            get
            {
                return consigneeField;
            }

            set
            {
                consigneeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Commodity Commodity
        {
            get
            {
                return commodityField;
            }

            set
            {
                commodityField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Dutiable Dutiable
        {
            // This is the Dutiable type defined above. The constructor creates it, so its element
            // appears with ScheduleB, ShipperEIN and DeclaredValue as 0 even when nothing is set.
            get
            {
                return dutiableField;
            }

            set
            {
                dutiableField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Reference Reference
        {
            get
            {
                return referenceField;
            }

            set
            {
                referenceField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public ShipmentDetails ShipmentDetails
        {
            // The Pieces array inside ShipmentDetails starts null. A new request therefore writes
            // ShipmentDetails without any Pieces element until an array is assigned.
            get
            {
                return shipmentDetailsField;
            }

            set
            {
                shipmentDetailsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Shipper Shipper
        {
            get
            {
                return shipperField;
            }

            set
            {
                shipperField = value;
            }
        }

        /// <remarks/>
        [XmlElement("SpecialService", Namespace = "")]
        public SpecialService[] SpecialService
        {
            get
            {
                return specialServiceField;
            }

            set
            {
                specialServiceField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string EProcShip
        {
            get
            {
                return eProcShipField;
            }

            set
            {
                eProcShipField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string LabelImageFormat
        {
            get
            {
                return labelImageFormatField;
            }

            set
            {
                labelImageFormatField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string RequestArchiveDoc
        {
            get
            {
                return requestArchiveDocField;
            }

            set
            {
                requestArchiveDocField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public int NumberOfArchiveDoc
        {
            get
            {
                return numberOfArchiveDocField;
            }

            set
            {
                numberOfArchiveDocField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public Label Label
        {
            // The constructor creates Label, so its element appears even when no label options are
            // set.
            get
            {
                return labelField;
            }

            set
            {
                labelField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal schemaVersion
        {
            // PostXml replaces the exact text schemaVersion="0" with schemaVersion="10.0", so
            // leaving this at 0 sends 10.0. A nonzero value such as 10.0m serializes as "10.0" and
            // skips that replacement.
            get
            {
                return schemaVersionField;
            }

            set
            {
                schemaVersionField = value;
            }
        }
    }
}
