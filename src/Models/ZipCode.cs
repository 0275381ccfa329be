/*
 * Maps a postal code string to its PlaceName location by id; the parameterless constructor leaves
 * ZipCodeLocation null.
 */
namespace DrariLix.Models
{
    public class ZipCode
    {
        public long ZipCodeId { get; set; }
        public string ZipCodeName { get; set; }
        public PlaceName ZipCodeLocation { get; set; }

        public ZipCode()
        {

        }

        public ZipCode(long ZipCodeId, string ZipCodeName, PlaceName ZipCodeLocation) : this()
        {
            this.ZipCodeId = ZipCodeId;
            this.ZipCodeName = ZipCodeName;
            this.ZipCodeLocation = ZipCodeLocation;
        }
    }
}
