/*
 * Extends Service with its own id, the shipment it belongs to, a quantity and a discount for an
 * extra service added to a shipment.
 */
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    [DataContract]
    public class ValueAddedService : Service
    {
        [DataMember]
        public long ValueAddedServiceId { get; set; }
        [DataMember]
        public long ShipmentId { get; set; }
        [DataMember]
        public int Quantity { get; set; }
        [DataMember]
        public decimal Discount { get; set; }
    }
}
