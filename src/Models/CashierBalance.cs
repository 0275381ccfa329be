/*
 * Wraps a single Payment, which the constructor creates empty.
 */
namespace DrariLix.Models
{
    public class CashierBalance
    {
        public Payment Payment { get; set; }

        public CashierBalance()
        {
            Payment = new Payment();
        }
    }
}
