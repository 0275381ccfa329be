using System;
using System.ComponentModel;

namespace DrariLix.Models
{
    /// <summary>
    /// One movement or closing of the cash register of a location (CashRegisters table).
    /// </summary>
    public class CashRegister
    {
        public long CashRegistersId { get; set; }
        public string Location { get; set; }
        public DateTime Date { get; set; }
        public Money TransactionMoney { get; set; }
        public decimal TaxRate { get; set; }
        public CashRegisterTransactionType TransactionType { get; set; }
        public string Notes { get; set; }
        public User CreatedByUser { get; set; }

        public CashRegister()
        {
            TransactionMoney = new Money();
            CreatedByUser = new User();
        }
    }

    /// <summary>
    /// Stored as the [Description] text in CashRegisters.TransactionType.
    /// </summary>
    public enum CashRegisterTransactionType
    {
        [Description("CLOSE CASH REGISTER")]
        CLOSE_CASH_REGISTER
    }
}
