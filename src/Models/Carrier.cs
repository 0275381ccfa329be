/*
 * Describes a shipping carrier with contact and tax details and an enabled flag, plus a fixed
 * numbered list of carrier names. Only CarrierId, CarrierName and IsSuggestedProvider carry
 * DataMember, so a data-contract serializer writes just those three, and the contact fields exist
 * only on the in-memory object.
 */
using System;
using System.Runtime.Serialization;

namespace DrariLix.Models {
    [DataContract]
    public class Carrier {
        /// <summary>
        /// Every member has an explicit number, so reordering or inserting names does not change
        /// the stored integers; a new name needs its own unused number.
        /// </summary>
        public enum CarrierEnum {
            AEROFLASH = 1,
            AMPM = 2,
            DHL = 3,
            ESTAFETA = 4,
            FEDEX = 5,
            REGIONAL = 6,
            REDPACK = 7,
            SENDEX = 8,
            NOT_APPLY = 9,
            UPS = 10,
            ENVÍA = 11,
            TUFESA = 12,
            MÁXIMA = 13,
            MEXPOST_SEPOMEX = 14,
            VENCEDOR = 15,
            DASPACK = 16,
            VALLARTA_PLUS = 17
        }

        [DataMember]
        public int CarrierId { get; set; }
        [DataMember]
        public string CarrierName { get; set; }
        public string CarrierTaxpayerId { get; set; }
        public string ContactName { get; set; }
        public string Phone { get; set; }
        public string Ext { get; set; }
        public string WebPage { get; set; }
        public string Email { get; set; }
        [DataMember]
        public Boolean IsSuggestedProvider { get; set; }
        public bool Enabled { get; set; }
        public Carrier() { }
        /// <summary>
        /// IsSuggestedProvider is not a parameter, so objects built here keep it false until it is
        /// set separately.
        /// </summary>
        public Carrier(int CarrierId, string CarrierName, string CarrierTaxpayerId, string ContactName, string Phone, string Ext, string WebPage, string Email, Boolean Enabled) : this() {
            this.CarrierId = CarrierId;
            this.CarrierName = CarrierName;
            this.CarrierTaxpayerId = CarrierTaxpayerId;
            this.ContactName = ContactName;
            this.Phone = Phone;
            this.Ext = Ext;
            this.WebPage = WebPage;
            this.Email = Email;
            this.Enabled = Enabled;
        }
    }
}
