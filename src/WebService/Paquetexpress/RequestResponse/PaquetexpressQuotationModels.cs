namespace DrariLix.WebService.Paquetexpress.RequestResponse
{
    /// <summary>
    /// Parts of Data used by the quotation: origin and destination, service options, the packages
    /// and the quotations returned.
    /// </summary>
    public class ClientAddrOrig
    {
        public string zipCode { get; set; }
        public string colonyName { get; set; }
    }

    public class ClientAddrDest
    {
        public string zipCode { get; set; }
        public string colonyName { get; set; }
    }

    public class Services
    {
        public string dlvyType { get; set; }
        public string ackType { get; set; }
        public double totlDeclVlue { get; set; }
        public string invType { get; set; }
        public string radType { get; set; }
    }

    /// <summary>
    /// One package of the quotation. Weight and sizes are whole numbers.
    /// </summary>
    public class Shipment
    {
        public int sequence { get; set; }
        public int quantity { get; set; }
        public string shpCode { get; set; }
        public int weight { get; set; }
        public int longShip { get; set; }
        public int widthShip { get; set; }
        public int highShip { get; set; }
    }

    public class Quotation
    {
        /// <summary>
        /// Only "ST" is mapped to a service by the quotation client.
        /// </summary>
        public string serviceType { get; set; }
        /// <summary>
        /// Date text, read with Convert.ToDateTime.
        /// </summary>
        public string promiseDate { get; set; }
        public Amount amount { get; set; }
    }

    public class Amount
    {
        public double totalAmnt { get; set; }
    }
}
