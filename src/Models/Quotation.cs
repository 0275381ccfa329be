/*
 * Pairs a quoted service with the packages it was priced for; both start empty.
 */
using System.Collections.Generic;

namespace DrariLix.Models
{
    public class Quotation
    {
        public Service QuotedService { get; set; }
        public List<Package> QuotedPackages { get; set; }

        public Quotation()
        {
            QuotedService = new Service();
            QuotedPackages = new List<Package>();
        }
    }
}
