/*
 * Records one payment on a shipment: subtotal, tax, total, amount paid and previous balance as
 * Money values, plus the partiality number, payment form and method, and card data. The
 * constructor creates every Money and the CreditCard, so each amount can be set without a null
 * check.
 */
using System;
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    [DataContract]
    public class Payment
    {
        public long PaymentId { get; set; }
        public long ShipmentId { get; set; }
        public DateTime PaymentDate { get; set; }
        public Money SubtotalAmount { get; set; }
        public Money TaxAmount { get; set; }
        public Money TotalAmount { get; set; }
        public Money PaidAmount { get; set; }
        public Money PreviousBalanceAmount { get; set; }
        public int PartialityNumber { get; set; }
        public string PaymentForm { get; set; }
        public string PaymentMethod { get; set; }
        public CreditCard CreditCard { get; set; }

        public Payment()
        {
            SubtotalAmount = new Money();
            TaxAmount = new Money();
            TotalAmount = new Money();
            PaidAmount = new Money();
            PreviousBalanceAmount = new Money();
            CreditCard = new CreditCard();
        }
    }
}
