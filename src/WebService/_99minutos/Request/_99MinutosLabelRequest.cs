using System.Collections.Generic;

namespace DrariLix.WebService._99minutos.Request
{
    public class _99MinutosLabelRequest
    {
        /// <summary>
        /// Order counters whose labels are requested.
        /// </summary>
        public List<long> counter { get; set; }
        /// <summary>
        /// true asks for the PDF as base64 text.
        /// </summary>
        public bool base64 { get; set; }
        public string size { get; set; }
        public string orientation { get; set; }
    }
}
