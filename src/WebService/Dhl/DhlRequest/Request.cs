/*
 * XmlSerializer model of a message header: a Request root holding one ServiceHeader element whose
 * four string children carry the message time, reference, site id and password, each named by its
 * XmlElement attribute.
 */
using System.Xml.Serialization;

namespace DrariLix.WebService.Dhl.DhlRequest
{
    /// <summary>
    /// Header of the pickup message. ServiceHeader is created here because callers set its fields
    /// directly.
    /// </summary>
    [XmlRoot(ElementName = "Request")]
    public class Request
    {
        public Request()
        {
            ServiceHeader = new ServiceHeader();
        }

        [XmlElement(ElementName = "ServiceHeader")]
        public ServiceHeader ServiceHeader { get; set; }
    }

    [XmlRoot(ElementName = "ServiceHeader")]
    public class ServiceHeader
    {
        /// <summary>
        /// A property left null is left out of the written XML, not written as an empty element.
        /// </summary>
        [XmlElement(ElementName = "MessageTime")]
        public string MessageTime { get; set; }
        [XmlElement(ElementName = "MessageReference")]
        public string MessageReference { get; set; }
        [XmlElement(ElementName = "SiteID")]
        public string SiteID { get; set; }
        [XmlElement(ElementName = "Password")]
        public string Password { get; set; }
    }
}
