using System;
using System.Collections.Generic;

namespace DrariLix.Models
{
    /// <summary>
    /// One CFDI of the Bills table: an invoice ("FACTURA"), a credit note ("NOTA DE CRÉDITO") or
    /// a payment complement ("COMPLEMENTO DE PAGO"), with its links to another bill, to a
    /// subaccount and to the shipments it covers.
    /// </summary>
    public class Bill
    {
        public long BillId { get; set; }
        public string TaxpayerId { get; set; }
        public string TaxpayerName { get; set; }
        public string ExternalCfdiId { get; set; }
        /// <summary>
        /// ExternalCfdiId of the first payment complement folded into this invoice by
        /// CtrlBill.OrganizeBills.
        /// </summary>
        public string ExternalCfdiIdOfPayment { get; set; }
        public string BillType { get; set; }
        public string CfdiType { get; set; }
        public string CfdiUse { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime DueDate { get; set; }
        /// <summary>
        /// Payment date, form and method and the billed total. PaidAmount starts at 0 and grows
        /// with the credit notes and payment complements related to this bill.
        /// </summary>
        public Payment OriginalAmountBilled { get; set; }
        public bool IsInDispute { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// BillId this bill relates to; 0 means none.
        /// </summary>
        public long RelatedBillId { get; set; }
        public Subaccount RelatedSubaccount { get; set; }
        public List<Shipment> RelatedShipments { get; set; }
        public Address FiscalAddress { get; set; }

        /// <summary>
        /// What is still owed: total billed minus the amount paid, in the bill's currency.
        /// </summary>
        public Money Balance
        {
            get
            {
                return new Money(OriginalAmountBilled.TotalAmount.Amount - OriginalAmountBilled.PaidAmount.Amount, OriginalAmountBilled.TotalAmount.Currency);
            }
        }

        /// <summary>
        /// Days past DueDate, rounded up, so 1.2 days counts as 2; before the due date the value
        /// is zero or negative.
        /// </summary>
        public double OverdueDays
        {
            get
            {
                return Math.Ceiling((DateTime.Now - this.DueDate).TotalDays);
            }
        }

        /// <summary>
        /// The account has four days after the due date before it is locked, as in Invoice: with
        /// 3 overdue days this gives 1, and from 4 on it gives 0.
        /// </summary>
        public double RemainingDaysToLockTheAccount
        {
            get
            {
                double daysRemaining = 4 - this.OverdueDays;
                return daysRemaining <= 0 ? 0 : daysRemaining;
            }
        }

        public Bill()
        {
            OriginalAmountBilled = new Payment();
            RelatedSubaccount = new Subaccount();
            RelatedShipments = new List<Shipment>();
            FiscalAddress = new Address();
        }
    }
}
