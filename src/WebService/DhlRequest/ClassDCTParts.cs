using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlRequest
{
    /// <summary>
    /// ServiceHeader is created here because callers set its fields directly.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteRequest
    {
        private GetQuoteRequestServiceHeader serviceHeaderField;

        public GetQuoteRequest()
        {
            this.ServiceHeader = new GetQuoteRequestServiceHeader();
        }

        /// <remarks/>
        public GetQuoteRequestServiceHeader ServiceHeader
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

    /// <summary>
    /// DeclaredValue is a decimal, so it is always written, as 0 when unset.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteDutiable
    {
        private string declaredCurrencyField;

        private decimal declaredValueField;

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
    }

    /// <summary>
    /// Created by GetQuoteBkgDetails and written as an empty QtdShp element; no caller fills it.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class GetQuoteBkgDetailsQtdShp
    {
    }
}
