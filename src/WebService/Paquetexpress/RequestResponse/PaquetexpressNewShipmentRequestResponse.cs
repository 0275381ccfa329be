using System.Collections.Generic;

namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// Request and reply of the guide creation; the request carries a list of Data and the reply
    /// carries the tracking number as data.
    /// </summary>
    public class PaquetexpressNewShipmentRequestResponse
    {
        public Header header { get; set; }
        public PaquetexpressNewShipmentRequestResponse.Body body { get; set; }

        public PaquetexpressNewShipmentRequestResponse()
        {
            header = new Header();
            body = new PaquetexpressNewShipmentRequestResponse.Body();
        }

        public class Body
        {
            public PaquetexpressNewShipmentRequestResponse.Request request { get; set; }
            public PaquetexpressNewShipmentRequestResponse.Response response { get; set; }

            public Body()
            {
                request = new PaquetexpressNewShipmentRequestResponse.Request();
            }
        }

        public class Request
        {
            public List<Data> data { get; set; }
        }

        public class Response
        {
            public bool success { get; set; }
            public object messages { get; set; }
            /// <summary>
            /// The tracking number of the new guide.
            /// </summary>
            public string data { get; set; }
        }
    }
}
