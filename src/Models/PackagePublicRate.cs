/*
 * Public price for a service within a FromKg to ToKg weight band, with bounds held as double where
 * NegotiatedRate uses decimal and PrepaidPurchase uses int. The default constructor supplies an
 * empty Service so its fields can be assigned directly.
 */
using System;

namespace DrariLix.Models
{
    public class PackagePublicRate
    {
        #region ATTRIBUTES
        public Int32 PackagePublicRateId { get; set; }
        public Service Service { get; set; }
        public double FromKg { get; set; }
        public double ToKg { get; set; }
        public decimal PublicPrice { get; set; }
        #endregion

        #region CONSTRUCTORS AND DESTRUCTORS
        public PackagePublicRate()
        {
            this.Service = new Service();
        }

        public PackagePublicRate(Int32 PackagePublicRateId, Service Service, double FromKg, double ToKg,
            decimal PublicPrice) : this()
        {
            this.PackagePublicRateId = PackagePublicRateId;
            this.Service = Service;
            this.FromKg = FromKg;
            this.ToKg = ToKg;
            this.PublicPrice = PublicPrice;
        }
        #endregion
    }
}
