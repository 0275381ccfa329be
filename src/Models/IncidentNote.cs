/*
 * A dated note linked to an incident by id, together with the user who wrote it.
 */
using System;

namespace DrariLix.Models
{
    public class IncidentNote
    {
        public long IncidentNoteId { get; set; }
        public long IncidentId { get; set; }
        public string Note { get; set; }
        public DateTime Date { get; set; }

        public User CreatedBy { get; set; }

        public IncidentNote()
        {
            CreatedBy = new User();
        }

        /// <summary>
        /// Chains to this() first, then replaces the default empty User with CreatedBy, so passing
        /// null leaves CreatedBy null.
        /// </summary>
        public IncidentNote(long IncidentNoteId, long IncidentId, string Note, DateTime Date, User CreatedBy) : this()
        {
            this.IncidentNoteId = IncidentNoteId;
            this.IncidentId = IncidentId;
            this.Note = Note;
            this.Date = Date;
            this.CreatedBy = CreatedBy;
        }
    }
}
