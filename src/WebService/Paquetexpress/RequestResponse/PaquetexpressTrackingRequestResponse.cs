using System.Collections.Generic;

namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// Reply of the tracking history (read with GET); data lists the events in the order received.
    /// </summary>
    public class PaquetexpressTrackingRequestResponse
    {
        public PaquetexpressTrackingRequestResponse.Body body { get; set; }

        public class Body
        {
            public PaquetexpressTrackingRequestResponse.Response response { get; set; }
        }

        public class Response
        {
            public bool success { get; set; }
            public List<PaquetexpressTrackingRequestResponse.Event> data { get; set; }
        }

        public class Event
        {
            /// <summary>
            /// "HDC" for delivered and "HCM" for picked up.
            /// </summary>
            public string eventoId { get; set; }
            /// <summary>
            /// Milliseconds since the Unix epoch, UTC.
            /// </summary>
            public long fechahora { get; set; }
            public string status { get; set; }
            public string ciudadEvento { get; set; }
        }
    }
}
