/*
 * Pairs an amount with a currency string; Currency stays null until set, and the display names
 * label both fields in Spanish for forms.
 */
using System.ComponentModel.DataAnnotations;

namespace DrariLix.Models
{
    public class Money
    {
        [Display(Name = "Cantidad")]
        public decimal Amount { get; set; }
        [Display(Name = "Moneda")]
        public string Currency { get; set; }

        public Money()
        {

        }

        public Money(decimal Amount, string Currency) : this()
        {
            this.Amount = Amount;
            this.Currency = Currency;
        }
    }
}
