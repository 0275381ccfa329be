/*
 * One tracking event with code, description, date, location and comments; Location starts as an
 * empty Address.
 */
using System;

namespace DrariLix.Models
{
    public class Event
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public Address Location { get; set; }
        public string Comments { get; set; }

        public Event()
        {
            Location = new Address();
        }
    }
}
