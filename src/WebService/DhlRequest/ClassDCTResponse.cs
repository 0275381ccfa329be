/*
 * XmlSerializer model for reading a quote reply. The DCTResponse root, qualified with the
 * namespace in its attributes, holds GetQuoteResponse, then BkgDetails, then one QtdShp per quoted
 * product. Each QtdShp carries the product code, the delivery date and time, extra-charge entries
 * and amounts in other currencies. Every level is a plain class with a backing field, and the
 * serializer fills it only from elements it finds, so any level whose element is absent stays at
 * its default. Reply elements with no matching property are skipped rather than failing the read.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlResponse
{
    /// <summary>
    /// Root of the quote reply, in the dhl.com namespace; its children are unqualified.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class DCTResponse
    {
        /// <summary>
        /// Null when the reply root has no unqualified GetQuoteResponse child, so a reader must
        /// check it before going on to BkgDetails.
        /// </summary>
        private GetQuoteResponse getQuoteResponseField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public GetQuoteResponse GetQuoteResponse
        {
            get
            {
                return getQuoteResponseField;
            }

            set
            {
                getQuoteResponseField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteResponse
    {
        /// <summary>
        /// Null when GetQuoteResponse has no BkgDetails element; the QtdShp entries are reached
        /// only through it.
        /// </summary>
        private GetQuoteResponseBkgDetails bkgDetailsField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public GetQuoteResponseBkgDetails BkgDetails
        {
            get
            {
                return bkgDetailsField;
            }

            set
            {
                bkgDetailsField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteResponseBkgDetails
    {
        /// <summary>
        /// Filled from the repeated QtdShp elements in the order they appear in the reply.
        /// </summary>
        private GetQuoteResponseBkgDetailsQtdShp[] qtdShpField;

        /// <summary>
        /// One entry per quoted product; the reply repeats QtdShp with no wrapper element.
        /// </summary>
        [XmlElement("QtdShp", Form = XmlSchemaForm.Unqualified)]
        public GetQuoteResponseBkgDetailsQtdShp[] QtdShp
        {
            get
            {
                return qtdShpField;
            }

            set
            {
                qtdShpField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteResponseBkgDetailsQtdShp
    {
        private string globalProductCodeField;

        /// <summary>
        /// Read as an xs:date, year-month-day with no time part; a missing element leaves
        /// DateTime.MinValue.
        /// </summary>
        private DateTime deliveryDateField;

        /// <summary>
        /// Kept as text, so an absent or unusual duration does not stop the reply from
        /// deserializing; conversion to a time span is left to the reader.
        /// </summary>
        private string deliveryTimeField;

        /// <summary>
        /// One entry per QtdShpExChrg element of this product, in reply order.
        /// </summary>
        private GetQuoteResponseBkgDetailsQtdShpQtdShpExChrg[] qtdShpExChrgField;

        private GetQuoteResponseBkgDetailsQtdShpQtdSInAdCur[] qtdSInAdCurField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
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
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public DateTime DeliveryDate
        {
            get
            {
                return deliveryDateField;
            }

            set
            {
                deliveryDateField = value;
            }
        }

        /// <summary>
        /// XML duration text such as "PT18H30M", read with XmlConvert.ToTimeSpan.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DeliveryTime
        {
            get
            {
                return deliveryTimeField;
            }

            set
            {
                deliveryTimeField = value;
            }
        }

        /// <remarks/>
        [XmlElement("QtdShpExChrg", Form = XmlSchemaForm.Unqualified)]
        public GetQuoteResponseBkgDetailsQtdShpQtdShpExChrg[] QtdShpExChrg
        {
            get
            {
                return qtdShpExChrgField;
            }

            set
            {
                qtdShpExChrgField = value;
            }
        }

        /// <summary>
        /// Amounts of the quote in other currencies; the caller looks for the MXN entry.
        /// </summary>
        [XmlElement("QtdSInAdCur", Form = XmlSchemaForm.Unqualified)]
        public GetQuoteResponseBkgDetailsQtdShpQtdSInAdCur[] QtdSInAdCur
        {
            get
            {
                return qtdSInAdCurField;
            }

            set
            {
                qtdSInAdCurField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteResponseBkgDetailsQtdShpQtdShpExChrg
    {
        /// <summary>
        /// The only value read from an extra-charge entry; its other children are skipped.
        /// </summary>
        private string specialServiceTypeField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string SpecialServiceType
        {
            get
            {
                return specialServiceTypeField;
            }

            set
            {
                specialServiceTypeField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteResponseBkgDetailsQtdShpQtdSInAdCur
    {
        /// <summary>
        /// Matched against a currency code by the reader; a missing element leaves it null, so a
        /// comparison against it simply fails.
        /// </summary>
        private string currencyCodeField;

        /// <summary>
        /// Read in XML number format, so "1234.56" gives 1234.56m whatever the machine's culture; a
        /// missing element leaves 0, which looks the same as a real zero total.
        /// </summary>
        private decimal totalAmountField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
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

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal TotalAmount
        {
            get
            {
                return totalAmountField;
            }

            set
            {
                totalAmountField = value;
            }
        }
    }
}
