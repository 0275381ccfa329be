/*
 * Holds one carrier's negotiated terms for a service over a weight band and a package-count range,
 * as both a discount percentage and a fixed price. The default constructor fills Carrier and
 * Service with empty objects so their fields can be set at once, and the full constructor runs it
 * first and then replaces both with the caller's instances.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DrariLix.Models
{
    public class NegotiatedRate
    {
        #region ATTRIBUTES

        public Int64 NegotiatedRateId { get; set; }
        public Carrier Carrier { get; set; }
        public Service Service { get; set; }
        public decimal FromKg { get; set; }
        public decimal ToKg { get; set; }
        public decimal DiscountRate { get; set; }
        public Decimal NegotiatedPrice { get; set; }
        public Int32 NumberOfPackagesFromWhichApplyPrice { get; set; }
        public Int32 NumberOfPackagesToWhichApplyPrice { get; set; }

        //READ ONLY PROPERTIES       
        private Decimal chargeRateFromPublicPrice = 0;
        public Decimal ChargeRateFromPublicPrice
        {
            get
            {
                // Turns the percentage discount into a price multiplier: DiscountRate 15 gives
                // (100 - 15) / 100 = 0.85, so a public price of 200 becomes 170; a discount above
                // 100 gives a negative multiplier.
                return ((100 - DiscountRate) / 100);
            }
            set
            {
                chargeRateFromPublicPrice = value;
            }
        }
        #endregion

        #region CONSTRUCTORS AND FINALIZERS        

        public NegotiatedRate()
        {
            this.Carrier = new Carrier();
            this.Service = new Service();          
        }

        /// <summary>
        /// FromKg and ToKg arrive as Int32 and widen to decimal, so this path only gives
        /// whole-kilogram bounds; the PublicPrice argument is stored as NegotiatedPrice.
        /// </summary>
        public NegotiatedRate(Int64 NegotiatedRateId, Carrier Proveedor,                              
                              Service Service, Int32 FromKg, Int32 ToKg, Decimal DiscountRate,
                              Decimal PublicPrice, Int32 NumberOfPackagesFromWhichApplyPrice,
                              Int32 NumberOfPackagesToWhichApplyPrice) : this()
        {                       
            this.NegotiatedRateId = NegotiatedRateId;           
            this.Carrier = Proveedor;                      
            this.Service = Service;
            this.FromKg = FromKg;          
            this.ToKg = ToKg;
            this.DiscountRate = DiscountRate;            
            this.NegotiatedPrice = PublicPrice;
            this.NumberOfPackagesFromWhichApplyPrice = NumberOfPackagesFromWhichApplyPrice;
            this.NumberOfPackagesToWhichApplyPrice = NumberOfPackagesToWhichApplyPrice;            
        }
        #endregion
    }
}
