namespace DrariLix.Models
{
    /// <summary>
    /// A carrier's price for a distance band up to a weight and a volumetric weight
    /// (carrierzonesprices table).
    /// </summary>
    public class CarrierZonePrice
    {
        public long CarrierZonesPricesId { get; set; }
        public int CarrierId { get; set; }
        public string Description { get; set; }
        public int Distance { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal PublicPrice { get; set; }
        public decimal MaxWeight { get; set; }
        public decimal MaxVolumetricWeight { get; set; }
    }
}
