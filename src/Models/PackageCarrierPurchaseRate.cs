/*
 * Ties a carrier to one public package rate together with a GainRate value. The default
 * constructor creates empty Carrier and PackagePublicRate objects so nested fields can be set
 * directly, and the full constructor runs it first and then replaces both with the caller's
 * instances, kept by reference.
 */
using System;

namespace DrariLix.Models
{
    public class PackageCarrierPurchaseRate
    {
        #region ATTRIBUTES
        public Int32 PackageCarrierPurchaseRateId { get; set; }
        public Carrier Carrier { get; set; }
        public PackagePublicRate PackagePublicRate { get; set; }
        public decimal GainRate { get; set; }
        #endregion

        #region CONSTRUCTORS AND DESTRUCTORS
        public PackageCarrierPurchaseRate()
        {
            this.Carrier = new Carrier();
            this.PackagePublicRate = new PackagePublicRate();
        }

        public PackageCarrierPurchaseRate(Int32 PackageCarrierPurchaseRateId, Carrier Carrier, 
            PackagePublicRate PackagePublicRate, decimal GainRate) : this()
        {
            this.PackageCarrierPurchaseRateId = PackageCarrierPurchaseRateId;
            this.Carrier = Carrier;
            this.PackagePublicRate = PackagePublicRate;
            this.GainRate = GainRate;
        }
        #endregion
    }
}
