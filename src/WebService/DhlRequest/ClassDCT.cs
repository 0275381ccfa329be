/*
 * Plain data classes that XmlSerializer turns into a rate-quote request document. DCTRequest is
 * the root, in the carrier's namespace, and holds Request, From, BkgDetails, To and Dutiable;
 * BkgDetails holds the pieces and a QtdShp child, and the header type carries the message time,
 * reference and site credentials. Every member is a read-write property over a private field with
 * no checks, so whatever a caller assigns is written as given. The DCTRequest and
 * GetQuoteBkgDetails constructors create their child objects up front, which keeps those elements
 * in the output. PostXml in DhlGenericRequest then edits the serialized text: it wraps Request
 * through Dutiable in a GetQuote element and adds namespace prefixes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Schema;


namespace DrariLix.WebService.DhlRequest
{
    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GetQuoteRequestServiceHeader
    {

        /// <summary>
        /// Header values are all strings, so MessageTime and the rest are written exactly as set,
        /// with no date formatting applied here. A null value leaves its element out, because
        /// XmlSerializer skips null reference members that are not marked nullable.
        /// </summary>
        private string messageTimeField;

        /// <summary>
        /// The XmlElement attribute on MessageReference tags the element with the XML Schema
        /// integer type, so the schema expects digit text such as "42". Nothing in this class
        /// checks the text, which is passed through untouched.
        /// </summary>
        private string messageReferenceField;

        private string siteIDField;

        private string passwordField;

        /// <remarks/>
        public string MessageTime
        {
            get
            {
                return this.messageTimeField;
            }
            set
            {
                this.messageTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string MessageReference
        {
            get
            {
                return this.messageReferenceField;
            }
            set
            {
                this.messageReferenceField = value;
            }
        }

        /// <remarks/>
        public string SiteID
        {
            get
            {
                return this.siteIDField;
            }
            set
            {
                this.siteIDField = value;
            }
        }

        /// <remarks/>
        public string Password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }
    }
    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GetQuoteFrom
    {

        /// <summary>
        /// Origin of the quote. GetQuoteTO has the same three members for the destination, and
        /// DCTRequest writes them as its From and To elements.
        /// </summary>
        private string countryCodeField;

        private string postalcodeField;

        private string cityField;

        /// <remarks/>
        public string CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }

        /// <remarks/>
        public string Postalcode
        {
            get
            {
                return this.postalcodeField;
            }
            set
            {
                this.postalcodeField = value;
            }
        }

        /// <remarks/>
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }
    }
    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GetQuoteBkgDetails
    {

        /// <summary>
        /// XmlSerializer writes these members as elements in the order the properties are declared
        /// below, from PaymentCountryCode to InsuredCurrency, not in field order.
        /// </summary>
        private string paymentCountryCodeField;

        private string dateField;

        /// <summary>
        /// ReadyTime is text tagged with the XML Schema duration type, so it carries whatever
        /// duration string the caller sets. ReadyTimeGMTOffset is a separate plain string.
        /// </summary>
        private string readyTimeField;

        private string readyTimeGMTOffsetField;

        private string dimensionUnitField;

        private string weightUnitField;

        /// <summary>
        /// Serialized as a Pieces element that holds one Piece element per array item. A null array
        /// leaves the whole Pieces element out.
        /// </summary>
        private GetQuoteBkgDetailsPiece[] piecesField;

        private string paymentAccountNumberField;

        /// <summary>
        /// IsDutiable is a string rather than a bool, so the exact text assigned is what gets sent.
        /// </summary>
        private string isDutiableField;

        private string networkTypeCodeField;
        
        /// <summary>
        /// The constructor creates this object, so every new instance writes a QtdShp element
        /// unless a caller sets it to null.
        /// </summary>
        private GetQuoteBkgDetailsQtdShp qtdShpField;

        /// <summary>
        /// InsuredValue is a decimal with no matching Specified member, so it is always written;
        /// left unset it goes out as 0.
        /// </summary>
        private decimal insuredValueField;

        private string insuredCurrencyField;

        /// <summary>
        /// Only QtdShp is created here. Pieces stays null, and so is absent from the output, until
        /// a caller assigns an array.
        /// </summary>
        public GetQuoteBkgDetails()
        {
            this.QtdShp = new GetQuoteBkgDetailsQtdShp();
        }
        /// <remarks/>
        public string PaymentCountryCode
        {
            get
            {
                return this.paymentCountryCodeField;
            }
            set
            {
                this.paymentCountryCodeField = value;
            }
        }

        /// <remarks/>
        public string Date
        {
            // Date is a plain string with no DataType attached, unlike ReadyTime, so its format is
            // whatever the caller supplies.
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "duration")]
        public string ReadyTime
        {
            get
            {
                return this.readyTimeField;
            }
            set
            {
                this.readyTimeField = value;
            }
        }

        /// <remarks/>
        public string ReadyTimeGMTOffset
        {
            get
            {
                return this.readyTimeGMTOffsetField;
            }
            set
            {
                this.readyTimeGMTOffsetField = value;
            }
        }

        /// <remarks/>
        public string DimensionUnit
        {
            get
            {
                return this.dimensionUnitField;
            }
            set
            {
                this.dimensionUnitField = value;
            }
        }

        /// <remarks/>
        public string WeightUnit
        {
            get
            {
                return this.weightUnitField;
            }
            set
            {
                this.weightUnitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Piece", IsNullable = false)]
        public GetQuoteBkgDetailsPiece[] Pieces
        {
            get
            {
                return this.piecesField;
            }
            set
            {
                this.piecesField = value;
            }
        }

        /// <remarks/>
        public string PaymentAccountNumber
        {
            get
            {
                return this.paymentAccountNumberField;
            }
            set
            {
                this.paymentAccountNumberField = value;
            }
        }

        /// <remarks/>
        public string IsDutiable
        {
            get
            {
                return this.isDutiableField;
            }
            set
            {
                this.isDutiableField = value;
            }
        }
        /// <remarks/>
        public string NetworkTypeCode
        {
            get
            {
                return this.networkTypeCodeField;
            }
            set
            {
                this.networkTypeCodeField = value;
            }
        }

        /// <remarks/>
        public GetQuoteBkgDetailsQtdShp QtdShp
        {
            get
            {
                return this.qtdShpField;
            }
            set
            {
                this.qtdShpField = value;
            }
        }

        /// <remarks/>
        public decimal InsuredValue
        {
            get
            {
                return this.insuredValueField;
            }
            set
            {
                this.insuredValueField = value;
            }
        }

        /// <remarks/>
        public string InsuredCurrency
        {
            get
            {
                return this.insuredCurrencyField;
            }
            set
            {
                this.insuredCurrencyField = value;
            }
        }
    }


    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GetQuoteBkgDetailsPiece
    {

        /// <summary>
        /// Every piece value is a value type, so each one is written for every piece; an unset
        /// PieceID or dimension appears as 0.
        /// </summary>
        private int pieceIDField;

        private decimal heightField;

        private decimal depthField;

        private decimal widthField;

        private decimal weightField;

        /// <remarks/>
        public int PieceID
        {
            get
            {
                return this.pieceIDField;
            }
            set
            {
                this.pieceIDField = value;
            }
        }

        /// <remarks/>
        public decimal Height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        /// <remarks/>
        public decimal Depth
        {
            get
            {
                return this.depthField;
            }
            set
            {
                this.depthField = value;
            }
        }

        /// <remarks/>
        public decimal Width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        /// <remarks/>
        public decimal Weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }
    }


    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class GetQuoteTO
    {

        /// <summary>
        /// Destination counterpart of GetQuoteFrom with identical members. Any member left null is
        /// absent from the To element.
        /// </summary>
        private string countryCodeField;

        private string postalcodeField;

        private string cityField;

        /// <remarks/>
        public string CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }


        /// <remarks/>
        public string Postalcode
        {
            get
            {
                return this.postalcodeField;
            }
            set
            {
                this.postalcodeField = value;
            }
        }

        /// <remarks/>
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }
    }

    ///<remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.dhl.com", IsNullable = false)]

    public class DCTRequest
    {
        /// <summary>
        /// All five children are created up front so that each element appears in the serialized
        /// text. PostXml needs to find a &lt;Request&gt; start tag and a &lt;/Dutiable&gt; end tag
        /// to wrap them in GetQuote.
        /// </summary>
        public DCTRequest()
        {
            this.Request = new GetQuoteRequest();
            this.From = new GetQuoteFrom();
            this.BkgDetails = new GetQuoteBkgDetails();
            this.To = new GetQuoteTO();
            this.Dutiable = new GetQuoteDutiable();
        }
        /// <summary>
        /// Elements are written in property order: Request, From, BkgDetails, To, Dutiable. PostXml
        /// opens GetQuote before &lt;Request&gt; and closes it after &lt;/Dutiable&gt;, so this
        /// order puts all five inside the wrapper. A property declared after Dutiable would end up
        /// outside it.
        /// </summary>
        private GetQuoteRequest requestField;

        private GetQuoteFrom fromField;

        private GetQuoteBkgDetails bkgDetailsField;

        private GetQuoteTO toField;

        private GetQuoteDutiable dutiableField;

        /// <remarks/>
        public GetQuoteRequest Request
        {
            get
            {
                return this.requestField;
            }
            set
            {
                this.requestField = value;
            }
        }

        /// <remarks/>
        public GetQuoteFrom From
        {
            get
            {
                return this.fromField;
            }
            set
            {
                this.fromField = value;
            }
        }

        /// <remarks/>
        public GetQuoteBkgDetails BkgDetails
        {
            get
            {
                return this.bkgDetailsField;
            }
            set
            {
                this.bkgDetailsField = value;
            }
        }

        /// <remarks/>
        public GetQuoteTO To
        {
            get
            {
                return this.toField;
            }
            set
            {
                this.toField = value;
            }
        }

        /// <remarks/>
        public GetQuoteDutiable Dutiable
        {
            // Setting Dutiable to null drops its element, and with it the </Dutiable> text that
            // PostXml uses to close the GetQuote wrapper.
            get
            {
                return this.dutiableField;
            }
            set
            {
                this.dutiableField = value;
            }
        }
    }
}
