using System.Collections.Generic;

namespace DrariLix.WebService._99minutos.Response
{
    /// <summary>
    /// One rate per delivery type offered for the package.
    /// </summary>
    public class _99MinutosQuotingResponse
    {
        public List<_99MinutosQuotingResponse.Rate> message { get; set; }

        public class DeliveryType
        {
            /// <summary>
            /// 1, 2 and 3 are mapped to services; other codes are skipped.
            /// </summary>
            public int code { get; set; }
            public string description { get; set; }
        }

        public class Rate
        {
            public _99MinutosQuotingResponse.DeliveryType deliveryType { get; set; }
            public double cost { get; set; }
            public string currency { get; set; }
            public string packageSize { get; set; }
        }
    }
}
