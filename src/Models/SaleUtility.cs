/*
 * Groups a sale's sender, carrier, payment and purchase price; the constructor pre-creates the
 * three nested objects so callers can fill them directly.
 */
namespace DrariLix.Models
{
    public class SaleUtility
    {
        public Contact Sender { get; set; }
        public Carrier Carrier { get; set; }
        public Payment Payment { get; set; }
        public decimal PurchasePrice { get; set; }

        public SaleUtility()
        {
            this.Payment = new Payment();
            this.Sender = new Contact();
            this.Carrier = new Carrier();
        }
    }
}
