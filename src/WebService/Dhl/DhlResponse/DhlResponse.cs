using System.Xml.Serialization;

namespace DrariLix.WebService.Dhl.DhlResponse
{
    /// <summary>
    /// The reply root arrives as res:BookPUResponse; the sender strips the prefix before
    /// deserializing, so the root is read with no namespace.
    /// </summary>
    [XmlRoot(ElementName = "BookPUResponse")]
    public class BookPUResponse
    {
        [XmlElement(ElementName = "ConfirmationNumber")]
        public string ConfirmationNumber { get; set; }
    }
}
