/*
 * WebClient whose requests use a configurable timeout in milliseconds, 60000 (one minute) by
 * default.
 */
using System;
using System.Net;

namespace DrariLix.Models
{
    public class TimeoutWebClient : WebClient
    {  
        public int Timeout{ get; set; } 

        public TimeoutWebClient()
        {
            Timeout = 60000;
        }

        public TimeoutWebClient(int timeout)
        {
            Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // The base client builds each request and then applies the current Timeout, so a
            // change to the property affects only later requests.
            var tmp= base.GetWebRequest(address);
            tmp.Timeout = Timeout;
            return tmp;
        }        
    }
}
