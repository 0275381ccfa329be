/*
 * Shapes the JSON of a Paquetexpress guide cancellation as a header plus a body holding the
 * outgoing request and the incoming response. The constructors create header, body and request so
 * a caller only has to fill request.data. The response stays null until a reply is deserialized
 * into it.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// Request and reply of a guide cancellation; the request's data holds the tracking numbers.
    /// </summary>
    public class PaquetexpressCancelShipmentRequestResponse
    {
        public Header header { get; set; }
        public PaquetexpressCancelShipmentRequestResponse.Body body { get; set; }

        public PaquetexpressCancelShipmentRequestResponse()
        {
            header = new Header();
            body = new PaquetexpressCancelShipmentRequestResponse.Body();
        }

        public class Body
        {
            public PaquetexpressCancelShipmentRequestResponse.Request request { get; set; }
            public PaquetexpressCancelShipmentRequestResponse.Response response { get; set; }

            public Body()
            {
                request = new PaquetexpressCancelShipmentRequestResponse.Request();
            }
        }

        public class Request
        {
            /// <summary>
            /// The constructor does not create this list, so it must be assigned before any
            /// tracking number is added.
            /// </summary>
            public List<string> data { get; set; }
        }

        public class Response
        {
            public bool success { get; set; }
            public string data { get; set; }
        }
    }
}
