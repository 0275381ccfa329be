/*
 * Stores a named set of whole-number weight and dimensions in a given unit for a corporate
 * account, with IsDefault marking the default entry.
 */
namespace DrariLix.Models
{
    public class OrdinaryDimension
    {
        public long OrdinaryDimensionId { get; set; }
        public CorporateAccount CorporateAccount { get; set; }
        public int Weight { get; set; }
        public int Length { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }

        public OrdinaryDimension()
        {
            CorporateAccount = new CorporateAccount();
        }

        /// <summary>
        /// The CorporateAccount passed in replaces the empty one created by this(), so dimensions
        /// built from one account share that instance.
        /// </summary>
        public OrdinaryDimension(long OrdinaryDimensionId, CorporateAccount CorporateAccount, int Weight, int Length, int Height, int Width, string Unit, string Description, bool IsDefault) : this()
        {
            this.OrdinaryDimensionId = OrdinaryDimensionId;
            this.CorporateAccount = CorporateAccount;
            this.Weight = Weight;
            this.Length = Length;
            this.Height = Height;
            this.Width = Width;
            this.Unit = Unit;
            this.Description = Description;
            this.IsDefault = IsDefault;
        }
    }
}
