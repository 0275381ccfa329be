/*
 * Maps the XML reply of a shipment call onto objects through XmlSerializer. The root element
 * carries the namespace named on the class, while AirwayBillNumber, Pieces and LabelImage are
 * matched only as unqualified children. Elements with no matching property are skipped by the
 * serializer. A member whose element is absent stays null.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrariLix.WebService.DhlResponse
{
    /// <summary>
    /// Root of the shipment reply, in the dhl.com namespace; its children are unqualified.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.dhl.com")]
    [XmlRoot(Namespace = "http://www.dhl.com", IsNullable = false)]
    public class ShipmentResponse
    {
        private string airwayBillNumberField;

        /// <summary>
        /// XmlArray means a Pieces wrapper holding Piece children. Since ShipmentResponsePiece has
        /// no members, each Piece's content is discarded and only the length carries information.
        /// Three Piece elements give an array of Length 3.
        /// </summary>
        private ShipmentResponsePiece[] piecesField;

        private ShipmentResponseLabelImage labelImageField;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string AirwayBillNumber
        {
            get
            {
                return airwayBillNumberField;
            }

            set
            {
                airwayBillNumberField = value;
            }
        }

        /// <summary>
        /// Only counted: the caller checks one piece came back per package.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("Piece", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public ShipmentResponsePiece[] Pieces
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
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public ShipmentResponseLabelImage LabelImage
        {
            get
            {
                return labelImageField;
            }

            set
            {
                labelImageField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ShipmentResponsePiece
    {
    }

    /// <remarks/>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class ShipmentResponseLabelImage
    {
        /// <summary>
        /// Held as text, so the serializer does no base64 decoding of the label. It is null when
        /// the reply has no OutputImage; if LabelImage itself is absent, the LabelImage property is
        /// null instead.
        /// </summary>
        private string outputImageField;

        /// <summary>
        /// Base64 text of the ZPL label.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string OutputImage
        {
            get
            {
                return outputImageField;
            }

            set
            {
                outputImageField = value;
            }
        }
    }
}
