/*
 * Records that a carrier's service reaches a location, with transit hours, the delivery deadline
 * hour and whether an extended-area surcharge applies.
 */
using System;

namespace DrariLix.Models
{
    public class Coverage
    {
        public long CoverageId { get; set; }
        public Carrier Carrier { get; set; }
        public Service Service { get; set; }
        public Address Location { get; set; }
        public int HoursInTransit { get; set; }
        public DateTime DeliveryDeadlineHour { get; set; }
        public bool HasExtendedAreaSurcharge { get; set; }
        public string Zone { get; set; }

        /// <summary>
        /// Nested objects start as empty instances so a partly loaded coverage holds no null
        /// references.
        /// </summary>
        public Coverage()
        {
            Carrier = new Carrier();
            Service = new Service();
            Location = new Address();
        }

        /// <summary>
        /// Zone is not a parameter and stays null unless assigned; passing null for Carrier,
        /// Service or Location replaces the defaults created by this().
        /// </summary>
        public Coverage(long CoverageId, Carrier Carrier, Service Service, Address Location, int HoursInTransit, DateTime DeliveryDeadlineHour, bool HasExtendedAreaSurcharge) : this()
        {
            this.CoverageId = CoverageId;
            this.Carrier = Carrier;
            this.Service = Service;
            this.Location = Location;
            this.HoursInTransit = HoursInTransit;
            this.DeliveryDeadlineHour = DeliveryDeadlineHour;
            this.HasExtendedAreaSurcharge = HasExtendedAreaSurcharge;
        }
    }
}
