/*
 * Represents an issued invoice for a subaccount with its dates, payment details, currency, type
 * and dispute flag. From the expiration date it derives how many days the invoice is overdue and
 * how many days remain before the account is locked. Both derived values are recomputed from the
 * local clock on every read.
 */
using System;

namespace DrariLix.Models {
    public class Invoice {
        private double overdueDays, remainingDaysToLockTheAccount;

        public long InvoiceId { get; set; }
        public long SubaccountId { get; set; }
        public string Folio { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime ExpirationDate { get; set; }

        public double OverdueDays {
            // Days since expiration, rounded up: an invoice that expired 2.3 days ago gives 3, and
            // one that expires 1.5 days from now gives -1, since Math.Ceiling(-1.5) is -1.
            get {   // Redondear hacia arriba.
                return Math.Ceiling((DateTime.Now - this.ExpirationDate).TotalDays);
            }
            set {
                this.overdueDays = value;
            }
        }

        public double RemainingDaysToLockTheAccount {
            get {
                // Allows four days after expiration and clamps the result at zero: 3 overdue days
                // leave 1, 5 leave 0, and -1 (not yet due) gives 5.
                Double DaysRemaining = 4 - this.OverdueDays;

                if (DaysRemaining <= 0)
                    return 0;
                else
                    return DaysRemaining;
            }
            set {
                this.remainingDaysToLockTheAccount = value;
            }
        }
        public Payment Payment { get; set; }
        public string Currency { get; set; }
        public int InvoiceType { get; set; }
        public Boolean IsInDispute { get; set; }
        public string Notes { get; set; }

        public Invoice() {
            Payment = new Payment();
        }

        /// <summary>
        /// this() runs first so that Payment exists before the amounts and payment form are written
        /// into it.
        /// </summary>
        public Invoice(long InvoiceId, long SubaccountId, string Folio, DateTime DateOfIssue, DateTime ExpirationDate, decimal TotalAmount, decimal PaidAmount, string Currency, string MethodOfPayment, int InvoiceType, Boolean IsInDispute, string Notes) : this() {
            this.InvoiceId = InvoiceId;
            this.SubaccountId = SubaccountId;
            this.Folio = Folio;
            this.DateOfIssue = DateOfIssue;
            this.ExpirationDate = ExpirationDate;
            this.Payment.TotalAmount.Amount = TotalAmount;
            this.Payment.PaidAmount.Amount = PaidAmount;
            this.Currency = Currency;
            this.Payment.PaymentForm = MethodOfPayment;
            this.InvoiceType = InvoiceType;
            this.IsInDispute = IsInDispute;
            this.Notes = Notes;
        }
    }
}
