/*
 * Tracks one prepaid item bought for a service and a weight band from FromKg to ToKg, with its
 * tracking number, purchase and expiration dates, price and currency. IsUsed flags whether it has
 * been consumed.
 */
using System;

namespace DrariLix.Models
{
    public class PrepaidInventory
    {
        public long PrepaidInventoryId { get; set; }
        public Service Service { get; set; }
        public decimal FromKg { get; set; }
        public decimal ToKg { get; set; }
        public string TrackingNumber { get; set; }
        public DateTime PurchaseDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public decimal PurchasePrice { get; set; }
        public string Currency { get; set; }
        public bool IsUsed { get; set; }

        public PrepaidInventory()
        {
            Service = new Service();
        }

        /// <summary>
        /// The Service passed in replaces the empty one from this(), and the weight band bounds are
        /// stored as given; PurchasePrice is a plain decimal whose currency is the separate
        /// Currency string.
        /// </summary>
        public PrepaidInventory(long PrepaidInventoryId, Service Service, decimal FromKg, decimal ToKg, string TrackingNumber, DateTime PurchaseDate, DateTime ExpirationDate, decimal PurchasePrice, string Currency, bool IsUsed) : this()
        {
            this.PrepaidInventoryId = PrepaidInventoryId;
            this.Service = Service;
            this.FromKg = FromKg;
            this.ToKg = ToKg;
            this.TrackingNumber = TrackingNumber;
            this.PurchaseDate = PurchaseDate;
            this.ExpirationDate = ExpirationDate;
            this.PurchasePrice = PurchasePrice;
            this.Currency = Currency;
            this.IsUsed = IsUsed;
        }
    }
}
