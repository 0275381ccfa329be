namespace DrariLix.Models
{
    /// <summary>
    /// Card data of a card payment (creditcardpayments table).
    /// </summary>
    public class CreditCard
    {
        public string CreditCardBrand { get; set; }
        public string CreditCardNumber { get; set; }
        public string CustomerNameOnCreditCard { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        public string Token { get; set; }
        public string ValidationCode { get; set; }
    }
}
