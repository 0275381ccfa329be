/*
 * Plain record pairing a shipment and a date with counts of packages picked up and delivered.
 */
using System;

namespace DrariLix.Models {
    public class DeliveredShipmentsReport {
        public long ShipmentId { get; set; }
        public DateTime Date { get; set; }
        public int NumberOfPickedUpPackages { get; set; }
        public int NumberOfDeliveredPackages { get; set; }

        public DeliveredShipmentsReport() {

        }
    }
}
