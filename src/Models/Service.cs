/*
 * Describes a carrier service with prices, tax rate, unit and currency, and serves as the base of
 * ValueAddedService, with IsValueAddedService as a flag. Only DataMember members take part in data
 * contract serialization, so PurchasePrice, CarrierPublicPrice, IsValueAddedService, Zone and
 * Enabled stay out of it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    [DataContract]
    public class Service
    {
        [Required(ErrorMessage = "El campo es obligatorio.")]
        [DataMember]
        public int ServiceId { get; set; }

        [DataMember]
        public Carrier Carrier { get; set; }

        [DataMember]
        public string ServiceName { get; set; }

        [DataMember]
        public string Unit { get; set; }

        [DataMember]
        public decimal PublicPrice { get; set; }

        public decimal PurchasePrice { get; set; }

        public Money CarrierPublicPrice { get; set; }

        [DataMember]
        public decimal TaxRate { get; set; }

        [DataMember]
        public string Currency { get; set; }

        public bool IsValueAddedService { get; set; }

        /// <summary>
        /// Free text here, unlike the DateTime of the same name on Package.
        /// </summary>
        [DataMember]
        public string EstimatedDeliveryDate { get; set; }

        [DataMember]
        public bool IsExtendedArea { get; set; }
        public string Zone { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Creates an empty Carrier and CarrierPublicPrice so their fields can be set directly.
        /// </summary>
        public Service()
        {
            Carrier = new Carrier();
            CarrierPublicPrice = new Money();
        }

        public Service(int ServiceId, string ServiceName) : this()
        {
            this.ServiceId = ServiceId;
            this.ServiceName = ServiceName;
        }

        /// <summary>
        /// Leaves Carrier as the empty instance from this(), and leaves Currency,
        /// EstimatedDeliveryDate and Zone null.
        /// </summary>
        public Service(int ServiceId, string ServiceName, string Unit, decimal PublicPrice, decimal PurchasePrice, decimal TaxRate, bool IsValueAddedService, bool Enabled) : this()
        {
            this.ServiceId = ServiceId;
            this.ServiceName = ServiceName;
            this.Unit = Unit;
            this.PublicPrice = PublicPrice;
            this.PurchasePrice = PurchasePrice;
            this.TaxRate = TaxRate;
            this.IsValueAddedService = IsValueAddedService;
            this.Enabled = Enabled;
        }
    }
}
