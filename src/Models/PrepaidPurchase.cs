/*
 * Records a prepaid purchase by a subaccount for one service and weight band, with purchase and
 * expiry dates, counts bought and used, unit price, tax rate, and invoice and metropolitan flags.
 * TotalAvailable is computed from the two counts rather than stored. The default constructor
 * supplies empty Subaccount and Service objects, which the full constructor then replaces with the
 * caller's instances.
 */
using System;

namespace DrariLix.Models
{
    public class PrepaidPurchase
    {
        #region ATTRIBUTES
        public Int64 PrepaidPurchaseId { get; set; }
        public Subaccount Subaccount { get; set; }
        public Service Service { get; set; }
        public DateTime PurchaseDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int FromKg { get; set; }
        public int ToKg { get; set; }
        public int TotalPurchased { get; set; }
        public int TotalUsed { get; set; }
        public int TotalAvailable
        {
            get
            {
                // Clamps at zero when more were used than bought: 10 purchased and 12 used gives 0
                // instead of -2, while 10 purchased and 4 used gives 6.
                if (this.TotalPurchased < this.TotalUsed)
                    return 0;
                return this.TotalPurchased - this.TotalUsed;
            }
            // Assignments are discarded, so the value always follows TotalPurchased and TotalUsed.
            set
            {
            }
        }
        public double UnitPrice { get; set; }
        public decimal TaxRate { get; set; }
        public bool HasInvoiceIssued { get; set; }
        public bool IsMetropolitanPrepaidShipment { get; set; }
        #endregion

        #region CONSTRUCTOR

        public PrepaidPurchase()
        {
            this.Subaccount = new Subaccount();
            this.Service = new Service();
        }

        public PrepaidPurchase(Int64 PrepaidPurchaseId, Subaccount Subaccount, Service Service,
            DateTime PurchaseDate, DateTime ExpirationDate, int FromKg, int ToKg, int TotalPurchased,
            int TotalUsed, double UnitPrice, decimal TaxRate, bool HasInvoiceIssued,
            bool IsMetropolitanPrepaidShipment) : this()
        {
            this.PrepaidPurchaseId = PrepaidPurchaseId;
            this.Subaccount = Subaccount;
            this.Service = Service;
            this.PurchaseDate = PurchaseDate;
            this.ExpirationDate = ExpirationDate;
            this.FromKg = FromKg;
            this.ToKg = ToKg;
            this.TotalPurchased = TotalPurchased;
            this.TotalUsed = TotalUsed;
            this.UnitPrice = UnitPrice;
            this.TaxRate = TaxRate;
            this.HasInvoiceIssued = HasInvoiceIssued;
            this.IsMetropolitanPrepaidShipment = IsMetropolitanPrepaidShipment;
        }
        #endregion
    }
}
