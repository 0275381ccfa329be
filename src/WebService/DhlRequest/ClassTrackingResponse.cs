/*
 * Maps the XML reply of a tracking call into nested objects. The root holds one AWBInfo per
 * tracked number. Each AWBInfo splits into ShipmentInfo, with its event list and estimated
 * delivery, and Pieces, which leads through PieceInfo to PieceDetails. Children are matched only
 * when unqualified. The serializer converts Date, Time and ActualWeight to typed values, and the
 * rest stays text. Absent elements leave reference members null and value members at their
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlTrackingResponse
{
    /// <summary>
    /// Root of the tracking reply, in the dhl.com namespace; its children are unqualified.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class TrackingResponse
    {
        /// <summary>
        /// This is XmlElement, not XmlArray as on the shipment reply's Pieces, so each AWBInfo
        /// directly under the root becomes one entry. A wrapper element around them would not bind.
        /// </summary>
        private AWBInfo[] aWBInfoField;

        /// <summary>
        /// One entry per tracked number; the reply repeats AWBInfo with no wrapper element.
        /// </summary>
        [XmlElement("AWBInfo", Form = XmlSchemaForm.Unqualified)]
        public AWBInfo[] AWBInfo
        {
            get
            {
                return aWBInfoField;
            }

            set
            {
                aWBInfoField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfo
    {
        private AWBInfoShipmentInfo shipmentInfoField;

        /// <summary>
        /// Either object is null when its element is absent. Readers of piece data go down three
        /// levels (Pieces, PieceInfo, PieceDetails), and each level can be null.
        /// </summary>
        private AWBInfoPieces piecesField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoShipmentInfo ShipmentInfo
        {
            get
            {
                return shipmentInfoField;
            }

            set
            {
                shipmentInfoField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoPieces Pieces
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
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoShipmentInfo
    {
        /// <summary>
        /// Repeated ShipmentEvent elements with no wrapper. The entries keep the order in which the
        /// reply lists them.
        /// </summary>
        private AWBInfoShipmentInfoShipmentEvent[] shipmentEventField;

        /// <summary>
        /// Kept as a string, so the serializer does not interpret the zone. Nineteen characters is
        /// the length of a yyyy-MM-ddTHH:mm:ss stamp, so keeping the first 19 drops a suffix such
        /// as "+01:00" from a value in that form.
        /// </summary>
        private string estDlvyDateField;

        /// <remarks/>
        [XmlElement("ShipmentEvent", Form = XmlSchemaForm.Unqualified)]
        public AWBInfoShipmentInfoShipmentEvent[] ShipmentEvent
        {
            get
            {
                return shipmentEventField;
            }

            set
            {
                shipmentEventField = value;
            }
        }

        /// <summary>
        /// Date and time with a zone suffix; the caller keeps the first 19 characters.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string EstDlvyDate
        {
            get
            {
                return estDlvyDateField;
            }

            set
            {
                estDlvyDateField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoShipmentInfoShipmentEvent
    {
        /// <summary>
        /// A zone-less xs:date parses to a DateTime at 00:00 of that day. Adding Time's TimeOfDay
        /// gives the event moment: a Time of 14:30:00 adds 14 hours 30 minutes to that midnight.
        /// </summary>
        private DateTime dateField;

        private DateTime timeField;

        private AWBInfoShipmentInfoShipmentEventServiceEvent serviceEventField;

        /// <summary>
        /// Null on events with no Signatory element. An empty element instead yields an empty
        /// string, so a null check alone does not prove a name is present.
        /// </summary>
        private string signatoryField;

        private AWBInfoShipmentInfoShipmentEventServiceArea serviceAreaField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public DateTime Date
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

        /// <summary>
        /// Only its TimeOfDay is used, added to Date.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "time")]
        public DateTime Time
        {
            get
            {
                return timeField;
            }

            set
            {
                timeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoShipmentInfoShipmentEventServiceEvent ServiceEvent
        {
            get
            {
                return serviceEventField;
            }

            set
            {
                serviceEventField = value;
            }
        }

        /// <summary>
        /// Filled once the shipment is delivered.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Signatory
        {
            get
            {
                return signatoryField;
            }

            set
            {
                signatoryField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoShipmentInfoShipmentEventServiceArea ServiceArea
        {
            get
            {
                return serviceAreaField;
            }

            set
            {
                serviceAreaField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoShipmentInfoShipmentEventServiceEvent
    {
        /// <summary>
        /// The code is kept verbatim as text, with Description alongside it. Nothing here maps
        /// codes to meanings.
        /// </summary>
        private string eventCodeField;

        private string descriptionField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string EventCode
        {
            get
            {
                return eventCodeField;
            }

            set
            {
                eventCodeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Description
        {
            get
            {
                return descriptionField;
            }

            set
            {
                descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoShipmentInfoShipmentEventServiceArea
    {
        private string serviceAreaCodeField;

        private string descriptionField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ServiceAreaCode
        {
            get
            {
                return serviceAreaCodeField;
            }

            set
            {
                serviceAreaCodeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Description
        {
            get
            {
                return descriptionField;
            }

            set
            {
                descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoPieces
    {
        /// <summary>
        /// A single object, not an array, so each tracked number exposes one PieceDetails here.
        /// </summary>
        private AWBInfoPiecesPieceInfo pieceInfoField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoPiecesPieceInfo PieceInfo
        {
            get
            {
                return pieceInfoField;
            }

            set
            {
                pieceInfoField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoPiecesPieceInfo
    {
        private AWBInfoPiecesPieceInfoPieceDetails pieceDetailsField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public AWBInfoPiecesPieceInfoPieceDetails PieceDetails
        {
            get
            {
                return pieceDetailsField;
            }

            set
            {
                pieceDetailsField = value;
            }
        }
    }

    /// <summary>
    /// Measured size and weight of the piece. The dimensions stay text because the caller converts
    /// them with Convert.ToDecimal.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class AWBInfoPiecesPieceInfoPieceDetails
    {
        /// <summary>
        /// Depth, width and height are text, so the serializer never fails on them. With
        /// Convert.ToDecimal, a missing element (null) becomes 0, while an empty element ("")
        /// throws FormatException.
        /// </summary>
        private string actualDepthField;

        private string actualWidthField;

        private string actualHeightField;

        /// <summary>
        /// Parsed by the serializer as xs:decimal, so "12.5" becomes 12.5m whatever the culture. A
        /// missing element leaves 0, and non-numeric text makes deserialization fail.
        /// </summary>
        private decimal actualWeightField;

        /// <summary>
        /// Example: WeightUnit "K" with ActualWeight 2 and ActualDepth "30" reads as 2 kg and 30
        /// cm. Any other unit reads the same numbers as 2 lb and 30 in.
        /// </summary>
        private string weightUnitField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ActualDepth
        {
            get
            {
                return actualDepthField;
            }

            set
            {
                actualDepthField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ActualWidth
        {
            get
            {
                return actualWidthField;
            }

            set
            {
                actualWidthField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string ActualHeight
        {
            get
            {
                return actualHeightField;
            }

            set
            {
                actualHeightField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public decimal ActualWeight
        {
            get
            {
                return actualWeightField;
            }

            set
            {
                actualWeightField = value;
            }
        }

        /// <summary>
        /// "K" for kilograms and centimetres; anything else is read as pounds and inches.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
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
    }
}
