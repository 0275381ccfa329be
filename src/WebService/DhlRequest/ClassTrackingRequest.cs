/*
 * Builds the XML body of a tracking request. The root element sits in the namespace named on the
 * class, and XmlElement(Namespace = "") on every property keeps each child unqualified. The header
 * is the Request type from the shipment request types, so the same ServiceHeader shape is sent for
 * both calls. Null string members are left out by XmlSerializer, so a caller fills only what
 * applies and the rest produce no element.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DrariLix.WebService.DhlRequest;

namespace DrariLix.WebService.DhlTrackingRequest
{
    /// <summary>
    /// Tracking request. Request is created here because callers set its header fields directly;
    /// it reuses the shipment request header type.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class KnownTrackingRequest
    {
        /// <summary>
        /// The XmlElement attribute on this property, not Request's own XmlRoot, decides the
        /// namespace of the Request element here.
        /// </summary>
        private Request requestField;

        private string languageCodeField;

        private string aWBNumberField;

        /// <summary>
        /// Example: a 10-character number goes in AWBNumber with LPNumber left null, so only
        /// AWBNumber is written. An 11-character number goes here, and the AWBNumber element is
        /// absent.
        /// </summary>
        private string lPNumberField;

        private string levelOfDetailsField;

        private string piecesEnabledField;

        public KnownTrackingRequest()
        {
            Request = new Request();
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
            get
            {
                return languageCodeField;
            }

            set
            {
                languageCodeField = value;
            }
        }

        /// <summary>
        /// Set for numbers of up to 10 characters; longer ones go in LPNumber.
        /// </summary>
        [XmlElement(Namespace = "")]
        public string AWBNumber
        {
            get
            {
                return aWBNumberField;
            }

            set
            {
                aWBNumberField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string LPNumber
        {
            get
            {
                return lPNumberField;
            }

            set
            {
                lPNumberField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string LevelOfDetails
        {
            // Both this and PiecesEnabled are plain text sent exactly as set; nothing here
            // restricts their values.
            get
            {
                return levelOfDetailsField;
            }

            set
            {
                levelOfDetailsField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "")]
        public string PiecesEnabled
        {
            get
            {
                return piecesEnabledField;
            }

            set
            {
                piecesEnabledField = value;
            }
        }
    }
}
