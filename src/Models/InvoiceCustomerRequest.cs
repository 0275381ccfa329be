/*
 * Records a customer's request for an invoice on a shipment, with the request date, taxpayer
 * contact and a numeric status. The parameterless constructor pre-creates Shipment and Taxpayer,
 * and the full constructor then replaces them with its arguments.
 */
using System;

namespace DrariLix.Models {
    public class InvoiceCustomerRequest {

        public int InvoiceCustomerRequestId { get; set; }
        public DateTime RequestDate { get; set; }
        public Shipment Shipment { get; set; }
        public Contact Taxpayer { get; set; }
        public int Status { get; set; }

        public InvoiceCustomerRequest() {
            this.Shipment = new Shipment();
            this.Taxpayer = new Contact();
        }
        public InvoiceCustomerRequest(int InvoiceCustomerRequestId, DateTime RequestDate, Shipment Shipment, Contact Taxpayer, int Status) : this() {
            this.InvoiceCustomerRequestId = InvoiceCustomerRequestId;
            this.RequestDate = RequestDate;
            this.Shipment = Shipment;
            this.Taxpayer = Taxpayer;
            this.Status = Status;
        }
    }
}
