/*
 * Describes the JSON body of a 99minutos order. _99MinutosOrderRequest carries the package's size,
 * weight in grams, dimensions, notes, and cash-on-delivery and insurance options. It nests an
 * Origin and a Destination with contact, street and postal-code fields. For a quote, only the
 * sizes, the weight and the two postal codes are filled.
 */
namespace DrariLix.WebService._99minutos.Request
{
    /// <summary>
    /// Used both to quote (only sizes, weight and the two postal codes are filled) and to create
    /// the order.
    /// </summary>
    public class _99MinutosOrderRequest
    {
        public string apikey { get; set; }
        public string deliveryType { get; set; }
        public string packageSize { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// The misspelled name is kept because it is sent as the JSON key.
        /// </summary>
        public bool cahsOnDelivery { get; set; }
        /// <summary>
        /// An int, so a cash amount with cents cannot be sent.
        /// </summary>
        public int amountCash { get; set; }
        public bool SecurePackage { get; set; }
        /// <summary>
        /// An int like amountCash.
        /// </summary>
        public int amountSecure { get; set; }
        public string receivedId { get; set; }
        /// <summary>
        /// Grams.
        /// </summary>
        public double weight { get; set; }
        public double width { get; set; }
        public double depth { get; set; }
        public double height { get; set; }
        /// <summary>
        /// For a quote, origin and destination may carry nothing but their postal codes.
        /// </summary>
        public Origin origin { get; set; }
        public Destination destination { get; set; }
    }

    public class Origin
    {
        public string sender { get; set; }
        public string nameSender { get; set; }
        public string lastNameSender { get; set; }
        public string emailSender { get; set; }
        public string phoneSender { get; set; }
        public string addressOrigin { get; set; }
        public string numberOrigin { get; set; }
        public string codePostalOrigin { get; set; }
        public string codePostal { get; set; }
        public string country { get; set; }
    }

    public class Destination
    {
        public string receiver { get; set; }
        public string nameReceiver { get; set; }
        public string lastNameReceiver { get; set; }
        public string emailReceiver { get; set; }
        public string phoneReceiver { get; set; }
        public string addressDestination { get; set; }
        public string numberDestination { get; set; }
        public string codePostalDestination { get; set; }
        public string codePostal { get; set; }
        public string country { get; set; }
    }
}
