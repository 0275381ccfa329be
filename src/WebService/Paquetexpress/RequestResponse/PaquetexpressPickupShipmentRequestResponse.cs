using System.Collections.Generic;

namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// Request and reply of the pickup order; the reply's data is the text shown to the user.
    /// </summary>
    public class PaquetexpressPickupShipmentRequestResponse
    {
        public Header header { get; set; }
        public PaquetexpressPickupShipmentRequestResponse.Body body { get; set; }

        public PaquetexpressPickupShipmentRequestResponse()
        {
            header = new Header();
            body = new PaquetexpressPickupShipmentRequestResponse.Body();
        }

        public class Body
        {
            public PaquetexpressPickupShipmentRequestResponse.Request request { get; set; }
            public PaquetexpressPickupShipmentRequestResponse.Response response { get; set; }

            public Body()
            {
                request = new PaquetexpressPickupShipmentRequestResponse.Request();
            }
        }

        public class Request
        {
            public List<DataPickup> data { get; set; }
        }

        public class Response
        {
            public bool success { get; set; }
            public string data { get; set; }
        }
    }

    public class DataPickup
    {
        public string numbPack { get; set; }
        /// <summary>
        /// Pickup date as Unix epoch milliseconds (UTC), sent as text.
        /// </summary>
        public string planCollDate { get; set; }
        /// <summary>
        /// Hours are milliseconds since midnight.
        /// </summary>
        public int hourFrom { get; set; }
        public int hourTo { get; set; }
        public int breakIni { get; set; }
        public int breakEnd { get; set; }
        public string guiaNo { get; set; }
        public List<RadGuiaAddrDTOList> radGuiaAddrDTOList { get; set; }
    }
}
