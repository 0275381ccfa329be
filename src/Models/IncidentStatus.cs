/*
 * Describes an incident status; EndsIncident marks statuses that close an incident, and Enabled
 * marks whether the status can be used.
 */
namespace DrariLix.Models
{
    public class IncidentStatus
    {
        public int IncidentStatusId { get; set; }
        public string Description { get; set; }
        public bool EndsIncident { get; set; }
        public bool Enabled { get; set; }

        public IncidentStatus()
        {

        }

        /// <summary>
        /// Sets each property from its argument; the parameterless constructor leaves the strings
        /// null.
        /// </summary>
        public IncidentStatus(int IncidentStatusId, string Description, bool EndsIncident, bool Enabled) : this()
        {
            this.IncidentStatusId = IncidentStatusId;
            this.Description = Description;
            this.EndsIncident = EndsIncident;
            this.Enabled = Enabled;
        }
    }
}
