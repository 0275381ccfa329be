using System;

namespace DrariLix.Models
{
    /// <summary>
    /// One line of goods declared for customs (customsclearancecommodities table).
    /// </summary>
    public class Commodity
    {
        public long CommodityId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Kept as text, as in the table; FedEx REST converts it with Convert.ToInt32.
        /// </summary>
        public string NumberOfPieces { get; set; }
        public string Description { get; set; }
        public string CountryCodeOfManufacture { get; set; }
        public string HarmonizedCode { get; set; }
        public decimal Weight { get; set; }
        public decimal Quantity { get; set; }
        public string QuantityUnits { get; set; }
        public Money UnitPrice { get; set; }
        public Money CustomsValue { get; set; }
        public string ExportLicenseNumber { get; set; }
        public DateTime ExportLicenseExpirationDate { get; set; }
        public string PartNumber { get; set; }

        public Commodity()
        {
            UnitPrice = new Money();
            CustomsValue = new Money();
        }
    }
}
