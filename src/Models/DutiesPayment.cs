using System.ComponentModel;

namespace DrariLix.Models
{
    /// <summary>
    /// Who pays the import duties of an international shipment, and with which account.
    /// </summary>
    public class DutiesPayment
    {
        public DutiesPaymentType PaymentType { get; set; }
        public string AccountNumber { get; set; }
    }

    /// <summary>
    /// Stored as the [Description] text in customsclearances.DutiesPaymentType, and sent as that
    /// text as the FedEx REST paymentType. The FedEx SOAP client casts it to
    /// ShipServiceWS.PaymentType, so the numbers follow that enum's order.
    /// </summary>
    public enum DutiesPaymentType
    {
        [Description("SENDER")]
        SENDER = 0,
        [Description("RECIPIENT")]
        RECIPIENT = 1
    }
}
