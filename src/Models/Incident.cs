/*
 * Represents an incident raised against a shipment: who created it, who it is assigned to and who
 * requested it, the declared and reparation values with a currency, priority, status flags, dates
 * and a list of notes. The parameterless constructor pre-creates the related objects so callers
 * can set nested fields without null checks. The full constructor runs it first and then replaces
 * those objects with its arguments.
 */
using System;
using System.Collections.Generic;

namespace DrariLix.Models {
    public class Incident {
        public long IncidentId { get; set; }
        public IncidentType IncidentType { get; set; }
        public Shipment Shipment { get; set; }
        public User CreatedBy { get; set; }
        public User AssignedUser { get; set; }
        public Requester RequestedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string Content { get; set; }
        public string PackagingDescription { get; set; }
        public string GeneralNotes { get; set; }
        /// <summary>
        /// Stored as double, unlike the decimal amounts that Shipment and Invoice write into
        /// Payment.
        /// </summary>
        public double CommodityValue { get; set; }
        public double ReparationValue { get; set; }
        public string Currency { get; set; }
        public Priority Priority { get; set; }

        public Boolean IsSenderAware { get; set; }
        public Boolean HasAReportBeenGenerated { get; set; }
        public Boolean ReimbursementApply { get; set; }
        public IncidentStatus Status { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime IncidentEndDate { get; set; }
        public List<IncidentNote> Notes { get; set; }

        /// <summary>
        /// RequestedBy is not created here and stays null, and the DateTime properties stay at
        /// DateTime.MinValue until assigned.
        /// </summary>
        public Incident() {
            Shipment = new Shipment();
            IncidentType = new IncidentType();
            CreatedBy = new User();
            AssignedUser = new User();
            Status = new IncidentStatus();
            Notes = new List<IncidentNote>();
        }

        /// <summary>
        /// Any null argument overwrites the default object created by this(). Notes is not a
        /// parameter, so it always remains the empty list from the parameterless constructor.
        /// </summary>
        public Incident(long IncidentId, IncidentType IncidentType, Shipment Shipment, User CreatedBy, User AssignedUser, Requester RequestedBy, DateTime CreationDate, string Content, string PackagingDescription, string GeneralNotes, double CommodityValue, double ReparationValue, string Currency, Priority Priority, Boolean IsSenderAware, Boolean HasAReportBeenGenerated, Boolean ReimbursementApply, IncidentStatus Status, DateTime DueDate, DateTime IncidentEndDate) : this() {
            this.IncidentId = IncidentId;
            this.IncidentType = IncidentType;
            this.Shipment = Shipment;
            this.CreatedBy = CreatedBy;
            this.AssignedUser = AssignedUser;
            this.RequestedBy = RequestedBy;
            this.CreationDate = CreationDate;
            this.Content = Content;
            this.PackagingDescription = PackagingDescription;
            this.GeneralNotes = GeneralNotes;
            this.CommodityValue = CommodityValue;
            this.ReparationValue = ReparationValue;
            this.Currency = Currency;
            this.Priority = Priority;
            this.IsSenderAware = IsSenderAware;
            this.HasAReportBeenGenerated = HasAReportBeenGenerated;
            this.ReimbursementApply = ReimbursementApply;
            this.Status = Status;
            this.DueDate = DueDate;
            this.IncidentEndDate = IncidentEndDate;
        }
    }
}
