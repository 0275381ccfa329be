/*
 * Represents a shipment with its subaccount, user, sender and recipient contacts, packages,
 * value-added services, customs detail, incidents and payment. It derives a long date text,
 * whether the shipment crosses borders and its total public price. The parameterless constructor
 * pre-creates every related object and list, and the derived members rely on them. The full
 * constructor runs it first and then replaces User, Sender and Recipient with its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DrariLix.Models {
    [DataContract]
    public class Shipment {
        [DataMember]
        public long ShipmentId { get; set; }
        public Subaccount Subaccount { get; set; }
        public User User { get; set; }
        [DataMember]
        public Contact Sender { get; set; }
        [DataMember]
        public Contact Recipient { get; set; }
        [DataMember]
        public DateTime ShipmentDate { get; set; }
        /// <summary>
        /// Formatted with the current culture's long date pattern each time it is read.
        /// </summary>
        public String ShipmentLongDate {
            get {
                return ShipmentDate.ToLongDateString();
            }
        }
        public Payment Payment { get; set; }
        [DataMember]
        public List<ValueAddedService> ValueAddedServices { get; set; }
        [DataMember]
        public List<Package> Packages { get; set; }
        [DataMember]
        public CustomsClearance CustomsClearanceDetail { get; set; }
        public List<Incident> Incidents { get; set; }
        public Boolean HasInvoiceIssued { get; set; }
        public string Notes { get; set; }
        public Boolean Enabled { get; set; }

        public Boolean IsInternationalShipment {
            get {
                // Country codes are compared when both contacts have one. If either code is null,
                // empty or blank, the country names are compared instead, so sender code "MX" with
                // a blank recipient code falls back to names. Sender and Recipient must not be
                // null.
                if (string.IsNullOrWhiteSpace(this.Sender.CountryCode) || string.IsNullOrWhiteSpace(this.Recipient.CountryCode))
                    return this.Sender.Country != this.Recipient.Country;
                else
                    return this.Sender.CountryCode != this.Recipient.CountryCode;
            }
        }

        public Shipment() {
            this.Subaccount = new Subaccount();
            this.User = new User();
            this.Sender = new Contact();
            this.Recipient = new Contact();
            this.ValueAddedServices = new List<ValueAddedService>();
            this.Packages = new List<Package>();
            this.Incidents = new List<Incident>();
            Payment = new Payment();
            this.CustomsClearanceDetail = new CustomsClearance();
        }

        public Shipment(long ShipmentId, User User, Contact Sender, Contact Recipient, DateTime ShipmentDate, decimal TotalAmount, decimal PaidAmount, string PaymentForm, Boolean HasInvoiceIssued, string Notes, Boolean Enabled) : this() {
            this.ShipmentId = ShipmentId;
            this.User = User;
            this.Sender = Sender;
            this.Recipient = Recipient;
            this.ShipmentDate = ShipmentDate;
            this.Payment.TotalAmount.Amount = TotalAmount;
            this.Payment.PaidAmount.Amount = PaidAmount;
            this.Payment.PaymentForm = PaymentForm;

            this.HasInvoiceIssued = HasInvoiceIssued;
            this.Notes = Notes;
            this.Enabled = Enabled;
        }

        /// <summary>
        /// Each package's price counts once, while each service's price is multiplied by its
        /// quantity. Packages at 100 and 150 plus one service at 20 with quantity 3 give 250 + 60 =
        /// 310, and empty lists give 0.
        /// </summary>
        public decimal CalculateTotalAmountOfShipment() {
            decimal PublicPriceOfPackages = Packages.Sum(p => p.PublicPrice.Amount);
            decimal PublicPriceOfValueAddedServices = ValueAddedServices.Sum(p => p.PublicPrice * p.Quantity);

            return PublicPriceOfPackages + PublicPriceOfValueAddedServices;
        }
    }
}
