/*
 * Gathers a shipment's customs data: whether it is documents only, the declared customs value, the
 * commodity list, an optional external broker and how duties are paid. The constructor creates
 * every nested object, so a serialized instance carries empty objects rather than nulls.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    [DataContract]
    public class CustomsClearance
    {
        /// <summary>
        /// Not marked DataMember, so both ids are left out of data contract serialization.
        /// </summary>
        public long CustomsClearanceId { get; set; }
        public long ShipmentId { get; set; }

        [Display(Name = "*Envío de Documentos")]
        [DataMember]
        public bool IsDocument { get; set; }

        [DataMember]
        public Money CustomsValue { get; set; }

        [DataMember]
        public List<Commodity> Commodities { get; set; }

        [Display(Name = "*Usar Agente Aduanal Externo")]
        [DataMember]
        public bool ThirdPartyBrokerage { get; set; }

        [DataMember]
        public Contact Broker { get; set; }

        [DataMember]
        public DutiesPayment DutiesPayment { get; set; }

        public CustomsClearance()
        {
            CustomsValue = new Money();
            Commodities = new List<Commodity>();
            Broker = new Contact();
            DutiesPayment = new DutiesPayment();
        }
    }
}
