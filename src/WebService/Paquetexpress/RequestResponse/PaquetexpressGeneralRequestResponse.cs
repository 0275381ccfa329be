/*
 * One envelope type that is used both for requests sent to Paquetexpress and for the replies read
 * back from it. The header carries security (credentials or a token), device and target details.
 * The body holds a request, and a response that is filled in when a reply is deserialized. Data is
 * shared by request and response and merges the fields used by login, quoting and guide calls.
 * Constructors create only some nested objects: the header's members and body.response are left
 * null, so callers must create them before setting fields.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// The same class serves as the object posted and as the type a reply is read into. A login
    /// call, for example, sends header.security and reads body.response.data.token.
    /// </summary>
    public class PaquetexpressGeneralRequestResponse
    {
        public Header header { get; set; }
        public Body body { get; set; }

        public PaquetexpressGeneralRequestResponse()
        {
            // The header is created, but its security, device and target stay null. Callers assign
            // header.security = new Security() before setting the user or token.
            header = new Header();
            body = new Body();
        }
    }

    /// <summary>
    /// The response is not created here. On an instance built locally, body.response is null until
    /// a reply is deserialized into it.
    /// </summary>
    public class Body
    {
        public Request request { get; set; }
        public Response response { get; set; }

        public Body()
        {
            request = new Request();
        }
    }

    public class Request
    {
        public Data data { get; set; }
        /// <summary>
        /// Untyped payload. It takes whatever shape the caller assigns or the deserializer
        /// produces.
        /// </summary>
        public object objectDTO { get; set; }

        public Request()
        {
            data = new Data();
        }
    }

    /// <summary>
    /// Callers check success before they use data. The data of a login reply carries the token that
    /// later calls need.
    /// </summary>
    public class Response
    {
        public bool success { get; set; }
        /// <summary>
        /// Untyped, so any structure of messages from the service can be held.
        /// </summary>
        public object messages { get; set; }
        public Data data { get; set; }
        public object objectDTO { get; set; }
        /// <summary>
        /// The time is kept as text and never parsed.
        /// </summary>
        public string time { get; set; }
    }

    /// <summary>
    /// A login request fills user and password. Later calls send user plus the token taken from the
    /// login reply.
    /// </summary>
    public class Security
    {
        public string user { get; set; }
        public string password { get; set; }
        public string type { get; set; }
        public string token { get; set; }
    }

    public class Header
    {
        public Security security { get; set; }
        public Device device { get; set; }
        public Target target { get; set; }
        public string output { get; set; }
        /// <summary>
        /// Untyped, so whatever value the service uses here passes through unchanged.
        /// </summary>
        public object language { get; set; }
    }

    public class Device
    {
        public string appName { get; set; }
        public string type { get; set; }
        public string ip { get; set; }
        public string idDevice { get; set; }
    }

    public class Target
    {
        public string module { get; set; }
        public string version { get; set; }
        public string service { get; set; }
        public string uri { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword event be used as a property name. The property's actual
        /// name is event.
        /// </summary>
        public string @event { get; set; }
    }

    /// <summary>
    /// There is no constructor, so otherServices stays null even after Data creates this object.
    /// </summary>
    public class OtherServices
    {
        /// <summary>
        /// Untyped list entries. Nothing in this document reads them.
        /// </summary>
        public List<object> otherServices { get; set; }

    }

    /// <summary>
    /// Holds the shipments list, created empty so items can be added straight away.
    /// </summary>
    public class ShipmentDetail
    {
        public List<Shipment> shipments { get; set; }

        public ShipmentDetail()
        {
            shipments = new List<Shipment>();
        }
    }

    /// <summary>
    /// Union of the fields used by the different Paquetexpress operations. Each call fills only the
    /// ones it needs.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// On a login reply this holds the session token that is copied into header.security.token
        /// of the next request.
        /// </summary>
        public string token { get; set; }
        public string clientId { get; set; }
        public string clientDest { get; set; }
        public string clntClasifTarif { get; set; }
        public string agreementType { get; set; }
        public string pymtMode { get; set; }
        public string billRad { get; set; }
        public string billClntId { get; set; }
        public string pymtType { get; set; }
        public string comt { get; set; }
        public string typeSrvcId { get; set; }
        public ClientAddrOrig clientAddrOrig { get; set; }
        public ClientAddrDest clientAddrDest { get; set; }
        public Services services { get; set; }
        public OtherServices otherServices { get; set; }
        public ShipmentDetail shipmentDetail { get; set; }
        public List<string> quoteServices { get; set; }
        public List<Quotation> quotations { get; set; }
        public List<RadGuiaAddrDTOList> radGuiaAddrDTOList { get; set; }
        public List<RadSrvcItemDTOList> radSrvcItemDTOList { get; set; }
        public List<ListSrvcItemDTO> listSrvcItemDTO { get; set; }
        public List<ListRef> listRefs { get; set; }
        /// <summary>
        /// Creates every nested object and list except quotations, which stays null until a reply
        /// fills it.
        /// </summary>
        public Data()
        {
            clientAddrOrig = new ClientAddrOrig();
            clientAddrDest = new ClientAddrDest();
            services = new Services();
            otherServices = new OtherServices();
            shipmentDetail = new ShipmentDetail();
            quoteServices = new List<string>();
            radGuiaAddrDTOList = new List<RadGuiaAddrDTOList>();
            radSrvcItemDTOList = new List<RadSrvcItemDTOList>();
            listSrvcItemDTO = new List<ListSrvcItemDTO>();
            listRefs = new List<ListRef>();
        }
    }

    /// <summary>
    /// Address entry for a guide. All parts, including zip code and phone, are strings.
    /// </summary>
    public class RadGuiaAddrDTOList
    {
        public string addrLin1 { get; set; }
        public string addrLin3 { get; set; }
        public string addrLin4 { get; set; }
        public string addrLin5 { get; set; }
        public string addrLin6 { get; set; }
        public string strtName { get; set; }
        public string drnr { get; set; }
        public string phno1 { get; set; }
        public string zipCode { get; set; }
        public string clntName { get; set; }
        public string email { get; set; }
        public string contacto { get; set; }
        public string addrType { get; set; }
    }

    /// <summary>
    /// Service item for a guide. Weight, volumes and quantity are sent as strings, not numbers.
    /// </summary>
    public class RadSrvcItemDTOList
    {
        public string srvcId { get; set; }
        public string productIdSAT { get; set; }
        public string weight { get; set; }
        public string volL { get; set; }
        public string volW { get; set; }
        public string volH { get; set; }
        public string cont { get; set; }
        public string qunt { get; set; }
    }


    /// <summary>
    /// Pairs a service id with one value as text.
    /// </summary>
    public class ListSrvcItemDTO
    {
        public string srvcId { get; set; }
        public string value1 { get; set; }
    }

    /// <summary>
    /// One guide reference, held as a string.
    /// </summary>
    public class ListRef
    {
        public string grGuiaRefr { get; set; }
    }
}
