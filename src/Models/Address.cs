/*
 * Holds one postal address as seven text parts and two code fields, marked for data-contract
 * serialization and for form validation and display labels. Each of the seven text properties
 * passes every assignment through a setter that turns null or empty input into an empty string and
 * otherwise stores the text in upper case. Values read back are therefore normalized the same way
 * whether they come from a form, the serializer or the constructor. StateCode and CountryCode skip
 * that step and keep exactly what was assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrariLix.Models {
    [DataContract]
    public class Address {
        /// <summary>
        /// Backing fields start as null, so a property that has never been assigned returns null
        /// rather than the empty string its setter would store.
        /// </summary>
        private string streetLine1, streetLine2, zipCode, city, county, state, country;
        /// <summary>
        /// StreetLine1 and State are the only parts with a 3-character minimum; the other parts
        /// only cap length at 35 characters, or 15 for ZipCode.
        /// </summary>
        [Required()]
        [StringLength(35, MinimumLength = 3)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "*Calle y número")]
        [DataMember]
        public string StreetLine1 {
            get {
                return streetLine1;
            }

            set {
                // ToUpper uses the current culture, so "av. juárez 10" is stored as "AV. JUÁREZ
                // 10", while null or "" becomes "".
                this.streetLine1 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        [Required()]
        [StringLength(35)]
        [Display(Name = "*Colonia")]
        [DataMember]
        public string StreetLine2 {
            get {
                return streetLine2;
            }

            set {
                this.streetLine2 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        [Required()]
        [StringLength(15)]
        [Display(Name = "*Código Postal")]
        [DataMember]
        public string ZipCode {
            // Only the zip code is trimmed, and only on read: "  06600 " is stored with its spaces
            // and returned as "06600", while an unset field still returns null.
            get {
                if (!string.IsNullOrEmpty(zipCode))
                    return zipCode.Trim();
                else
                    return zipCode;
            }

            set {
                this.zipCode = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }


        [Required()]
        [StringLength(35)]
        [Display(Name = "*Ciudad")]
        [DataMember]
        public string City {
            get {
                return city;
            }

            set {
                this.city = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        [Required()]
        [StringLength(35)]
        [Display(Name = "*Municipio")]
        [DataMember]
        public string County {
            get {
                return county;
            }

            set {
                this.county = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        [Required()]
        [StringLength(35, MinimumLength = 3)]
        [Display(Name = "*Estado")]
        [DataMember]
        public string State {
            get {
                return state;
            }

            set {
                this.state = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        [Required()]
        [StringLength(35)]
        [Display(Name = "*País")]
        [DataMember]
        public string Country {
            get {
                return country;
            }

            set {
                this.country = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        /// <summary>
        /// Stored as given, with no upper-casing or empty-string substitution.
        /// </summary>
        [DataMember]
        public string StateCode { get; set; }
        [DataMember]
        public string CountryCode { get; set; }

        public Address() { }

        /// <summary>
        /// Assigns through the properties instead of the fields, so the first seven arguments get
        /// the same null-to-empty and upper-case handling as any other assignment.
        /// </summary>
        public Address(string StreetLine1, string StreetLine2, string ZipCode, string City, string County, string State, string Country, string StateCode, string CountryCode) : this() {
            this.StreetLine1 = StreetLine1;
            this.StreetLine2 = StreetLine2;
            this.ZipCode = ZipCode;
            this.City = City;
            this.County = County;
            this.State = State;
            this.Country = Country;
            this.StateCode = StateCode;
            this.CountryCode = CountryCode;
        }
    }
}
