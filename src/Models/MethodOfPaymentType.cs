namespace DrariLix.Models
{
    /// <summary>
    /// Method of payment of an invoice, read as int from invoices.MethodOfPayment.
    /// </summary>
    public enum MethodOfPaymentType
    {
        POR_DEFINIR
    }
}
