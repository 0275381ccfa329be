/*
 * Response holder wrapping a list of Message items; Reason keeps a long counter, two id strings
 * and a non-nullable created timestamp.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.WebService._99minutos.Response
{
    public class _99MinutosNewShipmentResponse
    {
        public List<Message> message { get; set; }
    }

    public class Reason
    {
        public long counter { get; set; }
        public string trackingid { get; set; }
        public string clienid { get; set; }
        public DateTime created { get; set; }
    }
}
