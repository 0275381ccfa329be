/*
 * Carries a numeric error code and its message text from the Sendex service.
 */
using DrariLix.Models;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DrariLix.WebService.Sendex.Response
{
    public class SendexErrorResponse
    {
        public int msgNo { get; set; }
        public string msg { get; set; }
    }


}
