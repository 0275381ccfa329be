using System.Runtime.Serialization;

namespace DrariLix.Models
{
    /// <summary>
    /// A Service added to a shipment, with its own quantity and discount.
    /// </summary>
    [DataContract]
    public class ValueAddedService : Service
    {
        public long ValueAddedServiceId { get; set; }
        public long ShipmentId { get; set; }
        public int Quantity { get; set; }
        public decimal Discount { get; set; }
    }
}
