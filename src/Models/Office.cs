/*
 * Record of an office; the two-argument constructor sets only id and name, leaving Address null
 * and Enabled false.
 */
using System;

namespace DrariLix.Models
{
    public class Office
    {
        public Int32 OfficeId { get; set; }
        public String OfficeName { get; set; }
        public String Address { get; set; }
        public bool Enabled { get; set; }

        public Office() { }
        public Office(Int32 OfficeId, String OfficeName) : this()
        {
            this.OfficeId = OfficeId;
            this.OfficeName = OfficeName;
        }
    }
}
