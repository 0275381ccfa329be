/*
 * Names a kind of incident with a description and a Priority severity; the parameterless
 * constructor leaves every member at its default, null for the strings.
 */
namespace DrariLix.Models
{
    public class IncidentType
    {
        public int IncidentTypeId { get; set; }
        public string IncidentName { get; set; }
        public string Description { get; set; }
        public Priority Severity { get; set; }

        public IncidentType()
        {

        }

        /// <summary>
        /// Sets each property from its argument in declaration order.
        /// </summary>
        public IncidentType(int IncidentTypeId, string IncidentName, string Description, Priority Severity) : this()
        {
            this.IncidentTypeId = IncidentTypeId;
            this.IncidentName = IncidentName;
            this.Description = Description;
            this.Severity = Severity;
        }
    }
}
