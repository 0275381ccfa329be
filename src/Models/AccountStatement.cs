using System;
using System.ComponentModel;

namespace DrariLix.Models
{
    /// <summary>
    /// One movement of a subaccount's statement (AccountStatements table). Charges are stored as
    /// negative amounts and credits as positive ones, so the balance is the plain sum.
    /// </summary>
    public class AccountStatement
    {
        public long SubaccountId { get; set; }
        public long ShipmentId { get; set; }
        public DateTime Date { get; set; }
        public Money TransactionMoney { get; set; }
        public decimal TaxRate { get; set; }
        public bool IsANationalTransaction { get; set; }
        public AccountStatementTransactionType TransactionType { get; set; }
        public string Notes { get; set; }
        public User CreatedByUser { get; set; }
        public User VendorUser { get; set; }
        public string PaymentForm { get; set; }
        public bool HasInvoiceIssued { get; set; }

        public AccountStatement()
        {
            TransactionMoney = new Money();
            CreatedByUser = new User();
            VendorUser = new User();
        }
    }

    /// <summary>
    /// Stored as the [Description] text in AccountStatements.TransactionType. The cash closing
    /// (CtrlShipment.GetResumenCorteDeCaja) counts the rows whose text is 'PREPAID CREDIT'.
    /// </summary>
    public enum AccountStatementTransactionType
    {
        [Description("SHIPPING FEE")]
        SHIPPING_FEE,
        [Description("BILLING ADJUSTMENT OVERWEIGHT")]
        BILLING_ADJUSTMENT_OVERWEIGHT,
        [Description("PREPAID CREDIT")]
        PREPAID_CREDIT
    }
}
